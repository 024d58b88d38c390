/*
 * Resolves named print properties to display strings for report templates. The sources are the
 * school record, the school setup tables (ZriadSkola, ZriadKruzok, ZriadOdbor, ZriadUcebna), state
 * rows, entrance-exam applicants and exam definitions, and class sort keys. Most getters return ""
 * for a null row, call FillReportTable with their table name, and split prop with ParseProperty. A
 * named sub-object is resolved by finding the related row through m_Form.m_DataManag and passing
 * the rest of the property to that table's getter. Anything unrecognised is read as the column of
 * the same name. Sort keys are zero-padded so that text order follows numeric order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Web.UI;

using MainTools;

namespace agenda2
{
	public partial class DataProp
	{

    #region Vlastnosti datovej tabuľky pre tlačoviny

		#region Skola

		/// <summary>
		/// The school getter differs from the others: with a null row it does not return "" at once
		/// but answers from the user-entered variables of m_Form.m_DataManag. Several branches
		/// recurse into this method with a derived property name. Some names (NazovVysved,
		/// NazovVysvedALT) are renamed and then fall through to the later branches.
		/// </summary>
		private string GetSkolyPropertyValue(DataRow row, string prop)
		{
            // riaditel, zriaďovateľ udaje (z premennych)
            if (prop.StartsWith("KoncovkaO"))
            {
                // Without a school row the base name is the variable Mieste, with a row it is the
                // column p_mieste; for the variable the _1 or _2 suffix is carried over and later
                // cut off in the Mieste branch.
                string meno_mesta = "Mieste";
                if (row != null) meno_mesta = "p_mieste";
                else if (prop.EndsWith("_1")) meno_mesta += "_1";
                else if (prop.EndsWith("_2")) meno_mesta += "_2";
                // Recursion resolves the place name through the Mieste branch or the p_mieste
                // column, and only its result decides between "" and "o".
                if (!TrebaDatVoNamiestoV(GetSkolyPropertyValue(row, meno_mesta))) return ""; // tj. namiesto bude "vo" alebo "v"
                return "o";
            }

            // Runs before every data-row lookup, so the director's name always comes from
            // variables, even when a school row exists.
            if (prop.StartsWith("p_riaditel")) // vrátane p_riaditel1
            {
                if (!TlacitMenoRiaditelaUcitelaPredsedu()) return ""; // ak sa nema tlacit meno
                if (prop.EndsWith("1"))
                {
                    // na vysvedcenie 1. polrok; ak premenna nie je vyplnena, pouzije sa default
                    string polr = m_Form.m_DataManag.GetAskValue("Riaditeľ školy 1. polrok", true);
                    // A value starting with "Riaditeľ školy" is treated as not filled in, so the
                    // general director variable is used instead.
                    if (polr != null && polr != "" && !polr.StartsWith("Riaditeľ školy")) return polr;
                }

                return m_Form.m_DataManag.GetAskValue("Riaditeľ školy", false);

            }

            if (prop == "Zriadovatel")
                return m_Form.m_DataManag.GetAskValue("Zriaďovateľ", false);

            if (prop == "ZriadovatelALT")
                return m_Form.m_DataManag.GetAskValue("ZriaďovateľALT", false);

            // Miesto and MiesteX are distinct prefixes: Miesto names are passed straight through
            // as the variable name.
            if (prop.StartsWith("Miesto")) // Miesto, MiestoALT
                 return m_Form.m_DataManag.GetAskValue(prop, false);
            
            // Reads a variable even when a school row is given, because this branch comes before
            // the row check.
            if (prop.StartsWith("Mieste"))
            {
                // Only the suffix is removed, so "Mieste_1ALT" becomes "MiesteALT" and keeps the
                // ALT handling below.
                if (prop.StartsWith("Mieste_1")) prop = prop.Replace("Mieste_1", "Mieste");
                if (prop.StartsWith("Mieste_2")) prop = prop.Replace("Mieste_2", "Mieste");

                string val = m_Form.m_DataManag.GetAskValue(prop, false);
                // If the ALT variable still equals its general default, the non-ALT variable is
                // used instead.
                if (prop.EndsWith("ALT") && val == DataDef.GetDefaultVseobValue(prop)) val = m_Form.m_DataManag.GetAskValue(prop.Replace("ALT", ""), false);

                val = val.Trim();
                // Strips a leading preposition case-insensitively after trimming: " vo Zvolene"
                // becomes "Zvolene". "vo " cannot match the "v " test, because its second
                // character is 'o'.
                if      (val.ToLower().StartsWith("v "))  val = val.Substring(2);
                else if (val.ToLower().StartsWith("vo ")) val = val.Substring(3);

                // Tested with Contains, unlike the EndsWith test above, so any name containing ALT
                // gets the code-page fix.
                if (prop.Contains("ALT")) val = FixCodePage(val);

                return val;
            }
            

            if (prop == "NazovVysved")
                prop = "Nazov";
            else if (prop == "NazovVysvedALT")
                prop = "NazovALT";


            // For example "NazovSK_enter_ALT" gives baseprop "Nazov", and the values of Nazov and
            // NazovALT are combined by GetSKenterALTProperty.
            if (prop.EndsWith("SK_enter_ALT")) 
            {
                string baseprop = prop.Substring(0, prop.Length - "SK_enter_ALT".Length);
                string value1 = GetSkolyPropertyValue(row, baseprop);
                string value2 = GetSkolyPropertyValue(row, baseprop + "ALT");
                return GetSKenterALTProperty(value1, value2, true);
            }


            if (prop.EndsWith("SK_ALT")) // SKola SloVenske ALTernativny 
            {
                string baseprop = prop.Substring(0, prop.Length - "SK_ALT".Length);
                string value1 = GetSkolyPropertyValue(row, baseprop);
                string value2 = GetSkolyPropertyValue(row, baseprop + "ALT");

                // Both empty gives "". Identical values are returned once, so a text that is the
                // same in both languages is not doubled.
                if (value1 != "" || value2 != "")
                {
                    if (value1 == value2) return value1;
                    // With the preference set, "A" and "B" give "A - B". Without it they are
                    // joined directly as "AB".
                    if (DataFormat.pref_sk_alt_pomlcka) value1 += " - ";
                    value1 += value2;
                    return value1;
                }

                return "";
            }


            // No school row: each supported property maps to a variable, and any other name yields
            // "".
            if (row == null) 
            {
                // skola nie je definovana
                switch (prop)
                {
                    case "Ulica": return m_Form.m_DataManag.GetAskValue("Ulica", false);
                    case "PSC": return m_Form.m_DataManag.GetAskValue("PSC", false);
                    case "p_mieste": return m_Form.m_DataManag.GetAskValue("Mieste", false);
                    case "Obec": return m_Form.m_DataManag.GetAskValue("Miesto", false);
                    case "Nazov": return FixMultiLineEnter(m_Form.m_DataManag.GetAskValue("Meno školy", false));
                    // Unlike the plain name, the ALT name is also passed through FixCodePage with
                    // the "UNIVERZAL" setting.
                    case "NazovALT": return FixCodePage(FixMultiLineEnter(m_Form.m_DataManag.GetAskValue("Meno školyALT", false)), "UNIVERZAL");
                    case "ICO": return m_Form.m_DataManag.GetAskValue("IČO Školy", false);
                    case "Druh->KodID": return m_Form.m_DataManag.GetAskValue("Druh školy kód", false);
                    case "Druh->Value": return GetCiselnikPropertyValue("DRUHSK", m_Form.m_DataManag.GetAskValue("Druh školy kód", false), "Value");
                    case "Ulica_bez_cisla": return GetUlicaBezCislaDomu(m_Form.m_DataManag.GetAskValue("Ulica", false));
                    case "Ulica_cislo_domu": return GetUlicaIbaCisloDomu(m_Form.m_DataManag.GetAskValue("Ulica", false));
                        
                    case "p_telefon"  :  return m_Form.m_DataManag.GetAskValue("Telefón", false);
                    case "p_email"    :  return m_Form.m_DataManag.GetAskValue("E-mail školy", false);
                    case "p_kod_skoly":  return m_Form.m_DataManag.GetAskValue("Kód školy", false);
                    default: return "";
                }
            }
            else // je definovana
            {
                FillReportTable("Skoly");

                string sub_prop;
                string rprop;
                // Splits prop into a sub-object name and the remaining property. The default
                // branch below still indexes the row with the full prop.
                ParseProperty(prop, out sub_prop, out rprop);

                if (sub_prop == "Druh")
                {
                    // The Druh column value is the key into the DRUHSK code list, and rprop
                    // selects the code-list field to return.
                    return GetCiselnikPropertyValue("DRUHSK", row[sub_prop].ToString(), rprop);
                }
                else if (prop == "Ulica_bez_cisla")
                {
                    return GetUlicaBezCislaDomu(row["Ulica"].ToString());
                }
                else if (prop == "Ulica_cislo_domu")
                {
                    return GetUlicaIbaCisloDomu(row["Ulica"].ToString());
                }
                else
                {
                    // The school name goes through GetAltProperty with the print form's
                    // alternative language. Any other name indexes the column directly, and
                    // DataRow throws for a column that does not exist.
                    if (prop == "Nazov" || prop == "NazovALT")
                        return FixMultiLineEnter(GetAltProperty(prop, row, GetAltJazykTlaciva()));
                    else
                        return row[prop].ToString();
                }
            }            
		}

		#endregion

		#region ZriadSkola

		private string GetZriadSkolaPropertyValue(DataRow row, string prop)
		{
			if (row == null) return "";

			FillReportTable("ZriadSkola");

            string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

			// The two timestamp columns are formatted by GetDatumPropertyValue according to rprop.
			// Every other name is returned raw.
			switch (sub_prop)
			{
                case "p_synchronizacia":
					return GetDatumPropertyValue(row[sub_prop], rprop);
                case "p_cas_upload":
					return GetDatumPropertyValue(row[sub_prop], rprop);
				default:
					return row[prop].ToString();
			}
		}

		#endregion

		#region ZriadKruzok

		/// <summary>
		/// A ZriadSkola sub-property resolves the parent school row by ZriadSkolaID and YearID,
		/// then asks GetZriadSkolaPropertyValue for the rest.
		/// </summary>
		private string GetZriadKruzokPropertyValue(DataRow row, string prop)
		{
			if (row == null) return "";

			FillReportTable("ZriadKruzok");

			string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

			switch (sub_prop)
			{
				case "ZriadSkola":
					// YearID is unboxed with a direct cast, so the column must hold a non-null
					// int.
					return GetZriadSkolaPropertyValue(m_Form.m_DataManag.FindZriadSkola(ToInt(row["ZriadSkolaID"]), (int)row["YearID"]), rprop);
				default:
					return row[prop].ToString();
			}	
		}

		#endregion

		#region ZriadOdbor

		private string GetZriadOdborPropertyValue(DataRow row, string prop)
		{
			if (row == null) return "";

			FillReportTable("ZriadOdbor");

			string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

			switch (sub_prop)
			{
				case "ZriadSkola":
					return GetZriadSkolaPropertyValue(m_Form.m_DataManag.FindZriadSkola(ToInt(row["ZriadSkolaID"]), (int)row["YearID"]), rprop);
				default:
					return row[prop].ToString();
			}	
		}

		#endregion

		#region ZriadUcebna

		private string GetZriadUcebnaPropertyValue(DataRow row, string prop)
		{
			if (row == null) return "";

			FillReportTable("ZriadUcebna");

			string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

			switch (sub_prop)
			{
				case "ZriadSkola":
					return GetZriadSkolaPropertyValue(m_Form.m_DataManag.FindZriadSkola(ToInt(row["ZriadSkolaID"]), (int)row["YearID"]), rprop);
			}

			if (prop == "p_typ_kod" || prop == "p_typ_text" || prop == "p_typ_sort")
			{
				// All three type properties look up the classroom type from the p_typ column, and
				// an unknown type yields "".
				UcebnaTyp typ = UcebnaTyp.Find(row["p_typ"]);

				if (typ == null) return "";

				// The sort key pads the type ID to four digits, so ID 7 gives "0007" and sorts
				// before ID 12 ("0012") as text.
				if (prop == "p_typ_kod")
					return typ.Kategoria;
				else if (prop == "p_typ_sort")
					return typ.ID.ToString().PadLeft(4, '0');
				else
					return typ.Popis;
			}

			return row[prop].ToString();
		}

		#endregion

		#region Stat

		private string GetStatPropertyValue(DataRow row, string prop)
		{
			if (row == null) return "";

			FillReportTable("Stat");

			string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

            // With the citizenship-abbreviation preference, on a report certificate or a Maturita
            // print, the name and abbreviation properties are redirected to the catalogue
            // abbreviation.
            if (DataFormat.pref_vysvedcenie_obcianstvo_skratka)
                if (prop == "p_skratka"     || prop == "p_nazov"    ||
                    prop == "p_nazovALT"    || prop == "p_skratkaALT")
                {
                    if (this.IdeOVysvedcenie() || 
                        m_BasePropertyName == "Maturita") 
                    {
                        if (prop.EndsWith("ALT")) prop = "SkratkaKatalogALT";
                        else prop = "SkratkaKatalog";
                    }
                }


            if (prop == "SkratkaKatalog" ||
                prop == "SkratkaKatalogALT")
            {

                string nazov    = row["p_nazov"].ToString().Trim().ToLower();
                string val      = row["p_skratka"].ToString().Trim();
                
                if (prop == "SkratkaKatalogALT")
                {
                    val = Tools.GetALTLangText(val, this.GetAltJazykTlaciva());

                    // If no alternative-language text exists, processing switches to the non-ALT
                    // path, so the country-code override below also applies.
                    if (val == null || val == "")
                    {
                        prop = "SkratkaKatalog";
                        val = row["p_skratka"].ToString().Trim();
                    }
                }
                if (prop == "SkratkaKatalog")
                    val = Tools.GetLangText(val);

                // Country codes come from the lower-cased state name. For "slovenská a česká"
                // "slovensk" comes first, so the result is "SK, CZ". The abbreviation "SR" or a
                // name starting with "slovensk" gives "SK". Names starting with "česk" give "CZ",
                // and names starting with "maďarsk" give "HU".
                if (! prop.EndsWith("ALT"))
                {
                    if (nazov.IndexOf("slovensk") >= 0 && nazov.IndexOf("česk") >= 0)
                    {
                        if (nazov.IndexOf("slovensk") < nazov.IndexOf("česk")) val = "SK, CZ";
                                                                        else   val = "CZ, SK";
                    }
                    else if (val.ToUpper() == "SR" || nazov.StartsWith("slovensk"))
                        val = "SK";
                    else if (nazov.StartsWith("česk"))
                        val = "CZ";
                    else if (nazov.StartsWith("maďarsk"))
                        val = "HU";                    
                }

                return FixCodePage(val);
            }
            else
            {
                return row[prop].ToString();
            }
		}

		#endregion

		#region Primacky

		/// <summary>
		/// The style argument is only passed on to the student getter. Unmatched sub-objects fall
		/// through to the checks below.
		/// </summary>
		private string GetPrimackyPropertyValue(DataRow row, string prop, string style)
		{
			if (row == null) return "";			

			FillReportTable("Primacky");

			string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

			if (sub_prop != "")
			{
				switch (sub_prop)
				{
					case "Student":
                        // The student row is found for the form's current year, not for a year
                        // stored on the applicant row.
                        return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), m_Form.m_CurrentYear), rprop, style);
					case "PrimSkusky":
						return GetPrimacieSkuskyPropertyValue(m_Form.m_DataManag.FindPrimacieSkusky(ToInt(row["PrimacieSkuskyID"])), rprop);
					case "PrimackyVysledok":
						return GetPrimackyVysledokPropertyValue(m_Form.m_DataManag.FindPrimackyVysledok(ToInt(row["p_Vysledok"])), rprop);
					case "Odbor":
                        // odbor z prijimacich skusok, inak odbor studenta
                        MainDataSet.PrimacieSkuskyRow psrow = m_Form.m_DataManag.FindPrimacieSkusky(ToInt(row["PrimacieSkuskyID"]));
                        MainDataSet.OdborRow odborrow = null;
                        if (psrow != null && ! psrow.IsOdborIDNull()) odborrow = m_Form.m_DataManag.FindOdbor(psrow.OdborID);
                        if (odborrow == null)
                        {
                            MainDataSet.StudentRow stud = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), m_Form.m_CurrentYear);
                            string odbid = GetStudentPropertyValue(stud, "OdborID");
                            // An empty student OdborID leaves odborrow null, and the null row is
                            // passed on to GetOdborPropertyValue.
                            if (odbid != "") odborrow = m_Form.m_DataManag.FindOdbor(Tools.StrToInt(odbid));
                        }

						return GetOdborPropertyValue(odborrow, rprop);
				}
			}

			// The overall score is scaled by 100 and truncated. A score of 85.5 gives 8550, padded
			// to "00008550" for VysledokSortNormal. VysledokSort stores 1000000 - 8550 = 991450,
			// which is "00991450", so ascending text order lists higher scores first. A null score
			// gives "00000000" in both modes.
			if (prop == "VysledokSort" || prop == "VysledokSortNormal")
			{
				int bf = 0;

				if (row["p_CelkoveHodnotenie"] != DBNull.Value)
				{
					bf = (int)(100.0 * (double)row["p_CelkoveHodnotenie"]);
					if (prop == "VysledokSort") bf = 1000000 - bf;
				}

				return bf.ToString().PadLeft(8, '0');
			}

			if (prop.StartsWith("HodnotenieSort"))
			{
				// The suffix is the partial-score number: "HodnotenieSort3" reads p_Hodnotenie3. A
				// score of 2.25 gives "00000225". A non-numeric suffix makes int.Parse throw.
				int i = int.Parse(prop.Substring("HodnotenieSort".Length));

				int bf = 0;

				if (row["p_Hodnotenie"+i] != DBNull.Value)
				{
					bf = (int)(100.0 * (double)row["p_Hodnotenie" + i]);
				}

				return bf.ToString().PadLeft(8, '0');
			}

			if (prop == "Termin")
			{
				MainDataSet.PrimacieSkuskyRow ps = m_Form.m_DataManag.FindPrimacieSkusky(ToInt(row["PrimacieSkuskyID"]));

                if (ps == null) return ""; // aby nepadol report kvoli nenajdenemu riadku

                // With no chosen term, all terms of the exam are listed. Otherwise p_termin
                // selects the column: 2 reads Termin2.
                if (row["p_termin"] == DBNull.Value) 
                    return GetPrimacieSkuskyPropertyValue(
                        ps, 
                        "TerminSpolu"
                    );
				int t = (int)row["p_termin"];
				return ps["Termin" + t].ToString();
			}

			return row[prop].ToString();
		}

		#endregion

		#region PrimacieSkusky

		private string GetPrimacieSkuskyPropertyValue(DataRow row, string prop)
		{
            if (row == null) return "";

			FillReportTable("PrimacieSkusky");

			string sub_prop, rprop;
			ParseProperty(prop, out sub_prop, out rprop);

			if (sub_prop != "")
			{
				switch (sub_prop)
				{
					case "Odbor":
						return GetOdborPropertyValue(m_Form.m_DataManag.FindOdbor(ToInt(row["OdborID"])), rprop);
				}
			}

			// Joins Termin1 to Termin3 with ", " and trims trailing commas and spaces. "A", "", ""
			// gives "A", but "A", "", "C" keeps the gap as "A, , C".
			if (prop == "TerminSpolu")
			{
                string termin = row["Termin1"].ToString().Trim() + ", " +
                                row["Termin2"].ToString().Trim() + ", " +
                                row["Termin3"].ToString().Trim() + ", ";
                termin = termin.TrimEnd(',', ' ');
                return termin;
			}

			if (prop == "PredmetySpolu")
			{
				string s = "";

				// Primacky1 to Primacky30 are joined the same way, so empty columns in the middle
				// remain as ", , ".
				for (int i = 1; i <= 30; i++)
					s += row["Primacky" + i].ToString() + ", ";

                s = s.TrimEnd(',', ' ');
                return s;
			}

			return row[prop].ToString();
		}

		#endregion

		#region Trieda

		/// <summary>
		/// Builds a text sort key of order, year and class name. Order "3", year "2" and name "
		/// II.A " give "00003 00002 ii.a". An empty order becomes "99999", which puts those classes
		/// after every class with an order.
		/// </summary>
		public static string GetTriedaOrderSortFull(MainDataSet.TriedaRow tr)
		{
			string order = tr["p_order"].ToString();
			if (order == "") order = "99999";
			else order = order.PadLeft(5, '0');

			return order + " " +
			       tr["p_rocnik"].ToString().PadLeft(5, '0') + " " +
			       tr["Meno"].ToString().Trim().ToLower();
		}

		/// <summary>
		/// Compares the class year Y with the local clock. Half-year 1 results print only once the
		/// calendar year is past Y. Half-year 2 results print from April of year Y+1 onward. Any
		/// other polrok value always allows printing.
		/// </summary>
		private bool TlacitTriedeKlasifikacneVysledky(MainDataSet.TriedaRow tr, int polrok)
		{
			if (polrok == 1)
			{
				if (tr.YearID >= DateTime.Now.Year) return false;
			}
			else if (polrok == 2)
			{
				// Until July, year Y+1 must have arrived and the month must be past March. From
				// August on, the calendar year must be past Y.
				if (DateTime.Now.Month <= 7)
				{
					if (tr.YearID + 1 > DateTime.Now.Year) return false;
					if (tr.YearID + 1 == DateTime.Now.Year && DateTime.Now.Month <= 3) return false;
				}
				else if (tr.YearID >= DateTime.Now.Year) return false;
			}

			return true;
		}

		#endregion
        #endregion
	}
}

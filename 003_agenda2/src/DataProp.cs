/*
 * Builds catalogs of report properties, each entry being "display label|property path," with
 * nested objects reached through "->" segments in both parts. Most methods append to a caller's
 * StringBuilder, while the Get...Names variants build and return their own string for the caller
 * to append. AddRokyStudentaPropertyNames and AddPredmetStudentKatalogPropertyNames call each
 * other, and the field m_BasePropertyName decides which nested branches are skipped. The field
 * m_extraPropertyDovolitIgnorovat is raised during part of that nesting and restored afterwards.
 * The two ...PropertyValue methods turn a catalog key back into the displayed text of an
 * evaluation object.
 */
using System;
using System.Text;

namespace agenda2
{
	public partial class DataProp
	{
		/// <summary>
		/// Adds a student-years catalog. It starts with the current student branch. When zusKatalog
		/// is true it adds a branch for each of 19 grade codes plus 10 subject slots. Otherwise it
		/// adds six school-year branches, a notes entry, ten grade branches, four named subject
		/// branches and 38 subject slots. Only the first year (i11 or Student1) passes required
		/// through; every other branch gets false.
		/// </summary>
		public void AddRokyStudentaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool zusKatalog, bool required)
		{
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent teraz->", required);

			// Number of numbered "PredmetN->" subject slots added after the branch-specific block;
			// each branch sets it, to 10 or 38.
			int extraPropertyCount = 0;
			// Records whether the counter was raised, so that the decrement at the end happens
			// only when the increment did.
			bool extraPropertyRokVSkole = false;
			if (zusKatalog)
			{
				string[] rocniky = {"ps1", "ps2", "i11", "i12", "i13", "i14", "i21", "i22", "i23", "i24", "i25",
									   "ii1", "ii2", "ii3", "ii4", "spd1", "spd2", "spd3", "spd4"};
				for (int i = 0; i < rocniky.Length; ++i)
				{
					string rocnik = rocniky[i];
					// "ii" must be tested before "i", because "ii1" also starts with "i" and would
					// otherwise take the first-level form. For example, "ii3" becomes "2. stupeň
					// 3. ročník".
					if (rocnik.StartsWith("ii"))
					{
						rocnik = "2. stupeň " + rocnik.Substring(2) + ". ročník";
					}
					else if (rocnik.StartsWith("i"))
					{
						// The character at index 1 and the rest from index 2 fill the two numbers:
						// "i12" becomes "1. stupeň 1. časť 2. ročník".
						rocnik = "1. stupeň " + rocnik.Substring(1, 1) + ". časť " + rocnik.Substring(2) + ". ročník";
					}
					else if (rocnik.StartsWith("ps"))
					{
						rocnik = "PŠ" + rocnik.Substring(2);
					}
					else if (rocnik.StartsWith("spd"))
					{
						rocnik = "ŠPD " + rocnik.Substring(3) + ". ročník";
					}
					// The path keeps the raw code, e.g. "ZUSrokspd2->", while the label uses the
					// text built above, e.g. "Študent v ZUŠ v ŠPD 2. ročník->".
					AddStudentPropertyNames(sb, prefix + "ZUSrok" + rocniky[i] + "->",
												prefixUser + "Študent v ZUŠ v " + rocnik + "->",
												rocniky[i] == "i11" ? required : false );
				}
				extraPropertyCount = 10;
			}
			else
			{
				for (int i = 1; i <= 6; ++i)
				{
					AddStudentPropertyNames(sb, prefix + "Student" + i + "->",
												prefixUser + "Študent v " + i + ". roku v škole->",
												i == 1 ? required : false );
					if (!extraPropertyRokVSkole)
					{
						extraPropertyRokVSkole = true;
						m_extraPropertyDovolitIgnorovat += 1;
					}
				}
				AddPropertyNames(sb, prefixUser, "Poznámky 1. až 5. rok v škole", prefix, "Poznamky1az5", required);
				// Ten grade branches, Rocnik0 through Rocnik9, all added as not required.
				for (int i = 0; i <= 9; ++i)
				{
					AddStudentPropertyNames(sb, prefix + "Rocnik" + i + "->",
												prefixUser + "Študent v " + i + ". ročníku->",
												false);
				}

				// These subject branches re-enter AddPredmetStudentKatalogPropertyNames, which may
				// call back into this method; the guard there limits the nesting.
				AddPredmetStudentKatalogPropertyNames(sb, "Predmet_cudzi_jazyk1->", "Predmet 1. cudzí jazyk->", required);
				AddPredmetStudentKatalogPropertyNames(sb, "Predmet_cudzi_jazyk2->", "Predmet 2. cudzí jazyk->", required);
				AddPredmetStudentKatalogPropertyNames(sb, "Predmet_etika_ci_nabozenstvo->", "Predmet etika či náboženstvo->", required);
				AddPredmetStudentKatalogPropertyNames(sb, "Predmet_nabozenstvo->", "Predmet náboženstvo->", required);

				extraPropertyCount = 38;
			}

			// With extraPropertyCount 38 this adds paths "Predmet1->" to "Predmet38->" labelled
			// "Predmet 1->" to "Predmet 38->".
			for (int i = 1; i <= extraPropertyCount; ++i)
			{
				string prefi = "Predmet " + i + "->";
				string prop = "Predmet" + i + "->";
				AddPredmetStudentKatalogPropertyNames(sb, prop, prefi, required);
			}

			// Undoes the increment made in the loop above once all nested entries of this method
			// are in place.
			if (extraPropertyRokVSkole)
			{
				m_extraPropertyDovolitIgnorovat -= 1;
			}
		}

		/// <summary>
		/// Adds one subject-in-catalog branch. It holds the subject itself, possibly a nested
		/// student-years block, 12 grade entries (6 years × 2 half-years), subject type entries,
		/// five order variants and a reason entry.
		/// </summary>
		public void AddPredmetStudentKatalogPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);

			// Guards the mutual recursion with AddRokyStudentaPropertyNames. There is no nested
			// student-years block under a RokyStudenta or RokyStudentaZUS base, and under
			// PredmetStudentKatalog only at top level. For example, with that base and prefix "",
			// a "RokyStudenta->" block is added. Its subject slots then arrive here with prefix
			// "Predmet1->", which is non-empty, so nesting stops after one level.
			if (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" &&
				(m_BasePropertyName != "PredmetStudentKatalog" || prefix == "")
				)
			{
				AddRokyStudentaPropertyNames(sb, prefix + "RokyStudenta->", prefixUser + "Študent->", false, false);
			}

			// For ro 3 and pol 2 this yields the label "Známka v 3. roku 2. polrok" and the
			// property "Znamka3_2".
			for (int ro = 1; ro <= 6; ++ro)
			{
				for (int pol = 1; pol <= 2; ++pol)
				{
					AddPropertyNames(sb, prefixUser,
									   "Známka v " + ro + ". roku " + pol + ". polrok",
									   prefix, "Znamka" + ro + "_" + pol, required);
				}
			}

			AddPropertyNames(sb, prefixUser, "Typ predmetu písmenom", prefix, "PredmetTyp_pismenom", required);
			AddPropertyNames(sb, prefixUser, "Typ predmetu slovom", prefix, "PredmetTyp_slovom", required);

			AddPropertyNames(sb, prefixUser, "Poradie", prefix, "Poradie", required);
			AddPropertyNames(sb, prefixUser, "Poradie.", prefix, "Poradie_bodka", required);
			AddPropertyNames(sb, prefixUser, "Poradie 2 znaky", prefix, "Poradie_2znaky", required);
			AddPropertyNames(sb, prefixUser, "Poradie plus 1", prefix, "Poradie_plus1", required);
			AddPropertyNames(sb, prefixUser, "Poradie plus 1.", prefix, "Poradie_plus1_bodka", required);
			AddPropertyNames(sb, prefixUser, "Prečo je predmet v zozname", prefix, "PrecoJeTu", required);
		}

		/// <summary>
		/// Adds a subject on one year's report card: subject and student branches, two type
		/// entries, and one grade per half-year ("Znamka_1", "Znamka_2").
		/// </summary>
		public void AddPredmetStudentRokVysvedceniePropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);

			AddPropertyNames(sb, prefixUser, "Typ predmetu písmenom", prefix, "PredmetTyp_pismenom", required);
			AddPropertyNames(sb, prefixUser, "Typ predmetu slovom", prefix, "PredmetTyp_slovom", required);

			for (int pol = 1; pol <= 2; ++pol)
			{
				AddPropertyNames(sb, prefixUser,
								   "Známka " + pol + ". polrok",
								   prefix, "Znamka_" + pol, required);
			}
		}

		// vynimka, nebude zobrazovat "Tema"
		public string GetMaturitaJazykHodnoteniePropertyNames(string prefix, string prefixUser)
		{
			// Every entry, including the last, ends with a comma, matching the entries that other
			// methods append to the same builder this string is added to.
			StringBuilder sb = new StringBuilder();

			sb.Append(prefixUser + "Číslo témy|" + prefix + "CisloTemy,");
			sb.Append(prefixUser + "Obsah|" + prefix + "Obsah,");
			sb.Append(prefixUser + "Kompozícia|" + prefix + "Kompozicia,");
			sb.Append(prefixUser + "Jazyk|" + prefix + "Jazyk,");
			sb.Append(prefixUser + "Pravopis|" + prefix + "Pravopis,");
			sb.Append(prefixUser + "Štýl|" + prefix + "Styl,");
			sb.Append(prefixUser + "Vonkajšia forma - Body|" + prefix + "VonkajsiaForma,");
			sb.Append(prefixUser + "Vnútorná forma - Body|" + prefix + "BodyVnutornaForma,");
			sb.Append(prefixUser + "Vnútorná forma - Znamka|" + prefix + "ZnamkaVnutornaForma,");
			sb.Append(prefixUser + "Celkový dojem|" + prefix + "CelkovyDojem,");
			sb.Append(prefixUser + "Celkové hodnotenie - Body|" + prefix + "BodyCelkoveHodnotenie,");
			sb.Append(prefixUser + "Celkové hodnotenie - Percentá|" + prefix + "CelkoveHodnotenie,");
			sb.Append(prefixUser + "Celkové hodnotenie - Percentá bez znaku|" + prefix + "CelkoveHodnoteniePercentaBezZnaku,");

			return sb.ToString();
		}

		/// <summary>
		/// Maps a key from the catalog above to its displayed text. Keys not in the switch stay "",
		/// and computed values of "-1" are shown as "".
		/// </summary>
		public string GetMaturitaJazykHodnoteniePropertyValue(MaturitaJazykHodnotenie mjh, string prop)
		{
			// vynimka, nebude zobrazovat "Tema"

			string ret = "";
			switch (prop)
			{
				case "CisloTemy":
					ret = mjh.CisloTemy;
					break;
				case "Obsah":
					ret = mjh.Obsah;
					break;
				case "Kompozicia":
					ret = mjh.Kompozicia;
					break;
				case "Jazyk":
					ret = mjh.Jazyk;
					break;
				case "Pravopis":
					ret = mjh.Pravopis;
					break;
				case "Styl":
					ret = mjh.Styl;
					break;
				case "VonkajsiaForma":
					ret = mjh.VonkajsiaForma;
					break;
				case "BodyVnutornaForma":
					{
						// A points value of -1 becomes an empty cell; any other int is printed as
						// is.
						int body = mjh.BodyVnutornaForma();
						ret = body.ToString();
						if (ret == "-1")
						{
							ret = "";
						}
					}
					break;
				case "ZnamkaVnutornaForma":
					{
						// The mark is printed as returned, with no -1 replacement.
						int body = mjh.ZnamkaVnutornaForma();
						ret = body.ToString();
					}
					break;
				case "CelkovyDojem":
					ret = mjh.CelkovyDojem;
					break;
				case "CelkoveHodnotenie":
					// CelkoveHodnotenie(false) gives the percentage form, while
					// CelkoveHodnotenie(true) below gives the points form.
					ret = mjh.CelkoveHodnotenie(false);
					if (ret == "-1")
					{
						ret = "";
					}
					break;
				case "CelkoveHodnoteniePercentaBezZnaku":
					ret = mjh.CelkoveHodnotenie(false);
					if (ret == "-1")
					{
						ret = "";
					}
					// Removes spaces and percent signs only at the ends, e.g. "85 %" becomes "85";
					// an empty string stays "".
					ret = ret.Trim(' ', '%');
					break;
				case "BodyCelkoveHodnotenie":
					ret = mjh.CelkoveHodnotenie(true);
					if (ret == "-1")
					{
						ret = "";
					}
					break;
			}
			
			// The text fields copied above may be null; this makes the method always return a
			// string.
			if (ret == null)
			{
				return "";
			}
			return ret;
		}

		public string GetMaturitaCudziJazykHodnoteniePropertyNames(string prefix, string prefixUser)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(prefixUser + "Obsah a dĺžka|" + prefix + "ObsahDlzka,");
			sb.Append(prefixUser + "Členenia a stavba|" + prefix + "ClenenieStavba,");
			sb.Append(prefixUser + "Gramatika|" + prefix + "Gramatika,");
			sb.Append(prefixUser + "Slovná zásoba|" + prefix + "SlovnaZasoba,");
			sb.Append(prefixUser + "Penalizácia|" + prefix + "Penalizacia,");
			sb.Append(prefixUser + "Celkové hodnotenie - Body|" + prefix + "BodyCelkoveHodnotenie,");
			sb.Append(prefixUser + "Celkové hodnotenie - Percentá|" + prefix + "CelkoveHodnotenie,");
			sb.Append(prefixUser + "Celkové hodnotenie - Percentá bez znaku|" + prefix + "CelkoveHodnoteniePercentaBezZnaku,");

			return sb.ToString();
		}

		/// <summary>
		/// Unlike the other ...PropertyValue method, each case here returns directly, and unknown
		/// keys fall through to "".
		/// </summary>
		public string GetMaturitaCudziJazykHodnoteniePropertyValue(MaturitaCudziJazykHodnotenie mcjh, string prop)
		{
            // When MainForm.m_reg2008cached is false, every key, listed or not, yields the literal
            // "2008" instead of a value.
            if (!MainForm.m_reg2008cached)
            {
                return  "2008";
            }
            switch (prop)
			{
				case "ObsahDlzka":
					return mcjh.ObsahDlzka;
				case "ClenenieStavba":
					return mcjh.ClenenieStavba;
				case "Gramatika":
					return mcjh.Gramatika;
				case "SlovnaZasoba":
					return mcjh.SlovnaZasoba;
				case "Penalizacia":
					return mcjh.Penalizacia;
				case "CelkoveHodnotenie":
					{
						string ret = mcjh.CelkoveHodnotenie(false);
						if (ret == "-1")
						{
							return "";
						}
						return ret;
					}
				case "CelkoveHodnoteniePercentaBezZnaku":
					{
						string ret = mcjh.CelkoveHodnotenie(false);
						if (ret == "-1")
						{
							return "";
						}
						return ret.Trim(' ', '%');
					}
				case "BodyCelkoveHodnotenie":
					{
						string ret = mcjh.CelkoveHodnotenie(true);
						if (ret == "-1")
						{
							return "";
						}
						return ret;
					}
			}
			return "";
		}

		/// <summary>
		/// Builds the catalog for one maturita timetable entry. It holds nested commission, room,
		/// student, subject and group branches, flat result entries, the two evaluation catalogs,
		/// three time branches, per-year report-card grades and related-subject blocks.
		/// </summary>
		public string GetMaturitnyRozvrhPropertyNames(string prefix, string prefixUser, bool required)
		{
			StringBuilder sb = new StringBuilder();

			AddKomisiaPropertyNames(sb, prefix + "Komisia->", prefixUser + "Komisia->", required);
			AddUcebnaPropertyNames(sb, prefix + "Ucebna->", prefixUser + "Učebňa->", required);
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			AddMaturitnaSkupinaPropertyNames(sb, prefix + "Skupina->", prefixUser + "Skupina->", required);
			sb.Append("Dobrovoľný áno nie|dobrovolny_ano_nie,");
			sb.Append("Dobrovoľný dobrovoľný nič|dobrovolny_dobrovolny_nic,");
			sb.Append("Dobrovoľný dobrov. nič|dobrovolny_dobrov_nic,");
			sb.Append("Dobrovoľný D nič|dobrovolny_d_nic,");
			sb.Append("Úroveň|p_uroven,");
			sb.Append("Úroveň text|p_uroven_text,");
			sb.Append("Úroveň v zátvorke|p_uroven_zatvorka,");
			sb.Append("PFEČ|PFEC,");
			sb.Append("PFEČ na 3 miesta|PFEC_3,");
			sb.Append("Percentil|Percentil,");
			sb.Append("Percentil na 3 miesta|Percentil_3,");
			sb.Append("Písomná|Pisomna,");
			sb.Append("Ústna|Ustna,");
			sb.Append("Ústna maď.|UstnaMAD,");
			sb.Append("Ústna sk a maď.|UstnaSK_MAD,");
			sb.Append("Praktická|Prakticka,");
			sb.Append("Praktická maď.|PraktickaMAD,");
			sb.Append("Praktická sk a maď.|PraktickaSK_MAD,");
			sb.Append("Číslo témy|cislo_temy,");
			for (int i = 1; i <= 4; ++i)
			{
				sb.Append("Hodnotenie č." + i + "|hodnotenie_" + i + ",");
			}
			sb.Append("Slovenský jazyk téma|MaterinskyJazykTema,");
			// The two evaluation catalogs come from the getters above, nested under
			// "JazykHodnotenie->" and "CudziJazykHodnotenie->".
			sb.Append(GetMaturitaJazykHodnoteniePropertyNames(prefix + "JazykHodnotenie->", prefixUser + "Jazykové subhodnotenia->"));
			sb.Append(GetMaturitaCudziJazykHodnoteniePropertyNames(prefix + "CudziJazykHodnotenie->", prefixUser + "Cudzojazykové subhodnotenia->"));

            AddDatumPropertyNames(sb, prefix + "cas_zaciatok->", prefixUser + "Čas začiatku prípravy->", required);
            AddDatumPropertyNames(sb, prefix + "cas_stred->", prefixUser + "Čas začiatku odpovede->", required);
            AddDatumPropertyNames(sb, prefix + "cas_koniec->", prefixUser + "Čas konca odpovede->", required);
            sb.Append("Čas začiatku komisie v dni|komisia_den_zaciatok,");
            sb.Append("Čas konca komisie v dni|komisia_den_koniec,");
            sb.Append("Učebne komisie v dni|komisia_den_ucebne,");
            sb.Append("Učebne komisie v dni skratky|komisia_den_ucebne_skratky,");

			// Number of school years that get report-card grade entries. With 9, each per-year
			// loop below adds nine entries per half-year.
			int SkolskyRok_MaxPominutieTriedyRocnik = 9;
            AddPropertyNames(sb, prefixUser, "Známka na vysvedčení teraz 1.polrok", prefix, "vysved_polrok_teraz", required);
            AddPropertyNames(sb, prefixUser, "Známka na vysvedčení teraz 2.polrok", prefix, "vysved_teraz", required);
            // For roc 4 this gives "vysved_polrok_4" here and "vysved_4" in the second-half-year
            // loop.
            for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				AddPropertyNames(sb, prefixUser, "Známka na vysvedčení " + roc + ". ročník 1.polrok", prefix, "vysved_polrok_" + roc, required);
			}
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				AddPropertyNames(sb, prefixUser, "Známka na vysvedčení " + roc + ". ročník 2.polrok", prefix, "vysved_" + roc, required);
			}
			sb.Append("Hlavný plus súvisiace predmety->Názvy predmetov|hlavny_plus_suvisiace_predmety->nazov,");
			sb.Append("Hlavný plus súvisiace predmety->Skratky predmetov|hlavny_plus_suvisiace_predmety->skratka,");
			sb.Append("Hlavný plus súvisiace predmety->Názvy a skratky predmetov|hlavny_plus_suvisiace_predmety->nazov_skratka,");
			// Each year adds a plain grade and a grade with the subject abbreviation, so each of
			// these two loops adds 18 entries.
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				sb.Append("Hlavný plus súvisiace predmety->Známka na vysvedčení " + roc + ". ročník 1.polrok|hlavny_plus_suvisiace_predmety->vysved_polrok_" + roc + ",");
				sb.Append("Hlavný plus súvisiace predmety->Známka na vysvedčení " + roc + ". ročník 1.polrok so skratkou predmetu|hlavny_plus_suvisiace_predmety->vysved_polrok_" + roc + "_skratka,");
			}
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				sb.Append("Hlavný plus súvisiace predmety->Známka na vysvedčení " + roc + ". ročník 2.polrok|hlavny_plus_suvisiace_predmety->vysved_" + roc + ",");
				sb.Append("Hlavný plus súvisiace predmety->Známka na vysvedčení " + roc + ". ročník 2.polrok so skratkou predmetu|hlavny_plus_suvisiace_predmety->vysved_" + roc + "_skratka,");
			}

			sb.Append("Súvisiace predmety->Názvy predmetov|suvisiace_predmety->nazov,");
			sb.Append("Súvisiace predmety->Skratky predmetov|suvisiace_predmety->skratka,");
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				sb.Append("Súvisiace predmety->Známka na vysvedčení " + roc + ". ročník 1.polrok|suvisiace_predmety->vysved_polrok_" + roc + ",");
			}
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				sb.Append("Súvisiace predmety->Známka na vysvedčení " + roc + ". ročník 2.polrok|suvisiace_predmety->vysved_" + roc + ",");
			}
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				sb.Append("Súvisiace predmety->Priemerná známka " + roc + ". ročník 1.polrok|suvisiace_predmety->priemer_polrok_" + roc + ",");
			}
			for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
			{
				sb.Append("Súvisiace predmety->Priemerná známka " + roc + ". ročník 2.polrok|suvisiace_predmety->priemer_" + roc + ",");
			}
			// There are 30 related-subject slots. Each has a name, an abbreviation and 9 + 9
			// grades, which makes 20 entries per slot and 600 in total.
			int SkolskyRok_MaxPocetPodobneOrientovanychPredmetov = 30;
			for (int i = 1; i <= SkolskyRok_MaxPocetPodobneOrientovanychPredmetov; ++i)
			{
				sb.Append("Súvisiaci predmet č." + i + "->Názov|suvisiaci_predmet" + i + "->nazov,");
				sb.Append("Súvisiaci predmet č." + i + "->Skratka|suvisiaci_predmet" + i + "->skratka,");
				for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
				{
					sb.Append("Súvisiaci predmet č." + i + "->Známka na vysvedčení " + roc + ". ročník 1.polrok|suvisiaci_predmet" + i + "->vysved_polrok_" + roc + ",");
				}
				for (int roc = 1; roc <= SkolskyRok_MaxPominutieTriedyRocnik; ++roc)
				{
					sb.Append("Súvisiaci predmet č." + i + "->Známka na vysvedčení " + roc + ". ročník 2.polrok|suvisiaci_predmet" + i + "->vysved_" + roc + ",");
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Catalog for a teacher–subject–student link: three entity branches, the marks catalog
		/// from GetZnamkyPropertyNames and a rights entry.
		/// </summary>
		public string GetUcitelPredmetStudentPropertyNames(string prefix, string prefixUser, bool required)
		{
			StringBuilder sb = new StringBuilder();

			AddUcitelPropertyNames(sb, prefix + "Ucitel->", prefixUser + "Učiteľ->", required);
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
			sb.Append(GetZnamkyPropertyNames(prefix + "Znamky->", prefixUser + "Známky->", required));
			sb.Append(prefixUser + "Právo|"+prefixUser + "Pravo_slovom,");

			return sb.ToString();
		}

		public void AddUcitelPredmetTriedaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// The branch of whichever entity is the base (Ucitel, Predmet or Trieda) is left out,
			// so the base's own properties are not listed again as a nested branch.
			if (m_BasePropertyName != "Ucitel")
			{
				AddUcitelPropertyNames(sb, prefix + "Ucitel->", prefixUser + "Učiteľ->", required);
			}
			if (m_BasePropertyName != "Predmet")
			{
				AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			}
			if (m_BasePropertyName != "Trieda")
			{
				AddTriedaPropertyNames(sb, prefix + "Trieda->", prefixUser + "Trieda->", required);
			}

			AddPropertyNames(sb, prefixUser, "Právo", prefixUser, "Pravo_slovom", required);
		}

		public void AddSkolenieUcitelPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// ID columns, comma-terminated like the entries, passed to AddStandardPropertyNames as
			// its exclusion list.
			string exclusionList = "SkolenieUcitelID,UcitelID,SkolenieID,";

			if (m_BasePropertyName != "Ucitel")
			{
				AddUcitelPropertyNames(sb, prefix + "Ucitel->", prefixUser + "Učiteľ->", required);
			}
			if (m_BasePropertyName != "Skolenie")
			{
				AddSkoleniePropertyNames(sb, prefix + "Skolenie->", prefixUser + "Školenie->", required);
			}
			AddStandardPropertyNames(sb, prefix, prefixUser, "SkolenieUcitel", exclusionList, null, required);
			// Each date property gets its own nested date branch from AddDatumPropertyNames.
			AddDatumPropertyNames(sb, prefix + "p_uznanie_datum->", prefixUser + "Uznanie kreditu dátum->", required);
			AddDatumPropertyNames(sb, prefix + "p_zaciatok->", prefixUser + "Začiatok->", required);
			AddDatumPropertyNames(sb, prefix + "p_koniec->", prefixUser + "Koniec->", required);
			AddDatumPropertyNames(sb, prefix + "p_priznanie->", prefixUser + "Priznanie príplatku->", required);
			AddDatumPropertyNames(sb, prefix + "p_expiracia->", prefixUser + "Expirácia->", required);
			AddDatumPropertyNames(sb, prefix + "p_abzenmetrae_dna->", prefixUser + "Abzenmetraé dňa->", required);
		}

		/// <summary>
		/// Per-subject results summary. When ajUroven is true, a level entry is added before the
		/// counts.
		/// </summary>
		public string GetMaturitnePredmetyVysledkyPropertyNames(bool ajUroven, string prefix, string prefixUser, bool required)
		{
			StringBuilder sb = new StringBuilder();

			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			if (ajUroven)
			{
				sb.Append("Úroveň|p_uroven,");
			}
			sb.Append("Počet|p_pocet,");
			sb.Append("Počet chlapcov|p_chlapcov,");
			sb.Append("Počet dievčat|p_dievcat,");
			sb.Append("Počet dobrovoľných|p_dobrovolnych,");

			sb.Append("PFEČ - priemer|PFEC,");
			sb.Append("PFEČ - počet platných výsledkov|PFEC_pocet,");
			sb.Append("Písomná - priemer|Pisomna,");
			sb.Append("Písomná - počet platných výsledkov|Pisomna_pocet,");

			// For the oral part: counts per mark 1 to 5, an average and the number of valid
			// results. The practical part below repeats the same set.
			sb.Append("Ústna - počet jednotiek|Ustna_1,");
			sb.Append("Ústna - počet dvojok|Ustna_2,");
			sb.Append("Ústna - počet trojok|Ustna_3,");
			sb.Append("Ústna - počet štvorok|Ustna_4,");
			sb.Append("Ústna - počet pätiek|Ustna_5,");
			sb.Append("Ústna - priemer|Ustna_priemer,");
			sb.Append("Ústna - počet platných výsledkov|Ustna_pocet,");

			sb.Append("Praktická - počet jednotiek|Praktik_1,");
			sb.Append("Praktická - počet dvojok|Praktik_2,");
			sb.Append("Praktická - počet trojok|Praktik_3,");
			sb.Append("Praktická - počet štvorok|Praktik_4,");
			sb.Append("Praktická - počet pätiek|Praktik_5,");
			sb.Append("Praktická - priemer|Praktik_priemer,");
			sb.Append("Praktická - počet platných výsledkov|Praktik_pocet,");

			return sb.ToString();
		}

		public void AddKomisiaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			// Nothing is added when IsPrefixDouble returns true for "Komisia" and this prefix.
			if (IsPrefixDouble("Komisia", prefix))
			{
				return;
			}
			// PredmetID is excluded from the standard entries, while the subject is added below as
			// its own nested branch.
			string exclusionList = "KomisiaID,PredmetID,UcebnaID,";
			AddStandardPropertyNames(sb, prefix, prefixUser, "Komisia", exclusionList, null, required);
			AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
			sb.Append(prefixUser + "Triedenie komplet|" + prefix + "order_full,");
			sb.Append(prefixUser + "Zoznam skúšajúcich|" + prefix + "vsetci_skusajuci,");
		}

		public void AddKomisiaZaverAbsolPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			if (IsPrefixDouble("KomisiaZaverAbsol", prefix))
			{
				return;
			}
			string exclusionList = "KomisiaID,";
			AddStandardPropertyNames(sb, prefix, prefixUser, "KomisiaZaverAbsol", exclusionList, null, required);
			AddPropertyNames(sb, prefixUser, "Zoznam členov", prefix, "vsetci_clenovia", required);
			// The member branches stay required only when required is true and either no last
			// report is known or its Tab is Absolutorium, ZaverecnaSkuska or
			// Klasifikacia_podklady. In every other case they are added as optional.
			bool newRequired = required;
			if (newRequired && m_lastReport != null)
			{
				if (!(m_lastReport.Tab == "Absolutorium" || m_lastReport.Tab == "ZaverecnaSkuska" || m_lastReport.Tab == "Klasifikacia_podklady"))
				{
					newRequired = false;
				}
			}
			AddUcitelPropertyNames(sb, prefix + "ClenPredseda->", prefixUser + "Predseda detail->", newRequired);
			AddUcitelPropertyNames(sb, prefix + "ClenPodpredseda->", prefixUser + "Podpredseda detail->", newRequired);
			// i runs from 1 to 5, giving branches ClenUcitel1 through ClenUcitel5.
			for (int i = 1; i < 6; ++i)
			{
				AddUcitelPropertyNames(sb, prefix + "ClenUcitel" + i + "->", prefixUser + "Člen č." + i + " detail->", newRequired);
			}
		}
	}
}

/*
 * Keeps the form a user chose for each document type code, saves those choices as a
 * "type=form;type=form" string, and merges them into candidate lists that Calculate builds from
 * school type, grade, language, subject and year. GetSuceTlaciva puts the chosen form at the front
 * of that list. The same type codes fill a combo box with display names through GetNazovFromTyp.
 * PrintReportSuci turns one form identifier into a loaded report. An identifier starting with a
 * digit is looked up through GenerickeTlacivoSettings; any other identifier is used as a path
 * under the report directory. If nothing is found for the given year, it tries the year before.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace agenda2
{
	public class TlacivaSuce
	{
		/// <summary>
		/// These type codes are the dictionary keys, the keys in the saved string, and the values
		/// in the combo. MaTypTlacivaCislo looks for the substring "prot", which only matprot and
		/// absprot contain here.
		/// </summary>
		public const string typ_vysvedcenie_1 = "vysv1";
		public const string typ_vysvedcenie_2 = "vysv2";
		public const string typ_maturita_vysvedcenie = "matvysv";
		public const string typ_maturita_dodatok = "matdod";
		public const string typ_maturita_vyucny_list = "matvyuc";
		public const string typ_maturita_protokol = "matprot";
		public const string typ_zaverecna_skuska_vysvedcenie = "zavvysv";
		public const string typ_zaverecna_skuska_dodatok = "zavdod";
		public const string typ_zaverecna_skuska_vyucny_list = "zavvyuc";
		public const string typ_zaverecna_skuska_osvedcenie = "zavosv";
		public const string typ_absolventska_skuska_vysvedcenie = "absvysv";
		public const string typ_absolventska_skuska_dodatok = "absdod";
		public const string typ_absolventsky_diplom = "absdipl";
		public const string typ_absolventska_skuska_protokol = "absprot";

		/// <summary>
		/// Maps a type code to the chosen form. It stays null until the constructor gets a non-null
		/// string or NastavSuceTlacivo is called. While null, GetSaveString returns "" and
		/// GetSuceTlacivo returns null.
		/// </summary>
		private Dictionary<string,string> m_suce_tlaciva;

		public TlacivaSuce(string p_tlaciva_suce)
		{
			if (p_tlaciva_suce != null)
			{
				m_suce_tlaciva = new Dictionary<string, string>();
				// Parses "vysv1=234;matvysv=x" into two entries. Empty segments and segments
				// without '=' are skipped. In "a=b=c" only "b" is stored for "a". "vysv1=" stores
				// an empty value, which GetSuceTlacivo treats as no choice. A type repeated in the
				// string makes Dictionary.Add throw ArgumentException.
				string[] sady = p_tlaciva_suce.Split(';');
				foreach (string sada in sady)
				{
					if (sada.Length == 0)
						continue;
					string[] casti = sada.Split('=');
					if (casti.Length < 2)
						continue;
					m_suce_tlaciva.Add(casti[0], casti[1]);
				}
			}
		}

		/// <summary>
		/// Writes the format the constructor reads, separating pairs with ';'. Pairs come out in
		/// the dictionary's enumeration order, and with no choices the result is "".
		/// </summary>
		public string GetSaveString()
		{
			StringBuilder sb = new StringBuilder();
			if (m_suce_tlaciva == null)
				return sb.ToString();
			foreach (string key in m_suce_tlaciva.Keys)
			{
				if (sb.Length > 0)
					sb.Append(';');
				sb.Append(key);
				sb.Append('=');
				sb.Append(m_suce_tlaciva[key]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Creates the dictionary on first use. Unlike the constructor's Add, the indexer
		/// overwrites an existing choice for the same type.
		/// </summary>
		public void NastavSuceTlacivo(string typ, string tlacivo)
		{
			if (m_suce_tlaciva == null)
				m_suce_tlaciva = new Dictionary<string, string>();
			m_suce_tlaciva[typ] = tlacivo;
		}

		/// <summary>
		/// Returns null when there is no dictionary, no entry for the type, an empty value, or a
		/// value containing "_sevt_" in any letter case. All of these count as no choice, so
		/// callers fall back to the computed list.
		/// </summary>
		public string GetSuceTlacivo(string typ)
		{
			if (m_suce_tlaciva == null)
				return null;
			if (!m_suce_tlaciva.ContainsKey(typ))
				return null;
			string sada = m_suce_tlaciva[typ];
			if (sada == null || sada == "")
				return null;
			if (sada.ToLower().Contains("_sevt_"))
				return null;
			return sada;
		}

		/// <summary>
		/// When there is no choice, the result of Calculate comes back unchanged and may be null.
		/// Example: Calculate gives ["110","103"] and the choice is "103", so the result is
		/// ["103","110"]. With the choice "999" the result is ["999","110","103"]. If Calculate
		/// gave null, the result is ["999"].
		/// </summary>
		public List<string> GetSuceTlaciva(string typ, string typ_skoly, int rocnik, Jazyk jazyk, TypProspechu typProspechu, MainDataSet.OdborRow odbor, int YearID)
		{
			List<string> lst = Calculate(typ, typ_skoly, rocnik, jazyk, typProspechu, odbor, YearID);

			string vybrane_tlacivo = GetSuceTlacivo(typ);
			if (vybrane_tlacivo == null)
				return lst;

			if (lst == null)
				lst = new List<string>();
			if (! lst.Contains(vybrane_tlacivo))
				lst.Insert(0, vybrane_tlacivo);
			else if (lst[0] != vybrane_tlacivo)
			{
				lst.Remove(vybrane_tlacivo);
				lst.Insert(0, vybrane_tlacivo);
			}
			return lst;
		}

		/// <summary>
		/// Branches are checked one after another, so several can add to the same list. A null
		/// typ_skoly, a negative rocnik, a null jazyk or a null odbor each match every case of
		/// their test. A call with all of these set that way gathers every candidate for the type.
		/// </summary>
		public static List<string> Calculate(string typ, string typ_skoly, int rocnik, Jazyk jazyk, TypProspechu typProspechu, MainDataSet.OdborRow odbor, int YearID)
		{
			List<string> lst = new List<string>();
			if (typ == typ_vysvedcenie_1 || typ == typ_vysvedcenie_2)
			{
				// Each block is entered by its typ_skoly code ("6", "1", "11", "5", "2", "7"). A
				// block can also be entered by the matching typProspechu predicate, whatever
				// typ_skoly says.
				if (typ_skoly == null || typ_skoly == "6" || (typProspechu != null && typProspechu.JeTypSkolyMS()))
				{
					// This test is the same as rocnik <= 0. Only the year-end report
					// (typ_vysvedcenie_2) adds "234" here.
					if (rocnik < 0 || rocnik == 0)
					{
						if (jazyk == null || jazyk.Kod == "SK")
						{
							if (typ == typ_vysvedcenie_2)
							{
								lst.Add("234");
							}
						}
					}
				}

				if (typ_skoly == null || typ_skoly == "1" || (typProspechu != null && typProspechu.JeTypSkolyZS()))
				{
					if (rocnik < 0 || rocnik == 0)
					{
						if (jazyk == null || jazyk.Kod == "SK")
						{
							lst.Add("110");
						}
					}
					// Up to 2011 each grade from 1 to 9 gets its own code. From 2012, grades 1–4
					// share "103" and grades 5–9 share "107". The Contains guards keep each of
					// those once when rocnik < 0. Example: rocnik -1, YearID 2013 and Slovak or
					// null language give 110, 103, 107.
					if (rocnik < 0 || rocnik == 1)
					{
						if (YearID <= 2011)
							lst.Add("101");
						else if (!lst.Contains("103"))
							lst.Add("103");
					}
					if (rocnik < 0 || rocnik == 2)
					{
						if (YearID <= 2011)
							lst.Add("102");
						else if (!lst.Contains("103"))
							lst.Add("103");
					}
					if (rocnik < 0 || rocnik == 3)
					{
						if (!lst.Contains("103"))
							lst.Add("103");
					}
					if (rocnik < 0 || rocnik == 4)
					{
						if (YearID <= 2011)
							lst.Add("104");
						else if (!lst.Contains("103"))
							lst.Add("103");
					}
					if (rocnik < 0 || rocnik == 5)
					{
						if (YearID <= 2011)
							lst.Add("105");
						else if (!lst.Contains("107"))
							lst.Add("107");
					}
					if (rocnik < 0 || rocnik == 6)
					{
						if (YearID <= 2011)
							lst.Add("106");
						else if (!lst.Contains("107"))
							lst.Add("107");
					}
					if (rocnik < 0 || rocnik == 7)
					{
						if (!lst.Contains("107"))
							lst.Add("107");
					}
					if (rocnik < 0 || rocnik == 8)
					{
						if (YearID <= 2011)
							lst.Add("108");
						else if (!lst.Contains("107"))
							lst.Add("107");
					}
					if (rocnik < 0 || rocnik == 9)
					{
						if (YearID <= 2011)
							lst.Add("109");
						else if (!lst.Contains("107"))
							lst.Add("107");
					}
				}

				// This list does not depend on the language. The Contains check for "183" always
				// finds the entry added just above, so "183" appears once. Grades 1–2 add "190"
				// and grades 3 and up add "193". Grade 0 adds neither, and a negative grade adds
				// both.
				if (typ_skoly == null || typ_skoly == "11")
				{
					lst.Add("167");
					lst.Add("169");
					lst.Add("168");
					lst.Add("170");
					lst.Add("173");
					lst.Add("174");
					lst.Add("179");
					lst.Add("180");
					lst.Add("175");
					lst.Add("181");
					lst.Add("350");
					lst.Add("351");
					lst.Add("182");
					lst.Add("183");
					lst.Add("171");
					lst.Add("176");
					if (!lst.Contains("183"))
						lst.Add("183");
					lst.Add("184");
					lst.Add("177");
					lst.Add("172");
					lst.Add("186");
					lst.Add("185");
					if (rocnik < 0 || (1 <= rocnik && rocnik <= 2))
						lst.Add("190");
					if (rocnik < 0 || rocnik >= 3)
						lst.Add("193");
				}

				// Compares the row's "Kod" column as text. Each of VO, HO, LDO and TO selects two
				// codes, and a null odbor adds all eight in this order.
				if (typ_skoly == null || typ_skoly == "5" || (typProspechu != null && typProspechu.JeTypSkolyZUS()))
				{
					if (odbor == null || odbor["Kod"].ToString() == "VO")
						lst.Add("130");
					if (odbor == null || odbor["Kod"].ToString() == "HO")
						lst.Add("127");
					if (odbor == null || odbor["Kod"].ToString() == "LDO")
						lst.Add("128");
					if (odbor == null || odbor["Kod"].ToString() == "TO")
						lst.Add("129");
					if (odbor == null || odbor["Kod"].ToString() == "VO")
						lst.Add("134");
					if (odbor == null || odbor["Kod"].ToString() == "HO")
						lst.Add("131");
					if (odbor == null || odbor["Kod"].ToString() == "LDO")
						lst.Add("132");
					if (odbor == null || odbor["Kod"].ToString() == "TO")
						lst.Add("133");
				}

				// "136" is added for grades 1–3. "135" is added only for year-end reports in
				// grades 2–3.
				if (typ_skoly == null || typ_skoly == "2" || (typProspechu != null && typProspechu.JeTypSkolySS()))
				{
					lst.Add("140");
					lst.Add("139");
					lst.Add("137");
					lst.Add("189");
					lst.Add("142");
					if (rocnik < 0 || (1 <= rocnik && rocnik <= 3))
						lst.Add("136");
					if (typ == typ_vysvedcenie_2)
					{
						if (rocnik < 0 || (2 <= rocnik && rocnik <= 3))
							lst.Add("135");
					}
				}

				if (typ_skoly == null || typ_skoly == "7" || (typProspechu != null && typProspechu.JeTypSkolySUS()))
				{
					lst.Add("111");
					lst.Add("112");
					lst.Add("113");
					lst.Add("114");
					lst.Add("115");
					lst.Add("116");
					lst.Add("117");
					lst.Add("118");
					lst.Add("119");
					lst.Add("120");
					lst.Add("121");
					lst.Add("123");
					lst.Add("124");
					lst.Add("125");
					lst.Add("126");
				}
			}
			// These entries are paths to report files relative to the report directory, not
			// numbers. YearID 2012 or later uses the "13" set. YearID 2011 exactly uses the "12"
			// set. Earlier years use one file.
			if (typ == typ_maturita_vysvedcenie)
			{
				if (YearID >= 2012)
				{
					lst.Add("Maturity\\asc_13_mat_vys_003.xml");
					lst.Add("Maturity\\asc_13_mat_vys_bil_405.xml");
					lst.Add("Maturity\\asc_13_vys_mat_skus_pomat_099.xml");
					lst.Add("Maturity\\asc_13_vys_zav_pomat_skus_369.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("Maturity\\asc_12_mat_vys_003.xml");
					lst.Add("Maturity\\asc_12_mat_vys_bil_405.xml");
					lst.Add("Maturity\\asc_12_vys_mat_skus_pomat_099.xml");
					lst.Add("Maturity\\asc_12_vys_zav_pomat_skus_369.xml");
				}
				else
					lst.Add("Maturity\\asc_mat_vys_mssr_2011.xml");
			}
			if (typ == typ_maturita_dodatok)
			{
				if (YearID >= 2012)
				{
					lst.Add("Maturity\\asc_13_mat_dod_004.xml");
					lst.Add("Maturity\\asc_13_mat_dod_366.xml");
					lst.Add("Maturity\\asc_13_dod_vys_mat_szs_403.xml");
					lst.Add("Maturity\\asc_13_pomat_dod_mssr_238.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("Maturity\\asc_12_mat_dod_004.xml");
					lst.Add("Maturity\\asc_12_mat_dod_366.xml");
					lst.Add("Maturity\\asc_12_dod_vys_mat_szs_403.xml");
					lst.Add("Maturity\\asc_12_pomat_dod_mssr_238.xml");
				}
				else
				{
					lst.Add("Maturity\\asc_mat_dod_mssr_2011.xml");
					lst.Add("Maturity\\asc_mat_dod_szs_mssr_2011.xml");
				}
			}
			if (typ == typ_maturita_vyucny_list)
			{
				if (YearID >= 2012)
				{
					lst.Add("Maturity\\asc_13_vyuc_list_mat_038.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("Maturity\\asc_12_vyuc_list_mat_038.xml");
				}
				else
					lst.Add("Maturity\\asc_vyuc_list_mat_mssr_2011.xml");
			}
			// Protocols, like the certificate of the final exam, have candidates only from 2012.
			// For earlier years these types end with an empty list.
			if (typ == typ_maturita_protokol)
			{
				if (YearID >= 2012)
				{
					lst.Add("Maturity\\asc_13_mat_prot_005.xml");
					lst.Add("Maturity\\asc_13_prot_oprav_mat_006.xml");
					lst.Add("Maturity\\asc_13_prot_kom_mat_skus_021.xml");
				}
			}
			if (typ == typ_zaverecna_skuska_vysvedcenie)
			{
				if (YearID >= 2012)
				{
					lst.Add("ZaverecnaSkuska\\asc_13_vys_zav_skus_sos_007.xml");
					lst.Add("ZaverecnaSkuska\\asc_13_vys_zav_skus_ou_098.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("ZaverecnaSkuska\\asc_12_vys_zav_skus_sos_007.xml");
				}
				else
					lst.Add("ZaverecnaSkuska\\asc_vys_zav_skus_sos_mssr_2011.xml");
			}
			if (typ == typ_zaverecna_skuska_dodatok)
			{
				if (YearID >= 2012)
				{
					lst.Add("ZaverecnaSkuska\\asc_13_dod_vys_zav_043.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("ZaverecnaSkuska\\asc_12_dod_vys_zav_043.xml");
				}
				else
					lst.Add("ZaverecnaSkuska\\asc_dod_vys_zav_mssr_2011.xml");
			}
			if (typ == typ_zaverecna_skuska_vyucny_list)
			{
				if (YearID >= 2012)
				{
					lst.Add("ZaverecnaSkuska\\asc_13_vyuc_list_zav_008.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("ZaverecnaSkuska\\asc_12_vyuc_list_zav_008.xml");
				}
				else
					lst.Add("ZaverecnaSkuska\\asc_vyuc_list_zav_mssr_2011.xml");
			}
			if (typ == typ_zaverecna_skuska_osvedcenie)
			{
				if (YearID >= 2012)
				{
					lst.Add("ZaverecnaSkuska\\asc_13_osved_zaskol_342.xml");
					lst.Add("ZaverecnaSkuska\\asc_13_osved_zaskol_343.xml");
				}
			}
			if (typ == typ_absolventska_skuska_vysvedcenie)
			{
				if (YearID >= 2012)
				{
					lst.Add("Absolutorium\\asc_13_vys_abs_skus_sos_010.xml");
					lst.Add("Absolutorium\\asc_13_vys_abs_skus_szs_221.xml");
					lst.Add("Absolutorium\\asc_13_vys_abs_skus_suv_039.xml");
					lst.Add("Absolutorium\\asc_13_vys_abs_skus_kon_040.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("Absolutorium\\asc_12_vys_abs_skus_sos_010.xml");
					lst.Add("Absolutorium\\asc_12_vys_abs_skus_szs_221.xml");
					lst.Add("Absolutorium\\asc_12_vys_abs_skus_suv_039.xml");
					lst.Add("Absolutorium\\asc_12_vys_abs_skus_kon_040.xml");
				}
				else
					lst.Add("Absolutorium\\asc_vys_abs_skus_sos_mssr_2011.xml");
			}
			if (typ == typ_absolventska_skuska_dodatok)
			{
				if (YearID >= 2012)
				{
					lst.Add("Absolutorium\\asc_13_dod_abs_dipl_sos_012.xml");
					lst.Add("Absolutorium\\asc_13_dod_abs_dipl_kon_368.xml");
					lst.Add("Absolutorium\\asc_13_dod_abs_dipl_szs_236.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("Absolutorium\\asc_12_dod_abs_dipl_sos_012.xml");
					lst.Add("Absolutorium\\asc_12_dod_abs_dipl_kon_368.xml");
					lst.Add("Absolutorium\\asc_12_dod_abs_dipl_szs_236.xml");
				}
				else
				{
					lst.Add("Absolutorium\\asc_dod_abs_dipl_mssr_2011.xml");
				}
			}
			if (typ == typ_absolventsky_diplom)
			{
				if (YearID >= 2012)
				{
					lst.Add("Absolutorium\\asc_13_abs_dipl_spms_vos_093.xml");
					lst.Add("Absolutorium\\asc_13_abs_dipl_szs_237.xml");
					lst.Add("Absolutorium\\asc_13_abs_dipl_kon_367.xml");
					lst.Add("Absolutorium\\asc_13_abs_dipl_szs_dvs_408.xml");
				}
				else if (YearID >= 2011)
				{
					lst.Add("Absolutorium\\asc_12_abs_dipl_spms_vos_093.xml");
					lst.Add("Absolutorium\\asc_12_abs_dipl_szs_237.xml");
					lst.Add("Absolutorium\\asc_12_abs_dipl_kon_367.xml");
					lst.Add("Absolutorium\\asc_12_abs_dipl_szs_dvs_408.xml");
				}
				else
				{
					lst.Add("Absolutorium\\asc_abs_dipl_spms_vos_mssr_2011.xml");
				}
			}
			if (typ == typ_absolventska_skuska_protokol)
			{
				if (YearID >= 2012)
				{
					lst.Add("Absolutorium\\asc_13_prot_abs_kon_017.xml");
					lst.Add("Absolutorium\\asc_13_prot_abs_suv_018.xml");
					lst.Add("Absolutorium\\asc_13_prot_abs_sos_019.xml");
					lst.Add("Absolutorium\\asc_13_prot_abs_szs_402.xml");
				}
			}

			// An empty result comes back as null, not an empty list. GetSuceTlaciva handles this,
			// and other callers must check for null.
			if (lst.Count == 0)
				return null;
			return lst;
		}

		/// <summary>
		/// The order here is the order shown in the combo. With ibaVysvedcenia true, only the two
		/// term reports are returned.
		/// </summary>
		public static List<string> GetTypyTlaciv(bool ibaVysvedcenia)
		{
			List<string> lst = new List<string>();

			lst.Add(typ_vysvedcenie_1);
			lst.Add(typ_vysvedcenie_2);
			if (! ibaVysvedcenia)
			{
				lst.Add(typ_maturita_vysvedcenie);
				lst.Add(typ_maturita_dodatok);
				lst.Add(typ_maturita_vyucny_list);
				lst.Add(typ_maturita_protokol);
				lst.Add(typ_zaverecna_skuska_vysvedcenie);
				lst.Add(typ_zaverecna_skuska_dodatok);
				lst.Add(typ_zaverecna_skuska_vyucny_list);
				lst.Add(typ_zaverecna_skuska_osvedcenie);
				lst.Add(typ_absolventska_skuska_vysvedcenie);
				lst.Add(typ_absolventska_skuska_dodatok);
				lst.Add(typ_absolventsky_diplom);
				lst.Add(typ_absolventska_skuska_protokol);
			}

			return lst;
		}

		/// <summary>
		/// Returns false for null and for any code containing "prot". Any other string returns
		/// true, including codes not declared above.
		/// </summary>
		public static bool MaTypTlacivaCislo(string typ)
		{
			if (typ == null)
				return false;
			if (typ.Contains("prot"))
				return false;
			return true;
		}

		/// <summary>
		/// BeginUpdate and EndUpdate wrap the clear and the refill, so the combo redraws once. Each
		/// item pairs the type code with its display name.
		/// </summary>
		public static void FillComboTypTlaciva(ComboBox combo, bool ibaVysvedcenia)
		{
			List<string> lst = GetTypyTlaciv(ibaVysvedcenia);
			combo.BeginUpdate();
			combo.Items.Clear();
			foreach (string typ in lst)
			{
				combo.Items.Add(new MainTools.ComboItem(typ, GetNazovFromTyp(typ)));
			}
			combo.EndUpdate();
		}

		/// <summary>
		/// Built on the first call to GetNazovFromTyp and then reused, it maps type code to display
		/// name. For a code not added here, the Hashtable indexer returns null, so the method
		/// returns null.
		/// </summary>
		static Hashtable m_prevodnikNazov2Typ = null;
		public static string GetNazovFromTyp(string typ)
		{
			if (m_prevodnikNazov2Typ == null)
			{
				m_prevodnikNazov2Typ = new Hashtable();
				m_prevodnikNazov2Typ.Add(typ_vysvedcenie_1, "Polročné vysvedčenie");
				m_prevodnikNazov2Typ.Add(typ_vysvedcenie_2, "Koncoročné vysvedčenie");
				m_prevodnikNazov2Typ.Add(typ_maturita_vysvedcenie, "Vysvedčenie o maturitnej skúške");
				m_prevodnikNazov2Typ.Add(typ_maturita_dodatok, "Dodatok k vysvedčeniu o maturitnej skúške");
				m_prevodnikNazov2Typ.Add(typ_maturita_vyucny_list, "Výučný list po maturitnej skúške");
				m_prevodnikNazov2Typ.Add(typ_maturita_protokol, "Protokol o maturitnej skúške");
				m_prevodnikNazov2Typ.Add(typ_zaverecna_skuska_vysvedcenie, "Vysvedčenie o záverečnej skúške");
				m_prevodnikNazov2Typ.Add(typ_zaverecna_skuska_dodatok, "Dodatok k vysvedčeniu o záverečnej skúške");
				m_prevodnikNazov2Typ.Add(typ_zaverecna_skuska_vyucny_list, "Výučný list po záverečnej skúške");
				m_prevodnikNazov2Typ.Add(typ_zaverecna_skuska_osvedcenie, "Osvedčenie ku záverečnej skúške");
				m_prevodnikNazov2Typ.Add(typ_absolventska_skuska_vysvedcenie, "Vysvedčenie o absolventskej skúške");
				m_prevodnikNazov2Typ.Add(typ_absolventska_skuska_dodatok, "Dodatok k vysvedčeniu o absolventskej skúške");
				m_prevodnikNazov2Typ.Add(typ_absolventsky_diplom, "Absolventský diplom");
				m_prevodnikNazov2Typ.Add(typ_absolventska_skuska_protokol, "Protokol o absolventskej skúške");
			}
			return (string) m_prevodnikNazov2Typ[typ];
		}

	}

	/// <summary>
	/// Pairs a form identifier with its loaded report and, for numeric identifiers, the settings
	/// found for it. Instances come only from Load, which returns none without a report.
	/// </summary>
	public class PrintReportSuci
	{
		private string m_id;
		private PrintReport m_printReport = null;
		private GenerickeTlacivoSettings m_predpis = null;

		/// <summary>
		/// Returns null for a null or empty identifier, or when neither year finds a report.
		/// Example: for YearID 2013 with no matching report, it tries 2012 before giving up.
		/// </summary>
		public static PrintReportSuci Load(string tlacivo, int YearID)
		{
			if (tlacivo == null || tlacivo == "")
				return null;

			PrintReportSuci prt = new PrintReportSuci(tlacivo, YearID);
			if (prt.Report == null)
			{
				prt = new PrintReportSuci(tlacivo, YearID - 1);
				if (prt.Report == null)
					return null;
			}
			return prt;
		}

		/// <summary>
		/// A leading digit marks an identifier to resolve. InitPredpisy runs before the lookup. If
		/// settings are found, the path becomes "Vysved\" plus their report XML name. If none are
		/// found, the numeric text itself is used as the path. The year affects only this lookup,
		/// so for path identifiers the retry in Load looks for the same file.
		/// </summary>
		protected PrintReportSuci(string tlacivo, int YearID)
		{
			m_id = tlacivo;

			if (tlacivo.Length > 0)
			{
				if (char.IsDigit(tlacivo, 0))
				{
					GenerickeTlacivoSettings.InitPredpisy();
					GenerickeTlacivoSettings predpis = GenerickeTlacivoSettings.NajdiDokumentID(tlacivo, YearID);
					if (predpis != null)
					{
						m_predpis = predpis;
						tlacivo = "Vysved\\" + m_predpis.m_predpisReportXML;
					}
				}

				FileInfo reportFileInfo = PrintReport.GetReportFileInfo(MainTools.Tools.GetRepDir() + "\\" + tlacivo);
				// m_printReport stays null when the file is missing. Load checks for that.
				if (reportFileInfo != null && reportFileInfo.Exists)
				{
					m_printReport = PrintReport.LoadReport(reportFileInfo);
				}
			}
		}

		public PrintReport Report
		{
			get { return m_printReport; }
		}

		public GenerickeTlacivoSettings Predpis
		{
			get { return m_predpis; }
		}

		/// <summary>
		/// With settings present, builds "document ID, name, subject" separated by spaces, leaving
		/// out empty parts. Example: ID "7", name "N" and subject "X" give "7 N X". Otherwise it
		/// reads the loaded report, so Report must not be null, which instances from Load ensure.
		/// </summary>
		public string Txt
		{
			get
			{
				if (m_predpis != null)
				{
					string txt = m_predpis.m_nazovPredpisu;
					if (m_predpis.m_dokumentID != null && m_predpis.m_dokumentID != "")
						txt = m_predpis.m_dokumentID + " " + txt;
					if (m_predpis.m_odbor_kod_nazov != null && m_predpis.m_odbor_kod_nazov != "")
						txt += " " + m_predpis.m_odbor_kod_nazov;
					return txt;
				}
				string popis = Report.Popis;
				// Either five-character prefix is cut before the document ID and ", " plus the
				// report name are added. Example: description "Abc", ID "7" and name "N" give "7
				// Abc, N".
				if (popis.StartsWith("Ševt ") ||
					popis.StartsWith("Š**t "))
				{
					popis = popis.Substring(5);
				}
				string dokID = Report.DokumentID;
				if (dokID != null && dokID != "")
					popis = dokID + " " + popis;
				popis += ", " + Report.Nazov;
				return popis;
			}
		}

		public string ID
		{
			get { return m_id; }
		}
	}
}

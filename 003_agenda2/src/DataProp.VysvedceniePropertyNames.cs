/*
 * Builds the catalogue of report fields for the Vysvedcenie entity and several related entities
 * (Znamky, ZnamkyTabulka, ZnamkyUdalost, RocnikStatistika and the two Ucebnic stores). Each entry
 * has the form "user label|property path," where prefixUser and prefix carry the path of enclosing
 * entities joined by "->". Nested entities are added by calling the other Add/Get property-name
 * helpers with extended prefixes. Most entity methods first ask IsPrefixDouble with their entity
 * name and emit nothing when it returns true. Optional fields pass through AddPropertyNames, which
 * can drop them and records which report properties were listed; m_BasePropertyName decides which
 * Vysvedcenie groups appear at all.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using Janus.Windows.Common.Layouts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Layout;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
using Janus.Windows.Schedule;
using DevComponents.AdvTree;
using Bitmap = System.Drawing.Image;
using Shell32;
using System.Data.SqlClient;
using NativeExcel;

namespace agenda2
{
	public partial class DataProp
	{
		/// <summary>
		/// Field names go two ways: ID and grade columns collect in fixPropBuilder for
		/// AddStandardPropertyNames, and everything else is appended to sb as it is built. When
		/// m_BasePropertyName is RokyStudenta, RokyStudentaZUS or PredmetStudentKatalog, the
		/// Kruzok, language, SŠ-krúžok, PovinnyPredmet, nad-rámec and Student groups are left out.
		/// </summary>
		public void AddVysvedceniePropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
            // Returns before sb is touched, so when IsPrefixDouble is true this path contributes
            // no entries at all.
            if(IsPrefixDouble("Vysvedcenie", prefix))
                return;
			// Every name here ends with a comma, and each subject loop below appends three more in
			// the same form, so the finished string is a comma-terminated list.
			StringBuilder fixPropBuilder = new StringBuilder("TriedaID,YearID,StudentID,bPrimackovy,");
            fixPropBuilder.Append("textPovinne,textVolit,textPVolit,textVseob,textSpravanie,textOsprav,textNeosprav,textKruzok,textDolozka,textProspech,textProspech1,textProspech2,");
            fixPropBuilder.Append("p_zaujmovkruzok_1,p_zaujmovkruzok_2,");
			// Handed to AddStandardPropertyNames together with the fixed list; what it changes is
			// decided there.
			string fixPropFirstInvert = "p_vysvedeniedolozka";
			//if nie je to priamo katalog znamok pre rocnik alebo katalog maturantov, poli z vysv
			if (m_BasePropertyName != "Student" && m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog")
				AddStudentPropertyNames(sb, prefix+"Student->", prefixUser+"Študent->", true);

			//predmety standard
			bool required2 = MainForm.m_povolitScanReport ? required : (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog");
			// The flag passed to AddZnamkaVysvedceniePropertyString works out to required2 &&
			// required. With scan reports on, that is simply required; with them off, it is
			// required only outside the three catalogue bases. For example, i=3 adds
			// "PredmetID3,p_Znamka3_1,p_Znamka3_2," to the fixed list.
			for (int i=1; i<=Const.VYSVED_POVINNE; i++)
			{
				fixPropBuilder.Append("PredmetID" + i + (","));
				fixPropBuilder.Append("p_Znamka" + i + "_1" + (","));
				fixPropBuilder.Append("p_Znamka" + i + "_2" + (","));
				AddZnamkaVysvedceniePropertyString(sb, "Predmet", "Predmet", prefix, prefixUser, i, required2 ? required : false);
			}
			// Math.Max(14, 6) evaluates to 14, so 14 PVolit slots are built. Only slots up to
			// Const.VYSVED_PROPERTY_PVOLIT can be marked required; the later ones are always
			// passed false.
			for (int i=1; i<=Math.Max(14, 6); i++)
			{
				fixPropBuilder.Append("PVolitID" + i + ",");
				fixPropBuilder.Append("p_PVZnamka" + i + "_1" + (","));
				fixPropBuilder.Append("p_PVZnamka" + i + "_2" + (","));
				//spolu 16
				AddZnamkaVysvedceniePropertyString(sb, "Povinne voliteľný predmet", "PVPredmet", prefix, prefixUser, i, (required2 && required) && i<=Const.VYSVED_PROPERTY_PVOLIT);
			}
			// Same three-column pattern as the standard subjects, using VolitID and p_VZnamka, for
			// Const.VYSVED_VOLIT slots.
			for (int i=1; i<=Const.VYSVED_VOLIT; i++)
			{
				fixPropBuilder.Append("VolitID" + i + (","));
				fixPropBuilder.Append("p_VZnamka" + i + "_1" + (","));
				fixPropBuilder.Append("p_VZnamka" + i + "_2" + (","));
				AddZnamkaVysvedceniePropertyString(sb, "Voliteľný predmet", "VPredmet", prefix, prefixUser, i, required2 ? required : false);
			}

			// These Kruzok entries are appended straight to sb rather than through
			// AddPropertyNames, so they are never filtered by m_propsInReport and never marked in
			// it. Each of the 2 slots adds 12 entries, 24 in all.
			if (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog")
            {
                string slovna = "Záujmový útvar";
                for (int i = 1; i <= 2; i++)
                {
                    // With empty prefixes, i=1 yields "Záujmový útvar 1->Názov|Kruzok1->Nazov,".
                    sb.Append(prefixUser + slovna + " " + i + "->Názov|" + prefix + "Kruzok" + i + "->Nazov,");
                    sb.Append(prefixUser + slovna + " " + i + "->NázovALT|" + prefix + "Kruzok" + i + "->NazovALT,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 1.polrok|" + prefix + "Kruzok" + i + "->Znamka 1.polrok,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 2.polrok|" + prefix + "Kruzok" + i + "->Znamka 2.polrok,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 1.polrok maď.|" + prefix + "Kruzok" + i + "->Znamka 1.polrokMAD,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 2.polrok maď.|" + prefix + "Kruzok" + i + "->Znamka 2.polrokMAD,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 1.polrok španielsky|" + prefix + "Kruzok" + i + "->Znamka 1.polrokSPA,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 2.polrok španielsky|" + prefix + "Kruzok" + i + "->Znamka 2.polrokSPA,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 1.polrok ukrajinsky|" + prefix + "Kruzok" + i + "->Znamka 1.polrokUKR,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 2.polrok ukrajinsky|" + prefix + "Kruzok" + i + "->Znamka 2.polrokUKR,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 1.polrok nemecky|" + prefix + "Kruzok" + i + "->Znamka 1.polrokNEM,");
                    sb.Append(prefixUser + slovna + " " + i + "->Známka 2.polrok nemecky|" + prefix + "Kruzok" + i + "->Znamka 2.polrokNEM,");
                }
            }

            // These go through AddPropertyNames, so when required is false each one appears only
            // if the report map lists it or the scan-report override is active.
            AddPropertyNames(sb, prefixUser, "Prospech skratka 1.polrok", prefix, "p_shortprospech_1", required);
            AddPropertyNames(sb, prefixUser, "Prospech skratka 2.polrok", prefix, "p_shortprospech_2", required);
            AddPropertyNames(sb, prefixUser, "Prospech mužský rod 1.polrok", prefix, "p_prospech_muz_1", required);
            AddPropertyNames(sb, prefixUser, "Prospech mužský rod 2.polrok", prefix, "p_prospech_muz_2", required);
            AddPropertyNames(sb, prefixUser, "Prospech stredný rod 1.polrok", prefix, "p_prospech_stred_1", required);
            AddPropertyNames(sb, prefixUser, "Prospech stredný rod 2.polrok", prefix, "p_prospech_stred_2", required);
            AddPropertyNames(sb, prefixUser, "Prospech skratka oficiálna 1.polrok", prefix, "p_shortprospech_oficial_1", required);
            AddPropertyNames(sb, prefixUser, "Prospech skratka oficiálna 2.polrok", prefix, "p_shortprospech_oficial_2", required);

            // i=1 and i=2 give the pairs prospech_vyskrt_uspech_1/_neuspech_1 and
            // prospech_vyskrt_uspech_2/_neuspech_2.
            for (int i = 1; i <= 2; i++)
            {
                AddPropertyNames(sb, prefixUser, "Vyškrtnúť úspech " + i + ".polrok", prefix, "prospech_vyskrt_uspech_" + i, required);
                AddPropertyNames(sb, prefixUser, "Vyškrtnúť neúspech " + i + ".polrok", prefix, "prospech_vyskrt_neuspech_" + i, required);
            }
            if (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog")
            {
                // Each row pairs a label with a property code, written for variant 1 only; the
                // loop below derives variant 2.
                string[,] jazyky = {{"Prospech_1 maď.", 							"p_prospech_1MAD"},
									{"Prospech_1 slov. - maď.", 					"p_prospech_1SK_MAD"},
									{"Prospech_1 slov. Enter maď.",	    			"p_prospech_1SK_enter_MAD"},
									{"Správanie_1 maď.", 							"p_spravanie_1MAD"},
									{"Správanie_1 slov. - maď.", 					"p_spravanie_1SK_MAD"},
									{"Správanie_1 slov. Enter maď.", 				"p_spravanie_1SK_enter_MAD"},
									{"Prospech_1 španielsky", 						"p_prospech_1SPA"},
									{"Správanie_1 španielsky", 						"p_spravanie_1SPA"},
									{"Prospech_1 ukrajinsky", 			    		"p_prospech_1UKR"},
									{"Správanie_1 ukrajinsky", 						"p_spravanie_1UKR"},
									{"Správanie_1 slov. - ukr.", 					"p_spravanie_1SK_UKR"},
									{"Prospech_1 slov. Enter rusín.",				"p_prospech_1SK_enter_RSN"},
									{"Správanie_1 slov. Enter rusín.",				"p_spravanie_1SK_enter_RSN"},
									{"Prospech_1 nemecky", 						    "p_prospech_1NEM"},
									{"Prospech_1 slov. - nem.", 					"p_prospech_1SK_NEM"},
									{"Prospech_1 slov. Enter nem.",					"p_prospech_1SK_enter_NEM"},
									{"Správanie_1 nemecky", 						"p_spravanie_1NEM"},
									{"Správanie_1 slov. - nem.", 					"p_spravanie_1SK_NEM"}
								};
				// GetLength(0) is the row count, 18, and each row is emitted twice, giving 36
				// entries.
				for (int i = 0; i < jazyky.GetLength(0); i++)
				{
                    AddPropertyNames(sb, prefixUser, jazyky[i, 0], prefix, jazyky[i, 1], required);
                    // Replace swaps every "1" for "2" in both label and code. For example,
                    // "Správanie_1 slov. - nem."/"p_spravanie_1SK_NEM" becomes "Správanie_2 slov.
                    // - nem."/"p_spravanie_2SK_NEM". A row added with the digit 1 anywhere else
                    // would be changed there too.
                    AddPropertyNames(sb, prefixUser, jazyky[i, 0].Replace("1", "2"), prefix, jazyky[i, 1].Replace("1", "2"), required);
                }
            }
            // Unlike the groups around it, these Neprospieva and Neklasifikovaný fields are listed
            // whatever m_BasePropertyName is.
            AddPropertyNames(sb, prefixUser, "Neprospieva z predmetov 1.polrok - skratky", prefix, "neprospievaz_1", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z predmetov 2.polrok - skratky", prefix, "neprospievaz_2", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z predmetov 1.polrok - skratky a učitelia", prefix, "neprospievaz_ucitel_1", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z predmetov 2.polrok - skratky a učitelia", prefix, "neprospievaz_ucitel_2", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z predmetov 1.polrok - plné mená", prefix, "neprospievaz_full_1", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z predmetov 2.polrok - plné mená", prefix, "neprospievaz_full_2", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z koľko predmetov 1.polrok", prefix, "neprospievaz_pocet_1", required);
            AddPropertyNames(sb, prefixUser, "Neprospieva z koľko predmetov 2.polrok", prefix, "neprospievaz_pocet_2", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z predmetov 1.polrok - skratky", prefix, "neklasifikovanyz_1", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z predmetov 2.polrok - skratky", prefix, "neklasifikovanyz_2", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z predmetov 1.polrok - skratky a učitelia", prefix, "neklasifikovanyz_ucitel_1", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z predmetov 2.polrok - skratky a učitelia", prefix, "neklasifikovanyz_ucitel_2", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z predmetov 1.polrok - plné mená", prefix, "neklasifikovanyz_full_1", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z predmetov 2.polrok - plné mená", prefix, "neklasifikovanyz_full_2", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z koľko predmetov 1.polrok", prefix, "neklasifikovanyz_pocet_1", required);
            AddPropertyNames(sb, prefixUser, "Neklasifikovaný z koľko predmetov 2.polrok", prefix, "neklasifikovanyz_pocet_2", required);

			//p_kruzok_cX_Y, X - poradie kruzku, Y polrok
			if (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog")
			{
				// The fixed SŠ krúžok fields and the generated ones below appear only outside the
				// three catalogue bases.
				AddPropertyNames(sb, prefixUser, "Krúžok pre SŠ 1.polrok", prefix, "p_kruzokSS_1", required);
				AddPropertyNames(sb, prefixUser, "Krúžok pre SŠ 2.polrok", prefix, "p_kruzokSS_2", required);
				AddPropertyNames(sb, prefixUser, "Krúžok pre SŠ 1.polrok ALT", prefix, "p_kruzokSS_1ALT", required);
				AddPropertyNames(sb, prefixUser, "Krúžok pre SŠ 2.polrok ALT", prefix, "p_kruzokSS_2ALT", required);
				// The loop runs 2 × 3 × 4 = 24 times. q picks the suffix: 0 none, 1 ALT, 2
				// SK_enter_ALT, 3 SK_ALT. For example, j=2, i=3, q=2 gives "Krúžok č.3 pre
				// 2.polrok SŠ slov. Enter ALT"|"p_kruzok_c3_2SK_enter_ALT".
				for (int j=1; j<=2; j++)
					for (int i=1; i<=3; i++)
						for (int q=0; q<4; q++)
						{
							// Left empty for q == 0, which produces the plain name such as
							// p_kruzok_c1_1.
							string slova = "";
							string kod = "";
							if (q == 1)
							{
								slova = " ALT";
								kod = "ALT";
							}
							else if (q == 2)
							{
								slova = " slov. Enter ALT";
								kod = "SK_enter_ALT";
							}
							else if (q == 3)
							{
								slova = " slov. ALT";
								kod = "SK_ALT";
							}
							AddPropertyNames(sb, prefixUser, "Krúžok č." + i + " pre " + j + ".polrok SŠ" + slova, prefix, "p_kruzok_c"+i+"_"+j+kod, required);
						}
			}

            // The fixed list is complete only after the three subject loops above, so this call
            // must stay below them.
            AddStandardPropertyNames(sb, prefix, prefixUser, "Vysvedcenie", fixPropBuilder.ToString(), fixPropFirstInvert, required);
            AddPropertyNames(sb, prefixUser, "Doložka slov. Enter ALT", prefix, "p_vysvedeniedolozkaSK_enter_ALT", required);

			// Averages in two forms per variant, listed under p_priemer_2des_ and p_priemer_sort_.
			AddPropertyNames(sb, prefixUser, "Priemer 1.polrok na 2 des. miesta", prefix, "p_priemer_2des_1", required);
			AddPropertyNames(sb, prefixUser, "Priemer 2.polrok na 2 des. miesta", prefix, "p_priemer_2des_2", required);
			AddPropertyNames(sb, prefixUser, "Priemer 1.polrok na triedenie", prefix, "p_priemer_sort_1", required);
			AddPropertyNames(sb, prefixUser, "Priemer 2.polrok na triedenie", prefix, "p_priemer_sort_2", required);

			// The postup fields come as a 2 and a dalsi variant, each with a MAD counterpart.
			AddPropertyNames(sb, prefixUser, "Postup do 2. ročníka", prefix, "p_prospech_postup_2", required);
			AddPropertyNames(sb, prefixUser, "Postup do ďalšieho ročníka", prefix, "p_prospech_postup_dalsi", required);
			AddPropertyNames(sb, prefixUser, "Postup do 2. ročníka maď.", prefix, "p_prospech_postup_2MAD", required);
			AddPropertyNames(sb, prefixUser, "Postup do ďalšieho ročníka maď.", prefix, "p_prospech_postup_dalsiMAD", required);

			//ospravedlnene hodiny
			string[] ospr = new string[]{"spolu", "1", "2"};
			// ospr2 supplies label suffixes and ospr3 code suffixes; both are read with the same
			// index, so they must stay aligned, and index 0 adds nothing.
			string[] ospr2 = new string[]{"", " teória", " prax"};
			string[] ospr3 = new string[]{"", "_teoria", "_prax"};


			// Nine combinations times three kinds give 27 entries. For example, j=0, i=0 gives
			// "Ospravedlnené spolu"|"p_ospravedlnene_spolu", and j=1, i=2 gives "Zameškané prax
			// 1"|"p_zameskane_prax_1". The two blocks that follow add 50 PovinnyPredmet slots
			// (Math.Max(50, 30)) and the nad-rámec slots, which are never required.
			for (int j=0; j<3; j++)
				for (int i=0; i<3; i++)
				{
                    AddPropertyNames(sb, prefixUser, "Ospravedlnené" + ospr2[i] + " " + ospr[j], prefix, "p_ospravedlnene" + ospr3[i] + "_" + ospr[j], required);
                    AddPropertyNames(sb, prefixUser, "Neospravedlnené" + ospr2[i] + " " + ospr[j], prefix, "p_neospravedlnene" + ospr3[i] + "_" + ospr[j], required);
                    AddPropertyNames(sb, prefixUser, "Zameškané" + ospr2[i] + " " + ospr[j], prefix, "p_zameskane" + ospr3[i] + "_" + ospr[j], required);
                }

			//if nie je to priamo katalog znamok pre rocnik alebo katalog maturantov, poli z vysv
			if (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog")
            {
				//povinne predmety
				for (int i = 1; i <= Math.Max(50, 30); i++)
					AddZnamkaVysvedceniePropertyString(sb, "Povinný predmet", "PovinnyPredmet", prefix, prefixUser, i, required);
			}

			//if nie je to priamo katalog znamok pre rocnik alebo katalog maturantov, poli z vysv
			if (m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog")
            {
				//predmety nad ramec
				for (int i=1; i<=Const.VYSVED_NAD_RAMEC; i++)
					AddZnamkaVysvedceniePropertyString(sb, "Predmet nad rámec", "PredmetNadRamec", prefix, prefixUser, i, false);
			}

			// The required argument here ignores the caller's value: it is true exactly when the
			// base is not one of the three catalogue names, so for those names the field shows
			// only if the report uses it.
			AddPropertyNames(sb, prefixUser, "Doložka max 20 znakov", prefix, "dolozka_20", m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog");
			AddPropertyNames(sb, prefixUser, "Doložka max 20 znakov ALT", prefix, "dolozka_20ALT", m_BasePropertyName != "RokyStudenta" && m_BasePropertyName != "RokyStudentaZUS" && m_BasePropertyName != "PredmetStudentKatalog");

			//predmety skolskeho vzdelavacieho programu
			bool ideOVysvedcenie = IdeOVysvedcenie();
			// True for the three catalogue bases; otherwise it takes the result of
			// IdeOVysvedcenie. It gates whether the preprinted-subject fields below can be
			// required.
			bool required3 = (m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS" || m_BasePropertyName == "PredmetStudentKatalog") ? true : IdeOVysvedcenie();
			// The 18 SkolskyPredmet slots are listed only when IdeOVysvedcenie is true; inside
			// this branch the flag passed equals required.
			if (ideOVysvedcenie)
				for (int i = 1; i <= 18; i++)
					AddZnamkaVysvedceniePropertyString(sb, "Školský vz.p. predmet", "SkolskyPredmet", prefix, prefixUser, i, ideOVysvedcenie ? required : false);

			//predmety potlace v zakladnej skole
			string[] ppred = GetPredtlacenePredmety();
			// poradie counts the preprinted subjects from 1, so only the first 20 can be required.
			// Commas and slashes in a subject name become spaces in its label, and -1 is passed in
			// place of a slot number, as for all the fixed potl entries below.
			int poradie = 1;
			foreach (string predm in ppred)
			{
				//spolu 20
				AddZnamkaVysvedceniePropertyString(sb, "Predmet " + predm.Replace(",", " ").Replace("/", " "), GetPotlPredmetPropertyName(predm), prefix, prefixUser, -1, (required3 && required) && poradie <= 20);
				poradie++;
			}
			// Adds potlcudzi_1 and potlcudzi_2, each required only when both required3 and
			// required hold.
			for (int i = 1; i <= 2; i++)
				AddZnamkaVysvedceniePropertyString(sb, "Predmet " + i + ". cudzí jazyk", "potlcudzi_" + i, prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet etika či náboženstvo", "potletika", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Aké náboženstvo", "potlnabozenstvo", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet telesná či športová výchova", "potltelocvik", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet hlavný predmet", "potlhlavný_predmet", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet obligátny nástroj", "potlobligátny_nástroj", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet dramatika a slovesnosť", "potldramatika_a_slovesnosť", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet základy tvorby", "potlzáklady_tvorby", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet hra na nástroj", "potlhra_na_nástroj", prefix, prefixUser, -1, required3 ? required : false);
			AddZnamkaVysvedceniePropertyString(sb, "Predmet prax v sprievode", "potlprax_v_sprievode", prefix, prefixUser, -1, required3 ? required : false);

            //data z evidencie tlaciv
            for (int i = 1; i <= 2; i++)
            {
                // Each variant nests the print-log fields under id_cislo_tlaciva1-> or
                // id_cislo_tlaciva2->.
                AddPrintLogPropertyNames(sb, prefix + "id_cislo_tlaciva" + i + "->", prefixUser + "Identifikácia tlačiva " + i + ".polrok->", required);
            }
        }

        /// <summary>
        /// Appends one entry and, if it is listed in m_propsInReport, records it there. Keys in
        /// that map are full prefixed paths, so the same prop under two prefixes counts as two
        /// properties.
        /// </summary>
        public void AddPropertyNames(StringBuilder sb, string prefixUser, string propUser, string prefix, string prop, bool required)
        {
            string propertyName = prefix + prop;
            // Filtering is skipped only when scan reports are on and
            // m_extraPropertyDovolitIgnorovat <= 0. For example, with scan on and a value of 0
            // every field is emitted; with a value of 1 the filter below applies.
            if (!(MainForm.m_povolitScanReport && m_extraPropertyDovolitIgnorovat <= 0))
            {
                // A field is dropped only if it is not required, a report map exists, the map
                // lacks the full name, and prop is not "p_poznamka". With a null map, everything
                // is emitted.
                if (!required && m_propsInReport != null && !m_propsInReport.ContainsKey(propertyName) && prop != "p_poznamka")
                    return;
            }
            // The label is prefixUser and propUser joined with nothing between, so prefixUser must
            // carry its own "->" separator.
            sb.Append(prefixUser);
            sb.Append(propUser);
            sb.Append('|');
            sb.Append(propertyName);
            sb.Append(',');

            // Listed properties have their map value set to 0, except when m_bUkazkaOnly is set.
            if (m_propsInReport != null && !m_bUkazkaOnly && m_propsInReport.ContainsKey(propertyName))
                m_propsInReport[propertyName] = 0;
        }

        /// <summary>
        /// Returns the Znamky catalogue as a string instead of appending to a caller's builder; it
        /// is empty when IsPrefixDouble stops it.
        /// </summary>
        public string GetZnamkyPropertyNames(string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Znamky", prefix))
                return "";
            // These two ID columns are the fixed list for AddStandardPropertyNames.
            string fixProp = "PredmetID,StudentID,";
            StringBuilder sb = new StringBuilder();
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
            AddStandardPropertyNames(sb, prefix, prefixUser, "Znamky", fixProp, null, required);
            // Appended directly, so these three fields bypass the m_propsInReport filter.
            sb.Append(prefixUser + "Známky 1.polrok" + "|" + prefix + "znamky_polrok_1" + ",");
            sb.Append(prefixUser + "Známky 2.polrok" + "|" + prefix + "znamky_polrok_2" + ",");
            sb.Append(prefixUser + "Predmet triedenie" + "|" + prefix + "predmet_order_znamky" + ",");
            return sb.ToString();
        }
        /// <summary>
        /// Has no IsPrefixDouble guard and no filtering, so it always returns the same three
        /// entries under the given prefixes.
        /// </summary>
        public string GetZnamkyObdobiePropertyNames(string prefix, string prefixUser)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefixUser + "Slovom" + "|" + prefix + "slovom" + ",");
            sb.Append(prefixUser + "Poradie" + "|" + prefix + "poradie" + ",");
            sb.Append(prefixUser + "Kód" + "|" + prefix + "kod" + ",");
            return sb.ToString();
        }
        /// <summary>
        /// Resolves an Obdobie property by matching mesiac against column 1 of
        /// ZnamkyDataGrid.m_Kategorie; the first matching row wins.
        /// </summary>
        public string GetZnamkyObdobiePropertyValue(string mesiac, string property)
        {
            if (property == "slovom")
            {
                // "slovom" returns column 0 of the matching row; "poradie" below returns column 3.
                for (int i = 0; i < ZnamkyDataGrid.m_Kategorie.GetLength(0); i++)
                    if (ZnamkyDataGrid.m_Kategorie[i, 1] == mesiac)
                        return ZnamkyDataGrid.m_Kategorie[i, 0];
            }
            if (property == "poradie")
            {
                for (int i = 0; i < ZnamkyDataGrid.m_Kategorie.GetLength(0); i++)
                    if (ZnamkyDataGrid.m_Kategorie[i, 1] == mesiac)
                        return ZnamkyDataGrid.m_Kategorie[i, 3];
            }
            // Used for "kod", for any other property, and when no row matches: the input month
            // itself comes back, so ("X", "kod") returns "X".
            return mesiac;
        }
        /// <summary>
        /// Nests Student, Predmet, ZnamkyUdalost, Obdobie, issue date and KomisionalnaSkuska groups
        /// under their own "-&gt;" prefixes around the Mesiac and data fields.
        /// </summary>
        public string GetZnamkyTabulkaPropertyNames(string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("ZnamkyTabulka", prefix))
                return "";
            StringBuilder sb = new StringBuilder();
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
            // The nested call returns "" when its own IsPrefixDouble check fires, so appending it
            // then adds nothing.
            sb.Append(GetZnamkyUdalostPropertyNames(prefix + "ZnamkyUdalost->", prefixUser + "Udalosť->"));
            sb.Append(prefixUser + "Mesiac" + "|" + prefix + "Mesiac" + ",");
            sb.Append(GetZnamkyObdobiePropertyNames(prefix + "Obdobie->", prefixUser + "Obdobie->"));
            sb.Append(prefixUser + "Známka" + "|" + prefix + "data" + ",");
            AddDatumPropertyNames(sb, prefix + "vysvedcenie_vydanie->", prefixUser + "Vydanie vysvedčenia->", required);
            // Passed as not required, so ZnamkaID is listed only when the report map has it or the
            // filter is skipped.
            AddPropertyNames(sb, prefixUser, "ZnámkaID", prefix, "ZnamkaID", false);
            AddKomisionalnaSkuskaPropertyNames(sb, prefix + "KomisionalnaSkuska->", prefixUser + "Komisionálna skúška->", required);
            return sb.ToString();
        }

        /// <summary>
        /// Guards on the name RocnikStatistika but takes its fields from AddStandardPropertyNames
        /// under ZriadRocnikStatistika, with no fixed list.
        /// </summary>
        public string GetRocnikStatistikaPropertyNames(string prefix, string prefixUser)
        {
            if (IsPrefixDouble("RocnikStatistika", prefix))
                return "";
            StringBuilder sb = new StringBuilder();
            AddStandardPropertyNames(sb, prefix, prefixUser, "ZriadRocnikStatistika");
            return sb.ToString();
        }
        /// <summary>
        /// UdalostID is the only fixed column.
        /// </summary>
        public string GetZnamkyUdalostPropertyNames(string prefix, string prefixUser)
        {
            if (IsPrefixDouble("ZnamkyUdalost", prefix))
                return "";
            string fixProp = "UdalostID,";
            StringBuilder sb = new StringBuilder();
            AddStandardPropertyNames(sb, prefix, prefixUser, "ZnamkyUdalost", fixProp);
            return sb.ToString();
        }
        /// <summary>
        /// Unlike SkladUcebnic, required is not passed to AddStandardPropertyNames here; it reaches
        /// only the nested UcebnicaTyp group.
        /// </summary>
        public string GetStavSkladuUcebnicPropertyNames(string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("StavSkladuUcebnic", prefix))
                return "";
            StringBuilder sb = new StringBuilder();
            string fixProp = "UcebnicaTyp,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "StavSkladuUcebnic", fixProp);
            AddUcebnicaTypPropertyNames(sb, prefix + "UcebnicaTyp->", prefixUser + "Typ učebnice->", required);
            sb.Append(prefixUser + "Názov miesta" + "|" + prefix + "nazov_miesta" + ",");
            sb.Append(prefixUser + "Cena Sk" + "|" + prefix + "CenaSk" + ",");
            sb.Append(prefixUser + "Cena Euro" + "|" + prefix + "CenaEur" + ",");
            sb.Append(prefixUser + "Cena" + "|" + prefix + "Cena" + ",");
            return sb.ToString();
        }
        public string GetSkladUcebnicPropertyNames(string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("SkladUcebnic", prefix))
                return "";
            StringBuilder sb = new StringBuilder();
            // The fixed list names the ID, type, source, destination and date columns;
            // nazov_transakcie is in it and is also appended below as its own entry.
            string fixProp = "SkladUcebnicID,UcebnicaTyp,p_odkial,p_kam,p_datum,nazov_transakcie,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "SkladUcebnic", fixProp, null, required);
            AddUcebnicaTypPropertyNames(sb, prefix + "UcebnicaTyp->", prefixUser + "Typ učebnice->", required);
            // Two separate date groups are built, one under Datum-> and one under DatumZadania->,
            // so their paths do not collide.
            AddDatumPropertyNames(sb, prefix + "Datum->", prefixUser + "Dátum->", required);
            sb.Append(prefixUser + "Názov transakcie" + "|" + prefix + "nazov_transakcie" + ",");
            sb.Append(prefixUser + "Názov odkiaľ" + "|" + prefix + "nazov_odkial" + ",");
            sb.Append(prefixUser + "Názov kam" + "|" + prefix + "nazov_kam" + ",");
            AddDatumPropertyNames(sb, prefix + "DatumZadania->", prefixUser + "Dátum zadania->", required);
            sb.Append(prefixUser + "Cena Sk" + "|" + prefix + "CenaSk" + ",");
            sb.Append(prefixUser + "Cena Euro" + "|" + prefix + "CenaEur" + ",");
            sb.Append(prefixUser + "Cena" + "|" + prefix + "Cena" + ",");
            return sb.ToString();
        }
    }
}

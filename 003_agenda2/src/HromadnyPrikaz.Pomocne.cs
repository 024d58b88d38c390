/*
 * Static helpers for bulk commands. One method builds a Slovak message saying how many records of
 * a given table are marked. The other methods work on a maturita row whose subject positions are
 * columns named by a prefix plus a position suffix. The first MATURITA_POCET_PREDMETOV_PROPERTY
 * positions use the plain number as the suffix, and higher positions use "d" plus the offset.
 * NajdiTypPredmetu and NazovPredmetu resolve a position's subject ID through the Predmet table of
 * the main form's dataset, and VymenPredmety swaps whole positions through VymenObjekt.
 */
namespace agenda2 {
	using System;

	public partial class HromadnyPrikaz
	{
		/// <summary>
		/// Chooses the wording first by the count n and then by table name, because the Slovak noun
		/// form depends on the count. Any unlisted table name falls back to the generic "položka"
		/// wording. Every message for a nonzero count ends with a colon; the zero message does not.
		/// </summary>
		public static string TextOznacenychPoloziek(  string tabulka , int n) {
			string hlaska="";
			switch(n) {

				case 0: 
					switch(tabulka) {
						case "Student": hlaska="Nemáte označených žiadnych žiakov.";	 break;
						case "Ucitel": hlaska="Nemáte označených žiadnych učiteľov.";	break;	
						case "Trieda": hlaska="Nemáte označenú žiadnu triedu.";		break;
						case "Komisia": hlaska="Nemáte označenú žiadnu komisiu.";	break;
						case "Predmet" : hlaska = "Nemáte označený žiaden predmet.";	break;
						case "Inventar" : hlaska = "Nemáte označený žiaden inventár.";	break;
						case "Kniznica" : hlaska = "Nemáte označenú žiadnu knižku.";	break;
						case "MaturitnaSkupina" : hlaska = "Nemáte označenú žiadnu maturitnú skupinu.";	break;
						default : hlaska =  "Nemáte označenú žiadnu položku.";			break;
					}
					break;

				case 1:
					switch(tabulka) {
						case "Student": hlaska="Máte označeného 1 žiaka:";	 break;
						case "Ucitel": hlaska="Máte označeného 1 učiteľa:";	break;	
						case "Trieda": hlaska="Máte označenú 1 triedu:";		break;
						case "Komisia": hlaska="Máte označenú 1 komisiu:";	break;
						case "Predmet" : hlaska = "Máte označený 1 predmet:";	break;
						case "Inventar" : hlaska = "Máte označený 1 kus inventáru:";	break;
						case "Kniznica" : hlaska = "Máte označenú 1 knižku:";	break;
						case "MaturitnaSkupina" : hlaska = "Máte označenú 1 maturitnú skupinu:";	break;
						default : hlaska =  "Máte označenú 1 položku:";	break;						
					}
					break;

				// Counts 2 to 4 take the plural form, so n=3 with "Trieda" gives "Máte označené 3
				// triedy:".
				case 2:
				case 3:
				case 4:
					switch(tabulka) {
						case "Student": hlaska="Máte označených " + n + " žiakov:";	 break;
						case "Ucitel": hlaska="Máte označených " + n + " učiteľov:"; break;	
						case "Trieda": hlaska="Máte označené " + n + " triedy:";	 break;
						case "Komisia": hlaska="Máte označené " + n + " komisie:";	 break;
						case "Predmet" : hlaska = "Máte označené " + n + " predmety:";	 break;
						case "Inventar" : hlaska = "Máte označené " + n + " kusy inventáru:";	 break;
						case "Kniznica" : hlaska = "Máte označené " + n + " knižky:";	 break;
						case "MaturitnaSkupina" : hlaska = "Máte označené " + n + " maturitné skupiny:";	 break;
						default : hlaska =  "Máte označené " + n + " položky:";	 break;						
					}
					break;

				// Counts of 5 and more, and also negative counts, reach this branch and use the
				// genitive plural, so n=5 with "Trieda" gives "Máte označených 5 tried:".
				default:
					switch(tabulka) {
						case "Student": hlaska="Máte označených " + n + " žiakov:";	 break;
						case "Ucitel": hlaska="Máte označených " + n + " učiteľov:"; break;	
						case "Trieda": hlaska="Máte označených " + n + " tried:";	 break;
						case "Komisia": hlaska="Máte označených " + n + " komisií:";	 break;
						case "Predmet" : hlaska = "Máte označených " + n + " predmetov:";	 break;
						case "Inventar" : hlaska = "Máte označených " + n + " kusov inventáru:";	 break;
						case "Kniznica" : hlaska = "Máte označených " + n + " knižiek:";	 break;
						case "MaturitnaSkupina" : hlaska = "Máte označených " + n + " maturitných skupín:";	 break;
						default : hlaska =  "Máte označených " + n + " položiek:";	 break;						
					}
					break;
			}
			return hlaska;
		}

		// vrati poradie predmetu uvedeneho typu v maturite, ak sa v maturite taky nenachadza tak -1
		// maturitafullrow by mal byt kompatibilny s poliami p_maturita_, maturitarnej tabulky
		// typ je hodnota poslana hromadne a porovnava sa s p_maturita_typ z tabulky predmet
		public static int NajdiTypPredmetu(MainForm m_Form, MaturitaFullRow mfr, int typ) {
			return NajdiTypPredmetu(m_Form, mfr, typ, false);
		}
		/// <summary>
		/// Returns the first 1-based position whose subject has the requested p_maturita_typ, or -1
		/// if none matches. Without ajNepovinne only the first MATURITA_POCET_PREDMETOV_PROPERTY
		/// positions are searched. With it, the "d" positions are searched as well.
		/// </summary>
		public static int NajdiTypPredmetu(MainForm m_Form, MaturitaFullRow mfr, int typ, bool ajNepovinne) {
			int pocitadlo = Const.MATURITA_POCET_PREDMETOV_PROPERTY;
			if (ajNepovinne) {
				pocitadlo = Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY;
			}
			for (int n = 1; n <= pocitadlo; n ++) {
				// With K plain positions, position n=K+2 maps to the suffix "d2", so the column
				// becomes "p_maturita_pd2".
				string cislo = (n <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? n + "" : "d" + (n-Const.MATURITA_POCET_PREDMETOV_PROPERTY)); // d1,d2,d3
				string stlpec = "p_maturita_p" + cislo;
				// The DBNull test must come before the int cast, because casting DBNull.Value to
				// int throws. An ID of zero is also treated as an empty position.
				if (mfr.GetProp(stlpec) != DBNull.Value && (int)mfr.GetProp(stlpec) != 0) {
					// preskocime prazdne
					int hodnota = (int)mfr.GetProp(stlpec);
					MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(hodnota);
					// Subjects missing from the dataset or with a null type are skipped, so the
					// search goes on instead of failing.
					if (pr != null && !pr.Isp_maturita_typNull()) {
						if (pr.p_maturita_typ == typ) {
							return n; // ak sa jedna o typ, vratime pozicia
						}
					}
				}
			}
			return -1;
		}

		// vrati nazov predmetu na danej pozicii v maturite
		public static string NazovPredmetu(MainForm m_Form, MaturitaFullRow mfr, int pozicia) {
			// Uses the same suffix mapping as NajdiTypPredmetu. Returns "" when the position is
			// DBNull or the subject is not in the dataset.
			string cislo = (pozicia <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? pozicia + "" : "d" + (pozicia-Const.MATURITA_POCET_PREDMETOV_PROPERTY));
			if (mfr.GetProp("p_maturita_p" + cislo) == DBNull.Value)
				return "";
			int idPredmetu = (int)mfr.GetProp("p_maturita_p" + cislo);
			MainDataSet.PredmetRow prr = m_Form.GetDataSet().Predmet.FindByPredmetID(idPredmetu);
			if (prr == null) {
				return "";
			}
			// Prefers p_nazov_vysved and falls back to p_meno only when the trimmed p_nazov_vysved
			// is empty.
			string vysved = prr["p_nazov_vysved"].ToString().Trim();
			if (vysved != "")
				return vysved;
			return prr["p_meno"].ToString().Trim();
		}

		// vymeni prvky dvojice stlpcov
		public static void VymenObjekt(MaturitaFullRow mfr, string colA,  string colB) {
			// Holds colA's old value in o before it is overwritten, so that colB can receive it
			// afterwards.
			object o = mfr.GetProp(colA);
			mfr.SetProp(colA, mfr.GetProp(colB));
			mfr.SetProp(colB, o);
		}

		// prida cislo do stringu zaklad
		public static void VymenObjekt(MaturitaFullRow dr, String zaklad, string kA, string kB) {
			// Joins the prefix and the suffix, so "p_cas_" with "1" and "d1" swaps p_cas_1 and
			// p_cas_d1.
			VymenObjekt(dr, zaklad + kA, zaklad + kB);
		}

		// vymeni dva predmety
		public static void VymenPredmety(MaturitaFullRow mr, int a, int b) {
			// Every per-position column is swapped for both positions, so all data of a position
			// moves together and stays with its subject. When a equals b, each swap writes the
			// values back unchanged.
			string cisloA = (a <=Const.MATURITA_POCET_PREDMETOV_PROPERTY ? a + "" : "d" + (a-Const.MATURITA_POCET_PREDMETOV_PROPERTY));
			string cisloB = (b <=Const.MATURITA_POCET_PREDMETOV_PROPERTY ? b + "" : "d" + (b-Const.MATURITA_POCET_PREDMETOV_PROPERTY));
			VymenObjekt(mr, "p_maturita_p"    , cisloA, cisloB);
			VymenObjekt(mr, "p_maturita_z"    , cisloA, cisloB);
			VymenObjekt(mr, "p_cas_"          , cisloA, cisloB);
			VymenObjekt(mr, "p_uroven_"       , cisloA, cisloB);
			VymenObjekt(mr, "p_komisia_"      , cisloA, cisloB);
			VymenObjekt(mr, "p_ucebna_"       , cisloA, cisloB);
			VymenObjekt(mr, "p_percentil_"    , cisloA, cisloB);
			VymenObjekt(mr, "p_pisomna_"      , cisloA, cisloB);
			VymenObjekt(mr, "p_ustna_"        , cisloA, cisloB);
			VymenObjekt(mr, "p_praktik_"      , cisloA, cisloB);
			VymenObjekt(mr, "p_skupina_"      , cisloA, cisloB);
			VymenObjekt(mr, "p_cislo_temy_"   , cisloA, cisloB);
			VymenObjekt(mr, "p_hodnotenia_"   , cisloA, cisloB);
		}
	}
}

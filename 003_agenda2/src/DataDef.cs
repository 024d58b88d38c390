/*
 * Holds shared data definitions as one part of the partial class DataDef: combo box item arrays, a
 * list of tables that carry a year ID, default school-info rows and employee-type rows. Many of
 * the fields are only declared here, so they stay null until something assigns them. The one
 * method, TableHasYearId, builds a hashtable from TablesWithYearID on its first call and then
 * answers every later name check from that hashtable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;


namespace agenda2
{
	#region Globalne datove definicie
	public partial class DataDef
	{

		public MainForm m_Form;

        /// <summary>
        /// Static, so one dictionary of combo definitions keyed by string is shared by every
        /// DataDef instance.
        /// </summary>
        private static Dictionary<string, ComboDef> m_ComboDefs;

        // Mena pohladov
		public string[,] m_PohladyNames;


		// Mena stlpcov + defaultne hodnoty, pouzite v New, Search, ...
        private static System.Collections.Generic.Dictionary<string, TableColumnDef> m_ColumnNamesHash;
		public ColumnDef[] m_ColumnNamesDef;

        /// <summary>
        /// Public and static, so the list can still be changed before the first TableHasYearId
        /// call. Changes made after that call are not seen, because the hashtable is built only
        /// once. The name zp_proj_zam appears twice, which the hashtable build tolerates.
        /// </summary>
        public static string[] TablesWithYearID = new string[] { "dochadzka", "dovolenky", "sluz_cesta",  "triedy_chod", 
            "maturity", "skolska_bursa", "pl_coins", "pl_obj",
                       "dane_vypocet", "doch_prispevok", "sp_rzp", "zp_proj_zam",          
                       "zp_proj_zam", "zp_rozp_projekt", "zp_proj_odbor", "zoznam_MP_data", "zoznam_MU_data",            
                       "zoznam_ZS_data", "zoznam_zssss", "zoznam_SP_data", "zoznam_ZUSS_data",
                       "zamestnanci", "zamestnanci_funk", "zamestnanci_priroc", "zamestnanci_sukrom",
                       "skoly_kluby", "zamestnanci_praxe", "zamestnanci_prac_pomer", "zamestnanci_zdr_pisn", "odchod_kvalita", "grafy",
                       "vzdel_agenda", "evid_pretazenia", "analyza_struktura", "tabmaturit", "zs24-01", 
                       "vzdelavanie", "prehl_aktivit", "vyslov_aktivit", "is_mvp", "is_mvp_skupina", 
                       "zzz_zp_figury_zamestnanci", "vyrocie_zam","zdr_pisn",
                       "zam_prac_stajim", "navrhy_novy_prijem_prepust", "navrhy_plat_odchod", "prehlad_npntn_pri_uvolneni", "prepocty_c5",
                       "hmotne_zabezpecenie", "navratka", "oceniv_zam_aktualny", "oceniv_zam_hodnot", "oceniv_zam_kvalit", 
                       "oceniv_zam_kvalit_dok", "oceniv_zam_navrhy", "oceniv_zam_hodn", "oceniv_zam_h_dok", "oceniv_zam_schvalene",
                       "naborove_konania", "ponukane_pracovne_miesta", "pohovor_v_rade_priebeh", "oceniv_zam_pokrok", "predpoklady_jazdy",
                       "predpoklady_jazdy_vysledky", "predpoklady_jazdy_priebeh", "predpoklady_jazdy_posudky", "predpoklady_jazdy_tr_posudky",
                       "predpoklady_jazdy_ucastnici", "oceniv_zam_tr_hodnot", "oceniv_zam_tr_kvalit", "oceniv_zam_tr_kvalit_dok",
                       "oceniv_zam_tr_navrhy", "oceniv_zam_tr_hodn", "oceniv_zam_tr_h_dok",
                       "pohovor_v_rade_nepokryte_kvalifikacie",
                       "dochadzka_tr", 
                       "napln_prac_doh", "refer_dotaznik",
                       "tabulka_mp_zodpovednost", "poziadavky_mp", "profil_ref", 
                       "osobnostne_zameranie", "osobnostne_zameranie_str", "osobnostne_zameranie_skup",
                       "vyrocne_professional", "vzdelavanie_firma", "hodnotenie_odbornosti", "poziadavky_mp_severina", 
                       "poziadavky_mp_jazyky", "priorita_poziadaviek", "profil_refererenta", "profil_ref_pr_skusenosti",
                       "osob_zam_kompetencie", "osob_zam_skupiny"
                       };
		/// <summary>
		/// Null until the first TableHasYearId call fills it. If other code assigns it earlier,
		/// that table is used as it is and the array is never read.
		/// </summary>
		public static Hashtable TablesWithYearIDHashtable;


		// v combobox-e zusky
		public string[] ZUS_stlpce_polia;

		public CBTypStr[] CBTypyUplatnuje;

        public CBTypStr[] CBTypyCinnosti;

        public CBYear[] CBYears;

        public int[] CBSimpleYears;

		public CBRokDochadzky[] CBRocniky;
		
        public CBRokDochadzky[] CBRokyDochadzky;
        /// <summary>
        /// Unlike CBRokyDochadzky on the line above, this array is static and shared by all
        /// instances.
        /// </summary>
        public static CBRokDochadzky[] CBRokyDochadzkyTriedy;

		public MainTools.ComboItem[] CBSposobPlatby;
		public MainTools.ComboItem[] CBSposobNadobudnutia;
		public MainTools.ComboItem[] CBSposobDopravy;
		public MainTools.ComboItem[] CBZriadovatelTyp;
		public MainTools.ComboItem[] CBMaturitaTermin;
		public MainTools.ComboItem[] CBMaturitaTerminAjVsetky;

        /// <summary>
        /// These five static arrays split the maturity levels by name into simple and extended
        /// sets, before 2007 and from 2008, plus one set for extensions only.
        /// </summary>
        public static CBUrovenMaturity[] CBUrovneMaturitySimpleDo2007;
        public static CBUrovenMaturity[] CBUrovneMaturitySimpleOd2008;
        public static CBUrovenMaturity[] CBUrovneMaturityExDo2007;
        public static CBUrovenMaturity[] CBUrovneMaturityExOd2008;
        public static CBUrovenMaturity[] CBUrovneMaturityExIbaPredlzenia;

        public static CBTypStr[] CBSvvpFormaCj;
        public string[] CBPrintLogPopisy;
        public CBTypStr[] CBPrintLogTables;

		public static MainTools.ComboItem[] CBUpratovaniePerioda;

		private string[,] zusOdbory;

		// udaje skoly v tabulke Vseob: nazov a predvolena hodnota (prazdna, dopise skola)
		public static string[,] DefaultVseobValues = new string[,] {
			{ "Meno školy", "" },
			{ "Meno školy krátke", "" },
			{ "Meno školyALT", "" },
			{ "Adresa školy", "" },
			{ "Ulica", "" },
			{ "PSC", "" },
			{ "Miesto", "" },
			{ "Okres", "" },
			{ "Telefón", "" },
			{ "E-mail školy", "" },
			{ "Meno školy pre E-mail", "" },
			{ "Mail server", "" },
			{ "Mail port", "" },
			{ "Mail užívateľ(názov konta)", "" },
			{ "Mail heslo", "" },
			{ "Mail autentifikácia", "" },
			{ "IČO Školy", "" },
			{ "Kód školy", "" },
			{ "KODSKO", "" },
			{ "Druh školy kód", "" },
			{ "Typ prevádzky", "" },
			{ "Zriaďovateľ", "" },
			{ "Zriaďovateľ heslo", "" },
			{ "Riaditeľ školy", "" },
		};

		// pre tabulky zamestnancov - informacne oznacenie typu pracovneho pomeru
		// ID (enum ZamestnanecTyp), nazov muz, nazov zena, "n" = nepedagogicky, dolezitost
		public static string[,] DefaultZamestnanecTyp = new string[,] {
			{ "1", "iný nepedagogický zamestnanec", "iná nepedagogická zamestnankyňa", "n", "9" },
			{ "2", "riaditeľ", "riaditeľka", "", "1" },
			{ "3", "zástupca riaditeľa", "zástupkyňa riaditeľa", "", "2" },
			{ "4", "učiteľ", "učiteľka", "", "3" },
			{ "5", "vychovávateľ", "vychovávateľka", "", "4" },
			{ "6", "majster odbornej výchovy", "majsterka odbornej výchovy", "", "4" },
			{ "7", "školník", "školníčka", "n", "8" },
			{ "8", "tajomník", "tajomníčka", "n", "5" },
			{ "9", "ekonóm", "ekonómka", "n", "6" },
			{ "10", "upratovač", "upratovačka", "n", "9" },
			{ "11", "kuchár", "kuchárka", "n", "9" },
		};

        /// <summary>
        /// Returns true only when strTable exactly matches a name in the lookup. The match is
        /// case-sensitive under the default Hashtable comparer: "dochadzka" gives true, "Dochadzka"
        /// gives false. A null argument throws from ContainsKey.
        /// </summary>
        public static bool TableHasYearId(string strTable)
        {
            // Lazy build: the null test makes the array scan run only on the first call.
            if (TablesWithYearIDHashtable == null)
            {
                TablesWithYearIDHashtable = new Hashtable();
                foreach (string strTabName in TablesWithYearID)
                {
                    // Assigning through the indexer overwrites an existing key, so a repeated name
                    // adds nothing and does not throw, as Hashtable.Add would. The stored value is
                    // unused, because only key presence is tested below.
                    TablesWithYearIDHashtable[strTabName] = true;
                }
            }
            // Only key membership matters here. For example, "zs24-01" is in the list and returns
            // true, while a table missing from the list returns false.
            if (TablesWithYearIDHashtable.ContainsKey(strTable))
            {
                return true;
            }
            else return false;
        }
    }
	#endregion

}

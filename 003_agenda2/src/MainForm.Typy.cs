namespace agenda2
{
	public partial class MainForm
	{
		/// <summary>
		/// Co hlavne okno prave zobrazuje (hodnota m_currentlyShowing), cisla podla ShowBasicType.
		/// </summary>
		public enum SHOWING
		{
			NIC = 0,
			ZNAMKY = 1,
			DATA_TABULKY = 2,
			START = 3,
			KALENDAR = 4,
			KRUZKY = 5,
			NASTAVENIE_UCITEL_CINNOST = 6,
			PRIJIMACKY = 7,
			SKLAD_UCEBNIC = 8,
			ZNAMKY_ZIAK_TRIEDA_PREDMET_UCITEL = 9,
			KTO_CO_ROBIL = 10,
			MATURITA_PRIRADENIE_PREDMETOV = 11,
			ZNAMKY_POCTY_PREHLAD = 12,
			DOCHADZKA_ZIAKOV = 13,
			KRUZKY_PLATBY = 14,
			PVP_DETAIL = 16,
			// register ziakov (17), zo suborov skol u zriadovatela (18), register ucitelov (19, 20)
			REGISTER_ZIAKOV = 17,
			VSETKY_UDAJE = 18,
			MATURITNA_KOMISIA_EXPORT = 19,
			MATURITNA_KOMISIA_IMPORT = 20,
			REPORTOVAC = 22,
			GRAFY_VYSLEDKY = 23,
			// dochadzkovy prehlad ucitelov (30) a ziakov (31)
			DOCHADZKOVY_PREHLAD = 30,
			DOCHADZKOVY_PREHLAD_NEOSPRAVEDLNENE = 31
		}

		/// <summary>
		/// Hodnoty m_currentlyShowing, ako ich volaju formulare skusok: zoznamy v hlavnom gride.
		/// </summary>
		public enum ShowingType
		{
			Students = SHOWING.DATA_TABULKY
		}

		/// <summary>
		/// Hodnoty m_currentlyShowing pre gridy kruzkov.
		/// </summary>
		public enum TYPE_GRID
		{
			KRUZKY_GRID = SHOWING.KRUZKY,
			KRUZKY_PLATBY_GRID = SHOWING.KRUZKY_PLATBY
		}

		/// <summary>
		/// Hodnoty m_currentGrid (PripravCurrentGrid) zoznamov hlavneho gridu.
		/// </summary>
		public enum MainGridTypes
		{
			AbsolventskeSkusky = 45
		}

		/// <summary>
		/// Hodnoty stlpca p_pohlavie (1 chlapec, 2 dievca - podla rodneho cisla v DataDef).
		/// </summary>
		public enum Pohlavie
		{
			chlapec = 1,
			dievce = 2
		}

		/// <summary>
		/// Cisla stranok pomoci na webe (Tools.UkazStrankuPomocNorreVo).
		/// </summary>
		public enum HELP_PAGE_AND_TOPIC_NUMBERS
		{
			// cislo stranky o absolventskej skuske nie je v zdrojoch znama, ukaze sa stranka skusok (ako frmKomisionalnaSkuska)
			aAbsolventskaSkuska = 1345
		}
	}
}

namespace agenda2
{
	/// <summary>
	/// Polrok vysvedcenia (ako polrok v ShowZnamky): rocne vysvedcenie sa vydava za 2. polrok.
	/// </summary>
	public enum VysvedceniesPolrok
	{
		Druhepolrocie = 2,
		Rocne = Druhepolrocie
	}
}

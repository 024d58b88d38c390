using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Zakladna cast DataProp: stav tlace (vyber, otvorene tabulky, posledna zostava),
	/// datumove vlastnosti, kodove stranky a spolocne pomocne funkcie ostatnych casti.
	/// </summary>
	public partial class DataProp
	{
		#region stav tlace
		// vyber z mriezky (ParseGridSelection)
		public string m_SelectedID = "";
		public ArrayList m_SelectedIDs = new ArrayList();
		public string m_SelectedIDStrUser = "";
		public string m_SelectedTable = "";
		public string m_SelectionPopis = "";
		public bool m_bPrintAll = true;
		public int m_PrintTriedaOnly = -1;
		public string m_SelectedObdobie = null;
		public int m_SelectedOdbor = 0;
		public int m_SelectedMaturitaOpravnaKtora = 0;
		public bool m_SelectedMaturitaOpravnaIbaOpravna = false;

		// zostava, ktora sa prave tlaci
		public PrintReport m_lastReport = null;
		public GenerickeTlacivo m_lastGenerickeTlacivo = null;
		public string m_BasePropertyName = "";
		public string m_MainLang = null;
		public string m_Filter = null;
		public bool m_bUkazkaOnly = false;
		public Hashtable m_propsInReport = null;
		public int m_extraPropertyDovolitIgnorovat = 0;
		public bool m_zakazOpravovaniaStyluZnamok = false;
		public bool m_bMergeCymezaData = true;
		public Dictionary<string, string> m_qrkodsubory = null;

		// otvorene tabulky zostavy, id tabulky je jej poradie v m_TablesArrayList
		public TabulkySlovnik m_TablesHashtable = new TabulkySlovnik();
		public List<OpenTable> m_TablesArrayList = new List<OpenTable>();
		// poradie riadkov tabulky po triedeni (nazov tabulky -> int[])
		public Hashtable m_tableIndices = new Hashtable();
		// vybrate skolske roky
		public ArrayList m_Years = new ArrayList();

		// cache indexov predmetov
		private Dictionary<int, String> m_predmetID2Index = null;
		private static Dictionary<String, String> m_globalPredmetMeno2Index = null;
		private static List<String> m_globalPredmetIndexZoznam = null;

		// tabulka -> stlpce logickeho triedenia (PripravLogickeSortovanieTabulky)
		public static Hashtable logickeSortovanieTabulky = null;

		// slova podla rodu osoby (InitStudentRodSlova, ...)
		public static Dictionary<string, string[]> StudentRodSlova = null;
		public static Dictionary<string, string[]> UcitelRodSlova = null;
		public static Dictionary<string, string[]> ZakonnyZastupcaRodSlova = null;

		/// <summary>
		/// Typ maturitneho predmetu (p_maturita_typ) pre vyucovacie jazyky, cisla ako v Predmet
		/// (slovensky jazyk a literatura 1, madarsky 13, ukrajinsky 14, slovensky jazyk a slovenska
		/// literatura 15).
		/// </summary>
		private enum MaturitaPredmetTyp
		{
			MaterinskyJazyk = 1,
			MaterinskyJazyk2 = 13,
			MaterinskyJazyk3 = 14,
			KlasickyJazyk = 15
		}

		/// <summary>
		/// Typ udalosti znamok (p_typ_udalosti): 1 znamky, 2 body k vahe udalosti (pise sa
		/// "/vaha"), 3 percenta.
		/// </summary>
		private enum ZnamkaUdalostTyp
		{
			Znamky = 1,
			ajExtra = 2,
			Percenta = 3
		}

		/// <summary>
		/// Typy prospechu triedy pre nulty a prvy rocnik ZS od 2009 (cisla ako v TypProspechu:
		/// klasifikacia, slovne hodnotenie, kombinovane).
		/// </summary>
		private enum Prospech
		{
			AGPOK = 13,
			ADPOK = 14,
			CPOK = 16
		}

		// text namiesto chraneneho osobneho udaja, ked pouzivatel nema pravo na udaje ziaka
		public const string OchranaUdajov = "*** chránený údaj ***";

		// obdobia statistik triedy: popis pre pouzivatela, kluc
		private static readonly string[][] obdobie = new string[][]
			{
				new string[] { "1. polrok", "1" },
				new string[] { "2. polrok", "2" },
				new string[] { "Celý rok", "spolu" }
			};

		// pocty ziakov podla prospechu v triede: popis pre pouzivatela, kluc
		private static readonly string[][] prospechy = new string[][]
			{
				new string[] { "Prospeli", "prospel" },
				new string[] { "Prospeli spolu (aj s vyznamenaním)", "prospel_spolu" },
				new string[] { "Prospeli s vyznamenaním", "s_vyznamenanim" },
				new string[] { "Prospeli veľmi dobre", "velmi_dobre" },
				new string[] { "Neprospeli", "neprospel" },
				new string[] { "Neprospeli z 1 predmetu", "neprospel1" },
				new string[] { "Neprospeli z 2 predmetov", "neprospel2" },
				new string[] { "Neprospeli z 3 predmetov", "neprospel3" },
				new string[] { "Neprospeli z 3 a viac predmetov", "neprospel3plus" },
				new string[] { "Absolvovali prípravné štúdium", "absolvoval_pripravne_studium" },
				new string[] { "Neklasifikovaní", "nic" },
				new string[] { "Výsledky veľmi dobré", "vysledky_velmi_dobre" },
				new string[] { "Výsledky dobré", "vysledky_dobre" },
				new string[] { "Výsledky slabé", "vysledky_slabe" },
				new string[] { "Priemer", "priemer" },
				new string[] { "Správanie 1", "spravanie1" },
				new string[] { "Správanie 2", "spravanie2" },
				new string[] { "Správanie 3", "spravanie3" },
				new string[] { "Správanie 4", "spravanie4" }
			};

		// kodove stranky tlace (text v inej stranke sa posiela ako znaky 1250 s priponou {125x})
		public static readonly Encoding encoding1250 = DajKodovanie(1250);
		public static readonly Encoding encoding1251 = DajKodovanie(1251);
		public static readonly Encoding encoding1252 = DajKodovanie(1252);
		#endregion

		/// <summary>
		/// Otvorene tabulky podla nazvu; neotvorena tabulka vrati null (ako Hashtable).
		/// </summary>
		public class TabulkySlovnik : Dictionary<string, OpenTable>
		{
			public new OpenTable this[string nazov]
			{
				get
				{
					OpenTable ot;
					return TryGetValue(nazov, out ot) ? ot : null;
				}
				set { base[nazov] = value; }
			}
		}

		public DataProp(MainForm aForm)
		{
			m_Form = aForm;
			// roky vyberu naplni NewReport (skolsky rok este nie je zisteny)
			PripravLogickeSortovanieTabulky();
		}

		private static Encoding DajKodovanie(int codePage)
		{
			try
			{
				return Encoding.GetEncoding(codePage);
			}
			catch (Exception)
			{
				// bez kodovej stranky (napr. chyba I18N) aspon Latin1
				return Encoding.GetEncoding(28591);
			}
		}

		#region datum
		private static readonly string[] m_mesiaceSlovom = { "január", "február", "marec", "apríl", "máj", "jún", "júl", "august", "september", "október", "november", "december" };
		private static readonly string[] m_mesiaceSlovom2 = { "januára", "februára", "marca", "apríla", "mája", "júna", "júla", "augusta", "septembra", "októbra", "novembra", "decembra" };
		private static readonly string[] m_mesiaceMad = { "január", "február", "március", "április", "május", "június", "július", "augusztus", "szeptember", "október", "november", "december" };
		private static readonly string[] m_mesiaceNem = { "Januar", "Februar", "März", "April", "Mai", "Juni", "Juli", "August", "September", "Oktober", "November", "Dezember" };
		private static readonly string[] m_mesiaceAng = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
		private static readonly string[] m_mesiaceFra = { "janvier", "février", "mars", "avril", "mai", "juin", "juillet", "août", "septembre", "octobre", "novembre", "décembre" };
		private static readonly string[] m_mesiaceSpa = { "enero", "febrero", "marzo", "abril", "mayo", "junio", "julio", "agosto", "septiembre", "octubre", "noviembre", "diciembre" };
		private static readonly string[] m_mesiaceTal = { "gennaio", "febbraio", "marzo", "aprile", "maggio", "giugno", "luglio", "agosto", "settembre", "ottobre", "novembre", "dicembre" };
		private static readonly string[] m_mesiaceRus = { "января", "февраля", "марта", "апреля", "мая", "июня", "июля", "августа", "сентября", "октября", "ноября", "декабря" };
		private static readonly string[] m_mesiaceUkr = { "січня", "лютого", "березня", "квітня", "травня", "червня", "липня", "серпня", "вересня", "жовтня", "листопада", "грудня" };
		private static readonly string[] m_dniSlovom = { "nedeľa", "pondelok", "utorok", "streda", "štvrtok", "piatok", "sobota" };

		/// <summary>
		/// Vlastnosti datumu (pripony, ktore pozna GetDatumPropertyValue).
		/// </summary>
		public void AddDatumPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
		{
			AddPropertyNames(sb, prefixUser, "Dátum", prefix, "datum", required);
			AddPropertyNames(sb, prefixUser, "Dátum DD.MM.RRRR", prefix, "datum2", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom", prefix, "datum_slovom", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom slovensky", prefix, "datum_slovom_slk", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom maď.", prefix, "datum_slovom_mad", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom maď. bez bodky", prefix, "datum_slovom_mad_bez_bodky", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom nemecky", prefix, "datum_slovom_nem", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom anglicky", prefix, "datum_slovom_ang", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom francúzsky", prefix, "datum_slovom_fra", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom španielsky", prefix, "datum_slovom_spa", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom taliansky", prefix, "datum_slovom_tal", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom rusky", prefix, "datum_slovom_rus", required);
			AddPropertyNames(sb, prefixUser, "Dátum slovom ukrajinsky", prefix, "datum_slovom_ukr", required);
			AddPropertyNames(sb, prefixUser, "Dátum a čas", prefix, "datum_cas", required);
			AddPropertyNames(sb, prefixUser, "Čas", prefix, "cas", required);
			AddPropertyNames(sb, prefixUser, "Čas HH:MM:SS", prefix, "cas_His", required);
			AddPropertyNames(sb, prefixUser, "Deň", prefix, "den", required);
			AddPropertyNames(sb, prefixUser, "Deň v týždni", prefix, "den_v_tyzdni", required);
			AddPropertyNames(sb, prefixUser, "Mesiac", prefix, "mesiac", required);
			AddPropertyNames(sb, prefixUser, "Mesiac slovom", prefix, "mesiac_slovom", required);
			AddPropertyNames(sb, prefixUser, "Mesiac slovom v páde", prefix, "mesiac_slovom2", required);
			AddPropertyNames(sb, prefixUser, "Rok", prefix, "rok", required);
			AddPropertyNames(sb, prefixUser, "Hodina", prefix, "hodina", required);
			AddPropertyNames(sb, prefixUser, "Minúta", prefix, "minuta", required);
			AddPropertyNames(sb, prefixUser, "Sekunda", prefix, "sekunda", required);
			AddPropertyNames(sb, prefixUser, "Týždeň školského roka", prefix, "tyzden_skolsky_rok", required);
			AddPropertyNames(sb, prefixUser, "Školský rok RRRR/RRRR", prefix, "skolsky_rok", required);
			AddPropertyNames(sb, prefixUser, "Školský rok RRRR/RR", prefix, "skolsky_rok2", required);
			AddPropertyNames(sb, prefixUser, "Databázový tvar", prefix, "datum_db", required);
			AddPropertyNames(sb, prefixUser, "Databázový tvar bez času", prefix, "datum_db10", required);
		}

		/// <summary>
		/// Datum z hodnoty riadku; prazdna hodnota (DBNull, null) alebo nie datum da "".
		/// </summary>
		public static string GetDatumPropertyValue(object datum, string prop)
		{
			if (datum == null || datum == DBNull.Value) return "";
			if (datum is DateTime) return GetDatumPropertyValue((DateTime)datum, prop);
			string s = datum.ToString().Trim();
			if (s == "") return "";
			DateTime d = Tools.ParseDateTime(s);
			if (d.Year == Tools.NEPLATNY_ROK) return "";
			return GetDatumPropertyValue(d, prop);
		}

		/// <summary>
		/// Datum v tvare podla pripony vlastnosti (zoznam v AddDatumPropertyNames).
		/// </summary>
		public static string GetDatumPropertyValue(DateTime d, string prop)
		{
			if (prop == null) prop = "";
			CultureInfo ci = CultureInfo.InvariantCulture;
			int m = d.Month - 1;
			int skolskyRok = d.Month >= 9 ? d.Year : d.Year - 1;
			switch (prop)
			{
				case "":
				case "datum":
					return d.ToString("d.M.yyyy", ci);
				case "datum2":
					return d.ToString("dd.MM.yyyy", ci);
				case "datum_db":
					return d.ToString("yyyy-MM-dd HH:mm:ss", ci);
				case "datum_db10":
					return d.ToString("yyyy-MM-dd", ci);
				case "datum_cas":
					return d.ToString("d.M.yyyy H:mm", ci);
				case "datum_cas_sort":
					return d.ToString("yyyyMMddHHmmss", ci);
				case "cas":
					return d.ToString("H:mm", ci);
				case "cas_His":
					return d.ToString("HH:mm:ss", ci);
				case "hodina":
					return d.Hour.ToString();
				case "minuta":
					return d.ToString("mm", ci);
				case "sekunda":
					return d.ToString("ss", ci);
				case "den":
					return d.Day.ToString();
				case "den_v_tyzdni":
					return m_dniSlovom[(int)d.DayOfWeek];
				case "mesiac":
					return d.Month.ToString();
				case "rok":
					return d.Year.ToString();
				case "mesiac_slovom":
					return m_mesiaceSlovom[m];
				case "mesiac_slovom2":
					return m_mesiaceSlovom2[m];
				case "datum_slovom":
				case "datum_slovom_slk":
					return d.Day + ". " + m_mesiaceSlovom2[m] + " " + d.Year;
				case "datum_slovom_mad":
					return d.Year + ". " + m_mesiaceMad[m] + " " + d.Day + ".";
				case "datum_slovom_mad_bez_bodky":
					return d.Year + ". " + m_mesiaceMad[m] + " " + d.Day;
				case "datum_slovom_nem":
					return d.Day + ". " + m_mesiaceNem[m] + " " + d.Year;
				case "datum_slovom_ang":
					return d.Day + " " + m_mesiaceAng[m] + " " + d.Year;
				case "datum_slovom_fra":
					return d.Day + " " + m_mesiaceFra[m] + " " + d.Year;
				case "datum_slovom_spa":
					return d.Day + " de " + m_mesiaceSpa[m] + " de " + d.Year;
				case "datum_slovom_tal":
					return d.Day + " " + m_mesiaceTal[m] + " " + d.Year;
				case "datum_slovom_rus":
					return d.Day + " " + m_mesiaceRus[m] + " " + d.Year;
				case "datum_slovom_ukr":
					return d.Day + " " + m_mesiaceUkr[m] + " " + d.Year;
				case "skolsky_rok":
					return skolskyRok + "/" + (skolskyRok + 1);
				case "skolsky_rok2":
					return skolskyRok + "/" + ((skolskyRok + 1) % 100).ToString("00");
				case "skolsky_rok_zac":
					return skolskyRok.ToString();
				case "skolsky_rok_kon":
					return (skolskyRok + 1).ToString();
				case "tyzden_skolsky_rok":
					{
						// 1. tyzden je tyzden (od pondelka), v ktorom je 1. september
						DateTime zaciatok = new DateTime(skolskyRok, 9, 1);
						int posun = ((int)zaciatok.DayOfWeek + 6) % 7;
						zaciatok = zaciatok.AddDays(-posun);
						return ((int)(d.Date - zaciatok).TotalDays / 7 + 1).ToString();
					}
			}
			return "";
		}
		#endregion

		#region kodove stranky
		/// <summary>
		/// Text v jazyku tlaciva: cyrilika ide v stranke 1251, zapadne jazyky v 1252, ostatne
		/// ostavaju v 1250. Text v inej stranke ako 1250 dostane priponu "{1251}" / "{1252}" a jeho
		/// znaky su bajty tej stranky citane ako 1250 (tak ich posiela tlacovy modul).
		/// "UNIVERZAL" urci stranku podla znakov textu.
		/// </summary>
		public static string FixCodePage(string s, string jazyk)
		{
			if (s == null || s == "") return s;
			if (s.EndsWith("{1251}") || s.EndsWith("{1252}")) return s;
			int stranka = KodovaStrankaJazyka(jazyk, s);
			if (stranka == 1251)
				return encoding1250.GetString(encoding1251.GetBytes(s)) + "{1251}";
			if (stranka == 1252)
				return encoding1250.GetString(encoding1252.GetBytes(s)) + "{1252}";
			return s;
		}

		/// <summary>
		/// FixCodePage so strankou podla znakov textu (slovenske texty ostavaju v 1250).
		/// </summary>
		public string FixCodePage(string s)
		{
			return FixCodePage(s, "UNIVERZAL");
		}

		private static int KodovaStrankaJazyka(string jazyk, string s)
		{
			string j = jazyk == null ? "" : jazyk.ToUpper();
			switch (j)
			{
				case "RUS":
				case "UKR":
				case "BUL":
				case "RSN":
				case "SRB":
					return 1251;
				case "FRA":
				case "SPA":
				case "TAL":
				case "ANG":
					return JeV1250(s) ? 1250 : 1252;
				case "UNIVERZAL":
					foreach (char c in s)
					{
						if (c >= '\u0400' && c <= '\u04FF') return 1251;
					}
					if (!JeV1250(s) && JeV1252(s)) return 1252;
					return 1250;
			}
			return 1250;
		}

		private static bool JeV1250(string s)
		{
			return encoding1250.GetString(encoding1250.GetBytes(s)) == s;
		}

		private static bool JeV1252(string s)
		{
			return encoding1252.GetString(encoding1252.GetBytes(s)) == s;
		}

		/// <summary>
		/// Opak FixCodePage: text bez pripony stranky, v Unicode.
		/// </summary>
		public string UnfixCodePage(string s)
		{
			if (s == null) return s;
			if (s.EndsWith("{1251}"))
			{
				s = s.Substring(0, s.Length - "{1251}".Length).Replace("{1251}", "");
				return encoding1251.GetString(encoding1250.GetBytes(s));
			}
			if (s.EndsWith("{1252}"))
			{
				s = s.Substring(0, s.Length - "{1252}".Length).Replace("{1252}", "");
				return encoding1252.GetString(encoding1250.GetBytes(s));
			}
			return s;
		}

		/// <summary>
		/// Text zlozeny z viacerych uz opravenych casti moze mat priponu stranky viackrat
		/// (napr. meno a koncovka "-a"); nechá sa iba jedna na konci.
		/// </summary>
		public static string FixDoubleCodePage(string s)
		{
			if (s == null) return s;
			foreach (string znacka in new string[] { "{1251}", "{1252}" })
			{
				int prva = s.IndexOf(znacka);
				if (prva >= 0 && prva != s.Length - znacka.Length)
				{
					s = s.Replace(znacka, "") + znacka;
				}
			}
			return s;
		}
		#endregion

		#region jazyk tlaciva
		/// <summary>
		/// Cudzi jazyk prave tlaceneho tlaciva (napr. "MAD"), null ak tlacivo je len slovenske.
		/// </summary>
		public string GetAltJazykTlaciva()
		{
			if (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings != null)
			{
				string alt = m_lastGenerickeTlacivo.Settings.LangALT;
				if (alt != null && alt != "" && alt != "SK") return alt;
			}
			if (m_MainLang != null && m_MainLang != "" && m_MainLang != "SK") return m_MainLang;
			return null;
		}

		/// <summary>
		/// Alternativna (cudzojazycna) hodnota vlastnosti riadku, napr. "p_nazovALT" alebo
		/// "p_nazovMAD"; ak riadok nema preklad, pouzije sa slovnik.
		/// </summary>
		public string GetAltProperty(string prop, DataRow row, string jazyk)
		{
			string stlpec = prop;
			if (stlpec.EndsWith("ALT")) stlpec = stlpec.Substring(0, stlpec.Length - "ALT".Length);
			else if (!row.Table.Columns.Contains(stlpec) && stlpec.Length > 3) stlpec = stlpec.Substring(0, stlpec.Length - 3);
			string ret = Tools.GetAltProperty(stlpec, row, prop, jazyk);
			if (ret == "N/A") ret = row.Table.Columns.Contains(prop) ? row[prop].ToString() : "";
			return FixCodePage(ret);
		}

		/// <summary>
		/// Slovenska hodnota a pod nou (na dalsom riadku) cudzojazycna. Ak je cudzojazycna v
		/// cyrilike, slovenska ide bez diakritiky (cele pole sa tlaci v stranke 1251).
		/// vynechatRovnake: ak su obe hodnoty rovnake, vypise sa iba raz.
		/// </summary>
		public string GetSKenterALTProperty(string sk, string alt, bool vynechatRovnake)
		{
			if (sk == null) sk = "";
			if (alt == null) alt = "";
			if (alt.Trim() == "") return sk;
			if (sk.Trim() == "") return alt;
			if (vynechatRovnake && UnfixCodePage(sk).Trim() == UnfixCodePage(alt).Trim()) return sk;
			if (alt.EndsWith("{1251}"))
			{
				sk = Tools.Oddiakritizuj(UnfixCodePage(sk));
				return sk + "\r\n" + alt;
			}
			if (alt.EndsWith("{1252}"))
			{
				return FixCodePage(UnfixCodePage(sk) + "\r\n" + UnfixCodePage(alt), "UNIVERZAL");
			}
			return sk + "\r\n" + alt;
		}

		/// <summary>
		/// Ci sa tlaci vysvedcenie (genericke tlacivo alebo zostava vysvedceni).
		/// </summary>
		public bool IdeOVysvedcenie()
		{
			if (m_lastGenerickeTlacivo != null) return true;
			if (m_BasePropertyName == "Vysvedcenie") return true;
			if (m_lastReport != null && m_lastReport.Tab != null && m_lastReport.Tab.ToLower() == "vysved") return true;
			return false;
		}
		#endregion

		#region adresa
		/// <summary>
		/// Cast adresy: 0 = ulica bez cisla domu, 1 = iba cislo domu (cast od prveho slova,
		/// ktore zacina cislicou, napr. "Hlavná 12/A" -> "Hlavná", "12/A").
		/// </summary>
		public static string GetUlicaCast(string ulica, int cast)
		{
			if (ulica == null) return "";
			ulica = ulica.Trim();
			string[] slova = ulica.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int prveCislo = -1;
			// prve slovo sa neberie ako cislo ("1. mája 5" je ulica "1. mája")
			for (int i = 1; i < slova.Length; i++)
			{
				if (char.IsDigit(slova[i][0]))
				{
					prveCislo = i;
					break;
				}
			}
			if (prveCislo < 0)
			{
				return cast == 0 ? ulica : "";
			}
			if (cast == 0) return string.Join(" ", slova, 0, prveCislo).TrimEnd(',');
			return string.Join(" ", slova, prveCislo, slova.Length - prveCislo);
		}

		public string GetUlicaBezCislaDomu(string ulica)
		{
			return GetUlicaCast(ulica, 0);
		}

		public string GetUlicaIbaCisloDomu(string ulica)
		{
			return GetUlicaCast(ulica, 1);
		}

		/// <summary>
		/// Adresa na 1 riadok ("ulica, PSČ mesto") alebo na 2 riadky (ulica, pod nou PSČ mesto).
		/// </summary>
		public string GetAdresaNaMaxXRiadkov(int riadkov, string ulica, string psc, string mesto)
		{
			string druhy = (psc + " " + mesto).Trim();
			if (ulica == "") return druhy;
			if (druhy == "") return ulica;
			if (riadkov >= 2) return ulica + "\r\n" + druhy;
			return ulica + ", " + druhy;
		}
		#endregion

		public static string GetRokDochadzkyString(int rok)
		{
			return GetRokDochadzkyString(rok, "", null);
		}
	}

	/// <summary>
	/// Pohlavie osoby v stlpci p_pohlavie (rovnake cisla ako PohlavieID a StartPage.Pohlavie).
	/// </summary>
	public enum PohlavieEnum
	{
		Unknown = 0,
		Male = 1,
		Female = 2
	}
}

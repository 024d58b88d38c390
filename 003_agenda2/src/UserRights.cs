/*
 * Implements a per-user rights system and keeps several related per-installation settings in an
 * AgendaRegistry. Rights come from RightsList, which describes every right type, and from Rights
 * table rows that pair a user with a right type, an optional class, subject or other ID, and a
 * read/edit flag. GetBasicRight loads one user's rows into a hash cache on first use, and the
 * GetRight… and HasRight… helpers combine several of its lookups with UnionFlags, stopping as soon
 * as full edit is reached. User -1 gets full rights everywhere. The same instance also checks
 * registration codes, schedules version checks and backups through encoded dates, writes login-log
 * rows, and reads and writes the admin and qualification passwords.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;

using System.Windows.Forms;
using System.Collections;

using System.Security.Cryptography;

using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;


using System.Runtime.InteropServices;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// 
	/// Jednodušený sytém práv na základě čísla uživatele. Pokud je uživatel nastaven 
	/// na -1, tak je vše povoleno.
	/// 
	/// </summary>
	public class UserRights
	{
		/// <summary>
		/// Numeric IDs of the right types, as stored in the RightTypeID column of Rights rows and
		/// as used for the integer keys of the rights cache. Changing a value changes the meaning
		/// of rows already stored.
		/// </summary>
		public enum RightTypes
		{
			ALL							= 1,		// Editovať všetko
			STUDENTI_UDAJE				= 2,		// Editovať žiakov, plus práca s registrom žiakov
			TRIEDA_UDAJE				= 3,		// Editovať údaje v triede
			TRIEDA_ZNAMKY				= 4,		// Editovať vybranu triedu (všetky známky)
            TRIEDA_VSETKO				= 5,		// Editovat všetko v triede
			PREDMET_ZNAMKY				= 6,		// Editovať známky predmetu
			PREDMET_TRIEDA_ZNAMKY		= 7,		// Editovať známky predmetu v triede
			VSETKY_ZNAMKY				= 8,		// Editovať všetky známky
			KALENDAR					= 9,		// Editovať kalendár
			KVALIFIKACIA				= 10,		// Editovať kvalifikáciu (+ učitelia)
			KNIZNICA					= 11,		// Editovať knižnicu (Odoberajúce organizácie)
			INVENTAR					= 12,		// Editovať inventár
			KRUZKY_POPLATKY				= 13,		// Editovať všetky poplatky krúžkov
			KRUZOK_POPLATKY				= 14,		// Editovať poplatky konkrétneho krúžku
			MATURITA_ROZPIS				= 15,		// Editovať maturitný rozpis
			MATURITA_PREDMETY			= 16,		// Editovať maturitné predmety
			MATURITA_ZNAMKY				= 17,		// Editovať maturitné známky a výsledky vždy
			MATURITA_VSETKO				= 18,		// Editovať maturitu vždy
			PRIJIMACKY_VSETKO			= 19,		// Editovať prijímacky
			PREDMET_WWW_STRANKA			= 20,		// Aktualizovať www stránku predmetovej komisie
			SKLAD_UCEBNIC				= 21,		// Editovať sklad učebníc
			ZAVERECNA_SPRAVA			= 22,		// Editovať PlanPrace+ZaverecnaSprava
			JEDALNY_LISTOK_WWW_STRANKA	= 23,		// Aktualizovať www stránku jedálneho lístka
            UCITELIA_UDAJE				= 24,		// Editovať údaje, plus práca s registrom učiteľov
			NOVINKY_WWW_STRANKA			= 25,		// Aktualizovať www stránku novinky
			FOTOALBUM_WWW_STRANKA		= 26,		// Aktualizovať www stránku fotoalbumu
			UCEBNE						= 27,		// Editovať učebne
			DOCHADZKOVY_SYSTEM			= 28,		// Editovať dochádzkový systém
			PRISTUPOVY_SYSTEM			= 29,		// Editovať prístupový systém vždy
			DOCHADZKA					= 30,		// Editovať dochádzkový systém vždy a plus editovať dochádzku vždy
			TRIEDA_DOCHADZKA			= 31,		// Editovať dochádzku v triede
			SMS_TRIEDA					= 32,		// Právo na odosielanie SRS správ rodičom a žiakom triedy
			ROZVRH_WWW_STRANKA			= 33,		// Právo na publikovanie rozvrhu na www stránku
			SUPLOVANIE_WWW_STRANKA		= 34,		// Právo na publikovanie suplovania na www stránku
			MAIL_TRIEDA					= 35,		// Právo na odosielanie emailov rodičom a žiakom triedy
			MAIL_VSETKY					= 36,		// Právo na odosielanie emailov všetkým
			ABSOLVENTSKA_SKUSKA_VSETKO	= 37,		// Právo na absolventské skúšky
			ZAVERECNA_SKUSKA_VSETKO		= 38,		// Právo na záverečné skúšky
			PLATBY_VSETKY				= 39,		// Právo na platby vždy
			REGISTER_ZIAKOV				= 40,		// Právo na registre žiakov
			VZDELAVACIE_POUKAZY			= 41,		// Právo na vzdelávacie poukazy
			KRUZKY						= 42,		// Právo na krúžky
			MATURITA_ZNAMKY_PREDMET		= 43,		// Priobúdať maturitné známky a výsledky z daného predmetu
			REGISTER_UCITELOV			= 44,		// Právo na registre učiteľov
			PRISTUPOVY_SYSTEM_TRIEDA	= 45,		// Právo na prístupový systém v triede
			KOMISIONALNA_SKUSKA_VSETKO	= 46,		// Právo na komisionálne skúšky
			DOCHADZKA_PRAX				= 47,		// Právo na dochádzku a hodnotenia žiakov na praxi vždy
			TRIEDA_DOCHADZKA_PRAX		= 48,		// Právo na dochádzku a hodnotenia žiakov v triede na praxi
			VZDELAVACI_PLAN				= 49,		// Právo na vzdelávací plán
			VZDELAVACI_PLAN_PREDMET		= 50,		// Právo na vzdelávací plán konkrétneho predmetu z daného vzdelávacieho plánu
			ODOSIELANIE_STATISTIK		= 51,		// Právo na odosielanie školských štatistík
			ZMLUVY_WWW_STRANKA			= 52,		// Právo na zverejňovanie zmlúv a faktúr na  www stránke
			INVENTAR_KABINET			= 53,		// Právo uložené .IneID v inventári v konkrétnom kabinete
			ISIC_ITIC					= 54,		// Právo na manažment ISIC/ITIC kariet
			FIRMA						= 55,		// Právo na partnerov/firmy/poradne
			PLATBY_TRIEDA				= 56,		// Právo na platby v triede
			TRIEDA_ZOZNAM				= 57,		// Právo na zoznam tried a čísla na notebooky
			/// <summary>
			/// Alias only: TRIEDA has the value 7, so code that tests TRIEDA and code that tests
			/// PREDMET_TRIEDA_ZNAMKY check the same stored rows.
			/// </summary>
			TRIEDA						= PREDMET_TRIEDA_ZNAMKY,	// Učiteľ vyučujúci v triede/skupine (ako frmSkupina)
		};


		/// <summary>
		/// Several of these texts are also passed as the deprecated type string in RightsList, so
		/// GetRightTypeStringToID maps each of them to its RightTypes value. Editing a text changes
		/// the key that older string lookups must use.
		/// </summary>
		public const string TXT_ALL_EDIT					= "Editovať všetko";
		public const string TXT_STUDENTI_EDIT				= "Editovať žiakov";
		public const string TXT_ALL_POPLATKY_EDIT			= "Editovať poplatky vo všetkých krúžkoch";
		public const string TXT_POPLATOK_EDIT				= "Editovať poplatky v krúžku";
		public const string TXT_ALL_ZNAMKY_EDIT				= "Editovať všetky známky";
		public const string TXT_TRIEDA_EDIT					= "Editovať údaje triedy";
		public const string TXT_PREDMET_EDIT				= "Editovať známky predmetu";
		public const string TXT_PREDMET_TRIEDA_EDIT			= "Editovať známky daného predmetu v danej triede";
		public const string TXT_KALENDAR_EDIT				= "Editovať kalendár";
		public const string TXT_KVALIFIKACIA_EDIT			= "Editovať kvalifikácie učiteľov";
		public const string TXT_KNIZNICA_EDIT				= "Editovať údaje v knižnici";
		public const string TXT_INVENTAR_EDIT				= "Editovať údaje v inventári";

        public const bool debugRegistry = false;

		/// <summary>
		/// The three real values are ordered as NONE &lt; READ_ONLY &lt; READ_EDIT by UnionFlags
		/// and IsMax, even though the numbers run the other way (-1, 1, 0). Stored p_read_edit_flag
		/// integers are cast straight to this enum.
		/// </summary>
		public enum ReadEditFlag 
		{ 
			NONE							= -1,
			READ_EDIT						= 0,
			READ_ONLY						= 1,
			/// <summary>
			/// MASK and HAS_NO_RIGHTS are aliases with the same numeric values as READ_EDIT and
			/// NONE.
			/// </summary>
			MASK							= READ_EDIT,		// plne pravo (citat aj editovat)
			HAS_NO_RIGHTS					= NONE,				// ziadne pravo
		};

		/// <summary>
		/// Position in this array matters: the lazy map builders number each entry 1-based into
		/// PoradoveCislo, and SetListViewItemStyle and MessageBoxNoRight walk or index the array by
		/// position. Each entry gives the type, an optional deprecated string, the display text
		/// used by GetDescription, an image key, a row colour and, for some entries, extra boolean
		/// options.
		/// </summary>
		public static readonly UserRight[] RightsList = new UserRight[]{
			new UserRight(RightTypes.ALL, 							TXT_ALL_EDIT, 					"Právo na všetko", 						"Student", 				Color.FromArgb(255, 200, 200)),
            new UserRight(RightTypes.STUDENTI_UDAJE, 				TXT_STUDENTI_EDIT,				"Právo na údaje žiakov", 				"Student", 				Color.FromArgb(255, 200, 200)),
            new UserRight(RightTypes.REGISTER_ZIAKOV,				null, 							"Právo na register žiakov", 			"Student", 				Color.FromArgb(255, 200, 200)),
            new UserRight(RightTypes.TRIEDA_VSETKO, 				TXT_TRIEDA_EDIT, 				"Právo na všetko o triede", 			"Trieda", 				Color.FromArgb(200, 255, 255), true, false),
            new UserRight(RightTypes.TRIEDA_UDAJE, 					null, 							"Právo na údaje žiakov triedy", 		"Trieda", 				Color.FromArgb(200, 255, 255), true, false),
            new UserRight(RightTypes.TRIEDA_ZOZNAM,					null, 							"Právo na zoznam tried", 				"Trieda", 				Color.FromArgb(200, 255, 255), false, false),
            new UserRight(RightTypes.TRIEDA_ZNAMKY, 				null, 							"Právo na známky žiakov triedy", 		"Znamky", 				Color.FromArgb(200, 255, 255), true, false),
            new UserRight(RightTypes.PREDMET_ZNAMKY, 				TXT_PREDMET_EDIT, 				"Právo na známky z predmetu", 			"Predmet", 				Color.FromArgb(200, 255, 255), false, true),
            new UserRight(RightTypes.PREDMET_TRIEDA_ZNAMKY, 		TXT_PREDMET_TRIEDA_EDIT, 		"Právo na známky z predmetu v triede", 	"Predmet", 				Color.FromArgb(200, 255, 255), true, true),
            new UserRight(RightTypes.VSETKY_ZNAMKY, 				TXT_ALL_ZNAMKY_EDIT, 			"Právo na všetky známky", 				"Znamky", 				Color.FromArgb(200, 255, 255)),
            new UserRight(RightTypes.TRIEDA_DOCHADZKA, 				null, 							"Právo na údaje o dochádzke žiakov triedy", "Trieda", 			Color.FromArgb(200, 255, 200), true, false),
            new UserRight(RightTypes.DOCHADZKA, 					null, 							"Právo na údaje o dochádzke všetkých žiakov", "Trieda", 		Color.FromArgb(200, 255, 200)),
            new UserRight(RightTypes.TRIEDA_DOCHADZKA_PRAX, 		null, 							"Právo na údaje o dochádzke na prax žiakov triedy", "Trieda", 	Color.FromArgb(200, 255, 200), true, false),
			new UserRight(RightTypes.DOCHADZKA_PRAX, 				null, 							"Právo na údaje o dochádzke na prax všetkých žiakov", "Trieda", Color.FromArgb(200, 255, 200)),
			new UserRight(RightTypes.MAIL_TRIEDA, 					null, 							"Právo na odosielanie e-mailov rodičom a žiakom triedy", "Trieda", Color.FromArgb(200, 255, 200), true, false),
			new UserRight(RightTypes.MAIL_VSETKY, 					null, 							"Právo na odosielanie e-mailov hocikomu", "Trieda", 			Color.FromArgb(200, 255, 200)),
			new UserRight(RightTypes.SMS_TRIEDA,					null, 							"Právo na odosielanie SRS správ rodičom a žiakom triedy", "Trieda", Color.FromArgb(200, 255, 200), true, false),
			new UserRight(RightTypes.VZDELAVACIE_POUKAZY, 			null, 							"Právo na vzdelávacie poukazy", 		"KruzokStudent", 		Color.FromArgb(255, 255, 200)),
			new UserRight(RightTypes.KRUZKY, 						null, 							"Právo na krúžky", 						"KruzokStudent", 		Color.FromArgb(255, 255, 200)),
            new UserRight(RightTypes.KRUZKY_POPLATKY, 				TXT_ALL_POPLATKY_EDIT, 			"Právo na všetky poplatky krúžkov", 	"KruzokStudent", 		Color.FromArgb(255, 255, 200)),
            new UserRight(RightTypes.KRUZOK_POPLATKY, 				TXT_POPLATOK_EDIT, 				"Právo na poplatky krúžku", 			"KruzokStudent", 		Color.FromArgb(255, 255, 200), false, false, true),
			new UserRight(RightTypes.PLATBY_VSETKY, 				null, 							"Právo na platby", 						"Platba", 				Color.FromArgb(255, 255, 200)),
			new UserRight(RightTypes.PLATBY_TRIEDA, 				null, 							"Právo na platby v triede", 			"Platba", 				Color.FromArgb(255, 255, 200)),
            new UserRight(RightTypes.KALENDAR, 						TXT_KALENDAR_EDIT, 				"Právo na kalendár", 					"Udalosti", 			Color.FromArgb(200, 200, 255)),
            new UserRight(RightTypes.KVALIFIKACIA, 					TXT_KVALIFIKACIA_EDIT, 			"Právo na údaje o kvalifikovanosti učiteľov", "Ucitel", 		Color.FromArgb(255, 200, 255)),
            new UserRight(RightTypes.UCITELIA_UDAJE, 				null, 							"Právo na základné údaje učiteľov", "Ucitel", 					Color.FromArgb(255, 200, 255)),
			new UserRight(RightTypes.REGISTER_UCITELOV,				null, 							"Právo na register učiteľov", 			"Ucitel", 				Color.FromArgb(255, 200, 255)),
            new UserRight(RightTypes.VZDELAVACI_PLAN, 				null, 							"Právo na vzdelávací program", 			"Kniznica", 			Color.FromArgb(255, 212, 185), false, false, true),
			new UserRight(RightTypes.VZDELAVACI_PLAN_PREDMET, 		null, 							"Právo na predmet vo vzdelávacom programe", 	"Kniznica", 	Color.FromArgb(255, 212, 185), false, true, true),
			new UserRight(RightTypes.KNIZNICA, 						TXT_KNIZNICA_EDIT, 				"Právo na údaje v knižnici", 			"Kniznica", 			Color.FromArgb(255, 212, 185)),
            new UserRight(RightTypes.INVENTAR, 						TXT_INVENTAR_EDIT, 				"Právo na údaje v inventári", 			"Inventar", 			Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.INVENTAR_KABINET, 				null, 							"Právo na údaje v inventári v kabinete", "Inventar", 			Color.FromArgb(255, 212, 185)),
            new UserRight(RightTypes.UCEBNE, 						null, 							"Právo na učebne a budovy", 			"Ucebna", 				Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.FIRMA,							null, 							"Právo na partnerov/firmy/poradne", 	"Firma", 				Color.FromArgb(255, 212, 185)),
            new UserRight(RightTypes.PREDMET_WWW_STRANKA, 			null, 							"Právo na www stránku predmetovej komisie", "Upload", 			Color.FromArgb(255, 212, 185), false, true, false),
			new UserRight(RightTypes.JEDALNY_LISTOK_WWW_STRANKA, 	null, 							"Právo na www stránku jedálneho lístka", "Upload", 				Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.NOVINKY_WWW_STRANKA, 			null, 							"Právo na novinky na www stránke", 		"Upload", 				Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.FOTOALBUM_WWW_STRANKA, 		null, 							"Právo na fotoalbum na www stránke", 	"Upload", 				Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.ZMLUVY_WWW_STRANKA, 			null, 							"Právo na zverejňovanie zmlúv a faktúr na www stránke", 	"Upload", Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.ROZVRH_WWW_STRANKA, 			null, 							"Právo na publikovanie rozvrhu na www stránku", 		"Upload", Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.SUPLOVANIE_WWW_STRANKA, 		null, 							"Právo na publikovanie suplovania na www stránku", 		"Upload", Color.FromArgb(255, 212, 185)),
            new UserRight(RightTypes.SKLAD_UCEBNIC, 				null, 							"Právo na sklad učebníc", 				"Kniznica", 			Color.FromArgb(255, 212, 185)),
            new UserRight(RightTypes.ZAVERECNA_SPRAVA, 				null, 							"Právo na záverečnú správu a plán práce", 					"Student", Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.PRIJIMACKY_VSETKO,				null, 							"Právo na prijímacie skúšky", 			"Student", 				Color.FromArgb(255, 212, 185)),
			new UserRight(RightTypes.ODOSIELANIE_STATISTIK,			null, 							"Právo na odosielanie štatistík", 		"Student", 				Color.FromArgb(255, 212, 185)),
            new UserRight(RightTypes.MATURITA_VSETKO,				null, 							"Právo na všetko o maturite", 			"Maturita", 			Color.FromArgb(212, 255, 212)),
            new UserRight(RightTypes.MATURITA_PREDMETY,				null, 							"Právo na priradenie maturitných predmetov", "Maturita", 		Color.FromArgb(212, 255, 212)),
            new UserRight(RightTypes.MATURITA_ROZPIS,				null, 							"Právo na maturitný rozpis", 			"Maturita", 			Color.FromArgb(212, 255, 212)),
            new UserRight(RightTypes.MATURITA_ZNAMKY, 				null, 							"Právo na maturitné výsledky a známky", "Maturita", 			Color.FromArgb(212, 255, 212)),
            new UserRight(RightTypes.MATURITA_ZNAMKY_PREDMET, 		null, 							"Právo na maturitné výsledky a známky z predmetu", "Maturita", 	Color.FromArgb(212, 255, 212), false, true),
			new UserRight(RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO, 	null, 							"Právo na absolventské skúšky", 		"AbsolventskaSkuska", 	Color.FromArgb(212, 255, 212)),
			new UserRight(RightTypes.ZAVERECNA_SKUSKA_VSETKO, 		null, 							"Právo na záverečné skúšky", 			"ZaverecnaSkuska", 		Color.FromArgb(212, 255, 212)),
			new UserRight(RightTypes.KOMISIONALNA_SKUSKA_VSETKO, 	null, 							"Právo na komisionalne skúšky", 		"KomisionalnaSkuska", 	Color.FromArgb(212, 255, 212)),
			new UserRight(RightTypes.DOCHADZKOVY_SYSTEM, 			null, 							"Právo na dochádzkový systém", 			"Dochadzka", 			Color.FromArgb(212, 212, 212)),
			new UserRight(RightTypes.PRISTUPOVY_SYSTEM, 			null, 							"Právo na prístupový systém", 			"Dochadzka", 			Color.FromArgb(212, 212, 212)),
			new UserRight(RightTypes.PRISTUPOVY_SYSTEM_TRIEDA, 		null, 							"Právo na prístupový systém v triede", 	"Dochadzka", 			Color.FromArgb(212, 212, 212), true, false),
			new UserRight(RightTypes.ISIC_ITIC,						null, 							"Právo na manažment ISIC/ITIC kariet", 	"Dochadzka", 			Color.FromArgb(212, 212, 212))
								};

		/// <summary>
		/// Builds, on the first call only, a map from each non-null deprecated type string to its
		/// type ID. Entries without such a string are left out. Hashtable.Add throws if two entries
		/// share a string.
		/// </summary>
		public static Hashtable GetRightTypeStringToID()
		{
			if (RightTypeStringToID == null)
			{
				RightTypeStringToID = new Hashtable();
				for (int i=0; i<RightsList.Length; i++)
				{
					// The PoradoveCislo numbering is a side effect here as well as in
					// GetRightTypeIDToUserRight, so whichever map is built first numbers the
					// entries.
					RightsList[i].PoradoveCislo = i+1;
					if (RightsList[i].DeprecatedRightTypeString != null)
					{
						RightTypeStringToID.Add(RightsList[i].DeprecatedRightTypeString, RightsList[i].RightTypeID);
					}
				}
			}
			return RightTypeStringToID;
		}

		/// <summary>
		/// Lazily builds the type-to-description map for every RightsList entry. A duplicate
		/// RightTypeID in RightsList makes Add throw on the first call.
		/// </summary>
		public static Hashtable GetRightTypeIDToUserRight()
		{
			if (RightTypeIDToUserRight == null)
			{
				RightTypeIDToUserRight = new Hashtable();
				for (int i=0; i<RightsList.Length; i++)
				{
					RightsList[i].PoradoveCislo = i+1;
					RightTypeIDToUserRight.Add(RightsList[i].RightTypeID, RightsList[i]);
				}
			}
			return RightTypeIDToUserRight;
		}

		/// <summary>
		/// The int is cast back to RightTypes before the lookup, so it only matches if RightTypeID
		/// boxes to that same enum type. An ID with no RightsList entry gives null, because the
		/// Hashtable indexer returns null for a missing key.
		/// </summary>
		public static UserRight GetUserRight(int rightType)
		{
			Hashtable h = GetRightTypeIDToUserRight();
			return h[(RightTypes) rightType] as UserRight;
		}

		/// <summary>
		/// Saves a registration code and a school name under the key pair chosen by typ, then
		/// persists them. IsRegPodlaTypu reads the same pair back.
		/// </summary>
		public void SetRegPodlaTypu(int regCode, string menoSkoly, string typ)
		{
			AgendaRegistry registry = GetRegistry();
			registry.SetValue(GetRegKodPremennaPodlaTypu(typ), regCode);
			registry.SetValue(GetRegKlucPodlaTypu(typ), menoSkoly);
			registry.SaveRegistry();
		}

		/// <summary>
		/// Returns "" when nothing is stored for this typ.
		/// </summary>
		public string GetMenoSkolyPodlaTypu(string typ)
		{
			AgendaRegistry registry = GetRegistry();
			string mena = (string) registry.GetValue(GetRegKlucPodlaTypu(typ), "");
			return mena;
		}

		/// <summary>
		/// Maps typ to the registry value that holds the school name. For example, "ZUS2012" gives
		/// "Zus2012", "5" gives "Zus", and any value not listed, including "", gives "Skola". The
		/// list of typ values must stay in step with GetRegKodPremennaPodlaTypu so that each name
		/// has a matching code key.
		/// </summary>
		public string GetRegKlucPodlaTypu(string typ)
		{
			string menoPremennej = "Skola";
			if (typ == "2008")
				menoPremennej = "Verzia2008";
			else if (typ == "2009")
				menoPremennej = "Verzia2009";
			else if (typ == "2010")
				menoPremennej = "Verzia2010";
			else if (typ == "2011")
				menoPremennej = "Verzia2011";
			else if (typ == "2012")
				menoPremennej = "Verzia2012";
			else if (typ == "2013")
				menoPremennej = "Verzia2013";
			else if (typ == "2014")
				menoPremennej = "Verzia2014";
			else if (typ == "8")
				menoPremennej = "Zriad";
			else if (typ == "6")
				menoPremennej = "Skolka";
			else if (typ == "5")
				menoPremennej = "Zus";
			else if (typ == "ZUS2010")
				menoPremennej = "Zus2010";
			else if (typ == "ZUS2011")
				menoPremennej = "Zus2011";
			else if (typ == "ZUS2012")
				menoPremennej = "Zus2012";
			else if (typ == "ZUS2013")
				menoPremennej = "Zus2013";
			else if (typ == "ZUS2014")
				menoPremennej = "Zus2014";
			return menoPremennej;
		}
		/// <summary>
		/// Counterpart of GetRegKlucPodlaTypu that names the registry value holding the numeric
		/// code. For example, "2011" gives "Kod2011" and an unlisted typ gives "Kod".
		/// </summary>
		public string GetRegKodPremennaPodlaTypu(string typ)
		{
			string menoPremennej = "Kod";
			if (typ == "2008")
				menoPremennej = "Kod2008";
			else if (typ == "2009")
				menoPremennej = "Kod2009";
			else if (typ == "2010")
				menoPremennej = "Kod2010";
			else if (typ == "2011")
				menoPremennej = "Kod2011";
			else if (typ == "2012")
				menoPremennej = "Kod2012";
			else if (typ == "2013")
				menoPremennej = "Kod2013";
			else if (typ == "2014")
				menoPremennej = "Kod2014";
			else if (typ == "8")
				menoPremennej = "KodZ";
			else if (typ == "6")
				menoPremennej = "KodMS";
			else if (typ == "5")
				menoPremennej = "KodZUS";
			else if (typ == "ZUS2010")
				menoPremennej = "KodZUS2010";
			else if (typ == "ZUS2011")
				menoPremennej = "KodZUS2011";
			else if (typ == "ZUS2012")
				menoPremennej = "KodZUS2012";
			else if (typ == "ZUS2013")
				menoPremennej = "KodZUS2013";
			else if (typ == "ZUS2014")
				menoPremennej = "KodZUS2014";
			return menoPremennej;
		}

		/// <summary>
		/// Turns typ into a year number used for version limits. "ZUS2013" gives 2013 from the
		/// digits after the prefix, a four-character value starting with "20" such as "2010" gives
		/// 2010, and "5" gives 2009. Any other value, such as "6", "8" or "", gives 0, which means
		/// no version. A null typ throws at StartsWith.
		/// </summary>
		private int VerziaZTypu(string typ)
		{
			if (typ.StartsWith("ZUS"))
				return Tools.StrToInt(typ.Substring("ZUS".Length), 0);
			if (typ.Length == 4 && typ[0] == '2' && typ[1] == '0')
				return Tools.StrToInt(typ, 0);
			if (typ == "5")									// ZUS 2009 v poli je 5
				return 2009;
			return 0;
		}

		/// <summary>
		/// Decides whether the registration for typ is valid and, through upravenaVerzia, reports
		/// the version that is allowed. That out value is set on every path, including those that
		/// return false. The method tries three checks in order: a maximum-version limit, an
		/// automatic grant tied to the database ID, and finally the stored name and code checked
		/// against each computer code.
		/// </summary>
		public bool IsRegPodlaTypu(string typ, out int upravenaVerzia)
		{
			string klucRegistra = GetRegKlucPodlaTypu(typ);
			string kodRegistra = GetRegKodPremennaPodlaTypu(typ);
			AgendaRegistry registry = GetRegistry();

			int akaVerzia = VerziaZTypu(typ);
			upravenaVerzia = akaVerzia;

			// A stored value of "0" refuses every typ. Any other value that parses to a number of
			// 0 or more caps the version. For example, typ "ZUS2013" with a maximum of "2011"
			// lowers upravenaVerzia from 2013 to 2011. A non-empty value that parses to 0 through
			// the fallback lowers it to 0, which skips the automatic grant below.
			string verziaMax = (string) registry.GetValue("fromweb_max", "");		// aky je maximalny povoleny
			if (verziaMax != null && verziaMax != "")
			{
				if (verziaMax == "0")
					return false;

				int jeMax = Tools.StrToInt(verziaMax, 0);

				if (jeMax >= 0 && akaVerzia > 0)
				{
					if (akaVerzia > jeMax)					// nie je dost povolena, musime znizovat
					{
						upravenaVerzia = jeMax;
					}
				}
			}

			if (upravenaVerzia > 0)
			{
				// The automatic grant is stored as the database ID, then "_", then a version. For
				// example, "77_2012" on a database whose iddb setting is "77" accepts any
				// upravenaVerzia up to 2012. The StartsWith test is only a first filter; the exact
				// first part after Split must also equal the ID.
				string iddb = (string) registry.GetValue("fromweb_auto", "");

				if (iddb != null && iddb != "")
				{
					string idDBAgendy = m_Form.m_DataManag.GetDBSetting("iddb");
					if (idDBAgendy != null && idDBAgendy != "" && iddb.StartsWith(idDBAgendy))
					{
						string[] iddbs = iddb.Split('_');
						if (iddbs.Length >= 2 && iddbs[0] == idDBAgendy)
						{
							int verziaAuto = Tools.StrToInt(iddbs[1], 0);
							if (verziaAuto > 0 && upravenaVerzia <= verziaAuto)
							{
								return true;
							}
						}
					}
				}

			}

			// Without a stored name the result is false. The cast assumes the code value is stored
			// as an int, and -1 stands in when it is missing.
			string regisString = (string) registry.GetValue(klucRegistra, "");
			int regKod = (int) registry.GetValue(kodRegistra, -1);

			if(regisString.Trim().Length != 0)
			{
				// The stored code passes if it equals the code derived from the name and typ for
				// any of the computer codes Tools reports.
				int pocetPC = Tools.GetCompCodeCount();
				for(int i=0;i<pocetPC;i++)
				{
					int kod = Tools.GetRegCodeTyp(regisString, Tools.GetCompCode(i), typ);

					if(regKod == kod)
					{
						// Unless the activity flags contain "C", a name that contains at least two
						// of the three listed words (compared in lower case) is refused. In that
						// case MainForm is switched to test mode and every cached per-year
						// registration flag is cleared, so those flags must be worked out again.
						if (!MainForm.m_aktivityFlag.Contains("C"))
						{
							int pocKeyOpex = 0;
							if (regisString.ToLower().Contains("test"))
								pocKeyOpex ++;
							if (regisString.ToLower().Contains("opex"))
								pocKeyOpex ++;
							if (regisString.ToLower().Contains("etlač"))
								pocKeyOpex ++;
							if (pocKeyOpex >= 2)
							{
								MainForm.m_regnameTest = true;
								MainForm.m_reg2008cached = false;
								MainForm.m_reg2009cached = false;
								MainForm.m_reg2010cached = false;
								MainForm.m_reg2011cached = false;
								MainForm.m_reg2012cached = false;
								MainForm.m_reg2013cached = false;
								MainForm.m_reg2014cached = false;
								return false;
							}
						}
						return true;
					}
				}
			}

			return false;		// neregistorvana
		}

        /// <summary>
        /// The form supplies the data manager and datasets used by the rights, login-log and
        /// password methods. The registry is created only when first needed.
        /// </summary>
        public UserRights(MainForm aForm)
        {
            m_Form = aForm;
        }

        /// <summary>
        /// Creates the AgendaRegistry once and reuses it, so values set by one method are visible
        /// to the others before or after SaveRegistry.
        /// </summary>
        public AgendaRegistry GetRegistry()
        {
            if (m_registry == null)
            {
                m_registry = new AgendaRegistry();
            }
            return m_registry;
        }

        /// <summary>
        /// Stores 1 or 0. GetShowNavod treats a missing value as 1, so the welcome help shows until
        /// it is turned off.
        /// </summary>
        public void SetShowNavod(bool vzdy)
        {
            AgendaRegistry registry = GetRegistry();
            int war = vzdy ? 1 : 0;
            registry.SetValue("ShowWelcomeHelp", war);
            registry.SaveRegistry();
        }
        public bool GetShowNavod()
        {
            AgendaRegistry registry = GetRegistry();
            int war = (int)registry.GetValue("ShowWelcomeHelp", 1);
            if (war == 1)
                return true;
            return false;

        }
        /// <summary>
        /// Returns true once per interval when the version check is due. The date is stored as an
        /// int (Year-2000)*10000 + Month*100 + Day and decoded by splitting out those three parts.
        /// Because the decoded date is midnight, the check becomes due on the stored day itself. A
        /// due or broken date is replaced with today plus 10 days.
        /// </summary>
        public bool GetNextVersionCheck()
        {
            AgendaRegistry registry = GetRegistry();
            int war = (int)registry.GetValue("VersionCheckDate", 0);
            bool ret = false;
            int daysOffset = 10;
            
            System.DateTime newTime = DateTime.Now;

            // A stored value that doesn't form a real date makes the DateTime constructor throw.
            // For example, 123456 decodes to month 34, so the error is logged and shown and the
            // date is rewritten.
            if (war != 0)
            {
                try
                {
                    DateTime regWar = new DateTime(2000 + war / 10000, (war / 100) % 100, war % 100);
                    if (regWar.CompareTo(newTime) < 0)
                    {
                        ret = true;
                        war = 0;
                    }
                }
                catch (Exception e)
                {
                    Tools.EvidujCrash(e);
                    evberaMessageBox.Show("Niekto menil systémové premenné!", "welnoZo - Chybové hlásenie", MessageBoxIcon.Stop);
                    war = 0;
                }
            }
            else
            {

                // With no stored date, the first check is only scheduled 2 days ahead and this
                // call returns false.
                daysOffset = 2;  // hned ako prvy raz dame porovnanie o dva dni neskor
            }

            if (war == 0)
            {
                // vypocitaj novy datum
                newTime = newTime.Add(new System.TimeSpan(daysOffset, 0, 0, 0));
                int codedNewTime = (newTime.Year - 2000) * 10000 + newTime.Month * 100 + newTime.Day;

                registry.SetValue("VersionCheckDate", codedNewTime);
            }
            // Saved on every call, even when the stored date didn't change.
            registry.SaveRegistry();

            return ret;
        }
        /// <summary>
        /// Pushes the next version check to 10 days from now, whatever was stored before, using the
        /// same date encoding as GetNextVersionCheck.
        /// </summary>
        public void SetNextVersionCheck()
        {
            AgendaRegistry registry = GetRegistry();
            // vypocitaj novy datum
            int daysOffset = 10;
            System.DateTime newTime = DateTime.Now;

            newTime = newTime.Add(new System.TimeSpan(daysOffset, 0, 0, 0));
            int codedNewTime = (newTime.Year - 2000) * 10000 + newTime.Month * 100 + newTime.Day;

            registry.SetValue("VersionCheckDate", codedNewTime);
            registry.SaveRegistry();
        }

        public void NotifikujNeregistrovanych()
        {
        }

        /// <summary>
        /// Same scheduling as GetNextVersionCheck but under "BackupDate". A missing date is
        /// scheduled 10 days ahead rather than 2, and a broken date shows a plain message box
        /// without logging the error.
        /// </summary>
        public bool GetNextBackupDatabase()
        {
            AgendaRegistry registry = GetRegistry();
            int war = (int)registry.GetValue("BackupDate", 0);
            bool ret = false;
            int daysOffset = 10;

            System.DateTime newTime = DateTime.Now;

            if (war != 0)
            {
                try
                {
                    DateTime regWar = new DateTime(2000 + war / 10000, (war / 100) % 100, war % 100);
                    if (regWar.CompareTo(newTime) < 0)
                    {
                        ret = true;
                        war = 0;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Niekto menil systémové premenné!", "welnoZo - Chybové hlásenie");
                    war = 0;
                }
            }

            if (war == 0)
            {
                // vypocitaj novy datum
                newTime = newTime.Add(new System.TimeSpan(daysOffset, 0, 0, 0));
                int codedNewTime = (newTime.Year - 2000) * 10000 + newTime.Month * 100 + newTime.Day;

                registry.SetValue("BackupDate", codedNewTime);
            }
            registry.SaveRegistry();

            return ret;
        }

        /// <summary>
        /// Pushes the next backup reminder to 10 days from now, whatever was stored before.
        /// </summary>
        public void SetNextBackupDatabase()
        {
            AgendaRegistry registry = GetRegistry();
            // vypocitaj novy datum
            int daysOffset = 10;
            System.DateTime newTime = DateTime.Now;

            newTime = newTime.Add(new System.TimeSpan(daysOffset, 0, 0, 0));
            int codedNewTime = (newTime.Year - 2000) * 10000 + newTime.Month * 100 + newTime.Day;

            registry.SetValue("BackupDate", codedNewTime);
            registry.SaveRegistry();
        }

        /// <summary>
        /// ID of the user whose rows are currently in basicRightsCache, or -1 when none are.
        /// GetBasicRight rebuilds the cache only when m_User differs from this value.
        /// </summary>
        private int rightsCacheForUser = -1;

        /// <summary>
        /// Persists the ID as LastLogin. The rights cache isn't touched here; it is rebuilt on the
        /// next GetBasicRight call because the ID differs.
        /// </summary>
        public void SetUser(int ID)
        {
            m_User = ID;
            SetLastLogin();
        }

        /// <summary>
        /// The ID is kept apart from the row so that FixLoginLogRow can find the row again by ID
        /// after the dataset's rows have been replaced.
        /// </summary>
        public void SetLoginLogRow(MainDataSet.LoginLogRow llRow)
        {
            m_loginLogRow = llRow;
            if (llRow != null)
                m_loginLogRowID = llRow.LoginLogID;
            else
                m_loginLogRowID = 0;
        }

        /// <summary>
        /// If the ID is no longer in the LoginLog table, FindByLoginLogID returns null. The row is
        /// then cleared and IncrementActivity and Logout do nothing afterwards.
        /// </summary>
        public void FixLoginLogRow()
        {
            MainDataSet.LoginLogRow newRow = m_Form.GetNonPrintDataSet().LoginLog.FindByLoginLogID(m_loginLogRowID);
            SetLoginLogRow(newRow);
        }

        /// <summary>
        /// Records the host name and the first address it resolves to. If resolution fails the IP
        /// is set to null. Any other failure, including a null login row, is ignored, as is a
        /// failed update.
        /// </summary>
        public void SetLoginLogRowComputer()
        {
            try
            {
                string computerName = System.Net.Dns.GetHostName();
                m_loginLogRow.p_pocitac = computerName;

                try
                {
                    System.Net.IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(computerName);
                    if (ipHostEntry != null && ipHostEntry.AddressList.Length > 0)
                        m_loginLogRow.p_ip = ipHostEntry.AddressList[0].ToString();
                }
                catch
                {
                    m_loginLogRow.Setp_ipNull();
                }
            }
            catch
            {
            }

            try
            {
                m_Form.m_DataManag.UpdateDataRowSimple(m_loginLogRow, "LoginLog", true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts one use of the activity named by column. A DBNull cell starts at 1. Each call
        /// also moves p_logout to now, so the row always shows the last activity time even without
        /// a proper Logout. Errors such as an unknown column are ignored.
        /// </summary>
        public void IncrementActivity(string column)
        {
            if (m_loginLogRow == null)
                return;
            try
            {
                if (m_loginLogRow[column] == System.DBNull.Value)
                    m_loginLogRow[column] = 1;
                else
                    m_loginLogRow[column] = ((int)m_loginLogRow[column]) + 1;

                m_loginLogRow.p_logout = Tools.DateTimeDB(System.DateTime.Now);
                m_Form.m_DataManag.UpdateDataRowSimple(m_loginLogRow, "LoginLog", true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stamps the logout time and sets the status text on the current row. Does nothing if no
        /// row is set.
        /// </summary>
        public void Logout()
        {
            if (m_loginLogRow == null)
                return;
            try
            {
                m_loginLogRow.p_logout = Tools.DateTimeDB(System.DateTime.Now);
                m_loginLogRow.p_stav = "Odhlásený";
                m_Form.m_DataManag.UpdateDataRowSimple(m_loginLogRow, "LoginLog", true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the stored admin password and checks it against the hash in "Dsc". The stored
        /// value is web-decoded and, if it is encoded, decoded with key 13. The hash of the
        /// password plus the fixed suffix is then compared with Dsc. If the hash doesn't match, or
        /// the value isn't encoded while Dsc is non-empty, the password is returned with the prefix
        /// "hack_". An exception returns whatever ret held at that point, without the prefix.
        /// </summary>
        public string GetAdminPass()
        {
            bool prerobene = false;
            string ret = m_Form.m_DataManag.GetDBSetting("DebugString");
            try
            {
                string chk = m_Form.m_DataManag.GetDBSetting("Dsc");
                string unDSC2 = DataManag.StringWebOdkoduj(ret);
                if (unDSC2 != null && DataManag.StringJeZakodovany(unDSC2))
                {
                    ret = DataManag.StringOdkoduj(unDSC2, 13);
                    MD5 md5 = System.Security.Cryptography.MD5.Create();
                    byte[] hashBytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ret + "xa324b-1"));
                    string kodHesla = DataManag.StringWebZakoduj(hashBytes, false);
                    if (kodHesla != chk)
                    {
                        prerobene = true;
                    }
                }
                else if (chk != "")
                {
                    prerobene = true;
                }
            }
            catch (System.Exception x)
            {
                Tools.EvidujRunLog("gep:"+x.ToString());
                return ret;
            }
            if (prerobene)
            {
                return "hack_" + ret;
            }
            else
            {
                return ret;
            }
        }

        /// <summary>
        /// Reloads agSettings first so that a value changed elsewhere is read fresh. An empty value
        /// means no qualification password; an encoded value is decoded with key 0, matching
        /// SetKvalifPass.
        /// </summary>
        public string GetKvalifPass()
        {
            m_Form.m_DataManag.FillSimple("agSettings");
            string ret = m_Form.m_DataManag.GetDBSetting("DebugKey");
            if (ret == "")
                return ret;
            if (DataManag.StringJeZakodovany(ret))
                return DataManag.StringOdkoduj(ret, 0);
            return ret;
        }
        /// <summary>
        /// Counts the rows of the Ucitel table whose p_canLogin is set and true. HasRightsTurnedOn
        /// uses any nonzero count to mean rights are on.
        /// </summary>
        public int UserCount()
        {
            m_Form.m_DataManag.FillUcitelia();

            m_Form.GetNonPrintDataSet().Ucitel.Select("UcitelID = " + m_User);
            int numRow = 0;
            for (int i = 0; i < m_Form.GetNonPrintDataSet().Ucitel.Rows.Count; i++)
            {
                MainDataSet.UcitelRow row = m_Form.GetNonPrintDataSet().Ucitel[i];

                if (!row.Isp_canLoginNull() && row.p_canLogin)
                    numRow++;
            }
            return numRow;
        }
        /// <summary>
        /// Writes both halves that GetAdminPass checks. DebugString gets the password encoded with
        /// key 13 and then web-encoded. Dsc gets the web-encoded MD5 of the password plus the same
        /// suffix. The key and suffix must stay in step with GetAdminPass. If encoding throws, the
        /// plain password is written to DebugString.
        /// </summary>
        public void SetAdminPass(string p)
        {
            try
            {
                string unDSC2 = DataManag.StringZakoduj(p, 13);
                unDSC2 = DataManag.StringWebZakoduj(unDSC2, false);

                MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] hashBytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(p + "xa324b-1"));
                string kodHesla = DataManag.StringWebZakoduj(hashBytes, false);

                m_Form.m_DataManag.SetDBSetting("Dsc", kodHesla);
                m_Form.m_DataManag.SetDBSetting("DebugString", unDSC2);
            }
            catch (System.Exception x)
            {
                Tools.EvidujRunLog("sep:"+x.ToString());
                m_Form.m_DataManag.SetDBSetting("DebugString", p);
                return;
            }
        }
        /// <summary>
        /// Encodes with key 0, which GetKvalifPass reverses.
        /// </summary>
        public void SetKvalifPass(string p)
        {
            string unDSC2 = DataManag.StringZakoduj(p, 0);
            m_Form.m_DataManag.SetDBSetting("DebugKey", unDSC2);
        }

        public void SetLastLogin()
        {
            AgendaRegistry registry = GetRegistry();
            registry.SetValue("LastLogin", m_User);
            registry.SaveRegistry();
        }

        /// <summary>
        /// Returns -1 when nothing was stored. That is the same value GetBasicRight treats as the
        /// user with full rights.
        /// </summary>
        public int GetLastLogin()
        {
            AgendaRegistry registry = GetRegistry();
            int ret = (int)registry.GetValue("LastLogin", -1);
            registry.SaveRegistry();
            return ret;
        }

        /// <summary>
        /// Builds the text shown for one Rights row: the RightsList text for its type, followed by
        /// the name of the referenced class, subject, club, room or plan where the type has one. An
        /// unknown type gives "???". Lookups that find nothing leave the base text unchanged.
        /// </summary>
        public static string GetDescription(MainForm m_Form, MainDataSet.RightsRow r)
        {
            RightTypes rightType = (RightTypes)((int)r["RightTypeID"]);
            UserRight ur = GetUserRight((int)rightType);
            if (ur == null)
                return "???";
            string ret = ur.Text;

            switch (rightType)
            {
                case RightTypes.KRUZOK_POPLATKY:
                    {
                        // For this type IneID holds a club ID, which is looked up in the current
                        // year.
                        MainDataSet.KruzokRow rrr = m_Form.m_DataManag.GetKruzok((int)r["IneID"], m_Form.m_CurrentYear);  //ine je KruzokID
                        if (rrr != null)
                            ret += " " + rrr["p_name"];
                    }
                    break;

                case RightTypes.TRIEDA_UDAJE:
                case RightTypes.TRIEDA_ZNAMKY:
                case RightTypes.TRIEDA_VSETKO:
                case RightTypes.TRIEDA_DOCHADZKA:
                case RightTypes.SMS_TRIEDA:
                case RightTypes.MAIL_TRIEDA:
                case RightTypes.PRISTUPOVY_SYSTEM_TRIEDA:
                case RightTypes.TRIEDA_DOCHADZKA_PRAX:
				case RightTypes.PLATBY_TRIEDA:
                    {
                        if (r["TriedaID"] != System.DBNull.Value)
                        {
                            System.Data.DataRow rr = m_Form.GetNonPrintDataSet().Trieda.FindByTriedaIDYearID((int)r["TriedaID"], m_Form.m_CurrentYear);
                            if (rr != null)
                                ret += " " + rr["Meno"].ToString();
                        }
                    }
                    break;

                case RightTypes.PREDMET_ZNAMKY:
                case RightTypes.MATURITA_ZNAMKY_PREDMET:
                case RightTypes.PREDMET_WWW_STRANKA:
                    {
                        if (r["PredmetID"] != System.DBNull.Value)
                        {
                            System.Data.DataRow rr = m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID((int)r["PredmetID"]);
                            if (rr != null)
                                ret += " " + rr["p_meno"].ToString();
                        }
                    }
                    break;

                // The text is rebuilt instead of extended. TriedaID is looked up first as a class
                // and then, after loading the Skupina table, as a group, so one ID field serves
                // both. Missing records get "non-existent" wording instead of being skipped.
                case RightTypes.PREDMET_TRIEDA_ZNAMKY:
                    {
                        if (r["TriedaID"] != System.DBNull.Value && r["PredmetID"] != System.DBNull.Value)
                        {
                            ret = "Právo na známky";
                            System.Data.DataRow rr = m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID((int)r["PredmetID"]);
                            if (rr != null)
                                ret += " z predmetu " + rr["p_meno"].ToString().ToLower();
                            else
                                ret += " z neexistujúceho predmetu";

                            System.Data.DataRow rr2 = m_Form.GetNonPrintDataSet().Trieda.FindByTriedaIDYearID((int)r["TriedaID"], m_Form.m_CurrentYear);
                            if (rr2 != null)
                                ret += " v triede " + rr2["Meno"].ToString();
                            else
                            {
                                m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Skupina");
                                MainDataSet.SkupinaRow rr3 = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID((int)r["TriedaID"], m_Form.m_CurrentYear);
                                if (rr3 != null)
                                    ret += " v skupine " + rr3["Meno"].ToString();
                                else
                                    ret += " v neexistujúcej triede";
                            }
                        }
                    }
                    break;

                case RightTypes.INVENTAR_KABINET:
                    {
                        if ( ! r.IsIneIDNull() )
                        {
                            MainDataSet.UcebnaRow rr = m_Form.GetDataSet().Ucebna.FindByUcebnaID((int)r["IneID"]);
                            if (rr != null)
                                ret += " " + rr["p_nazov"].ToString();
                        }
                    }
                    break;

                case RightTypes.VZDELAVACI_PLAN:
                    {
                        if (r["IneID"] != System.DBNull.Value)
                        {
                            MainDataSet.PlanVzdelavaciRow rr = m_Form.GetNonPrintDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID((int)r["IneID"]);
                            if (rr != null)
                                ret += " " + rr["p_nazov"].ToString();
                        }
                    }
                    break;

                case RightTypes.VZDELAVACI_PLAN_PREDMET:
                    {
                        if (r["PredmetID"] != System.DBNull.Value)
                        {
                            System.Data.DataRow rr = m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID((int)r["PredmetID"]);
                            if (rr != null)
                                ret += " " + rr["p_meno"].ToString();
                        }
                        if (r["IneID"] != System.DBNull.Value)
                        {
                            MainDataSet.PlanVzdelavaciRow rr = m_Form.GetNonPrintDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID((int)r["IneID"]);
                            if (rr != null)
                                ret += " " + rr["p_nazov"].ToString();
                        }
                    }
                    break;

                // These types, like any type without a case, keep just the base text.
                case RightTypes.ROZVRH_WWW_STRANKA:
                case RightTypes.SUPLOVANIE_WWW_STRANKA:
                case RightTypes.REGISTER_UCITELOV:
                case RightTypes.KOMISIONALNA_SKUSKA_VSETKO:
                case RightTypes.DOCHADZKA_PRAX:
                case RightTypes.ODOSIELANIE_STATISTIK:
                case RightTypes.ZMLUVY_WWW_STRANKA:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// i is a position in RightsList, not a RightTypes value.
        /// </summary>
        public static void SetListViewItemStyle(int i, ListViewItem l)
        {
            l.ImageIndex = RightsList[i].m_imageIndex;
            l.BackColor = RightsList[i].m_backColor;
        }

		/// <summary>
		/// Shows a warning listing every right the current user has with at least read access. The
		/// list is grouped in RightsList order, and read-only rights are marked. Rows whose type
		/// isn't in RightsList, or whose flag is NONE, are not shown. With nothing to list, the
		/// text says the administrator granted no rights.
		/// </summary>
		public void MessageBoxNoRight(IWin32Window owner)
		{
			StringBuilder zoznam = new StringBuilder();
			// pôjdeme to robiť trošku neefektívne
			// pre každý typ práva nájdeme všetky vkladané práva v tabuľke a ak prislúchajú učiteľovi, tak ich vypíšeme
			MainDataSet.RightsRow[] rr = (MainDataSet.RightsRow[]) m_Form.GetNonPrintDataSet().Rights.Select("UcitelID = " + m_User);
			for (int i = 0; i < RightsList.GetLength(0); i++)
			{
				for (int j = 0; j < rr.GetLength(0); j++)
				{
					int rightType = (int) rr[j]["RightTypeID"];
					if (rightType == (int) RightsList[i].RightTypeID)
					{
						
						ReadEditFlag flag = (ReadEditFlag) ((int)rr[j]["p_read_edit_flag"]);
						if (IsRead(flag))
						{
							zoznam.Append("     ");
							zoznam.Append(GetDescription(m_Form, rr[j]));
							if (IsRead(flag) && ! IsWrite(flag))
                                zoznam.Append(" (iba vidieť)");
							zoznam.Append("\n");
						}
					}
				}
			}
			
			string stredString = zoznam.ToString();
			if (stredString == "")
				stredString = "Administrátor Vám neudelil žiadne práva\n";
			else
				stredString = "Máte tieto práva:\n" + stredString;

			evberaMessageBox.Show(owner,"Nemáte právo vidieť alebo modifikovať uvedené dáta.\n\n" + stredString +
				"\n" +
				"(Pre zmenu kontaktujte prosím Vášho systémového administrátora)",
				"welnoZo - Oznam",
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Combines the class-level grade rights, the subject grade right and the subject-in-class
		/// right, and stops early once full edit is reached. PredmetID -1 means any subject in the
		/// class: the parameter is then just the class ID, which matches the extra "7#TriedaID" key
		/// that GetBasicRight adds for every PREDMET_TRIEDA_ZNAMKY row. For example, PredmetID 12
		/// and TriedaID 5 give "12#5", looked up as "7#12#5", the same order the cache builder
		/// uses.
		/// </summary>
		public ReadEditFlag GetRightZnamkyTriedaPredmet(int TriedaID, int PredmetID)
		{
			ReadEditFlag ret = GetRightZnamkyTrieda(TriedaID);
			if (IsMax(ret))
				return ret;
			
			ret = UnionFlags(ret, GetRightZnamkyPredmet(PredmetID));
			if (IsMax(ret))
				return ret;

			string rightparam = PredmetID == -1 ? TriedaID.ToString() : (PredmetID.ToString() + "#" + TriedaID.ToString());
			ret = UnionFlags(ret, GetBasicRight(RightTypes.PREDMET_TRIEDA_ZNAMKY, rightparam));
			return ret;
		}

        // pohodlnejšia funkcia
		public bool HasRightZnamkyTriedaPredmet(int TriedaID, int PredmetID)
		{
			return IsWrite(GetRightZnamkyTriedaPredmet(TriedaID, PredmetID));
		}

		/// <summary>
		/// GetBasicRight already folds in the ALL flag, so the explicit ALL step only returns
		/// earlier. The subject right is looked up under "6#PredmetID".
		/// </summary>
		public ReadEditFlag GetRightZnamkyPredmet(int PredmetID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.ALL);
			if (IsMax(ret))
				return ret;

			string rightparam = PredmetID.ToString();
			ret = UnionFlags(ret, GetBasicRight(RightTypes.PREDMET_ZNAMKY, rightparam)); // parameter je len predmetID
            return ret;
		}

		/// <summary>
		/// Same pattern as GetRightZnamkyPredmet for graduation-exam grades, using the key
		/// "43#PredmetID".
		/// </summary>
		public ReadEditFlag GetRightMaturitaZnamkyPredmet(int PredmetID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.ALL);
			if (IsMax(ret))
				return ret;

			string rightparam = PredmetID.ToString();
			ret = UnionFlags(ret, GetBasicRight(RightTypes.MATURITA_ZNAMKY_PREDMET, rightparam)); // parameter je len predmetID
            return ret;
		}

		// pohodlnejšia funkcia
		public bool HasRightZnamkyPredmet(int PredmetID)
		{
			return IsWrite(GetRightZnamkyPredmet(PredmetID));
		}

		/// <summary>
		/// Unlike most helpers it starts from VSETKY_ZNAMKY. ALL is still honoured because every
		/// GetBasicRight call checks it first. An all-class right or a class-specific grade right
		/// for TriedaID can then raise the result.
		/// </summary>
		public ReadEditFlag GetRightZnamkyTrieda(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.VSETKY_ZNAMKY); // Editovať všetky známky
			if (IsMax(ret))
				return ret;

			string rightparam = TriedaID.ToString();
			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_VSETKO, rightparam)); // Editovať triedu
			if (IsMax(ret))
				return ret;
			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_ZNAMKY, rightparam)); // Editovať známky
            return ret;
		}

		// pohodlnejšia funkcia
		public bool HasRightZnamkyTrieda(int TriedaID)
		{
			return IsWrite(GetRightZnamkyTrieda(TriedaID));
		}

		/// <summary>
		/// Only ALL or an all-class right for this TriedaID count here. TRIEDA_UDAJE and the other
		/// narrower class rights don't.
		/// </summary>
		public ReadEditFlag GetRightTriedaVsetko(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.ALL);
			if (IsMax(ret))
				return ret;

            string rightparam = TriedaID.ToString();
            ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_VSETKO, rightparam)); // Editovať všetko
            

            return ret;
		}

		/// <summary>
		/// Either an all-class right or a data-only right for this TriedaID grants access. The
		/// all-class right is checked first only so that the method can return early.
		/// </summary>
		public ReadEditFlag GetRightTriedaUdaje(int TriedaID)
		{
            ReadEditFlag ret = GetBasicRight(RightTypes.ALL);
            if (IsMax(ret))
                return ret;
            string rightparam = TriedaID.ToString();
            ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_VSETKO, rightparam)); // Editovať všetko
            if (IsMax(ret))
			    return ret;

			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_UDAJE, rightparam));	// Editovať iba údaje
            
			return ret;
		}

		// pohodlnejšia funkcia
		public bool HasRightTriedaUdaje(int TriedaID)
		{
			return IsWrite(GetRightTriedaUdaje(TriedaID));
		}

		/// <summary>
		/// The school-wide attendance right is checked before the class-specific ones, so a
		/// DOCHADZKA grant covers every class.
		/// </summary>
		public ReadEditFlag GetRightTriedaDochadzka(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.ALL); // Editovať všetko
			if (IsMax(ret))
				return ret;

			ret = UnionFlags(ret, GetBasicRight(RightTypes.DOCHADZKA)); // Editovať všetky - dochádzku
			if (IsMax(ret))
				return ret;

            string rightparam = TriedaID.ToString();
            ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_VSETKO, rightparam)); // Editovať všetko
            if (IsMax(ret))
                return ret;

			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_DOCHADZKA, rightparam)); // Editovať dochádzku
            return ret;
		}
		/// <summary>
		/// Like GetRightTriedaDochadzka, but a general class attendance right is enough for
		/// placement attendance too, and the narrower placement rights come last.
		/// </summary>
		public ReadEditFlag GetRightTriedaDochadzkaPrax(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.ALL); // Editovať všetko
			if (IsMax(ret))
				return ret;

			ret = UnionFlags(ret, GetBasicRight(RightTypes.DOCHADZKA)); // Editovať všetky - dochádzku
			if (IsMax(ret))
				return ret;
			ret = UnionFlags(ret, GetBasicRight(RightTypes.DOCHADZKA_PRAX)); // Editovať všetky - dochádzku
			if (IsMax(ret))
				return ret;

			string rightparam = TriedaID.ToString();
			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_VSETKO, rightparam)); // Editovať všetko
			if (IsMax(ret))
				return ret;

			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_DOCHADZKA, rightparam)); // Editovať dochádzku
			if (IsMax(ret))
				return ret;
			ret = UnionFlags(ret, GetBasicRight(RightTypes.TRIEDA_DOCHADZKA_PRAX, rightparam)); // Editovať dochádzku
			return ret;
		}

		/// <summary>
		/// Only ALL or the class-specific SMS right apply; there is no school-wide SMS type.
		/// </summary>
		public ReadEditFlag GetRightTriedaSMS(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.ALL); // Editovať všetko
			if (IsMax(ret))
				return ret;

            string rightparam = TriedaID.ToString();
            ret = UnionFlags(ret, GetBasicRight(RightTypes.SMS_TRIEDA, rightparam));
            return ret;
		}

		/// <summary>
		/// Starts from the right to send mail to everyone, which covers every class.
		/// </summary>
		public ReadEditFlag GetRightTriedaMail(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.MAIL_VSETKY);
			if (IsMax(ret))
				return ret;

            string rightparam = TriedaID.ToString();
            ret = UnionFlags(ret, GetBasicRight(RightTypes.MAIL_TRIEDA, rightparam));
			return ret;
		}

		/// <summary>
		/// A school-wide payments right covers every class; otherwise the class-specific payments
		/// right for TriedaID is used.
		/// </summary>
		public ReadEditFlag GetRightTriedaPlatba(int TriedaID)
		{
			ReadEditFlag ret = GetBasicRight(RightTypes.PLATBY_VSETKY);
			if (IsMax(ret))
				return ret;
			string rightparam = TriedaID.ToString();
			ret = UnionFlags(ret, GetBasicRight(RightTypes.PLATBY_TRIEDA, rightparam));
			return ret;
		}

        public ReadEditFlag GetBasicRight(RightTypes rightType)
		{
			return GetBasicRight(rightType, null);
		}

        /// <summary>
        /// Returns the flag of rightType for the current user. User -1 always gets full rights.
        /// Otherwise the user's rows are cached once, and the ALL flag is combined with either the
        /// type's overall flag (no parameters) or its parameterised flag (key "type#parameters").
        /// An empty parameters string counts as no parameter.
        /// </summary>
        public ReadEditFlag GetBasicRight(RightTypes rightType, string parameters)
		{
			if (m_User == -1)
				return ReadEditFlag.READ_EDIT;
			
			if (m_User != rightsCacheForUser)
				basicRightsCache = null;

			// The cache holds two kinds of key. The int key for each type holds the union of all
			// that type's rows, whatever their parameters, so a parameterless query sees any grant
			// of that type. String keys "type#param" hold the union per parameter. A DBNull field
			// becomes "" here, so such a row is stored under a key such as "3#".
			if (basicRightsCache == null)
			{
				basicRightsCache = new Hashtable();
				MainDataSet.RightsRow[] rr = (MainDataSet.RightsRow[]) m_Form.GetNonPrintDataSet().Rights.Select("UcitelID = " + m_User);
				for (int i = 0; i < rr.GetLength(0); i++)
				{
					int rightIntforBasic =  (int)(rr[i]["RightTypeID"]);
					RightTypes rightTypeInt = (RightTypes)rightIntforBasic;
					ReadEditFlag flag = (ReadEditFlag)((int)(rr[i]["p_read_edit_flag"]));
					if (!basicRightsCache.ContainsKey(rightIntforBasic))
					{
						basicRightsCache.Add(rightIntforBasic, flag);
					}
					else
					{
						ReadEditFlag newFlag = UnionFlags((ReadEditFlag)basicRightsCache[rightIntforBasic], flag);
						if (newFlag != (ReadEditFlag)basicRightsCache[rightIntforBasic])
							basicRightsCache[rightIntforBasic] = newFlag;
					}

					string newKeyS = null;
					switch (rightTypeInt)
					{
						case RightTypes.PREDMET_ZNAMKY:
                        case RightTypes.MATURITA_ZNAMKY_PREDMET:
						case RightTypes.PREDMET_WWW_STRANKA:
							// The parameter order in each key must match the string built by the
							// caller. For example, VZDELAVACI_PLAN_PREDMET uses plan ID, then
							// subject ID, just as GetRightVzdelavaciPlanPredmet does.
							newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["PredmetID"].ToString();
							break;
						case RightTypes.PREDMET_TRIEDA_ZNAMKY:
							newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["PredmetID"].ToString() + "#" + rr[i]["TriedaID"].ToString();
							break;
						case RightTypes.TRIEDA_UDAJE:
						case RightTypes.TRIEDA_ZNAMKY:
						case RightTypes.TRIEDA_VSETKO:
						case RightTypes.TRIEDA_DOCHADZKA:
						case RightTypes.SMS_TRIEDA:
						case RightTypes.MAIL_TRIEDA:
						case RightTypes.PRISTUPOVY_SYSTEM_TRIEDA:
						case RightTypes.TRIEDA_DOCHADZKA_PRAX:
                        case RightTypes.PLATBY_TRIEDA:
							newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["TriedaID"].ToString();
							break;
						case RightTypes.INVENTAR_KABINET:
							newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["IneID"].ToString();
							break;
						case RightTypes.VZDELAVACI_PLAN:
							newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["IneID"].ToString();
							break;
						case RightTypes.VZDELAVACI_PLAN_PREDMET:
							newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["IneID"].ToString() + "#" + rr[i]["PredmetID"].ToString();
							break;
					}
					if (newKeyS != null)
					{
						if (!basicRightsCache.ContainsKey(newKeyS))
						{
							basicRightsCache.Add(newKeyS, flag);
						}
						else
						{
							ReadEditFlag newFlag = UnionFlags((ReadEditFlag)basicRightsCache[newKeyS], flag);
							if (newFlag != (ReadEditFlag)basicRightsCache[newKeyS])
								basicRightsCache[newKeyS] = newFlag;
						}
					}

					
					// PREDMET_TRIEDA_ZNAMKY rows also get a class-only key, so that
					// GetRightZnamkyTriedaPredmet with PredmetID -1 can ask about any subject in a
					// class.
					if (rightTypeInt == RightTypes.PREDMET_TRIEDA_ZNAMKY)
					{
						newKeyS = rightIntforBasic.ToString() + "#" + rr[i]["TriedaID"].ToString();
						if (!basicRightsCache.ContainsKey(newKeyS))
						{
							basicRightsCache.Add(newKeyS, flag);
						}
						else
						{
							ReadEditFlag newFlag = UnionFlags((ReadEditFlag)basicRightsCache[newKeyS], flag);
							if (newFlag != (ReadEditFlag)basicRightsCache[newKeyS])
								basicRightsCache[newKeyS] = newFlag;
						}
					}
				}
				// Recorded only after the whole cache is built, so a throw while building leaves
				// the ID unchanged, though basicRightsCache already holds the new, partial table.
				rightsCacheForUser = m_User;
			}

			// kontrola cache
			ReadEditFlag ret = ReadEditFlag.NONE;


            // vsetko
            if (basicRightsCache.ContainsKey(1))
            {
                ret = UnionFlags(ret, (ReadEditFlag)basicRightsCache[1]);
                	if (IsMax(ret))
		                    return ret;

            }
            
            

            // nedefinovany parameter
			if (parameters == null || parameters == "")
			{
				if (basicRightsCache.ContainsKey((int)rightType))
				{
					ret = UnionFlags(ret, (ReadEditFlag)basicRightsCache[(int)rightType]);
				}
			}
			else
			{
				string keyS = ((int)rightType).ToString() + "#" + parameters;
				if (basicRightsCache.ContainsKey(keyS))
				{
					ret = UnionFlags(ret, (ReadEditFlag)basicRightsCache[keyS]);
				}
			}
			return ret;
		}

		/// <summary>
		/// True only for full edit. A read-only grant returns false.
		/// </summary>
		public bool HasBasicRight(RightTypes rightType)
		{
			ReadEditFlag flag = GetBasicRight(rightType);
			if (IsWrite(flag))
				return true;
			return false;
		}

		/// <summary>
		/// True for read-only or full edit.
		/// </summary>
		public bool HasBasicRightRead(RightTypes rightType)
		{
			ReadEditFlag flag = GetBasicRight(rightType);
			if (IsRead(flag))
				return true;
			return false;
		}

		public static bool IsWrite(ReadEditFlag flag)
		{
			if (flag == ReadEditFlag.READ_EDIT)
				return true;
			return false;
		}

		/// <summary>
		/// Any value other than NONE counts as readable, including a stored integer that matches no
		/// named flag.
		/// </summary>
		public static bool IsRead(ReadEditFlag flag)
		{
			if (flag == ReadEditFlag.NONE)
				return false;
			return true;
		}

		/// <summary>
		/// READ_EDIT is the highest flag, so callers use this check to stop combining once nothing
		/// more can be gained.
		/// </summary>
		public static bool IsMax(ReadEditFlag flag)
		{
			if (flag == ReadEditFlag.READ_EDIT)
				return true;
			return false;
		}

		/// <summary>
		/// Returns the stronger of the two flags in the order NONE &lt; READ_ONLY &lt; READ_EDIT.
		/// For example, (NONE, READ_ONLY) gives READ_ONLY, (READ_EDIT, READ_ONLY) gives READ_EDIT,
		/// and (READ_ONLY, NONE) gives READ_ONLY. A value of f2 outside these three leaves f1
		/// unchanged.
		/// </summary>
		public static ReadEditFlag UnionFlags(ReadEditFlag f1, ReadEditFlag f2)
		{
			if (f2 == ReadEditFlag.NONE)
				return f1;
			
			if (f2 == ReadEditFlag.READ_EDIT)
				return ReadEditFlag.READ_EDIT;

			if (f2 == ReadEditFlag.READ_ONLY && f1 == ReadEditFlag.NONE)
				return f2;
			
			return f1;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns>Či má vôbec nejaké právo na editovanie alebo čítanie pre krúžky</returns>
		public bool HasRightKruzkyAll()
		{
			// Both checks need full edit, so a user whose club rights are all read-only gets false
			// here.
			return HasBasicRight(RightTypes.KRUZKY_POPLATKY) || HasBasicRight(RightTypes.KRUZKY);
		}

		/// <summary>
		/// Returns a flag rather than a bool. The Rights rows are scanned directly because the
		/// cache has no per-club key for KRUZOK_POPLATKY. An all-fees row applies whatever its
		/// IneID, while a single-club fees row applies only when its IneID equals KruzokID.
		/// </summary>
		public ReadEditFlag HasRightKruzok(int KruzokID)
		{
			if (m_User == -1)
				return ReadEditFlag.READ_EDIT;

			ReadEditFlag ret = GetBasicRight(RightTypes.KRUZKY); // Editovať všetko
			if (IsMax(ret))
				return ret;

			// v rámci všetkých krúžkov
			MainDataSet.RightsRow[] rr = (MainDataSet.RightsRow[]) m_Form.GetNonPrintDataSet().Rights.Select("UcitelID = " + m_User);
			for (int j = 0; j < rr.GetLength(0); j++)
			{
				int rightType = (int) rr[j]["RightTypeID"];

				ReadEditFlag flag = (ReadEditFlag) ((int)rr[j]["p_read_edit_flag"]);
				
				if (rightType == (int) RightTypes.KRUZKY_POPLATKY)
				{
					ret = UnionFlags(ret, flag);
					if (IsMax(ret))
						return ret;
				}
				if (rightType == (int) RightTypes.KRUZOK_POPLATKY) // Editovať poplatky krúžku
				{
					if ((rr[j]["IneID"] != System.DBNull.Value) && ((int)rr[j]["IneID"] == KruzokID))
					{
						ret = UnionFlags(ret, flag);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// The general inventory right covers every room. Otherwise the room-specific right is
		/// looked up under "53#UcebnaID".
		/// </summary>
		public ReadEditFlag GetRightInventarKabinet(int UcebnaID)
		{
			if (m_User == -1)
				return ReadEditFlag.READ_EDIT;

			ReadEditFlag ret = GetBasicRight(RightTypes.INVENTAR); // Editovať všetko
			if (IsMax(ret))
				return ret;
            string rightparam = UcebnaID.ToString();
			ReadEditFlag flag = GetBasicRight(RightTypes.INVENTAR_KABINET, rightparam);
            ret = UnionFlags(ret, flag);
            return ret;
		}

		/// <summary>
		/// Only the plan-specific key "49#PlanVzdelavaciID", plus ALL through GetBasicRight,
		/// counts. A parameterless VZDELAVACI_PLAN grant isn't checked here.
		/// </summary>
		public ReadEditFlag GetRightVzdelavaciPlan(int PlanVzdelavaciID)
		{
			if (m_User == -1)
				return ReadEditFlag.READ_EDIT;

			string rightparam = PlanVzdelavaciID.ToString();
			return GetBasicRight(RightTypes.VZDELAVACI_PLAN, rightparam);
		}

		/// <summary>
		/// An edit right on the whole plan already covers its subjects. With PredmetID 0, a right
		/// on any subject of this plan is enough, so matching rows are selected directly because
		/// the cache keys need a subject. Otherwise the key "50#PlanID#PredmetID" is used, so plan
		/// 3 and subject 8 look up "50#3#8".
		/// </summary>
		public ReadEditFlag GetRightVzdelavaciPlanPredmet(int PlanVzdelavaciID, int PredmetID)
		{
			ReadEditFlag ret = GetRightVzdelavaciPlan(PlanVzdelavaciID);
			// nieje potrebne povolit editaciu predmetov, ked je povolena editacia vzdelavaciho planu
            if (IsMax(ret))
				return ret; 

			if (PredmetID == 0)
			{
				// bez konkrétneho predmetu stačí právo na hociktorý predmet daného plánu
				System.Data.DataRow[] rr = m_Form.GetNonPrintDataSet().Rights.Select("UcitelID = " + m_User +
					" AND RightTypeID=" + (int) RightTypes.VZDELAVACI_PLAN_PREDMET +
					" AND IneID=" + PlanVzdelavaciID);
				for (int j = 0; j < rr.GetLength(0); j++)
				{
					ReadEditFlag flag = (ReadEditFlag) ((int)rr[j]["p_read_edit_flag"]);
					ret = UnionFlags(ret, flag);
					if (IsMax(ret))
						return ret;
				}
			}
			else
			{
	            string rightparam = PlanVzdelavaciID.ToString() + "#" + PredmetID.ToString();
	            ret = UnionFlags(ret, GetBasicRight(RightTypes.VZDELAVACI_PLAN_PREDMET, rightparam));
			}

            return ret;
		}

		public int GetUserID()
		{
			return m_User;
		}

		/// <summary>
		/// Rights count as switched on when any teacher can log in or any admin password, even one
		/// with the "hack_" prefix, is stored.
		/// </summary>
		public bool HasRightsTurnedOn()
		{
			return UserCount() > 0 || GetAdminPass() != "";
		}

		/// <summary>
		/// Accepts right away when no qualification password is set or it was already entered
		/// correctly in this instance. Otherwise the user is prompted. A correct entry is
		/// remembered for the rest of this instance's life; cancelling returns false without a
		/// message.
		/// </summary>
		public bool HasKvalifRights()
		{
			if (kvalifHesloAkceptovane)
				return true;

			string kvalifPass = GetKvalifPass();
			if (kvalifPass == "")
			{
				kvalifHesloAkceptovane = true;
				return true;
			}

            bool ret = kvalifPass == "";
            if (!ret)
            {
                InputBox f = new InputBox("Zadajte heslo pre kvalifikovanosť:");
                f.SetPassword();
                f.Edit("Zadajte heslo pre kvalifikovanosť", "");

                if (f.DialogResult == DialogResult.OK)
                {
                    if (f.m_Input == kvalifPass)
                    {
                        kvalifHesloAkceptovane = true;
                        ret = true;
                    }
					else
						evberaMessageBox.Show("Nesprávne heslo","welnoZo - Oznam", 
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                f.Dispose();
            }
            return ret;
		}

        /// <summary>
        /// Once true it stays true for this instance. Nothing here resets it.
        /// </summary>
        public bool kvalifHesloAkceptovane = false;

		/// <summary>
		/// Created on first use by GetRegistry; other code should go through that method so that a
		/// single registry object is shared.
		/// </summary>
		public AgendaRegistry m_registry = null;

		private MainForm m_Form;
		/// <summary>
		/// Stays 0 until SetUser is called. -1 means every right is granted.
		/// </summary>
		private int m_User;
		/// <summary>
		/// 0 when no login-log row is set.
		/// </summary>
		private int m_loginLogRowID = 0;
		private MainDataSet.LoginLogRow m_loginLogRow = null;
		/// <summary>
		/// Built by GetBasicRight for the user in rightsCacheForUser. It is keyed by boxed int type
		/// IDs and by "type#param" strings, and its values are ReadEditFlag.
		/// </summary>
		private Hashtable basicRightsCache = null;
		/// <summary>
		/// Shared by all instances and built lazily by the static getters above.
		/// </summary>
		private static Hashtable RightTypeStringToID = null;
		private static Hashtable RightTypeIDToUserRight = null;
	}
}

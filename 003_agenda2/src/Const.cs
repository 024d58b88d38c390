/*
 * Holds the application's shared constants: web addresses, screen and grid codes, fixed counts,
 * database code values, property keys, display texts and several enums. Every member is const,
 * static or a nested enum, so the class needs no instance. A const value is copied into each
 * caller when that caller is compiled, so a change here reaches another assembly only after that
 * assembly is rebuilt. The few static fields are read at run time instead, and any code can
 * reassign them.
 */
using MainTools;

namespace agenda2
{
    public class Const
    {
        /// <summary>
        /// Does nothing; every member is reached through the type name.
        /// </summary>
        public Const()
        {
        }
        public const string WEB_MAIN_TITLE = "www.portal.example";
        public const string WEB_MAIN = "www.portal.example";
        public const string WEB_AGENDA = "agenda.portal.example";
        /// <summary>
        /// The scheme and a trailing slash are added here once, so the addresses built on it append
        /// a bare relative path with no leading slash; adding one would give a double slash.
        /// </summary>
        public const string WEB_AGENDA_COMPLETE = "http://" + WEB_AGENDA + "/";

        /// <summary>
        /// Being const concatenations, these strings are joined at compile time and hold the full
        /// address, not a live reference to WEB_AGENDA.
        /// </summary>
        public const string WEB_MANAGE = WEB_AGENDA_COMPLETE + "manage/";
        public const string WEB_PODKLADY = WEB_AGENDA_COMPLETE + "podklady/";

        public const string WEB_KVALIF_UPLOAD_TELVOTOR = "http://kvalifikovanost.telvotor.sk/";

        public const string WEB_CRASH_MDAC = WEB_AGENDA_COMPLETE + "index.php?file=faq_mdac.html";

        public const string WEB_AGENDA_WWW_EXPORT = "http://connect.cymeza.org/connect_agenda.php";
        /// <summary>
        /// Holds a {school_id} placeholder that must be replaced before use; as it stands it is a
        /// template, not a usable address.
        /// </summary>
        public const string WEB_AGENDA_WWW_EXPORT_VIEM_SKOLU = "http://{school_id}.cymeza.org/connect_agenda.php";

        public const string WEB_AGENDA_WWW_MATURITA_PREDMETY = "https://maturita.telvotor.sk/asc/upload.php";

        public const string WEB_POUKAZ = "http://www.poukazy.sk/";
        public const string WEB_KULTURA_REGISTRUJ = "https://www.kulturnepoukazy.sk/kp13/protokol2013.php";        
        /// <summary>
        /// Each _DEBUG address pairs with the production address above it, keeping the same path
        /// under a different host and scheme.
        /// </summary>
        public const string WEB_KULTURA_REGISTRUJ_DEBUG = "http://devserver.example/kp13/protokol2013.php";
        public const string WEB_KULTURA_ZISTI_STAV = "https://www.kulturnepoukazy.sk/kp13/stav2013.php";
        public const string WEB_KULTURA_ZISTI_STAV_DEBUG = "http://devserver.example/kp13/stav2013.php";
        public const string WEB_KULTURA_ZACIATOK = "https://www.kulturnepoukazy.sk/kp13/zaciatok.php";        
        public const string WEB_KULTURA_ZACIATOK_DEBUG = "http://devserver.example/kp13/zaciatok.php";
        public const string WEB_RESCUE_REGISTRUJ = "http://112.sk/aScAgenda/upload.php";

        public const string WEB_MATURITA_VYSLEDKY_REGISTRUJ = "http://www.poukazy.sk/maturita/registruj.php";
        public const string WEB_MATURITA_VYSLEDKY_PREVEZMI = "http://www.poukazy.sk/maturita/prevezmi.php";

        public const string WEB_RIS_PROXY = WEB_AGENDA_COMPLETE + "proxy/";
        public const string WEB_ISIC_AGENDA = "https://karty.cymeza.org/connect_agenda.php";

        public const string VERZIA_NEREGISTROVANEJ = "neregistrovanej verzii";
        public const string VERZIA_REGISTROVANEJ = "registrovanej verzii";
        public const string VERZIA_REGISTROVANU = "registrovanú verziu";

        #region staticke konstanty

        // typy zobrazeni
        public const int CONST_SHOWING_NOTHING = 0;
        /// <summary>
        /// Screen codes are not contiguous: 15 and 25 to 29 are not assigned here, so the codes
        /// can't serve as array indexes, and a count can't be taken from the highest value.
        /// </summary>
        public const int CONST_SHOWING_ZNAMKY = 1;
        public const int CONST_SHOWING_GRID = 2;
        public const int CONST_SHOWING_START = 3;
        public const int CONST_SHOWING_KALENDAR = 4;
        public const int CONST_SHOWING_KRUZKY = 5;
        public const int CONST_SHOWING_CINNOSTI = 6;
        public const int CONST_SHOWING_PRIMACKY = 7;
        public const int CONST_SHOWING_STAV_SKLADU_UCEBNIC = 8;

        public const int CONST_SHOWING_ZIAK_PREDMET_TRIEDA_UCITEL = 9;
        public const int CONST_SHOWING_ADMIN_KTO_CO_ROBIL = 10;
        public const int CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV = 11;
        public const int CONST_SHOWING_ZNAMKY_POCTY_PREHLAD = 12;

        public const int CONST_SHOWING_DOCHADZKA_ZIAKOV = 13;
        public const int CONST_SHOWING_PLATBY_STUDENTOV = 14;
        public const int CONST_SHOWING_PLAN_VZDELAVACI_DETAIL = 16;

        public const int CONST_SHOWING_REGISTER_ZIAKOV = 17;
        public const int CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV = 18;
        public const int CONST_SHOWING_REGISTER_UCITELOV = 19;
        public const int CONST_SHOWING_ZRIAD_REGISTER_UCITELOV = 20;

        public const int CONST_SHOWING_ETLACIVA_EXPORT_GRID = 21;
        public const int CONST_SHOWING_REPORTOVAC = 22;
        public const int CONST_SHOWING_PRIEMERY_ZIAKOV = 23;
        public const int CONST_SHOWING_PRAVA_UCITELOV = 24;

        public const int CONST_SHOWING_DOCHADZKA_UCITEL = 30;
        public const int CONST_SHOWING_DOCHADZKA_ZIAK = 31;

        // konstanty pocet znamok
        public const int VYSVED_POVINNE = 24;
        public const int VYSVED_PVOLIT = 6;
        public const int VYSVED_VOLIT = 4;
        /// <summary>
        /// The _PROPERTY counts are separate values from their plain counterparts (POVINNE is 24,
        /// PROPERTY_POVINNE is 50), so changing one leaves the other as it is.
        /// </summary>
        public const int VYSVED_PROPERTY_POVINNE = 50;
        public const int VYSVED_PROPERTY_PVOLIT = 16;
        public const int VYSVED_SKOLSKY = 18;
        public const int VYSVED_NAD_RAMEC = 42;

        public const int MATURITA_POCET_PREDMETOV = 5;
        public const int MATURITA_POCET_PREDMETOV_PROPERTY = 7;
        public const int MATURITA_POCET_DOBROVOLNYCH_PREDMETOV = 2;
        public const int MATURITA_POCET_DOBROVOLNYCH_PREDMETOV_PROPERTY = 3;
        /// <summary>
        /// 10 equals MATURITA_POCET_PREDMETOV_PROPERTY plus
        /// MATURITA_POCET_DOBROVOLNYCH_PREDMETOV_PROPERTY (7 + 3), but it is a literal, so a change
        /// to either addend does not carry over to it.
        /// </summary>
        public const int MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY = 10;


        public const int MATURITA_POCET_HODNOTENI_PREDMETU = 4;

        public const int KOMISIA_SUVISIACE_PREDMETY = 30;
        public const int KOMISIA_SKUSAJUCI_MAX_POCET = 15;
        public const int KOMISIA_ZAVER_ABSOL_CLENOVIA_MAX_POCET = 6;

        public const int SKUPINA_HODNOTITELIA_MAX_POCET = 7;

        public const int PRIMACKY_KRITERIA = 30;
        public const int PRIMACKY_DEFAULT_VAHA = 100;
        public const int PRIMACKY_TERMINY = 3;

        // grid
        public const int CONST_GRID_NONE = 0;
        /// <summary>
        /// Grid codes run from 1 to 66 with gaps (32 and 54 are not assigned), and CONST_GRID_NONE
        /// holds 0; a new code needs a value not already taken, because the compiler does not check
        /// plain ints for duplicates.
        /// </summary>
        public const int CONST_GRID_STUDENT = 1;
        public const int CONST_GRID_TRIEDY = 2;
        public const int CONST_GRID_VYSVEDCENIA = 3;
        public const int CONST_GRID_MATURITA = 4;
        public const int CONST_GRID_KNIZNICA = 5;
        public const int CONST_GRID_PRIJIMACKY = 6;
        public const int CONST_GRID_DOCHADZKA = 7;
        public const int CONST_GRID_STUDENTI_KARTY = 8;
        public const int CONST_GRID_PREDMET = 9;
        public const int CONST_GRID_STAT = 10;
        public const int CONST_GRID_TITUL = 11;
        public const int CONST_GRID_INVENTAR = 12;
        public const int CONST_GRID_NARODNOST = 13;
        public const int CONST_GRID_KRUZOK = 14;
        public const int CONST_GRID_INVENTAR_TYP = 15;
        public const int CONST_GRID_VSEOB = 16;
        public const int CONST_GRID_POHLAVIE = 17;
        public const int CONST_GRID_KRAJ = 18;
        public const int CONST_GRID_OKRES = 19;
        public const int CONST_GRID_PARTNER = 20;
        public const int CONST_GRID_UCEBNA = 21;
        public const int CONST_GRID_UCITEL = 22;
        public const int CONST_GRID_PRIJIMACIE_SKUSKY = 23;
        public const int CONST_GRID_CINNOST = 24;
        public const int CONST_GRID_ODBOR = 25;
        public const int CONST_GRID_ARCHIV = 26;
        public const int CONST_GRID_KOMISIA = 27;
        public const int CONST_GRID_SKOLY = 28;
        public const int CONST_GRID_ZAMESTNANEC_TYP = 29;
        public const int CONST_GRID_UCEBNICA_TYP = 30;
        public const int CONST_GRID_SKLAD_UCEBNIC = 31;

        public const int CONST_GRID_ZRIAD_SKOLA = 33;
        public const int CONST_GRID_ZRIAD_KRUZOK = 34;
        public const int CONST_GRID_ZRIAD_ODBOR = 35;
        public const int CONST_GRID_ZRIAD_UCEBNA = 36;

        public const int CONST_GRID_BUDOVA = 37;

        public const int CONST_GRID_ZRIAD_ROCNIK_STATISTIKA = 38;

        public const int CONST_GRID_TERMINAL = 39;

        public const int CONST_GRID_ZRIAD_UCITEL = 40;
        public const int CONST_GRID_ZRIAD_OBEC = 41;
        public const int CONST_GRID_ZRIAD_UCEBNY_PLAN = 42;
        public const int CONST_GRID_MATURITNA_SKUPINA = 43;
        public const int CONST_GRID_ZRIAD_STUDENT = 44;
        public const int CONST_GRID_ABSOLVENTSKA_SKUSKA = 45;
        public const int CONST_GRID_ZAVERECNA_SKUSKA = 46;

        public const int CONST_GRID_URAZ = 47;

        public const int CONST_GRID_PLATBA = 48;

        public const int CONST_GRID_PREHLAD_POCTU_ZIAKOV = 49;

        public const int CONST_GRID_KOMISIA_ZAVER = 50;
        public const int CONST_GRID_KOMISIA_ABSOL = 51;

        public const int CONST_GRID_MATURITNY_ROZVRH = 52;

        public const int CONST_GRID_PLAN_VZDELAVACI = 53;

        public const int CONST_GRID_UCEBNE_OSNOVY = 55;

        public const int CONST_GRID_KOMISIONALNA_SKUSKA = 56;
        public const int CONST_GRID_KOMISIA_KOMISIONALNA_SKUSKA = 57;
        public const int CONST_GRID_SKOLENIE = 58;
        public const int CONST_GRID_TEMATICKY_CELOK = 59;
        public const int CONST_GRID_VCELICKA = 60;
        public const int CONST_GRID_SKOLENIE_UCITEL = 61;
        public const int CONST_GRID_KNIZNICA_TYP = 62;
        public const int CONST_GRID_SKUPINA = 63;
        public const int CONST_GRID_DOVOD_PRERUSENIA = 64;
        public const int CONST_GRID_ODDELENIE = 65;
        public const int CONST_GRID_VYSETRENIE = 66;

        // konstanty
        public const string CONST_TYPZIAKA_VSETCI = "Všetci žiaci";
        /// <summary>
        /// If a selection is matched against these display texts, the match is on the exact
        /// spelling, diacritics included, so rewording a text changes what matches.
        /// </summary>
        public const string CONST_TYPZIAKA_NORMALNY = "Žiaci školy";
        public const string CONST_TYPZIAKA_EXTERNY = "Externí žiaci";
        public const string CONST_TYPZIAKA_PRIMACKOVY = "Prijímačkoví žiaci";
        public const string CONST_TYPZIAKA_KRUZKOVY = "Krúžkoví žiaci";
        public const string CONST_TYPZIAKA_MATURANT = "Maturanti";

        public const string CONST_TYPPRIJIMACKY_UNDEF = "Nezvolený typ prijímacej skúšky";

        // Konstanty - hlasky
        public const string MSG_CHYBA = "Contoso Agenda - Chybové hlásenie";
        public const string MSG_OZNAM = "Contoso Agenda - Oznam";
        public const string MSG_OTAZKA = "Contoso Agenda - Otázka";

        public const string MSG_CHYBA_V_DATABAZE = "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.";

        // Konstanty
        public const string TYP_SKOLY_ZAKLADNA = "1";
        /// <summary>
        /// School types are strings, not ints, so comparing them with a number needs a conversion,
        /// and ordinal string ordering puts "10" to "13" before "2".
        /// </summary>
        public const string TYP_SKOLY_GYMNAZIUM = "2";
        public const string TYP_SKOLY_POSKYTOVATEL = "3";
        public const string TYP_SKOLY_ZRIADOVATEL_STARY = "4";
        public const string TYP_SKOLY_ZAKLADNA_UMELECKA = "5";
        public const string TYP_SKOLY_MATERSKA = "6";
        public const string TYP_SKOLY_STREDNA_UMELECKA = "7";
        public const string TYP_SKOLY_ZRIADOVATEL_NOVY = "8";
        public const string TYP_SKOLY_FARNOST = "9";
        public const string TYP_SKOLY_FIRMA = "10";
        public const string TYP_SKOLY_SPECIALNA_ZAKLADNA = "11";
        public const string TYP_SKOLY_JAZYKOVA = "12"; 
        public const string TYP_SKOLY_PRAKTICKA_SKOLA = "13"; 

        /// <summary>
        /// Founder types start at 1; 0 is not named, so a default int field matches none of them.
        /// </summary>
        public const int TYP_ZRIADOVATELA_STATNY = 1;
        public const int TYP_ZRIADOVATELA_SUKROMNY = 2;
        public const int TYP_ZRIADOVATELA_CIRKEVNY = 3;

        public const int FIRMA_TYP_FIRMA = 1;
        public const int FIRMA_TYP_LEKAR_PORADNA = 2;
        public const int FIRMA_TYP_INTERNAT = 3;
        // 0 - neurceny typ

        /// <summary>
        /// Hodnoty stlpca p_pohlavie.
        /// </summary>
        public enum POHLAVIE
        {
            /// <summary>
            /// No member has the value 0, so default(POHLAVIE) is not a named member and
            /// Enum.IsDefined returns false for it.
            /// </summary>
            MUZ = 1,
            ZENA = 2
        }

        public enum KRAJ
        {
            /// <summary>
            /// NEZADANY is 0, so a KRAJ that was never assigned reads as this member.
            /// </summary>
            NEZADANY = 0,
            ZAPAD = 1,
            STRED = 2,
            VYCHOD = 3
        }


        public enum UCITEL_PLNY_UVAZOK
        {
            /// <summary>
            /// CIASTOCNY is 0 and is therefore also the default of an unassigned
            /// UCITEL_PLNY_UVAZOK; there is no separate not-set value.
            /// </summary>
            CIASTOCNY = 0,
            PLNY = 1,
            DOHODA = 2,
            EXTERNY = 3
        }

        public enum UCEBNA_VYUZITIE
        {
            ZIADNE = 0,
            ZIAKMI_SKOLY = 1,
            INE_VYUZITIE = 2,
            NEVYUZITE = 3
        }

        public enum TEORIA_PRAX
        {
            TEORIA = 0,
            PRAX = 1,
            KLINICKA_PRAX = 2,
            PRIPRAVA = 3
        }


        public enum ZUS_STUPEN
        {
            /// <summary>
            /// Names that differ only in a suffix are distinct values (I_ZAKLADNE_2008 is 1,
            /// I_ZAKLADNE_1_2009 is 7, I_ZAKLADNE_2_2009 is 8), so one can't be derived from
            /// another by arithmetic on the number.
            /// </summary>
            NENASTAVENY = 0,
            I_ZAKLADNE_2008 = 1,
            II_ZAKLADNE = 2,
            I_ROZSIRENE_2008 = 3,
            II_ROZSIRENE = 4,
            PRIPRAVNE = 5,
            SPD = 6,
            I_ZAKLADNE_1_2009 = 7,
            I_ZAKLADNE_2_2009 = 8,
            I_ROZSIRENE_1_2009 = 9,
            I_ROZSIRENE_2_2009 = 10,
            SKRATENE = 11,
            PRIPRAVNE_II = 12
        }

        public enum ODOSLAT_STAT
        {
            /// <summary>
            /// NIC is 0, the default of an unassigned ODOSLAT_STAT; the other members run from 1 to
            /// 19 without gaps, so the next free value is 20.
            /// </summary>
            NIC = 0,
            VZDELAVACIE_POUKAZY = 1,
            CINNOSTI_UCITELOV = 2,
            KVALIFIKOVANOST_2005 = 3,
            MATURITNE_VYSLEDKY = 4,
            MATURITA_SPU = 5,
            SOCIALNA_POISTOVNA = 6,
            MATURITA_SPU_PREDMETY = 7,
            KULTURNE_POUKAZY_REGISTRACIA = 8,
            KULTURNE_POUKAZY_PRIJATIE_CISEL = 9,
            MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE = 10,
            MATURITA_ODBER_VYSLEDKOV_ODBER = 11,
            UIPS_VYKAZ = 12,
            KVALIFIKOVANOST_2009 = 13,
            ZRIADOVATEL_DATA = 14,
            RESCUE_CISLA = 15,
            RIS_SYNCHRONIZACIA = 16,
            RIS_ZAMESTNANCI = 17,
            RIS_ZBER_AUGUST_2013 = 18,
            CESTOVNE = 19

        }



        /// <summary>
        /// These three int codes pair with the three *_STRING texts below by name only; nothing
        /// here links a code to its text, so adding a type means adding both.
        /// </summary>
        public const int TYP_UDALOSTI_ZNAMKA = 1;
        public const int TYP_UDALOSTI_BODY = 2;
        public const int TYP_UDALOSTI_PERCENTA = 3;

        public const string TYP_UDALOSTI_ZNAMKA_STRING = "Známky";
        public const string TYP_UDALOSTI_BODY_STRING = "Body";
        public const string TYP_UDALOSTI_PERCENTA_STRING = "Percentá";

        /// <summary>
        /// MATURITA_TYP values run from 0 to 15 without gaps; MATURITA_TYP_INY is 0, so it also
        /// matches an int that was never set.
        /// </summary>
        public const int MATURITA_TYP_INY = 0;
        public const int MATURITA_TYP_SLOVENSKY_JAZYK = 1;
        public const int MATURITA_TYP_MATEMATIKA = 2;

        public const int MATURITA_TYP_ANG = 3;
        public const int MATURITA_TYP_NEM = 4;
        public const int MATURITA_TYP_RUS = 5;
        public const int MATURITA_TYP_FRA = 6;
        public const int MATURITA_TYP_SPA = 7;

        public const int MATURITA_TYP_PCOZ = 8;
        public const int MATURITA_TYP_TCOZ = 9;

        public const int MATURITA_TYP_PRIRODOVEDNY = 10;
        public const int MATURITA_TYP_CUDZI_JAZYK = 11;

        public const int MATURITA_TYP_TAL = 12;
        public const int MATURITA_TYP_MAD = 13;
        public const int MATURITA_TYP_UKR = 14;

        public const int MATURITA_TYP_SJSL = 15; // slovenský jazyk a slovenská literatúra
 


        // id typov prechodu zo ZS na stredne skolstvo -> pre vyber do katalogu
        public const int TYP_PROSPECHU_ZS_2008 = 1;
        /// <summary>
        /// TYP_PROSPECHU_* codes run from 1 to 23 without gaps.
        /// </summary>
        public const int TYP_PROSPECHU_SS = 2;
        public const int TYP_PROSPECHU_ZUS_2008 = 3;
        public const int TYP_PROSPECHU_MS = 4;
        public const int TYP_PROSPECHU_INY = 5;
        public const int TYP_PROSPECHU_ZS_1ROCNIK = 6;
        public const int TYP_PROSPECHU_SUS = 7;
        public const int TYP_PROSPECHU_ZS_0ROCNIK = 8;
        public const int TYP_PROSPECHU_NADSTAVBA = 9;
        public const int TYP_PROSPECHU_ZUS_BEZ_HP_2008 = 10;
        public const int TYP_PROSPECHU_ZS_KLASIF_2009 = 11;
        public const int TYP_PROSPECHU_ZS_SLOVNE_24_2009 = 12;
        public const int TYP_PROSPECHU_ZS_KLASIF_01_2009 = 13;
        public const int TYP_PROSPECHU_ZS_SLOVNE_01_2009 = 14;
        public const int TYP_PROSPECHU_ZUS_2009 = 15;
        public const int TYP_PROSPECHU_ZS_KOMBIN_01_2009 = 16;
        public const int TYP_PROSPECHU_ZS_KOMBIN_24_2009 = 17;
        public const int TYP_PROSPECHU_ZUS_BEZ_HP_2009 = 18;
        public const int TYP_PROSPECHU_MS_PSD = 19;
        public const int TYP_PROSPECHU_SZS_KOMBIN_04_2011 = 20;
        public const int TYP_PROSPECHU_ZS_KOMBIN_14_2011 = 21;
        public const int TYP_PROSPECHU_INDIVIDUAL = 22;
        public const int TYP_PROSPECHU_CUDZINEC = 23;

        // typy prospechu (TypProspechu.ID, Trieda.p_typprospech), ktore vyberaju GetTypProspechu a vysvedcenie
        public const int TypProspechu_1_DoRocnikaMaturita = 1;
        /// <summary>
        /// These share the int range of the TYP_PROSPECHU_* codes above under different names (3 is
        /// TYP_PROSPECHU_ZUS_2008 there and TypProspechu_3_Zakladna here); both sets are plain int,
        /// so the compiler can't catch one set used where the other is meant.
        /// </summary>
        public const int TypProspechu_2_DoRocnikaGymnAzPaSOS = 2;
        public const int TypProspechu_3_Zakladna = 3;
        public const int TypProspechu_11_2008_DoRocnikaMaturita = 11;
        public const int TypProspechu_15_2008_Zakladna = 15;
        public const int TypProspechu_18_2008_AbsolutoriumUmelecke_2_5 = 18;

        /// <summary>
        /// Typy prospechu, ktore vykaz (prihlasPredmetyTELVOTOR) porovnava menom. Trieda, ktora ma
        /// vychovu a nie vyucovanie (materska skola), nema vyucovaci jazyk (kod 99); ine meno sa v
        /// zdrojoch nenachadza.
        /// </summary>
        public enum TypProspechu {
            /// <summary>
            /// The value comes from TYP_PROSPECHU_MS, so it equals 4 and casting 4 to TypProspechu
            /// gives this member; changing that constant changes the enum along with it.
            /// </summary>
            TyjSeucnymsVychBezKomp = TYP_PROSPECHU_MS
        }

        /// <summary>
        /// Hodnoty stlpca Vysetrenie.p_druh (texty v DataManag.VysetrenieDruhText).
        /// </summary>
        public enum VYSETRENIE_DRUH
        {
            /// <summary>
            /// INE is 0 and is therefore the default of an unassigned VYSETRENIE_DRUH.
            /// </summary>
            INE = 0,
            PSYCHOLOGICKE = 1,
            SPECIALNO_PEDAGOGICKE = 2
        }


        public const int TRIEDOSKUPINA_TRIEDA = 1;
        public const int TRIEDOSKUPINA_SKUPINA = 2;


        // Konstanty - hodnota v DB
        public static int PREDMET_SPRAVANIE_ID = 1;
        /// <summary>
        /// Unlike the const members, these PREDMET_* values are static fields, so any code can
        /// reassign them at run time; readers see the current value, not a compiled-in copy.
        /// </summary>
        public static int PREDMET_HLAVNY_ID = 2;
        public static int PREDMET_OBLIGATNY_ID = 3;
        public static int PREDMET_TRIEDNICKA_HODINA_ID = 5;

        public static string PREDMET_HLAVNY_MENO = "Hlavný predmet";
        public static string PREDMET_OBLIGATNY_MENO = "Obligátny nástroj";

        public static string PREDMET_HLAVNY_SKRATKA = "HP";
        public static string PREDMET_OBLIGATNY_SKRATKA = "ON";


        /// <summary>
        /// Also a static field, so it can be changed at run time like the PREDMET_* fields above.
        /// </summary>
        public static int STUDENT_PREDMET_NEMA = 0;

        /// <summary>
        /// "P" is a prefix of "PV" and "PVD", so telling these abbreviations apart needs an exact
        /// comparison, not a StartsWith test.
        /// </summary>
        public const string PROSPECH_SKRATKA_PROSPEL_S_VYZNAMENANIM = "PV";
        public const string PROSPECH_SKRATKA_PROSPEL_VELMI_DOBRE = "PVD";
        public const string PROSPECH_SKRATKA_PROSPEL = "P";
        public const string PROSPECH_SKRATKA_NEPROSPEL = "N";

        /// <summary>
        /// Each constant's string is the key text itself; renaming the constant is harmless, but
        /// editing the string changes the key, so values kept under the old text are no longer
        /// found through it.
        /// </summary>
        public const string PROPERTY_VYSVEDCENIE_EXTRA = "VysvedcenieExtra";
        public const string PROPERTY_MATURITA_EXTRA = "MaturitaExtra";
        public const string PROPERTY_PLAN_VZDELAVACI_STUDENT = "PlanVzdelavaciStudent";
        public const string PROPERTY_STUPEN_VZDELANIA = "StupenVzdelania";
        public const string PROPERTY_UCEBNY_PLAN = "UcebnyPlan";
        public const string PROPERTY_VSEOBECNY_LEKAR = "VseobecnyLekar";
        public const string PROPERTY_PORTALVS_XML = "PortalVS";
        public const string PROPERTY_TYP_PROSPECHU = "TypProspechu";
        public const string PROPERTY_SKUSKA_JEDNOTLIVY_PREDMET = "JednotlivyPredmet";
        public const string PROPERTY_PROSPECH_NATVRDO_1 = "CelkoveHodnotenie1";
        public const string PROPERTY_PROSPECH_NATVRDO_2 = "CelkoveHodnotenie2";

        /// <summary>
        /// These key strings differ from their constant names ("Risk", "Riss"), so when tracing
        /// where a key is read, search for the string as well as the name.
        /// </summary>
        public const string PROPERTY_UCITEL_RIS_LOGIN = "RisLogin";
        public const string PROPERTY_UCITEL_RIS_HESLO = "Risk";
        public const string PROPERTY_UCITEL_RIS_KOD_SKOLY = "Riss";
        public const string PROPERTY_OBJEKT_TEMP_PROPERTIES = "Props";



        public const string RIS_CALL_TYPE_ZOZNAM_UCITELOV = "UC-RegZam-B2B-011";
        /// <summary>
        /// "OK" and "OLD" share their first letter, so these response codes need an exact
        /// comparison, not a prefix test.
        /// </summary>
        public const string RIS_RESPONSE_OK = "OK";
        public const string RIS_RESPONSE_OLD = "OLD";
        /// <summary>
        /// VYSLEDKY_TLAC_DEFAULT is the literal text "default", not an empty or null value.
        /// </summary>
        public const string VYSLEDKY_TLAC_DEFAULT = "default";
        public const string VYSLEDKY_TLAC_KRATKE = "kratke";
        public const string VYSLEDKY_TLAC_VYSLEDKY = "vysledky";
        public const string VYSLEDKY_TLAC_KOMPLET = "komplet";


        // dochadzka
        public static int[] mesiace = new int[] { 9, 10, 11, 12, 1, 2, 3, 4, 5, 6 };
        /// <summary>
        /// The public static array mesiace above holds ten entries, 9 to 12 and then 1 to 6, that
        /// any caller can overwrite. The DOCHADZKA_* values here are reused as the TYP_* codes
        /// below, so changing one also changes its TYP_* counterpart.
        /// </summary>
        public const int DOCHADZKA_DEN = 1;
        public const int DOCHADZKA_TYZDEN = 7;
        public const int DOCHADZKA_MESIAC = 30;
        public const int DOCHADZKA_POLROK = 150;

        // typ zobrazenej dochadzky (controlDochadzkaDatumPredmet.Typ, stlpec Dochadzka.Typ) - rovnake cisla ako DOCHADZKA_*
        public const int TYP_HODINA = DOCHADZKA_DEN;
        public const int TYP_TYZDEN = DOCHADZKA_TYZDEN;
        public const int TYP_MESIAC = DOCHADZKA_MESIAC;
        public const int TYP_POLROK = DOCHADZKA_POLROK;

        public const int KRUZOK_POLROK_NAVSTEVUJE = 1;
        public const int KRUZOK_POLROK_NENAVSTEVUJE = 2;

        /// <summary>
        /// A double, so 30.126 is held as the nearest binary value; results computed with it need
        /// rounding before they are displayed or compared.
        /// </summary>
        public const double KURZ_EURO = 30.126;

        public const int KATALOG_MAX_ROKOV = 6;
        public const int KATALOG_MAX_ROCNIKOV = 9;
        public const int KATALOG_MAX_PREDMETOV = 38;

        public const int KVALIF_C_POCET_PREDMETOV = 10;

        public const int CISLO_CIPU_DLZKA_DB = 200;
        
        public const string PRINTLOG_POPIS_IDTLACIVO_POLROK1 = "Polročné vysvedčenie";
        public const string PRINTLOG_POPIS_IDTLACIVO_POLROK2 = "Koncoročné vysvedčenie";
        public const string PRINTLOG_POPIS_IDTLACIVO_MATURITNE_VYSVEDCENIE = "Vysvedčenie o maturitnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_MATURITNY_DODATOK = "Dodatok k vysvedčeniu o maturitnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_MATURITA_VYUCNY_LIST = "Výučný list po maturitnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_MATURITNY_PROTOKOL = "Protokol o maturitnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ZAVERECNE_VYSVEDCENIE = "Vysvedčenie o záverečnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ZAVERECNA_SKUSKA_DODATOK = "Dodatok k vysvedčeniu o záverečnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ZAVERECNA_SKUSKA_VYUCNY_LIST = "Výučný list po záverečnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ZAVERECNA_SKUSKA_OSVEDCENIE = "Osvedčenie ku záverečnej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ABSOLVENTSKE_VYSVEDCENIE = "Vysvedčenie o absolventskej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ABSOLVENTSKY_DODATOK = "Dodatok k vysvedčeniu o absolventskej skúške";
        public const string PRINTLOG_POPIS_IDTLACIVO_ABSOLVENTSKY_DIPLOM = "Absolventský diplom";
        public const string PRINTLOG_POPIS_IDTLACIVO_ABSOLVENTSKY_PROTOKOL = "Protokol o absolventskej skúške";

        public const string QUICKRIS_KOD = "QuickRISKod";

        /// <summary>
        /// Druhy parameter Tools.ReadPFile pre ciselnik maturita_nahrada.txt. Jeho povodna hodnota
        /// v kode nie je; ReadPFile ho nepouziva.
        /// </summary>
        public const int P_ENcoding = 0;

        #endregion
    }
}

/*
 * Defines, inside the DataDef constructor, every table and column the program can show on printed
 * forms and grids, along with the fixed code/label lists behind its combo boxes. Data moves in one
 * direction. Literal arrays fill m_PohladyNames and the CB* option fields, m_Form is stored and
 * InitComboDefs is called. Then the ColumnDef entries for each table are appended to one
 * ArrayList; some are written out by hand and others come from loops over numbered slots,
 * TlacivaSuce print-form types or the ZUS_stlpce_polia suffixes. That list becomes the array
 * m_ColumnNamesDef and is also grouped per table name into TableColumnDef objects held in
 * m_ColumnNamesHash. The order of the appends is the only thing that fixes each table's column
 * order.
 */
using System;
using System.Collections.Generic;

namespace agenda2
{
    // Zadefinovanie vsetkych tabuliek v databaze. Je to kvoli tlacivam - nemame cas na editor tlacsvov a preto nemozeme zobrazit
    // zdroj jednotlivych udajov. Ak chceme na tlacive zobrazit polozky v databaze, musime ich tu zadefinovat. Zadefinovane
    // su miska stlpce, typy stlpcov, aj stlpce, ktore nemaju byt kopirovane alebo prezentovane.

    #region DataDef

    public partial class DataDef
    {
        /// <summary>
        /// Builds the whole column catalogue in one pass. It fills the fixed option lists first,
        /// then appends every table's ColumnDef entries to a single list, copies that list into
        /// m_ColumnNamesDef and groups it by table name into m_ColumnNamesHash. InitCustomTableDefs
        /// runs last, after both structures exist.
        /// </summary>
        public DataDef(MainForm aForm)
        {
            // Each row has five fields: a .gxl layout file name (empty where the view has no
            // layout file), the table name, the key column, the caption shown to the user, and an
            // extra key list. The extra field is filled only for Primacky and KomisionalnaSkuska.
            // There it holds column names separated by '#' and ends with a comma, e.g.
            // "StudentID#PredmetID#polrok,". The table name "Student" appears twice, once for
            // Student_zoznam.gxl and once for Student_karty.gxl, so a lookup by table name alone
            // can match more than one row. StavSkladuUcebnic and PrehladPoctuZiakov have an empty
            // key column.
            m_PohladyNames = new string[,] 
            {
                { "Budova.gxl",                        "Budova",                  "BudovaID",                "Budova",                                       ""},      //#
                { "Dochadzka.gxl",                     "Dochadzka",               "StudentID",               "Študent",                                      ""},      //#
                { "",                                  "DochadzkaMesiac",         "StudentID",               "Dochádzka po mesiacoch",                       ""},      //#
                { "",                                  "DochadzkaTyzden",         "StudentID",               "Dochádzka po týždňoch",                        ""},      //#
                { "Firma.gxl",                         "Firma",                   "FirmaID",                 "Partner Firma Poradňa",                        ""},      //#
                { "Inventar.gxl",                      "Inventar",                "InventarID",              "Inventár",                                     ""},      //#
                { "InventarTyp.gxl",                   "InventarTyp",             "InventarTypID",           "Typ inventáru",                                ""},      //#
                { "Kniznica.gxl",                      "Kniznica",                "KniznicaID",              "Knižnica",                                     ""},      //#
                { "KniznicaTyp.gxl",                   "KniznicaTyp",             "KniznicaTypID",           "Typ knižnice",                                 ""},      //#
                { "Kraj.gxl",                          "Kraj",                    "KrajID",                  "Kraj",                                         ""},      //#
                { "Maturita.gxl",                      "Maturita",                "StudentID",               "Študent",                                      ""},      //#
                { "Narodnost.gxl",                     "Narodnost",               "NarodnostID",             "Národnosť",                                    ""},      //#
                { "Kruzok.gxl",                        "Kruzok",                  "KruzokID",                "Krúžok",                                       ""},      //#
                { "",                                  "KruzokStudent",           "KruzokID",                "Krúžok",                                       ""},      //#
                { "Vseob.gxl",                         "Vseob",                   "VseobID",                 "Všeobecné",                                    ""},      //#
                { "Okres.gxl",                         "Okres",                   "OkresID",                 "Okres",                                        ""},      //#
                { "Pohlavie.gxl",                      "Pohlavie",                "PohlavieID",              "Pohlavie",                                     ""},      //#
                { "Predmet.gxl",                       "Predmet",                 "PredmetID",               "Predmet",                                      ""},      //#
                { "PrimacieSkusky.gxl",                "PrimacieSkusky",          "PrimacieSkuskyID",        "Prijímacie skúšky",                            ""},      //#
                { "PrimackyVysledok.gxl",              "PrimackyVysledok",        "VysledokID",              "Výsledky prímacích skúšok",                    ""},      //#
                { "Primacky.gxl",                      "Primacky",                "StudentID",               "Študent",                                      "StudentID#PrimacieSkuskyID,"},  //#
                { "Stat.gxl",                          "Stat",                    "StatID",                  "Štát",                                         ""},      //#
                { "Odbor.gxl",                         "Odbor",                   "OdborID",                 "Odbor a zameranie",                            ""},      //#
                { "Oddelenie.gxl",                     "Oddelenie",               "OddelenieID",             "Oddelenie",                                    ""},      //#
                { "Student_zoznam.gxl",                "Student",                 "StudentID",               "Študent",                                      ""},      //#
                { "Student_karty.gxl",                 "Student",                 "StudentID",               "Študent",                                      ""},      //#
                { "Titul.gxl",                         "Titul",                   "TitulID",                 "Titul",                                        ""},      //#
                { "Trieda_zoznam.gxl",                 "Trieda",                  "TriedaID",                "Trieda",                                       ""},      //#
                { "Ucebna.gxl",                        "Ucebna",                  "UcebnaID",                "Učebňa",                                       ""},      //#
                { "Ucitel.gxl",                        "Ucitel",                  "UcitelID",                "Učiteľ",                                       ""},      //#
                { "Vysvedcenie.gxl",                   "Vysvedcenie",             "StudentID",               "Študent",                                      ""},      //#
                { "Znamky.gxl",                        "Znamky",                  "StudentID",               "Študent",                                      ""},      //#
                { "Cinnost.gxl",                       "Cinnost",                 "CinnostID",               "Činnosť",                                      ""},      //#
                { "",                                  "Cinnost_ucitel",          "CinnostID",               "Činnosť učiteľa",                              ""},      //#
                { "PrintLog.gxl",                      "PrintLog",                "PrintID",                 "Archív",                                       ""},      //#
                { "Komisia.gxl",                       "Komisia",                 "KomisiaID",               "Maturitná komisia",                            ""},      //#
                { "KomisiaZaverAbsol.gxl",             "KomisiaZaverAbsol",       "KomisiaID",               "Komisia skúšky",                               ""},      //#
                { "Skoly.gxl",                         "Skoly",                   "SkolaID",                 "Školy",                                        ""},      //#
                { "ZamestnanecTyp.gxl",                "ZamestnanecTyp",          "ZamestnanecTypID",        "Typ zamestnanca",                              ""},      //#
                { "UcebnicaTyp.gxl",                   "UcebnicaTyp",             "UcebnicaTypID",           "Typ učebnice",                                 ""},      //#
                { "SkladUcebnic.gxl",                  "SkladUcebnic",            "SkladUcebnicID",          "Sklad učebníc",                                ""},      //#
                { "",                                  "StavSkladuUcebnic",       "",                        "Stav skladu učebníc",                          ""},      //#
                { "",                                  "Prichod",                 "StudentID",               "Príchod",                                      ""},      //#
                { "MaturitnyRozvrh.gxl",               "MaturitnyRozvrh",         "StudentID",               "Študent",                                      ""},      //#
                { "",                                  "MaturitnePredmetyVysledky",         "StudentID",    "Študent",                                      ""},      //#
                { "",                                  "MaturitnePredmetyVysledkyBezUrovne","StudentID",    "Študent",                                      ""},      //#
                { "MaturitnaSkupina.gxl",              "MaturitnaSkupina",         "MaturitnaSkupinaID",     "Maturitná skupina",                            ""},      //#
                { "ZriadSkola.gxl",                    "ZriadSkola",              "ZriadSkolaID",            "Škola",                                        ""},      //#
                { "ZriadKruzok.gxl",                   "ZriadKruzok",             "ZriadKruzokID",           "Krúžok",                                       ""},      //#
                { "ZriadObec.gxl",                     "ZriadObec",               "ZriadObecID",             "Obec",                                         ""},      //#
                { "ZriadOdbor.gxl",                    "ZriadOdbor",              "ZriadOdborID",            "Odbor",                                        ""},      //#
                { "ZriadRocnikStatistika.gxl",         "ZriadRocnikStatistika",   "ZriadRocnikStatistikaID", "Prospech a dochádzka",                         ""},      //#
                { "ZriadStudent.gxl",                  "ZriadStudent",            "ZriadStudentID",          "Študent",                                      ""},      //#
                { "ZriadUcebna.gxl",                   "ZriadUcebna",             "ZriadUcebnaID",           "Učebňa",                                       ""},      //#
                { "ZriadUcebnyPlan.gxl",               "ZriadUcebnyPlan",         "ZriadUcebnyPlanID",       "Učebný plán",                                  ""},      //#
                { "ZriadUcitel.gxl",                   "ZriadUcitel",             "ZriadUcitelID",           "Učiteľ",                                       ""},      //#
                { "Terminal.gxl",                      "Terminal",                "TerminalID",              "Terminál",                                     ""},      //#
                { "AbsolventskaSkuska.gxl",            "AbsolventskaSkuska",      "StudentID",               "Študent",                                      ""},      //#
                { "ZaverecnaSkuska.gxl",               "ZaverecnaSkuska",         "StudentID",               "Študent",                                      ""},      //#
                { "KomisionalnaSkuska.gxl",            "KomisionalnaSkuska",      "StudentID",               "Študent",                                      "StudentID#PredmetID#polrok,"},  //#
                { "Uraz.gxl",                          "Uraz",                    "UrazID",                  "Drobný úraz",                                  ""},      //#
                { "Vysetrenie.gxl",                    "Vysetrenie",              "VysetrenieID",            "Vyšetrenie",                                   ""},      //#
                { "Platba.gxl",                        "Platba",                  "PlatbaID",                "Platba",                                       ""},      //#
                { "PrehladPoctuZiakov.gxl",            "PrehladPoctuZiakov",      "",                        "Prehľad počtu žiakov",                         ""},      //#
                { "PlanVzdelavaci.gxl",                "PlanVzdelavaci",          "PlanVzdelavaciID",        "Vzdelávací plán",                              ""},      //#
                { "UcebneOsnovy.gxl",                  "UcebneOsnovy",            "UcebneOsnovyID",          "Učebné osnovy",                                ""},      //#
                { "Skolenie.gxl",                      "Skolenie",                "SkolenieID",              "Školenia a kredity",                           ""},      //#
                { "SkolenieUcitel.gxl",                "SkolenieUcitel",          "SkolenieUcitelID",        "Kredity učiteľov",                             ""},      //#
                { "TematickyCelok.gxl",                "TematickyCelok",          "TematickyCelokID",        "Tematické celky",                              ""},      //#
                { "Vcelicka.gxl",                      "Vcelicka",                "VcelickaID",              "Včelička",                                     ""},      //#
                { "Skupina.gxl",                       "Skupina",                 "SkupinaID",               "Skupina",                                      ""},      //#
                { "DovodPrerusenia.gxl",               "DovodPrerusenia",         "DovodPreruseniaID",       "Dôvod prerušenia",                             ""},      //#
                { "ZakonnyZastupca.gxl",               "ZakonnyZastupca",         "ZakonnyZastupcaID",       "Zákonný zástupca",                             ""},      //#
            };

            // Provider categories as code/label pairs. The single-letter code in the first field
            // is the value kept, and the long legal description is only the label. The Student
            // column p_TypUplatnuje is a String10, so any new code must stay within 10 characters.
            CBTypyUplatnuje = new CBTypStr[]
            {
                new CBTypStr("A", "Materská škola § 28 zákona č. 245/2008 Z.z"),
                new CBTypStr("B", "Materská škola pre deti so špeciálnymi výchovno-vzdelávacími potrebami § 95 ods. 1 písm. a) a § 104 ods. 1 písm. a) zákona č. 245/2008 Z.z."),
                new CBTypStr("C", "Základná škola § 29 zákona č. 245/2008 Z.z."),
                new CBTypStr("D", "Základná škola pre žiakov so špeciálnymi výchovno-vzdelávacími potrebami § 95 ods. 1 písm. b) a § 104 ods. 1 písm. b) zákona č. 245/2008 Z.z."),
                new CBTypStr("E", "Stredná škola § 32 zákona č. 245/2008 Z.z."),
                new CBTypStr("F", "Stredná škola pre žiakov so špeciálnymi výchovno-vzdelávacími potrebami, odborné učilištie, praktická škola § 95 ods. 1 písm. c) až e) a § 104 ods. 1 písm. c) zákona č. 245/2008 Z.z."),
                new CBTypStr("G", "Základná umelecká škola § 49 zákona č. 245/2008 Z.z."),
                new CBTypStr("H", "Jazyková škola § 53 zákona č. 245/2008 Z.z."),
                new CBTypStr("I", "Školský klub detí § 114 zákona č. 245/2008 Z.z."),
                new CBTypStr("J", "Centrum voľného času § 116 zákona č. 245/2008 Z.z."),
                new CBTypStr("K", "Školský internát § 117 zákona č. 245/2008 Z.z."),
                new CBTypStr("L", "Iné školské zariadenie § 112 zákona č. 245/2008 Z.z.")
            };

            // Activity categories keyed by a Roman/Arabic code such as "II/3". The label repeats
            // the code at its start, so the code is visible wherever only the label is shown.
            CBTypyCinnosti = new CBTypStr[]
            {
                new CBTypStr("I/1", "I/1 Činnosti súvisiace so základným úväzkom."),
                new CBTypStr("I/2", "I/2 Činnosti súvisiace s krúžkovou činnosťou"),
                new CBTypStr("II/1", "II/1 Činnosti súvisiace s triednickou prácou."),
                new CBTypStr("II/2", "II/2 Činnosti vyplývajúce z práce člena v komisii(PK,MZ,...)"),
                new CBTypStr("II/3", "II/3 Činnosti súvisiace s kariérovým postom v škole."),
                new CBTypStr("II/4", "II/4 Činnosti súvisiace so záujmovou činnosťou žiakov."),
                new CBTypStr("II/5", "II/5 Činnosti súvisiace s bežným režimom školy."),
                new CBTypStr("II/6", "II/6 Práce na zabezpečenie chodu školy."),
                new CBTypStr("II/7", "II/7 Ostatné činnosti."),
                new CBTypStr("III/1", "III/1 Činnosti nesúvisiace s pedagogickou prácou, nad rámec pracovného času.")
            };

            // School years as label/start-year pairs, e.g. "2005/2006" maps to 2005. The list
            // stops at 2017/2018, and CBSimpleYears holds the same start years in the same order.
            // A new year has to be added to both lists to keep them aligned.
            CBYears = new CBYear[]
            {
                new CBYear("1998/1999", 1998),  //#
                new CBYear("1999/2000", 1999),  //#
                new CBYear("2000/2001", 2000),  //#
                new CBYear("2001/2002", 2001),  //#
                new CBYear("2002/2003", 2002),  //#
                new CBYear("2003/2004", 2003),  //#
                new CBYear("2004/2005", 2004),  //#
                new CBYear("2005/2006", 2005),  //#
                new CBYear("2006/2007", 2006),  //#
                new CBYear("2007/2008", 2007),  //#
                new CBYear("2008/2009", 2008),  //#
                new CBYear("2009/2010", 2009),  //#
                new CBYear("2010/2011", 2010),  //#
                new CBYear("2011/2012", 2011),  //#
                new CBYear("2012/2013", 2012),  //#
                new CBYear("2013/2014", 2013),  //#
                new CBYear("2014/2015", 2014),  //#
                new CBYear("2015/2016", 2015),  //#
                new CBYear("2016/2017", 2016),  //#
                new CBYear("2017/2018", 2017),  //#
            };

            // Start years only, matching CBYears entry for entry (1998 to 2017). Keep both lists
            // the same length and order.
            CBSimpleYears = new int[]
            {
                1998,  //#
                1999,  //#
                2000,  //#
                2001,  //#
                2002,  //#
                2003,  //#
                2004,  //#
                2005,  //#
                2006,  //#
                2007,  //#
                2008,  //#
                2009,  //#
                2010,  //#
                2011,  //#
                2012,  //#
                2013,  //#
                2014,  //#
                2015,  //#
                2016,  //#
                2017,  //#
            };
            
            // Grade selector. Value 0, "Podľa triedy", means the grade comes from the class rather
            // than a fixed number. Values 1 to 15 are plain grades. The index in this array equals
            // the value, so position 0 must stay the "by class" entry.
            CBRocniky = new CBRokDochadzky[]
            {
                new CBRokDochadzky("Podľa triedy", 0),
                new CBRokDochadzky("1", 1),
                new CBRokDochadzky("2", 2),
                new CBRokDochadzky("3", 3),
                new CBRokDochadzky("4", 4),
                new CBRokDochadzky("5", 5),
                new CBRokDochadzky("6", 6),
                new CBRokDochadzky("7", 7),
                new CBRokDochadzky("8", 8),
                new CBRokDochadzky("9", 9),
                new CBRokDochadzky("10", 10),
                new CBRokDochadzky("11", 11),
                new CBRokDochadzky("12", 12),
                new CBRokDochadzky("13", 13),
                new CBRokDochadzky("14", 14),
                new CBRokDochadzky("15", 15)
            };

            // Same values 0 to 15 as CBRocniky but with ordinal words as labels. Value 0 again
            // means "take it from the class", so the two lists can be swapped without remapping
            // values.
            CBRokyDochadzky = new CBRokDochadzky[]
            {
                new CBRokDochadzky("Podľa triedy", 0),
                new CBRokDochadzky("Prvý", 1),
                new CBRokDochadzky("Druhý", 2),
                new CBRokDochadzky("Tretí", 3),
                new CBRokDochadzky("Štvrtý", 4),
                new CBRokDochadzky("Piaty", 5),
                new CBRokDochadzky("Šiesty", 6),
                new CBRokDochadzky("Siedmy", 7),
                new CBRokDochadzky("Ôsmy", 8),
                new CBRokDochadzky("Deviaty", 9),
                new CBRokDochadzky("Desiaty", 10),
                new CBRokDochadzky("Jedenásty", 11),
                new CBRokDochadzky("Dvanásty", 12),
                new CBRokDochadzky("Trinásty", 13),
                new CBRokDochadzky("Štrnásty", 14),
                new CBRokDochadzky("Pätnásty", 15)
            };            

            // A class's own year of attendance: the same ordinal years without "Podľa triedy".
            CBRokyDochadzkyTriedy = new CBRokDochadzky[CBRokyDochadzky.Length - 1];
            // Copying starts at source index 1 and takes Length - 1 items, 16 - 1 = 15 here. So
            // the new array holds exactly "Prvý" to "Pätnásty", and position i holds year i + 1.
            // Unlike CBRocniky and CBRokyDochadzky, the index no longer equals the value in this
            // array. The target length is derived from CBRokyDochadzky, so adding a sixteenth year
            // there carries over without touching this line. Removing the "Podľa triedy" entry
            // from position 0, however, would make this copy drop a real year instead.
            Array.Copy(CBRokyDochadzky, 1, CBRokyDochadzkyTriedy, 0, CBRokyDochadzkyTriedy.Length);

            // Payment method codes. 0, "Nezadaný", marks a value that was never chosen, so stored
            // rows with 0 show as "not entered" rather than as a real method. New methods should
            // take the next free number, not reuse 0 to 3.
            CBSposobPlatby = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem(0, "Nezadaný"),
                new MainTools.ComboItem(1, "Hotovosť"),
                new MainTools.ComboItem(2, "Bankový prevod"),
                new MainTools.ComboItem(3, "Šek")
            };

            // Acquisition method codes. 0 is "not entered" as in the other combo lists. The stored
            // number is the first argument, so reordering the entries does not change stored data,
            // but renumbering does.
            CBSposobNadobudnutia = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem(0, "Nezadaný"),
                new MainTools.ComboItem(1, "Kúpou"),
                new MainTools.ComboItem(2, "Darom"),
                new MainTools.ComboItem(3, "Výmenou"),
                new MainTools.ComboItem(4, "Inak")
            };

            // Transport method codes, with 0 meaning not entered. The values are the persisted
            // form, so existing numbers must keep their meaning.
            CBSposobDopravy = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem(0, "Nezadaný"),
                new MainTools.ComboItem(1, "MHD"),
                new MainTools.ComboItem(2, "BUS"),
                new MainTools.ComboItem(3, "VLAK")
            };
        
            // Periodicita upratovania ucebne v dnoch; 0 je nezadana. Hodnota sa uklada a triedi sa
            // podla nej, preto kratsia perioda ma mensie cislo.
            CBUpratovaniePerioda = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem(0, "Nezadaný"),
                new MainTools.ComboItem(1, "Denne"),
                new MainTools.ComboItem(2, "Každý druhý deň"),
                new MainTools.ComboItem(7, "Týždenne"),
                new MainTools.ComboItem(14, "Každé dva týždne"),
                new MainTools.ComboItem(30, "Mesačne")
            };

            // Founder types keyed by a short text code instead of a number. The empty string is
            // the "not entered" entry, so an empty stored value displays as Nezadaný.
            CBZriadovatelTyp = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem("", "Nezadaný"),
                new MainTools.ComboItem("VUC", "Vyšší územný celok - samosprávny kraj"),
                new MainTools.ComboItem("KSU", "Krajský školský úrad"),
                new MainTools.ComboItem("OBEC", "Obec"),
                new MainTools.ComboItem("FO", "Súkromný zriaďovateľ - fyzická osoba"),
                new MainTools.ComboItem("PO", "Súkromný zriaďovateľ - právnická osoba"),
                new MainTools.ComboItem("CIRK", "Cirkev"),
            };

            // Exam term values 1 to 3, for places where a single concrete term must be chosen.
            CBMaturitaTermin = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem(1, "(1) Prvý termín"),
                new MainTools.ComboItem(2, "(2) Druhý termín"),
                new MainTools.ComboItem(3, "(3) Tretí termín")
            };

            // Same terms as CBMaturitaTermin plus -1 for "all terms". The -1 is used only as a
            // filter value and never as a stored term. It sits first so it is the default choice.
            CBMaturitaTerminAjVsetky = new MainTools.ComboItem[]
            {
                new MainTools.ComboItem(-1, "Všetky termíny"),
                new MainTools.ComboItem(1, "(1) Prvý termín"),
                new MainTools.ComboItem(2, "(2) Druhý termín"),
                new MainTools.ComboItem(3, "(3) Tretí termín")
            };

            // Forma skúšky z cudzieho jazyka žiaka so ŠVVP (Maturita.p_svvp_forma_cj). Karta
            // maturity ju bez postihnutia skryje a nastaví prvú položku, preto je prvá prázdna.
            CBSvvpFormaCj = new CBTypStr[]
            {
                new CBTypStr("", "Nezadaná"),
            };

            // Every table block below appends to this one list. Its order is the order of
            // m_ColumnNamesDef and, within each table, the column order in m_ColumnNamesHash.
            System.Collections.ArrayList tableDef = new System.Collections.ArrayList();

            #region zoznamy tabuliek
            // Fixed descriptions offered for PrintLog records: praise, reprimand, permissions,
            // exemption, interruption, transfer. These are plain strings, so the stored p_popis is
            // the text itself, not an index into this array.
            CBPrintLogPopisy = new string[] {
                 "Pochvala riaditeľom",
                 "Pochvala triednym",
                 "Pokarhanie riaditeľom",
                 "Pokarhanie triednym",
                 "Napomienka",
                 "Napomenutie triednym",
                 "Pochvala majstrom odbornej výchovy",
                 "Pokarhanie majstrom odbornej výchovy",
                 "Nepovolenie komisionálnej skúšky",
                 "Nepovolenie opravnej skúšky",
                 "Nepovolenie opakovať ročník",
                 "Povolenie komisionálnej skúšky",
                 "Povolenie opakovať ročník",
                 "Povolenie opravnej skúšky",
                 "Oslobodenie od predmetu",
                 "Podmienečné vylúčenie",
                 "Prerušenie štúdia",
                 "Prestup na inú školu",
            };
            // Tables a PrintLog record can point to. The code matches PrintLog.p_table, and the
            // label is what the user sees. Only Student and Ucitel are offered.
            CBPrintLogTables = new CBTypStr[]
            {
                new CBTypStr("Student", "Študent"),
                new CBTypStr("Ucitel", "Učiteľ"),
            };

            // Art school departments as three fields: numeric code, short mark, full name, e.g.
            // "102", "HO", "Hudobný odbor".
            zusOdbory = new string[,]
            {
                {"101", "TO", "Tanečný odbor"},
                {"102", "HO", "Hudobný odbor"},
                {"103", "LDO", "Literárno-dramatický odbor"},
                {"104", "VO", "Výtvarný odbor"},
                {"105", "OAMT", "Odbor audiovizuálnej a multimediálnej tvorby"},
            };

            #endregion

            // m_Form is assigned before InitComboDefs runs, so the combo setup already has the
            // form available.
            m_Form = aForm;
            // When this runs, every CB* array, CBPrintLogPopisy, CBPrintLogTables and zusOdbory
            // has already been assigned. No ColumnDef has been appended yet, and this constructor
            // has not yet assigned m_ColumnNamesDef or m_ColumnNamesHash. Moving this call below
            // the catalogue build, or moving any of the option lists below it, changes what state
            // InitComboDefs sees.
            InitComboDefs();
            // tempArray never gets a list of its own. Every block below first assigns tableDef to
            // it and then appends, so it is just a second name for that one ArrayList. All
            // appends, through either name, extend the same sequence. A new table block can keep
            // the same two-line pattern, or append to tableDef directly, with identical effect.
            System.Collections.ArrayList tempArray;

            //Predmet
            tempArray = tableDef;
            // The first entry shows the argument order used throughout: table, database column,
            // grid caption, type string, and optional handling settings. Type strings carry extra
            // data. "String100" carries a maximum length, "Number0-5000" carries an allowed range,
            // "cbX" names a combo source, and "Unbound"/"UnboundNumber"/"UnboundDouble" mark
            // computed columns that are not read from the table. Settings given as a cast number
            // are combinations of ColumnDef.Settings values and are kept as written.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Predmet",   "PredmetID", "PredmetID",                "ID"),               
                //    |         |             |                      |--->  druh stlpca
                //    |         |             |--->  nazov stlpca ktory bude zobrazeny v gridu (lepsie pochopiteľný)
                //    |         |----> skutočný nazov v databazy
                //    |--->   tabulka

                new ColumnDef("Predmet",   "p_meno",              "Názov",            "String100",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Predmet",   "p_menoALT",           "NázovALT",         "String100"),  //#
                new ColumnDef("Predmet",   "p_skratka",           "Skratka",          "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Predmet",   "p_nazovz",            "V 2.páde",         "String100"),  //#
                new ColumnDef("Predmet",   "p_nazov_vysved",      "Na vysvedčení",    "String100"),  //#
                new ColumnDef("Predmet",   "p_nazov_vysvedALT",   "Na vysvedčeníALT", "String100"),  //#
                new ColumnDef("Predmet",   "p_vyprsal_v_roku",    "Naposledy v roku", "Number", (ColumnDef.Settings)20),  //#
                new ColumnDef("Predmet",   "p_vyucovaci_jazyk",   "Vyučovací jazyk", "Number", (ColumnDef.Settings)20),  //#
                new ColumnDef("Predmet",   "p_vzdelavacia_oblast","Vzdelávacia oblasť", "String10", (ColumnDef.Settings)20),  //#
                new ColumnDef("Predmet",   "p_typ_teoria_prax",   "Typ vyučovania", "Number", (ColumnDef.Settings)20),  //#
                new ColumnDef("Predmet",   "OddelenieID",         "Oddelenie",        "cbOddelenie", (ColumnDef.Settings)20),  //#
            });

            //Kraj
            tempArray = tableDef;
            // Kraj: the two p_pocet_ziakov_* columns are UnboundNumber, so they are computed
            // counts and have no database column.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Kraj",      "KrajID",              "KrajID",           "ID"),
                new ColumnDef("Kraj",      "p_nazov",             "Názov",            "String100",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Kraj",      "p_nazovALT",          "NázovALT",         "String100"),  //#
                new ColumnDef("Kraj",      "StatID",              "Štát",             "cbStat"),  //#
                new ColumnDef("Kraj",      "p_pocet_ziakov_bydlisko",             "Bydlisko počet žiakov",             "UnboundNumber"),  //#
                new ColumnDef("Kraj",      "p_pocet_ziakov_narodenie",             "Narodenie počet žiakov",             "UnboundNumber"),  //#
            });

            //Narodnost
            tempArray = tableDef;
            // Narodnost: p_pocet_ziakov is computed, not stored.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Narodnost", "NarodnostID",         "NarodnostID",      "ID"),
                new ColumnDef("Narodnost", "p_nazov",             "Názov",            "String100",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Narodnost", "p_kod",               "Kód",              "String20"),  //#
                new ColumnDef("Narodnost", "p_nazovALT",          "NázovALT",         "String100"),  //#
                new ColumnDef("Narodnost", "p_pocet_ziakov",      "Počet žiakov",     "UnboundNumber"),  //#
            });

            //Kruzok
            tempArray = tableDef;
            // Kruzok is per school year (YearID). The three pocet_* counts are computed and marked
            // NIE_IMPORT so an import does not try to fill them. PlneMenoVeduci and
            // PlneMenoVeduci2 are unbound display names derived from the p_veduci and p_veduci2
            // teacher references.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Kruzok",    "KruzokID",        "KruzokID",            "ID"),
                new ColumnDef("Kruzok",    "YearID",          "Rok",                 "ID"),
                new ColumnDef("Kruzok",    "p_name",          "Názov",               "String100",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Kruzok",    "p_skratka",       "Skratka",             "String10",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Kruzok",    "p_popis",         "Popis",               "String1000"),  //#
                new ColumnDef("Kruzok",    "p_poplatky",      "Poplatky",            "String255",   (ColumnDef.Settings)20),  //#          
                new ColumnDef("Kruzok",    "p_veduci",        "Vedúci krúžku priezvisko", "cbUcitel"),  //#
                new ColumnDef("Kruzok",    "p_veduci2",       "Druhý vedúci priezvisko", "cbUcitel"),  //#
                new ColumnDef("Kruzok",    "p_nameALT",       "NázovALT",            "String50"),  //#
                new ColumnDef("Kruzok",    "p_vysved",        "Názov na vysvedčení", "String50"),  //#
                new ColumnDef("Kruzok",    "p_vysvedALT",     "Názov na vysvedčeníALT", "String50"),  //#
                new ColumnDef("Kruzok",    "UcebnaID",        "Miestnosť",           "cbUcebna"),  //#
                new ColumnDef("Kruzok",    "p_termin",        "Termín",              "String100"),  //# 
                new ColumnDef("Kruzok",    "pocet_ziakov",    "Počet žiakov",        "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Kruzok",    "pocet_chlapcov",  "Počet chlapcov",      "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Kruzok",    "pocet_dievcat",   "Počet dievčat",       "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Kruzok",    "PlneMenoVeduci",  "Vedúci krúžku",       "Unbound"),  //#
                new ColumnDef("Kruzok",    "PlneMenoVeduci2", "Druhy vedúci",        "Unbound"),  //#
            });


            //Vseob
            tempArray = tableDef;
            // Vseob holds name/value pairs. Both columns are flagged KODOVAT.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Vseob",     "VseobID",         "ID",                  "ID"),
                new ColumnDef("Vseob",     "VseobName",       "Názov",               "String100",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Vseob",     "VseobValue",      "Hodnota",             "String255",   ColumnDef.Settings.KODOVAT),  //#
            });

            //Okres
            tempArray = tableDef;
            // Okres links to Kraj through KrajID ("cbKraj"), and its counts are computed like
            // those in Kraj and Stat.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Okres",     "OkresID",         "OkresID",             "ID"),
                new ColumnDef("Okres",     "p_nazov",         "Názov",               "String100",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Okres",     "p_nazovALT",      "NázovALT",            "String100"),  //#
                new ColumnDef("Okres",     "KrajID",          "Kraj",                "cbKraj"),  //#
                new ColumnDef("Okres",     "p_pocet_ziakov_bydlisko",             "Bydlisko počet žiakov",             "UnboundNumber"),  //#
                new ColumnDef("Okres",     "p_pocet_ziakov_narodenie",             "Narodenie počet žiakov",             "UnboundNumber"),  //#
            });

            //Pohlavie
            tempArray = tableDef;
            // Pohlavie: only the code is flagged KODOVAT. The name is a plain String50.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Pohlavie",  "PohlavieID",      "PohlavieID",          "ID"),
                new ColumnDef("Pohlavie",  "p_kod",           "Kód",                 "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Pohlavie",  "p_nazov",         "Názov",               "String50"),  //#
            });

            //Stat
            tempArray = tableDef;
            // Stat: name and abbreviation are KODOVAT, and the per-state student counts are
            // computed.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Stat",      "StatID",          "StatID",              "ID"),
                new ColumnDef("Stat",      "p_nazov",         "Názov",               "String100",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Stat",      "p_skratka",       "Skratka",             "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Stat",      "p_nazovALT",      "NázovALT",            "String100"),  //#
                new ColumnDef("Stat",      "p_pocet_ziakov_bydlisko",             "Bydlisko počet žiakov",             "UnboundNumber"),  //#
                new ColumnDef("Stat",      "p_pocet_ziakov_narodenie",             "Narodenie počet žiakov",             "UnboundNumber"),  //#
            });

            //Odbor
            tempArray = tableDef;
            // Odbor: the display column uses DataLoadingRowTools.DisplayTextStlpec rather than a
            // literal, so the same column name is shared with Ucitel and Student. The p_kod_*
            // columns are unbound parts derived from the field code, and the four p_hodiny_*
            // values are Double with HROMADNE.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Odbor",    "OdborID",        "OdborID",          "ID"),
                new ColumnDef("Odbor",    "Nazov",          "Názov odboru",     "String255", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Odbor",    "NazovALT",       "Názov odboruALT",  "String255"),  //#
                new ColumnDef("Odbor",    "Kod",            "Kód odboru",       "String20",  ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Odbor",    "p_zameranie_kod","Kód zamerania",    "String10"),  //#
                new ColumnDef("Odbor",    DataLoadingRowTools.DisplayTextStlpec,   "Plné meno",  "Unbound"),    //#   
                new ColumnDef("Odbor",    "p_zameranie",    "Zameranie",          "String150"),  //#
                new ColumnDef("Odbor",    "p_zameranieALT", "ZameranieALT",       "String150"),  //#
                new ColumnDef("Odbor",    "NazovZena",      "Názov v ženskom rode",           "String150"), //#
                new ColumnDef("Odbor",    "NazovZenaALT",   "Názov v ženskom rodeALT",        "String150"), //#
                new ColumnDef("Odbor",    "p_doplnkova_identifikacia", "Doplnková identifikácia", "String20"), //#
                new ColumnDef("Odbor",    "p_kod_skupina",  "Kód skupiny",        "Unbound"),    //#
                new ColumnDef("Odbor",    "p_kod_skupina_nazov", "Skupina odborov",         "Unbound"),    //#
                new ColumnDef("Odbor",    "p_kod_1", "Kód 1",                 "Unbound"), //#
                new ColumnDef("Odbor",    "p_kod_12", "Kód 12",               "Unbound"), //#
                new ColumnDef("Odbor",    "p_kod_34",  "Kód 34",              "Unbound"), //#
                new ColumnDef("Odbor",    "p_kod_komplet", "Kód komplet",     "Unbound"), //#
                new ColumnDef("Odbor",    "p_pocet_ziakov",     "Počet žiakov",        "UnboundNumber"),
                new ColumnDef("Odbor",    "p_pristup_vzdelanie","Prístup k ďalšiemu vzdelaniu", "String5000"),  //#
                new ColumnDef("Odbor",    "p_charakteristika",     "Charakteristika",        "String10000"),  //#
                new ColumnDef("Odbor",    "p_hodiny_teoria",      "Hodiny teória",      "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Odbor",    "p_hodiny_prax",        "Hodiny prax",        "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Odbor",    "p_hodiny_klinicka_prax",  "Hodiny klinická prax",        "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Odbor",    "p_hodiny_priprava",    "Hodiny príprava",    "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Odbor",    "p_poziadavky_na_prijatie",    "Požiadavky na prijatie",    "String10000"),  //#
            });

            //Oddelenie
            tempArray = tableDef;
            // Oddelenie: the head teacher reference is marked NIE_PROPERTY.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Oddelenie", "OddelenieID",     "OddelenieID",      "ID"),
                new ColumnDef("Oddelenie", "p_nazov",       "Názov",            "String200",   ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Oddelenie", "p_skratka",     "Skratka",          "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Oddelenie", "UcitelID",      "Vedúci",           "cbUcitel", ColumnDef.Settings.NIE_PROPERTY),  //#
            });

            //Titul
            tempArray = tableDef;
            // Titul: both the name and the abbreviation are flagged KODOVAT. Its key is TitulID,
            // which the cbTitul columns point to, such as Ucitel's TitulID_pred and TitulID_po,
            // the parents' title columns in Student, and the titles in ZakonnyZastupca. The
            // m_PohladyNames row for Titul gives the same key column.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Titul",     "TitulID",         "TitulID",             "ID"),
                new ColumnDef("Titul",     "p_nazov",         "Názov",               "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Titul",     "p_skratka",       "Skratka",             "String20",    ColumnDef.Settings.KODOVAT),  //#
            });

            //InventarTyp
            tempArray = tableDef;
            // InventarTyp: name and description are both KODOVAT.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("InventarTyp", "InventarTypID",     "InventarTypID",      "ID"),
                new ColumnDef("InventarTyp", "p_nazov",       "Názov",            "String100",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("InventarTyp", "p_popis",     "Popis",             "String255",    ColumnDef.Settings.KODOVAT),  //#
            });

            //Firma
            tempArray = tableDef;
            // Firma: p_typ stores the numeric type, and the unbound Typ column shows its text.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Firma",     "FirmaID",         "FirmaID",             "ID"),
                new ColumnDef("Firma",     "p_nazov",         "Názov",               "String255",  ColumnDef.Settings.KODOVAT),  //#            
                new ColumnDef("Firma",     "p_ulica",         "Ulica",               "String50"),  //#
                new ColumnDef("Firma",     "p_psc",           "PSČ",                 "String20"),  //#
                new ColumnDef("Firma",     "p_mesto",         "Mesto",               "String50"),  //#
                new ColumnDef("Firma",     "p_kontakt",       "Kontakt",             "String50"),  //#
                new ColumnDef("Firma",     "p_tel1",          "Tel.1",               "String50"),  //#
                new ColumnDef("Firma",     "p_tel2",          "Tel.2",               "String50"),  //#
                new ColumnDef("Firma",     "p_poznamka",      "Poznámka",            "String4000"),  //#
                new ColumnDef("Firma",     "p_zameranie",     "Zameranie",           "String4000"),  //#
                new ColumnDef("Firma",     "p_typ",           "TypID",               "Number"),  //#
                new ColumnDef("Firma",     "Typ",             "Typ",                 "Unbound"),  //#
            });

            //Ucebna
            tempArray = tableDef;
            // Ucebna: p_kapacita is the entered capacity, limited to 0–5000. p_kapacita_x is the
            // computed capacity shown alongside it. The p_typ_* and
            // p_velkost_*_ziaci/ine/nevyuzite columns are unbound breakdowns of p_typ and the
            // stored m² and m³ sizes.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Ucebna",    "UcebnaID",        "UcebnaID",            "ID",  ColumnDef.Settings.NIE_GRID),
                new ColumnDef("Ucebna",    "p_nazov",         "Názov",               "String50",  ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucebna",    "p_kapacita",     "Kapacita zadaná",              "Number0-5000", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucebna",    "p_kapacita_x",     "Kapacita",              "UnboundNumber"),  //#
                new ColumnDef("Ucebna",    "p_popis",         "Popis",               "String255"),  //#
                new ColumnDef("Ucebna",    "p_skratka",       "Skratka",             "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucebna",    "p_klapka",        "Klapka telefónu",     "String30"),  //#
                new ColumnDef("Ucebna",    "p_dvere",         "Číslo dverí",         "String10"),  //#
                new ColumnDef("Ucebna",    "p_velkost_m2",    "Veľkosť m²",           "Double", ColumnDef.Settings.HROMADNE),
                new ColumnDef("Ucebna",    "p_velkost_m3",    "Veľkosť m³",           "Double", ColumnDef.Settings.HROMADNE),
                new ColumnDef("Ucebna",    "p_typ",           "Typ",                 "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Ucebna",    "p_upratovanie_perioda",           "Periodicita upratovania",  "Number",       (ColumnDef.Settings)12),  //#
                new ColumnDef("Ucebna",    "p_typ_text",      "Typ",                 "Unbound",     (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_typ_hlavna_kategoria", "Kategória",    "Unbound",     (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_typ_hlavna_kategoria_text", "Kategória názov", "Unbound",     (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_typ_kategoria", "Podkategória",        "Unbound",     (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_typ_kategoria_text", "Podkategória názov", "Unbound",     (ColumnDef.Settings)20),  //#

                new ColumnDef("Ucebna",    "p_vyuzitie",           "Využitie",        "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Ucebna",    "p_velkost_m2_ziaci",    "m² žiaci",        "Unbound",       (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_velkost_m3_ziaci",    "m³ žiaci",        "Unbound",       (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_velkost_m2_ine",      "m² iné",          "Unbound",       (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_velkost_m3_ine",      "m³ iné",          "Unbound",       (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_velkost_m2_nevyuzite", "m² nevyužité",   "Unbound",       (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "p_velkost_m3_nevyuzite", "m³ nevyužité",   "Unbound",       (ColumnDef.Settings)20),  //#
                new ColumnDef("Ucebna",    "BudovaID",        "Budova",                "cbBudova",   (ColumnDef.Settings)5),
            });

            //Inventar
            tempArray = tableDef;
            // Inventar: the stored price is p_cena. Cena, CenaEur, CenaSk and the CenaKratPocet*
            // columns are computed per-piece and total values in the two currencies, e.g. p_cena
            // 10 with p_pocet 3 gives a total of 30. p_pocet is limited to 0–30000.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Inventar",  "InventarID",      "InventarID",          "ID",    ColumnDef.Settings.NIE_GRID),
                new ColumnDef("Inventar",  "UcebnaID",        "Učebňa",              "cbUcebna", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "InventarTypID",   "Typ",                 "cbInventarTyp", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_cislo",         "Číslo",               "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Inventar",  "p_nazov",         "Názov",               "String100",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Inventar",  "p_cena",          "Cena",                "Double",  (ColumnDef.Settings)9),  //#
                new ColumnDef("Inventar",  "p_rok",           "Dátum",               "Datum",  (ColumnDef.Settings)5),  //#
                new ColumnDef("Inventar",  "p_datum_vyradenia", "Dátum vyradenia",    "Datum",  (ColumnDef.Settings)5),  //#
                new ColumnDef("Inventar",  "p_poznamka",      "Poznámka",            "String255", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_pocet",         "Počet",               "Number0-30000", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_vyrobne_cislo", "Výrobné číslo",        "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Inventar",  "p_sposob_nadob",  "Spôsob nadobudnutia",  "String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_cislo_fak",     "Číslo faktúry",       "String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_cislo_uctu",    "Číslo účtu",          "String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_zodpovena_osoba", "Zodpovedná osoba",  "String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_dovod_vyrad",   "Dôvod vyradenia",     "String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "p_sposob_vyrad",  "Spôsob likvidácie",   "String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Inventar",  "IbaRok",           "Rok",                "UnboundNumber"),  //#
                new ColumnDef("Inventar",  "Vyradene",        "Vyradené",            "Unbound"),  //#
                new ColumnDef("Inventar",  "Cena",            "Cena (ks)",           "UnboundDouble"),  //#
                new ColumnDef("Inventar",  "CenaEur",         "€ (ks)",              "UnboundDouble"),  //#
                new ColumnDef("Inventar",  "CenaSk",          "Sk (ks)",             "UnboundDouble"),  //#
                new ColumnDef("Inventar",  "CenaKratPocet",   "Cena spolu",          "UnboundDouble"),  //#
                new ColumnDef("Inventar",  "CenaKratPocetSk", "Spolu Sk",            "UnboundDouble"),  //#
                new ColumnDef("Inventar",  "CenaKratPocetEur","Spolu €",             "UnboundDouble"),  //#
                new ColumnDef("Inventar",  "p_filtered",      "Filter",             "Unbound"),  //#
            });

            //Kniznica
            tempArray = tableDef;
            // Kniznica: a book can reference both a student and a teacher as borrower.
            // poziciavajuci is the unbound text of who holds it. p_zmena is a change timestamp and
            // is excluded from import. The two pocet_pozicani* counts are computed from loans.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Kniznica",  "KniznicaID",      "KniznicaID",          "ID"),
                new ColumnDef("Kniznica",  "StudentID",       "Študent",             "cbStudent"),  //#
                new ColumnDef("Kniznica",  "UcitelID",        "Učiteľ",              "cbUcitel"),  //#
                new ColumnDef("Kniznica",  "p_nazov",         "Názov",               "String150", (ColumnDef.Settings)3),  //#
                new ColumnDef("Kniznica",  "p_kategoria",     "Kategória",           "String100", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "p_autor",         "Autor",               "String100", (ColumnDef.Settings)3),  //#
                new ColumnDef("Kniznica",  "p_pozicanedatum", "Dátum požičania",     "DateTime"),  //#
                new ColumnDef("Kniznica",  "p_popis",         "Popis",               "String255", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "p_pozicane",      "Požičané",            "Check"),  //#
                new ColumnDef("Kniznica",  "p_cislo",         "Číslo",               "String50"),  //#
                new ColumnDef("Kniznica",  "p_vydavatelstvo", "Vydavateľstvo",       "String100", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "p_cena",          "Cena",                "String20", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "p_vyradeniedatum","Dátum vyradenia",     "Datum", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "Vyradene",        "Vyradené",            "Unbound"),  //#
                new ColumnDef("Kniznica",  "p_ciarovy_kod",   "Čiarový kód",         "String20"),  //#
                new ColumnDef("Kniznica",  "p_zaevidovaniedatum", "Dátum zaevidovania", "Datum", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "p_isbn",          "ISBN",                "String30", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "Cena",            "Cena",                "UnboundDouble"),  //#
                new ColumnDef("Kniznica",  "CenaEur",         "€",                   "UnboundDouble"),  //#
                new ColumnDef("Kniznica",  "CenaSk",          "Sk",                  "UnboundDouble"),  //#
                new ColumnDef("Kniznica",  "poziciavajuci",   "Požičané má",         "Unbound"),  //#
                new ColumnDef("Kniznica",  "p_zmena",         "Zmena",               "DateTime", ColumnDef.Settings.NIE_IMPORT),  //#
                new ColumnDef("Kniznica",  "p_sposob_nadobudnutia", "Spôsob nadobudnutia", "Unbound", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Kniznica",  "KniznicaTyp",     "Knižnica",            "Unbound"),  //#
                new ColumnDef("Kniznica",  "p_filtered",      "Filter",              "Unbound"),  //#
                new ColumnDef("Kniznica",  "p_kniznica_typ",  "Typ knižnice",        "cbKniznicaTyp", (ColumnDef.Settings)13),  //#
                new ColumnDef("Kniznica",  "pocet_pozicani_teraz", "Počet výpožičiek v tomto roku",       "UnboundNumber"),  //#
                new ColumnDef("Kniznica",  "pocet_pozicani",       "Počet výpožičiek vôbec",              "UnboundNumber"),  //#
            });

            //KniznicaTyp
            tempArray = tableDef;
            // KniznicaTyp: name and abbreviation are KODOVAT. The Kniznica column p_kniznica_typ
            // picks from this table through "cbKniznicaTyp". Its m_PohladyNames row uses
            // KniznicaTypID as the key, matching the ID column defined here.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("KniznicaTyp", "KniznicaTypID",     "KniznicaTypID",      "ID"),
                new ColumnDef("KniznicaTyp", "p_nazov",       "Názov",            "String100",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("KniznicaTyp", "p_skratka",     "Skratka",          "String50",    ColumnDef.Settings.KODOVAT),  //#
            });

            //KnihaPozicka
            tempArray = tableDef;
            // KnihaPozicka: the borrower is identified by p_table plus p_id, a table name and a
            // row id, instead of a typed foreign key. So p_table has to match a table name used in
            // this catalogue.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("KnihaPozicka", "KnihaPozickaID",     "KnihaPozickaID",      "ID"),
                new ColumnDef("KnihaPozicka", "KniznicaID",       "KnižnicaID",            "cbKniznica"),  //#
                new ColumnDef("KnihaPozicka", "p_table",          "Tabuľka používateľ",   "String20"),  //#
                new ColumnDef("KnihaPozicka", "p_id",             "ID používateľ",        "Number"),  //#
                new ColumnDef("KnihaPozicka", "p_cas_pozicka",    "Pôžička",               "DateTime"),  //#
                new ColumnDef("KnihaPozicka", "p_cas_vratit_do",  "Vrátiť do",            "DateTime"),  //#
                new ColumnDef("KnihaPozicka", "p_cas_vratenie",   "Vrátenie",              "DateTime"),  //#
                new ColumnDef("KnihaPozicka", "p_cas_rezervacia", "Rezervácia",            "DateTime"),  //#
                new ColumnDef("KnihaPozicka", "p_cas_rezervacia", "Rezervácia od",         "DateTime"),  //#
                new ColumnDef("KnihaPozicka", "p_cas_rezervacia_koniec", "Koniec rezervácie", "DateTime"),  //#
                new ColumnDef("KnihaPozicka", "p_flag_rezervacia_podobna", "Podobná rezervácia", "Number"),  //#
            });

            // DovodPrerusenia
            tempArray = tableDef;
            // DovodPrerusenia: both counts are computed. PocetTeraz counts students with a
            // currently open interruption, and PocetVobec counts all students who used this
            // reason.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("DovodPrerusenia", "DovodPreruseniaID",     "DôvodPrerušeniaID",      "ID"),
                new ColumnDef("DovodPrerusenia", "p_nazov",       "Názov",            "String100",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("DovodPrerusenia", "p_skratka",     "Skratka",          "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("DovodPrerusenia", "PocetTeraz",   "Počet žiakov s práve prerušeným štúdiom",                "UnboundNumber"),
                new ColumnDef("DovodPrerusenia", "PocetVobec",   "Počet žiakov používajúcich prerušenie",                "UnboundNumber"),
            });

            
            //Ucitel
            tempArray = tableDef;
            // Ucitel: "String" + 200 yields the type "String200". Login-related columns (p_heslo,
            // p_www_login, p_www_heslo, card numbers) are KODOVAT. Number ranges such as
            // "Number1-14" for the salary class and "Number0-1" for yes/no facts restrict what the
            // editor accepts.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("Ucitel",    "UcitelID",         "UcitelID",           "ID"),
                new ColumnDef("Ucitel",    "SkolaID",          "Škola",              "cbSkoly", (ColumnDef.Settings)17),  //#
                new ColumnDef("Ucitel",    "TitulID_pred",     "Titul pred",         "cbTitul", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_meno",           "Meno",               "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_priezvisko",     "Priezvisko",         "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_rodne_priezvisko", "Rodné priezvisko", "String50"),  //#
                new ColumnDef("Ucitel",    "TitulID_po",       "Titul po",           "cbTitul", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    DataLoadingRowTools.DisplayTextStlpec,     "Plné meno", "Unbound"),  //#

                new ColumnDef("Ucitel",    "p_rodne_cislo",    "Rodné číslo",        "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_cislo_op",       "Číslo OP",           "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_cislo_pasu",     "Číslo pasu",         "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_poistenie",      "Čislo poistenia",    "String20",    ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_narodeny_datum", "Dátum nar.",         "Datum"),  //#
                new ColumnDef("Ucitel",    "p_narodeny_miesto", "Miesto narodenia",  "String50",    ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_narodeny_okres", "Okres narodenia",    "cbOkres", (ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_pohlavie",       "Pohlavie",           "cbPohlavie", ColumnDef.Settings.HROMADNE),  //#

                new ColumnDef("Ucitel",    "p_domov_ulica",    "Ulica",              "String100", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_domov_psc",      "PSČ",                "String20",    ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_domov_mesto",    "Mesto",              "String100",    ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_domov_okres",    "Okres",              "cbOkres", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_domov_kraj",     "Kraj",               "Unbound", ColumnDef.Settings.NIE_GRID),  //#
                new ColumnDef("Ucitel",    "p_domov_telefon",  "Tel. domov",         "String50"),  //#
                new ColumnDef("Ucitel",    "p_praca_telefon",  "Tel. praca",         "String50"),  //#
                new ColumnDef("Ucitel",    "p_mobil",          "Tel. mobil",         "String50"),  //#
                new ColumnDef("Ucitel",    "p_mail",           "E-mail",             "String50"),  //#

                new ColumnDef("Ucitel",    "p_titulmenopriezvisko", "Celé meno",     "String100"), //#
                new ColumnDef("Ucitel",    "UcebnaID",         "Učebňa",             "cbUcebna"),  //#
                new ColumnDef("Ucitel",    "p_heslo",          "Heslo",              "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_canLogin",       "Môže sa prihlásiť",  "Check"),  //#
                new ColumnDef("Ucitel",    "p_skratka",        "Skratka",            "String50"),  //#
                new ColumnDef("Ucitel",    "p_uvazok",         "Úväzok",             "Double"),  //#
                new ColumnDef("Ucitel",    "p_rozsah_prace",   "Rozsah výchovno-vzdelávacej práce", "Double"),  //#  
                new ColumnDef("Ucitel",    "p_zamestnany_od",  "Zamestnaný od",      "Datum", ColumnDef.Settings.HROMADNE),  //#          
                new ColumnDef("Ucitel",    "p_zamestnany_do",  "Zamestnaný do",      "Datum", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_user1",          "Užívateľské údaje 1","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_user2",          "Užívateľské údaje 2","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_user3",          "Užívateľské údaje 3","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_user4",          "Užívateľské údaje 4","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_user5",          "Užívateľské údaje 5","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_prerusenie",     "Prerušenie pracovného pomeru",      "Number"),  //#
                new ColumnDef("Ucitel",    "p_cislo_karty",    "Identifikačné číslo", "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_cislo_cipu",     "Číslo čipovej karty","String" + 200,    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_www_login",      "WWW prihlasovacie meno",     "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_www_heslo",      "WWW prihlasovacie heslo",    "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Ucitel",    "p_materska",       "Na materskej dovolenke", "Number"),  //#
                new ColumnDef("Ucitel",    "TypZamestnanca",   "Typ zamestnanca",    "cbZamestnanecTyp"),  //#
                new ColumnDef("Ucitel",    "TypZamestnancaRod", "Typ zamestnanca v rode", "Unbound"),  //#
                new ColumnDef("Ucitel",    "p_isic_cislo",     "ITIC číslo",         "String30", (ColumnDef.Settings)18),  //#
                new ColumnDef("Ucitel",    "p_isic_plati_od",  "ITIC platí od",      "Datum",        (ColumnDef.Settings)24),  //#
                new ColumnDef("Ucitel",    "p_isic_plati_do",  "ITIC platí do",      "Datum", ColumnDef.Settings.NIE_IMPORT),  //#
                new ColumnDef("Ucitel",    "p_cislo_snr",      "SNR",                "String12", ColumnDef.Settings.NIE_GRID),  //#
                new ColumnDef("Ucitel",    "p_platova_trieda", "Platová trieda",     "Number1-14", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_pracovna_trieda","Pracovná trieda",    "Number1-2", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_bezuhonnost",         "Bezúhonnosť", "Number0-1",(ColumnDef.Settings)12),  //#
                new ColumnDef("Ucitel",    "p_bezuhonnost_od",      "Bezúhonnosť doklad", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_zdrav_sposob",        "Zdravotná spôsobilosť", "Number0-1",(ColumnDef.Settings)12),  //#
                new ColumnDef("Ucitel",    "p_zdrav_sposob_od",     "Zdravotná spôsobilosť doklad", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_prac_zmluva_cislo",   "Pracovná zmluva číslo", "String50",ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_prac_zmluva_datum",   "Pracovná zmluva vyhotovenie", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_vypoved_zmluva_cislo","Ukončenie - zmluva číslo", "String50",ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_vypoved_zmluva_datum","Ukončenie - zmluva vyhotovenie", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "Zamestnavatel",         "Zamestnávateľ", "Unbound", ColumnDef.Settings.NIE_GRID),  //#
                new ColumnDef("Ucitel",    "p_jazyk_skuska",        "Jazyková skúška", "Number0-1",(ColumnDef.Settings)12),  //#
                new ColumnDef("Ucitel",    "p_jazyk_skuska_datum",  "Jazyková skúška dátum", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "Kategoria",             "Kategória", "Unbound", (ColumnDef.Settings)12),
                new ColumnDef("Ucitel",    "p_special_pripl_datum", "Špecializačný príplatok dátum", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_special_pripl_vyska", "Špecializačný príplatok", "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_special_pripl2_datum", "Špecializačný príplatok 2 dátum", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_special_pripl2_vyska", "Špecializačný príplatok 2", "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_kredit_pripl_datum",   "Kreditový príplatok dátum", "Datum",(ColumnDef.Settings)5),  //#
                new ColumnDef("Ucitel",    "p_kredit_pripl_vyska",   "Kreditový príplatok", "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "p_kredit",               "Kredity", "Double", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Ucitel",    "KontinualneVzdelavanie", "Kontinuálne vzdelávanie", "Unbound", ColumnDef.Settings.NIE_GRID),
                new ColumnDef("Ucitel",    "p_stupen_vzdelania",     "Stupeň vzdelania", "String2"),  //#
                new ColumnDef("Ucitel",    "p_filtered",             "Filter",              "Unbound"),  //#
                new ColumnDef("Ucitel",    "Triedny_trieda",         "Triedny v triede",   "Unbound"),  //#
                new ColumnDef("Ucitel",    "Zastupca_trieda",        "Zástupca v triede",  "Unbound"),  //#
            });

            //Trieda
            tempArray = tableDef;
            // Trieda is per school year (YearID). Meno is the stored name, and TriedaMeno is an
            // unbound name marked NIE_PROPERTY. p_rocnik is limited to 0–30 and p_rok_dochadzky to
            // 1–100. The pocet_* counts and TypProspechu are computed and excluded from import.
            tempArray.AddRange(new ColumnDef[] {         
                new ColumnDef("Trieda",    "TriedaID",           "TriedaID",       "ID"),
                new ColumnDef("Trieda",    "YearID",             "Rok",            "ID"),
                new ColumnDef("Trieda",    "Meno",               "Meno",           "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Trieda",    "TriedaMeno",         "Meno",           "Unbound",   ColumnDef.Settings.NIE_PROPERTY),  //#
                new ColumnDef("Trieda",    "MenoALT",            "MenoALT",        "String50"),  //#
                new ColumnDef("Trieda",    "Forma",              "Forma",          "String150", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Trieda",    "FormaALT",           "FormaALT",       "String150", ColumnDef.Settings.HROMADNE),  //#
                
                new ColumnDef("Trieda",    "UcitelID_triedy",    "Triedny",        "cbUcitel"),  //#
                new ColumnDef("Trieda",    "UcitelID_triedny2",  "Triedny2",       "cbUcitel", (ColumnDef.Settings)12),  //#
                new ColumnDef("Trieda",    "UcitelID_zastupca",  "Zástupca",       "cbUcitel"),  //#
                new ColumnDef("Trieda",    "p_rocnik",           "Ročník",         "Number0-30", ColumnDef.Settings.NIE_PROPERTY),  //#
                new ColumnDef("Trieda",    "p_rok_dochadzky",    "Rok dochádzky",  "Number1-100"),  //#
                new ColumnDef("Trieda",    "UcebnaID",           "Učebňa",         "cbUcebna"),  //#

                new ColumnDef("Trieda",    "p_skratka",          "Skratka",        "String20",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Trieda",    "Zameranie", "Zameranie", "String150", (ColumnDef.Settings)28),      //#
                new ColumnDef("Trieda",    "ZameranieALT", "ZameranieALT", "String150", (ColumnDef.Settings)28),   //#

                new ColumnDef("Trieda",    "p_cislo",            "Kód",            "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Trieda",    "p_VysvedUpdate",     "Zmena vysvedčení", "String50"),  //#
                new ColumnDef("Trieda",    "p_nazov_naVysved",   "Názov na vysvedčení", "String50"),  //#

                new ColumnDef("Trieda",    "p_user1",            "Užívateľské údaje 1","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Trieda",    "p_user2",            "Užívateľské údaje 2","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Trieda",    "p_user3",            "Užívateľské údaje 3","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Trieda",    "p_user4",            "Užívateľské údaje 4","String50", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Trieda",    "p_user5",            "Užívateľské údaje 5","String50", ColumnDef.Settings.HROMADNE),  //#    


                new ColumnDef("Trieda",    "p_order",            "Usporiadanie tried",             "Number0-1000"),    //#
                new ColumnDef("Trieda",    "p_pocet_hodin1",     "Počet hodín 1. polrok", "Number0-5000"),  //#
                new ColumnDef("Trieda",    "p_pocet_hodin2",     "Počet hodín 2. polrok", "Number0-5000"),  //#
                new ColumnDef("Trieda",    "pocet_ziakov",       "Počet žiakov",     "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Trieda",    "pocet_chlapcov",     "Počet chlapcov",   "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Trieda",    "pocet_dievcat",      "Počet dievčat",    "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Trieda",    "TypProspechu",       "Typ prospechu",    "Unbound", ColumnDef.Settings.NIE_IMPORT),
            });

            //Skupina
            tempArray = tableDef;
            // Skupina is per school year. Every column after Meno is computed and excluded from
            // import.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Skupina",   "SkupinaID",       "SkupinaID",           "ID"),
                new ColumnDef("Skupina",   "YearID",          "Rok",                 "ID"),
                new ColumnDef("Skupina",   "Meno",            "Názov",               "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Skupina",   "pocet_ziakov",       "Počet žiakov",     "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Skupina",   "pocet_chlapcov",     "Počet chlapcov",   "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Skupina",   "pocet_dievcat",      "Počet dievčat",    "UnboundNumber", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Skupina",   "predmety",        "Predmety",            "Unbound", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Skupina",   "predmety_skratky","Predmety skratky",    "Unbound", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Skupina",   "ucitelia",        "Učitelia",            "Unbound", ColumnDef.Settings.NIE_IMPORT),
                new ColumnDef("Skupina",   "ucitelia_skratky","Učitelia skratky",    "Unbound", ColumnDef.Settings.NIE_IMPORT),
            });

            //ZakonnyZastupca
            tempArray = tableDef;
            // ZakonnyZastupca: the two full-name columns are unbound and built from the title,
            // first-name and surname columns above them.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZakonnyZastupca",   "ZakonnyZastupcaID","ZákonnýZastupcaID", "ID"),
                new ColumnDef("ZakonnyZastupca",   "p_titul_pred",     "Titul pred",        "cbTitul"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_meno",           "Meno",              "String100"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_priezvisko",     "Priezvisko",        "String100", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("ZakonnyZastupca",   "p_titul_po",       "Titul po",          "cbTitul"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_rodne_priezvisko","Rodné priezvisko", "String100", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("ZakonnyZastupca",   "p_plne_meno",       "Meno a priezvisko", "Unbound",   (ColumnDef.Settings)136),  //#
                new ColumnDef("ZakonnyZastupca",   "p_plne_meno_titl", "Plné meno",         "Unbound",   (ColumnDef.Settings)136),  //#
                new ColumnDef("ZakonnyZastupca",   "p_domov_ulica",    "Ulica",             "String100"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_domov_psc",      "PSČ",               "String20"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_domov_mesto",    "Mesto",             "String100"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_domov_telefon",  "Tel. domov",        "String50"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_prace_telefon",  "Tel. práca",        "String50"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_mobil",          "Mobil",             "String50"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_email",          "E-mail",            "String50"),  //#

                new ColumnDef("ZakonnyZastupca",   "p_povolanie",      "Povolanie",         "String150"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_zamestnanie",    "Zamestnanie",       "String150"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_zamestnavatel",  "Zamestnávateľ",     "String150"),  //#
                new ColumnDef("ZakonnyZastupca",   "p_poznamka",       "Poznámka",          "String1000"),  //#
            });

            //-------------------------------------------------------------------------------------------------------------------------------
            //------------------------------------------------------- Student -----------------------------------------
            //-------------------------------------------------------------------------------------------------------------------------------

            tempArray = tableDef;
            // Student rows are per school year (YearID), with Kopia as an extra key column.
            // p_cislo_katalogu (0–99) and bExterny are NIE_KOPIROVAT, so copying a student does
            // not carry them over. rok_dochadzky is an unbound counterpart of p_rok_dochadzky. The
            // father and mother blocks use the same column suffixes, so a form can address either
            // parent by swapping the prefix.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Student",   "StudentID",          "StudentID",        "ID"),
                new ColumnDef("Student",   "YearID",             "Rok",              "ID"),
                new ColumnDef("Student",   "Kopia",              "Kópia",            "ID",  (ColumnDef.Settings)20),
                
                new ColumnDef("Student",   "p_meno",             "Meno",             "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Student",   "p_priezvisko",       "Priezvisko",       "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Student",   DataLoadingRowTools.DisplayTextStlpec,       "Plné meno", "Unbound"),
                new ColumnDef("Student",   "p_datumNarodenia",   "Dátum narodenia",    "Datum"),  //#
                
                new ColumnDef("Student",   "TriedaMeno",         "Trieda",             "Unbound"),  //#
                new ColumnDef("Student",   "TriedaID",           "TriedaID",           "Number", (ColumnDef.Settings)36),
                new ColumnDef("Student",   "TriednyUcitel",      "Triedny učiteľ",     "Unbound"),  //#
                
                new ColumnDef("Student",   "p_cislo_katalogu",   "Kat.číslo",          "Number0-99", ColumnDef.Settings.NIE_KOPIROVAT),  //#
                new ColumnDef("Student",   "p_rok_dochadzky",    "Rok dochádzky",      "Number0-100", (ColumnDef.Settings)45),  //#
                new ColumnDef("Student",   "rok_dochadzky",      "Rok dochádzky",      "UnboundNumber", (ColumnDef.Settings)52),  //#
                new ColumnDef("Student",   "p_rocnik",           "Ročník",             "Number0-100", (ColumnDef.Settings)45),  //#
                new ColumnDef("Student",   "p_zus_stupen",       "Stupeň ZUŠ",        "Number", (ColumnDef.Settings)60),   //#

                new ColumnDef("Student",   "p_rodne_priezvisko", "Rodné priezvisko",   "String50"),  //#
                new ColumnDef("Student",   "p_rodne_cislo",      "Rod.číslo",          "String20",  ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Student",   "p_cislo_op",         "Č.OP",               "String20",  ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Student",   "p_cislo_pasu",       "Č. pasu",            "String20"),  //#
                new ColumnDef("Student",   "p_poistenie",        "Poistenie",          "String20"),  //#
                new ColumnDef("Student",   "p_narodeny_miesto",  "Miesto narodenia",    "String50", ColumnDef.Settings.HROMADNE),  //#

                new ColumnDef("Student",   "p_narodeny_okres",   "Okres narodenia",    "cbOkres", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_pohlavie",         "Pohlavie",           "cbPohlavie", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_narodnost",        "Národnosť",          "cbNarodnost", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_obcianstvo",       "Občianstvo",         "cbStat", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_domov_ulica",      "Ulica",              "String100", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_domov_psc",        "PSČ",                "String20",    ColumnDef.Settings.HROMADNE),  //#

                new ColumnDef("Student",   "p_domov_posta",      "Pošta",              "Unbound"),
                new ColumnDef("Student",   "p_domov_mesto",      "Mesto",              "String100",    ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_domov_telefon",    "Tel. domov",         "String50"),  //#
                new ColumnDef("Student",   "p_domov_okres",      "Okres",              "cbOkres", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("Student",   "p_domov_kraj",       "Kraj",               "Unbound"),

                new ColumnDef("Student",   "p_otec_titul_pred",  "Otec->Titul pred",   "cbTitul"),  //#
                new ColumnDef("Student",   "p_otec_meno",        "Otec->Meno",         "String50"),  //#
                new ColumnDef("Student",   "p_otec_priezvisko",  "Otec->Priezvisko",   "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Student",   "p_otec_titul_po",    "Otec->Titul po",     "cbTitul"),  //#
                new ColumnDef("Student",   "p_otec_plne_meno",   "Otec->Meno a priezvisko", "Unbound",   (ColumnDef.Settings)136),  //#
                new ColumnDef("Student",   "p_otec_plne_meno_titl", "Otec->Plné meno",  "Unbound",   (ColumnDef.Settings)136),  //#
                new ColumnDef("Student",   "p_otec_domov_ulica", "Otec->Ulica",         "String100"),  //#
                new ColumnDef("Student",   "p_otec_domov_psc",   "Otec->PSČ",           "String20"),  //#
                new ColumnDef("Student",   "p_otec_domov_mesto", "Otec->Mesto",         "String100"),  //#
                new ColumnDef("Student",   "p_otec_domov_telefon","Otec->Tel. domov",   "String50"),  //#
                new ColumnDef("Student",   "p_otec_prace_telefon","Otec->Tel. práca",   "String50"),  //#
                new ColumnDef("Student",   "p_otec_mobil",       "Otec->Mobil",         "String50"),  //#
                new ColumnDef("Student",   "p_otec_povolanie",   "Otec->Povolanie",     "String150"),  //#
                new ColumnDef("Student",   "p_otec_zamestnanie", "Otec->Zamestnanie",   "String150"),  //#
                new ColumnDef("Student",   "p_otec_zamestnavatel", "Otec->Zamestnávateľ", "String150"),  //#
                new ColumnDef("Student",   "p_otec_email",       "Otec->Mail",          "String50"),  //#

                new ColumnDef("Student",   "p_matka_titul_pred", "Matka->Titul pred",   "cbTitul"),  //#
                new ColumnDef("Student",   "p_matka_meno",       "Matka->Meno",         "String50"),  //#
                new ColumnDef("Student",   "p_matka_priezvisko", "Matka->Priezvisko",   "String50",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Student",   "p_matka_rodne_priezvisko", "Matka->Rodné priezvisko",   "String50"),  //#
                new ColumnDef("Student",   "p_matka_titul_po",   "Matka->Titul po",     "cbTitul"),  //#
                new ColumnDef("Student",   "p_matka_plne_meno",  "Matka->Meno a priezvisko", "Unbound",   (ColumnDef.Settings)136),  //#
                new ColumnDef("Student",   "p_matka_plne_meno_titl", "Matka->Plné meno", "Unbound",   (ColumnDef.Settings)136),  //#
                new ColumnDef("Student",   "p_matka_domov_ulica","Matka->Ulica",        "String100"),  //#
                new ColumnDef("Student",   "p_matka_domov_psc",  "Matka->PSČ",          "String20"),  //#
                new ColumnDef("Student",   "p_matka_domov_mesto","Matka->Mesto",        "String100"),  //#
                new ColumnDef("Student",   "p_matka_domov_telefon","Matka->Tel. domov", "String50"),  //#
                new ColumnDef("Student",   "p_matka_prace_telefon","Matka->Tel. práca", "String50"),  //#
                new ColumnDef("Student",   "p_matka_mobil",      "Matka->Mobil",        "String50"),  //#
                new ColumnDef("Student",   "p_matka_povolanie",  "Matka->Povolanie",    "String150"),  //#
                new ColumnDef("Student",   "p_matka_zamestnanie","Matka->Zamestnanie",  "String150"),  //#
                new ColumnDef("Student",   "p_matka_zamestnavatel","Matka->Zamestnávateľ","String150"),  //#
                new ColumnDef("Student",   "p_matka_email",      "Matka->Mail",         "String50"),  //#

                new ColumnDef("Student",   "p_poznamka",         "Poznámka",           "String4000",  ColumnDef.Settings.HROMADNE),  //#              
                new ColumnDef("Student",   "p_foto",             "Fotka",              "UnboundImage", (ColumnDef.Settings)20),
                new ColumnDef("Student",   "p_mobil",            "Mobil",              "String50"),  //#
                new ColumnDef("Student",   "p_zastupca",         "Zákonný zástupca",   "Number0-20", ColumnDef.Settings.NIE_GRID),  //#
                new ColumnDef("Student",   "p_zastupca_meno",    "Zákonný zástupca",   "Unbound"),
                new ColumnDef("Student",   "p_zastupca_adresa",  "Zák. zástupca->Adresa", "Unbound"),

                new ColumnDef("Student",   "PrimackyVysledok",    "Prijímačky",      "cbPrimackyVysledok"),
                new ColumnDef("Student",   "PrimackyDetail",      "Prijímačky detail",      "Unbound"),

                new ColumnDef("Student",   "bExterny",           "Externý",            "Check", ColumnDef.Settings.NIE_KOPIROVAT),  //#
                new ColumnDef("Student",   "bChodiNaKruzok",     "Krúžkový",           "Check"),  //#                           
                new ColumnDef("Student",   "bUplatnujePoukaz",   "Uplatňuje si poukaz","Check"),  //#
                new ColumnDef("Student",   "p_cisloVzdPoukazu",  "Číslo VP",           "String50"),  //#
                new ColumnDef("Student",   "Kruzky",             "Navštevuje krúžky",  "Unbound", ColumnDef.Settings.ANO_IMPORT),  //#
                new ColumnDef("Student",   "pocet_kruzkov",      "Počet krúžkov",      "UnboundNumber"),  //#
                new ColumnDef("Student",   "p_mail",             "Mail",               "String50"),  //#
                new ColumnDef("Student",   "p_mailRodicia",      "Mail rodičia",       "String200"),  //#
                new ColumnDef("Student",   "p_TypUplatnuje",     "Kategória poskytovateľa", "String10"),  //#

                new ColumnDef("Student",   "OdborID",           "Odbor štúdia",       "cbOdbor", (ColumnDef.Settings)33),  //#
                new ColumnDef("Student",   "p_zameranie",       "Zameranie",          "String150", (ColumnDef.Settings)60),  //#
                new ColumnDef("Student",   "KompletOdbor",      "Odbor a zameranie",  "Unbound", ColumnDef.Settings.NIE_PROPERTY),  //#
                new ColumnDef("Student",   "KompletOdborText",  "Odbor a zameranie text", "Unbound", ColumnDef.Settings.NIE_PROPERTY),  //#
                new ColumnDef("Student",   "OdborDoplnok",      "Odbor doplnková identifikácia", "Unbound"),  //#
                new ColumnDef("Student",   "rocnik",            "Ročník",             "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "stupen",            "Stupeň",             "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "zus_cast",          "Časť ZUŠ štúdia (ISCED)", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "rozsirene_studium", "Rozšírené štúdium",        "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "p_filtered",      "Filter",             "Unbound"),
                new ColumnDef("Student",   "pocet_tried",      "Počet tried",          "UnboundNumber", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "skd",              "ŠKD",                  "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "VseobecnyLekar","Všeobecný lekár",    "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "Vek",              "Vek",             "UnboundNumber", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "TypProspechu1",    "Typ prospechu 1. polrok",   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "TypProspechu2",    "Typ prospechu 2. polrok",   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "RajonSkola",       "Spádová škola",   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "RajonSkolaMesto",  "Spádová škola mesto",   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "RajonSkolaCast",   "Spádová škola mestská časť",   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "RajonSkolaObvod",  "Spádová škola školský obvod",   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "Surodenci",        "Súrodenci",    "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "Skupiny",          "Skupiny",    "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Student",   "CestovneDenne",    "Cestovné denné",       "UnboundDouble"),
                new ColumnDef("Student",   "CestovneMesacne",  "Cestovné mesačné",     "UnboundDouble"),
                new ColumnDef("Student",   "SposobDopravy",    "Spôsob dopravy",     "Unbound"),
            });

            //
            // Printlogy
            //
            List<string> printLogStudentSpecial = TlacivaSuce.GetTypyTlaciv(false);
            // Adds one unbound Student column per print-form type that has a form number, named
            // "CisloTlaciva_" plus the type. These are appended to the same list right after the
            // Student block, so they are grouped under Student like the columns listed above.
            foreach(string typ in printLogStudentSpecial)
                if (TlacivaSuce.MaTypTlacivaCislo(typ))
                    tempArray.Add(new ColumnDef("Student", "CisloTlaciva_" + typ, "Číslo tlačiva " + TlacivaSuce.GetNazovFromTyp(typ), "Unbound", (ColumnDef.Settings)76));

            //StudentExtra
            tempArray = tableDef;
            // StudentExtra shares StudentID, YearID and Kopia with Student, so both tables
            // describe the same student-year. The ID columns are hidden from the grid.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("StudentExtra",   "StudentID",          "ŠtudentID",        "ID", ColumnDef.Settings.NIE_GRID),
                new ColumnDef("StudentExtra",   "YearID",             "Rok",              "ID", ColumnDef.Settings.NIE_GRID),
                new ColumnDef("StudentExtra",   "Kopia",              "Kópia",            "ID",  (ColumnDef.Settings)20),
            });

            // Adds ten free-text user columns, p_user1 to p_user10, each String250 and HROMADNE.
            // Their labels run "Užívateľské údaje 1" to "Užívateľské údaje 10".
            for (int no = 1; no <= 10; no++)
            {
                // The loop counts no from 1 to 10 inclusive, so exactly ten columns are added.
                // Concatenating the int gives names without zero padding, "p_user1" to "p_user10".
                // Add is used here, not AddRange, and these columns come right after the three key
                // columns. So in StudentExtra's column order they sit between Kopia and SkolaID.
                // Ucitel and Trieda have their own p_user1 to p_user5 as String50, but these are
                // separate columns of a different table and are longer, String250.
                tempArray.Add(new ColumnDef("StudentExtra", "p_user" + no, "Užívateľské údaje " + no,          "String250", ColumnDef.Settings.HROMADNE));  //#            
            }

            // The word-evaluation columns come in pairs per half-year: p_slovhod_textN_1/_2 for
            // subjects 1 to 4, with the subject itself chosen in p_slovhod_predmetN. The p_pobyt_*
            // columns repeat the home-address columns for a second address.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("StudentExtra",   "SkolaID",            "Škola",              "cbSkoly", (ColumnDef.Settings)17),  //#            
                new ColumnDef("StudentExtra",   "p_prerusenie",       "Prerušenie štúdia",  "Number", (ColumnDef.Settings)40),  //#                        
                new ColumnDef("StudentExtra",   "p_prerusenie_dovod", "Dôvod prerušenia štúdia",  "String50", (ColumnDef.Settings)40),  //#
                new ColumnDef("StudentExtra",   "p_prerusenie_spolu", "Prerušenie štúdia",   "Unbound"),  //#
                new ColumnDef("StudentExtra",   "p_prerusenie_od","Prerušenie štúdia od", "Unbound"),  //#
                new ColumnDef("StudentExtra",   "p_prerusenie_do","Prerušenie štúdia do", "Unbound"),  //#
                new ColumnDef("StudentExtra",   "p_majster",          "Majster",          "cbUcitel", (ColumnDef.Settings)33),  //#                        
                new ColumnDef("StudentExtra",   "p_vyrobna_skupina",  "Výrobná skupina",  "String100", (ColumnDef.Settings)33),  //#
                new ColumnDef("StudentExtra",   "p_skolsky_obvod",    "Školský obvod",    "String100", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("StudentExtra",   "p_druh_postihnutia", "Druh postihnutia", "String250", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("StudentExtra",   "p_integrovany",      "Integrovaný",      "Unbound"),  //#
                new ColumnDef("StudentExtra",   "p_www_login",        "WWW prihlasovacie meno",     "String50", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("StudentExtra",   "p_www_heslo",        "WWW prihlasovacie heslo",    "String50", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("StudentExtra",   "p_datum_v1",         "Dátum vydania vysvedčenia 1.polrok",  "Datum",  (ColumnDef.Settings)33),  //#                      
                new ColumnDef("StudentExtra",   "p_datum_v2",         "Dátum vydania vysvedčenia 2.polrok",  "Datum",  (ColumnDef.Settings)33),  //#
                
                new ColumnDef("StudentExtra",   "p_vysvedcenie_hodnotenie1","Slovné hodnotenie na vysvedčení 1.polrok",  "String5000",  (ColumnDef.Settings)41),  //#
                new ColumnDef("StudentExtra",   "p_vysvedcenie_hodnotenie2","Slovné hodnotenie na vysvedčení 2.polrok",  "String5000",  (ColumnDef.Settings)41),  //#
                                               
                new ColumnDef("StudentExtra",   "p_slovhod_text1_1",  "Predmet č. 1 slovné hodnotenie 1.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text1_2",  "Predmet č. 1 slovné hodnotenie 2.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text2_1",  "Predmet č. 2 slovné hodnotenie 1.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text2_2",  "Predmet č. 2 slovné hodnotenie 2.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text3_1",  "Predmet č. 3 slovné hodnotenie 1.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text3_2",  "Predmet č. 3 slovné hodnotenie 2.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text4_1",  "Predmet č. 4 slovné hodnotenie 1.polrok",  "String100",  (ColumnDef.Settings)41),  //#                      
                new ColumnDef("StudentExtra",   "p_slovhod_text4_2",  "Predmet č. 4 slovné hodnotenie 2.polrok",  "String100",  (ColumnDef.Settings)41),  //#

                new ColumnDef("StudentExtra",   "p_slovhod_predmet1", "Predmet č. 1 pre slovné hodnotenie",  "cbPredmet",  (ColumnDef.Settings)41),  //#
                new ColumnDef("StudentExtra",   "p_slovhod_predmet2", "Predmet č. 2 pre slovné hodnotenie",  "cbPredmet",  (ColumnDef.Settings)41),  //#
                new ColumnDef("StudentExtra",   "p_slovhod_predmet3", "Predmet č. 3 pre slovné hodnotenie",  "cbPredmet",  (ColumnDef.Settings)41),  //#
                new ColumnDef("StudentExtra",   "p_slovhod_predmet4", "Predmet č. 4 pre slovné hodnotenie",  "cbPredmet",  (ColumnDef.Settings)41),  //#

                new ColumnDef("StudentExtra",   "p_forma",            "Forma štúdia",     "String50",  (ColumnDef.Settings)33),  //#
                new ColumnDef("StudentExtra",   "p_isic_cislo",       "ISIC číslo",       "String30", (ColumnDef.Settings)18),  //#
                new ColumnDef("StudentExtra",   "p_isic_plati_od",    "ISIC platí od",    "Datum",        (ColumnDef.Settings)24),  //#
                new ColumnDef("StudentExtra",   "p_isic_plati_do",    "ISIC platí do",    "Datum", ColumnDef.Settings.NIE_IMPORT),  //#
                new ColumnDef("StudentExtra",   "p_hlavny_predmet",   "Hlavný predmet",   "cbPredmet",  (ColumnDef.Settings)37),  //#
                new ColumnDef("StudentExtra",   "p_obligatny_nastroj","Obligátny nástroj", "cbPredmet", (ColumnDef.Settings)37),  //#
                new ColumnDef("StudentExtra",   "p_menoALT",           "Meno ALT",           "String50", ColumnDef.Settings.NIE_GRID),  //#
                new ColumnDef("StudentExtra",   "p_priezviskoALT",     "Priezvisko ALT",     "String50", ColumnDef.Settings.NIE_GRID),  //#
                new ColumnDef("StudentExtra",   "p_poradna",          "Poradňa",          "cbFirma", (ColumnDef.Settings)5),  //#
                new ColumnDef("StudentExtra",   "p_datum_vysetrenia", "Dátum vyšetrenia", "Datum",  (ColumnDef.Settings)5),  //#
                new ColumnDef("StudentExtra",   "p_internat",         "Internát",         "cbFirma",  (ColumnDef.Settings)5),  //#
                new ColumnDef("StudentExtra",   "p_www_inicialky",    "WWW iba iniciálky", "Number", (ColumnDef.Settings)28),  //#
      
                new ColumnDef("StudentExtra",   "p_povinny_kurz",     "Povinný kurz",     "String100", (ColumnDef.Settings)13),  //#
                new ColumnDef("StudentExtra",   "p_povinny_kurzALT",  "Povinný kurz ALT", "String100", (ColumnDef.Settings)13),  //#
                new ColumnDef("StudentExtra",   "p_povinny_kurz_od",  "Povinný kurz od",  "Datum", (ColumnDef.Settings)13),  //#
                new ColumnDef("StudentExtra",   "p_povinny_kurz_do",  "Povinný kurz do",  "Datum", (ColumnDef.Settings)13),  //#

                new ColumnDef("StudentExtra",   "p_pobyt_ulica",      "Ulica pobyt",       "String100", (ColumnDef.Settings)24),  //#
                new ColumnDef("StudentExtra",   "p_pobyt_psc",        "PSČ pobyt",         "String20", (ColumnDef.Settings)24),  //#
                new ColumnDef("StudentExtra",   "p_pobyt_mesto",      "Mesto pobyt",       "String100", (ColumnDef.Settings)24),  //#
                new ColumnDef("StudentExtra",   "p_pobyt_okres",      "Okres pobyt",       "cbOkres", (ColumnDef.Settings)24),  //#
                new ColumnDef("StudentExtra",   "p_pobyt_kraj",      "Kraj pobyt",       "Unbound", ColumnDef.Settings.NIE_GRID),  //#

                new ColumnDef("StudentExtra",   "p_cudzi_jazyk1",     "1. cudzí jazyk",    "Unbound", (ColumnDef.Settings)36),  //#
                new ColumnDef("StudentExtra",   "p_cudzi_jazyk2",     "2. cudzí jazyk",    "Unbound", (ColumnDef.Settings)36),  //#
                new ColumnDef("StudentExtra",   "p_etika_nabozenstvo","Etika vs Náboženstvo",    "Unbound", (ColumnDef.Settings)36),  //#
                new ColumnDef("StudentExtra",   "p_nabozenstvo_typ",  "Náboženská výchova",    "Unbound", ColumnDef.Settings.NIE_PROPERTY),  //#
                new ColumnDef("StudentExtra",   "p_alergie_lieky",     "Alergie a lieky",       "String200", ColumnDef.Settings.HROMADNE),  //#
                new ColumnDef("StudentExtra",   "p_hmotna_nudza",     "Hmotná núdza",      "Unbound",  (ColumnDef.Settings)5),  //#
                new ColumnDef("StudentExtra",   "p_social_nevyhod",   "Sociálne znevýhodnenie", "Unbound",  (ColumnDef.Settings)5),  //#
                new ColumnDef("StudentExtra",   "p_diagnoza",          "Diagnóza",           "String1000", ColumnDef.Settings.HROMADNE),  //#
            });

            //StudentGlobal
            tempArray = tableDef;
            // StudentGlobal has no YearID, unlike Student and StudentExtra, so its columns hold
            // one value per student across all years. p_ukoncena_dochadzka is a year limited to
            // 1900–3000.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("StudentGlobal",   "StudentID",          "ŠtudentID",        "ID", ColumnDef.Settings.NIE_GRID),
                new ColumnDef("StudentGlobal",   "Kopia",              "Kópia",            "ID",  (ColumnDef.Settings)20),
                new ColumnDef("StudentGlobal",   "p_zaciatok_studia",  "Začiatok štúdia",  "Datum", (ColumnDef.Settings)33),  //#                      
                new ColumnDef("StudentGlobal",   "p_koniec_studia",    "Koniec štúdia",    "Datum",  (ColumnDef.Settings)33),  //#
                new ColumnDef("StudentGlobal",   "p_ukoncena_dochadzka","Ukončenie dochádzky","Number1900-3000",  (ColumnDef.Settings)9),  //#                      
                new ColumnDef("StudentGlobal",   "p_cislo_karty",      "Identifikačné číslo", "String50", ColumnDef.Settings.KODOVAT),  
                new ColumnDef("StudentGlobal",   "p_cislo_cipu",       "Číslo čipovej karty","String" + 200,    ColumnDef.Settings.KODOVAT),
                new ColumnDef("StudentGlobal",   "p_cislo_snr",        "SNR",                "String12", (ColumnDef.Settings)24),  //#
                new ColumnDef("StudentGlobal",   "p_predch_vzdelanie", "Predchádzajúce vzdelanie", "String150",  (ColumnDef.Settings)9),  //#  
            });

            //Vysvedcenie
            for(int i = 1; i <= 24; i++)
            {
                // Report card: 24 compulsory subject slots, each a subject reference plus a mark
                // for each half-year. That makes 72 columns named PredmetID1, p_Znamka1_1,
                // p_Znamka1_2 ... PredmetID24, p_Znamka24_2.
                System.Collections.ArrayList tmpVys = tableDef;
                // tmpVys is declared inside the loop, but each pass sets it to tableDef, so all
                // passes append to the shared list in slot order. For i = 12 this adds
                // PredmetID12, p_Znamka12_1 and p_Znamka12_2, captioned "Predmet12", "Známka12_1"
                // and "Známka12_2". The subject column uses the cbPredmetSkratka combo source and
                // both marks use the Znamka type. Over the 24 passes that gives 24 × 3 = 72
                // columns.
                tmpVys.AddRange(new ColumnDef[] {
                    new ColumnDef("Vysvedcenie",   "PredmetID" + i,       "Predmet" + i,     "cbPredmetSkratka"),
                    new ColumnDef("Vysvedcenie",   "p_Znamka" + i + "_1", "Známka" + i + "_1",  "Znamka"),
                    new ColumnDef("Vysvedcenie",   "p_Znamka" + i + "_2", "Známka" + i + "_2",  "Znamka")
                });
            }

            // Six compulsory-elective slots in the same three-column pattern with the prefix PV,
            // i.e. PVolitID1..6 and p_PVZnamka1_1..p_PVZnamka6_2.
            for (int i = 1; i <= 6; i++)
            {
                // This tmpVys is a new local, scoped to this loop like the one above. It refers to
                // the same list object as tableDef, so the compulsory-elective slots follow
                // straight after the 72 compulsory ones in Vysvedcenie's column order.
                System.Collections.ArrayList tmpVys = tableDef;
                // For i = 6 this adds PVolitID6, p_PVZnamka6_1 and p_PVZnamka6_2, captioned "Pov.
                // voliteľný 6", "ZnámkaPV6_1" and "ZnámkaPV6_2". Six passes give 6 × 3 = 18
                // columns. They use the same cbPredmetSkratka and Znamka types as the compulsory
                // slots, so only the prefixes tell the three groups apart.
                tmpVys.AddRange(new ColumnDef[] {
                    new ColumnDef("Vysvedcenie",   "PVolitID" + i,           "Pov. voliteľný " + i,     "cbPredmetSkratka"),
                    new ColumnDef("Vysvedcenie",   "p_PVZnamka" + i + "_1", "ZnámkaPV" + i + "_1",  "Znamka"),
                    new ColumnDef("Vysvedcenie",   "p_PVZnamka" + i + "_2", "ZnámkaPV" + i + "_2",  "Znamka")
                });
            }

            // Four elective slots in the same pattern with the prefix V, i.e. VolitID1..4 and
            // p_VZnamka1_1..p_VZnamka4_2.
            for (int i = 1; i <= 4; i++)
            {
                // The third loop again binds a fresh tmpVys to tableDef. After it finishes, the
                // three loops have produced 72 + 18 + 12 = 102 Vysvedcenie columns, in the order
                // compulsory, compulsory-elective, elective. All of them come before the fixed
                // Vysvedcenie block below.
                System.Collections.ArrayList tmpVys = tableDef;
                // For i = 4 this adds VolitID4, p_VZnamka4_1 and p_VZnamka4_2, captioned
                // "Voliteľný 4", "ZnámkaV4_1" and "ZnámkaV4_2". Four passes give 4 × 3 = 12
                // columns.
                tmpVys.AddRange(new ColumnDef[] {
                    new ColumnDef("Vysvedcenie",   "VolitID" + i,       "Voliteľný " + i,     "cbPredmetSkratka"),
                    new ColumnDef("Vysvedcenie",   "p_VZnamka" + i + "_1", "ZnámkaV" + i + "_1",  "Znamka"),
                    new ColumnDef("Vysvedcenie",   "p_VZnamka" + i + "_2", "ZnámkaV" + i + "_2",  "Znamka")
                });
            }

            // Remaining report-card columns. Absences are Double in the range 0–5000 per
            // half-year, suffixed _1/_2. The text* columns are unbound captions placed on printed
            // forms.
            tempArray = tableDef;
            // The key columns StudentID, YearID and Kopia come near the end of this block. In
            // Vysvedcenie's grouped column order they therefore follow all 102 generated subject
            // columns rather than leading the table. m_PohladyNames still names StudentID as
            // Vysvedcenie's key. Conduct, p_spravanie_1 and _2, uses the same Znamka type as the
            // subject marks. The averages p_priemer_1 and _2 are String5 text, not numbers, so
            // they are held as text rather than computed here. p_cislo_katalogu is UnboundNumber
            // here, while Student stores it as Number0-99.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Vysvedcenie",   "p_spravanie_1",           "Správanie_1",     "Znamka"),
                new ColumnDef("Vysvedcenie",   "p_spravanie_2",           "Správanie_2",     "Znamka"),
                new ColumnDef("Vysvedcenie",   "p_ospravedlnene_1",       "Ospravedlnené_1", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_ospravedlnene_2",       "Ospravedlnené_2", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_neospravedlnene_1",     "Neospravedlnené_1", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_neospravedlnene_2",     "Neospravedlnené_2", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_ospravedlnene_prax_1",  "Ospravedlnené_prax_1", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_ospravedlnene_prax_2",  "Ospravedlnené_prax_2", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_neospravedlnene_prax_1","Neospravedlnené_prax_1", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_neospravedlnene_prax_2","Neospravedlnené_prax_2", "Double0-5000", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysvedcenie",   "p_zaujmovkruzok_1",           "Krúžok_1",     "String100"),
                new ColumnDef("Vysvedcenie",   "p_zaujmovkruzok_2",           "Krúžok_2",     "String100"),
                new ColumnDef("Vysvedcenie",   "p_prospech_1",           "Prospech 1.polrok",     "String50"),
                new ColumnDef("Vysvedcenie",   "p_prospech_2",           "Prospech 2.polrok",     "String50"),
                new ColumnDef("Vysvedcenie",   "p_vysvedeniedolozka",           "Doložka",     "String255"),
                new ColumnDef("Vysvedcenie",   "p_priemer_1",           "Priemer 1.polrok",     "String5"),
                new ColumnDef("Vysvedcenie",   "p_priemer_2",           "Priemer 2.polrok",     "String5"),
                  
                new ColumnDef("Vysvedcenie",   "textPovinne",          "Povinné:",            "Unbound"),
                new ColumnDef("Vysvedcenie",   "textVolit",            "Voliteľné:",          "Unbound"),
                new ColumnDef("Vysvedcenie",   "textPVolit",           "Povinne voliteľné:",  "Unbound"),
                new ColumnDef("Vysvedcenie",   "textVseob",            "Všeobecné",           "Unbound"),
                new ColumnDef("Vysvedcenie",   "textSpravanie",        "Správanie",           "Unbound"),
                new ColumnDef("Vysvedcenie",   "textOsprav",           "Osprav.",             "Unbound"),
                new ColumnDef("Vysvedcenie",   "textNeosprav",         "Neosprav.",           "Unbound"),
                new ColumnDef("Vysvedcenie",   "textKruzok",           "Krúžok",              "Unbound"),
                new ColumnDef("Vysvedcenie",   "textDolozka",          "Doložka",             "Unbound"),
                new ColumnDef("Vysvedcenie",   "textProspech",         "Prospech",            "Unbound"),

                new ColumnDef("Vysvedcenie",   "TriedaMeno",          "Trieda",              "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Vysvedcenie",   "TriedaID",            "TriedaID",            "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Vysvedcenie",   "YearID",               "Rok",                 "ID"),
                new ColumnDef("Vysvedcenie",   "Student",             "Študent",             "Unbound"),
                new ColumnDef("Vysvedcenie",   "StudentID",            "StudentID",           "ID"),
                new ColumnDef("Vysvedcenie",   "Kopia",              "Kópia",            "ID",  (ColumnDef.Settings)20),                
                new ColumnDef("Vysvedcenie",   "p_cislo_katalogu",    "Kat.číslo",           "UnboundNumber"),
                new ColumnDef("Vysvedcenie",   "bPrimackovy",         "Prijímačkový",        "Unbound")
                ,new ColumnDef("Vysvedcenie",   "textProspech1",         "Prospech1",        "Unbound")
                ,new ColumnDef("Vysvedcenie",   "textProspech2",         "Prospech2",        "Unbound")
                ,new ColumnDef("Vysvedcenie",   "filter",         "Filter",        "Unbound", (ColumnDef.Settings)20)
            });

            //Znamky
            tempArray = tableDef;
            // Znamky keeps one String255 per calendar month, mesiac1 = January ... mesiac12 =
            // December, plus a single-character final mark for each half-year in V1 and V2.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Znamky",   "StudentID",      "ŠtudentID",            "ID"),
                new ColumnDef("Znamky",   "Student",        "Študent",              "Unbound"),
                new ColumnDef("Znamky",   "PredmetID",      "Predmet",              "cbPredmetSkratka"),
                new ColumnDef("Znamky",   "TriedaMeno",     "Trieda",               "Unbound"),
                new ColumnDef("Znamky",   "TriedaID",       "TriedaID",             "Number", (ColumnDef.Settings)20),
                new ColumnDef("Znamky",   "YearID",          "Rok",                 "ID"),
                new ColumnDef("Znamky",   "mesiac1",        "Január",               "String255"),
                new ColumnDef("Znamky",   "mesiac2",        "Február",              "String255"),
                new ColumnDef("Znamky",   "mesiac3",        "Marec",                "String255"),
                new ColumnDef("Znamky",   "mesiac4",        "Apríl",                "String255"),
                new ColumnDef("Znamky",   "mesiac5",        "Máj",                  "String255"),
                new ColumnDef("Znamky",   "mesiac6",        "Jún",                  "String255"),
                new ColumnDef("Znamky",   "mesiac7",        "Júl",                  "String255"),
                new ColumnDef("Znamky",   "mesiac8",        "August",               "String255"),
                new ColumnDef("Znamky",   "mesiac9",        "September",            "String255"),
                new ColumnDef("Znamky",   "mesiac10",       "Október",              "String255"),
                new ColumnDef("Znamky",   "mesiac11",       "November",             "String255"),
                new ColumnDef("Znamky",   "mesiac12",       "December",             "String255"),
                new ColumnDef("Znamky",   "V1",             "Vysvedčenie 1.polrok", "String1"),
                new ColumnDef("Znamky",   "V2",             "Vysvedčenie 2.polrok", "String1"),
                new ColumnDef("Znamky",   "bPrimackovy",    "Prijímačkový",         "Unbound"),
                new ColumnDef("Znamky",   "p_zmena",        "Zmena",                "DateTime")
            });

            //Primacky
            tempArray = tableDef;
            // Primacky: StudentID is a plain Number here, not an ID column. Termin is unbound and
            // holds the chosen term.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("Primacky",   "StudentID",            "ŠtudentID",    "Number"),
                new ColumnDef("Primacky",   "Student",              "Študent",      "Unbound"),
                new ColumnDef("Primacky",   "p_rodne_cislo",        "Rodné číslo",  "Unbound"),
                new ColumnDef("Primacky",   "TriedaMeno",           "Trieda",       "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Primacky",   "TriedaID",             "TriedaID",     "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Primacky",   "PrimacieSkuskyID",     "Prijímacie skúšky","cbPrimacieSkusky"),
                new ColumnDef("Primacky",   "p_CelkoveHodnotenie",  "Spolu",        "Number"),
                new ColumnDef("Primacky",   "Termin",               "Termín",       "Unbound"),   // vybratý termín
                new ColumnDef("Primacky",   "p_Vysledok",           "Výsledok",     "cbPrimackyVysledok"),
                new ColumnDef("Primacky",   "p_Poznamka",           "Poznámka",     "String255"),
                new ColumnDef("Primacky",   "p_KodZiaka",           "Kód žiaka",    "String255"),
                new ColumnDef("Primacky",   "KompletOdbor",         "Odbor a zameranie", "Unbound"),
                new ColumnDef("Primacky",   "KompletOdborText",     "Odbor a zameranie text", "Unbound"),
                new ColumnDef("Primacky",   "OdborDoplnok",         "Odbor doplnková identifikácia", "Unbound"),
            });
            // Thirty score columns, p_Hodnotenie1 to p_Hodnotenie30. They line up with the thirty
            // criteria Primacky1 to Primacky30 defined for PrimacieSkusky, so the Nth score
            // belongs to the Nth criterion.
            for (int no = 1; no <= 30; no++)
            {
                // The loop runs 1 to 30 inclusive and adds p_Hodnotenie1 to p_Hodnotenie30,
                // captioned "Hodnotenie 1" to "Hodnotenie 30" with a space before the number. Each
                // is a plain Number with no range. These are appended after the fixed Primacky
                // block, so they are the last thirty columns of Primacky. The total
                // p_CelkoveHodnotenie is a separate stored Number column, not one of these thirty.
                tempArray.Add(new ColumnDef("Primacky", "p_Hodnotenie" + no, "Hodnotenie " + no,"Number"));
            }

            //PrimackyVysledok
            tempArray = tableDef;
            // PrimackyVysledok: bPrijaty marks whether a result counts as admitted.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("PrimackyVysledok",       "VysledokID",       "VýsledokID",       "ID"),
                new ColumnDef("PrimackyVysledok",       "Vysledok",         "Výsledok",         "String50"),
                new ColumnDef("PrimackyVysledok",       "bPrijaty",         "Prijatý",          "Check"),
            });

            //Maturita
            tempArray = tableDef;
            // Maturita uses a fixed layout of five compulsory subjects (suffixes 1–5) and two
            // voluntary ones (d1, d2). Every per-subject column family (subject, percentage, time,
            // level, room, percentile, written, oral, practical, topic number) repeats that same
            // seven-suffix set. Adding a subject slot means adding it to each family.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("Maturita",   "StudentID",            "ŠtudentID",        "ID"),
                new ColumnDef("Maturita",   "Student",              "Študent",          "Unbound"),
                new ColumnDef("Maturita",   "YearID",               "Rok",              "ID", ColumnDef.Settings.HROMADNE),
                new ColumnDef("Maturita",   "TriedaMeno",           "Trieda","Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Maturita",   "TriedaID",             "TriedaID",         "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Maturita",   "p_skupina",            "Termín",           "Number"),
                new ColumnDef("Maturita",   "p_kod_skoly",          "Kód školy",        "String10"),
                new ColumnDef("Maturita",   "p_maturita_p1",        "Predmet 1",        "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_p2",        "Predmet 2",        "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_p3",        "Predmet 3",        "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_p4",        "Predmet 4",        "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_p5",        "Predmet 5",        "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_pd1",       "Predmet D1",       "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_pd2",       "Predmet D2",       "cbPredmetSkratka"),
                new ColumnDef("Maturita",   "p_maturita_z1",        "Percento PFEC z 1. predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_z2",        "Percento PFEC z 2. predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_z3",        "Percento PFEC z 3. predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_z4",        "Percento PFEC z 4. predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_z5",        "Percento PFEC z 5. predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_zd1",       "Percento PFEC z 1. dobrovoľného predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_zd2",       "Percento PFEC z 2. dobrovoľného predmetu", "Znamka"),
                new ColumnDef("Maturita",   "p_maturita_cprot",     "Číslo protokolu",  "String20"),
                new ColumnDef("Maturita",   "p_maturita_celhod",    "Celkové hodnotenie","String100"),
                new ColumnDef("Maturita",   "p_maturita_datum",     "Dátum poslednej maturitnej skúšky", "Datum"),
                new ColumnDef("Maturita",   "p_cas_1",      "Dátum a čas konania maturity z 1. predmetu", "DateTime"),
                new ColumnDef("Maturita",   "p_cas_2",      "Dátum a čas konania maturity z 2. predmetu", "DateTime"),
                new ColumnDef("Maturita",   "p_cas_3",      "Dátum a čas konania maturity z 3. predmetu", "DateTime"),
                new ColumnDef("Maturita",   "p_cas_4",      "Dátum a čas konania maturity z 4. predmetu", "DateTime"),
                new ColumnDef("Maturita",   "p_cas_5",      "Dátum a čas konania maturity z 5. predmetu", "DateTime"),
                new ColumnDef("Maturita",   "p_cas_d1",     "Dátum a čas konania maturity z 1. dobrovoľného predmetu", "DateTime"),
                new ColumnDef("Maturita",   "p_cas_d2",     "Dátum a čas konania maturity z 2. dobrovoľného predmetu","DateTime"),
                new ColumnDef("Maturita",   "p_uroven_1",      "Úroveň maturity z 1. predmetu",  "String20"),
                new ColumnDef("Maturita",   "p_uroven_2",      "Úroveň maturity z 2. predmetu",  "String20"),
                new ColumnDef("Maturita",   "p_uroven_3",      "Úroveň maturity z 3. predmetu",  "String20"),
                new ColumnDef("Maturita",   "p_uroven_4",      "Úroveň maturity z 4. predmetu",  "String20"),
                new ColumnDef("Maturita",   "p_uroven_5",      "Úroveň maturity z 5. predmetu",  "String20"),
                new ColumnDef("Maturita",   "p_uroven_d1",     "Úroveň maturity z 1. dobrovoľného predmetu", "String20"),
                new ColumnDef("Maturita",   "p_uroven_d2",     "Úroveň maturity z 2. dobrovoľného predmetu", "String20"),
                new ColumnDef("Maturita",   "p_ucebna_1",     "Učebna maturitnej skúšky 1. predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "p_ucebna_2",     "Učebna maturitnej skúšky 2. predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "p_ucebna_3",     "Učebna maturitnej skúšky 3. predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "p_ucebna_4",     "Učebna maturitnej skúšky 4. predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "p_ucebna_5",     "Učebna maturitnej skúšky 5. predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "p_ucebna_d1",     "Učebna maturitnej skúšky 1. dobrovoľného predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "p_ucebna_d2",     "Učebna maturitnej skúšky 2. dobrovoľného predmetu", "cbUcebna"),
                new ColumnDef("Maturita",   "textPredmet",     "Predmet:",  "Unbound"),
                new ColumnDef("Maturita",   "textUroven",      "Úroveň:",   "Unbound"),
                new ColumnDef("Maturita",   "textPisomnaEC",   "Písomná EČ:", "Unbound"),
                new ColumnDef("Maturita",   "textPercentil",   "Percentil:", "Unbound"),
                new ColumnDef("Maturita",   "textPisomnaIC",   "Písomná IČ:", "Unbound"),
                new ColumnDef("Maturita",   "textUstna",       "Ústna IČ:",   "Unbound"),
                new ColumnDef("Maturita",   "textPraktik",     "Praktická:",  "Unbound"),
                new ColumnDef("Maturita",   "p_filtered",      "Filter",      "Unbound"),
                new ColumnDef("Maturita",   "p_kod",           "Kód žiaka", "String50"),
                new ColumnDef("Maturita",   "p_porucha",      "Porucha", "Number"),
                new ColumnDef("Maturita",   "p_percentil_1",     "Percentil z 1. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_percentil_2",     "Percentil z 2. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_percentil_3",     "Percentil z 3. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_percentil_4",     "Percentil z 4. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_percentil_5",     "Percentil z 5. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_percentil_d1",     "Percentil z 1. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_percentil_d2",     "Percentil z 2. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_1",     "Písomná forma z 1. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_2",     "Písomná forma z 2. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_3",     "Písomná forma z 3. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_4",     "Písomná forma z 4. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_5",     "Písomná forma z 5. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_d1",     "Písomná forma z 1. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_pisomna_d2",     "Písomná forma z 2. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_1",     "Ústna forma z 1. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_2",     "Ústna forma z 2. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_3",     "Ústna forma z 3. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_4",     "Ústna forma z 4. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_5",     "Ústna forma z 5. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_d1",     "Ústna forma z 1. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_ustna_d2",     "Ústna forma z 2. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_1",     "Hodnotenie praktickej časti z 1. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_2",     "Hodnotenie praktickej časti z 2. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_3",     "Hodnotenie praktickej časti z 3. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_4",     "Hodnotenie praktickej časti z 4. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_5",     "Hodnotenie praktickej časti z 5. predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_d1",     "Hodnotenie praktickej časti z 1. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_praktik_d2",     "Hodnotenie praktickej časti z 2. dobrovoľného predmetu", "String10"),
                new ColumnDef("Maturita",   "p_cislo_temy_1",     "Číslo témy 1. predmetu", "String5"),
                new ColumnDef("Maturita",   "p_cislo_temy_2",     "Číslo témy 2. predmetu", "String5"),
                new ColumnDef("Maturita",   "p_cislo_temy_3",     "Číslo témy 3. predmetu", "String5"),
                new ColumnDef("Maturita",   "p_cislo_temy_4",     "Číslo témy 4. predmetu", "String5"),
                new ColumnDef("Maturita",   "p_cislo_temy_5",     "Číslo témy 5. predmetu", "String5"),
                new ColumnDef("Maturita",   "p_cislo_temy_d1",     "Číslo témy 1. dobrovoľného predmetu", "String5"),
                new ColumnDef("Maturita",   "p_cislo_temy_d2",     "Číslo témy 2. dobrovoľného predmetu", "String5"),
                new ColumnDef("Maturita",   "p_pcoz_forma",   "Forma PČOZ", "String60", ColumnDef.Settings.HROMADNE),
            });

            //AbsolventskaSkuska
            tempArray = tableDef;
            // AbsolventskaSkuska: the grades are single characters (String1), and the committee
            // comes from KomisiaZaverAbsol.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("AbsolventskaSkuska",   "StudentID",       "ŠtudentID",        "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("AbsolventskaSkuska",   "YearID",           "Rok",             "Number", (ColumnDef.Settings)5),
                new ColumnDef("AbsolventskaSkuska",   "Student",         "Študent",          "Unbound"),
                new ColumnDef("AbsolventskaSkuska",   "TriedaMeno",      "Trieda","Unbound", (ColumnDef.Settings)20),
                new ColumnDef("AbsolventskaSkuska",   "TriedaID",        "TriedaID",         "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("AbsolventskaSkuska",   "p_cislo_protokolu","Číslo protokolu", "String10"),
                new ColumnDef("AbsolventskaSkuska",   "p_dlzka_studia",   "Dĺžka štúdia",     "Number", ColumnDef.Settings.HROMADNE),
                new ColumnDef("AbsolventskaSkuska",   "p_praca_tema",     "Téma práce",       "String2000"),
                new ColumnDef("AbsolventskaSkuska",   "p_praca_datum",    "Dátum obhajoby práce", "Datum", (ColumnDef.Settings)5),
                new ColumnDef("AbsolventskaSkuska",   "p_praca_prospech", "Prospech práce",   "String1"),
                new ColumnDef("AbsolventskaSkuska",   "p_skuska_tema",    "Téma skúšky",      "String2000"),
                new ColumnDef("AbsolventskaSkuska",   "p_skuska_datum",   "Dátum skúšky",     "Datum", (ColumnDef.Settings)5),
                new ColumnDef("AbsolventskaSkuska",   "p_skuska_prospech","Prospech skúšky",  "String1"),
                new ColumnDef("AbsolventskaSkuska",   "p_skuska_prakticka_prospech","Prospech praktickej skúšky","String1"),
                new ColumnDef("AbsolventskaSkuska",   "p_celkove_hodnotenie","Celkové hodnotenie","String50"),
                new ColumnDef("AbsolventskaSkuska",   "p_datum_vysvedcenie",     "Dátum vysvedčenia", "Datum", (ColumnDef.Settings)5),
                new ColumnDef("AbsolventskaSkuska",   "KompletOdbor",         "Odbor a zameranie", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("AbsolventskaSkuska",   "KompletOdborText",     "Odbor a zameranie text", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("AbsolventskaSkuska",   "OdborDoplnok",         "Odbor doplnková identifikácia", "Unbound"),
                new ColumnDef("AbsolventskaSkuska",   "KomisiaID",       "Komisia", "cbKomisiaZaverAbsol", (ColumnDef.Settings)5),
            });

            //ZaverecnaSkuska
            tempArray = tableDef;
            // ZaverecnaSkuska has written, practical and oral parts, each with topic, evaluation,
            // start/end time, grade and grader. The topic columns use a bare "String" type with no
            // length.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZaverecnaSkuska",   "StudentID",       "ŠtudentID",        "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZaverecnaSkuska",   "YearID",           "Rok",             "Number", (ColumnDef.Settings)5),
                new ColumnDef("ZaverecnaSkuska",   "Student",         "Študent",          "Unbound"),
                new ColumnDef("ZaverecnaSkuska",   "TriedaMeno",      "Trieda","Unbound", (ColumnDef.Settings)20),
                new ColumnDef("ZaverecnaSkuska",   "TriedaID",        "TriedaID",         "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("ZaverecnaSkuska",   "p_cislo_protokolu","Číslo protokolu",    "String10"),
                new ColumnDef("ZaverecnaSkuska",   "p_pisomna_tema", "Písomná časť téma",    "String", ColumnDef.Settings.HROMADNE),
                new ColumnDef("ZaverecnaSkuska",   "p_pisomna_zhodnotenie","Písomná časť zhodnotenie", "String2000", ColumnDef.Settings.HROMADNE),
            
                new ColumnDef("ZaverecnaSkuska",   "p_pisomna_zaciatok", "Písomná časť začiatok", "DateTime", (ColumnDef.Settings)5),
                new ColumnDef("ZaverecnaSkuska",   "p_pisomna_koniec", "Písomná časť koniec", "DateTime", (ColumnDef.Settings)5),

                new ColumnDef("ZaverecnaSkuska",   "p_pisomna_prospech","Písomná časť prospech", "String1"),
                new ColumnDef("ZaverecnaSkuska",   "p_pisomna_klasifikoval","Písomná časť klasifikoval", "String100", ColumnDef.Settings.HROMADNE),
                new ColumnDef("ZaverecnaSkuska",   "p_prakticka_tema", "Praktická časť téma",    "String", ColumnDef.Settings.HROMADNE),
                new ColumnDef("ZaverecnaSkuska",   "p_prakticka_zhodnotenie","Praktická časť zhodnotenie", "String2000", ColumnDef.Settings.HROMADNE),
                
                new ColumnDef("ZaverecnaSkuska",   "p_prakticka_zaciatok", "Praktická časť začiatok", "DateTime", (ColumnDef.Settings)5),
                new ColumnDef("ZaverecnaSkuska",   "p_prakticka_koniec", "Praktická časť koniec", "DateTime", (ColumnDef.Settings)5),
                
                new ColumnDef("ZaverecnaSkuska",   "p_prakticka_prospech","Praktická časť prospech", "String1"),
                new ColumnDef("ZaverecnaSkuska",   "p_prakticka_klasifikoval","Praktická časť klasifikoval", "String100", ColumnDef.Settings.HROMADNE),
                new ColumnDef("ZaverecnaSkuska",   "p_ustna_tema", "Ústna časť téma",    "String", ColumnDef.Settings.HROMADNE),
                new ColumnDef("ZaverecnaSkuska",   "p_ustna_zhodnotenie", "Ústna časť zhodnotenie", "String2000", ColumnDef.Settings.HROMADNE),
                
                new ColumnDef("ZaverecnaSkuska",   "p_ustna_zaciatok", "Ústna časť začiatok", "DateTime", (ColumnDef.Settings)5),
                new ColumnDef("ZaverecnaSkuska",   "p_ustna_koniec", "Ústna časť koniec", "DateTime", (ColumnDef.Settings)5),
                
                new ColumnDef("ZaverecnaSkuska",   "p_ustna_prospech","Ústna časť prospech", "String1"),
                new ColumnDef("ZaverecnaSkuska",   "p_ustna_klasifikoval","Ústna časť klasifikoval", "String100", ColumnDef.Settings.HROMADNE),

                new ColumnDef("ZaverecnaSkuska",   "p_celkove_hodnotenie","Celkové hodnotenie","String50"),
                new ColumnDef("ZaverecnaSkuska",   "p_celkove_hodnotenieALT","Celkové hodnotenieALT","String50"),
                new ColumnDef("ZaverecnaSkuska",   "p_datum_vysvedcenie",     "Dátum vysvedčenia", "Datum", (ColumnDef.Settings)5),
                new ColumnDef("ZaverecnaSkuska",   "KompletOdbor",         "Odbor a zameranie", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZaverecnaSkuska",   "KompletOdborText",     "Odbor a zameranie text", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZaverecnaSkuska",   "OdborDoplnok",         "Odbor doplnková identifikácia", "Unbound"),
                new ColumnDef("ZaverecnaSkuska",   "KomisiaID",       "Komisia", "cbKomisiaZaverAbsol", (ColumnDef.Settings)5),

            });

            //KomisionalnaSkuska
            tempArray = tableDef;
            // KomisionalnaSkuska is keyed by StudentID, PredmetID and polrok, matching the extra
            // key list given for it in m_PohladyNames. The three
            // KomisiaClenovia/Predseda/Skusajuci columns are unbound texts resolved from
            // KomisiaID.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("KomisionalnaSkuska",   "StudentID",        "ŠtudentID",        "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("KomisionalnaSkuska",   "YearID",           "Rok",              "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("KomisionalnaSkuska",   "polrok",           "Polrok",           "Number"),
                new ColumnDef("KomisionalnaSkuska",   "poradie",          "Poradie",          "Number"),
                new ColumnDef("KomisionalnaSkuska",   "Student",          "Študent",          "Unbound"),
                new ColumnDef("KomisionalnaSkuska",   "TriedaMeno",      "Trieda","Unbound", (ColumnDef.Settings)20),
                new ColumnDef("KomisionalnaSkuska",   "TriedaID",        "TriedaID",         "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("KomisionalnaSkuska",   "p_datum",          "Dátum skúšky",     "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("KomisionalnaSkuska",   "p_pisomna",        "Písomná skúška",   "String1"),
                new ColumnDef("KomisionalnaSkuska",   "p_ustna",          "Ústna skúška",     "String1"),
                new ColumnDef("KomisionalnaSkuska",   "p_prakticka",      "Praktická skúška", "String1"),
                new ColumnDef("KomisionalnaSkuska",   "p_hodnotenie",     "Celkové hodnotenie","String200"),
                new ColumnDef("KomisionalnaSkuska",   "KomisiaID",       "Komisia", "cbKomisiaZaverAbsol", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("KomisionalnaSkuska",   "PredmetID",       "Predmet", "cbPredmet", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("KomisionalnaSkuska",   "p_dovod",         "Dôvod",            "String200"),
                new ColumnDef("KomisionalnaSkuska",   "p_cislo_listu",   "Číslo listu",      "String50"),
                new ColumnDef("KomisionalnaSkuska",   "UcebnaID",        "Učebňa",           "cbUcebna", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("KomisionalnaSkuska",   "KomisiaClenovia", "Členovia komisie", "Unbound"),
                new ColumnDef("KomisionalnaSkuska",   "KomisiaPredseda", "Predseda",         "Unbound"),
                new ColumnDef("KomisionalnaSkuska",   "KomisiaSkusajuci","Skúšajúci",        "Unbound"),
            });

            //Dochadzka
            tempArray = tableDef;
            // Dochadzka: the excused and unexcused totals and the practice totals are limited to
            // 0–60. The theory values are unbound, computed from those stored totals.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Dochadzka",   "StudentID",       "ŠtudentID",        "ID"),
                new ColumnDef("Dochadzka",   "PredmetID",       "PredmetID",        "Number"),
                new ColumnDef("Dochadzka",   "DochadzkaID",     "DochadzkaID",      "Number", (ColumnDef.Settings)52),
                new ColumnDef("Dochadzka",   "Typ",             "Typ",              "Number"),
                new ColumnDef("Dochadzka",   "Obdobie",         "Obdobie",          "Unbound"),
                new ColumnDef("Dochadzka",   "Predmet",         "Predmet",          "Unbound"),
                new ColumnDef("Dochadzka",   "Student",         "Študent",          "Unbound"),
                new ColumnDef("Dochadzka",   "TriedaMeno",      "Trieda",           "Unbound"),
                new ColumnDef("Dochadzka",   "TriedaID",        "TriedaID",         "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Dochadzka",   "Datum",           "Dátum",            "Datum"),
                new ColumnDef("Dochadzka",   "YearID",          "Rok",              "ID"),
                new ColumnDef("Dochadzka",   "Ospr",            "Ospravedlnené spolu",   "Double0-60"),
                new ColumnDef("Dochadzka",   "Neosp",          "Neospravedlnené spolu", "Double0-60"),

                new ColumnDef("Dochadzka",   "Poznamka",        "Poznámka",         "String100"),
                new ColumnDef("Dochadzka",   "Neskore",         "Neskoré príchody",  "Number0-50"),
                new ColumnDef("Dochadzka",   "bPrimackovy",     "Prijímačkový",      "Unbound" ),

                new ColumnDef("Dochadzka",   "PraxOspr",        "Osp. prax",        "Double0-60"),
                new ColumnDef("Dochadzka",   "PraxNeosp",       "Neosp. prax",      "Double0-60"),

                new ColumnDef("Dochadzka",   "TeoriaOspr",      "Osp. teória",       "UnboundDouble"),
                new ColumnDef("Dochadzka",   "TeoriaNeosp",     "Neosp. teória",     "UnboundDouble"),
                
                new ColumnDef("Dochadzka",   "p_zmena",         "Zmena",             "DateTime")
            });

            //Udaje pre primacky
            tempArray = tableDef;
            // PrimacieSkusky is per school year, with three term labels.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("PrimacieSkusky",   "PrimacieSkuskyID", "PrimacieSkuskyID",     "ID"),
                new ColumnDef("PrimacieSkusky",   "YearID",    "YearID",     "ID"),
                new ColumnDef("PrimacieSkusky",   "p_Nazov",          "Názov", "String150"),
                new ColumnDef("PrimacieSkusky",   "Termin1",          "Termín 1", "String50"),
                new ColumnDef("PrimacieSkusky",   "Termin2",          "Termín 2", "String50"),
                new ColumnDef("PrimacieSkusky",   "Termin3",          "Termín 3", "String50"),

                new ColumnDef("PrimacieSkusky",   "Pomocky",          "Pomôcky", "String150"),
            });
            // Thirty criterion captions, Primacky1 to Primacky30, matching the thirty
            // Primacky.p_HodnotenieN score columns.
            for (int no = 1; no <= 30; no++)
            {
                // These columns belong to PrimacieSkusky, because the table is the first argument.
                // The column names merely start with "Primacky", so Primacky7 is a column of
                // PrimacieSkusky captioned "Kritérium 7", not a row of the Primacky table. They
                // come after Pomocky, so they are that table's last thirty columns. Changing the
                // loop bound here without changing the Primacky p_HodnotenieN loop would break the
                // one-to-one pairing between criteria and scores.
                tempArray.Add(new ColumnDef("PrimacieSkusky", "Primacky" + no, "Kritérium " + no, "String100"));
            }

            //Cinnost
            tempArray = tableDef;
            // Cinnost: p_narocnost is the point value of an activity, and Cinnost_ucitel below
            // records how many hours each teacher spent on it.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Cinnost",    "CinnostID",        "ČinnosťID",        "ID"),
                new ColumnDef("Cinnost",    "p_Meno",           "Názov",            "String150", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Cinnost",    "p_Skratka",        "Skratka",          "String50", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Cinnost",    "p_narocnost",      "Ohodnotenie",      "Double"),  //#
                new ColumnDef("Cinnost",    "p_typ",            "Kategória",        "String255"),  //#
                new ColumnDef("Cinnost",    "p_popis",          "Popis",            "String255"),  //#
            });

            //Rights
            tempArray = tableDef;
            // Rights holds only an ID and the kind of right.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("Rights",     "ID",       "ID",       "ID"),
                new ColumnDef("Rights",     "p_RightType",          "Druh práv", "String50", (ColumnDef.Settings)6),
            });

            //Cinnost_ucitel
            tempArray = tableDef;
            // Cinnost_ucitel links an activity to a teacher. CinnostID is typed ID and the teacher
            // is a cbUcitel reference. p_hodin is a Double, so fractional hours such as 1.5 can be
            // stored. Its m_PohladyNames row has no .gxl file and uses CinnostID as the key
            // column.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("Cinnost_ucitel",   "CinnostID",          "ČinnosťID",        "ID"),
                new ColumnDef("Cinnost_ucitel",   "UcitelID",           "UčiteľID",         "cbUcitel"),  //#
                new ColumnDef("Cinnost_ucitel",   "p_hodin",            "Počet hodín",      "Double"),  //#
            });

            // zaznamy v Udalostiach
            tempArray = tableDef;
            // Udalosti keeps English column names (AppointmentID, Subject, ...), unlike the other
            // tables.
            tempArray.AddRange(new ColumnDef[] {
                  new ColumnDef("Udalosti",  "AppointmentID", "UdalosťID",      "ID"),
                  new ColumnDef("Udalosti",  "Subject",       "Vec",            "String255"),
                  new ColumnDef("Udalosti",  "Description",   "Popis",          "String255"),
                  new ColumnDef("Udalosti",  "StartDate",     "Začiatok",       "DateTime"),
                  new ColumnDef("Udalosti",  "EndDate",       "Koniec",         "DateTime"),
                  new ColumnDef("Udalosti",  "ReminderDate",  "Pripomenutie",   "DateTime"),
                  new ColumnDef("Udalosti",  "AppointmentCategoryID","Typ udalosti", "Number")
            });

            //PrintLog
            tempArray = tableDef;
            // PrintLog: a record points to its subject through p_table plus p_id, and p_table
            // takes the codes listed in CBPrintLogTables. The class columns are unbound and looked
            // up from that subject.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("PrintLog",    "PrintID",     "PrintID",              "ID"),
                new ColumnDef("PrintLog",    "YearID",      "Rok",                  "ID"),
                new ColumnDef("PrintLog",    "p_datum",     "Dátum",                "Datum", (ColumnDef.Settings)5),
                new ColumnDef("PrintLog",    "p_table",     "Tabuľka",              "String50"),
                new ColumnDef("PrintLog",    "p_id",        "ID",                   "Number"),
                new ColumnDef("PrintLog",    "p_zostava",   "Zostava",              "String200"),
                new ColumnDef("PrintLog",    "p_popis",     "Popis",                "String100", ColumnDef.Settings.HROMADNE),
                new ColumnDef("PrintLog",    "p_cislo_listu","Číslo listu",         "String50", ColumnDef.Settings.HROMADNE),
                new ColumnDef("PrintLog",    "TriedaID",    "TriedaID",             "UnboundNumber", (ColumnDef.Settings)20),
                new ColumnDef("PrintLog",    "TriedaMeno",  "Trieda",               "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("PrintLog",    "datum_narodenia","Dátum narodenia",   "Unbound"),
                new ColumnDef("PrintLog",    "p_datum_odoslania","Dátum odoslania", "Datum", (ColumnDef.Settings)5),
                new ColumnDef("PrintLog",    "p_filtered",  "Filter",               "Unbound"),
            });

            //Uraz
            tempArray = tableDef;
            // Uraz: Student, TriedaMeno and TriedaID are unbound and are resolved from StudentID.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Uraz",   "UrazID",            "ÚrazID",             "ID", (ColumnDef.Settings)12),
                new ColumnDef("Uraz",   "Student",           "Študent",            "Unbound"),
                new ColumnDef("Uraz",   "StudentID",         "ŠtudentID",          "cbStudent", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Uraz",   "YearID",            "Rok",                "ID", (ColumnDef.Settings)12),
                new ColumnDef("Uraz",   "TriedaMeno",        "Trieda",             "Unbound"),
                new ColumnDef("Uraz",   "TriedaID",          "TriedaID",           "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Uraz",   "p_datum",           "Dátum",              "DateTime", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Uraz",   "p_popis",           "Popis úrazu",        "String200"),
                new ColumnDef("Uraz",   "p_osetrenie",       "Spôsob ošetrenia",        "String200"),
                new ColumnDef("Uraz",   "p_pritomne_deti",   "Počet prítomných detí",        "Number0-1000"),
                new ColumnDef("Uraz",   "UcitelID",           "Učiteľ", "cbUcitel", ColumnDef.Settings.NIE_PROPERTY),
            });

            //Vysetrenie
            tempArray = tableDef;
            // Vysetrenie: Druh is an unbound text, and p_subdruh holds a free-text kind when none
            // of the listed ones applies. The physician is a Firma row.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Vysetrenie",   "VysetrenieID",      "VyšetrenieID",       "ID", (ColumnDef.Settings)12),
                new ColumnDef("Vysetrenie",   "Student",           "Študent",            "Unbound"),
                new ColumnDef("Vysetrenie",   "StudentID",         "ŠtudentID",          "cbStudent", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysetrenie",   "Druh",              "Druh vyšetrenia",    "Unbound"),
                new ColumnDef("Vysetrenie",   "p_subdruh",         "Druh vyšetrenia iný", "String200"),
                new ColumnDef("Vysetrenie",   "YearID",            "Rok",                "ID", (ColumnDef.Settings)12),
                new ColumnDef("Vysetrenie",   "TriedaMeno",        "Trieda","Unbound"),
                new ColumnDef("Vysetrenie",   "TriedaID",          "TriedaID",           "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Vysetrenie",   "p_datum",           "Dátum",              "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysetrenie",   "p_rediagnostika",   "Rediagnostika",      "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vysetrenie",   "p_zaver",           "Záver",        "String1000"),
                new ColumnDef("Vysetrenie",   "p_lekar",           "Lekár",              "cbFirma", ColumnDef.Settings.NIE_PROPERTY),
            });
            //Skolenie
            tempArray = tableDef;
            // Skolenie: the training centre is a Firma row, and Typ is its unbound text.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Skolenie",   "SkolenieID",         "ŠkolenieID",       "ID", (ColumnDef.Settings)12),
                new ColumnDef("Skolenie",   "p_nazov",            "Názov",            "String200"),
                new ColumnDef("Skolenie",   "p_kredit",           "Kredit",           "Number"),
                new ColumnDef("Skolenie",   "FirmaID",            "Školiace stredisko", "cbFirma", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Skolenie",   "Typ",                "Typ", "Unbound"),
            });
            //SkolenieUcitel
            tempArray = tableDef;
            // SkolenieUcitel stores both the credit claimed (p_kredit) and the credit recognised
            // (p_uznanie_kredit).
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("SkolenieUcitel",   "SkolenieUcitelID",  "ŠkolenieUčiteľID", "ID", (ColumnDef.Settings)12),
                new ColumnDef("SkolenieUcitel",   "UcitelID",           "Učiteľ",           "cbUcitel"),
                new ColumnDef("SkolenieUcitel",   "SkolenieID",         "Školenie / Aktivita",              "cbSkolenie"),
                new ColumnDef("SkolenieUcitel",   "p_kredit",           "Kredit",                     "Number"),
                new ColumnDef("SkolenieUcitel",   "p_cislo_dokladu",    "Číslo dokladu",              "String30"),
                new ColumnDef("SkolenieUcitel",   "p_nazov",            "Názov",              "String200"),
                new ColumnDef("SkolenieUcitel",   "p_popis",            "Popis",              "String200"),
                new ColumnDef("SkolenieUcitel",   "p_institucia",       "Inštitúcia",              "String200"),
                new ColumnDef("SkolenieUcitel",   "p_uznanie_kredit",   "Uznaný kredit",          "Number"),
                new ColumnDef("SkolenieUcitel",   "p_uznanie_datum",    "Uznanie kreditu",          "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("SkolenieUcitel",   "p_uznanie",    "Uznanie",          "Text", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("SkolenieUcitel",   "p_zaciatok",         "Začiatok",         "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("SkolenieUcitel",   "p_koniec",           "Koniec",           "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("SkolenieUcitel",   "p_priznanie",        "Priznanie príplatku",            "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("SkolenieUcitel",   "p_expiracia",        "Expirácia",        "Datum", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("SkolenieUcitel",   "p_filtered",         "Filter",              "Unbound"),  //#   
            });

            //Platba
            tempArray = tableDef;
            // Platba is per school year.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Platba",   "PlatbaID",         "PlatbaID",           "ID", (ColumnDef.Settings)12),
                new ColumnDef("Platba",   "YearID",           "Rok",                "ID", (ColumnDef.Settings)12),
                new ColumnDef("Platba",   "p_meno",           "Názov",              "String50"),
                new ColumnDef("Platba",   "p_skratka",        "Skratka",            "String10"),
                new ColumnDef("Platba",   "p_poplatky",       "Poplatky",           "String255", (ColumnDef.Settings)20),  //#
            });

            //Komisia
            tempArray = tableDef;
            // Komisia: the daily and per-block student limits are each 0–50.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Komisia",   "KomisiaID",         "KomisiaID",         "ID"),
                new ColumnDef("Komisia",   "PredmetID",         "Predmet",           "cbPredmetSkratka"),
                new ColumnDef("Komisia",   "Popis",             "Popis",             "String250", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("Komisia",   "Nazov",             "Názov",             "String50", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("Komisia",   "p_skratka",         "Skratka",           "String10", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("Komisia",   "p_predseda",        "Predseda",          "String50"),            
                new ColumnDef("Komisia",   "MaxZiakovZaDen",    "Maximálny počet žiakov za deň",  "Number0-50"),
                new ColumnDef("Komisia",   "MaxZiakovVBloku",   "Maximálny počet žiakov v bloku", "Number0-50"),
                new ColumnDef("Komisia",   "p_platnost_od",     "Platí od",          "Datum"),            
                new ColumnDef("Komisia",   "p_platnost_do",     "Platí do",          "Datum"),     
                new ColumnDef("Komisia",   "UcebnaID",          "Učebňa",            "Unbound"),            
            });

            // Fifteen examiner names, p_skusajuci1 to p_skusajuci15.
            for (int i = 1; i <= 15; i++)
                tempArray.Add(new ColumnDef("Komisia",   "p_skusajuci" + i,        "Skúšajúci č." + i,           "String50"));            

            // Thirty related-subject references, p_suvisiaci_predmet1 to p_suvisiaci_predmet30.
            for (int i = 1; i <= 30; i++)
                tempArray.Add(new ColumnDef("Komisia",   "p_suvisiaci_predmet" + i,   "Súvisiaci predmet č." + i,    "cbPredmetSkratka", (ColumnDef.Settings)20));                

            //KomisiaZaverAbsol
            tempArray = tableDef;
            // KomisiaZaverAbsol: the three 0–1 flags mark which exam kinds (final, graduate,
            // board) a committee may serve. AbsolventskaSkuska, ZaverecnaSkuska and
            // KomisionalnaSkuska all pick committees from this table.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("KomisiaZaverAbsol", "KomisiaID",         "KomisiaID",         "ID"),
                new ColumnDef("KomisiaZaverAbsol", "p_zaverecna",       "Záverečná",         "Number0-1", (ColumnDef.Settings)20),
                new ColumnDef("KomisiaZaverAbsol", "p_absolventska",    "Absolventská",      "Number0-1", (ColumnDef.Settings)20),
                new ColumnDef("KomisiaZaverAbsol", "p_komisionalna",    "Komisionálna",      "Number0-1", (ColumnDef.Settings)20),
                new ColumnDef("KomisiaZaverAbsol", "p_nazov",           "Názov",             "String50", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("KomisiaZaverAbsol", "p_skratka",         "Skratka",           "String10", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("KomisiaZaverAbsol", "p_predseda",        "Predseda",          "String100"),            
                new ColumnDef("KomisiaZaverAbsol", "p_podpredseda",     "Podpredseda",       "String100"),            
                new ColumnDef("KomisiaZaverAbsol", "p_platnost_od",     "Platí od",          "Datum"),            
                new ColumnDef("KomisiaZaverAbsol", "p_platnost_do",     "Platí do",          "Datum"),     
            });
            // Six member names, p_clen1 to p_clen6.
            for (int i = 1; i <= 6; i++)
                tempArray.Add(new ColumnDef("KomisiaZaverAbsol", "p_clen" + i,        "Člen č." + i,           "String100"));              

            // MaturitnaSkupina
            tempArray = tableDef;
            // MaturitnaSkupina is per school year. p_kod is limited to two characters.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("MaturitnaSkupina",  "MaturitnaSkupinaID","MaturitnaSkupinaID", "ID", (ColumnDef.Settings)12),
                new ColumnDef("MaturitnaSkupina",  "YearID",            "Rok",                 "ID", (ColumnDef.Settings)12),
                new ColumnDef("MaturitnaSkupina",  "p_kod",             "Kód",                 "String2"),            
                new ColumnDef("MaturitnaSkupina",  "p_nazov",           "Názov",               "String100"),            
                new ColumnDef("MaturitnaSkupina",  "p_administrator",   "Administrátor",       "String100"),            
                new ColumnDef("MaturitnaSkupina",  "PredmetID",         "Predmet",             "cbPredmet", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("MaturitnaSkupina",  "UcebnaID",          "Učebňa",              "cbUcebna", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("MaturitnaSkupina",  "p_termin",          "Termín",              "Datum", ColumnDef.Settings.NIE_PROPERTY),                
            });
            // Seven evaluator references, p_hodnotitel1 to p_hodnotitel7.
            for (int i = 1; i <= 7; i++)
                tempArray.Add(new ColumnDef("MaturitnaSkupina",  "p_hodnotitel" + i,   "Hodnotiteľ č." + i,   "cbUcitel", ColumnDef.Settings.NIE_PROPERTY));                

            //Skoly
            tempArray = tableDef;
            // Skoly: the key column is written here in capitals, "SKOLAID". Its columns with
            // capitalised names follow a different naming style from the p_ prefixed ones.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Skoly",   "SKOLAID",    "ŠkolaID",    "ID"),
                new ColumnDef("Skoly",   "Nazov",      "Názov",     "String255", ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("Skoly",   "Ulica",      "Ulica",     "String255"),  //#
                new ColumnDef("Skoly",   "Obec",       "Obec",      "String255"),  //#
                new ColumnDef("Skoly",   "ICO",        "IČO",       "String50"),  //#
                new ColumnDef("Skoly",   "KODSKO",     "KODSKO",    "String50"),  //#
                new ColumnDef("Skoly",   "PSC",        "PSČ",       "String50"),  //#
                new ColumnDef("Skoly",   "Druh",       "Druh",      "String50"),  //#
                new ColumnDef("Skoly",   "p_kod_skoly",   "Kód školy",      "String10"),  //#
                new ColumnDef("Skoly",   "p_mieste",       "Mieste",      "String100"),  //#
                new ColumnDef("Skoly",   "p_riaditel",   "Riaditeľ",      "String100"),  //#
                new ColumnDef("Skoly",   "p_telefon",   "Telefón",      "String100"),  //#
                new ColumnDef("Skoly",   "p_email",   "E-mail",      "String100"),  //#
                new ColumnDef("Skoly",   "p_cymeza",   "CymeZa",      "String50"),  //#
                new ColumnDef("Skoly",   "p_www",   "WWW",      "String100"),  //#
                new ColumnDef("Skoly",   "p_pocet_ziakov", "Počet žiakov", "UnboundNumber"),
            });
            //Kvalifikácia v2014
            tempArray = tableDef;
            // KvalifB holds one teacher's qualification record keyed by UcitelID. Most columns are
            // String50 and keep capitalised names.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("KvalifB",   "UcitelID",         "UčiteľID",       "ID"),
                new ColumnDef("KvalifB",   "PORADCISLO",   "Poradové číslo",   "String50"),
                new ColumnDef("KvalifB",   "DTNARO",       "Dátum narodenia",  "Datum"),
                new ColumnDef("KvalifB",   "POHLAV",       "Pohlavie",         "String1"),
                new ColumnDef("KvalifB",   "ICZEMEO",      "Štátna príslušnosť", "String2"),
                new ColumnDef("KvalifB",   "NARODN",       "Národnosť",        "String2"),
                new ColumnDef("KvalifB",   "KLASPP",       "Klasifikácia zamestnania", "String50"),
                new ColumnDef("KvalifB",   "FUNKPR",       "Zaradenie zamestnania", "String50"),
                new ColumnDef("KvalifB",   "p_kategoria",    "Kategória a podkategória", "String50"),
                new ColumnDef("KvalifB",   "p_karierovy_stupen",    "Kariérový stupeň", "String50"),
                new ColumnDef("KvalifB",   "p_karierova_pozicia",    "Kariérová pozícia", "String50"),
                new ColumnDef("KvalifB",   "DRUHPP",       "Druh pracovného pomeru", "String50"),
                new ColumnDef("KvalifB",   "PRIEMUVAZ",    "Priemerný týždenný úväzok", "String50"),
                new ColumnDef("KvalifB",   "PRIEMMZDA",    "Priemerná mesačná mzda", "String50"),
                new ColumnDef("KvalifB",   "PRIEMMZDAP",   "Pohyblivá zložka mzdy", "String50"),
                new ColumnDef("KvalifB",   "DOCHPR",       "Pracovný pomer dôchodcu", "String50"),
                new ColumnDef("KvalifB",   "STDVZD1",      "Stupeň vzdelania 1", "String50"),
                new ColumnDef("KvalifB",   "ODBVZD1",      "Odbor vzdelania 1", "String50"),
                new ColumnDef("KvalifB",   "STDVZD2",      "Stupeň vzdelania 2", "String50"),
                new ColumnDef("KvalifB",   "ODBVZD2",      "Odbor vzdelania 2", "String50"),
                new ColumnDef("KvalifB",   "STDVZD3",      "Stupeň vzdelania 3", "String50"),
                new ColumnDef("KvalifB",   "ODBVZD3",      "Odbor vzdelania 3", "String50"),
                new ColumnDef("KvalifB",   "APROBA1",      "Aprobácie učiteľských a pedagogických študijných odborov 1", "String50"),
                new ColumnDef("KvalifB",   "APROBA2",      "Aprobácie učiteľských a pedagogických študijných odborov 2", "String50"),
                new ColumnDef("KvalifB",   "APROBA3",      "Aprobácie učiteľských a pedagogických študijných odborov 3", "String50"),
                new ColumnDef("KvalifB",   "APROBA4",      "Aprobácie učiteľských a pedagogických študijných odborov 4", "String50"),
                new ColumnDef("KvalifB",   "STAPRED1",     "Štátnicové predmety neučiteľských štud. odborov 1", "String50"),
                new ColumnDef("KvalifB",   "STAPRED2",     "Štátnicové predmety neučiteľských štud. odborov 2", "String50"),
                new ColumnDef("KvalifB",   "STAPRED3",     "Štátnicové predmety neučiteľských štud. odborov 3", "String50"),
                new ColumnDef("KvalifB",   "STAPRED4",     "Štátnicové predmety neučiteľských štud. odborov 4", "String50"),
                new ColumnDef("KvalifB",   "DOPEST",       "Doplňujúce pedagogické štúdium", "String50"),
                new ColumnDef("KvalifB",   "SPCPED",       "Doplňujúce štúdium špec. pedagogiky", "String50"),
                new ColumnDef("KvalifB",   "RNAPZAM",      "Rok vzniku 1. pracovného pomeru", "String50"),
                new ColumnDef("KvalifB",   "FUNKSR",       "Príprava vedúcich pedagog. pracov.", "String50"),
                new ColumnDef("KvalifB",   "SPECIA",       "Špecializačné kvalifikačné štúdium", "String50"),
                new ColumnDef("KvalifB",   "ROZST",        "Rozširujúce štúdium", "String50"),
                new ColumnDef("KvalifB",   "SPINST",       "Špecializačné inovačné štúdium", "String50"),
                new ColumnDef("KvalifB",   "KVALIFSKSKA",  "Kvalifikačná skúška 1. 2.", "String50"),
                new ColumnDef("KvalifB",   "p_adaptacne_vzdelavanie","Adaptačné vzdelávanie", "String50"),
                new ColumnDef("KvalifB",   "p_aktualizacne_vzdelavanie","Aktualizačné vzdelávanie", "String50"),
                new ColumnDef("KvalifB",   "p_inovacne_vzdelavanie","Inovačné vzdelávanie", "String50"),
                new ColumnDef("KvalifB",   "p_specializacne_vzdelavanie","Špecializačné vzdelávanie", "String50"),
                new ColumnDef("KvalifB",   "p_funkcne_vzdelavanie","Funkčné vzdelávanie", "String50"),
                new ColumnDef("KvalifB",   "p_kvalifikacne_vzdelavanie","Kvalifikačné vzdelávanie", "String50"),
                new ColumnDef("KvalifB",   "POVERCIRKEV",  "Poverenie podľa vnútorných predpisov príslušnej cirkvi alebo náboženskej spoločnosti", "String50"),
                new ColumnDef("KvalifB",   "SKUSPO1",      "Skúšky potvrdzujúce spôsobilosť 1", "String50"),
                new ColumnDef("KvalifB",   "SKUSPO2",      "Skúšky potvrdzujúce spôsobilosť 2", "String50"),
                new ColumnDef("KvalifB",   "DALVZP",       "Druh prebiehajúceho vzdelávania", "String50"),
                new ColumnDef("KvalifB",   "ODPARE",       "Pedagogická prax - počet rokov", "String50"),
                new ColumnDef("KvalifB",   "ODPARENEPED",  "Odborná prax - nepedagogická", "String50"),
                new ColumnDef("KvalifB",   "JAZMZN1",      "Jazyk 1", "String50"),
                new ColumnDef("KvalifB",   "JAZNAL1",      "Stupeň 1", "String50"),
                new ColumnDef("KvalifB",   "JAZMZN2",      "Jazyk 2", "String50"),
                new ColumnDef("KvalifB",   "JAZNAL2",      "Stupeň 2", "String50"),
                new ColumnDef("KvalifB",   "JAZMZN3",      "Jazyk 3", "String50"),
                new ColumnDef("KvalifB",   "JAZNAL3",      "Stupeň 3", "String50"),
                new ColumnDef("KvalifB",   "JAZMZN4",      "Jazyk 4", "String50"),
                new ColumnDef("KvalifB",   "JAZNAL4",      "Stupeň 4", "String50"),

            });
            // KvalifC defines only its key column.
            tempArray = tableDef;
            // Only UcitelID is defined, typed ID. The grouping loop at the end therefore creates a
            // KvalifC entry in m_ColumnNamesHash that holds this single column. KvalifC, like
            // KvalifB, has no row in m_PohladyNames.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("KvalifC",   "UcitelID",         "UčiteľID",       "ID"),
            });

            // pre nacitavanie
            tempArray = tableDef;
            // UcitelRIS defines a few extra teacher fields keyed by UcitelID.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("UcitelRIS",   "UcitelID",         "UčiteľID",       "ID"),
                new ColumnDef("UcitelRIS",   "p_zdravotna_poistovna", "Zdravotná poisťovňa",       "String50"),
                new ColumnDef("UcitelRIS",   "p_karierova_pozicia", "Kariérová pozícia",       "String100"),
                new ColumnDef("UcitelRIS",   "p_typ_poberaneho_dochodku", "Typ poberaného dôchodku",       "String50"),
            });

            //LoginLog
            tempArray = tableDef;
            // LoginLog: each n_* column counts one kind of action during a session, and the
            // station and IP columns are KODOVAT.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("LoginLog",    "LoginLogID",           "LoginLogID",              "ID"),
                new ColumnDef("LoginLog",    "UcitelID",             "UčiteľID",                "cbUcitel"),
                new ColumnDef("LoginLog",    "p_login",              "Prihlásenie",              "DateTime"),
                new ColumnDef("LoginLog",    "p_logout",             "Odhlásenie",             "DateTime"),
                new ColumnDef("LoginLog",    "p_stav",               "Stav",                   "String50", ColumnDef.Settings.KODOVAT),
                new ColumnDef("LoginLog",    "p_pocitac",            "Počítač",                "String50", ColumnDef.Settings.KODOVAT),
                new ColumnDef("LoginLog",    "p_ip",                 "IP",                     "String50", ColumnDef.Settings.KODOVAT),
                new ColumnDef("LoginLog",    "n_ulozit_znamky",      "Počet uložení známok",   "Number"),
                new ColumnDef("LoginLog",    "n_tlac",               "Počet otvorení okna s tlačou",  "Number"),
                new ColumnDef("LoginLog",    "n_ulozit_kruzky",      "Počet uložení platieb krúžkov",  "Number"),
                new ColumnDef("LoginLog",    "n_ulozit_prijimacky",  "Počet uložení prijímačiek",   "Number"),
                new ColumnDef("LoginLog",    "n_ulozit_cinnosti",    "Počet uložení činností učiteľov",  "Number"),
                new ColumnDef("LoginLog",    "n_generovat_vysvedcenia", "Počet generovaní vysvedčení",  "Number"),
                new ColumnDef("LoginLog",    "n_export_html",        "Počet exportovaní do HTML",  "Number"),
                new ColumnDef("LoginLog",    "n_edit_Student",       "Počet editovaní žiakov",  "Number"),
                new ColumnDef("LoginLog",    "n_edit_Trieda",        "Počet editovaní tried",  "Number"),
                new ColumnDef("LoginLog",    "n_edit_Ucitel",        "Počet editovaní učiteľov",  "Number"),
                new ColumnDef("LoginLog",    "n_edit_Dochadzka",     "Počet editovaní dochádzky",  "Number"),
                new ColumnDef("LoginLog",    "n_edit_Predmet",       "Počet editovaní predmetov",  "Number"),
                new ColumnDef("LoginLog",    "n_edit_Kruzok",        "Počet editovaní krúžkov",  "Number"),
                new ColumnDef("LoginLog",    "n_www_sync",           "Počet publikovaní www stránky",  "Number"),
            });

            // Suffixes for the art-school count columns of PrehladPoctuZiakov. The loop below
            // turns each suffix into three columns, so the order here is the column order in that
            // table.
            ZUS_stlpce_polia = new string[] { "ps", "0", "i", "i_1", "i_2", "i_3", "i_4", "i_5", "i_6", "i_7", "i_8", "i_9", "ps2", "ii", "ii_1", "ii_2", "ii_3", "ii_4", "ii_5", "ii_6", "ii_7", "ii_8", "ii_9", "spd", "skr", "iny", "spolu" };

            // PrehladPoctuZiakov
            tempArray = tableDef;
            // PrehladPoctuZiakov: the fixed columns come first, and the count columns are appended
            // by the loop below.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("PrehladPoctuZiakov", "OdborID",            "Odbor",            "cbOdbor"),
                new ColumnDef("PrehladPoctuZiakov", "KompletOdbor",         "Odbor a zameranie", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("PrehladPoctuZiakov", "KompletOdborText",     "Odbor a zameranie text", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("PrehladPoctuZiakov", "OdborDoplnok",         "Odbor doplnková identifikácia", "Unbound"),
                new ColumnDef("PrehladPoctuZiakov", "TriedaMeno",           "Trieda",           "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("PrehladPoctuZiakov", "TriedaID",             "TriedaID",         "Number", (ColumnDef.Settings)20),
                new ColumnDef("PrehladPoctuZiakov", "TriednyUcitel",        "Triedny učiteľ",   "Unbound"),
                new ColumnDef("PrehladPoctuZiakov", "Zastupca",             "Zástupca",         "Unbound"),
            });
            // For each suffix, builds a caption and adds a total plus girls (_d) and boys (_ch)
            // count. 27 suffixes give 81 columns.
            foreach (var frm in ZUS_stlpce_polia)
            {
                // Captions start as the upper-cased suffix. The special cases are checked before
                // underscores are removed, so "i_1" is not matched by the "I" case.
                var popis = frm.ToUpper();
                // Some suffixes get Slovak letters or a trailing dot: "ps" becomes "PŠ", "ps2"
                // becomes "PŠ2", "spd" becomes "ŠPD", and "i"/"ii" become "I."/"II.".
                if (popis == "PS") popis = "PŠ";
                else if (popis == "PS2") popis = "PŠ2";
                else if (popis == "SPD") popis = "ŠPD";
                else if (popis == "I" || popis == "II") popis = popis + ".";
                // Underscores are dropped from the caption only. "i_1" shows as "I1", while the
                // column name stays pocet_i_1.
                popis = popis.Replace("_", "");

                // Total per suffix, e.g. pocet_ii_3 captioned "II3". It is unbound, unlike the
                // stored girls/boys columns below.
                tempArray.Add(new ColumnDef("PrehladPoctuZiakov", "pocet_" + frm, popis,          "UnboundNumber"));                
                // Girls count, e.g. pocet_ii_3_d captioned "II3d".
                tempArray.Add(new ColumnDef("PrehladPoctuZiakov", "pocet_" + frm + "_d", popis + "d",       "Number"));                
                // Boys count, e.g. pocet_ii_3_ch captioned "II3ch".
                tempArray.Add(new ColumnDef("PrehladPoctuZiakov", "pocet_" + frm + "_ch", popis + "ch",      "Number"));                
            }

            // UcebnicaTyp
            tempArray = tableDef;
            // UcebnicaTyp: p_rok_vydania is limited to 1900–2100. The price and stock columns
            // after it are computed.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("UcebnicaTyp", "UcebnicaTypID",     "UčebnicaTypID",      "ID"),
                new ColumnDef("UcebnicaTyp", "p_nazov",       "Názov",            "String150",    ColumnDef.Settings.KODOVAT),  //#
                new ColumnDef("UcebnicaTyp", "PredmetID",     "Predmet",          "cbPredmet"),  //#
                new ColumnDef("UcebnicaTyp", "p_autor",     "Autor",          "String100"),  //#
                new ColumnDef("UcebnicaTyp", "p_isbn",  "ISBN",  "String30"),  //#
                new ColumnDef("UcebnicaTyp", "p_cena",          "Cena (ks)",       "Double"),  //#                   
                new ColumnDef("UcebnicaTyp", "p_rok_vydania",          "Rok vydania",                "Number1900-2100"),  //#
                new ColumnDef("UcebnicaTyp", "CenaEur",       "Cena €",     "UnboundDouble"),  //#
                new ColumnDef("UcebnicaTyp", "Cena",          "Cena",       "UnboundDouble"),  //#
                new ColumnDef("UcebnicaTyp", "pocet_sklad",    "Počet v sklade", "UnboundNumber"),  //#
            });

            // SkladUcebnic
            tempArray = tableDef;
            // SkladUcebnic records stock movements. p_odkial and p_kam are numeric locations, and
            // nazov_transakcie and the value columns are computed.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("SkladUcebnic",   "SkladUcebnicID", "SkladUčebnícID",    "ID"),
                new ColumnDef("SkladUcebnic",   "UcebnicaTyp",    "Typ učebnice",      "cbUcebnicaTyp"),
                new ColumnDef("SkladUcebnic",   "p_datum",        "Dátum",             "Datum"),            
                new ColumnDef("SkladUcebnic",   "DatumRok",       "Rok",               "Unbound"),            
                new ColumnDef("SkladUcebnic",   "DatumSkolskyRok",       "Školský rok",               "Unbound"),            
                new ColumnDef("SkladUcebnic",   "p_pocet",        "Počet",             "Number0-5000"),            
                new ColumnDef("SkladUcebnic",   "p_odkial",           "Odkiaľ",             "Number"),            
                new ColumnDef("SkladUcebnic",   "p_kam",           "Kam",             "Number"),                        
                new ColumnDef("SkladUcebnic",   "p_popis",            "Poznámka",             "String100"),                        
                new ColumnDef("SkladUcebnic",   "p_datum_zadania",    "Dátum zadania",             "DateTime"),            
                new ColumnDef("SkladUcebnic",   "nazov_transakcie",   "Transakcia", "Unbound"),
                new ColumnDef("SkladUcebnic",   "Cena",   "Hodnota", "UnboundDouble"),
                new ColumnDef("SkladUcebnic",   "CenaSk",   "Hodnota Sk", "UnboundDouble"),
                new ColumnDef("SkladUcebnic",   "CenaEur",   "Hodnota €", "UnboundDouble"),
            });

            // StavSkladuUcebnic
            tempArray = tableDef;
            // StavSkladuUcebnic holds stock per textbook type and location, with counts of
            // 0–100000.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("StavSkladuUcebnic",    "UcebnicaTyp",      "Typ učebnice",      "cbUcebnicaTyp"),            
                new ColumnDef("StavSkladuUcebnic",    "p_pocet",          "Počet",             "Number0-100000"),            
                new ColumnDef("StavSkladuUcebnic",    "p_miesto",         "Miesto",             "Number"),
            });

            //TriedaPredmet
            tempArray = tableDef;
            // TriedaPredmet links classes, subjects and fields. poradie sets the order and slovne
            // marks verbal evaluation.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("TriedaPredmet",  "TriedaID",     "TriedaID",     "cbTrieda"),
                new ColumnDef("TriedaPredmet",  "PredmetID",    "PredmetID",    "cbPredmet"),
                new ColumnDef("TriedaPredmet",  "OdborID",      "OdborID",      "cbOdbor"),
                new ColumnDef("TriedaPredmet",  "TypID",        "Typ",          "Number"),
                new ColumnDef("TriedaPredmet",  "poradie",      "Poradie",      "Number"),
                new ColumnDef("TriedaPredmet",  "slovne",       "Slovné hodnotenie", "Number"),
            });

            //StudentPredmetTyp
            tempArray = tableDef;
            // StudentPredmetTyp keeps a subject type per student for each half-year.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("StudentPredmetTyp", "StudentID",  "StudentID",     "cbStudent"),
                new ColumnDef("StudentPredmetTyp", "PredmetID",  "PredmetID",     "cbPredmet"),
                new ColumnDef("StudentPredmetTyp", "Typ1",       "Typ 1. polrok",   "Number"),
                new ColumnDef("StudentPredmetTyp", "Typ2",       "Typ 2. polrok",   "Number"),
            });

            //ZnamkyTabulka
            tempArray = tableDef;
            // ZnamkyTabulka keeps one row per mark, keyed by ZnamkaID, with student and subject as
            // cbStudent and cbPredmet references and a DateTime. This differs from Znamky above,
            // which packs a whole month of marks into one String255 per month. ZnamkyTabulka has
            // no row in m_PohladyNames.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZnamkyTabulka", "ZnamkaID",       "ZnamkaID",     "ID"),
                new ColumnDef("ZnamkyTabulka", "StudentID",      "StudentID",    "cbStudent"),
                new ColumnDef("ZnamkyTabulka", "PredmetID",      "PredmetID",    "cbPredmet"),
                new ColumnDef("ZnamkyTabulka", "datum",          "Dátum",        "DateTime"),
            });

            //ZnamkyUdalost
            tempArray = tableDef;
            // ZnamkyUdalost: p_vaha is a Double, so it can hold a weight or a point total.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZnamkyUdalost",   "UdalostID",         "UdalosťID",     "ID"),
                new ColumnDef("ZnamkyUdalost",   "p_meno",            "Meno",          "String255", ColumnDef.Settings.KODOVAT),
                new ColumnDef("ZnamkyUdalost",   "p_typ_udalosti",    "Typ udalosti",  "Number0-10"),
                new ColumnDef("ZnamkyUdalost",   "p_vaha",            "Váha alebo body",      "Double"),
                new ColumnDef("ZnamkyUdalost",   "UcitelID",          "Učiteľ",        "cbUcitel", (ColumnDef.Settings)12),
                new ColumnDef("ZnamkyUdalost",   "p_farba",           "Farba",         "Color", (ColumnDef.Settings)12),
                new ColumnDef("ZnamkyUdalost",   "p_najskor_priemer", "Najskôr priemer","Number", (ColumnDef.Settings)28),
            });

            // ZamestnanecTyp
            tempArray = tableDef;
            // ZamestnanecTyp keeps masculine and feminine names. p_dolezitost (1–9) orders the
            // types.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZamestnanecTyp",   "ZamestnanecTypID", "ZamestnanecTypID",   "ID"),
                new ColumnDef("ZamestnanecTyp",   "p_nazov_muz",      "Názov v mužskom rode",         "String50", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("ZamestnanecTyp",   "p_nazov_zena",     "Názov v ženskom rode",         "String50", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("ZamestnanecTyp",   "p_dolezitost",     "Hierarchia",         "Number1-9"),            
            });

            // Zvonenie
            tempArray = tableDef;
            // Each Zvonenie row chooses its sound through ZvonenieZvukID using "cbZvonenieZvuk",
            // and that column is the key of the ZvonenieZvuk block that follows. A referenced
            // table does not have to be defined before the referring one. Both only land in the
            // shared list, and grouping happens after every block has been appended.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Zvonenie",           "ZvonenieID",       "ZvonenieID",         "ID"),
                new ColumnDef("Zvonenie",           "ZvonenieZvukID",   "Zvuk zvonenia",      "cbZvonenieZvuk"),            
                new ColumnDef("Zvonenie",           "p_popis",          "Popis",              "String50"),            
            });

            // ZvonenieZvuk
            tempArray = tableDef;
            // ZvonenieZvuk: p_subor holds the sound file as text of up to 100 characters, and
            // p_popis is a 50-character description. Neither column is flagged, so both are plain
            // stored strings.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZvonenieZvuk",       "ZvonenieZvukID",   "ZvonenieZvukID",     "ID"),
                new ColumnDef("ZvonenieZvuk",       "p_subor",          "Súbor",              "String100"),            
                new ColumnDef("ZvonenieZvuk",       "p_popis",          "Popis",              "String50"),            
            });

            // ZriadSkola
            tempArray = tableDef;
            // ZriadSkola is per school year. The other Zriad* tables point to it through
            // ZriadSkolaID ("cbZriadSkola"), and their p_cymeza columns are unbound.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZriadSkola",           "ZriadSkolaID",       "ZriadSkolaID",     "ID"),
                new ColumnDef("ZriadSkola",           "YearID",       "Rok",     "ID"),
                new ColumnDef("ZriadSkola",           "p_cymeza",        "CymeZa meno",       "String50"),            
                new ColumnDef("ZriadSkola",           "p_heslo",          "CymeZa heslo",       "String50", (ColumnDef.Settings)12),            
                new ColumnDef("ZriadSkola",           "p_synchronizacia", "Aktualizované",      "DateTime", ColumnDef.Settings.NIE_PROPERTY),            
                new ColumnDef("ZriadSkola",           "p_cas_upload", "Platnosť ku dňu",      "DateTime", ColumnDef.Settings.NIE_PROPERTY),            
                new ColumnDef("ZriadSkola",           "p_nazov",          "Názov",       "String100", ColumnDef.Settings.KODOVAT),            
                new ColumnDef("ZriadSkola",           "p_ulica",          "Ulica",       "String50"),            
                new ColumnDef("ZriadSkola",           "p_obec",          "Obec",       "String50"),            
                new ColumnDef("ZriadSkola",           "p_psc",          "PSČ",       "String10"),            
                new ColumnDef("ZriadSkola",           "p_ico",          "IČO",       "String20"),            
                new ColumnDef("ZriadSkola",           "p_email",          "E-mail",       "String100"),
                new ColumnDef("ZriadSkola",           "p_pocet_ziakov",          "Počet žiakov",       "Number"),
                new ColumnDef("ZriadSkola",           "p_pocet_chlapcov",          "Počet chlapcov",       "Number"),
                new ColumnDef("ZriadSkola",           "p_pocet_dievcat",          "Počet dievčat",       "Number"),
                new ColumnDef("ZriadSkola",           "p_verzia",          "Verzia evbeRaAgendy",       "String15"),
                new ColumnDef("ZriadSkola",           "p_druh_skoly",          "Druh školy",       "String15"),
                new ColumnDef("ZriadSkola",           "typ_skoly",          "Typ školy",       "Unbound"),
                new ColumnDef("ZriadSkola",           "stav_priprav",          "Stav",       "Unbound"),
            });

            // ZriadKruzok
            tempArray = tableDef;
            // ZriadKruzok is a child row of a ZriadSkola school through ZriadSkolaID. Both that
            // reference and the row's own ID are flagged NIE_PROPERTY. The club name p_meno is
            // KODOVAT, and the child count p_pocet is a stored Number with no range limit, unlike
            // the computed pocet_* counts of the school's own Kruzok table.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadKruzok",           "ZriadKruzokID",       "ZriadKruzokID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadKruzok",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadKruzok",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadKruzok",           "p_meno",       "Názov",     "String100", ColumnDef.Settings.KODOVAT),
                new ColumnDef("ZriadKruzok",           "p_pocet",       "Počet detí",     "Number"),                
            });

            // ZriadObec
            tempArray = tableDef;
            // ZriadObec: p_okres refers to the Okres table through "cbOkres" and is flagged
            // NIE_PROPERTY. p_pocet_ziakov here is a stored Number. Okres and Kraj, by contrast,
            // compute their student counts as UnboundNumber.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadObec",           "ZriadObecID",       "ZriadObecID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadObec",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadObec",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadObec",           "p_obec",       "Obec",     "String100", ColumnDef.Settings.KODOVAT),
                new ColumnDef("ZriadObec",           "p_okres",       "Okres",     "cbOkres", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadObec",           "p_pocet_ziakov",       "Počet žiakov",     "Number"),                
            });

            // ZriadStudent
            tempArray = tableDef;
            // ZriadStudent stores surname, first name, birth date and grade as plain columns of
            // its own rather than referring to a Student row. Its p_rocnik is a Number with no
            // range, while Student's p_rocnik is limited to Number0-100.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadStudent",           "ZriadStudentID",       "ZriadŠtudentID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadStudent",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadStudent",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadStudent",           "p_priezvisko",       "Priezvisko",     "String50"),
                new ColumnDef("ZriadStudent",           "p_meno",       "Meno",     "String50"),
                new ColumnDef("ZriadStudent",           "p_datumNarodenia",       "Dátum narodenia",     "Datum"),
                new ColumnDef("ZriadStudent",           "p_rocnik",       "Ročník",     "Number"),                
            });

            // ZriadUcebna
            tempArray = tableDef;
            // ZriadUcebna repeats most of Ucebna's room columns, with differences. p_kapacita is
            // captioned "Kapacita originálna" and has no range, where Ucebna uses Number0-5000.
            // The m² and m³ breakdowns are UnboundDouble here but plain Unbound in Ucebna. All
            // p_typ* and breakdown columns are flagged NIE_PROPERTY, and the sizes p_velkost_m2
            // and p_velkost_m3 carry no flags.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadUcebna",           "ZriadUcebnaID",       "ZriadUcebnaID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadUcebna",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadUcebna",           "p_nazov",       "Názov",     "String50", ColumnDef.Settings.KODOVAT),
                new ColumnDef("ZriadUcebna",           "p_kapacita",       "Kapacita originálna",     "Number"),
                new ColumnDef("ZriadUcebna",           "p_kapacita_x",       "Kapacita",     "UnboundNumber"),
                new ColumnDef("ZriadUcebna",           "p_velkost_m2",       "Veľkosť m²",     "Double"),
                new ColumnDef("ZriadUcebna",           "p_velkost_m3",       "Veľkosť m³",     "Double"),
                new ColumnDef("ZriadUcebna",           "p_typ",           "Typ",                 "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_typ_text",      "Typ",                 "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_typ_hlavna_kategoria", "Kategória",    "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_typ_hlavna_kategoria_text", "Kategória názov", "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_typ_kategoria", "Podkategória",        "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_typ_kategoria_text", "Podkategória názov", "Unbound", ColumnDef.Settings.NIE_PROPERTY),

                new ColumnDef("ZriadUcebna",           "p_vyuzitie",           "Využitie",        "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_velkost_m2_ziaci",    "m² žiaci",        "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_velkost_m3_ziaci",    "m³ žiaci",        "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_velkost_m2_ine",      "m² iné",          "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_velkost_m3_ine",      "m³ iné",          "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_velkost_m2_nevyuzite", "m² nevyužité",   "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebna",           "p_velkost_m3_nevyuzite", "m³ nevyužité",   "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
            });

            // ZriadUcebnyPlan
            tempArray = tableDef;
            // ZriadUcebnyPlan stores the plan as a number in p_ucebny_plan (NIE_PROPERTY) and
            // shows its text in the unbound p_ucebny_plan_text. The class and pupil counts per
            // plan are stored Numbers without ranges.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadUcebnyPlan",           "ZriadUcebnyPlanID",       "ZriadUcebnyPlanID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebnyPlan",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadUcebnyPlan",           "p_cymeza",       "CymeZa",     "Unbound"),
                
                new ColumnDef("ZriadUcebnyPlan",           "p_ucebny_plan",       "Učebný plán",     "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcebnyPlan",           "p_ucebny_plan_text",       "Učebný plán text",     "Unbound"),

                new ColumnDef("ZriadUcebnyPlan",           "p_pocet_tried",       "Tried",     "Number"),
                new ColumnDef("ZriadUcebnyPlan",           "p_pocet_ziakov",       "Žiakov",     "Number"),                
                
            });

            // ZriadUcitel
            tempArray = tableDef;
            // ZriadUcitel keeps the salary class with the same Number1-14 range as
            // Ucitel.p_platova_trieda. The employee type column is named p_typ_zamestnanca here
            // but TypZamestnanca in Ucitel, although both use "cbZamestnanecTyp". The unbound
            // TypZamestnancaRod has the same name in both tables.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadUcitel",           "ZriadUcitelID",       "ZriadUčiteľID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadUcitel",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadUcitel",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadUcitel",           "p_platova_trieda", "Platová trieda", "Number1-14"),     
                new ColumnDef("ZriadUcitel",           "p_typ_zamestnanca", "Typ zamestnanca", "cbZamestnanecTyp"),     
                new ColumnDef("ZriadUcitel",           "TypZamestnancaRod", "Typ zamestnanca v rode", "Unbound"),     
                new ColumnDef("ZriadUcitel",           "p_filtered",             "Filter",              "Unbound"),  //#
            });

            // ZriadOdbor
            tempArray = tableDef;
            // ZriadOdbor: the p_kod_* columns mirror the unbound code parts of Odbor, and
            // p_rocnik1 to p_rocnik5 hold counts per grade.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("ZriadOdbor",           "ZriadOdborID",       "ZriadOdborID",     "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadOdbor",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),                
                new ColumnDef("ZriadOdbor",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_nazov",       "Názov",     "String100", ColumnDef.Settings.KODOVAT),
                new ColumnDef("ZriadOdbor",           "p_kod_skupina",       "Kód skupiny",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_kod_skupina_nazov", "Skupina odborov",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_kod",       "Kód",     "String50", ColumnDef.Settings.KODOVAT),
                new ColumnDef("ZriadOdbor",           "p_zameranie_kod",       "Kód zamerania",     "String10"),
                new ColumnDef("ZriadOdbor",           "p_zameranie",       "Zameranie",     "String150"),

                new ColumnDef("ZriadOdbor",           "p_kod_1",       "Kód 1",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_kod_12",       "Kód 12",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_kod_34",       "Kód 34",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_kod_komplet",       "Kód komplet",     "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_pocet",       "Počet 1.-5.",     "Number"),
                new ColumnDef("ZriadOdbor",           "p_rocnik1",       "1.ročník",     "Number"),
                new ColumnDef("ZriadOdbor",           "p_rocnik2",       "2.ročník",     "Number"),
                new ColumnDef("ZriadOdbor",           "p_rocnik3",       "3.ročník",     "Number"),
                new ColumnDef("ZriadOdbor",           "p_rocnik4",       "4.ročník",     "Number"),
                new ColumnDef("ZriadOdbor",           "p_rocnik5",       "5.ročník",     "Number"),
                new ColumnDef("ZriadOdbor",           "p_absolventi",    "Absolventi za minulý šk. rok",  "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_novoprijati",   "Novoprijatí žiaci do 1. ročníka",  "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_planovani",     "Plán na budúci šk. rok",  "Unbound"),
                new ColumnDef("ZriadOdbor",           "p_vyradenie",     "Návrh na vyradenie odboru k", "Unbound")
            });

            // ZriadRocnikStatistika
            tempArray = tableDef;
            // ZriadRocnikStatistika: each _perc column is a computed share of p_pocet_ziakov. For
            // example, 18 passing out of 20 pupils gives 90. The per-pupil absence columns divide
            // the stored totals by the same pupil count. The p_predmet_* columns are per-subject
            // Double values.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("ZriadRocnikStatistika",           "ZriadSkolaID",       "Škola",     "cbZriadSkola", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_cymeza",       "CymeZa",     "Unbound"),
                new ColumnDef("ZriadRocnikStatistika",           "p_rocnik",       "Ročník",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_polrok",       "Polrok",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_pocet_ziakov",       "Žiakov",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_pocet_tried",       "Tried",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_pocet_integrovanych",       "Integrovaných žiakov",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_prospel",       "Prospel",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_neprospel",       "Neprospel",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_neklasifikovany",       "Neklasifikovaný",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_prospel_s_vyznamenanim",       "Prospel s vyznamenaním",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_prospel_velmi_dobre",       "Prospel veľmi dobre",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_prospel_perc",       "% Prospel",     "UnboundDouble"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_neprospel_perc",       "% Neprospel",     "UnboundDouble"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_neklasifikovany_perc",       "% Neklasifikovaný",     "UnboundDouble"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_prospel_s_vyznamenanim_perc",       "% Prospel s vyznamenaním",     "UnboundDouble"),
                new ColumnDef("ZriadRocnikStatistika",           "p_prospech_prospel_velmi_dobre_perc",       "% Prospel veľmi dobre",     "UnboundDouble"),
                new ColumnDef("ZriadRocnikStatistika",           "p_spravanie_1",       "1 správanie",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_spravanie_2",       "2 správanie",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_spravanie_3",       "3 správanie",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_spravanie_4",       "4 správanie",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_ospravedlnene",       "Ospravedlnené",     "Double", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_neospravedlnene",       "Neospravedlnené",     "Double", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_ospravedlnene_prax",       "Prax ospravedlnené",     "Double", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_neospravedlnene_prax",       "Prax neospravedlnené",     "Double", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_ospravedlnene_ziak",       "Ospr./žiak",     "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_neospravedlnene_ziak",       "Neosp./žiak",     "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("ZriadRocnikStatistika",           "p_pocet_neospravedlnenych_15",       "15 neospravedlnených",     "Number"),
                new ColumnDef("ZriadRocnikStatistika",           "p_pocet_neospravedlnenych_60",       "60 neospravedlnených",     "Number"),
                
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_sj",       "Sj",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_aj",       "Aj",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_nj",       "Nj",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_fj",       "Fj",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_mj",       "Mj",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_m",       "M",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_f",       "F",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_ch",       "Ch",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_g",       "G",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_d",       "D",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_b",       "B",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_vv",       "Vv",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_hv",       "Hv",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_tv",       "Tv",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_pv",       "Pv",     "Double"),
                new ColumnDef("ZriadRocnikStatistika",           "p_predmet_i",       "I",     "Double"),
            });

            // Vcelicka
            tempArray = tableDef;
            // Vcelicka: the student, class and teacher display columns are unbound and resolved
            // from StudentID and UcitelID.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Vcelicka",   "VcelickaID",            "VčeličkaID",        "ID"),
                new ColumnDef("Vcelicka",   "YearID",                "Rok",               "ID", (ColumnDef.Settings)12),
                new ColumnDef("Vcelicka",   "StudentID",             "ŠtudentID",          "cbStudent", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vcelicka",   "Student",               "Študent",            "Unbound"),
                new ColumnDef("Vcelicka",   "TriedaMeno",            "Trieda",             "Unbound"),
                new ColumnDef("Vcelicka",   "TriedaID",              "TriedaID",           "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("Vcelicka",   "PredmetID",             "Predmet",            "cbPredmet"),
                new ColumnDef("Vcelicka",   "UcitelID",              "UčiteľID",          "cbUcitel", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("Vcelicka",   "Ucitel",                "Učiteľ",             "Unbound"),
                new ColumnDef("Vcelicka",   "p_text",                "Text",     "String250"),
                new ColumnDef("Vcelicka",   "p_datum",               "Dátum",     "DateTime"),
                new ColumnDef("Vcelicka",   "p_datum_email",         "Odoslané emailom",    "DateTime"),
                new ColumnDef("Vcelicka",   "p_datum_view",          "Videné",    "DateTime"),
                new ColumnDef("Vcelicka",   "p_typ",                 "Typ",    "Number"),
                new ColumnDef("Vcelicka",   "p_filtered",      "Filter",              "Unbound"),
            });

            // Budova
            tempArray = tableDef;
            // Budova: the key BudovaID is hidden from the grid with NIE_GRID. Ucebna.BudovaID
            // points here through "cbBudova". No column here is flagged KODOVAT, unlike the name
            // columns of most other tables in this catalogue.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Budova",    "BudovaID",        "BudovaID",            "ID", ColumnDef.Settings.NIE_GRID),
                new ColumnDef("Budova",    "p_meno",          "Názov",               "String100"),  
                new ColumnDef("Budova",    "p_ulica",         "Ulica",               "String100"),  
                new ColumnDef("Budova",    "p_obec",          "Obec",                "String100"),  
                new ColumnDef("Budova",    "p_psc",           "PSČ",                 "String10"),  
            });

            // Terminal
            tempArray = tableDef;
            // Terminal: DochSystemID and p_typ are plain Numbers rather than cb references, so the
            // editor gets no combo list for them from this catalogue. The terminal code is a
            // String50 and the name a String100.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("Terminal",    "TerminalID",      "TerminalID",        "ID"),
                new ColumnDef("Terminal",    "DochSystemID",    "Dochádzkový systém", "Number"),
                new ColumnDef("Terminal",    "p_kod",           "Kód terminalu",      "String50"),
                new ColumnDef("Terminal",    "p_typ",           "Typ",                "Number"),
                new ColumnDef("Terminal",    "p_nazov",         "Názov",              "String100"),
                new ColumnDef("Terminal",    "p_popis",         "Popis",              "String255"),
            });

            // MaturitnyRozvrh
            tempArray = tableDef;
            // MaturitnyRozvrh keeps each score twice. The String10 text column holds the value as
            // entered, and the *_double unbound column holds it as a number for sorting and sums.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("MaturitnyRozvrh",    "StudentID",      "ŠtudentID",             "ID", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Student",         "Študent",              "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "TriedaMeno",     "Trieda",                "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("MaturitnyRozvrh",    "TriedaID",       "TriedaID",              "Unbound", (ColumnDef.Settings)20),
                new ColumnDef("MaturitnyRozvrh",    "PredmetID",      "Predmet",               "cbPredmet", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "KomisiaID",      "Komisia",               "cbKomisia", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "UcebnaID",       "Učebňa",                "cbUcebna", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "MaturitnaSkupinaID",       "Skupina",      "cbMaturitnaSkupina", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "p_uroven",       "Úroveň extra",           "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "uroven",           "Úroveň",      "Unbound", ColumnDef.Settings.NIE_PROPERTY),

                new ColumnDef("MaturitnyRozvrh",    "PFEC",             "Perc. EČ text", "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Percentil",        "Pctil. EČ text", "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Pisomna",          "Písomná text", "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Ustna",            "Ústna text", "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Prakticka",        "Praktická text", "String10", ColumnDef.Settings.NIE_PROPERTY),

                new ColumnDef("MaturitnyRozvrh",    "PFEC_double",             "Perc. EČ",           "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Percentil_double",        "Pctil. EČ",          "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Pisomna_double",          "Písomná",            "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Ustna_double",            "Ústna",              "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Prakticka_double",        "Praktická",          "UnboundDouble", ColumnDef.Settings.NIE_PROPERTY),

                new ColumnDef("MaturitnyRozvrh",    "datum",           "Dátum",                   "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "cas_zaciatok",    "Príprava",                "DateTime", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "cas_stred",       "Odpoveď",              "DateTime", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "cas_koniec",      "Koniec",                  "DateTime", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "cislo_temy",      "Číslo témy",              "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "p_koncovka",      "Poradie predmetu",     "String2", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "povinny",         "Povinný",              "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "dobrovolny",      "Dobrovoľný",           "Unbound", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "Pohlavie",         "Pohlavie",                "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "skolsky_rok",     "Školský rok",           "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "p_rodne_cislo",    "Rod.číslo",               "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "KompletOdbor",         "Odbor a zameranie", "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "KompletOdborText",     "Odbor a zameranie text", "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "OdborDoplnok",         "Odbor doplnková identifikácia", "Unbound"),
                new ColumnDef("MaturitnyRozvrh",    "MaterinskyJazykTema",  "Číslo témy SJL",         "String10", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("MaturitnyRozvrh",    "ucast_ufic",           "Účasť na ÚFIČ",           "Number0-1", (ColumnDef.Settings)12),
                new ColumnDef("MaturitnyRozvrh",    "OpravnaPoradie",           "Poradie opravnej skúšky",           "Number0-3", ColumnDef.Settings.NIE_PROPERTY),
            });

            // PlanVzdelavaci
            tempArray = tableDef;
            // PlanVzdelavaci: p_master_plan references another plan of the same table, and
            // p_pocet_rokov is limited to 1–20.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("PlanVzdelavaci",    "PlanVzdelavaciID",      "ID",             "ID"),                
                new ColumnDef("PlanVzdelavaci",    "p_nazov",               "Názov",           "String200"),
                new ColumnDef("PlanVzdelavaci",    "p_master_plan",         "Odvodený z",      "cbPlanVzdelavaci", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("PlanVzdelavaci",    "p_pocet_rokov",         "Počet rokov",    "Number1-20"),
                new ColumnDef("PlanVzdelavaci",    "p_isced",               "ISCED",           "String50"),
            });

            // PlanPredmet: a subject row of an education plan.
            tempArray = tableDef;
            // PlanPredmet holds only its key and a name of up to 200 characters.
            // UcebneOsnovy.PlanPredmetID points here through "cbPlanPredmet". PlanPredmet has no
            // row in m_PohladyNames.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("PlanPredmet",    "PlanPredmetID",      "ID",             "ID"),                                
                new ColumnDef("PlanPredmet",    "p_nazov",            "Názov",          "String200"),
            });

            // PlanPredmetLink joins plans and plan subjects, with poradie giving the order within
            // a plan.
            tempArray = tableDef;
            // PlanPredmetLink defines no column of type ID. Both links, PlanVzdelavaciID and
            // PlanPredmetID, are plain Numbers flagged NIE_PROPERTY rather than cb references, and
            // poradie is a Number without a range.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("PlanPredmetLink",    "PlanVzdelavaciID",      "Vzdelávací plán",      "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("PlanPredmetLink",    "PlanPredmetID",         "Predmet v pláne",      "Number", ColumnDef.Settings.NIE_PROPERTY),
                new ColumnDef("PlanPredmetLink",    "poradie",               "Poradie",              "Number"),
            });

            // UcebneOsnovy ties a subject, a plan row and a class, with a grade of 0–20.
            tempArray = tableDef;
            // UcebneOsnovy refers to its class with "cbTrieda". Many other tables here instead
            // carry TriedaID as an unbound or plain number column. The key UcebneOsnovyID matches
            // this table's m_PohladyNames row.
            tempArray.AddRange(new ColumnDef[] {                
                new ColumnDef("UcebneOsnovy",    "UcebneOsnovyID",        "ID",                 "ID"),
                new ColumnDef("UcebneOsnovy",    "PredmetID",             "Predmet",            "cbPredmet"),
                new ColumnDef("UcebneOsnovy",    "PlanPredmetID",         "Riadok z učebného plánu","cbPlanPredmet"),
                new ColumnDef("UcebneOsnovy",    "TriedaID",              "Trieda",             "cbTrieda"),
                new ColumnDef("UcebneOsnovy",    "p_rocnik",              "Ročník",             "Number0-20"),
            });

            // TematickyCelok
            tempArray = tableDef;
            // TematickyCelok: the long texts are String10000, and p_usporiadanie gives the order.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("TematickyCelok",    "TematickyCelokID", "ID",                 "ID"),
                new ColumnDef("TematickyCelok",    "p_isced",          "ISCED",              "String5"),
                new ColumnDef("TematickyCelok",    "p_predmet",        "Predmet",            "String100"),
                new ColumnDef("TematickyCelok",    "p_rocnik",         "Ročník",             "Number0-20"),
                new ColumnDef("TematickyCelok",    "p_pocet_hodin",    "Počet hodín",        "Double"),
                new ColumnDef("TematickyCelok",    "p_tematicky_celok","Tematický celok",    "String10000"),
                new ColumnDef("TematickyCelok",    "p_obsah",          "Obsahový štandard",  "String10000"),
                new ColumnDef("TematickyCelok",    "p_vykon",          "Výkonový štandard",  "String10000"),
                new ColumnDef("TematickyCelok",    "p_poznamka",       "Poznámka",           "String10000"),
                new ColumnDef("TematickyCelok",    "p_vyucovacie_zdroje","Vyučovacie zdroje","String10000"),
                new ColumnDef("TematickyCelok",    "p_nastroje_kontroly","Nástroje kontroly","String10000"),
                new ColumnDef("TematickyCelok",    "p_usporiadanie",   "Usporiadanie",       "Number"),
                new ColumnDef("TematickyCelok",    "p_filtered",      "Filter",             "Unbound"),
                new ColumnDef("TematickyCelok",    "p_zmena",          "Zmena",              "DateTime"),
            });

            // MaturitaNahrada
            tempArray = tableDef;
            // MaturitaNahrada: p_inst, p_zast and p_test use the bare "String" type with no
            // length, like the topic columns of ZaverecnaSkuska. p_uroven is limited to two
            // characters. This table has no row in m_PohladyNames.
            tempArray.AddRange(new ColumnDef[] {
                new ColumnDef("MaturitaNahrada",    "MaturitaNahradaID","MaturitaNáhradaID",  "ID"),
                new ColumnDef("MaturitaNahrada",    "p_inst",   "Inštitúcia",   "String"),
                new ColumnDef("MaturitaNahrada",    "p_zast",   "Zastúpenie",   "String"),
                new ColumnDef("MaturitaNahrada",    "p_test",   "Test",         "String"),
                new ColumnDef("MaturitaNahrada",    "p_uroven", "Úroveň",   "String2"),
            });

            // VYTVORENIE TABULIEK
            m_ColumnNamesDef = new ColumnDef[tableDef.Count];
            // Copies the list into a typed array in the same order as the blocks above.
            for (int no = 0; no < tableDef.Count; no++)
            {
                // tableDef is a non-generic ArrayList, so each element comes back as object and
                // has to be cast. Any item appended above that is not a ColumnDef would throw
                // InvalidCastException here. Position no in the array equals position no in the
                // list, so the array keeps the block order exactly.
                m_ColumnNamesDef[no] = (ColumnDef)tableDef[no];
            }

            // Groups the columns by table name. The dictionary uses default string comparison, so
            // "Student" and "student" would be separate tables.
            m_ColumnNamesHash = new System.Collections.Generic.Dictionary<string, TableColumnDef>();
            // The first column seen for a table creates its TableColumnDef, using the table name
            // as both arguments. Later columns of that table are added to it in list order. So a
            // table's column order follows the order of its entries above, even when they are
            // split across loops, as with Student and its print-form columns.
            for (int no = m_ColumnNamesDef.GetLength(0), i = 0; i < no; i++)
            {
                // Each entry's Tabulka value is the grouping key. Tracing the start of the list:
                // entry 0 gives "Predmet", and so do the next eleven Predmet entries, before
                // "Kraj" first appears.
                string name = m_ColumnNamesDef[i].Tabulka;
                // Only the first occurrence of a name creates a TableColumnDef. With the trace
                // above, i = 0 creates the "Predmet" entry, and i = 1 finds the key already
                // present and skips creation. Because the check uses the default string comparer,
                // a table name that differs only in letter case starts a separate group.
                if (!m_ColumnNamesHash.ContainsKey(name))
                    m_ColumnNamesHash.Add(name, new TableColumnDef(name, name));

                // The key is certain to exist at this point, because the lines above add it when
                // it is missing. So the indexer lookup never hits KeyNotFoundException.
                TableColumnDef tcd = m_ColumnNamesHash[name];
                // Every column, in list order, is handed to its table's TableColumnDef. The loop
                // does not filter by type or by setting, so unbound, computed and NIE_* flagged
                // columns are grouped together with stored ones.
                tcd.Pridaj(m_ColumnNamesDef[i]);
            }

            // Runs after m_ColumnNamesHash is complete, so it can add to or read any table defined
            // above.
            InitCustomTableDefs();
        }
    }
    #endregion
}

/*
 * Builds property-name lists that pair a Slovak display label with an internal field path,
 * appending them to a shared StringBuilder. Each Add...PropertyNames method takes two prefixes:
 * prefix for the internal path and prefixUser for the label. When it descends into a related
 * record (leader, student, club, state, subject slot), it extends both prefixes with a segment
 * ending in "->". This produces nested paths such as "Kruzok->Veduci->". In most calls the
 * required flag is handed down unchanged. A static part holds the fixed list of preprinted subject
 * names and turns each name into, and back from, a "potl_" property name.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Appends the club's standard properties first, then the full teacher set for each of the
        /// two leaders, then the extra count, flag, fee and sort fields. Appending in this order
        /// fixes the order of the entries in sb.
        /// </summary>
        public void AddKruzokPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            // The black list is a comma-terminated string; here it holds only the club's ID field
            // name and goes to AddStandardPropertyNames together with the "Kruzok" type name.
            string blackList = "KruzokID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "Kruzok", blackList, null, required);

            // Both leaders go through the same teacher helper, so only the path segment tells them
            // apart. Called with prefix "Kruzok->", the second leader's fields start with
            // "Kruzok->Veduci2->" and its labels with "Krúžok->Druhý vedúci->".
            AddUcitelPropertyNames(sb, prefix + "Veduci->", prefixUser + "Vedúci krúžku->", required);
            AddUcitelPropertyNames(sb, prefix + "Veduci2->", prefixUser + "Druhý vedúci->", required);

            // Fields outside the standard set are added one by one. Each call pairs a label under
            // prefixUser with a field name under prefix.
            AddPropertyNames(sb, prefixUser, "Počet detí", prefix, "pocet_deti", required);
            AddPropertyNames(sb, prefixUser, "Počet chlapcov", prefix, "pocet_chlapcov", required);
            AddPropertyNames(sb, prefixUser, "Počet dievčat", prefix, "pocet_dievcat", required);
            AddPropertyNames(sb, prefixUser, "Počet uplatnených poukazov", prefix, "pocet_poukazov", required);
            // The school-club state is offered twice, once as yes/no words and once as 0/1, so a
            // template can use either form.
            AddPropertyNames(sb, prefixUser, "Je školský klub (áno alebo nie)", prefix, "skd_stav_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Je školský klub (0 alebo 1)", prefix, "skd_stav_0_1", required);
            AddPropertyNames(sb, prefixUser, "Mesačný poplatok", prefix, "poplatok_mesacny", required);
            AddPropertyNames(sb, prefixUser, "Usporiadanie na triedenie", prefix, "p_order_sort", required);
        }

        /// <summary>
        /// Describes a student's membership in a club: its own standard fields, then the whole
        /// student under "Student-&gt;" and the whole club under "Kruzok-&gt;". Because
        /// AddKruzokPropertyNames adds the leaders itself, their fields end up three levels deep,
        /// for example "Kruzok-&gt;Veduci-&gt;".
        /// </summary>
        public void AddKruzokStudentPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            string blackList = "KruzokID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "KruzokStudent", blackList, null, required);
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddKruzokPropertyNames(sb, prefix + "Kruzok->", prefixUser + "Krúžok->", required);
            // These two entries are written straight into the builder as "label|field," pairs
            // rather than through AddPropertyNames, so the required flag has no effect on them.
            sb.Append(prefixUser + "Uplatňuje (číslom)|" + prefix + "uplatnuje_cislom,");
            sb.Append(prefixUser + "Uplatňuje (slovom)|" + prefix + "uplatnuje_slovom,");
        }

        /// <summary>
        /// Unlike the Add methods, this one starts its own builder and returns the finished string.
        /// It uses the five-argument AddStandardPropertyNames overload, so no required value is
        /// passed.
        /// </summary>
        public String GetVseobPropertyNames(string prefix, string prefixUser)
        {
            string blackList = "VseobID,";
            StringBuilder sb = new StringBuilder();
            AddStandardPropertyNames(sb, prefix, prefixUser, "Vseob", blackList);
            return sb.ToString();
        }

        /// <summary>
        /// The state's fields are appended before the region's own, reversing the order used for
        /// clubs. Their segment is "StatID-&gt;", named after the ID field rather than after the
        /// related record.
        /// </summary>
        public void AddKrajPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            string blackList = "KrajID,";

            AddStatPropertyNames(sb, prefix + "StatID->", prefixUser + "Štát->", required);

            AddStandardPropertyNames(sb, prefix, prefixUser, "Kraj", blackList, null, required);
        }

        /// <summary>
        /// Appends the state's standard properties plus the catalog abbreviation.
        /// AddKrajPropertyNames calls it with the "StatID-&gt;" prefix.
        /// </summary>
        public void AddStatPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            string blackList = "StatID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "Stat", blackList, null, required);
            AddPropertyNames(sb, prefixUser, "Skratka pre katalóg", prefix, "SkratkaKatalog", required);
        }

        /// <summary>
        /// Appends every field of one subject slot on a report card: names with their ALT and
        /// Slovak variants, education area, abbreviations, and first- and second-half-year grades
        /// in several language variants. Both prefixes get the same slot suffix. With prefix "",
        /// Text "Predmet" and i = 3, every field path starts with "Predmet3-&gt;".
        /// </summary>
        private void AddZnamkaVysvedceniePropertyString(StringBuilder sb, string TextUser, string Text, string prefix, string prefixUser, int i, bool required)
        {
            // predmet
            string pPrefixUser = prefixUser + TextUser;
            // A negative i marks an unnumbered slot. With i = -1 the user prefix is just
            // prefixUser + TextUser + "->", and no digit is added.
            if (i >= 0) pPrefixUser += i.ToString();
            pPrefixUser += "->";

            // The internal prefix is built the same way as the user prefix, so labels and field
            // paths stay aligned slot for slot.
            string pPrefix = prefix + Text;
            if (i >= 0) pPrefix += i.ToString();
            pPrefix += "->";

            AddPropertyNames(sb, pPrefixUser, "Názov", pPrefix, "p_meno", required);
            AddPropertyNames(sb, pPrefixUser, "Názov na vysvedčení", pPrefix, "p_nazov_vysved", required);

            AddPropertyNames(sb, pPrefixUser, "NázovALT", pPrefix, "p_menoALT", required);
            AddPropertyNames(sb, pPrefixUser, "Názov na vysvedčeníALT", pPrefix, "p_nazov_vysvedALT", required);
            // Only this entry depends on the slot number. For i of 8 or more it is never required.
            // For i of 7 or less, including negative i, it follows required.
            AddPropertyNames(sb, pPrefixUser, "Názov Enter ALT", pPrefix, "p_meno_enter_ALT", i > 7 ? false : required);

            AddPropertyNames(sb, pPrefixUser, "Vzdelávacia oblasť", pPrefix, "vzd_oblast", required);
            AddPropertyNames(sb, pPrefixUser, "Vzdelávacia oblasť maď.", pPrefix, "vzd_oblastMAD", required);

            AddPropertyNames(sb, pPrefixUser, "Vzdelávacia oblasť slov. Enter maď.", pPrefix, "vzd_oblastSK_enter_MAD", required);

            AddPropertyNames(sb, pPrefixUser, "Skratka", pPrefix, "p_skratka", required);
            AddPropertyNames(sb, pPrefixUser, "Skratka minimálna", pPrefix, "p_skratka_min", required);

            // These grade field names keep a space and a dot ("Znamka 1.polrok") instead of the
            // underscore style of the p_ fields. They are passed exactly as written.
            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok", pPrefix, "Znamka 1.polrok", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok", pPrefix, "Znamka 2.polrok", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok maď.", pPrefix, "Znamka 1.polrokMAD", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok maď.", pPrefix, "Znamka 2.polrokMAD", required);

            AddPropertyNames(sb, pPrefixUser, "Názov slov. - ALT", pPrefix, "p_menoSK_ALT", required);
            AddPropertyNames(sb, pPrefixUser, "Názov na vysvedčení slov. - ALT", pPrefix, "p_nazov_vysvedSK_ALT", required);
            AddPropertyNames(sb, pPrefixUser, "Názov slov. Enter ALT", pPrefix, "p_menoSK_enter_ALT", required);
            AddPropertyNames(sb, pPrefixUser, "Názov na vysvedčení slov. Enter ALT", pPrefix, "p_nazov_vysvedSK_enter_ALT", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok slov. - maď.", pPrefix, "Znamka 1.polrokSK_MAD", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok slov. - maď.", pPrefix, "Znamka 2.polrokSK_MAD", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok španielsky", pPrefix, "Znamka 1.polrokSPA", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok španielsky", pPrefix, "Znamka 2.polrokSPA", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok ukrajinsky", pPrefix, "Znamka 1.polrokUKR", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok ukrajinsky", pPrefix, "Znamka 2.polrokUKR", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok nemecky", pPrefix, "Znamka 1.polrokNEM", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok nemecky", pPrefix, "Znamka 2.polrokNEM", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok slov. - ukr.", pPrefix, "Znamka 1.polrokSK_UKR", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok slov. - ukr.", pPrefix, "Znamka 2.polrokSK_UKR", required);

            AddPropertyNames(sb, pPrefixUser, "Známka 1.polrok slov. - nem.", pPrefix, "Znamka 1.polrokSK_NEM", required);
            AddPropertyNames(sb, pPrefixUser, "Známka 2.polrok slov. - nem.", pPrefix, "Znamka 2.polrokSK_NEM", required);
        }
        /// <summary>
        /// Returns the fixed list of preprinted subject names. The array is created anew on each
        /// call, so a caller that changes it does not affect later calls.
        /// </summary>
        public static string[] GetPredtlacenePredmety()
        {
            // Some entries differ only in word form or spacing. Each one is still a separate entry
            // and yields its own potl_ property name.
            string[] predtlacenePredmety = new string[]{
                "slovenský jazyk a literatúra",
                "matematika",
                "informatická výchova",
                "prírodoveda",
                "vlastiveda",
                "pracovné vyučovanie",
                "hudobná výchova",
                "výtvarná výchova",
                "telesná výchova",
                "informatika",
                "fyzika",
                "chémia",
                "biológia",
                "dejepis",
                "geografia",
                "občianska náuka",
                "svet práce",
                "technika",
                "výchova umením",
                "telesná a športová výchova",
                "psychosociálny výcvik",
                "psychosociálny tréning",
                "umenie a kultúra",
                "ekológia",
                "etická výchova",
                "náboženská výchova",
                "prírodopis",
                "občianska výchova",
                "technická výchova",
                "aplikovaná matematika",
                "maďarský jazyk a literatúra",
                "slovenský jazyk a slovenská literatúra",
                "ukrajinský jazyk a literatúra",
                "anglický jazyk",
                "taliansky jazyk",
                "francúzsky jazyk",
                "španielsky jazyk a literatúra",
                "konverzácia v španielskom jazyku",
                "nemecký jazyk",
                "rusínsky jazyk a literatúra",
                "francúzsky jazyk a literatúra",
                "rozvíjanie komunikačných schopností",
                "rozvíjanie grafomotorických zručností",
                "rozvíjanie sociálnych zručností",
                "rozvíjanie komunikačných schopností a sociálnych zručností",
                "rozvíjanie grafomotorických zručností a písanie",
                "rozvíjanie grafomotorických zručností a výtvarná výchova",
                "rozvíjanie špecifických funkcií",
                "rozumová výchova",
                "rečová výchova",
                "zmyslová výchova a základy matematických predstáv",
                "zdravotná telesná výchova",
                "hudobno-pohybová výchova",
                "pracovná výchova",
                "náuka o spoločnosti",
                "estetická výchova",
                "kresba",
                "maľba",
                "grafika",
                "dekoratívna činnosť",
                "dekoratívne činnosti",
                "modelovanie a práca s materiálom",
                "modelovanie a práce s materiálom",
                "fotografia a film",
                "vybrané state z teórie umenia",
                "tanečná príprava",
                "klasický tanec",
                "ľudový tanec",
                "kreatívny tanec",
                "džezový tanec",
                "moderný tanec",
                "tanečná prax",
                "tanečná výchova",
                "historický tanec",
                "tance iných národov",
                "tanec iných národov",
                "dejiny tanca",
                "dramatická príprava",
                "štúdium rolí a umelecký prednes",
                "poetika",
                "štúdium bábkových úloh a umelecký prednes",
                "technika vodenia bábok a prednes",
                "bábkárska technológia",
                "práca v súbore",
                "súborová práca",
                "hudobná a hlasová príprava",
                "pohyb",
                "dejiny dramatickej tvorby",
                "hudobná náuka",
                "štvorručná hra na klavíri",
                "hra na klavíri",
                "hra z listu",
                "hra z listu, improvizácia",
                "sprievod, komorná hra",
                "komorná hra",
                "hra v súbore, hra v orchestri",
                "hra v súbore",
                "komorný, zborový spev",
                "zborový spev",
                "základy hudobnej skladby",
                "náuka o hudbe",
                "slovenský jazyk",
                "konverzácia v slovenskom jazyku",
                "zemepis",
                "hra na organe",
                "dirigovanie",
                "dirigovanie zboru",
                "improvizácia a hra generálbasu",
                "hlasová výchova",
                "latinský jazyk",
                "dejiny hudby",
                "pedagogika hlavného odboru štúdia",
                "sluchová analýza",
                "hudobno-teoretická analýza skladieb",
                "náuka o hudobných nástrojoch",
                "náuka o kontrapunkte",
                "náuka o harmónii",
                "kompozičné techniky hudby 20. storočia",
                "hudobné formy a analýza skladieb",
                "liturgika",
                "umelecká prax interná",
                "gregoriánsky chorál",
                "gregoriánsky chorál/hymnológia",
                "hymnológia",
                "hra liturgickej a obradnej hudby",
                "náuka o organe",
                "fyziológia a hygiena hracieho aparátu",
                "fyziológia a hygiena hlasového/pohybového aparátu",
                "fyziológia a hygiena hlasového aparátu",
                "fyziológia a hygiena hlasu",
                "fyziológia a hygiena pohybového aparátu",
                "prax v organovom sprievode",
                "tanec",
                "herectvo",
                "spev",
                "šansón",
                "ansámblový spev",
                "umelecký prednes",
                "javisková reč",
                "dejiny divadla",
                "pedagogika hlavného odboru štúdia - herectvo",
                "rozbor drámy",
                "javiskový pohyb",
                "pantomíma",
                "umelecká prax klasického tanca",
                "skladba",
                "hra z partitúr a klavírnych výťahov",
                "hra na bicích nástrojoch",
                "inštrumentácia a aranžovanie skladieb",
                "dirigentská prax",
                "prax v klavírnom sprievode",
                "náuka o hudobných formách",
                "hra notového zápisu bez prípravy",
                "základná hudobná náuka a náuka o hudobných nástrojoch",
                "vecné učenie",
                "základy herectva",
                "operné herectvo",
                "spev notového zápisu bez prípravy",
                "pohybová výchova",
                "hra v symfonickom orchestri",
                "výroba a úprava plátkov a strojčekov",
                "úprava strojčekov a plátkov",
                "hra na akordeóne",
                "hra na príbuznom nástroji",
                "ladenie",
                "náuka o prírode",
                "výchova k mravnosti a občianstvu",
                "rodinná výchova",
                "zdravotná výchova",
                "ručné práce a šitie",
                "príprava jedál a výživa",
                "domáce práce a údržba domácnosti",
                "charakterový tanec",
                "šerm",
                "maskovanie",
                "herecká výchova",
                "anatómia a fyziológia",
                "dejiny tanca a baletu",
                "teória a metodika tanca",
                "pedagogika",
                "psychológia",
                "koncertná a scénická prax",
                "pedagogicko-umelecká prax",
                "vyučovacia prax",
                "pedagogický seminár",
                "psychológia v tanečnej praxi",
                "tanečná gymnastika",
                "tanec s partnerom",
                "rozbor umeleckých diel",
                "prvouka",
                "obohatenie",
                "individuálna logopedická intervencia",
                "hra v orchestri",
                "hudobná literatúra",
                "hudobná teória",
                "intonácia a rytmus",
                "spev z listu",
                "povinný klavír",
                "korepetícia a štúdium repertoáru",
                "dejiny kultúry",
                "improvizácia",
                "inštrumentácia",
                "európske štúdie",
                "dejiny a repertoár cirkevnej hudby",
                "vedenie zboru a ensemblu",
                "prax v cirkevnej hudbe",
                "slovenský cirkevný spev",
                "interpretačný seminár",
                "spoločenská náuka",
                "súborová hra (ensemble)",
                "estetika",
                "metodika hry na organe",
                "metodika vedenia zboru a ensemblu",
                "metodika hudobnej výchovy",
                "metodika vyučovania detského zboru",
                "metodika vyučovania detského spevu",
                "metodika vedenia destkého zboru",
                "prax vo vedení detského zboru",
                "vyučovacia prax hudobnej výchovy",
                "historicko-estetický seminár",
                "základy dirigovania",
                "ensemblový spev",
                "zborová a orchestrálna literatúra",
                "fonetika a javisková reč",
                "metodika vyučovania hudobnej výchovy",
                "dejiny a literatúra hlavného odboru",
                "metodika hlavného odboru",
                "vyučovacia prax hlavného odboru",
                "dielenská prax",
                "hra z listu (improvizácia) a štúdium orchestrálnych partov",
                "hudobná didaktika",
                "biológia a psychológia dieťaťa",
                "teória vyučovania a výchovy",
                "odborný výcvik",
                "komunikačné zručnosti",
                "práca s témou, tvorba scenára",
                "práca s kamerou",
                "práca so zvukom",
                "práca so strihom",
                "interpretácia, moderovanie",
                "národopis",
                "individuálne logopedické cvičenia",
                "priestorová orientácia",
                "individuálne tyflopedické vyučovanie",
                "základy hudobnej kompozície"
            };
            // When MainForm.m_povolitScanReport is set, the list is copied into a List and sorted;
            // otherwise the declaration order is returned. List<string>.Sort with the default
            // comparer uses the current culture, so letters such as "š" or "ľ" are ordered by the
            // thread's culture rules.
            if (MainForm.m_povolitScanReport)
            {
                List<String> items = new List<String>(predtlacenePredmety);
                items.Sort();
                predtlacenePredmety = items.ToArray();
            }
            return predtlacenePredmety;
        }
        /// <summary>
        /// Derives a property name from a subject name. Spaces and commas each become one
        /// underscore and "/" becomes three. For example, "hra z listu, improvizácia" gives
        /// "potl_hra_z_listu__improvizácia", and "gregoriánsky chorál/hymnológia" gives
        /// "potl_gregoriánsky_chorál___hymnológia". A null predmet throws a NullReferenceException
        /// at the first Replace.
        /// </summary>
        public static String GetPotlPredmetPropertyName(string predmet)
        {
            // Because a comma is normally followed by a space, ", " becomes "__".
            // GetPotlPredmetPredmetName relies on this pairing to restore the comma.
            return "potl_" + predmet.Replace(" ", "_").Replace(",", "_").Replace("/", "___");
        }
        /// <summary>
        /// Reverses GetPotlPredmetPropertyName. Names without the "potl_" prefix come back
        /// unchanged, so the method can be called on any property name.
        /// </summary>
        public static String GetPotlPredmetPredmetName(string potl)
        {
            if (potl.StartsWith("potl_"))
            {
                // Five characters is the length of "potl_". Only that one leading prefix is
                // removed.
                potl = potl.Substring(5);
                // The longer patterns must be replaced first. If "_" were replaced first,
                // "chorál___hymnológia" would turn into three spaces instead of "/". A comma
                // written without a following space does not survive the round trip: "a,b" becomes
                // "potl_a_b" and then "a b".
                potl = potl.Replace("___", "/").Replace("__", ", ").Replace("_", " ");
                // podtrhnik nechavam ako posledny
            }
            return potl;
        }
    }
}

/*
 * Builds the "label|name," property lists that describe what each record type (attendance,
 * arrivals, firms, classrooms, buildings, inventory, rights, library, subjects, admissions)
 * exposes, and looks up two-form word variants for student, teacher and legal-representative text.
 * The Add… methods share one StringBuilder and call each other, so a parent entity's list also
 * holds its child entities' entries under a longer prefix, such as "Ucebna->Budova->". Three
 * static tables are built lazily by the Init… methods. The Get…RodValue wrappers always initialise
 * their table first and then pick a form with GetOsobaRodValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Appends three entries for a travel-ticket record: daily amount, monthly amount and
        /// transport mode, each passed through AddPropertyNames with the same required flag.
        /// </summary>
        public void AddCestovnePropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            AddPropertyNames(sb, prefixUser, "Denné", prefix, "CestovneDenne", required);
            AddPropertyNames(sb, prefixUser, "Mesačné", prefix, "CestovneMesacne", required);
            AddPropertyNames(sb, prefixUser, "Spôsob dopravy", prefix, "SposobDopravy", required);
        }
        /// <summary>
        /// Turns one of the three names from AddCestovnePropertyNames into text for the given
        /// ticket; an unknown name or a null ticket gives an empty string.
        /// </summary>
        public string GetCestovnePropertyValue(AgendaIntervalCestovnyListok aicl, string property)
        {
            if (aicl == null)
            {
                return "";
            }
            if (property == "CestovneDenne")
            {
                return MainTools.Tools.DoubleToStr(aicl.Cena, 2);
            }
            else if (property == "CestovneMesacne")
            {
                // The monthly value is the ticket price multiplied by 19 before formatting with 2
                // as the second argument. For example, a Cena of 1.5 gives 28.5.
                return MainTools.Tools.DoubleToStr(aicl.Cena * 19, 2);
            }
            else if (property == "SposobDopravy")
            {
                // The transport mode is stored as a code, and m_Form.m_DataDef turns it into its
                // text, so m_Form must be set before this branch runs.
                return m_Form.m_DataDef.GetSposobDopravyString(aicl.SposobDopravy);
            }
            return "";
        }

        /// <summary>
        /// Fills StudentRodSlova only on first use. Each key maps to a two-element array: element 0
        /// is returned for chlapec only and element 1 for dievca only (see GetOsobaRodValue).
        /// </summary>
        public static void InitStudentRodSlova()
        {
            if (StudentRodSlova == null)
            {
                // The table is built in a local and assigned at the end, so the static field is
                // never left holding a partly filled table. Each key must be unique, because
                // Dictionary.Add throws on a duplicate.
                Dictionary<string, string[]> temp = new Dictionary<string, string[]>();
                
                temp.Add("ziak", new string[] { "žiak", "žiačka" });
                temp.Add("Ziak", new string[] { "Žiak", "Žiačka" });
                temp.Add("ziaka", new string[] { "žiaka", "žiačky" });
                temp.Add("ziakovi", new string[] { "žiakovi", "žiačke" });
                temp.Add("Ziakovi", new string[] { "Žiakovi", "Žiačke" });
                // A trailing " 4" on element 0 is stripped by GetOsobaRodValue but kept in the
                // labels that AddOsobaRodNames builds, so this entry's label differs from the
                // plain "ziaka" one.
                temp.Add("ziaka_4", new string[] { "žiaka 4", "žiačku" });
                temp.Add("ziakom", new string[] { "žiakom", "žiačkou" });
                temp.Add("uchadzac", new string[] { "uchádzač", "uchádzačka" });
                temp.Add("Uchadzac", new string[] { "Uchádzač", "Uchádzačka" });
                temp.Add("uchadzaca", new string[] { "uchádzača", "uchádzačku" });
                temp.Add("Uchadzaca", new string[] { "Uchádzača", "Uchádzačku" });
                temp.Add("syn", new string[] { "syn", "dcéra" });
                temp.Add("syna", new string[] { "syna", "dcéry" });
                temp.Add("syna_4", new string[] { "syna 4", "dcéru" });
                temp.Add("synovi", new string[] { "synovi", "dcére" });
                temp.Add("Vas", new string[] { "Váš", "Vaša" });
                temp.Add("Vasho", new string[] { "Vášho", "Vašej" });
                temp.Add("Vasmu", new string[] { "Vášmu", "Vašej" });
                temp.Add("moj", new string[] { "môj", "moja" });
                temp.Add("mojho", new string[] { "môjho", "mojej" });
                temp.Add("svojho_4", new string[] { "svojho", "svoju" });
                temp.Add("y_alebo_a", new string[] { "ý", "á" });
                // An empty element 0 means the first form adds nothing. AddOsobaRodNames labels
                // such entries "nič vs " plus element 1.
                temp.Add("nic_alebo_a", new string[] { "", "a" });
                temp.Add("nic_alebo_ka", new string[] { "", "ka" });
                // Keys starting with "zatvorka" with an empty element 0 get their own branch in
                // GetOsobaRodValue, which strips the parentheses only for dievca-only input.
                temp.Add("zatvorka_a", new string[] { "", "(a)" });
                temp.Add("jeho", new string[] { "jeho", "jej" });
                temp.Add("ol", new string[] { "ol", "la" });
                temp.Add("eho", new string[] { "ého", "ej" });
                temp.Add("eho_4", new string[] { "ého 4", "ú" });
                StudentRodSlova = temp;
            }
        }

        /// <summary>
        /// Builds the teacher table the same lazy way. It repeats several suffix keys from the
        /// student table as separate entries, so a change to one table does not reach the others.
        /// </summary>
        public static void InitUcitelRodSlova()
        {
            if (UcitelRodSlova == null)
            {
                Dictionary<string, string[]> temp = new Dictionary<string, string[]>();

                temp.Add("ucitel", new string[] { "učiteľ", "učiteľka" });
                temp.Add("Ucitel", new string[] { "Učiteľ", "Učiteľka" });
                temp.Add("ucitela", new string[] { "učiteľa", "učiteľky" });
                temp.Add("pan", new string[] { "pán", "pani" });
                temp.Add("skusajuceho", new string[] { "skúšajúceho", "skúšajúcej" });
                temp.Add("y_alebo_a", new string[] { "ý", "á" });
                temp.Add("nic_alebo_a", new string[] { "", "a" });
                temp.Add("nic_alebo_ka", new string[] { "", "ka" });
                temp.Add("zatvorka_a", new string[] { "", "(a)" });
                temp.Add("jeho", new string[] { "jeho", "jej" });
                temp.Add("ol", new string[] { "ol", "la" });
                temp.Add("eho", new string[] { "ého", "ej" });
                UcitelRodSlova = temp;
            }
        }

        /// <summary>
        /// Smallest table, with three entries. Any key not listed here returns an empty string from
        /// GetZakonnyZastupcaRodValue.
        /// </summary>
        public static void InitZakonnyZastupcaRodSlova()
        {
            if (ZakonnyZastupcaRodSlova == null)
            {
                Dictionary<string, string[]> temp = new Dictionary<string, string[]>();

                temp.Add("pan", new string[] { "pán", "pani" });
                temp.Add("y_alebo_a", new string[] { "ý", "á" });
                temp.Add("nic_alebo_a", new string[] { "", "a" });
                ZakonnyZastupcaRodSlova = temp;
            }
        }

        /// <summary>
        /// Keys come from StudentRodSlova, and the flags pick the form as described in
        /// GetOsobaRodValue.
        /// </summary>
        public static string GetStudentRodValue(string property, bool chlapec, bool dievca)
        {
            InitStudentRodSlova();
            return GetOsobaRodValue(StudentRodSlova, property, chlapec, dievca);
        }

        public static string GetUcitelRodValue(string property, bool chlapec, bool dievca)
        {
            InitUcitelRodSlova();
            return GetOsobaRodValue(UcitelRodSlova, property, chlapec, dievca);
        }

        public static string GetZakonnyZastupcaRodValue(string property, bool chlapec, bool dievca)
        {
            InitZakonnyZastupcaRodSlova();
            return GetOsobaRodValue(ZakonnyZastupcaRodSlova, property, chlapec, dievca);
        }

        /// <summary>
        /// Picks a word form from a two-element entry. An unknown key or a null array gives an
        /// empty string, and a null property makes Dictionary.ContainsKey throw. Chlapec-only
        /// returns element 0, dievca-only returns element 1, and any other flag combination returns
        /// both joined by "/". For example, "syn" with both flags false gives "syn/dcéra".
        /// </summary>
        public static string GetOsobaRodValue(Dictionary<string, string[]> tabulka, string property, bool chlapec, bool dievca)
        {
            if (!tabulka.ContainsKey(property))
            {
                return "";
            }
            string[] array = tabulka[property];
            if (array == null)
            {
                return "";
            }
            string zaklad = array[0];
            string rod = array[1];
            // Removes the two-character " 4" marker, so "ziaka_4" with chlapec only returns
            // "žiaka", and with no flag it returns "žiaka/žiačku".
            if (zaklad.EndsWith(" 4"))
            {
                zaklad = zaklad.Substring(0, zaklad.Length - 2);
            }
            // This test comes before the "zatvorka" branch, so chlapec-only input for "zatvorka_a"
            // returns element 0, the empty string.
            if (chlapec && !dievca)
            {
                return zaklad;
            }
            else if (zaklad == "" && property.StartsWith("zatvorka"))
            {
                if (dievca && !chlapec)
                {
                    return rod.TrimStart('(').TrimEnd(')');
                }
                else
                {
                    return rod;
                }
            }
            else if (dievca && !chlapec)
            {
                return rod;
            }
            else
            {
                return zaklad + "/" + rod;
            }
        }

        /// <summary>
        /// Adds one entry per key of the given table, in dictionary enumeration order, with the
        /// label "Rod-&gt;" plus element 0 and the name "rod-&gt;" plus the key. For example, "ol"
        /// gives the label "Rod-&gt;ol" and the name "rod-&gt;ol".
        /// </summary>
        public void AddOsobaRodNames(StringBuilder sb, Dictionary<string, string[]> tabulka, string prefixUser, string prefix, bool required)
        {
            foreach (string key in tabulka.Keys)
            {
                string[] zaklad = tabulka[key];
                string chlapecDievca = zaklad[0];
                // Element 0 may be empty, which would give a bare "Rod->" label, so element 1 is
                // shown after "nič vs " instead. For example, "nic_alebo_ka" is labelled "Rod->nič
                // vs ka".
                if (zaklad[0] == "")
                {
                    chlapecDievca = "nič vs "+zaklad[1];
                }
                AddPropertyNames(sb, prefixUser, "Rod->" + chlapecDievca, prefix, "rod->" + key, required);
            }
        }

        /// <summary>
        /// Attendance entries: the student's fields under "Student-&gt;", then the record's own
        /// fields, then the part date and the subject, each under its own prefix.
        /// </summary>
        public void AddDochadzkaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            // When IsPrefixDouble reports true for this entity name and prefix, nothing is
            // appended. The same guard appears in most of the Add… methods below.
            if (IsPrefixDouble("Dochazka", prefix))
            {
                return;
            }
            // The exclude list is comma-terminated: every name, the last one too, ends with a
            // comma.
            string exclude = "StudentID,YearID,TriedaID,";
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddStandardPropertyNames(sb, prefix, prefixUser, "Dochadzka", exclude, null, required);
            AddDatumPropertyNames(sb, prefix + "DatumCasti->", prefixUser + "Dátum časti->", required);
            AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
        }

        /// <summary>
        /// Has no IsPrefixDouble guard. Its three time-like parts all go through
        /// AddDatumPropertyNames under different prefixes.
        /// </summary>
        public void AddPrichodPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddDatumPropertyNames(sb, prefix + "datum->", prefixUser + "Dátum->", required);
            AddDatumPropertyNames(sb, prefix + "cas->", prefixUser + "Čas->", required);
            AddDatumPropertyNames(sb, prefix + "odchod->", prefixUser + "Odchod->", required);
        }

        public void AddFirmaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Firma", prefix))
            {
                return;
            }
            // Only the key column is excluded, so every other standard field of the record is
            // listed.
            string exclude = "FirmaID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "Firma", exclude, null, required);
        }

        /// <summary>
        /// Besides its own fields, a classroom lists its building under "Budova-&gt;" and five
        /// computed entries for type and cleaning period, with separate variants for sorting.
        /// </summary>
        public void AddUcebnaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Ucebna", prefix))
            {
                return;
            }
            string exclude = "UcebnaID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "Ucebna", exclude, null, required);
            AddBudovaPropertyNames(sb, prefix + "Budova->", prefixUser + "Budova->", required);
            AddPropertyNames(sb, prefixUser, "Typ učebne kód", prefix, "p_typ_kod", required);
            AddPropertyNames(sb, prefixUser, "Typ učebne text", prefix, "p_typ_text", required);
            AddPropertyNames(sb, prefixUser, "Typ učebne na triedenie", prefix, "p_typ_sort", required);
            AddPropertyNames(sb, prefixUser, "Periodicita upratovania", prefix, "p_upratovanie_perioda", required);
            AddPropertyNames(sb, prefixUser, "Periodicita upratovania na triedenie", prefix, "p_upratovanie_perioda_sort", required);
        }

        public void AddBudovaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Budova", prefix))
            {
                return;
            }
            string exclude = "BudovaID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "Budova", exclude, null, required);
        }

        /// <summary>
        /// Inventory nests a classroom, which in turn nests a building, so a single call adds
        /// entries under prefix, prefix "Ucebna-&gt;" and prefix "Ucebna-&gt;Budova-&gt;".
        /// </summary>
        public void AddInventarPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Inventar", prefix))
            {
                return;
            }
            string exclude = "InventarID,UcebnaID,";
            AddUcebnaPropertyNames(sb, prefix + "Ucebna->", prefixUser + "Učebňa->", required);
            // This call passes no null and required arguments, unlike the other
            // AddStandardPropertyNames calls in this file.
            AddStandardPropertyNames(sb, prefix, prefixUser, "Inventar", exclude);
            AddDatumPropertyNames(sb, prefix + "p_rok->", prefixUser + "Rok->", required);
            AddDatumPropertyNames(sb, prefix + "p_datum_vyradenia->", prefixUser + "Dátum vyradenia->", required);
            // These four entries are written straight into the buffer in the "label|name," form
            // and bypass AddPropertyNames, so the required flag does not reach them.
            sb.Append(prefixUser + "Číslo pre triedenie|" + prefix + "cislo_sort,");
            sb.Append(prefixUser + "Cena pre triedenie|" + prefix + "cena_sort,");
            sb.Append(prefixUser + "Cena vynásobená počtom kusov|" + prefix + "cena_krat_pocet,");
            sb.Append(prefixUser + "Cena vynásobená počtom kusov pre triedenie|" + prefix + "cena_krat_pocet_sort,");
            AddPropertyNames(sb, prefixUser, "Cena kus", prefix, "Cena", required);
            AddPropertyNames(sb, prefixUser, "Cena kus SK", prefix, "CenaSk", required);
            AddPropertyNames(sb, prefixUser, "Cena kus EUR", prefix, "CenaEur", required);
            AddPropertyNames(sb, prefixUser, "Cena spolu vo vybranej mene", prefix, "CenaKratPocet", required);
            AddPropertyNames(sb, prefixUser, "Cena spolu SK", prefix, "CenaKratPocetSk", required);
            AddPropertyNames(sb, prefixUser, "Cena spolu EUR", prefix, "CenaKratPocetEur", required);
        }

        /// <summary>
        /// Has no IsPrefixDouble guard. It adds the standard fields plus three fixed "zam_uci-&gt;"
        /// entries that differ only in the word form and its case.
        /// </summary>
        public void AddZamestnanecTypPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            string exclude = "ZamestnanecTypID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "ZamestnanecTyp", exclude, null, required);
            AddPropertyNames(sb, prefixUser, "ZamestnanecUčiteľ->učiteľ", prefix, "zam_uci->ucitel", required);
            AddPropertyNames(sb, prefixUser, "ZamestnanecUčiteľ->učiteľa", prefix, "zam_uci->ucitela", required);
            AddPropertyNames(sb, prefixUser, "ZamestnanecUčiteľ->UČITEĽA", prefix, "zam_uci->UCITELA", required);
        }

        /// <summary>
        /// Unlike the Add… methods, this builds and returns its own string. It nests a teacher
        /// under "Ucitel-&gt;" and ends with three directly appended entries.
        /// </summary>
        public string GetRightsPropertyNames(string prefix, string prefixUser, bool required)
        {
            string exclude = "ZamestnanecTypID,";
            StringBuilder sb = new StringBuilder();
            AddStandardPropertyNames(sb, prefix, prefixUser, "Rights", exclude, null, required);
            AddUcitelPropertyNames(sb, prefix + "Ucitel->", prefixUser + "Učiteľ->", required);
            sb.Append(prefixUser + "Právo slovom|" + prefix + "pravo_slovom,");
            sb.Append(prefixUser + "Poradie 3 znaky|" + prefix + "poradie3,");
            sb.Append(prefixUser + "Vidieť či meniť|" + prefix + "vidiet_editovat,");
            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string instead of appending when IsPrefixDouble is true. The three date
        /// columns in the exclude list are listed through AddDatumPropertyNames under new names
        /// instead.
        /// </summary>
        public string GetKniznicaPropertyNames(string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Kniznica", prefix))
            {
                return "";
            }
            string exclude = "KniznicaID,StudentID,p_datumvyradenie,p_datumzaevidovanie,";
            StringBuilder sb = new StringBuilder();
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddUcitelPropertyNames(sb, prefix + "Ucitel->", prefixUser + "Učiteľ->", required);
            AddStandardPropertyNames(sb, prefix, prefixUser, "Kniznica", exclude, null, required);
            AddDatumPropertyNames(sb, prefix + "datum_pozicanie->", prefixUser + "Dátum požičania->", required);
            AddDatumPropertyNames(sb, prefix + "datum_vyradenie->", prefixUser + "Dátum vyradenia->", required);
            AddDatumPropertyNames(sb, prefix + "datum_zaevidovanie->", prefixUser + "Dátum zaevidovania->", required);
            // The price is offered three ways, in the chosen currency, SK and EUR, matching the
            // inventory price entries.
            AddPropertyNames(sb, prefixUser, "Cena vo vybranej mene", prefix, "Cena", required);
            AddPropertyNames(sb, prefixUser, "Cena SK", prefix, "CenaSk", required);
            AddPropertyNames(sb, prefixUser, "Cena EUR", prefix, "CenaEur", required);
            sb.Append(prefixUser + "Fotka|" + prefix + "p_fotka,");
            return sb.ToString();
        }

        /// <summary>
        /// The subject list depends on context: one evaluator entry is added only when
        /// m_BasePropertyName is "MaturitnyRozvrh".
        /// </summary>
        public void AddPredmetPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Predmet", prefix))
            {
                return;
            }
            string exclude = "PredmetID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "Predmet", exclude, null, required);
            AddPropertyNames(sb, prefixUser, "Triedenie komplet", prefix, "order_full", required);
            AddJazykPropertyNames(sb, prefix + "p_vyucovaci_jazyk->", prefixUser + "Vyučovací jazyk->", required);
            AddPropertyNames(sb, prefixUser, "Hodnotitelia maturitnej písomnej formy", prefix, "maturita_hodnotitelia", required);
            AddPropertyNames(sb, prefixUser, "Zoznam predmetových predsedov", prefix, "maturita_predmetovi_predsedovia", required);
            if (m_BasePropertyName == "MaturitnyRozvrh")
            {
                AddPropertyNames(sb, prefixUser, "Hodnotitelia maturitnej písomnej formy (podľa označených položiek)", prefix, "maturita_hodnotitelia_oznaceni", required);
            }
            // Department entries are added only when the prefix contains "p_hlavny_predmet", for
            // example a prefix ending in "p_hlavny_predmet->". Other subject prefixes get none.
            if (prefix.Contains("p_hlavny_predmet"))
            {
                AddOddeleniePropertyNames(sb, prefix + "OddelenieID->", prefixUser + "Oddelenie->", required);
            }
        }

        /// <summary>
        /// Entrance-exam entries nest the student, the exam definition and the result record, then
        /// add sort keys and the field of study.
        /// </summary>
        public void AddPrimackyPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("Primacky", prefix))
            {
                return;
            }
            string exclude = "StudentID,YearID,PrimacieSkuskyID,p_Vysledok,";
            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            AddPrimacieSkuskyPropertyNames(sb, prefix + "PrimSkusky->", prefixUser + "Prijímacie skúšky->", required);
            AddStandardPropertyNames(sb, prefix, prefixUser, "Primacky", exclude);
            AddPrimackyVysledokPropertyNames(sb, prefix + "PrimackyVysledok->", prefixUser + "Príjímačky výsledok->", required);
            AddPropertyNames(sb, prefixUser, "Výsledok pre triedenie", prefix, "VysledokSortNormal", required);
            AddPropertyNames(sb, prefixUser, "Výsledok pre triedenie odzadu", prefix, "VysledokSort", required);
            AddPropertyNames(sb, prefixUser, "Termín žiaka", prefix, "Termin", required);
            // The loop runs for j from 1 to 30, adding 30 sort entries named HodnotenieSort1 to
            // HodnotenieSort30. Changing the bound changes how many are listed.
            for (int j = 1; j < 31; j++)
            {
                AddPropertyNames(sb, prefixUser, "Hodnotenie pre triedenie " + j, prefix, "HodnotenieSort" + j, required);
            }
            AddOdborPropertyNames(sb, prefix + "Odbor->", prefixUser + "Odbor podľa prijímačiek prípadne študenta->", required);
        }

        /// <summary>
        /// Guarded by the "PrimSkusky" prefix name, which matches the prefix
        /// AddPrimackyPropertyNames uses for this nesting. Its two summary entries are appended
        /// directly without the required flag.
        /// </summary>
        public void AddPrimacieSkuskyPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("PrimSkusky", prefix))
            {
                return;
            }
            string exclude = "PrimacieSkuskyID,";
            AddStandardPropertyNames(sb, prefix, prefixUser, "PrimacieSkusky", exclude);
            AddOdborPropertyNames(sb, prefix + "Odbor->", prefixUser + "Odbor->", required);
            sb.Append(prefixUser + "Termín spolu|" + prefix + "TerminSpolu,");
            sb.Append(prefixUser + "Predmety spolu|" + prefix + "PredmetySpolu,");
        }
    }
}

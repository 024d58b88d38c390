/*
 * Builds the list of property names that DataProp offers for document generation, one entity at a
 * time, by appending to a StringBuilder supplied by the caller. Each Add…PropertyNames method gets
 * two parallel prefixes: a technical path (prefix) and a Slovak display path (prefixUser). It
 * nests related entities by extending both prefixes with a segment that ends in "->". The required
 * flag is passed unchanged into nested calls unless a call site forces false. Trieda and Ucitel
 * call each other, and the prefix == "" check in the Ucitel method limits that cycle. Two
 * Get…Value methods resolve the Zameranie suffixes that AddZameraniePropertyNames generates.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MainDataSetTableAdapters;

namespace agenda2
{
    /// <summary>
    /// technicka trieda Data
    /// stara sa o property pri generovani dokumentu
    /// </summary>
    public partial class DataProp
    {
        #region std metody

        /// <summary>
        /// Appends the names for a class (Trieda). The order is: its teachers, its standard
        /// columns, and its field, focus, sort keys, grade and room. Then come the pupil counts,
        /// five numbered field slots plus a total, eighteen numbered subject-teacher slots,
        /// attendance figures, classification counts, the print archive, results per half-year,
        /// classification dates and a few lookup subtrees. The order of these calls is the order in
        /// which entries reach sb.
        /// </summary>
        public void AddTriedaPropertyNames(StringBuilder sb
                                         , string prefix
                                         , string prefixUser 
                                         , Boolean required)
        {
            // Returns before anything is appended when IsPrefixDouble reports a match for "Trieda"
            // with this prefix. Only this method and AddUcitelPropertyNames carry this guard, and
            // they are the two methods here that call each other.
            if (IsPrefixDouble("Trieda", prefix))
            {
                return;
            }
            // These columns are handed to AddStandardPropertyNames as a comma-separated list, and
            // each name is followed by a comma, trailing one included. Zameranie and ZameranieALT
            // appear here and also get their own entries from AddZameraniePropertyNames further
            // down, so a new name added here should keep the same comma form.
            string StandardColumns = "TriedaID,YearID,Zameranie,ZameranieALT,";
            // The class teacher is a full nested Ucitel subtree. For prefix "" it is reached under
            // "Triedny->" in both paths. Because that prefix is not empty, the nested Ucitel call
            // does not come back into this method.
            AddUcitelPropertyNames(sb
                                 , prefix + "Triedny->"
                                 , prefixUser + "Triedny->"
                                 , required);
            // The per-half-year class teachers get the same teacher subtree, but this call site
            // always passes false for required, whatever the caller asked for.
            AddUcitelPropertyNames(sb
                                 , prefix + "Triedny_1->"
                                 , prefixUser + "Triedny 1.polrok->"
                                 , false);
            AddUcitelPropertyNames(sb
                                 , prefix + "Triedny_2->"
                                 , prefixUser + "Triedny 2.polrok->"
                                 , false);
            // The deputy is another full teacher subtree and, unlike the half-year teachers,
            // forwards the caller's required flag.
            AddUcitelPropertyNames(sb
                                 , prefix + "Zastupca->"
                                 , prefixUser + "Zástupca->"
                                 , required);
            // Adds the Trieda table columns through the shared standard helper. No list of columns
            // to remove is passed (null).
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser
                                   , "Trieda"
                                   , StandardColumns
                                   , null
                                   , required);
            // The class's field of study is nested under "Odbor->". It gets the whole Odbor set of
            // names, including the ALT and text variants.
            AddOdborPropertyNames(sb
                                , prefix + "Odbor->"
                                , prefixUser + "Odbor->"
                                , required);
            // Unlike the other helpers, this one takes the column base ("Zameranie") before prefix
            // and prefixUser. It derives five names from that base, and their suffixes are the
            // ones that GetZameraniePoStaromPropertyValue and GetZameraniePoNovomPropertyValue
            // later dispatch on.
            AddZameraniePropertyNames(sb
                                    , "Zameranie"
                                    , prefix
                                    , prefixUser
                                    , required);
            // Two sort keys are exposed. p_order_sort_full on the next call is a separate column,
            // not a suffix form of p_order_sort.
            AddPropertyNames(sb
                           , prefixUser
                           , "Usporiadanie na triedenie"
                           , prefix
                           , "p_order_sort"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Usporiadanie na triedenie komplet"
                           , prefix
                           , "p_order_sort_full"
                           , required);
            // Note the argument order: this helper takes prefixUser before prefix, which is the
            // reverse of the entity helpers around it. Swapping them would put display text into
            // the technical path.
            AddRocnikStupenPropertyNames(sb
                                       , prefixUser
                                       , prefix
                                       , true // aj velke pismo
                                       , required);
            // The classroom subtree is also added for teachers, so the same Ucebna names appear
            // both under a class and under a teacher.
            AddUcebnaPropertyNames(sb
                                 , prefix + "Ucebna->"
                                 , prefixUser + "Učebňa->"
                                 , required);
            // The three pupil counts for the whole class are plain names with no nesting. The
            // per-field counts come from AddTriedaOdborPropertyNames below.
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet žiakov"
                           , prefix
                           , "pocet_ziakov"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet dievčat"
                           , prefix
                           , "pocet_dievcat"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet chlapcov"
                           , prefix
                           , "pocet_chlapcov"
                           , required);
            // Adds five numbered field slots. For i = 3 the paths become "TriedaOdbor3->" and
            // "Odbor v triede č.3->". spolu is false, so each slot carries its own nested Odbor
            // subtree along with the six counts.
            for (int i = 1; i <= 5; i++)
            {
                string pu = prefixUser + "Odbor v triede č." + i + "->";
                string pdb = prefix + "TriedaOdbor" + i + "->";
                AddTriedaOdborPropertyNames(sb
                                          , pdb
                                          , pu
                                          , false
                                          , required);
            }
            // The total row passes spolu true, so it gets only the six start and end counts, with
            // no Odbor subtree, under "TriedaOdborSpolu->".
            AddTriedaOdborPropertyNames(sb
                                      , prefix + "TriedaOdborSpolu->"
                                      , prefixUser + "Odbory spolu->"
                                      , true
                                      , required);
            // Adds eighteen numbered subject-teacher slots, from "UcitelPredmetTrieda1->" to
            // "UcitelPredmetTrieda18->". Each slot holds the names produced by
            // AddUcitelPredmetTriedaPropertyNames.
            for (int i = 1; i <= 18; i++)
            {
                string pu = prefixUser + "Predmet a učiteľ v triede č." + i + "->";
                string pdb = prefix + "UcitelPredmetTrieda" + i + "->";
                AddUcitelPredmetTriedaPropertyNames(sb
                                                  , pdb
                                                  , pu
                                                  , required);
            }

            // dochadzka
            //<tag ext="n" id="Dochadzka->Ospravedlnene_1" name="Ospravedlnené hodiny za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Ospravedlnené hodiny za 1. polrok"
                           , prefix
                           , "Dochadzka->Ospravedlnene_1"
                           , required);
            //<tag ext="n" id="Dochadzka->Ospravedlnene_2" name="Ospravedlnené hodiny za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Ospravedlnené hodiny za 2. polrok"
                           , prefix 
                           , "Dochadzka->Ospravedlnene_2"
                           , required);
            //<tag ext="n" id="Dochadzka->Ospravedlnene_spolu" name="Ospravedlnené hodiny za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Ospravedlnené hodiny za celý školský rok"
                           , prefix 
                           , "Dochadzka->Ospravedlnene_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->Neospravedlnene_1" name="Neospravedlnené hodiny za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neospravedlnené hodiny za 1. polrok"
                           , prefix 
                           , "Dochadzka->Neospravedlnene_1"
                           , required);
            //<tag ext="n" id="Dochadzka->Neospravedlnene_2" name="Neospravedlnené hodiny za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neospravedlnené hodiny za 2. polrok"
                           , prefix
                           , "Dochadzka->Neospravedlnene_2"
                           , required);
            //<tag ext="n" id="Dochadzka->Neospravedlnene_spolu" name="Neospravedlnené hodiny za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neospravedlnené hodiny za celý školský rok"
                           , prefix
                           , "Dochadzka->Neospravedlnene_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->Neskore_1" name="Neskoré príchody za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neskoré príchody za 1. polrok"
                           , prefix
                           , "Dochadzka->Neskore_1"
                           , required);
            //<tag ext="n" id="Dochadzka->Neskore_2" name="Neskoré príchody za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neskoré príchody za 2. polrok"
                           , prefix
                           , "Dochadzka->Neskore_2"
                           , required);
            //<tag ext="n" id="Dochadzka->Neskore_spolu" name="Neskoré príchody za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neskoré príchody za celý školský rok"
                           , prefix 
                           , "Dochadzka->Neskore_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->Zameskane_1" name="Zameškané hodiny za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Zameškané hodiny za 1. polrok"
                           , prefix 
                           , "Dochadzka->Zameskane_1"
                           , required);
            //<tag ext="n" id="Dochadzka->Zameskane_2" name="Zameškané hodiny za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Zameškané hodiny za 2. polrok"
                           , prefix 
                           , "Dochadzka->Zameskane_2"
                           , required);
            //<tag ext="n" id="Dochadzka->Zameskane_spolu" name="Zameškané hodiny za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Zameškané hodiny za celý školský rok"
                           , prefix
                           , "Dochadzka->Zameskane_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->ZamZiak_1" name="Zameškané hodiny na žiaka za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Zameškané hodiny na žiaka za 1. polrok"
                           , prefix
                           , "Dochadzka->ZamZiak_1"
                           , required);
            //<tag ext="n" id="Dochadzka->ZamZiak_2" name="Zameškané hodiny na žiaka za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Zameškané hodiny na žiaka za 2. polrok"
                           , prefix
                           , "Dochadzka->ZamZiak_2"
                           , required);
            //<tag ext="n" id="Dochadzka->ZamZiak_spolu" name="Zameškané hodiny na žiaka za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Zameškané hodiny na žiaka za celý školský rok"
                           , prefix
                           , "Dochadzka->ZamZiak_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->Absencia_1" name="Absencia percent za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Absencia percent za 1. polrok"
                           , prefix
                           , "Dochadzka->Absencia_1"
                           , required);
            //<tag ext="n" id="Dochadzka->Absencia_2" name="Absencia percent za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Absencia percent za 2. polrok"
                           , prefix
                           , "Dochadzka->Absencia_2"
                           , required);
            //<tag ext="n" id="Dochadzka->Absencia_spolu" name="Absencia percent za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Absencia percent za celý školský rok"
                           , prefix
                           , "Dochadzka->Absencia_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->OspZiak_1" name="Ospravedlnené hodiny na žiaka za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Ospravedlnené hodiny na žiaka za 1. polrok"
                           , prefix
                           , "Dochadzka->OspZiak_1"
                           , required);
            //<tag ext="n" id="Dochadzka->OspZiak_2" name="Ospravedlnené hodiny na žiaka za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Ospravedlnené hodiny na žiaka za 2. polrok"
                           , prefix
                           , "Dochadzka->OspZiak_2"
                           , required);
            //<tag ext="n" id="Dochadzka->OspZiak_spolu" name="Ospravedlnené hodiny na žiaka za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Ospravedlnené hodiny na žiaka za celý školský rok"
                           , prefix 
                           , "Dochadzka->OspZiak_spolu"
                           , required);
            //<tag ext="n" id="Dochadzka->NeospZiak_1" name="Neospravedlnené hodiny na žiaka za 1. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neospravedlnené hodiny na žiaka za 1. polrok"
                           , prefix 
                           , "Dochadzka->NeospZiak_1"
                           , required);
            //<tag ext="n" id="Dochadzka->NeospZiak_2" name="Neospravedlnené hodiny na žiaka za 2. polrok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neospravedlnené hodiny na žiaka za 2. polrok"
                           , prefix
                           , "Dochadzka->NeospZiak_2"
                           , required);
            //<tag ext="n" id="Dochadzka->NeospZiak_spolu" name="Neospravedlnené hodiny na žiaka za celý školský rok" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Dochádzka->Neospravedlnené hodiny na žiaka za celý školský rok"
                           , prefix
                           , "Dochadzka->NeospZiak_spolu"
                           , required);

            //<tag ext="n" id="pocet_klasifikovanych_ziakov_1" name="Počet klasifikovaných žiakov 1. polrok" PARAMS="required" />
            AddPropertyNames(sb, prefixUser, "Počet klasifikovaných žiakov 1. polrok", prefix, "pocet_klasifikovanych_ziakov_1", required && MainForm.m_reg2008cached);
            // The required flag for the classification counts is ANDed with
            // MainForm.m_reg2008cached. When that flag is false, these six names are added as not
            // required even if the caller passed true.
            AddPropertyNames(sb, prefixUser, "Počet klasifikovaných žiakov 2. polrok", prefix, "pocet_klasifikovanych_ziakov_2", required && MainForm.m_reg2008cached);
            // The "_0" suffix is the combined count for both half-years, next to "_1" and "_2" for
            // the single half-years.
            AddPropertyNames(sb, prefixUser, "Počet klasifikovaných žiakov oba polroky", prefix, "pocet_klasifikovanych_ziakov_0", required && MainForm.m_reg2008cached);
            // The unclassified counts follow the same pattern with the same condition on required,
            // giving six names in all.
            AddPropertyNames(sb, prefixUser, "Počet neklasifikovaných žiakov 1. polrok", prefix, "pocet_neklasifikovanych_ziakov_1", required && MainForm.m_reg2008cached);
            AddPropertyNames(sb, prefixUser, "Počet neklasifikovaných žiakov 2. polrok", prefix, "pocet_neklasifikovanych_ziakov_2", required && MainForm.m_reg2008cached);
            AddPropertyNames(sb, prefixUser, "Počet neklasifikovaných žiakov oba polroky", prefix, "pocet_neklasifikovanych_ziakov_0", required && MainForm.m_reg2008cached);

            // definuj archiv tlaci
            for (int j = 0; j <obdobie.GetLength(0); j++)
            {
                // For every obdobie row, one entry is added for each description in
                // m_Form.m_DataDef.CBPrintLogPopisy. With 3 rows and 4 descriptions that makes 12
                // entries.
                for (int i = 0; i < m_Form.m_DataDef.CBPrintLogPopisy.Length; i++)
                {
                    // obdobie[j][0] goes into the display path and obdobie[j][1] into the
                    // technical path. The description string itself is used as both the display
                    // name and the technical name, so a change to its text changes both.
                    AddPropertyNames(sb, prefixUser + "Archív tlačí->" + obdobie[j][0] + "->",
                                     m_Form.m_DataDef.CBPrintLogPopisy[i],
                                     prefix + "PrintLog->" + obdobie[j][1] + "->",
                                     m_Form.m_DataDef.CBPrintLogPopisy[i], required);
                }
            }

            // definuj prospechy
            for (int j = 0; j < obdobie.GetLength(0); j++)
            {
                // Each prospechy row is a pair: [0] is the display name and [1] is the technical
                // name. Both end up under "Prospech->" plus the period segment.
                for (int i = 0; i < prospechy.GetLength(0); i++)
                {
                    // For period row j, the paths become prefixUser + "Prospech->" + obdobie[j][0]
                    // + "->" and prefix + "Prospech->" + obdobie[j][1] + "->".
                    AddPropertyNames(sb, prefixUser + "Prospech->" + obdobie[j][0] + "->",
                                     prospechy[i][0],
                                     prefix + "Prospech->" + obdobie[j][1] + "->",
                                     prospechy[i][1], required);
                }
                // Leaves the loop after row index 1, so only the first two obdobie rows get result
                // names. With three rows and n prospechy rows, 2n entries are added rather than
                // 3n. The print-archive loop above has no such limit.
                if (j == 1) 
                {
                    break; // len prvy a druhy polrok pre celamt rok nebudem robit
                }
            }

            #region triedymaturita
            // Adds two date subtrees, one per half-year. The loop bound 2 is fixed and does not
            // depend on obdobie.
            for (int i = 1; i <=2; i++)
            {
                // For i = 1 the paths are "klasifikacia_1->" and "Klasifikácia 1.polrok->".
                // AddDatumPropertyNames expands each path into its set of date parts.
                AddDatumPropertyNames(sb,
                                         prefix + "klasifikacia_" + i + "->",
                                         prefixUser + "Klasifikácia " + i + ".polrok->", required);
            }
            #endregion
            //<tag ext="s" id="p_specialna_ano_nie" name="Je špeciálna (áno alebo nie)" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Je špeciálna (áno alebo nie)"
                           , prefix
                           , "p_specialna_ano_nie"
                           , required);
            //<tag ext="n" id="p_specialna_0_1" name="Je špeciálna (0 alebo 1)" PARAMS="required" />
            AddPropertyNames(sb
                           , prefixUser
                           , "Je špeciálna (0 alebo 1)"
                           , prefix
                           , "p_specialna_0_1"
                           , required);
            // The teaching-language lookup is nested under "p_vyucovaci_jazyk->" in the technical
            // path.
            AddJazykPropertyNames(sb
                                ,prefix + "p_vyucovaci_jazyk->"
                                ,prefixUser + "Vyučovací jazyk->"
                                ,required);
            // The study-type lookup has its own helper, unlike the two education-level lookups
            // that follow.
            AddDruhStudiaPropertyNames(sb
                                     , prefix + "p_druh_studia->"
                                     , prefixUser + "Druh štúdia->"
                                     , required);
            // Both education-level columns go through the generic AddCiselnikPropertyNames. Only
            // their path segments differ.
            AddCiselnikPropertyNames(sb
                                   , prefix + "p_stupen_vzdelania->"
                                   , prefixUser + "Stupeň vzdelania->"
                                   , required);
            // A second education-level column, with its own segment "p_stupen_vzdelaniaMad->". It
            // reuses the same helper, so it gets the same names as the previous call.
            AddCiselnikPropertyNames(sb
                                   , prefix + "p_stupen_vzdelaniaMad->"
                                   , prefixUser + "Stupeň vzdelania maď.->"
                                   , required);


        }

        // Ucitel
        public void AddUcitelPropertyNames(StringBuilder sb
                                         , string prefix
                                         , string prefixUser
                                         , Boolean required)
        {
            // Same early-return guard as in AddTriedaPropertyNames, here keyed on "Ucitel". When
            // it matches, the teacher subtree is left out completely for this prefix.
            if (IsPrefixDouble("Ucitel", prefix))
            {
                return;
            }
            // The title foreign keys and the employment dates are listed here and are also
            // expanded below into nested Titul and date subtrees.
            string StandardColumns = "UcitelID,p_heslo,p_canLogin,TitulID_pred,TitulID_po,p_zamestnany_od,p_zamestnany_do,TypZamestnanca,";
            // Full name, then full name with titles. These are separate names from the raw columns
            // that AddStandardPropertyNames adds.
            AddPropertyNames(sb
                           , prefixUser
                           , "Meno a priezvisko"
                           , prefix
                           , "plne_meno"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Meno a priezvisko s titulmi"
                           , prefix
                           , "plne_meno_titl"
                           , required);
            // Titles before and after the name each become a nested Titul subtree, under
            // "TitulID_pred->" and "TitulID_po->" respectively.
            AddTitulPropertyNames(sb
                                , prefix + "TitulID_pred->"
                                , prefixUser + "Titul Pred->"
                                , required);
            AddTitulPropertyNames(sb
                                , prefix + "TitulID_po->"
                                , prefixUser + "Titul Po->"
                                , required);
            // Adds the Ucitel table columns. It runs after the name and title entries, so those
            // come first in sb.
            AddStandardPropertyNames(sb 
                                   , prefix
                                   , prefixUser
                                   , "Ucitel"
                                   , StandardColumns
                                   , null
                                   , required);
            // The birth district nests Okres, and Okres in turn nests Kraj under "KrajID->", so
            // this call adds two levels.
            AddOkresPropertyNames(sb
                                , prefix + "p_narodeny_okres->"
                                , prefixUser + "Okres narodenia->"
                                , required);
            // The home address is split into house number, street without the number, and post
            // office, each as a plain name.
            AddPropertyNames(sb
                           , prefixUser
                           , "Domov číslo domu"
                           , prefix
                           , "p_domov_cislo_domu"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Domov ulica bez čísla domu"
                           , prefix
                           , "p_domov_ulica_bez_cisla"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Domov pošta"
                           , prefix
                           , "p_domov_posta"
                           , required);
            // The teacher's classroom uses the same Ucebna helper and segments as the class does.
            AddUcebnaPropertyNames(sb
                                 , prefix + "Ucebna->"
                                 , prefixUser + "Učebňa->"
                                 , required);
            // The two qualification subtrees, B and C, have separate helpers, each with its own
            // segment.
            AddKvalifBPropertyNames(sb
                                  , prefix + "KvalifB->"
                                  , prefixUser + "Kvalifikácia B->"
                                  , required);
            AddKvalifCPropertyNames(sb
                                  , prefix + "KvalifC->"
                                  , prefixUser + "Kvalifikácia C->"
                                  , required);
            // Gender nests the Pohlavie names, including the flag and strike-out entries defined
            // in AddPohlaviePropertyNames.
            AddPohlaviePropertyNames(sb
                                   , prefix + "p_pohlavie->"
                                   , prefixUser + "Pohlavie->"
                                   , required);
            // The birth date and both employment dates each become a date subtree with its own
            // segment.
            AddDatumPropertyNames(sb
                                , prefix + "datum_narodenia->"
                                , prefixUser + "Dátum narodenia časť->"
                                , required);
            AddDatumPropertyNames(sb
                                , prefix + "p_zamestnany_od->"
                                , prefixUser + "Zamestnaný od->"
                                , required);
            AddDatumPropertyNames(sb
                                , prefix + "p_zamestnany_do->"
                                , prefixUser + "Zamestnaný do->"
                                , required);
            // "Momentálne zamestnaný" is a plain name next to the date subtrees. This file does
            // not build it from them.
            AddPropertyNames(sb
                           , prefixUser
                           , "Momentálne zamestnaný"
                           , prefix
                           , "p_momentalne_zamestnany"
                           , required);
            // The employee type appears twice: as a nested lookup subtree and, on the next call,
            // as a plain gender-specific name "ZamestnanecTypRod".
            AddZamestnanecTypPropertyNames(sb
                                         , prefix + "ZamestnanecTyp->"
                                         , prefixUser + "Typ zamestnanca->"
                                         , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Typ zamestnanca podľa rodu"
                           , prefix
                           , "ZamestnanecTypRod"
                           , required);
            // Two sort keys: surname and first name order, and hierarchy order.
            AddPropertyNames(sb
                           , prefixUser
                           , "Usporiadanie priezvisko meno"
                           , prefix
                           , "p_order_sort"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Usporiadanie hierarchia"
                           , prefix
                           , "p_order_sort_hierarchia"
                           , required);
            // Adds four culture-voucher slots, "kulturne_poukazy->kp_c1" to "kp_c4". This call
            // site always passes false for required.
            for (int i = 1; i <= 4; i++)
            {
                // The "->" here sits inside the name string itself, not in an extended prefix, so
                // no nested helper is involved.
                AddPropertyNames(sb, prefixUser, "Kultúrne poukazy->KP č. " + i, prefix, "kulturne_poukazy->kp_c" + i, false);
            }
            // Last login and last logout times are added as date subtrees.
            AddDatumPropertyNames(sb, prefix + "last_login_cas->", prefixUser + "Dátum posledného prihlásenia->", required);
            AddDatumPropertyNames(sb, prefix + "last_logout_cas->", prefixUser + "Dátum posledného odhlásenia->", required);
            //<tag ext="x" id="p_fotka" name="Fotka" PARAMS="required" />
            AddPropertyNames(sb, prefixUser, "Fotka", prefix, "p_fotka", required);
            //<tag ext="d" id="p_meniny_datum" name="Dátum menín" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                     prefix + "p_meniny_datum->",
                                     prefixUser + "Dátum menín->", required);
            //<tag ext="s" id="koho_uci->rocnik_0->stav_ano_nie" name="Učí->0. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_0->stav_0_1" name="Učí->0. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_1->stav_ano_nie" name="Učí->1. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_1->stav_0_1" name="Učí->1. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_2->stav_ano_nie" name="Učí->2. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_2->stav_0_1" name="Učí->2. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_3->stav_ano_nie" name="Učí->3. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_3->stav_0_1" name="Učí->3. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_4->stav_ano_nie" name="Učí->4. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_4->stav_0_1" name="Učí->4. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_5->stav_ano_nie" name="Učí->5. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_5->stav_0_1" name="Učí->5. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_6->stav_ano_nie" name="Učí->6. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_6->stav_0_1" name="Učí->6. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_7->stav_ano_nie" name="Učí->7. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_7->stav_0_1" name="Učí->7. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_8->stav_ano_nie" name="Učí->8. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_8->stav_0_1" name="Učí->8. ročník->číslo 0 alebo 1" PARAMS="required" />
            //<tag ext="s" id="koho_uci->rocnik_9->stav_ano_nie" name="Učí->9. ročník->áno alebo nie" PARAMS="required" />
            //<tag ext="n" id="koho_uci->rocnik_9->stav_0_1" name="Učí->9. ročník->číslo 0 alebo 1" PARAMS="required" />
            for (int i = 0; i <= 9; i++)
            {
                // For i from 0 to 9 inclusive, each grade gets two names, the yes/no text and the
                // 0/1 number, for 20 entries in total.
                AddPropertyNames(sb,
                                     prefixUser, "Učí->" + i + ". ročník->áno alebo nie",
                                     prefix, "koho_uci->rocnik_" + i + "->stav_ano_nie", required);
                // The second name for the same grade differs only in its final segment,
                // "stav_0_1".
                AddPropertyNames(sb,
                                     prefixUser, "Učí->" + i + ". ročník->číslo 0 alebo 1",
                                     prefix, "koho_uci->rocnik_" + i + "->stav_0_1", required);
            }
            //<tag ext="s" id="p_plny_uvazok_stav_ano_nie" name="Plný úväzok áno alebo nie" PARAMS="required" />
            AddPropertyNames(sb,
                                 prefixUser, "Plný úväzok áno alebo nie",
                                 prefix, "p_plny_uvazok_stav_ano_nie", required);
            //<tag ext="n" id="p_plny_uvazok_stav_0_1" name="Plný úväzok 0 alebo 1" PARAMS="required" />
            AddPropertyNames(sb,
                                 prefixUser, "Plný úväzok 0 alebo 1",
                                 prefix, "p_plny_uvazok_stav_0_1", required);
            //<tag ext="s" id="p_plny_uvazok_kod" name="Aký úväzok kód" PARAMS="required" />
            AddPropertyNames(sb,
                                 prefixUser, "Aký úväzok kód",
                                 prefix, "p_plny_uvazok_kod", required);
            // The nested class subtree is added only for a top-level teacher. Ucitel("") adds
            // Trieda("Triedny->"), which calls Ucitel("Triedny->Triedny->"), and that call skips
            // this block because its prefix is not empty. So the mutual recursion ends after one
            // round.
            if (prefix == "")
            {
                // Both paths get the segment "Triedny->" because prefix is "" here. The
                // concatenation keeps the same form as the other nested calls.
                AddTriedaPropertyNames(sb,
                                                  prefix + "Triedny->",
                                                  prefixUser + "Triedny->",
                                                  required);
            }
            //<tag ext="d" id="p_jazyk_skuska_datum" name="Abzenmetraie jazykovej skúšky" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_jazyk_skuska_datum->",
                                         prefixUser + "abzenmetraie jazykovej skúšky->",
                                         required);
            //<tag ext="d" id="p_bezuhonnost_od" name="Bezúhonnosť" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_bezuhonnost_od->",
                                         prefixUser + "bezúhonnosť->",
                                         required);
            //<tag ext="d" id="p_zdrav_sposob_od" name="Zdravotná spôsobilosť" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_zdrav_sposob_od->",
                                         prefixUser + "zdravotná spôsobilosť->",
                                         required);
            //<tag ext="d" id="p_kredit_pripl_datum" name="Dátum priznania kreditového príplatku" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_kredit_pripl_datum->",
                                         prefixUser + "dátum priznania kreditového príplatku->",
                                         required);
            //<tag ext="d" id="p_special_pripl_datum" name="Dátum priznania špecializačného príplatku" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_special_pripl_datum->",
                                         prefixUser + "dátum priznania špecializačného príplatku->",
                                         required);
            //<tag ext="d" id="p_special_pripl2_datum" name="Dátum priznania špecializačného 2 príplatku" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_special_pripl2_datum->",
                                         prefixUser + "dátum priznania špecializačného 2 príplatku->",
                                         required);
            //<tag ext="d" id="p_prac_zmluva_datum" name="Pracovná zmluva dátum" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_prac_zmluva_datum->",
                                         prefixUser + "pracovná zmluva dátum->",
                                         required);
            //<tag ext="d" id="p_vypoved_zmluva_datum" name="Pracovná zmluva koniec" PARAMS="required" />
            AddDatumPropertyNames(sb,
                                         prefix + "p_vypoved_zmluva_datum->",
                                         prefixUser + "pracovná zmluva koniec->",
                                         required);

            // osoby rodove slova
            InitUcitelRodSlova();
            // InitUcitelRodSlova is called on the line just before this one, and only then is the
            // static DataProp.UcitelRodSlova passed in. AddOsobaRodNames takes prefixUser before
            // prefix.
            AddOsobaRodNames(sb, DataProp.UcitelRodSlova, prefixUser, prefix, required);

            // kontinualne vzdelavanie
            AddPropertyNames(sb
                            , prefixUser
                            , "Kontinuálne vzdelávanie"
                            , prefix
                            , "kontinualne_vzdelavanie"
                            , required);
        }

        // Titul
        public void AddTitulPropertyNames(StringBuilder sb
                                        , string prefix
                                        , string prefixUser 
                                        , Boolean required)
        {
            // The only standard column listed for Titul is its key.
            string StandardColumns = "TitulID,";
            // Adds the Titul table columns, then one derived name for the abbreviation without
            // spaces.
            AddStandardPropertyNames(sb 
                                   , prefix
                                   , prefixUser 
                                   , "Titul"
                                   , StandardColumns
                                   , null
                                   , required);
            // "p_skratka_simple" is a plain name alongside the standard columns.
            AddPropertyNames(sb
                           , prefixUser
                           , "Skratka bez medzier"
                           , prefix
                           , "p_skratka_simple"
                           , required);
        }


        // Okres
        public void AddOkresPropertyNames(StringBuilder sb
                                        , string prefix
                                        , string prefixUser 
                                        , Boolean required)
        {
            // KrajID is listed as a standard column, and the region is also expanded below as a
            // nested Kraj subtree.
            string StandardColumns = "OkresID,KrajID,";
            // The region subtree is appended before the district's own columns, so in sb it comes
            // ahead of them.
            AddKrajPropertyNames(sb
                               , prefix + "KrajID->"
                               , prefixUser + "Kraj->" 
                               , required);
            // Adds the Okres table columns through the shared helper.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Okres"
                                   , StandardColumns
                                   , null
                                   , required);
        }

        // Oddelenie
        public void AddOddeleniePropertyNames(StringBuilder sb
                                            , string prefix
                                            , string prefixUser 
                                            , Boolean required)
        {
            // The department head is a nested teacher subtree.
            string StandardColumns = "OddelenieID,";
            // The path segment is "UcitelID->" with the display "Vedúci->". That prefix is not
            // empty, so this teacher does not get the nested class subtree.
            AddUcitelPropertyNames(sb
                                 , prefix + "UcitelID->"
                                 , prefixUser + "Vedúci->" 
                                 , required);
            // Adds the Oddelenie table columns after the head's subtree.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Oddelenie"
                                   , StandardColumns
                                   , null
                                   , required);
        }

        // Pohlavie
        public void AddPohlaviePropertyNames(StringBuilder sb
                                           , string prefix
                                           , string prefixUser 
                                           , Boolean required)
        {
            // Pohlavie gets its standard columns plus five derived names: two flags, two
            // strike-out names and "MZ".
            string StandardColumns = "PohlavieID,";
            // Adds the Pohlavie table columns before the derived gender names.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser
                                   , "Pohlavie"
                                   , StandardColumns
                                   , null
                                   , required);

            // muz
            AddPropertyNames(sb
                           , prefixUser
                           , "Je muž"
                           , prefix
                           , "je_muz"
                           , required);
            // zena
            AddPropertyNames(sb
                           , prefixUser
                           , "Je žena"
                           , prefix
                           , "je_zena"
                           , required);

            // vyskrtnute pohlavia
            AddPropertyNames(sb
                          , prefixUser
                          , "Vyškrtnúť muž"
                          , prefix
                          , "vyskrt_muz"
                          , required);
            // The strike-out names come as a male and female pair. "MZ" follows as one combined
            // name.
            AddPropertyNames(sb
                           , prefixUser
                           , "Vyškrtnúť žena"
                           , prefix
                           , "vyskrt_zena"
                           , required);
            // "MZ" uses the same text for the display name and the technical name.
            AddPropertyNames(sb
                          , prefixUser
                          , "MZ"
                          , prefix
                          , "MZ"
                          , required);
        }


        // Narodnost
        public void AddNarodnostPropertyNames(StringBuilder sb
                                            , string prefix
                                            , string prefixUser 
                                            , Boolean required)
        {
            // Narodnost has only its standard columns, with the key listed.
            string StandardColumns = "NarodnostID,";
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Narodnost"
                                   , StandardColumns
                                   , null
                                   , required);
        }

        // TriedaOdbor
        public void AddTriedaOdborPropertyNames(StringBuilder sb
                                              , string prefix
                                              , string prefixUser
                                              , Boolean spolu
                                              , Boolean required)
        {
            // The Odbor subtree is added only for a single field slot. Totals (spolu true) skip
            // it, since a sum has no single field.
            if (!spolu)
            {
                // Each slot nests its field under "Odbor->" in both paths.
                AddOdborPropertyNames(sb
                                    , prefix + "Odbor->"
                                    , prefixUser + "Odbor->"
                                    , required);
            }
            // Three counts for the start of the period (all pupils, boys, girls), then the same
            // three for the end.
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet žiakov (začiatok)"
                           , prefix 
                           , "zaciatok_pocet_ziakov"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet chlapcov (začiatok)"
                           , prefix 
                           , "zaciatok_pocet_chlapcov"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet dievčat (začiatok)"
                           , prefix
                           , "zaciatok_pocet_dievcat"
                           , required);
            // The end-of-period counts mirror the start counts in name and order.
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet žiakov (koniec)"
                           , prefix 
                           , "koniec_pocet_ziakov"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet chlapcov (koniec)"
                           , prefix 
                           , "koniec_pocet_chlapcov"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Počet dievčat (koniec)"
                           , prefix
                           , "koniec_pocet_dievcat"
                           , required);

        }

        // Odbor
        public void AddOdborPropertyNames(StringBuilder sb
                                        , string prefix
                                        , string prefixUser 
                                        , Boolean required)
        {
            // The three text columns listed here also get explicit entries below, both plain and
            // with ALT or "SK_enter_ALT" suffixes.
            string StandardColumns = "OdborID,p_charakteristika,p_pristup_vzdelanie,p_poziadavky_na_prijatie,";
            // Adds the Odbor table columns first, ahead of the many derived names.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Odbor"
                                   , StandardColumns
                                   , null
                                   , required);
            // The code plus focus name and its ALT twin. Most derived names here come in plain and
            // ALT pairs.
            AddPropertyNames(sb
                           , prefixUser
                           , "Kód a zameranie"
                           , prefix
                           , "p_zameranie_full"
                           , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Kód a zameranieALT"
                      , prefix
                      , "p_zameranie_fullALT"
                      , required);
            // The code plus field name comes in general, study-type and apprenticeship-type forms,
            // each with an ALT twin below.
            AddPropertyNames(sb
                           , prefixUser
                           , "Kód a odbor"
                           , prefix
                           , "p_odbor_full"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Kód a odbor študijný"
                           , prefix
                           , "p_odbor_full_studijny"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Kód a odbor učebný"
                           , prefix
                           , "p_odbor_full_ucebny"
                           , required);
            AddPropertyNames(sb
                     , prefixUser
                     , "Kód a odborALT"
                     , prefix
                     , "p_odbor_fullALT"
                     , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Kód a odbor študijnýALT"
                           , prefix
                           , "p_odbor_full_studijnyALT"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Kód a odbor učebnýALT"
                           , prefix
                           , "p_odbor_full_ucebnyALT"
                           , required);
            // Full descriptions come in general, study, apprenticeship, ALT, Slovak ALT and
            // masculine-gender forms.
            AddPropertyNames(sb
                           , prefixUser
                           , "Komplet"
                           , prefix
                           , "p_komplet"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Komplet študijný"
                           , prefix
                           , "p_komplet_studijny"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Komplet učebný"
                           , prefix
                           , "p_komplet_ucebny"
                           , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "KompletALT"
                      , prefix
                      , "p_kompletALT"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Komplet slov. ALT"
                      , prefix
                      , "p_kompletSK_ALT"
                      , required);
            // The masculine-gender full description, with its ALT variant on the next call.
            AddPropertyNames(sb
                      , prefixUser
                      , "Komplet v mužskom rode"
                      , prefix
                      , "p_komplet_muz"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Komplet v mužskom rodeALT"
                      , prefix
                      , "p_komplet_muzALT"
                      , required);
            // Fixed text forms: capitalised, genitive, and the field name in the second case.
            AddPropertyNames(sb
                           , prefixUser
                           , "Text Študijný"
                           , prefix
                           , "text_Studijny"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Text študijného"
                           , prefix
                           , "text_studijneho"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Názov v 2.páde"
                           , prefix
                           , "nazov_2pad"
                           , required);
            // The combined form is labelled by the pattern "XXXXX Odbor XX zameranie", with a
            // masculine variant after it.
            AddPropertyNames(sb
                           , prefixUser
                           , "XXXXX Odbor XX zameranie"
                           , prefix
                           , "p_komplet_5a2"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "XXXXX Odbor XX zameranie v mužskom rode"
                           , prefix
                           , "p_komplet_5a2_muz"
                           , required);
            // The three long texts come in three forms each: plain, ALT, and Slovak with Enter in
            // ALT.
            AddPropertyNames(sb
                           , prefixUser
                           , "Charakteristika"
                           , prefix
                           , "p_charakteristika"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Prístup k ďalšiemu vzdelaniu"
                           , prefix
                           , "p_pristup_vzdelanie"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Požiadavky na prijatie"
                           , prefix
                           , "p_poziadavky_na_prijatie"
                           , required);
            // The ALT forms of the three long texts follow their plain forms in the same order.
            AddPropertyNames(sb
                      , prefixUser
                      , "Charakteristika ALT"
                      , prefix
                      , "p_charakteristikaALT"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Prístup k ďalšiemu vzdelaniu ALT"
                      , prefix
                      , "p_pristup_vzdelanieALT"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Požiadavky na prijatie ALT"
                      , prefix
                      , "p_poziadavky_na_prijatieALT"
                      , required);
            // The Slovak Enter ALT forms come last in the same three-text order.
            AddPropertyNames(sb
                      , prefixUser
                      , "Charakteristika slov. Enter ALT"
                      , prefix
                      , "p_charakteristikaSK_enter_ALT"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Prístup k ďalšiemu vzdelaniu slov. Enter ALT"
                      , prefix
                      , "p_pristup_vzdelanieSK_enter_ALT"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Požiadavky na prijatie slov. Enter ALT"
                      , prefix
                      , "p_poziadavky_na_prijatieSK_enter_ALT"
                      , required);
            // Strike-out names for the study type and the apprenticeship type.
            AddPropertyNames(sb
                      , prefixUser
                      , "Vyškrtnúť študijný"
                      , prefix
                      , "vyskrt_studijny"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Vyškrtnúť učebný"
                      , prefix
                      , "vyskrt_ucebny"
                      , required);
            // Individual teaching form is given as yes/no text and as 0/1, the same pair pattern
            // used for other flags in this file.
            AddPropertyNames(sb
                      , prefixUser
                      , "Individuálna forma vyučovania (áno alebo nie)"
                      , prefix
                      , "individualna_forma_stav_ano_nie"
                      , required);
            AddPropertyNames(sb
                      , prefixUser
                      , "Individuálna forma vyučovania (0 alebo 1)"
                      , prefix
                      , "individualna_forma_stav_0_1"
                      , required);

        }


        // Zameranie
        public  void AddZameraniePropertyNames(StringBuilder sb
                                             , string dbcolumn
                                             , string prefix
                                             , string prefixUser
                                             , Boolean required)
        {
            // Adds five names derived from dbcolumn. For "Zameranie" they are "Zameranie",
            // "ZameranieALT", "Zameranie_kod", "Zameranie_text" and "Zameranie_textALT".
            AddPropertyNames(sb
                           , prefixUser
                           , "Zameranie"
                           , prefix
                           , dbcolumn
                           , required);
            // The ALT name ends with "ALT" but not "_textALT". In the value methods it falls into
            // the generic ALT branch.
            AddPropertyNames(sb
                           , prefixUser
                           , "ZameranieALT"
                           , prefix
                           , dbcolumn + "ALT"
                           , required);
            // The "_kod" name is resolved to just the leading code part of the value.
            AddPropertyNames(sb
                           , prefixUser
                           , "Zameranie kód"
                           , prefix
                           , dbcolumn + "_kod"
                           , required);
            // The "_text" name is resolved to the value with the leading code removed.
            AddPropertyNames(sb
                           , prefixUser
                           , "Zameranie text"
                           , prefix
                           , dbcolumn + "_text"
                           , required);
            // The "_textALT" name must be checked before the generic "ALT" branch in the value
            // methods, because it also ends with "ALT".
            AddPropertyNames(sb
                           , prefixUser
                           , "Zameranie textALT"
                           , prefix
                           , dbcolumn + "_textALT"
                           , required);
        }

        /// <summary>
        /// Resolves one of the Zameranie names from a single combined string that starts with a
        /// code followed by the text. The code is split off by scanning the leading characters.
        /// </summary>
        public string GetZameraniePoStaromPropertyValue(String zameranie, String property)
        {
            // p is the length of the leading code part and becomes the split position for
            // Substring.
            int p = 0;
            // Advances over the leading digits and spaces. For "12345 strojárstvo", p ends at 6.
            // With no leading digit, p stays 0. A null zameranie would throw at .Length.
            while (p < zameranie.Length && (Char.IsDigit(zameranie[p]) || zameranie[p] == ' '))
            {
                p++;
            }
            // The suffix checks run in a fixed order: "_kod", "_text", "_textALT", then "ALT".
            // "_textALT" has to come before the bare "ALT" test.
            if (property.EndsWith("_kod"))
            {
                // For "12345 strojárstvo" this returns "12345". Trim removes the trailing space
                // that was counted into p. If there is no code, it returns "".
                return zameranie.Substring(0, p).Trim();
            }
            else if (property.EndsWith("_text"))
            {
                // With p of 0 the string is used whole. A value made only of digits and spaces
                // leaves "" here.
                if (p > 0)
                {
                    // Cuts off the code and the spaces after it, so "12345 strojárstvo" becomes
                    // "strojárstvo" before GetLangText is called.
                    zameranie = zameranie.Substring(p);
                }
                // The stripped text goes through MainTools.Tools.GetLangText, and the ALT branch
                // below uses GetALTLangText instead.
                return MainTools.Tools.GetLangText(zameranie);
            }
            else if (property.EndsWith("_textALT"))
            {
                // Same stripping as the "_text" branch. Only the Tools method that receives the
                // result differs.
                if (p > 0)
                {
                    zameranie = zameranie.Substring(p);
                }
                // "12345 strojárstvo" reaches GetALTLangText as "strojárstvo".
                return MainTools.Tools.GetALTLangText(zameranie);
            }
            else if (property.EndsWith("ALT"))
            {
                // Reached for "ZameranieALT" and any other name ending in "ALT" but not
                // "_textALT". The full string, code included, is passed on.
                return MainTools.Tools.GetALTLangText(zameranie);
            }
            else
            {
                // The fallback for the plain name and any unrecognised suffix. The code part is
                // not removed.
                return MainTools.Tools.GetLangText(zameranie);
            }
        }

        // pouzite hlavne na generovanie pre odbory
        public string GetZameraniePoNovomPropertyValue(MainDataSet.OdborRow odborRow, string property)
        {
            // Resolves the same Zameranie names from the separate columns of an Odbor row instead
            // of parsing one string. A null row returns "".
            if (odborRow == null)
            {
                return "";
            }
            // Same suffix order as the string-based method. Each named branch reads a single
            // column.
            if (property.EndsWith("_kod"))
            {
                // Uses the DataRow indexer by column name. A DBNull value converts to "" through
                // ToString.
                return odborRow["p_zameranie_kod"].ToString();
            }
            else if (property.EndsWith("_text"))
            {
                // "_text" maps to p_zameranie and "_textALT" to p_zameranieALT, without the code.
                return odborRow["p_zameranie"].ToString();
            }
            else if (property.EndsWith("_textALT"))
            {
                // Must stay ahead of the generic "ALT" test below, because "_textALT" also ends
                // with "ALT".
                return odborRow["p_zameranieALT"].ToString();
            }
            // The combined forms join the code and the text with one space. The variable is
            // assigned in both branches below.
            string retval = "";
            // Names ending in "ALT", such as "ZameranieALT", take the ALT text. Everything else
            // takes p_zameranie.
            if (property.EndsWith("ALT"))
            {
                // With code "12345" and ALT text "strojárstvo" this builds "12345 strojárstvo".
                retval = odborRow["p_zameranie_kod"].ToString() + " " + odborRow["p_zameranieALT"].ToString();
            }
            else
            {
                retval = odborRow["p_zameranie_kod"].ToString() + " " + odborRow["p_zameranie"].ToString();
            }
            // Trim removes the separating space when the code or the text is empty. An empty code
            // and a text "x" give "x", and both empty give "".
            return retval.Trim();

        }

        // prim
        public void AddPrimackyVysledokPropertyNames(StringBuilder sb
                                                   , string prefix
                                                   , string prefixUser 
                                                   , Boolean required)
        {
            // Only VysledokID is listed. RemoveColumns is passed as an empty string, whereas most
            // other helpers here pass null.
            string StandardColumns = "VysledokID,";
            string RemoveColumns = "";
            // Adds the PrimackyVysledok table columns, then the plural form of the result as one
            // derived name.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "PrimackyVysledok"
                                   , StandardColumns
                                   , RemoveColumns
                                   , required);
            // "VysledokMnozneCislo" is a plain derived name after the standard columns.
            AddPropertyNames(sb
                           , prefixUser
                           , "Výsledok množné číslo"
                           , prefix 
                           , "VysledokMnozneCislo"
                           , required);
        }



        /// <summary>
        /// Adds the print-log entity: its standard columns, then optionally the student, then its
        /// date subtree.
        /// </summary>
        public void AddPrintLogPropertyNames(StringBuilder sb 
                                           , string prefix
                                           , string prefixUser
                                           , bool required)
        {
            // Only p_id is listed, with an empty RemoveColumns string, the same pattern as
            // PrimackyVysledok.
            string StandardColumns = "p_id,";
            string RemoveColumns = "";
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser
                                   , "PrintLog"
                                   , StandardColumns
                                   , RemoveColumns
                                   , required);
            // The student subtree is added only when m_BasePropertyName is exactly "PrintLog". For
            // any other base, only the columns and the date are added.
            if (m_BasePropertyName == "PrintLog")
            {
                // The student is nested under "Student->" and "Študent->".
                AddStudentPropertyNames(sb
                                     , prefix + "Student->"
                                     , prefixUser + "Študent->"
                                     , required);
            }
            // The log date is added last, under "Datum->" and "Dátum->".
            AddDatumPropertyNames(sb
                                , prefix + "Datum->"
                                , prefixUser + "Dátum->", required);
        }



        /// <summary>
        /// Lists the fields of a school district as plain names only, with no standard-column call
        /// and no nested entities.
        /// </summary>
        public void AddRajonSkolaPropertyNames(StringBuilder sb
                                             , string prefix
                                             , string prefixUser 
                                             , Boolean required)
        {
            // School, school name and full registered name come first, then the address parts.
            AddPropertyNames(sb
                           , prefixUser
                           , "Škola alebo školy"
                           , prefix
                           , "Skola"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Škola názov"
                           , prefix
                           , "SkolaNazov"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Škola názov plný"
                           , prefix 
                           , "SkolaRegName"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Obvod"
                           , prefix
                           , "Obvod"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Ulica"
                           , prefix
                           , "Ulica"
                           , required);
            // The technical name "PSC" has no diacritics, unlike its display label.
            AddPropertyNames(sb
                           , prefixUser
                           , "PSČ"
                           , prefix 
                           , "PSC"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Mesto"
                           , prefix
                           , "Mesto"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Časť"
                           , prefix
                           , "Cast"
                           , required);
            AddPropertyNames(sb
                           , prefixUser
                           , "Okres"
                           , prefix
                           , "Okres"
                           , required);
            // District as stored and district for the address are separate names.
            AddPropertyNames(sb
                           , prefixUser
                           , "Okres pre adresu"
                           , prefix
                           , "Okres_okres"
                           , required);
        }


        /// <summary>
        /// GetUrazPropertyNames vracia property pre uraz
        /// </summary>
        public string GetUrazPropertyNames(string prefix
                                         , string prefixUser
                                         , Boolean required)
        {
            // Unlike the Add… methods, this one fills its own new StringBuilder and returns its
            // text, so the result holds only the accident entries.
            StringBuilder sb = new StringBuilder();

            // Both column lists are null here. The Uraz table columns go through the standard
            // helper without a key list.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Uraz"
                                   , null
                                   , null
                                   , required);
            // The accident date is nested under "p_datum->" and "Dátum->".
            AddDatumPropertyNames(sb
                                , prefix + "p_datum->"
                                , prefixUser + "Dátum->", required);

            // Each cross-link is skipped when it is the base entity. With m_BasePropertyName
            // "Student", the result gets the teacher subtree but no student subtree.
            if (this.m_BasePropertyName != "Student")
            {
                // The student is nested under "Student->" and "Študent->".
                AddStudentPropertyNames(sb
                                      , prefix + "Student->"
                                      , prefixUser + "Študent->", required);
            }
            // The responsible staff member is a teacher subtree, left out when the base is
            // "Ucitel".
            if (this.m_BasePropertyName != "Ucitel")
            {
                // The prefix "Ucitel->" is not empty, so this teacher does not get the nested
                // class subtree.
                AddUcitelPropertyNames(sb
                                     , prefix + "Ucitel->"
                                     , prefixUser + "Zodpovedný pracovník->"
                                     , required);
            }
            // Returns the accumulated text. When the base is neither Student nor Ucitel, both
            // cross-links are included.
            return sb.ToString();
        }

        // Skolenie
        public void AddSkoleniePropertyNames(StringBuilder sb
                                           , string prefix
                                           , string prefixUser 
                                           , Boolean required)
        {
            // Skolenie passes null for both column lists, then adds the training centre and the
            // type of training.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Skolenie"
                                   , null
                                   , null
                                   , required);
            // The training centre is a Firma subtree under "Firma->", with the display label
            // "Školiace stredisko->".
            AddFirmaPropertyNames(sb
                                , prefix + "Firma->"
                                , prefixUser + "Školiace stredisko->"
                                , required);
            // The type of training is a plain name after the nested company entries.
            AddPropertyNames(sb
                           , prefixUser
                           , "Typ vzdelávania"
                           , prefix
                           , "p_typ_vzdelavania"
                           , required);
        }


        // Platba
        public void AddPlatbaPropertyNames(StringBuilder sb
                                         , string prefix
                                         , string prefixUser 
                                         , Boolean required)
        {
            // PlatbaID is the only listed column.
            string StandardColumns = "PlatbaID,";
            // Platba gets only its standard columns, with no derived or nested names.
            AddStandardPropertyNames(sb
                                   , prefix
                                   , prefixUser 
                                   , "Platba"
                                   , StandardColumns
                                   , null
                                   , required);
        }
        #endregion



    }
}

/*
 * Loads report data into the form's DataSet one table at a time, prunes the main table's rows down
 * to the records picked on the grid, and caches a handle for each loaded table so a repeated
 * request returns it without reloading. FillReportTable runs under a lock on the form's DataProp.
 * It first checks m_TablesHashtable. It then derives a key column, a set of selected keys and a
 * year list from m_SelectedID, m_SelectedIDs and m_Years, calls a table-specific or generic fill,
 * prunes rows, and registers the table through AddTable and ApplyFilter. Helper tables such as
 * Student or StudentExtra are loaded by recursive non-main calls, so rows can be matched through a
 * student's class or school. The remaining members build a static sort map, split "->" property
 * paths, detect repeated path segments and format the selected years.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Schema;
using Janus.Windows.GridEX;
using System.Data.SqlClient;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// naplni do dataset vsetky selectovane detaily do @strTable (znamky zaroven s tabulkou predmet)
        /// </summary>
        /// <param name="strTable">tabulka do ktorej naplnam</param>
        /// <param name="bMainTable">vyplnam vzdy true, okrem pripadov ked rekurzivne volam FillReportTable aby naplnila transformacne tabulky, kt. nepriamo (nemaju element bindingsource asociovany s grid control) a nepatria ani do spisu grid control</param>
        public int FillReportTable(string strTable, bool bMainTable, bool forceAllYears)
        {
            // The C# lock is reentrant for the same thread, so the recursive FillReportTable calls
            // below (ZnamkyExtra, Student, StudentExtra, PrimacieSkusky) run inside it. Another
            // thread asking for a table waits until the whole load, prune and registration has
            // finished.
            lock (m_Form.m_DataProp)
            {
                // RokyStudentaZUS is mapped before the cache lookup and the switch, so both names
                // share one cache entry and one fill path.
                if (strTable == "RokyStudentaZUS")
                {
                    strTable = "RokyStudenta";
                }

                /// ak uz dany typ tabulky sa je v zozname, tak nepotrebujem znova nahravat
                if (m_TablesHashtable.ContainsKey(strTable))
                {
                    // bRecreate decides whether the cached entry is dropped and the table is
                    // loaded again. Otherwise the existing id is returned and the DataSet is left
                    // untouched.
                    bool bRecreate = false;

                    OpenTable ot = m_TablesHashtable[strTable];
                    // Helper requests (bMainTable false) skip this block and go straight to the
                    // all-years comparison.
                    if (bMainTable)
                    {
                        // Every main-table hit on a cached entry calls SetZeroPos first, even when
                        // its id is returned right after.
                        ot.SetZeroPos();

                        // kvoli tomu aby sa mohol prenaplnit len Ucitel pre Narodny centroprogram (pristup tam len pre prihlasku)
                        if (!ot.m_bMainTable && strTable == "Ucitel")
                        {
                            // This is a Ucitel table that was loaded earlier as a helper. With
                            // print-all it is kept, its filter is reapplied and it is promoted to
                            // main. With an individual selection it is reloaded so the row pruning
                            // below can run on it.
                            if (m_bPrintAll)
                            {
                                /// toto som kvoli tomu aby fungoval filter na Ucitela do vseobecnych tlacivi
                                /// (predtym som davala preto bMainTable = true, a kedze sa tato vec vola len pre Ucitela, v ostatnich pripadoch to nemenim)
                                ReApplyFilter(strTable);

                                /// toto tu je kvoli tomu, aby sa oznacil dataset ako main, aby sa dalo v FillReportTable spustit SortMainTable
                                ot.m_bMainTable = true;
                            }
                            else
                            {
                                // The reload takes the Ucitel case of the switch, where an
                                // UcitelID selection keeps both the key column and ht.
                                bRecreate = true;
                            }

                        }

                        // Every other main-table hit returns its id here, before the year
                        // comparison below is reached.
                        if (!bRecreate)
                        {
                            return ot.id;
                        }

                    }

                    // Only a widening from selected years to all years forces a reload. A table
                    // already cached with m_bAllYears true also serves a later request with
                    // forceAllYears false, and returns its id further down.
                    if (ot.m_bAllYears != forceAllYears)
                    {
                        if (forceAllYears)
                        {
                            // Reaching this line means the cached entry was loaded for selected
                            // years only and now all years are wanted.
                            bRecreate = true;
                        }
                    }

                    if (bRecreate)
                    {
                        ot = null;
                        // Removing the entry lets AddTable register the fresh load under the same
                        // name.
                        m_TablesHashtable.Remove(strTable);
                    }
                    else
                    {
                        return ot.id;
                    }
                }

                // ht maps each selected key to true and serves the ContainsKey lookups for class
                // and school keys in the row loop. Direct key checks use m_SelectedIDs instead.
                Hashtable ht = new Hashtable();
                for (int i = 0; i < m_SelectedIDs.Count; i++)
                {
                    // Duplicate selected keys collapse into one entry, so ht.Count can be smaller
                    // than m_SelectedIDs.Count.
                    ht[m_SelectedIDs[i]] = true;
                }

                // An empty selection becomes null rather than an empty set. The pruning block
                // tests both ht != null and ht.Count > 0 before using it.
                if (ht.Count == 0)
                {
                    ht = null; /// netreba pouzit (inak sa neprenasu zaznamy ktore neboli zobrazene na grid formulare, a chcem to len v danom pripade, kde to zadam)
                }

                // Each element of m_Years is cast to int. The array feeds the YearID
                // where-parameter of the generic fill.
                int[] intYearIDArray = new int[m_Years.Count];
                for (int i = 0; i < m_Years.Count; i++)
                {
                    intYearIDArray[i] = (int)m_Years[i];
                }

                // When no years are selected, null is passed on instead of a zero-length array.
                if (intYearIDArray.Length == 0)
                {
                    intYearIDArray = null; /// netreba pouzit  (inak som v nekterych situaciach zaznamy ktore zodpovedaju danym ID neposlala pri filtrovani v DB)
                }

                // strColumn starts as the grid's selection key and names the column, or the
                // '#'-joined column list, that rows are matched against. Setting it to "" anywhere
                // below switches off key pruning for this table.
                string strColumn = m_SelectedID;
                // Each case lists the selection keys a table can be pruned by, either directly or
                // through its student. For any other key, ht and strColumn are cleared and the
                // table is loaded whole. Cases that also null intYearIDArray make the generic fill
                // ignore the year selection. Example: Student with m_SelectedID "PredmetID" gets
                // no key filter, while with "TriedaID" it keeps both ht and strColumn.
                switch (strTable)
                {
                    case "Dochadzka":
                    case "MaturitnyRozvrh":
                    case "MaturitnePredmetyVysledky":
                    case "MaturitnePredmetyVysledkyBezUrovne":
                        // pridal som "StudentID#Kopia", aby som nevymazal vsetko ostatne ak viac studentov s rovnakym ID
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia"))
                        {
                            // kedze tu netreba LFK (a podobne tlace ktore pouzivaju prosledy zmenene podla stlp selectu vo wizardoch), tak zadane prenasam stac ak je vyplneny stlp na ktory chodia tlace
                            // takto necham naplnit stlp (tj. ho pouziju tlace po vybralni = napr. LFA) ktore netreba vo waizrade zobrazovat, ale bez toho by zlyhali
                            ht = null;
                            // Clearing both the selected set and the column lets this table load
                            // in full, so the reports that read it still find their rows.
                            strColumn = "";
                        }
                        break;
                    case "Student":
                    case "Maturita":
                    case "Vysvedcenie":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "TriedaID") && (m_SelectedID != "SkolaID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "AbsolventskaSkuska":
                    case "ZaverecnaSkuska":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "TriedaID") && (m_SelectedID != "SkolaID") && (m_SelectedID != "KomisiaID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "KomisionalnaSkuska":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "TriedaID") && (m_SelectedID != "SkolaID") && (m_SelectedID != "KomisiaID") && (m_SelectedID != "PredmetID") && (m_SelectedID != "StudentID#PredmetID#polrok"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "Predmet":
                        if ((m_SelectedID != "PredmetID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        // Predmet drops the year list even when the PredmetID key is kept.
                        intYearIDArray = null; /// dat ho nahravat vzdy, potrebujem pre Rocnik a v MainForm.hodnoteni... prejem si aj kvoli tomu lebo sa zaroven nahrava aj trieda kt. neobsahuje YearID
                        break;
                    case "Znamky":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "PredmetID") && (m_SelectedID != "SkolaID") && (m_SelectedID != "TriedaID")) // pre predmet do prislusneho roku
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "StudentMaPredmet":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "PredmetID") && (m_SelectedID != "SkolaID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "StudentDen":
                    case "StudentSpadovaSkola":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "PlatbaZiaka":
                    case "PlatbaZiakaMesiac":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "PlatbaID") && (m_SelectedID != "SkolaID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "PlatbaZiakaKruzok":
                    case "PlatbaZiakaKruzokMesiac":
                        if ((m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "KruzokID") && (m_SelectedID != "SkolaID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "Trieda":
                        if (m_SelectedID != "TriedaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "Primacky":
                        if ((m_SelectedID != "PrimacieSkuskyID") && (m_SelectedID != "StudentID#PrimacieSkuskyID") && (m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "Budova":
                    case "Kraj":
                    case "Narodnost":
                    case "Odbor":
                    case "Oddelenie":
                    case "Okres":
                    case "Stat":
                    case "Vseob":
                    case "Pohlavie":
                    case "Titul":
                    case "PrimacieSkusky":
                    case "InventarTyp":
                    case "KniznicaTyp":
                    case "UcebnicaTyp":
                    case "ZamestnanecTyp":
                        // These lookup and code tables keep strColumn but lose ht, so key pruning
                        // on strColumn does not apply to them. They are always loaded across all
                        // years.
                        ht = null;
                        intYearIDArray = null;
                        break;
                    case "Ucitel":
                        if (m_SelectedID != "UcitelID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        intYearIDArray = null;
                        break;
                    case "Ucebna":
                        if (m_SelectedID != "UcebnaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        intYearIDArray = null;
                        break;
                    case "Firma":
                        if (m_SelectedID != "FirmaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        intYearIDArray = null;
                        break;
                    case "Inventar":
                        if ((m_SelectedID != "InventarID") && (m_SelectedID != "UcebnaID") && (m_SelectedID != "InventarTypID") && (m_SelectedID != "UcitelID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        else if (m_SelectedID == "UcitelID")
                        {
                            // Inventar rows reference a teacher through p_zodpovena_osoba_ucitel,
                            // so an UcitelID selection is matched against that column instead.
                            strColumn = "p_zodpovena_osoba_ucitel";
                        }
                        intYearIDArray = null;
                        break;
                    case "Kruzok":
                        if (m_SelectedID != "KruzokID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "KruzokStudent":
                        if ((m_SelectedID != "KruzokID") && (m_SelectedID != "StudentID") && (m_SelectedID != "StudentID#Kopia") && (m_SelectedID != "SkolaID"))
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "Kniznica":
                        if (m_SelectedID != "KniznicaID" && m_SelectedID != "StudentID" && m_SelectedID != "StudentID#Kopia" && m_SelectedID != "UcitelID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        intYearIDArray = null;
                        break;
                    case "ZriadSkola":
                        if (m_SelectedID != "ZriadSkolaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        intYearIDArray = null;
                        break;
                    case "Prichod":
                        if (m_SelectedID != "StudentID" && m_SelectedID != "StudentID#Kopia" && m_SelectedID != "TriedaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "SkolenieUcitel":
                        if (m_SelectedID != "SkolenieUcitelID" && m_SelectedID != "SkolenieID" && m_SelectedID != "UcitelID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "Rights":
                        if (m_SelectedID != "UcitelID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "RokStudenta":
                    case "RokyStudenta":
                    case "PredmetStudentKatalog":
                        if (m_SelectedID != "StudentID" && m_SelectedID != "StudentID#Kopia" && m_SelectedID != "SkolaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "PredmetStudentRokVysvedcenie":
                        if (m_SelectedID != "StudentID" && m_SelectedID != "StudentID#Kopia" && m_SelectedID != "PredmetID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    case "ZnamkyTabulka":
                        if (m_SelectedID != "StudentID" && m_SelectedID != "StudentID#Kopia" && m_SelectedID != "PredmetID" && m_SelectedID != "KomisionalnaSkuskaID")
                        {
                            ht = null;
                            strColumn = "";
                        }
                        break;
                    default:
                        // Any table not named in a case is loaded without key pruning.
                        ht = null;
                        strColumn = "";
                        break;
                }

                if ((!bMainTable) && (strTable == "Maturita"))
                {
                    // A Maturita loaded as a helper for another report takes every year.
                    intYearIDArray = null;
                }

                if (!bMainTable)
                {
                    // Helper tables lose the selected set. The pruning block additionally requires
                    // bMainTable, so they are never pruned by key here.
                    ht = null; /// aby som filtrovanim nevymazal zaznamy z tabuliek vzentych z LFK ked bol ako main tabulka zvoleny napr. student, kedze kvoli nim som napr. nacital tabulku Trieda aj ked k nej nebola base zo selectu ani "priama" vylistovana
                }

                // ★ pridal som StudentID#Kopia, aby som vsade naplnil spravny zaznam a nevymazaval ostatne
                if (strTable == "MaturitnyRozvrh")
                {
                    // Derived tables are built by their own Fill methods rather than by a plain
                    // adapter load. These calls receive the main flag but not ht or the year
                    // array.
                    FillMaturitnyRozvrh(bMainTable, m_SelectedMaturitaOpravnaKtora, m_SelectedMaturitaOpravnaIbaOpravna);
                }
                else if (strTable == "VysvedceniePredmet")
                {
                    FillVysvedceniePredmet(bMainTable);
                }
                else if (strTable == "VysvedceniaVsetkyRoky")
                {
                    FillVysvedceniaVsetkyRoky(bMainTable);
                }
                else if (strTable == "MaturitnePredmetyVysledky")
                {
                    // Both Maturitne tables share one builder and differ only in its second
                    // argument. For the branches that clear strColumn after the fill, a kept
                    // selection key does not prune the built rows.
                    FillMaturitnePredmetyVysledky(bMainTable, true);
                    strColumn = "";
                }
                else if (strTable == "MaturitnePredmetyVysledkyBezUrovne")
                {
                    FillMaturitnePredmetyVysledky(bMainTable, false);
                    strColumn = "";
                }
                else if (strTable == "ZnamkyTabulka")
                {
                    FillZnamkyTabulka(bMainTable);
                }
                else if (strTable == "PrihlaskaVS")
                {
                    FillPrihlaskaVS(bMainTable);
                }
                else if (strTable == "RocnikStatistika")
                {
                    FillRocnikStatistika(bMainTable);
                }
                else if (strTable == "StavSkladuUcebnic")
                {
                    FillStavSkladuUcebnic(bMainTable);
                }
                else if (strTable == "StudentPredmetTyp")
                {
                    FillStudentPredmetTyp(bMainTable);
                    strColumn = "";
                }
                else if (strTable == "TriedaPredmet")
                {
                    FillTriedaPredmet(bMainTable);
                    strColumn = "";
                }
                else if (strTable == "TriedaOdbor")
                {
                    FillTriedaOdbor(bMainTable);
                    strColumn = "";
                }
                else if (strTable == "StudentMaPredmet")
                {
                    FillStudentMaPredmet(bMainTable);
                    strColumn = "";
                }
                else if (strTable == "StudentSpadovaSkola")
                {
                    FillStudentSpadovaSkola(bMainTable);
                    strColumn = "";
                }
                else if (strTable == "StudentDen")
                {
                    FillStudentDen(bMainTable);
                    strColumn = "";
                }
                else if (strTable == "PrehladPoctuZiakov")
                {
                    FillPrehladPoctuZiakov(bMainTable);
                }
                else if (strTable == "PlatbaZiaka")
                {
                    // The two flags select among the four payment tables: PlatbaZiaka (false,
                    // true), PlatbaZiakaMesiac (true, true), PlatbaZiakaKruzok (false, false),
                    // PlatbaZiakaKruzokMesiac (true, false).
                    FillPlatbaZiaka(bMainTable, false, true);
                }
                else if (strTable == "PlatbaZiakaMesiac")
                {
                    FillPlatbaZiaka(bMainTable, true, true);
                }
                else if (strTable == "PlatbaZiakaKruzok")
                {
                    FillPlatbaZiaka(bMainTable, false, false);
                }
                else if (strTable == "PlatbaZiakaKruzokMesiac")
                {
                    FillPlatbaZiaka(bMainTable, true, false);
                }
                else if (strTable == "RokStudenta")
                {
                    FillRokStudenta(bMainTable);
                }
                else if (strTable == "RokyStudenta")
                {
                    FillRokyStudenta(bMainTable);
                }
                else if (strTable == "PredmetStudentKatalog")
                {
                    FillPredmetStudentKatalog(bMainTable);
                }
                else if (strTable == "PredmetStudentRokVysvedcenie")
                {
                    FillPredmetStudentRokVysvedcenie(bMainTable);
                }
                else if (strTable == "UcitelPredmetStudent")
                {
                    FillUcitelPredmetStudent(bMainTable);
                }
                else if (strTable == "UcitelPredmetTrieda")
                {
                    FillUcitelPredmetTrieda(bMainTable);
                }
                else if (strTable == "PlanPredmetLink")
                {
                    FillPlanPredmetLink(bMainTable);
                }
                else if (strTable == "DochadzkaMesiac")
                {
                    FillDochadzkaMesiac(bMainTable);
                }
                else if (strTable == "DochadzkaTyzden")
                {
                    FillDochadzkaTyzden(bMainTable);
                }
                else if (strTable == "Prichod")
                {
                    // By default the range runs from the start of period V1 in the current year to
                    // the start of V1 in the following year, both as returned by
                    // GetObdobieZaciatokDatum.
                    DateTime datumOd = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", m_Form.m_CurrentYear);
                    DateTime datumDo = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", m_Form.m_CurrentYear+1);

                    // Wizard values replace the defaults only when the last report's control is
                    // "prichod", compared case-insensitively. DateTime.MinValue in a wizard field
                    // means it is empty, and the default stays.
                    if (m_lastReport != null && m_lastReport.Control != null && m_lastReport.Control.ToLower() == "prichod")
                    {
                        if (controlWizardPrichod.datumOd != DateTime.MinValue)
                        {
                            datumOd = controlWizardPrichod.datumOd.Date;
                            
                            if (controlWizardPrichod.casOd != DateTime.MinValue)
                            {
                                // A start time is added to the date taken at midnight, so day D
                                // with time 07:30 becomes D at 07:30.
                                datumOd = datumOd.Add(controlWizardPrichod.casOd.TimeOfDay);
                            }
                        }

                        if (controlWizardPrichod.datumDo != DateTime.MinValue)
                        {
                            datumDo = controlWizardPrichod.datumDo.Date;
                            
                            if (controlWizardPrichod.casDo != DateTime.MinValue)
                            {
                                datumDo = datumDo.Add(controlWizardPrichod.casDo.TimeOfDay);
                            }
                            else
                            {
                                 // Without an end time, the end date is stretched to 23:59:59 so
                                 // arrivals during that whole last day fall inside the range.
                                 datumDo = datumDo.Add(new TimeSpan(23, 59, 59));
                            }
                        }
                    }

                    // Prichod bypasses the adapter where-parameters; only the two computed bounds
                    // and the form are passed in.
                    Prichod.FillPrichod(m_Form, datumOd, datumDo);

                }
                else if (strTable == "Predmet")
                {
                    if (forceAllYears)
                    {
                        // forceAllYears switches to FillPredmetAjVyprsane. The cache check above
                        // reloads Predmet when all years are asked for the first time.
                        m_Form.m_DataManag.FillPredmetAjVyprsane();
                    }
                    else
                    {
                        m_Form.m_DataManag.FillPredmet();
                    }
                }
                else if (strTable == "MaturitaNahrada")
                {
                    FillMaturitaNahrada();
                }
                else
                {
                    // The YearID where-parameter is set only when DataDef reports a YearID column
                    // for the table and all years were not forced. Otherwise the adapter receives
                    // empty where-parameters.
                    if (!forceAllYears && DataDef.TableHasYearId(strTable))
                    {
                        m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA(strTable), "", null, "YearID", intYearIDArray);
                    }
                    else
                    {
                        m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA(strTable), "", null, "", null);
                    }

                    // FillSimple then loads the table using the parameters just set on its
                    // adapter.
                    m_Form.m_DataManag.FillSimple(strTable);
                }
                
                // The Cymeza merge applies only to the grade tables. For Znamky, ZnamkyExtra is
                // first loaded by a recursive call with the same main flag and year mode.
                if (m_bMergeCymezaData)
                {
                    if (strTable == "Znamky" || strTable == "ZnamkyUdalost")
                    {
                        if (strTable == "Znamky")
                        {
                            FillReportTable("ZnamkyExtra", bMainTable, forceAllYears);
                        }

                        // mergeFilteredData becomes true when no base property is set or the base
                        // is Znamky itself. CymezaZnamkyData.FillData receives it together with
                        // the table name.
                        bool mergeFilteredData = false;

                        /// pokial je hlavna tabulka Znamky, tak v CymezaZnamkyData pridam cymeza data
                        /// ako je to v sitacii ak je hlavna tabulka ZnamkyCymeza zistim v CymezaZnamkyData.FillData
                        if (string.IsNullOrEmpty(m_BasePropertyName) || m_BasePropertyName == "Znamky")
                        {
                            mergeFilteredData = true;
                        }

                        CymezaZnamkyData.FillData(m_Form, strTable, mergeFilteredData);
                    }
                }

                // Row pruning happens only for an individual selection, not print-all, and only
                // for the main table.
                if (!m_bPrintAll) /// ked chcem printnut len individualne zvolene polozky, vymazem ostatne
                {
                    if (bMainTable) // vsetky UI/pomocne/vseobecne dataset nepotrebuju, takisto dohladavanie sa deije do tabuliek znamky, predmet, takze netreba kvoli tomu spomalovat
                    {
                        /// bude chyba: ak by na LFK boli zadane 2 LFK, jedna s kluicom studenta a jedna s kluicom triedy, potom by sa to zle vyhodnotilo
                        if ((strColumn != "" && ht != null && ht.Count > 0) || (m_PrintTriedaOnly != -1))
                        {
                            // bCheck stays true when rows can be matched on strColumn itself.
                            // False means the key column is missing and rows are matched through
                            // their student's class or school instead. bFilter says whether any
                            // matching is possible; if it ends false, no row is removed.
                            bool bCheck = true;
                            bool bFilter = true;

                            if (m_PrintTriedaOnly == -1)
                            {
                                // With no fixed class, the key column must exist in the table, or
                                // every part of a '#'-joined key must.
                                if (strColumn.IndexOf("#") == -1)
                                {
                                    bFilter = m_Form.GetDataSet().Tables[strTable].Columns.Contains(strColumn);
                                }
                                else
                                {
                                    // The loop stops at the first missing part. Example:
                                    // "StudentID#PredmetID#polrok" against a table without polrok
                                    // gives bFilter false.
                                    string[] parts = strColumn.Split('#');
                                    foreach (string part in parts)
                                    {
                                        bFilter = m_Form.GetDataSet().Tables[strTable].Columns.Contains(part);
                                        if (!bFilter)
                                        {
                                            break;
                                        }
                                    }

                                    // A copy-aware key on a table lacking Kopia still filters when
                                    // StudentID exists, and bCheck stays true. Student is then
                                    // loaded as a helper table.
                                    if (!bFilter && (strColumn == "StudentID#Kopia"))
                                    {
                                        bFilter = m_Form.GetDataSet().Tables[strTable].Columns.Contains("StudentID");
                                        FillReportTable("Student", false);
                                    }
                                }

                                // A class or school key that is missing from the table falls back
                                // to StudentID. Setting bCheck false routes every row to the
                                // student lookup branch of the loop.
                                if ((!bFilter) && ((strColumn == "TriedaID") || (strColumn == "SkolaID")))
                                {
                                    bCheck = false;
                                    bFilter = m_Form.GetDataSet().Tables[strTable].Columns.Contains("StudentID"); /// pre skuky doplnime aj Student kvoli triede
                                    // Student rows for that lookup are loaded only for these
                                    // tables.
                                    if ((strTable == "Vysvedcenie") || (strTable == "Maturita") || (strTable == "ZaverecnaSkuska") || (strTable == "AbsolventskaSkuska") || (strTable == "KomisionalnaSkuska") || (strTable == "Prichod") || (strTable == "Znamky")) // doplnime ho len ak dana tabula obsahuje stlpec StudentID
                                    {
                                        FillReportTable("Student", false);
                                    }

                                    // A student's school is read from StudentExtra, so a school
                                    // key also loads StudentExtra as a helper.
                                    if (strColumn == "SkolaID")
                                    {
                                        FillReportTable("StudentExtra", false); // pre LFM pri zosobovacom chode potrebuje StudentExtra aj v pripade ak nie je vybraty studient
                                    }
                                }
                            }
                            else
                            {
                                // With a fixed class (m_PrintTriedaOnly not -1), rows are matched
                                // only through StudentID, whatever strColumn holds.
                                bFilter = m_Form.GetDataSet().Tables[strTable].Columns.Contains("StudentID");

                                if (strTable == "Maturita" || strTable == "KruzokStudent")
                                {   /// pre tuto tlac treba aj StudentID kvoli filtrovaniu /// teraz ho pouziva aj StudentDen
                                    // These two tables also load Student as a helper before the
                                    // per-row lookups.
                                    FillReportTable("Student", false);
                                }
                            }

                            if (bFilter)
                            {
                                #region Filtrujem

                                // Each row gets one decision in bDelete, and a removed row is
                                // taken out of the DataSet table in place.
                                for (int j = 0; j < m_Form.GetDataSet().Tables[strTable].Rows.Count; j++)
                                {

                                    bool bDelete = false;

                                    DataRow dr = m_Form.GetDataSet().Tables[strTable].Rows[j];

                                    // po vybrati konkretnej triedy nefiltrujem na zaciatky $#
                                    if (m_PrintTriedaOnly == -1 && bCheck != false)
                                    {

                                        /// kluc jednej polozky, napr. StudentID
                                        if (strColumn.IndexOf("#") == -1)
                                        {
                                            // For a single key, a row whose value is not a boxed
                                            // int (DBNull included) is removed. Otherwise it stays
                                            // only if m_SelectedIDs contains that int, so
                                            // StudentID 42 stays when 42 is selected.
                                            object strTableValue = dr[strColumn];

                                            if (!(strTableValue is int))
                                            {
                                                bDelete = true;
                                            }
                                            else
                                            {
                                                int iTableValue = (int)strTableValue;
                                                if (!m_SelectedIDs.Contains(iTableValue))
                                                {
                                                    bDelete = true;
                                                }
                                            }

                                        }
                                        else if (strColumn == "StudentID#Kopia" && !dr.Table.Columns.Contains("Kopia"))
                                        {
                                            // A row stays if any selected entry starts with its
                                            // StudentID followed by '#'. StudentID 42 therefore
                                            // matches a selected "42#0" or "42#1", meaning any
                                            // copy of that student. The foreach casts every
                                            // selected entry to string.
                                            string search = dr["StudentID"].ToString() + "#";
                                            bool bOk = false;
                                            foreach (string s in m_SelectedIDs)
                                            {
                                                if (s.StartsWith(search))
                                                {
                                                    bOk = true;
                                                    break;
                                                }
                                            }
                                            if (!bOk)
                                            {
                                                bDelete = true;
                                            }
                                        }
                                        else
                                        {
                                            // For a composite key, the row's values are joined
                                            // with '#' in the order of strColumn and compared with
                                            // the selected strings. StudentID 42 with
                                            // PrimacieSkuskyID 7 gives "42#7", and a DBNull part
                                            // contributes an empty string through ToString.
                                            string[] arr = strColumn.Split('#');
                                            StringBuilder sb = new StringBuilder();
                                            for (int i = 0; i < arr.Length; i++)
                                            {
                                                string str = dr[arr[i]].ToString();

                                                if (i > 0)
                                                {
                                                    sb.Append('#');
                                                }

                                                sb.Append(str);
                                            }
                                            if (!m_SelectedIDs.Contains(sb.ToString()))
                                            {
                                                bDelete = true;
                                            }
                                        }
                                    }
                                    else if (m_PrintTriedaOnly != -1 ||
                                        ((strColumn == "TriedaID") || (strColumn == "SkolaID")) &&
                                        (m_PrintTriedaOnly == -1))
                                    {

                                        // The row's student is looked up for the current year. A
                                        // Kopia column is used when present, except in
                                        // KruzokStudent. Otherwise the fixed class is preferred
                                        // when one is set, else the lookup is by student ID alone.
                                        int iStudentID = ToInt(dr["StudentID"]);
                                        
                                        MainDataSet.StudentRow sr = null;
                                        if (dr.Table.Columns.Contains("Kopia") && strTable != "KruzokStudent")
                                        {
                                            sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(iStudentID, m_Form.m_CurrentYear, (int)dr["Kopia"]);
                                        }
                                        else if(m_PrintTriedaOnly != -1)
                                        {
                                            sr = m_Form.m_DataManag.FindStudentFromIDsUprednostniTriedu(iStudentID, m_Form.m_CurrentYear, m_PrintTriedaOnly);
                                        }
                                        else
                                        {
                                            sr = m_Form.m_DataManag.FindStudentFromIDs(iStudentID, m_Form.m_CurrentYear);
                                        }

                                        // For a school selection, the school comes from the
                                        // StudentExtra row matching the student's ID, year and
                                        // copy.
                                        if (m_SelectedID == "SkolaID")
                                        {
                                            int skolaID = -1;
                                            if (sr != null)
                                            {
                                                MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
                                                if (ser != null && !ser.IsSkolaIDNull())
                                                {
                                                    skolaID = ser.SkolaID;
                                                }
                                            }

                                            // Rows are removed when there is no student, no
                                            // StudentExtra row, a null SkolaID, or a school that
                                            // is not a key in ht.
                                            if (skolaID == -1 || !ht.ContainsKey(skolaID))
                                            {
                                                bDelete = true;
                                            }
                                        }
                                        else
                                        {
                                            // -1 stands for no student or a null TriedaID. With a
                                            // fixed class, only rows in that class survive;
                                            // otherwise the class must be a key in ht. Example:
                                            // fixed class 5 keeps a row whose student is in class
                                            // 5 and removes one in class 6.
                                            int iTriedaID = -1;
                                            if (sr != null && sr["TriedaID"] != DBNull.Value)
                                            {
                                                iTriedaID = sr.TriedaID;
                                            }

                                            if (m_PrintTriedaOnly != -1)
                                            {
                                                if (iTriedaID != m_PrintTriedaOnly)
                                                {
                                                    bDelete = true;
                                                }
                                            }
                                            else if (iTriedaID == -1 || !ht.ContainsKey(iTriedaID))
                                            {
                                                bDelete = true;
                                            }
                                        }
                                    }

                                    if (bDelete)
                                    {
                                        m_Form.GetDataSet().Tables[strTable].Rows.RemoveAt(j);
                                        // j = -1 followed by the loop's j++ restarts the scan at
                                        // row 0, so no row is skipped when later rows shift down
                                        // after RemoveAt. With n rows and d removals, this rescans
                                        // up to about d times n rows.
                                        j = -1;
                                    }

                                } // for

                                #endregion

                            }
                        }
                    } // if bMainTable
                } // if print all

                // Registration happens after loading and pruning, for main and helper tables
                // alike, and records the year mode that the cache check compares against later.
                // Its id is what this method returns.
                OpenTable otNova = AddTable(strTable, bMainTable, forceAllYears);

                if (bMainTable)
                {

                    // A positive ApplyFilter result shows a warning that some items are hidden
                    // because the user has no right to see them. The warning appears only when the
                    // table still has rows.
                    int iFilter = this.ApplyFilter(strTable);
                    if ((iFilter > 0) && (m_Form.GetDataSet().Tables[strTable].Rows.Count > 0))
                    {
                        MainTools.evberaMessageBox.Show("Niektoré položky nebudú zobrazené, pretože nemáte právo ich vidieť.", "Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // max is taken from GetRowCount after the rights filter has run.
                    otNova.max = m_Form.m_DataManag.GetRowCount(strTable);
                }

                if (bMainTable)
                {

                    // SortMainTable returns at once, so the main table keeps the order its fill
                    // produced.
                    this.SortMainTable(strTable);
                }

                if (strTable == "Primacky")
                {
                    // PrimacieSkusky is loaded as a helper table before each Primacky row is
                    // passed to AktualizujPrimacky.
                    FillReportTable("PrimacieSkusky", false);

                    /// pridana aktualizacia primackov na default, aby som nemusela pouzivat na tlac module agenda05 z archiveApp
                    /// v agenda2 som to pouzila v publish
                    foreach (MainDataSet.PrimackyRow prRow in m_Form.GetDataSet().Primacky)
                    {
                        m_Form.m_DataManag.AktualizujPrimacky(prRow);
                    }
                }

                // Cached hits returned earlier with the id of their existing entry; a fresh load
                // returns the id of the entry just added.
                return otNova.id;

            }

        }

        /// <summary>
        /// odstrani moznost sortovania aj sortovanie zdedene z DB a nastavi svoje poradie
        /// </summary>
        static public void PripravLogickeSortovanieTabulky()
        {
            // The map is built once and kept in a static field. The early return also keeps
            // Hashtable.Add from throwing on keys that are already present when this is called
            // again.
            if (logickeSortovanieTabulky != null)
            {
                return;
            }

            // Each value is a comma-separated list of sort columns in priority order, and "A->B"
            // reaches column B through related table A. Vysvedcenie, for example, sorts by
            // Student->Trieda->p_order_sort_full, then Student->p_cislo_katalogu,
            // Student->p_priezvisko and Student->p_meno.
            logickeSortovanieTabulky = new Hashtable();
            logickeSortovanieTabulky.Add("Student", "p_priezvisko,p_meno,Trieda->Meno,p_cislo_katalogu");
            logickeSortovanieTabulky.Add("Vysvedcenie", "Student->Trieda->p_order_sort_full,Student->p_cislo_katalogu,Student->p_priezvisko,Student->p_meno");
            logickeSortovanieTabulky.Add("Predmet", "p_meno,p_skratka");
            logickeSortovanieTabulky.Add("Kraj", "p_nazov");
            logickeSortovanieTabulky.Add("Narodnost", "p_nazov,p_kod");
            logickeSortovanieTabulky.Add("Kruzok", "p_name");
            logickeSortovanieTabulky.Add("Okres", "p_nazov");
            logickeSortovanieTabulky.Add("Stat", "p_nazov");
            logickeSortovanieTabulky.Add("Odbor", "Nazov");
            logickeSortovanieTabulky.Add("Titul", "p_nazov,p_skratka");
            logickeSortovanieTabulky.Add("Inventar", "cislo_sort,p_nazov");
            logickeSortovanieTabulky.Add("InventarTyp", "p_nazov,p_popis");
            logickeSortovanieTabulky.Add("Firma", "p_nazov");
            logickeSortovanieTabulky.Add("Ucebna", "p_skratka,p_nazov");
            logickeSortovanieTabulky.Add("Kniznica", "p_nazov,p_autor");
            logickeSortovanieTabulky.Add("Ucitel", "p_priezvisko,p_meno,p_skratka");
            logickeSortovanieTabulky.Add("Trieda", "p_order_sort_full");
            logickeSortovanieTabulky.Add("Primacky", "Student->p_priezvisko,Student->p_meno");
            logickeSortovanieTabulky.Add("PrimackyVysledok", "Vysledok");
            logickeSortovanieTabulky.Add("Cinnost", "p_Meno,p_Skratka");
            logickeSortovanieTabulky.Add("Komisia", "Nazov,Predmet->p_meno,Predmet->p_skratka");
            logickeSortovanieTabulky.Add("Skoly", "Nazov");
            logickeSortovanieTabulky.Add("MaturitnePredmetyVysledky", "Predmet->p_meno,Predmet->p_skratka");
            logickeSortovanieTabulky.Add("MaturitnePredmetyVysledkyBezUrovne", "Predmet->p_meno,Predmet->p_skratka");
            logickeSortovanieTabulky.Add("LoginLog", "p_login->datum_cas_sort");
            logickeSortovanieTabulky.Add("ZamestnanecTyp", "p_nazov_muz");
        }

        /// <param name="strTable"></param>
        public void SortMainTable(string strTable)
        {
            // Returns without sorting; the map from PripravLogickeSortovanieTabulky is not read
            // here.
            return;
        }

        public void ParseProperty(string prop, out string baseobject, out string property)
        {
            // Only the first "->" splits the string, so "Student->Trieda->p_order_sort_full" gives
            // baseobject "Student" and property "Trieda->p_order_sort_full". A string without "->"
            // yields two empty strings, not the whole string as property.
            int idx = prop.IndexOf("->");
            if (idx == -1)
            {
                baseobject = "";
                property = "";
                return;
            }

            baseobject = prop.Substring(0, idx);
            property = prop.Substring(idx + 2);
        }

        /// <summary>
        /// zisti ci retazec 's' je v lfk de facto dvakrat
        /// </summary>
        /// <param name="s">retazec, kt. chcem vyhladat</param>
        /// <param name="prefix">prefix kt. sa prehladava</param>
        /// <returns>true ak sa prvy a posledny vyskyt nezhoduje</returns>
        private bool IsPrefixDouble(string s, string prefix)
        {
            // s occurs at least twice when its first and last positions differ. A missing s gives
            // -1 for both, and the method returns false.
            int first = prefix.IndexOf(s);
            int last = prefix.LastIndexOf(s);
            if (first != last)
            {
                // The second test counts only occurrences followed by "->". In
                // "StudentExtra->Student" with s "Student", the positions are 0 and 14, but
                // "Student->" never occurs, so the result is false. In
                // "Student->Trieda->Student->" both occurrences qualify and the result is true.
                s += "->";

                first = prefix.IndexOf(s);
                last = prefix.LastIndexOf(s);
                if (first == last)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// vrati string s rokmi, aj posledny rok ma na konci, ina funkcia YearsToString() robi to iste s co do rocnikov ale bez posledneho
        /// </summary>
        /// <returns>string s rokmi</returns>
        public string GetYearsString()
        {
            // Each year in m_Years is formatted by DataManag.FormatYearText and followed by ", ".
            // The trailing separator is then cut, so years A, B and C give "A, B, C" and no years
            // give an empty string.
            string years = "";
            foreach (int i in m_Years)
            {
                years += DataManag.FormatYearText(i) + ", ";
            }

            if (years.EndsWith(", "))
            {
                years = years.Substring(0, years.Length - 2);
            }

            return years;
        }

        /// <summary>
        /// prevedie vybrane zaznamy do m_YearIDs a m_SelectedIDs
        /// </summary>
        public void ParseGridSelection()
        {
            // Delegates with a null argument to the one-parameter overload.
            ParseGridSelection(null);
        }
    }
}

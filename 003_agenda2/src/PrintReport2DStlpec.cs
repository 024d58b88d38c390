/*
 * Builds report column descriptors. VytvorStlpec creates a column whose header text comes from
 * TranslatePropertyName and whose header and cell styles depend on the property name and on
 * orientation. TranslatePropertyName loads a base table's display names once from
 * m_Form.m_DataProp.GetPropertyNames and caches them in the static propertyNamesTable. For Trieda
 * it adds fixed Slovak labels, and for other lookups it falls back to pattern rules or to the raw
 * property. Each column instance then carries layout widths, visibility, grouping and
 * column-arithmetic settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MainTools;
using DevComponents.DotNetBar;

namespace agenda2
{
    public class PrintReport2DStlpec {
        /// <summary>
        /// Maps base table, then property key, to display name. It is static and filled once per
        /// base table, so later changes to the property names are never reread.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> propertyNamesTable = new Dictionary<string, Dictionary<string, string>>();

        static public PrintReport2DStlpec VytvorStlpec( MainForm m_Form, string baseTable, string property ) {
            return VytvorStlpec( m_Form, baseTable, property, false );
        }

        /// <summary>
        /// The property prefix chooses the cell style. Counts and Prospech, Dochadzka and PrintLog
        /// values are right aligned, p_uroven values are centered, and everything else uses the
        /// left-aligned default.
        /// </summary>
        static public PrintReport2DStlpec VytvorStlpec( MainForm m_Form, string baseTable, string property, bool vertical ) {
            PrintReport2DStlpec stlpec = new PrintReport2DStlpec( TranslatePropertyName( m_Form, baseTable, property ) );
            stlpec.property = property;
            stlpec.stylHlavicka = vertical ? PrintReport2DStyl.stylHlavickaZvislo : PrintReport2DStyl.stylHlavicka;
            if (property.StartsWith("pocet") || property.StartsWith("Prospech->") || property.StartsWith("Dochadzka->") || property.StartsWith("PrintLog->")) {
                stlpec.stylBunka = PrintReport2DStyl.stylBunkaCislo;
            } else if (property.StartsWith("p_uroven")) {
                stlpec.stylBunka = PrintReport2DStyl.stylBunkaCenter;
            } else {
                stlpec.stylBunka = PrintReport2DStyl.stylBunka;
            }
            // A newly constructed column has viditelny true, so this gives 20 for vertical headers
            // and 50 otherwise.
            if (!stlpec.viditelny) stlpec.widthOptimal = 0; else stlpec.widthOptimal = vertical ? 20 : 50;
            return stlpec;
        }

        static public string TranslatePropertyName(MainForm m_Form, string baseTable, string property) {
            if (!propertyNamesTable.ContainsKey(baseTable)) {
                Dictionary<string, string> table = new Dictionary<string, string>();
                // The result is parsed as comma-separated display|key entries, and empty entries
                // are skipped. A non-empty entry without '|' makes prop[1] throw, and a repeated
                // key makes Add throw.
                string pnprop = m_Form.m_DataProp.GetPropertyNames(baseTable);
                foreach (string pn in pnprop.Split(',')) {
                    if (pn == "") continue;
                    string[] prop = pn.Split('|');
                    string displayName = prop[0];
                    // Only the text after the last "->" is kept, so an entry "A->B|x" maps key x
                    // to "B".
                    int lastIndexOf = displayName.LastIndexOf("->");
                    if (lastIndexOf >= 0) displayName = displayName.Substring(lastIndexOf + 2);
                    table.Add(prop[1], displayName);
                }
                // The map is cached before the Trieda labels are added. This still works because
                // the same Dictionary instance is filled below, and the indexer overwrites any
                // loaded name for these keys.
                propertyNamesTable.Add(baseTable, table);
                if (baseTable == "Trieda") {
                    for (int i = 1; i <= 2; ++i) {
                        table["pocet_ziakov_" + i] = "Počet žiakov " + i + ".";
                        table["pocet_chlapcov_" + i] = "Počet chlapcov " + i + ".";
                        table["pocet_dievcat_" + i] = "Počet dievčat " + i + ".";
                    }
                    table["Meno"] = "Trieda";
                    // Each attendance key exists with no infix, with _teoria and with _prax, and
                    // all three share one label. For example, Dochadzka->Zameskane_teoria_1 and
                    // Dochadzka->Zameskane_1 both become "hodiny spolu 1.".
                    foreach (string k in new string[] { "", "_teoria", "_prax" }) {
                        table["Dochadzka->Zameskane" + k + "_spolu"] = "hodiny spolu";
                        table["Dochadzka->Zameskane" + k + "_1"] = "hodiny spolu 1.";
                        table["Dochadzka->Zameskane" + k + "_2"] = "hodiny spolu 2.";
                        table["Dochadzka->ZamZiak" + k + "_spolu"] = "hod. na žiaka";
                        table["Dochadzka->ZamZiak" + k + "_1"] = "hod. na žiaka 1.";
                        table["Dochadzka->ZamZiak" + k + "_2"] = "hod. na žiaka 2.";
                        table["Dochadzka->Neospravedlnene" + k + "_spolu"] = "hodiny spolu";
                        table["Dochadzka->Neospravedlnene" + k + "_1"] = "hodiny spolu 1.";
                        table["Dochadzka->Neospravedlnene" + k + "_2"] = "hodiny spolu 2.";
                        table["Dochadzka->NeospZiak" + k + "_spolu"] = "hod. na žiaka";
                        table["Dochadzka->NeospZiak" + k + "_1"] = "hod. na žiaka 1.";
                        table["Dochadzka->NeospZiak" + k + "_2"] = "hod. na žiaka 2.";
                        table["Dochadzka->Ospravedlnene" + k + "_spolu"] = "hodiny spolu";
                        table["Dochadzka->Ospravedlnene" + k + "_1"] = "hodiny spolu 1.";
                        table["Dochadzka->Ospravedlnene" + k + "_2"] = "hodiny spolu 2.";
                        table["Dochadzka->OspZiak" + k + "_spolu"] = "hod. na žiaka";
                        table["Dochadzka->OspZiak" + k + "_1"] = "hod. na žiaka 1.";
                        table["Dochadzka->OspZiak" + k + "_2"] = "hod. na žiaka 2.";
                        table["Dochadzka->Absencia" + k + "_spolu"] = "% Absencia";
                        table["Dochadzka->Absencia" + k + "_1"] = "% Absencia 1.";
                        table["Dochadzka->Absencia" + k + "_2"] = "% Absencia 2.";
                    }
                    table["Prospech->1->s_vyznamenanim"] = "s vyznamenaním 1.";
                    table["Prospech->2->s_vyznamenanim"] = "s vyznamenaním 2.";
                    table["Prospech->1->velmi_dobre"] = "veľmi dobre 1.";
                    table["Prospech->2->velmi_dobre"] = "veľmi dobre 2.";
                    table["Prospech->1->prospel_spolu"] = "spolu 1.";
                    table["Prospech->2->prospel_spolu"] = "spolu 2.";
                    table["Prospech->1->neprospel1"] = "1 predmet 1.";
                    table["Prospech->2->neprospel1"] = "1 predmet 2.";
                    table["Prospech->1->neprospel2"] = "2 predmety 1.";
                    table["Prospech->2->neprospel2"] = "2 predmety 2.";
                    table["Prospech->1->neprospel3plus"] = "3 a viac predm. 1.";
                    table["Prospech->2->neprospel3plus"] = "3 a viac predm. 2.";
                    table["Prospech->1->vysledky_velmi_dobre"] = "veľmi dobré 1.";
                    table["Prospech->2->vysledky_velmi_dobre"] = "veľmi dobré 2.";
                    table["Prospech->1->vysledky_dobre"] = "dobré 1.";
                    table["Prospech->2->vysledky_dobre"] = "dobré 2.";
                    table["Prospech->1->vysledky_slabe"] = "slabé 1.";
                    table["Prospech->2->vysledky_slabe"] = "slabé 2.";
                    table["Prospech->1->spravanie2"] = "dvojky zo správania 1.";
                    table["Prospech->2->spravanie2"] = "dvojky zo správania 2.";
                    table["Prospech->1->spravanie3"] = "trojky zo správania 1.";
                    table["Prospech->2->spravanie3"] = "trojky zo správania 2.";
                    table["Prospech->1->spravanie4"] = "štvorky zo správania 1.";
                    table["Prospech->2->spravanie4"] = "štvorky zo správania 2.";
                    table["Prospech->1->absolvoval_pripravne_studium"] = "absolvoval PŠ 1.";
                    table["Prospech->2->absolvoval_pripravne_studium"] = "absolvoval PŠ 2.";
                }
            }
            // The fallback order is: exact map entry, then "Ziak" found anywhere past index 0,
            // then the attendance-hour prefixes, then Neskore, otherwise the raw property. An
            // unmapped "Dochadzka->ZamZiak_x" yields "hod. na žiaka" because the Ziak test runs
            // first.
            string result = property;
            if (propertyNamesTable[baseTable].ContainsKey(property)) result = propertyNamesTable[baseTable][property];
            else if( property.IndexOf("Ziak") > 0 ) result = "hod. na žiaka";
            else if( property.StartsWith("Dochadzka->Zameskane") || property.StartsWith("Dochadzka->Ospr") || property.StartsWith("Dochadzka->Neosp")) result = "hodiny";
            else if( property.StartsWith("Dochadzka->Neskore") ) result = "neskoré pr.";
            return result;
        }


        /// <summary>
        /// Raw property key, which is set by VytvorStlpec and not by the constructor.
        /// </summary>
        public string property;
        public string nazov;
        public string superHeader = "";
        public PrintReport2DStyl stylHlavicka;
        public PrintReport2DStyl stylBunka;
        public float widthOptimal;
        public float widthText;
        /// <summary>
        /// PrintReport2DRiadok.Render uses widthRender as the width of each cell in this column.
        /// </summary>
        public float widthRender;
        /// <summary>
        /// When false, cells of this column are skipped in row measuring, layout advance, printing
        /// and export.
        /// </summary>
        public bool viditelny = true;
        public PrintReport2DStlpec.GroupOperacia groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_SUM;
        public string groupFormat = GROUP_FORMAT_DOUBLE_MAX2;

        /// <summary>
        /// Only the header style is set here, so stylBunka stays null until assigned, as
        /// VytvorStlpec does.
        /// </summary>
        public PrintReport2DStlpec(string nazov) {
            this.nazov = nazov;
            stylHlavicka = PrintReport2DStyl.stylHlavicka;
        }

        public bool zrusitPrazdny;
        public PrintReport2DStlpec zrusitAkJeTotoznyAkoTento;

        public ColumnOperacia columnOperacia;
        public PrintReport2DStlpec columnOperand1;
        public PrintReport2DStlpec columnOperand2;
        /// <summary>
        /// Starts at 1, the neutral factor for multiplication.
        /// </summary>
        public double columnMultiplyConstant = 1;

        public enum GroupOperacia { GROUP_NULL, GROUP_COUNT, GROUP_SUM, GROUP_LIST, GROUP_AVG, GROUP_DATA }
        /// <summary>
        /// COLUMN_NULL is an alias of COLUMN_NOTHING, value 0, which is also the default of
        /// columnOperacia.
        /// </summary>
        public enum ColumnOperacia { COLUMN_NOTHING, COLUMN_DIV, COLUMN_PLUS, COLUMN_NULL = COLUMN_NOTHING }

        /// <summary>
        /// These are String.Format patterns. "{0:0.##}" prints 2.5 as "2.5" and 3 as "3", while
        /// "{0:0.00}" prints 2.5 as "2.50". The decimal separator follows the current culture.
        /// </summary>
        public const string GROUP_FORMAT_INT = "{0:0}";
        public const string GROUP_FORMAT_DOUBLE_MAX2 = "{0:0.##}";
        public const string GROUP_FORMAT_DOUBLE_1 = "{0:0.0}";
        public const string GROUP_FORMAT_DOUBLE_2 = "{0:0.00}";

    }

}

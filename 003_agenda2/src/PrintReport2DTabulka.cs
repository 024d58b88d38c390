/*
 * Builds a printable table from the records of a report data table, then lays it out and outputs
 * it. VyplnTabulku reads each record into a row with one cell per column and fills derived cells.
 * It groups rows by the groupBy values, sorts rows and groups by their sort keys, and can add an
 * aggregate row per group. It then drops empty or duplicate columns and puts the header rows
 * first. Render sizes the shared column objects to the page before each row lays itself out; Print
 * and Export pass each row on in order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using agenda2;
using MainTools;


namespace agenda2
{
    public class PrintReport2DTabulka : PrintReport2DObjekt
    {
        /// <summary>
        /// Sentinel given to Tools.StrToDouble as the fallback; a result equal to it marks
        /// unparsable text, which is left out of arithmetic.
        /// </summary>
        private const double ChybnaHodnota = -812349d;

        /// <summary>
        /// Rows in output order: optional super-header row, header row, then record and group rows;
        /// each is a PrintReport2DRiadok, cast back in every loop.
        /// </summary>
        private ArrayList m_riadky;

        /// <summary>
        /// Flags read by VyplnTabulku: whether group aggregate rows are built, whether the record
        /// rows are emitted, and whether a group row goes after its records (true) or before them
        /// (false).
        /// </summary>
        public bool m_ajGrupovacieRiadky = true;
        public bool m_ajNormalneRiadky = true;
        public bool m_grupovacieRiadkyDole = true;

        public PrintReport2DTabulka()
        {
            m_riadky = new ArrayList();
        }
        


        /// <summary>
        /// Lays the table out: measures every row, sizes the columns to pageMargins.Width, then
        /// lets each row place itself, passing indexStrany and yStart by reference so they can
        /// advance.
        /// </summary>
        public override void Render(ArrayList strany, ref int indexStrany, Graphics g, Rectangle pageMargins, ref float yStart)
        {
            // An empty table adds no page and leaves yStart unchanged.
            if (m_riadky.Count <= 0)
                return;

            // Ensures a page object exists at indexStrany before any row renders; at most one page
            // is appended here.
            if (strany.Count <= indexStrany)
                strany.Add(new PrintReport2DStrana());

            foreach (PrintReport2DRiadok riadok in m_riadky)
            {
                // Rows are measured first so textWidth is set; a column's widthText is only ever
                // raised here, so it keeps the widest visible text. Cells marked presahStlpca are
                // skipped so that a spanning super-header does not widen a single column.
                riadok.VypocitajVysku(g, pageMargins.Width);

                foreach (PrintReport2DBunka bunka in riadok.m_bunky)
                {
                    if (bunka.viditelna && !bunka.presahStlpca && bunka.stlpec.viditelny)
                    {
                        bunka.stlpec.widthText = Math.Max(bunka.stlpec.widthText, bunka.textWidth);
                    }
                }
            }

            // Column widths are summed over the first row's cells. widthTextOver is how much wider
            // the texts want to be than the optimal widths.
            float widthOptimalSum = 0;
            float widthTextOver = 0;
            foreach (PrintReport2DBunka bunka in ((PrintReport2DRiadok)m_riadky[0]).m_bunky)
            {
                if (bunka.stlpec == null || bunka.stlpec.viditelny)
                {
                    widthOptimalSum += bunka.stlpec.widthOptimal;
                    if (bunka.stlpec.widthOptimal < bunka.stlpec.widthText)
                        widthTextOver += bunka.stlpec.widthText - bunka.stlpec.widthOptimal;
                }
            }

            float widthOptimalRatio = 1;
            float overRatio = 1;
            // Example with page width 500: if the optimal widths sum to 600, every column is
            // scaled by 500/600. If they sum to 400 but the text needs 200 more, overRatio =
            // (500-400)/200 = 0.5. If everything fits, both ratios stay 1.
            if (widthOptimalSum > pageMargins.Width)
            {
                widthOptimalRatio = pageMargins.Width / widthOptimalSum;
            }
            else if (widthTextOver > 0 && widthOptimalSum + widthTextOver > pageMargins.Width)
            {
                overRatio = (pageMargins.Width - widthOptimalSum) / widthTextOver;
            }

            foreach (PrintReport2DBunka bunka in ((PrintReport2DRiadok)m_riadky[0]).m_bunky)
            {
                // Sets widthRender per column from the ratios above; a column whose optimal width
                // already covers its text keeps widthOptimal.
                if (widthOptimalRatio != 1)
                {
                    bunka.stlpec.widthRender = bunka.stlpec.widthOptimal * widthOptimalRatio;
                }
                else if (widthTextOver == 0)
                {
                    bunka.stlpec.widthRender = bunka.stlpec.widthOptimal;
                }
                else if (bunka.stlpec.widthOptimal >= bunka.stlpec.widthText)
                {
                    bunka.stlpec.widthRender = bunka.stlpec.widthOptimal;
                }
                else
                {
                    // Example: optimal 80, text 120 and overRatio 0.5 give 80 + 0.5*40 = 100.
                    bunka.stlpec.widthRender = bunka.stlpec.widthOptimal + (overRatio * (bunka.stlpec.widthText - bunka.stlpec.widthOptimal));
                }
            }

            // Rows render in list order only after all widths are set, so the header rows are
            // placed before the data.
            foreach (PrintReport2DRiadok riadok in m_riadky)
            {
                riadok.Render(strany, ref indexStrany, g, pageMargins, ref yStart);
            }

            // Leaves a gap of 10 below the table for what renders next.
            yStart += 10;
        }



        /// <summary>
        /// Passes drawing to each row in list order.
        /// </summary>
        public override void Print(Graphics g)
        {
            foreach (PrintReport2DRiadok riadok in m_riadky)
            {
                riadok.Print(g);
            }
        }



        /// <summary>
        /// Wraps the rows' export output between the table start and end that exportInfo appends to
        /// sb.
        /// </summary>
        public override void Export(StringBuilder sb, ExportInfo exportInfo)
        {
            exportInfo.AppendTabulkaZaciatok(sb);
            foreach (PrintReport2DRiadok riadok in m_riadky)
            {
                riadok.Export(sb, exportInfo);
            }
            exportInfo.AppendTabulkaKoniec(sb);
        }



        /// <summary>
        /// Creates an empty table and fills it through VyplnTabulku with the default flags: group
        /// rows on, record rows on, group rows below.
        /// </summary>
        public static PrintReport2DTabulka VytvorTabulku(MainForm m_Form, string baseTable, List<PrintReport2DStlpec> stlpce, string triedit, string groupBy)
        {
            PrintReport2DTabulka tab = new PrintReport2DTabulka();
            VyplnTabulku(m_Form, tab, baseTable, stlpce, triedit, groupBy);
            return tab;
        }



        /// <summary>
        /// Fills derived cells of printRiadok from other cells of the same row. COLUMN_DIV gives
        /// columnMultiplyConstant*d1/d2, so constant 100 with 30 and 120 gives 25; COLUMN_PLUS
        /// adds. Operands are found through stlpecToIndex, so the row must still hold one cell per
        /// column in stlpce order.
        /// </summary>
        private static void spocitajColumnOperacie(List<PrintReport2DStlpec> stlpce, Dictionary<PrintReport2DStlpec, int> stlpecToIndex, PrintReport2DRiadok printRiadok, bool[] prazdnyStlpec)
        {
            int stlpecIndex = 0;
            foreach (PrintReport2DStlpec stlpec in stlpce)
            {
                if (stlpec.columnOperacia != PrintReport2DStlpec.ColumnOperacia.COLUMN_NULL)
                {
                    PrintReport2DBunka bunka = printRiadok.m_bunky[stlpecIndex];

                    string bunkaVysledok = "";
                    switch (stlpec.columnOperacia)
                    {
                        case PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV:
                        case PrintReport2DStlpec.ColumnOperacia.COLUMN_PLUS:
                            // If an operand is not a number or the divisor is zero, the result
                            // stays an empty string, as it does for any other operation value.
                            string e1 = printRiadok.m_bunky[stlpecToIndex[stlpec.columnOperand1]].text;
                            string e2 = printRiadok.m_bunky[stlpecToIndex[stlpec.columnOperand2]].text;
                            double d1 = Tools.StrToDouble(e1, ChybnaHodnota);
                            double d2 = Tools.StrToDouble(e2, ChybnaHodnota);
                            if (d1 != ChybnaHodnota && d2 != ChybnaHodnota)
                            {
                                double d = ChybnaHodnota;
                                if (stlpec.columnOperacia == PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV)
                                {
                                    if (d2 != 0)
                                        d = stlpec.columnMultiplyConstant * d1 / d2;
                                }
                                else if (stlpec.columnOperacia == PrintReport2DStlpec.ColumnOperacia.COLUMN_PLUS)
                                {
                                    d = d1 + d2;
                                }

                                if (d != ChybnaHodnota)
                                    bunkaVysledok = string.Format(stlpec.groupFormat, d);
                            }
                            break;
                    }

                    // A result that is not blank, 0 or 0,0 marks the column as holding data; this
                    // method only clears flags.
                    if (bunkaVysledok != "" && bunkaVysledok != "0" && bunkaVysledok != "0,0")
                    {
                        prazdnyStlpec[stlpecIndex] = false;
                    }

                    // Overwrites the cell, so any text already in a derived column is replaced.
                    bunka.text = bunkaVysledok;
                }

                stlpecIndex++;
            }

        }

        /// <summary>
        /// Fills tab from the records of baseTable. triedit and groupBy are comma-separated
        /// property lists with empty entries ignored, so an empty groupBy puts every record into
        /// one group. Header rows are added to tab before the body. Removed columns are also taken
        /// out of stlpce.
        /// </summary>
        public static PrintReport2DTabulka VyplnTabulku(MainForm m_Form, PrintReport2DTabulka tab, string baseTable, List<PrintReport2DStlpec> stlpce, string triedit, string groupBy)
        {
            string[] triedit2 = triedit.Split(',');
            string[] groupBy2 = groupBy.Split(',');

            // Loads the report table and rewinds its cursor; records are read at ta.pos, and
            // MoveNext advances until Finished.
            int iTableIndex = m_Form.m_DataProp.FillReportTable(baseTable, true);
            OpenTable ta = m_Form.m_DataProp.m_TablesArrayList[iTableIndex];
            ta.SetZeroPos();

            // Maps each column to its position in stlpce, so operand and duplicate checks can find
            // cells by index.
            Dictionary<PrintReport2DStlpec, int> stlpecToIndex = new Dictionary<PrintReport2DStlpec, int>();
            int index = 0;
            foreach (PrintReport2DStlpec stlpec in stlpce)
            {
                stlpecToIndex[stlpec] = index;
                index++;
            }

            ArrayList triedenie = new ArrayList();
            // Every flag starts true and is cleared once any cell of that column holds something
            // other than empty, 0 or 0,0.
            bool[] prazdnyStlpec = new bool[stlpce.Count];
            for (int i = 0; i < prazdnyStlpec.Length; i++)
                prazdnyStlpec[i] = true;
            // grupoveTriedenie maps a group key to its row list; grupy keeps the same lists in the
            // order their keys first appear.
            Hashtable grupoveTriedenie = new Hashtable();
            ArrayList grupy = new ArrayList();
            while (!ta.Finished())
            {
                PrintReport2DRiadok riadok = new PrintReport2DRiadok();
                index = 0;
                foreach (PrintReport2DStlpec stlpec in stlpce)
                {
                    PrintReport2DBunka bunka = new PrintReport2DBunka(riadok, stlpec);
                    // Only plain columns read a property value; derived cells stay empty until
                    // spocitajColumnOperacie runs once all cells exist.
                    if (stlpec.columnOperacia == PrintReport2DStlpec.ColumnOperacia.COLUMN_NULL)
                    {
                        string t = m_Form.m_DataProp.GetPropertyValue(baseTable, ta.pos, stlpec.property, "");
                        if (t != "" && t != "0" && t != "0,0")
                            prazdnyStlpec[index] = false;
                        bunka.text = t;
                    }
                    // Falls back to the shared default cell style when the column has none.
                    bunka.styl = stlpec.stylBunka == null ? PrintReport2DStyl.stylBunka : stlpec.stylBunka;
                    riadok.m_bunky.Add(bunka);
                    index++;
                }
                spocitajColumnOperacie(stlpce, stlpecToIndex, riadok, prazdnyStlpec);

                // Group key: each groupBy value followed by "|", so values A and 7 give "A|7|";
                // the separator keeps "A1"+"2" apart from "A"+"12".
                StringBuilder grupoveTriedenieBuilder = new StringBuilder();
                foreach (string pom in groupBy2)
                {
                    if (pom == "")
                        continue;

                    grupoveTriedenieBuilder.Append(m_Form.m_DataProp.GetPropertyValue(baseTable, ta.pos, pom, ""));
                    grupoveTriedenieBuilder.Append("|");
                }
                string grupoveTriedenieHodnota = grupoveTriedenieBuilder.ToString();
                triedenie.Add(grupoveTriedenieHodnota);
                if (! grupoveTriedenie.ContainsKey(grupoveTriedenieHodnota))
                {
                    ArrayList subGrupa = new ArrayList();
                    grupy.Add(subGrupa);
                    grupoveTriedenie.Add(grupoveTriedenieHodnota, subGrupa);
                }

                ((ArrayList)grupoveTriedenie[grupoveTriedenieHodnota]).Add(riadok);

                // Sort key built the same way from triedit. An entry naming a column's property
                // uses that cell's text. Whole-number formats are left-padded with zeros to 10 so
                // that string order follows numeric order, e.g. "42" becomes "0000000042". Decimal
                // formats are multiplied by 10000 first. Other entries read the raw property
                // value.
                StringBuilder triedenieBuilder = new StringBuilder();
                foreach (string pom in triedit2)
                {
                    if (pom == "")
                        continue;

                    string pomHodnota = null;
                    foreach (PrintReport2DBunka bunka in riadok.m_bunky)
                    {
                        if (bunka.stlpec.property == pom)
                        {
                            pomHodnota = bunka.text;
                            if (bunka.stlpec.groupFormat == "{0:0}")
                            {
                                pomHodnota = pomHodnota.PadLeft(10, '0');
                                break;
                            }
                            else if (bunka.stlpec.groupFormat == "{0:0.0}" || bunka.stlpec.groupFormat == "{0:0.00}" || bunka.stlpec.groupFormat == "{0:0.##}")
                            {
                                pomHodnota = Tools.DoubleToStr(10000 * Tools.StrToDouble(pomHodnota, 0), 0).PadLeft(10, '0');
                                break;
                            }
                            break;
                        }
                    }
                    if (pomHodnota == null)
                    {
                        pomHodnota = m_Form.m_DataProp.GetPropertyValue(baseTable, ta.pos, pom, "");
                    }

                    triedenieBuilder.Append(pomHodnota);
                    triedenieBuilder.Append("|");
                }
                riadok.triedenieHodnota = triedenieBuilder.ToString();

                // Advances the cursor; the loop ends only when Finished reports the end.
                ta.MoveNext();
            }

            // Sorts each group's rows by triedenieHodnota with an exchange sort over an index
            // array, then replaces the group with a new sorted list; string CompareTo is
            // culture-aware.
            for (int i = 0; i < grupy.Count; i++)
            {
                ArrayList grupa = (ArrayList)grupy[i];
                int[] trd = new int[grupa.Count];
                for (index = 0; index < trd.Length; index++)
                    trd[index] = index;
                for (index = 0; index < trd.Length - 1; index++)
                {
                    for (int i1 = index + 1; i1 < trd.Length; i1++)
                    {
                        if (((PrintReport2DRiadok)grupa[trd[index]]).triedenieHodnota.CompareTo(((PrintReport2DRiadok)grupa[trd[i1]]).triedenieHodnota) > 0)
                        {
                            int kto = trd[index];
                            trd[index] = trd[i1];
                            trd[i1] = kto;
                        }
                    }
                }

                ArrayList grupaUsortovana = new ArrayList();
                for (index = 0; index < trd.Length; index++)
                    grupaUsortovana.Add(grupa[trd[index]]);
                grupy[i] = grupaUsortovana;
            }

            // Orders the groups by the sort key of each one's first row, which is its smallest
            // after the sort above; grupoveTriedenie2 holds group indexes in output order.
            int[] grupoveTriedenie2 = new int[grupy.Count];
            for (index = 0; index < grupoveTriedenie2.Length; index++)
                grupoveTriedenie2[index] = index;
            index = 0;
            for (; index < grupoveTriedenie2.Length - 1; index++)
            {
                for (int i1 = index + 1; i1 < grupoveTriedenie2.Length; i1++)
                {
                    if (((PrintReport2DRiadok)((ArrayList)grupy[grupoveTriedenie2[index]])[0]).triedenieHodnota.CompareTo(((PrintReport2DRiadok)((ArrayList)grupy[grupoveTriedenie2[i1]])[0]).triedenieHodnota) > 0)
                    {
                        int kto = grupoveTriedenie2[index];
                        grupoveTriedenie2[index] = grupoveTriedenie2[i1];
                        grupoveTriedenie2[i1] = kto;
                    }
                }
            }

            ArrayList riadkyTemp = new ArrayList();
            index = 0;
            for (; index < grupoveTriedenie2.Length; index++)
            {
                ArrayList grupa = (ArrayList)grupy[grupoveTriedenie2[index]];
                PrintReport2DRiadok grupovyRiadok = null;


                // Builds one aggregate row per group. COUNT counts non-empty cells, SUM and AVG
                // add parsed values, LIST joins non-empty texts with ", ", DATA copies the first
                // row's text and NULL leaves the cell empty. For AVG, the texts 2, 4 and abc count
                // 3 but sum to 6, which gives 2.
                if (tab.m_ajGrupovacieRiadky)
                {
                    if (grupa.Count == 0)
                        continue;

                    //
                    // Vypocitame hodnoty v grupovacom riadku
                    //
                    int riadokBunkyPocet = ((PrintReport2DRiadok)grupa[0]).m_bunky.Count;

                    // Accumulators are indexed like the cells; the cell count is taken from the
                    // first row.
                    double[] sumy = new double[riadokBunkyPocet];
                    int[] pocty = new int[riadokBunkyPocet];
                    StringBuilder[] zoznamy = new StringBuilder[riadokBunkyPocet];
                    for (int bc = 0; bc < riadokBunkyPocet; bc++)
                    {
                        sumy[bc] = 0;
                        pocty[bc] = 0;
                        zoznamy[bc] = null;
                    }

                    foreach (PrintReport2DRiadok riadok in grupa)
                    {
                        for (int bc = 0; bc < riadokBunkyPocet; bc++)
                        {
                            PrintReport2DBunka bunka = riadok.m_bunky[bc];
                            switch (bunka.stlpec.groupOperacia)
                            {
                                case PrintReport2DStlpec.GroupOperacia.GROUP_NULL:
                                case PrintReport2DStlpec.GroupOperacia.GROUP_DATA:
                                    break;
                                case PrintReport2DStlpec.GroupOperacia.GROUP_COUNT:
                                    if (bunka.text == "")
                                        break;
                                    pocty[bc]++;
                                    break;
                                case PrintReport2DStlpec.GroupOperacia.GROUP_SUM:
                                case PrintReport2DStlpec.GroupOperacia.GROUP_AVG:
                                    if (bunka.text == "")
                                        break;
                                    pocty[bc]++;
                                    double t = Tools.StrToDouble(bunka.text, ChybnaHodnota);
                                    if (t == ChybnaHodnota)
                                        break;
                                    sumy[bc] += t;
                                    break;
                                case PrintReport2DStlpec.GroupOperacia.GROUP_LIST:
                                    if (bunka.text == "")
                                        break;

                                    if (zoznamy[bc] == null)
                                        zoznamy[bc] = new StringBuilder();
                                    if (zoznamy[bc].Length > 0)
                                        zoznamy[bc].Append(", ");
                                    zoznamy[bc].Append(bunka.text);
                                    break;
                            }
                        }
                    }

                    grupovyRiadok = new PrintReport2DRiadok();

                    // The group row style is set only when there is exactly one group.
                    if (grupoveTriedenie2.Length == 1)
                    {
                        grupovyRiadok.styl = PrintReport2DStyl.stylRiadokGrupa;
                    }

                    for (int bc = 0; bc < riadokBunkyPocet; bc++)
                    {
                        PrintReport2DBunka bunka0 = ((PrintReport2DRiadok)grupa[0]).m_bunky[bc];
                        // Each group cell takes its column and style from the group's first row.
                        PrintReport2DBunka bunka = new PrintReport2DBunka(grupovyRiadok, bunka0.stlpec);
                        switch (bunka0.stlpec.groupOperacia)
                        {
                            case PrintReport2DStlpec.GroupOperacia.GROUP_NULL:
                                bunka.text = "";
                                break;
                            case PrintReport2DStlpec.GroupOperacia.GROUP_COUNT:
                                bunka.text = pocty[bc].ToString();
                                break;
                            case PrintReport2DStlpec.GroupOperacia.GROUP_AVG:
                                if (pocty[bc] > 0)
                                {
                                    bunka.text = string.Format(bunka0.stlpec.groupFormat, sumy[bc] / pocty[bc]);
                                }
                                else
                                    bunka.text = "";
                                break;
                            case PrintReport2DStlpec.GroupOperacia.GROUP_SUM:
                                bunka.text = string.Format(bunka0.stlpec.groupFormat, sumy[bc]);
                                break;
                            case PrintReport2DStlpec.GroupOperacia.GROUP_LIST:
                                bunka.text = zoznamy[bc] == null ? "" : zoznamy[bc].ToString();
                                break;
                            case PrintReport2DStlpec.GroupOperacia.GROUP_DATA:
                                bunka.text = bunka0.text;
                                break;
                        }
                        bunka.styl = bunka0.styl;
                        grupovyRiadok.m_bunky.Add(bunka);
                    }

                    // Derived group cells are recomputed from the aggregated cells, which
                    // overwrites their groupOperacia result, so a ratio column shows the ratio of
                    // the totals.
                    spocitajColumnOperacie(stlpce, stlpecToIndex, grupovyRiadok, prazdnyStlpec);
                }


                // Order per group: the group row first when m_grupovacieRiadkyDole is false, then
                // the records if m_ajNormalneRiadky, then the group row when it is true. With
                // m_ajGrupovacieRiadky false, grupovyRiadok stays null and only records are added.
                if (! tab.m_grupovacieRiadkyDole && grupovyRiadok != null)
                    riadkyTemp.Add(grupovyRiadok);

                if (tab.m_ajNormalneRiadky)
                {
                    foreach (PrintReport2DRiadok riadok in grupa)
                    {
                        riadkyTemp.Add(riadok);
                    }
                }

                if (tab.m_grupovacieRiadkyDole && grupovyRiadok != null)
                    riadkyTemp.Add(grupovyRiadok);
            }

            // A column whose text matches its zrusitAkJeTotoznyAkoTento column in every output
            // row, group rows included, is marked empty and removable; with no rows it counts as
            // matching. If the names end in " 1." and " 2.", the other column drops that
            // three-character suffix, so "Price 2." becomes "Price".
            foreach (PrintReport2DStlpec stlpec in stlpce)
            {
                if (stlpec.zrusitAkJeTotoznyAkoTento != null)
                {
                    int aktIndex = stlpecToIndex[stlpec];
                    int ziskanyIndex = stlpecToIndex[stlpec.zrusitAkJeTotoznyAkoTento];
                    bool totozne = true;
                    foreach (PrintReport2DRiadok r in riadkyTemp)
                    {
                        if (r.m_bunky[aktIndex].text != r.m_bunky[ziskanyIndex].text)
                        {
                            totozne = false;
                            break;
                        }
                    }
                    if (totozne)
                    {
                        stlpec.zrusitPrazdny = true;
                        prazdnyStlpec[aktIndex] = true;
                        
                        if (stlpec.nazov.EndsWith(" 1.") && stlpec.zrusitAkJeTotoznyAkoTento.nazov.EndsWith(" 2.") ||
                            stlpec.nazov.EndsWith(" 2.") && stlpec.zrusitAkJeTotoznyAkoTento.nazov.EndsWith(" 1."))
                        {
                            stlpec.zrusitAkJeTotoznyAkoTento.nazov = stlpec.zrusitAkJeTotoznyAkoTento.nazov.Substring(0, stlpec.zrusitAkJeTotoznyAkoTento.nazov.Length - " 1.".Length);
                        }
                    }
                }
            }

            // A cell is removed only when its column is both empty and zrusitPrazdny. Removal runs
            // back to front so that earlier indexes stay valid, and cells are matched to
            // prazdnyStlpec by position.
            foreach (PrintReport2DRiadok riadok in riadkyTemp)
            {
                for (index = riadok.m_bunky.Count - 1; index >= 0; index--)
                {
                    if (prazdnyStlpec[index] && riadok.m_bunky[index].stlpec.zrusitPrazdny)
                        riadok.m_bunky.RemoveAt(index);
                }
            }

            // The same positions are removed from stlpce, which keeps it aligned with the cells;
            // stlpecToIndex positions no longer match after this.
            for (index = prazdnyStlpec.Length - 1; index >= 0; index--)
            {
                if (prazdnyStlpec[index] && stlpce[index].zrusitPrazdny)
                    stlpce.RemoveAt(index);
            }

            // A super-header row is added only when some remaining column has a non-empty
            // superHeader.
            Boolean maSuperHeader = false;
            foreach (PrintReport2DStlpec stlpec in stlpce)
            {
                if (stlpec.superHeader != "")
                {
                    maSuperHeader = true;
                    break;
                }
            }

            if (maSuperHeader)
            {
                PrintReport2DRiadok riadok = new PrintReport2DRiadok();
                for (index = 0; index < stlpce.Count; index++)
                {
                    PrintReport2DStlpec stlpec = stlpce[index];
                    PrintReport2DBunka b = new PrintReport2DBunka(riadok, stlpec);
                    b.styl = PrintReport2DStyl.stylSuperHlavicka;
                    // Columns without a superHeader get hidden cells, so the row still has one
                    // cell per column. Neighbours with the same superHeader merge: X, X, Y give a
                    // spanning X cell, a hidden cell and Y.
                    if (stlpec.superHeader == "")
                    {
                        b.viditelna = false;
                    }
                    else
                    {
                        b.text = stlpec.superHeader;
                        if (index > 0)
                        {
                            PrintReport2DStlpec stlpec0 = stlpce[index - 1];
                            if (stlpec0.superHeader == stlpec.superHeader)
                            {
                                riadok.m_bunky[riadok.m_bunky.Count - 1].presahStlpca = true;
                                b.viditelna = false;
                            }
                        }
                    }
                    riadok.m_bunky.Add(b);
                }
                tab.m_riadky.Add(riadok);
            }

            {
                // The name header row always follows, with each column's header style or the
                // shared default.
                PrintReport2DRiadok riadok = new PrintReport2DRiadok();
                foreach (PrintReport2DStlpec stlpec in stlpce)
                {
                    PrintReport2DBunka b = new PrintReport2DBunka(riadok, stlpec);
                    b.text = stlpec.nazov;
                    b.styl = stlpec.stylHlavicka == null ? PrintReport2DStyl.stylHlavicka : stlpec.stylHlavicka;
                    riadok.m_bunky.Add(b);
                }
                tab.m_riadky.Add(riadok);
            }

            // Record and group rows come last, after the header rows.
            foreach (PrintReport2DRiadok riadok in riadkyTemp)
            {
                tab.m_riadky.Add(riadok);
            }

            return tab;
        }


        /// <summary>
        /// Builds the columns from a comma-separated name list through
        /// PrintReport2DStlpec.VytvorStlpec and fills the table with an empty groupBy, so all rows
        /// form one group.
        /// </summary>
        public static PrintReport2DTabulka VytvorTabulku(MainForm m_Form, string baseTable, string stlpce, string triedit)
        {
            string[] stlpce2 = stlpce.Split(',');
            List<PrintReport2DStlpec> riadokStlpce = new List<PrintReport2DStlpec>();
            foreach (string s in stlpce2)
            {
                PrintReport2DStlpec stlpec = PrintReport2DStlpec.VytvorStlpec(m_Form, baseTable, s);
                riadokStlpce.Add(stlpec);
            }

            return VytvorTabulku(m_Form, baseTable, riadokStlpce, triedit, "");
        }


        /// <summary>
        /// Uses the column list as the sort list too, so rows sort by the columns from left to
        /// right.
        /// </summary>
        public static PrintReport2DTabulka VytvorTabulku(MainForm m_Form, string baseTable, string stlpce)
        {
            return VytvorTabulku(m_Form, baseTable, stlpce, stlpce);
        }

        /// <summary>
        /// Appends a row after those already present; Render, Print and Export handle it like any
        /// other row.
        /// </summary>
        public void PridajRiadok(PrintReport2DRiadok riadok)
        {
            m_riadky.Add(riadok);
        }

    }
}

/*
 * Fills computed, looked-up and formatted values into Janus GridEX rows as the grids raise their
 * row-loading events, both for the main data grid and for multi-column combo boxes. LoadingRow is
 * the central entry point: it limits nesting, reapplies the row numbers cached by
 * NastavPoradoveCisla, and picks one LoadingRow… helper by DataTable name. It then blanks hidden
 * records, passes the row to the view-specific objects held by MainForm and builds group-header
 * captions. The helpers read MainForm's datasets and write into e.Row.Cells, often with Value
 * holding a sort key and Text the display string, and they check MainForm.m_reg…cached flags
 * before computing a feature, writing an AzVoVerzii text otherwise. StlpecTrebaVyplnit keeps a
 * per-table column cache so costly values are computed only for visible or grouped columns.
 * MultiColumnCombo_Enter stores each combo's Tag filter string per table, and
 * MultiColumnCombo_LoadingRow parses it to set each combo row's combofilter flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using MainTools;
using reporter;
using System.Collections;

namespace agenda2
{
    /// <summary>
    /// One instance is bound to a MainForm at construction and holds the row-number maps, nesting
    /// counters and caches that every row-loading call shares, so all grids whose loading events
    /// come here work against the same state.
    /// </summary>
    public class DataLoadingRowTools
    {
        // data
        MainForm m_Form;
        /// <summary>
        /// While true, LoadingRow returns at once for every row; this class only reads the flag, it
        /// never sets or resets it.
        /// </summary>
        public bool m_currentlyLoadingLayout = false;
        public int m_debugProgress;
        /// <summary>
        /// Depth counter for group-caption building in LoadingRow: a caption is built only when the
        /// counter is 0, and it is raised around that work, so a group-header load reached while a
        /// caption is being built leaves its own caption untouched.
        /// </summary>
        public int m_stackHlbka;
        /// <summary>
        /// Maps a grid row Position to its running record number; NastavPoradoveCisla fills it and
        /// LoadingRow reads it back to rewrite the HlavnePoradie cell whenever that row is loaded
        /// again.
        /// </summary>
        System.Collections.Hashtable row2number;
        /// <summary>
        /// Same as row2number, but its count restarts at 1 after every non-record row; it feeds the
        /// HlavnePoradieSkupina cell.
        /// </summary>
        System.Collections.Hashtable row2numberGroup;
        /// <summary>
        /// Number of record-row LoadingRow calls currently open; LoadingRow refuses to go more than
        /// two levels deep.
        /// </summary>
        int m_loadingRowStack;

        /// <summary>
        /// Texts written into a cell instead of its computed value when a MainForm.m_reg…cached
        /// flag checked by the filling helper is false.
        /// </summary>
        public static string AzVoVerzii2008 = "Verzia 2008";
        public static string AzVoVerzii2009 = "Verzia 2009";
        public static string AzVoVerzii2010 = "Verzia 2010";
        public static string AzVoVerzii2011 = "Verzia 2011";
        public static string AzVoVerzii2012 = "Verzia 2012";
        public static string AzVoVerzii2013 = "Verzia 2013";
        public static string AzVoVerzii2014 = "Verzia 2014";
        /// <summary>
        /// Key of the column a combo grid displays; its presence is what makes
        /// MultiColumnCombo_LoadingRow run LoadingRow in combo mode, and the Student, Ucitel and
        /// Odbor helpers fill it first.
        /// </summary>
        public static string DisplayTextStlpec = "DisplayText";

        /// <summary>
        /// Only stores the form; row2number and row2numberGroup stay null until NastavPoradoveCisla
        /// runs, and LoadingRow checks for that before reading them.
        /// </summary>
        public DataLoadingRowTools(MainForm aForm)
        {
            m_Form = aForm;
        }

        /// <summary>
        /// Row numbering applies only while MainForm.m_reg2008cached is true, the form shows
        /// DATA_TABULKY, the main grid has a root table and that table does not use column sets;
        /// the first failing condition returns false.
        /// </summary>
        public bool AjPoradoveCislaVTabulke()
        {
            if (!MainForm.m_reg2008cached) return false;
            if (m_Form.m_currentlyShowing != (int)MainForm.SHOWING.DATA_TABULKY) return false;
            if (m_Form.GetMainGrid().RootTable == null) return false;
            if (m_Form.GetMainGrid().RootTable.CellLayoutMode == CellLayoutMode.UseColumnSets) return false;
            return true;
        }

        /// <summary>
        /// Numbers all record rows of the main grid in display order and writes "N." into the
        /// visible HlavnePoradie and HlavnePoradieSkupina cells, then keeps both numberings keyed
        /// by row Position so LoadingRow can repeat them when rows are redrawn.
        /// </summary>
        public void NastavPoradoveCisla()
        {
            try
            {
                // With the preconditions unmet, the method returns before touching the maps, so
                // the maps from the last successful run stay in place.
                if (!AjPoradoveCislaVTabulke()) return;
                GridEX grid = m_Form.GetMainGrid();
                GridEXColumn col1 = null;
                GridEXColumn col2 = null;
                // Only visible columns count: a hidden HlavnePoradie or HlavnePoradieSkupina
                // column leaves its variable null and its cells are not written, though the maps
                // are still filled when the other column is visible.
                foreach (GridEXColumn col in grid.RootTable.Columns)
                {
                    if (col.Key == "HlavnePoradie" && col.Visible == true) col1 = col;
                    if (col.Key == "HlavnePoradieSkupina" && col.Visible == true) col2 = col;
                }
                int poradie = 0;
                int poradieSkupina = 0;
                Hashtable tab1 = new Hashtable();
                Hashtable tab2 = new Hashtable();
                // When neither column is visible the loop is skipped and the empty maps replace
                // the old ones, which makes LoadingRow skip numbering because it requires a
                // non-empty row2number.
                if (col1 != null || col2 != null)
                {
                    int cc = grid.RowCount;
                    // GetRow walks rows in the grid's current order, group headers and footers
                    // included, so numbers follow what the user sees. Example: header, record,
                    // record, header, record gives overall numbers 1, 2, 3 and group numbers 1, 2,
                    // 1.
                    for (int i = 0; i < cc; i++)
                    {
                        GridEXRow row = grid.GetRow(i);
                        if (row.RowType == RowType.Record)
                        {
                            poradie++;
                            // Hashtable.Add throws on a repeated Position; the catch then records
                            // the exception, and because the maps are assigned only after the
                            // loop, row2number and row2numberGroup keep their previous contents.
                            tab1.Add(row.Position, poradie);
                            if (col1 != null) row.Cells[col1].Text = poradie.ToString() + ".";
                            poradieSkupina++;
                            tab2.Add(row.Position, poradieSkupina);
                            if (col2 != null) row.Cells[col2].Text = poradieSkupina.ToString() + ".";
                        }
                        else
                        {
                            // Any non-record row, header or footer alike, restarts the per-group
                            // count, so a footer followed by a header still starts the next group
                            // at 1.
                            poradieSkupina = 0;
                        }
                    }
                }
                // Both maps are assigned together at the end so LoadingRow never reads one map
                // from this run and the other from an older run.
                row2number = tab1;
                row2numberGroup = tab2;
            }
            catch (Exception e)
            {
                Tools.EvidujCrash(e);
            }
        }

        /// <summary>
        /// Handles one row-loading event; comboLoadingRow true means the call comes from
        /// MultiColumnCombo_LoadingRow, which skips row numbering, the view-specific handlers and
        /// group captions and lets the row's own DataTable name choose the helper. For the grid,
        /// the per-table helper runs first, then hiding of marked records, then the view objects,
        /// then group-header captions.
        /// </summary>
        public void LoadingRow(RowLoadEventArgs e, bool printGrid, bool comboLoadingRow)
        {
            // Layout loading suppresses all row processing, including the nesting bookkeeping
            // below.
            if (m_currentlyLoadingLayout) return;
            bool ibaPrepracovaneRiadky = false;
            // Checked before the counter is raised: an outer call raises it to 1, one nested
            // record load still passes and raises it to 2, and any row reaching this point at
            // depth 2 returns with only a console message.
            if (m_loadingRowStack > 1)
            {
                System.Console.WriteLine("StackLoadingRow: " + e.Row.Table.Key + " for " + m_Form.m_CurrentViewTable);
                return;
            }
            try
            {
                // Only record rows raise the counter, and the finally block lowers it only when
                // this flag is set, so the count stays balanced across early returns; header and
                // footer rows never change it.
                if (e.Row.RowType == RowType.Record) ibaPrepracovaneRiadky = true;
                if (ibaPrepracovaneRiadky) m_loadingRowStack++;

                if (ibaPrepracovaneRiadky && !comboLoadingRow)
                {
                    #region Vyplnenie poradovych cisel
                    try
                    {
                        // Numbering is reapplied only when the same preconditions as
                        // NastavPoradoveCisla hold, the row's table has more than two columns and
                        // row2number already holds entries; row2numberGroup is filled in the same
                        // run and is not checked separately.
                        if (MainForm.m_reg2008cached &&
                            e.Row.Table.Columns.Count > 2 &&
                            AjPoradoveCislaVTabulke() &&
                            row2number != null && row2number.Count > 0)
                        {
                            // Reapplies the cached numbers by Position so a row loaded again keeps
                            // its number without renumbering the whole grid; a row whose Position
                            // is not in a map keeps whatever its cell held.
                            foreach (GridEXColumn col in e.Row.Table.Columns)
                            {
                                if (col.Key == "HlavnePoradie" && col.Visible == true && row2number.ContainsKey(e.Row.Position))
                                {
                                    int value = (int)row2number[e.Row.Position];
                                    e.Row.Cells["HlavnePoradie"].Text = value.ToString() + ".";
                                }
                                if (col.Key == "HlavnePoradieSkupina" && col.Visible == true && row2numberGroup.ContainsKey(e.Row.Position))
                                {
                                    int value = (int)row2numberGroup[e.Row.Position];
                                    e.Row.Cells["HlavnePoradieSkupina"].Text = value.ToString() + ".";
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while numbering is only logged, so the rest of the row still
                        // loads.
                        Tools.EvidujRunLog(ex.ToString());
                    }
                    #endregion
                }


                // Per-table filling runs for the data-table view or for any combo load, whatever
                // the form currently shows.
                if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DATA_TABULKY ||
                    comboLoadingRow)
                {
                    string tableName = m_Form.m_CurrentViewTable;
                    if (e.Row.RowType == RowType.Record)
                    {
                        // A record row without a DataRowView ends the whole handler here, skipping
                        // the view handlers and group logic below; the finally block still lowers
                        // the counter.
                        if (e.Row.DataRow == null || !(e.Row.DataRow is System.Data.DataRowView))
                            return;

                        // In the grid, a record from a DataTable other than m_CurrentViewTable is
                        // logged and skipped entirely; in combo mode the row's own table name is
                        // used for the switch instead.
                        if (m_Form.m_CurrentViewTable != ((System.Data.DataRowView)e.Row.DataRow).Row.Table.TableName)
                        {
                            if (comboLoadingRow)
                                tableName = ((System.Data.DataRowView)e.Row.DataRow).Row.Table.TableName;
                            else
                            {
                                System.Console.WriteLine("Chybna tabulka: " + ((System.Data.DataRowView)e.Row.DataRow).Row.Table.TableName + " namiesto " + m_Form.m_CurrentViewTable);
                                return;
                            }
                        }
                    }

                    #region LoadingNastaveniePohlad
                    // One case per table name; most helpers run only for record rows, Kniznica
                    // also gets total rows, Ucebna and ZriadUcebna also headers and footers, and
                    // ZriadRocnikStatistika footers and total rows. A name with no case does
                    // nothing here.
                    switch (tableName)
                    {
                        case "Vseob":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowVseob(e);
                            break;
                        case "Vysvedcenie":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowVysvedcenie(e);
                            break;
                        case "Primacky":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPrimacky(e);
                            break;
                        case "PrimackyVysledok":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPrimackyVysledok(e);
                            break;
                        case "PrimacieSkusky":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPrimacieSkusky(e);
                            break;
                        case "Dochadzka":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowDochadzka(e);
                            break;
                        case "DovodPrerusenia":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowDovodPrerusenia(e);
                            break;
                        case "Maturita":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowMaturita(e);
                            break;
                        case "ZaverecnaSkuska":
                        case "AbsolventskaSkuska":
                            if (e.Row.RowType == RowType.Record)
                            {
                                // LoadingRowSkuskyStudentTrieda leaves sr null when the student
                                // has no row for the current year, so the odbor fill is guarded,
                                // and any exception from it is swallowed so it cannot stop the
                                // row.
                                MainDataSet.StudentRow sr = null;
                                LoadingRowSkuskyStudentTrieda(out sr, e);
                                try
                                {
                                    if (sr != null && !sr.IsOdborIDNull())
                                        LoadingRowKompletOdbor(e, sr.OdborID, true);
                                }
                                catch
                                {
                                }
                            }
                            break;
                        case "KomisionalnaSkuska":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowKomisionalnaSkuska(e);
                            break;
                        case "MaturitnyRozvrh":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowMaturitnyRozvrh(e);
                            break;
                        case "Predmet":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPredmet(e);
                            break;
                        case "Komisia":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowKomisia(e);
                            break;
                        case "PrintLog":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPrintLog(e);
                            break;
                        case "Inventar":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowInventar(e);
                            break;
                        case "Firma":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowFirma(e);
                            break;
                        case "Kniznica":
                            // Called for every row type because LoadingRowKniznica distinguishes
                            // total rows from records itself.
                            LoadingRowKniznica(e);
                            break;
                        case "UcebnicaTyp":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowUcebnicaTyp(e);
                            break;
                        case "SkladUcebnic":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowSkladUcebnic(e);
                            break;
                        case "StavSkladuUcebnic":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowStavSkladuUcebnic(e);
                            break;
                        case "Terminal":
                            // Terminal rows are filled by the object returned from
                            // GetDochManagement rather than by a helper in this class.
                            if (e.Row.RowType == RowType.Record)
                                m_Form.GetDochManagement().GridLoadingRowTerminal(e);
                            break;
                        case "Student":
                            if (e.Row.RowType == RowType.Record)
                            {
                                LoadingRowStudent(e, comboLoadingRow);
                            }
                            break;
                        case "Trieda":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowTrieda(e);
                            break;
                        case "Skupina":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowSkupina(e);
                            break;
                        case "Uraz":
                            if (e.Row.RowType == RowType.Record)
                            {
                                // Uraz needs only the common student name and class columns, so
                                // the returned student row is not used further.
                                MainDataSet.StudentRow sr;
                                LoadingRowStandardStudent(out sr, e, false, m_Form.m_CurrentYear);
                            }
                            break;
                        case "Vysetrenie":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowVysetrenie(e);
                            break;
                        case "Vcelicka":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowVcelicka(e);
                            break;
                        case "PrehladPoctuZiakov":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPrehladPoctuZiakov(e);
                            break;
                        case "Ucebna":
                        case "ZriadUcebna":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowUcebna(e);
                            // Group headers and footers of room tables are coloured by room type.
                            if (e.Row.RowType == RowType.GroupHeader || e.Row.RowType == RowType.GroupFooter)
                                LoadingRowUcebnaHeader(e);
                            break;
                        case "ZriadUcebnyPlan":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowUcebnyPlan(e);
                            break;
                        case "Ucitel":
                        case "ZriadUcitel":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowUcitel(e, comboLoadingRow);
                            break;
                        case "Skolenie":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowSkolenie(e);
                            break;
                        case "SkolenieUcitel":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowSkolenieUcitel(e);
                            break;
                        case "Odbor":
                        case "ZriadOdbor":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowOdbor(e, comboLoadingRow);
                            break;
                        case "ZriadSkola":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowZriadSkola(e);
                            break;
                        case "ZriadRocnikStatistika":
                            // Statistics are recomputed on group footers and the total row too, so
                            // averages and percentages there follow the summed counts in those
                            // rows.
                            if (e.Row.RowType == RowType.Record ||
                                e.Row.RowType == RowType.GroupFooter ||
                                e.Row.RowType == RowType.TotalRow)
                                LoadingRowZriadRocnikStatistika(e);
                            break;
                        case "Okres":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowOkres(e);
                            break;
                        case "Kraj":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowKraj(e);
                            break;
                        case "Stat":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowStat(e);
                            break;
                        case "Skoly":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowSkoly(e);
                            break;
                        case "Narodnost":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowNarodnost(e);
                            break;
                        case "Platba":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowPlatba(e);
                            break;
                        case "Kruzok":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowKruzok(e);
                            break;
                        case "TematickyCelok":
                            if (e.Row.RowType == RowType.Record)
                                LoadingRowTematickyCelok(e);
                            break;
                    }
                    // Every Zriad* view except ZriadSkola gets the cymeza value from its
                    // ZriadSkola row, in addition to the per-table handler above.
                    if (m_Form.m_CurrentViewTable != "ZriadSkola" &&
                        m_Form.m_CurrentViewTable.StartsWith("Zriad") &&
                        e.Row.RowType == RowType.Record)
                        LoadingRowZriadCymeza(e);
                    #endregion

                    #region Vyblednutie textov pre "skryte" zaznamy
                    // When the data row has a schovaj_print_hodnoty column holding "1", every cell
                    // of a column not used for grouping gets empty text after all handlers above
                    // have written; grouping columns keep their text, and only Text changes, Value
                    // stays as it was.
                    if (e.Row.RowType == RowType.Record &&
                        e.Row.DataRow != null &&
                        e.Row.DataRow is System.Data.DataRowView)
                    {
                        System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                        if (dataRowView.Row != null &&
                            dataRowView.Row.Table != null &&
                            dataRowView.Row.Table.Columns.Contains("schovaj_print_hodnoty") &&
                            dataRowView.Row["schovaj_print_hodnoty"].ToString() == "1")
                        {
                            foreach (GridEXCell cell in e.Row.Cells)
                            {
                                if (cell.Column.Group == null)
                                    cell.Text = "";
                            }
                        }
                    }
                    #endregion
                }




                #region LoadingNastavenieZmenky
                // The view-specific handlers and group captions below run only for grid loads,
                // never for combos, and for every row type.
                if (!comboLoadingRow)
                {
                    // m_currentlyShowing selects which view object also processes the row;
                    // REGISTER_ZIAKOV, VSETKY_UDAJE and both MATURITNA_KOMISIA values are all
                    // routed to m_RegisterZiakov.
                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.ZNAMKY_ZIAK_TRIEDA_PREDMET_UCITEL)
                        m_Form.m_ZiakTriedaPredmetUcitel.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.SKLAD_UCEBNIC)
                        m_Form.m_SkladUcebnicDG.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.MATURITA_PRIRADENIE_PREDMETOV)
                        m_Form.m_MaturitaPriradeniePredmetov.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.PVP_DETAIL)
                        m_Form.m_PlanVzdelavaciDetail.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.REGISTER_ZIAKOV || m_Form.m_currentlyShowing == (int)MainForm.SHOWING.VSETKY_UDAJE)
                        m_Form.m_RegisterZiakov.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.MATURITNA_KOMISIA_EXPORT || m_Form.m_currentlyShowing == (int)MainForm.SHOWING.MATURITNA_KOMISIA_IMPORT)
                        m_Form.m_RegisterZiakov.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.ZNAMKY_POCTY_PREHLAD)
                        m_Form.m_ZnamkyPoctyPrehlad.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DOCHADZKA_ZIAKOV)
                        m_Form.m_DochadzkaZiakov.GridLoadingRow(e);

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.GRAFY_VYSLEDKY)
                    {
                        // This view object can be null, so it is checked before use.
                        if (m_Form.m_PriemeryZiakov != null)
                            m_Form.m_PriemeryZiakov.GridLoadingRow(e);
                    }

                    if (m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DOCHADZKOVY_PREHLAD || m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DOCHADZKOVY_PREHLAD_NEOSPRAVEDLNENE)
                        m_Form.m_DochPrehlad.GridLoadingRow(e);

                    // Group captions are rebuilt here for every group header the grid loads, after
                    // any handlers above.
                    if (e.Row.RowType == RowType.GroupHeader)
                    {
                        if (e.Row.Group != null)
                        {
                            // A group with an empty value shows "-" as its value; the grouped
                            // column is then passed to DataDef.FixColumnGroup.
                            e.Row.Group.Column.GroupEmptyString = "-";
                            DataDef.FixColumnGroup(e.Row.Group.Column);

                            // Set when one of the specialised caption branches below applies to
                            // this header, so the generic caption under m_reg2013cached does not
                            // overwrite it; it is set even when m_stackHlbka kept the branch from
                            // building a caption.
                            bool ibaCitamSingle = false;
                            // Grouping by TriedaMeno while m_currentGrid is 1: the caption is the
                            // first child's TriedaMeno text plus the record count, e.g. three
                            // records of a class show that class name followed by " počet: 3".
                            if (MainForm.m_reg2008cached &&
                                e.Row.Group.Column.Key == "TriedaMeno" &&
                                m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DATA_TABULKY &&
                                m_Form.m_currentGrid == 1)
                            {
                                if (m_stackHlbka == 0)
                                {
                                    m_stackHlbka++;
                                    string txt = "";
                                    // With no child records the caption becomes an empty string.
                                    Janus.Windows.GridEX.GridEXRow[] children = e.Row.GetChildRecords();
                                    if (children != null && children.Length > 0)
                                    {
                                        txt = children[0].Cells["TriedaMeno"].Text;
                                        if (txt == "") txt = "-";
                                        txt += " počet: " + children.Length;
                                    }
                                    e.Row.GroupCaption = txt;

                                    m_stackHlbka--;
                                }
                                ibaCitamSingle = true;
                            }
                            // When m_currentGrid is 5 and the grouped column is not p_pozicane,
                            // the caption also counts children whose p_pozicane is true and the
                            // rest. Example: five children, two of them true, give the group text
                            // plus " počet: 5, požičané: 2, voľné: 3"; a part whose count is zero
                            // is left out.
                            if (MainForm.m_reg2010cached &&
                                e.Row.Group.Column.Key != "p_pozicane" &&
                                m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DATA_TABULKY &&
                                m_Form.m_currentGrid == 5)
                            {
                                if (m_stackHlbka == 0)
                                {
                                    m_stackHlbka++;
                                    string txt = "";
                                    Janus.Windows.GridEX.GridEXRow[] children = e.Row.GetChildRecords();
                                    if (children != null && children.Length > 0)
                                    {
                                        int requested = 0;
                                        foreach (Janus.Windows.GridEX.GridEXRow row in children)
                                        {
                                            // Each child is read through its DataRowView; DBNull
                                            // in p_pozicane counts as not set.
                                            object value = ((System.Data.DataRowView)row.DataRow)["p_pozicane"];
                                            if (value != DBNull.Value && (bool)value) requested++;
                                        }

                                        // The group text comes from the first child's displayed
                                        // cell of the grouped column, so it matches what the
                                        // records show rather than the raw group value.
                                        txt = children[0].Cells[e.Row.Group.Column.Key].Text;
                                        if (txt == "") txt = "-";
                                        txt += " počet: " + children.Length;
                                        if (requested > 0) txt += ", požičané: " + requested;
                                        int free = children.Length - requested;
                                        if (free > 0) txt += ", voľné: " + free;
                                    }
                                    e.Row.GroupCaption = txt;

                                    m_stackHlbka--;
                                }
                                ibaCitamSingle = true;
                            }
                            // Generic caption for other groupings: the group value as text, "-"
                            // when empty, with the count added only for more than one child; e.g.
                            // 1 child shows just the value, 4 children show the value plus "
                            // počet: 4". Grouping by order_vzdelavacia_oblast leaves the caption
                            // as it was.
                            if (MainForm.m_reg2013cached)
                            {
                                if (e.Row.Group.Column.Key == "order_vzdelavacia_oblast")
                                {
                                    ibaCitamSingle = true;
                                }
                                if (!ibaCitamSingle && m_stackHlbka == 0)
                                {
                                    m_stackHlbka++;
                                    string txt = "";
                                    int pocet = e.Row.Children;
                                    if (pocet > 0)
                                    {
                                        object value = e.Row.GroupValue;
                                        txt = value == null ? "" : value.ToString();
                                        if (txt == "") txt = "-";
                                        if (pocet > 1) txt += " počet: " + pocet;
                                    }
                                    e.Row.GroupCaption = txt;

                                    m_stackHlbka--;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            finally
            {
                // Lowers the counter only if this call raised it, including on the early returns
                // inside the try.
                if (ibaPrepracovaneRiadky) m_loadingRowStack--;
            }
        }

        /// <summary>
        /// Uses the row's Kopia so the student lookup hits exactly one Student row for the row's
        /// YearID, then writes fixed label texts, short forms of both p_prospech values and the
        /// filter cell.
        /// </summary>
        private void LoadingRowVysvedcenie(RowLoadEventArgs e)
        {
            MainDataSet.StudentRow sr = null;
            LoadingRowStandardStudent(out sr, e, true, (int)e.Row.Cells["YearID"].Value);
            e.Row.Cells["textPovinne"].Text = "Povinné:";
            e.Row.Cells["textVolit"].Text = "Nepovinné:";
            e.Row.Cells["textPVolit"].Text = "Voliteľné:";
            e.Row.Cells["textVseob"].Text = "Všeobecné";
            e.Row.Cells["textSpravanie"].Text = "Správanie:";
            e.Row.Cells["textOsprav"].Text = "Ospravedlnené:";
            e.Row.Cells["textNeosprav"].Text = "Neospravedlnené:";
            e.Row.Cells["textKruzok"].Text = "Krúžok:";
            e.Row.Cells["textDolozka"].Text = "Doložka:";
            e.Row.Cells["textProspech"].Text = "Prospech:";
            e.Row.Cells["textProspech1"].Text = DataFormat.GetProspechStringShortFromLong(e.Row.Cells["p_prospech_1"].Value.ToString());
            e.Row.Cells["textProspech2"].Text = DataFormat.GetProspechStringShortFromLong(e.Row.Cells["p_prospech_2"].Value.ToString());
            // The catalogue number is copied from the student row only under m_reg2008cached and
            // when it is set.
            if (MainForm.m_reg2008cached &&
                sr != null && !sr.Isp_cislo_kataloguNull()) 
                e.Row.Cells["p_cislo_katalogu"].Value = sr.p_cislo_katalogu;
            // filter starts at 0 and becomes 1 in any of three cases checked in order; the first
            // match wins and later checks are skipped.
            int filter = 0;
            if (sr == null)
            {
                filter = 1; // neevidovany student
            }
            else if (!sr.IsbExternyNull() && sr.bExterny)
            {
                filter = 1; // externista, ktoremu sa znamky nevypisuju ako skolske vysledky
            }
            else if (m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, (int)e.Row.Cells["YearID"].Value, sr.Kopia, PrerusenieParameter.VYSVEDCENIE))
            {
                filter = 1; // student odidui zo skoly pred zaciatkom skolskeho roka
            }
            e.Row.Cells["filter"].Value = filter;
        }

        /// <summary>
        /// Fills the student columns for the current year, then the rodne cislo, odbor and term
        /// columns from the exam the row points to.
        /// </summary>
        private void LoadingRowPrimacky(RowLoadEventArgs e)
        {
            MainDataSet.StudentRow sr = null;
            LoadingRowStandardStudent(out sr, e, false, m_Form.m_CurrentYear);
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                MainDataSet.PrimacieSkuskyRow zaz = null;
                // A DBNull PrimacieSkuskyID leaves zaz null, so neither odbor nor term is filled.
                if (dataRowView["PrimacieSkuskyID"] != DBNull.Value)
                    zaz = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID((int)dataRowView["PrimacieSkuskyID"]);
                if (sr != null && !sr.Isp_rodne_cisloNull()) 
                    e.Row.Cells["p_rodne_cislo"].Value = sr.p_rodne_cislo.Trim();
                if (zaz != null)
                {
                    if (!zaz.IsOdborIDNull())
                        LoadingRowKompletOdbor(e, zaz.OdborID, true);
                    // p_termin picks which numbered Termin column of the exam row to show:
                    // p_termin 2 reads zaz["Termin2"]; 0 or DBNull leaves the Termin cell
                    // untouched.
                    if (dataRowView["p_termin"] != DBNull.Value && (int)dataRowView["p_termin"] != 0)
                        e.Row.Cells["Termin"].Value = zaz["Termin" + (int)dataRowView["p_termin"]];
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Colours the whole row from its p_farba text; an empty or DBNull value keeps the grid's
        /// default style, and ColorFromString is given White as its fallback.
        /// </summary>
        private void LoadingRowPrimackyVysledok(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                object value = dataRowView["p_farba"];
                if (value != null && value.ToString() != "")
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.BackColor = Tools.ColorFromString(value.ToString(), System.Drawing.Color.White);
                    e.Row.RowStyle = style;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void LoadingRowPrimacieSkusky(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                // Walks the fixed set of 30 colour columns p_farba1 to p_farba30 and styles the
                // matching Primacky1 to Primacky30 cell; a missing data column makes the
                // DataRowView indexer throw, and the catch then leaves the remaining cells
                // unstyled.
                for (int i = 1; i <= 30; i++)
                {
                    object value = dataRowView["p_farba" + i];
                    if (value != null && value.ToString() != "")
                    {
                        GridEXCell cell = e.Row.Cells["Primacky" + i];
                        if (cell != null)
                        {
                            GridEXFormatStyle style = new GridEXFormatStyle();
                            style.BackColor = Tools.ColorFromString(value.ToString(), System.Drawing.Color.White);
                            cell.FormatStyle = style;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Hides the value of any setting whose VseobName contains "heslo" in any letter case.
        /// </summary>
        private void LoadingRowVseob(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                object valueName = dataRowView["VseobName"];
                if (valueName != null && valueName.ToString() != "" &&
                    valueName.ToString().ToLower().Contains("heslo") &&
                    dataRowView["VseobValue"].ToString() != "")
                {
                    // PadLeft on "*" to the value's length yields that many asterisks, e.g. a
                    // 6-character value shows as "******"; only Text changes, so the stored value
                    // stays in the row.
                    e.Row.Cells["VseobValue"].Text = "*".PadLeft(dataRowView["VseobValue"].ToString().Length, '*');
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills student and class columns for the row's YearID, then the period text and the
        /// subject column.
        /// </summary>
        private void LoadingRowDochadzka(RowLoadEventArgs e)
        {
            MainDataSet.StudentRow sr = null;
            LoadingRowStandardStudent(out sr, e, false, (int)e.Row.Cells["YearID"].Value);
            try
            {
                if (e.Row.RowType == RowType.Record)
                {
                    System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                    int typ = (int)dataRowView["Typ"];
                    DateTime datum = (DateTime)dataRowView["Datum"];
                    // The period text comes from ChybanieZiaka.GetTypDatumSlovom with the row's
                    // Typ and Datum.
                    e.Row.Cells["Obdobie"].Value = ChybanieZiaka.GetTypDatumSlovom(typ, datum, false);
                    int predmetID = (int)dataRowView["PredmetID"];
                    // PredmetID 0 is shown as "Všetky"; an ID not found in Predmet leaves the cell
                    // as bound.
                    if (predmetID == 0)
                    {
                        e.Row.Cells["Predmet"].Value = "Všetky";
                    }
                    else
                    {
                        MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                        if (predmet != null)
                            e.Row.Cells["Predmet"].Value = predmet["p_skratka"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Counts references to this reason twice through GetDovodPreruseniaReferences: with
        /// DateTime.Now for PocetTeraz and with DateTime.MinValue for PocetVobec.
        /// </summary>
        void LoadingRowDovodPrerusenia(RowLoadEventArgs e)
        {
            try
            {
                if (e.Row.RowType == RowType.Record)
                {
                    System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                    int id = (int)dataRowView["DovodPreruseniaID"];
                    if (!MainForm.m_reg2013cached)
                    {
                        e.Row.Cells["PocetTeraz"].Text = AzVoVerzii2013;
                        e.Row.Cells["PocetVobec"].Text = AzVoVerzii2013;
                    }
                    else
                    {
                        List<string> references = m_Form.m_DataDeleteTools.GetDovodPreruseniaReferences(id, DateTime.Now);
                        e.Row.Cells["PocetTeraz"].Value = references.Count;
                        List<string> references2 = m_Form.m_DataDeleteTools.GetDovodPreruseniaReferences(id, DateTime.MinValue);
                        e.Row.Cells["PocetVobec"].Value = references2.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Puts the student's photo into the p_foto cell, scaled down to the column width, and sets
        /// the card caption to "surname, name"; any failure is swallowed, leaving the card without
        /// image or caption.
        /// </summary>
        private void LoadingRowKarty(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                System.Drawing.Image img = Tools.LoadStudentImage((int)dataRowView["StudentID"]);
                if (img != null)
                {
                    GridEXCell cell = e.Row.Cells["p_foto"];
                    int w = cell.Column.Width;
                    // Scaling happens only when the column is narrower than the image. Example: a
                    // 400-pixel-wide, 300-pixel-high image in a 100-pixel column gives ratio 4, so
                    // GetThumbnail receives 75.
                    if (w > 0 && w < img.Width)
                    {
                        double ratio = (((double)img.Width) / ((double)w));
                        System.Drawing.Image scaled = Tools.GetThumbnail(img, (int)(((double)img.Height) / ratio));
                        // The original image is disposed once the thumbnail replaces it; without
                        // scaling the loaded image itself goes into the cell.
                        img.Dispose();
                        img = scaled;
                    }
                    cell.Image = img;
                }
                e.Row.CardCaptionText = dataRowView["p_priezvisko"].ToString() + ", " + dataRowView["p_meno"].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the logged table name and record ID with readable text and sets p_filtered for
        /// Student and Ucitel entries.
        /// </summary>
        private void LoadingRowPrintLog(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["PrintID"].Value;
                string table = (e.Row.Cells["p_table"].Value).ToString();
                // p_table may be stored encoded; StringOdkoduj receives this log row's PrintID as
                // its second argument, and the decoded name then drives the switch below.
                if (DataManag.StringJeZakodovany(table))
                    table = DataManag.StringOdkoduj(table, id);
                e.Row.Cells["p_table"].Text = m_Form.m_DataDef.GetIDStrUserForPohlad(table, false);
                id = (int)e.Row.Cells["p_id"].Value;
                // Only Student and Ucitel targets get a readable name and a p_filtered value;
                // other tables keep the raw p_id.
                switch (table)
                {
                    case "Student":
                        {
                            MainDataSet.StudentRow sr = m_Form.m_DataManag.GetStudentName(id);
                            if (sr != null)
                            {
                                e.Row.Cells["p_id"].Text = m_Form.m_DataFormat.GetStudentNameFull(sr);
                                MainDataSet.TriedaRow tr = null;
                                // Fills TriedaMeno from the student's TriedaID for the current
                                // year, with ajTriedaID true so TriedaID is written too.
                                LoadingRowTriedaStudent(e, sr["TriedaID"], m_Form.m_CurrentYear, true, out tr, false);
                                if (StlpecTrebaVyplnit(e.Row.Table, "datum_narodenia") && sr != null && !sr.Isp_datumNarodeniaNull())
                                    e.Row.Cells["datum_narodenia"].Value = DataProp.GetDatumPropertyValue(sr.p_datumNarodenia, "datum");
                            }
                            // 1 when the student was found, 0 otherwise.
                            e.Row.Cells["p_filtered"].Value = sr == null ? 0 : 1;
                        }
                        break;
                    case "Ucitel":
                        {
                            MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(id);
                            if (ur != null)
                                e.Row.Cells["p_id"].Text = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                            // 0 also when FiltrujUcitela returns true for the teacher.
                            e.Row.Cells["p_filtered"].Value = ur == null || m_Form.FiltrujUcitela(ur) ? 0 : 1;
                        }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// The training type text needs m_reg2013cached; a DBNull p_typ leaves the Typ cell as
        /// bound.
        /// </summary>
        private void LoadingRowSkolenie(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (!MainForm.m_reg2013cached)
                {
                    e.Row.Cells["Typ"].Text = AzVoVerzii2013;
                }
                else
                {
                    if (dataRowView["p_typ"] != DBNull.Value)
                    {
                        e.Row.Cells["Typ"].Text = DataManag.TypVzdelavaniaText(dataRowView["p_typ"].ToString());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the teacher's full name with titles and maps p_uznanie to text.
        /// </summary>
        private void LoadingRowSkolenieUcitel(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (dataRowView["UcitelID"] != DBNull.Value)
                {
                    int id = (int)dataRowView["UcitelID"];
                    MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(id);
                    if (ur != null)
                        e.Row.Cells["UcitelID"].Text = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                    e.Row.Cells["p_filtered"].Value = ur == null || m_Form.FiltrujUcitela(ur) ? 0 : 1;
                }
                if (dataRowView["p_uznanie"] != DBNull.Value)
                {
                    // Only the values 1 and 2 get text; any other value leaves the cell as bound.
                    if ((int)dataRowView["p_uznanie"] == 1)
                        e.Row.Cells["p_uznanie"].Text = "Áno";
                    else if ((int)dataRowView["p_uznanie"] == 2)
                        e.Row.Cells["p_uznanie"].Text = "Nie";
                }
            }
            catch { }
        }


        /// <summary>
        /// Adds year columns from p_datum, readable source and target places and a transaction
        /// name, and the price of the moved textbooks in the configured currencies.
        /// </summary>
        private void LoadingRowSkladUcebnic(RowLoadEventArgs e)
        {
            try
            {
                if (MainForm.m_reg2010cached)
                {
                    if (e.Row.Cells["p_datum"].Value is DateTime)
                    {
                        DateTime datum = (DateTime)e.Row.Cells["p_datum"].Value;
                        e.Row.Cells["DatumRok"].Value = datum.Year.ToString();
                        // Months 1 to 7 belong to the school year that began in the previous
                        // calendar year: month 3 of year Y gives GetYearString(Y - 1), month 9
                        // gives GetYearString(Y).
                        e.Row.Cells["DatumSkolskyRok"].Value = MainTools.Tools.GetYearString(
                            datum.Month <= 7 ? (datum.Year - 1) : datum.Year);
                    }
                }
                else
                {
                    e.Row.Cells["DatumRok"].Value = AzVoVerzii2010;
                    e.Row.Cells["DatumSkolskyRok"].Value = AzVoVerzii2010;
                }
                int skladID = (int)e.Row.Cells["SkladUcebnicID"].Value;
                MainDataSet.SkladUcebnicRow sr = m_Form.GetDataSet().SkladUcebnic.FindBySkladUcebnicID(skladID);
                if (sr != null)
                {
                    int odkial = sr.p_odkial;
                    // A null TriedaOdkial or TriedaKam is passed to the name lookups as 0.
                    int cisloZasoby = sr.IsTriedaOdkialNull() ? 0 : sr.TriedaOdkial;
                    e.Row.Cells["p_odkial"].Text = m_Form.m_DataProp.GetSkladUcebnicMiestoNazov(odkial, cisloZasoby);
                    int kam = sr.p_kam;
                    int cisloKam = sr.IsTriedaKamNull() ? 0 : sr.TriedaKam;
                    e.Row.Cells["p_kam"].Text = m_Form.m_DataProp.GetSkladUcebnicMiestoNazov(kam, cisloKam);
                    e.Row.Cells["nazov_transakcie"].Text = m_Form.m_DataProp.GetSkladUcebnicTransakciaNazov(odkial, kam, cisloZasoby, cisloKam);
                    // Prices need a known textbook type with a price and a non-null count;
                    // otherwise the price cells stay as bound.
                    if (!sr.IsUcebnicaTypNull() && !sr.Isp_pocetNull())
                    {
                        MainDataSet.UcebnicaTypRow ucty = m_Form.GetDataSet().UcebnicaTyp.FindByUcebnicaTypID(sr.UcebnicaTyp);
                        if (ucty != null && !ucty.Isp_cenaNull())
                        {
                            double cena = ucty.p_cena;
                            int pocet = sr.p_pocet;
                            // Without m_reg2009cached the raw total is written and both currency
                            // cells get the AzVoVerzii2009 text; otherwise the total goes through
                            // PrevodNaPreferovanuMenu, PrevodNaEura and PrevodNaKoruny, each
                            // rounded to pref_konverzia_zaokruhlenie_desatiny decimals.
                            if (!MainForm.m_reg2009cached)
                            {
                                e.Row.Cells["Cena"].Value = cena * pocet;
                                e.Row.Cells["CenaEur"].Value = AzVoVerzii2009;
                                e.Row.Cells["CenaSk"].Value = AzVoVerzii2009;
                            }
                            else
                            {
                                e.Row.Cells["Cena"].Value = Math.Round(DataFormat.PrevodNaPreferovanuMenu(cena * pocet, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                                e.Row.Cells["CenaEur"].Value = Math.Round(DataFormat.PrevodNaEura(cena * pocet, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                                e.Row.Cells["CenaSk"].Value = Math.Round(DataFormat.PrevodNaKoruny(cena * pocet, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the stock place as a name; a DBNull TriedaID is passed to the lookup as 0.
        /// </summary>
        private void LoadingRowStavSkladuUcebnic(RowLoadEventArgs e)
        {
            try
            {
                int miesto = (int)e.Row.Cells["p_miesto"].Value;
                int cislo = ((System.Data.DataRowView)e.Row.DataRow)["TriedaID"] != DBNull.Value ?
                    (int)((System.Data.DataRowView)e.Row.DataRow)["TriedaID"] : 0;
                e.Row.Cells["p_miesto"].Text = m_Form.m_DataProp.GetSkladUcebnicMiestoNazov(miesto, cislo);
            }
            catch { }
        }

        /// <summary>
        /// Shows the class name, its prospech type and, when a count column is visible, student
        /// counts by gender.
        /// </summary>
        private void LoadingRowTrieda(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["TriedaID"].Value;
                int yearID = (int)e.Row.Cells["YearID"].Value;
                MainDataSet.TriedaRow tr = m_Form.GetNonPrintDataSet().Trieda.FindByTriedaIDYearID(id, yearID);
                if (tr != null)
                {
                    // Value holds the sort key from GetTriedaOrderSortFull and Text the plain
                    // name, so the column sorts by that key while showing the name.
                    e.Row.Cells["TriedaMeno"].Value = DataProp.GetTriedaOrderSortFull(tr);
                    e.Row.Cells["TriedaMeno"].Text = tr["Meno"].ToString();
                }
                if (MainForm.m_reg2009cached)
                {
                    TypProspechu typpr = null;
                    if (tr != null && !tr.Isp_typprospechNull())
                        typpr = TypProspechu.Najdi(tr.p_typprospech);
                    if (typpr != null)
                        e.Row.Cells["TypProspechu"].Value = typpr.Name;
                }
                // Counting runs only if one of the count columns is visible, because it selects
                // every student of the class and checks each one; this test reads Visible directly
                // rather than through StlpecTrebaVyplnit.
                if (e.Row.Table.Columns["pocet_ziakov"].Visible ||
                    e.Row.Table.Columns["pocet_chlapcov"].Visible ||
                    e.Row.Table.Columns["pocet_dievcat"].Visible)
                {
                    // DataTable.Select expression built from the two integer IDs.
                    string filter = "YearID = " + yearID + " AND TriedaID = " + id;
                    int pocet_ziakov = 0;
                    int pocet_chlapcov = 0;
                    int pocet_dievcat = 0;
                    MainDataSet.StudentRow[] srs = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(filter);
                    foreach (MainDataSet.StudentRow sr in srs)
                    {
                        // Students for whom FiltrujOdidenehoZiakaStudentIDYearIDKopia returns true
                        // are not counted; those without p_pohlavie count only toward the total,
                        // so chlapcov plus dievcat can be less than ziakov.
                        if (!m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            pocet_ziakov++;
                            if (!sr.Isp_pohlavieNull())
                            {
                                if (sr.p_pohlavie == (int)Const.POHLAVIE.MUZ)
                                    pocet_chlapcov++;
                                else if (sr.p_pohlavie == (int)Const.POHLAVIE.ZENA)
                                    pocet_dievcat++;
                            }
                        }
                    }
                    e.Row.Cells["pocet_ziakov"].Value = pocet_ziakov;
                    e.Row.Cells["pocet_chlapcov"].Value = pocet_chlapcov;
                    e.Row.Cells["pocet_dievcat"].Value = pocet_dievcat;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills counts, subject lists and teacher lists of a group, each block only when one of
        /// its columns is visible or grouped.
        /// </summary>
        private void LoadingRowSkupina(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["SkupinaID"].Value;
                int yearID = (int)e.Row.Cells["YearID"].Value;
                if (StlpecTrebaVyplnit(e.Row.Table, "pocet_ziakov") ||
                    StlpecTrebaVyplnit(e.Row.Table, "pocet_chlapcov") ||
                    StlpecTrebaVyplnit(e.Row.Table, "pocet_dievcat"))
                {
                    string filter = "YearID = " + yearID + " AND SkupinaID = " + id;
                    int pocet_ziakov = 0;
                    int pocet_chlapcov = 0;
                    int pocet_dievcat = 0;
                    // Group membership comes from SkupinaStudent rows of the same year; each
                    // member is resolved to its Student row and skipped when none is found or when
                    // the leaver filter excludes it.
                    MainDataSet.SkupinaStudentRow[] sss = (MainDataSet.SkupinaStudentRow[])m_Form.GetDataSet().SkupinaStudent.Select(filter);
                    foreach (MainDataSet.SkupinaStudentRow ss in sss)
                    {
                        MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(ss.StudentID, ss.YearID);
                        if (sr != null && !m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            pocet_ziakov++;
                            if (!sr.Isp_pohlavieNull())
                            {
                                if (sr.p_pohlavie == (int)Const.POHLAVIE.MUZ)
                                    pocet_chlapcov++;
                                else if (sr.p_pohlavie == (int)Const.POHLAVIE.ZENA)
                                    pocet_dievcat++;
                            }
                        }
                    }
                    e.Row.Cells["pocet_ziakov"].Value = pocet_ziakov;
                    e.Row.Cells["pocet_chlapcov"].Value = pocet_chlapcov;
                    e.Row.Cells["pocet_dievcat"].Value = pocet_dievcat;
                }
                if (StlpecTrebaVyplnit(e.Row.Table, "predmety") ||
                    StlpecTrebaVyplnit(e.Row.Table, "predmety_skratky"))
                {
                    TriedaPredmet zoz = new TriedaPredmet(m_Form);
                    // p_Predmety is parsed by TriedaPredmet.InitFromString; names are joined with
                    // ", " and abbreviations with "," only, so two subjects give "Name1, Name2"
                    // and "S1,S2".
                    zoz.InitFromString(((System.Data.DataRowView)e.Row.DataRow)["p_Predmety"].ToString());
                    System.Text.StringBuilder predmety = new System.Text.StringBuilder();
                    System.Text.StringBuilder predmetyS = new System.Text.StringBuilder();
                    for (int i = 0; i < zoz.GetCount(); i++)
                    {
                        if (predmety.Length > 0) predmety.Append(", ");
                        if (predmetyS.Length > 0) predmetyS.Append(",");
                        predmety.Append(zoz.Get(i).Name);
                        predmetyS.Append(zoz.Get(i).Skratka);
                    }
                    e.Row.Cells["predmety"].Value = predmety.ToString();
                    e.Row.Cells["predmety_skratky"].Value = predmetyS.ToString();
                }
                if (StlpecTrebaVyplnit(e.Row.Table, "ucitelia") ||
                    StlpecTrebaVyplnit(e.Row.Table, "ucitelia_skratky"))
                {
                    System.Text.StringBuilder ucitelia = new System.Text.StringBuilder();
                    System.Text.StringBuilder ucitelia_S = new System.Text.StringBuilder();
                    // Teachers come from Rights rows whose TriedaID equals this SkupinaID and
                    // whose right type is TRIEDA; rows missing either field or naming an unknown
                    // teacher are skipped.
                    MainDataSet.RightsRow[] rows = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("TriedaID=" + id);
                    foreach (MainDataSet.RightsRow row in rows)
                    {
                        if (!row.IsRightTypeIDNull() &&
                            !row.IsUcitelIDNull() &&
                            row.RightTypeID == (int)UserRights.RightTypes.TRIEDA)
                        {
                            MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(row.UcitelID);
                            if (ur != null)
                            {
                                if (ucitelia.Length > 0) ucitelia.Append(", ");
                                if (ucitelia_S.Length > 0) ucitelia_S.Append(",");
                                ucitelia.Append(m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur));
                                ucitelia_S.Append(m_Form.m_DataFormat.GetUcitelSkratka(ur));
                            }
                        }
                    }
                    e.Row.Cells["ucitelia"].Value = ucitelia.ToString();
                    e.Row.Cells["ucitelia_skratky"].Value = ucitelia_S.ToString();
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Drops all cached column lookups; the next StlpecTrebaVyplnit call for each table and key
        /// looks the column up in the table again.
        /// </summary>
        public void InvalidateSTVcache()
        {
            if (m_STVcache != null)
                m_STVcache.Clear();
        }

        /// <summary>
        /// Per grid table, the column object for each key asked about, or null when the table has
        /// no such column, so repeated row loads do not search the column collection again.
        /// </summary>
        Dictionary<GridEXTable, Dictionary<string, GridEXColumn>> m_STVcache = null;
        /// <summary>
        /// True when the table has the column and it is visible or grouped; only the column object
        /// is cached, so Visible and Group are read fresh on each call. Example: a hidden column
        /// used for grouping gives true, a hidden ungrouped one false, a missing one false.
        /// </summary>
        private bool StlpecTrebaVyplnit(GridEXTable table, string col)
        {
            if (m_STVcache == null)
                m_STVcache = new Dictionary<GridEXTable, Dictionary<string, GridEXColumn>>();
            Dictionary<string, GridEXColumn> tabCols = null;
            if (m_STVcache.ContainsKey(table))
            {
                tabCols = m_STVcache[table];
            }
            else
            {
                tabCols = new Dictionary<string, GridEXColumn>();
                m_STVcache.Add(table, tabCols);
            }
            GridEXColumn colObj = null;
            if (!tabCols.ContainsKey(col))
            {
                if (table.Columns.Contains(col))
                    colObj = table.Columns[col];
                // Null is stored too, so a missing column is not searched for again until
                // InvalidateSTVcache clears the cache.
                tabCols.Add(col, colObj);
            }
            else
            {
                colObj = tabCols[col];
            }
            return colObj != null && (colObj.Visible || colObj.Group != null);
        }

        GridEXFormatStyle m_styleCellNotice = null;
        /// <summary>
        /// Created on first use and then returned every time, so every notice cell shares one style
        /// object.
        /// </summary>
        public GridEXFormatStyle GetCellNoticeFormatStyle()
        {
            if (m_styleCellNotice != null) return m_styleCellNotice;
            m_styleCellNotice = new GridEXFormatStyle();
            m_styleCellNotice.BackColor = System.Drawing.Color.FromArgb(255, 195, 145);
            return m_styleCellNotice;
        }

        /// <summary>
        /// Fills a student row: class, combo text, photo card, masked password and then many
        /// computed columns, each guarded by StlpecTrebaVyplnit and a registration flag.
        /// StudentExtra and StudentGlobal rows are looked up lazily and at most once, and the
        /// method ends by setting p_filtered from the type combo and the Student filter.
        /// </summary>
        private void LoadingRowStudent(RowLoadEventArgs e, bool ibaComboLoadingRow)
        {
            MainDataSet.TriedaRow tr = null;
            System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
            int yearID = (int)dataRowView["YearID"];
            // Class is filled first because tr is needed later for rocnik, forma, the class
            // teacher, prospech types and the language columns.
            LoadingRowTriedaStudent(e, e.Row.Cells["TriedaID"].Value, yearID, false, out tr, ibaComboLoadingRow);
            if (e.Row.Table.Columns.Contains(DisplayTextStlpec))
            {
                // Combo text is "surname name" with the class name in parentheses when a class row
                // is found.
                string txt = (dataRowView["p_priezvisko"].ToString() + " " + dataRowView["p_meno"].ToString()).Trim();
                if (tr != null && !tr.IsMenoNull())
                    txt += " (" + tr.Meno.Trim() + ")";
                e.Row.Cells[DisplayTextStlpec].Text = txt;
                // In combo mode the handler stops here, once the display text is set.
                if (ibaComboLoadingRow) return;
            }
            if (m_Form.m_StudentKarty && !ibaComboLoadingRow)
                LoadingRowKarty(e);

            // Without read rights on STUDENTI_UDAJE the web password column shows "o.ú." as text;
            // only Text changes.
            if (!ibaComboLoadingRow && 
                !m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE) && 
                e.Row.Table.Columns.Contains("p_www_heslo")) e.Row.Cells["p_www_heslo"].Text = "o.ú.";

            // Both IDs stay -1 if reading them throws, which makes the whole per-student block
            // after the try and the final filter block skip.
            int studentID = -1;
            int kopia = -1;
            MainDataSet.StudentExtraRow stex = null;
            MainDataSet.StudentGlobalRow stgl = null;
            bool nemamStudentExtra = false;
            bool nemamStudentGlobal = false;

            // Filled only for a hidden record whose parent is a visible group header; later blocks
            // then compute only the columns it lists, all others being skipped for such rows.
            System.Collections.Generic.Dictionary<string, bool> dummyFiltre = null;
            if (!e.Row.IsVisible &&
                e.Row.Parent != null && e.Row.Parent.RowType == RowType.GroupHeader &&
                e.Row.Parent.IsVisible)
            {
                dummyFiltre = new System.Collections.Generic.Dictionary<string, bool>();
                // Walks up through consecutive group headers and records each grouping column's
                // key; the walk stops at the first parent that is not a group header or has no
                // Group. Example: grouped by TriedaMeno and then p_forma, a hidden record lists
                // both keys.
                for (Janus.Windows.GridEX.GridEXRow parent = e.Row.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent.RowType != RowType.GroupHeader || parent.Group == null) break;
                    dummyFiltre[parent.Group.Column.Key] = true;
                }
            }
            try
            {
                studentID = (int)dataRowView["StudentID"];
                kopia = (int)dataRowView["Kopia"];
                // Both columns are filled from one call, which returns the list as its result and
                // the count through its out argument.
                if (StlpecTrebaVyplnit(e.Row.Table, "Kruzky") || StlpecTrebaVyplnit(e.Row.Table, "pocet_kruzkov"))
                {
                    int pocetKruzkov = 0;
                    e.Row.Cells["Kruzky"].Value = m_Form.m_DataManag.GetKruzkyStudentNavstevuje(studentID, m_Form.m_CurrentYear, 0, out pocetKruzkov, false);
                    e.Row.Cells["pocet_kruzkov"].Value = pocetKruzkov;
                }
                if (e.Row.Table.Columns.Contains("Icon") && StlpecTrebaVyplnit(e.Row.Table, "Icon") && e.Row.Cells["Icon"] != null)
                {
                    // Icon priority: a non-zero PrimackyVysledok shows the Primacky icon, else a
                    // true bExterny shows the Student_Externy icon; Value and Text are set to true
                    // or false only in the last two branches.
                    if (e.Row.Cells["PrimackyVysledok"].Value != DBNull.Value &&
                        (int)e.Row.Cells["PrimackyVysledok"].Value != 0)
                    {
                        e.Row.Cells["Icon"].ImageIndex = MainForm.GetImageIndex("Primacky");
                    }
                    else if (e.Row.Cells["bExterny"].Value != null && e.Row.Cells["bExterny"].Value is bool && (bool)e.Row.Cells["bExterny"].Value)
                    {
                        e.Row.Cells["Icon"].ImageIndex = MainForm.GetImageIndex("Student_Externy");
                        e.Row.Cells["Icon"].Value = true;
                        e.Row.Cells["Icon"].Text = "true";
                    }
                    else
                    {
                        e.Row.Cells["Icon"].Value = false;
                        e.Row.Cells["Icon"].Text = "false";
                    }
                }


                
                // Without m_reg2008cached the year-dependent columns get fixed texts at once;
                // zus_cast and rozsirene_studium receive the 2013 and 2012 texts.
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["rocnik"].Text = AzVoVerzii2008;
                    e.Row.Cells["stupen"].Text = AzVoVerzii2008;
                    e.Row.Cells["zus_cast"].Text = AzVoVerzii2013;
                    e.Row.Cells["rok_dochadzky"].Text = AzVoVerzii2008;
                    e.Row.Cells["rozsirene_studium"].Text = AzVoVerzii2012;
                }
                else
                {
                    int rocnik = -1; // zobrazia "xx"
                    int dochRocnik = -1;
                    // The student's own non-zero p_rocnik wins, otherwise the class's p_rocnik is
                    // used, and -1 means neither is known and the cell stays unset;
                    // p_rok_dochadzky follows the same rule.
                    if (dataRowView["p_rocnik"] != DBNull.Value && (int)dataRowView["p_rocnik"] != 0)
                    {
                        rocnik = (int)dataRowView["p_rocnik"];
                    }
                    else if (tr != null && !tr.Isp_rocnikNull())
                    {
                        rocnik = tr.p_rocnik;
                    }
                    if (dataRowView["p_rok_dochadzky"] != DBNull.Value && (int)dataRowView["p_rok_dochadzky"] != 0)
                    {
                        dochRocnik = (int)dataRowView["p_rok_dochadzky"];
                    }
                    else if (tr != null && !tr.Isp_rok_dochadzkyNull())
                    {
                        dochRocnik = tr.p_rok_dochadzky;
                    }
                    if (rocnik != -1)
                        e.Row.Cells["rocnik"].Value = rocnik;
                    if (dochRocnik != -1)
                        e.Row.Cells["rok_dochadzky"].Value = dochRocnik;

                    if (StlpecTrebaVyplnit(e.Row.Table, "stupen"))
                    {
                        // rocnik is passed so GetStupenString can derive a level from it when
                        // p_zus_stupen is empty; a null result leaves the cell unset.
                        string stupen = GetStupenString(m_Form, dataRowView["p_zus_stupen"], rocnik, true);
                        if (stupen != null)
                            e.Row.Cells["stupen"].Value = stupen;
                    }

                    if (StlpecTrebaVyplnit(e.Row.Table, "zus_cast"))
                    {
                        if (!MainForm.m_reg2013cached)
                        {
                            e.Row.Cells["zus_cast"].Text = AzVoVerzii2013;
                        }
                        else
                        {
                            // GetZusCastString returns an empty string rather than null for absent
                            // or unknown values, so this cell is always written here.
                            string zus_cast = GetZusCastString(m_Form, dataRowView["p_zus_stupen"], rocnik, true);
                            if (zus_cast != null)
                                e.Row.Cells["zus_cast"].Value = zus_cast;
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "rozsirene_studium"))
                    {
                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["rozsirene_studium"].Text = AzVoVerzii2012;
                        }
                        else
                        {
                            string rs = GetRozsireneStudiumString(m_Form, dataRowView["p_zus_stupen"]);
                            if (rs != null)
                                e.Row.Cells["rozsirene_studium"].Value = rs;
                        }
                    }
                }

                
                // The columns from here to the end of the try are skipped in card view.
                if (!m_Form.m_StudentKarty)
                {
                    if (StlpecTrebaVyplnit(e.Row.Table, "Vek"))
                    {
                        if (!MainForm.m_reg2013cached)
                        {
                            e.Row.Cells["Vek"].Text = AzVoVerzii2013;
                        }
                        else
                        {
                            if (dataRowView["p_datumNarodenia"] != DBNull.Value)
                            {
                                DateTime narodenie = (DateTime)dataRowView["p_datumNarodenia"];
                                DateTime teraz = DateTime.Now;
                                // Whole years of age: the year difference is reduced by one when
                                // today's month and day come before the birth month and day.
                                // Example: difference 14, today in month 3, birth in month 5 gives
                                // 13.
                                int roky = teraz.Year - narodenie.Year;
                                if (teraz.Month < narodenie.Month ||
                                    (teraz.Month == narodenie.Month && teraz.Day < narodenie.Day))
                                    roky--;
                                e.Row.Cells["Vek"].Value = roky;
                            }
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "p_zastupca_meno"))
                    {
                        if (!MainForm.m_reg2008cached)
                        {
                            e.Row.Cells["p_zastupca_meno"].Value = AzVoVerzii2008;
                        }
                        else
                        {
                            // p_zastupca picks whose data names the representative: anything other
                            // than a positive int means 1, 1 reads the p_otec_ cells, 2 the
                            // p_matka_ cells, and any other positive value leaves meno null.
                            object zastupca = dataRowView["p_zastupca"];
                            int zast = 1;
                            if (zastupca != DBNull.Value && zastupca is int && (int)zastupca > 0) 
                                zast = (int)zastupca;
                            object predmeno = DBNull.Value; 
                            object zamena = DBNull.Value;
                            string meno = null;
                            if (zast == 1)
                            {
                                meno = e.Row.Cells["p_otec_meno"].Value.ToString().Trim() + " " + e.Row.Cells["p_otec_priezvisko"].Value.ToString().Trim();
                                predmeno = e.Row.Cells["p_otec_titul_pred"].Value;
                                zamena = e.Row.Cells["p_otec_titul_po"].Value;
                            }
                            else if (zast == 2)
                            {
                                meno = e.Row.Cells["p_matka_meno"].Value.ToString() + " " + e.Row.Cells["p_matka_priezvisko"].Value.ToString();
                                predmeno = e.Row.Cells["p_matka_titul_pred"].Value;
                                zamena = e.Row.Cells["p_matka_titul_po"].Value;
                            }
                            // Title IDs are resolved through Titul; the title before the name goes
                            // in front with a space, e.g. "T1" and "A B" give "T1 A B", and the
                            // title after the name is appended directly.
                            if (predmeno != null && predmeno != DBNull.Value)
                            {
                                MainDataSet.TitulRow titul = m_Form.GetDataSet().Titul.FindByTitulID((int)predmeno);
                                if (titul != null && !titul.Isp_skratkaNull())
                                    meno = (titul.p_skratka.Trim() + " " + meno).Trim();
                            }
                            if (zamena != null && zamena != DBNull.Value)
                            {
                                MainDataSet.TitulRow titul = m_Form.GetDataSet().Titul.FindByTitulID((int)zamena);
                                if (titul != null && !titul.Isp_skratkaNull())
                                    meno = (meno + titul.p_skratka.Trim()).Trim();
                            }
                            e.Row.Cells["p_zastupca_meno"].Value = meno;
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "p_zastupca_adresa"))
                    {
                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["p_zastupca_adresa"].Value = AzVoVerzii2012;
                        }
                        else
                        {
                            // Same choice of parent as for the name, defaulting to 1 when
                            // p_zastupca is not a positive int.
                            object zastupca = dataRowView["p_zastupca"];
                            int zast = 1;
                            if (zastupca != DBNull.Value && zastupca is int && (int)zastupca > 0) 
                                zast = (int)zastupca;
                            string ulica = "";
                            string psc = "";
                            string mesto = "";
                            if (zast == 1)
                            {
                                ulica = e.Row.Cells["p_otec_domov_ulica"].Value.ToString().Trim();
                                psc = e.Row.Cells["p_otec_domov_psc"].Value.ToString().Trim();
                                mesto = e.Row.Cells["p_otec_domov_mesto"].Value.ToString().Trim();
                            }
                            else if (zast == 2)
                            {
                                ulica = e.Row.Cells["p_matka_domov_ulica"].Value.ToString().Trim();
                                psc = e.Row.Cells["p_matka_domov_psc"].Value.ToString().Trim();
                                mesto = e.Row.Cells["p_matka_domov_mesto"].Value.ToString().Trim();
                            }
                            // Address layout: street, then ", ", then postcode and city joined by
                            // a space. Example: "U", "P", "M" give "U, P M"; an empty street gives
                            // "P M"; empty postcode and city give "U".
                            string adresa = ulica;
                            if (psc != "") mesto = (psc + " " + mesto).Trim();
                            if (adresa == "")
                                adresa = mesto;
                            else if (mesto != "")
                                adresa = (adresa + ", " + mesto).Trim();
                            e.Row.Cells["p_zastupca_adresa"].Value = adresa;
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "TypProspechu1") ||
                        StlpecTrebaVyplnit(e.Row.Table, "TypProspechu2"))
                    {
                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["TypProspechu1"].Value = AzVoVerzii2012;
                            e.Row.Cells["TypProspechu2"].Value = AzVoVerzii2012;
                        }
                        else
                        {
                            // Both prospech types come from one TypProspechuZiakRok loaded for the
                            // student, copy and year, with the class row passed in.
                            TypProspechuZiakRok zoz = TypProspechuZiakRok.NacitajPreZiaka(m_Form, studentID, kopia, yearID, tr);
                            if (zoz != null)
                            {
                                for (int i = 1; i <= 2; i++)
                                {
                                    // Types 1 and 2 are looked up in turn; an unknown type leaves
                                    // its cell unset.
                                    TypProspechu typpr = TypProspechu.Najdi(zoz.GetTypProspechu(i));
                                    if (typpr != null)
                                        e.Row.Cells["TypProspechu" + i].Value = typpr.Name;
                                }
                            }
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "p_domov_posta"))
                    {
                        if (!MainForm.m_reg2013cached)
                        {
                            e.Row.Cells["p_domov_posta"].Value = AzVoVerzii2013;
                        }
                        else
                        {
                            // The post office name is looked up from the home postcode text; no
                            // match leaves the cell unset.
                            PostaPosta posta = PostaPosta.NajdiPodlaPSC(dataRowView["p_domov_psc"].ToString());
                            if (posta != null)
                                e.Row.Cells["p_domov_posta"].Value = posta.Nazov;
                        }
                    }
                    // School district columns: a school stored in StudentExtra is compared with
                    // one computed from the home address and rocnik.
                    if (StlpecTrebaVyplnit(e.Row.Table, "RajonSkola") ||
                        StlpecTrebaVyplnit(e.Row.Table, "RajonSkolaMesto") ||
                        StlpecTrebaVyplnit(e.Row.Table, "RajonSkolaCast") ||
                        StlpecTrebaVyplnit(e.Row.Table, "RajonSkolaObvod")) 
                    {
                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["RajonSkola"].Value = AzVoVerzii2012;
                            e.Row.Cells["RajonSkolaMesto"].Value = AzVoVerzii2012;
                            e.Row.Cells["RajonSkolaCast"].Value = AzVoVerzii2012;
                            e.Row.Cells["RajonSkolaObvod"].Value = AzVoVerzii2012;
                        }
                        else
                        {
                            RajonSkoly rskoly = null;

                            // stex is loaded at most once per row, and nemamStudentExtra remembers
                            // a failed lookup so later columns do not search again.
                            if (stex == null && !nemamStudentExtra)
                            {
                                stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                                if (stex == null) nemamStudentExtra = true;
                            }
                            if (stex != null)
                            {
                                // An empty p_spadova_skola or an unknown school leaves rskoly
                                // null, so the computed district is used.
                                string rs = stex["p_spadova_skola"].ToString();
                                if (rs != "")
                                {
                                    RajonSkola skola = RajonSkola.NajdiSkolu(rs);
                                    if (skola != null)
                                    {
                                        rskoly = new RajonSkoly(skola);
                                    }
                                }
                            }


                            // The computed district uses the home okres name, city, street and the
                            // rocnik cell as written earlier in this method, or 0 when that cell
                            // is null or DBNull.
                            string najdiOkres = null;
                            object o = e.Row.Cells["p_domov_okres"].Value;
                            if (o != null &&
                                o != DBNull.Value &&
                                o is int)
                            {
                                MainDataSet.OkresRow or = m_Form.GetDataSet().Okres.FindByOkresID((int)o);
                                if (or != null)
                                    najdiOkres = or["p_nazov"].ToString();
                            }
                            string najdiMesto = (e.Row.Cells["p_domov_mesto"].Value).ToString();
                            string najdiUlicu = (e.Row.Cells["p_domov_ulica"].Value).ToString();
                            int najdiRocnik = 0;
                            if (e.Row.Cells["rocnik"].Value != null && e.Row.Cells["rocnik"].Value != DBNull.Value)
                                najdiRocnik = (int)e.Row.Cells["rocnik"].Value;
                            RajonSkoly rajonSkoly = Rajony.Najdi(najdiOkres, najdiMesto, najdiUlicu, najdiRocnik);

                            // The stored school takes precedence; when both exist and Equals
                            // reports a difference the RajonSkola cell gets the notice style while
                            // still showing the stored school.
                            if (rskoly == null)
                            {
                                rskoly = rajonSkoly;
                            }
                            else if (!rskoly.Equals(rajonSkoly))
                            {
                                e.Row.Cells["RajonSkola"].FormatStyle = GetCellNoticeFormatStyle();
                            }

                            if (rskoly != null)
                            {
                                e.Row.Cells["RajonSkola"].Value = rskoly.SkolaAleboSkoly;
                                string mesto = rskoly.Mesto;
                                if (mesto != null)
                                    e.Row.Cells["RajonSkolaMesto"].Value = mesto;
                                string cast = rskoly.Cast;
                                if (cast != null)
                                    e.Row.Cells["RajonSkolaCast"].Value = cast;
                                int obvod = rskoly.Obvod;
                                // Obvod is written only when positive, so 0 leaves the cell empty.
                                if (rskoly.Obvod > 0)
                                    e.Row.Cells["RajonSkolaObvod"].Value = obvod.ToString();
                            }
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "CestovneDenne") ||
                        StlpecTrebaVyplnit(e.Row.Table, "CestovneMesacne") ||
                        StlpecTrebaVyplnit(e.Row.Table, "SposobDopravy")
                        )
                    {
                        if (!MainForm.m_reg2013cached)
                        {
                            e.Row.Cells["CestovneDenne"].Value = AzVoVerzii2013;
                            e.Row.Cells["CestovneMesacne"].Value = AzVoVerzii2013;
                            e.Row.Cells["SposobDopravy"].Value = AzVoVerzii2013;
                        }
                        else
                        {
                            // StudentGlobal is looked up at most once per row, as with
                            // StudentExtra.
                            if (stgl == null && !nemamStudentGlobal)
                            {
                                stgl = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentID, kopia);
                                if (stgl == null) nemamStudentGlobal = true;
                            }
                            if (stgl != null)
                            {
                                // p_cestovne holds the intervals in the form AgendaIntervaly
                                // parses; the interval GetPravePrerusene returns for now supplies
                                // price and transport type, and none leaves all three cells unset.
                                AgendaIntervaly<AgendaIntervalCestovnyListok> ai = new AgendaIntervaly<AgendaIntervalCestovnyListok>(stgl["p_cestovne"].ToString());
                                AgendaInterval<AgendaIntervalCestovnyListok> ai2 = ai.GetPravePrerusene(DateTime.Now);
                                if (ai2 != null)
                                {
                                    e.Row.Cells["CestovneDenne"].Value = ai2.Data.Cena;
                                    // Monthly figure is the daily price times 19.0, e.g. 1.5 gives
                                    // 28.5.
                                    e.Row.Cells["CestovneMesacne"].Value = ai2.Data.Cena * 19.0;
                                    e.Row.Cells["SposobDopravy"].Value = m_Form.m_DataDef.GetSposobDopravyString(ai2.Data.SposobDopravy);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            // Runs only when StudentID was read and outside card view.
            if (studentID > 0 && !m_Form.m_StudentKarty)
            {
                GridEXTable table = e.Row.Table;
                if (StlpecTrebaVyplnit(table, "pocet_tried"))
                {
                    if (MainForm.m_reg2011cached)
                    {
                        // pocet_tried is the number of Student rows sharing this StudentID and
                        // YearID; none leaves the cell unset.
                        MainDataSet.StudentRow[] srs = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("StudentID=" + studentID + " and YearID=" + yearID);
                        if (srs != null && srs.Length > 0)
                        {
                            e.Row.Cells["pocet_tried"].Value = srs.Length;
                        }
                    }
                    else
                    {
                        e.Row.Cells["pocet_tried"].Value = AzVoVerzii2011;
                    }
                }
                if (StlpecTrebaVyplnit(table, "PrimackyDetail"))
                {
                    if (MainForm.m_reg2012cached)
                    {
                        // Lists "exam name: result" for each Primacky row of the student whose
                        // exam exists and whose result is set, joined by ", "; a result ID not
                        // found shows "-".
                        MainDataSet.PrimackyRow[] srs = (MainDataSet.PrimackyRow[])m_Form.GetDataSet().Primacky.Select("StudentID=" + studentID);
                        string txt = "";
                        if (srs != null && srs.Length > 0)
                        {
                            System.Text.StringBuilder builder = new System.Text.StringBuilder();
                            foreach (MainDataSet.PrimackyRow sr in srs)
                            {
                                MainDataSet.PrimacieSkuskyRow zazr = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(sr.PrimacieSkuskyID);
                                if (zazr != null && !sr.Isp_VysledokNull())
                                {
                                    if (builder.Length > 0) builder.Append(", ");
                                    builder.Append(zazr["p_Nazov"].ToString());
                                    builder.Append(": ");
                                    MainDataSet.PrimackyVysledokRow vyzr = m_Form.GetDataSet().PrimackyVysledok.FindByVysledokID(sr.p_Vysledok);
                                    if (vyzr == null)
                                        builder.Append("-");
                                    else
                                        builder.Append(vyzr["Vysledok"].ToString());
                                }
                            }
                            txt = builder.ToString();
                        }
                        e.Row.Cells["PrimackyDetail"].Value = txt;
                    }
                    else
                    {
                        e.Row.Cells["PrimackyDetail"].Value = AzVoVerzii2012;
                    }
                }
                if (StlpecTrebaVyplnit(table, "skd"))
                {
                    if (MainForm.m_reg2011cached)
                    {
                        // Among KruzokStudent rows of this student and year with p_platba 0, the
                        // first whose Kruzok has p_je_skd above 0 gives "Áno"; if none does the
                        // cell shows "Nie".
                        MainDataSet.KruzokStudentRow[] srs = (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select("StudentID=" + studentID + " and YearID=" + yearID + " and p_platba=0");
                        bool nasiel = false;
                        foreach (MainDataSet.KruzokStudentRow sr in srs)
                        {
                            MainDataSet.KruzokRow kr = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(sr.KruzokID, sr.YearID);
                            if (kr != null && !kr.Isp_je_skdNull() && kr.p_je_skd > 0)
                            {
                                nasiel = true;
                                break;
                            }
                        }
                        e.Row.Cells["skd"].Value = nasiel ? "Áno" : "Nie";
                    }
                    else
                    {
                        e.Row.Cells["skd"].Value = AzVoVerzii2011;
                    }
                }
                if (StlpecTrebaVyplnit(table, "VseobecnyLekar"))
                {
                    if (MainForm.m_reg2011cached)
                    {
                        // The StudentProperty row stores a Firma ID as text; StrToInt converts it
                        // and the firm's trimmed name is shown, while an unknown firm leaves the
                        // cell unset.
                        MainDataSet.StudentPropertyRow pr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, "VseobecnyLekar", studentID, yearID);
                        if (pr != null && !pr.IsdataNull())
                        {
                            MainDataSet.FirmaRow zaz = m_Form.GetDataSet().Firma.FindByFirmaID(Tools.StrToInt(pr.data));
                            if (zaz != null)
                                e.Row.Cells["VseobecnyLekar"].Value = zaz["p_nazov"].ToString().Trim();
                        }
                    }
                    else
                    {
                        e.Row.Cells["VseobecnyLekar"].Value = AzVoVerzii2011;
                    }
                }
                if (StlpecTrebaVyplnit(table, "TriednyUcitel"))
                {
                    if (MainForm.m_reg2011cached)
                    {
                        // The class teacher comes from the class row's UcitelID_triedy, so a
                        // student without a class row gets no value.
                        if (tr != null && !tr.IsUcitelID_triedyNull())
                        {
                            MainDataSet.UcitelRow urs = m_Form.GetDataSet().Ucitel.FindByUcitelID(tr.UcitelID_triedy);
                            if (urs != null)
                                e.Row.Cells["TriednyUcitel"].Value = m_Form.m_DataFormat.GetUcitelNameTitulyFull(urs);
                        }
                    }
                    else
                    {
                        e.Row.Cells["TriednyUcitel"].Value = AzVoVerzii2011;
                    }
                }
                if (StlpecTrebaVyplnit(e.Row.Table, "p_domov_kraj"))
                {
                    if (!MainForm.m_reg2012cached)
                    {
                        e.Row.Cells["p_domov_kraj"].Value = AzVoVerzii2012;
                    }
                    else
                    {
                        // p_domov_okres must hold an int; the kraj name is reached through the
                        // okres row's KrajID.
                        if (e.Row.Cells["p_domov_okres"].Value != null && e.Row.Cells["p_domov_okres"].Value is int)
                        {
                            MainDataSet.OkresRow okr = m_Form.GetDataSet().Okres.FindByOkresID((int)e.Row.Cells["p_domov_okres"].Value);
                            if (okr != null && !okr.IsKrajIDNull())
                            {
                                MainDataSet.KrajRow krr = m_Form.GetDataSet().Kraj.FindByKrajID(okr.KrajID);
                                if (krr != null)
                                    e.Row.Cells["p_domov_kraj"].Value = krr["p_nazov"].ToString();
                            }
                        }
                    }
                }
                #region Kopia
                try
                {
                    // Kopia is written only when positive.
                    if (StlpecTrebaVyplnit(e.Row.Table, "Kopia") && kopia > 0)
                    {
                        GridEXCell cell = e.Row.Cells["Kopia"];
                        if (cell != null)
                            cell.Value = kopia;
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                }
                #endregion
                #region iccke z StudentExtra
                try
                {
                    // Copies each grid-visible StudentExtra column that this table shows straight
                    // from the student's StudentExtra row for the current year.
                    TableColumnDef zozn = DataDef.GetTableColumnDef("StudentExtra");
                    int cc = zozn.Count;
                    for (int i = 0; i < cc; i++)
                    {
                        ColumnDef col = zozn.Get(i);
                        // The listed columns are left to the dedicated blocks below instead of
                        // being copied raw.
                        if (col.StlpecGrid && col.Stlpec != "Kopia" && col.Stlpec != "p_forma" &&
                            col.Stlpec != "p_prerusenie_spolu" && col.Stlpec != "p_prerusenie_od" && col.Stlpec != "p_prerusenie_do" &&
                            col.Stlpec != "p_cudzi_jazyk1" && col.Stlpec != "p_cudzi_jazyk2" && col.Stlpec != "p_etika_nabozenstvo" &&
                            col.Stlpec != "p_nabozenstvo_typ" && col.Stlpec != "p_integrovany" &&
                            col.Stlpec != "p_hmotna_nudza" && col.Stlpec != "p_social_nevyhod" &&
                            col.Stlpec != "p_vyrobna_skupina")
                        {
                            string zaz = col.Stlpec;
                            {
                                if (dummyFiltre != null && !dummyFiltre.ContainsKey(zaz)) continue; // zaskupene, nevypocitane hodnoty netreba
                            }
                            if (StlpecTrebaVyplnit(table, zaz))
                            {
                                if (stex == null)
                                    stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                                // A missing StudentExtra row ends the loop, so no further column
                                // is copied, and the flag keeps the later blocks from searching
                                // again.
                                if (stex == null)
                                {
                                    nemamStudentExtra = true;
                                    break;
                                }
                                else
                                {
                                    table.Columns[zaz].BoundMode = ColumnBoundMode.Unbound;
                                    object value = stex[zaz];
                                    // p_druh_postihnutia is stored as text that DruhPostihnutia
                                    // converts to its display form; empty or non-string values are
                                    // copied unchanged.
                                    if (col.Stlpec == "p_druh_postihnutia")
                                    {
                                        if (value != null && value is string && (string)value != "")
                                            value = new DruhPostihnutia((string)value).ToString();
                                    }
                                    e.Row.Cells[zaz].Value = value;
                                }
                            }
                        }
                    }

                    // These three columns become yes/no texts.
                    foreach (string zazn in new string[] { "p_integrovany", "p_hmotna_nudza", "p_social_nevyhod" })
                    {
                        if (dummyFiltre != null && !dummyFiltre.ContainsKey(zazn)) continue; // zaskupene, nevypocitane hodnoty netreba
                        if (StlpecTrebaVyplnit(e.Row.Table, zazn))
                        {
                            if (!MainForm.m_reg2012cached)
                            {
                                e.Row.Cells[zazn].Value = AzVoVerzii2012;
                            }
                            else
                            {
                                if (stex == null && !nemamStudentExtra)
                                {
                                    stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                                    if (stex == null) nemamStudentExtra = true;
                                }
                                string zaznamStrN = stex == null ? "" : stex[zazn].ToString();
                                // An empty value, "0" or a missing StudentExtra row gives "Nie";
                                // any other value, e.g. "1", gives "Áno".
                                e.Row.Cells[zazn].Value = zaznamStrN == "" || zaznamStrN == "0" ? "Nie" : "Áno";
                            }
                        }
                    }



                    if (StlpecTrebaVyplnit(e.Row.Table, "p_forma"))
                    {
                        if (!MainForm.m_reg2009cached)
                        {
                            e.Row.Cells["p_forma"].Value = AzVoVerzii2009;
                        }
                        else
                        {
                            if (stex == null && !nemamStudentExtra)
                            {
                                stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                                if (stex == null) nemamStudentExtra = true;
                            }
                            // The StudentExtra p_forma wins; when it is empty or there is no
                            // StudentExtra row, the class's Forma is used.
                            string zaz = stex != null ? stex["p_forma"].ToString() : "";
                            if (zaz == "" && tr != null)
                                zaz = tr["Forma"].ToString();
                            e.Row.Cells["p_forma"].Value = zaz;
                        }
                    }

                    if (StlpecTrebaVyplnit(e.Row.Table, "p_vyrobna_skupina"))
                    {
                        if (stex == null && !nemamStudentExtra)
                        {
                            stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                            if (stex == null) nemamStudentExtra = true;
                        }
                        // The Firma table is loaded before the name is built, and a missing
                        // StudentExtra row builds the VyrobnaSkupina from an empty string.
                        m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Firma");
                        VyrobnaSkupina vyrobnaSkupina =
                            new VyrobnaSkupina(stex != null ? stex["p_vyrobna_skupina"].ToString() : "");
                        e.Row.Cells["p_vyrobna_skupina"].Value = vyrobnaSkupina.GetNazov(m_Form);
                    }

                    // Current interruption of study: reason, start and end, taken from intervals
                    // built from both StudentExtra and StudentGlobal.
                    if (StlpecTrebaVyplnit(e.Row.Table, "p_prerusenie_spolu") ||
                        StlpecTrebaVyplnit(e.Row.Table, "p_prerusenie_od") ||
                        StlpecTrebaVyplnit(e.Row.Table, "p_prerusenie_do"))
                    {
                        if (!MainForm.m_reg2009cached)
                        {
                            e.Row.Cells["p_prerusenie_spolu"].Value = AzVoVerzii2009;
                            e.Row.Cells["p_prerusenie_od"].Value = AzVoVerzii2013;
                            e.Row.Cells["p_prerusenie_do"].Value = AzVoVerzii2013;
                        }
                        else
                        {
                            if (stex == null && !nemamStudentExtra)
                            {
                                stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                                if (stex == null) nemamStudentExtra = true;
                            }
                            if (stgl == null && !nemamStudentGlobal)
                            {
                                stgl = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentID, kopia);
                                if (stgl == null) nemamStudentGlobal = true;
                            }
                            string prer = "";
                            AgendaIntervaly<AgendaIntervalPrerusenieStudia> ai = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init(stex, stgl);
                            AgendaInterval<AgendaIntervalPrerusenieStudia> ai2 = ai.GetPravePrerusene(DateTime.Now);
                            if (ai2 != null)
                            {
                                prer = ai2.Data.Dovod;
                                // An interval in force with no reason text shows "áno"; with no
                                // interval in force p_prerusenie_spolu is written as an empty
                                // string.
                                if (prer == "") prer = "áno";
                            }
                            e.Row.Cells["p_prerusenie_spolu"].Value = prer;
                            if (!MainForm.m_reg2013cached)
                            {
                                e.Row.Cells["p_prerusenie_od"].Value = AzVoVerzii2013;
                                e.Row.Cells["p_prerusenie_do"].Value = AzVoVerzii2013;
                            }
                            else
                            {
                                if (ai2 != null)
                                {
                                    e.Row.Cells["p_prerusenie_od"].Value = DataProp.GetDatumPropertyValue(ai2.Od, "datum");
                                    // The end date is shown 12 hours earlier, so an end stored at
                                    // midnight displays as the previous day.
                                    e.Row.Cells["p_prerusenie_do"].Value = DataProp.GetDatumPropertyValue(ai2.Do.AddHours(-12.0), "datum");
                                }
                            }
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "Surodenci"))
                    {
                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["Surodenci"].Value = AzVoVerzii2012;
                        }
                        else
                        {
                            if (stgl == null && !nemamStudentGlobal)
                            {
                                stgl = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentID, kopia);
                                if (stgl == null) nemamStudentGlobal = true;
                            }
                            if (stgl != null && !stgl.Isp_surodenciNull())
                            {
                                // p_surodenci is formatted through SurodenciSkupina; a null value
                                // leaves the cell unset.
                                SurodenciSkupina sk = new SurodenciSkupina(stgl.p_surodenci);
                                e.Row.Cells["Surodenci"].Value = sk.FormatString(m_Form);
                            }
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "Skupiny"))
                    {
                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["Skupiny"].Value = AzVoVerzii2012;
                        }
                        else
                        {
                            m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Skupina");
                            m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("SkupinaStudent");
                            System.Text.StringBuilder builder = new System.Text.StringBuilder();
                            // The filter has no YearID, so groups from every year are listed;
                            // deleted rows and groups that are unknown or have no name are
                            // skipped.
                            MainDataSet.SkupinaStudentRow[] srs = (MainDataSet.SkupinaStudentRow[])m_Form.GetDataSet().SkupinaStudent.Select("StudentID=" + studentID);
                            if (srs != null && srs.Length > 0)
                            {
                                foreach (MainDataSet.SkupinaStudentRow sr in srs)
                                {
                                    if (sr.RowState != System.Data.DataRowState.Deleted)
                                    {
                                        MainDataSet.SkupinaRow skr = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(sr.SkupinaID, sr.YearID);
                                        if (skr != null && !skr.IsMenoNull())
                                        {
                                            if (builder.Length > 0) builder.Append(", ");
                                            builder.Append(skr.Meno);
                                        }
                                    }
                                }
                            }
                            e.Row.Cells["Skupiny"].Value = builder.ToString();
                        }
                    }
                    // STLPCE EXTRA
                    if (tr != null)
                    {
                        // One TriedaPredmet built from the student row is shared by both language
                        // columns and the ethics column; this block runs only when the class row
                        // is known.
                        TriedaPredmet triedaPredmet = null;
                        for (int i = 1; i <= 2; i++)
                        {
                            string zaz = "p_cudzi_jazyk" + i;
                            if (dummyFiltre != null && !dummyFiltre.ContainsKey(zaz)) continue; // zaskupene, nevypocitane hodnoty netreba
                            if (StlpecTrebaVyplnit(e.Row.Table, zaz))
                            {
                                if (!MainForm.m_reg2009cached)
                                {
                                    e.Row.Cells[zaz].Value = AzVoVerzii2009;
                                }
                                else
                                {
                                    if (triedaPredmet == null)
                                        triedaPredmet = TriedaPredmet.InitFromStudent(m_Form, (System.Data.DataRowView)e.Row.DataRow, true);
                                    if (triedaPredmet != null)
                                    {
                                        xTrPr cudziJazyk = triedaPredmet.GetCudziJazyk(i);
                                        if (cudziJazyk != null)
                                        {
                                            e.Row.Cells[zaz].Value = cudziJazyk.Skratka;
                                        }
                                    }
                                }
                            }
                        }
                        if (StlpecTrebaVyplnit(e.Row.Table, "p_etika_nabozenstvo"))
                        {
                            if (triedaPredmet == null)
                                triedaPredmet = TriedaPredmet.InitFromStudent(m_Form, (System.Data.DataRowView)e.Row.DataRow, true);
                            if (triedaPredmet != null)
                            {
                                xTrPr i1 = triedaPredmet.GetEtikaCiNabozenstvo(1);
                                xTrPr i2 = triedaPredmet.GetEtikaCiNabozenstvo(2);
                                // The ethics/religion cell is written only when
                                // GetEtikaCiNabozenstvo returns an entry for slot 1 and none for
                                // slot 2.
                                if (i1 != null && i2 == null)
                                {
                                    e.Row.Cells["p_etika_nabozenstvo"].Value = i1.Skratka;
                                }
                            }
                        }
                    }
                    if (StlpecTrebaVyplnit(e.Row.Table, "p_nabozenstvo_typ"))
                    {
                        if (stex == null && !nemamStudentExtra)
                        {
                            stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
                            if (stex == null) nemamStudentExtra = true;
                        }
                        if (stex != null && !stex.Isp_nabozenstvo_typNull())
                        {
                            // The religion type is looked up from p_nabozenstvo_typ and its
                            // NazovVychova is shown.
                            Nabozenstvo nabtyp = Nabozenstvo.Najdi(stex.p_nabozenstvo_typ);
                            e.Row.Cells["p_nabozenstvo_typ"].Value = nabtyp.NazovVychova;
                        }
                    }
                }
                catch { }
                #endregion

                // STLPCE GLOBALNE
                #region iccke zo StudentGlobal
                try
                {
                    // Same copy for StudentGlobal columns, apart from Kopia, with the shared lazy
                    // lookup of the StudentGlobal row.
                    TableColumnDef zozn = DataDef.GetTableColumnDef("StudentGlobal");
                    int cc = zozn.Count;
                    for (int i = 0; i < cc; i++)
                    {
                        ColumnDef col = zozn.Get(i);
                        if (col.StlpecGrid && col.Stlpec != "Kopia")
                        {
                            string zaz = col.Stlpec;
                            {
                                if (dummyFiltre != null && !dummyFiltre.ContainsKey(zaz)) continue; // zaskupene, nevypocitane hodnoty netreba
                            }
                            if (StlpecTrebaVyplnit(table, zaz))
                            {
                                if (stgl == null && !nemamStudentGlobal)
                                {
                                    stgl = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentID, kopia);
                                    if (stgl == null) nemamStudentGlobal = true;
                                }
                                // Without a StudentGlobal row the loop ends, so no StudentGlobal
                                // column is filled.
                                if (stgl == null)
                                {
                                    break;
                                }
                                else
                                {
                                    table.Columns[zaz].BoundMode = ColumnBoundMode.Unbound;
                                    e.Row.Cells[zaz].Value = stgl[zaz];
                                }
                            }
                        }
                    }
                    // The odbor columns are filled from the row's own OdborID, with the text
                    // column included.
                    LoadingRowKompletOdbor(e, e.Row.Cells["OdborID"].Value, true);
                }
                catch { }
                #endregion
            }

            #region Filtrovanie zapnute filterom "Žiak"
            // Sets p_filtered from the type combo and the Student filter dialog; runs even in card
            // view.
            if (studentID > 0)
            {
                try
                {
                    bool ajZiacEvidovany = false;
                    bool ajPlatiUplny = true;
                    // Choosing "Maturanti" in the type combo admits only students whose Maturita
                    // row has the current YearID.
                    if (m_Form.MC != null && m_Form.MC.comboTypZiaka != null && m_Form.MC.comboTypZiaka.Visible)
                    {
                        string txt = (string)m_Form.MC.comboTypZiaka.SelectedItem;
                        if (txt == "Maturanti")
                        {
                            ajZiacEvidovany = true;
                            MainDataSet.MaturitaRow mr = m_Form.m_DataManag.FindMaturitaRow(studentID);
                            bool ajMaturoval = mr != null && !mr.IsYearIDNull() && mr.YearID == m_Form.m_CurrentYear;
                            ajPlatiUplny &= ajMaturoval;
                        }
                    }
                    // An active Student filter further restricts the result; both conditions must
                    // hold for 1.
                    frmFilter.filterPodmienky f = frmFilter.GetFilterPodmienky("Student");
                    if (f != null && f.Aktivne)
                    {
                        ajPlatiUplny &= frmFilter.isRowFiltered(m_Form, e.Row);
                        ajZiacEvidovany = true;
                    }
                    // p_filtered is written only when at least one of the two filters applies;
                    // otherwise it keeps its current value.
                    if (ajZiacEvidovany)
                        e.Row.Cells["p_filtered"].Value = ajPlatiUplny ? 1 : 0;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
            #endregion
        }

        /// <summary>
        /// A non-zero p_zus_stupen maps to a short or long level text; otherwise the level is
        /// derived from rocnik for two school types, and null means no level, which callers use to
        /// leave the cell unset.
        /// </summary>
        public static string GetStupenString(MainForm m_Form, object p_zus_stupen, int rocnik, bool skratka)
        {
            string result = null;
            if (p_zus_stupen != null && p_zus_stupen != DBNull.Value && (int)p_zus_stupen != 0)
            {
                Const.ZUS_STUPEN stupen = (Const.ZUS_STUPEN)((int)p_zus_stupen);
                switch (stupen)
                {
                    case Const.ZUS_STUPEN.PRIPRAVNE:
                        result = skratka ? "PŠ" : "Prípravné štúdium";
                        break;
                    case Const.ZUS_STUPEN.SPD:
                        result = skratka ? "ŠPD" : "Štúdium pre dospelých";
                        break;
                    case Const.ZUS_STUPEN.SKRATENE:
                        result = skratka ? "SKR" : "Skrátené štúdium";
                        break;
                    case Const.ZUS_STUPEN.I_ZAKLADNE_2008:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_2008:
                    case Const.ZUS_STUPEN.I_ZAKLADNE_1_2009:
                    case Const.ZUS_STUPEN.I_ZAKLADNE_2_2009:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_1_2009:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_2_2009:
                        result = skratka ? "I." : "I. stupeň";
                        break;
                    case Const.ZUS_STUPEN.PRIPRAVNE_II:
                        result = skratka ? "PŠ2" : "Prípravné štúdium II.";
                        break;
                    case Const.ZUS_STUPEN.II_ZAKLADNE:
                    case Const.ZUS_STUPEN.II_ROZSIRENE:
                        result = skratka ? "II." : "II. stupeň";
                        break;
                }
            }
            else
            {
                // rocnik -1 means unknown and returns null.
                if (rocnik != -1)
                {
                    string typSkoly = m_Form.m_DataManag.GetSchoolType();
                    // Fallback applies only when GetSchoolType returns "1" or "6": rocnik 1 to 4
                    // give "I.", higher values "II.", and 0 gives null. Example: rocnik 6 with
                    // skratka true returns "II.".
                    if (typSkoly == "1" || typSkoly == "6")
                    {
                        if (rocnik != 0)
                        {
                            if (rocnik <= 4)
                                result = skratka ? "I." : "I. stupeň";
                            else
                                result = skratka ? "II." : "II. stupeň";
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only the four split values give a part number ("1." or "2." in short form); every other
        /// or absent value returns an empty string rather than null.
        /// </summary>
        public static string GetZusCastString(MainForm m_Form, object p_zus_stupen, int rocnik, bool skratka)
        {
            string result = "";
            if (p_zus_stupen != null && p_zus_stupen != DBNull.Value && (int)p_zus_stupen != 0)
            {
                Const.ZUS_STUPEN stupen = (Const.ZUS_STUPEN)((int)p_zus_stupen);
                switch (stupen)
                {
                    case Const.ZUS_STUPEN.I_ZAKLADNE_2008:
                    case Const.ZUS_STUPEN.II_ZAKLADNE:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_2008:
                    case Const.ZUS_STUPEN.II_ROZSIRENE:
                    case Const.ZUS_STUPEN.PRIPRAVNE:
                    case Const.ZUS_STUPEN.SPD:
                    case Const.ZUS_STUPEN.SKRATENE:
                    case Const.ZUS_STUPEN.PRIPRAVNE_II:
                        result = "";
                        break;

                    case Const.ZUS_STUPEN.I_ZAKLADNE_1_2009:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_1_2009:
                        result = skratka ? "1." : "1. časť";
                        break;
                    case Const.ZUS_STUPEN.I_ZAKLADNE_2_2009:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_2_2009:
                        result = skratka ? "2." : "2. časť";
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// "Áno" for the ROZSIRENE values, "Nie" for the other listed ones and an empty string for
        /// absent or unlisted values.
        /// </summary>
        public static string GetRozsireneStudiumString(MainForm m_Form, object p_zus_stupen)
        {
            if (p_zus_stupen != null && p_zus_stupen != DBNull.Value && (int)p_zus_stupen != 0)
            {
                Const.ZUS_STUPEN stupen = (Const.ZUS_STUPEN)((int)p_zus_stupen);
                switch (stupen)
                {
                    case Const.ZUS_STUPEN.I_ZAKLADNE_2008:
                    case Const.ZUS_STUPEN.II_ZAKLADNE:
                    case Const.ZUS_STUPEN.PRIPRAVNE:
                    case Const.ZUS_STUPEN.SPD:
                    case Const.ZUS_STUPEN.I_ZAKLADNE_1_2009:
                    case Const.ZUS_STUPEN.I_ZAKLADNE_2_2009:
                    case Const.ZUS_STUPEN.SKRATENE:
                    case Const.ZUS_STUPEN.PRIPRAVNE_II:
                        return "Nie";

                    case Const.ZUS_STUPEN.I_ROZSIRENE_2008:
                    case Const.ZUS_STUPEN.II_ROZSIRENE:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_1_2009:
                    case Const.ZUS_STUPEN.I_ROZSIRENE_2_2009:
                        return "Áno";
                }
            }
            return "";
        }

        /// <summary>
        /// Fills KompletOdbor, KompletOdborText and OdborDoplnok from the Odbor row with the given
        /// ID; ajText false leaves KompletOdborText untouched.
        /// </summary>
        private void LoadingRowKompletOdbor(RowLoadEventArgs e, object OdborIDobj, bool ajText)
        {
            GridEXTable table = e.Row.Table;
            string col1 = "KompletOdbor";
            string col2 = "KompletOdborText";
            string col3 = "OdborDoplnok";
            // Nothing is looked up when none of the three columns would be shown; KompletOdborText
            // counts only when ajText is true.
            if (!StlpecTrebaVyplnit(table, col1) && 
                !(ajText && StlpecTrebaVyplnit(table, col2)) &&
                !StlpecTrebaVyplnit(table, col3))
                return;

            if (OdborIDobj != null && OdborIDobj != DBNull.Value)
            {
                int value = (int)OdborIDobj;
                MainDataSet.OdborRow sr = m_Form.GetDataSet().Odbor.FindByOdborID(value);
                if (sr != null)
                {
                    // Kod and p_zameranie_kod joined by a space and trimmed, so an empty zameranie
                    // leaves just the Kod.
                    e.Row.Cells[col1].Value = (sr["Kod"] + " " + sr["p_zameranie_kod"]).Trim();
                    if (ajText)
                        e.Row.Cells[col2].Value = MainForm.m_reg2008cached ? m_Form.m_DataFormat.GetOdborZameranieString(sr) : AzVoVerzii2008;
                    // OdborDoplnok and KompletOdborText are written even when not shown, since the
                    // early return above tests only whether any of the three columns is needed.
                    e.Row.Cells[col3].Value = MainForm.m_reg2013cached ? sr["p_doplnkova_identifikacia"].ToString() : AzVoVerzii2013;
                }
            }
        }

        /// <summary>
        /// Fills TriedaMeno for a class ID and year and returns the class row through tr, or null.
        /// In combo mode only Text is set; otherwise Value holds the sort key and Text the name.
        /// </summary>
        private void LoadingRowTriedaStudent(RowLoadEventArgs e, object TriedaID, int YearID, bool ajTriedaID, out MainDataSet.TriedaRow tr, bool ibaComboLoadingRow)
        {
            tr = null;
            try
            {
                // No class gives empty Value and Text; an ID with no class row in the non-print
                // dataset shows "-".
                if (TriedaID == null || TriedaID == DBNull.Value || !(TriedaID is int))
                {
                    if (!ibaComboLoadingRow)
                        e.Row.Cells["TriedaMeno"].Value = "";
                    e.Row.Cells["TriedaMeno"].Text = "";
                }
                else
                {
                    // TriedaID is copied only when asked and when the table has such a column.
                    if (ajTriedaID && e.Row.Table.Columns.Contains("TriedaID"))
                        e.Row.Cells["TriedaID"].Value = TriedaID;
                    tr = m_Form.GetNonPrintDataSet().Trieda.FindByTriedaIDYearID((int)TriedaID, YearID);
                    if (tr == null)
                    {
                        if (!ibaComboLoadingRow)
                            e.Row.Cells["TriedaMeno"].Value = "-";
                        e.Row.Cells["TriedaMeno"].Text = "-";
                    }
                    else
                    {
                        if (!ibaComboLoadingRow)
                            e.Row.Cells["TriedaMeno"].Value = DataProp.GetTriedaOrderSortFull(tr);
                        e.Row.Cells["TriedaMeno"].Text = tr["Meno"].ToString().Trim();
                    }
                }
            }
            catch
            {
                // Any failure resets TriedaMeno to empty, with tr left null.
                if (!ibaComboLoadingRow)
                    e.Row.Cells["TriedaMeno"].Value = "";
                e.Row.Cells["TriedaMeno"].Text = "";
            }
        }

        /// <summary>
        /// Resolves the Student row for the row's StudentID and year, by Kopia when useKopia,
        /// writes the full name into Student and the card caption, and then fills the class columns
        /// from that student.
        /// </summary>
        private void LoadingRowStandardStudent(out MainDataSet.StudentRow sr, RowLoadEventArgs e, bool useKopia, int YearID)
        {
            int id = (int)e.Row.Cells["StudentID"].Value;
            // With useKopia the lookup needs an exact StudentID, YearID and Kopia match; otherwise
            // FindStudentFromIDs is used.
            if (useKopia) sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(id, YearID, (int)e.Row.Cells["Kopia"].Value);
            else sr = m_Form.m_DataManag.FindStudentFromIDs(id, YearID);
            if (sr == null)
            {
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["Student"].Value = " Študent nie je evidovaný v tomto roku. Skontrolujte prosím databázu: Nástroje - Databáza - Skontroluj databázu.";
                    e.Row.CardCaptionText = "";
                    return;
                }
                // Fallback over all years: every row of the student, with the same Kopia when
                // useKopia, sorted by YearID; the non-print dataset is searched only when it is a
                // different object and the first search found nothing.
                MainDataSet.StudentRow[] sri = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("StudentID=" + id + (useKopia ? " AND Kopia=" + (int)e.Row.Cells["Kopia"].Value : ""), "YearID");
                if (sri == null || sri.Length == 0)
                    if (m_Form.GetDataSet() != m_Form.GetNonPrintDataSet())
                        sri = (MainDataSet.StudentRow[])m_Form.GetNonPrintDataSet().Student.Select("StudentID=" + id + (useKopia ? " AND Kopia=" + (int)e.Row.Cells["Kopia"].Value : ""), "YearID");
                if (sri == null || sri.Length == 0)
                {
                    e.Row.Cells["Student"].Value = " Študent nie je evidovaný v tomto roku. Skontrolujte prosím databázu: Nástroje - Databáza - Skontroluj databázu.";
                    e.Row.CardCaptionText = "";
                    return;
                }
                // The rows are sorted ascending by YearID, so the last element is the student's
                // latest year.
                sr = sri[sri.Length - 1];
            }
            try
            {
                string txt = m_Form.m_DataFormat.GetStudentNameFull(sr);
                e.Row.Cells["Student"].Value = txt;
                // The catalogue number is added to the card caption only in data grid 3, when
                // m_reg2008cached is true and the number is set.
                if (MainForm.m_reg2008cached && 
                    m_Form.m_currentlyShowing == (int)MainForm.SHOWING.DATA_TABULKY && 
                    m_Form.m_currentGrid == 3 && !sr.Isp_cislo_kataloguNull())
                    txt = txt + " (" + sr.p_cislo_katalogu + ")";
                e.Row.CardCaptionText = txt;
            }
            catch
            {
            }
            // The class is taken from the found student's own TriedaID and YearID, which for the
            // fallback may differ from the YearID passed in.
            if (sr != null && !sr.IsTriedaIDNull())
            {
                MainDataSet.TriedaRow tr = null;
                LoadingRowTriedaStudent(e, sr.TriedaID, sr.YearID, true, out tr, false);
            }
        }

        /// <summary>
        /// Like LoadingRowStandardStudent but always for the current year and without the fallback
        /// to other years; sr stays null when the student is missing.
        /// </summary>
        private void LoadingRowSkuskyStudentTrieda(out MainDataSet.StudentRow sr, RowLoadEventArgs e)
        {
            int id = (int)e.Row.Cells["StudentID"].Value;
            sr = m_Form.m_DataManag.FindStudentFromIDs(id, m_Form.m_CurrentYear);
            if (sr == null)
            {
                e.Row.Cells["Student"].Value = " Študent nie je evidovaný v tomto roku.";
                return;
            }
            try
            {
                string txt = m_Form.m_DataFormat.GetStudentNameFull(sr);
                e.Row.Cells["Student"].Value = txt;
            }
            catch
            {
            }
            if (!sr.IsTriedaIDNull())
            {
                MainDataSet.TriedaRow tr = null;
                LoadingRowTriedaStudent(e, sr.TriedaID, sr.YearID, true, out tr, false);
            }
        }

        /// <summary>
        /// Fills student columns for the current year and the examination type text.
        /// </summary>
        private void LoadingRowVysetrenie(RowLoadEventArgs e)
        {
            MainDataSet.StudentRow sr;
            LoadingRowStandardStudent(out sr, e, false, m_Form.m_CurrentYear);
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (dataRowView["p_druh"] != DBNull.Value)
                {
                    int druh = (int)dataRowView["p_druh"];
                    string titulek = DataManag.VysetrenieDruhText(druh);
                    // For the INE type a non-empty p_subdruh replaces the generic text.
                    if (druh == (int)Const.VYSETRENIE_DRUH.INE && dataRowView["p_subdruh"].ToString().Trim() != "")
                        titulek = dataRowView["p_subdruh"].ToString().Trim();
                    e.Row.Cells["Druh"].Value = titulek;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Fills student columns, decides visibility into p_filtered from the user's rights, and
        /// shows the teacher name and a type icon.
        /// </summary>
        private void LoadingRowVcelicka(RowLoadEventArgs e)
        {
            MainDataSet.StudentRow sr;
            LoadingRowStandardStudent(out sr, e, false, m_Form.m_CurrentYear);
            try
            {
                int filter1 = 0;
                int userID = 0;
                if (e.Row.Cells["UcitelID"].Value != null && e.Row.Cells["UcitelID"].Value is int)
                    userID = (int)e.Row.Cells["UcitelID"].Value;
                // Rights ladder, first match wins: ALL or VSETKY_ZNAMKY read rights, own entry,
                // read right on the subject, on the class, or on the class and subject pair.
                if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) ||
                    m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY))
                {
                    filter1 = 1;
                }
                else if (userID == m_Form.m_UserRights.GetUserID())
                {
                    filter1 = 1;
                }
                else
                {
                    int predmetID = 0;
                    if (e.Row.Cells["PredmetID"].Value != null && e.Row.Cells["PredmetID"].Value is int)
                    {
                        predmetID = (int)e.Row.Cells["PredmetID"].Value;
                        if (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyPredmet(predmetID)))
                            filter1 = 1;
                    }
                    if (filter1 == 0)
                    {
                        int triedaID = 0;
                        if (e.Row.Cells["TriedaID"].Value != null && e.Row.Cells["TriedaID"].Value is int)
                        {
                            triedaID = (int)e.Row.Cells["TriedaID"].Value;
                            if (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(triedaID)))
                                filter1 = 1;
                        }
                        if (filter1 == 0 && triedaID != 0 && predmetID != 0 &&
                            UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(triedaID, predmetID)))
                        {
                            filter1 = 1;
                        }
                    }
                }
                e.Row.Cells["p_filtered"].Value = filter1;
                // User ID -1 shows "Administrátor"; 0 leaves the cell empty.
                if (userID == -1)
                {
                    e.Row.Cells["Ucitel"].Value = "Administrátor";
                }
                else if (userID != 0)
                {
                    MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(userID);
                    if (ur != null)
                        e.Row.Cells["Ucitel"].Value = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                }
                // A non-empty p_typ selects a VcelickaTyp whose 16-pixel thumbnail goes into the
                // Icon cell when the table has that column.
                if (e.Row.Cells["p_typ"].Value != null && (e.Row.Cells["p_typ"].Value).ToString() != "" && e.Row.Table.Columns.Contains("Icon"))
                {
                    VcelickaTyp vct = VcelickaTyp.Najdi((int)e.Row.Cells["p_typ"].Value);
                    if (vct != null)
                        e.Row.Cells["Icon"].Image = vct.Thumb16;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Resolves the student for the row's year and prefers a student row that has the row's
        /// subject, then fills class and committee columns.
        /// </summary>
        private void LoadingRowKomisionalnaSkuska(RowLoadEventArgs e)
        {
            int id = (int)e.Row.Cells["StudentID"].Value;
            int yearID = (int)e.Row.Cells["YearID"].Value;
            MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(id, yearID, true);
            if (sr == null)
            {
                e.Row.Cells["Student"].Value = " Študent nie je evidovaný v tomto roku.";
                return;
            }
            object predmetIDo = e.Row.Cells["PredmetID"].Value;
            if (predmetIDo != null)
            {
                int predmetID = (int)predmetIDo;
                // FindStudentFromIDsMaPredmet replaces the first match only when it finds a row.
                MainDataSet.StudentRow sr2 = m_Form.m_DataManag.FindStudentFromIDsMaPredmet(id, yearID, true, predmetID);
                if (sr2 != null)
                    sr = sr2;
            }
            try
            {
                string txt = m_Form.m_DataFormat.GetStudentNameFull(sr);
                e.Row.Cells["Student"].Value = txt;
            }
            catch
            {
            }
            if (!sr.IsTriedaIDNull())
            {
                MainDataSet.TriedaRow tr = null;
                LoadingRowTriedaStudent(e, sr.TriedaID, sr.YearID, true, out tr, false);
            }
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (MainForm.m_reg2011cached)
                {
                    if (dataRowView["KomisiaID"] != DBNull.Value)
                    {
                        // The chair, examiner and members texts are read through
                        // GetKomisiaZaverAbsolPropertyValue with fixed property paths.
                        MainDataSet.KomisiaZaverAbsolRow ksr = m_Form.GetDataSet().KomisiaZaverAbsol.FindByKomisiaID((int)dataRowView["KomisiaID"]);
                        if (ksr != null)
                        {
                            e.Row.Cells["KomisiaPredseda"].Value = m_Form.m_DataProp.GetKomisiaZaverAbsolPropertyValue(ksr, "ClenPredseda->plne_meno_titl");
                            e.Row.Cells["KomisiaSkusajuci"].Value = m_Form.m_DataProp.GetKomisiaZaverAbsolPropertyValue(ksr, "ClenPodpredseda->plne_meno_titl");
                            e.Row.Cells["KomisiaClenovia"].Value = m_Form.m_DataProp.GetKomisiaZaverAbsolPropertyValue(ksr, "vsetci_clenovia");
                        }
                    }
                }
                else
                {
                    e.Row.Cells["KomisiaPredseda"].Value = AzVoVerzii2011;
                    e.Row.Cells["KomisiaSkusajuci"].Value = AzVoVerzii2011;
                    e.Row.Cells["KomisiaClenovia"].Value = AzVoVerzii2011;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Derives numeric score columns, the date, compulsory/voluntary flags, student, gender,
        /// class, school year, rodne cislo and odbor for a timetable row; any exception ends the
        /// fill silently.
        /// </summary>
        private void LoadingRowMaturitnyRozvrh(RowLoadEventArgs e)
        {
            try
            {
                e.Row.Cells["uroven"].Value = DataDef.UrovenString(e.Row.Cells["p_uroven"].Value.ToString(), 1, m_Form.m_CurrentYear);
                foreach(string ms in new string[] {"PFEC","Percentil","Pisomna","Ustna","Prakticka"})
                {
                    string hodnota = e.Row.Cells[ms].Value.ToString().Trim();
                    string res = hodnota.Trim(new char[] { '%' });
                    // Only the part before '/' counts, and '%' is stripped at both ends. Example:
                    // "45%/60" keeps "45%" and then "45", giving 45.0; "80%" gives 80.0.
                    int j = res.IndexOf('/');
                    if (j > 0)
                    {
                        string txt2 = res.Substring(0, j).Trim();
                        res = txt2.Trim(new char[] { '%' }).Trim();
                    }
                    // A result of -1.0 is treated as unparsed and leaves the matching _double cell
                    // unset.
                    double val = Tools.StrToDouble(res, -1.0);
                    if (val != -1.0)
                    {
                        e.Row.Cells[ms + "_double"].Value = val;
                    }
                }
                if (e.Row.Cells["cas_zaciatok"].Value != null && e.Row.Cells["cas_zaciatok"].Value is DateTime)
                {
                    DateTime cas = (DateTime)e.Row.Cells["cas_zaciatok"].Value;
                    e.Row.Cells["datum"].Value = cas.Date;
                }
                // A p_koncovka starting with "d" sets dobrovolny to "áno" and povinny to "nie";
                // any other text the reverse.
                if (e.Row.Cells["p_koncovka"].Value != null)
                {
                    e.Row.Cells["dobrovolny"].Value = (e.Row.Cells["p_koncovka"].Value).ToString().StartsWith("d") ? "áno" : "nie";
                    e.Row.Cells["povinny"].Value = !(e.Row.Cells["p_koncovka"].Value).ToString().StartsWith("d") ? "áno" : "nie";
                }

                int id = (int)e.Row.Cells["StudentID"].Value;
                MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(id, m_Form.m_CurrentYear);
                if (sr == null)
                {
                    e.Row.Cells["Student"].Value = " Študent nie je evidovaný v tomto roku.";
                    return;
                }
                string txt = m_Form.m_DataFormat.GetStudentNameFull(sr);
                e.Row.Cells["Student"].Value = txt;

                if (!sr.Isp_pohlavieNull())
                {
                    // Any p_pohlavie other than MUZ shows "Ž".
                    e.Row.Cells["Pohlavie"].Value = sr.p_pohlavie == (int)Const.POHLAVIE.MUZ ? "M" : "Ž";
                }

                MainDataSet.TriedaRow tr = null;
                if (!sr.IsTriedaIDNull())
                {
                    LoadingRowTriedaStudent(e, sr.TriedaID, sr.YearID, true, out tr, false);
                }

                if (MainForm.m_reg2010cached)
                {
                    if (e.Row.Cells["datum"].Value != null && e.Row.Cells["datum"].Value is DateTime)
                    {
                        DateTime dt = (DateTime)e.Row.Cells["datum"].Value;
                        e.Row.Cells["skolsky_rok"].Value = DataProp.GetDatumPropertyValue(dt, "skolsky_rok2");
                    }
                    if (sr != null)
                        e.Row.Cells["p_rodne_cislo"].Value = sr["p_rodne_cislo"].ToString();
                    // The student's OdborID wins, otherwise the class's OdborID, which may be
                    // DBNull, in which case LoadingRowKompletOdbor writes nothing.
                    object odbor_id = null;
                    if (!sr.IsOdborIDNull())
                        odbor_id = sr.OdborID;
                    else if (tr != null)
                        odbor_id = tr["OdborID"];
                    LoadingRowKompletOdbor(e, odbor_id, true);
                }
                else
                {
                    e.Row.Cells["skolsky_rok"].Value = AzVoVerzii2010;
                    e.Row.Cells["p_rodne_cislo"].Value = AzVoVerzii2010;
                    e.Row.Cells["KompletOdbor"].Value = AzVoVerzii2010;
                    e.Row.Cells["KompletOdborText"].Value = AzVoVerzii2010;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a status text for p_stav_priprav and guesses the school type from p_druh_skoly or,
        /// failing that, from the name.
        /// </summary>
        private void LoadingRowZriadSkola(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                int skolaID = (int)dataRowView["ZriadSkolaID"];
                int yearID = (int)dataRowView["YearID"];
                MainDataSet.ZriadSkolaRow sr = m_Form.GetDataSet().ZriadSkola.FindByYearIDZriadSkolaID(yearID, skolaID);
                if (sr != null)
                {
                    if (!sr.Isp_stav_pripravNull())
                    {
                        string value = "";
                        // Values 1 to 4 map to the texts below; any other value writes an empty
                        // string.
                        switch (sr.p_stav_priprav)
                        {
                            case 1: value = "OK"; break;
                            case 2: value = "Údaje nie sú zdieľané"; break;
                            case 3: value = "Neznáme heslo"; break;
                            case 4: value = "Nesprávne heslo"; break;
                        }
                        e.Row.Cells["stav_priprav"].Value = value;
                    }
                    bool ajMs = false;
                    bool ajZs = false;
                    bool ajSs = false;
                    bool ajZus = false;
                    // Prefix tests run in order, and "250" is tested before the general "2"
                    // prefix, so that exact value sets no flag.
                    if (!sr.Isp_druh_skolyNull() && sr.p_druh_skoly != "")
                    {
                        if (sr.p_druh_skoly.StartsWith("1"))
                        {
                            ajMs = true;
                        }
                        else if (sr.p_druh_skoly == "250")
                        {
                            ajZus = false; // nevieme ho odhaliť
                        }
                        else if (sr.p_druh_skoly.StartsWith("2"))
                        {
                            ajZs = true;
                        }
                        else if (sr.p_druh_skoly.StartsWith("3"))
                        {
                            ajSs = true;
                        }
                        else if (sr.p_druh_skoly.StartsWith("4"))
                        {
                            ajSs = true;
                        }
                    }
                    // The name is checked only when no flag was set; it is trimmed and lowered
                    // before the prefix tests.
                    if (!ajMs && !ajZs && !ajSs && !ajZus && !sr.Isp_nazovNull())
                    {
                        string n = sr.p_nazov.Trim().ToLower();
                        if (n.StartsWith("zš") || n.StartsWith("základná škola"))
                        {
                            ajZs = true;
                        }
                        else if (n.StartsWith("mš") || n.StartsWith("materská"))
                        {
                            ajMs = true;
                        }
                        else if (n.StartsWith("sš") || n.StartsWith("stredná") || n.StartsWith("gymnázium"))
                        {
                            ajSs = true;
                        }
                        else if (n.StartsWith("zuš") || n.StartsWith("základná umelecká"))
                        {
                            ajZus = true;
                        }
                    }
                    // Output priority: ZŠ, then MŠ, SŠ and ZUŠ; with no flag set typ_skoly stays
                    // unset.
                    if (ajZs)
                    {
                        e.Row.Cells["typ_skoly"].Value = "ZŠ";
                    }
                    else if (ajMs)
                    {
                        e.Row.Cells["typ_skoly"].Value = "MŠ";
                    }
                    else if (ajSs)
                    {
                        e.Row.Cells["typ_skoly"].Value = "SŠ";
                    }
                    else if (ajZus)
                    {
                        e.Row.Cells["typ_skoly"].Value = "ZUŠ";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("LoadingRowZriadSkola::Error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Copies p_cymeza from the ZriadSkola row with the same year and school ID; a missing row
        /// or null value leaves the cell unset.
        /// </summary>
        private void LoadingRowZriadCymeza(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                int skolaID = (int)dataRowView["ZriadSkolaID"];
                int yearID = (int)dataRowView["YearID"];
                MainDataSet.ZriadSkolaRow sr = m_Form.GetDataSet().ZriadSkola.FindByYearIDZriadSkolaID(yearID, skolaID);
                if (sr != null && !sr.Isp_cymezaNull())
                {
                    e.Row.Cells["p_cymeza"].Value = sr.p_cymeza;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("LoadingRowZriadCymeza::Error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds room-type texts and categories, the row style of the type, a usage text, area and
        /// volume split by usage, and a capacity column.
        /// </summary>
        private void LoadingRowUcebna(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                object value = dataRowView["p_typ"];
                UcebnaTyp utyp = UcebnaTyp.Find(value);
                if (utyp != null)
                {
                    e.Row.Table.Columns["p_typ_text"].BoundMode = ColumnBoundMode.Unbound;
                    e.Row.Cells["p_typ_text"].Value = utyp.Popis;
                    e.Row.Table.Columns["p_typ_hlavna_kategoria"].BoundMode = ColumnBoundMode.Unbound;
                    e.Row.Cells["p_typ_hlavna_kategoria"].Value = utyp.HlavnaKategoria;
                    e.Row.Table.Columns["p_typ_kategoria"].BoundMode = ColumnBoundMode.Unbound;
                    e.Row.Cells["p_typ_kategoria"].Value = utyp.Kategoria;
                    e.Row.Table.Columns["p_typ_hlavna_kategoria_text"].BoundMode = ColumnBoundMode.Unbound;
                    e.Row.Cells["p_typ_hlavna_kategoria_text"].Value = utyp.HlavnaKategoriaText;
                    e.Row.Table.Columns["p_typ_kategoria_text"].BoundMode = ColumnBoundMode.Unbound;
                    e.Row.Cells["p_typ_kategoria_text"].Value = utyp.KategoriaText;
                    e.Row.RowStyle = utyp.GetCellStyle();
                }
                // Usage text and the split below need a non-null p_vyuzitie; otherwise the split
                // cells keep their previous content.
                if (dataRowView["p_vyuzitie"] != DBNull.Value)
                {
                    e.Row.Table.Columns["p_vyuzitie"].BoundMode = ColumnBoundMode.Unbound;
                    Const.UCEBNA_VYUZITIE uv = (Const.UCEBNA_VYUZITIE)dataRowView["p_vyuzitie"];
                    string txt = "";
                    switch (uv)
                    {
                        case Const.UCEBNA_VYUZITIE.ZIAKMI_SKOLY:
                            txt = "žiakmi školy";
                            break;
                        case Const.UCEBNA_VYUZITIE.INE_VYUZITIE:
                            txt = "iné využitie";
                            break;
                        case Const.UCEBNA_VYUZITIE.NEVYUZITE:
                            txt = "nevyužité";
                            break;
                    }
                    e.Row.Cells["p_vyuzitie"].Value = txt;
                    if (dataRowView["p_velkost_m2"] != DBNull.Value)
                    {
                        double val = (double)dataRowView["p_velkost_m2"];
                        double ziak_m2 = 0;
                        double ine_m2 = 0;
                        double nevyuzite_m2 = 0;
                        // The area goes only into the column of the room's usage and the other two
                        // get 0. Example: 40 with ZIAKMI_SKOLY gives 40, 0, 0.
                        switch (uv)
                        {
                            case Const.UCEBNA_VYUZITIE.ZIAKMI_SKOLY:
                                ziak_m2 = val; break;
                            case Const.UCEBNA_VYUZITIE.INE_VYUZITIE:
                                ine_m2 = val; break;
                            case Const.UCEBNA_VYUZITIE.NEVYUZITE:
                                nevyuzite_m2 = val; break;
                        }
                        e.Row.Cells["p_velkost_m2_ziaci"].Value = ziak_m2;
                        e.Row.Cells["p_velkost_m2_ine"].Value = ine_m2;
                        e.Row.Cells["p_velkost_m2_nevyuzite"].Value = nevyuzite_m2;
                    }
                    if (dataRowView["p_velkost_m3"] != DBNull.Value)
                    {
                        double val = (double)dataRowView["p_velkost_m3"];
                        double ziak_m3 = 0;
                        double ine_m3 = 0;
                        double nevyuzite_m3 = 0;
                        switch (uv)
                        {
                            case Const.UCEBNA_VYUZITIE.ZIAKMI_SKOLY:
                                ziak_m3 = val; break;
                            case Const.UCEBNA_VYUZITIE.INE_VYUZITIE:
                                ine_m3 = val; break;
                            case Const.UCEBNA_VYUZITIE.NEVYUZITE:
                                nevyuzite_m3 = val; break;
                        }
                        e.Row.Cells["p_velkost_m3_ziaci"].Value = ziak_m3;
                        e.Row.Cells["p_velkost_m3_ine"].Value = ine_m3;
                        e.Row.Cells["p_velkost_m3_nevyuzite"].Value = nevyuzite_m3;
                    }
                }
                if (utyp != null)
                {
                    // Types without capacity show "X"; otherwise, or when the type is unknown, the
                    // raw p_kapacita is copied.
                    if (!utyp.MaKapacitu)
                    {
                        e.Row.Cells["p_kapacita_x"].Value = "X";
                    }
                    else
                    {
                        object kapacita = dataRowView.Row["p_kapacita"];
                        e.Row.Cells["p_kapacita_x"].Value = kapacita;
                    }
                    // Types without a volume clear the m3 cells after the split above, so split
                    // values never show for them.
                    if (!utyp.MaVelkostM3)
                    {
                        e.Row.Cells["p_velkost_m3_ziaci"].Value = DBNull.Value;
                        e.Row.Cells["p_velkost_m3_ine"].Value = DBNull.Value;
                        e.Row.Cells["p_velkost_m3_nevyuzite"].Value = DBNull.Value;
                    }
                }
                else
                {
                    object kapacita = dataRowView.Row["p_kapacita"];
                    e.Row.Cells["p_kapacita_x"].Value = kapacita;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Colours room group headers by room type; footers copy their parent row's style.
        /// </summary>
        private void LoadingRowUcebnaHeader(RowLoadEventArgs e)
        {
            try
            {
                if (e.Row.RowType == RowType.GroupFooter)
                {
                    e.Row.RowStyle = e.Row.Parent.RowStyle;
                    return;
                }
                // Only groupings on columns whose key starts with p_typ are coloured.
                if (!e.Row.Group.Column.Key.StartsWith("p_typ")) return;

                string txt = e.Row.GroupCaption;
                if (txt == null || txt.Length == 0 || !Char.IsDigit(txt,0)) return;
                // The first digit of the caption times 100 selects the type. Example: a caption
                // starting "3" looks up type 300; a caption not starting with a digit is left
                // alone.
                int kod = int.Parse(txt.Substring(0, 1)) * 100;
                UcebnaTyp utyp = UcebnaTyp.Find(kod);
                if (utyp != null)
                    e.Row.RowStyle = utyp.GetCellStyle();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills a teacher or ZriadUcitel row: combo text, masked personal fields, employee type,
        /// classes led, and p_filtered from the teacher filter.
        /// </summary>
        private void LoadingRowUcitel(RowLoadEventArgs e, bool ibaComboLoadingRow)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                // The ID column is ZriadUcitelID for ZriadUcitel rows and UcitelID otherwise.
                int ucitelID = (int)dataRowView.Row[dataRowView.Row.Table.TableName == "ZriadUcitel" ? "ZriadUcitelID" : "UcitelID"];
                if (e.Row.Table.Columns.Contains(DisplayTextStlpec))
                {
                    string txt = (dataRowView["p_priezvisko"].ToString().Trim() + " " + dataRowView["p_meno"].ToString()).Trim();
                    e.Row.Cells[DisplayTextStlpec].Text = txt;
                }
                if (dataRowView.Row.Table.TableName == "Ucitel")
                {
                    // Without ALL read rights, other teachers' password and rodne cislo columns
                    // show "o.ú."; the user's own row stays visible.
                    if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                        ucitelID != m_Form.m_UserRights.GetUserID())
                    {
                        foreach (string s in new string[3]{"p_www_heslo","p_heslo","p_rodne_cislo"})
                        {
                            if (e.Row.Table.Columns.Contains(s))
                                e.Row.Cells[s].Text = "o.ú.";
                        }
                    }
                }
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["TypZamestnancaRod"].Value = AzVoVerzii2008;
                }
                else
                {
                    if (!ibaComboLoadingRow && 
                        (dataRowView.Row.Table.TableName == "Ucitel" || 
                        dataRowView.Row.Table.TableName == "ZriadUcitel"))
                    {
                        // The type ID is TypZamestnanca in Ucitel and p_typ_zamestnanca in
                        // ZriadUcitel.
                        object value = dataRowView[
                            dataRowView.Row.Table.TableName == "Ucitel" ? 
                            "TypZamestnanca" : "p_typ_zamestnanca" ];
                        bool nasiel = false;
                        if (value != DBNull.Value && value is int)
                        {
                            MainDataSet.ZamestnanecTypRow ztr = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID((int)value);
                            if (ztr != null)
                            {
                                nasiel = true;
                                bool ajMuz = true;
                                // The female name is used only in the Ucitel view when p_pohlavie
                                // reads "2" and the type has a non-empty p_nazov_zena.
                                if (m_Form.m_CurrentViewTable == "Ucitel" && dataRowView["p_pohlavie"].ToString() == "2")
                                    ajMuz = false;
                                // Value holds p_dolezitost as the sort key and Text the type name.
                                e.Row.Cells["TypZamestnancaRod"].Value = ztr["p_dolezitost"];
                                e.Row.Cells["TypZamestnancaRod"].Text = 
                                    ajMuz || ztr["p_nazov_zena"].ToString() == "" ? ztr["p_nazov_muz"].ToString() : ztr["p_nazov_zena"].ToString();
                            }
                        }
                        if (!nasiel)
                        {
                            // A missing or unknown type sorts with Value 100 and shows "Nezadaný
                            // typ zamestnanca".
                            e.Row.Cells["TypZamestnancaRod"].Value = 100;
                            e.Row.Cells["TypZamestnancaRod"].Text = "Nezadaný typ zamestnanca";
                        }
                    }
                }

                #region Tried ziakom
                try
                {
                    // Lists current-year classes this teacher leads and classes where the teacher
                    // is zastupca, each class labelled by p_skratka or else Meno.
                    bool vypln1 = StlpecTrebaVyplnit(e.Row.Table, "Triedny_trieda");
                    bool vypln2 = StlpecTrebaVyplnit(e.Row.Table, "Zastupca_trieda");
                    if (vypln1 || vypln2)
                    {
                        MainDataSet.TriedaRow[] r = m_Form.m_DataManag.GetTriedyZoznam(true);
                        string txt1 = "";
                        string txt2 = "";

                        if (!MainForm.m_reg2012cached)
                        {
                            e.Row.Cells["Triedny_trieda"].Value = AzVoVerzii2012;
                            e.Row.Cells["Zastupca_trieda"].Value = AzVoVerzii2012;
                        }
                        else
                        {
                            foreach (MainDataSet.TriedaRow zaz in r)
                            {
                                if (zaz.YearID != m_Form.m_CurrentYear)
                                    continue;
                                string txt = zaz["p_skratka"].ToString().Trim();
                                if (txt == "")
                                    txt = zaz["Meno"].ToString().Trim();
                                if (txt == "")
                                    continue;
                                // The teacher counts as class teacher through either
                                // UcitelID_triedy or UcitelID_triedny2; names are joined by ", ".
                                if ((!zaz.IsUcitelID_triedyNull() && zaz.UcitelID_triedy == ucitelID) || 
                                    (!zaz.IsUcitelID_triedny2Null() && zaz.UcitelID_triedny2 == ucitelID))
                                {
                                    if (txt1 != "") txt1 += ", ";
                                    txt1 += txt;
                                }
                                if (!zaz.IsUcitelID_zastupcaNull() && zaz.UcitelID_zastupca == ucitelID)
                                {
                                    if (txt2 != "") txt2 += ", ";
                                    txt2 += txt;
                                }
                            }
                            e.Row.Cells["Triedny_trieda"].Value = txt1;
                            e.Row.Cells["Zastupca_trieda"].Value = txt2;
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
                #endregion
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
            // With the Ucitel filter active, p_filtered is 1 for rows it accepts and 0 otherwise;
            // an inactive filter leaves the cell as it was.
            if (!ibaComboLoadingRow)
            {
                #region Filtrácia ucitelov v combe (filter combo "Učitelia")
                try
                {
                    frmFilter.filterPodmienky f = frmFilter.GetFilterPodmienky("Ucitel");
                    if (f != null && f.Aktivne)
                    {
                        e.Row.Cells["p_filtered"].Value = frmFilter.isRowFiltered(m_Form, e.Row) ? 1 : 0;
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
                #endregion
            }
        }

        /// <summary>
        /// Computes access, year, removal state and prices per piece and in total for an inventory
        /// row.
        /// </summary>
        private void LoadingRowInventar(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                // Access needs INVENTAR read rights or read rights for the item's room; the result
                // goes into p_filtered as 1 or 0.
                bool pristup = m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.INVENTAR) ||
                    (dataRowView["UcebnaID"] != DBNull.Value &&
                    UserRights.IsRead(m_Form.m_UserRights.GetRightInventarKabinet((int)dataRowView["UcebnaID"])));
                e.Row.Cells["p_filtered"].Value = pristup ? 1 : 0;
                if (dataRowView["p_rok"] != DBNull.Value)
                    e.Row.Cells["IbaRok"].Value = ((DateTime)dataRowView["p_rok"]).Year;
                // A DBNull p_pocet counts as 1.
                int pocet = dataRowView["p_pocet"] == DBNull.Value ? 1 : (int)dataRowView["p_pocet"];
                double cena = DataProp.CenaToDouble(dataRowView["p_cena"].ToString());
                int nasobok = pocet;
                int delitel = 1;
                // With pref_inventar_vynasobit the price is per piece and multiplied; otherwise it
                // is a total and divided. Example: price 2.5, count 4 gives 2.5 and 10 when
                // multiplying, and 0.625 and 2.5 otherwise.
                if (!DataFormat.pref_inventar_vynasobit)
                {
                    nasobok = 1;
                    if (pocet > 1) delitel = pocet;
                }
                double cenaKus = cena / delitel;
                double cenaSpolu = cena * nasobok;
                bool vyradene = false;
                bool zoskupeneVyradene = false;
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["Vyradene"].Value = AzVoVerzii2008;
                    e.Row.Cells["CenaKratPocetSk"].Value = AzVoVerzii2008;
                }
                else
                {
                    string txt = "Nie";
                    // An item counts as removed once its p_datum_vyradenia is at or before now.
                    if (dataRowView["p_datum_vyradenia"] != DBNull.Value &&
                        ((DateTime)dataRowView["p_datum_vyradenia"]).CompareTo(DateTime.Now) <= 0)
                    {
                        vyradene = true;
                        txt = "Áno";
                    }
                    // Removed items keep their totals only when the table is grouped by Vyradene.
                    if (vyradene)
                    {
                        foreach (GridEXGroup group in e.Row.Table.Groups)
                        {
                            if (group.Column.Key == "Vyradene")
                            {
                                zoskupeneVyradene = true;
                                break;
                            }
                        }
                    }
                    e.Row.Cells["Vyradene"].Value = txt;
                    // Otherwise the total cells of a removed item stay unset.
                    if (!vyradene || zoskupeneVyradene)
                        e.Row.Cells["CenaKratPocetSk"].Value = DataFormat.ZaokruhliKoruny(cenaSpolu, 2);
                }
                if (!MainForm.m_reg2009cached)
                {
                    e.Row.Cells["CenaSk"].Value = AzVoVerzii2009;
                    e.Row.Cells["CenaEur"].Value = AzVoVerzii2009;
                    e.Row.Cells["CenaKratPocetEur"].Value = AzVoVerzii2009;
                    e.Row.Cells["Cena"].Value = Math.Round(cenaKus, DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                    e.Row.Cells["CenaKratPocet"].Value = cenaSpolu;
                }
                else
                {
                    // Text shows the preferred-currency price with its symbol and then the other
                    // currency in parentheses; a zero per-piece price shows "0".
                    string txt = "0";
                    if (cenaKus != 0)
                    {
                        txt = Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaPreferovanuMenu(cenaKus, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny));
                        txt += DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                        txt += " (" + DataFormat.ZaokruhliEuro(DataFormat.PrevodNaNepreferovanuMenu(cenaKus, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                        txt += !DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                        txt += ")";
                    }
                    e.Row.Cells["Cena"].Value = txt;
                    e.Row.Cells["CenaSk"].Value = DataFormat.ZaokruhliKoruny(DataFormat.PrevodNaKoruny(cenaKus, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                    e.Row.Cells["CenaEur"].Value = DataFormat.ZaokruhliEuro(DataFormat.PrevodNaEura(cenaKus, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                    if (!vyradene || zoskupeneVyradene)
                    {
                        e.Row.Cells["CenaKratPocet"].Value = DataFormat.ZaokruhliEuro(DataFormat.PrevodNaPreferovanuMenu(cenaSpolu, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                        e.Row.Cells["CenaKratPocetEur"].Value = DataFormat.ZaokruhliEuro(DataFormat.PrevodNaEura(cenaSpolu, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Formats library rows: rounded totals in the total row, and for records the acquisition
        /// text, borrower, type, removal state, prices, filter flag and loan counts.
        /// </summary>
        private void LoadingRowKniznica(RowLoadEventArgs e)
        {
            try
            {
                // The total row only rounds the summed CenaSk and CenaEur values that are present.
                if (e.Row.RowType == RowType.TotalRow)
                {
                    object value = e.Row.Cells["CenaSk"].Value;
                    if (value != null && value.ToString().Trim() != "")
                        e.Row.Cells["CenaSk"].Value = DataFormat.ZaokruhliKoruny(Tools.StrToDouble(value.ToString()), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                    value = e.Row.Cells["CenaEur"].Value;
                    if (value != null && value.ToString().Trim() != "")
                        e.Row.Cells["CenaEur"].Value = DataFormat.ZaokruhliEuro(Tools.StrToDouble(value.ToString()), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                }
                else if (e.Row.RowType == RowType.Record)
                {
                    System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                    if (dataRowView["p_sposob_nadobudnutia"] != DBNull.Value)
                        e.Row.Cells["p_sposob_nadobudnutia"].Value = m_Form.m_DataDef.GetSposobNadobudnutiaString((int)dataRowView["p_sposob_nadobudnutia"]);
                    // For a borrowed book the borrower is the student of the current year or else
                    // the teacher; when neither resolves the cell gets an empty string.
                    if (dataRowView["p_pozicane"] != DBNull.Value && (bool)dataRowView["p_pozicane"])
                    {
                        string poziciavajuci = null;
                        if (dataRowView["StudentID"] != DBNull.Value)
                        {
                            MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs((int)dataRowView["StudentID"], m_Form.m_CurrentYear);
                            if (sr != null)
                                poziciavajuci = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr);
                        }
                        else if (dataRowView["UcitelID"] != DBNull.Value)
                        {
                            MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)dataRowView["UcitelID"]);
                            if (ur != null)
                                poziciavajuci = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                        }
                        if (poziciavajuci == null)
                            poziciavajuci = "";
                        e.Row.Cells["poziciavajuci"].Value = poziciavajuci;
                    }
                    // filter starts true and is cleared when m_Form.HT.GetSelectedKniznicaTyp()
                    // returns a positive type other than the row's type, or when the row has no
                    // type at all.
                    bool filter = true;
                    if (dataRowView["p_kniznica_typ"] != DBNull.Value)
                    {
                        int typ = (int)dataRowView["p_kniznica_typ"];
                        MainDataSet.KniznicaTypRow ktr = m_Form.GetDataSet().KniznicaTyp.FindByKniznicaTypID(typ);
                        // The type cell shows p_skratka when set, otherwise p_nazov.
                        if (ktr != null && StlpecTrebaVyplnit(e.Row.Table, "KniznicaTyp"))
                        {
                            if (!ktr.Isp_skratkaNull() && ktr.p_skratka.Trim() != "")
                                e.Row.Cells["KniznicaTyp"].Value = ktr.p_skratka.Trim();
                            else
                                e.Row.Cells["KniznicaTyp"].Value = ktr["p_nazov"].ToString();
                        }
                        int vybranyTyp = m_Form.HT.GetSelectedKniznicaTyp();
                        if (vybranyTyp > 0 && typ != vybranyTyp)
                            filter = false;
                    }
                    else if (m_Form.HT.GetSelectedKniznicaTyp() > 0)
                    {
                        filter = false;
                    }
                    bool vyradene = false;
                    bool zoskupeneVyradene = false;
                    if (!MainForm.m_reg2012cached)
                    {
                        e.Row.Cells["Vyradene"].Value = AzVoVerzii2012;
                    }
                    else
                    {
                        string txt = "Nie";
                        // A book counts as removed once p_vyradeniedatum is at or before now, and
                        // its price text is "0" unless the table is grouped by Vyradene.
                        if (dataRowView["p_vyradeniedatum"] != DBNull.Value &&
                            ((DateTime)dataRowView["p_vyradeniedatum"]).CompareTo(DateTime.Now) <= 0)
                        {
                            vyradene = true;
                            txt = "Áno";
                        }
                        if (vyradene)
                        {
                            foreach (GridEXGroup group in e.Row.Table.Groups)
                            {
                                if (group.Column.Key == "Vyradene")
                                {
                                    zoskupeneVyradene = true;
                                    break;
                                }
                            }
                        }
                        if (StlpecTrebaVyplnit(e.Row.Table, "Vyradene"))
                            e.Row.Cells["Vyradene"].Value = txt;
                    }
                    string cenaStr = dataRowView["p_cena"].ToString();
                    if (cenaStr.Trim() != "")
                    {
                        double cena = DataProp.CenaToDouble(cenaStr);
                        if (!MainForm.m_reg2009cached)
                        {
                            e.Row.Cells["CenaSk"].Value = AzVoVerzii2009;
                            e.Row.Cells["CenaEur"].Value = AzVoVerzii2009;
                            e.Row.Cells["Cena"].Value = Math.Round(cena, DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                        }
                        else
                        {
                            string txt = "0";
                            // The Sk and euro columns are still filled for removed books.
                            if (cena != 0 && (!vyradene || zoskupeneVyradene))
                            {
                                txt = Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaPreferovanuMenu(cena, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny));
                                txt += DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                                txt += " (" + DataFormat.ZaokruhliEuro(DataFormat.PrevodNaNepreferovanuMenu(cena, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                                txt += !DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                                txt += ")";
                            }
                            e.Row.Cells["Cena"].Value = txt;
                            e.Row.Cells["CenaSk"].Value = DataFormat.ZaokruhliKoruny(DataFormat.PrevodNaKoruny(cena, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                            e.Row.Cells["CenaEur"].Value = DataFormat.ZaokruhliEuro(DataFormat.PrevodNaEura(cena, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                        }
                    }
                    e.Row.Cells["p_filtered"].Value = filter ? 1 : 0;
                    if (StlpecTrebaVyplnit(e.Row.Table, "pocet_pozicani_teraz") ||
                        StlpecTrebaVyplnit(e.Row.Table, "pocet_pozicani"))
                    {
                        if (!MainForm.m_reg2013cached)
                        {
                            e.Row.Cells["pocet_pozicani"].Value = AzVoVerzii2013;
                            e.Row.Cells["pocet_pozicani_teraz"].Value = AzVoVerzii2013;
                        }
                        else
                        {
                            // pocet_pozicani counts every loan row of the book, and
                            // pocet_pozicani_teraz only those with the current YearID.
                            MainDataSet.KnihaPozickaRow[] pozicky = (MainDataSet.KnihaPozickaRow[])m_Form.GetDataSet().KnihaPozicka.Select("KniznicaID=" + dataRowView["KniznicaID"]);
                            int pocetSpolu = 0;
                            int pocetTeraz = 0;
                            foreach (MainDataSet.KnihaPozickaRow pozicka in pozicky)
                            {
                                if (!pozicka.IsYearIDNull() && pozicka.YearID == m_Form.m_CurrentYear)
                                    pocetTeraz++;
                                pocetSpolu++;
                            }
                            e.Row.Cells["pocet_pozicani"].Value = pocetSpolu;
                            e.Row.Cells["pocet_pozicani_teraz"].Value = pocetTeraz;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Converts the type's price and computes how many copies are in stock from the
        /// SkladUcebnic movements.
        /// </summary>
        private void LoadingRowUcebnicaTyp(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (dataRowView["p_cena"] != DBNull.Value)
                {
                    double cena = DataProp.CenaToDouble(dataRowView["p_cena"].ToString());
                    if (!MainForm.m_reg2009cached)
                    {
                        e.Row.Cells["CenaEur"].Value = AzVoVerzii2009;
                        e.Row.Cells["Cena"].Value = cena;
                    }
                    else
                    {
                        e.Row.Cells["CenaEur"].Value = Math.Round(DataFormat.PrevodNaEura(cena, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                        e.Row.Cells["Cena"].Value = Math.Round(DataFormat.PrevodNaPreferovanuMenu(cena, true), DataFormat.pref_konverzia_zaokruhlenie_desatiny);
                    }
                }
                if (!MainForm.m_reg2012cached)
                {
                    e.Row.Cells["pocet_sklad"].Value = AzVoVerzii2012;
                }
                else
                {
                    int naSklade = 0;
                    // Each movement with count, source and target set and not cancelled adds its
                    // count when p_kam is 1, subtracts it when p_odkial is 1, and is ignored when
                    // both or neither are 1. Example: (3 to 1, 10) and (1 to 5, 4) give 6.
                    MainDataSet.SkladUcebnicRow[] rows = (MainDataSet.SkladUcebnicRow[])m_Form.GetDataSet().SkladUcebnic.Select("UcebnicaTyp=" + dataRowView["UcebnicaTypID"].ToString());
                    foreach (MainDataSet.SkladUcebnicRow row in rows)
                    {
                        if (row.Isp_pocetNull() || row.Isp_odkialNull() || row.Isp_kamNull())
                            continue;
                        if (!row.Isp_stornoNull() && row.p_storno != 0)
                            continue;
                        int pocet = row.p_pocet;
                        if (pocet == 0)
                            continue;
                        if (row.p_odkial == 1)
                        {
                            if (row.p_kam == 1)
                                continue;
                            pocet = -pocet;
                        }
                        else if (row.p_kam != 1)
                        {
                            continue;
                        }
                        naSklade += pocet;
                    }
                    e.Row.Cells["pocet_sklad"].Value = naSklade.ToString();
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// The type text comes from the map frmFirma.GetFirmatTyp2Text returns; a type not in it
        /// leaves the cell unset.
        /// </summary>
        private void LoadingRowFirma(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (dataRowView["p_typ"] != DBNull.Value && frmFirma.GetFirmatTyp2Text().ContainsKey((int)dataRowView["p_typ"]))
                    e.Row.Cells["Typ"].Value = (string)frmFirma.GetFirmatTyp2Text()[(int)dataRowView["p_typ"]];
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Shows the teaching language, the education area and the theory/practice type as names;
        /// unknown codes keep their raw text.
        /// </summary>
        private void LoadingRowPredmet(RowLoadEventArgs e)
        {
            try
            {
                if (MainForm.m_reg2008cached)
                {
                    object value = e.Row.Cells["p_vyucovaci_jazyk"].Value;
                    // A DBNull language is looked up as 0.
                    int jazykID = value == DBNull.Value ? 0 : (int)value;
                    Jazyk jazyk = Jazyk.Najdi(jazykID);
                    if (jazyk != null)
                        e.Row.Cells["p_vyucovaci_jazyk"].Text = jazyk.Nazov;
                }
                string oblastKod = e.Row.Cells["p_vzdelavacia_oblast"].Value.ToString();
                VzdelavaciaOblast oblast = VzdelavaciaOblast.Najdi(oblastKod);
                if (oblast != null)
                    e.Row.Cells["p_vzdelavacia_oblast"].Text = oblast.Nazov;
                if (!MainForm.m_reg2012cached)
                {
                    e.Row.Cells["p_typ_teoria_prax"].Text = AzVoVerzii2012;
                }
                else if (e.Row.Cells["p_typ_teoria_prax"].Value != DBNull.Value)
                {
                    int typ = (int)e.Row.Cells["p_typ_teoria_prax"].Value;
                    // Only the four listed kinds get text; other values keep the raw number.
                    switch ((Const.TEORIA_PRAX)typ)
                    {
                        case Const.TEORIA_PRAX.TEORIA:
                            e.Row.Cells["p_typ_teoria_prax"].Text = "Teória";
                            break;
                        case Const.TEORIA_PRAX.PRAX:
                            e.Row.Cells["p_typ_teoria_prax"].Text = "Prax";
                            break;
                        case Const.TEORIA_PRAX.KLINICKA_PRAX:
                            e.Row.Cells["p_typ_teoria_prax"].Text = "Klinická prax";
                            break;
                        case Const.TEORIA_PRAX.PRIPRAVA:
                            e.Row.Cells["p_typ_teoria_prax"].Text = "Príprava";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// A DBNull or 0 UcebnaID shows "Akákoľvek učebňa"; otherwise the room's p_skratka, or
        /// nothing when the room is missing.
        /// </summary>
        private void LoadingRowKomisia(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (!MainForm.m_reg2012cached)
                {
                    e.Row.Cells["UcebnaID"].Value = AzVoVerzii2012;
                }
                else
                {
                    int ucebnaID = 0;
                    if (dataRowView["UcebnaID"] != DBNull.Value)
                        ucebnaID = (int)dataRowView["UcebnaID"];
                    if (ucebnaID == 0)
                    {
                        e.Row.Cells["UcebnaID"].Value = "Akákoľvek učebňa";
                    }
                    else
                    {
                        MainDataSet.UcebnaRow ur = m_Form.GetDataSet().Ucebna.FindByUcebnaID(ucebnaID);
                        if (ur != null)
                            e.Row.Cells["UcebnaID"].Value = ur["p_skratka"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// An unknown or empty plan shows "Nezadaný učebný plán".
        /// </summary>
        private void LoadingRowUcebnyPlan(RowLoadEventArgs e)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                object value = dataRowView["p_ucebny_plan"];
                UcebnyPlan plan = UcebnyPlan.Find(value);
                if (plan != null)
                    e.Row.Cells["p_ucebny_plan_text"].Value = plan.Nazov;
                else
                    e.Row.Cells["p_ucebny_plan_text"].Value = "Nezadaný učebný plán";
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills combo text, code parts and the student count of a study field row.
        /// </summary>
        private void LoadingRowOdbor(RowLoadEventArgs e, bool ibaComboLoadingRow)
        {
            try
            {
                System.Data.DataRowView dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (dataRowView == null) return;
                if (e.Row.Table.Columns.Contains(DisplayTextStlpec))
                {
                    string txt = (dataRowView["Kod"].ToString() + " " + dataRowView["p_zameranie_kod"].ToString()).Trim();
                    e.Row.Cells[DisplayTextStlpec].Text = txt;
                }
                // The code column is Kod in Odbor and p_kod otherwise; spaces are removed before
                // parsing.
                string kod = dataRowView[dataRowView.Row.Table.TableName == "Odbor" ? "Kod" : "p_kod"].ToString().Trim().Replace(" ", "");
                // Parsing needs at least five characters with a digit at index 4. Example: "12345"
                // with zameranie "06" gives skupina 5 (above 3, "Študijné"), p_kod_1 "1", p_kod_12
                // "12", p_kod_34 "34" and komplet "1234 5 06".
                if (kod != "" && kod.Length >= 5 && Char.IsDigit(kod, 4) && !ibaComboLoadingRow)
                {
                    int skupina = int.Parse(kod.Substring(4, 1));
                    e.Row.Table.Columns["p_kod_skupina"].BoundMode = ColumnBoundMode.Unbound;
                    e.Row.Cells["p_kod_skupina"].Value = skupina;
                    e.Row.Table.Columns["p_kod_skupina_nazov"].BoundMode = ColumnBoundMode.Unbound;
                    string typ = skupina <= 3 ? "Učebné" : "Študijné";
                    e.Row.Cells["p_kod_skupina_nazov"].Value = skupina + " - " + typ + " odbory skupiny " + skupina;
                    e.Row.Cells["p_kod_1"].Value = kod.Substring(0, 1);
                    e.Row.Cells["p_kod_12"].Value = kod.Substring(0, 2);
                    e.Row.Cells["p_kod_34"].Value = kod.Substring(2, 2);
                    kod += dataRowView["p_zameranie_kod"].ToString().Trim().Replace(" ", "");
                    string komplet = kod.Substring(0, 4) + " " + kod.Substring(4, 1);
                    if (kod.Length >= 7)
                        komplet = komplet + " " + kod.Substring(5, 2);
                    e.Row.Cells["p_kod_komplet"].Value = komplet;
                }
                if (dataRowView.Row.Table.TableName == "Odbor" && !ibaComboLoadingRow)
                {
                    int odborID = (int)e.Row.Cells["OdborID"].Value;
                    if (!MainForm.m_reg2008cached)
                    {
                        e.Row.Cells["p_pocet_ziakov"].Value = AzVoVerzii2008;
                    }
                    else if (StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov"))
                    {
                        int pocet = 0;
                        // Each student counts toward the field through its own OdborID or, when
                        // that is null, its class's OdborID; every Student row is visited for
                        // every field row, excluding those the leaver filter removes.
                        foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                        {
                            int id = 0;
                            if (!sr.IsOdborIDNull())
                            {
                                id = sr.OdborID;
                            }
                            else if (!sr.IsTriedaIDNull())
                            {
                                MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
                                if (tr != null && !tr.IsOdborIDNull())
                                    id = tr.OdborID;
                            }
                            if (id != 0 && id == odborID && !m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                                pocet++;
                        }
                        e.Row.Cells["p_pocet_ziakov"].Value = pocet;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Derives per-student hours and result percentages from the counts in the row; nothing is
        /// written when the count is 0 or missing.
        /// </summary>
        private void LoadingRowZriadRocnikStatistika(RowLoadEventArgs e)
        {
            try
            {
                object value = e.Row.Cells["p_pocet_ziakov"].Value;
                int pocet = 0;
                if (value is int)
                    pocet = (int)value;
                else if (value is double)
                    pocet = (int)(double)value;
                if (pocet > 0)
                {
                    foreach (string col in new string[] { "p_ospravedlnene", "p_neospravedlnene" })
                    {
                        object hodinyObj = e.Row.Cells[col].Value;
                        double hodiny = 0;
                        if (hodinyObj != null && hodinyObj is double)
                            hodiny = (double)hodinyObj;
                        // Hours per student rounded to 2 decimals, e.g. 130 hours and 20 students
                        // give 6.5; percentages likewise, e.g. 15 of 20 give 75.
                        e.Row.Cells[col + "_ziak"].Value = Math.Round(hodiny / pocet, 2);
                    }
                    foreach (string prospech in new string[] { "prospel", "neprospel", "neklasifikovany", "prospel_velmi_dobre", "prospel_s_vyznamenanim" })
                    {
                        object pocetObj = e.Row.Cells["p_prospech_" + prospech].Value;
                        int pocetProspech = 0;
                        if (pocetObj != null)
                        {
                            if (pocetObj is int)
                                pocetProspech = (int)pocetObj;
                            else if (pocetObj is double)
                                pocetProspech = (int)(double)pocetObj;
                        }
                        e.Row.Cells["p_prospech_" + prospech + "_perc"].Value = Math.Round(100.0 * pocetProspech / pocet, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// For each field in ZUS_stlpce_polia the total is boys plus girls, written only when above
        /// 0, then class teachers, class name and odbor are filled.
        /// </summary>
        private void LoadingRowPrehladPoctuZiakov(RowLoadEventArgs e)
        {
            foreach (string pole in m_Form.m_DataDef.ZUS_stlpce_polia)
            {
                string col = "pocet_" + pole;
                string colChlapci = col + "_ch";
                string colDievcata = col + "_d";
                int pocet = 0;
                if (e.Row.Cells[colChlapci].Value is int)
                    pocet += (int)e.Row.Cells[colChlapci].Value;
                if (e.Row.Cells[colDievcata].Value is int)
                    pocet += (int)e.Row.Cells[colDievcata].Value;
                if (pocet > 0)
                    e.Row.Cells[col].Value = pocet;
            }
            if (e.Row.Cells["TriedaID"].Value is int)
            {
                int triedaID = (int)e.Row.Cells["TriedaID"].Value;
                MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID, m_Form.m_CurrentYear);
                if (tr != null)
                {
                    if (!tr.IsUcitelID_triedyNull())
                    {
                        MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(tr.UcitelID_triedy);
                        if (ur != null)
                            e.Row.Cells["TriednyUcitel"].Value = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                    }
                    if (!tr.IsUcitelID_zastupcaNull())
                    {
                        MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(tr.UcitelID_zastupca);
                        if (ur != null)
                            e.Row.Cells["Zastupca"].Value = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                    }
                    e.Row.Cells["TriedaMeno"].Value = DataProp.GetTriedaOrderSortFull(tr);
                    e.Row.Cells["TriedaMeno"].Text = tr["Meno"].ToString();
                }
            }
            LoadingRowKompletOdbor(e, e.Row.Cells["OdborID"].Value, true);
        }

        /// <summary>
        /// Fills the student cell with extra identifiers, sets p_filtered from the maturita filter
        /// and leaver check, fills column-set cells and writes fixed labels.
        /// </summary>
        private void LoadingRowMaturita(RowLoadEventArgs e)
        {
            MainDataSet.StudentRow sr = null;
            int yearID = m_Form.m_CurrentYear;
            if (e.Row.Cells["YearID"].Value != DBNull.Value)
            {
                yearID = (int)e.Row.Cells["YearID"].Value;
                // Under m_reg2008cached the year shows as yearID, " / " and yearID plus 1.
                if (MainForm.m_reg2008cached)
                    e.Row.Cells["YearID"].Text = yearID.ToString() + " / " + (yearID + 1).ToString();
            }
            LoadingRowStandardStudent(out sr, e, false, yearID);
            System.Data.DataRowView dataRowView = null;
            if (sr != null)
            {
                object trieda = e.Row.Cells["TriedaMeno"].Text;
                string triedaMeno = trieda == null ? "" : trieda.ToString();
                string txt = "";
                if (!sr.Isp_rodne_cisloNull())
                {
                    string rodneCislo = sr.p_rodne_cislo.Trim();
                    // When JeRodneCisloKorektne returns non-zero and there is no slash, one is
                    // inserted after six characters. Example: "1234567890" becomes "123456/7890".
                    if (m_Form.m_DataCheck.JeRodneCisloKorektne(rodneCislo) != 0 && rodneCislo.Length > 6 && rodneCislo.IndexOf('/') < 0)
                        rodneCislo = rodneCislo.Substring(0, 6) + "/" + rodneCislo.Substring(6);
                    txt = txt + " (" + rodneCislo + ")";
                }
                dataRowView = (System.Data.DataRowView)e.Row.DataRow;
                if (dataRowView != null && dataRowView["p_maturita_cprot"] != DBNull.Value)
                    txt = txt + " " + dataRowView["p_maturita_cprot"].ToString().Trim();
                if (triedaMeno != "")
                    txt = txt + " - " + triedaMeno;
                if (dataRowView != null && dataRowView["p_skupina"] != DBNull.Value)
                {
                    string skupina = dataRowView["p_skupina"].ToString().Trim();
                    if (skupina != "")
                        txt = txt + " termín č." + skupina;
                }
                GridEXCell cell = e.Row.Cells["Student"];
                // The extra text is appended to the name already written by
                // LoadingRowStandardStudent.
                cell.Value = cell.Value + txt;
            }
            int filter = 1;
            if (frmMaturitnyFilter.maturitaFilterAktivny &&
                frmMaturitnyFilter.maturitaFilterTyp == frmMaturitnyFilter.MaturitaFilterTyp.filtrovat &&
                !frmMaturitnyFilter.isRowFiltered(m_Form, e.Row))
                filter = 0;
            if (filter == 1 && sr != null && m_Form.GetMainGrid().CurrentLayout.Key != "Všetky údaje")
            {
                DateTime od = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V1", m_Form.m_CurrentYear);
                DateTime koniec = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V2", m_Form.m_CurrentYear, true, false, false);
                DateTime teraz = DateTime.Now;
                // The check period ends at the V2 end; its start moves to now once now is past the
                // V1 start, but never beyond the end.
                if (teraz.CompareTo(od) > 0)
                    od = teraz.CompareTo(koniec) < 0 ? teraz : koniec;
                if (m_Form.FiltrujOdidenehoZiaka(sr.StudentID, m_Form.m_CurrentYear, sr.Kopia, od, koniec, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
                    filter = 0;
            }
            e.Row.Cells["p_filtered"].Value = filter;
            if (e.Row.Table.CellLayoutMode == CellLayoutMode.UseColumnSets)
            {
                try
                {
                    // Cells in rows 2 to 8, columns 6 and 7 of the first column set take their
                    // text from MaturitaFullRow.GetProp; subject IDs in p_maturita_p columns are
                    // shown as p_skratka. This needs at least 10 columns in the set.
                    GridEXColumnSet columnSet = e.Row.Table.ColumnSets[0];
                    if (dataRowView != null && columnSet.ColumnCount >= 10)
                    {
                        MaturitaFullRow fullRow = new MaturitaFullRow(m_Form, (MainDataSet.MaturitaRow)dataRowView.Row);
                        for (int riadok = 2; riadok <= 8; riadok++)
                        {
                            for (int stlpec = 6; stlpec <= 7; stlpec++)
                            {
                                GridEXColumn col = columnSet[riadok, stlpec];
                                if (col != null)
                                {
                                    object value = fullRow.GetProp(col.Key);
                                    if (col.Key.StartsWith("p_maturita_p") && value != null && value is int)
                                    {
                                        MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)value);
                                        if (pr != null)
                                            value = pr["p_skratka"].ToString();
                                    }
                                    e.Row.Cells[col].Text = value.ToString();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Tools.EvidujRunLog(ex.ToString());
                }
            }
            e.Row.Cells["textUroven"].Text = "Úroveň:";
            e.Row.Cells["textPredmet"].Text = "Predmet:";
            e.Row.Cells["textPisomnaEC"].Text = "Písomná EČ:";
            e.Row.Cells["textPercentil"].Text = "Percentil:";
            e.Row.Cells["textPisomnaIC"].Text = "Písomná IČ:";
            e.Row.Cells["textUstna"].Text = "Ústna IČ:";
            e.Row.Cells["textPraktik"].Text = "Praktická:";
        }

        /// <summary>
        /// Counts students with this nationality who pass the leaver filter; every Student row is
        /// visited.
        /// </summary>
        private void LoadingRowNarodnost(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["NarodnostID"].Value;
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["p_pocet_ziakov"].Value = AzVoVerzii2008;
                }
                else if (StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov"))
                {
                    int pocet = 0;
                    foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                    {
                        if (!sr.Isp_narodnostNull() && sr.p_narodnost == id &&
                            !m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                            pocet++;
                    }
                    e.Row.Cells["p_pocet_ziakov"].Value = pocet;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Counts students born in or living in this okres, over all Student rows that pass the
        /// leaver filter.
        /// </summary>
        private void LoadingRowOkres(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["OkresID"].Value;
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["p_pocet_ziakov_bydlisko"].Value = AzVoVerzii2008;
                    e.Row.Cells["p_pocet_ziakov_narodenie"].Value = AzVoVerzii2008;
                }
                else if (StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov_bydlisko") ||
                    StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov_narodenie"))
                {
                    int pocetBydlisko = 0;
                    int pocetNarodenie = 0;
                    foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                    {
                        if (!m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            if (!sr.Isp_narodeny_okresNull() && sr.p_narodeny_okres == id)
                                pocetNarodenie++;
                            if (!sr.Isp_domov_okresNull() && sr.p_domov_okres == id)
                                pocetBydlisko++;
                        }
                    }
                    e.Row.Cells["p_pocet_ziakov_narodenie"].Value = pocetNarodenie;
                    e.Row.Cells["p_pocet_ziakov_bydlisko"].Value = pocetBydlisko;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Same as the okres count, with each student's okres mapped to its kraj through
        /// GetKrajFromOkres.
        /// </summary>
        private void LoadingRowKraj(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["KrajID"].Value;
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["p_pocet_ziakov_bydlisko"].Value = AzVoVerzii2008;
                    e.Row.Cells["p_pocet_ziakov_narodenie"].Value = AzVoVerzii2008;
                }
                else if (StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov_bydlisko") ||
                    StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov_narodenie"))
                {
                    int pocetBydlisko = 0;
                    int pocetNarodenie = 0;
                    foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                    {
                        if (!m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            if (!sr.Isp_narodeny_okresNull() && id == m_Form.m_DataManag.GetKrajFromOkres(sr.p_narodeny_okres))
                                pocetNarodenie++;
                            if (!sr.Isp_domov_okresNull() && id == m_Form.m_DataManag.GetKrajFromOkres(sr.p_domov_okres))
                                pocetBydlisko++;
                        }
                    }
                    e.Row.Cells["p_pocet_ziakov_narodenie"].Value = pocetNarodenie;
                    e.Row.Cells["p_pocet_ziakov_bydlisko"].Value = pocetBydlisko;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Counts students whose StudentExtra row for their own year names this school, using the
        /// POCTY_ZIAKOV leaver parameter.
        /// </summary>
        private void LoadingRowSkoly(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["SKOLAID"].Value;
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["p_pocet_ziakov"].Value = AzVoVerzii2012;
                }
                else if (StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov"))
                {
                    int pocet = 0;
                    foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                    {
                        if (!m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.POCTY_ZIAKOV))
                        {
                            MainDataSet.StudentExtraRow stex = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
                            if (stex != null && !stex.IsSkolaIDNull() && id == stex.SkolaID)
                                pocet++;
                        }
                    }
                    e.Row.Cells["p_pocet_ziakov"].Value = pocet;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Same as the okres count, with each okres mapped to its state through GetStatFromOkres.
        /// </summary>
        private void LoadingRowStat(RowLoadEventArgs e)
        {
            try
            {
                int id = (int)e.Row.Cells["StatID"].Value;
                if (!MainForm.m_reg2008cached)
                {
                    e.Row.Cells["p_pocet_ziakov_bydlisko"].Value = AzVoVerzii2008;
                    e.Row.Cells["p_pocet_ziakov_narodenie"].Value = AzVoVerzii2008;
                }
                else if (StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov_bydlisko") ||
                    StlpecTrebaVyplnit(e.Row.Table, "p_pocet_ziakov_narodenie"))
                {
                    int pocetBydlisko = 0;
                    int pocetNarodenie = 0;
                    foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                    {
                        if (!m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            if (!sr.Isp_narodeny_okresNull() && id == m_Form.m_DataManag.GetStatFromOkres(sr.p_narodeny_okres))
                                pocetNarodenie++;
                            if (!sr.Isp_domov_okresNull() && id == m_Form.m_DataManag.GetStatFromOkres(sr.p_domov_okres))
                                pocetBydlisko++;
                        }
                    }
                    e.Row.Cells["p_pocet_ziakov_narodenie"].Value = pocetNarodenie;
                    e.Row.Cells["p_pocet_ziakov_bydlisko"].Value = pocetBydlisko;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Stores the combo's Tag as the filter string for its DataMember, removes it when the Tag
        /// is null or empty, and then asks ComboReloadFilter to reload the combo.
        /// </summary>
        public void MultiColumnCombo_Enter(object sender, EventArgs e)
        {
            if (sender == null) return;
            MultiColumnCombo sen = (MultiColumnCombo)sender;
            string tab = sen.DataMember;
            if (sen.Tag == null || sen.Tag.ToString() == "")
            {
                if (m_mccTabulka2filter.ContainsKey(tab))
                {
                    m_mccTabulka2filter.Remove(tab);
                }
            }
            else
            {
                if (m_mccTabulka2filter.ContainsKey(tab))
                {
                    if (m_mccTabulka2filter[tab].ToString() != sen.Tag.ToString())
                    {
                        m_mccTabulka2filter[tab] = sen.Tag.ToString();
                    }
                }
                else
                {
                    m_mccTabulka2filter[tab] = sen.Tag.ToString();
                }
            }
            m_Form.m_DataManag.ComboReloadFilter(sen);
        }

        /// <summary>
        /// Filter strings by table name, set by MultiColumnCombo_Enter and parsed by
        /// MultiColumnCombo_LoadingRow for each combo row.
        /// </summary>
        System.Collections.Hashtable m_mccTabulka2filter = new System.Collections.Hashtable();

        /// <summary>
        /// For each combo record, runs LoadingRow in combo mode when the DisplayText column exists,
        /// then decides from the stored filter string whether the row is shown and writes that into
        /// combofilter.
        /// </summary>
        public void MultiColumnCombo_LoadingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row != null && e.Row.RowType == RowType.Record)
            {
                if (e.Row.Table.Columns.Contains(DisplayTextStlpec))
                {
                    LoadingRow(e, false, true);
                }

                #region Filtrovanie niektorych combo boxov
                bool ajPacha = false;
                if (e.Row.DataRow != null)
                {
                    System.Data.DataRow dr = ((System.Data.DataRowView)e.Row.DataRow).Row;
                    if (dr != null)
                    {
                        string tableName = dr.Table.TableName;
                        int PredmetID = 0;
                        int KomisiaID = 0;
                        int maj_za = 0;
                        int maj_abs = 0;
                        int maj_kom = 0;
                        int maj_m = 0;
                        int funkcia = 0;
                        int veduci_typ = 0;
                        int firma_typ = 0;
                        int yearID = 0;
                        Hashtable zozoTriedID = null;
                        // Entries are looked up by the row's DataTable name. The string has the
                        // form "key=value&key=value", e.g. "PredmetID=12&YearID=3"; unknown keys
                        // are ignored and non-numeric values become 0.
                        if (m_mccTabulka2filter != null && m_mccTabulka2filter.ContainsKey(tableName))
                        {
                            string value = (string)m_mccTabulka2filter[tableName];
                            if (value != "")
                            {
                                foreach (string strs in value.Split(new char[] { '&' }))
                                {
                                    string[] parts = strs.Split(new char[] { '=' });
                                    string key = parts[0];
                                    string val = parts[1];
                                    switch (key)
                                    {
                                        case "PredmetID":
                                            PredmetID = Tools.StrToInt(val, 0);
                                            break;
                                        case "KomisiaID":
                                            KomisiaID = Tools.StrToInt(val, 0);
                                            break;
                                        case "p_zaverecna":
                                            maj_za = Tools.StrToInt(val, 0);
                                            break;
                                        case "p_absolventska":
                                            maj_abs = Tools.StrToInt(val, 0);
                                            break;
                                        case "p_komisionalna":
                                            maj_kom = Tools.StrToInt(val, 0);
                                            break;
                                        case "p_maturitny_predmet":
                                            maj_m = Tools.StrToInt(val, 0);
                                            break;
                                        case "p_pozicia":
                                            funkcia = Tools.StrToInt(val, 0);
                                            break;
                                        case "predmet_typ":
                                            veduci_typ = Tools.StrToInt(val, 0);
                                            break;
                                        case "firma_typ":
                                            firma_typ = Tools.StrToInt(val, 0);
                                            break;
                                        case "YearID":
                                            yearID = Tools.StrToInt(val, 0);
                                            break;
                                        // TriedaID takes a comma-separated list; zero or
                                        // non-numeric IDs are dropped.
                                        case "TriedaID":
                                            zozoTriedID = new Hashtable();
                                            foreach (string s in val.Split(new char[] { ',' }))
                                            {
                                                int id = Tools.StrToInt(s, 0);
                                                if (id != 0) zozoTriedID[id] = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        // Each table applies its own condition; a table without a case is always
                        // shown.
                        switch (tableName)
                        {
                            case "Student":
                                {
                                    #region
                                    MainDataSet.StudentRow sr = (MainDataSet.StudentRow)dr;
                                    // Students the leaver filter excludes are hidden; otherwise a
                                    // TriedaID list admits only students of those classes.
                                    if (m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                                        break; // student odidui zo skoly pred zaciatkom skolskeho roka
                                    if (zozoTriedID != null)
                                    {
                                        if (!sr.IsTriedaIDNull() && zozoTriedID.ContainsKey(sr.TriedaID))
                                            ajPacha = true; // ukaz
                                    }
                                    else
                                    {
                                        ajPacha = true;
                                    }
                                    #endregion
                                }
                                break;
                            case "Komisia":
                                {
                                    #region
                                    MainDataSet.KomisiaRow kr = (MainDataSet.KomisiaRow)dr;
                                    // Committees excluded by FiltrujKomisiu are hidden; a non-zero
                                    // PredmetID admits only committees of that subject.
                                    if (m_Form.FiltrujKomisiu(kr))
                                        break;
                                    if (PredmetID == 0)
                                    {
                                        ajPacha = true;
                                    }
                                    else
                                    {
                                        if (!kr.IsPredmetIDNull() && PredmetID == kr.PredmetID)
                                            ajPacha = true;
                                    }
                                    #endregion
                                }
                                break;
                            case "MaturitnaSkupina":
                                {
                                    #region
                                    MainDataSet.MaturitnaSkupinaRow zar = (MainDataSet.MaturitnaSkupinaRow)dr;
                                    if (PredmetID == 0)
                                    {
                                        ajPacha = true;
                                    }
                                    else
                                    {
                                        if (!zar.IsPredmetIDNull() && PredmetID == zar.PredmetID)
                                            ajPacha = true;
                                    }
                                    #endregion
                                }
                                break;
                            case "MaturitaNahrada":
                                {
                                    #region
                                    if (veduci_typ == 0)
                                    {
                                        ajPacha = true;
                                    }
                                    else
                                    {
                                        if (veduci_typ == (int)dr["p_predmet_typ"])
                                            ajPacha = true;
                                    }
                                    #endregion
                                }
                                break;
                            case "KomisiaZaverAbsol":
                                {
                                    #region
                                    MainDataSet.KomisiaZaverAbsolRow zar = (MainDataSet.KomisiaZaverAbsolRow)dr;
                                    if (m_Form.FiltrujKomisiu(zar))
                                        break;
                                    // Each non-zero exam flag in the filter must match the
                                    // committee's value, and a null value fails it.
                                    if ((maj_za != 0 && (zar.Isp_zaverecnaNull() || zar.p_zaverecna != maj_za)) ||
                                        (maj_abs != 0 && (zar.Isp_absolventskaNull() || zar.p_absolventska != maj_abs)) ||
                                        (maj_kom != 0 && (zar.Isp_komisionalnaNull() || zar.p_komisionalna != maj_kom)))
                                        break;
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            case "Ucebna":
                                {
                                    #region
                                    MainDataSet.UcebnaRow urr = (MainDataSet.UcebnaRow)dr;
                                    bool vyhovujeKomisii = false;
                                    bool vyhovujePredmetu = false;
                                    // A room passes the committee test when no KomisiaID is given
                                    // or the committee has no room, room 0 or this room. It passes
                                    // the subject test when no PredmetID is given or the room ID
                                    // occurs as a substring of the subject's p_maturita_ucebne;
                                    // both tests must pass.
                                    if (KomisiaID == 0)
                                    {
                                        vyhovujeKomisii = true;
                                    }
                                    else
                                    {
                                        MainDataSet.KomisiaRow komr = m_Form.GetDataSet().Komisia.FindByKomisiaID(KomisiaID);
                                        if (komr != null)
                                        {
                                            if (komr.IsUcebnaIDNull() || komr.UcebnaID == 0 || komr.UcebnaID == urr.UcebnaID)
                                            {
                                                vyhovujeKomisii = true;
                                            }
                                        }
                                    }
                                    if (PredmetID == 0)
                                    {
                                        vyhovujePredmetu = true;
                                    }
                                    else
                                    {
                                        MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(PredmetID);
                                        if (pr != null && !pr.Isp_maturita_ucebneNull())
                                        {
                                            if (pr.p_maturita_ucebne.IndexOf(urr.UcebnaID.ToString()) >= 0)
                                            {
                                                vyhovujePredmetu = true;
                                            }
                                        }
                                    }
                                    ajPacha = vyhovujeKomisii && vyhovujePredmetu;
                                    #endregion
                                }
                                break;
                            case "Ucitel":
                                {
                                    #region
                                    MainDataSet.UcitelRow ur = (MainDataSet.UcitelRow)dr;
                                    if (m_Form.FiltrujUcitela(ur))
                                        break;
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            case "Predmet":
                                {
                                    #region
                                    MainDataSet.PredmetRow pr = (MainDataSet.PredmetRow)dr;
                                    // Subjects whose p_vyprsal_v_roku is before the current year
                                    // are hidden, and so are those whose set p_maturitny_predmet
                                    // differs from a non-zero filter value.
                                    if ((!pr.Isp_vyprsal_v_rokuNull() && pr.p_vyprsal_v_roku < m_Form.m_CurrentYear) ||
                                        (maj_m != 0 && !pr.Isp_maturitny_predmetNull() && pr.p_maturitny_predmet != maj_m))
                                        break; // vypustene predmety alebo nematuritne predmety
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            case "Titul":
                                {
                                    #region
                                    MainDataSet.TitulRow tr = (MainDataSet.TitulRow)dr;
                                    // A title is hidden only when both its p_pozicia and the
                                    // filter value are set and differ.
                                    if (!tr.Isp_poziciaNull() && funkcia != 0 && tr.p_pozicia != funkcia) 
                                        break;
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            case "Firma":
                                {
                                    #region
                                    MainDataSet.FirmaRow fr = (MainDataSet.FirmaRow)dr;
                                    // Firms with no type or type 0 always pass; others must match
                                    // a non-zero filter type.
                                    if (firma_typ != 0 && !fr.Isp_typNull() && fr.p_typ != 0 && fr.p_typ != firma_typ) 
                                        break;
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            case "UcebnicaTyp":
                                {
                                    #region
                                    MainDataSet.UcebnicaTypRow urr = (MainDataSet.UcebnicaTypRow)dr;
                                    // Textbook types are always shown; their subject and price
                                    // cells are rewritten for display, the price with 3 decimals
                                    // and the preferred currency symbol.
                                    if (e.Row.Cells.Count > 0)
                                    {
                                        if (!urr.IsPredmetIDNull())
                                        {
                                            MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(urr.PredmetID);
                                            if (pr != null)
                                                e.Row.Cells["PredmetID"].Text = pr["p_meno"].ToString();
                                        }
                                        if (!urr.Isp_cenaNull())
                                            e.Row.Cells["Cena"].Text = Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(urr.p_cena, true), 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€");
                                    }
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            case "Trieda":
                            case "TriedoSkupina":
                                {
                                    #region
                                    // A non-zero YearID in the filter hides classes and groups of
                                    // other years.
                                    if (yearID != 0 && (int)dr["YearID"] != yearID)
                                        break;
                                    ajPacha = true;
                                    #endregion
                                }
                                break;
                            default:
                                ajPacha = true;
                                break;
                        }
                    }
                }
                // The flag is written only when the combo table has a combofilter column.
                if (e.Row.Cells.Count > 0 && e.Row.Table.Columns.Contains("combofilter"))
                    e.Row.Cells["combofilter"].Value = ajPacha;
                #endregion
            }
        }

        /// <summary>
        /// p_poplatky is parsed by KruzokPlatbaPoplatky and its column text replaced with the
        /// formatted fees; Value is not changed.
        /// </summary>
        private void LoadingRowPlatbaOrKruzok(RowLoadEventArgs e)
        {
            string txt = (e.Row.Cells["p_poplatky"].Value).ToString();
            KruzokPlatbaPoplatky kpp = new KruzokPlatbaPoplatky();
            kpp.Init(m_Form, txt);
            e.Row.Cells["p_poplatky"].Text = kpp.GetStringDoStlpca();
        }

        private void LoadingRowPlatba(RowLoadEventArgs e)
        {
            LoadingRowPlatbaOrKruzok(e);
        }

        /// <summary>
        /// Formats fees, leaders' full names and member counts by gender for a Kruzok row.
        /// </summary>
        private void LoadingRowKruzok(RowLoadEventArgs e)
        {
            LoadingRowPlatbaOrKruzok(e);
            try
            {
                int id = (int)e.Row.Cells["KruzokID"].Value;
                int yearID = (int)e.Row.Cells["YearID"].Value;
                if (StlpecTrebaVyplnit(e.Row.Table, "PlneMenoVeduci"))
                {
                    if ((e.Row.Cells["p_veduci"].Value) != DBNull.Value)
                    {
                        MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)e.Row.Cells["p_veduci"].Value);
                        if (ur != null)
                            e.Row.Cells["PlneMenoVeduci"].Value = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                    }
                }
                if (StlpecTrebaVyplnit(e.Row.Table, "PlneMenoVeduci2"))
                {
                    if ((e.Row.Cells["p_veduci2"].Value) != DBNull.Value)
                    {
                        MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)e.Row.Cells["p_veduci2"].Value);
                        if (ur != null)
                            e.Row.Cells["PlneMenoVeduci2"].Value = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur);
                    }
                }
                if (e.Row.Table.Columns["pocet_ziakov"].Visible ||
                    e.Row.Table.Columns["pocet_chlapcov"].Visible ||
                    e.Row.Table.Columns["pocet_dievcat"].Visible)
                {
                    int pocet_ziakov = 0;
                    int pocet_chlapcov = 0;
                    int pocet_dievcat = 0;
                    // Members are KruzokStudent rows of this Kruzok and year with p_platba 0,
                    // resolved to Student rows and filtered like the other counts.
                    MainDataSet.KruzokStudentRow[] kruzokStude = (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select("KruzokID=" + id + " AND YearID=" + yearID + " AND p_platba=0");
                    foreach (MainDataSet.KruzokStudentRow zaz in kruzokStude)
                    {
                        MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(zaz.StudentID, zaz.YearID);
                        if (sr != null && !m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            pocet_ziakov++;
                            if (!sr.Isp_pohlavieNull())
                            {
                                if (sr.p_pohlavie == (int)Const.POHLAVIE.MUZ)
                                    pocet_chlapcov++;
                                else if (sr.p_pohlavie == (int)Const.POHLAVIE.ZENA)
                                    pocet_dievcat++;
                            }
                        }
                    }
                    // The counts are computed whenever a count column is visible, but without
                    // m_reg2013cached only the version text is shown.
                    if (MainForm.m_reg2013cached)
                    {
                        e.Row.Cells["pocet_ziakov"].Value = pocet_ziakov;
                        e.Row.Cells["pocet_chlapcov"].Value = pocet_chlapcov;
                        e.Row.Cells["pocet_dievcat"].Value = pocet_dievcat;
                    }
                    else
                    {
                        e.Row.Cells["pocet_ziakov"].Text = AzVoVerzii2013;
                        e.Row.Cells["pocet_chlapcov"].Text = AzVoVerzii2013;
                        e.Row.Cells["pocet_dievcat"].Text = AzVoVerzii2013;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Shows the hours of a thematic unit against the hours of its sub-rows and sets p_filtered
        /// from whether the row is used in the current PlanVzdelavaciID.
        /// </summary>
        private void LoadingRowTematickyCelok(RowLoadEventArgs e)
        {
            if (!e.Row.Table.Columns.Contains("p_isced")) return;
            MainDataSet.TematickyCelokRow tcr = (MainDataSet.TematickyCelokRow)((System.Data.DataRowView)e.Row.DataRow).Row;
            int pvpID = m_Form.PlanVzdelavaciID;
            bool filter = TematickyCelok.PouzivaSaRiadok(m_Form, tcr, pvpID);
            if (filter)
            {
                double p = TematickyCelok.GetSubRiadkyPocetHodin(m_Form, tcr, pvpID);
                if (p > 0)
                {
                    // With no own hours the sub-row sum shows in parentheses; differing hours show
                    // both. Example: own 4 and sub-rows 6 give "4(6)"; own 6 and sub-rows 6 leave
                    // the text unchanged.
                    if (tcr.Isp_pocet_hodinNull())
                        e.Row.Cells["p_pocet_hodin"].Text = "(" + Tools.DoubleToStr(p) + ")";
                    else if (tcr.p_pocet_hodin != p)
                        e.Row.Cells["p_pocet_hodin"].Text = Tools.DoubleToStr(tcr.p_pocet_hodin) + "(" + Tools.DoubleToStr(p) + ")";
                }
            }
            // A row without tempUID is always marked 0 and logged.
            if (tcr.IstempUIDNull())
            {
                filter = false;
                System.Console.WriteLine("LoadingRowTematickyCelok::" + tcr.p_tematicky_celok + " tempUID is null");
            }
            e.Row.Cells["p_filtered"].Value = filter ? 1 : 0;
        }
    }
}

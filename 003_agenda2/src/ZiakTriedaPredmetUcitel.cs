/*
 * Builds and drives the main form's class-by-subject grid. FillDataGridTriedy creates an in-memory
 * table with one row per class and one string column per subject, orders the subject columns and
 * binds the table to the form's GridEX. InitRiadokPredmety and InitRiadokPredmet fill each cell
 * either with the subject-type marks or, when display options on m_controlZTPU are checked, with
 * counts and teacher abbreviations from ZTPUpolicko. The public handlers that take GridEX event
 * arguments colour cells by their marks, build tooltips and move a highlight cursor remembered in
 * m_previousCell. UpdateZobrazovatCheck and UpdatePolicko re-render rows in place, so
 * FillDataGridTriedy must run before them because they use the table and column map it creates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;
using System.Drawing;

using Janus.Windows.GridEX;

namespace agenda2
{
    public class ZiakTriedaPredmetUcitel
    {
        /// <summary>
        /// Cell marks for the three subject types from xTrPr.PredmetTyp; a cell may hold more than
        /// one mark, and the styles and tooltips look for each mark in the cell value.
        /// </summary>
        public static string OZNAC = "●";
        public static string OZNAC_VOLITELNY = "◈";
        public static string OZNAC_NEPOVINNY = "□";

        /// <summary>
        /// Holds the single table tTriedaPredmet; it is replaced on every FillDataGridTriedy call.
        /// </summary>
        private DataSet m_DSZTPU;
        private MainForm m_Form;
        /// <summary>
        /// Maps a PredmetID (boxed int) to its DataColumn in tTriedaPredmet; only subjects in this
        /// map get cell text.
        /// </summary>
        private Hashtable m_predmet2stlpec;


        private frmStudentPredmet m_frmStudentPredmet;
        /// <summary>
        /// Display options copied from m_controlZTPU by InitCheckboxes; when all four are false,
        /// cells show only marks.
        /// </summary>
        private bool m_bSkratkyUcitelov;
        private bool m_bPoctyUcitelov;
        private bool m_bPoctyZiakovPredmet;
        private bool m_bPoctyVSkupine;

        private GridEXFormatStyle m_styleCellNic;
        private GridEXFormatStyle m_styleCellBezUcitela;
        private GridEXFormatStyle m_styleCellCursor;
        /// <summary>
        /// Lazily filled cache of eight styles indexed by the bitmask of marks found in a cell, see
        /// GetCellPredmetPrechodFormatStyle.
        /// </summary>
        private GridEXFormatStyle [] m_styleCellPredmetPrechod;

        /// <summary>
        /// Cell that currently carries the cursor style, so the next cell change can restore it; it
        /// is reset to null whenever the grid is refetched.
        /// </summary>
        private GridEXCell m_previousCell;

        public ZiakTriedaPredmetUcitel(MainForm aForm)
        {
            m_Form = aForm;
        }



        /// <summary>
        /// Rebuilds the whole grid. It counts how often and at which list position each subject
        /// appears across the classes, sorts the subjects, creates one column per subject, renders
        /// every class row and then binds and styles the grid.
        /// </summary>
        public void FillDataGridTriedy()
        {
            // Any highlighted cell belongs to the old binding, so it is forgotten here.
            m_previousCell = null;
            GridEX dataGridControl = m_Form.GetMainGrid();
            dataGridControl.DataBindings.Clear();

            // Paired with EndWaitCursor at the end of this method.
            m_Form.BeginWaitCursor();

            m_DSZTPU = new DataSet("DSZTPU");
            DataTable table = new DataTable("tTriedaPredmet");

            DataColumn column;

            // Create column TriedaID.
            column = new DataColumn("TriedaID", typeof(System.Int32));
            table.Columns.Add(column);

            // Create column TriedaMeno.
            column = new DataColumn("TriedaMeno");
            table.Columns.Add(column);

            m_DSZTPU.Tables.Add(table);

            m_predmet2stlpec = new Hashtable();

            // The Predmet rows are copied into an array so they can be reordered by the sort below
            // without changing the table.
            MainDataSet.PredmetRow[] tmpRows = new MainDataSet.PredmetRow[m_Form.GetDataSet().Predmet.Count];
            m_Form.GetDataSet().Predmet.Rows.CopyTo(tmpRows, 0);

            DataRow newRow;

            // najprv zistime informacie z ktorych tried sa predmety vyucuju
            DataRow[] drs = m_Form.m_DataManag.GetTriedyZoznam(true);

            // Every subject is seeded with zero here, so the casts in the sort never unbox a
            // missing key.
            Hashtable hashPredmetPocetVyskytov = new Hashtable();  // kolko krat sa predmet vyskytol
            Hashtable hashPredmetPocetPrechodov = new Hashtable(); // kolko prechodov v predmetu sa vyskytlo
            for (int i = 0; i < tmpRows.Length; i++)
            {
                int predmetID = tmpRows[i].PredmetID;
                if (!hashPredmetPocetVyskytov.ContainsKey(predmetID))
                {
                    hashPredmetPocetVyskytov[predmetID] = 0;
                    hashPredmetPocetPrechodov[predmetID] = 0;
                }
            }
            foreach (DataRow drTrieda in drs)
            {
                MainDataSet.TriedaRow riadokTrieda = (MainDataSet.TriedaRow)drTrieda;
                int triedaID = riadokTrieda.TriedaID;
                // pre triedu precitame pole predmetov
                TriedaPredmet triedaPredmety = new TriedaPredmet(m_Form);
                // The class's p_Predmety string is parsed into an ordered list; the index i is the
                // subject's position in that list and is summed as the position score.
                triedaPredmety.InitFromString(riadokTrieda["p_Predmety"].ToString());
                for (int i = 0, max = triedaPredmety.GetCount(); i < max; i++)
                {
                    xTrPr trPred = triedaPredmety.Get(i);
                    int predmetID = trPred.PredmetID;
                    // A subject listed by a class but absent from the Predmet table still gets
                    // counters; it never gets a column, because columns come only from tmpRows.
                    if (!hashPredmetPocetVyskytov.ContainsKey(predmetID))
                    {
                        hashPredmetPocetVyskytov[predmetID] = 0;
                        hashPredmetPocetPrechodov[predmetID] = 0;
                    }
                    hashPredmetPocetVyskytov[predmetID] = ((int)hashPredmetPocetVyskytov[predmetID]) + 1;
                    hashPredmetPocetPrechodov[predmetID] = ((int)hashPredmetPocetPrechodov[predmetID]) + i;
                }
            }

            // spravime zoradenie zoznamu predmetov
            bool radenieAbecedne = false;
            if (m_Form.m_controlZTPU != null)
            {
                // The alphabetical order is used only when the radio button is checked; with no
                // control, the sort falls back to the frequency order.
                radenieAbecedne = m_Form.m_controlZTPU.radioPredmetyPodlaSkratky.Checked;
            }
            
            // Exchange sort: each slot i is compared with every later slot j and swapped when j
            // should come first. The row with PredmetID 1 is never displaced and is pulled forward
            // whenever it is met, so it ends up first.
            for (int i = 0; i < tmpRows.Length - 1; i++)
            {
                if (tmpRows[i].PredmetID == 1) continue;
                for (int j = i + 1; j < tmpRows.Length; j++)
                {
                    bool swapped = false;
                    if (tmpRows[j].PredmetID == 1)
                    {
                        // hlavny predmet ma prednost pri zoradeni pred vsetkymi predmetmi
                        swapped = true;
                    }
                    else
                    {
                        // ked to ide podla abecedy zistime ci ten pred nema byt predbehnuty inym predmetom podla abecedy
                        if (radenieAbecedne)
                        {
                            string pIX = tmpRows[i]["p_skratka"].ToString().Trim().ToLower();
                            string pIY = tmpRows[j]["p_skratka"].ToString().Trim().ToLower();
                            // This is a culture-sensitive comparison of lowercased, trimmed
                            // abbreviations, so "Bio" comes before "che".
                            swapped = pIX.CompareTo(pIY) > 0;
                        }
                        else
                        {
                            int pocetVyskytovX = (int)hashPredmetPocetVyskytov[tmpRows[i].PredmetID];
                            int pocetVyskytovY = (int)hashPredmetPocetVyskytov[tmpRows[j].PredmetID];
                            // Subjects used by more classes come first. On a tie, the lower
                            // average list position wins: if X is at positions 0 and 4 (average 2)
                            // and Y is at positions 1 and 1 (average 1), Y is moved ahead of X.
                            if (pocetVyskytovY > pocetVyskytovX) swapped = true;
                            // zostavajuce kriterium je pocitanie prechodu cez mriezku
                            else if (pocetVyskytovX > 0 && pocetVyskytovY == pocetVyskytovX)
                            {
                                double sumaPresunovX = ((int)hashPredmetPocetPrechodov[tmpRows[i].PredmetID]) / (double)pocetVyskytovX;
                                double sumaPresunovY = ((int)hashPredmetPocetPrechodov[tmpRows[j].PredmetID]) / (double)pocetVyskytovY;
                                if (sumaPresunovY < sumaPresunovX) swapped = true;
                            }
                        }
                    }
                    if (swapped)
                    {
                        MainDataSet.PredmetRow tmpRow = tmpRows[i];
                        tmpRows[i] = tmpRows[j];
                        tmpRows[j] = tmpRow;
                    }
                }
            }

            // zo zoznamu predmetov definuj stlpce, zaroven vypln mapping mezi predmetom a stlpcom
            // pre tabulku s informaciami o predmetoch danej triedy
            foreach (MainDataSet.PredmetRow predmetrow in tmpRows)
            {
                // The column name is the PredmetID as text; AddCustomDataTableStyle,
                // GridFetchCellToolTipText and GridCurrentCellChanged parse it back to the ID.
                DataColumn aColumn = new DataColumn(predmetrow.PredmetID.ToString(), typeof(string));
                table.Columns.Add(aColumn);
                // Hashtable.Add throws on a repeated key; the keys are the Predmet table's IDs,
                // which FindByPredmetID looks up as unique.
                m_predmet2stlpec.Add(predmetrow.PredmetID, aColumn);
            }

            // inicializujem policka zobrazapredsalky, pocetucitelov, pocetziakov
            InitCheckboxes();

            // pre triedu precitame pole predmetov
            foreach (DataRow drTrieda in drs)
            {
                MainDataSet.TriedaRow riadokTrieda = (MainDataSet.TriedaRow)drTrieda;


                newRow = table.NewRow();

                int triedaID = riadokTrieda.TriedaID;
                newRow["TriedaID"] = triedaID;
                newRow["TriedaMeno"] = riadokTrieda["Meno"].ToString().Trim();

                // inicializujeme riadok v griede
                InitRiadokPredmety(newRow);

                table.Rows.Add(newRow);
            }

            // Note that the TriedaID column is not visible in the DataView.
            m_DSZTPU.Tables["tTriedaPredmet"].Columns["TriedaID"].ColumnMapping = System.Data.MappingType.Hidden;

            dataGridControl.Visible = true;
            // The data is bound before AddCustomDataTableStyle, because RetrieveStructure there
            // builds the grid columns from this binding.
            dataGridControl.SetDataBinding(m_DSZTPU, "tTriedaPredmet");

            dataGridControl.FrozenColumns = 3;

            dataGridControl.AutomaticSort = false;
            dataGridControl.SelectionMode = SelectionMode.SingleSelection;
            dataGridControl.CellSelectionMode = CellSelectionMode.SingleCell;
            dataGridControl.GroupByBoxVisible = false;

            dataGridControl.AllowColumnDrag = false;
            dataGridControl.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            dataGridControl.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;

            AddCustomDataTableStyle();

            // Marks all rows as unchanged, so later in-place rewrites are tracked only as edits
            // against this state.
            table.AcceptChanges();

            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// Creates the grid columns from the bound table. It hides TriedaID, titles the class
        /// column, and gives every subject column its abbreviation as caption (falling back to the
        /// name when the abbreviation is empty), a narrow centered layout and the full name as
        /// tooltip.
        /// </summary>
        private void AddCustomDataTableStyle()
        {
            GridEX dataGridControl = m_Form.GetMainGrid();
            dataGridControl.RetrieveStructure();

            for (int i = 0; i < dataGridControl.CurrentTable.Columns.Count; i++)
            {
                GridEXColumn aColumn = dataGridControl.CurrentTable.Columns[i];

                if (aColumn.DataMember == "TriedaID")
                {
                    aColumn.Visible = false;
                }
                else if (aColumn.DataMember == "TriedaMeno")
                {
                    aColumn.EditType = EditType.NoEdit;
                    aColumn.Caption = "Trieda";
                    aColumn.Width = 120;
                }
                else
                {
                    // The caption is still the column name at this point, that is the PredmetID
                    // string, so it parses back to the ID.
                    int predmetID = int.Parse(aColumn.Caption);
                    MainDataSet.PredmetRow predmetrow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                    if (predmetrow != null)
                    {
                        aColumn.Caption = predmetrow["p_skratka"].ToString().Trim();
                        if (aColumn.Caption == "") aColumn.Caption = predmetrow["p_meno"].ToString().Trim();
                        aColumn.EditType = EditType.TextBox;
                        aColumn.Width = 35;
                        aColumn.TextAlignment = TextAlignment.Center;
                        aColumn.CellToolTipText = predmetrow["p_meno"].ToString().Trim();
                        aColumn.CellToolTip = CellToolTip.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Snapshots the four display checkboxes of m_controlZTPU into the fields that
        /// InitRiadokPredmet reads.
        /// </summary>
        private void InitCheckboxes()
        {
            m_bSkratkyUcitelov = m_Form.m_controlZTPU.checkSkratkyUcitelov.Checked;
            m_bPoctyUcitelov = m_Form.m_controlZTPU.checkPocetUcitelov.Checked;
            m_bPoctyZiakovPredmet = m_Form.m_controlZTPU.checkPoctyZiakovPredmet.Checked;
            m_bPoctyVSkupine = m_Form.m_controlZTPU.checkPoctyZiakovSkupina.Checked;
        }

        /// <summary>
        /// Writes one subject cell of a class row. In mark-only mode, it keeps any marks already in
        /// the cell and adds the mark for typ, so a subject listed twice with different types shows
        /// both. Otherwise it overwrites the cell with the requested numbers and teacher
        /// abbreviations, and a later entry for the same subject replaces an earlier one.
        /// </summary>
        private void InitRiadokPredmet(DataRow dr, int TriedaID, int PredmetID, xTrPr.PredmetTyp typ)
        {
            // test je triba ten predmet zobrazit
            if (m_predmet2stlpec.ContainsKey(PredmetID))
            {
                string prechod = ZiakTriedaPredmetUcitel.OZNAC;
                switch (typ)
                {
                    case xTrPr.PredmetTyp.TypNedefinovany:
                    case xTrPr.PredmetTyp.TypPovinny:
                        prechod = ZiakTriedaPredmetUcitel.OZNAC;
                        break;
                    case xTrPr.PredmetTyp.TypVolitelny:
                        prechod = ZiakTriedaPredmetUcitel.OZNAC_VOLITELNY;
                        break;
                    case xTrPr.PredmetTyp.TypNepovinny:
                        prechod = ZiakTriedaPredmetUcitel.OZNAC_NEPOVINNY;
                        break;
                }
                string retText = dr[PredmetID.ToString()].ToString();

                // In mark-only mode, text left from the detailed mode (for example "2 AB, CD") has
                // no mark, so it is trimmed from the front until it starts with a mark or is
                // empty, and only then is the mark appended.
                if (!(m_bSkratkyUcitelov || m_bPoctyZiakovPredmet || m_bPoctyVSkupine || m_bPoctyUcitelov))
                {
                    // vratime iba oznacenie
                    while (retText.Length > 0 && !retText.StartsWith(ZiakTriedaPredmetUcitel.OZNAC)
                           && !retText.StartsWith(ZiakTriedaPredmetUcitel.OZNAC_VOLITELNY)
                           && !retText.StartsWith(ZiakTriedaPredmetUcitel.OZNAC_NEPOVINNY))
                    {
                        retText = retText.Substring(1);
                    }
                    if (!retText.Contains(prechod))
                    {
                        dr[PredmetID.ToString()] = (retText + prechod);
                    }
                }
                else
                {
                    retText = "";

                    // vypiseme podle nastaveni
                    ZTPUpolicko policko = new ZTPUpolicko(m_Form, TriedaID, PredmetID, m_bPoctyZiakovPredmet, 
                        (m_bSkratkyUcitelov || m_bPoctyUcitelov), false);

                    StringBuilder buf = new StringBuilder();

                    // ak je zaskrtnute ze sa maju tlacit pocty ucitelov tak vypiseme
                    if (m_bPoctyUcitelov && policko.m_polickoUcitel.Count > 1)
                    {
                        if (buf.Length > 0) buf.Append(' ');
                        buf.Append(policko.m_polickoUcitel.Count);
                    }
                    if (m_bPoctyZiakovPredmet)
                    {
                        if (buf.Length > 0) buf.Append(' ');
                        buf.Append(policko.PocetZiakovPredmetu);
                    }
                    if (m_bSkratkyUcitelov)
                    {
                        if (buf.Length > 0) buf.Append(' ');
                        bool prve = true;
                        foreach (ZTPUpolickoUcitel ucitel in policko.m_polickoUcitel)
                        {
                            if (!prve) buf.Append(", ");
                            else prve = false;
                            buf.Append(ucitel.Skratka);
                            // vypiseme pocet ziakov
                            if (m_bPoctyVSkupine) { buf.Append(' '); buf.Append(ucitel.PocetZiakov); }
                        }

                    }

                    // When none of the requested parts produced text, for example when the cell
                    // has no teachers and no counts were asked for, the mark is written instead,
                    // so the cell still colours as a subject cell.
                    dr[PredmetID.ToString()] = retText + (buf.Length == 0 ? prechod : buf.ToString().Trim());
                }
            }
            else
            {
                // A subject without a mapped column has its cell cleared, but only when a column
                // with that name exists.
                if (dr.Table.Columns.Contains(PredmetID.ToString()))
                {
                    dr[PredmetID.ToString()] = System.DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Renders every subject cell of one class row from the class's p_Predmety list for the
        /// current year. Subject 1 is shown first, with an undefined type, only when the class has
        /// no grade type or a type that ZnamkyDataGrid.MaTypProspechuSpravanie accepts. The list
        /// entries for PREDMET_HLAVNY_ID and PREDMET_OBLIGATNY_ID are skipped.
        /// </summary>
        private void InitRiadokPredmety(DataRow dr)
        {
            int triedaID = (int)dr["TriedaID"];
            // precitame pole predmetu
            MainDataSet.TriedaRow riadokTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID, m_Form.m_CurrentYear);
            // pre triedu precitame pole predmetov
            TriedaPredmet triedaPredmety = new TriedaPredmet(m_Form);
            string predmetyList = riadokTrieda["p_Predmety"].ToString();
            triedaPredmety.InitFromString(predmetyList.ToString());

            int cntPredmetov = triedaPredmety.GetCount();

            // najprv zobraz pole prospechu chovania
            if (riadokTrieda.Isp_typprospechNull() || ZnamkyDataGrid.MaTypProspechuSpravanie(riadokTrieda.p_typprospech))
            {
                InitRiadokPredmet(dr, triedaID, 1, xTrPr.PredmetTyp.TypNedefinovany);
            }

            for (int i = 0; i < cntPredmetov; i++)
            {
                xTrPr trieda_pred = triedaPredmety.Get(i);
                int pred_id = trieda_pred.PredmetID;
                if (pred_id == Const.PREDMET_HLAVNY_ID || pred_id == Const.PREDMET_OBLIGATNY_ID) continue; // chovanie a obligatny nechcem zobrazovat
                InitRiadokPredmet(dr, triedaID, pred_id, trieda_pred.TypID);
            }
        }

        /// <summary>
        /// Re-reads the display options and re-renders every class row in place, then refetches the
        /// grid. Cells are not cleared first; the mark-only branch of InitRiadokPredmet strips the
        /// old text itself.
        /// </summary>
        public void UpdateZobrazovatCheck()
        {
            InitCheckboxes();

            foreach (DataRow drTrieda in m_DSZTPU.Tables[0].Rows)
            {
                InitRiadokPredmety(drTrieda);
            }

            // Cell references taken before Refetch are dropped, so the cursor logic never restyles
            // a stale cell.
            m_previousCell = null;
            m_Form.GetMainGrid().Refetch();
        }

        /// <summary>
        /// This and the next two getters create their style once per instance and then return the
        /// cached object.
        /// </summary>
        public GridEXFormatStyle GetCellNicFormatStyle()
        {
            if (m_styleCellNic != null) return m_styleCellNic;

            m_styleCellNic = new GridEXFormatStyle();
            m_styleCellNic.BackColor = System.Drawing.Color.LightGray;
            return m_styleCellNic;
        }

        public GridEXFormatStyle GetCellBezUcitelaFormatStyle()
        {
            if (m_styleCellBezUcitela != null) return m_styleCellBezUcitela;

            m_styleCellBezUcitela = new GridEXFormatStyle();
            m_styleCellBezUcitela.BackColor = System.Drawing.Color.FromArgb(200, 255, 225);
            return m_styleCellBezUcitela;
        }

        public GridEXFormatStyle GetCellCursorFormatStyle()
        {
            if (m_styleCellCursor != null) return m_styleCellCursor;

            m_styleCellCursor = new GridEXFormatStyle();
            m_styleCellCursor.BackColor = System.Drawing.Color.FromArgb(255, 200, 125);
            return m_styleCellCursor;
        }

        /// <summary>
        /// Returns the style for a cell by the set of marks it contains. Each mark adds a bit:
        /// OZNAC adds 1, OZNAC_VOLITELNY adds 2 and OZNAC_NEPOVINNY adds 4, giving an index from 0
        /// to 7 into the cache. For example, "●◈" gives index 3 and two colours, so the cell gets a
        /// horizontal gradient from the first colour to the second.
        /// </summary>
        public GridEXFormatStyle GetCellPredmetPrechodFormatStyle(string prechod)
        {
            if (m_styleCellPredmetPrechod == null) m_styleCellPredmetPrechod = new GridEXFormatStyle[8];

            int index = 0; // 2^0 povinny, 2^1 volitelny, 2^2 nepovinny
            if (prechod.Contains(ZiakTriedaPredmetUcitel.OZNAC)) index += 1;
            if (prechod.Contains(ZiakTriedaPredmetUcitel.OZNAC_VOLITELNY)) index += 2;
            if (prechod.Contains(ZiakTriedaPredmetUcitel.OZNAC_NEPOVINNY)) index += 4;

            if (m_styleCellPredmetPrechod[index] != null) return m_styleCellPredmetPrechod[index];

            List<System.Drawing.Color> colors = new List<Color>();
            if ((index & 1) > 0) colors.Add(System.Drawing.Color.FromArgb(200, 255, 225));
            if ((index & 2) > 0) colors.Add(System.Drawing.Color.FromArgb(210, 135, 255));
            if ((index & 4) > 0) colors.Add(System.Drawing.Color.FromArgb(245, 235, 100));
            // Index 0 (no mark) gets the same single colour as a cell with OZNAC only.
            if (colors.Count == 0) colors.Add(System.Drawing.Color.FromArgb(200, 255, 225));

            GridEXFormatStyle ret = new GridEXFormatStyle();
            ret.Appearance = Appearance.Gradient;
            ret.BackColor = colors[0];
            if (colors.Count > 1)
            {
                // With all three marks present, the gradient turns vertical, but it still blends
                // only the first two colours.
                if (colors.Count >= 3)
                {
                    ret.BackgroundGradientMode = BackgroundGradientMode.Vertical;
                }
                else
                {
                    ret.BackgroundGradientMode = BackgroundGradientMode.Horizontal;
                }
                ret.BackColorGradient = colors[1];
            }
            m_styleCellPredmetPrechod[index] = ret;

            return ret;
        }

        /// <summary>
        /// Restores a cell's normal style: empty cells get the gray style, cells starting with a
        /// mark get the mark-combination style, and any other text gets no style.
        /// </summary>
        private void UpdateCellStyle(GridEXCell geCell)
        {
            if (geCell == null) return;

            // skus ofarbit
            if (geCell.Value == null || geCell.Value.ToString() == "")
            {
                geCell.FormatStyle = GetCellNicFormatStyle();
                return;
            }

            string str = geCell.Value.ToString();
            if (str.StartsWith(ZiakTriedaPredmetUcitel.OZNAC)
                || str.StartsWith(ZiakTriedaPredmetUcitel.OZNAC_VOLITELNY)
                || str.StartsWith(ZiakTriedaPredmetUcitel.OZNAC_NEPOVINNY))
            {
                geCell.FormatStyle = GetCellPredmetPrechodFormatStyle(str);
            }
            else
            {
                geCell.FormatStyle = null;
            }

            // Only the displayed Text is changed: every mark is shown as OZNAC, while Value keeps
            // the distinct marks that the styles and tooltips read.
            geCell.Text = geCell.Text.Replace(ZiakTriedaPredmetUcitel.OZNAC_NEPOVINNY, ZiakTriedaPredmetUcitel.OZNAC).Replace(ZiakTriedaPredmetUcitel.OZNAC_VOLITELNY, ZiakTriedaPredmetUcitel.OZNAC);
        }

        /// <summary>
        /// Styles each cell as a row is loaded, including TriedaMeno, whose text starts with no
        /// mark, so it gets no style unless it is empty.
        /// </summary>
        public void GridLoadingRow(RowLoadEventArgs e)
        {
            foreach (GridEXCell gridCell in e.Row.Cells)
            {
                UpdateCellStyle(gridCell);
            }
        }

        /// <summary>
        /// Builds a tooltip for subject columns only: the subject's name, then one line for each
        /// mark type found in the cell value. Non-numeric keys such as TriedaMeno parse to -1 and
        /// leave the tooltip untouched.
        /// </summary>
        public void GridFetchCellToolTipText(FetchCellToolTipTextEventArgs e)
        {
            string tooltip = "";

            if (e.Row != null)
            {
                int predmetID = MainTools.Tools.StrToInt(e.Column.Key, -1);
                if (predmetID != -1)
                {
                    MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                    if (predmetRow != null)
                    {
                        if (tooltip != "") tooltip += "\r\n";
                        // Assignment rather than append is enough here, because the tooltip is
                        // still empty at this point.
                        tooltip = predmetRow["p_meno"].ToString();
                    }
                    if (e.Row.Cells[e.Column].Value != null)
                    {

                        string strValue = e.Row.Cells[e.Column].Value.ToString();
                        if (strValue.Contains(ZiakTriedaPredmetUcitel.OZNAC))
                        {
                            if (tooltip != "") tooltip += "\r\n";
                            tooltip += "povinný predmet";
                        }
                        if (strValue.Contains(ZiakTriedaPredmetUcitel.OZNAC_VOLITELNY))
                        {
                            if (tooltip != "") tooltip += "\r\n";
                            tooltip += "voliteľný predmet";
                        }
                        if (strValue.Contains(ZiakTriedaPredmetUcitel.OZNAC_NEPOVINNY))
                        {
                            if (tooltip != "") tooltip += "\r\n";
                            tooltip += "nepovinný predmet";
                        }
                    }
                }
            }

            // An empty result does not overwrite whatever the event already carries.
            if (tooltip != "")
            {
                e.ToolTipText = tooltip;
            }
        }

        /// <summary>
        /// Runs when the current cell moves, but only while the form shows this view. It pushes a
        /// ZTPUpolicko for the selected class and subject to m_controlZTPU, with -1 when no subject
        /// column is current. When the cached registration flag is set, it also moves the cursor
        /// highlight.
        /// </summary>
        public void GridCurrentCellChanged()
        {
            if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_ZIAK_PREDMET_TRIEDA_UCITEL) return;

            GridEXRow gridRow = m_Form.GetMainGrid().GetRow();

            if (gridRow == null || gridRow.DataRow == null)
            {
                return;
            }
            GridEXColumn gridColumn = m_Form.GetMainGrid().CurrentColumn;

            int triedaIDCur = (int)((DataRowView)gridRow.DataRow).Row["TriedaID"];
            int predmetIDCur = gridColumn == null ? -1 : MainTools.Tools.StrToInt(gridColumn.DataMember.ToString(), -1);

            // create and init info box

            ZTPUpolicko polickoInfo = new ZTPUpolicko(m_Form, triedaIDCur, predmetIDCur);
            m_Form.m_controlZTPU.Init(polickoInfo);

            if (gridColumn != null && MainForm.m_reg2012cached)
            {
                GridEXCell newCell = gridRow.Cells[gridColumn];
                if (newCell != null)
                {
                    // nastav farbicku
                    if (gridColumn.Key.Length > 0 && char.IsNumber(gridColumn.Key[0])) // ak je to string meno predmetu s kotrym hybeme nemusime nastavovat cursor
                    {
                        newCell.FormatStyle = GetCellCursorFormatStyle();
                        newCell.Row.Cells["TriedaMeno"].FormatStyle = GetCellCursorFormatStyle();
                    }
                    if (m_previousCell != null && m_previousCell != newCell)
                    {
                        // tu a iba tu vymaz (zrus) posledny prechod
                        UpdateCellStyle(m_previousCell);
                        if (m_previousCell.Row != newCell.Row && m_previousCell.Row.Cells["TriedaMeno"] != null)
                        {
                            m_previousCell.Row.Cells["TriedaMeno"].FormatStyle = null;
                        }
                    }
                    m_previousCell = newCell;
                }

            }
        }

        /// <summary>
        /// Called with a cell whose data changed. The row is rebuilt only when the grid's current
        /// row is that cell's class: all subject cells are set to DBNull first, so the mark-only
        /// mode does not merge with old marks, and then the row is rendered and refetched.
        /// </summary>
        public void UpdatePolicko(ZTPUpolicko policko)
        {
            GridEXRow gridRow = m_Form.GetMainGrid().GetRow();
            if (gridRow == null) return;

            GridEXColumn gridColumn = m_Form.GetMainGrid().CurrentColumn;

            DataRow row = ((System.Data.DataRowView)gridRow.DataRow).Row;
            int triedaID = (int)row["TriedaID"];

            // ak je toto policko editovane
            if (triedaID == policko.TriedaID)
            {
                // vymaz pamat o starych predmetoch
                foreach (DataColumn str in m_predmet2stlpec.Values)
                {
                    row[str] = DBNull.Value;
                }
                // inicializuj novy text
                InitRiadokPredmety(row);

                m_previousCell = null;
                m_Form.GetMainGrid().Refetch();
            }
            // The column that was current before the refetch is selected again, so the cursor
            // stays on the same subject.
            if (gridColumn != null)
            {
                m_Form.GetMainGrid().CurrentColumn = gridColumn;
            }
        }

        /// <summary>
        /// Opens the pupil view for a cell. The form is created on the first call with a non-null
        /// cell and reused afterwards; once it exists, it receives whatever is passed, null
        /// included.
        /// </summary>
        public void UkazZiakov(ZTPUpolicko policko)
        {
            if (m_frmStudentPredmet == null)
            {
                if (policko == null) return;
                m_frmStudentPredmet = new frmStudentPredmet(m_Form);
            }
            m_frmStudentPredmet.InitPolicko(policko);
        }

        /// <summary>
        /// Collects the teachers whose Rights rows match the class and subject, in up to three
        /// passes selected by the flags, by RightTypeID as written in the filters. With ajMenit
        /// set, only rows whose p_read_edit_flag passes UserRights.IsWrite count. The ucitelUsed
        /// table keeps each teacher once, in the order of first match, and rights pointing to
        /// teachers missing from Ucitel are skipped. The result is an empty array when nothing
        /// matches.
        /// </summary>
        public static MainDataSet.UcitelRow[] UciteliaCoMajuPravoNaZnamky(MainDataSet ds, int TriedaID, int PredmetID, 
            bool ajMenit, 
            bool pravoPredmetTrieda, bool pravoPredmet, bool pravoTrieda, bool pravoVsetkyZnamky)
        {
            Hashtable ucitelUsed = new Hashtable();

            ArrayList arrayList = new ArrayList();
            MainDataSet.RightsRow[] rightsRows = null;
            if (pravoPredmetTrieda) {
                // The filter strings are built by concatenating the integer IDs, so the Select
                // sees plain numeric comparisons.
                rightsRows = (MainDataSet.RightsRow[])ds.Rights.Select("RightTypeID=" +
                    7 + " AND PredmetID=" + PredmetID 
                    + " AND TriedaID=" + TriedaID);
                if (rightsRows != null && rightsRows.Length > 0)
                {
                    for (int i = 0; i < rightsRows.Length; i++)
                    {
                        if (ajMenit && !UserRights.IsWrite((UserRights.ReadEditFlag)rightsRows[i].p_read_edit_flag)) continue;
                        MainDataSet.UcitelRow ucitelRow = ds.Ucitel.FindByUcitelID(rightsRows[i].UcitelID);
                        if (ucitelRow != null && !ucitelUsed.ContainsKey(ucitelRow.UcitelID))
                        {
                            ucitelUsed.Add(ucitelRow.UcitelID, true);
                            arrayList.Add(ucitelRow);
                        }
                    }
                }
            }

            if (pravoPredmet)
            {
                rightsRows = (MainDataSet.RightsRow[])ds.Rights.Select("RightTypeID="
                    + 6 + " AND PredmetID=" + PredmetID);
                if (rightsRows != null && rightsRows.Length > 0)
                {
                    for (int i = 0; i < rightsRows.Length; i++)
                    {
                        if (ajMenit && !UserRights.IsWrite((UserRights.ReadEditFlag)rightsRows[i].p_read_edit_flag)) continue;
                        MainDataSet.UcitelRow ucitelRow = ds.Ucitel.FindByUcitelID(rightsRows[i].UcitelID);
                        if (ucitelRow != null && !ucitelUsed.ContainsKey(ucitelRow.UcitelID))
                        {
                            ucitelUsed.Add(ucitelRow.UcitelID, true);
                            arrayList.Add(ucitelRow);
                        }
                    }
                }
            }

            if (pravoTrieda)
            {
                // The class pass accepts either of two right types in one query; the parentheses
                // keep the OR from swallowing the TriedaID condition.
                rightsRows = (MainDataSet.RightsRow[])ds.Rights.Select("(RightTypeID="
                    + 5 + " OR RightTypeID=" + 4
                    + ") AND TriedaID=" + TriedaID);
                if (rightsRows != null && rightsRows.Length > 0)
                {
                    for (int i = 0; i < rightsRows.Length; i++)
                    {
                        if (ajMenit && !UserRights.IsWrite((UserRights.ReadEditFlag)rightsRows[i].p_read_edit_flag)) continue;
                        MainDataSet.UcitelRow ucitelRow = ds.Ucitel.FindByUcitelID(rightsRows[i].UcitelID);
                        if (ucitelRow != null && !ucitelUsed.ContainsKey(ucitelRow.UcitelID))
                        {
                            ucitelUsed.Add(ucitelRow.UcitelID, true);
                            arrayList.Add(ucitelRow);
                        }
                    }
                }
            }

            MainDataSet.UcitelRow[] ucitelIDs = new MainDataSet.UcitelRow[arrayList.Count];
            arrayList.CopyTo(ucitelIDs);
            return ucitelIDs;
        }
    }

    /// <summary>
    /// One teacher's entry in a grid cell: the number of the class's pupils counted for this
    /// teacher and the teacher's display abbreviation, both computed when UcitelID is set.
    /// </summary>
    public class ZTPUpolickoUcitel
    {
        private int m_UcitelID;
        private int m_pocetZiakov;
        private ZTPUpolicko m_policko;

        private string m_skratka;

        public ZTPUpolickoUcitel(ZTPUpolicko policko, int UcitelID)
        {
            m_policko = policko;

            // m_policko must be assigned before this, because the setter reads the form, class and
            // subject from it.
            this.UcitelID = UcitelID; // tu treba vypocitat aj ine veci ak sa meni ucitel
        }


        public int UcitelID
        {
            get
            {
                return m_UcitelID;
            }
            // Recomputes everything on each set. It counts the students of the cell's class,
            // skipping those filtered as departed and those whose StudentPredmet row for the
            // subject (under STUDENT_PREDMET_NEMA or under this teacher) has p_uci_sa null or 0. A
            // student with no such rows is counted. For example, a class of 3 with one departed
            // student and one NEMA row with p_uci_sa 0 gives 1.
            set
            {
                m_UcitelID = value;
                MainDataSet.StudentRow[] studentrows = (MainDataSet.StudentRow[])(m_policko.m_Form.GetDataSet().Student.Select("TriedaID=" + m_policko.TriedaID));
                m_pocetZiakov = 0;
                foreach (MainDataSet.StudentRow student in studentrows)
                {
                    int studentID = student.StudentID;
                    // test ci ziak neni odideny
                    if (m_policko.m_Form.FiltrujOdidenehoZiaka(student, null, PrerusenieParameter.NezobrazovatOdidenych)) continue;

                    // zistime ci student nema zadany predmet vyluceny
                    MainDataSet.StudentPredmetRow studentPredmetRow = m_policko.m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(m_policko.PredmetID, studentID, Const.STUDENT_PREDMET_NEMA, m_policko.m_Form.m_CurrentYear);

                    if (studentPredmetRow != null && (studentPredmetRow.Isp_uci_saNull() || studentPredmetRow.p_uci_sa == 0))
                    {
                        continue;
                    }

                    // detect ci student ma pre zadany predmet zadaneho ucitela
                    studentPredmetRow = m_policko.m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(m_policko.PredmetID, studentID, m_UcitelID, m_policko.m_Form.m_CurrentYear);

                    if (studentPredmetRow != null && (studentPredmetRow.Isp_uci_saNull() || studentPredmetRow.p_uci_sa == 0))
                    {
                        continue;
                    }
                    m_pocetZiakov++;
                }
                // The teacher row is assumed to exist. The abbreviation falls back to the surname
                // when p_skratka is blank.
                MainDataSet.UcitelRow ucitelrow = m_policko.m_Form.GetDataSet().Ucitel.FindByUcitelID(m_UcitelID);
                m_skratka = ucitelrow["p_skratka"].ToString().Trim();
                if (m_skratka == "")
                {
                    m_skratka = ucitelrow["p_priezvisko"].ToString().Trim();
                }
            }
        }

        public int PocetZiakov
        {
            get
            {
                return m_pocetZiakov;
            }
        }

        public string Skratka
        {
            get
            {
                return m_skratka;
            }
        }

    }
}

/*
 * Builds a read-only grid of logins since 1 August of the current year, with the newest first and
 * one mark column for each tracked action. The constructor fills m_stlpceDef.
 * FillDataGridKtoCoRobil uses it to add columns to a fresh DataSet, copies LoginLog rows into that
 * table and binds it to the main grid. It then calls AddCustomDataTableStyle, which uses the same
 * definitions to set captions and tooltips and to group the rows by day.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;

namespace agenda2
{
    public class KtoCoRobil
    {
        /// <summary>
        /// Value placed in an action cell when the login row holds a non-null value for that
        /// action, so the grid shows a mark rather than the stored content.
        /// </summary>
        public static string OZNAC = "X";

        private DataSet m_KCR;
        private MainForm m_Form;
        /// <summary>
        /// Eight rows, each holding [column name in both LoginLog and the built table, grid
        /// caption, cell tooltip]. Both methods loop over GetLength(0), so a row added here adds a
        /// column throughout. Its name must exist in LoginLog, or the row indexer in
        /// FillDataGridKtoCoRobil throws.
        /// </summary>
        private string[,] m_stlpceDef;

        /// <summary>
        /// Only stores the definitions and the form; no data is read until FillDataGridKtoCoRobil
        /// runs.
        /// </summary>
        public KtoCoRobil(MainForm aForm)
        {
            string[,] _stlpce = new string[8, 3];
            _stlpce[0, 0] = "n_ulozit_znamky";
            _stlpce[0, 1] = "Známky";
            _stlpce[0, 2] = "Uloženia známok";
            
            _stlpce[1, 0] = "n_generovat_vysvedcenia";
            _stlpce[1, 1] = "Vysvedčenia";
            _stlpce[1, 2] = "Generovanie vysvedčení";

            _stlpce[2, 0] = "n_export_excel";
            _stlpce[2, 1] = "Excel";
            _stlpce[2, 2] = "Export do Excelu";

            _stlpce[3, 0] = "n_tlac";
            _stlpce[3, 1] = "Tlač";
            _stlpce[3, 2] = "Otvorenie okna tlače";

            _stlpce[4, 0] = "n_edit_Student";
            _stlpce[4, 1] = "Žiak";
            _stlpce[4, 2] = "Otvorenie karty žiaka";

            _stlpce[5, 0] = "n_edit_Trieda";
            _stlpce[5, 1] = "Trieda";
            _stlpce[5, 2] = "Otvorenie karty triedy";

            _stlpce[6, 0] = "n_edit_Ucitel";
            _stlpce[6, 1] = "Učiteľ";
            _stlpce[6, 2] = "Otvorenie karty učiteľa";

            _stlpce[7, 0] = "n_www_sync";
            _stlpce[7, 1] = "WWW";
            _stlpce[7, 2] = "Publikovanie www stránky";

            m_stlpceDef = _stlpce;

            m_Form = aForm;
        }

        /// <summary>
        /// Each call rebuilds the whole table from LoginLog and rebinds the grid, so repeated calls
        /// do not pile up rows.
        /// </summary>
        public void FillDataGridKtoCoRobil()
        {
            GridEX grid = m_Form.GetMainGrid();
            grid.DataBindings.Clear();

            m_Form.BeginWaitCursor();
            //create and fill dataset
            m_KCR = new System.Data.DataSet("KCR");
            DataTable dt = new DataTable("tTabulka");
            DataColumn dcKey1 = new DataColumn("LoginLogID", typeof(int));
            DataColumn dcDatum = new DataColumn("Datum", typeof(System.DateTime));
            DataColumn dcDatumCas = new DataColumn("DatumCas", typeof(System.DateTime));
            DataColumn dcMeno = new DataColumn("Meno", typeof(string));
            DataColumn dcP_IP = new DataColumn("p_ip", typeof(string));
            DataColumn dcNazov = new DataColumn("p_pocitac", typeof(string));
            DataColumn dcP_LogOut = new DataColumn("p_logout", typeof(System.DateTime));
            dt.Columns.Add(dcKey1);
            dt.Columns.Add(dcDatum);
            dt.Columns.Add(dcDatumCas);
            dt.Columns.Add(dcMeno);
            dt.Columns.Add(dcP_IP);
            dt.Columns.Add(dcNazov);
            dt.Columns.Add(dcP_LogOut);
            m_KCR.Tables.Add(dt);

            int i;
            // Action columns come after the seven fixed columns, in the same order as m_stlpceDef.
            for (i = 0; i < m_stlpceDef.GetLength(0); i++)
            {
                DataColumn dc = new DataColumn(m_stlpceDef[i, 0], typeof(string));
                dt.Columns.Add(dc);
            }

            // If m_CurrentYear is 2023, the filter becomes "p_login>'2023-08-01'". The comparison
            // is strict, so a login stamped exactly at midnight on that day is left out.
            string postSinceDate2 = m_Form.m_CurrentYear + "-08-01";
            // Select returns rows sorted ascending by p_login, so the loop below walks the array
            // from the end to add the newest login first.
            MainDataSet.LoginLogRow[] dataRows = (MainDataSet.LoginLogRow[])m_Form.GetDataSet().LoginLog.Select("p_login>'" + postSinceDate2 + "'", "p_login");
            DataRow newRow;
            bool vypisVerziu2012 = false;
            for (int j = (dataRows.Length - 1); j >= 0; j--)
            {
                newRow = dt.NewRow();
                int loginLogId = dataRows[j].LoginLogID;
                int ucitelId = dataRows[j].UcitelID;
                string nazov = "";
                // UcitelID -1 is shown as the administrator. An ID with no matching Ucitel row
                // shows "Neznámy" rather than failing.
                if (ucitelId == -1)
                {
                    nazov = "Administrátor";
                }
                else
                {
                    MainDataSet.UcitelRow ucitelRow = m_Form.GetDataSet().Ucitel.FindByUcitelID(ucitelId);
                    if (ucitelRow == null)
                    {
                        nazov = "Neznámy";
                    }
                    else
                    {
                        nazov = m_Form.m_DataFormat.GetUcitelNameFull(ucitelRow);
                    }
                }

                newRow["LoginLogID"] = loginLogId;
                // Date part only: a login at 14:35 stores midnight of that day, so all logins of
                // one day share a value and fall into one group.
                newRow["Datum"] = dataRows[j].p_login.Date;
                newRow["DatumCas"] = dataRows[j].p_login;
                newRow["Meno"] = nazov;
                // Without m_reg2012cached, the IP and computer columns hold the
                // DataLoadingRowTools.AzVoVerzii2012 value instead of the logged data. The same
                // rule is applied to p_pocitac below.
                newRow["p_ip"] = MainForm.m_reg2012cached ? dataRows[j]["p_ip"] : DataLoadingRowTools.AzVoVerzii2012;
                newRow["p_logout"] = dataRows[j]["p_logout"];
                newRow["p_pocitac"] = MainForm.m_reg2012cached ? dataRows[j]["p_pocitac"] : DataLoadingRowTools.AzVoVerzii2012;
                int i2;
                for (i2 = 0; i2 < m_stlpceDef.GetLength(0); i2++)
                {
                    object pos = dataRows[j][m_stlpceDef[i2, 0]];
                    // DBNull is copied as is, so actions not recorded for this login stay blank.
                    if (pos == System.DBNull.Value)
                    {
                        newRow[m_stlpceDef[i2, 0]] = pos;
                    }
                    else
                    {
                        // With vypisVerziu2012 false, every non-null value becomes OZNAC; with it
                        // true, the stored value would be shown as text.
                        newRow[m_stlpceDef[i2, 0]] = (vypisVerziu2012) ? pos.ToString() : OZNAC;
                    }
                }

                dt.Rows.Add(newRow);
            }
            // Hiding the key and day columns through ColumnMapping keeps them in the table for
            // grouping while marking them as not for display.
            m_KCR.Tables["tTabulka"].Columns["LoginLogID"].ColumnMapping = System.Data.MappingType.Hidden;
            m_KCR.Tables["tTabulka"].Columns["Datum"].ColumnMapping = System.Data.MappingType.Hidden;
            grid.Reset();
            // Binding has to come before AddCustomDataTableStyle, whose RetrieveStructure reads
            // the columns of the bound table.
            grid.SetDataBinding(m_KCR, "tTabulka");
            grid.FrozenColumns = 5;
            grid.AutomaticSort = true;
            grid.GroupByBoxVisible = true;
            grid.AllowColumnDrag = true;
            grid.AllowEdit = InheritableBoolean.False;
            grid.GroupMode = GroupMode.Collapsed;
            // Styling runs after the grid settings above and before the grid is made visible.
            AddCustomDataTableStyle();
            grid.Visible = true;
            // Marks the freshly built rows as unchanged.
            dt.AcceptChanges();

            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// Visits every grid column by DataMember: fixed columns get hard-coded captions, widths
        /// and visibility, and the rest are looked up in m_stlpceDef. It then groups the rows by
        /// day and sorts by time.
        /// </summary>
        private void AddCustomDataTableStyle()
        {
            // Rebuilds the grid columns from the bound table, which drops any layout set on an
            // earlier binding.
            m_Form.GetMainGrid().RetrieveStructure();

            GridEXColumn groupColumnDatum = null;
            GridEXColumn groupColumnDatumCas = null;
            int i;
            for (i = 0; i < m_Form.GetMainGrid().CurrentTable.Columns.Count; i++)
            {
                GridEXColumn gridcolumn = m_Form.GetMainGrid().CurrentTable.Columns[i];
                if (gridcolumn.DataMember == "Datum")
                {
                    gridcolumn.Caption = "Dátum";
                    groupColumnDatum = gridcolumn;
                    gridcolumn.Visible = false;
                }
                else if (gridcolumn.DataMember == "LoginLogID")
                {
                    gridcolumn.Visible = false;
                }
                else if (gridcolumn.DataMember == "Meno")
                {
                    gridcolumn.EditType = EditType.NoEdit;
                    gridcolumn.Caption = "Meno";
                    gridcolumn.Width = 150;
                }
                else if (gridcolumn.DataMember == "DatumCas")
                {
                    groupColumnDatumCas = gridcolumn;
                    gridcolumn.EditType = EditType.NoEdit;
                    gridcolumn.Caption = "Dátum a čas";
                    gridcolumn.Width = 100;
                    gridcolumn.FormatString = "g";
                }
                else if (gridcolumn.DataMember == "p_ip")
                {
                    gridcolumn.EditType = EditType.NoEdit;
                    gridcolumn.Caption = "IP";
                    gridcolumn.Width = 100;
                    gridcolumn.Visible = false;
                }
                else if (gridcolumn.DataMember == "p_logout")
                {
                    gridcolumn.EditType = EditType.NoEdit;
                    gridcolumn.Caption = "Odhlásenie";
                    gridcolumn.Width = 100;
                    gridcolumn.FormatString = "g";
                    gridcolumn.Visible = false;
                }
                else if (gridcolumn.DataMember == "p_pocitac")
                {
                    gridcolumn.EditType = EditType.NoEdit;
                    gridcolumn.Caption = "Počítač";
                    gridcolumn.Width = 100;
                    gridcolumn.Visible = false;
                }
                else
                {
                    // A column whose DataMember matches no definition keeps its default settings.
                    int i2;
                    for (i2 = 0; i2 < m_stlpceDef.GetLength(0); i2++)
                    {
                        if (m_stlpceDef[i2, 0] == gridcolumn.DataMember)
                        {
                            // When GetSchoolType returns "8", every action column is hidden but is
                            // still captioned and styled.
                            if (m_Form.m_DataManag.GetSchoolType() == "8")
                            {
                                gridcolumn.Visible = false;
                            }
                            gridcolumn.EditType = EditType.NoEdit;
                            gridcolumn.Caption = m_stlpceDef[i2, 1];
                            gridcolumn.CellToolTipText = m_stlpceDef[i2, 2];
                            gridcolumn.CellToolTip = CellToolTip.UseCellToolTipText;
                            gridcolumn.Width = 50;
                            gridcolumn.TextAlignment = TextAlignment.Center;
                            // Column names in m_stlpceDef are unique, so the search stops at the
                            // first match.
                            break;
                        }
                    }
                }
            }

            // Groups the rows by the hidden Datum column, newest day first, with groups collapsed
            // as set earlier. Both columns are always found because FillDataGridKtoCoRobil adds
            // them.
            GridEXGroup group = new GridEXGroup(groupColumnDatum, SortOrder.Descending);
            m_Form.GetMainGrid().CurrentTable.Groups.Add(group);

            // Within each day, logins are ordered by full timestamp, newest first.
            GridEXSortKey sortKey = new GridEXSortKey(groupColumnDatumCas, SortOrder.Descending);
            m_Form.GetMainGrid().CurrentTable.SortKeys.Add(sortKey);
        }
    }
}

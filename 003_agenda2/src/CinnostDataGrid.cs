/*
 * Builds an in-memory table with one row per activity and one double column per current teacher,
 * holding that teacher's hours for the activity, and writes edited hours back into the link table
 * Cinnost_ucitel. FillDataGrid loads the Ucitel, Cinnost and Cinnost_ucitel tables, adds one
 * column per teacher that passes isUcitelRowVPohlade, and fills each cell through LoadHodinUcitel.
 * It then accepts changes, so every cell's Original version equals its Current version. Save later
 * compares those two versions cell by cell in SaveHodin, so Save needs a prior FillDataGrid on the
 * same m_DSCinnosti. The modified flag only switches the form's save and clear buttons.
 */
using System;
using System.Collections;
using System.Data;
using Janus.Windows.GridEX;
using MainTools;
using System.Windows.Forms;

namespace agenda2
{
	public class CinnostDataGrid
	{
        /// <summary>
        /// When true, FillDataGrid builds the table but never touches the main grid's binding,
        /// reset or layout.
        /// </summary>
        private bool m_bPrint;
        private MainForm m_Form = null;
        /// <summary>
        /// Replaced on every FillDataGrid call, so references taken before a refill point to the
        /// old table.
        /// </summary>
        public DataSet m_DSCinnosti = null;
        /// <summary>
        /// Lets SetModifiedFlag notify the form only on the first edit after a fill or a clear.
        /// </summary>
        private bool m_bModified;

        public CinnostDataGrid(MainForm aForm, bool print)
		{
            m_Form = aForm;
            m_bPrint = print;
        }

        /// <summary>
        /// Exactly one matching link row gives its hours, or DBNull when p_Hodin is null;
        /// no link row gives DBNull. Save treats a change to DBNull as a delete.
        /// </summary>
        private void LoadHodinUcitel(int CinnostID, int UcitelID, DataRow newRow1)
        {
            DataRow[] rowCU = m_Form.GetDataSet().Cinnost_ucitel.Select("CinnostID = " + CinnostID + " AND UcitelID = " + UcitelID);
            // Two or more matching link rows also leave the cell DBNull, just as no row does.
            if (rowCU.GetLength(0) == 1)
            {	
                if(rowCU[0]["p_Hodin"] != DBNull.Value)
                    newRow1[UcitelID.ToString()] = rowCU[0]["p_Hodin"];
                else
                    newRow1[UcitelID.ToString()] = DBNull.Value;
            }
            else
                newRow1[UcitelID.ToString()] = DBNull.Value;
        }

        /// <summary>
        /// Excludes a teacher when p_prerusenie or p_materska is set and above zero, or when
        /// p_zamestnany_do is set and earlier than now; null fields exclude nothing. For example, a
        /// p_zamestnany_do of yesterday returns false. Because the date test uses the current time,
        /// the result can change between FillDataGrid and Save.
        /// </summary>
        private static bool isUcitelRowVPohlade(MainDataSet.UcitelRow ur)
        {
            if ( !ur.Isp_prerusenieNull() && ur.p_prerusenie > 0 )
                return false;
            if ( !ur.Isp_materskaNull() && ur.p_materska > 0 )
                return false;
            if ( !ur.Isp_zamestnany_doNull() )
            {
                if (ur.p_zamestnany_do.CompareTo(DateTime.Now) < 0)
                    return false;
            }
            return true;
        }

        public static ArrayList UciteliaListCinnosti(MainForm m_Form)
        {      
            // Rows are sorted by p_priezvisko and then p_meno, and this order becomes the
            // left-to-right order of the teacher columns.
            DataRow[] rowsU = m_Form.GetDataSet().Ucitel.Select("", "p_priezvisko,p_meno" );
            ArrayList listU = new ArrayList();
            foreach (DataRow r in rowsU)
            {
                MainDataSet.UcitelRow ur = (MainDataSet.UcitelRow)r;
                if (isUcitelRowVPohlade(ur) )
                    listU.Add(ur);
            }
            return listU;
        }

        public void FillDataGrid(bool update )
        {
            // Fresh data from the data set counts as unmodified.
            m_bModified = false;
            if (!m_bPrint)
                m_Form.GetMainGrid().DataBindings.Clear();
            m_Form.BeginWaitCursor();
            m_DSCinnosti = new DataSet("DSCinnost");
            DataTable tCinnost = new DataTable("tCinnost");
            DataColumn cCinnostID = new DataColumn("CinnostID", typeof(int));
            DataColumn cCinnostName = new DataColumn("CinnostName");
            DataColumn cCinnostTyp = new DataColumn("CinnostTyp");
            DataColumn cCinnostPopis = new DataColumn("CinnostPopis");
            tCinnost.Columns.Add(cCinnostID);
            tCinnost.Columns.Add(cCinnostName);
            tCinnost.Columns.Add(cCinnostTyp);
            tCinnost.Columns.Add(cCinnostPopis);

            m_DSCinnosti.Tables.Add(tCinnost);
            // dataset je nacitany, teraz nasadit data na grid:
            m_Form.m_DataManag.FillUcitelia();
            m_Form.m_DataManag.FillSimple("Cinnost");
            m_Form.m_DataManag.FillSimple("Cinnost_ucitel");
            ArrayList listU = UciteliaListCinnosti(m_Form);
            //pridaj stlpec pre kazdeho aktivneho ucitela
            foreach (MainDataSet.UcitelRow ur in listU)
            {
                // The column name is the teacher ID as text. LoadHodinUcitel and SaveHodin address
                // cells by that name, and AddCustomDataTableCinnostStyle parses it back from the
                // caption. Its double type is what lets SaveHodin cast the cell value.
                DataColumn cCinUcitel = new DataColumn(ur.UcitelID.ToString(), typeof(double));
                // If the add fails, the error is shown and logged, and the loop goes on with the
                // next teacher.
                try
                {
                    tCinnost.Columns.Add(cCinUcitel);
                }
            	catch (System.Exception e) 
                {
                    evberaMessageBox.Show("Chyba pri pridávaní učiteľa do činností.", "aSc Agenda - Chybové hlásenie");
                    Tools.EvidujCrash(e);
                }
            }
            
            // Activities are added in p_meno order.
            DataRow[] rowsCin = m_Form.GetDataSet().Cinnost.Select("", "p_meno" );
            foreach (DataRow mCinnost in rowsCin)
            {
                DataRow newRow1 = tCinnost.NewRow();
                int CinnostIDTmp = (int)mCinnost["CinnostID"];
                newRow1["CinnostID"] = CinnostIDTmp; 
                newRow1["CinnostName"] = mCinnost["p_Meno"];
                newRow1["CinnostTyp"] = mCinnost["p_typ"];
                newRow1["CinnostPopis"] = mCinnost["p_popis"];;
                //zisti a dosad hodiny pre konkretneho ucitela ( existuju aj prazdne )
                foreach (MainDataSet.UcitelRow ur in listU)
                {
                    // Each teacher cell gets either the stored hours or DBNull.
                    LoadHodinUcitel(CinnostIDTmp, ur.UcitelID, newRow1);
                }
                tCinnost.Rows.Add(newRow1);
            }
            m_Form.GetDataGridZnamky().CaptionVisible = false;
            // This sets only how the column maps to XML. The visible grid column is hidden
            // separately in AddCustomDataTableCinnostStyle.
            m_DSCinnosti.Tables["tCinnost"].Columns["CinnostID"].ColumnMapping = MappingType.Hidden;
            if (!m_bPrint)
            {
                // Reset discards the previous grid layout only when update is requested; the
                // layout is then rebuilt after binding.
                if(update)
                    m_Form.GetMainGrid().Reset();
                m_Form.GetMainGrid().Visible = true;
                m_Form.GetMainGrid().SetDataBinding(m_DSCinnosti, "tCinnost");
                if (update)
                {
                    AddCustomDataTableCinnostStyle();
                }                
            }
            // Makes every row Unchanged, so its Original version equals its Current version.
            // SaveHodin reads DataRowVersion.Original, and an Added row has no Original version,
            // so this must run before any Save.
            tCinnost.AcceptChanges();
            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// RetrieveStructure generates grid columns from the bound table, and each column is then
        /// configured by its DataMember. Any column whose DataMember is not one of the listed names
        /// is treated as a teacher column.
        /// </summary>
        private void AddCustomDataTableCinnostStyle()
        {
            m_Form.GetMainGrid().RetrieveStructure();
            GridEXColumn mCName = null;
            GridEXColumn mCPopis = null;
            for (int i=0; i < m_Form.GetMainGrid().CurrentTable.Columns.Count; i++)
            {
                GridEXColumn mCol = m_Form.GetMainGrid().CurrentTable.Columns[i];
                if (mCol.DataMember == "CinnostID" )
                    mCol.Visible = false;
                else if (mCol.DataMember == "CinnostPor" )
                {
                    mCol.EditType = EditType.NoEdit;
                    mCol.Width = 20;
                    mCol.Caption = "Č.";
                }
                else if (mCol.DataMember == "CinnostName" )
                {
                    mCol.EditType = EditType.NoEdit;
                    mCol.Caption = "Názov činnosti";
                    mCol.Width = 250;
                    mCol.CellToolTipText = "Dvojkliknite pre podrobný popis";
                    mCol.CellToolTip = CellToolTip.UseCellToolTipText;
                    mCPopis = mCol;
                }
                else if (mCol.DataMember == "CinnostHodnot" )
                {
                    mCol.Caption = "Váha";
                    mCol.Width = 30;
                }
                else if (mCol.DataMember == "CinnostPopis" )
                {
                    mCol.Caption = "Popis";
                    mCol.Width = 30;
                    mCol.Visible = false;
                    mCol.EditType = EditType.NoEdit;
                }
                else if (mCol.DataMember == "CinnostTyp" )
                {
                    mCol.EditType = EditType.NoEdit;
                    mCol.Caption = "Typ";
                    mCName = mCol;
                    mCol.Visible = false;
                }
                else 
                { // je tu vlastny stlpec ucitela
                    // This relies on the generated caption still being the column name. For
                    // example, caption "17" becomes 17, which FindByUcitelID(17) uses to show the
                    // teacher's abbreviation and full name.
                    int iUcit = int.Parse(mCol.Caption);
                    MainDataSet.UcitelRow ur1 = m_Form.GetDataSet().Ucitel.FindByUcitelID(iUcit);
                    mCol.Caption = DataFormat.GetSkratkaUcitela(ur1);		
                    mCol.HeaderToolTip = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur1);
                    mCol.CellToolTip = CellToolTip.CellValue;
                    mCol.EditType = EditType.TextBox;
                    mCol.Width = 35;
                }
            }
            // mCName holds the CinnostTyp column and mCPopis holds the CinnostName column, so rows
            // are grouped by type and sorted by name within each group.
            GridEXGroup group = new GridEXGroup(mCName, Janus.Windows.GridEX.SortOrder.Ascending);
            m_Form.GetMainGrid().CurrentTable.Groups.Add(group);
            GridEXSortKey group2 = new GridEXSortKey(mCPopis, Janus.Windows.GridEX.SortOrder.Ascending);
            m_Form.GetMainGrid().CurrentTable.SortKeys.Add(group2);
        }

        /// <summary>
        /// Colours rows by substring matches on CinnostTyp. The patterns overlap: "I/2" text
        /// matches both the "I/" and the "I/2" conditions, and "II/" text also contains "I/".
        /// </summary>
        public void AddConditionalFormatting()
        {
            // Returns without changes when nothing is bound yet.
            if ( m_Form.GetMainGrid().RootTable == null )
                return;
            GridEXFormatCondition condition = new GridEXFormatCondition( m_Form.GetMainGrid().RootTable.Columns["CinnostTyp"], 
                ConditionOperator.Contains, "I/" );
            condition.FormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
            m_Form.GetMainGrid().RootTable.FormatConditions.Add(condition);

            condition = new GridEXFormatCondition( m_Form.GetMainGrid().RootTable.Columns["CinnostTyp"], 
                ConditionOperator.Contains, "I/2" );
            condition.FormatStyle.BackColor = System.Drawing.Color.FromArgb(170, 221, 255);
            m_Form.GetMainGrid().RootTable.FormatConditions.Add(condition);

            condition = new GridEXFormatCondition( m_Form.GetMainGrid().RootTable.Columns["CinnostTyp"], 
                ConditionOperator.Contains, "II/" );
            condition.FormatStyle.BackColor = System.Drawing.Color.FromArgb(153, 255, 153);
            m_Form.GetMainGrid().RootTable.FormatConditions.Add(condition);

            condition = new GridEXFormatCondition( m_Form.GetMainGrid().RootTable.Columns["CinnostTyp"], 
                ConditionOperator.Contains, "III/" );
            condition.FormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 153, 153);
            m_Form.GetMainGrid().RootTable.FormatConditions.Add(condition);

            m_Form.GetMainGrid().GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            m_Form.GetMainGrid().GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(228, 238, 255);
            m_Form.GetMainGrid().GroupRowFormatStyle.BackgroundGradientMode = BackgroundGradientMode.Upward;
            // pri EditType=TextBox este neberie prvy klik, preto OneClink
            m_Form.GetMainGrid().DelayEditionOnClick=false;
        }

        public void SetModifiedFlag()
        {
            // The call with false happens only on the switch from unmodified to modified.
            // ClearModifiedFlag always makes the call with true.
            if (!m_bModified)
                m_Form.HAO.EnableSaveClearButtons(false, 6);
            m_bModified = true;
        }

        public void ClearModifiedFlag()
        {
            m_bModified = false;
            m_Form.HAO.EnableSaveClearButtons(true, 6);
        }

        public void Save()
        {
            Console.WriteLine("Zac" + DateTime.Now);
            m_Form.BeginWaitCursor();
            // Deleted rows are skipped before any cell is read, because reading a Deleted row's
            // Current version throws.
            for (int i=0; i < m_DSCinnosti.Tables["tCinnost"].Rows.Count; i++)
            {
                DataRow r = m_DSCinnosti.Tables["tCinnost"].Rows[i];
                if (r.RowState == DataRowState.Deleted)
                    continue;
                int CinnostID = (int) r["CinnostID"];
                // Rows with a negative CinnostID are never written back.
                if (CinnostID < 0)
                    continue;
                for (int j = 0; j < m_Form.GetDataSet().Ucitel.Count; j++)
                {
                    MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel[j];
                    // The same filter as the column set decides which teacher columns are
                    // compared.
                    if ( isUcitelRowVPohlade(ur) )
                    {
                        int UcitelID = ur.UcitelID;
                        SaveHodin(CinnostID, UcitelID, r);
                    }
                }
            }
            // All link-table changes are persisted in one update after every row has been
            // processed.
            m_Form.m_DataManag.Update("Cinnost_ucitel");
            m_Form.EndWaitCursor();
            Console.WriteLine("Kon" + DateTime.Now);
            evberaMessageBox.Show("Pracovné činnosti učiteľov boli uložené.", "aSc Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 1500);
        }

        private void SaveHodin(int CinnostID, int UcitelID, DataRow rCU)
        {
            // Both versions exist only because FillDataGrid accepted changes after loading.
            object vald = rCU[UcitelID.ToString(), DataRowVersion.Current];
            object valo = rCU[UcitelID.ToString(), DataRowVersion.Original];
            // This compares object references. Two DBNull.Value cells return here, while equal
            // numbers may pass on, where the numeric check below leaves the link row untouched.
            if ( valo == vald )
                return;   // hodnota sa nezmenila, ani nepridala-
            // A DBNull current value with a different original means the cell was cleared, so the
            // link row found by its key pair is deleted.
            if (vald == DBNull.Value)
            {
                MainDataSet.Cinnost_ucitelRow rowCU = m_Form.GetDataSet().Cinnost_ucitel.FindByCinnostIDUcitelID(CinnostID,UcitelID);
                rowCU.Delete();
                return;
            }
            double hodin = (double)vald;
            DataRow[] rowsCU = m_Form.GetDataSet().Cinnost_ucitel.Select("CinnostID = " + CinnostID + " AND UcitelID = " + UcitelID.ToString());
            // With exactly one link row, the row is written only when the stored value is null or
            // differs. For example, a stored 2.0 with a cell value of 3.5 becomes 3.5, while a
            // stored 3.5 stays unmodified.
            if (rowsCU.GetLength(0) == 1 )
            {
                bool modif = false;
                if (rowsCU[0]["p_hodin"] == DBNull.Value)
                    modif = true;
                else if ((double)rowsCU[0]["p_hodin"] != hodin)
                    modif = true;
                if (modif)
                {
                    rowsCU[0]["p_hodin"] = hodin;
                }
            }
            else
            if (hodin != 0)
            {
                MainDataSet.Cinnost_ucitelRow newCU = m_Form.GetDataSet().Cinnost_ucitel.NewCinnost_ucitelRow();
                newCU.CinnostID = CinnostID;
                newCU.UcitelID = UcitelID;
                newCU["p_Hodin"] = hodin;
                m_Form.GetDataSet().Cinnost_ucitel.AddCinnost_ucitelRow(newCU);
            }
        }	

        public void ShowCinnostHelp (DataRow r)
        {
            // Combines the row's name and description into one help text.
            string t = "Činnosť: " + r["CinnostName"] + "\n\nPopis: " + r["CinnostPopis"];
		    MsgHelp msg = new MsgHelp(t , 1149);
		    msg.ShowDialog();
        }
	}
}

/*
 * Clears the database and imports one table at a time from an older agenda data set into the
 * form's DataSet. ClearDB and ClearOkreslikeTables delete rows through OleDb commands on the
 * shared main connection. Each of them brackets its work with the wait cursor and with
 * SafeOpenConnection and SafeCloseConnection. WriteTable matches columns by name, converts some
 * value types, patches rows according to the source version verOrig, and then saves the table
 * through m_DataManag.Update. FixDefaultParameters fills the null values that WriteTable leaves
 * behind, and MyApplicationExit unregisters from the server before the process exits.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace agenda2
{
    public partial class DataDef
    {
        /// <summary>
        /// Zmeze databazu
        /// </summary>
        public void ClearDB(int ver, Dictionary<string, int> tabulkaVzniklaVoVerzii)
        {
            m_Form.BeginWaitCursor();
            // The flag returned here is passed back to SafeCloseConnection on both the normal path
            // and the failure path.
            bool OpenedConn = m_Form.m_DataManag.SafeOpenConnection();

            // The table names are put straight into the DELETE text below, so each entry must be a
            // literal table name.
            string[] strTables = { "Student", "StudentExtra", "StudentGlobal", "StudentRIS",
            "Vysvedcenie", "agSettings", "Znamky", "Primacky", "Maturita", "Dochadzka", "Trieda", 
            "Ucitel", "Ucebna", "Udalosti", "Firma", "Inventar", "InventarTyp", "Kniznica", "KniznicaTyp", 
            "Kruzok", "KruzokStudent", "MailLog", "Maturita", "Predmet", "PrimacieSkusky", "Primacky", 
            "Rights", "Vseob", "Cinnost_ucitel", "PrintLog", "ZnamkyUdalost", "KvalifB", "KvalifC", "Skoly",
            "LoginLog", "ZamestnanecTyp", "ZriadSkola", "ZriadKruzok", "ZriadOdbor", "ZriadStudent", "ZriadUcitel",
            "ZriadUcebna", "ZriadRocnikStatistika", "ZriadObec", "ZriadUcebnyPlan", "Zvonenie", "ZvonenieZvuk",
            "AbsolventskaSkuska", "ZaverecnaSkuska", "Uraz", "Platba", "KomisionalnaSkuska", "Skolenie", "SkolenieUcitel",
            "Vysetrenie", "Oddelenie", "ZakonnyZastupca", "UcitelRIS"};

            try
            {
            foreach (string s in strTables)
            {
                // A table missing from the dictionary is always cleared. A listed table is cleared
                // only when its version is at most ver. For example, an entry of 300 with ver 250
                // leaves that table untouched.
                if (!tabulkaVzniklaVoVerzii.ContainsKey(s) || tabulkaVzniklaVoVerzii[s] <= ver)
                {
                    OleDbCommand cmdDelete = new OleDbCommand("DELETE * FROM " + s, m_Form.m_db.mainDBConnection);
                    cmdDelete.ExecuteNonQuery();
                }
            }

            // The cursor is ended here because ClearOkreslikeTables begins and ends its own wait
            // cursor.
            m_Form.EndWaitCursor();
            // This runs inside the try, so if it throws, the catch below still restores the cursor
            // and the connection.
            ClearOkreslikeTables(ver);
            }
            catch
            {
                // On any failure the cursor and connection are restored first, and then the
                // original exception is rethrown unchanged.
                m_Form.EndWaitCursor();
                m_Form.m_DataManag.SafeCloseConnection(OpenedConn);
                throw;
            }
            // This point is reached only when every delete has succeeded.
            m_Form.m_DataManag.SafeCloseConnection(OpenedConn);
        }

        /// <summary>
        /// Empties the lookup tables without looking at the version table that ClearDB uses. Only
        /// Cinnost depends on verOrig.
        /// </summary>
        public void ClearOkreslikeTables(int verOrig)
        {
            m_Form.BeginWaitCursor();
            bool OpenedConn = m_Form.m_DataManag.SafeOpenConnection();

            OleDbCommand cmdDelete = new OleDbCommand("DELETE * FROM Okres", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            cmdDelete = new OleDbCommand("DELETE * FROM Kraj", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            cmdDelete = new OleDbCommand("DELETE * FROM Narodnost", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            cmdDelete = new OleDbCommand("DELETE * FROM Pohlavie", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            cmdDelete = new OleDbCommand("DELETE * FROM Stat", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            cmdDelete = new OleDbCommand("DELETE * FROM Titul", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            cmdDelete = new OleDbCommand("DELETE * FROM Odbor", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            // Cinnost is cleared only for verOrig 14 or above. For example, with 13 its rows are
            // kept.
            if (verOrig >= 14)
            {
                cmdDelete = new OleDbCommand("DELETE * FROM Cinnost", m_Form.m_db.mainDBConnection);
                cmdDelete.ExecuteNonQuery();
            }

            cmdDelete = new OleDbCommand("DELETE * FROM PrimackyVysledok", m_Form.m_db.mainDBConnection);
            cmdDelete.ExecuteNonQuery();

            m_Form.m_DataManag.SafeCloseConnection(OpenedConn);
            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// Skopiruje tabulku z DB do aktualnej agendy
        /// </summary>
        public void WriteTable(DataSet dsImport, string strTable, progress prg, int verOrig)
        {
            // curTable is taken to exist in the form's DataSet. When the import lacks the table,
            // the method returns before anything is copied or saved.
            DataTable curTable = m_Form.GetDataSet().Tables[strTable];
            DataTable impTable = dsImport.Tables[strTable];
            if (impTable == null) return;

            // For MaturitaSkupina from versions below 171, each present column p_hodnotitel1 to
            // p_hodnotitel7 gets a companion column ending in _ucitel, and any non-null value
            // moves into it. For example, p_hodnotitel3 = 42 becomes p_hodnotitel3_ucitel = 42,
            // and p_hodnotitel3 becomes DBNull. This changes dsImport itself, so the matching
            // below picks up the new columns.
            if (strTable == "MaturitnaSkupina" && verOrig < 171)
            {
                if (impTable.Columns.Contains("p_hodnotitel1"))
                {
                    // The step is skipped when the companion column already exists, so running it
                    // again does not move values a second time.
                    for (int i = 1; i <= 7; i++)
                    {
                        if (impTable.Columns.Contains("p_hodnotitel" + i) && !impTable.Columns.Contains("p_hodnotitel" + i + "_ucitel"))
                        {
                            impTable.Columns.Add("p_hodnotitel" + i + "_ucitel", typeof(System.Int32));
                            foreach (DataRow row in impTable.Rows)
                            {
                                if (row["p_hodnotitel" + i] != System.DBNull.Value)
                                {
                                    row["p_hodnotitel" + i + "_ucitel"] = row["p_hodnotitel" + i];
                                    row["p_hodnotitel" + i] = System.DBNull.Value;
                                }
                            }
                        }
                    }
                }
            }

            // Maps each current column to the first import column with exactly the same name.
            // Columns that exist on only one side are ignored, so current-only columns keep the
            // defaults of NewRow.
            Hashtable myHash = new Hashtable();
            int numColumns = curTable.Columns.Count;
            int numColumnsImp = impTable.Columns.Count;
            int i1, i2;
            for (i1 = 0; i1 < numColumns; i1++)
            {
                for (i2 = 0; i2 < numColumnsImp; i2++)
                {
                    if (curTable.Columns[i1].ColumnName == impTable.Columns[i2].ColumnName)
                    {
                        myHash.Add(curTable.Columns[i1], impTable.Columns[i2]);
                        break;
                    }
                }
            }

            // The progress sub-range equals the import row count. Deleted rows continue before
            // MoveSubNext, so they never advance it.
            prg.SetSubMax(impTable.Rows.Count);

            for (int j = 0; j < impTable.Rows.Count; j++)
            {
                DataRow row = impTable.Rows[j];
                // Deleted rows are skipped because reading their current values would throw.
                if (row.RowState == DataRowState.Deleted) continue;
                DataRow newRow = curTable.NewRow();
                for (int i = 0; i < numColumns; i++)
                {
                    DataColumn CurColumn = curTable.Columns[i];
                    if (myHash.ContainsKey(CurColumn))
                    {
                        object tempObj = row[CurColumn.ColumnName];
                        if (tempObj != System.DBNull.Value)
                        {
                            Type columnTypeCurr = CurColumn.DataType;
                            Type columnTypeOrig = impTable.Columns[CurColumn.ColumnName].DataType;
                            // An Int32 source value is widened to Double or formatted as a String
                            // when the current column has that type, for example 7 becomes 7.0 or
                            // "7". Any other type difference is left to the column's own
                            // conversion on assignment.
                            if (columnTypeOrig == typeof(System.Int32))
                            {
                                if (columnTypeCurr == typeof(System.Double))
                                {
                                    tempObj = (double)(System.Int32)tempObj;
                                }
                                else if (columnTypeCurr == typeof(System.String))
                                {
                                    tempObj = ((System.Int32)tempObj).ToString();
                                }
                            }
                            else if (columnTypeOrig == typeof(System.DateTime))
                            {

                                DateTime dt = (DateTime)tempObj;
                                // A DateTime with non-zero milliseconds is logged with the table
                                // name and row index and then replaced by the result of
                                // DateTimeDB.
                                if (dt.Millisecond != 0)
                                {
                                    MainTools.Tools.WriteLog("DateTime.Millisecond fix: " + strTable + ": " + j);
                                    tempObj = MainTools.Tools.DateTimeDB(dt); 
                                }
                            }
                        }
                        // A DBNull source value is also assigned, so it replaces whatever default
                        // NewRow gave the column.
                        newRow[CurColumn] = tempObj;
                    }
                }

                // Each block from here on applies only to rows from sources older than the given
                // version, and only for the named table. Most blocks fill a value only when it is
                // DBNull.
                if (verOrig < 93 && strTable == "PrimacieSkusky")
                {
                    if (newRow["YearID"] == System.DBNull.Value)
                    {
                        newRow["YearID"] = 2004; // Pretoze nevedel YearID
                    }
                }
                if (verOrig < 93 && strTable == "ZaverecnaSprava")
                {
                    if (newRow["p_podcast"] == System.DBNull.Value)
                    {
                        newRow["p_podcast"] = 0;
                    }
                }
                // Unlike the fill-if-null blocks, this one overwrites YearID with 2006 on every
                // row of these tables, even when a value was imported.
                if (verOrig < 115)
                {
                    if (strTable == "ZriadKruzok" || strTable == "ZriadUcebna" || strTable == "ZriadOdbor")
                    {
                        newRow["YearID"] = 2006;
                    }
                }
                // Dochadzka rows below 135 always get Typ 1 and PredmetID 0, whatever was
                // imported.
                if (verOrig < 135)
                {
                    if (strTable == "Dochadzka")
                    {
                        newRow["Typ"] = 1;
                        newRow["PredmetID"] = 0;
                    }
                }
                // Kruzok rows below 183 have both p_je_skd and p_www_hide forced to 0.
                if (verOrig < 183)
                {
                    if (strTable == "Kruzok")
                    {
                        newRow["p_je_skd"] = 0;
                        newRow["p_www_hide"] = 0;
                    }
                }
                if (verOrig < 183)
                {
                    if (strTable == "Trieda" || strTable == "Ucitel" || strTable == "Ucebna" || strTable == "PlanVzdelavaci")
                    {
                        newRow["p_www_hide"] = 0;
                    }
                }
                if (verOrig < 185 && strTable == "Trieda")
                {
                    // The null check comes before the cast because casting DBNull to int would
                    // throw. A non-zero p_osemrocna sets p_druh_studia to 13.
                    if (newRow["p_osemrocna"] != System.DBNull.Value && (int)newRow["p_osemrocna"] != 0)
                    {
                        newRow["p_druh_studia"] = 13;
                    }
                }
                if (verOrig < 202 && strTable == "MaturitaPredmetStudent")
                {
                    if (newRow["Dobrovolny"] == System.DBNull.Value)
                    {
                        newRow["Dobrovolny"] = 0;
                    }
                }
                if (verOrig < 222 && strTable == "SkolenieUcitel")
                {
                    // Each SkolenieUcitel row below 222 gets a new ID from GetNewID, which
                    // replaces the imported one.
                    newRow["SkolenieUcitelID"] = m_Form.m_DataManag.GetNewID();
                }
                if (verOrig < 255 && strTable == "KomisionalnaSkuska")
                {
                    if (newRow["poradie"] == System.DBNull.Value)
                    {
                        newRow["poradie"] = 1;
                    }
                }
                if (verOrig < 267 && strTable == "SkolenieUcitel")
                {
                    if (newRow["p_typ_vzdelania"] == System.DBNull.Value)
                    {
                        newRow["p_typ_vzdelania"] = 3;
                    }
                }
                if (verOrig < 273)
                {
                    if (strTable == "Maturita" || strTable == "MaturitaOpravna" || strTable == "MaturitaPredmetStudent")
                    {
                        if (newRow["Opakovanie"] == System.DBNull.Value)
                        {
                            newRow["Opakovanie"] = 0;
                        }
                    }
                }

                // Runs after the version patches, so it only fills values that are still null at
                // this point.
                FixDefaultParameters(newRow);


                bool flagTabuleZita = false;
                // Only applies to tables whose names start with Zriad and have more after it. A
                // row that still has DBNull in a non-nullable column is dropped instead of added,
                // because Rows.Add would reject it. Other tables get no such check.
                if (strTable.StartsWith("Zriad") && strTable.Length > "Zriad".Length)
                {
                    bool flagZriad = false;
                    foreach (DataColumn col in newRow.Table.Columns)
                    {
                        if (!col.AllowDBNull && newRow[col] == System.DBNull.Value)
                        {
                            flagZriad = true;
                            break;
                        }
                    }
                    if (flagZriad)
                    {
                        flagTabuleZita = true;
                    }
                }

                if (!flagTabuleZita)
                {
                    curTable.Rows.Add(newRow);
                }

                // Skipped Zriad rows still advance the progress, so that the count reaches the
                // sub-maximum.
                prg.MoveSubNext();
            }

            // Runs after all rows are added. For sources below 94, every StudentExtra row with
            // YearID 2005 is passed to copyStudentExtraRow with target year 2006.
            if (verOrig < 94 && strTable == "StudentExtra")
            {
                DataRow[] rows;
                rows = curTable.Select("YearID=" + 2005);
                if (rows != null && rows.Length > 0)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        frmPrechod.copyStudentExtraRow(m_Form, (MainDataSet.StudentExtraRow)rows[i], ((MainDataSet.StudentExtraRow)rows[i]).YearID + 1);
                    }
                }
            }
            // For Maturita below 145, the results in the seven p_zaver columns move into a
            // ZaverecnaSkuska row for each student who has none yet. The loop covers the whole
            // Maturita table of the form, not only the rows just imported.
            if (verOrig < 145)
            {
                if (strTable == "Maturita")
                {
                    string[,] mapping = new string[,] {
                        {"p_zaver_celhod", "p_celkove_hodnotenie"},
                        {"p_zaver_celhodALT", "p_celkove_hodnotenieALT"},
                        {"p_zaver_cprot", "p_cislo_protokolu"},
                        {"p_zaver_datum", "p_datum_vysvedcenie"},
                        {"p_zaver_pisomna", "p_pisomna_prospech"},
                        {"p_zaver_prakticka", "p_prakticka_prospech"},
                        {"p_zaver_ustna", "p_ustna_prospech"}
                    };
                    bool ok = false;
                    foreach(MainDataSet.MaturitaRow ma in m_Form.GetDataSet().Maturita) {
                        MainDataSet.ZaverecnaSkuskaRow zaver = m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID(ma.StudentID);
                        if (zaver == null)
                        {
                            bool skip;
                            skip = false;
                            for(int j = 0; j < mapping.GetLength(0); j++) {
                                // A student is copied only if at least one mapped source field is
                                // non-blank after ToString and Trim. Despite its name, skip set to
                                // true means that the copy happens.
                                if (ma[mapping[j,0]].ToString().Trim() != "")
                                {
                                    skip = true;
                                    break;
                                }
                            }
                            if (skip)
                            {
                                ok = true;
                                zaver = m_Form.GetDataSet().ZaverecnaSkuska.NewZaverecnaSkuskaRow();
                                zaver.StudentID = ma.StudentID;
                                zaver["YearID"] = ma["YearID"];
                                for (int j = 0; j < mapping.GetLength(0); j++)
                                {
                                    // Each source column from the first mapping column is copied
                                    // to its target in the second, for example p_zaver_datum goes
                                    // to p_datum_vysvedcenie.
                                    zaver[mapping[j,1]] = ma[mapping[j,0]];
                                }
                                m_Form.GetDataSet().ZaverecnaSkuska.AddZaverecnaSkuskaRow(zaver);
                            }
                        }
                    }
                    if (ok)
                    {
                        // ZaverecnaSkuska is saved only when a row was created, and this happens
                        // before Maturita itself is saved below.
                        m_Form.m_DataManag.Update("ZaverecnaSkuska");
                    }
                }
            }
            if (verOrig < 150)
            {
                if (strTable == "KruzokStudent")
                {
                    // This sets p_platba to 0 on every KruzokStudent row in the form's DataSet,
                    // including rows that were not part of this import.
                    foreach (MainDataSet.KruzokStudentRow ks in m_Form.GetDataSet().KruzokStudent)
                    {
                        ks.p_platba = 0;
                    }
                }
            }

            // A false result from Update becomes an exception. The rows added above stay in the
            // DataSet in that case.
            bool upokoj = m_Form.m_DataManag.Update(strTable);
            if (!upokoj) throw new Exception("Update fail");

        }

        /// <summary>
        /// Replaces DBNull in every Boolean column with false and in a column named Kopia with 0.
        /// Other columns are left as they are. The type is matched by comparing its full name as a
        /// string.
        /// </summary>
        public void FixDefaultParameters(DataRow r)
        {
            for (int i = 0; i < r.Table.Columns.Count; i++)
            {
                string strColumn = r.Table.Columns[i].ColumnName;
                if ((r.Table.Columns[i].DataType.FullName == "System.Boolean") &&
                    (r[strColumn] == System.DBNull.Value))
                    r[strColumn] = false;

                if (strColumn == "Kopia" && r[strColumn] == System.DBNull.Value)
                    r[strColumn] = 0;
            }
        }

        /// <summary>
        /// Unregisters from the server through OdregistrujSaNaServeri first, so that the
        /// unregistering runs before Application.Exit closes the forms.
        /// </summary>
        public void MyApplicationExit()
        {
            MultiUser.OdregistrujSaNaServeri(m_Form);
            System.Windows.Forms.Application.Exit();
        }
    }
}

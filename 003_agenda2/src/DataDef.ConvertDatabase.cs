/*
 * Copies every table of an older agenda database into the current one and upgrades the data on the
 * way, with the source version number deciding which repairs run. ConvertDatabase first checks
 * that the data set, its adapters and the fixed table list agree, moves the ID counter past both
 * databases' IDs, then empties the target through ClearDB. Each listed table is then loaded with
 * LoadTable into a scratch data set and cleared of rows with empty or duplicate keys. It gets
 * version-specific edits before and after WriteTable, and the changes made after the write are
 * saved per table with Update. The table order matters, since some steps read rows or lookups left
 * by tables converted earlier. Whole-database repairs, FixZnamky and the settings checks run after
 * the loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Serialization;
using MainTools;

namespace agenda2
{
    public partial class DataDef
    {
        //Robi prevod z: strDatabaseOrig.
        public void ConvertDatabase(string strDatabaseOrig, int verOrig, int verNew)
        {
            // Fixed conversion order; the progress bar's maximum is its length. Order is relied on
            // below: PrimacieSkusky comes before Primacky, whose pre-write step reads the first
            // PrimacieSkusky row, and Predmet comes before Maturita, whose post-write step uses
            // the subject types collected while Predmet was handled.
            string[] tableLists = new string[]
                {
                    "agSettings", //1
                    "Udalosti", //2
                    "Dochadzka", //3
                    "Firma", //4
                    "Inventar", //5
                    "InventarTyp", //6
                    "Student", //7
                    "Kniznica", //8
                    "Kraj", //9
                    "Kruzok", //10
                    "KruzokStudent", //11
                    "Predmet", //12
                    "Maturita", //13
                    "MaturitaOpravna", //14
                    "Narodnost", //15
                    "Okres", //16
                    "Pohlavie", //17
                    "PrimacieSkusky", //18
                    "Primacky", //19
                    "PrimackyVysledok", //20
                    "Rights", //21
                    "Stat", //22
                    "Titul", //23
                    "Trieda", //24
                    "Ucebna", //25
                    "Ucitel", //26
                    "Vseob", //27
                    "Vysvedcenie", //28
                    "StudentProperty", //29
                    "Znamky", //30
                    "ZnamkyExtra", //31
                    "Cinnost", //32
                    "Cinnost_ucitel", //33
                    "MailLog", //34
                    "Odbor", //35
                    "PrintLog", //36
                    "Komisia", //37
                    "MaturitnaSkupina", //38
                    "ZnamkyUdalost", //39
                    "KvalifB", //40
                    "KvalifC", //41
                    "Skoly", //42
                    "StudentExtra", //43
                    "LoginLog", //44
                    "StudentGlobal", //45
                    "UcebnicaTyp", //46
                    "SkladUcebnic", //47
                    "ZamestnanecTyp", //48
                    "ZaverecnaSprava", //49
                    "PlanPrace", //50
                    "Vyber", //51
                    "StudentPredmet", //52
                    "Zvonenie", //53
                    "ZvonenieZvuk", //54
                    "ZriadSkola", //55
                    "ZriadKruzok", //56
                    "ZriadOdbor", //57
                    "ZriadStudent", //58
                    "ZriadUcebna", //59
                    "ZriadUcebnyPlan", //60
                    "ZriadUcitel", //61
                    "ZriadRocnikStatistika", //62
                    "ZriadObec", //63
                    "Vcelicka", //64
                    "Budova", //65
                    "Premenne", //66
                    "DochSystemParametre", //67
                    "Pristup", //68
                    "PristupCasy", //69
                    "PristupOsobaTerminal", //70
                    "Terminal", //71
                    "SMS", //72
                    "AbsolventskaSkuska", //73
                    "ZaverecnaSkuska", //74
                    "Uraz", //75
                    "Platba", //76
                    "MaturitaPredmetStudent", //77
                    "KomisiaZaverAbsol", //78
                    "PlanVzdelavaci", //79
                    "PlanPredmet", //80
                    "Dokument", //81
                    "UcebneOsnovy", //82
                    "KomisionalnaSkuska", //83
                    "Skolenie", //84
                    "SkolenieUcitel", //85
                    "KnihaPozicka", //86
                    "TematickyCelok", //87
                    "KniznicaTyp", //88
                    "ObjektProperty", //89
                    "ObjektPropertyRok", //90
                    "Skupina", //91
                    "SkupinaStudent", //92
                    "DovodPrerusenia", //93
                    "Oddelenie", //94
                    "Vysetrenie", //95
                    "ZakonnyZastupca", //96
                    "RISCall", //97
                    "UcitelRIS", //98
                    "StudentRIS", //99

                };

            //zoznam tabuliek s prvotnou DB verziou tabulky
            Dictionary<string, int> m_DictTableStartVer = new Dictionary<string, int>();
            // Every listed table starts at database version 236; the lines below raise the start
            // version of tables that appeared later. The map is handed to ClearDB and also decides
            // whether a failed LoadTable stops the conversion.
            foreach (string tbName in tableLists)
            {
                m_DictTableStartVer[tbName] = 236;
            }

            //dodatocne informacie pre tabulky
            m_DictTableStartVer["PlanPrace"] = 238;
            m_DictTableStartVer["KniznicaTyp"] = 247;
            m_DictTableStartVer["ObjektProperty"] = 252;
            m_DictTableStartVer["Skupina"] = 253;
            m_DictTableStartVer["SkupinaStudent"] = 253;
            m_DictTableStartVer["DovodPrerusenia"] = 255;
            m_DictTableStartVer["Oddelenie"] = 257;
            m_DictTableStartVer["Vysetrenie"] = 260;
            m_DictTableStartVer["ZakonnyZastupca"] = 262;
            m_DictTableStartVer["RISCall"] = 265;
            m_DictTableStartVer["UcitelRIS"] = 266;
            m_DictTableStartVer["ObjektPropertyRok"] = 269;
            m_DictTableStartVer["StudentRIS"] = 271;

            // Consistency checks. A table in the data set without an adapter, or an adapter whose
            // table is not in the list above, only produces a warning box; conversion carries on
            // regardless, and an unlisted table is simply not converted.
            Dictionary<string, OleDbDataAdapter> table2Adapter = m_Form.m_DataManag.GetTable2Adapter();
            foreach (DataTable obj in m_Form.GetDataSet().Tables)
            {
                if (!table2Adapter.ContainsKey(obj.TableName))
                    MainTools.evberaMessageBox.Show("Pozor! Existuje tabuľka, ktorá nemá databázový adaptér: " + obj.TableName, "Agenda - Chybové hlásenie");
            }
            foreach (string strTable in table2Adapter.Keys)
            {
                bool bFound = false;
                // Linear, case-sensitive search of the list; bFound stays false when the adapter's
                // table name matches no entry.
                foreach (string strT in tableLists)
                {
                    if (strT == strTable)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                    MainTools.evberaMessageBox.Show("Pozor! Existuje tabuľka, ktorá nie je automaticky konvertovaná: " + strTable, "Agenda - Chybové hlásenie");
            }            

            // The progress window is kept on the form so WriteTable, which receives it, and the
            // end of each loop pass can advance it; it is closed after the final checks.
            m_Form.mainProgress = new progress();
            m_Form.BeginWaitCursor();
            m_Form.mainProgress.Show();
            m_Form.mainProgress.SetMax(tableLists.GetLength(0));
            m_Form.mainProgress.SetShowInTitleBar();

            // The two counters compared below: the ID that GetNewID hands out here and the ID
            // counter stored in the source database.
            int nDbAutoIDOrig = m_Form.m_DataManag.GetNewID();
            int nDbAscIDOrig = m_Form.m_DataManag.GetAscID(strDatabaseOrig);

            //nastav nDbAscID tak aby sa importovane tabulky do tabuliek nevlozili a tam kolidovali s primary key
            int nNewAscID = Math.Max(nDbAutoIDOrig, nDbAscIDOrig) + 20;
            // Example: GetNewID gives 500 and the source counter is 480, so 520 goes to SetAscID.
            // IDs handed out from then on lie above any ID that imported rows can carry, with a
            // margin of 20, so they do not clash with imported primary keys.
            m_Form.m_DataManag.SetAscID(nNewAscID);

            //vyrob pre nove tabulky zoznam pre data adaptery
            Dictionary<string, string[]> keyInfo = new Dictionary<string, string[]>();
            // Tables whose imported rows are deduplicated on their primary key. The key column
            // names come from the current data set's schema, so a table without a primary key
            // there is left out of keyInfo and never checked.
            string[] tbListPrim = new string[]
                {
                    "LoginLog", "Dochadzka", "KruzokStudent",
                    "Vysvedcenie", "Znamky", "PrintLog", "Maturita",
                    "Vseob", "StudentProperty",
                    "StudentPredmet"
                };
            foreach (string strTbName in tbListPrim)
            {
                // Primary-key column names are copied in key order; the same order is used when
                // the key string is built below.
                DataColumn[] colPrimary = m_Form.GetDataSet().Tables[strTbName].PrimaryKey;
                if (colPrimary != null && colPrimary.Length > 0)
                {
                    string[] primKeys = new string[colPrimary.Length];
                    for (int i = 0; i < primKeys.Length; ++i)
                    {
                        primKeys[i] = colPrimary[i].ColumnName;
                    }
                    keyInfo.Add(strTbName, primKeys);
                }
            }

            //zoznam nevlozitelnych riadkov (tabulka, pole)
            var rejectKeyInfo = new Hashtable();
            // Tables whose rows are dropped when any primary-key column is DBNull or an empty
            // string, again with key columns from the current schema. LoginLog is in both lists,
            // so such rows are removed before the duplicate pass, which skips rows marked deleted.
            string[] tbListReject = new string[]
                {
                    "ZriadStudent", "ZriadUcebna",
                    "LoginLog"
                };
            foreach (string tbName in tbListReject)
            {
                DataColumn[] colPrimary = m_Form.GetDataSet().Tables[tbName].PrimaryKey;
                if (colPrimary != null && colPrimary.Length > 0)
                {
                    string[] columns = new string[colPrimary.Length];
                    for (int i = 0; i < columns.Length; ++i)
                    {
                        columns[i] = colPrimary[i].ColumnName;
                    }
                    rejectKeyInfo.Add(tbName, columns);
                }
            }

            // Maps subject ID to subject type. It is filled only while Predmet is converted from a
            // source below 164 and read later in the Maturita step; when it stays null, that step
            // keeps its default column.
            Hashtable htMaturitaPredmety = null;

            // The target is emptied according to the new version and the table start versions
            // before anything is imported.
            ClearDB(verNew, m_DictTableStartVer);

            // The in-memory data set is cleared too, so rows loaded before the conversion do not
            // mix with imported ones in the fixups below.
            m_Form.GetDataSet().Clear();

            int i1 = 0;
            // i1 is only the 1-based table number shown in the run log.
            foreach (string strTable in tableLists)
            {
                i1++;
                // Start version of the table; 250 applies only to a name missing from the map.
                int nStartTableVer = 250;
                if (m_DictTableStartVer.ContainsKey(strTable))
                    nStartTableVer = m_DictTableStartVer[strTable];
                MultiUser.ChcemKonvertovatDatabazu();

                DateTime dtStart;

                dtStart = DateTime.Now;
                MainTools.Tools.EvidujRunLog("Konverzia " + i1 + ". " + strTable + "...");
                // A fresh scratch data set for each table; it holds the source rows until
                // WriteTable copies them.
                DataSet dsImport = new DataSet("dsImport");
                bool bConvert = true;
                // Tables that a source this old cannot have are skipped entirely; they are still
                // logged and counted on the progress bar.
                if (verOrig < 14 && strTable == "Cinnost")
                    bConvert = false;
                if (verOrig < 17 && strTable == "Komisia")
                    bConvert = false;
                if (verOrig < 145 && strTable == "ZaverecnaSkuska")
                    bConvert = false;

                if (bConvert)
                {
                    // A failed load is fatal only when the source version is at or above the
                    // table's start version, so the table should exist. Example: a source at 250
                    // failing on Vysetrenie, which starts at 260, is ignored and processing goes
                    // on.
                    if (!LoadTable(strDatabaseOrig, dsImport, strTable, verOrig))
                    {
                        if (m_DictTableStartVer.ContainsKey(strTable) && verOrig >= m_DictTableStartVer[strTable])
                            throw new AgendaDBException("Problém s načítaním tabuľky " + strTable);
                    }

                    // Sources below version 20 get YearID 2000 on every imported Maturita row.
                    if (verOrig < 20)
                    {
                        if (strTable == "Maturita")
                        {
                            foreach (DataRow drMaturita in dsImport.Tables[strTable].Rows)
                            {
                                drMaturita["YearID"] = 2000;
                            }
                        }
                    }

                    //vyradenie riadkov bez id
                    if (rejectKeyInfo.ContainsKey(strTable) && dsImport.Tables.Contains(strTable))
                    {
                        // Rows are only marked deleted here; the duplicate pass below relies on
                        // that state to skip them.
                        var rejectFields = (string[])rejectKeyInfo[strTable];
                        foreach (DataRow row in dsImport.Tables[strTable].Rows)
                        {
                            var bReject = false;
                            for (var i = 0; i < rejectFields.Length; i++)
                            {
                                // A DBNull or empty value in any key column is enough; the first
                                // such column ends the check for that row.
                                if (row[rejectFields[i]] == System.DBNull.Value || row[rejectFields[i]].ToString() == "")
                                {
                                    bReject = true;
                                    break;
                                }
                            }
                            if (bReject)
                            {
                                MainTools.Tools.EvidujRunLog($"{strTable} chybny riadok, bez id");
                                row.Delete();
                            }
                        }
                    }

                    // Duplicate pass. It runs only if every key column exists in the imported
                    // table; if the source lacks one of them, all rows go through unchecked.
                    if (keyInfo.ContainsKey(strTable) && dsImport.Tables.Contains(strTable))
                    {
                        var fields = keyInfo[strTable];
                        var cleanData = true;
                        foreach (string field in fields)
                        {
                            if (!dsImport.Tables[strTable].Columns.Contains(field))
                            {
                                cleanData = false;
                                break;
                            }
                        }

                        //cistenie riadkov
                        if (cleanData)
                        {
                            var missingValues = false;

                            // keyValues maps each key string to the first live row with that key;
                            // alActual collects Znamky rows picked during conflicts, and those
                            // rows are deleted after the pass.
                            var keyValues = new Hashtable();
                            List<DataRow> alActual = null;
                            foreach (DataRow row in dsImport.Tables[strTable].Rows)
                            {
                                // Reading fields of a row in the Deleted state throws, so rows
                                // removed by the reject pass are skipped.
                                if (row.RowState == DataRowState.Deleted)
                                    continue;
                                // The key is the key columns' values joined by '#'; e.g. StudentID
                                // 12 and YearID 2005 give "12#2005". A DBNull part counts as
                                // missing only when the target column disallows nulls, and such
                                // rows are logged and deleted.
                                var strPrimary = "";
                                missingValues = false;
                                for (var i = 0; i < fields.Length; i++)
                                {
                                    if (i > 0)
                                        strPrimary += "#";
                                    object objPrim = row[fields[i]];
                                    strPrimary += objPrim.ToString();
                                    if (objPrim == System.DBNull.Value && !m_Form.GetDataSet().Tables[strTable].Columns[fields[i]].AllowDBNull)
                                        missingValues = true;
                                }
                                if (missingValues)
                                {
                                    MainTools.Tools.EvidujRunLog($"{strTable} zly index: {strPrimary}");
                                    row.Delete();
                                }
                                else if (keyValues.ContainsKey(strPrimary))
                                {
                                    // A row whose key was already seen: all columns of both rows
                                    // are compared as strings. A different p_zmena on Znamky, or
                                    // any difference on LoginLog, is only logged; any other
                                    // difference sets deleteSame, which here means the two rows
                                    // really differ.
                                    MainTools.Tools.EvidujRunLog($"{strTable} duplikat: {strPrimary}");
                                    var rTmp = (DataRow)keyValues[strPrimary];
                                    var values1 = rTmp.ItemArray;
                                    var values2 = row.ItemArray;
                                    var deleteSame = false;
                                    for (var j = 0; j < values2.Length; ++j)
                                    {
                                        if (values2[j].ToString() != values1[j].ToString())
                                        {
                                            if (strTable == "Znamky" && row.Table.Columns[j].ColumnName == "p_zmena")
                                            {
                                                MainTools.Tools.EvidujRunLog($"{strTable} lisi sa v {row.Table.Columns[j].ColumnName}: {values2[j]} vs {values1[j]}");
                                            }
                                            else if (strTable == "LoginLog")
                                            {
                                                MainTools.Tools.EvidujRunLog($"{strTable} lisi sa v {row.Table.Columns[j].ColumnName}: {values2[j]} vs {values1[j]}");
                                            }
                                            else
                                            {
                                                deleteSame = true;
                                                break;
                                            }
                                        }
                                    }
                                    // Rows that really differ. For Znamky, if either row has
                                    // p_zmena, one row goes to alActual and the loop continues
                                    // without deleting the current row or recording it. A row
                                    // lacking p_zmena is picked first; otherwise the one with the
                                    // later p_zmena is picked. Every other differing pair aborts
                                    // the conversion with an exception.
                                    if (deleteSame)
                                    {
                                        if (strTable == "Znamky")
                                        {
                                            if (row["p_zmena"] != System.DBNull.Value || rTmp["p_zmena"] != System.DBNull.Value)
                                            {
                                                if (alActual == null)
                                                    alActual = new List<DataRow>();
                                                if (row["p_zmena"] == System.DBNull.Value)
                                                    alActual.Add(row);
                                                else if (rTmp["p_zmena"] == System.DBNull.Value)
                                                    alActual.Add(rTmp);
                                                else
                                                {
                                                    // With both timestamps set, the current row is
                                                    // picked only if its p_zmena is later than the
                                                    // stored row's; equal timestamps pick the stored
                                                    // row.
                                                    if (((DateTime)row["p_zmena"]).CompareTo(rTmp["p_zmena"]) > 0)
                                                        alActual.Add(row);
                                                    else
                                                        alActual.Add(rTmp);
                                                }
                                                MainTools.Tools.EvidujRunLog($"Duplikované id rôzneho riadku {strPrimary}");
                                                continue;
                                            }
                                        }
                                        throw new Exception($"Duplikované id rôzneho riadku {strPrimary}");
                                    }
                                    // Rows that are equal apart from the tolerated columns: the
                                    // later copy is deleted and the first one kept.
                                    row.Delete();
                                }
                                else
                                {
                                    keyValues.Add(strPrimary, row);
                                }
                            }

                            // The picked rows are deleted only after the loop. One or two are
                            // accepted; more than two end the conversion with an exception.
                            if (alActual != null)
                            {
                                if (alActual.Count > 0)
                                {
                                    if (alActual.Count <= 2)
                                        foreach (DataRow drCurr in alActual)
                                            drCurr.Delete();
                                    else
                                        throw new Exception($"Duplikované id rôzneho riadku: {alActual.Count}");
                                }
                            }
                        }
                    }

                    //aby sa prev. primacky neukladali v cykle
                    if (strTable == "Primacky" && verOrig < 28)
                    {
                        // Relies on PrimacieSkusky having been converted just before and, for
                        // sources this old, filled with a default row below if it was empty; index
                        // 0 throws if the table is still empty.
                        MainDataSet.PrimacieSkuskyRow prSk = m_Form.GetDataSet().PrimacieSkusky[0];
                        foreach (DataRow dr in dsImport.Tables["Primacky"].Rows)
                        {
                            // p_Vysledok is cleared on every row. A row with no exam ID, or ID 0,
                            // is kept only for YearID 2004 and is then linked to that first exam.
                            // Rows that IsSkuskaRiadokEmpty reports as empty are deleted as well.
                            dr["p_Vysledok"] = DBNull.Value;
                            if (dr["PrimacieSkuskyID"] == DBNull.Value || dr["PrimacieSkuskyID"].ToString() == "0")
                            {
                                if (dr["YearID"].ToString() != "2004")
                                {
                                    dr.Delete();
                                    continue;
                                }
                                dr["PrimacieSkuskyID"] = prSk.PrimacieSkuskyID;
                            }
                            if (m_Form.m_PrimackyDG.IsSkuskaRiadokEmpty(dr))
                                dr.Delete();
                        }
                        // AcceptChanges drops the rows marked deleted from the import table, so
                        // WriteTable never sees them.
                        dsImport.Tables["Primacky"].AcceptChanges();
                    }

                    Hashtable htMatur = null;
                    // For Maturita sources below 164 that still have p_porucha, the old evaluation
                    // columns are read into MaturitaJazykHodnotenie objects keyed by StudentID
                    // before writing. A missing YearID falls back to the current year, and
                    // p_porucha 1 sets the flag. Only rows that NacitajStareData accepts are kept;
                    // they are written back after WriteTable.
                    if (strTable == "Maturita" && verOrig < 164 && dsImport.Tables["Maturita"].Columns.Contains("p_porucha"))
                    {
                        htMatur = new Hashtable();
                        foreach (DataRow dr in dsImport.Tables["Maturita"].Rows)
                        {
                            var hodn = new MaturitaJazykHodnotenie(dr["YearID"] == DBNull.Value ? m_Form.m_CurrentYear : (int)dr["YearID"],
                                dr["p_porucha"] != DBNull.Value && (int)dr["p_porucha"] == 1, "");
                            if (hodn.NacitajStareData(dr))
                                htMatur.Add((int)dr["StudentID"], hodn);
                        }
                    }
                    // Writes the cleaned import into the target. The fixups below work on the main
                    // data set's copy of the table and save their changes with Update for that
                    // table name.
                    m_Form.m_DataDef.WriteTable(dsImport, strTable, m_Form.mainProgress, verOrig);

                    //prevod prav
                    if (verOrig < 85 && strTable == "Rights")
                    {
                        // Rights from sources below 85: the text right type is mapped to its
                        // numeric ID and the read/edit flag is reset to 0. An unknown type string
                        // stops the conversion.
                        var ht = UserRights.GetRightTypeStringToID();
                        foreach (DataRow dr in m_Form.GetDataSet().Rights.Rows)
                        {
                            var rightStr = dr["p_RightType"].ToString();
                            if (!ht.ContainsKey(rightStr))
                                throw new Exception("Right type string id fail");
                            dr["RightTypeID"] = (int)ht[rightStr];
                            dr["p_read_edit_flag"] = 0;
                        }
                        m_Form.m_DataManag.Update("Rights");
                    }

                    if (verOrig < 43 && strTable == "Znamky")
                    {
                        // For each filled mark column V1 and V2, Typ1 or Typ2 is set to 0 for
                        // PredmetID 1 and to 1 otherwise. The 1 is replaced by the subject's type
                        // from the class subject list when the student (YearID 2004, Kopia 0), the
                        // class and a defined type are all found.
                        foreach (DataRow dr in m_Form.GetDataSet().Znamky.Rows)
                        {
                            for (var nPolOn = 1; nPolOn <= 2; nPolOn++)
                            {
                                if (dr["V" + nPolOn].ToString() != "")
                                {
                                    if ((int)dr["PredmetID"] == 1)
                                        dr["Typ" + nPolOn] = 0;
                                    else
                                    {
                                        dr["Typ" + nPolOn] = 1;
                                        DataRow drS = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia((int)dr["StudentID"], 2004, 0);
                                        if (drS != null)
                                        {
                                            if (drS["TriedaID"] != DBNull.Value)
                                            {
                                                DataRow drTr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)drS["TriedaID"], 2004);
                                                if (drTr != null)
                                                {
                                                    var tpOptional = new TriedaPredmet(m_Form);
                                                    tpOptional.InitFromString(drTr["p_Predmety"].ToString());
                                                    var typPredmetu = tpOptional.GetPredmetTyp((int)dr["PredmetID"]);
                                                    if (typPredmetu != xTrPr.PredmetTyp.TypNedefinovany)
                                                    {
                                                        dr["Typ" + nPolOn] = typPredmetu;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        m_Form.m_DataManag.Update("Znamky");
                    }

                    if (verOrig < 28 && strTable == "PrimacieSkusky" && m_Form.GetDataSet().PrimacieSkusky.Rows.Count == 0)
                    {
                        MainDataSet.PrimacieSkuskyRow prSRow = m_Form.GetDataSet().PrimacieSkusky.NewPrimacieSkuskyRow();
                        prSRow.p_Nazov = "Riadny termín";
                        prSRow.YearID = 2004;
                        prSRow.PrimacieSkuskyID = 1;
                        m_Form.GetDataSet().PrimacieSkusky.AddPrimacieSkuskyRow(prSRow);
                        m_Form.m_DataManag.Update("PrimacieSkusky");
                    }

                    if (strTable == "Ucitel")
                    {
                        bool bUctlUpd = false;
                        // Teachers from sources below 86: TypZamestnanca becomes 4 unless it is
                        // already 1. A missing p_pohlavie is set from the third character of the
                        // trimmed p_rodne_cislo if it has at least six characters: '0' or '1'
                        // gives 1, '5' or '6' gives 2, and anything else leaves it null. Update
                        // runs only if some row changed.
                        if (verOrig < 86)
                        {
                            foreach (MainDataSet.UcitelRow drUcitel in m_Form.GetDataSet().Ucitel.Rows)
                            {
                                if (drUcitel.IsTypZamestnancaNull() || drUcitel.TypZamestnanca != 1)
                                {
                                    drUcitel.TypZamestnanca = 4;
                                    bUctlUpd = true;
                                }
                                if (drUcitel.Isp_pohlavieNull() && !drUcitel.Isp_rodne_cisloNull())
                                {
                                    string strBirthNr = drUcitel.p_rodne_cislo.Trim();
                                    if (strBirthNr.Length >= 6)
                                    {
                                        if (strBirthNr[2] == '0' || strBirthNr[2] == '1')
                                        {
                                            drUcitel.p_pohlavie = 1;
                                            bUctlUpd = true;
                                        }
                                        else if (strBirthNr[2] == '5' || strBirthNr[2] == '6')
                                        {
                                            drUcitel.p_pohlavie = 2;
                                            bUctlUpd = true;
                                        }
                                    }
                                }
                            }
                        }

                        if (bUctlUpd)
                        {
                            m_Form.m_DataManag.Update("Ucitel");
                        }
                    }
                    if (strTable == "KvalifB")
                    {
                        bool bChange = false;
                        if (verOrig < 202)
                        {
                            // KvalifB from sources below 202 needs the teachers loaded. Existing
                            // nicks are collected trimmed and lowercased so that generated nicks
                            // do not clash with them.
                            m_Form.m_DataManag.FillUcitelia();

                            Hashtable htNicks = new Hashtable();
                            foreach (MainDataSet.KvalifBRow rKv in m_Form.GetDataSet().KvalifB.Rows)
                            {
                                if (rKv["p_nick"].ToString() != "")
                                {
                                    htNicks.Add(rKv["p_nick"].ToString().Trim().ToLower(), rKv);
                                }
                            }

                            foreach (MainDataSet.KvalifBRow rKv in m_Form.GetDataSet().KvalifB.Rows)
                            {
                                // Birth year comes from DTNARO, and otherwise from the teacher's
                                // birth date. An empty POHLAV takes "M" for teacher p_pohlavie 1
                                // and "Z" for any other value.
                                if (!rKv.IsDTNARONull())
                                    rKv.p_rok_narodenia = rKv.DTNARO.Year.ToString();

                                // Teacher row looked up by UcitelID; a row without a matching
                                // teacher only gets the DTNARO year.
                                MainDataSet.UcitelRow rUcitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(rKv.UcitelID);
                                if (rUcitel != null)
                                {
                                    if (rKv.Isp_rok_narodeniaNull() && !rUcitel.Isp_narodeny_datumNull())
                                        rKv.p_rok_narodenia = rUcitel.p_narodeny_datum.Year.ToString();
                                    if (rKv["POHLAV"].ToString() == "" && !rUcitel.Isp_pohlavieNull())
                                    {
                                        rKv.POHLAV = rUcitel.p_pohlavie == 1 ? "M" : "Z";
                                    }
                                    if (rKv["p_nick"].ToString() == "")
                                    {
                                        // An empty nick becomes the teacher's lowercased
                                        // abbreviation, numbered until unused. If "ab" and "ab1"
                                        // are taken, "ab2" is given and added to the map so later
                                        // rows avoid it too.
                                        string strSkratka = m_Form.m_DataFormat.GetUcitelSkratka(rUcitel).ToLower();
                                        string strTest = strSkratka;
                                        int nTest = 0;
                                        while (htNicks.ContainsKey(strTest))
                                        {
                                            nTest++;
                                            strTest = strSkratka + nTest;
                                        }
                                        rKv.p_nick = strTest;
                                        htNicks.Add(strTest, rKv);
                                    }
                                }
                            }
                            // Any row in the table counts as a change, so Update runs whenever
                            // KvalifB is not empty.
                            if (m_Form.GetDataSet().KvalifB.Rows.Count > 0)
                                bChange = true;
                        }
                        if (verOrig < 207)
                        {
                            // Maps each field to a code-list corrector. The version blocks add up:
                            // a source at 203 gets every block below, one at 206 only the last.
                            // One NapravCiselnik can serve several numbered fields.
                            var ht = new Hashtable();
                            if (verOrig < 204)
                            {
                                var tb1 = new Statistiky.Kvalif2005.NapravCiselnik("statconv");
                                ht.Add("ICZEMEO", tb1);
                            }

                            if (verOrig < 205)
                            {
                                var tb1 = new Statistiky.Kvalif2005.NapravCiselnik("katconv");
                                ht.Add("KLASPP", tb1);
                                tb1 = new Statistiky.Kvalif2005.NapravCiselnik("druhppconv");
                                ht.Add("DRUHPP", tb1);
                            }

                            if (verOrig < 206)
                            {
                                var tb1 = new Statistiky.Kvalif2005.NapravCiselnik("anconv");
                                ht.Add("DOPEST", tb1);
                                ht.Add("SPCPED", tb1);
                                ht.Add("POVERCIRKEV", tb1);
                                tb1 = new Statistiky.Kvalif2005.NapravCiselnik("jazmznconv");
                                ht.Add("JAZMZN1", tb1);
                                ht.Add("JAZMZN2", tb1);
                                ht.Add("JAZMZN3", tb1);
                                ht.Add("JAZMZN4", tb1);
                            }
                            if (verOrig < 207)
                            {
                                var tb1 = new Statistiky.Kvalif2005.NapravCiselnik("dalvzpconv");
                                ht.Add("DALVZP", tb1);
                                tb1 = new Statistiky.Kvalif2005.NapravCiselnik("aprobaconv");
                                ht.Add("APROBA1", tb1);
                                ht.Add("APROBA2", tb1);
                                ht.Add("APROBA3", tb1);
                                ht.Add("APROBA4", tb1);
                                tb1 = new Statistiky.Kvalif2005.NapravCiselnik("odbor");
                                ht.Add("ODBVZD1", tb1);
                                ht.Add("ODBVZD2", tb1);
                                ht.Add("ODBVZD3", tb1);
                            }

                            // Each non-blank field is trimmed and passed through its corrector,
                            // and only a changed value is written. The corrected KLASPP value goes
                            // into p_kategoria, leaving KLASPP itself as it was. A JAZMZN field
                            // with one trailing character corrected to empty also blanks the
                            // matching JAZNAL field.
                            foreach (MainDataSet.KvalifBRow rKv in m_Form.GetDataSet().KvalifB.Rows)
                            {
                                foreach (string strField in ht.Keys)
                                {
                                    if (rKv[strField].ToString().Trim() != "")
                                    {
                                        var tb = (Statistiky.Kvalif2005.NapravCiselnik)ht[strField];
                                        var strValue = rKv[strField].ToString().Trim();
                                        var strNewValue = tb.Naprav(strValue);
                                        var strNewField = strField;
                                        if (strField == "KLASPP")
                                            strNewField = "p_kategoria";
                                        if (strValue != strNewValue)
                                        {
                                            rKv[strNewField] = strNewValue;
                                            bChange = true;
                                            if (strField.StartsWith("JAZMZN") && strField.Length == 7 && strNewValue == "")
                                            {
                                                rKv[strField.Replace("JAZMZN", "JAZNAL")] = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (bChange)
                        {
                            m_Form.m_DataManag.Update("KvalifB");
                        }
                    }

                    if (strTable == "KvalifC")
                    {
                        bool bChange = false;
                        // KvalifC from sources below 206: the ten numbered JAZMZNP and ZIAKODBOR
                        // fields are corrected the same way, with one shared corrector per field
                        // family, and written in place.
                        if (verOrig < 206)
                        {
                            var ht = new Hashtable();
                            var tb1 = new Statistiky.Kvalif2005.NapravCiselnik("jazmznpconv");
                            var tb2 = new Statistiky.Kvalif2005.NapravCiselnik("zdruhskconv");
                            for (int i = 1; i <= 10; ++i)
                            {
                                ht.Add("JAZMZNP" + i, tb1);
                                ht.Add("ZIAKODBOR" + i, tb2);
                            }
                            foreach (MainDataSet.KvalifCRow rKv in m_Form.GetDataSet().KvalifC.Rows)
                            {
                                foreach (string strField in ht.Keys)
                                {
                                    if (rKv[strField].ToString().Trim() != "")
                                    {
                                        var tb = (Statistiky.Kvalif2005.NapravCiselnik)ht[strField];
                                        var strValue = rKv[strField].ToString().Trim();
                                        var strNewValue = tb.Naprav(strValue);
                                        var strNewField = strField;
                                        if (strValue != strNewValue)
                                        {
                                            rKv[strNewField] = strNewValue;
                                            bChange = true;
                                        }
                                    }
                                }
                            }
                        }
                        if (bChange)
                        {
                            m_Form.m_DataManag.Update("KvalifC");
                        }
                    }

                    // Schools from sources below 208: KODSKO takes the ICO value of every row that
                    // has one.
                    if (strTable == "Skoly" && verOrig < 208)
                    {
                        bool bChange = false;
                        foreach (MainDataSet.SkolyRow rS in m_Form.GetDataSet().Skoly)
                        {
                            if (!rS.IsICONull())
                            {
                                rS.KODSKO = rS.ICO;
                                bChange = true;
                            }
                        }
                        if (bChange)
                        {
                            m_Form.m_DataManag.Update("Skoly");
                        }
                    }
                    if (strTable == "Maturita")
                    {
                        bool bUpd = false;
                        // Evaluations collected before the write go to every Maturita row of that
                        // student. The column defaults to p_slovensky_jazyk. The five subject
                        // slots are scanned in order, and the first subject whose type in
                        // htMaturitaPredmety is 1, 13, 14 or 15 sets the column through
                        // Predmet.NajdiPredmet; slots with subjects missing from the map are
                        // passed over.
                        if (verOrig < 164 && htMatur != null && htMatur.Count > 0)
                        {
                            foreach (MainDataSet.MaturitaRow rMat in m_Form.GetDataSet().Maturita.Rows)
                            {
                                if (htMatur.ContainsKey(rMat.StudentID))
                                {
                                    var hodn = (MaturitaJazykHodnotenie)htMatur[rMat.StudentID];
                                    var strStlpecUloz = "p_slovensky_jazyk";
                                    if (htMaturitaPredmety != null)
                                    {
                                        for (int i = 1; i <= 5; ++i)
                                        {
                                            if (rMat["p_maturita_p" + i] != System.DBNull.Value)
                                            {
                                                var objPr = htMaturitaPredmety[(int)rMat["p_maturita_p" + i]];
                                                if (objPr != null && objPr is int pr2)
                                                {
                                                    if (pr2 == 1 || pr2 == 15 || pr2 == 13 || pr2 == 14)
                                                    {
                                                        strStlpecUloz = Predmet.NajdiPredmet(pr2).MaturitaStlpecHodnotenie;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    rMat[strStlpecUloz] = hodn.Serializuj();

                                    bUpd = true;
                                }
                            }
                        }
                        if (bUpd)
                        {
                            m_Form.m_DataManag.Update("Maturita");
                        }
                    }

                    if (strTable == "Predmet")
                    {
                        bool bUpd = false;
                        if (verOrig < 164)
                        {
                            // Subjects matched by name in the Predmet catalogue that are maturita
                            // subjects with a non-zero type get that type stored when theirs is
                            // null (counted as 0) or different. Every subject that then has a type
                            // is recorded in htMaturitaPredmety for the Maturita step.
                            htMaturitaPredmety = new Hashtable();
                            foreach (MainDataSet.PredmetRow rPredmet in m_Form.GetDataSet().Predmet)
                            {
                                var pred = Predmet.NajdiPredmet(rPredmet["p_meno"].ToString());
                                if (pred != null && pred.Maturitny && pred.TypPredmetu != 0)
                                {
                                    var typPred = rPredmet.Isp_maturita_typNull() ? 0 : rPredmet.p_maturita_typ;
                                    if (typPred == 0 || typPred != pred.TypPredmetu)
                                    {
                                        rPredmet.p_maturita_typ = pred.TypPredmetu;
                                        bUpd = true;
                                    }
                                }
                                if (!rPredmet.Isp_maturita_typNull())
                                    htMaturitaPredmety.Add(rPredmet.PredmetID, rPredmet.p_maturita_typ);
                            }
                        }
                        // Sources below 176: a missing p_vzdelavacia_oblast is filled with the
                        // catalogue subject's education area ID.
                        if (verOrig < 176)
                        {
                            foreach (MainDataSet.PredmetRow rPredmet in m_Form.GetDataSet().Predmet)
                            {
                                var pred = Predmet.NajdiPredmet(rPredmet["p_meno"].ToString());
                                if (pred != null)
                                {
                                    var vzdelOblast = pred.VzdelavaciaOblast;
                                    if (vzdelOblast != null && rPredmet.Isp_vzdelavacia_oblastNull())
                                    {
                                        rPredmet.p_vzdelavacia_oblast = pred.VzdelavaciaOblast.ID;
                                        bUpd = true;
                                    }
                                }
                            }
                        }
                        if (bUpd)
                        {
                            m_Form.m_DataManag.Update("Predmet");
                        }
                    }

                    if (strTable == "Kruzok")
                    {
                        bool bUpd = false;
                        // p_je_skd becomes 1 when the lowercased, trimmed name starts with
                        // "školský klub", or when name, p_skratka and p_popis joined contain "škd"
                        // or "školský klub"; otherwise it becomes 0. For example, p_skratka "ŠKD"
                        // gives 1. Only a null or different value counts as a change.
                        if (verOrig < 183)
                        {
                            foreach (MainDataSet.KruzokRow rKruzok in m_Form.GetDataSet().Kruzok)
                            {
                                var strNazov = rKruzok["p_name"].ToString().ToLower().Trim();
                                var strToTest = strNazov + rKruzok["p_skratka"].ToString().ToLower().Trim() + rKruzok["p_popis"].ToString().Trim().ToLower();
                                var bJeSKD = strNazov.StartsWith("školský klub") || (strToTest.IndexOf(@"škd") >= 0 || (strToTest.IndexOf(@"školský klub") >= 0 ? true : false));
                                var j = bJeSKD ? 1 : 0;
                                if (rKruzok.Isp_je_skdNull() || rKruzok.p_je_skd != j)
                                {
                                    rKruzok.p_je_skd = j;
                                    bUpd = true;
                                }
                            }
                        }

                        if (bUpd)
                        {
                            m_Form.m_DataManag.Update("Kruzok");
                        }
                    }

                    if (strTable == "Titul")
                    {
                        bool bChange = false;
                        // Title position, tested in order on the trimmed p_skratka: a leading
                        // comma gives 2, a trailing dot gives 1, and only after that csc, drsc or
                        // phd. anywhere gives 2. Order decides: "PhD." ends with a dot and gets 1,
                        // ", PhD." gets 2, and "CSc" without a dot gets 2; other forms stay
                        // unchanged.
                        if (verOrig < 197)
                        {
                            foreach (MainDataSet.TitulRow rTitul in m_Form.GetDataSet().Titul)
                            {
                                if (!rTitul.Isp_skratkaNull())
                                {
                                    string strTrim = rTitul.p_skratka.Trim();
                                    if (strTrim.StartsWith(","))
                                    {
                                        rTitul.p_pozicia = 2; //Titul.POZ_ZA
                                        bChange = true;
                                    }
                                    else if (strTrim.EndsWith("."))
                                    {
                                        rTitul.p_pozicia = 1; //Titul.POZ_PRED
                                        bChange = true;
                                    }
                                    else if (rTitul.p_skratka.ToLower().IndexOf("csc") >= 0 || rTitul.p_skratka.ToLower().IndexOf("drsc") >= 0 || rTitul.p_skratka.ToLower().IndexOf("phd.") >= 0)
                                    {
                                        rTitul.p_pozicia = 2; //Titul.POZ_ZA
                                        bChange = true;
                                    }
                                }
                            }
                        }
                        if (bChange)
                        {
                            m_Form.m_DataManag.Update("Titul");
                        }
                    }

                    if (strTable == "MaturitaPredmetStudent")
                    {
                        bool bChange = false;
                        // Sources below 202: each row is matched to its Maturita row by Opakovanie
                        // and StudentID, loaded by FillMaturita. Slots p1 to p5, then pd1 and pd2,
                        // are scanned (i 6 gives "d1", 7 gives "d2"). The first slot holding the
                        // row's PredmetID sets Dobrovolny to 1 for a d slot and 0 otherwise.
                        if (verOrig < 202)
                        {
                            m_Form.m_DataManag.FillMaturita();
                            foreach (MainDataSet.MaturitaPredmetStudentRow drMatPred in m_Form.GetDataSet().MaturitaPredmetStudent)
                            {
                                MainDataSet.MaturitaRow drMaturita = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(drMatPred.Opakovanie, drMatPred.StudentID);
                                if (drMaturita != null)
                                {
                                    for (int i = 1; i <= 7; ++i)
                                    {
                                        string strP = (i <= 5) ? $"{i}" : "d" + (i - 5);
                                        if (drMaturita["p_maturita_p" + strP] != DBNull.Value)
                                        {
                                            int nPID = (int)drMaturita["p_maturita_p" + strP];
                                            if (nPID == drMatPred.PredmetID)
                                            {
                                                drMatPred.Dobrovolny = (strP.StartsWith("d")) ? 1 : 0;
                                                bChange = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (bChange)
                            m_Form.m_DataManag.Update("MaturitaPredmetStudent");
                    }

                    if (strTable == "StudentProperty")
                    {
                        bool bChange = false;
                        if (verOrig < 229)
                        {
                            // VseobecnyLekar values are carried forward year by year for students
                            // that exist in the next year with the same Kopia. The work list is
                            // sorted by YearID, so an empty later-year row already in it is filled
                            // before its turn comes. New rows are appended so the value keeps
                            // moving: a value in year Y with the student present in Y+1 and Y+2
                            // creates the Y+1 row, then from it the Y+2 row. Rows with YearID 0 or
                            // empty data are skipped.
                            m_Form.m_DataManag.FillStudentsAllYears();

                            var statial = (MainDataSet.StudentPropertyRow[])m_Form.GetDataSet().StudentProperty.Select("Property='VseobecnyLekar'", "YearID");
                            var alCheck = new ArrayList(statial);
                            while (alCheck.Count > 0)
                            {
                                var drData = (MainDataSet.StudentPropertyRow)alCheck[0];
                                alCheck.RemoveAt(0);
                                if (drData.YearID == 0 || drData["data"].ToString() == "")
                                    continue;
                                var stu1 = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(drData.StudentID, drData.YearID + 1, drData.Kopia);
                                if (stu1 != null)
                                {
                                    //existuje dalsi rok
                                    var drNew = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(drData.Kopia, drData.Property, drData.StudentID, drData.YearID + 1);
                                    if (drNew == null || drNew["data"].ToString() == "")
                                    {
                                        //nema data
                                        if (drNew == null)
                                        {
                                            drNew = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                                            drNew.Property = drData.Property;
                                            drNew.StudentID = drData.StudentID;
                                            drNew.YearID = drData.YearID + 1;
                                            drNew.Kopia = drData.Kopia;
                                            m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(drNew);
                                            alCheck.Add(drNew);
                                        }
                                        drNew.data = drData.data;
                                        bChange = true;
                                    }
                                }
                            }
                        }
                        if (bChange)
                        {
                            m_Form.m_DataManag.Update("StudentProperty");
                        }
                    }
                }

                DateTime dtEnd = DateTime.Now;
                // Log line per table with elapsed seconds and the row count in the main data set,
                // written for skipped tables too. The short sleep and DoEvents let the progress
                // window repaint between tables.
                MainTools.Tools.EvidujRunLog("koniec: " + MainTools.Tools.DoubleToStr(dtEnd.Subtract(dtStart).TotalSeconds, 3) + "s, " + m_Form.GetDataSet().Tables[strTable].Rows.Count + " ks");
                System.Threading.Thread.Sleep(10);
                m_Form.mainProgress.MoveNext();
                Application.DoEvents();
            }

            if (verOrig < 135) //27.7.2007 zmena struktury znamok
            {
                bool bChange = false;
                m_Form.m_DataManag.SetYearStudentParameters(m_Form.m_db.DAZnamka, null, null);
                m_Form.m_DataManag.FillSimple("Znamky");
                foreach (MainDataSet.ZnamkyRow drZnamky in m_Form.GetDataSet().Znamky)
                {
                    for (int i = 1; i <= 2; ++i)
                    {
                        // Sources below 135: the old absence strings chybanie1 and chybanie2 of
                        // every Znamky row are split by period with ChybanieStare. Each period
                        // with a positive excused or unexcused count becomes a Dochadzka row of
                        // Typ 30 for the same year, subject and student, dated at the period's
                        // start.
                        string strChybanie = drZnamky["chybanie" + i].ToString().Trim();
                        if (strChybanie == "")
                            continue;
                        var chybanie = new ChybanieStare(strChybanie);
                        foreach (string strObd in chybanie.GetObdobia())
                        {
                            var ospr = chybanie.GetOspravedlneneInt(strObd);
                            var neosp = chybanie.GetNeospravedlneneInt(strObd);
                            if (ospr <= 0 && neosp <= 0)
                                continue;
                            MainDataSet.DochadzkaRow drDoch = m_Form.GetDataSet().Dochadzka.NewDochadzkaRow();
                            drDoch.YearID = drZnamky.YearID;
                            drDoch.PredmetID = drZnamky.PredmetID;
                            drDoch.StudentID = drZnamky.StudentID;
                            drDoch.Typ = 30;
                            drDoch.Datum = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, strObd, drZnamky.YearID);
                            drDoch.Ospr = ospr;
                            drDoch.Neosp = neosp;
                            m_Form.GetDataSet().Dochadzka.AddDochadzkaRow(drDoch);
                            bChange = true;
                        }
                    }
                }
                if (bChange)
                {
                    m_Form.m_DataManag.Update("Dochadzka");
                }
            }

            if (verOrig < 198)
            {
                // Sources below 198: each VseobecnyLekar row of YearID 2008 is copied to the
                // following year through frmPrechod.copyStudentPropertyRow. Gathering the rows
                // first keeps the enumeration of the table apart from the copies made into it.
                m_Form.m_DataManag.FillStudentPropertyAllYears();
                ArrayList alCon = new ArrayList();
                foreach (MainDataSet.StudentPropertyRow spr in m_Form.GetDataSet().StudentProperty)
                {
                    if (spr.Property == "VseobecnyLekar" && spr.YearID == 2008)
                    {
                        alCon.Add(spr);
                    }
                }
                foreach (MainDataSet.StudentPropertyRow spr in alCon)
                {
                    frmPrechod.copyStudentPropertyRow(m_Form, spr.StudentID, spr.Kopia,
                        spr.YearID, spr.YearID + 1);
                }
                if (alCon.Count > 0)
                    m_Form.m_DataManag.Update("StudentProperty");
            }

            // FixZnamky runs for sources below 272, once all tables are in place; the three checks
            // below run after every conversion.
            if (verOrig < 272)
            {
                FixZnamky();
            }

            CheckDBSettingsValues();
            CheckVseobValues();
            CheckZamestnanecTypValues();

            // The progress window is closed only here, after the final checks have run.
            m_Form.mainProgress.Close();
        }
    }
}

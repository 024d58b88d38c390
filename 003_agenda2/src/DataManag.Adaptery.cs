/*
 * Maps table names to the OLE DB data adapters that load them, fills DataSet tables through those
 * adapters and binds Janus grid drop-downs and multi-column combos to the filled tables. The first
 * call to GetTable2Adapter builds the name-to-adapter dictionary and points every adapter command
 * at the one main connection. Every later lookup goes through GetDA, and FillSimple uses that
 * adapter to load the table named the same in the DataSet. Fill picks a table-specific loader by
 * name or falls back to FillSimple. The combo methods then bind controls to those tables, so a
 * table should be filled before its combo is built.
 */
using System;
using System.Data;
using System.Collections;
using MainTools;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;


namespace agenda2
{

    public partial class DataManag
    {
        #region Dátové'metódy'' 

        /// <summary>
        /// Builds the table-name-to-adapter dictionary once, caches it in m_table2adapter and
        /// returns the same instance on later calls. Each key must match the DataSet table name,
        /// because FillSimple looks up the adapter and the DataTable with the same string. Some
        /// keys differ from their adapter property names, for example "Skoly" maps to DASkola and
        /// "Znamky" to DAZnamka. Dictionary.Add throws on a repeated key, so each table name may
        /// appear only once.
        /// </summary>
        public Dictionary<string, OleDbDataAdapter> GetTable2Adapter()
        {
            if (m_table2adapter == null)
            {
                m_table2adapter = new Dictionary<string, System.Data.OleDb.OleDbDataAdapter>();
                m_table2adapter.Add("AbsolventskaSkuska", m_Form.m_db.DAAbsolventskaSkuska);
                m_table2adapter.Add("agSettings", m_Form.m_db.DAagSettings);
                m_table2adapter.Add("Budova", m_Form.m_db.DABudova);
                m_table2adapter.Add("Cinnost", m_Form.m_db.DACinnost);
                m_table2adapter.Add("Cinnost_ucitel", m_Form.m_db.DACinnostUcitel);
                m_table2adapter.Add("Dochadzka", m_Form.m_db.DADochadzka);
                m_table2adapter.Add("DovodPrerusenia", m_Form.m_db.DADovodPrerusenia);
                m_table2adapter.Add("DochSystemParametre", m_Form.m_db.DADochSystemParametre);//DochSystemParametre
                m_table2adapter.Add("Dokument", m_Form.m_db.DADokument);
                m_table2adapter.Add("Firma", m_Form.m_db.DAFirma);
                m_table2adapter.Add("Inventar", m_Form.m_db.DAInventar);
                m_table2adapter.Add("InventarTyp", m_Form.m_db.DAInventarTyp);
                m_table2adapter.Add("KnihaPozicka", m_Form.m_db.DAKnihaPozicka);
                m_table2adapter.Add("Kniznica", m_Form.m_db.DAKniznica);
                m_table2adapter.Add("KniznicaTyp", m_Form.m_db.DAKniznicaTyp);
                m_table2adapter.Add("Komisia", m_Form.m_db.DAKomisia);
                m_table2adapter.Add("KomisiaZaverAbsol", m_Form.m_db.DAKomisiaZaverAbsol);
                m_table2adapter.Add("KomisionalnaSkuska", m_Form.m_db.DAKomisionalnaSkuska);
                m_table2adapter.Add("Kraj", m_Form.m_db.DAKraj);
                m_table2adapter.Add("Kruzok", m_Form.m_db.DAKruzok);
                m_table2adapter.Add("KruzokStudent", m_Form.m_db.DAKruzokStudent);
                m_table2adapter.Add("KvalifB", m_Form.m_db.DAKvalifB);
                m_table2adapter.Add("KvalifC", m_Form.m_db.DAKvalifC);
                m_table2adapter.Add("LoginLog", m_Form.m_db.DALoginLog);
                m_table2adapter.Add("MailLog", m_Form.m_db.DAMailLog);
                m_table2adapter.Add("Maturita", m_Form.m_db.DAMaturita);
                m_table2adapter.Add("MaturitaOpravna", m_Form.m_db.DAMaturitaOpravna);
                m_table2adapter.Add("MaturitaPredmetStudent", m_Form.m_db.DAMaturitaPredmetStudent);
                m_table2adapter.Add("MaturitnaSkupina", m_Form.m_db.DAMaturitnaSkupina);
                m_table2adapter.Add("Narodnost", m_Form.m_db.DANarodnost);
                m_table2adapter.Add("ObjektProperty", m_Form.m_db.DAObjektProperty);
                m_table2adapter.Add("ObjektPropertyRok", m_Form.m_db.DAObjektPropertyRok);
                m_table2adapter.Add("Odbor", m_Form.m_db.DAOdbor);
                m_table2adapter.Add("Oddelenie", m_Form.m_db.DAOddelenie);
                m_table2adapter.Add("Okres", m_Form.m_db.DAOkres);
                m_table2adapter.Add("PlanPrace", m_Form.m_db.DAPlanPrace);//PlanPrace
                m_table2adapter.Add("PlanPredmet", m_Form.m_db.DAPlanPredmet);
                m_table2adapter.Add("PlanVzdelavaci", m_Form.m_db.DAPlanVzdelavaci);
                m_table2adapter.Add("Platba", m_Form.m_db.DAPlatba);
                m_table2adapter.Add("Pohlavie", m_Form.m_db.DAPohlavie);
                m_table2adapter.Add("Predmet", m_Form.m_db.DAPredmet);
                m_table2adapter.Add("Premenne", m_Form.m_db.DAPremenne);
                m_table2adapter.Add("PrimacieSkusky", m_Form.m_db.DAPrimacieSkusky);
                m_table2adapter.Add("Primacky", m_Form.m_db.DAPrimacky);
                m_table2adapter.Add("PrimackyVysledok", m_Form.m_db.DAPrimackyVysledok);
                m_table2adapter.Add("PrintLog", m_Form.m_db.DAPrintLog);
                m_table2adapter.Add("Pristup", m_Form.m_db.DAPristup);
                m_table2adapter.Add("PristupCasy", m_Form.m_db.DAPristupCasy);
                m_table2adapter.Add("PristupOsobaTerminal", m_Form.m_db.DAPristupOsobaTerminal);
                m_table2adapter.Add("Rights", m_Form.m_db.DARights);
                m_table2adapter.Add("RISCall", m_Form.m_db.DARISCall);
                m_table2adapter.Add("SkladUcebnic", m_Form.m_db.DASkladUcebnic);
                m_table2adapter.Add("Skolenie", m_Form.m_db.DASkolenie);
                m_table2adapter.Add("SkolenieUcitel", m_Form.m_db.DASkolenieUcitel);
                m_table2adapter.Add("Skoly", m_Form.m_db.DASkola);
                m_table2adapter.Add("Skupina", m_Form.m_db.DASkupina);
                m_table2adapter.Add("SkupinaStudent", m_Form.m_db.DASkupinaStudent);
                m_table2adapter.Add("SMS", m_Form.m_db.DASMS);
                m_table2adapter.Add("Stat", m_Form.m_db.DAStat);
                m_table2adapter.Add("Student", m_Form.m_db.DAStudent);
                m_table2adapter.Add("StudentExtra", m_Form.m_db.DAStudentExtra);
                m_table2adapter.Add("StudentGlobal", m_Form.m_db.DAStudentGlobal);
                m_table2adapter.Add("StudentPredmet", m_Form.m_db.DAStudentPredmet);
                m_table2adapter.Add("StudentProperty", m_Form.m_db.DAStudentProperty);//StudentProperty
                m_table2adapter.Add("StudentRIS", m_Form.m_db.DAStudentRIS);
                m_table2adapter.Add("TematickyCelok", m_Form.m_db.DATematickyCelok);
                m_table2adapter.Add("Terminal", m_Form.m_db.DATerminal);
                m_table2adapter.Add("Titul", m_Form.m_db.DATitul);
                m_table2adapter.Add("Trieda", m_Form.m_db.DATrieda);
                m_table2adapter.Add("Ucebna", m_Form.m_db.DAUcebna);
                m_table2adapter.Add("UcebneOsnovy", m_Form.m_db.DAUcebneOsnovy);
                m_table2adapter.Add("UcebnicaTyp", m_Form.m_db.DAUcebnicaTyp);
                m_table2adapter.Add("Ucitel", m_Form.m_db.DAUcitel);
                m_table2adapter.Add("UcitelRIS", m_Form.m_db.DAUcitelRIS);
                m_table2adapter.Add("Udalosti", m_Form.m_db.DAUdalosti);
                m_table2adapter.Add("Uraz", m_Form.m_db.DAUraz);
                m_table2adapter.Add("Vcelicka", m_Form.m_db.DAVcelicka);
                m_table2adapter.Add("Vseob", m_Form.m_db.DAVseob);
                m_table2adapter.Add("Vyber", m_Form.m_db.DAVyber);             
                m_table2adapter.Add("Vysetrenie", m_Form.m_db.DAVysetrenie);
                m_table2adapter.Add("Vysvedcenie", m_Form.m_db.DAVysvedcenie);
                m_table2adapter.Add("Znamky", m_Form.m_db.DAZnamka);
                m_table2adapter.Add("ZnamkyExtra", m_Form.m_db.DAZnamkyExtra);
                m_table2adapter.Add("ZnamkyUdalost", m_Form.m_db.DAZnamkyUdalost);
                m_table2adapter.Add("ZakonnyZastupca", m_Form.m_db.DAZakonnyZastupca);
                m_table2adapter.Add("ZamestnanecTyp", m_Form.m_db.DAZamestnanecTyp);
                m_table2adapter.Add("ZaverecnaSkuska", m_Form.m_db.DAZaverecnaSkuska);
                m_table2adapter.Add("ZaverecnaSprava", m_Form.m_db.DAZaverecnaSprava);
                m_table2adapter.Add("ZriadKruzok", m_Form.m_db.DAZriadKruzok);
                m_table2adapter.Add("ZriadObec", m_Form.m_db.DAZriadObec);
                m_table2adapter.Add("ZriadOdbor", m_Form.m_db.DAZriadOdbor);
                m_table2adapter.Add("ZriadRocnikStatistika", m_Form.m_db.DAZriadRocnikStatistika);
                m_table2adapter.Add("ZriadSkola", m_Form.m_db.DAZriadSkola);
                m_table2adapter.Add("ZriadStudent", m_Form.m_db.DAZriadStudent);
                m_table2adapter.Add("ZriadUcebna", m_Form.m_db.DAZriadUcebna);
                m_table2adapter.Add("ZriadUcebnyPlan", m_Form.m_db.DAZriadUcebnyPlan);
                m_table2adapter.Add("ZriadUcitel", m_Form.m_db.DAZriadUcitel);
                m_table2adapter.Add("Zvonenie", m_Form.m_db.DAZvonenie);
                m_table2adapter.Add("ZvonenieZvuk", m_Form.m_db.DAZvonenieZvuk);

                // Binds the insert, delete, select and update commands of every adapter to the
                // single main connection. Opening or closing that connection, for example through
                // SafeOpenConnection, therefore affects all adapters at once. This runs only while
                // the dictionary is first built.
                foreach (System.Data.OleDb.OleDbDataAdapter da in m_table2adapter.Values)
                {
                    da.InsertCommand.Connection = m_Form.m_db.mainDBConnection;
                    da.DeleteCommand.Connection = m_Form.m_db.mainDBConnection;
                    da.SelectCommand.Connection = m_Form.m_db.mainDBConnection;
                    da.UpdateCommand.Connection = m_Form.m_db.mainDBConnection;

                }
            }
            return m_table2adapter;
        }
        /*Metoda na ziskanie DataApdater z entit nazvu tabulky*/
        public System.Data.OleDb.OleDbDataAdapter GetDA(string strTable)
        {
            // Returns the adapter only when the name is a key and its value is not null. In every
            // other case it shows an error box and returns null, so callers get null rather than
            // an exception for an unknown table.
            Dictionary<string, System.Data.OleDb.OleDbDataAdapter> table2adapter = GetTable2Adapter();
            if (table2adapter.ContainsKey(strTable))
            {
                OleDbDataAdapter da = table2adapter[strTable];
                if (da != null)
                    return da;
            }
            evberaMessageBox.Show("DataAdapter: Neplatná tabuľka " + strTable , "Kodex Agenda - Chybové hlásenie");
            return null;
        }


        /// <summary>
        /// Gets the ID column definition that DataDef declares for the table. Returns null when the
        /// table has no column definition. FillSimple uses the column name from this to find each
        /// row's ID for decoding strings.
        /// </summary>
        public ColumnDef GetDataID(string strTable)
        {
            TableColumnDef tdef = DataDef.GetTableColumnDef(strTable);
            if (tdef == null)
                return null;
            else

                return tdef.ColumnID;
        }

        /// <summary>
        /// Uses the form's current DataSet, which may be either the normal one or the print one,
        /// depending on what GetDataSet returns at the moment.
        /// </summary>
        public System.Data.DataTable GetDataTable(string strTable)
        {
            return GetDataTable(strTable, m_Form.GetDataSet());
        }
        public System.Data.DataTable GetDataTable(string strTable, MainDataSet ds)
        {
            // Shows an error box and returns null for a table the DataSet does not contain,
            // instead of letting the indexer fail.
            if (!ds.Tables.Contains(strTable))
            {
                evberaMessageBox.Show("DataTable: Neplatná tabuľka " + strTable, "Kodex Agenda - Chybové hlásenie");
                return null;
            }
            return ds.Tables[strTable];
        }

        /// <summary>
        /// Returns whether the connection was already open before this call, not whether it is open
        /// now. Pass the result to SafeCloseConnection so that only the call that opened the
        /// connection closes it. For nested use, the outer call gets false and opens the
        /// connection, while the inner call gets true and its close does nothing. If opening
        /// throws, the error is logged and false is returned.
        /// </summary>
        public bool SafeOpenConnection()
        {
            try
            {
                bool is_open = (m_Form.m_db.mainDBConnection.State == ConnectionState.Open);
                if (!is_open)
                {
                    m_Form.m_db.mainDBConnection.Open();
                }
                return is_open;
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
                return false;
            }
        }

        public void SafeCloseConnection(bool wasOpen)
        {
            try
            {
                // Closes only when this caller opened the connection, that is when wasOpen is
                // false. A connection that is already closed is left alone. Errors are logged, not
                // thrown.
                if (!wasOpen && m_Form.m_db.mainDBConnection.State != ConnectionState.Closed)
                {
                    m_Form.m_db.mainDBConnection.Close();
                }
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
            }
        }


        //Metoda na DataSet
        public bool FillSimpleCiselnikovaTabulka(string strTable)
        {
            OleDbDataAdapter da = GetDA(strTable);
           
           
            if (object.ReferenceEquals(m_Form.GetDataSet(), m_Form.GetNonPrintDataSet()))
            {
                bool potrebuje = m_tablesFillInfo.PotrebujeFill(strTable, da.SelectCommand.CommandText);
                return potrebuje ? FillSimple(strTable) : true;
            }
            if (m_Form.GetDataSet().Tables[strTable].Rows.Count > 0)
                return true;
            else
                return FillSimple(strTable);
        }
        public bool FillSimple(string strTable)
        {
            return FillSimple(strTable, m_Form.GetDataSet());
        }
        public bool FillSimple(string strTable, MainDataSet ds)
        {
            // Clears the cached ChybanieZiaka lookup because the attendance rows it was built from
            // are about to be replaced.
            if (strTable == "Dochadzka")
                ChybanieZiaka.m_student2predmet2vyskyt = null;

            bool vyplnovatDatabazovuTabulku = false;
            // When the main grid is showing this very table from the normal DataSet, binding is
            // suspended during the fill so the grid does not react to each row change. It is
            // resumed after the retry loop, whether the fill succeeded or not.
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID &&
                object.ReferenceEquals(m_Form.GetNonPrintDataSet(), m_Form.GetDataSet())
                && m_Form.m_CurrentViewTable == strTable)
            {
                vyplnovatDatabazovuTabulku = true;
                m_Form.GetMainGrid().SuspendBinding();
            }
            bool bOk = false;
            // Tries the fill up to three times, waiting one second between failed attempts. Only
            // the last failure shows an error box. Each attempt is logged.
            int maxPokusov = 3;
            for (int k = 1; k <= maxPokusov; k++)
            {
                OleDbDataAdapter da = GetDA(strTable);

              
                // For the normal DataSet, a table already filled with the same select text counts
                // as success without touching the database. Otherwise its fill record is
                // invalidated first, so a fill that fails part-way is not later taken as complete.
                if (object.ReferenceEquals(ds, m_Form.GetNonPrintDataSet()))
                {
                    bool potrebuje = m_tablesFillInfo.PotrebujeFill(strTable, da.SelectCommand.CommandText);
                    if (potrebuje)                    
                        m_tablesFillInfo.InvalidujFill(strTable);                    
                    else
                    {
                        bOk = true;
                        break;
                    }
                }
                DataTable dt = GetDataTable(strTable, ds);
                // Rows are cleared before each attempt so that the fill does not merge new rows
                // with stale or partial rows from an earlier attempt.
                dt.Clear();

                try
                {
                    
                    // The flag marks that rows are arriving from the database during the fill. It
                    // is always reset in the finally block, even when Fill throws.
                    m_beziFillZDatabazy = true;
                    da.Fill(ds);
                    // Without an ID column definition, the ID column name is empty, so every row
                    // decodes with ID 0.
                    ColumnDef idCol = GetDataID(strTable);
                    string strIDStlpec = (idCol == null) ? "" : idCol.Stlpec;

                    int iColumnCount = dt.Columns.Count;
                    ArrayList stringCols = new ArrayList();
                    // Collects the string columns once, so the row loop below checks only columns
                    // that can hold encoded text.
                    for (int iCol = 0; iCol < iColumnCount; iCol++)
                        if (dt.Columns[iCol].DataType == typeof(string))
                            stringCols.Add(dt.Columns[iCol]);

                    int iStringColCount = stringCols.Count;
                    int iRowCount = dt.Rows.Count;

                    if (iStringColCount > 0)
                        for (int iRow = 0; iRow < iRowCount; iRow++)
                        {
                            DataRow row = dt.Rows[iRow];
                            // The row ID feeds StringOdkoduj, so the same stored text can decode
                            // differently per row. For example, a row whose ID column holds 42
                            // decodes its strings with 42, while a row with a non-int or DBNull ID
                            // uses 0.
                            int iID = (strIDStlpec != "" && row[strIDStlpec] is int) ? (int)row[strIDStlpec] : 0;
                            for (int iCol = 0; iCol < iStringColCount; iCol++)
                            {
                                DataColumn col = (DataColumn)stringCols[iCol];

                                object objString = row[col];

                                // DBNull cells are skipped. Only strings that StringJeZakodovany
                                // reports as encoded are replaced in place, and plain strings stay
                                // as loaded.
                                if (objString != DBNull.Value)
                                {
                                    string str = (string)objString;
                                    if (StringJeZakodovany(str))
                                    {
                                        row[col] = StringOdkoduj(str, iID);
                                    }
                                }
                            }
                        }

                    // Logs a fill that succeeded only on a retry, together with the attempt number
                    // and table name.
                    if (k > 1)
                        MainTools.Tools.EvidujCrash(null, "podaril sa pokus: " + k + " strTable=" + strTable);

                    // A successful fill into the normal DataSet is recorded with its select text,
                    // which lets later calls skip it. A fill into another DataSet instead
                    // re-enables updates for the table if they had been disabled.
                    if (object.ReferenceEquals(ds, m_Form.GetNonPrintDataSet()))
                        m_tablesFillInfo.HotovyFill(strTable, da.SelectCommand.CommandText);
                    else
                        if (m_tablesFillInfo.ZakazanyUpdate(strTable))
                            m_tablesFillInfo.PovolUpdate(strTable);

                    bOk = true;
                    break;
                }
                catch (Exception eee)
                {
                    Tools.EvidujCrash(eee,"pokus: " + k + " strTable=" + strTable);
                    dt.Clear();
                    // Shows the full exception text only after the third attempt. Earlier attempts
                    // sleep one second and try again.
                    if (k == maxPokusov)
                        evberaMessageBox.Show(eee.ToString(), "Kodex Agenda - Chybové hlásenie", MessageBoxIcon.Error);
                    else
                        System.Threading.Thread.Sleep(1000);
                }
                finally
                {
                    m_beziFillZDatabazy = false;
                }
            }
            // FixDochadzka runs after the loop even when every attempt failed, so it must cope
            // with an empty attendance table.
            if (strTable == "Dochadzka")
                FixDochadzka(ds);

            if (vyplnovatDatabazovuTabulku)
                m_Form.GetMainGrid().ResumeBinding();

           

            return bOk;
        }

        /// <summary>
        /// Reads four random bytes as an unsigned 32-bit number and returns its remainder by max, a
        /// value from 0 to max - 1. For example, max 4 and a drawn value of 10 give 2. max must be
        /// positive; 0 would divide by zero.
        /// </summary>
        private static int NahodneCislo(System.Security.Cryptography.RandomNumberGenerator rng, int max)
        {
            byte[] buf = new byte[4];
            rng.GetBytes(buf);
            return (int)(BitConverter.ToUInt32(buf, 0) % (uint)max);
        }

        /// <summary>
        /// Builds a five-character code with this pattern: one of 17 consonants, one of 4 vowels,
        /// two digits from 0 to 8 (NahodneCislo with 9 never returns 9), then one of 4 vowels. That
        /// gives 17 × 4 × 9 × 9 × 4 = 22032 possible codes. A candidate such as "ka37e" is checked
        /// against the p_KodZiaka values already in the Primacky table of the current DataSet. It
        /// is redrawn while a match exists, and it is stored upper-cased as "KA37E". Only rows
        /// loaded into that table take part in the check.
        /// </summary>
        public static void GeneratePrimackyKod(MainForm m_Form, MainDataSet.PrimackyRow r)
        {
            string[] cons = new string[] { "z", "x", "c", "b", "n", "m", "k", "j", "h", "g", "f", "d", "s", "w", "r", "t", "p" };
            string[] cons2 = new string[] { "a", "o", "y", "e" };
            string kod = "";
            System.Security.Cryptography.RandomNumberGenerator rnd = System.Security.Cryptography.RandomNumberGenerator.Create();
            do
            {
                kod = "";
                kod += cons[NahodneCislo(rnd, cons.GetLength(0))];
                kod += cons2[NahodneCislo(rnd, cons2.GetLength(0))];
                kod += NahodneCislo(rnd, 9);
                kod += NahodneCislo(rnd, 9);
                kod += cons2[NahodneCislo(rnd, cons2.GetLength(0))];
                System.Data.DataRow[] dr = m_Form.GetDataSet().Primacky.Select("p_KodZiaka = '" + kod + "'");
                if (dr.Length == 0)
                    break;
            }
            while (true);
            r["p_KodZiaka"] = kod.ToUpper();
        }

        public bool FillPredmet()
        {
            // Limits subjects to those with no expiry year or one not earlier than the current
            // year. The clause becomes part of the select text, so for the normal DataSet,
            // FillSimple sees changed text and reloads the table.
            m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAPredmet, "((p_vyprsal_v_roku is null) or (p_vyprsal_v_roku >= " + m_Form.m_CurrentYear+"))");
            return FillSimple("Predmet");
        }
        public bool FillPredmetMaturitny()
        {
            // Adds a second condition: a subject is kept when its maturity flag is null or
            // non-zero. The same expiry-year limit as in FillPredmet also applies.
            m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAPredmet, "((p_maturitny_predmet is null) or (p_maturitny_predmet<>0)) and ((p_vyprsal_v_roku is null) or (p_vyprsal_v_roku >= " + m_Form.m_CurrentYear + "))");
            return FillSimple("Predmet");
        }
        public bool FillPredmetAjVyprsane()
        {
            // An empty where clause loads every subject, including expired ones. All three Predmet
            // loaders share DAPredmet, so the most recent call decides which rows the table holds.
            m_Form.m_DataManag.SetDAWhereParams(m_Form.m_db.DAPredmet, "");
            return FillSimple("Predmet");
        }
        public bool FillUcebna()
        {
            return FillSimple("Ucebna");
        }

        /// <summary>
        /// Uses the main grid and no forced filtering.
        /// </summary>
        public void FillCombo(string strIDStlpca, string strComboName, Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
        {
            FillCombo(m_Form.GetMainGrid(), strIDStlpca, strComboName, combo, false);
        }
        /// <summary>
        /// Uses the main grid. forceFiltered adds filtering even when the combo definition does not
        /// ask for it.
        /// </summary>
        public void FillCombo(string strIDStlpca, string strComboName, Janus.Windows.GridEX.EditControls.MultiColumnCombo combo, bool forceFiltered)
        {
            FillCombo(m_Form.GetMainGrid(), strIDStlpca, strComboName, combo, forceFiltered);
        }

        /// <summary>
        /// Looks up the ComboDef by name for its source table, ID field, display field and column
        /// list. With combo null, it sets up a drop-down on the grid column strIDStlpca. Otherwise
        /// it binds and configures the given stand-alone combo.
        /// </summary>
        public void FillCombo(Janus.Windows.GridEX.GridEX grid, string strIDStlpca, string strComboName, Janus.Windows.GridEX.EditControls.MultiColumnCombo combo, bool forceFiltered) {
            ComboDef cdef = DataDef.GetComboDef(strComboName);
            string strTable = cdef.m_Table;
            string strIdInTable = cdef.m_TableID;
            string strShowInComboField = cdef.m_TableShowField;

            if (combo == null)
            {
                // The computed display-text column cannot serve as the drop-down's display member,
                // so the first listed column is used instead.
                if (strShowInComboField == DataLoadingRowTools.DisplayTextStlpec)
                    strShowInComboField = cdef.m_Col[0];

                bool bNewDD = true;
                Janus.Windows.GridEX.GridEXDropDown dropdown = FillGridCombo(grid, strComboName, strIDStlpca, strTable, strIdInTable, strShowInComboField, ref bNewDD);
                // Columns are added only to a drop-down created by this call. A drop-down found by
                // GetDropDown keeps its columns, which avoids duplicates on repeated calls. The
                // same happens when FillGridCombo returns null.
                if (bNewDD && dropdown != null)
                {
                    for (int i = 0; i < cdef.m_Col.GetLength(0); i++)
                    {
                        // Empty entries in the column list are skipped. Every added column also
                        // becomes an ascending sort key, so the order of m_Col sets the sort
                        // precedence.
                        if (cdef.m_Col[i] != "")
                        {
                            dropdown.Columns.Add(cdef.m_Col[i]);
                            dropdown.Columns[cdef.m_Col[i]].DataMember = cdef.m_Col[i];
                            dropdown.Columns[cdef.m_Col[i]].Caption = cdef.GetColumnCaption(i);
                            dropdown.Columns[cdef.m_Col[i]].Width = cdef.GetColumnWidth(i);
                            dropdown.Columns[cdef.m_Col[i]].Visible = cdef.IsColumnVisible(i);

                            Janus.Windows.GridEX.GridEXSortKey myPrecedenceKey = new Janus.Windows.GridEX.GridEXSortKey(dropdown.Columns[cdef.m_Col[i]], Janus.Windows.GridEX.SortOrder.Ascending);
                            dropdown.SortKeys.Add(myPrecedenceKey);

                            dropdown.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
                        }
                    }
                }
                
            }
            else
            {
                
             
                FillNormalCombo(strIDStlpca, strTable, strIdInTable, strShowInComboField, combo);
                // čistí combo list vždy pri novom volaní mňa inak sa táto časť kódu nespustí.
                if (combo.DropDownList != null)
                    combo.DropDownList.Columns.Clear();

                // Filtering applies when the caller forces it or when the combo definition is
                // marked as filtered.
                bool useFilter = forceFiltered || cdef.Filtered;

                for (int i = 0; i < cdef.m_Col.GetLength(0); i++)
                {
                    if (cdef.m_Col[i] != "")
                    {
                       

                        combo.DropDownList.Columns.Add(cdef.m_Col[i]);
                        combo.DropDownList.Columns[cdef.m_Col[i]].DataMember = cdef.m_Col[i];
                        combo.DropDownList.Columns[cdef.m_Col[i]].Caption = cdef.GetColumnCaption(i);
                        combo.DropDownList.Columns[cdef.m_Col[i]].Width = cdef.GetColumnWidth(i);
                        combo.DropDownList.Columns[cdef.m_Col[i]].Visible = cdef.IsColumnVisible(i);


                        Janus.Windows.GridEX.GridEXSortKey myPrecedenceKey = new Janus.Windows.GridEX.GridEXSortKey(combo.DropDownList.Columns[cdef.m_Col[i]], Janus.Windows.GridEX.SortOrder.Ascending);
                        combo.DropDownList.SortKeys.Add(myPrecedenceKey);
                        combo.DropDownList.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;

                        // Raises the list height to at least 20 visible rows but never lowers a
                        // larger setting.
                        if( combo.DropDownList.VisibleRows < 20)
                            combo.DropDownList.VisibleRows = 20;
                    }
                }

                // Handlers are removed before being added, so a repeat call for the same combo
                // keeps a single handler.
                combo.Resize -= new EventHandler(this.combo_Resize);
                combo.Resize += new EventHandler(this.combo_Resize);
                combo.DropDown -= new EventHandler(this.combo_DropDown);
                combo.DropDown += new EventHandler(this.combo_DropDown);

                
                // Adds a hidden, zero-width bound column named "combofilter". ComboReloadFilter
                // filters on this column, which must equal true for a row to stay in the list.
                if (useFilter)
                {
                    Janus.Windows.GridEX.GridEXColumn column = combo.DropDownList.Columns.Add("combofilter");
                    column.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
                    column.Caption = "Filter";
                    column.Width = 0;
                    column.Visible = false;
                }

                // The row-loading and enter handlers are attached when filtering is on or when the
                // source table defines the computed display-text column. The filter is applied
                // right away. They are removed first so that repeated calls leave one handler of
                // each.
                if (useFilter || DataDef.GetColumnDef(strTable, DataLoadingRowTools.DisplayTextStlpec) != null)
                {
                    combo.DropDownList.LoadingRow -= new Janus.Windows.GridEX.RowLoadEventHandler(this.m_Form.m_DataLoadingRowTools.MultiColumnCombo_LoadingRow);
                    combo.DropDownList.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.m_Form.m_DataLoadingRowTools.MultiColumnCombo_LoadingRow);
                    combo.Enter -= new EventHandler(this.m_Form.m_DataLoadingRowTools.MultiColumnCombo_Enter);
                    combo.Enter += new EventHandler(this.m_Form.m_DataLoadingRowTools.MultiColumnCombo_Enter);
                    ComboReloadFilter(combo);
                    
                }
            }
        }




        /// <summary>
        /// Widens the list columns each time the list opens, so it matches the combo's current
        /// width.
        /// </summary>
        private void combo_DropDown(object sender, EventArgs e)
        {
            if (sender != null && sender is Janus.Windows.GridEX.EditControls.MultiColumnCombo)
            {
                Janus.Windows.GridEX.EditControls.MultiColumnCombo c = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
                MultiColumnComboUpracSirky(c);
            }
        }

        /// <summary>
        /// Re-fits the columns on resize only while the list is open. A closed list is fitted the
        /// next time it opens.
        /// </summary>
        private void combo_Resize(object sender, EventArgs e)
        {
            if (sender != null && sender is Janus.Windows.GridEX.EditControls.MultiColumnCombo)
            {
                Janus.Windows.GridEX.EditControls.MultiColumnCombo c = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
                if( c.DroppedDown )
                    MultiColumnComboUpracSirky(c);
            }
        }

        /// <summary>
        /// Adds the combo's spare width to the first visible column. For example, with a combo 300
        /// wide and visible columns of 100 and 80, the total is 180 and the first column grows to
        /// 220. When the visible columns already fill the combo width or more, nothing changes.
        /// Columns are never made narrower.
        /// </summary>
        public static void MultiColumnComboUpracSirky(Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
        {
            // predĺži prvý viditelný stĺpec aby DropdownList mal šírku combobox-u
            if (combo.DropDownList != null)
            {
                int w = 0;
                Janus.Windows.GridEX.GridEXColumn firstCol = null;
                foreach (Janus.Windows.GridEX.GridEXColumn col in combo.DropDownList.Columns)
                {
                    if (col.Visible)
                    {
                        w += col.Width;
                        if (firstCol == null)
                            firstCol = col;
                    }
                }

                //zvysil som sirku iba v pripade ze v comboboxu bude miesto
                if (firstCol != null && w < combo.Width)
                    firstCol.Width += combo.Width - w;

            }
        }

        /// <summary>
        /// Clears any filter and refetches the rows. It then keeps only rows whose combofilter cell
        /// equals true. The values of that column are set outside this method.
        /// </summary>
        public void ComboReloadFilter(Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
        {
            combo.DropDownList.RemoveFilters();
            combo.DropDownList.Refetch();
            // A combo that only shows the display-text column has no filter column to filter by.
            if (!combo.DropDownList.RootTable.Columns.Contains("combofilter"))
                return;
            Janus.Windows.GridEX.GridEXFilterCondition condition = new Janus.Windows.GridEX.GridEXFilterCondition(combo.DropDownList.RootTable.Columns["combofilter"], Janus.Windows.GridEX.ConditionOperator.Equal, true);
            combo.DropDownList.ApplyFilter(condition);
        }

        /// <summary>
        /// Turns the grid column strIDStlpca into a multi-column drop-down list bound to
        /// strMainTable in the current DataSet. The drop-down stores strTableRowID as the value and
        /// shows strDisplayText. bIsNew reports whether the drop-down was created by this call.
        /// Returns null when the column cannot be found or the lookup throws.
        /// </summary>
        public Janus.Windows.GridEX.GridEXDropDown FillGridCombo(Janus.Windows.GridEX.GridEX grid,
                                 string cbName, 
                                 string strIDStlpca, 
                                 string strMainTable, string strTableRowID, string strDisplayText, ref bool bIsNew)
        {
            Janus.Windows.GridEX.GridEXColumn t;
            try
            {   // kvoli pouziti pri reporteri, kedy sa GridEX ukladaju do DE
                t = grid.RootTable.Columns[strIDStlpca];
            }
            catch (Exception e)
            {
                MainTools.Tools.EvidujCrash(e);

                return null;
            }
            if (t == null)
                return null;
            t.EditType = Janus.Windows.GridEX.EditType.MultiColumnDropDownList;
            t.DropDown = GetDropDown(grid, cbName, strMainTable, ref bIsNew);
            t.DropDown.BackColor = System.Drawing.SystemColors.Window;
            t.DropDown.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            t.DropDown.DataMember = strMainTable;
            t.DropDown.DataSource = m_Form.GetDataSet();
            t.DropDown.DisplayMember = strDisplayText;
            t.DropDown.ForeColor = System.Drawing.SystemColors.WindowText;
            t.DropDown.ValueMember = strTableRowID;
            // Compares and groups by the shown text, not the stored ID, so sorting the column
            // follows what the user sees.
            t.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.DisplayText;
            t.DefaultGroupInterval = Janus.Windows.GridEX.GroupInterval.Text;
            return t.DropDown;
        }

        /// <summary>
        /// Binds the stand-alone combo to strMainTable in the current DataSet, storing
        /// strTableRowID as the value and showing strDisplayText. The DropDownList style limits
        /// input to values from the list. strIDStlpca is not read here.
        /// </summary>
        public void FillNormalCombo(string strIDStlpca,
                                    string strMainTable,
                                    string strTableRowID,
                                    string strDisplayText,
                                    Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
        {
           
            
                combo.BackColor = System.Drawing.SystemColors.Window;
                combo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
                combo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
                combo.DataMember = strMainTable;
                combo.DataSource = m_Form.GetDataSet();
                combo.DisplayMember = strDisplayText;
                combo.ForeColor = System.Drawing.SystemColors.WindowText;
                combo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
                combo.ValueMember = strTableRowID;
            
        }

        /// <summary>
        /// Sends each named table to its own loader, several of which belong to m_DataProp with
        /// fixed arguments. Any other name falls back to FillSimple.
        /// </summary>
        public bool Fill(string strTable)
        {
            switch (strTable)
            {
                case "AbsolventskaSkuska":
                    return FillAbsolventskaSkuska();
                case "Student":
                    return FillStudents();
                case "Trieda":
                    return FillTrieda();
                case "Vysvedcenie":
                    return FillVysvedcenie();
                case "Znamky":
                    return FillZnamky();
                case "Predmet":
                    return FillPredmet();
                case "Primacky":
                    return FillPrimacky();
                case "PrintLog":
                    return FillPrintLog();
                case "PrimacieSkusky":
                    return FillPrimacieSkusky();
                case "Kruzok":
                    return FillKruzky();
                case "Skupina":
                    return FillSkupina();
                case "SkupinaStudent":
                    return FillSkupinaStudent();
                case "StudentPredmet":
                    return FillStudentPredmet();
                case "StudentProperty":
                    return FillStudentPropertyAllYears();
                case "KruzkyStudenti":
                    return FillKruzkyStudenti();
                case "Maturita":
                    return FillMaturita();
                case "MaturitaOpravna":
                    return FillMaturitaOpravna();
                case "MaturitnaSkupina":
                    return FillMaturitnaSkupina();
                case "KomisionalnaSkuska":
                    return FillKomisionalnaSkuska();
                case "Uraz":
                    return FillUraz();
                case "Platba":
                    return FillPlatba();
                case "TematickyCelok":
                    return FillTematickyCelok();
                case "Vcelicka":
                    return FillVcelicka();
                case "StavSkladuUcebnic":
                    return m_Form.m_DataProp.FillStavSkladuUcebnic(false);
                case "PrehladPoctuZiakov":
                    return m_Form.m_DataProp.FillPrehladPoctuZiakov(false);
                case "MaturitnyRozvrh":
                    return m_Form.m_DataProp.FillMaturitnyRozvrh(false, 3, false);
                case "RajonSkola":
                    return m_Form.m_DataProp.FillRajonSkola(false);
                case "TriedoSkupina":
                    return m_Form.m_DataProp.FillTriedoSkupina();
                case "Vysetrenie":
                    return FillVysetrenie();
                case "ZakonnyZastupca":
                    return FillZakonnyZastupca();
                case "ZaverecnaSkuska":
                    return FillZaverecnaSkuska();
                case "ZriadKruzok":
                    return FillZriadKruzok();
                case "ZriadObec":
                    return FillZriadObec();
                case "ZriadOdbor":
                    return FillZriadOdbor();
                case "ZriadRocnikStatistika":
                    return FillZriadRocnikStatistika();
                case "ZriadSkola":
                    return FillZriadSkola();
                case "ZriadStudent":
                    return FillZriadStudent();
                case "ZriadUcebna":
                    return FillZriadUcebna();
                case "ZriadUcebnyPlan":
                    return FillZriadUcebnyPlan();
                case "ZriadUcitel":
                    return FillZriadUcitel();
                default:
                    // Resets the adapter's where parameters before the plain fill, so conditions
                    // left by an earlier specific loader do not narrow the result.
                    SetDAWhereParams(GetDA(strTable), "", null, "", null);
                    return FillSimple(strTable);
            }
        }

        // vrati existujici DropDown nebo vrati novej, uz pridany do v-Grid
        public Janus.Windows.GridEX.GridEXDropDown GetDropDown(Janus.Windows.GridEX.GridEX grid, 
            string cbName,
            string strTable,
            ref bool bIsNew)
        {
            // Searches the grid's drop-downs by key and reuses a match, setting bIsNew to false.
            // Otherwise it adds a drop-down under cbName, sets bIsNew to true and returns the
            // added one, so the caller knows to configure its columns.
            for (int i = 0; i < grid.DropDowns.Count; i++)
            {
                if (grid.DropDowns[i].Key == cbName)
                {
                    bIsNew = false;
                    return grid.DropDowns[i];
                }
            }
            grid.DropDowns.Add(cbName);
            bIsNew = true;
            return grid.DropDowns[cbName];
        }

        /// <summary>
        /// Checks a grid cell value against the format rules of the table currently shown, using
        /// the column key as the field name and passing the value as an object.
        /// </summary>
        public bool CheckColumnFormat(object Value, Janus.Windows.GridEX.GridEXColumn column)
        {
            return CheckFormat(m_Form.m_CurrentViewTable, column.Key, Value, null);
        }
        /// <summary>
        /// Checks a text box entry against the format rules of strTable. Unlike the grid variant,
        /// the value is passed as a string.
        /// </summary>
        public bool CheckTextBoxFormat(string strTable, string strName, string strValue)
        {
            return CheckFormat(strTable, strName, null, strValue);
        }

        #endregion Dátové'metódy'' 
    }
}

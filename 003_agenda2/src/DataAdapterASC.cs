/*
 * Adjusts the OleDb data adapters held by the main form's database object when this class is
 * constructed. It forces many date parameters to DBTimeStamp, and it widens the Vysvedcenie
 * adapter's SELECT, INSERT and UPDATE commands with 34 subject ID columns and 68 grade columns,
 * adding column mappings and parameters to match. The constructor does all adapter work and
 * records the subject and grade column names in fields. FixDataSet later reads those names to add
 * matching nullable columns to a dataset's Vysvedcenie table, so it only works after construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace agenda2
{
    /// <summary>
    /// Class containing data access support functions for asc.
    /// </summary>
    public class DataAdapterASC
    {
        private MainForm m_Form;
        /// <summary>
        /// The 68 grade column names built by FixVysvedcenieAdapter; FixVysvedcenieTable reads them
        /// to add string columns.
        /// </summary>
        private ArrayList vysvedcenieZnamky;
        /// <summary>
        /// The 34 subject ID column names built by FixVysvedcenieAdapter; FixVysvedcenieTable reads
        /// them to add int columns.
        /// </summary>
        private ArrayList vysvedceniePredmety;

        /// <summary>
        /// Constructs dataasdapter with given main form.
        /// </summary>
        /// <param name="aForm">Main form whose database to fix.</param>
        public DataAdapterASC(MainForm aForm)
        {
            // Must be stored first, since every fix method reaches the adapters through
            // m_Form.m_db.
            this.m_Form = aForm;
            FixOleDbColumnsDateTime();
            FixVysvedcenieAdapter();
            FixMaturitaAdapter();
        }

        /// <summary>
        /// Adds 102 columns to the Vysvedcenie adapter's mappings, its command texts and its
        /// parameters, all in one shared order. OleDb binds ? placeholders by position, so the text
        /// order and the parameter order must stay in step.
        /// </summary>
        private void FixVysvedcenieAdapter()
        {
            ArrayList znamky = new ArrayList();
            // Base grade names: 24 + 6 + 4 = 34.
            for (int i = 1; i <= 24; i++)
                znamky.Add("p_Znamka" + i);
            for (int i = 1; i <= 6; i++)
                znamky.Add("p_PVZnamka" + i);
            for (int i = 1; i <= 4; i++)
                znamky.Add("p_VZnamka" + i);

            // Each base name becomes two columns, for example p_Znamka1 gives p_Znamka1_1 and
            // p_Znamka1_2, which yields 68 grade names.
            ArrayList znamkyPlusTrojzanok = new ArrayList();
            foreach (string s in znamky) {
                znamkyPlusTrojzanok.Add(s + "_1");
                znamkyPlusTrojzanok.Add(s + "_2");
            }
            znamky = znamkyPlusTrojzanok;

            // Subject ID names in the same three groups, 24 + 6 + 4 = 34.
            ArrayList predmety = new ArrayList();
            for (int i = 1; i <= 24; i++)
                predmety.Add("PredmetID" + i);
            for (int i = 1; i <= 6; i++)
                predmety.Add("PVolitID" + i);
            for (int i = 1; i <= 4; i++)
                predmety.Add("VolitID" + i);

            // All 102 names, subject IDs first and grades after; every command below appends
            // columns in this order.
            ArrayList stlpce = new ArrayList(predmety);
            stlpce.AddRange(znamky);

            foreach (string stlpec in stlpce) {
                // Identity mapping, so Fill copies each source column into a dataset column of the
                // same name; only the first table mapping is extended.
                m_Form.m_db.DAVysvedcenie.TableMappings[0].ColumnMappings.Add(new System.Data.Common.DataColumnMapping(stlpec, stlpec));
            }

            string command = m_Form.m_db.DAVysvedcenie.SelectCommand.CommandText;
            StringBuilder stlpceCommand = new StringBuilder();
            foreach (string stlpec in stlpce) {
                stlpceCommand.Append(", ");
                stlpceCommand.Append(stlpec);
            }

            // Replace changes every occurrence, so the text must contain " FROM " exactly once;
            // "SELECT a FROM t" becomes "SELECT a, PredmetID1, ... FROM t".
            command = command.Replace(" FROM ", stlpceCommand.ToString() + " FROM ");
            m_Form.m_db.DAVysvedcenie.SelectCommand.CommandText = command;

            command = m_Form.m_db.DAVysvedcenie.InsertCommand.CommandText;
            stlpceCommand = new StringBuilder();
            StringBuilder stlpceQuotas = new StringBuilder();
            foreach (string stlpec in stlpce) {
                stlpceCommand.Append(", ");
                stlpceCommand.Append(stlpec);
                stlpceQuotas.Append(", ?");
            }

            // Appends 102 ", ?" placeholders before the closing "?)" of the VALUES list, while the
            // next line appends the column names before ") VALUES". Both patterns must occur once
            // for the counts to agree.
            command = command.Replace("?)", "?" + stlpceQuotas.ToString() + ")");
            command = command.Replace(") VALUES", stlpceCommand.ToString() + ") VALUES");
            m_Form.m_db.DAVysvedcenie.InsertCommand.CommandText = command;

            // New INSERT parameters go after the existing ones, IDs before grades, matching where
            // the columns were appended. IDs are Integer with size 0; grades are VarWChar with
            // size 1, bound to the source column of the same name.
            foreach (string predmet in predmety) {
                m_Form.m_db.DAVysvedcenie.InsertCommand.Parameters.Add(new OleDbParameter(predmet, OleDbType.Integer, 0, predmet));
            }
            foreach (string znamka in znamky) {
                m_Form.m_db.DAVysvedcenie.InsertCommand.Parameters.Add(new OleDbParameter(znamka, OleDbType.VarWChar, 1, znamka));
            }

            // Each column becomes a "name = ?" pair inserted just before " WHERE ", so the new SET
            // values follow the old ones and precede the WHERE conditions.
            command = m_Form.m_db.DAVysvedcenie.UpdateCommand.CommandText;
            stlpceCommand = new StringBuilder();
            foreach (string stlpec in stlpce) {
                stlpceCommand.Append(", ");
                stlpceCommand.Append(stlpec);
                stlpceCommand.Append(" = ?");
            }
            command = command.Replace(" WHERE ", stlpceCommand.ToString() + " WHERE ");
            m_Form.m_db.DAVysvedcenie.UpdateCommand.CommandText = command;

            // Rebuilt order: old SET parameters, then the 102 new ones, then the original WHERE
            // parameters, mirroring the edited UPDATE text.
            ArrayList vysvedcenieParams = new ArrayList();

            // If no parameter name starts with "Original_", the loop runs past the collection and
            // the indexer throws.
            int paramsOldCount = 0; // Number of leading parameters that are not original values
            while (!m_Form.m_db.DAVysvedcenie.UpdateCommand.Parameters[paramsOldCount].ParameterName.StartsWith("Original_")) paramsOldCount++;
            for (int i = 0; i < paramsOldCount; i++) {
                vysvedcenieParams.Add(m_Form.m_db.DAVysvedcenie.UpdateCommand.Parameters[i]);
            }
            foreach (string pred in predmety) {
                vysvedcenieParams.Add(new OleDbParameter(pred, OleDbType.Integer, 0, pred));
            }
            foreach (string znamka in znamky) {
                vysvedcenieParams.Add(new OleDbParameter(znamka, OleDbType.VarWChar, 1, znamka));
            }
            for (int i = paramsOldCount; i < m_Form.m_db.DAVysvedcenie.UpdateCommand.Parameters.Count; i++) {
                vysvedcenieParams.Add(m_Form.m_db.DAVysvedcenie.UpdateCommand.Parameters[i]);
            }
            // The same parameter objects are re-added, and an OleDbParameter cannot sit twice in
            // one collection, so the collection is cleared first.
            m_Form.m_db.DAVysvedcenie.UpdateCommand.Parameters.Clear();
            foreach (OleDbParameter param in vysvedcenieParams) {
                m_Form.m_db.DAVysvedcenie.UpdateCommand.Parameters.Add(param);
            }
            

            // Kept so FixVysvedcenieTable can later add dataset columns with exactly these names.
            vysvedceniePredmety = predmety;
            vysvedcenieZnamky = znamky;
        }
        /// <summary>
        /// Adds 34 nullable int columns and then 68 nullable string columns, matching the adapter
        /// mappings. Adding a name the table already has throws, so this runs once per table.
        /// </summary>
        private void FixVysvedcenieTable(DataTable table)
        {
            foreach (string predmet in vysvedceniePredmety) {
                DataColumn stlpec = new DataColumn(predmet, typeof(int), null, MappingType.Element);
                stlpec.AllowDBNull = true;
                table.Columns.Add(stlpec);
            }

            foreach (string znamka in vysvedcenieZnamky) {
                DataColumn stlpec = new DataColumn(znamka, typeof(string), null, MappingType.Element);
                stlpec.AllowDBNull = true;
                table.Columns.Add(stlpec);
            }
        }
        private void FixMaturitaAdapter()
        {
        }
        private void FixMaturitaTable(DataTable table)
        {
        }

        /// <summary>
        /// Retypes one date column's parameters as DateTime/DBTimeStamp: the current-value
        /// parameter in UPDATE and INSERT, and "Original_" + column in UPDATE and DELETE. When use1
        /// is true, a second original parameter with suffix "1" is retyped too. OleDbType is set
        /// after DbType so DBTimeStamp is the final type. Any looked-up name that is missing makes
        /// the indexer throw.
        /// </summary>
        protected void FixOleDbColumnsDateTime(OleDbDataAdapter adapter, string column, bool use1)
        {
            adapter.UpdateCommand.Parameters[column].DbType = DbType.DateTime;
            adapter.UpdateCommand.Parameters[column].OleDbType = OleDbType.DBTimeStamp;

            adapter.UpdateCommand.Parameters["Original_" + column].DbType = DbType.DateTime;
            adapter.UpdateCommand.Parameters["Original_" + column].OleDbType = OleDbType.DBTimeStamp;
            if (use1) {
                adapter.UpdateCommand.Parameters["Original_" + column + "1"].DbType = DbType.DateTime;
                adapter.UpdateCommand.Parameters["Original_" + column + "1"].OleDbType = OleDbType.DBTimeStamp;
            }

            adapter.InsertCommand.Parameters[column].DbType = DbType.DateTime;
            adapter.InsertCommand.Parameters[column].OleDbType = OleDbType.DBTimeStamp;

            adapter.DeleteCommand.Parameters["Original_" + column].DbType = DbType.DateTime;
            adapter.DeleteCommand.Parameters["Original_" + column].OleDbType = OleDbType.DBTimeStamp;
            if (use1) {
                adapter.DeleteCommand.Parameters["Original_" + column + "1"].DbType = DbType.DateTime;
                adapter.DeleteCommand.Parameters["Original_" + column + "1"].OleDbType = OleDbType.DBTimeStamp;
            }

        }
        /// <summary>
        /// Applies the date retyping adapter by adapter. Every listed parameter name must exist on
        /// its adapter, and DAKniznica is handled in two places for two different columns.
        /// </summary>
        public void FixOleDbColumnsDateTime()
        {
            // DAUdalosti
            FixOleDbColumnsDateTime(m_Form.m_db.DAUdalosti, "StartDate", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAUdalosti, "EndDate", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAUdalosti, "ReminderDate", false);

            // DAPremenne
            FixOleDbColumnsDateTime(m_Form.m_db.DAPremenne, "p_pouzite_datum", false);

            // DALoginLog
            FixOleDbColumnsDateTime(m_Form.m_db.DALoginLog, "p_login", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DALoginLog, "p_logout", false);

            // DAZnamka
            FixOleDbColumnsDateTime(m_Form.m_db.DAZnamka, "p_zmena", false);

            // DASkladUcebnic
            FixOleDbColumnsDateTime(m_Form.m_db.DASkladUcebnic, "p_datum_zadania", true);

            // DAZaverecnaSprava
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSprava, "p_zmena", true);

            // DAVyber
            FixOleDbColumnsDateTime(m_Form.m_db.DAVyber, "p_vznik", false);

            // DAZvonenie
            FixOleDbColumnsDateTime(m_Form.m_db.DAZvonenie, "p_cas", true);

            // DAZriadSkola
            FixOleDbColumnsDateTime(m_Form.m_db.DAZriadSkola, "p_synchronizacia", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAZriadSkola, "p_cas_upload", false);

            // DAVcelicka
            FixOleDbColumnsDateTime(m_Form.m_db.DAVcelicka, "p_datum", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAVcelicka, "p_datum_email", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAVcelicka, "p_datum_view", false);

            // DAKniznica
            FixOleDbColumnsDateTime(m_Form.m_db.DAKniznica, "p_pozicanedatum", false);

            // DASMS
            FixOleDbColumnsDateTime(m_Form.m_db.DASMS, "p_datum", false);

            // DAZaverecnaSkuska
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSkuska, "p_pisomna_zaciatok", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSkuska, "p_pisomna_koniec", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSkuska, "p_prakticka_zaciatok", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSkuska, "p_prakticka_koniec", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSkuska, "p_ustna_zaciatok", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAZaverecnaSkuska, "p_ustna_koniec", false);

            // DAUraz
            FixOleDbColumnsDateTime(m_Form.m_db.DAUraz, "p_datum", false);

            // DAPlanVzdelavaci
            FixOleDbColumnsDateTime(m_Form.m_db.DAPlanVzdelavaci, "p_zmena", false);

            // DATrieda
            FixOleDbColumnsDateTime(m_Form.m_db.DATrieda, "p_predmety_ulozenie", true);

            // DAMaturitaOpravna
            FixOleDbColumnsDateTime(m_Form.m_db.DAMaturitaOpravna, "p_cas", false);

            // DAKniznica
            FixOleDbColumnsDateTime(m_Form.m_db.DAKniznica, "p_zmena", false);

            // DAKnihaPozicka
            FixOleDbColumnsDateTime(m_Form.m_db.DAKnihaPozicka, "p_cas_pozicka", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAKnihaPozicka, "p_cas_vratit_do", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAKnihaPozicka, "p_cas_vratenie", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAKnihaPozicka, "p_cas_rezervacia", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAKnihaPozicka, "p_cas_rezervacia_od", false);
            FixOleDbColumnsDateTime(m_Form.m_db.DAKnihaPozicka, "p_cas_rezervacia_koniec", false);

            // DADochadzka
            FixOleDbColumnsDateTime(m_Form.m_db.DADochadzka, "p_zmena", false);

            // DATematickyCelok
            FixOleDbColumnsDateTime(m_Form.m_db.DATematickyCelok, "p_zmena", false);
        }

        /// <summary>
        /// Prints the command text and each parameter's name with both type settings, which shows
        /// whether placeholder and parameter orders line up.
        /// </summary>
        public static void DebugOutputCommand(OleDbCommand cmd)
        {
            Console.WriteLine(cmd.CommandText);
            foreach (OleDbParameter param in cmd.Parameters) {
                Console.WriteLine("    " + param.ParameterName + " OleDbType: " + param.OleDbType + " DbType: " + param.DbType);
            }
        }

        /// <summary>
        /// Extends a dataset to match the adapters widened in the constructor; the Maturita step
        /// currently adds nothing.
        /// </summary>
        public void FixDataSet(MainDataSet dataSet)
        {
            FixVysvedcenieTable(dataSet.Vysvedcenie);
            FixMaturitaTable(dataSet.Maturita);
        }
    }
}

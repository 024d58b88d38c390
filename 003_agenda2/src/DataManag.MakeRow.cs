/*
 * Checks and prepares rows of the typed MainDataSet held by m_Form. The Maturita check clears
 * subject and committee references that point to missing Predmet or Komisia rows, counts them, and
 * can save the changed tables through Update. The find-or-create helpers return an existing
 * per-student or per-teacher row, or add one that holds only its key values. Small readers find
 * how many criterion and Termin columns a PrimacieSkusky row uses, and recompute the weighted
 * total of one PrimackyRow. TablesFillInfo records, per table name, when a table was last filled
 * and with which filter, so a refill can be skipped for 120 seconds or forced by blocking the
 * table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Janus.Windows.CalendarCombo;
using NativeExcel;

using MainTools;

namespace agenda2 
{
    public partial class DataManag
    { 
        /// <summary>
        /// Metoda skontroluje platnost kluca pre DataSet MainDataSet, Table Maturita
        /// </summary>
        /// <param name="bReport">ak true, vypise hlasky do console</param>
        /// <param name="update">ak true, vykona dodatocne UPDATE dat v tabulke v DB</param>
        /// <param name="kontrolujPredmety">ak true, kontroluje platnost kluca k tabulke Predmet</param>
        /// <param name="kontrolujKomisie">ak true, kontroluje platnost kluca k tabulke Komisia</param>
        /// <param name="kontrolujSkupiny">nepouziva sa</param>
        /// <returns>vracia pocet chybnych udajov (ak 0, zaznam je poriadku)</returns>
        public int CheckMaturita(bool bReport, bool update, 
            bool kontrolujPredmety, bool kontrolujKomisie, bool kontrolujSkupiny)
        {
            // Counts invalid references, not invalid rows: a student with two missing subjects and
            // one missing committee adds 3.
            int nPocet = 0;

            foreach(MainDataSet.MaturitaRow r in m_Form.GetDataSet().Maturita)
            {
                // Deleted rows are skipped because reading their current values throws.
                if(r.RowState == DataRowState.Deleted)
                    continue;

                //Je to student?
                MainDataSet.StudentRow stu = FindStudentFromIDs((int)r["StudentID"], m_Form.m_CurrentYear);
                // Rows whose StudentID has no student in m_CurrentYear are left unchanged and are
                // not counted.
                if(stu == null)
                    continue;

                //maturita niesu superrowy
                MaturitaFullRow rd = new MaturitaFullRow(m_Form, r);

                //overenie spravnosti predmetov
                if(kontrolujPredmety)
                {
                    // Ten slots are checked: i from 1 to 7 gives the suffixes "1" to "7", and i
                    // from 8 to 10 gives "d1" to "d3"; for example, i = 9 gives p_maturita_pd2.
                    for(int i = 1;i <= 10;i++)
                    {
                        string strNum = (i <= 7)?((i).ToString()):("d" + (i-7).ToString());
                        
                        // An empty slot is accepted; only a set value with no matching Predmet row
                        // counts. The value is cast to int, so any other stored type throws here.
                        if(rd.GetProp("p_maturita_p" + strNum) != DBNull.Value &&
                            m_Form.GetDataSet().Predmet.FindByPredmetID((int)rd.GetProp("p_maturita_p"+strNum)) == null)
                        {
                            nPocet ++;

                            if(bReport)
                                m_Form.m_UserConsole.Add("Neexistujúci predmet: " + rd.GetProp("p_maturita_p" + strNum).ToString());

                            // The reference is cleared, so a second run finds nothing wrong in
                            // this slot.
                            rd.SetProp( "p_maturita_p"+strNum, DBNull.Value);
                        }
                                
                    }

                }

                if(kontrolujKomisie)
                {
                    for(int i = 1;i <= 10;i++)
                    {
                        // The same suffix scheme gives p_komisia_1 to p_komisia_d3.
                        string strNum = (i <= 7)?(i.ToString()):("d" + (i-7).ToString());
                        
                        if(rd.GetProp("p_komisia_" + strNum) != DBNull.Value)
                        {
                            MainDataSet.KomisiaRow cRow = m_Form.GetDataSet().Komisia.FindByKomisiaID((int)rd.GetProp("p_komisia_" + strNum));
                            if(cRow == null)
                            {	
                                rd.SetProp("p_komisia_" + strNum, DBNull.Value);
                                nPocet ++;

                                if(bReport)
                                    m_Form.m_UserConsole.Add("Študent " + stu.p_meno + " " + stu.p_priezvisko + " mal neplatnú maturitnú komisiu.");
                            }
                        }
                    }
                }
            }

            // Saving happens once, after every row is checked, and only when something was
            // cleared; Maturita is written before StudentProperty. When update is false, the
            // cleared values stay only in memory.
            if(update && nPocet > 0)
            {
                this.Update("Maturita");
                this.Update("StudentProperty");
            }

            return nPocet;
        }

        /// <summary>
        /// Zapamata si posledny pouzity typ poskytovatela
        /// </summary>
        /// <param name="typ">posl. typ poskytovatela</param>
        public void SetLastPoskytovatelTyp(string typ)
        {
            // Stored under the key TypPoskytovatela, the same key that GetLastPoskytovatelTyp
            // reads.
            SetDBSetting("TypPoskytovatela", typ);
        }

        public string GetLastPoskytovatelTyp()
        {
            return GetDBSetting("TypPoskytovatela");
        }

        /// <summary>
        /// Vrati pocet zaznamov z DataSet.Cinnost_ucitel pre danu cinnost
        /// </summary>
        /// <param name="CinnostID">Cinnost.CinnostID</param>
        /// <returns></returns>
        public int GetCinnostPocetUcitelov(int CinnostID)
        {
            // CinnostID is an int, so plain concatenation builds a valid filter such as "CinnostID
            // = 12". Select without a row-state argument leaves out deleted rows.
            DataRow[] rws = m_Form.GetDataSet().Cinnost_ucitel.Select("CinnostID = " + CinnostID);

            return rws.GetLength(0);
        }

        /// <summary>
        /// Vrati pripraveny StudentExtraRow pre neprintovacie statistiky a overuje ho voci PrintDataSetu
        /// </summary>
        /// <param name="StudentID">StudentID</param>
        /// <param name="Kopia">Kopia</param>
        /// <returns></returns>
        public MainDataSet.StudentExtraRow PripravStudentExtraRow(int StudentID, int Kopia)
        {
            // The lookup key is StudentID, the current year from m_Form, and Kopia.
            MainDataSet.StudentExtraRow rw = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);
            
            if(rw != null)
                return rw;

            // When no row exists, MakeStudentExtraRow builds one and adds it to the data set from
            // GetNonPrintDataSet rather than to GetDataSet.
            return MakeStudentExtraRow(StudentID, Kopia);
        }

        /// <summary>
        /// Vrati pripraveny StudentGlobalRow pre neprintovacie statistiky a overuje ho voci PrintDataSetu
        /// </summary>
        /// <param name="StudentID">StudentID</param>
        /// <param name="Kopia">Kopia</param>
        /// <returns></returns>
        public MainDataSet.StudentGlobalRow PripravStudentGlobalRow(int StudentID, int Kopia)
        {
            MainDataSet.StudentGlobalRow rw = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(StudentID, Kopia);

            if(rw != null)
                return rw;

            return MakeStudentGlobalRow(StudentID, Kopia);
        }

        /// <summary>
        /// Vytvori StudentExtraRow pre neprintovacie statistiky
        /// </summary>
        /// <param name="StudentID">StudentID</param>
        /// <param name="Kopia">Kopia</param>
        /// <returns></returns>
        public MainDataSet.StudentExtraRow MakeStudentExtraRow(int StudentID, int Kopia)
        {
            return MakeStudentExtraRow(m_Form.GetNonPrintDataSet(), StudentID, m_Form.m_CurrentYear, Kopia);
        }

        public MainDataSet.StudentExtraRow MakeStudentExtraRow(MainDataSet dataSet, int StudentID, int YearID, int Kopia)
        {
            // Only the key columns are filled; every other column keeps its default until the
            // caller sets it.
            MainDataSet.StudentExtraRow rw = dataSet.StudentExtra.NewStudentExtraRow();

            rw.StudentID = StudentID;
            rw.YearID = YearID;
            rw.Kopia = Kopia;

            dataSet.StudentExtra.AddStudentExtraRow(rw);

            return rw;
        }

        public MainDataSet.StudentRISRow MakeStudentRISRow(int StudentID, int Kopia)
        {
            return MakeStudentRISRow(m_Form.GetNonPrintDataSet(), StudentID, m_Form.m_CurrentYear, Kopia);
        }

        public MainDataSet.StudentRISRow MakeStudentRISRow(MainDataSet dataSet, int StudentID, int YearID, int Kopia) {
            // Follows the same pattern as MakeStudentExtraRow, but for the StudentRIS table of the
            // given data set.
            MainDataSet.StudentRISRow rw = dataSet.StudentRIS.NewStudentRISRow();

            rw.StudentID = StudentID;
            rw.YearID = YearID;
            rw.Kopia = Kopia;

            dataSet.StudentRIS.AddStudentRISRow(rw);

            return rw;
        }

        /// <summary>
        /// Vytvori StudentGlobalRow pre neprintovacie statistiky
        /// </summary>
        /// <param name="StudentID">StudentID</param>
        /// <param name="Kopia">Kopia</param>
        /// <returns></returns>
        public MainDataSet.StudentGlobalRow MakeStudentGlobalRow(int StudentID, int Kopia)
        {
            // No year is set here; StudentGlobal rows are found by StudentID and Kopia alone,
            // matching FindByStudentIDKopia.
            MainDataSet.StudentGlobalRow rw = m_Form.GetNonPrintDataSet().StudentGlobal.NewStudentGlobalRow();

            rw.StudentID = StudentID;
            rw.Kopia = Kopia;

            m_Form.GetNonPrintDataSet().StudentGlobal.AddStudentGlobalRow(rw);

            return rw;
        }

        /// <summary>
        /// Vytvori AbsolventskaSkuskaRow pre neprintovacie statistiky
        /// </summary>
        /// <param name="StudentID">AbsolventskaSkuska.StudentID</param>
        /// <returns></returns>
        public MainDataSet.AbsolventskaSkuskaRow MakeAbsolventskaSkuskaRow(int StudentID)
        {
            // No Kopia is set, and the year always comes from m_CurrentYear.
            MainDataSet.AbsolventskaSkuskaRow rw = m_Form.GetNonPrintDataSet().AbsolventskaSkuska.NewAbsolventskaSkuskaRow();

            rw.StudentID = StudentID;
            rw.YearID = m_Form.m_CurrentYear;

            m_Form.GetNonPrintDataSet().AbsolventskaSkuska.AddAbsolventskaSkuskaRow(rw);

            return rw;
        }

        /// <summary>
        /// Vytvori ZaverecnaSkuskaRow pre neprintovacie statistiky
        /// </summary>
        /// <param name="StudentID">ZaverecnaSkuska.StudentID</param>
        /// <returns></returns>
        public MainDataSet.ZaverecnaSkuskaRow MakeZaverecnaSkuskaRow(int StudentID)
        {
            MainDataSet.ZaverecnaSkuskaRow rw = m_Form.GetNonPrintDataSet().ZaverecnaSkuska.NewZaverecnaSkuskaRow();

            rw.StudentID = StudentID;
            rw.YearID = m_Form.m_CurrentYear;

            m_Form.GetNonPrintDataSet().ZaverecnaSkuska.AddZaverecnaSkuskaRow(rw);

            return rw;
        }

        /// <summary>
        /// Vrati pripraveny UcitelRISRow pre tabulku UcitelRIS
        /// </summary>
        /// <param name="UcitelID">UcitelID</param>
        /// <returns></returns>
        public MainDataSet.UcitelRISRow PripravRiadokUcitelRIS(int UcitelID)
        {
            // If a row exists, it is returned unchanged. Otherwise a row holding only UcitelID is
            // added to the main data set and stays in the Added state until its changes are saved
            // or accepted.
            MainDataSet.UcitelRISRow rw = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(UcitelID);

            if(rw == null)
            {
                rw = m_Form.GetDataSet().UcitelRIS.NewUcitelRISRow();

                rw.UcitelID = UcitelID;

                m_Form.GetDataSet().UcitelRIS.AddUcitelRISRow(rw);
            }

            return rw;
        }

        /// <summary>
        /// Vrati pripraveny KvalifBRow pre tabulku KvalifB
        /// </summary>
        /// <param name="UcitelID">UcitelID</param>
        /// <returns></returns>
        public MainDataSet.KvalifBRow PripravRiadokKvalifB(int UcitelID)
        {
            // The same find-or-create logic as PripravRiadokUcitelRIS, applied to KvalifB.
            MainDataSet.KvalifBRow rw = m_Form.GetDataSet().KvalifB.FindByUcitelID(UcitelID);

            if(rw == null)
            {
                rw = m_Form.GetDataSet().KvalifB.NewKvalifBRow();

                rw.UcitelID = UcitelID;

                m_Form.GetDataSet().KvalifB.AddKvalifBRow(rw);
            }

            return rw;
        }


        /// <summary>
        /// Vrati pocet kriterii v priradenom PrimacieSkusky
        /// </summary>
        /// <param name="r">PrimacieSkusky.PrimacieSkuskyID priradeneho k Primacky.PrimacieSkuskyID</param>
        /// <returns></returns>
        public int GetMaxKriterii(MainDataSet.PrimacieSkuskyRow r)
        {
            // Returns the highest filled index, not the number of filled columns. With Primacky1
            // and Primacky4 set and 2 and 3 empty, the result is 4; with none set it is 0. A value
            // of only spaces counts as filled here.
            int maxK = 0;
            for(int i = 1;i <= 30;i++)
                if( r["Primacky"+i] != System.DBNull.Value &&
                    r["Primacky" + i].ToString() != "")
                {
                    maxK = i;
                }
            return maxK;
        }

        /// <summary>
        /// Vrati pocet terminov v zadanom r PrimacieSkusky 
        /// </summary>
        /// <param name="r">PrimacieSkusky.PrimacieSkuskyID priradeneho k Primacky.PrimacieSkuskyID</param>
        /// <returns></returns>
        public int GetMaxTerminov(MainDataSet.PrimacieSkuskyRow r)
        {
            int maxT = 0;
            // Up to three Termin columns are checked. Values are trimmed before the empty test, so
            // whitespace counts as missing; gaps are allowed, as in GetMaxKriterii.
            for(int i = 1;i <= 3;i++)
                if( r["Termin" + i] != DBNull.Value &&
                    r["Termin" + i].ToString().Trim() != "")
                {
                    maxT = i;
                }

            return maxT;
        }

        /// <summary>
        /// Aktualizuje vypočítaný priemer 
        /// </summary>
        /// <param name="pr">PrimacieSkusky.PrimacieSkuskyID priradeneho k Primacky.PrimacieSkuskyID</param>
        public void AktualizujPrimacky(MainDataSet.PrimackyRow pr)
        {
            double hodnotenie = 0;
            bool bVybrate = false;

            int id = pr.PrimacieSkuskyID;

            // Without the linked PrimacieSkusky row there are no weights or criterion limits, so
            // pr is left as it was.
            MainDataSet.PrimacieSkuskyRow rPrimacky = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(id);

            if(rPrimacky == null)
                return;

            // Only criteria up to the last defined one are summed; grades stored beyond it are
            // ignored.
            int nMax = this.GetMaxKriterii(rPrimacky);

            for(int i = 1;i <= nMax;i++)
                if(pr["p_Hodnotenie" + i] != DBNull.Value)
                {
                    // A criterion without its own weight counts in full, at 100 percent.
                    int p_vaha = 100;

                    if(rPrimacky["p_vaha" + i] != DBNull.Value)
                        p_vaha = (int)rPrimacky["p_vaha"+i];

                    // Each grade adds grade times weight divided by 100, and the sum is not
                    // divided by the total weight: a grade of 2 at weight 50 plus a grade of 4
                    // with no weight gives 1 + 4 = 5.
                    hodnotenie += Tools.ParseDouble(pr["p_Hodnotenie" + i].ToString())*p_vaha/100.0;
                    bVybrate = true;
                }

            // If no criterion has a grade, the total is set to null instead of 0, so an ungraded
            // result is distinguishable from a zero score.
            if(bVybrate)
                pr.p_CelkoveHodnotenie = hodnotenie;
            else
            {
                pr.Setp_CelkoveHodnotenieNull();
            }
        }

        #region Kodovanie

        /// <summary>
        /// Three entries, the same count as the rows of strKodZnaky and strKodZnaky2.
        /// </summary>
        private static char[] strKodVerzia = {'a', 'b', 'c'};
        /// <summary>
        /// Each row extends the one before it: the second adds "&lt;&gt;?" to the first, and the
        /// third adds five more characters to the second.
        /// </summary>
        private static string[] strKodZnaky = {
            "aáäbcčdďeéfghiíjklĺľmnňoóôpqrřŕsštťuúvwxyýzžAÁBCČDĎEÉFGHIÍJKLĹĽMNŇOÓPQRSŠTŤUÚVWXYÝZŽ1234567890_#@!$%^&*()[]{}+-öüÜÖÄ '/.,:;=",
            "aáäbcčdďeéfghiíjklĺľmnňoóôpqrřŕsštťuúvwxyýzžAÁBCČDĎEÉFGHIÍJKLĹĽMNŇOÓPQRSŠTŤUÚVWXYÝZŽ1234567890_#@!$%^&*()[]{}+-öüÜÖÄ '/.,:;=<>?",
            "aáäbcčdďeéfghiíjklĺľmnňoóôpqrřŕsštťuúvwxyýzžAÁBCČDĎEÉFGHIÍJKLĹĽMNŇOÓPQRSŠTŤUÚVWXYÝZŽ1234567890_#@!$%^&*()[]{}+-öüÜÖÄ '/.,:;=<>?őűŐŰÔ"};

        private static string[] strKodZnaky2 = {
"nňoóFGHIÍštaáäbŇOÓP/QRS5cčdďeWX}+-kY)LÝZŽ12*[.,:;=]{lĺľmťuJK34xyý( 'ĹĽÜÖMNôpqrĎEřŕszöüÄžAÁBéfghiíjDÉ690_#@!$%^&úvwŠT78ŤUÚVCČ",
"lĺ'/.,:iíjkTŤUYľĽM@!$%^&NŇBCghštťuúvČDĎOÓmnňoóôHIÍJKQRSpqr?äLĹPá[]{}+-öüÜÖÄ ÝZŽ1234bcčdÚVWXďeéfwxřŕs;=<>yýzžAÁEÉFGŠa567890_#*()",
"oóôHIÍJKQĽM@!$%^&NŇBCghštťuúvČDlĺ'/.,:iíjkTŤUYľnňĎOÓméfEwxřŕs;=<>yýzžAüÁÉFGŠa56+-öÜ7890_#*()ŐŽ12ŰRSpqr?äLĹPá[]{}ÖÄ ÝZ34bcčdÚVWXďeÔőű"};

        private static char[][][] posuny = null;

        private static Hashtable m_nekopirujStlpce = null;

        #endregion
    }

    /// <summary>
    /// The text is kept only in AgendaMessage. The base constructor gets no message, so Message
    /// holds the framework's default text, and handlers read AgendaMessage.
    /// </summary>
    public class AgendaDBException : Exception {
        public string AgendaMessage;

        public AgendaDBException(string message) {
            AgendaMessage = message;
        }
    }

    /// <summary>
    /// Records one table fill: the table name, the filter string, and the time the record was
    /// created, which is taken as the fill time.
    /// </summary>
    public class TableFillInfo {
        private string m_table;
        private DateTime m_fillTime;
        private string m_where = "";

        public TableFillInfo(string table, string where) {
            m_table = table;
            m_where = where;
            m_fillTime = DateTime.Now;
        }

        /// <summary>
        /// A refill is needed when the filter differs by ordinal comparison or when more than 120
        /// seconds have passed. With the same filter, a check 121 seconds after the fill returns
        /// true, and a check after 60 seconds returns false.
        /// </summary>
        public bool PotrebujeFill(string where) {
            if (where != m_where)
                return true;

            if (DateTime.Now.Subtract(m_fillTime).TotalSeconds > 120)
                return true;

            return false;
        }

        public DateTime FillTime {
            get { return m_fillTime; }
        }

        public string Table {
            get { return m_table; }
        }
    }

    public class TablesFillInfo {
        /// <summary>
        /// Holds the latest fill for each table name; keys compare case-sensitively, so "Student"
        /// and "student" are separate entries.
        /// </summary>
        private Dictionary<string, TableFillInfo> m_filledTables = new Dictionary<string, TableFillInfo>();
        /// <summary>
        /// Holds the blocked tables; only the presence of a key is tested.
        /// </summary>
        private Dictionary<string, bool> m_zakazanyUpdateTables = new Dictionary<string, bool>();

        public TablesFillInfo() {
        }

        /// <summary>
        /// Recording a fill replaces any earlier record for the table and lifts any block on it.
        /// </summary>
        public void HotovyFill(string table, string where) {
            TableFillInfo tfi = new TableFillInfo(table, where);

            m_filledTables[table] = tfi;

            if (m_zakazanyUpdateTables.ContainsKey(table))
                m_zakazanyUpdateTables.Remove(table);
        }

        public bool PotrebujeFill(string table, string where) {
            // A blocked table always reports that it needs a fill, whatever the filter or age.
            if (m_zakazanyUpdateTables.ContainsKey(table))
                return true;

            if (!m_filledTables.ContainsKey(table))
                return true;

            TableFillInfo tfi = (TableFillInfo)m_filledTables[table];

            return tfi.PotrebujeFill(where);
        }

        public void InvalidujFill(string table) {
            if (m_filledTables.ContainsKey(table))
                m_filledTables.Remove(table);
        }

        /// <summary>
        /// Blocking also drops the fill record, so after PovolUpdate the table still needs a fill
        /// until HotovyFill records a new one.
        /// </summary>
        public void ZakazUpdate(string table) {
            m_zakazanyUpdateTables[table] = true;

            if (m_filledTables.ContainsKey(table))
                m_filledTables.Remove(table);
        }

        public bool ZakazanyUpdate(string table) {
            if (m_zakazanyUpdateTables.ContainsKey(table))
                return true;

            return false;
        }

        public void PovolUpdate(string table) {
            if (m_zakazanyUpdateTables.ContainsKey(table))
                m_zakazanyUpdateTables.Remove(table);
        }

        /// <summary>
        /// Clears only the fill records; blocks set by ZakazUpdate remain.
        /// </summary>
        public void InvalidujVsetko() {
            m_filledTables.Clear();
        }

        /// <summary>
        /// Writes a time header, then one console line per recorded fill with its time and table.
        /// </summary>
        public void Debug() {
            Console.WriteLine("-------------------------" + DateTime.Now.ToLongTimeString());
            foreach (TableFillInfo tfi in m_filledTables.Values) {
                Console.WriteLine(tfi.FillTime.ToLongTimeString() + " " + tfi.Table);
            }
        }
    }

    /// <summary>
    /// Vypočita váhový priemer
    /// </summary>
    public class Priemer {
        public double sucet;
        public int pocet;

        public Priemer() {
            sucet = 0;
            pocet = 0;
        }

        /// <summary>
        /// Returns the plain mean of what callers added to sucet and pocet, so any weighting must
        /// already be in sucet. With pocet at 0 it returns 0 instead of dividing; sucet 7 with
        /// pocet 2 gives 3.5.
        /// </summary>
        public double priemer {
            get {
                if (pocet > 0)
                    return sucet / pocet;

                return 0;
            }
        }
    }
} 

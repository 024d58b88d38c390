/*
 * Tracks which attendance data system is selected and holds the global day settings, reading and
 * writing them through m_DataManag and the DochSystemParametre table. The constructor loads the
 * system ID and settings. SetActualDochSystem saves a new ID, drops the cached provider, reloads
 * and notifies m_DochPrehlad. GetDochDataProvider then lazily builds the provider that matches the
 * ID. The class also turns stored codes into labels for grid rows, looks up terminal types by
 * code, and imports ISIC/ITIC-to-chip-number pairs from a CSV into teacher and student rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.GridEX;

namespace agenda2.Dochadzka
{
    public class DochManagement : IDochManagement
    {
        protected string DBSETTING_ACTUALSYSTEM = "dochsystem";

        public const int TERMINAL_PRICHOD = (int)0;
        public const int TERMINAL_ODCHOD = (int)1;
        public const int TERMINAL_PRISTUP = (int)2;

        /// <summary>
        /// Labels for terminal type codes 0 to 2, used by GridLoadingRowTerminal and
        /// GetTerminalTypText.
        /// </summary>
        public MainTools.ComboItem[] CBTerminals = 
        {
            new MainTools.ComboItem((int)TERMINAL_PRICHOD,  "Príchod"),
            new MainTools.ComboItem((int)TERMINAL_ODCHOD,   "Odchod"),
            new MainTools.ComboItem((int)TERMINAL_PRISTUP,  "Prístup"),
        };

        /// <summary>
        /// Passed as the system ID for settings that belong to no single system, such as day start
        /// and day end.
        /// </summary>
        public const int GLOBAL_SETTING = -5;
        /// <summary>
        /// Day start and end are stored and parsed in this exact format.
        /// </summary>
        public const string FORMAT_DATETIME = "yyyy-MM-dd HH:mm:ss"; 

        /// <summary>
        /// Defaults of 06:00 and 19:00, kept when no stored day start exists or parsing fails.
        /// </summary>
        public DateTime m_DennyPrehlad_Start = new DateTime(2000, 1, 1, 6, 0, 0);
        public DateTime m_DennyPrehlad_End = new DateTime(2000, 1, 1, 19, 0, 0);
        public const string SETTING_DAY_START = "daystart";
        public const string SETTING_DAY_END = "dayend";
        public const string SETTING_TYP_PRITOMNOSTI = "typpritomnosti"; //vyhovuje/dochadza
        public int m_TypVyhodnoteniaPritomnosti = 1;

        protected MainForm m_MainForm;
        protected int m_ActualDochSystem;
        protected DochDataProvider m_DochDataProvider;

        public const int DOCHSYSTEM_ZIADNY      = (int)-1;
        public const int DOCHSYSTEM_RANDOM      = (int)1;
        public const int DOCHSYSTEM_BARCODE     = (int)2;
        public const int DOCHSYSTEM_EMTESTSQL   = (int)3;

        /// <summary>
        /// DOCHSYSTEM_ZIADNY has no entry here, so rows with -1 keep their raw value in
        /// GridLoadingRowTerminal.
        /// </summary>
        public MainTools.ComboItem[] CBDochSystems = 
        {
		     new MainTools.ComboItem((int)DOCHSYSTEM_RANDOM,   "Skúšobný systém"),
		     new MainTools.ComboItem((int)DOCHSYSTEM_EMTESTSQL,   "EM Test - SQL Server"),
		     new MainTools.ComboItem((int)DOCHSYSTEM_BARCODE,  "evbeRa - Čiarové čítačky"),
        };

        public DochManagement(MainForm mForm)
        {
            m_MainForm = mForm;
            InitActualSystem();
        }

        protected void InitActualSystem()
        {
            int nSystem = DOCHSYSTEM_ZIADNY;
            try
            {
                // A missing or non-numeric setting throws; the catch writes -1 back and nSystem
                // stays -1.
                nSystem = Int32.Parse(m_MainForm.m_DataManag.GetDBSetting(DBSETTING_ACTUALSYSTEM));
            }
            catch
            {
				m_MainForm.m_DataManag.SetDBSetting(DBSETTING_ACTUALSYSTEM, DOCHSYSTEM_ZIADNY + "");
            }

            m_ActualDochSystem = nSystem;

            try
			{
				string temp = LoadSetting(GLOBAL_SETTING, SETTING_DAY_START);
				// Only a non-empty day start triggers loading. If day end or the type then fails
				// to parse, the start has already been replaced while the later values keep their
				// previous values.
				if (temp != "")
				{
					m_DennyPrehlad_Start = System.DateTime.ParseExact((String)temp, FORMAT_DATETIME, null);
					m_DennyPrehlad_End = System.DateTime.ParseExact(LoadSetting(GLOBAL_SETTING, SETTING_DAY_END), FORMAT_DATETIME, null);
					m_TypVyhodnoteniaPritomnosti = Int32.Parse(LoadSetting(GLOBAL_SETTING, SETTING_TYP_PRITOMNOSTI));
				}
			}
			catch{}
        }

        #region Table Events
        public void	GridLoadingRowTerminal( RowLoadEventArgs e)
        {
			try
			{
				// Each cell's numeric value is swapped for its label. Unknown values, or a failed
				// cast, leave the text unchanged, and the two blocks are separate so a failure in
				// one still runs the other.
				int nDochSystem = (int)(e.Row.Cells["DochSystemID"].Value);
				for(int i = 0; i < CBDochSystems.Length; i++)
					if (CBDochSystems[i].mValue == nDochSystem)
					{
						e.Row.Cells["DochSystemID"].Text = CBDochSystems[i].mText;
						break;
					}
			}
			catch{}

			try
			{
				int nTyp = (int)(e.Row.Cells["p_typ"].Value);
				for(int i = 0; i < CBTerminals.Length; i++)
					if (CBTerminals[i].mValue == nTyp)
					{
						e.Row.Cells["p_typ"].Text = CBTerminals[i].mText;
						break;
					}
			}
			catch{}
		}
        #endregion


        public String LoadSetting(int dochSystemID, String name)
        {
            // The table is refilled on every call. An empty string is returned both for a missing
            // row and for a null value.
            m_MainForm.m_DataManag.Fill("DochSystemParametre");
            MainDataSet.DochSystemParametreRow row = m_MainForm.GetDataSet().DochSystemParametre.FindByDochSystemIDp_nazov(dochSystemID, name);
            if (row != null && !row.Isp_hodnotaNull())
                return row.p_hodnota;

            return "";
        }

        public bool SaveSetting(int dochSystemID, String name, String val)
        {
            try
            {
                // Changes the existing row or adds one, then writes the table back. Any exception
                // prints the stack trace and returns false.
                m_MainForm.m_DataManag.Fill("DochSystemParametre");
                MainDataSet.DochSystemParametreRow row = m_MainForm.GetDataSet().DochSystemParametre.FindByDochSystemIDp_nazov(dochSystemID, name);
                if (row != null)
                    row.p_hodnota = val;
                else 
                    m_MainForm.GetDataSet().DochSystemParametre.AddDochSystemParametreRow(dochSystemID, val, name);
            
                m_MainForm.m_DataManag.Update("DochSystemParametre");
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
                return false;
            }
        }

		public int GetActualDochSystem()
		{
			return m_ActualDochSystem;
		}

		public void SetActualDochSystem(int dochSystemID)
		{
			// Order matters: the new ID is saved first, because InitActualSystem reads it back
			// from the database. The cached provider is disposed and cleared so that the next
			// GetDochDataProvider builds one for the new system before m_DochPrehlad is notified.
			m_MainForm.m_DataManag.SetDBSetting(DBSETTING_ACTUALSYSTEM, dochSystemID + "");
            m_ActualDochSystem = dochSystemID;

            if (m_DochDataProvider != null)
                m_DochDataProvider.Dispose();
             m_DochDataProvider = null;
            
            InitActualSystem();
            m_MainForm.m_DochPrehlad.DochSystemChanged();
		}

        public DochDataProvider GetDochDataProvider()
        {
            // One provider is built per system choice and reused until SetActualDochSystem clears
            // it. -1 and unknown IDs get the base DochDataProvider, and InitSettings runs once,
            // right after creation.
            if (m_DochDataProvider == null)
            {
                switch (m_ActualDochSystem)
                {
                    case DOCHSYSTEM_RANDOM:
                        m_DochDataProvider = new DochDataProviderRandom(m_MainForm);
                        break;
                    case DOCHSYSTEM_EMTESTSQL:
                        m_DochDataProvider = new DochDataProviderEMSQL(m_MainForm);
                        break;
                    case DOCHSYSTEM_BARCODE:
                        m_DochDataProvider = new DochDataProviderBar(m_MainForm);
                        break;
                    default:
                        m_DochDataProvider = new DochDataProvider(m_MainForm);
                        break;
                }
                m_DochDataProvider.InitSettings();
            }
            return m_DochDataProvider;
        }

        public String GetTerminalTypText(int terminal_typ)
        {
            int i;
            for (i = 0; i < CBTerminals.Length; i++)
                if (CBTerminals[i].m_Value == terminal_typ)
                    return CBTerminals[i].m_Text;

            // Returned for any code not in CBTerminals.
            return "Neznámy";
        }

        public int GetTerminalTyp(string kod)
        {
            m_MainForm.m_DataManag.Fill("Terminal");
            // Single quotes are doubled for the filter literal, so O'B becomes 'O''B', and null is
            // treated as "". Only terminals of the current system match, the first match wins, and
            // -1 means no match.
            string sSelect = "p_kod='" + (kod ?? "").Replace("'", "''") + "' AND DochSystemID=" + m_ActualDochSystem;
            MainDataSet.TerminalRow[] rowsT = (MainDataSet.TerminalRow[])m_MainForm.GetDataSet().Terminal.Select(sSelect);

            if (rowsT != null && rowsT.Length > 0)
                return rowsT[0].p_typ;

            return -1;
        }

		public void ImportSRNCislaPreIsicItic()
		{
			DialogResult d1 = evberaMessageBox.Show("Naimportovať čísla čipových kariet pre ISIC/ITIC preukazy?", "Import",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			// Cancel stops the import before any file is opened.
			if (d1 == DialogResult.Cancel) return;

            OpenFileDialog fd = new OpenFileDialog();
			fd.Title = "Otvoriť";
			fd.Filter = "csv súbory (*.csv)|*.csv|Všetky súbory (*.*)|*.*";

			if (fd.ShowDialog() != DialogResult.OK)
				return;

            //nacitat subor
            System.Collections.Hashtable ht = new Hashtable();
            System.IO.StreamReader sr = null;
            try
			{
                sr = new System.IO.StreamReader(fd.FileName);
                String sLine;
                // Each line is "isic;chip" or "chip;isic": if the first field starts with a digit,
                // it is taken as the chip number. For example, "12345;S01" gives ISIC S01 and chip
                // 12345. An empty line, or one without ';', throws; the error is shown and the
                // import ends before any row changes.
                while ((sLine = sr.ReadLine()) != null)
                {
                    //parsnut
                    String[] parts = sLine.Split(new Char[] {';'});
                    String isic = parts[0];
                    String snr = parts[1];
                    if (char.IsNumber(parts[0][0]))
                    {
                        isic = parts[1];
                        snr = parts[0];
                    }

                    //check
                    if (ht.ContainsKey(isic))
                    {
                        evberaMessageBox.Show("V importovanom zozname sa nachádza ISIC karta " + isic + " viacej krát. Nie je možné dokončiť import.");
                        return;
                    }
                    if (ht.ContainsValue(snr))
                    {
						evberaMessageBox.Show("Číslo čipu " + snr + " je pridelené viacerým ISIC kartám. Nie je možné dokončiť import.");
                        return;
                    }
                    ht.Add(isic, snr);
                }
                // The reader is also closed in the finally block on every other path.
                sr.Close();
            }
            catch (Exception ex)
            {
                evberaMessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }

            //naplnit vsetky ISIC/ITIC a porovnat
            int countUcitelia = 0;
            int countZiaci = 0;

            // ucitelia
            m_MainForm.m_DataManag.FillUcitelia();
            // Select() with no filter returns every Ucitel row.
            DataRow[] rowsUcitelia = m_MainForm.GetDataSet().Ucitel.Select();
            foreach (MainDataSet.UcitelRow rowT in rowsUcitelia)
            {
                if (!rowT.Isp_isic_cisloNull() && 
                    ht.ContainsKey(rowT.p_isic_cislo))
                {
                    rowT.p_cislo_snr = (String)ht[rowT.p_isic_cislo];
                    // Matched ISICs are removed, so a card given to a teacher is not matched again
                    // to a student, and ht.Count at the end is the number left unassigned.
                    ht.Remove(rowT.p_isic_cislo);
                    countUcitelia++;
                }
            }
            m_MainForm.m_DataManag.Update("Ucitel");

            // studenti
            m_MainForm.m_DataManag.FillStudentWithExtra();
            // Only students of m_CurrentYear are matched.
            DataRow[] rowsStudenti = m_MainForm.GetDataSet().StudentExtra.Select("YearID=" + m_MainForm.m_CurrentYear);
            foreach (MainDataSet.StudentExtraRow rowS in rowsStudenti)
            {
                if (!rowS.Isp_isic_cisloNull() && 
                    ht.ContainsKey(rowS.p_isic_cislo))
                {
                    // The student's chip number is stored in StudentGlobal, keyed by StudentID and
                    // Kopia; a missing row is created first.
                    MainDataSet.StudentGlobalRow rowG = m_MainForm.GetDataSet().StudentGlobal.FindByStudentIDKopia(rowS.StudentID, rowS.Kopia);
                    if (rowG == null)
                    {
                        rowG = m_MainForm.GetDataSet().StudentGlobal.NewStudentGlobalRow();
                        rowG.StudentID = rowS.StudentID;
                        rowG.Kopia = rowS.Kopia;
                        m_MainForm.GetDataSet().StudentGlobal.AddStudentGlobalRow(rowG);
                    }
                    rowG.p_cislo_snr = (String)ht[rowS.p_isic_cislo];
                    ht.Remove(rowS.p_isic_cislo);
                    countZiaci++;
                }
            }
            m_MainForm.m_DataManag.Update("StudentGlobal");

            String sMsg = "Import dokončený. Bolo priradených " + countUcitelia + " čísiel čipových kariet učitelom a " + countZiaci + " čísiel čipovych kariet žiakom.";
            sMsg += " Zostalo nepriradených " + ht.Count + " čísiel čipových kariet.";
            evberaMessageBox.Show(sMsg);
        }
    }
}

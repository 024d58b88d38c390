/*
 * Creates zip backups of the application's Access database and finds the newest backup already on
 * disk. Backup closes the main connection and builds an XML summary of row counts with
 * GetDatabaseInfo. It then writes that summary, the per-year grade files and the database file
 * into one zip named after the current time. The connection is reopened afterwards, whether the
 * backup succeeded or failed. GetLastBackup returns the latest time parsed from the zip file names
 * in the backup directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using MainTools;

using ICSharpCode.SharpZipLib.Zip;



namespace agenda2
{
    public partial class database : Component
    {

        /// <summary>
        /// Builds an XML document with an "info" root holding one row count per listed table, read
        /// from the given database file. A failing query is logged and skipped, so the document can
        /// be partial but is still returned.
        /// </summary>
        public XmlDocument GetDatabaseInfo(string mdb)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode rootnode = XMLTools.AddSubNode(doc, doc, "info");

            string[] tables = new string[] { "Student", "Ucitel", "Trieda", "Predmet", "Ucebna", "Inventar", "LoginLog"};

            foreach (string table in tables)
            {
                try
                {
                    int r = m_Form.m_DataDef.ReadInt("select Count(*) from " + table, mdb, false);
                    XMLTools.AddSubNode(doc, rootnode, table).InnerText = r.ToString();
                }
                catch (Exception ex) { Tools.EvidujRunLog("Backup info XML: " + ex.ToString()); }
            }

            try
            {
                // The minimum and maximum YearID give an inclusive range, so 3 and 5 produce three
                // "rok" nodes, each with its own Student count. If a query fails, the year section
                // stops after logging, and any nodes already added stay in the document.
                int min_yearid = m_Form.m_DataDef.ReadInt("select min(YearID) from Student", mdb, false);
                int max_yearid = m_Form.m_DataDef.ReadInt("select max(YearID) from Student", mdb, false);

                XMLTools.AddSubNode(doc, rootnode, "YearIDs").InnerText = min_yearid.ToString() + "-" + max_yearid.ToString();
                XmlNode porokoch = XMLTools.AddSubNode(doc, rootnode, "PoRokoch");
                for (int yearid = min_yearid; yearid <= max_yearid; yearid++)
                {
                    XmlNode m = XMLTools.AddSubNode(doc, porokoch, "rok");
                    XMLTools.AddAttribute(doc, m, "YearID", yearid.ToString());
                    int r = m_Form.m_DataDef.ReadInt("select count(*) from Student where YearID=" + yearid, mdb, false);
                    XMLTools.AddSubNode(doc, m, "Student").InnerText = r.ToString();
                }
            }
            catch (Exception ex) { Tools.EvidujRunLog("Backup info XML: " + ex.ToString()); }

            return doc;
        }

        /// <summary>
        /// Returns the path of the created zip, or the string "Fail" once the error has been logged
        /// and shown to the user.
        /// </summary>
        public string Backup(string nazov)
        {
            bool is_multiuser = MultiUser.IsMultiUserClient();
            bool open = false;
            ZipOutputStream zipstream = null;
            try
            {
                string zdrojove_mdb = Tools.GetDBDirectory() + "\\agenda2.mdb";
                // Multi-user clients back up the shared database file instead of the local one.
                if (is_multiuser)
                    zdrojove_mdb = MultiUser.GetMultiUserDatabaza() + "db\\agenda2.mdb";
                DateTime cas = DateTime.Now;
                string sdnesok = Tools.GetDateFileName(cas);
                // The zip and the database entry inside it share one time-based name: for a name
                // N, the archive N.zip contains N.mdb.
                string zipfiledest = Tools.GetDBBackupDirectory() + "\\\\" + sdnesok + ".zip";
                string mdbfiledest = sdnesok + ".mdb";

                // The main connection is closed before the file is read and zipped so the database
                // file is not held open by this process; it is reopened afterwards, also when the
                // backup fails.
                open = m_Form.m_db.mainDBConnection.State == ConnectionState.Open;
                if (open)
                    m_Form.m_db.mainDBConnection.Close();

                // The summary is gathered after the connection is closed and is read directly from
                // the file that is about to be zipped. The name, time, version and machine name
                // are added under the same root.
                XmlDocument info_doc = GetDatabaseInfo(zdrojove_mdb);
                if (info_doc != null)
                {
                    XMLTools.AddSubNode(info_doc, info_doc.FirstChild, "nazov").InnerText = nazov;
                    XMLTools.AddSubNode(info_doc, info_doc.FirstChild, "cas").InnerText = DataProp.GetDatumPropertyValue(cas, "datum_db");
                    XMLTools.AddSubNode(info_doc, info_doc.FirstChild, "verzia").InnerText = Tools.GetVersionNum();
                    string computername = null;
                    try { computername = Environment.MachineName; }
                    catch { }
                    if (computername != null)
                        XMLTools.AddSubNode(info_doc, info_doc.FirstChild, "pocitac").InnerText = computername;
                }

                List<string> data_files = new List<string>();
                // Years from 2013 through the current year are checked. Only stamp and data files
                // that exist are collected, and they are stored in the zip with a "znamky_"
                // prefix.
                for (int curyear = 2013; curyear <= m_Form.m_CurrentYear; ++curyear)
                {
                    string file = CymezaZnamkyData.StampFile(curyear);
                    if (file != null && File.Exists(file)) data_files.Add(file);
                    file = CymezaZnamkyData.DataFile(curyear);
                    if (file != null && File.Exists(file)) data_files.Add(file);                    
                }

                zipstream = Tools.CreateZip(zipfiledest);

                if (info_doc != null)
                    Tools.ZipStringAdd(zipstream, XMLTools.XmlDocument2String(info_doc, System.Xml.Formatting.Indented), "db_info.xml");

                foreach (string data_file in data_files)
                {
                    FileInfo df = new FileInfo(data_file);
                    if (df.Exists)
                        Tools.ZipFileAdd(zipstream, data_file, "znamky_" + df.Name);
                }

                // The database file is added last, and the zip is closed before the connection is
                // reopened.
                Tools.ZipFileAdd(zipstream, zdrojove_mdb, mdbfiledest);
                Tools.CloseZip(zipstream);

                if (open)
                    m_Form.m_db.mainDBConnection.Open();

                Tools.EvidujGlobalLog("Vytvorenie zálohy: " + zipfiledest);
                return zipfiledest;
            }
            catch (Exception ex)
            {
                // On failure the partly written stream is closed and any error from closing is
                // ignored. The connection is reopened only if it was open before and is not open
                // now.
                if (zipstream != null)
                {
                    try { zipstream.Close(); }
                    catch { }
                }
                if (open && m_Form.m_db.mainDBConnection.State != ConnectionState.Open)
                {
                    try { m_Form.m_db.mainDBConnection.Open(); }
                    catch { }
                }
                Tools.EvidujCrash(ex, "Záloha databázy padla (multiuser:" + is_multiuser.ToString() + ")");
                string msg = "Nepodarilo sa urobiť zálohu databázy.";
                // The hint shown to the user depends on the mode: multi-user clients are told
                // another user may be holding the file, while single users are told to check free
                // disk space.
                if (is_multiuser)
                    msg += "\n\nPravdepodobne práve iný používateľ pracuje s databázovým súborom. ";
                else
                    msg += "\n\nPravdepodobne nie je dosť voľného miesta na disku.";
                msg += "\nNezabudnite si spraviť zálohu databázy neskôr.";
                evberaMessageBox.Show(msg, "Agenda - Chybové hlásenie");
                return "Fail";
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when no zip file is present. Each name is cut at its first dot
        /// before parsing, and any result whose year is 1234 is ignored.
        /// </summary>
        public DateTime GetLastBackup()
        {
            DateTime last = DateTime.MinValue;
            DirectoryInfo di = new DirectoryInfo(Tools.GetDBBackupDirectory());
            FileInfo[] rgFiles = di.GetFiles("*.zip");
            for (int i = 0; i < rgFiles.GetLength(0); i++)
            {

                string name = rgFiles[i].Name;

                int index = name.IndexOf(".");
                name = name.Substring(0, index);

                DateTime cur = Tools.ParseDateTime(name);
                if (cur.Year != 1234 && last.CompareTo(cur) < 0)
                    last = cur;
            }
            return last;
        }
    }
}

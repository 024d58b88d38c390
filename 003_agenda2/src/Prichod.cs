/*
 * Keeps monthly attendance files on disk, loads them into a DataTable and syncs them with a web
 * service. Each file holds one month as text lines of the form typ;StudentID;date;time;leave-time,
 * stored encoded through DatSuborZakoduj and read back through DatSuborOdkoduj. FillPrichod reads
 * the months of the current school span that fall inside a date range into the "Prichod" table of
 * the form's DataSet. DownloadPrichod sends an MD5 digest of each local month to the server and
 * overwrites the local files with whatever months the reply carries.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Data;
using System.Xml;

using MainTools;

namespace agenda2
{
    public class Prichod
    {
        /// <summary>
        /// Set to the current time at the start of each DownloadPrichod that passes its MajuCymeZa
        /// check, even if the upload then fails; stays DateTime.MinValue until then.
        /// </summary>
        public static DateTime PrichodDownloadCommitted = DateTime.MinValue;

        public static String GetPrichodDir()
        {
            return Tools.GetDBDirectoryMU() + "prichod";
        }

        public static String GetPrichodSubor(DateTime mesiac)
        {
            // The month is zero-padded, so March 2024 maps to "prichod/2024-03.dat" under the DB
            // directory; the day and time of mesiac are ignored.
            return GetPrichodDir() + "/" + mesiac.Year.ToString() + "-" + mesiac.Month.ToString().PadLeft(2, '0') + ".dat";
        }

        /// <summary>
        /// Falls back step by step: the frmWWW_Export.tdc result if non-null, else a GZip of the
        /// data, else the data unchanged when GZip throws or gives null.
        /// </summary>
        public static Byte[] DatSuborZakoduj(Byte[] data)
        {
            if (data == null)
                return null;
            Byte[] codeddata = frmWWW_Export.tdc(data, "prichod", true, false);
            if (codeddata == null)
            {
                try
                {
                    codeddata = Tools.GZipZip(data);
                }
                catch (Exception e)
                {
                }
            }
            if (codeddata == null)
                codeddata = data;
            return codeddata;
        }

        /// <summary>
        /// Mirrors DatSuborZakoduj in reverse, so a file in any of the three stored forms decodes;
        /// data that is neither form comes back as raw bytes.
        /// </summary>
        public static Byte[] DatSuborOdkoduj(Byte[] data)
        {
            if (data == null)
                return null;
            Byte[] codeddata = frmWWW_Export.tdunc(data, "prichod", true, false);
            if (codeddata == null)
            {
                try
                {
                    codeddata = Tools.GZipUngzip(data);
                }
                catch (Exception e)
                {
                }
            }
            if (codeddata == null)
                codeddata = data;
            return codeddata;
        }

        public static void FillPrichod(MainForm m_Form, DateTime datumOd, DateTime datumDo)
        {
            String name = "Prichod";
            DataTable m_PrichodTable = null;
            // An existing table is emptied and refilled, keeping its columns and constraint,
            // rather than being replaced.
            if (m_Form.GetDataSet().Tables.Contains(name))
            {
                m_PrichodTable = m_Form.GetDataSet().Tables[name];
                m_PrichodTable.Rows.Clear();
            }
            else
            {
                m_PrichodTable = new DataTable(name);
                DataColumn column = m_PrichodTable.Columns.Add("typ", typeof(String));
                DataColumn column1 = m_PrichodTable.Columns.Add("StudentID", typeof(int));
                DataColumn column2 = m_PrichodTable.Columns.Add("datum", typeof(DateTime));
                m_PrichodTable.Columns.Add("cas", typeof(DateTime));
                m_PrichodTable.Columns.Add("odchod", typeof(DateTime));
                column.AllowDBNull = false;
                column1.AllowDBNull = false;
                column2.AllowDBNull = false;

                // The last argument makes typ, StudentID and datum the primary key, so a second
                // line with the same three values makes Rows.Add throw, and nothing here catches
                // it.
                m_PrichodTable.Constraints.Add(new UniqueConstraint("StudentDatum", new DataColumn[] {
				column,
				column1,
				column2
			}, true));
            }

            if (Directory.Exists(GetPrichodDir()))
            {
                // Starts at June 1 and advances before use, so the 14 steps cover July of
                // m_CurrentYear through August of the next year; for 2023 that is 2023-07 to
                // 2024-08.
                DateTime d = new DateTime(m_Form.m_CurrentYear, 6, 1);
                for (int i = 0; i < 14; i++)
                {
                    d = d.AddMonths(1);
                    // Stops at the first month that starts after today or after datumDo, since
                    // every later month starts later still.
                    if (d.CompareTo(DateTime.Now) > 0 || d.CompareTo(datumDo) > 0)	//aj dalej (neskor)
                        break;
                    // Skips a month only when the whole month ends before datumOd; with datumOd on
                    // 15 March, February is skipped (March 1 < 15 March) but March is read.
                    if (d.AddMonths(1).CompareTo(datumOd) >= 0)		//aj skor
                    {
                        String suborName = GetPrichodSubor(d);
                        if (File.Exists(suborName))
                        {
                            Byte[] data = DatSuborOdkoduj(Tools.ReadFile(suborName));
                            String str = Encoding.UTF8.GetString(data);
                            // Splitting on '\n' alone leaves a trailing '\r' on each line, which
                            // the Trim below removes along with other edge whitespace.
                            String[] xlines = str.Split(new char[] { '\n' } );
                            foreach (String xline in xlines)
                            {
                                String line = xline.Trim();
                                String[] words = line.Split(new char[] { ';' });
                                // Lines with fewer than four fields, including blank ones, are
                                // skipped, so the words.Length > 3 test below always holds.
                                if (words.Length >= 4)
                                {
                                    DateTime dt = Tools.ParseDateTime(words[2]);
                                    if(dt.CompareTo(datumOd) >= 0)
                                    {
                                        // Stops reading the rest of this file at the first line
                                        // dated after datumDo; the outer loop still goes on to the
                                        // next month.
                                        if (dt.CompareTo(datumDo) > 0)
                                            break;
                                        String typ = words[0];
                                        // A non-numeric ID becomes 0 instead of failing.
                                        int sID = Tools.StrToInt(words[1], 0);

                                        DataRow newRow = m_PrichodTable.NewRow();
                                        newRow["typ"] = typ;
                                        newRow["StudentID"] = sID;
                                        newRow["datum"] = dt;
                                        if (words.Length > 3 && words[3] != "")
                                            newRow["cas"] = Tools.ParseTime(dt, words[3]);
                                        if (words.Length > 4 && words[4] != "")
                                            newRow["odchod"] = Tools.ParseTime(dt, words[4]);
                                        m_PrichodTable.Rows.Add(newRow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only a newly built table is added, since an existing one is already in the DataSet.
            if(!m_Form.GetDataSet().Tables.Contains(name))
                m_Form.GetDataSet().Tables.Add(m_PrichodTable);
        }

        public static void DownloadPrichod(MainForm m_Form)
        {
            if (!m_Form.m_DataManag.MajuCymeZa())
                return;
            PrichodDownloadCommitted = DateTime.Now;

            String id_skoly = m_Form.m_DataManag.GetDBSetting("id_skoly");

            // Months are checked up to today with no date range, unlike FillPrichod.
            Hashtable mesiace = new Hashtable(); // hodnota => hash subora, kluc => mesiac rrrr-mm
            if (Directory.Exists(GetPrichodDir()))
            {
                DateTime d = new DateTime(m_Form.m_CurrentYear, 6, 1);
                for (int i = 0; i < 14; i++)
                {
                    d = d.AddMonths(1);
                    if (d.CompareTo(DateTime.Now) > 0)
                        break;
                    String suborName = GetPrichodSubor(d);
                    if (File.Exists(suborName))
                    {
                        Byte[] data = DatSuborOdkoduj(Tools.ReadFile(suborName));

                        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                        byte[] hashBytes = md5.ComputeHash(data);
                        // The month's digest is taken over the decoded content, so it does not
                        // depend on which stored form the file has.
                        String hashBytesStr = DataManag.StringWebZakoduj(hashBytes, false).ToLower();
                        mesiace.Add(d.Year.ToString() + "-" + d.Month.ToString().PadLeft(2, '0'), hashBytesStr);
                    }
                }
            }
            ArrayList postData = new ArrayList();
            System.Security.Cryptography.MD5 md5_2 = System.Security.Cryptography.MD5.Create();
            // The first posted field, named "h", is a lowercase MD5 digest of "skola digest " plus
            // the school id, not the id itself.
            byte[] hashBytes_2 = md5_2.ComputeHash(Encoding.UTF8.GetBytes("skola digest " + id_skoly));
            postData.Add( new Object[] { DataManag.StringWebZakoduj(hashBytes_2, false).ToLower()
                                           , "h", TELVOTORTools.STRING, null } );
            foreach (String mesiac in mesiace.Keys)
            {
                String hashStr = (String)mesiace[mesiac];
                // Each month becomes one field named by its "yyyy-mm" key with that month's digest
                // as the value.
                postData.Add(new Object[] { hashStr, mesiac, TELVOTORTools.STRING, null } );
            }
            {
                 Byte[] response = TELVOTORTools.UploadData(agenda2.WebSluzby.Adresa("https://" + id_skoly + ".cymeza.org/sprava/prichody"), postData, Encoding.UTF8);
            {
                if (response != null)
                {
                    try
                    {
                        {
                            // The reply is expected to be GZip-compressed UTF-8 XML; a bad reply
                            // throws and is caught below, leaving files written so far in place.
                            String str = Encoding.UTF8.GetString(Tools.GZipUngzip(response));
                            XmlNode xnode = XMLTools.NacitajString(str);
                            foreach (XmlNode x1node in xnode.ChildNodes)
                            {
                                if (x1node.Name == "mesiac")
                                {
                                    String mm = x1node.Attributes["mesiac"].Value;
                                    String val = x1node.InnerText;
                                    String[] m = mm.Split(new Char[] { '-' });
                                    // The "mesiac" attribute is split on '-' into year and month,
                                    // matching the key format sent above.
                                    DateTime d = new DateTime(Tools.StrToInt(m[0]), Tools.StrToInt(m[1]), 1);

                                    if (!Directory.Exists(GetPrichodDir()))
                                        Directory.CreateDirectory(GetPrichodDir());
                                    // The node's text replaces the whole local file for that
                                    // month, encoded the same way FillPrichod expects to decode
                                    // it.
                                    Tools.WriteFile(GetPrichodSubor(d), DatSuborZakoduj(Encoding.UTF8.GetBytes(val)));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures are logged and not rethrown, so the caller gets no signal that
                        // the sync did not complete.
                        Tools.EvidujCrash(e);
                    }
                }
            }
        	}
        }
    }
}

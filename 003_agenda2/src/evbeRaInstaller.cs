/*
 * Downloads changed installer packages, stages them on disk and later unpacks them over the
 * program directory. Stiahni compares the offered part list with installed.dat, fetches only the
 * parts that differ (reusing a copy in the local install directory, the MU install directory or
 * the install URL), writes the pending list to install.dat, copies the running exe to an _inst.exe
 * and starts that copy before exiting. Preinstaluj reads install.dat, waits for agenda2 to close
 * when an exe or root part is pending, checks each package hash, decodes it with Koduj and
 * extracts its zip entries under the base directory. It then merges the parts into installed.dat
 * and restarts the main exe; part lists pass through SavePartInfos and LoadPartInfos as JSON run
 * through Koduj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MainTools;
using System.IO;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;
using fastJSON;
using System.Security.Cryptography;
using System.Diagnostics;
namespace agenda2
{
    /// <summary>
    /// All members are static; the two stages share no in-memory state and hand over only through
    /// install.dat, installed.dat and the package files in the install directories.
    /// </summary>
    class evbeRaInstaller
    {
        /// <summary>
        /// Part list already applied to the base directory; Stiahni compares against it and
        /// Preinstaluj merges into it after a successful run.
        /// </summary>
        private const string FILE_INSTALLED = "installed.dat";
        /// <summary>
        /// Part list downloaded and waiting for Preinstaluj; it is deleted only when installation
        /// ends without errors.
        /// </summary>
        private const string FILE_INSTALL = "install.dat";

        /// <summary>
        /// Converts a decoded JSON object into a part list: a string under "url" becomes the
        /// download base, every dictionary-valued key becomes a part named by that key, and any
        /// other value is ignored. A part dictionary missing filename, filesize or md5 makes the
        /// constructor throw here, outside the try of the other overload.
        /// </summary>
        public static bool Stiahni(MainForm m_Form, Dictionary<string, object> partInfo, int buildNum)
        {
            evbeRaInstallerParts parts=new evbeRaInstallerParts();
            if (partInfo.ContainsKey("url"))
            {
                parts.m_installUrl = (string)partInfo["url"];
            }
            foreach (string key in partInfo.Keys)
            {
                object v = partInfo[key];
                if (v is Dictionary<string, object>)
                {
                    Dictionary<string, object> r = (Dictionary<string, object>)v;
                    evbeRaInstallerPart aip = new evbeRaInstallerPart(key, r);
                    parts.Add(aip);
                }
            }
            // Returns true only when an install was prepared and the application was asked to
            // exit.
            return evbeRaInstaller.Stiahni(m_Form, parts, buildNum);
        }
        /// <summary>
        /// Returns false when nothing needs downloading or when anything throws; in the error case
        /// the progress window is closed and the exception is logged.
        /// </summary>
        public static bool Stiahni(MainForm m_Form, evbeRaInstallerParts partInfos, int buildNum)
        {
            // tmpdir is the per-installation staging directory; tmpdirMU is a second directory
            // used as a shared cache of packages, skipped when both paths are the same string.
            string tmpdir = Tools.GetDBDirectory() + "/install/";
            string tmpdirMU = Tools.GetDBDirectoryMU() + "install/";
            try
            {
                if (!Directory.Exists(tmpdir)) Directory.CreateDirectory(tmpdir);
                if (!Directory.Exists(tmpdirMU)) Directory.CreateDirectory(tmpdirMU);
                //Ak taku verziu mam uz stiahnutu, tak idem rovno na instaku
                evbeRaInstallerParts installedList = LoadPartInfos(tmpdir + FILE_INSTALLED);
                evbeRaInstallerParts neededList = new evbeRaInstallerParts();
                int totalDownSize = 0;
                foreach (evbeRaInstallerPart aip in partInfos.m_parts.Values)
                {
                    string key = aip.Key;
                    // A part is needed when it was never installed or when its recorded size or
                    // hash differs from the offer; e.g. same key and size but another md5 adds its
                    // Filesize to totalDownSize.
                    if (installedList == null || 
                        (!installedList.m_parts.ContainsKey(key)) || 
                        (installedList.m_parts[key].Filesize != aip.Filesize) || 
                        (installedList.m_parts[key].MD5 != aip.MD5))
                    {
                        totalDownSize += aip.Filesize;
                        neededList.Add(aip);
                    }
                }
                try
                {
                    // Keeps a copy of the full offered list per build number in the shared
                    // directory; it is written only once per build and any failure is ignored so
                    // it cannot stop the update.
                    string fn = tmpdirMU + "part_" + buildNum + "_info.dat";
                    if (!File.Exists(fn))
                    {
                        SavePartInfos(fn, partInfos);
                    }
                }
                catch { }
                Tools.EvidujRunLog("Stiahnut: " + neededList.m_parts.Count + " t.j. " + totalDownSize + " bytes");
                // Requires a positive total as well as a non-empty list, so a set of needed parts
                // whose sizes add up to zero downloads nothing and returns false.
                if ((neededList.m_parts.Count > 0) && (totalDownSize > 0))
                {
                    if (m_Form != null)
                    {
                        // The progress window lives on MainForm so the catch block can close it;
                        // its maximum is the byte total of all needed parts, including those later
                        // found on disk.
                        m_Form.mainProgress = new progress();
                        m_Form.mainProgress.Show();
                        m_Form.mainProgress.SetMax(totalDownSize);
                        m_Form.mainProgress.SetOperacia("Download inštalačného súboru");
                    }
                    WebClient wcclient = null;
                    int dwld = 0;
                    foreach (evbeRaInstallerPart aip in neededList.m_parts.Values)
                    {
                        int downSize = aip.Filesize;
                        string dwnFilename = aip.Filename;
                        bool mustDownload = true;
                        // A staged file whose salted hash already matches is reused; its size
                        // still counts toward the progress so the bar reaches the maximum.
                        if (File.Exists(tmpdir + dwnFilename) && (evbeRaInstaller.GetFileMD5(Tools.ReadFile(tmpdir + dwnFilename)) == aip.MD5))
                        {
                            mustDownload = false;
                        }
                        // Second source is the shared directory; the file is copied only after its
                        // hash matches, and a read failure just falls through to a web download.
                        if (mustDownload && (tmpdirMU != tmpdir) && File.Exists(tmpdirMU + dwnFilename))
                        {
                            //Try copying file from local server
                            try
                            {
                                byte[] fileData = Tools.ReadFile(tmpdirMU + dwnFilename);
                                if (evbeRaInstaller.GetFileMD5(fileData) == aip.MD5)
                                {
                                    Tools.WriteFile(tmpdir + dwnFilename, fileData);
                                    mustDownload = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                Tools.EvidujRunLog("Neviem precitat zo serveru: " + ex.ToString());
                            }
                        }
                        if (!mustDownload)
                        {
                            dwld += downSize;
                            if (m_Form != null)
                            {
                                m_Form.mainProgress.MoveTo(dwld);
                                System.Windows.Forms.Application.DoEvents();
                            }
                            continue;
                        }
                        // One WebClient is created lazily and reused for every part, so no client
                        // exists when every file comes from disk.
                        if (wcclient == null) wcclient = new WebClient();
                        System.IO.Stream readStream = wcclient.OpenRead(partInfos.m_installUrl + dwnFilename);
                        // The buffer is sized from the declared Filesize, so at most that many
                        // bytes are read whatever the server sends.
                        byte[] b = new byte[downSize];
                        int readSize = 0;
                        int totalReadSize = 0;
                        try
                        {
                        while (true)
                        {
                            // Reads in chunks of at most 256 KB into the next free slot; e.g. for
                            // 600 KB the requests are 256, 256 and 88 KB if the stream returns
                            // full chunks.
                            readSize = readStream.Read(b, totalReadSize, Math.Min(256 * 1024, downSize - totalReadSize));
                            // A zero read means the stream ended; reaching downSize stops without
                            // asking for more.
                            if (readSize == 0) break;
                            totalReadSize += readSize;
                            dwld += readSize;
                            if (totalReadSize == downSize) break;
                            if (m_Form != null)
                            {
                                // DoEvents lets the progress window repaint during the blocking
                                // read loop.
                                m_Form.mainProgress.MoveTo(dwld);
                                System.Windows.Forms.Application.DoEvents();
                            }                            
                        }
                        }
                        finally
                        {
                            // The response stream is closed even when a read throws, and the
                            // exception then reaches the outer catch.
                            readStream.Close();
                        }
                        Tools.EvidujRunLog("Downloaded: " + dwnFilename + " - " + downSize + " bytes");
                        // The downloaded bytes are written as received; they are the encoded
                        // package whose hash Preinstaluj checks before decoding.
                        Tools.WriteFile(tmpdir + dwnFilename, b);
                        // Fills the shared cache so other installations can copy instead of
                        // downloading; an existing cached file is left as is, and a write failure
                        // is only logged.
                        if (tmpdir != tmpdirMU)
                        {
                            //save to mu - on the local server
                            if (!File.Exists(tmpdirMU + dwnFilename))
                            {
                                try
                                {
                                    Tools.WriteFile(tmpdirMU + dwnFilename, b);
                                }
                                catch (Exception ex)
                                {
                                    Tools.EvidujRunLog("Nepodarilo sa zapisat install file na lokalny server: "+ex.ToString());
                                }
                            }
                        }
                    }
                    if (wcclient != null) wcclient.Dispose();
                    if (m_Form != null)
                    {
                        m_Form.mainProgress.Close();
                    }
                    // Only the parts that were needed go into install.dat, so Preinstaluj unpacks
                    // just the changed packages.
                    SavePartInfos(tmpdir + FILE_INSTALL, neededList);
                    //copy current exe to instexe
                    string agenda2Exe = GetAgenda2ExeFilename();
                    string agenda2InstExe = GetAgenda2InstExeFilename();
                    if (File.Exists(agenda2InstExe)) File.Delete(agenda2InstExe);
                    File.Copy(agenda2Exe, agenda2InstExe);
                    Tools.EvidujRunLog("Pusta sa instalacna agenda: " + agenda2InstExe);
                    // Exit is requested right after the start, so the current process returns true
                    // and winds down while the copy runs.
                    System.Diagnostics.Process.Start(agenda2InstExe);
                    //Close my application - install prepared files
                    Application.Exit();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (m_Form != null && m_Form.mainProgress != null) m_Form.mainProgress.Close();
                Tools.EvidujCrash(ex);
                return false;
            }
        }

        /// <summary>
        /// Hashes the data with a fixed salt appended: the UTF-8 bytes of the salt string are
        /// copied after the data into one array, MD5 is computed over it, and the result is encoded
        /// by DataManag.StringWebZakoduj and lower-cased. Empty data hashes the salt alone; the
        /// comparisons in this class use this value, not a plain MD5.
        /// </summary>
        public static string GetFileMD5(byte[] data)
        {
            MD5 md5 = MD5.Create();
            byte[] skl = Encoding.UTF8.GetBytes("YOUR_HASH_SALT");
            byte[] tmp = new byte[data.Length + skl.Length];
            Array.Copy(data, 0, tmp, 0, data.Length);
            Array.Copy(skl, 0, tmp, data.Length, skl.Length);
            byte[] hash = md5.ComputeHash(tmp);
            string tmp2 = DataManag.StringWebZakoduj(hash, false).ToLower();
            return tmp2;
        }


        /// <summary>
        /// Runs the second stage: verify and unpack every part listed in install.dat, then record
        /// them in installed.dat and start the main exe. Any error shows a message box and exits
        /// without touching the part lists.
        /// </summary>
        public static void Preinstaluj()
        {
            // Ak nieco pride nezabit tento proces, no dobre - niekedy sa taka situacia stane a 
            // problem je v tom, ze v adresari BIN bezi nova verzia, no v databaze je stara verzia
            string errs = null;
            string ddir = Tools.GetDBDirectory() + "/install/";
            evbeRaInstallerParts p1 = LoadPartInfos(ddir + FILE_INSTALL);
            // A missing or unreadable install.dat stops everything before any file is changed.
            if (p1 == null)
            {
                errs = "Nepodarilo sa prečítať súbory určené na inštaláciu.";
            }
            if (errs == null)
            {
                string bdir = Tools.GetBaseDir() + "/";
                // Parts keyed root or exe write into the program directory, so the installer first
                // waits for the agenda2 process to close.
                if (p1.m_parts.ContainsKey("root") || p1.m_parts.ContainsKey("exe"))
                {
                    // Pockame az sa evbeRaAgenda ukonci a az potom bude mozne robit nejake instalacne operaacie
                    try
                    {
                        DateTime began = DateTime.Now;
                        // Polls once a second for at most 100 rounds; after 10 seconds since the
                        // start each round shows a Retry/Cancel box, Retry skips the sleep and
                        // Cancel exits. When the rounds run out the install goes on anyway.
                        for (int i = 0; i < 100; i++)
                        {
                            Process p = Process.GetCurrentProcess();
                            Process[] pp = Process.GetProcessesByName("agenda2");
                            bool running = false;
                            foreach (Process pp2 in pp)
                            {
                                running = true;
                                break;
                            }
                            if (!running)
                            {
                                break;
                            }
                            if (DateTime.Now.Subtract(began).TotalSeconds > 10)
                            {
                                DialogResult dr = evberaMessageBox.Show(null, "Program evbeRaAgenda je momentálne spustený. Nemôže preto pokračovať jeho aktualizácia. Zatvorte program evbeRaAgenda a kliknite OK.", "evbeRa Agenda - Oznam", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk, true);
                                if (DialogResult.Cancel == dr)
                                {
                                    Application.Exit();
                                    return;
                                }
                                //nechame cyklenie znovu pokračovať
                                continue;
                            }
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while looking up processes is logged and the install
                        // continues.
                        Tools.EvidujCrash(ex);
                    }
                }
                foreach (evbeRaInstallerPart aip in p1.m_parts.Values)
                {
                    // A missing file or hash mismatch stops the part loop; parts processed before
                    // it stay written, while install.dat and installed.dat stay unchanged.
                    if (!File.Exists(ddir + aip.Filename))
                    {
                        errs = "Neviem nájsť inštalačný súbor " + aip.Filename;
                        break;
                    }
                    byte[] fileData = Tools.ReadFile(ddir + aip.Filename);
                    // The hash is taken over the bytes as stored, before Koduj decodes them in
                    // place, so the check has to come first.
                    string tmpMd5 = evbeRaInstaller.GetFileMD5(fileData);
                    if (aip.MD5 != tmpMd5)
                    {
                        errs = "Pozmenený alebo nekompletný inštalačný súbor " + aip.Filename;
                        break;
                    }
                    // Before unpacking the reports part, evbera_*.xml files in each immediate
                    // subdirectory of reports are deleted so templates dropped from the package do
                    // not remain.
                    if (aip.Key == "reports")
                    {
                        //Ak je vo fileData root /reports tak najskor vymazat existujuce sablony
                        if (Directory.Exists(bdir + "reports"))
                        {
                            DirectoryInfo[] di = new DirectoryInfo(bdir + "reports").GetDirectories();
                            foreach (DirectoryInfo di2 in di)
                            {
                                FileInfo[] fi3 = di2.GetFiles("evbera_*.xml");
                                foreach (FileInfo fi2 in fi3)
                                {
                                    fi2.Delete();
                                }
                            }
                        }
                    }
                    else if (aip.Key == "exe")
                    {
                        //hm, uz to povodne bolo problem - vobec tu nic nehladat, len to bude zapisane do _inst.exe
                    }
                    else if (aip.Key == "root")
                    {
                        //no, zatial tu nic specialne neni 
                    }
                    // Decodes the package in place with the default key, turning the stored bytes
                    // back into the zip archive.
                    Koduj(fileData, null);
                    //Rozbaluj file zo zip archivu, prepisujem uz existujuce, lebo inak sa updatuje do zlych adresarov
                    ZipInputStream zip = new ZipInputStream(new MemoryStream(fileData));
                    ZipEntry entry;
                    while ((entry = zip.GetNextEntry()) != null)
                    {
                        string entryName = entry.Name;
                        // Entry names are taken relative to the base directory, so a leading slash
                        // is dropped.
                        if (entryName.StartsWith("/")) entryName = entryName.Substring(1);
                        FileInfo fi = new FileInfo(bdir + entryName);
                        // The resolved path must stay under the base directory; e.g. ../x.dll
                        // resolves above it, is logged, added to errs and skipped while the other
                        // entries continue.
                        if (!IsInsideDirectory(bdir, fi.FullName))
                        {
                            Tools.EvidujRunLog("Entry mimo adresara: " + entry.Name);
                            if (errs != null) errs += "\r\n";
                            errs += "Neplatná cesta v inštalačnom súbore: " + entry.Name;
                            continue;
                        }
                        // Creates each ancestor directory in turn; for reports/a/t.xml it creates
                        // reports and then reports/a. At most 10 slash levels are handled.
                        if (entryName.Contains("/"))
                        {
                            int pos=0;
                            for (int i = 0; i < 10; i++)
                            {
                                int poz = entryName.IndexOf('/', pos);
                                if (poz < 0) break;
                                string tmpDir = bdir + entryName.Substring(0, poz);
                                if (!Directory.Exists(tmpDir)) Directory.CreateDirectory(tmpDir);
                                pos = poz + 1;
                                if (pos >= entryName.Length) break;
                            }
                        }
                        // The entry is read fully into memory because it is compared with the
                        // existing file before being written.
                        MemoryStream ms = new MemoryStream();
                        byte[] data = new byte[65536];
                        int readSize;
                        int sizeTotal = 0;
                        while ((readSize=zip.Read(data, 0, data.Length))>0)
                        {
                            ms.Write(data, 0, readSize);
                            sizeTotal += readSize;
                        }
                        byte[] datax = ms.ToArray();

                        bool skipThisFile = false;
                        if (fi.Exists)
                        {
                            Tools.EvidujRunLog("Entry existuje: " + fi.FullName);
                            Tools.EvidujRunLog("Entry : " + fi.Length + " vs " + datax.Length + " sizetotal="+sizeTotal);
                            // An existing file with the same length and identical bytes is left
                            // untouched; any difference causes delete and rewrite.
                            if (fi.Length == sizeTotal)
                            {
                                byte[] data2 = Tools.ReadFile(fi.FullName);
                                bool difFile = false;
                                for (int i = 0; i < data2.Length; i++)
                                {
                                    if (datax[i] != data2[i])
                                    {
                                        difFile = true;
                                        break;
                                    }
                                }
                                if (!difFile)
                                {
                                    skipThisFile = true;
                                }
                            }
                            else
                            {
                                Tools.EvidujRunLog("Rozdiel velkosti: " + fi.FullName);
                            }
                            // A delete failure is recorded in errs, and the write below is still
                            // attempted.
                            if (!skipThisFile)
                            {
                                try
                                {
                                    fi.Delete();
                                }
                                catch (Exception ex)
                                {
                                    Tools.EvidujRunLog(ex.ToString() + "\r\n" + fi.FullName);
                                    if (errs != null) errs += "\r\n";
                                    errs += "Nepodarilo sa vymazať súbor: " + fi.FullName;
                                }
                            }

                        }
                        if (!skipThisFile)
                        {
                            try
                            {
                                Tools.WriteFile(fi.FullName, datax);
                                // The file time is set from the zip entry so the written file
                                // carries the package's timestamp.
                                fi.LastWriteTime = entry.DateTime;
                            }
                            catch (Exception ex)
                            {
                                Tools.EvidujRunLog(ex.ToString() + "\r\n" + fi.FullName);
                                if (errs != null) errs += "\r\n";
                                errs += "Nepodarilo sa zapísať súbor: " + fi.FullName;
                            }
                        }
                    }
                    // Errors from single entries are collected across all parts; only the missing
                    // file or bad hash cases stop the loop early.
                    zip.Close();
                }
            }

            //Teraz nakopirovat part_info do BIN adresara
            if (errs == null)
            {
                evbeRaInstallerParts installedList = null;
                if (File.Exists(ddir + FILE_INSTALLED))
                {
                    installedList = LoadPartInfos(ddir + FILE_INSTALLED);
                }
                if (installedList == null)
                {
                    installedList = new evbeRaInstallerParts();
                }
                // Parts just installed replace entries with the same key, and other keys stay, so
                // installed.dat describes every part ever applied.
                foreach (evbeRaInstallerPart aip in p1.m_parts.Values)
                {
                    if (!installedList.m_parts.ContainsKey(aip.Key))
                    {
                        installedList.m_parts.Add(aip.Key, aip);
                    }
                    else
                    {
                        installedList.m_parts[aip.Key] = aip;
                    }
                }
                SavePartInfos(ddir + FILE_INSTALLED, installedList);
                // Deleting install.dat after the merge means a later run does not repeat the same
                // installation.
                File.Delete(ddir + FILE_INSTALL);
            }
            if (errs != null)
            {
                Tools.EvidujRunLog(errs);
                evberaMessageBox.Show(null, "Inštalácia sa nepodarila.\r\n\r\n" + errs, "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                //spust appku
                string agenda2Exe = GetAgenda2ExeFilename();
                Tools.EvidujRunLog("Ide sa spustit: " + agenda2Exe);
                System.Diagnostics.Process.Start(agenda2Exe);
                Application.Exit();
            }
        }

        /// <summary>
        /// Both paths are made absolute and the base gets a trailing separator before a
        /// case-insensitive prefix test, so a sibling such as C:\bad does not count as inside C:\b.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            string basePath = Path.GetFullPath(baseDir);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) basePath += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// XORs the data in place with the UTF-8 bytes of the key, repeating the key; with a
        /// 3-character key, byte 4 uses key[1]. Calling it twice with the same key restores the
        /// original bytes. A null or empty key selects the default package key.
        /// </summary>
        public static void Koduj(byte[] data, string xoros)
        {
            if (xoros == null || xoros.Length == 0) xoros = "YOUR_PACKAGE_KEY";
            byte[] key = Encoding.UTF8.GetBytes(xoros);
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(data[i] ^ key[i % xoros.Length]);
            }
        }


        /// <summary>
        /// Maps the running path back to the main exe: the _inst.exe suffix is matched
        /// case-insensitively and replaced by .exe, and any other path is returned unchanged.
        /// </summary>
        public static string GetAgenda2ExeFilename()
        {
            string tmp = Application.ExecutablePath;
            if (tmp.ToLower().EndsWith("_inst.exe"))
            {
                tmp = tmp.Substring(0, tmp.Length - "_inst.exe".Length) + ".exe";
            }
            return tmp;
        }
        /// <summary>
        /// Removes the last four characters of the main exe path and appends _inst.exe, so x.exe
        /// becomes x_inst.exe.
        /// </summary>
        public static string GetAgenda2InstExeFilename()
        {
            string tmpEx = GetAgenda2ExeFilename();
            string tmp = tmpEx.Substring(0, tmpEx.Length - ".exe".Length) + "_inst.exe";
            return tmp;
        }


        /// <summary>
        /// Returns null for a missing file or for any failure to read or parse, which is logged.
        /// The file is XOR-decoded with the part-info key first; if that does not parse, a second
        /// XOR restores the raw bytes, so an unencoded JSON file is accepted too.
        /// </summary>
        public static evbeRaInstallerParts LoadPartInfos(string filename)
        {
            if (!File.Exists(filename))
            {
                return null;
            }
            try
            {
                byte[] fileData = Tools.ReadFile(filename);
                Koduj(fileData, "YOUR_PART_INFO_KEY");
                string jsonData = System.Text.Encoding.UTF8.GetString(fileData);
                Dictionary<string, object> data = null;
                try
                {
                    data = (Dictionary<string, object>)fastJSON.JsonParser.JsonDecode(jsonData);
                }
                catch 
                {
                    //Skus dekodovat este raz
                    Koduj(fileData, "YOUR_PART_INFO_KEY");
                    jsonData = System.Text.Encoding.UTF8.GetString(fileData);               
                    data = (Dictionary<string, object>)fastJSON.JsonParser.JsonDecode(jsonData);
                }
                evbeRaInstallerParts parts = new evbeRaInstallerParts();
                // Same layout as the dictionary overload of Stiahni: url plus one nested
                // dictionary per part.
                if (data.ContainsKey("url"))
                {
                    parts.m_installUrl = (string)data["url"];
                }
                foreach (string key in data.Keys)
                {
                    object v = data[key];
                    if (v is Dictionary<string, object>)
                    {
                        Dictionary<string, object> r = (Dictionary<string, object>)v;
                        evbeRaInstallerPart aip = new evbeRaInstallerPart(key, r);
                        parts.Add(aip);
                    }
                }
                return parts;
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash(ex);
            }
            return null;
        }
        /// <summary>
        /// Inverse of LoadPartInfos: writes url when set and one object per part with filename,
        /// filesize and md5, then XOR-encodes the JSON text before writing. A part keyed url would
        /// collide with the url entry and make Add throw.
        /// </summary>
        public static void SavePartInfos(string filename, evbeRaInstallerParts list)
        {
            Dictionary<string, object> main= new Dictionary<string, object>();
            if (list.m_installUrl != null) main.Add("url", list.m_installUrl);
            foreach (evbeRaInstallerPart p1 in list.m_parts.Values)
            {
                Dictionary<string, object> dat = new Dictionary<string, object>();
                dat.Add("filename", p1.Filename);
                dat.Add("filesize", p1.Filesize);
                dat.Add("md5", p1.MD5);
                main.Add(p1.Key, dat);
            }
            //Zakodovat do JSONU a zapisat do filename
            string s1 = JSONSerializer.ToJSON(main);
            byte[] data = Encoding.UTF8.GetBytes(s1);
            Koduj(data, "YOUR_PART_INFO_KEY");
            Tools.WriteFile(filename, data);
        }
    }
    /// <summary>
    /// One package from a part list, read-only after construction; its key decides special handling
    /// in Preinstaluj.
    /// </summary>
    class evbeRaInstallerPart
    {
        private string m_key;
        private string m_filename;
        private string m_md5;
        private int m_filesize;
        /// <summary>
        /// Each of filesize, filename and md5 must be present; a missing key throws, and filename
        /// and md5 must be strings. The size is converted with Tools.StrToInt, passing 0 as the
        /// second argument.
        /// </summary>
        public evbeRaInstallerPart(string key, Dictionary<string, object> data)
        {
            m_key = key;
            m_filesize = Tools.StrToInt(data["filesize"], 0);
            m_filename = (string)data["filename"];
            m_md5 = (string)data["md5"];
        }
        public string Key
        {
            get
            {
                return m_key;
            }
        }
        public int Filesize
        {
            get
            {
                return m_filesize;
            }
        }
        public string Filename
        {
            get
            {
                return m_filename;
            }
        }
        public string MD5
        {
            get
            {
                return m_md5;
            }
        }
    }
    /// <summary>
    /// Part list with an optional download base URL; parts are keyed by their key.
    /// </summary>
    class evbeRaInstallerParts
    {
        public string m_installUrl;
        public Dictionary<string, evbeRaInstallerPart> m_parts = new Dictionary<string, evbeRaInstallerPart>();
        /// <summary>
        /// Uses Dictionary.Add, so a second part with the same key throws ArgumentException.
        /// </summary>
        public void Add(evbeRaInstallerPart aip)
        {
            m_parts.Add(aip.Key, aip);

        }
    }
}

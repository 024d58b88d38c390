/*
 * Locates the eTlačivá executable through its uninstall registry entries and checks whether the
 * installed version is new enough. NajdiETlacivaExe walks two uninstall key paths, first under
 * LocalMachine and then under CurrentUser, reading the executable path from DisplayIcon and
 * storing DisplayVersion in a shared static field. SuETlacivaDostatocnaVerzia reads that field and
 * runs the search first when the field is still null.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Security.AccessControl;
using Interop.Shell32;

namespace agenda2
{
    public class eTlacivaTools
    {
        /// <summary>
        /// Set by NajdiETlacivaExe whenever a found key has a string DisplayVersion, even if its
        /// executable file is missing. A later key can overwrite it.
        /// </summary>
        public static string NasielETlacivaVersion = null;

        public eTlacivaTools()
        {
        }

        public static string NajdiETlacivaExe()
        {
            string[] keypaths = {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\eTlačivá",
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\eTlačivá",
            };

            // Hive 0 is LocalMachine and hive 1 is CurrentUser, so machine-wide entries win.
            for (int hive = 0; hive <= 1; hive++) /* Local Machine, Current User */
            {
                foreach (string keypath in keypaths)
                {
                    try
                    {
                        string poparena = null;
                        string[] keys = keypath.Split('\\');
                        Microsoft.Win32.RegistryKey subKey = (hive == 1 ? Microsoft.Win32.Registry.CurrentUser : Microsoft.Win32.Registry.LocalMachine);
                        ArrayList subKeyIndex = new ArrayList();

                        // Opens the path one segment at a time, read-only. Opened keys are
                        // collected so they can be closed afterwards.
                        foreach (string subkey in keys)
                        {
                            // A missing segment makes subks null, so the walk stops and the value
                            // reads below are skipped.
                            if (subKey == null) break;
                            Microsoft.Win32.RegistryKey subks = subKey.OpenSubKey(subkey, false /* no write permissions */);
                            if (subks != null)
                                subKeyIndex.Add(subks);
                            subKey = subks;
                        }
                        

                        if (subKey != null)
                        {
                            object value = subKey.GetValue("DisplayIcon");
                            if ((value!=null) && (value is string))
                                poparena = (string)value;


                            value = subKey.GetValue("DisplayVersion");
                            if ((value != null) && (value is string))
                                NasielETlacivaVersion = (string)value;
                        }

                        // zavri pole podkluci!
                        for (int i = subKeyIndex.Count - 1; i >= 0; i--)
                            ((Microsoft.Win32.RegistryKey)subKeyIndex[i]).Close();


                        // File.Exists returns false for null, so a key without DisplayIcon falls
                        // through to the next candidate.
                        if (System.IO.File.Exists(poparena))
                            return poparena;
                    }
                    catch (Exception ei)
                    {
                        // Errors are logged and the search moves on to the next key path.
                        MainTools.Tools.EvidujRunLog("NajdiETlaciva: " + ei.ToString());
                    }

                }
            }

            // Used only when no registry candidate points to an existing file.
            string staranho="c:\\Program Files\\Sevt\\eTlaciva\\eTlaciva.exe";
            if (System.IO.File.Exists(staranho))
                return staranho;



            return null;
        }

        // ci je eTlaciva dostatocnej verzie
        public static bool SuETlacivaDostatocnaVerzia()
        {
            if (NasielETlacivaVersion == null)
                NajdiETlacivaExe();

            if (NasielETlacivaVersion != null)
            {
                // For example, "1.7.2" gives major 1 and minor 7, which passes. "1.6" fails and
                // "2.0" passes. A version with no dot fails.
                string[] rozsek = NasielETlacivaVersion.Split('.');
                if (rozsek.Length >= 2)
                {
                    if (MainTools.Tools.StrToInt(rozsek[0], 1)>1 || (MainTools.Tools.StrToInt(rozsek[0], 1) == 1 && MainTools.Tools.StrToInt(rozsek[1], 0) >= 7))
                        return true;
                }
            }

            return false;
        }


    }
}

/*
 * Keeps application settings as a one-level XML document in memory, with one child element per key
 * under an AgendaSettings root. The constructor first loads an encoded copy from registry.txt in
 * the database directory, then merges in the values from the Windows registry. The registry key
 * used is the machine-wide one if it can be opened, else the current-user one. When the file was
 * loaded, its values win and the registry only adds keys the file lacks. GetValue, SetValue and
 * HasValue work only on the XML, and SaveRegistry writes the XML back to the file, never to the
 * registry.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using MainTools;
using System.Xml;

namespace agenda2
{
    public class AgendaRegistry
    {
        /// <summary>
        /// Set once the settings file has been parsed; from then on, registry values may not
        /// overwrite keys the file already holds.
        /// </summary>
        private bool m_nacitaneZoSuboru;
        private bool m_nacitaneZRegistry;
        /// <summary>
        /// Null until a file or registry load succeeds, so every accessor treats null as "no
        /// settings".
        /// </summary>
        private XmlDocument m_xml;

        public AgendaRegistry()
        {
            m_nacitaneZoSuboru = false;
            m_nacitaneZRegistry = false;
            LoadRegistry();
        }

        /// <summary>
        /// The caller owns the returned key and must close it.
        /// </summary>
        public RegistryKey GetBetterRegistry( bool readOnly )
        {
            RegistryKey reg = GetAgendaRegistryMachine( readOnly );
            if (reg != null) return reg;
            else return GetAgendaRegistry();
        }

        /// <summary>
        /// Walks LocalMachine\SOFTWARE, then a vendor subkey, falling back to a nested SOFTWARE
        /// subkey (created only when writable). It then opens the application subkey under that.
        /// Any exception, such as access denied when opening writable, closes whatever keys were
        /// opened and yields null, so GetBetterRegistry falls back to the current-user key.
        /// </summary>
        public RegistryKey GetAgendaRegistryMachine( bool readOnly )
        {
            RegistryKey regSoftware = null;
            RegistryKey regSubSoftware = null;
            RegistryKey reg = null;
            RegistryKey oldReg = null;
            try
            {
                bool regOK = true;
                RegistryKey localMachine = Registry.LocalMachine;
                regSoftware = localMachine.OpenSubKey("SOFTWARE", !readOnly);
                if( regSoftware != null )
                {
                    regSubSoftware = regSoftware.OpenSubKey( "aSc s.r.o.", !readOnly );
                    if( regSubSoftware == null )
                    {
                        regSubSoftware = regSoftware.OpenSubKey("SOFTWARE", !readOnly);
                        if( regSubSoftware == null && !readOnly )
                        {
                            regSubSoftware = regSoftware.CreateSubKey("SOFTWARE");
                        }
                    }
                    regSoftware.Close();
                    if( regSubSoftware == null )
                    {
                        regOK = false;
                    }
                    else
                    {
                        reg = regSubSoftware.OpenSubKey( "welnoZo", !readOnly );
                        // A newly created machine key is seeded with every value from the
                        // current-user key, so existing per-user settings carry over.
                        if( reg == null && !readOnly )
                        {
                            reg = regSubSoftware.CreateSubKey( "welnoZo" );
                            if( reg != null )
                            {
                                oldReg = GetAgendaRegistry();
                                string[] opts = oldReg.GetValueNames();
                                for(int i = 0; i < opts.Length; i++)
                                {
                                    object val = oldReg.GetValue( opts[i] );
                                    reg.SetValue( opts[i], val );
                                }
                                oldReg.Close();
                            }
                        }
                        regSubSoftware.Close();
                        // In read-only mode this can still be null when the application subkey
                        // does not exist.
                        return reg;
                    }
                }
                else
                {
                    regOK = false;
                }
                if( !regOK ) return null;
            }
            catch
            {
                if( oldReg != null ) oldReg.Close();
                if( reg != null ) reg.Close();
                if( regSubSoftware != null ) regSubSoftware.Close();
                if( regSoftware != null ) regSoftware.Close();
            }
            return null;
        }
        public RegistryKey GetAgendaRegistry()
        {
            RegistryKey currentUser = Registry.CurrentUser;
            // Opened writable and created on demand, so this never returns null for lack of the
            // key.
            RegistryKey reg = currentUser.OpenSubKey("welnoZo", true);
            if (reg == null)
            {
                reg = currentUser.CreateSubKey("welnoZo");
            }
            return reg;
        }
        private string GetRegistryFile()
        {
            return Tools.GetDBDirectory()+"\\registry.txt";
        }
        private string GetRegistryMaxFile()
        {
            return Tools.GetDBDirectory()+"\\registry.txt";
        }
        private bool LoadRegistry()
        {
            LoadRegistryFile();
            try
            {
                // Opened read-only, so nothing is created or copied here. If it yields null, the
                // next line throws into the catch, and when no file was loaded m_xml stays null.
                RegistryKey reg = GetBetterRegistry( true );
                string[] opts = reg.GetValueNames();
                if( m_xml==null )
                {
                    m_xml = new XmlDocument();
                    m_xml.AppendChild(m_xml.CreateElement("AgendaSettings"));
                    m_xml.PreserveWhitespace = true;
                }
                for(int i = 0; i < opts.Length; i++)
                {
                    object val = reg.GetValue( opts[i] );
                    // Example: the file holds Jazyk=1 and the registry holds Jazyk=2 and Farba=3.
                    // The file's 1 is kept and only Farba is added.
                    if (!m_nacitaneZoSuboru || !HasValue(opts[i]))
                    {
                        SetValue(opts[i], val, false);
                    }
                }
                reg.Close();
                m_nacitaneZRegistry = true;
                return true;
            }
            catch (Exception ex)
            {
                Tools.EvidujRunLog("Citanie z registry" + ex.ToString());
                return false;
            }
        }
        private bool LoadRegistryFile()
        {
            // Returns early once anything is in memory, so the file is parsed at most once.
            if (m_xml != null) return true;
            string file = GetRegistryFile();
            if (!File.Exists(file)) return false;
            try
            {
                byte[] data = Tools.ReadFile(file);
                string res = Encoding.UTF8.GetString(data);

                // Reverses DataManag.StringZakoduj with the same argument used in
                // SaveRegistryFile; the two must stay in step or the saved file will not load.
                res = DataManag.StringOdkoduj(res, 6);

                XmlDocument xml = new XmlDocument();
                xml.PreserveWhitespace = true;
                xml.LoadXml( res );
                m_xml = xml;
                m_nacitaneZoSuboru = true;
                return true;
            }
            catch(Exception ex)
            {
                Tools.EvidujCrash( ex );
                return false;
            }
        }
        public bool SaveRegistry()
        {
            // Refuses to save when neither source was read, so a failed load does not overwrite
            // the file.
            if (!m_nacitaneZoSuboru && !m_nacitaneZRegistry) return false;
            if (!SaveRegistryFile()) return false;
            return true;
        }
        private bool SaveRegistryFile()
        {
            if (m_xml == null) return false;
            string file = GetRegistryFile();
            try
            {
                m_xml.PreserveWhitespace = true;
                string res = XMLTools.XmlDocument2String(m_xml, Formatting.None);
                res = DataManag.StringZakoduj( res, 6 );
                Tools.WriteFile(file, Encoding.UTF8.GetBytes(res));
                return true;
            }
            catch (Exception ex)
            {
                Tools.EvidujCrash( ex );
                return false;
            }
        }
        public void SetValue(string key, object val)
        {
            SetValue(key, val, true);
        }
        /// <summary>
        /// Element names come straight from the key, so a key that is not a valid XML name throws
        /// here. val must be non-null because ToString is called on it.
        /// </summary>
        private void SetValue(string key, object val, bool zvonku)
        {
            if (m_xml == null) return;
            XmlNode xn = XMLTools.GetSubNode(m_xml.FirstChild, key);
            if (xn == null)
            {
                xn = m_xml.CreateElement(key);
                m_xml.FirstChild.AppendChild(xn);
            }
            xn.InnerText = val.ToString();
        }
        public object GetValue(string key, object defaultVal)
        {
            if (m_xml == null) return defaultVal;
            XmlNode xn = XMLTools.GetSubNode(m_xml.FirstChild, key);
            if (xn == null)
            {
                return defaultVal;
            }
            // An int default makes the stored text parse as int, with the default as fallback; for
            // example, default 0 and stored "12" give 12. Any other default type returns the raw
            // string.
            if (defaultVal is int)
            {
                return Tools.StrToInt(xn.InnerText, (int)defaultVal);
            }
            return xn.InnerText;
        }
        public bool HasValue(string key)
        {
            if (m_xml == null) return false;
            XmlNode xn = XMLTools.GetSubNode(m_xml.FirstChild, key);
            return (!(xn == null));
        }
    }
}

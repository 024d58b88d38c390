/*
 * Shows a "tip of the day" in the start panel's rich text box, and keeps the time-limited messages
 * that take its place. StiahniTipy first loads tips from a local text file and shows a random one.
 * A worker thread then downloads a web tip, applies the status sections that follow it (activity
 * flag, customer ID, extra registry values) and shows that tip through Invoke. A tip string may
 * carry "#link#linktext#dialogID". UkazDialogAkTrebaZHlavnehoEventQueue shows each dialog ID only
 * once and records shown IDs in a log file. TipDnaMsgs unmasks and parses a message file into
 * TipDnaMsg objects, and while any of them is active, UkazTip shows no tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using T = MainTools.Tools;

namespace agenda2
{
    /// <summary>
    /// Holds the state of the tip currently shown: its text, link, link caption and pending dialog
    /// ID. Klik and UkazDialogAkTrebaZHlavnehoEventQueue read this state after UkazTip has set it.
    /// </summary>
    public class TipDna
    {
        /// <summary>
        /// Owning form, reached for the start panel's rtbTipDna box, data manager, user rights and
        /// the static registration state.
        /// </summary>
        private MainForm m_Form;
        /// <summary>
        /// Set to true once any tip, local or downloaded, has been put into the box. Until then
        /// UkazDialogAkTrebaZHlavnehoEventQueue does nothing.
        /// </summary>
        public bool m_tipWebInitialized = false;
        /// <summary>
        /// Stays null until LoadLocalTips succeeds. It then holds one trimmed string per tip from
        /// the local file.
        /// </summary>
        private System.Collections.ArrayList tipy;
        /// <summary>
        /// Link part of the current tip; empty means the tip has no link, so Klik ignores clicks.
        /// </summary>
        private string m_klikWeb = "";
        /// <summary>
        /// Dialog ID of the current tip. UkazDialogAkTrebaZHlavnehoEventQueue empties it as soon as
        /// it reads it, so each ID is handled at most once per tip.
        /// </summary>
        private string m_zobrazitDialogID = "";
        /// <summary>
        /// Caption of the inserted link, reset to the default text by every UkazTip that gets past
        /// the message check.
        /// </summary>
        private string m_webText = "";
        /// <summary>
        /// Tip text with its "#..." suffix removed, kept so the same text can be rendered again in
        /// the dialog.
        /// </summary>
        private string m_tipStr = "";

        // vrati true, ak je pripojenie na internet dostupne
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        
        /// <summary>
        /// DetectUrls makes the rich text box raise link clicks, which the form passes to Klik.
        /// </summary>
        public TipDna(MainForm aForm)
        {
            m_Form = aForm;
            m_Form.m_controlPanelStart.rtbTipDna.DetectUrls = true;

        }

        /// <summary>
        /// Opens the link of the tip currently shown (m_klikWeb), not the text under the click. Any
        /// exception is logged through EvidujCrash instead of reaching the event handler.
        /// </summary>
        public void Klik(System.Windows.Forms.LinkClickedEventArgs e)
        {
            if (m_klikWeb == "")
            {
                // cisto informativny tip, klik do stranky tipov nepouzivame
                return;
            }
            try
            {
                string url = m_klikWeb;
                // A relative link is joined to the base directory, so "navod/zaloha.htm" becomes
                // "<basedir>/navod/zaloha.htm"; anything starting with "http" is used as is.
                if (!url.StartsWith("http"))
                {
                    url = T.GetBaseDir() + "/" + url;
                }

                Klik(url);
            }
            catch (Exception err)
            {MainTools.Tools.EvidujCrash(err);}
        }

        /// <summary>
        /// Adds tracking parameters to links on the two help hosts, unless a utm_source is already
        /// present, then opens the URL through UkazStranku. Failures are logged, not thrown.
        /// </summary>
        public void Klik(string url)
        {
            try
            {

                if (url.IndexOf("pomoc.vendor.example") >= 0 || url.IndexOf("help.vendor.example") >= 0)
                {
                    // doplnime pre odkaz na pomoc informacie co je zdroj, aby sme vedeli v staty pomoci
                    // ze ide o kliky z agendy
                    if (url.IndexOf("utm_source") < 0)
                    {
                        // Picks the joiner from whether a query already exists: ".../a" becomes
                        // ".../a?utm_source=agenda&utm_medium=tipdna" and ".../a?x=1" becomes
                        // ".../a?x=1&utm_source=agenda&utm_medium=tipdna".
                        if (url.IndexOf("?") < 0)
                        {
                            url += "?";
                        }
                        else
                        {
                            url += "&";
                        }

                        url += "utm_source=agenda&utm_medium=tipdna";
                    }
                }
                
                MainTools.Tools.UkazStranku(url);
            }
            catch (Exception err)
            {MainTools.Tools.EvidujCrash(err);}

        }

        /// <summary>
        /// Shows another random tip from the already loaded local list; it neither reloads the file
        /// nor contacts the web.
        /// </summary>
        public void Dalsi()
        {
            LokalnyTip();
        }

        /// <summary>
        /// Order matters: the local file is loaded (only the first time), a random local tip
        /// appears at once, and only then does the worker thread start. Its web tip, if one
        /// arrives, replaces the local one.
        /// </summary>
        public void StiahniTipy()
        {
            LoadLocalTips();
            LokalnyTip();

            // The download runs on a separate thread so the UI is not blocked; its results return
            // to the UI through m_Form.Invoke.
            System.Threading.Thread tipThread = new System.Threading.Thread(StiahniTipyThreadRun);
            tipThread.Start();
        }

        // vrati true, ak je pripojenie na internet dostupne
        public static bool IsConnectedToInternet() 
        {
            // Only the returned flag is used; the connection description from wininet is
            // discarded.
            int notused;
            return InternetGetConnectedState(out notused, 0); 
        }

        /// <summary>
        /// Runs on the worker thread. The reply is expected as
        /// "tip--++--flag|^|id|hash|^|name:value|name:value|^|...". Each status section is read
        /// only when the one before it ended with "|^|", and each consumed section is cut off the
        /// front of rest.
        /// </summary>
        public void StiahniTipyThreadRun()
        {
            // Runs before the connection check and outside the try, so it happens on every start
            // of the thread, even offline.
            m_Form.m_UserRights.SetLoginLogRowComputer();

            try
            {

                // zistime, ci je pripojenie na internet
                if (IsConnectedToInternet())
                {
                
                    // The query carries the program version, the best registration level, the
                    // school type, the environment version and an info string, so the server can
                    // tailor its answer.
                    System.Net.WebClient client = new System.Net.WebClient();
                    string verzia = T.GetVersionNum();
                    // oznamime volanemu skriptu verziu, nech mu viem vratit spravnu odpoved
                    string dotaz = agenda2.WebSluzby.Adresa("http://tips.vendor.example/manage/tip_dna.php?v="+verzia);
                    dotaz += "&rv="+MainForm.GetBestVerzia();
                    dotaz += "&typ="+m_Form.m_DataManag.GetSchoolType();
                    dotaz += "&env="+T.GetEnvironmentVersion();
                    dotaz += "&c="+T.GetWebInfoString(m_Form);
                    // Synchronous download; this blocks only the worker thread.
                    Byte[] pageRead = client.DownloadData(dotaz);

                        String cele =  MainTools.TELVOTORTools.slovenskyEncoding.GetString(pageRead);
                        // If the "--++--" marker is missing, the whole reply is ignored, including
                        // the tip text, and the local tip stays on screen.
                        int dolna_hranica = cele.IndexOf("--++--");
                        
                        if (dolna_hranica >= 0)
                        {
                            // za oddelovacom mame stavove info

                            string rest = cele.Substring(dolna_hranica+6);
                            // From here on, cele holds only the tip text before the marker; the 6
                            // characters of the marker itself are skipped.
                            cele = cele.Substring(0, dolna_hranica);

                            if (rest.Length > 0)
                            {
                                // najprv je aktivity flag
                                dolna_hranica = rest.IndexOf("|^|");
                                if (dolna_hranica >= 0)
                                {
                                    // The activity flag is the text before the first "|^|". It is
                                    // stored only when it differs from the static
                                    // MainForm.m_aktivityFlag.
                                    string aktFlag = rest.Substring(0, dolna_hranica);
                                    rest = rest.Substring(dolna_hranica+3);
                                    // The UI update flag is raised only for a test registration,
                                    // and only when exactly one of the old and new flags contains
                                    // "C". For example, old "AB" and new "ABC" give true ^
                                    // false... more precisely false ^ true, which is true.
                                    if (aktFlag != MainForm.m_aktivityFlag)
                                    {
                                        // je potrebne updatovat UI, ak sa pri testovacej registracii zmenil priznak C
                                        if (MainForm.m_aktivityFlag.Contains("C") ^ aktFlag.Contains("C") 
                                            && MainForm.m_regnameTest
                                            )
                                        {
                                            MainForm.m_trebaUpdateUI = true;
                                        }
                                        MainForm.m_aktivityFlag = aktFlag;
                                    }

                                    if (rest.Length > 0)
                                    {
                                        // nasleduje registracia
                                        dolna_hranica = rest.IndexOf("|^|");
                                        if (dolna_hranica >= 0)
                                        {
                                            // The registration section has the form
                                            // "customerID|hash" and is ignored unless it splits
                                            // into exactly two parts.
                                            string dbReg = rest.Substring(0, dolna_hranica);
                                            rest = rest.Substring(dolna_hranica+3);

                                            string[] DBregInfo = dbReg.Split(new char[] { '|' });
                                            if (DBregInfo.Length == 2)
                                            {
                                                string dbreg = DBregInfo[0];
                                                try
                                                {
                                                    // The customer ID is accepted only if the MD5 of the
                                                    // UTF-8 text "fromweb: " plus the ID, encoded by
                                                    // StringWebZakoduj, equals the received hash after
                                                    // upper-casing it. A mismatch silently leaves the
                                                    // stored customer ID unchanged.
                                                    System.Security.Cryptography.MD5 md5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
                                                    byte[] hashed = md5Hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes("fromweb: " + dbreg));
                                                    string preverovaciHash = DataManag.StringWebZakoduj(hashed, false);
                                                    if (preverovaciHash == DBregInfo[1].ToUpper())
                                                    {
                                                        // OK, toto je spravne info
                                                        m_Form.m_DataManag.SetCustomerID(dbreg);
                                                    }
                                                }
                                                catch (Exception er)
                                                {
                                                    // toto je iba pre interny log, preto nepouzivame EvidujCrash
                                                    T.EvidujRunLog(er.ToString());
                                                }
                                            }
                                            
                                        }
                                        // If the registration section had no "|^|", rest still
                                        // starts with it, the same search fails again here, and
                                        // the extra section is skipped.
                                        if (rest.Length > 0)
                                        {
                                            // nasleduje dalsia cast - dodatocne registracne info
                                            dolna_hranica = rest.IndexOf("|^|");
                                            if (dolna_hranica >= 0)
                                            {
                                                string regDodatocne = rest.Substring(0, dolna_hranica);
                                                rest = rest.Substring(dolna_hranica+3);

                                                if (regDodatocne != "")
                                                {
                                                    // dvojice oddelene zvislitkom, v kazdej je nazov (auto/max) a za dvojbodkou hodnota

                                                    try
                                                    {
                                                        // Pairs such as "auto:5|max:20" are split on '|' and
                                                        // then on ':'. Only "auto" and "max" are stored,
                                                        // under the registry names "fromweb_auto" and
                                                        // "fromweb_max". A pair with no colon stores an
                                                        // empty value, and "max:3:x" stores "3".
                                                        string[] dvojice = regDodatocne.Split(new char[] { '|' });
                                                        bool anaZmenaReg = false;
                                                        foreach (string dvojica in dvojice)
                                                        {
                                                            string[] castiDvojice = dvojica.Split(new char[] { ':' });
                                                            if (castiDvojice.Length > 0)
                                                            {
                                                                string nazovRegPremennej = castiDvojice[0];
                                                                switch (nazovRegPremennej)
                                                                {
                                                                    // nezname regpremenne ignorujeme
                                                                    case "auto":
                                                                    case "max":
                                                                        {
                                                                            nazovRegPremennej = "fromweb_" + nazovRegPremennej;
                                                                            string regCiastDvojice = castiDvojice.Length >= 2 ? castiDvojice[1] : "";
                                                                            // The stored value is compared as a string, and only
                                                                            // a real change marks the registry as dirty, so an
                                                                            // unchanged reply causes no save.
                                                                            string regStareHodnoty = m_Form.m_UserRights.GetRegistry().GetValue(nazovRegPremennej, "").ToString();
                                                                            if (regStareHodnoty != regCiastDvojice)
                                                                            {
                                                                                m_Form.m_UserRights.GetRegistry().SetValue(nazovRegPremennej, regCiastDvojice);
                                                                                anaZmenaReg = true;
                                                                            }
                                                                        }
                                                                        break;
                                                                }
                                                            }
                                                            
                                                        }
                                                        // All changed values are saved in one SaveRegistry
                                                        // call, after which the cached registration info is
                                                        // invalidated and IsRegistered re-evaluates it.
                                                        if (anaZmenaReg)
                                                        {
                                                            m_Form.m_UserRights.GetRegistry().SaveRegistry();
                                                            MainForm.InvalidateRegInfo();
                                                            m_Form.IsRegistered();
                                                        }
                                                    }
                                                    catch (Exception er)
                                                    {
                                                        // toto je iba pre interny log, preto nepouzivame EvidujCrash
                                                        T.EvidujRunLog(er.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The trimmed text is captured in a local before the delegate is
                            // built. Invoke runs UkazTip on the UI thread, because it touches
                            // controls, and waits until it finishes.
                            string tipText = cele.Trim();
                            m_Form.Invoke((System.Windows.Forms.MethodInvoker)delegate { UkazTip(tipText); });
                        }
                }
                
            } 
            catch (Exception ex) 
            {
                // Download, decode and parse errors all end up here; the tip already shown stays
                // in place.
                MainTools.Tools.EvidujCrash(ex);
            }
        }

        /// <summary>
        /// Shows a random tip from tipy. If the list is null or empty, for instance because the
        /// file could not be read, the box is cleared instead.
        /// </summary>
        private void LokalnyTip()
        {
            bool usp = false;
            if (tipy != null && tipy.Count > 0)
            {
                // A new time-seeded Random is made on every call; Next(count) already returns a
                // value from 0 to count-1.
                System.Random generator = new System.Random();
                int n = generator.Next(tipy.Count); 
                n %= tipy.Count;

                if (n >= 0 && n < tipy.Count)
                {
                    usp = true;
                    UkazTip((string) tipy[n]);
                }
            }
            if (!usp)
            {
                m_Form.m_controlPanelStart.rtbTipDna.Text = "";
            }
        }

        /// <summary>
        /// Builds an RTF document in code page 852 at 10 pt (\fs20 counts half-points), with a
        /// two-entry colour table. When ajHlavickaTipDna is set it adds a bold 11 pt "Tip dňa:"
        /// header followed by a 5 pt spacer line.
        /// </summary>
        public static string VytvorTipRTF(string tip, bool ajHlavickaTipDna)
        {
            StringBuilder rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\cpg852");
            rtf.Append(@"\fs20 ");
            rtf.Append(@"{\colortbl;\red0\green0\blue0;\red255\green30\blue25;}");
            if (ajHlavickaTipDna)
            {
                rtf.Append(@"{\fs22 \b Tip dňa:\par }");
                rtf.Append(@"{\fs10 \par }");
            }

            // "\n\n" must be replaced before "\n". Otherwise a blank line would become two full
            // paragraphs instead of a paragraph plus a 5 pt spacer. From LoadLocalTips, "a\n\nb"
            // becomes "a\par {\fs10 \par }b". The <b>, <i> and <br> tags become RTF groups and
            // breaks.
            rtf.Append(
                tip.Replace("\n\n", @"\par {\fs10 \par }")
                .Replace("\n", @"\par ")
                .Replace("\r", "")
                .Replace("<b>", @"{\b ").Replace("</b>", @"}")
                .Replace("<i>", @"{\i ").Replace("</i>", @"}")
                .Replace("<br>", @"\par "));

            // A closing spacer paragraph goes after the tip, so a link inserted at the end sits
            // below the text.
            rtf.Append(@"\par {\fs10 \par } ");

            rtf.Append("}");

            return T.StringToRtfString(rtf.ToString());
        }

        /// <summary>
        /// Splits the tip into its text, link, link caption and dialog ID, then renders it into the
        /// start panel's box. "Zálohujte#navod/z.htm##42" gives the text "Zálohujte", the link
        /// "navod/z.htm", the default caption (because parts[1] is empty) and the dialog ID "42".
        /// </summary>
        private void UkazTip(string tip)
        {

            try
            {
                // ak su aktivne spravy, tip nezobrazujeme
                if (m_Form.m_controlPanelStart != null
                    && m_Form.m_controlPanelStart.m_tipDnaMsgs!=null
                    && m_Form.m_controlPanelStart.m_tipDnaMsgs.GetMsgs(true, m_Form.m_DataManag.GetSchoolType()).Count>0
                    )
                {
                    // This return comes before the fields are reset, so while messages are active,
                    // the link and dialog ID of the previous tip stay in effect.
                    return;
                }

                // The first '#' ends the tip text, so the visible text itself cannot contain '#'.
                int sep = tip.IndexOf("#");
                m_klikWeb = "";
                m_zobrazitDialogID = "";
                m_webText = "Kliknite sem pre viac informácií";
                if (sep >= 0)
                {
                    string extra = tip.Substring(sep + 1);
                    tip = tip.Substring(0, sep);
                    string[] parts = extra.Split(new char[] { '#' });
                    if (parts.Length > 0)
                    {
                        m_klikWeb = parts[0];
                        if (parts.Length > 1)
                        {
                            if (parts[1] != "")
                            {
                                m_webText = parts[1];
                            }
                            if (parts.Length > 2)
                            {
                                m_zobrazitDialogID = parts[2];
                            }
                        }
                    }
                }
                m_tipStr = tip;
                
                if (m_Form != null)
                {
                    // m_pockaj_s_disposom holds the current time while the box is being rewritten.
                    // It is reset to MinValue after the catch, so the reset also happens when
                    // rendering throws.
                    m_Form.m_pockaj_s_disposom = DateTime.Now;
                    // The form or control may already be closing when this runs through Invoke
                    // from the worker thread, so disposing objects are left untouched.
                    if (m_Form != null && !m_Form.Disposing && m_Form.m_controlPanelStart != null && m_Form.m_controlPanelStart.rtbTipDna != null && !m_Form.m_controlPanelStart.rtbTipDna.Disposing)
                    {
                        // Plain text is cleared before new RTF is assigned, so nothing from the
                        // previous tip remains.
                        m_Form.m_controlPanelStart.rtbTipDna.Text = "";
                        m_Form.m_controlPanelStart.rtbTipDna.Rtf = VytvorTipRTF(m_tipStr, true);
                        if (m_klikWeb != "")
                        {
                            // robime to az po tom, co nastavime text, aby bol odkaz na konci textu
                            m_Form.m_controlPanelStart.rtbTipDna.InsertLink(m_webText, m_Form.m_controlPanelStart.rtbTipDna.Text.Length);
                        }
                        m_Form.m_controlPanelStart.rtbTipDna.Visible = true; // zobrazili sme tip
                        // Set for local tips as well as web tips, which lets a dialog ID from
                        // either source be shown later.
                        m_tipWebInitialized = true;
                    }
                }
            }
            catch (Exception ex)
            {MainTools.Tools.EvidujCrash(ex);}
            if (m_Form != null)
            {
                m_Form.m_pockaj_s_disposom = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Loads tips once from navod\tip_dna.txt in Windows-1250. The list is created only after
        /// the file opens, so a missing file leaves tipy null and the next call tries again.
        /// </summary>
        private void LoadLocalTips()
        {
            if (tipy != null)
            {
                // uz nacitane
                return;
            }

            try
            {
                FileStream fs = File.OpenRead(MainTools.Tools.GetBaseDir() + "\\navod\\tip_dna.txt");
                Encoding enc = Encoding.GetEncoding("windows-1250");
        
                StreamReader r = new StreamReader(fs, enc);

                tipy = new ArrayList();

                string tip = "";
                while (r.Peek() >= 0)
                {
                    string line = r.ReadLine();
                    // A line starting with "--++--" closes the collected tip. Text after the last
                    // separator line is never added, so each tip in the file must be followed by a
                    // separator.
                    if (line.StartsWith("--++--"))
                    {
                        tipy.Add(tip.Trim());
                        tip = "";
                    }
                    else
                    {
                        // Lines are joined with "\n" only between lines, so a blank line inside a
                        // tip yields "\n\n", which VytvorTipRTF turns into a spacer.
                        if (tip != "")
                        {
                            tip += "\n";
                        }
                        tip += line;
                    }
                }

                r.Close();
            }
            catch (Exception ex)
            {MainTools.Tools.EvidujCrash(ex);}
        }

        
        /// <summary>
        /// Shows the current tip as a modal dialog if it has a dialog ID that the log file does not
        /// yet list. The ID is cleared before anything else, so even a failed attempt is not
        /// retried for the same tip.
        /// </summary>
        public void UkazDialogAkTrebaZHlavnehoEventQueue()
        {
            if (!m_tipWebInitialized)
            {
                return;
            }

            if (m_zobrazitDialogID != "")
            {
                // Copying the ID into a local and emptying the field at once means a second call
                // shows nothing until a new tip sets an ID again.
                String tipdnaID = m_zobrazitDialogID;
                m_zobrazitDialogID = "";

                
                try
                {
                    bool mamohou = false;


                    // zistime ci uz sme to zobrazili
                    if (System.IO.File.Exists(MainTools.Tools.GetTipDnaMsgLog()))
                    {

                        System.Text.Encoding enc = System.Text.Encoding.UTF8;
                        String logzdelegovan = enc.GetString(MainTools.Tools.ReadFile(MainTools.Tools.GetTipDnaMsgLog()));

                        string[] polozky = logzdelegovan.Split(new char[] {'\n'});
                        foreach (string kolizia in polozky)
                        {
                            // A log line matches only if it ends with "#" plus the ID. ID "42"
                            // therefore matches "...: #42" but not "...: #142".
                            if (kolizia.TrimEnd().EndsWith("#" + tipdnaID, StringComparison.Ordinal))
                            {
                                // sme uz to zobrazili
                                mamohou = true;
                                break;
                            }
                        }
                    }      
                    

                    if (!mamohou)
                    {
                        // The dialog gets the same RTF as the box, but without the header, and the
                        // link is appended after the text exactly as in UkazTip.
                        RichTextMessageBox rtbbox = new RichTextMessageBox(m_Form);
                        rtbbox.rtb.Text = "";
                        rtbbox.rtb.Rtf = VytvorTipRTF(m_tipStr, false);
                        if (m_klikWeb != "")
                        {
                            // robime to az po tom, co nastavime text, aby bol odkaz na konci textu
                            rtbbox.rtb.InsertLink(m_webText, rtbbox.rtb.Text.Length);
                        }
                                       

                        
                        // The ID is logged only after the dialog closes. If showing it throws,
                        // nothing is written and the ID is not marked as shown.
                        rtbbox.ShowDialog(m_Form);
                        
                        StreamWriter sw = File.AppendText(MainTools.Tools.GetTipDnaMsgLog());
                        DateTime nyt = DateTime.Now;
                        // Writes a timestamp whose fields are not zero-padded, so 9:07:03 appears
                        // as "9:7:3", followed by ": " and the "#ID" that the lookup above
                        // searches for.
                        sw.Write(nyt.Day + "." + nyt.Month + "." + nyt.Year + " " + nyt.Hour + ":" + nyt.Minute + ":" + nyt.Second + ": ");
                        sw.WriteLine("#" + tipdnaID);
                        sw.Close();
                    }
                }
                catch (Exception ex)
                {MainTools.Tools.EvidujCrash(ex);}
            }
        }
    }

    // sprava platna v rozmedzi casu s dolezitostou a s kratkym nadpisom
    // pripadne aj s odkazom a textom pre odkaz
    public class TipDnaMsg
    {
        /// <summary>
        /// Positive key under which TipDnaMsgs stores the message; the loader drops entries whose
        /// msgid is not above zero.
        /// </summary>
        public int msgid;
        public string nadpis = "";
        public string text = "";
        public string linka;
        public string linka_text;
        /// <summary>
        /// DateTime.MinValue in platnost_od or platnost_do means that bound is not set, and Aktivna
        /// skips it.
        /// </summary>
        public DateTime platnost_od = DateTime.MinValue;
        public DateTime platnost_do = DateTime.MinValue;

        // po expiracii uz sprava nie je aktivna
        public DateTime expiracia = DateTime.MinValue;

        // pokial sa ma zobrazit
        public int registracia_min;
        /// <summary>
        /// The default of 10000 matches the fallback the loader uses when the attribute value does
        /// not parse.
        /// </summary>
        public int registracia_max = 10000;

        public string verzia_min = "";
        public string verzia_max = "";

        //obmedzenie podla typu skoly
        public Dictionary<string, bool> typ_skoly = null;

        public string tag;

        /// <summary>
        /// Importance, the first key in GetSortString; higher values come first in GetMsgs.
        /// </summary>
        public int dolezitost = 0;


        /// <summary>
        /// Returns false at the first failed check: start time, end time, expiry, registration
        /// level range, program version range, and finally school type. A negative registration
        /// bound turns that check off.
        /// </summary>
        public bool Aktivna(string agenda_typ_skoly)
        {
            if (platnost_od != DateTime.MinValue && platnost_od.CompareTo(DateTime.Now) > 0)
            {
                return false;
            }

            if (platnost_do != DateTime.MinValue && platnost_do.CompareTo(DateTime.Now) < 0)
            {
                return false;
            }

            if (expiracia != DateTime.MinValue && expiracia.CompareTo(DateTime.Now) < 0)
            {
                return false;
            }

            int verzia = MainForm.GetBestVerzia();
            if (registracia_min >= 0 && verzia < registracia_min) return false;
            if (registracia_max >= 0 && verzia > registracia_max) return false;

            if ((verzia_min != null && verzia_min != "")
                || (verzia_max != null && verzia_max != ""))
            {
                string version_kod = MainTools.Tools.GetVersionNum();
                // System.Version throws on a malformed version string. This method does not catch
                // that, so the exception reaches the caller, such as the try in UkazTip.
                Version ver = new Version(version_kod);
                if (verzia_min != null && verzia_min != "" && (new Version(verzia_min)).CompareTo(ver)>0) return false;
                if (verzia_max != null && verzia_max != "" && (new Version(verzia_max)).CompareTo(ver)<0) return false;
            }

            // nove, filter podla typu skoly (agenda)
            if (this.typ_skoly!=null && this.typ_skoly.Count>0)
            {
                // Once a message lists school types, a caller with no school type never sees it;
                // without a list, every type passes.
                if (agenda_typ_skoly == null || agenda_typ_skoly == "") return false;
                if (!typ_skoly.ContainsKey(agenda_typ_skoly)) return false;
            }
                        
            return true;
        }

        /// <summary>
        /// Builds a string key: importance padded to two digits, "|", then the end date in the
        /// "datum_db" format. Importance 5 gives "05|...", and a message with no end date uses the
        /// current time. Keys are compared as plain strings.
        /// </summary>
        public string GetSortString()
        {
            DateTime d = this.platnost_do;
            if (d == DateTime.MinValue) d = DateTime.Now;

            return dolezitost.ToString().PadLeft(2, '0')+"|"+DataProp.GetDatumPropertyValue(d, "datum_db"); 
        }

    }

    // slovnik sprav nacitanych zo zakodovaneho suboru
    public class TipDnaMsgs
    {
        /// <summary>
        /// Messages keyed by msgid. Nacitaj never clears this dictionary, so repeated loads add to
        /// it and overwrite entries that share an id.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, TipDnaMsg> m_messages = new System.Collections.Generic.Dictionary<int,TipDnaMsg>();
        /// <summary>
        /// Taken from the raw file bytes before unmasking. It is assigned even when parsing fails.
        /// </summary>
        public string m_nacitaneMD5; // len informacna zalezitost, popisuje MD5 naposledy nacitanych sprav

        public void Nacitaj(byte[] data)
        {
            if (data==null)
            {
                return;
            }
            
            // The hash must be taken first, because the loop below changes the caller's array in
            // place.
            System.Security.Cryptography.MD5 md5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hashed = md5Hasher.ComputeHash(data);
            String pomocnyMD5 = DataManag.StringWebZakoduj(hashed, false);

            try
            {
                // Each byte is XORed with a key that starts at 105 and grows by 13 modulo 256:
                // byte 0 with 105, byte 1 with 118, byte 2 with 131. The result is then gunzipped.
                byte kluc = 105;
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (byte)(data[i] ^ kluc);
                    kluc = (byte)((kluc + 13) % 256);
                }

                data = MainTools.Tools.GZipUngzip(data);

                // Only direct children of the root named "msg" with a msgid attribute are read.
                // Attributes that are missing keep the TipDnaMsg defaults.
                System.Xml.XmlNode zThev0 = XMLTools.NacitajString(System.Text.Encoding.UTF8.GetString(data));
                foreach (System.Xml.XmlNode info in zThev0.ChildNodes)
                {
                    if (info.Name != null && info.Name == "msg" && info.Attributes["msgid"]!=null)
                    {
                        int msgid = MainTools.Tools.StrToInt(info.Attributes["msgid"].Value, 0);
                        if (msgid > 0)
                        {
                            TipDnaMsg t = new TipDnaMsg();
                            t.msgid = msgid;
                            t.text = info.InnerText;
                            if (info.Attributes["nadpis"]!=null)
                            {
                                t.nadpis = info.Attributes["nadpis"].Value;
                            }
                            if (info.Attributes["linka"]!= null)
                            {
                                t.linka = info.Attributes["linka"].Value;
                            }
                            
                            if (info.Attributes["linka_text"]!= null)
                            {
                                t.linka_text = info.Attributes["linka_text"].Value;
                            }
                            
                            if (info.Attributes["platnost_od"]!=null)
                            {
                                t.platnost_od = MainTools.Tools.ParseDateTime(info.Attributes["platnost_od"].Value, DateTime.MinValue);
                            }
                            
                            if (info.Attributes["platnost_do"]!=null)
                            {
                                t.platnost_do = MainTools.Tools.ParseDateTime(info.Attributes["platnost_do"].Value, DateTime.MinValue);
                            }
                            
                            if (info.Attributes["expiracia"]!=null)
                            {
                                t.expiracia = MainTools.Tools.ParseDateTime(info.Attributes["expiracia"].Value, DateTime.MinValue);
                            }
                            
                            if (info.Attributes["registracia_min"]!=null)
                            {
                                t.registracia_min = MainTools.Tools.StrToInt(info.Attributes["registracia_min"].Value, 0);
                            }
                            
                            if (info.Attributes["registracia_max"]!=null)
                            {
                                t.registracia_max = MainTools.Tools.StrToInt(info.Attributes["registracia_max"].Value, 10000);
                            }
                            
                            if (info.Attributes["verzia_min"]!=null)
                            {
                                t.verzia_min = info.Attributes["verzia_min"].Value;
                            }
                            
                            if (info.Attributes["verzia_max"]!=null)
                            {
                                t.verzia_max = info.Attributes["verzia_max"].Value;
                            }

                            if (info.Attributes["dolezitost"] != null)
                            {
                                t.dolezitost = MainTools.Tools.StrToInt(info.Attributes["dolezitost"].Value, 0);
                            }

                            // typ_skoly je zoznam typov oddelenych ciarkou
                            if (info.Attributes["typ_skoly"] != null)
                            {
                                // A value such as "ZS,SS" gives the keys "ZS" and "SS". An empty
                                // attribute leaves typ_skoly null, so the message is not limited
                                // by school type.
                                string strtypy = info.Attributes["typ_skoly"].Value;
                                if (strtypy.Length > 0)
                                {
                                    t.typ_skoly = new Dictionary<string, bool>();
                                    string[] typy = strtypy.Split(new char[] { ',' });
                                    foreach (string typ in typy)
                                    {
                                        t.typ_skoly[typ] = true;
                                    }
                                }
                            }

                            m_messages[msgid] = t;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainTools.Tools.EvidujRunLog(ex.ToString());
            }

            // Placed after the catch, so the hash of the attempted data is recorded even when
            // decoding failed.
            m_nacitaneMD5 = pomocnyMD5;
        }

        /// <summary>
        /// User copy of the message file, kept in the multi-user database directory.
        /// </summary>
        public static string GetMsgsFile()
        {
            return MultiUser.GetMultiUserDBdirectory()+"msgs.dat";
        }
        /// <summary>
        /// Message file installed with the program's code lists.
        /// </summary>
        public static string GetMsgsInstFile()
        {
            return MainTools.Tools.GetCiselnikyFile("msgsinst.dat");
        }

        /// <summary>
        /// Loads exactly one of the two files, the one with the newer write time. The user file is
        /// read first whenever it exists, and the installed file replaces it only if that file is
        /// strictly newer.
        /// </summary>
        public void NacitajLocalMsgs()
        {
            try
            {
                string fnLocker = GetMsgsFile();
                string fnLockerInst = GetMsgsInstFile(); // subor z instalacie

                byte[] compressed = null;
                DateTime lastChanged = DateTime.MinValue;

                if (System.IO.File.Exists(fnLocker))
                {
                    DateTime pomoc = new System.IO.FileInfo(fnLocker).LastWriteTime;
                    if (lastChanged == DateTime.MinValue || lastChanged.CompareTo(pomoc) < 0)
                    {
                        compressed = MainTools.Tools.ReadFile(fnLocker);
                        lastChanged = pomoc;
                    }
                }
                
                // mame instalatorovsky subor?
                if (System.IO.File.Exists(fnLockerInst))
                {
                    DateTime pomoc = new System.IO.FileInfo(fnLockerInst).LastWriteTime;
                    if (lastChanged == DateTime.MinValue || lastChanged.CompareTo(pomoc) < 0)
                    {
                        compressed = MainTools.Tools.ReadFile(fnLockerInst);
                        lastChanged = pomoc;
                    }
                }
                if (compressed!=null)
                {
                    Nacitaj(compressed);
                }
            }
            catch (Exception ex)
            {
                MainTools.Tools.EvidujRunLog(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the bytes as given, still masked, so NacitajLocalMsgs can decode them later with
        /// Nacitaj.
        /// </summary>
        public void ZapisLocalMsgs(byte[] data)
        {
            try
            {
                string fnLocker = GetMsgsFile();
                MainTools.Tools.WriteFile(fnLocker, data);
            }
            catch (Exception ex)
            {
                MainTools.Tools.EvidujRunLog(ex.ToString());
            }
        }

        /// <summary>
        /// Returns every loaded message, active or not, in sort order.
        /// </summary>
        public List<TipDnaMsg> GetMsgs()
        {
            return GetMsgs(false, null);
        }

        /// <summary>
        /// Insertion sort in descending key order. Each message goes before the first entry with a
        /// smaller key, so "09|..." comes before "05|...". A message with an equal key lands after
        /// the existing ones.
        /// </summary>
        public List<TipDnaMsg> GetMsgs(bool ibaAktivne, String agenda_typ_skoly)
        {
            List<TipDnaMsg> vysl = new List<TipDnaMsg>();
            
            if (m_messages != null && m_messages.Count>0)
            {
                foreach (TipDnaMsg t in m_messages.Values)
                {
                    if (!ibaAktivne || t.Aktivna(agenda_typ_skoly))
                    {
                        string sortS = t.GetSortString();
                        
                        bool pohov = false;
                        for (int i = 0; i < vysl.Count; i++)
                        {
                            if (vysl[i].GetSortString().CompareTo(sortS) < 0)
                            {
                                pohov = true;
                                vysl.Insert(i, t);
                                break;
                            }
                        }
                        if (!pohov)
                        {
                            vysl.Add(t);
                        }
                    }
                }
            }
            return vysl;
        }
    }
}

/*
 * Loads school catchment data from rajonsk.csv and rajony.csv, both located by
 * Tools.GetCiselnikyFile, and answers which schools serve a given district, town, street and
 * grade. Rajony.Init parses once: it first reads partner-system school records into a local map,
 * then walks rajony.csv as a small command language. In that file "okres:", "mesto:", "časť:",
 * "obvod:" and "škola:" lines set a current context, and plain lines attach streets or villages to
 * the current school or to listed school ids. Parsed towns, a name index and a per-district index
 * live in static fields and are then widened with lower-case and abbreviated aliases. The lookups
 * call Init, resolve the town through exact, fuzzy and suffix-stripping matches cached in the name
 * index, then ask the town or the village entries for schools.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Static holder for the parsed data. Every lookup calls Init, which parses only while m_mesta
    /// is still null, so if rajony.csv could not be read the next call tries again.
    /// </summary>
    class Rajony
    {
        /// <summary>
        /// Counts every reported problem but shows a message box only for the first ten, and only
        /// while m_debugMsgAlert is positive. Init copies MainForm.m_povolitScanReport into that
        /// flag and resets the count, so with reporting off problems are only counted.
        /// </summary>
        public static void DebugMsg(string msg)
        {
            m_debugMsgCount++;
            if (m_debugMsgAlert > 0)
                if (m_debugMsgCount <= 10)
                    evberaMessageBox.Show(msg, "evbeRa Agenda - Chybové hlásenie");
        }
       
        /// <summary>
        /// All parsed towns in file order. A non-null value also marks the data as loaded, which
        /// makes Init return at once.
        /// </summary>
        static List<RajonMesto> m_mesta = null;
        /// <summary>
        /// Maps a town name to a town. It holds the first town under each exact name, then
        /// lower-case and abbreviated aliases. Najdi also stores its lookup results here, including
        /// null for names that matched nothing.
        /// </summary>
        static Dictionary<string,RajonMesto> m_searchMesto = null;
        /// <summary>
        /// Maps a district name to that district's towns by name. After parsing, the original and
        /// lower-case district names point to the same inner dictionary, which likewise holds both
        /// original and lower-case town names.
        /// </summary>
        static Dictionary<string, Dictionary<string, RajonMesto>> m_searchOkres = null;

        /// <summary>
        /// Always 0 or 1, set by UpdateRocnikIncrement.
        /// </summary>
        public static int m_rocnikIncrement = 0;
        /// <summary>
        /// With no form only the month decides: 1 from March to August, otherwise 0. With a form,
        /// m_CurrentYear is compared with RecalcSchoolYear(): equal years use the same month rule,
        /// an earlier m_CurrentYear gives 1 and a later one gives 0. For example, with equal years
        /// the result is 1 in May and 0 in October.
        /// </summary>
        public static void UpdateRocnikIncrement(MainForm m_Form)
        {
            m_rocnikIncrement = 0;
            if(DateTime.Now.Month>=3 && DateTime.Now.Month<=8) {
              m_rocnikIncrement = 1; 
            }
            if(m_Form != null) {
                if (m_Form.m_CurrentYear == m_Form.m_DataManag.RecalcSchoolYear()) {
                    if (DateTime.Now.Month >= 3 && DateTime.Now.Month <= 8)
                    {
                        m_rocnikIncrement = 1;
                    }
                    else
                    {
                        m_rocnikIncrement = 0;
                    }
                }
                else if(m_Form.m_CurrentYear < m_Form.m_DataManag.RecalcSchoolYear()) {
                  m_rocnikIncrement = 1;
                }
                else {
                  m_rocnikIncrement = 0;
                }
            }
        }
        /// <summary>
        /// Stays 1 until Init copies the scan-report flag into it.
        /// </summary>
        private static int m_debugMsgAlert = 1;
        private static int m_debugMsgCount = 0;

        public static void Init()
        {
            if (m_mesta != null)
                return;

            // Without a form only the calendar month sets the increment.
            UpdateRocnikIncrement(null);

            m_debugMsgCount = 0;
            if (MainForm.m_povolitScanReport)
                m_debugMsgAlert = 1;
            else
                m_debugMsgAlert = 0;

            // Partner-system records keyed by their id, used only while school lines are parsed
            // below.
            Dictionary<string, PartnerSystemSkola> ps_skoly = new Dictionary<string, PartnerSystemSkola>();

            byte[] fl;
            
            // If ReadPFile yields null, no partner records are loaded, and every school line with
            // a partner id is later reported as not found unless that id is "xyz".
            fl = Tools.ReadPFile(Tools.GetCiselnikyFile("rajonsk.csv"), 92);
            if (fl != null)
            {
                // This file is decoded as UTF-8, unlike rajony.csv, which is decoded with code
                // page 1250.
                string ftext = Encoding.UTF8.GetString( fl );

                string[] lines = ftext.Split('\n');
                foreach (string line in lines)
                {
                    // Replace collapses each pair of spaces once, so four spaces become two. A
                    // null split is reported and skipped, and rows with fewer than six fields are
                    // skipped silently.
                    string[] fields = Tools.SplitCSVLine(line.Replace("  ", " "), ';', true);
                    if (fields == null)
                    {
                        DebugMsg("Chybný riadok: " + line);
                        continue;
                    }
                    if (fields.Length < 6) continue;

                    PartnerSystemSkola pss = new PartnerSystemSkola();

                    pss.id = fields[0];
                    pss.reg_name = fields[1];
                    pss.name = fields[2];
                    pss.street = fields[3];
                    pss.postalcode = fields[4];
                    pss.city = fields[5];
                    // On a duplicate id the first record is kept and the later one is reported.
                    if (ps_skoly.ContainsKey(pss.id))
                    {
                        DebugMsg("Duplikovane pss id: " + pss.id);
                        continue;
                    }
                    ps_skoly.Add(pss.id, pss);
                }
            }
            

            // The main catchment file. Without it m_mesta stays null and every lookup returns
            // null.
            string ffile = Tools.GetCiselnikyFile("rajony.csv");

            fl = Tools.ReadPFile(ffile, 75);
            if (fl != null)
            {
                // Assigned before any line is parsed, so the nested Init call made through
                // RajonSkola.NajdiSkolu returns at once instead of parsing again.
                m_mesta = new List<RajonMesto>();
                m_searchMesto = new Dictionary<string, RajonMesto>();
                m_searchOkres = new Dictionary<string, Dictionary<string, RajonMesto>>();

                string ftext = Encoding.GetEncoding(1250).GetString(fl);

                string[] lines = ftext.Split('\n');

                // Parser state. line_no is the 1-based line number used in messages. ckraj,
                // cmesto, ccast, line_last, cskola and cobec hold the current district, town, town
                // part, district number, school and village. Each command resets the levels below
                // it, so a school belongs to the latest ones seen above it.
                int line_no = 0;
                int line_last = 0;
                string ckraj = null;
                RajonMesto cmesto = null;
                string ccast = null;
                RajonSkola cskola = null;
                string cobec = null;

                // Punctuation and spaces trimmed from street names, school names and ids.
                char[] chTrim = new char[] { ',', '.', ' ', ';', '/', '!', ':' }; 

                // Ids of schools whose partner part is "xyz"; they are listed in the scan summary.
                List<string> vsetkySkolyNenajdeneVPartnerskomSysteme = new List<string>();

                foreach (string lineExt in lines)
                {
                    line_no++;
                    string[] fields = Tools.SplitCSVLine(lineExt.Replace( "  "," " ), ';', true);
                    if (fields == null)
                    {
                        DebugMsg("Riadok " + line_no + ": Chybný riadok: " + lineExt);
                        continue;
                    }
                    if (fields.Length < 1)
                        continue;
                    // Only the first field decides the line kind. A colon after at least one
                    // character makes it a command; otherwise it is a street line, and a colon at
                    // position 0 counts as no colon.
                    string cmd = fields[0].Trim();
                    if (cmd == "")
                        continue;
                    int cc1 = cmd.IndexOf(':');
                    if (cc1 <= 0)
                    {
                        // Street line layout: name; kind; optional village; optional school ids. A
                        // row with a single field has nothing to attach.
                        if (fields.Length < 2)
                            continue;
                        
                        // The village for this row is the third field when present, otherwise the
                        // one set by the last school line.
                        string cobec_pd = cobec;
                        if (fields.Length > 2 && fields[2].Trim() != "")
                        {
                            cobec_pd = fields[2].Trim();
                        }
                        
                        // Edge punctuation is removed and a "ulica " prefix or " ulica" suffix is
                        // dropped in any letter case. For example, "Ulica Hlavná," becomes "Ulica
                        // Hlavná" and then "Hlavná".
                        string infoText = fields[0].Trim().Trim(chTrim);
                        if (infoText.ToLower().StartsWith("ulica "))
                            infoText = infoText.Substring("ulica ".Length);
                        if (infoText.ToLower().EndsWith(" ulica"))
                            infoText = infoText.Substring(0, infoText.Length - " ulica".Length);

                        string infoText2 = fields[1].Trim();
                        List<RajonSkola> infodSkola = new List<RajonSkola>();

                        // Explicit ids replace the current school. They are lower-cased to match
                        // the ids stored by RajonSkola. The for loop rereads Count on every pass,
                        // so range members appended below are visited later by the same loop.
                        if (fields.Length > 3 && fields[3].Trim() != "")
                        {
                            string[] infodSkolaArr = fields[3].ToLower().Split(',');
                            List<string> infodSkolaList = new List<string>(infodSkolaArr);
                            for (int ii = 0; ii < infodSkolaList.Count; ii++)
                            {
                                string c = infodSkolaList[ii];
                                if (c.Trim() == "")
                                    continue;
                                // A range such as "ab3-ab5" needs two ends of at least three
                                // characters with the same two-character prefix and increasing,
                                // non-zero numbers; it expands to ab3, ab4 and ab5. Any other dash
                                // token, including a rejected range, falls through and is looked
                                // up as one whole id.
                                if (c.Contains("-"))
                                {
                                    string[] intervalList = c.Split('-');
                                    if (intervalList.Length != 2)
                                    {
                                        DebugMsg("Riadok " + line_no + ": Nepodarilo sa nájsť interval: " + c);
                                    }
                                    else
                                    {
                                        if (intervalList[0].Length >= 3 && intervalList[1].Length >= 3 && intervalList[0].Substring(0, 2) == intervalList[1].Substring(0, 2))
                                        {
                                            string cst = intervalList[0].Substring(0, 2);
                                            int k1 = Tools.StrToInt(intervalList[0].Substring(2), 0);
                                            int k2 = Tools.StrToInt(intervalList[1].Substring(2), 0);
                                            if (k1 == k2 || k1 > k2 || k1 == 0 || k2 == 0)
                                            {
                                                DebugMsg("Riadok " + line_no + ": Zlý interval idčiek: " + c + " ako " + k1 + "-" + k2);
                                            }
                                            else
                                            {
                                                for (int ik = k1; ik <= k2; ik++)
                                                    infodSkolaList.Add(cst + ik.ToString());

                                                // Skips looking up the range token itself.
                                                continue;
                                            }
                                        }
                                    }
                                }
                                // Only schools from earlier "škola:" lines can be found, because
                                // the id index fills as parsing goes.
                                RajonSkola rS = RajonSkola.NajdiSkolu(c.Trim());
                                if (rS == null)
                                {
                                    DebugMsg("Riadok " + line_no + ": Nepodarilo sa nájsť školu: " + c);
                                    continue;
                                }
                                infodSkola.Add(rS);
                            }
                        }
                        else
                        {
                            // Without ids the row belongs to the current school, which may be
                            // null; that case is reported below.
                            infodSkola.Add(cskola);
                        }
                        foreach (RajonSkola jSkola in infodSkola)
                        {
                            if (jSkola == null)
                            {
                                DebugMsg("Riadok " + line_no + ": Žiadna škola");
                                continue;
                            }
                            // One entry is built per school, so a row listing three ids creates
                            // three entries.
                            RajonUlica ru = new RajonUlica(jSkola, infoText, infoText2, cobec_pd);
                            // When the kind is "obec", the entry is attached to the village named
                            // by the first field within the current district.
                            // RajonObec.NajdiAleboPridaj creates that village on first use.
                            if (infoText2.ToLower() == "obec")
                            {
                                RajonObec ro = RajonObec.NajdiAleboPridaj(ckraj, infoText);
                                ro.PridajRajonUlica(ru);
                            }
                        }
                        continue;
                    }
                    // The split is at the first colon. The command is lower-cased, so "Mesto:" and
                    // "MESTO:" both match, while the content keeps its case.
                    string content = cmd.Substring(cc1 + 1).Trim();
                    cmd = cmd.Substring(0, cc1).ToLower().Trim();
                    switch (cmd)
                    {
                        case "okres":
                            {
                                // A new district clears every lower level, town included.
                                ckraj = content;
                                cmesto = null;
                                ccast = null;
                                line_last = 0;
                                cskola = null;
                                cobec = null;
                                break;
                            }
                        case "mesto":
                            {
                                RajonMesto najdeneMesto = null;
                                // An existing town is reused when the name index holds it under
                                // the same district, or when the current district's index holds
                                // it. A repeated "mesto:" line therefore reopens the town instead
                                // of duplicating it.
                                if (m_searchMesto.ContainsKey(content) && m_searchMesto[content].Okres == ckraj)
                                    najdeneMesto = m_searchMesto[content];
                                else if (ckraj != null && m_searchOkres.ContainsKey(ckraj) && m_searchOkres[ckraj].ContainsKey(content))
                                    najdeneMesto = m_searchOkres[ckraj][content];
                                if (najdeneMesto != null)
                                {
                                    cmesto = najdeneMesto;
                                    ccast = null;
                                    line_last = 0;
                                    cskola = null;
                                    cobec = null;
                                    break;
                                }
                                // A town that comes before any district is reported but still
                                // created, with a null district, and it goes into no district
                                // index.
                                if (ckraj == null)
                                    DebugMsg("Riadok " + line_no + ": mesto bez okresu: " + content);
                                cmesto = new RajonMesto(content, ckraj);
                                m_mesta.Add(cmesto);
                                // The name index keeps the first town with each name. Same-named
                                // towns in other districts are reachable only through
                                // m_searchOkres.
                                if (!m_searchMesto.ContainsKey(content))
                                {
                                    m_searchMesto.Add(content, cmesto);
                                }
                                if (ckraj != null)
                                {
                                    Dictionary<string, RajonMesto> krajSearch = null;
                                    if (m_searchOkres.ContainsKey(ckraj))
                                    {
                                        krajSearch = m_searchOkres[ckraj];
                                    }
                                    else
                                    {
                                        krajSearch = new Dictionary<string, RajonMesto>();
                                        m_searchOkres.Add(ckraj, krajSearch);
                                    }
                                    // Dictionary.Add throws if the same name is added twice within
                                    // one district. The check above prevents that.
                                    krajSearch.Add(content, cmesto);
                                }
                                ccast = null;
                                line_last = 0;
                                cskola = null;
                                cobec = null;
                                break;
                            }
                        case "časť":
                        case "cast":
                            {
                                // A town part clears the district number, school and village but
                                // keeps the town.
                                ccast = content;
                                line_last = 0;
                                cskola = null;
                                cobec = null;
                                break;
                            }
                        case "obvod":
                            {
                                // A non-numeric district number parses as 0.
                                line_last = Tools.StrToInt(content, 0);
                                cskola = null;
                                cobec = null;
                                break;
                            }
                        case "škola":
                        case "skola":
                            {
                                // Common spellings of "Základná škola" are unified and then
                                // shortened. For example, "ZÁKLADNÁ ŠKOLA s materskou školou
                                // Hlavná 1" becomes "Základná škola s materskou školou Hlavná 1",
                                // then "ZŠ s materskou školou Hlavná 1", then "ZŠ s MŠ Hlavná 1".
                                content = content.Replace("ZÁKLADNÁ ŠKOLA", "Základná škola").Replace("Základná Škola", "Základná škola").Replace("Základna škola", "Základná škola").Replace("  ", " ").Trim( chTrim );
                                if (content.ToLower().StartsWith("základná škola"))
                                {
                                    content = "ZŠ" + content.Substring("základná škola".Length);
                                }
                                if (content.ToLower().StartsWith("zš s materskou školou"))
                                {
                                    content = "ZŠ s MŠ" + content.Substring("zš s materskou školou".Length);
                                }
                                // Without a town the school is reported and skipped, because the
                                // RajonSkola constructor needs a town.
                                if (cmesto == null)
                                {
                                    DebugMsg("Riadok " + line_no + ": škola " + content + " nie je v meste");
                                    break;
                                }
                                string id = null;
                                PartnerSystemSkola pss=null;
                                // The second field holds "id,partner id". With both parts the
                                // partner record is looked up, and a miss is reported unless the
                                // partner part, lower-cased but untrimmed, is "xyz", which queues
                                // the id instead. With one part the whole value is the id, and the
                                // missing partner entry is reported.
                                if (fields.Length > 1)
                                {
                                    id = fields[1].Trim( chTrim ).Trim();
                                    if (id == "")
                                        id = null;
                                    if (id != null)
                                    {
                                        string[] pf = id.Trim( chTrim ).Split(',');
                                        if (pf.Length > 1)
                                        {
                                            id = pf[0].Trim();
                                            if (ps_skoly.ContainsKey(pf[1].Trim()))
                                            {
                                                pss = ps_skoly[pf[1].Trim()];
                                            }
                                            if (pss == null)
                                            {
                                                if (pf[1].ToLower() == "xyz")
                                                {
                                                    vsetkySkolyNenajdeneVPartnerskomSysteme.Add(id);
                                                }
                                                else
                                                {
                                                    DebugMsg("Riadok " + line_no + ": Neviem nájsť školu v PS: " + pf[1]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            DebugMsg("Riadok " + line_no + ": Škola nemá záznam v PS: " + id);
                                        }
                                    }
                                }
                                // A non-empty third field sets the village for the street lines
                                // that follow, and an empty one clears it. A missing field keeps
                                // the previous school's village, because a new school line does
                                // not reset cobec.
                                if (fields.Length > 2)
                                {
                                    cobec = fields[2].Trim();
                                    if (cobec == "")
                                    {
                                        cobec = null;
                                    }
                                }
                                // Id problems are only reported. The school is still created, and
                                // with a null id it stays out of the id index.
                                if (id == null)
                                {
                                    DebugMsg("Riadok " + line_no + ": Škola bez ID: " + content);
                                }
                                else if (id.Length < 3)
                                {
                                    DebugMsg("Riadok " + line_no + ": Škola s podozrivým ID: " + id);
                                }
                                else if(char.IsDigit(id,0))
                                {
                                    DebugMsg("Riadok " + line_no + ": Škola s podozrivým ID: " + id);
                                }
                                // The constructor adds the school to cmesto's list and to the id
                                // index. It then becomes the target of the following street lines
                                // that list no ids.
                                cskola = new RajonSkola(cmesto, ccast, line_last, content, id, pss);
                                break;
                            }
                        default:
                            {
                                DebugMsg("Riadok " + line_no + ": Uknown command: " + cmd);
                                break;
                            }
                    }
                }

                // The status text has one "district;town;school count" line per town, in file
                // order.
                if (MainForm.m_povolitScanReport)
                {
                    StringBuilder sbuil = new StringBuilder();
                    int numSkol = 0;

                    foreach (RajonMesto rm in m_mesta)
                    {
                        string mesto = rm.Mesto;
                        sbuil.Append(rm.Okres);
                        sbuil.Append(";");
                        sbuil.Append(rm.Mesto);
                        sbuil.Append(";");
                        sbuil.Append(rm.m_skoly.Count);
                        sbuil.Append("\r\n");
                        numSkol += rm.m_skoly.Count;
                    }

                    // Init set this flag from the same scan-report setting, so the file and
                    // summary appear whenever scan reports are on. Districts are counted before
                    // the lower-case aliases below are added, so the count covers only districts
                    // that have a town.
                    if (m_debugMsgAlert > 0)
                    {
                        string vse = "";
                        foreach (string ss in vsetkySkolyNenajdeneVPartnerskomSysteme)
                            vse = vse + "," + ss;

                        Tools.WriteFile(Tools.GetCiselnikyFile("rajon_stav.csv"), Encoding.GetEncoding(1250).GetBytes(sbuil.ToString()));
                        String tt = "Počet okresov: " + m_searchOkres.Count + "; Počet miest: " + m_mesta.Count + "; Počet škôl: " + numSkol;
                        if (vse != "")
                            tt += "\r\nNenájdené v PS: " + vse.Trim(',');
                        evberaMessageBox.Show(tt);
                    }
                }

                // Adds lower-case aliases. Town keys are copied into a list first, and district
                // keys are added only after the loop, because a Dictionary cannot change while it
                // is being enumerated. Each lower-case district key shares the same inner
                // dictionary.
                List<string> okresi = new List<string>();
                foreach (string k in m_searchOkres.Keys)
                {
                    okresi.Add(k);
                    List<string> mestaKrajov = new List<string>();
                    foreach (string m in m_searchOkres[k].Keys)
                        mestaKrajov.Add( m );
                    foreach(string m in mestaKrajov)
                    {
                        String mm = m.ToLower();
                        if (!m_searchOkres[k].ContainsKey(mm))
                            m_searchOkres[k].Add(mm, m_searchOkres[k][m]);
                    }
                }
                
                foreach (string k in okresi) {
                    String kk = k.ToLower();
                    if (!m_searchOkres.ContainsKey(kk))
                      m_searchOkres.Add(kk, m_searchOkres[k]);
                }
                
                // Adds global lower-case names and short forms. " nad " yields " n/" and " n."
                // variants, and " pod " yields " p/" and " p.". For example, "brod nad riekou" is
                // also reachable as "brod n/riekou" and "brod n.riekou". Existing keys are never
                // overwritten.
                foreach (RajonMesto rm in m_mesta)
                {
                    string mesto = rm.Mesto;
                    String mm = mesto.ToLower();
                    if (!m_searchMesto.ContainsKey(mm))
                    {
                        m_searchMesto.Add(mm, rm);
                    }
                    if (mm.Contains(" nad "))
                    {
                        String tm2 = mm.Replace(" nad ", " n/");
                        if(!m_searchMesto.ContainsKey(tm2))
                            m_searchMesto.Add(tm2, rm);
                        tm2 = mm.Replace(" nad ", " n.");
                        if (!m_searchMesto.ContainsKey(tm2))
                            m_searchMesto.Add(tm2, rm);
                    }         
                    else if (mm.Contains(" pod "))
                    {
                        String tm2 = mm.Replace(" pod ", " p/");
                        if (!m_searchMesto.ContainsKey(tm2))
                            m_searchMesto.Add(tm2, rm);
                        tm2 = mm.Replace(" pod ", " p.");
                        if (!m_searchMesto.ContainsKey(tm2))
                            m_searchMesto.Add(tm2, rm);
                    }
                }
            }

        }

        public static RajonMesto Najdi(string okres, string mesto)
        {
            Init();
            if (m_mesta == null)
                return null;

            {
                if (mesto == null)
                    return null;
                mesto = mesto.Trim();
                if (mesto == "")
                    return null;

                if (okres != null)
                {
                    string okresL = okres.Trim().ToLower();
                    if (!m_searchOkres.ContainsKey(okresL))
                    {
                        int cc = okresL.LastIndexOf(' ');
                        if (cc > 0)
                        {
                            string rim = okresL.Substring(cc + 1);
                            if (rim == "i" || rim == "ii" || rim == "iii" || rim == "iv" || rim == "v" || rim == "vi")
                            {
                                if (m_searchOkres.ContainsKey(okresL.Substring(0, cc)))
                                    okresL = okresL.Substring(0, cc);
                            }
                        }
                    }
                    if (m_searchOkres.ContainsKey(okresL))
                    {
                        string quickMesto = mesto.ToLower();
                        Dictionary<string, RajonMesto> mestaNaOkres = m_searchOkres[okresL];
                        if (mestaNaOkres.ContainsKey(quickMesto))
                        {
                            return mestaNaOkres[quickMesto];
                        }
                    }
                }

                string mestoL = mesto.ToLower();
                if (!m_searchMesto.ContainsKey(mestoL))
                {

                    foreach (RajonMesto o in m_mesta)
                    {
                        // The first town in file order whose lower-case name is within 1 of the
                        // request by Tools.StringDistance wins. The cache key ignores the
                        // district, so later calls with this name get that town whatever district
                        // they pass.
                        int dist = Tools.StringDistance(o.Mesto.ToLower(), mestoL);

                        if (dist <= 1)
                        {
                            m_searchMesto.Add(mestoL, o);
                            return o;
                        }
                    }
                    // A trailing digit or dot is dropped and the lookup retried. For example,
                    // "hora 2" becomes "hora ", which trims to "hora". The result is cached even
                    // when it is null.
                    if (char.IsDigit(mestoL, mestoL.Length - 1) || mestoL[mestoL.Length - 1] == '.')
                    {
                        RajonMesto o = Najdi(okres, mestoL.Substring(0, mestoL.Length - 1));
                        m_searchMesto.Add(mestoL, o);
                        return o;
                    }
                    int cc = mestoL.LastIndexOf(' ');
                    if (cc > 0)
                    {
                        string rim = mestoL.Substring(cc + 1);
                        RajonMesto o = null;
                        if (rim == "i" || rim == "ii" || rim == "iii" || rim == "iv" || rim == "v" || rim == "vi")
                            o = Najdi(okres, mestoL.Substring(0, cc));
                        if(o != null)
                        {
                            m_searchMesto.Add(mestoL, o);
                            return o;
                        }
                    }
                    // The text before the first dash is retried. For example, "hora - stred" tries
                    // "hora".
                    cc = mestoL.IndexOf('-');
                    if (cc > 0)
                    {
                        string mp = mestoL.Substring(0, cc).Trim();
                        RajonMesto o = Najdi(okres, mp);
                        if (o != null)
                        {
                            m_searchMesto.Add(mestoL, o);
                            return o;
                        }
                    }
                    // Caching null makes later calls with this name return null at once.
                    m_searchMesto.Add(mestoL, null);
                    return null;
                }
                else
                {
                    return m_searchMesto[mestoL];
                }
            }
        }

        /// <summary>
        /// If the town is empty, a bare district serves as the town. Otherwise a street that
        /// reduces to a village in the district becomes the town, or failing that, the text after
        /// the street's last comma. The town's own Najdi is tried first, and the village entries
        /// are the fallback.
        /// </summary>
        public static RajonSkoly Najdi(string okres, string mesto, string ulica, int rocnik)
        {
            RajonSkoly rajonSkola = null;

            if (mesto == null)
                mesto = "";
            else
                mesto = mesto.Trim();
            if (ulica != null)
                ulica = ulica.Trim();

            if (mesto == "")
            {
                if (ulica == null || ulica == "")
                {
                    if (okres != null && okres != "")
                    {
                        mesto = okres;
                    }
                }

                if (ulica != null && ulica != "")
                {
                    // House numbers and " d.", " č." or " č.d." markers are stripped before the
                    // village test. For example, "Dolná Ves č. 12" becomes "dolná ves č. ", then
                    // "dolná ves č.", then "dolná ves". Only the town is replaced; ulica keeps its
                    // full text.
                    string ulicaTest = ulica.ToLower().Trim();

                    while (ulicaTest.Length > 0 && char.IsDigit(ulicaTest, ulicaTest.Length - 1))
                        ulicaTest = ulicaTest.Substring(0, ulicaTest.Length - 1);
                    ulicaTest = ulicaTest.Trim();
                    while (ulicaTest.EndsWith(" d.") || ulicaTest.EndsWith(" č."))
                        ulicaTest = ulicaTest.Substring(0, ulicaTest.Length - 3);
                    if (ulicaTest.EndsWith(" č.d."))
                        ulicaTest = ulicaTest.Substring(0, ulicaTest.Length - 5);
                    ulicaTest = ulicaTest.Trim();

                    RajonObec ro = RajonObec.Najdi(okres, ulicaTest);
                    if (ro != null)
                    {
                        mesto = ulicaTest;
                    }
                }
            }
            // For example, the street "Hlavná 5, Hora" yields the town "Hora" and the street
            // "Hlavná 5".
            if(mesto == "" && ulica != null && ulica.Contains(","))
            {
                int cc = ulica.LastIndexOf(",");
                mesto = ulica.Substring(cc + 1).Trim();
                ulica = ulica.Substring(0, cc).Trim();
            }

            // Najdi returns null for an empty town, which leaves only the village scan.
            RajonMesto rm = Najdi(okres, mesto);
            if (rm != null)
            {
                rajonSkola = rm.Najdi(ulica, rocnik);
                if(rajonSkola != null)
                    return rajonSkola;
            }

            RajonObec ro1 = RajonObec.Najdi(okres, mesto);
            if (ro1 != null)
            {
                foreach (RajonUlica ru in ro1.GetRajonUlice())
                {
                    if (ru.SediRocnik(rocnik))
                    {
                        // The first entry matching the grade creates the result, and later matches
                        // add their schools with PridajSkolu. The method returns null when nothing
                        // matches.
                        if (rajonSkola == null)
                        {
                            rajonSkola = new RajonSkoly(ru.Skola);
                        }
                        else
                        {
                            rajonSkola.PridajSkolu(ru.Skola);
                        }
                    }
                }
            }

            return rajonSkola;
        }

        /// <summary>
        /// Returns null when rajony.csv could not be read. Callers get the field's own list, not a
        /// copy.
        /// </summary>
        public static List<RajonMesto> GetMesta()
        {
            Init();
            return m_mesta;
        }
    }

    /// <summary>
    /// One row of rajonsk.csv, with fields in column order 0 to 5. Init fills it and attaches it to
    /// schools through their partner id.
    /// </summary>
    class PartnerSystemSkola
    {
        public String id;
        public String reg_name;
        public String name;
        public String street;
        public String postalcode;
        public String city;
    }

    /// <summary>
    /// A school from a "škola:" line, tied to its town, town part and district number, with an
    /// optional partner record.
    /// </summary>
    class RajonSkola
    {
        private string m_id;

        private RajonMesto m_mesto;
        private string m_cast;
        private int m_skolsky_obvod;
        private string m_skola;

        /// <summary>
        /// Static id index shared by all schools. It is created with the first id, and its keys are
        /// lower-case.
        /// </summary>
        private static Dictionary<string, RajonSkola> m_id2skola;

        public List<RajonUlica> m_ulice = new List<RajonUlica>();
        
        private PartnerSystemSkola m_pss;
        /// <summary>
        /// The school joins its town's list before the duplicate check, so a school with a repeated
        /// id still appears in the town while the index keeps the first school with that id. A null
        /// town would throw here; Init calls this only when a current town exists.
        /// </summary>
        public RajonSkola(RajonMesto mesto, string cast, int obvod, string skola, string id, PartnerSystemSkola pss)
        {
            m_mesto = mesto;
            m_cast = cast;
            m_skolsky_obvod = obvod;
            m_skola = skola;
            if (id != null)
            {
                id = id.ToLower();
                m_id = id;
            }
            m_pss = pss;
            m_mesto.m_skoly.Add(this);
            if (id != null)
            {
                if (m_id2skola == null)
                    m_id2skola = new Dictionary<string, RajonSkola>();
                if (m_id2skola.ContainsKey(id))
                {
                    Rajony.DebugMsg("Viacnásobné id školy: " + id);
                    return;
                }
                m_id2skola.Add(id, this);
            }
        }

        public PartnerSystemSkola PSS { 
            get
            {
                return m_pss;
            }
        }

        public RajonMesto Mesto
        {
            get
            {
                return m_mesto;
            }
        }

        public string Skola
        {
            get
            {
                return m_skola;
            }
        }

        public string ID
        {
            get
            {
                return m_id;
            }
        }

        public string Cast
        {
            get
            {
                return m_cast;
            }
        }

        public int Obvod
        {
            get
            {
                return m_skolsky_obvod;
            }
        }

        /// <summary>
        /// Street and postal code come from the partner record, or are empty strings when the
        /// school has none.
        /// </summary>
        public string Ulica
        {
            get
            {
                if (m_pss != null)
                {
                    return m_pss.street;
                }
                return "";
            }
        }
        public string PSC
        {
            get
            {
                if (m_pss != null)
                {
                    return m_pss.postalcode;
                }
                return "";
            }
        }

        /// <summary>
        /// Returns null if no school with an id was ever created, because m_id2skola is still null then.
        /// The id must already be lower-case.
        /// </summary>
        public static RajonSkola NajdiSkolu(string id)
        {
            // During Init's own parsing m_mesta is already set, so this returns at once; for other
            // callers it loads the data first.
            Rajony.Init();
            if (m_id2skola != null && m_id2skola.ContainsKey(id))
                return m_id2skola[id];
            return null;
        }
    }
}

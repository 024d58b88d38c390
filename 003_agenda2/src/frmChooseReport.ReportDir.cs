/*
 * Supports browsing the reports of one report folder. Static helpers drive either a WinForms
 * ListView or a DevComponents AdvTree through the same calls, and a comparer sorts AdvTree columns
 * by a chain of column ids. ReportDir.InitTreeNodes reads the folder's tags.txt into ReportDirTag
 * objects and ReportDirSkupina groups. ReportDirTag.Splna tests a ReportListViewItem against its
 * ordered plus/minus ReportDirTagKriterium list, and a criterion can call back into another tag of
 * the same ReportDir. ReportDir also keeps per-item integer flags in flags.txt, keyed by
 * ReportListViewItem.FlagHashIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MainTools;
using Shell32;
using System.Runtime.InteropServices;
using System.Management;

namespace agenda2
{
	public partial class frmChooseReport : System.Windows.Forms.Form
	{
		public partial class MyListViewItem
		{
            /// <summary>
            /// Empties a ListView's items or an AdvTree's nodes; any other control type is left
            /// untouched.
            /// </summary>
            public static void ClearItems(System.Windows.Forms.Control c)
            {
                if (c is System.Windows.Forms.ListView)
                {
                    ListView lv = (ListView)c;
                    lv.Items.Clear();
                }
                else if (c is DevComponents.AdvTree.AdvTree)
                {
                    DevComponents.AdvTree.AdvTree tv = (DevComponents.AdvTree.AdvTree)c;
                    tv.Nodes.Clear();
                }
            }
            /// <summary>
            /// Suspends redrawing of a ListView or AdvTree; pair each call with EndUpdate so the
            /// control draws again after a batch of changes.
            /// </summary>
            public static void BeginUpdate(System.Windows.Forms.Control c)
            {
                if (c is System.Windows.Forms.ListView)
                {
                    ListView lv = (ListView)c;
                    lv.BeginUpdate();
                }
                else if (c is DevComponents.AdvTree.AdvTree)
                {
                    DevComponents.AdvTree.AdvTree tv = (DevComponents.AdvTree.AdvTree)c;
                    tv.BeginUpdate();
                }
            }
            public static void EndUpdate(System.Windows.Forms.Control c)
            {
                if (c is System.Windows.Forms.ListView)
                {
                    ListView lv = (ListView)c;
                    lv.EndUpdate();
                }
                else if (c is DevComponents.AdvTree.AdvTree)
                {
                    DevComponents.AdvTree.AdvTree tv = (DevComponents.AdvTree.AdvTree)c;
                    tv.EndUpdate();
                }
            }

            /// <summary>
            /// Adds the column only when m_fcr.MaTabStlpec(rd, id) is true; otherwise nothing
            /// changes. The id is stored as the column Tag (and, for AdvTree, also its Name) so
            /// later code can find the column by id.
            /// </summary>
            public static void PridajStlpec(frmChooseReport m_fcr,
                System.Windows.Forms.Control c,
                ReportDir rd,
                string nazov,
                string id,
                int width)
            {
                if (!m_fcr.MaTabStlpec(rd, id))
                {
                    return;
                }
                if (c is System.Windows.Forms.ListView)
                {
                    ListView lv = (ListView)c;
                    ColumnHeader ch = lv.Columns.Add(nazov, width, HorizontalAlignment.Left);
                    ch.Tag = id;
                }
                else if (c is DevComponents.AdvTree.AdvTree)
                {
                    DevComponents.AdvTree.AdvTree tv = (DevComponents.AdvTree.AdvTree)c;
                    var ch = new DevComponents.AdvTree.ColumnHeader(nazov);
                    ch.Tag = id;
                    ch.Editable = false;
                    ch.DoubleClickAutoSize = true;
                    // Minimum width is a quarter of the requested width but never below 16: width
                    // 100 gives 25, width 40 gives 16. A width of 0 or less keeps the header's
                    // default width.
                    ch.MinimumWidth = Math.Max(width / 4, 16);
                    if (width > 0) ch.Width.Absolute = width;
                    // Two comparers give the AdvTree ascending and descending sorting; the reverse
                    // flag only affects the primary key inside Compare.
                    ch.SortComparer = new ColumnComparerID(m_fcr, id, rd, false);
                    ch.SortComparerReverse = new ColumnComparerID(m_fcr, id, rd, true);
                    // The flag column opts out of double-click and automatic sizing, so it keeps
                    // the width set above.
                    if (id == "flag") { ch.DoubleClickAutoSize = false; ch.Width.AutoSize = false; }

                    ch.Name = id;
                    tv.Columns.Add(ch);
                }
            }
		}

		/// <summary>
		/// Orders AdvTree nodes by the clicked column first, then breaks ties by the nazov, popis
		/// and rok columns in that order.
		/// </summary>
		public class ColumnComparerID : System.Collections.IComparer
		{
			private string id;
			private System.Collections.Generic.List<string> cmpids;
			private ReportDir rd;
			/// <summary>
			/// Stored as a multiplier, +1 for ascending and -1 for descending, applied to the
			/// result of the first key.
			/// </summary>
			private int reverse = 1;
            private frmChooseReport m_fcr;

			public ColumnComparerID(frmChooseReport fcr, string id, ReportDir rd, bool reverse)
			{
                m_fcr = fcr;
				this.id = id;
				this.rd = rd;
				this.reverse = reverse ? -1 : 1;
				this.cmpids = new List<string>();
				this.cmpids.Add(id);
				// The primary id is never repeated among the tie-breakers: id "popis" gives the
				// list popis, nazov, rok.
				if (id != "nazov")
                {
                    cmpids.Add("nazov");
                }
                if (id != "popis")
                {
                    cmpids.Add("popis");
                }
                if (id != "rok")
                {
                    cmpids.Add("rok");
                }
                // Drops every key whose column MaTabStlpec reports as absent for this folder; i--
                // makes the loop check the element that shifts into the freed slot.
                for (int i = 0; i < cmpids.Count; i++)
                {
                    if (!m_fcr.MaTabStlpec(rd, cmpids[i]))
                    {
                        cmpids.RemoveAt(i);
                        i--;
                    }
                }
			}

			/// <summary>
			/// For each key the cell index comes from TabStlpecIndex, and a node with too few cells
			/// counts as an empty value. Both empty or both equal moves on to the next key; all
			/// keys tied, or any exception (logged), returns 0.
			/// </summary>
			int System.Collections.IComparer.Compare(Object x, Object y)
			{
			    try {
                    DevComponents.AdvTree.Node a = (DevComponents.AdvTree.Node)x;
                    DevComponents.AdvTree.Node b = (DevComponents.AdvTree.Node)y;
                    int r = 0;
                    foreach (string p in cmpids)
                    {
                        int ix = m_fcr.TabStlpecIndex(rd, p);
                        string ax = (a.Cells.Count > ix) ? a.Cells[ix].Text : null;
                        string bx = (b.Cells.Count > ix) ? b.Cells[ix].Text : null;
                        // A flag cell shows an image and no text, so an image index above 0 is
                        // turned into text to let flagged rows sort apart from unflagged ones.
                        if (p == "flag")
                        {
                            if (ax == "" && a.Cells[ix].Images.ImageIndex > 0) ax = a.Cells[ix].Images.ImageIndex.ToString();
                            if (bx == "" && b.Cells[ix].Images.ImageIndex > 0) bx = b.Cells[ix].Images.ImageIndex.ToString();
                        }
                        if (ax == null) ax = "";
                        if (bx == null) bx = "";
                        // A non-empty value always sorts before an empty one, whichever direction
                        // is chosen: "abc" against "" returns -1 even when sorting in reverse.
                        if (ax != "" && bx == "") return -1;
                        if (bx != "" && ax == "") return 1;
                        if (ax != "" && bx != "" && ax != bx)
                        {
                            // Only the first key (r == 0) is reversed; tie-breaking keys always
                            // compare ascending.
                            if (r == 0)
                            {
                                return ax.CompareTo(bx) * reverse;
                            }
                            else
                            {
                                return ax.CompareTo(bx);
                            }
                        }
                        r++;
                    }
                    return 0;
                } catch (Exception ex) {
                    Tools.EvidujRunLog(ex.ToString());
                    return 0;
                }
			}
		}

		/// <summary>
		/// One plus or minus line of a tag: picks a report property and tests it against a wildcard
		/// pattern.
		/// </summary>
		public class ReportDirTagKriterium
        {
            private string m_operacia;
            private string m_wildcard;
            private System.Text.RegularExpressions.Regex m_wildcardRegex;
            /// <summary>
            /// Used when the XML element has no "co" attribute.
            /// </summary>
            private string m_property = "OfficialCurrentOrOriginalFilename";

            public ReportDirTagKriterium(string operacia, string wildcard)
            {
                m_operacia = operacia;
                m_wildcard = wildcard;
                // The pattern is anchored at both ends, '.' matches only a dot and '*' matches any
                // run: "ab*.x" becomes ^ab.*\.x$, which matches "abc.x" but not "abcxx".
                m_wildcardRegex = new System.Text.RegularExpressions.Regex("^" + wildcard.Replace(".", "\\.").Replace("*", ".*") + "$");
            }

            public string Operacia
            {
                get { return m_operacia; }
            }

            /// <summary>
            /// Write-only; set from the "co" attribute while the tag is read.
            /// </summary>
            public string Property
            {
                set { m_property = value; }
            }

            /// <summary>
            /// Chooses the text to test from m_property and then runs the regex on it.
            /// VhodnePreTypSkoly and Tag return their own answer instead of matching. An unknown
            /// property gives false, and any exception is logged and gives false.
            /// </summary>
            public bool Splna(ReportListViewItem rlvi, ReportDir parentRD)
            {
                try
                {
                    string text = "";
                    if (m_property == "OfficialCurrentOrOriginalFilename")
                    {
                        text = rlvi.Report.OfficialCurrentOrOriginalFilename;
                    }
                    else if (m_property == "Nazov")
                    {
                        text = rlvi.Report.Nazov;
                    }
                    else if (m_property == "Popis")
                    {
                        text = rlvi.Report.Popis;
                    }
                    else if (m_property == "Verzia")
                    {
                        text = rlvi.Report.VerziaRegistrovana.ToString();
                    }
                    else if (m_property == "Impresia")
                    {
                        text = rlvi.Report.SevtImpresia;
                    }
                    else if (m_property == "Lang")
                    {
                        text = rlvi.Report.MainLang;
                    }
                    else if (m_property == "VhodnePreTypSkoly")
                    {
                        return rlvi.Report.VhodnePreTypSkoly(m_wildcard);
                    }
                    else if (m_property == "CistyPapierTlacivo")
                    {
                        // Adds 1 for NaCistyPapier and 2 for NaTlacivo, so the text is "0" to "3";
                        // both set gives "3".
                        text = ((rlvi.Report.NaCistyPapier ? 1 : 0) + (rlvi.Report.NaTlacivo ? 2 : 0)).ToString();
                    } 
                    else if (m_property == "Zoznam")
                    {
                        // "0" when JeFormularovaZostava() is true, otherwise "1".
                        text = (rlvi.Report.JeFormularovaZostava() ? "0" : "1");
                    }
                    else if (m_property == "DokumentID")
                    {
                        // When the id is missing, text stays "", so only a pattern that matches an
                        // empty string, such as "*", passes.
                        if (rlvi.DokumentID != null)
                        {
                            text = rlvi.DokumentID;
                        }
                    }
                    else if (m_property == "Predpis")
                    {
                        if (rlvi.Predpis != null && rlvi.Predpis.m_predpisID != null)
                        {
                            text = rlvi.Predpis.m_predpisID;
                        }
                    }
                    else if (m_property == "MaPredpis")
                    {
                        // Text is "1" when a settings id exists, otherwise "", so "1" as the
                        // pattern selects items that have one.
                        if (rlvi.Predpis != null && rlvi.Predpis.m_predpisID != null)
                        {
                            text = "1";
                        }
                    }
                    else if (m_property == "ExistujeNovsia")
                    {
                        // "1" when the static map holds the report's SevtSkladoveCislo and its
                        // value differs from SevtImpresia with 'e' trimmed from both ends, or
                        // SevtImpresia is null. A null map or a missing key gives "0".
                        bool ex = false;
                        if (frmChooseReport.m_skladoveCisloBestImpresia != null && frmChooseReport.m_skladoveCisloBestImpresia.ContainsKey(rlvi.Report.SevtSkladoveCislo))
                        {
                            if (rlvi.Report.SevtImpresia != null && frmChooseReport.m_skladoveCisloBestImpresia[rlvi.Report.SevtSkladoveCislo] == rlvi.Report.SevtImpresia.Trim('e'))
                            {
                                // ok
                            }
                            else
                            {
                                ex = true;
                            }
                        }
                        text = ex ? "1" : "0";
                    }
                    else if (m_property == "Tag")
                    {
                        // The wildcard holds the id of another tag in the same folder. An id
                        // absent from the dictionary makes the indexer throw, which the catch
                        // below turns into false.
                        if (parentRD == null || parentRD.m_reportDirTags == null) return false;
                        var t = parentRD.m_reportDirTags[m_wildcard];
                        if (t == null) return false;
                        return t.Splna(rlvi);
                    }
                    else
                    {
                        return false;
                    }
                    System.Text.RegularExpressions.Match mtc = m_wildcardRegex.Match(text);

                    if (mtc != null && mtc.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Tools.EvidujRunLog("Splna: " + e.ToString());
                    return false;
                }
            }
        }
        /// <summary>
        /// A named tag from tags.txt: an ordered list of criteria, the ReportDir it was read from
        /// and the group it was last put into.
        /// </summary>
        public class ReportDirTag
        {
            private string m_id;
            private string m_meno;
            private System.Collections.ArrayList m_kriteria;
            private ReportDir m_parentReportDir;
            private ReportDirSkupina m_parentSkupina;

            public ReportDirTag(string id, string meno, ReportDir parent)
            {
                m_id = id;
                m_meno = meno;
                m_parentReportDir = parent;
            }
            public string Meno
            {
                get { return m_meno; }
            }
            public string ID
            {
                get { return m_id; }
            }
            public void SetSkupina(ReportDirSkupina rds)
            {
                m_parentSkupina = rds;
            }
            public ReportDirSkupina Skupina
            {
                get { return m_parentSkupina; }
            }
            public ReportDir ParentReportDir
            {
                get { return m_parentReportDir; }
            }

            /// <summary>
            /// Replaces any earlier criteria. Only child elements named plus or minus are kept, in
            /// document order, which Splna depends on; the trimmed inner text is the wildcard and
            /// an optional "co" attribute sets the property.
            /// </summary>
            public void NacitajKriteria(System.Xml.XmlNode x)
            {
                m_kriteria = new System.Collections.ArrayList();

                foreach (System.Xml.XmlNode x2 in x.ChildNodes)
                {
                    if (x2.Name == "plus" || x2.Name == "minus")
                    {
                        var t = new ReportDirTagKriterium(x2.Name, x2.InnerText.Trim());
                        var co = x2.Attributes["co"];
                        if (co != null) t.Property = co.Value;
                        m_kriteria.Add(t);
                    }
                }
            }

            /// <summary>
            /// When the item has settings, the built-in ids below decide from the settings'
            /// m_typSkoly or m_langs and return at once without looking at criteria. Items without
            /// settings, other ids and the "ms" fall-through use the criteria list.
            /// </summary>
            public bool Splna(ReportListViewItem rlvi)
            {
                if (rlvi.Predpis != null)
                {
                    GenerickeTlacivoSettings g = rlvi.Predpis;
                    // The school type is compared by its string form against a fixed code.
                    if (ID == "zs") { return g.m_typSkoly.ToString() == "1"; }
                    // For "ms", type "6" is accepted, any type other than "1" is rejected, and
                    // type "1" falls through to the criteria list.
                    if (ID == "ms") {
                        // zamerané strediská hodnotíme ako TypSkoly == 6
                        if (g.m_typSkoly.ToString() == "6") { return true; }
                        if (g.m_typSkoly.ToString() != "1") { return false; }
                    }
                    else if (ID == "ss") { return g.m_typSkoly.ToString() == "2"; }
                    else if (ID == "kon") { return g.m_typSkoly.ToString() == "7"; }
                    else if (ID == "zus") { return g.m_typSkoly.ToString() == "5"; }
                    else if (ID == "szs") { return g.m_typSkoly.ToString() == "11"; }
                    else if (ID == "prs") { return g.m_typSkoly.ToString() == "13"; }
                    else if (ID == "jazykovka") { return g.m_typSkoly.ToString() == "12"; }
                    else if (ID == "svk" || ID == "sk") { string lng = ID.Replace("svk", "sk").ToUpper(); if (g.m_langs == null || g.m_langs.Length == 0) return false; if (g.m_langs.Length == 1 && g.m_langs[0] != lng) return false; if (g.m_langs.Length >= 2) return false; return true; }
                    else if (ID == "mad" || ID == "nem" || ID == "ukr" || ID == "rsn" || ID == "spa" || ID == "fra" || ID == "tal" || ID == "rus" || ID == "bul" || ID == "ang") { string lng = ID.ToUpper(); if (g.m_langs == null || g.m_langs.Length == 0) return false; if (g.m_langs.Length == 1 && g.m_langs[0] != lng) return false; if (g.m_langs.Length >= 2 && g.m_langs[0] != lng && g.m_langs[1] != lng) return false; return true; }
                    else if (ID == "bianko") { return true; }
                }
                // A tag whose criteria were never loaded matches nothing.
                if (m_kriteria == null) return false;
                bool splna = false;

                // Starts as false. A plus line is only tried while the result is false and can
                // switch it on; a minus line is only tried while it is true and can switch it off.
                // For plus "*" then minus "x*", a file named "xa" ends false and "ab" ends true.
                foreach (ReportDirTagKriterium rdtk in m_kriteria)
                {
                    if (splna && rdtk.Operacia == "plus") continue;
                    if (!splna && rdtk.Operacia == "minus") continue;
                    if (rdtk.Splna(rlvi, ParentReportDir))
                    {
                        if (rdtk.Operacia == "plus")
                        {
                            splna = true;
                        }
                        else if (rdtk.Operacia == "minus")
                        {
                            splna = false;
                        }
                    }
                }

                return splna;
            }
        }

        /// <summary>
        /// A named group of tags; m_tags is filled by ReportDir.InitTreeNodes in the order the
        /// group lists them.
        /// </summary>
        public class ReportDirSkupina
        {
            private string m_meno;
            private bool m_zobrazovatStlpec;
            public System.Collections.ArrayList m_tags;

            public ReportDirSkupina(string meno, bool zobrazovatStlpec)
            {
                m_meno = meno;
                m_zobrazovatStlpec = zobrazovatStlpec;
                m_tags = new System.Collections.ArrayList();
            }

            public string Meno
            {
                get { return m_meno; }
            }
            public string TechnickeMeno
            {
                // Builds an identifier from the name: "RDS_" plus the name after
                // Tools.Oddiakritizuj, with spaces, dots and commas replaced by underscores.
                get { return "RDS_" + Tools.Oddiakritizuj(m_meno).Replace(" ", "_").Replace(".", "_").Replace(",", "_"); }
            }
            public bool ZobrazovatStlpec
            {
                get { return m_zobrazovatStlpec; }
            }
        }

        /// <summary>
        /// One report folder under Tools.GetRepDir(), with display text, icon, tags loaded on first
        /// use and per-item flags.
        /// </summary>
        public class ReportDir
        {
            private string m_text;
            private string m_dir;
            private string m_icon;
            private bool m_automatic;

            /// <summary>
            /// Both collections are null until InitTreeNodes has parsed tags.txt, and stay null
            /// when the file is missing. m_reportDirTags is keyed by tag id and is what "Tag"
            /// criteria look up.
            /// </summary>
            public System.Collections.Generic.List<ReportDirSkupina> m_tagSkupiny;
            public System.Collections.Generic.Dictionary<string, ReportDirTag> m_reportDirTags;            
            private bool m_tagsInitialized = false;

            /// <summary>
            /// Null means flags.txt has not been read yet; InitFlags loads it once.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, int> m_flags = null;

            public ReportDir(string text, string dir, string icon)
            {
                m_text = text;
                m_dir = dir;
                m_icon = icon;
            }

            /// <summary>
            /// Only this constructor sets Automatic; the other leaves it false.
            /// </summary>
            public ReportDir(string text, string dir, string icon, bool auto)
            {
                m_text = text;
                m_dir = dir;
                m_icon = icon;
                m_automatic = auto;
            }

            public bool AreTagsInitialized()
            {
                return m_tagsInitialized;
            }

            public string Text
            {
                get { return m_text; }
            }

            public string Dir
            {
                get { return m_dir; }
            }

            public string Icon
            {
                get { return m_icon; }
            }

            public bool Automatic
            {
                get { return m_automatic; }
            }

            public int ImageIndex
            {
                get
                {
                    return MainForm.GetImageIndex(Icon);
                }
            }


            string GetFlagsFile()
            {
                return Tools.GetRepDir() + "/" + m_dir + "/flags.txt";
            }

            /// <summary>
            /// The dictionary is created before reading, so a failed read leaves it empty or partly
            /// filled and later calls do not retry. Each line is "key;value" with the value parsed
            /// with default 0. Lines with fewer than two fields are skipped, and with duplicate
            /// keys the last one wins.
            /// </summary>
            void InitFlags()
            {
                if (m_flags != null) return;
                try
                {
                    m_flags = new System.Collections.Generic.Dictionary<string, int>();

                    string flagsFile = GetFlagsFile();
                    if (System.IO.File.Exists(flagsFile))
                    {
                        byte[] b = Tools.ReadFile(flagsFile);
                        string ss = System.Text.Encoding.UTF8.GetString(b);
                        foreach (string line in ss.Split('\n'))
                        {
                            // Trim also removes the '\r' left by the "\r\n" line ends that
                            // SaveFlags writes.
                            string[] pairs = line.Trim().Split(';');
                            if (pairs.Length >= 2)
                            {
                                m_flags[pairs[0]] = Tools.StrToInt(pairs[1], 0);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Tools.EvidujCrash(exc);
                }
            }

            /// <summary>
            /// Items without a stored entry report flag 0.
            /// </summary>
            public int GetFlagFor(frmChooseReport.ReportListViewItem rlvi)
            {
                InitFlags();

                string HashIndex = rlvi.FlagHashIndex;
                if (m_flags.ContainsKey(HashIndex))
                {
                    return m_flags[HashIndex];
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Every change is written to disk at once through SaveFlags.
            /// </summary>
            public void SetFlagFor(frmChooseReport.ReportListViewItem rlvi, int flag)
            {
                InitFlags();

                string HashIndex = rlvi.FlagHashIndex;
                m_flags[HashIndex] = flag;
                SaveFlags();
            }

            /// <summary>
            /// If at least one flag is non-zero, all entries are written, zeros included. If every
            /// flag is 0 or there are none, flags.txt is deleted instead. Errors are logged, not
            /// thrown.
            /// </summary>
            public void SaveFlags()
            {
                InitFlags();
                try
                {
                    StringBuilder ss = new StringBuilder();
                    bool maNieco = false;
                    foreach (string k in m_flags.Keys)
                    {
                        int v = m_flags[k];
                        if (v != 0) maNieco = true;
                        ss.Append(k); ss.Append(';'); ss.Append(v);
                        ss.Append("\r\n");
                    }
                    if (maNieco)
                    {
                        Tools.WriteFile(GetFlagsFile(), System.Text.Encoding.UTF8.GetBytes(ss.ToString()));
                    }
                    else
                    {
                        if (System.IO.File.Exists(GetFlagsFile())) System.IO.File.Delete(GetFlagsFile());
                    }
                }
                catch (Exception exc)
                {
                    Tools.EvidujCrash(exc);
                }
            }

            /// <summary>
            /// Runs only once: m_tagsInitialized is set even when tags.txt is missing or fails to
            /// parse, so a failure is not retried and the collections may be null or partly filled.
            /// </summary>
            public void InitTreeNodes()
            {
                if (m_tagsInitialized) return;

                string xmlFile = Tools.GetRepDir() + "/" + m_dir + "/tags.txt";
                if (System.IO.File.Exists(xmlFile))
                {
                    try
                    {

                        System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                        // With no resolver, the XML parser does not fetch external references such
                        // as DTDs.
                        xd.XmlResolver = null;
                        xd.Load(xmlFile);

                        m_tagSkupiny = new List<ReportDirSkupina>();
                        m_reportDirTags = new Dictionary<string, ReportDirTag>();

                        // The first pass collects every <tag> under the first node so that the
                        // groups in the second pass can refer to tags defined anywhere in the
                        // file.
                        foreach (System.Xml.XmlNode x in xd.FirstChild.ChildNodes)
                        {
                            if (x.Name != "tag") continue;
                            // A missing id or meno attribute, or a duplicate id in Add, throws;
                            // the catch logs it and keeps whatever was read before.
                            string id = x.Attributes["id"].Value;
                            string meno = x.Attributes["meno"].Value;

                            ReportDirTag rd = new ReportDirTag(id, meno, this);
                            rd.NacitajKriteria(x);
                            m_reportDirTags.Add(id, rd);
                        }

                        foreach (System.Xml.XmlNode x in xd.FirstChild.ChildNodes)
                        {
                            if (x.Name != "skupina") continue;
                            // The group name defaults to "Noname". The column flag is true only
                            // when a stlpec attribute exists and is not "nie".
                            string meno = x.Attributes["meno"] != null ? x.Attributes["meno"].Value : "Noname";
                            bool stlpec = x.Attributes["stlpec"] != null ?  (x.Attributes["stlpec"].Value != "nie") : false;

                            ReportDirSkupina rds = new ReportDirSkupina(meno, stlpec);

                            foreach (System.Xml.XmlNode y in x.ChildNodes)
                            {
                                if (y.Name == "tag")
                                {
                                    string id = y.Attributes["id"].Value;
                                    // Ids that no <tag> defines are skipped. A tag listed in
                                    // several groups stays in each list, but Skupina points to the
                                    // last one.
                                    ReportDirTag rd = m_reportDirTags.ContainsKey(id) ? m_reportDirTags[id] : null;
                                    if (rd != null)
                                    {
                                        rds.m_tags.Add(rd);
                                        rd.SetSkupina(rds);
                                    }
                                }
                            }
                            m_tagSkupiny.Add(rds);
                        }
                    }
                    catch (Exception ex)
                    {
                        Tools.EvidujCrash(ex, "frmChooseReport::load xml tags.txt");
                    }
                }
                m_tagsInitialized = true;
            }
        }

		/// <summary>
		/// Row data for one report: its file, PrintReport, settings, background color and a forcing
		/// value used in its keys.
		/// </summary>
		public class ReportListViewItem
		{
            public ReportListViewItem()
            {
            }

            System.Drawing.Color m_backColor = System.Drawing.Color.White;
            System.IO.FileInfo m_fileInfo;
			PrintReport m_report;
            GenerickeTlacivoSettings m_predpis;
            /// <summary>
            /// Part of both FlagHashIndex and HashIndex, so the same report with different values
            /// gets separate flags and entries.
            /// </summary>
            public int m_forceCistyPapierCiTlacivo = 0;

            public System.IO.FileInfo FInfo
			{
				get { return m_fileInfo; }
				set { m_fileInfo = value; }
			}

			public PrintReport Report
			{
				get { return m_report; }
				set { m_report = value; }
			}

            public bool Flaggable
            {
                get { return (m_report != null); }
            }

            /// <summary>
            /// Format is file#settingsID$yearID#force. For CurrentFile "a", settings id "P", year
            /// id "Y" and force 2 it gives "a#P$Y#2"; with no settings it gives "a##2".
            /// </summary>
            public string FlagHashIndex {
                get {
                    StringBuilder s = new StringBuilder();
                    if (m_report != null && m_report.CurrentFile != null)
                    {
                        s.Append(m_report.CurrentFile);
                    }
                    s.Append("#");
                    if (m_predpis != null)
                    {
                        if (m_predpis.m_predpisID != null) { s.Append(m_predpis.m_predpisID); }
                        s.Append("$");
                        if (m_predpis.m_predpisYearID != null) { s.Append(m_predpis.m_predpisYearID); }
                    }
                    s.Append("#");
                    s.Append(m_forceCistyPapierCiTlacivo);
                    return s.ToString();
                }
            }

			public GenerickeTlacivoSettings Predpis
			{
				get { return m_predpis; }
				set { m_predpis = value; }
			}

			/// <summary>
			/// True when the report is official and either Report.JeTPT() holds or Popis starts
			/// with one of the two prefixes in any case. It is also true, official or not, when the
			/// filename starts with "asc_sevt_".
			/// </summary>
			public bool JeTPT()
			{
                if (((Report.JeTPT() || Popis.ToLower().StartsWith("ševt") || Popis.ToLower().StartsWith("š**t")) && Report.Oficialna)
                    || Report.OfficialCurrentOrOriginalFilename.ToLower().StartsWith("asc_sevt_"))
				{
					return true;
				}
				return false;
			}
		    
            /// <summary>
            /// The report's own id wins whenever it is not null, even if empty. Next comes a
            /// non-empty id from the settings, and otherwise "".
            /// </summary>
            public string DokumentID
			{
				get
				{
                    if (m_report.DokumentID != null)
					{
                        return m_report.DokumentID;
					}
					else if (m_predpis != null && m_predpis.m_dokumentID != null && m_predpis.m_dokumentID != "")
					{
                        return m_predpis.m_dokumentID;
					}
                    return "";
                }
            }

			public string Nazov
			{
				get { return m_report.Nazov.Trim(); }
			}

			public string Popis { get { return m_report.Popis.Trim(); } }

            public System.Drawing.Color BackColor
            {
                get { return m_backColor; }
                set { m_backColor = value; }
            }

            /// <summary>
            /// Key made of the file name and the forcing value; it needs FInfo to be set.
            /// </summary>
            public string HashIndex { get { return m_fileInfo.Name + "|" + m_forceCistyPapierCiTlacivo; } }

			/// <summary>
			/// Copies only back color, FInfo and Report. Predpis and the forcing value stay at
			/// their defaults (null and 0), so the copy's FlagHashIndex can differ from the
			/// source's.
			/// </summary>
			public ReportListViewItem Clone()
			{
				ReportListViewItem rlvi = new ReportListViewItem();
				rlvi.BackColor = this.BackColor;
				rlvi.FInfo = this.FInfo;
				rlvi.Report = this.Report;
				return rlvi;
			}
		}
	}
}

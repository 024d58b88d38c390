/*
 * Loads a catalog of fields from a semicolon-separated file on first use and serves lookups by
 * code, display formatting of codes and the filling of a filter combo. The static dictionaries and
 * list are filled lazily by Init, which Najdi and InitFilterCombo call before reading them. Once
 * the list exists, Init returns at once, so the file is read at most once per process. Each entry
 * keeps a seven-character old and new code, plus a name split into a base name, a female form and
 * a specialization.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace agenda2
{
    public class Odbor
    {
        /// <summary>
        /// Index by new code; on duplicate codes the first row read wins.
        /// </summary>
        private static Dictionary<string, Odbor> m_kod2odbor;
        private static Dictionary<string, Odbor> m_staryKod2odbor;
        private static List<Odbor> m_odbory;

        private string m_kodStary;
        private string m_kodNovy;
        private string m_nazov;
        private string m_nazov_zena;
        private string m_zameranie;

        /// <summary>
        /// The name is split first at the first '-' (only past position 0) into name and
        /// specialization, then the rest at ';' into male and female forms. Example: "A;B - C"
        /// gives name "A", female "B", specialization "C".
        /// </summary>
        private Odbor(string kodStary, string kodNovy, string nazov)
        {
            m_kodStary = kodStary;
            m_kodNovy = kodNovy;
            m_nazov = nazov;
            int hp = nazov.IndexOf('-');
            if (hp > 0)
            {
                m_zameranie = nazov.Substring(hp + 1).Trim();
                m_nazov = nazov.Substring(0, hp).Trim();
            }
            hp = m_nazov.IndexOf(';');
            if (hp > 0)
            {
                m_nazov_zena = m_nazov.Substring(hp + 1).Trim();
                m_nazov = m_nazov.Substring(0, hp).Trim();
            }
        }
        public string KodStary { get { return m_kodStary; } }
        public string KodNovy { get { return m_kodNovy; } }
        public string NazovOdboru { get { return m_nazov; } }
        /// <summary>
        /// Falls back to the base name when no female form was given.
        /// </summary>
        public string NazovOdboruZena { get { if (!string.IsNullOrEmpty(m_nazov_zena)) { return m_nazov_zena; } else { return m_nazov; } } }
        public string NazovOdboruSoZameranim { get { if (m_zameranie == null || m_zameranie == "") { return m_nazov; } else { return m_nazov + " - " + m_zameranie; } } }
        public string Zameranie { get { return m_zameranie; } }

        private static void Init()
        {
            // The list is created even when the file yields no data, so a failed read is not
            // retried.
            if (m_odbory != null) { return; }
            m_kod2odbor = new Dictionary<string, Odbor>();
            m_staryKod2odbor = new Dictionary<string, Odbor>();
            m_odbory = new List<Odbor>();
            bool hlavicka = true;
            byte[] data = MainTools.Tools.ReadPFile(
                    MainTools.Tools.GetCiselnikyFile("odbory.csv")
                    , 163
                );
            if (data != null)
            {
                string csv = Encoding.GetEncoding(1250).GetString(data);
                foreach (string radok in csv.Split('\n'))
                {
                    // The first line is treated as a header and skipped.
                    if (hlavicka) { hlavicka = false; continue; }
                    // One pass of Replace, so three spaces become two, not one.
                    string[] col = MainTools.Tools.SplitCSVLine(radok.Replace("  "," "), ';', true);
                    if (col == null) { continue; }
                    // Needs three old-code parts, three new-code parts and the name.
                    if (col.Length < 7) { continue; }
                    string kodStary = col[0].Trim() + col[1].Trim() + col[2].Trim();
                    string kodNovy = col[3].Trim() + col[4].Trim() + col[5].Trim();
                    string nazovOdboru = col[6].Trim();
                    // Rows whose joined codes are not exactly seven characters are dropped.
                    if (kodStary == "" || kodNovy == "" || kodStary.Length != 7 || kodNovy.Length !=7) { continue; }
                    Odbor o = new Odbor(kodStary, kodNovy, nazovOdboru);
                    if (!m_kod2odbor.ContainsKey(kodNovy)) { m_kod2odbor.Add(kodNovy, o); }
                    // Rows with a repeated code still go into the list, though the dictionaries
                    // keep only the first.
                    m_odbory.Add(o);
                    if (!m_staryKod2odbor.ContainsKey(kodStary))
                    {
                        m_staryKod2odbor.Add(kodStary, o);
                    }
                }
            }
        }
        public static string KodNormalizuj(string kod)
        {
            if (kod == null) { return null; }
            kod = kod.Trim().Replace(" ", "").ToUpper();
            return kod;
        }
        /// <summary>
        /// Tries the new code, then the old code; a five-character code is retried with "00"
        /// appended. Example: "1234 5" normalizes to "12345", then "1234500" is looked up.
        /// </summary>
        public static Odbor Najdi(string kod)
        {
            if (kod == null) { return null; }
            Init();
            kod = KodNormalizuj(kod);
            if (m_kod2odbor.ContainsKey(kod)) { return m_kod2odbor[kod]; }
            if (m_staryKod2odbor.ContainsKey(kod))
            {
                return m_staryKod2odbor[kod];
            }
            if (kod.Length == 5)
            {
                kod += "00";
                if (m_kod2odbor.ContainsKey(kod)) { return m_kod2odbor[kod]; }
                if (m_staryKod2odbor.ContainsKey(kod))
                {
                    return m_staryKod2odbor[kod];
                }
            }
            return null;
        }
        /// <summary>
        /// Groups a code as four, one and the rest: "1234567" becomes "1234 5 67" and "12345"
        /// becomes "1234 5". Lengths outside 5 to 7 return the input as given, untrimmed.
        /// </summary>
        public static string Formatuj(string kod)
        {
            if (kod == null) { return ""; }
            string pp = kod;
            kod = kod.Trim().Replace(" ", "").ToUpper();
            if (kod.Length < 5) { return pp; }
            if (kod.Length > 7) { return pp; }
            string rv = kod.Substring(0, 4) + " " + kod.Substring(4, 1);
            if (kod.Length > 5) { rv = rv + " " + kod.Substring(5); }
            return rv;
        }
        public static void InitFilterCombo(FilterCombo fc)
        {
            Init();
            if (m_odbory != null)
            {
                List<FCItem> kolekcia = new List<FCItem>();
                foreach (Odbor odbor in m_odbory)
                {
                    // The combo key is the new code and the text includes the specialization.
                    kolekcia.Add(new FCItem(odbor.KodNovy, odbor.NazovOdboruSoZameranim, null));
                }
                fc.SetData(kolekcia);
            }
        }
    }
}

/*
 * Holds the print settings for stylesheet-printed school forms: languages, which half-years to
 * print, school type, rating type, preprinted subjects and approval states. A static cache reads
 * the "predpis" entries from predm.xml once and indexes them under "id#year" and "dokumentid#year"
 * keys. NajdiPredpisID and NajdiDokumentID search that cache, and ApplyPredpis copies a found
 * entry into a working instance, which ClearPredpis resets. Several properties (Polrok1, Polrok2,
 * ClenenieStatnySkolsky, PocetKruzkov) derive their answer from these fields rather than storing
 * it. PredtlacenyPredmet turns a key string from the "predmety" list into a subject type, a
 * display name and an educational area.
 */
using MainTools;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using static agenda2.xTrPr;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Data.SqlClient;
using System.Data;
using System.Management;
using Janus.Windows.GridEX.Export;
using Janus.Windows.CalendarCombo;
using NativeExcel;

namespace agenda2
{
    /// <summary>
    /// manazment vlastnosti tlaciva, ktore sa tlacia cez stylesheety - vysvedcenia, posudky, assessment (AOM), ...
    /// </summary>
    public class GenerickeTlacivoSettings
    {
        /// <summary>
        /// Backs m_TlacitVzorHlavickaKomplet, with fixed int values 0, 1 and 2.
        /// </summary>
        public enum VzorHlavickaKomplet : int
        {
            KOMPLET = 0,
            VZOR = 1,
            HLAVICKA = 2,
        }

        /// <summary>
        /// Language codes, with "SK" kept first whenever PridajLang builds the array; LangALT reads
        /// the second entry.
        /// </summary>
        public string[] m_langs = new string[] { "SK" };
        /// <summary>
        /// Raw half-year flags; Polrok1 and Polrok2 can still report true when these are false,
        /// because VzdyObaPolroky overrides them.
        /// </summary>
        public bool m_polrok1 = true;
        public bool m_polrok2 = true;
        public bool m_zvladaDvaPolroky = true;
        /// <summary>
        /// Set from the vzdelavacie_oblasti attribute or by ClearPredpis from the year; when true,
        /// ClenenieStatnySkolsky is true regardless of subjects.
        /// </summary>
        public bool m_bVzdelavacieOblasti = true;
        /// <summary>
        /// VzdyObaPolroky compares this against exactly "Vysvedčenie" and "Odpis vysvedčenia".
        /// </summary>
        public string m_typTlaciva = "Vysvedčenie";
        /// <summary>
        /// Keys are trimmed, lower-cased state names from the "stavy" attribute; only entries with
        /// value true are ever added here.
        /// </summary>
        public Dictionary<string, bool> m_schvalovanieStav = new Dictionary<string, bool>();
        /// <summary>
        /// -1 means no explicit value, so PocetKruzkov derives a count from m_typSkoly instead.
        /// </summary>
        public int m_pocetKruzkov = -1;
        public Dictionary<string, bool> m_sekciaStav = new Dictionary<string, bool>();
        /// <summary>
        /// When false, GetPredtlacenePredmety returns generic placeholder subjects instead of the
        /// specific ones.
        /// </summary>
        public bool m_ajPredmety = true;
        public bool m_bDodrzatPoctyRiadkovPredmetov = true;
        public bool m_bPraktickaCast = true;
        /// <summary>vseobecny predpis z predm.xml</summary>
        public static List<GenerickeTlacivoSettings> m_predpisy;
        /// <summary>optimatizacia pre vyhladavanie - uz nacitane predpisy podla ID</summary>
        public static Dictionary<string, GenerickeTlacivoSettings> m_predpisyHash;
        /// <summary>optimatizacia pre vyhladavanie - uz nacitane predpisy podla ID dokumentu</summary>
        public static Dictionary<string, GenerickeTlacivoSettings> m_predpisyDokumentHash;

        /// <summary>
        /// All fields keep their declared defaults; predpis values arrive later through
        /// ApplyPredpis or InitPredpisy.
        /// </summary>
        public GenerickeTlacivoSettings()
        {
        }

        /// <summary>
        /// True when educational areas are on, or when the first elective preprinted subject has
        /// the key "svp".
        /// </summary>
        public bool ClenenieStatnySkolsky
        {
            get
            {
                if (m_bVzdelavacieOblasti)
                {
                    return true;
                }
                else
                {
                    // Only the first elective entry is inspected; later elective entries do not
                    // affect the result.
                    List<PredtlacenyPredmet> lst = GetPredtlacenePredmety(PredmetTyp.TypVolitelny);
                    if (lst != null && lst.Count > 0 && lst[0].PotlKey == "svp")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Hodnoty m_typSkoly (atribut typ_skoly predpisu); 0 ak typ nie je uvedeny.
        /// </summary>
        public static class TypSkoly
        {
            public const int NEUVEDENY = 0;
        }

        /// <summary>
        /// Parsed from typ_skoly; PocetKruzkov tests for 2 and MaDvaDatumyVydania tests for 5, and
        /// ClearPredpis resets it to 0.
        /// </summary>
        public int m_typSkoly;
        public int m_typProspechu;
        public int m_odbor;
        public string m_odbor_kod_nazov;
        public string m_zameranie_kod_nazov;
        public string m_forma;
        public bool m_bVzdOblChs;
        public bool m_bStupnicaBezCisla;
        public bool m_bJazykSkusky;
        public bool m_bPeciatkaRiaditel;
        public bool m_bQRkod;
        /// <summary>
        /// Only m_iSpravanie == 2 suppresses behaviour; 0 (the default after ClearPredpis), 1 and
        /// any other value all give true.
        /// </summary>
        public bool Spravanie
        {
            get
            {
                if (m_iSpravanie == 1)
                {
                    return true;
                }
                else if (m_iSpravanie == 2)//system, ked kto nema v cislnikyu definovane spravanie, tak sa mu nepotlaca na vysvedceniach (pouziva sa toto su)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// True under ClenenieStatnySkolsky, or when the first preprinted subject has a non-empty
        /// Meno; generic keys such as "p" or "pp" get an empty name, so they do not count.
        /// </summary>
        public bool PouzivajuSaPredmetyNadRamec
        {
            get
            {
                if (ClenenieStatnySkolsky)
                {
                    return true;
                }
                else if (m_predtlacenePredmety != null && m_predtlacenePredmety.Count > 0 && m_predtlacenePredmety[0].Meno != "")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Forces both half-years only for the two certificate form types, and only once a predpis
        /// ID has been set, for example through ApplyPredpis.
        /// </summary>
        public bool VzdyObaPolroky
        {
            get
            {
                if (m_typTlaciva == "Vysvedčenie" || m_typTlaciva == "Odpis vysvedčenia")
                {
                    if (m_predpisID != null && m_predpisID != "") //nastavenia zo sql tlaciva
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The m_polrok1 flag or the forced VzdyObaPolroky; Polrok2 below follows the same rule for
        /// the second half.
        /// </summary>
        public bool Polrok1
        {
            get
            {
                if (m_polrok1)
                {
                    return true;
                }
                else
                {
                    if (VzdyObaPolroky)
                    {
                        return true;
                    }                    
                }
                return false;
            }
        }

        public bool Polrok2
        {
            get
            {
                if (m_polrok2)
                {
                    return true;
                }
                else
                {
                    if (VzdyObaPolroky)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Counts the enabled halves, so the result is 0, 1 or 2.
        /// </summary>
        public int PocetPolrokov
        {
            get
            {
                int cnt = 0;
                if (Polrok1) cnt++;
                if (Polrok2) cnt++;
                return cnt;
            }
        }

        /// <summary>
        /// With no explicit value, school type 2 gives 3 and every other type gives 2; for example
        /// typ_skoly="2" without a kruzky attribute yields 3.
        /// </summary>
        public int PocetKruzkov
        {
            get
            {
                if (m_pocetKruzkov == -1)
                {
                    // Comparing the int's string form with "2" is the same as comparing the number
                    // with 2.
                    if (m_typSkoly.ToString() == "2")
                    {
                        return 3;
                    }
                    else
                    {
                        return 2;
                    }
                }
                else
                {
                    return m_pocetKruzkov;
                }
            }
        }
        public string m_nazovPredpisu;
        /// <summary>
        /// Combined with m_predpisYearID as "id#year" to form the key in m_predpisyHash.
        /// </summary>
        public string m_predpisID;
        public string m_predpisYearID;
        public string m_dokumentID;
        public string m_predpisReportXML;
        /// <summary>
        /// 0 makes GetVydaniePolrok pick the half-year automatically; any other value is returned
        /// as it is.
        /// </summary>
        public int m_vydaniePolrok;
        public int m_iSpravanie;
        public VzorHlavickaKomplet m_TlacitVzorHlavickaKomplet;
        public int m_minimalnyPocetStranTlaciva;
        public int m_maximalnyPocetStranTlaciva;
        /// <summary>
        /// Null until a predpis with a "predmety" element is loaded; after ApplyPredpis this is the
        /// same list instance the cached predpis holds.
        /// </summary>
        public List<PredtlacenyPredmet> m_predtlacenePredmety;

        /// <summary>
        /// Exact, case-sensitive match; InitPredpisy upper-cases the jazyk attribute, so callers
        /// should pass upper-case codes.
        /// </summary>
        public bool MaLang(string lang)
        {
            for (int i = 0; i < m_langs.Length; i++)
            {
                if (m_langs[i] == lang)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the array rather than appending to it: adding "SPA" to {"SK","MAD"} gives
        /// {"SK","SPA"}, and adding "SK" gives just {"SK"}.
        /// </summary>
        public void PridajLang(string lang)
        {
            if (MaLang(lang))
            {
                return;
            }
            if (lang == "SK")
            {
                m_langs = new string[] { lang };
            }
            else
            {
                m_langs = new string[] { "SK", lang };
            }
        }

        /// <summary>
        /// Joins with "+", the same separator InitPredpisy splits jazyk on, so {"SK","MAD"} becomes
        /// "SK+MAD".
        /// </summary>
        public string GetLangsString()
        {
            if (m_langs == null || m_langs.Length == 0)
            {
                return "";
            }
            string sReturn = "";
            foreach (string s in m_langs)
            {
                if (sReturn.Length > 0)
                {
                    sReturn += "+";
                }
                sReturn += s;
            }
            return sReturn;
        }
        public bool LangSK
        {
            get { return MaLang("SK"); }
        }
        public bool LangMAD
        {
            get { return MaLang("MAD"); }
        }
        public bool LangSPA
        {
            get { return MaLang("SPA"); }
        }
        /// <summary>
        /// Returns the non-SK language: a single entry other than "SK", or the second of two
        /// entries; it returns null for "SK" alone, for an empty array and for three or more
        /// entries.
        /// </summary>
        public string LangALT
        {
            get
            {
                if (m_langs == null || m_langs.Length == 0)
                {
                    return null;
                }
                else if (m_langs.Length == 1)
                {
                    if (m_langs[0] != "SK")
                    {
                        return m_langs[0];
                    }
                }
                else if (m_langs.Length == 2)
                {
                    return m_langs[1];
                }
                return null;
            }
        }

        /// <summary>
        /// staticky nacita predpisy a naplni vsetky zmienene struktury
        /// </summary>
        public static void InitPredpisy()
        {
            // Loads only once; because m_predpisy is assigned only after a full successful parse,
            // a missing file or a failure leaves it null and the next call tries again.
            if (m_predpisy != null)
            {
                return; //nacitane
            }
            string xmlFile = MainTools.Tools.GetCiselnikyFile("predm.xml");
            // A null result skips loading entirely and leaves all three caches null, so both
            // lookup methods then return null.
            byte[] b = MainTools.Tools.ReadPFile(xmlFile, 105);
            if (b != null)
            {
                try
                {
                    // The bytes are decoded as UTF-8 before parsing as XML.
                    string s = System.Text.Encoding.UTF8.GetString(b);
                    XmlNode root = XMLTools.NacitajString(s);
                    if (root != null)
                    {
                        List<GenerickeTlacivoSettings> lstPredpis = new List<GenerickeTlacivoSettings>();
                        foreach (XmlNode predpis in root.ChildNodes)
                        {
                            // Only direct children named "predpis" become entries; other nodes are
                            // ignored.
                            if (predpis.Name == "predpis")
                            {
                                GenerickeTlacivoSettings gtSet = new GenerickeTlacivoSettings();

                                if (predpis.Attributes["id"] != null)
                                {
                                    gtSet.m_predpisID = predpis.Attributes["id"].Value;
                                }
                                if (predpis.Attributes["yearid"] != null)
                                {
                                    gtSet.m_predpisYearID = predpis.Attributes["yearid"].Value;
                                }
                                else
                                {
                                    gtSet.m_predpisYearID = "2010";//to iste ma za nasledok DataManag
                                }
                                if (predpis.Attributes["dokumentid"] != null)
                                {
                                    gtSet.m_dokumentID = predpis.Attributes["dokumentid"].Value;
                                }
                                if (predpis.Attributes["nazov"] != null)
                                {
                                    gtSet.m_nazovPredpisu = predpis.Attributes["nazov"].Value;
                                }
                                if (predpis.Attributes["report_xml"] != null)
                                {
                                    gtSet.m_predpisReportXML = predpis.Attributes["report_xml"].Value;
                                }
                                if (predpis.Attributes["vzdelavacie_oblasti"] != null)
                                {
                                    // Numeric flags count as true only for the value 1; unparsable
                                    // text falls back to 0, so it reads as false.
                                    gtSet.m_bVzdelavacieOblasti = MainTools.Tools.StrToInt(predpis.Attributes["vzdelavacie_oblasti"].Value, 0) == 1;
                                }
                                if (predpis.Attributes["typ_skoly"] != null)
                                {
                                    gtSet.m_typSkoly = MainTools.Tools.StrToInt(predpis.Attributes["typ_skoly"].Value, 0);
                                }
                                if (predpis.Attributes["odbor"] != null)
                                {
                                    gtSet.m_odbor = MainTools.Tools.StrToInt(predpis.Attributes["odbor"].Value, 0);
                                }
                                if (predpis.Attributes["odbor_kod_nazov"] != null)
                                {
                                    gtSet.m_odbor_kod_nazov = predpis.Attributes["odbor_kod_nazov"].Value;
                                }
                                if (predpis.Attributes["zameranie_kod_nazov"] != null)
                                {
                                    gtSet.m_zameranie_kod_nazov = predpis.Attributes["zameranie_kod_nazov"].Value;
                                }
                                if (predpis.Attributes["forma"] != null)
                                {
                                    gtSet.m_forma = predpis.Attributes["forma"].Value;
                                }
                                if (predpis.Attributes["stupnica_bez_cisla"] != null)
                                {
                                    gtSet.m_bStupnicaBezCisla = MainTools.Tools.StrToInt(predpis.Attributes["stupnica_bez_cisla"].Value, 0) == 1;
                                }
                                if (predpis.Attributes["vzd_obl_chs"] != null)
                                {
                                    gtSet.m_bVzdOblChs = MainTools.Tools.StrToInt(predpis.Attributes["vzd_obl_chs"].Value, 0) == 1;
                                }
                                // An unparsable kruzky value falls back to -1, which keeps the
                                // PocetKruzkov derivation in effect.
                                if (predpis.Attributes["kruzky"] != null)
                                {
                                    gtSet.m_pocetKruzkov = MainTools.Tools.StrToInt(predpis.Attributes["kruzky"].Value, -1);
                                }
                                if (predpis.Attributes["spravanie"] != null)
                                {
                                    gtSet.m_iSpravanie = MainTools.Tools.StrToInt(predpis.Attributes["spravanie"].Value, 0);
                                }
                                if (predpis.Attributes["typ_prospechu"] != null)
                                {
                                    gtSet.m_typProspechu = MainTools.Tools.StrToInt(predpis.Attributes["typ_prospechu"].Value, 0);
                                }

                                // The list is created only on the first "predmet" node, so a
                                // predpis without subjects keeps m_predtlacenePredmety null.
                                XmlNode prePred = XMLTools.GetSubNode(predpis, "predmety");
                                if (prePred != null)
                                {
                                    foreach (XmlNode node in prePred.ChildNodes)
                                    {
                                        if (node.Name == "predmet")
                                        {
                                            if (gtSet.m_predtlacenePredmety == null)
                                            {
                                                gtSet.m_predtlacenePredmety = new List<PredtlacenyPredmet>();
                                            }
                                            // Each predmet's id attribute is the key that
                                            // PredtlacenyPredmet parses into type, name and area.
                                            PredtlacenyPredmet ppred = new PredtlacenyPredmet(node.Attributes["id"].Value);
                                            gtSet.m_predtlacenePredmety.Add(ppred);
                                        }
                                    }
                                }

                                if (predpis.Attributes["stavy"] != null)
                                {
                                    // Comma-separated list; each item is trimmed and lower-cased,
                                    // and blank items are skipped.
                                    string[] ars = predpis.Attributes["stavy"].Value.Split(new char[] { ',' });
                                    foreach (string stav in ars)
                                    {
                                        if (stav.Trim().ToLower() != "")
                                        {
                                            gtSet.m_schvalovanieStav.Add(stav.Trim().ToLower(), true);
                                        }
                                    }
                                }
                                if (predpis.Attributes["jazyk"] != null)
                                {
                                    if (predpis.Attributes["jazyk"].Value != "")
                                    {
                                        // The value is upper-cased and split on "+", replacing the
                                        // default {"SK"} in the order written, which decides what
                                        // LangALT returns; an empty attribute keeps the default.
                                        string[] arLang = predpis.Attributes["jazyk"].Value.ToUpper().Split(new char[] { '+' });
                                        gtSet.m_langs = arLang;
                                    }
                                }

                                lstPredpis.Add(gtSet);
                            }
                        }
                        // The caches are published only after every node has been parsed, so an
                        // exception above leaves them all unset.
                        m_predpisy = lstPredpis;
                        m_predpisyHash = new Dictionary<string, GenerickeTlacivoSettings>();
                        m_predpisyDokumentHash = new Dictionary<string, GenerickeTlacivoSettings>();
                        foreach (GenerickeTlacivoSettings gts in m_predpisy)
                        {
                            // Keys look like "id#year", for example "A#2012"; on a duplicate key
                            // the earlier entry in the file wins.
                            if (gts.m_predpisID != null && gts.m_predpisYearID != null && !m_predpisyHash.ContainsKey(gts.m_predpisID + "#" + gts.m_predpisYearID))
                            {
                                m_predpisyHash.Add(gts.m_predpisID + "#" + gts.m_predpisYearID, gts);
                            }
                            // Indexed separately under "dokumentid#year"; entries without a
                            // dokumentid are left out of this index.
                            if (gts.m_dokumentID != null && !m_predpisyDokumentHash.ContainsKey(gts.m_dokumentID + "#" + gts.m_predpisYearID))
                            {
                                m_predpisyDokumentHash.Add(gts.m_dokumentID + "#" + gts.m_predpisYearID, gts);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The crash is recorded and swallowed; callers see null caches instead of an
                    // exception.
                    Tools.EvidujCrash(e);
                }
            }
        }

        /// <summary>
        /// ziska predpis z m_predpisy podla predpisid
        /// </summary>
        /// <param name="predpisid"></param>
        /// <returns></returns>
        public static GenerickeTlacivoSettings NajdiPredpisID(string predpisid, int YearID)
        {
            // The bare predpisid is tried first and only matches if the caller already passes a
            // full "id#year" key; then "id#YearID" is tried, with no fallback to any other year.
            InitPredpisy();
            if (m_predpisyHash == null)
            {
                return null;
            }
            if (m_predpisyHash.ContainsKey(predpisid))
            {
                return m_predpisyHash[predpisid];
            }
            if (m_predpisyHash.ContainsKey(predpisid + "#" + YearID.ToString()))
            {
                return m_predpisyHash[predpisid + "#" + YearID.ToString()];
            }
            return null;
        }

        /// <summary>
        /// ziska predpis z m_predpisy podla dokumentid
        /// </summary>
        /// <param name="dokumentid"></param>
        /// <returns></returns>
        public static GenerickeTlacivoSettings NajdiDokumentID(string dokumentid, int YearID)
        {
            // The order here is the reverse of NajdiPredpisID: "dokumentid#YearID" first, then the
            // bare string as a full key.
            InitPredpisy();
            if (m_predpisyDokumentHash == null)
            {
                return null;
            }
            if (m_predpisyDokumentHash.ContainsKey(dokumentid + "#" + YearID.ToString()))
            {
                return m_predpisyDokumentHash[dokumentid + "#" + YearID.ToString()];
            }
            if (m_predpisyDokumentHash.ContainsKey(dokumentid))
            {
                return m_predpisyDokumentHash[dokumentid];
            }
            return null;
        }

        /// <summary>
        /// zobrazenie predpisu v comboboxoch - nazov + zakladna cast komentara
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds, for example, "D1 Name - Odbor (formatted year)": the document ID, the name,
            // the odbor text only if the name does not already contain it (ignoring case), and the
            // year through DataManag.FormatYearText.
            if (m_nazovPredpisu != null && m_nazovPredpisu != "")
            {
                StringBuilder sb = new StringBuilder();
                if (m_dokumentID != null && m_dokumentID != "")
                {
                    sb.Append(m_dokumentID);
                }
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                sb.Append(m_nazovPredpisu);
                if (m_odbor_kod_nazov != null && m_odbor_kod_nazov.Trim() != "" && !m_nazovPredpisu.ToLower().Contains(m_odbor_kod_nazov.ToLower().Trim()))//keby tam nahodou nebol aj nazov nazov odboru
                {
                    sb.Append(" - " + m_odbor_kod_nazov);
                }
                if (m_predpisYearID != null && m_predpisYearID != "")
                {
                    sb.Append(" (" + DataManag.FormatYearText(Tools.StrToInt(m_predpisYearID)) + ")");
                }

                return sb.ToString().Trim();
            }
            else
            {
                // Without a name the default object text is shown.
                return base.ToString();
            }
        }

        /// <summary>
        /// Returns a new list of the preprinted subjects of the given type; with no subjects it is
        /// empty, never null.
        /// </summary>
        public List<PredtlacenyPredmet> GetPredtlacenePredmety(PredmetTyp typ)
        {
            List<PredtlacenyPredmet> lst = new List<PredtlacenyPredmet>();
            if (m_predtlacenePredmety != null && m_predtlacenePredmety.Count > 0)
            {
                string key;
                foreach (PredtlacenyPredmet ppred in m_predtlacenePredmety)
                {
                    if (ppred.TypPredmetu == typ)
                    {
                        if (m_ajPredmety)
                        {
                            lst.Add(ppred);
                        }
                        else
                        {
                            key = ppred.PotlKey;
                            // The six generic keys pass through unchanged; every other key,
                            // including "vo_" and "potl" keys, is replaced by "p".
                            if (key != "p" && key != "pp" && key != "pp2" && key != "vp" && key != "svp" && key != "np")
                            {
                                if (key.StartsWith("vo_"))
                                {
                                    key = "p";
                                }
                                else if (key.StartsWith("potl"))
                                {
                                    key = "p";
                                }
                                else
                                {
                                    key = "p";
                                }
                            }
                            // A fresh object is built from the key, so the original name and area
                            // are not carried over; for key "p" its TypPredmetu is
                            // TypNedefinovany, not the type that was filtered on.
                            lst.Add(new PredtlacenyPredmet(key));
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Resets only predpis-derived fields; languages, half-year flags and m_zvladaDvaPolroky
        /// keep their values.
        /// </summary>
        public void ClearPredpis(int YearID)
        {
            m_predpisID = null;
            m_predpisYearID = null;
            m_predtlacenePredmety = null;
            m_dokumentID = null;
            m_typSkoly = 0;
            m_odbor = 0;
            m_odbor_kod_nazov = null;
            m_zameranie_kod_nazov = null;
            m_typProspechu = 0;
            m_nazovPredpisu = null;
            m_pocetKruzkov = -1;
            m_schvalovanieStav.Clear();
            m_predpisReportXML = null;
            m_iSpravanie = 0;
            m_forma = null;
            m_bStupnicaBezCisla = false;
            m_bVzdOblChs = false;
            m_ajPredmety = true;
            // Educational areas follow the year: 2010 or earlier gives true, 2011 or later gives
            // false.
            m_bVzdelavacieOblasti = YearID <= 2010;
        }

        /// <summary>
        /// Copies the fields of a cached predpis into this instance; call ClearPredpis first if
        /// subjects from an earlier predpis must not remain.
        /// </summary>
        public void ApplyPredpis(GenerickeTlacivoSettings predpis)
        {
            m_predpisID = predpis.m_predpisID;
            m_predpisYearID = predpis.m_predpisYearID;
            m_iSpravanie = predpis.m_iSpravanie;
            m_typSkoly = predpis.m_typSkoly;
            m_bVzdelavacieOblasti = predpis.m_bVzdelavacieOblasti;
            m_odbor = predpis.m_odbor;
            m_odbor_kod_nazov = predpis.m_odbor_kod_nazov;
            m_zameranie_kod_nazov = predpis.m_zameranie_kod_nazov;
            m_forma = predpis.m_forma;
            m_typProspechu = predpis.m_typProspechu;
            m_nazovPredpisu = predpis.m_nazovPredpisu;
            m_dokumentID = predpis.m_dokumentID;
            m_pocetKruzkov = predpis.m_pocetKruzkov;
            // The array is cloned, so later PridajLang calls on this instance leave the cached
            // predpis unchanged.
            m_langs = (string[])predpis.m_langs.Clone();
            m_schvalovanieStav.Clear();
            foreach (string s in predpis.m_schvalovanieStav.Keys)
            {
                if (predpis.m_schvalovanieStav[s])
                {
                    m_schvalovanieStav.Add(s, true);
                }
            }
            m_predpisReportXML = predpis.m_predpisReportXML;
            // The subject list is shared, not copied, and is replaced only when the source has
            // one; otherwise the previous list stays.
            if (predpis.m_predtlacenePredmety != null)
            {
                m_predtlacenePredmety = predpis.m_predtlacenePredmety;
            }
            m_bStupnicaBezCisla = predpis.m_bStupnicaBezCisla;
            m_bVzdOblChs = predpis.m_bVzdOblChs;
            m_zvladaDvaPolroky = predpis.m_zvladaDvaPolroky;
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        public bool SchvalenyPredpis
        {
            get
            {
                bool spredpis = true;
                return spredpis;
            }
        }

        /// <summary>
        /// Two issue dates apply when the year is unknown or sorts before "2011" as a string (for
        /// example "2010"), or for school type 5; "2012" with type 3 gives false.
        /// </summary>
        public bool MaDvaDatumyVydania()
        {
            if (m_predpisYearID == null || m_predpisYearID.CompareTo("2011") < 0)
            {
                return true;
            }
            if (m_typSkoly.ToString() == "5")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// polrok vydania vysvedcenia: 0 = podla prospechov z autorozh, inak nastaveny polrok
        /// </summary>
        public int GetVydaniePolrok(MainForm m_Form, MainDataSet.StudentRow autoRozhodPropGet)
        {
            // In automatic mode, a single enabled half wins; with both enabled, the student's
            // recorded grades decide, and after that the school year and the current month.
            if (m_vydaniePolrok == 0) //podla 
            {
                int ipolrok = 1;
                // This checks the raw m_polrok1 and m_polrok2 fields, not the Polrok1 and Polrok2
                // properties, so VzdyObaPolroky has no effect here; with both false this branch
                // returns 2.
                if (!m_polrok1)
                {
                    ipolrok = 2;
                }
                else if (!m_polrok2)
                {
                    ipolrok = 1;
                }
                else
                {
                    //najprv kontrolujem ci ma prospech z niektoreho polroka
                    if (autoRozhodPropGet != null && autoRozhodPropGet.RowState != DataRowState.Deleted)
                    {
                        string sp1 = m_Form.m_DataProp.GetStudentPropertyValue(autoRozhodPropGet, "Vysvedcenie->p_prospech_1", null);
                        string sp2 = m_Form.m_DataProp.GetStudentPropertyValue(autoRozhodPropGet, "Vysvedcenie->p_prospech_2", null);
                        // Exactly one non-empty grade selects its half; both empty or both filled
                        // fall through.
                        if (sp1 == null || sp1 == "")
                        {
                            if (sp2 != null && sp2 != "")
                            {
                                return 2;
                            }
                        }
                        if (sp2 == null || sp2 == "")
                        {
                            if (sp1 != null && sp1 != "")
                            {
                                return 1;
                            }
                        }
                    }
                    // When m_CurrentYear differs from the year RecalcSchoolYearSkola returns, the
                    // second half is chosen without looking at the date.
                    if (m_Form.m_CurrentYear != m_Form.m_DataManag.RecalcSchoolYearSkola())
                    {
                        ipolrok = 2;
                    }
                    else
                    {
                        DateTime dt = DateTime.Now;
                        // April through September, inclusive, gives the second half; for example
                        // May gives 2 and November gives 1.
                        if (dt.Month >= 4 && DateTime.Now.Month <= 9)
                        {
                            ipolrok = 2;
                        }
                        else
                        {
                            ipolrok = 1;
                        }
                    }
                }
                return ipolrok;
            }
            return m_vydaniePolrok;
        }
    }

    /// <summary>
    /// trieda, ktora reprezentuje vzdelavaci predmet, ktory je predtlaceny na tlacive vysvedcenia
    /// </summary>
    public class PredtlacenyPredmet
    {
        /// <summary>
        /// Stored without any "hos_" prefix, since the constructor strips it first.
        /// </summary>
        private string m_potlKey;
        private string m_meno;
        private Predmet m_predmet;
        private string m_vzdOblast;
        private VzdelavaciaOblast m_vzdelavaciaOblast;
        private bool m_hlavny_odbor_studia;
        private bool m_naDvaRiadky;
        /// <summary>
        /// Stays TypPovinny for every key except the generic "p", "vp", "svp" and "np".
        /// </summary>
        private PredmetTyp m_typPredmetu = PredmetTyp.TypPovinny;

        /// <summary>
        /// "hos_pp2" gives HlavnyOdborStudia true, key "pp2", TypPovinny and two rows; a "vo_xx"
        /// key looks up area "xx"; any other key resolves a subject name and its area.
        /// </summary>
        public PredtlacenyPredmet(string key)
        {
            if (key.StartsWith("hos_"))
            {
                m_hlavny_odbor_studia = true;
                key = key.Substring("hos_".Length);
            }
            m_potlKey = key;
            if (key == "p" || key == "pp" || key == "pp2" || key == "vp" || key == "np" || key == "svp")
            {
                if (key == "p")
                {
                    m_typPredmetu = PredmetTyp.TypNedefinovany;
                }
                else if (key == "pp" || key == "pp2")
                {
                    m_typPredmetu = PredmetTyp.TypPovinny;
                    if (key == "pp2")
                    {
                        m_naDvaRiadky = true;
                    }
                }
                else if (key == "vp" || key == "svp")
                {
                    m_typPredmetu = PredmetTyp.TypVolitelny;
                }
                else if (key == "np")
                {
                    m_typPredmetu = PredmetTyp.TypNepovinny;
                }

                // Generic keys carry no name or area, which PouzivajuSaPredmetyNadRamec relies on
                // to tell them apart.
                m_meno = "";
                m_vzdOblast = "";
            }
            else if (key.StartsWith("vo_"))
            {
                m_typPredmetu = PredmetTyp.TypPovinny;
                m_meno = "";
                m_vzdelavaciaOblast = VzdelavaciaOblast.Najdi(key.Substring("vo_".Length));
            }
            else
            {
                m_typPredmetu = PredmetTyp.TypPovinny;
                // The area comes from the matched subject; if no subject is found it stays null
                // unless the placeholder switch below sets one.
                m_meno = DataProp.GetPotlPredmetPredmetName(key);
                m_predmet = Predmet.NajdiPredmet(m_meno);
                if (m_predmet != null)
                {
                    m_vzdelavaciaOblast = m_predmet.VzdelavaciaOblast;
                }
                // Keys starting with "potl" but not "potl_" get placeholder names with dots to
                // fill in by hand; unlisted keys keep the name looked up above.
                if (key.StartsWith("potl") && !key.StartsWith("potl_"))
                {
                    switch (key)
                    {
                        case "potletika":
                            m_meno = "..... výchova";
                            m_vzdelavaciaOblast = VzdelavaciaOblast.Najdi("chs");
                            break;
                        case "potlcudzi_1":
                        case "potlcudzi_2":
                            m_meno = "..... jazyk";
                            m_vzdelavaciaOblast = VzdelavaciaOblast.Najdi("jk");
                            break;
                        case "potlnabozenstvo":
                            m_meno = "..... náboženstvo";
                            m_vzdelavaciaOblast = VzdelavaciaOblast.Najdi("chs");
                            break;
                        case "potltelocvik":
                            m_meno = "..... výchova";
                            m_vzdelavaciaOblast = VzdelavaciaOblast.Najdi("zp");
                            break;
                        case "potlhlavný_predmet":
                            m_meno = "hlavný predmet .....";
                            break;
                        case "potlobligátny_nástroj":
                            m_meno = "obligátny nástroj .....";
                            break;
                        case "potldramatika_a_slovesnosť":
                            m_meno = "dramatika ..... a slovesnosť";
                            break;
                        case "potlzáklady_tvorby":
                            m_meno = "základy ..... tvorby";
                            break;
                        case "potlhra_na_nástroj":
                            m_meno = "hra na .....";
                            break;
                        case "potlprax_v_sprievode":
                            m_meno = "prax v ..... sprievode";
                            break;
                        default:
                            break;
                    }
                }
            }

            // For generic keys m_vzdOblast stays "", and for other keys it stays null unless an
            // area was found.
            if (m_vzdelavaciaOblast != null)
            {
                m_vzdOblast = m_vzdelavaciaOblast.Nazov;
            }
        }

        public string PotlKey { get { return m_potlKey; } }
        /// <summary>
        /// Two rows for "potlhlavný_predmet" or a "pp2" key, otherwise one.
        /// </summary>
        public int PocetRiadkov
        {
            get
            {
                if (m_potlKey == "potlhlavný_predmet")
                {
                    return 2;
                }
                else if (m_naDvaRiadky)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Upper-cases the first letter only when the name has at least two characters, after first
        /// rewriting one specific name.
        /// </summary>
        public string Meno
        {
            get
            {
                String s = m_meno;
                if (s == "pedagogika hlavného odboru štúdia - herectvo")
                {
                    s = "pedagogika hlavného odboru štúdia - Herectvo";
                }
                if (s.Length > 1)
                {
                    return Char.ToUpper(s[0]) + s.Substring(1);
                }
                else
                {
                    return s;
                }
            }
        }

        /// <summary>
        /// VzdOblast is the area's name text, and VzdelOblast is the area object it was taken from.
        /// </summary>
        public string VzdOblast { get { return m_vzdOblast; } }
        public VzdelavaciaOblast VzdelOblast { get { return m_vzdelavaciaOblast; } }
        public PredmetTyp TypPredmetu { get { return m_typPredmetu; } }
        public bool HlavnyOdborStudia { get { return m_hlavny_odbor_studia; } }
    }
}

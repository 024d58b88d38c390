/*
 * Describes a fixed set of data-collection campaigns, keyed by ODOSLAT_STAT. Each campaign has a
 * date window, highlight and hide dates, and filters for which schools it applies to. It also
 * records when it was last completed. The instances are built once, lazily, by Init and reached
 * through GetZberInfos or GetZberInfo. Callers ask PlatiDna and PlatiPreTutoAgendu whether a
 * campaign applies, ZvyraznitMetroTile whether to emphasise it, and VybavenieInfoString for a
 * status line. Completion is persisted as a DB setting of the form "date;percent" through
 * SaveOdoslanie, and UzBolVybaveny reloads it on every call rather than relying on the cached
 * fields.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Janus.Windows.GridEX;
using Janus.Data;
using agenda2;
using static agenda2.Const;

namespace MainTools
{
    /// <summary>
    /// Instances come from Init, which builds one per registered type through the protected
    /// constructor and shares them through the static list and map.
    /// </summary>
    public class ZberInfo
    {
        /// <summary>
        /// Null until the first Init call; afterwards holds the campaigns in registration order,
        /// which is the order GetZberInfos returns.
        /// </summary>
        private static List<ZberInfo> m_zbery = null;
        /// <summary>
        /// Lookup filled from m_zbery after the list is complete; GetZberInfo depends on Init
        /// having run first.
        /// </summary>
        private static Dictionary<ODOSLAT_STAT, ZberInfo> m_typ2zber = null;

        private string m_nazov;
        private string m_kratkyNazov;
        private ODOSLAT_STAT m_typ;
        private string m_key;

        /// <summary>
        /// DateTime.MinValue in m_start or m_koniec means that end of the window is open; the
        /// constructor sets both for every type Init registers.
        /// </summary>
        private System.DateTime m_start = System.DateTime.MinValue;
        private System.DateTime m_koniec = System.DateTime.MinValue;
        private System.DateTime m_zvyrazniOd = System.DateTime.MinValue; // ak je zadane, odlisi ho graficky k
        private System.DateTime m_skryAkVybavene = System.DateTime.MinValue; // ak uz bolo odoslane, ukaze datum

        // dodatocne filtre aplikovatelnosti
        private bool m_zapnutyZber = true; // pre nejake kratkodobe zbery sa to automaticky nastavi na false stara
        /// <summary>
        /// Restricts the campaign to schools for which SchoolTypeJeStredna returns true.
        /// </summary>
        private bool m_ibaStredneSkoly = false;
        /// <summary>
        /// Stays false for every type the constructor handles, so PlatiPreTutoAgendu rejects school
        /// types "8" and "4" for all of them.
        /// </summary>
        private bool m_ajZriadovatel = false;
        /// <summary>
        /// Null means no per-school restriction; otherwise only the keys matter, holding the
        /// customer IDs allowed, and every value is true.
        /// </summary>
        private Dictionary<string, bool> m_ibaVybraneSkoly = null;

        // databazove informacie
        private DateTime m_lastSent = DateTime.MinValue;
        /// <summary>
        /// Cached copy of the stored completion, filled by LoadDBSetting and set by SaveOdoslanie;
        /// a percent of zero or less is not counted as done.
        /// </summary>
        private double m_lastPercent = 0;


        /// <summary>
        /// Fills the fields from a per-type table. A type with no case leaves the key and names
        /// null and all dates at MinValue, so such an object would have an open window and no
        /// highlight date.
        /// </summary>
        protected ZberInfo(ODOSLAT_STAT typ)
        {
            m_typ = typ;

            switch (m_typ)
            {
                case ODOSLAT_STAT.MATURITNE_VYSLEDKY:
                    m_key = "PFIC_vysledky";
                    m_kratkyNazov = "Odosielanie výsledkov PFIČ MS";
                    m_nazov = "Odosielanie čiastkových výsledkov PFIČ maturitnej skúšky";
                    m_start = new DateTime(2013, 5, 13);
                    m_koniec = new DateTime(2013, 6, 14);
                    m_ibaStredneSkoly = true;
                    break;

                case ODOSLAT_STAT.VZDELAVACIE_POUKAZY:
                    m_key = "VP";
                    m_kratkyNazov = "Vzdelávacie poukazy";
                    m_nazov = "Odoslanie údajov o vzdelávacích poukazoch na centrálny server";
                    m_start = new DateTime(2013, 9, 9);
                    m_zvyrazniOd = new DateTime(2013, 9, 20);
                    m_skryAkVybavene = new DateTime(2013, 9, 30);
                    m_koniec = new DateTime(2013, 10, 2);
                    break;

                case ODOSLAT_STAT.MATURITA_SPU_PREDMETY:
                    m_key = "mat_predmety";
                    m_kratkyNazov = "Prihlásenie maturantov";
                    m_nazov = "Prihlásenie maturantov na písomnú časť maturitnej skúšky";
                    m_start = new DateTime(2013, 10, 8);
                    m_zvyrazniOd = m_start;
                    m_skryAkVybavene = new DateTime(2013, 11, 1);
                    m_koniec = new DateTime(2013, 11, 15);
                    m_ibaStredneSkoly = true;
                    break;

                case ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER:
                    m_ibaStredneSkoly = true;
                    // The season is chosen from the current month when the object is built.
                    // Because Init caches the object, September through December selects the
                    // PFEC_odber_oprava_2013 variant for the rest of the process. Each variant has
                    // its own Key and therefore its own stored completion.
                    if (DateTime.Now.Month >= 9)
                    {
                        m_key = "PFEC_odber_oprava_2013";
                        m_kratkyNazov = "Odber výsledkov opravnej PFEČ MS";
                        m_nazov = "Odber výsledkov opravnej PFEČ maturitnej skúšky (percentá a percentily)";
                        m_start = new DateTime(2013, 9, 9);
                        m_zvyrazniOd = new DateTime(2013, 9, 10);
                        m_koniec = new DateTime(2013, 9, 15);
                    }
                    else
                    {
                        m_key = "PFEC_odber";
                        m_kratkyNazov = "Odber výsledkov PFEČ MS";
                        m_nazov = "Odber výsledkov PFEČ maturitnej skúšky (percentá a percentily)";
                        m_start = new DateTime(2013, 5, 7);
                        m_zvyrazniOd = m_start;
                        m_koniec = new DateTime(2013, 5, 12);
                    }
                    break;

                case ODOSLAT_STAT.RIS_ZBER_AUGUST_2013:
                    m_key = "RIS_201308";
                    m_kratkyNazov = "Príprava údajov pre RIS";
                    m_nazov = "Vypublikovanie údajov o žiakoch a zamestnancoch pre Rezortný Informačný Systém (RIS)";
                    m_start = new DateTime(2013, 8, 26);
                    m_zvyrazniOd = m_start;
                    m_skryAkVybavene = new DateTime(2013, 9, 30);
                    m_koniec = new DateTime(2013, 10, 14);
                    break;

                case ODOSLAT_STAT.UIPS_VYKAZ:
                    m_key = "UIPS_2013";
                    m_kratkyNazov = "Výkaz typu Škol pre ÚIPŠ";
                    m_nazov = "Príprava výkazu typu ŠKOL pre Ústav Informácií a Prognóz v Školstve (ÚIPŠ)";
                    m_start = new DateTime(2013, 9, 10);
                    m_zvyrazniOd = new DateTime(2013, 9, 15);
                    m_skryAkVybavene = new DateTime(2013, 9, 20);
                    m_koniec = new DateTime(2013, 9, 30);
                    break;

                case ODOSLAT_STAT.RIS_ZAMESTNANCI:
                    {
                        m_key = "RIS_zam";
                        m_kratkyNazov = "Zber údajov o zamestnancoch pre RIS";
                        m_nazov = "Prvotný zber údajov o zamestnancoch pre Rezortný Informačný Systém (RIS)";

                        m_start = new DateTime(2013, 5, 14);
                        m_koniec = new DateTime(2013, 6, 16);
                        // The enabled flag is copied once at construction, so later changes to
                        // MainForm.m_povolitQuickRIS do not affect the cached object.
                        m_zapnutyZber = MainForm.m_povolitQuickRIS;

                        // zoznam vybranych registracnych cisel
                        m_ibaVybraneSkoly = new Dictionary<string, bool>();
                        string vybVrajoveSkoly = 
                            "218748," + "219112," + "225070," + "223816," + "222424," + "234850,"
                            + "222383," + "337693," + "331710," + "231483," + "331723," + "328208,"
                            + "325484," + "8250," + "226278," + "104831," + "6925," + "369258,"
                            + "277486," + "350653," + "313901," + "8613," + "7614," + "218103,"
                            + "230354," + "240810," + "9887," + "255229," + "8375," + "218763,"
                            + "219336," + "218214," + "5913," + "7907," + "324950," + "175969,"
                            + "328177," + "367056," + "350792," + "316195," + "426686," + "366102,"
                            + "330513," + "366184," + "207287," + "294470," + "315116," + "7109,"
                            + "7650," + "406566," + "366733," + "319490," + "366105," + "218845,"
                            + "298347," + "319490," + "9489," + "397154," + "6070," + "389465,"
                            + "388672," + "676," + "6105," + "228948," + "21308," + "292295,"
                            + "292292," + "372303," + "377642," + "166676," + "159607," + "269885,"
                            + "231470," + "267585," + "250432," + "14589," + "8550," + "271333,"
                            + "248048," + "367722," + "177090," + "10326," + "8056," + "7124,"
                            + "196119," + "6033," + "367358," + "9190," + "7675," + "260424,"
                            + "367058," + "189945," + "269872," + "366968," + "33400," + "219110,"
                            + "341358," + "138801," + "10660," + "366352," + "3010," + "366281,"
                            + "252367," + "230585," + "25216," + "6302," + "350695," + "219887,"
                            + "252112," + "234786," + "36002," + "237838," + "150525," + "454619,"
                            + "330375," + "350663," + "319653," + "354719," + "354721," + "354720,"
                            + "350669," + "364310," + "676," + "2984," + "3032," + "7110,"
                            + "8760," + "9979," + "196119," + "218845," + "251955," + "255225,"
                            + "279555," + "290917," + "367055," + "386346," + "405767," + "427957,"
                            + "454620";
                        // Splitting on commas turns the string into dictionary keys. Codes listed
                        // twice just overwrite the same entry, and because the string has no
                        // trailing comma no empty key is added.
                        string[] codes = vybVrajoveSkoly.Split(',');
                        foreach (string code in codes)
                        {
                            m_ibaVybraneSkoly[code] = true;
                        }
                    }
                    break;
            }
        }

        public ODOSLAT_STAT Typ
        {
            get { return m_typ; }
        }

        public string Key
        {
            get { return m_key; }
        }

        public string Nazov
        {
            get { return m_nazov; }
        }
        public string KratkyNazov
        {
            // Falls back to the full name when no short name is set; if both are null, null is
            // returned.
            get { return String.IsNullOrEmpty(m_kratkyNazov) ? m_nazov : m_kratkyNazov; }
        }

        /// <summary>
        /// One-time setup: the null check on m_zbery makes every later call return at once, and the
        /// map is built only after all objects are in the list.
        /// </summary>
        private static void Init()
        {
            if (m_zbery != null)
            {
                return;
            }

            m_zbery = new List<ZberInfo>();

            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.RIS_ZAMESTNANCI));
            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER));

            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.MATURITNE_VYSLEDKY));
            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.RIS_ZBER_AUGUST_2013));
            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.VZDELAVACIE_POUKAZY));
            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.UIPS_VYKAZ));
            m_zbery.Add(new ZberInfo(ODOSLAT_STAT.MATURITA_SPU_PREDMETY));

            // Each registered type appears once in the list, so every map entry points to exactly
            // one object; a repeated type would keep the last one added.
            m_typ2zber = new Dictionary<ODOSLAT_STAT, ZberInfo>();
            foreach (var x in m_zbery)
            {
                m_typ2zber[x.Typ] = x;
            }
        }

        public static List<ZberInfo> GetZberInfos()
        {
            Init();

            return m_zbery;
        }

        /// <summary>
        /// Returns null for a type not registered in Init, so callers must check; the static
        /// SaveOdoslanie does.
        /// </summary>
        public static ZberInfo GetZberInfo(ODOSLAT_STAT typ)
        {
            Init();

            if (!m_typ2zber.ContainsKey(typ))
            {
                return null;
            }

            return m_typ2zber[typ];
        }

        /// <summary>
        /// Checks the date window with both ends inclusive by comparing only the date part against
        /// the midnight start and end values. For example, for MATURITNE_VYSLEDKY (13 May to 14
        /// June), 14 June at 23:00 passes because its Date equals m_koniec, while 15 June fails. A
        /// disabled campaign fails regardless of date.
        /// </summary>
        public bool PlatiDna(DateTime datum)
        {
            if (!m_zapnutyZber)
            {
                return false;
            }

            // berieme do uvahy len datum, nie cas
            if (m_start != DateTime.MinValue && (datum.Date.CompareTo(m_start) < 0))
            {
                return false;
            }

            if (m_koniec != DateTime.MinValue && datum.Date.CompareTo(m_koniec) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the filters in this order: enabled flag, secondary-school requirement, selected
        /// customer IDs, completion hiding, then the school-type exclusion. The completion check
        /// reads the DB setting only once m_skryAkVybavene is set and already past, because
        /// &amp;&amp; stops at the first false operand. Before that date a finished campaign is
        /// still offered.
        /// </summary>
        public bool PlatiPreTutoAgendu(MainForm m_Form)
        {
            if (!m_zapnutyZber)
            {
                return false;
            }

            // filtre
            if (m_ibaStredneSkoly && !m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                return false;
            }

            if (m_ibaVybraneSkoly != null)
            {
                // A missing customer ID is treated as not being in the list, so restricted
                // campaigns are hidden for it.
                string kod = m_Form.m_DataManag.GetCustomerID();
                if (kod == null || !m_ibaVybraneSkoly.ContainsKey(kod))
                {
                    return false;
                }
            }

            // uz bolo vybavene?
            if (m_skryAkVybavene != DateTime.MinValue
                && (m_skryAkVybavene.CompareTo(DateTime.Now) < 0)
                && UzBolVybaveny(m_Form))
            {
                return false;
            }

            if (!m_ajZriadovatel)
            {
                string typSkoly = m_Form.m_DataManag.GetSchoolType();
                if (typSkoly == "8" || typSkoly == "4")
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Per-campaign setting name, e.g. "ZberInfo_VP" for the VP key.
        /// </summary>
        private string GetZberInfoSettingKey()
        {
            return "ZberInfo_" + Key;
        }

        /// <summary>
        /// Reads the "date;percent" value. An empty part leaves the matching field at its previous
        /// in-memory value instead of resetting it. MinValue and 0 are passed as the defaults to
        /// the Tools parsers.
        /// </summary>
        private void LoadDBSetting(MainForm m_Form)
        {
            string val = m_Form.m_DataManag.GetDBSetting(GetZberInfoSettingKey(), true);
            var s = val.Split(';');
            if (s.Length > 0 && s[0] != "")
            {
                m_lastSent = Tools.ParseDateTime(s[0], DateTime.MinValue);
            }
            if (s.Length > 1 && s[1] != "")
            {
                m_lastPercent = Tools.StrToDouble(s[1], 0);
            }
        }

        /// <summary>
        /// Writes the format LoadDBSetting reads: the date in "datum_db" form (empty if never
        /// sent), a semicolon, then the percent. After SaveOdoslanie with the default, the stored
        /// value is the current date, ';' and 100 as formatted by Tools.DoubleToStr.
        /// </summary>
        private void SaveDBSetting(MainForm m_Form)
        {
            StringBuilder sb = new StringBuilder();

            if (m_lastSent != DateTime.MinValue)
            {
                sb.Append(DataProp.GetDatumPropertyValue(m_lastSent, "datum_db"));
            }
            sb.Append(';');

            if (m_lastPercent >= 0)
            {
                sb.Append(Tools.DoubleToStr(m_lastPercent));
            }

            string val = sb.ToString();
            m_Form.m_DataManag.SetDBSetting(GetZberInfoSettingKey(), val, true, true);
        }

        /// <summary>
        /// Counts as done only when a send date exists, the percent is above zero, and the send is
        /// later than 100 days before m_start, so a completion stored earlier under the same key is
        /// ignored. For example, with m_start on 8 October 2013 the cut-off is 30 June 2013 00:00,
        /// so a send on 1 July counts and one on 29 June does not. With no start date, any stored
        /// send counts.
        /// </summary>
        public bool UzBolVybaveny(MainForm m_Form)
        {
            LoadDBSetting(m_Form);
            if (m_lastSent != DateTime.MinValue
                && (m_start == DateTime.MinValue || m_start.Subtract(new TimeSpan(100, 0, 0, 0)).CompareTo(m_lastSent) < 0)
                && m_lastPercent > 0)
            {
                return true;
            }

            return false;
        }

        public bool ZvyraznitMetroTile(MainForm m_Form)
        {
            // ak uz bolo vybavene, zvyraznovat nemusime
            if (UzBolVybaveny(m_Form))
            {
                return false;
            }

            // ak sa nejake skoly zvyraznuju
            if (m_ibaVybraneSkoly != null && m_ibaVybraneSkoly.Count > 0)
            {
                // A campaign limited to selected schools is emphasised whenever it is not yet
                // done, without looking at dates.
                return true;
            }

            // The span used for the midpoint ends at m_koniec, or at m_skryAkVybavene when that
            // comes earlier or m_koniec is unset.
            DateTime akTrvaAj = m_koniec;
            if (akTrvaAj == DateTime.MinValue || (m_skryAkVybavene != DateTime.MinValue && m_skryAkVybavene.CompareTo(m_koniec) < 0))
            {
                akTrvaAj = m_skryAkVybavene;
            }
            if (akTrvaAj != DateTime.MinValue && m_start != DateTime.MinValue)
            {
                // Without m_zvyrazniOd, highlighting starts halfway through the span. For example,
                // MATURITNE_VYSLEDKY runs 13 May to 14 June with no hide date, which is 32 days,
                // so highlighting starts on 29 May. Every other registered type either sets
                // m_zvyrazniOd, which replaces the midpoint, or returns earlier through the
                // selected-school list.
                DateTime pozSuperMeta = m_start.AddDays(akTrvaAj.Subtract(m_start).TotalDays / 2);
                if (m_zvyrazniOd != DateTime.MinValue)
                {
                    pozSuperMeta = m_zvyrazniOd;
                }
                // The check has no end date: once the start point is reached it stays true until
                // the campaign is done, and m_koniec is not compared with the current time here.
                if (DateTime.Now.CompareTo(pozSuperMeta) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the status text. The done check reloads the setting first, so the date shown is
        /// the stored send date formatted as "datum". The results-download type gets its own
        /// wording in both branches.
        /// </summary>
        public string VybavenieInfoString(MainForm m_Form)
        {
            if (UzBolVybaveny(m_Form))
            {
                switch (m_typ)
                {
                    case ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER: return "Výsledky boli prebraté " + DataProp.GetDatumPropertyValue(m_lastSent, "datum");
                    default: return "Zber už bol vybavený " + DataProp.GetDatumPropertyValue(m_lastSent, "datum");
                }
            }
            else
            {
                switch (m_typ)
                {
                    case ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER: return "Výsledky ešte neboli prebraté";
                    default: return "Zber ešte nebol odoslaný";
                }
            }
        }

        /// <summary>
        /// Marking a campaign as sent without a percent records 100, which UzBolVybaveny counts as
        /// done.
        /// </summary>
        public void SaveOdoslanie(MainForm m_Form)
        {
            SaveOdoslanie(m_Form, 100);
        }

        /// <summary>
        /// Stores the current time and the given percent, then persists both. A percent of 0 is
        /// saved but is not counted as done.
        /// </summary>
        public void SaveOdoslanie(MainForm m_Form, double percent)
        {
            m_lastSent = DateTime.Now;
            m_lastPercent = percent;
            SaveDBSetting(m_Form);
        }

        public static void SaveOdoslanie(MainForm m_Form, ODOSLAT_STAT typ)
        {
            SaveOdoslanie(m_Form, typ, 100);
        }

        /// <summary>
        /// Does nothing when the type is not registered, so callers can pass any ODOSLAT_STAT
        /// without a null check.
        /// </summary>
        public static void SaveOdoslanie(MainForm m_Form, ODOSLAT_STAT typ, double percent)
        {
            var x = ZberInfo.GetZberInfo(typ);
            if (x != null)
            {
                x.SaveOdoslanie(m_Form, percent);
            }
        }
    }
}

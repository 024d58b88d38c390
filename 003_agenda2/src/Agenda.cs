/*
 * Stores date intervals with a typed payload as one delimited string and parses them back.
 * AgendaIntervaly<T> splits the text on "{;}" into entries of the form "from;to;payload" and
 * builds an AgendaInterval<T> for each, letting T parse its own field through LoadString;
 * SaveToString rebuilds the same layout. DateTime.MinValue marks an open bound on either side, and
 * the date tests treat the start as inclusive and the end as exclusive. The AgendaIntervalData
 * subclasses define the pipe-separated payload formats and display text, some of it looked up
 * through MainForm's dataset.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using MainTools;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using MainDataSetTableAdapters;
using System.Collections.Generic;
using System.Web.Mail;
using System.Net.Mail;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace agenda2
{
    /// <summary>
    /// Ordered list of intervals whose payload type T must have a parameterless constructor, so the
    /// parser can create a payload for every entry it reads.
    /// </summary>
    public class AgendaIntervaly<T> where T : AgendaIntervalData, new()
    {
        /// <summary>
        /// GetIntervaly hands out this list itself, so changes callers make to it show up in later
        /// SaveToString and GetPravePrerusene calls.
        /// </summary>
        private List<AgendaInterval<T>> m_intervaly;

        /// <summary>
        /// Prefers the serialized intervals in gr. When gr is null or its field is null or blank,
        /// it falls back to er: a nonzero p_prerusenie gives one interval carrying the reason from
        /// p_prerusenie_dovod, and otherwise the result is empty.
        /// </summary>
        public static AgendaIntervaly<AgendaIntervalPrerusenieStudia> Init(MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow gr)
        {
            if (gr == null || gr.Isp_prerusenie_intervalyNull() || gr.p_prerusenie_intervaly.Trim() == "")
            {
                // na vstupe sú NULL alebo prázdne intervaly
                AgendaIntervaly<AgendaIntervalPrerusenieStudia> prerusenia = new AgendaIntervaly<AgendaIntervalPrerusenieStudia>("");
                if (er != null)
                {
                    if (!er.Isp_prerusenieNull() && er.p_prerusenie != 0)
                    {
                        // Od and Do keep DateTime.MinValue, so this interval is open at both ends
                        // and matches every date.
                        AgendaInterval<AgendaIntervalPrerusenieStudia> interval
                            = new AgendaInterval<AgendaIntervalPrerusenieStudia>();

                        interval.Data.Dovod = er["p_prerusenie_dovod"].ToString().Trim();

                        prerusenia.PridajInterval(interval);
                    }
                }
                return prerusenia;
            }
            else
            {
                return new AgendaIntervaly<AgendaIntervalPrerusenieStudia>(gr.p_prerusenie_intervaly);
            }
        }

        /// <summary>
        /// A null or empty string gives an empty list. Entries with fewer than three ';'-separated
        /// parts are skipped without error, and parts after the third are ignored; an empty date
        /// part leaves that bound open.
        /// </summary>
        public AgendaIntervaly(string str)
        {
            m_intervaly = new List<AgendaInterval<T>>();
            if (str != null && str != "")
            {
                string[] arrIntervaly = Tools.Split(str, "{;}");
                foreach (string inter in arrIntervaly)
                {
                    // The payload has to be free of ';', otherwise it would spill into extra
                    // parts; SaveToString enforces this by turning ';' into ','.
                    string[] arrInterval = inter.Split(';');
                    if (arrInterval.Length >= 3)
                    {
                        AgendaInterval<T> interval = new AgendaInterval<T>();
                        // DateTime.MinValue is the fallback passed to the parser, so a date it
                        // cannot read becomes an open bound.
                        if (arrInterval[0] != "") interval.Od = Tools.ParseDateTime(arrInterval[0], DateTime.MinValue);
                        if (arrInterval[1] != "") interval.Do = Tools.ParseDateTime(arrInterval[1], DateTime.MinValue);
                        interval.Data.LoadString(arrInterval[2]);
                        m_intervaly.Add(interval);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each interval as "from;to;payload" and joins them with "{;}"; an open bound
        /// becomes an empty field, so an interval open at its start is written as ";to;payload".
        /// </summary>
        public string SaveToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (AgendaInterval<T> interval in m_intervaly)
            {
                if (sb.Length > 0) sb.Append("{;}");
                if (interval.Od != DateTime.MinValue) sb.Append(DataProp.GetDatumPropertyValue(interval.Od, "datum_db10"));
                sb.Append(';');
                if (interval.Do != DateTime.MinValue) sb.Append(DataProp.GetDatumPropertyValue(interval.Do, "datum_db10"));
                sb.Append(';');
                // Replacing ';' keeps the whole payload in the third field when the constructor
                // splits the entry again.
                sb.Append(interval.Data.SaveString().Replace(';', ',').Trim());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the first interval, in list order, with start &lt;= datum &lt; end, where open
        /// bounds never exclude; null if none matches. For Od = 1 March and Do = 1 April, 31 March
        /// matches but 1 April does not.
        /// </summary>
        public AgendaInterval<T> GetPravePrerusene( DateTime datum)
        {
            foreach (AgendaInterval<T> interval in m_intervaly)
            {
                if (interval.Od != DateTime.MinValue && interval.Od.CompareTo(datum) > 0)
                {
                    continue;
                }
                if (interval.Do != DateTime.MinValue && interval.Do.CompareTo(datum) <= 0)
                {
                    continue;
                }
                return interval;
            }
            return null;
        }

        public void PridajInterval(AgendaInterval<T> interval)
        {
            m_intervaly.Add(interval);
        }

        public List<AgendaInterval<T>> GetIntervaly()
        {
            return m_intervaly;
        }

        /// <summary>
        /// Joins the payload display strings with ", ". A payload that displays as "" still gets
        /// its separator.
        /// </summary>
        public string GetPresentationString(MainForm m_Form)
        {
            if (m_intervaly == null || m_intervaly.Count == 0) return "";

            StringBuilder sb = new StringBuilder();

            foreach (AgendaInterval<T> interval in m_intervaly)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(interval.Data.GetPresentationString(m_Form));
            }

            return sb.ToString();
        }

    }

    public class AgendaInterval<T> where T : AgendaIntervalData, new()
    {
        /// <summary>
        /// DateTime.MinValue in either bound means that side is unlimited; the constructor,
        /// SaveToString and every date test rely on this sentinel.
        /// </summary>
        private DateTime m_od = DateTime.MinValue;
        private DateTime m_do = DateTime.MinValue;
        private T m_data = new T();

        public DateTime Od
        {
            get { return m_od; }
            set { m_od = value; }
        }

        public DateTime Do
        {
            get { return m_do; }
            set { m_do = value; }
        }

        public T Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// Half-open test Od &lt;= datum &lt; Do, with open bounds always passing. With no bounds
        /// set, every date is included.
        /// </summary>
        public bool Zahrna(DateTime datum)
        {
            if (m_od == DateTime.MinValue)
            {
                if (m_do == DateTime.MinValue)
                {
                    return true;
                }
                else if (m_do.CompareTo(datum) <= 0)
                {
                    return false;
                }
                return true;
            }
            else if (m_od.CompareTo(datum) > 0)
            {
                return false;
            }
            else if (m_do == DateTime.MinValue)
            {
                return true;
            }
            else if (m_do.CompareTo(datum) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two intervals both open at the same end always overlap. Otherwise it checks whether
        /// either one contains the other's start or the day before the other's end, the end being
        /// exclusive. For [1 Mar, 10 Mar) and [10 Mar, 20 Mar), no check succeeds, so touching
        /// intervals do not overlap.
        /// </summary>
        public bool PrekryvaSa(AgendaInterval<T> pi)
        {
            if ( m_do == DateTime.MinValue && pi.m_do == DateTime.MinValue)
            {
                // oba otvorené
                return true;
            }
            if (m_od == DateTime.MinValue && pi.m_od == DateTime.MinValue)
            {
                // oba otvorené
                return true;
            }
            if (m_od != DateTime.MinValue && pi.Zahrna(m_od))
            {
                return true;
            }
            else if (m_do != DateTime.MinValue && pi.Zahrna(m_do.AddDays(-1)))
            {
                return true;
            }
            else if (m_od != DateTime.MinValue && pi.Zahrna(m_od))
            {
                return true;
            }
            else if (pi.m_do != DateTime.MinValue && Zahrna(pi.m_do.AddDays(-1)))
            {
                return true;
            }
            else if (pi.m_od != DateTime.MinValue && Zahrna(pi.m_od))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Base payload with no fields: it loads nothing, saves "" and displays "".
    /// </summary>
    public class AgendaIntervalData
    {
        public AgendaIntervalData()
        { }

        public virtual void LoadString(string str)
        { }

        public virtual string SaveString()
        {
            return "";
        }

        public virtual string GetPresentationString(MainForm m_Form)
        {
            return "";
        }
    }

    /// <summary>
    /// Payload made of free-text reason and an id into the DovodPrerusenia table, where 0 means no
    /// id.
    /// </summary>
    public class AgendaIntervalPrerusenieStudia : AgendaIntervalData
    {
        private string m_dovod;
        private int m_dovodPrerusenia =0;

        public string Dovod
        {
            get { return m_dovod; }
            set { m_dovod = value; }
        }

        public int DovodPrerusenia
        {
            get { return m_dovodPrerusenia; }
            set { m_dovodPrerusenia = value; }
        }

        /// <summary>
        /// Reads "reason|id". The first element always exists, and a missing or unreadable id
        /// leaves 0.
        /// </summary>
        public override void LoadString(string str)
        {
            string[] arr = str.Split('|');
            if (arr.Length >= 1) m_dovod = arr[0];
            if (arr.Length >= 2) m_dovodPrerusenia = Tools.StrToInt(arr[1], 0);
        }

        public override string SaveString()
        {
            StringBuilder sb = new StringBuilder();
            // ';' and '|' in the reason become ',' so the text cannot break the interval or the
            // payload fields. A zero id is left out, and "reason" alone reloads with id 0.
            sb.Append(m_dovod.Replace(';', ',').Replace('|', ','));
            if (m_dovodPrerusenia != 0)
            {
                sb.Append('|');
                sb.Append(m_dovodPrerusenia);
            }
            return sb.ToString();
        }

        /// <summary>
        /// When the id points to a row with a non-blank name, it returns that name if the reason is
        /// blank or equal to it, and otherwise "reason (name)", for example "family (health)". In
        /// all other cases it returns the reason as stored.
        /// </summary>
        public override string GetPresentationString(MainForm m_Form)
        {
            MainDataSet.DovodPreruseniaRow dpr = null;
            if (m_dovodPrerusenia != 0) dpr = m_Form.GetDataSet().DovodPrerusenia.FindByDovodPreruseniaID(m_dovodPrerusenia);
            if (dpr != null)
            {
                string nazov = dpr["p_nazov"].ToString().Trim();
                if (nazov != "")
                {
                    if (m_dovod.Trim() == "" || nazov == m_dovod.Trim())
                    {
                        return nazov;
                    }
                    else if( nazov != m_dovod)
                    {
                        return m_dovod + " (" + nazov + ")";
                    }
                }
            }
            
            return m_dovod;
        }

        /// <summary>
        /// Passes when there is no id, no parameter is set (NEZADANY), or the id has no row in the
        /// table. Only a found reason is checked, through DovodPrerusenia.SplnaParameter.
        /// </summary>
        public bool SplnaParameter(MainForm m_Form, PrerusenieParameter parameter)
        {
            if (m_dovodPrerusenia == 0 || parameter == PrerusenieParameter.NEZADANY) return true;

            MainDataSet.DovodPreruseniaRow dpr = m_Form.GetDataSet().DovodPrerusenia.FindByDovodPreruseniaID(m_dovodPrerusenia);
            if (dpr == null)
            {
                return true;
            }

            DovodPrerusenia dp = new DovodPrerusenia(dpr);
            if (dp.SplnaParameter(parameter)) return true;

            return false;
        }

    }

    /// <summary>
    /// Payload holding a price and a transport mode code, where 0 means not set.
    /// </summary>
    public class AgendaIntervalCestovnyListok : AgendaIntervalData
    {
        private double m_cena;
        private int m_sposobDopravy = 0;

        public double Cena
        {
            get { return m_cena; }
            set { m_cena = value; }
        }

        public int SposobDopravy
        {
            get { return m_sposobDopravy; }
            set { m_sposobDopravy = value; }
        }
        /// <summary>
        /// Reads "price|mode". A missing mode resets it to 0, so a reused instance keeps no earlier
        /// value.
        /// </summary>
        public override void LoadString(string str)
        {
            string[] arr = str.Split('|');
            m_cena = Tools.StrToDouble(arr[0],0);
            if (arr.Length >= 2)
            {
                m_sposobDopravy = Tools.StrToInt(arr[1], 0);
            }
            else
            {
                m_sposobDopravy = 0;
            }
        }

        /// <summary>
        /// Always writes both fields, with the price formatted to two decimals, even when the mode
        /// is 0.
        /// </summary>
        public override string SaveString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Tools.DoubleToStr(m_cena,2));
            sb.Append('|');
            sb.Append(m_sposobDopravy);
            return sb.ToString();
        }

        public override string GetPresentationString(MainForm m_Form)
        {
            // Price and mode text each appear only when positive. Trim drops the leading space
            // when there is no price.
            return ((m_cena > 0 ? Tools.DoubleToStr(m_cena,2) : "") + (m_sposobDopravy > 0 ? " " + m_Form.m_DataDef.GetSposobDopravyString(m_sposobDopravy) : "")).Trim();
        }
    }

    /// <summary>
    /// Payload made of a single integer position code stored as plain text.
    /// </summary>
    public class AgendaIntervalKarierovaPozicia : AgendaIntervalData
    {
        private int m_karierovaPozicia;

        public int KarierovaPozicia
        {
            get { return m_karierovaPozicia; }
            set { m_karierovaPozicia = value; }
        }

        public override void LoadString(string str)
        {
            // Text that cannot be read as a number gives 0.
            m_karierovaPozicia = Tools.StrToInt( str, 0);
        }

        public override string SaveString()
        {
            return m_karierovaPozicia.ToString();
        }

        public override string GetPresentationString(MainForm m_Form)
        {
            // The display text comes from FilterCombo's value list keyed "karierova_pozicia".
            return FilterCombo.GetTextValue("karierova_pozicia", m_karierovaPozicia.ToString());
        }
    }
}

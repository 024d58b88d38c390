/*
 * Holds one town's school districts, meaning its schools and all RajonUlica street rules, and
 * answers which schools serve a street address for a given grade. Najdi builds a lower-case street
 * index on first use. Names the index lacks are resolved by stripping square words, handling
 * abbreviations and edit-distance matching. Each outcome is cached in the same dictionary, misses
 * included as null. RajonUlica fills m_ulice from its constructor, so the index must be built only
 * after all streets are loaded; streets added later are not indexed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;  
using System.Data.Common;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
    class RajonMesto
    {
        string m_okres;
        string m_mesto;
        /// <summary>
        /// Maps a lower-case street name or query alias to a RajonUlica, to a
        /// List&lt;RajonUlica&gt; when several rules share the name, or to null for a name known
        /// not to match.
        /// </summary>
        public Dictionary<string, object> m_searchUlica;

        public List<RajonSkola> m_skoly = new List<RajonSkola>();
        public List<RajonUlica> m_ulice = new List<RajonUlica>();

        public RajonMesto(string mesto, string okres)
        {
            m_mesto = mesto;
            m_okres = okres;
        }

        public string Okres
        {
            get
            {
                return m_okres;
            }
        }

        public string Mesto
        {
            get
            {

                return m_mesto;
            }
        }

        public List<RajonSkola> GetSkoly()
        {
            return m_skoly;
        }

        /// <summary>
        /// Returns null for a null or empty address, an unknown street, or when no rule fits the
        /// house number and grade; otherwise returns a RajonSkoly with one or more schools.
        /// </summary>
        public RajonSkoly Najdi(string ulica, int rocnik)
        {
            if (ulica == null)
            {
                return null;
            }
            ulica = ulica.Trim().Replace("  ", " ");
            if (ulica == "")
            {
                return null;
            }

            // Part 0 of the address is the street name, lower-cased to match the index keys.
            string u = DataProp.GetUlicaCast(ulica, 0).ToLower();

            if (u == "")
            {
                return null;
            }

            string cd = DataProp.GetUlicaCast(ulica, 1); // cislo domu

            // The whole street list is the default; a same-name list from the index replaces it
            // below when one exists.
            List<RajonUlica> ulice = m_ulice;
            // The index is built lazily once the town has at least one street; names missing from it
            // fall back to the fuzzy search over m_ulice below.
            if (m_searchUlica == null && m_ulice.Count > 0)
            {
                m_searchUlica = new Dictionary<string, object>();
                foreach (RajonUlica uc in m_ulice)
                {                    
                    string ulc = uc.Ulica.ToLower();
                    if (!(m_searchUlica.ContainsKey(ulc)))
                    {
                        m_searchUlica.Add(ulc, uc);
                    }
                    else
                    {                        
                        object val = m_searchUlica[ulc];
                        List<RajonUlica> zoz = null;
                        // The second rule with the same name turns the single entry into a list
                        // holding both.
                        if (val is RajonUlica)
                        {
                            zoz = new List<RajonUlica>();
                            zoz.Add((RajonUlica)val);
                            m_searchUlica[ulc] = zoz;
                        }
                        else
                        {
                            zoz = (List<RajonUlica>)val;
                        }
                        zoz.Add(uc);
                    }
                }
            }

            if (m_searchUlica != null && m_searchUlica.ContainsKey(u))
            {
                ; // ok, ma to
            }
            else
            {
                // v prvom rade odstranit namestie
                if (u.StartsWith("námestie "))
                {
                    // Example: "námestie snp" and "snp námestie" both reduce to "snp" before the
                    // index is checked again.
                    u = u.Substring("námestie ".Length).Trim();
                }

                if (u.StartsWith("nám."))
                {
                    u = u.Substring("nám.".Length).Trim();
                }
                if (u.EndsWith(" námestie"))
                {
                    u = u.Substring(0, u.Length - " námestie".Length).Trim();
                }
                if (u.EndsWith("nám."))
                {
                    u = u.Substring(0, u.Length - "nám.".Length).Trim();
                }

                if (u.EndsWith(" nám"))
                {
                    u = u.Substring(0, u.Length - " nám".Length).Trim();
                }

                if (m_searchUlica == null || !m_searchUlica.ContainsKey(u))
                {
                    // prva moznost - skusime aspon nahradit . za medzeru + orezat ulica.
                    string u2 = u.Replace(". ", ".").Replace("ul.", "").Trim();

                    // Example: "ul. hlavná" becomes "hlavná" and "j. kráľa" becomes "j.kráľa". The
                    // alias is stored under u, so the next identical query hits directly.
                    if (m_searchUlica != null && m_searchUlica.ContainsKey(u2))
                    {
                        // super, aj tak to bolo v orezanej forme..
                        m_searchUlica.Add(u, m_searchUlica[u2]);
                    }
                    else
                    {
                        // Tracks the street with the smallest accepted distance; the strict
                        // comparisons keep the earlier street on a tie.
                        int errCount = 0;
                        string ulNajblizsia = null;
                        string u2b = null;
                        if (u2.Contains(" "))
                        {
                            // len ak to ostane v rozumnom tvare..doplnime bodku za prve pismeno - pokial to tak neni
                            string[] sp = u2.Split(' ');
                            if (sp.Length == 2)
                            {
                                // Example: "jana kollára" gives "j.kollára" for comparison against
                                // abbreviated names in the list.
                                u2b = sp[0].Substring(0, 1) + "." + sp[1];
                            }
                        }

                        foreach (RajonUlica ru in ulice)
                        {
                            // List names get the same ". " to "." treatment as the query so
                            // abbreviations compare alike.
                            string ul = ru.Ulica.ToLower().Replace(". ", ".");

                            // Distances up to 2 are accepted.
                            int fairness = Tools.StringDistance(ul, u2);

                            if (fairness <= 2)
                            {
                                if (ulNajblizsia == null || errCount > fairness)
                                {
                                    ulNajblizsia = ru.Ulica.ToLower();
                                    errCount = fairness;
                                }
                            }
                            if (u2b != null)
                            {
                                fairness = Tools.StringDistance(ul, u2b);
                                if (fairness <= 2)
                                {
                                    if (ulNajblizsia == null || errCount > fairness)
                                    {
                                        ulNajblizsia = ru.Ulica.ToLower();
                                        errCount = fairness;
                                    }
                                }
                            }

                            // S. Masarykova v hladam Masarykova
                            if (u2.Contains("."))
                            {
                                if (u2.Length > 3 && u2[1] == '.')
                                {
                                    // mame to na nasej strane - tu to je s bodkou, je potrebne to vyskusat aj bez bodky
                                    if (ul.Contains(" "))
                                    {
                                        string[] sp = ul.Split(' ');
                                        if (sp.Length == 2)
                                        {
                                            // Example: the list name "samuela masarykova" becomes
                                            // "s.masarykova" and is compared with an already
                                            // abbreviated query.
                                            string s = sp[0].Substring(0, 1) + "." + sp[1];
                                            fairness = Tools.StringDistance(s, u2);
                                            if (fairness <= 2)
                                            {
                                                if (ulNajblizsia == null || errCount > fairness)
                                                {
                                                    ulNajblizsia = ru.Ulica.ToLower();
                                                    errCount = fairness;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (ul.Contains("."))
                            {
                                if (!u2.Contains("."))
                                {
                                    // Compares only the text after the last dot of the list name,
                                    // so "s.masarykova" is compared as "masarykova", with a
                                    // tighter limit of 1.
                                    ul = ul.Substring(ul.LastIndexOf(".") + 1);
                                    fairness = Tools.StringDistance(ul, u2);
                                    if (fairness <= 1)
                                    {
                                        if (ulNajblizsia == null || errCount > fairness)
                                        {
                                            ulNajblizsia = ru.Ulica.ToLower();
                                            errCount = fairness;
                                        }
                                    }
                                }
                            }
                        }

                        if (ulNajblizsia != null)
                        {
                            if (m_searchUlica == null)
                            {
                                m_searchUlica = new Dictionary<string, object>();
                            }

                            // The alias is added only when the chosen name is itself an index key;
                            // otherwise the query falls through to the null entry below.
                            if (m_searchUlica.ContainsKey(ulNajblizsia))
                            {
                                m_searchUlica.Add(u, m_searchUlica[ulNajblizsia]);
                            }
                        }
                    }
                }

                if (m_searchUlica == null)
                {
                    m_searchUlica = new Dictionary<string, object>();
                }                    

                // Caches the miss so the same query skips the fuzzy search next time.
                if (!m_searchUlica.ContainsKey(u))
                {
                    m_searchUlica.Add(u, null);
                }
              
            }

            bool jeZoznam = false;
            if (m_searchUlica.ContainsKey(u))
            {
                object val = m_searchUlica[u];
                // A cached miss.
                if (val == null)
                {
                    return null;
                }

                if (val is RajonUlica)
                {
                    RajonUlica ru = (RajonUlica)val;

                    // A single rule yields a school only when both the house number and the grade
                    // fit it.
                    if (ru.SediCisloDomu(cd) && ru.SediRocnik(rocnik))
                    {
                        return new RajonSkoly(ru.Skola);
                    }

                    return null;
                }
                else if (val is List<RajonUlica>)
                {
                    ulice = (List<RajonUlica>)val;
                    jeZoznam = true;
                }
            }

            if (ulice == null || ulice.Count == 0)
            {
                if (!m_searchUlica.ContainsKey(u))
                {
                    m_searchUlica.Add(u, null);
                }
                return null;
            }
            RajonSkoly rs = null;
            // With a same-name list, every rule that fits the number and grade is collected. The
            // first becomes the main school, and the rest are added through PridajSkolu.
            foreach (RajonUlica ru in ulice)
            {
                if (jeZoznam || ru.Ulica.ToLower() == u)
                {
                    if (ru.SediCisloDomu(cd) && ru.SediRocnik(rocnik))
                    {
                        if (rs == null)
                        {
                            rs = new RajonSkoly(ru.Skola);
                        }
                        else
                        {
                            rs.PridajSkolu(ru.Skola);
                        }
                    }
                }
            }
            return rs;
        }
    }
}

/*
 * Holds the result of a districting lookup, either one main school or, after PridajSkolu, a list
 * of schools, and turns it into display values by property name. A single-school result exposes
 * that school's own data. For several schools the address getters return null, and the shared
 * getters return a value only when all schools agree. RajonMesto.Najdi builds instances, and
 * Equals and GetHashCode compare results by the joined school names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;  
using System.Data;
using System.Data.Common;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
    // tato trieda je konkretny vysledok fungovania systemu rajonovania
    // reprezentuje jednu alebo viac skol a pre kazdu jej PSS zaznam,
    // ktory sa vyzdvihne pri dosiahnutom rajonovani
    class RajonSkoly
    {
        /// <summary>
        /// Non-null only while the result has one school; PridajSkolu clears it when a second
        /// school arrives.
        /// </summary>
        RajonSkola m_skola;              // takzvana hlavna skola
        /// <summary>
        /// Null while there is one school; otherwise it holds all of them, with the former main
        /// school first.
        /// </summary>
        List<RajonSkola> m_skoly;        // zoznam skol, kazda s rajono PSS zaznamom

        public RajonSkoly(RajonSkola skola)
        {
            m_skola = skola;
        }

        /// <summary>
        /// Example: a result for school A given school B ends with m_skoly [A, B] and no main
        /// school; a third call just appends.
        /// </summary>
        public void PridajSkolu(RajonSkola skola)
        {
            if (m_skoly == null)
            {
                m_skoly = new List<RajonSkola>();

                m_skoly.Add(m_skola);
                m_skoly.Add(skola);

                m_skola = null;
                return;
            }

            m_skoly.Add(skola);
        }

        /// <summary>
        /// Null when the result has several schools.
        /// </summary>
        public string ID
        {
            get
            {
                if (m_skola != null)
                {
                    return m_skola.ID;
                }
                return null;
            }
        }

        /// <summary>
        /// Maps a property name to text; unknown names and null values give an empty string.
        /// </summary>
        public string GetPropertyValue(string prop)
        {
            if (prop == "Skola")
            {
                return SkolaAleboSkoly;
            }
            if (prop == "Obvod")
            {
                // Obvod is 0 when several schools disagree, so it prints as empty.
                if (Obvod <= 0)
                {
                    return "";
                }
                return Obvod.ToString();
            }

            string val = null;
            if (prop == "SkolaNazov")
            {
                if (m_skola != null)
                {
                    // Without a PSS record the school's own name is used.
                    if (m_skola.PSS != null)
                    {
                        val = m_skola.PSS.name;
                    }
                    else
                    {
                        val = m_skola.Skola;
                    }
                }
            }
            else if (prop == "SkolaRegName")
            {
                if (m_skola != null)
                {
                    if (m_skola.PSS != null)
                    {
                        val = m_skola.PSS.reg_name;
                    }
                    else
                    {
                        val = m_skola.Skola;
                    }
                }
            }
            else if (prop == "Ulica")
            {
                val = Ulica;
            }
            else if (prop == "Mesto")
            {
                val = Mesto;
            }
            else if (prop == "Cast")
            {
                val = Cast;
            }
            else if (prop == "Okres")
            {
                val = Okres;
            }
            else if (prop == "Okres_okres")
            {
                string okres = Okres;
                // Example: town "Zvolen" with district "Zvolen" gives "", while town "Sliač" with
                // district "Zvolen" gives "okres Zvolen". An empty district or a town the schools
                // don't share falls through to "".
                if (okres != null && okres != "" && Mesto != null)
                {
                    if (Mesto.ToLower().Contains(okres.ToLower()))
                    {
                        return "";
                    }

                    return "okres " + okres;
                }
            }
            else if (prop == "PSC")
            {
                val = PSC;
            }
            else if (prop == "IDs")
            {
                if (m_skola != null)
                {
                    val = m_skola.ID;
                }
                else
                {
                    // Joins the IDs of all schools with commas, skipping schools without an ID.
                    StringBuilder sb = new StringBuilder();
                    foreach (RajonSkola s in m_skoly)
                    {
                        if (s.ID != null)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(",");
                            }
                            sb.Append(s.ID);
                        }
                    }

                    val = sb.ToString();
                }
            }
            if (val == null)
            {
                return "";
            }
            return val;
        }

        public string SkolaAleboSkoly
        {
            get
            {
                if (m_skola != null)
                {
                    return m_skola.Skola;
                }
                // Joins names in insertion order with ", ", e.g. "A, B".
                StringBuilder sb = new StringBuilder();
                foreach (RajonSkola s in m_skoly)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(s.Skola);
                }
                return sb.ToString();
            }
        }

        public string Ulica
        {
            get
            {
                // Street and PSC come only from the main school's PSS record, so they are null for
                // several schools.
                if (m_skola != null && m_skola.PSS != null)
                {
                    return m_skola.PSS.street;
                }
                return null;
            }
        }

        public string PSC
        {
            get
            {
                if (m_skola != null && m_skola.PSS != null)
                {
                    return m_skola.PSS.postalcode;
                }
                return null;
            }
        }

        public string Mesto
        {
            get
            {
                if (m_skola != null)
                {
                    return m_skola.Mesto.Mesto;
                }
                // Returns the town shared by all schools, or null if any differs.
                string rozn = m_skoly[0].Mesto.Mesto;
                foreach (RajonSkola s in m_skoly)
                {
                    if (rozn != s.Mesto.Mesto)
                    {
                        rozn = null;
                        break;
                    }
                }

                return rozn;
            }
        }

        public string Okres
        {
            get
            {
                if (m_skola != null)
                {
                    return m_skola.Mesto.Okres;
                }
                string rozn = m_skoly[0].Mesto.Okres;
                foreach (RajonSkola s in m_skoly)
                {
                    if (rozn != s.Mesto.Okres)
                    {
                        rozn = null;
                        break;
                    }
                }

                return rozn;
            }
        }

        public string Cast
        {
            get
            {
                if (m_skola != null)
                {
                    return m_skola.Cast;
                }
                string rozn = m_skoly[0].Cast;
                foreach (RajonSkola s in m_skoly)
                {
                    if (rozn != s.Cast)
                    {
                        rozn = null;
                        break;
                    }
                }

                return rozn;
            }
        }

        public int Obvod
        {
            get
            {
                if (m_skola != null)
                {
                    return m_skola.Obvod;
                }
                // 0 stands for "no single district number".
                int rozn = m_skoly[0].Obvod;
                foreach (RajonSkola s in m_skoly)
                {
                    if (rozn != s.Obvod)
                    {
                        rozn = 0;
                        break;
                    }
                }

                return rozn;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is RajonSkoly))
            {
                return false;
            }

            RajonSkoly rs = (RajonSkoly)obj;
            // Order matters: schools A, B and schools B, A produce different text and are not
            // equal.
            if (rs.SkolaAleboSkoly != SkolaAleboSkoly)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hashes the school names, the same text Equals compares, so equal results share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            string nazvy = SkolaAleboSkoly;
            return nazvy == null ? 0 : nazvy.GetHashCode();
        }
    }
}

/*
 * Registers towns for school districting in static indexes keyed by district and town name. A town
 * can still be resolved when the district is missing or the name carries a trailing number.
 * NajdiAleboPridaj creates towns while rules are loaded. Najdi only reads the indexes and returns
 * null before anything has been added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;  
using System.Data.Common;
using DevComponents.DotNetBar;
using MainTools;


namespace agenda2
{
    class RajonObec
    {
        string m_okres;
        string m_obec;
        List<RajonUlica> m_rajonUlice;

        static Dictionary<string, RajonObec> m_data;
        /// <summary>
        /// Maps a town name to its town for lookups without a district; a null value marks a name
        /// found in more than one district.
        /// </summary>
        static Dictionary<string, RajonObec> m_searchBezOkresu;

        /// <summary>
        /// Example: ("Senec ", "Blatné") gives "senec#blatné"; a null district gives "#blatné".
        /// </summary>
        static string NajdiIndex(string okres, string obec)
        {
            string idx = "";
            if (okres != null)
            {
                idx += okres.ToLower().Trim();
            }
            idx += "#";
            idx += obec.ToLower().Trim();
            return idx;
        }

        public static RajonObec Najdi(string okres, string obec)
        {
            if (m_data == null)
            {
                return null;
            }

            string idx = NajdiIndex(okres, obec);
            if (m_data.ContainsKey(idx))
            {
                return m_data[idx];
            }
            else if (okres == null || okres.Trim() == "")
            {
                // poskusime najst bez okresu?
                string b = obec.ToLower().Trim();
                // A null value means the name is ambiguous across districts, so null is returned
                // and the district has to be given.
                if (m_searchBezOkresu != null && m_searchBezOkresu.ContainsKey(b))
                {
                    return m_searchBezOkresu[b];
                }
            }

            // Example: "Obec č. 5" loses "5" and then " č." and is looked up again as "Obec"; the
            // recursion ends because the shortened name no longer ends in a digit.
            if (obec.Length > 0 && Char.IsDigit(obec, obec.Length - 1))
            {
                // niekedy su v obci aj cisla - skusime najst teda bez toho aspon obec?
                while (obec.Length > 0 && Char.IsDigit(obec, obec.Length - 1))
                {
                    obec = obec.Substring(0, obec.Length - 1).Trim();
                }

                if (obec.EndsWith(" č."))
                {
                    obec = obec.Substring(0, obec.Length - 3).Trim();
                }

                return Najdi(okres, obec);
            }
            return null;
        }

        public static RajonObec NajdiAleboPridaj(string okres, string obec)
        {
            // The town key is lower-cased and trimmed before the combined key is built, the same
            // way NajdiIndex builds it in Najdi.
            string idxBezOkresu = obec.ToLower().Trim();
            string idx = NajdiIndex(okres, idxBezOkresu);

            if (m_data == null)
            {
                m_data = new Dictionary<string, RajonObec>();
            }

            if (m_data.ContainsKey(idx))
            {
                return m_data[idx];
            }
            RajonObec ro = new RajonObec(okres, obec);
            m_data.Add(idx, ro);

            // pridame aj bez okresu!!!
            if (m_searchBezOkresu == null)
            {
                m_searchBezOkresu = new Dictionary<string, RajonObec>();
            }
            if (m_searchBezOkresu.ContainsKey(idxBezOkresu))
            {
                // Once set to null the entry stays null, so a third district with the same town
                // name does not restore it.
                if (m_searchBezOkresu[idxBezOkresu] != null && m_searchBezOkresu[idxBezOkresu].m_okres != okres)
                {
                    // ak sa nerovna okres ale obec uz existuje, nech sa radsej musi okres zadat!
                    m_searchBezOkresu[idxBezOkresu] = null;
                }
            }
            else
            {
                m_searchBezOkresu[idxBezOkresu] = ro;
            }

            return ro;
        }

        private RajonObec(string okres, string obec)
        {
            m_okres = okres;
            m_obec = obec;
        }

        public void PridajRajonUlica(RajonUlica ru)
        {
            if (m_rajonUlice == null)
            {
                m_rajonUlice = new List<RajonUlica>();
            }
            m_rajonUlice.Add(ru);
        }

        public List<RajonUlica> GetRajonUlice()
        {
            return m_rajonUlice;
        }
    }
}

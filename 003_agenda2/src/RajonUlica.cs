/*
 * Describes one street entry of a school's catchment: the normalised street name, the house-number
 * rules and the grade range it covers. The constructor parses the rules into
 * RajonCisloDomuInterval objects. It also adds the entry to both its school's and its town's
 * lists, which is how RajonMesto.Najdi finds it. SediCisloDomu and SediRocnik then test an address
 * and a grade against it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;  
using System.Data.Common;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
    class RajonUlica
    {
        RajonSkola m_skola;
        string m_ulica;
        string m_cisla;
        public List<RajonCisloDomuInterval> m_intervaly; // ak je cisla null, sedi daco.
        /// <summary>
        /// Set when any piece is an exclusion; SediCisloDomu then has to check all intervals before
        /// answering.
        /// </summary>
        public bool m_maAjNegativny = false;
        bool m_bNamestie = false; // tu sa pokusime ignorovat 'namestia'

        /// <summary>
        /// -1 means no limit on that side.
        /// </summary>
        int m_rocnikOd = -1;
        int m_rocnikDo = -1;
       
        public RajonUlica(RajonSkola skola, string ulica, string cisla, string rocniky)
        {
            m_skola = skola;
            // Example: "Hlavná ul." becomes "Hlavná", and "Nám. SNP" becomes "SNP" with
            // m_bNamestie set, matching the stripping RajonMesto.Najdi applies to queries.
            if (ulica.ToLower().StartsWith("ul."))
            {
                ulica = ulica.Substring("ul.".Length).Trim();
            }
            if (ulica.ToLower().EndsWith("ul."))
            {
                ulica = ulica.Substring(0, ulica.Length - "ul.".Length).Trim();
            }


            if (ulica.ToLower().EndsWith("nám."))
            {
                ulica = ulica.Substring(0, ulica.Length - "nám.".Length).Trim();
                m_bNamestie = true;
            }
            if (ulica.ToLower().EndsWith(" nám"))
            {
                ulica = ulica.Substring(0, ulica.Length - " nám".Length).Trim();
                m_bNamestie = true;
            }
            if (ulica.ToLower().EndsWith(" námestie"))
            {
                ulica = ulica.Substring(0, ulica.Length - " námestie".Length).Trim();
                m_bNamestie = true;
            }

            if (ulica.ToLower().StartsWith("nám. "))
            {
                ulica = ulica.Substring("nám. ".Length).Trim();
                m_bNamestie = true;
            }
            if (ulica.ToLower().StartsWith("námestie "))
            {
                ulica = ulica.Substring("námestie ".Length).Trim();
                m_bNamestie = true;
            }

            m_ulica = ulica;
            m_cisla = cisla;

           

            if (m_cisla != null && m_cisla != "")
            {
                // Example: "okrem:2,4" becomes "-,okrem:2,4", giving a match-all interval "-"
                // followed by the exclusions 2 and 4.
                if (m_cisla.StartsWith("okrem:"))
                {
                    m_cisla = "-," + m_cisla;
                }
                // rozparsujeme ich do intervalov
                string[] s = m_cisla.Split(',');
                
                m_intervaly = new List<RajonCisloDomuInterval>();
                bool negativny = false;
                foreach (string str in s)
                {
                    string cd = str.Trim();
                    // Empty pieces, as in "1,,3", are skipped, but a lone empty string still makes
                    // one interval.
                    if (s.Length > 1 && cd == "")
                    {
                        // continue
                    }
                    else
                    {
                        if (cd.StartsWith("okrem:"))
                        {
                            // The flag is never reset, so every piece after the first "okrem:" is
                            // an exclusion too.
                            negativny = true;
                            m_maAjNegativny = true;
                            cd = cd.Substring("okrem:".Length);
                        }
                        RajonCisloDomuInterval inter = new RajonCisloDomuInterval(cd, negativny);
                        m_intervaly.Add(inter);
                    }
                }
            }
            if (rocniky != null && rocniky != "")
            {
                string[] sp = rocniky.Split('-');
                if (sp.Length >= 2)
                {
                    m_rocnikOd = Tools.StrToInt(sp[0], -1);
                    m_rocnikDo = Tools.StrToInt(sp[1], -1);

                    // Example: "1-4" becomes 0 to 4, so a grade of 0 also fits.
                    if (m_rocnikOd == 1 && m_rocnikDo<=5)
                    {
                        m_rocnikOd = 0; // sup posunaju rocniky - je predskolak!
                    }
                }
            }

            // Because the entry adds itself here, every constructed entry can be found through its
            // school and town; skola and its Mesto must be non-null.
            skola.m_ulice.Add(this);
            skola.Mesto.m_ulice.Add(this);
        }

        public string Ulica
        {
            get
            {
                return m_ulica;
            }
        }

        public RajonSkola Skola
        {
            get
            {
                return m_skola;
            }
        }

        public bool SediCisloDomu(string cisloDomu)
        {
            // No number rules, or a match-all "-", accepts every house number.
            if (m_cisla == null || m_cisla == "" || m_cisla == "-" || m_intervaly == null)
            {
                return true;
            }

            // Example with "okrem:2,4": house 4 matches "-" first and is remembered, then matches
            // exclusion 4 and returns false; house 6 matches only "-" and returns true.
            bool pridajPozitivny = false;
            foreach (RajonCisloDomuInterval cdi in m_intervaly)
            {
                if (cdi.Sedi(cisloDomu))
                {
                    if (cdi.m_negativny)
                    {
                        return false; // chcel bys byvat v okreme? :-)
                    }
                    else
                    {
                        if (!m_maAjNegativny)
                        {
                            return true; // sem to patri, ziadny negativny nie je, takze nemusis krutit dalej.
                        }
                        pridajPozitivny = true;
                        // negativne maju prednost, este to treba vyskusat negativne
                        // ale zatial sa drzim aj pozitivneho
                    }
                }
            }
            return pridajPozitivny;
        }

        public bool SediRocnik(int rocnik)
        {
            // A negative grade skips the grade check.
            if (rocnik < 0)
            {
                return true;
            }
            if (m_rocnikOd == -1 && m_rocnikDo == -1)
            {
                return true;
            }

            // The shared Rajony increment shifts the grade before it is compared, and anything
            // above 9 is capped at 9.
            rocnik += Rajony.m_rocnikIncrement;

            if (rocnik > 9)
            {
                rocnik = 9;
            }
            if (m_rocnikOd >= 0 && rocnik < m_rocnikOd)
            {
                return false;
            }
            if (m_rocnikDo >= 0 && rocnik > m_rocnikDo)
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Parses one house-number rule of a street into a range, with an optional even-only or odd-only
 * restriction and a flag marking it as an exclusion, and tests a house number against it.
 * RajonUlica creates one object per comma-separated piece and combines their Sedi results.
 */
using System;
using System.Windows.Forms;  
using System.Data.Common;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
    class RajonCisloDomuInterval
    {
        /// <summary>
        /// Keeps the original text, including any p or n suffix; Sedi compares it with the house
        /// number verbatim.
        /// </summary>
        public string m_data;
        public bool m_negativny;
        public bool m_ibaParne;
        public bool m_ibaNeparne;

        /// <summary>
        /// Sedi treats bounds of 0 or less as open, so -1 from a failed split and 0 from unparsable
        /// text both leave that side unlimited.
        /// </summary>
        public int m_od = -1;
        public int m_do = -1;
        public RajonCisloDomuInterval(string data, bool negativny)
        {
            m_data = data;
            m_negativny = negativny;
            // Example: "10-20p" sets m_ibaParne and parses "10-20" into the range 10 to 20; Sedi
            // then rejects odd numbers.
            if (m_data.EndsWith("p"))
            {
                m_ibaParne = true;
                data = data.Substring(0, data.Length - 1);
            }
            else if (m_data.EndsWith("n"))
            {
                m_ibaNeparne = true;
                data = data.Substring(0, data.Length - 1);
            }

            // An en dash is turned into a hyphen so both range notations parse alike.
            if (data.Contains("–"))
            {
                data = data.Replace("–", "-");
            }

            if (data.Contains("-"))
            {
                // je to od do
                string[] spl = data.Split('-');
                // Example: "5-" gives 5 and 0, an open upper end; three or more parts leave both
                // bounds at -1.
                if (spl.Length == 2)
                {
                    m_od =Tools.StrToInt(spl[0],0);
                    m_do = Tools.StrToInt(spl[1], 0);
                }
            }
            else
            {
                // konkretne cislo
                m_od =Tools.StrToInt(data,0);
                m_do = m_od;
            }
           
        }

        public bool Sedi(string cisloDomu)
        {
            // A rule of "-" matches any house number, including ones that do not parse.
            if (m_data == cisloDomu || m_data =="-")
            {
                return true;
            }
            if (cisloDomu.Contains("/"))
            {
                // mame to asi v tvare 24/21, vezmeme to 2. cast, ak je rozumna..
                string[] sp = cisloDomu.Split('/');
                // Example: "24/21" keeps 24 because 21 is not shorter, "1234/5" uses 5, and "a/12"
                // uses 12 because the first part does not start with a digit.
                if (sp.Length == 2)
                {
                    if (sp[0].Length > 0 && Char.IsDigit(sp[0],0))
                    {
                        cisloDomu = sp[0];

                        if (sp[1].Length > 0 && Char.IsDigit(sp[1], 0))
                        {
                            if (sp[1].Length < sp[0].Length)
                            {
                                cisloDomu = sp[1];
                            }
                        }
                    }
                    else
                    {
                        cisloDomu = sp[1];
                    }
                }
            }
            int cd = Tools.StrToInt(cisloDomu, -1);
            // Example: "12a" fails to parse, so trailing non-digits are cut to "12" and it is
            // parsed again; a '/' still present keeps only the part after it.
            if (cd <= 0)
            {
                bool buchnutSa = false;
                while (cisloDomu.Length > 0 && !Char.IsDigit(cisloDomu, cisloDomu.Length - 1))
                {
                    cisloDomu = cisloDomu.Substring(0, cisloDomu.Length - 1);
                    buchnutSa = true;
                }
                int pos = cisloDomu.IndexOf('/');
                if (pos >= 0)
                {
                    cisloDomu = cisloDomu.Substring(pos + 1);
                    buchnutSa = true;
                }

                if (buchnutSa)
                {
                    cd = Tools.StrToInt(cisloDomu, -1);
                }
            }

            // A number that is still not positive never matches.
            if (cd > 0)
            {
                if (m_ibaParne && cd%2==1)
                {
                    return false;
                }
                if (m_ibaNeparne && cd % 2 == 0)
                {
                    return false;
                }

                if (m_od > 0 && m_od > cd)
                {
                    return false;
                }
                if (m_do > 0 && m_do< cd)
                {
                    return false;
                }

                return true;
            }
            return false;
        }
        
    }
}

/*
 * Keeps the district register, where each district object is created once per name and indexed by
 * that name, and okresy.csv adds a numeric code index. PostaObec.Init creates districts through
 * InitOkres. Init creates them lazily when the first lookup by name or code runs. Both paths share
 * the name dictionary, so a name read from either list maps to the same object. Each district
 * holds its towns for PostaObec.Najdi and can resolve its row and ID in the application's Okres
 * table.
 */
using System;
using System.Collections.Generic;       
 
using System.Text;
using MainTools;

namespace agenda2
{
    // class to gather a raw pars over a ostsek table,
    // already parsed
    public class PostaOkres
    {
        /// <summary>
        /// Null until Init runs; it doubles as the loaded flag.
        /// </summary>
        static Dictionary<int, PostaOkres> m_kod2okres = null;

        static Dictionary<string, PostaOkres> m_nazov2okres = new Dictionary<string, PostaOkres>();

        string m_nazov;

        int m_cachedOkresID = 0;

        Dictionary<string, PostaObec> m_obce = new Dictionary<string, PostaObec>(); // obce v okrese

        public PostaOkres(string nazov)
        {
            if (nazov == "")
            {
                throw new Exception("Illegal Okres Name");
            }
            m_nazov = nazov;
            // Registering in the constructor means a second object with the same name would throw
            // on Add, which is why callers go through InitOkres.
            m_nazov2okres.Add(nazov, this);
        }

        public string Nazov
        {
            get
            {
                return m_nazov;
            }
        }

        private static void Init()
        {
            if (m_kod2okres != null)
            {
                return;
            }
            m_kod2okres = new Dictionary<int, PostaOkres>();
            byte[] niečo = Tools.ReadPFile(Tools.GetCiselnikyFile("okresy.csv"), 99);
            if (niečo != null)
            {
                string data = Encoding.GetEncoding(1250).GetString(niečo);

                string[] arr = data.Split('\n');
                foreach (string str in arr)
                {
                    string[] spli = Tools.SplitCSVLine(str.Replace("  ", " "), ';', true);

                    if (spli != null && spli.Length >= 2)
                    {
                        string kod = spli[0].Trim();
                        int kodI = Tools.StrToInt(kod, 0);
                        // Only codes of at least 100 are kept; a header or a code that does not
                        // parse yields 0 and is skipped.
                        if (kodI >= 100)
                        {
                            string okresN = spli[1].Trim();
                            if (okresN != "")
                            {
                                // Reuses a district already created from obce.csv, so both indexes
                                // point at the same object.
                                PostaOkres po = InitOkres(okresN);
                                m_kod2okres.Add(kodI, po);
                            }
                        }
                    }
                }
            }
        }

        public static PostaOkres InitOkres(string nazov)
        {
            if (m_nazov2okres.ContainsKey(nazov))
            {
                return m_nazov2okres[nazov];
            }
            return new PostaOkres(nazov);
        }

        /// <summary>
        /// The lookup is exact and case-sensitive; a null name returns null without loading the
        /// list.
        /// </summary>
        public static PostaOkres NajdiOkres(string okres)
        {
            if (okres == null)
            {
                return null;
            }
            Init();
            PostaOkres po = null;
            if (m_nazov2okres.ContainsKey(okres))
            {
                po = m_nazov2okres[okres];
            }
            
            return po;
        }

        public static PostaOkres NajdiOkres(int kod)
        {
            Init();
            PostaOkres po = null;
            if (m_kod2okres.ContainsKey(kod))
            {
                po = m_kod2okres[kod];
            }
            return po;
        }

        public MainDataSet.OkresRow GetOkresRow(MainForm m_Form)
        {
            // The Okres table is filled before it is queried.
            m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Okres");
            // Single quotes are doubled to escape them inside the DataTable filter expression; a
            // row is returned only when exactly one matches.
            MainDataSet.OkresRow[] okRow = (MainDataSet.OkresRow[])m_Form.GetNonPrintDataSet().Okres.
                Select("p_nazov='" + m_nazov.Replace("'", "''") + "'");
            if (okRow != null && okRow.Length == 1)
            {
                return okRow[0];
            }
            return null;

        }

        public int GetOkresID(MainForm m_Form)
        {
            // Zero marks "not resolved yet", so a district without a matching row is queried again
            // on every call and returns 0.
            if (m_cachedOkresID != 0)
            {
                return m_cachedOkresID;
            }
            MainDataSet.OkresRow row = GetOkresRow(m_Form);
            if (row != null)
            {
                m_cachedOkresID = row.OkresID;                
            }
            return m_cachedOkresID;
        }

        public void PridajObec(PostaObec obec)
        {
            // A duplicate town name within a district is only logged, and the first town stays.
            if (m_obce.ContainsKey(obec.Nazov))
            {
                System.Console.WriteLine("Uz existuje obec " + obec.Nazov + " v okrese " + obec.Okres.Nazov);
            }
            else
            {
                m_obce.Add(obec.Nazov, obec);
            }
        }

        public PostaObec NajdiObec(string obec)
        {
            if (m_obce.ContainsKey(obec))
            {
                return m_obce[obec];
            }
            return null;
        }
    }
}

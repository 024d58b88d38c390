/*
 * Loads the postal register from two CSV lists in code page 1250 and lets callers look up a town
 * (obec) by its name and district. Init reads obce.csv first. It creates each PostaOkres and
 * PostaPosta through their InitOkres and InitPosta factories and attaches the town to its
 * district. It then reads ulice.csv to register further post offices, resolving districts through
 * PostaOkres.NajdiOkres, which also loads okresy.csv. All state lives in static dictionaries of
 * the three classes, so Init must run before any lookup; Najdi and PostaPosta.NajdiPodlaPSC call
 * it themselves.
 */
using System;
using System.Collections.Generic;       
 
using System.Text;
using MainTools;

namespace agenda2
{
    // class to gather a raw pars over a ostsek table,
    // already parsed
    public class PostaObec
    {
        string m_nazov;
        PostaPosta m_posta;
        PostaOkres m_okres;

        /// <summary>
        /// Non-null once Init has started. It only marks that the lists were already loaded, so
        /// later Init calls return at once.
        /// </summary>
        static Dictionary<string, PostaObec> m_obce;

        public PostaObec(string nazov, PostaOkres okres, PostaPosta posta)
        {
            // Only the empty string is rejected; a null name passes.
            if (nazov == "")
            {
                throw new Exception("Illegal Obec Name");
            }
            m_nazov = nazov;
            m_okres = okres;
            m_posta = posta;
        }

        public string Nazov
        {
            get
            {
                return m_nazov;
            }
        }

        public PostaOkres Okres
        {
            get
            {
                return m_okres;
            }
        }

        /// <summary>
        /// Returns null when the district is unknown or has no town with exactly this name; the
        /// dictionary match is case-sensitive.
        /// </summary>
        public static PostaObec Najdi(string obec, string okres)
        {
            Init();
            PostaOkres po = PostaOkres.NajdiOkres(okres);
            if (po != null)
            {
                return po.NajdiObec(obec);
            }
            return null;
        }

        public static void Init()
        {
            if (m_obce != null)
            {
                return;
            }
            m_obce = new Dictionary<string, PostaObec>();
            bool první = true;
            byte[] niečo = Tools.ReadPFile(Tools.GetCiselnikyFile("obce.csv"), 93);
            // A null result skips the town list, but the street list below is still read.
            if (niečo != null)
            {
                string data = Encoding.GetEncoding(1250).GetString(niečo);

                string[] arr = data.Split('\n');
                foreach (string str in arr)
                {
                    // The first line is treated as a header and skipped.
                    if (první)
                    {
                        první = false;
                    }
                    else
                    {
                        // Double spaces are collapsed once before splitting on semicolons; columns
                        // 0 to 3 hold town, district, PSC and post office name.
                        string[] spli = Tools.SplitCSVLine(str.Replace("  ", " "), ';', true);

                        if (spli != null && spli.Length >= 6)
                        {
                            string okresN = spli[1].Trim();
                            string psc = spli[2].Replace(" ", "").Trim();
                            string posta = spli[3].Trim();

                            // Rows without a PSC or post office are dropped, so their towns are
                            // never registered.
                            if (psc != "" && posta != "")
                            {
                                PostaOkres okres = PostaOkres.InitOkres(okresN);
                                PostaPosta pPos = PostaPosta.InitPosta(posta, psc, okres);
                                PostaObec po = new PostaObec(spli[0], okres, pPos);
                                okres.PridajObec(po);
                            }
                        }
                    }
                }

            }


            // za ulice a cast mesta
            string censu = "0,I,II,III,IV,V,VI,VII,VIII,IX,X,XI,XII,XIII,XIV,XV";
            string[] rozparsovaneCislaCas = censu.Split(',');
            niečo = Tools.ReadPFile(Tools.GetCiselnikyFile("ulice.csv"), 94);
            if (niečo != null)
            {
                string data = Encoding.GetEncoding(1250).GetString(niečo);

                string[] arr = data.Split('\n');
                první = true;
                foreach (string str in arr)
                {
                    if (první)
                    {
                        první = false;
                    }
                    else
                    {

                        string[] spli = Tools.SplitCSVLine(str.Replace("  ", " "), ';', true);

                        if (spli != null && spli.Length >= 5)
                        {
                            string psc = spli[1].Replace(" ", "").Trim();
                            string posta = spli[2].Trim();

                            string okresN = spli[4].Trim();
                            if (okresN == "Bratislava")
                            {
                                // Example: a Bratislava row with PSC 82101 takes the digit 2 and
                                // is looked up as "Bratislava II"; a second character that does
                                // not parse falls back to index 0, "Bratislava 0".
                                if (psc.StartsWith("8"))
                                {
                                    int idx = Tools.StrToInt(psc.Substring(1, 1), 0);
                                    okresN += " " + rozparsovaneCislaCas[idx];
                                }
                            }

                            // May be null when the name is not a known district; the post office
                            // is then registered without one.
                            PostaOkres okres = PostaOkres.NajdiOkres(okresN);

                            // A PSC that is already known keeps its first post office, so this
                            // pass only adds offices missing from obce.csv.
                            PostaPosta.InitPosta(posta, psc, okres);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Registers post offices in two static indexes, one by name and one by PSC. The first office seen
 * for a key wins, and later clashes are only written to the console. Instances are created only
 * through InitPosta, which returns the office already registered for a PSC. NajdiPodlaPSC loads
 * the lists through PostaObec.Init before searching.
 */
using System;
using System.Collections.Generic;       
 
 using MainTools;

namespace agenda2
{
    // class to gather a raw pars over a ostsek table,
    // already parsed
    public class PostaPosta
    {
        static Dictionary<string, PostaPosta> m_posta2psc = new Dictionary<string, PostaPosta>();
        static Dictionary<string, PostaPosta> m_psc2posta = new Dictionary<string, PostaPosta>();

        string m_nazov;
        string m_psc;
        PostaOkres m_okres;

        private PostaPosta(string nazov, string psc, PostaOkres okres)
        {
            if (nazov == "")
            {
                throw new Exception("Illegal Posta Name");
            }
            m_nazov = nazov;
            m_psc = psc;
            m_okres = okres;

            // Several offices may share a name; only the first is indexed by name.
            if (m_posta2psc.ContainsKey(nazov))
            {
                System.Console.WriteLine("Nazov obec uz bol: " + nazov + " psc: " + psc + " vs " + m_posta2psc[nazov].PSC);
            }
            else 
            {
                m_posta2psc.Add(nazov, this);
            }
             
            // An empty PSC is never indexed, so such an office can't be found by PSC.
            if (psc != "")
            {
                if (m_psc2posta.ContainsKey(psc))
                {
                    System.Console.WriteLine("PSC uz bolo: " + psc + " nazov: " + nazov + " vs " + m_psc2posta[psc].Nazov);
                }
                else
                {
                    m_psc2posta.Add(psc, this);
                }
            }
        }

        public string Nazov
        {
            get
            {
                return m_nazov;
            }
        }

        public string PSC
        {
            get
            {
                return m_psc;
            }
        }

        public PostaOkres Okres
        {
            get
            {
                return m_okres;
            }
        }

        public static PostaPosta InitPosta(string nazov, string psc, PostaOkres okres)
        {
            // Returns null for a missing name instead of letting the constructor throw.
            if (nazov == null || nazov == "")
            {
                return null;
            }

            // An existing PSC returns the first office even if the name differs; with an empty PSC
            // a new object is created on every call.
            if (m_psc2posta.ContainsKey(psc))
            {
                return m_psc2posta[psc];
            }
            return new PostaPosta(nazov, psc, okres);
        }

        public static PostaPosta NajdiPodlaPSC(string psc)
        {
            if (psc == null || psc == "")
            {
                return null;
            }
          
            // Example: " 821 01" becomes "82101", the form Init stores.
            psc = psc.Replace(" ", "").Trim();

            PostaObec.Init();

            if (m_psc2posta.ContainsKey(psc))
            {
                return m_psc2posta[psc];
            }
            return null;
        }
    }
}

/*
 * Registers tab descriptors in a shared keyed dictionary and gives each one its registration
 * order.
 */
using System.Collections.Generic;

namespace agenda2
{
    public class SuperTabInfos
    {
        public Dictionary<string, SuperTabInfo> m_superTabInfos = new Dictionary<string, SuperTabInfo>();
    }

    public class SuperTabInfo
    {
        public string key;
        public int poradie;
        public string nazov;
        public SuperTabInfo( SuperTabInfos parent, string key, string nazov )
        {
            this.key = key;
            this.nazov = nazov;
            // The order is the count before adding, so the first one registered gets 0, and a
            // duplicate key makes Add throw.
            this.poradie = parent.m_superTabInfos.Count;
            parent.m_superTabInfos.Add( key, this );
        }
    }
}

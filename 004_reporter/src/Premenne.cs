using System;
using System.Collections;

namespace reporter {
    /// <summary>
    /// Variables of the template commands. Every worker thread (vlakno) has its own slot, so sheets
    /// done by different threads do not see each other's values. Names ignore case, since
    /// PrikazSimple works on lowercased text.
    /// </summary>
    public class Premenne {
        private static Hashtable[] sloty = new Hashtable[0];
        private static readonly object zamok = new object();

        private static Hashtable slot(int vlakno) {
            if (vlakno < 0) {
                vlakno = 0;
            }
            lock (zamok) {
                if (vlakno >= sloty.Length) {
                    Hashtable[] nove = new Hashtable[vlakno + 1];
                    Array.Copy(sloty, nove, sloty.Length);
                    sloty = nove;
                }
                if (sloty[vlakno] == null) {
                    sloty[vlakno] = new Hashtable(StringComparer.OrdinalIgnoreCase);
                }
                return sloty[vlakno];
            }
        }

        public static void nastavPremennu(string nazov, object hodnota, int vlakno) {
            Hashtable h = slot(vlakno);
            lock (h) {
                h[nazov.Trim()] = hodnota;
            }
        }

        /// <summary>
        /// Value of the variable, or null when it was never set in this slot.
        /// </summary>
        public static object hodnotaPremennej(string nazov, int vlakno) {
            Hashtable h = slot(vlakno);
            lock (h) {
                return h[nazov.Trim()];
            }
        }
    }
}

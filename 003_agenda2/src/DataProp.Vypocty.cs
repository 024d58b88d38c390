/*
 * Holds the working tallies for one grade (ročník) in one half-year (polrok) while statistics are
 * computed, and the enum that picks how the school average is calculated. Counters start at zero,
 * and the collections start empty rather than null.
 */
using System.Windows.Forms;
using System.Collections;
using MainTools;
using System.Collections.Generic;
using agenda2.Properties;
using risdzp;
using System.Xml.Serialization;

namespace agenda2
{
	public partial class DataProp
	{
		/// <summary>
		/// Vnútorné informácie pre statistiku jedného ročníka v jednom polroku
		/// </summary>
		private class RocnikStatistikaVypocet
		{
			public int p_polrok = 0;
			public int p_rocnik = 0;

			public int p_pocet_ziakov = 0;
			public int p_pocet_integrovanych = 0;
			public int p_pocet_neospravedlnenych_15 = 0;
			public int p_pocet_neospravedlnenych_60 = 0;

			public Hashtable p_triedy = new Hashtable();
			public Dictionary<string, int> p_prospechy = new Dictionary<string, int>();
			public Dictionary<int, int> p_spravanie = new Dictionary<int, int>();
			public Dictionary<string, double> p_dochadzka = new Dictionary<string, double>();

			/// <summary>
			/// Two dictionaries keyed by the same kind of string key, one holding a count and the
			/// other a sum.
			/// </summary>
			public Dictionary<string, int> p_predmetindex2pocet = new Dictionary<string, int>();
			public Dictionary<string, int> p_predmetindex2sucet = new Dictionary<string, int>();
		}

        /// <summary>
        /// Vypocet priemeru skoly
        /// </summary>
        public enum PriemerSkolyVypocet
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 of this enum matches no named member.
            /// </summary>
            znamky_ziakov = 1,
            prospechy_ziakov = 2,
            priemery_tried = 3
        }
	}
}

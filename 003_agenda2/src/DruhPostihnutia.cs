/*
 * Keeps a lazily built static catalogue of categories, each found by full name, abbreviation or
 * alternative phrases. It also keeps, for one record, a selection of those categories plus a group
 * number 1-3, parsed from and written back to a semicolon-separated string. DruhPostihnutia
 * resolves each segment of that string through SubDruhPostihnutia.Match, which calls Init first.
 * The catalogue's registration order fixes the order of names in SaveString and ToString. A dirty
 * flag set by Skupina and SetPostihnutie decides whether SaveString returns the loaded text or
 * rebuilds it, and GetSVSBBhodnota folds the selected entries' codes into one integer.
 */
using System;
using System.Collections;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Each instance is one catalogue entry created inside Init. The constructor registers itself
	/// in the static list and lookup table, so both must already exist.
	/// </summary>
	public class SubDruhPostihnutia
	{
		String m_nazov;
		String m_skratka;
		int m_telvotorKod;

		/// <summary>
		/// Registration order of all entries; SaveString and ToString emit names in this order.
		/// </summary>
		static ArrayList m_druhyPostihnutia;
		/// <summary>
		/// Maps every accepted spelling to its entry. Match lowercases its input, so only lowercase
		/// keys can ever be found.
		/// </summary>
		static Hashtable m_string2druh;

		public SubDruhPostihnutia(String nazov, String skratka, int telvotorKod, string[] alternativy)
		{
			m_nazov = nazov;
			m_skratka = skratka;
			m_telvotorKod = telvotorKod;
			m_druhyPostihnutia.Add(this);
			// Hashtable.Add throws on a duplicate key, so every name, abbreviation, spaceless form
			// and alternative must be unique across the whole catalogue.
			m_string2druh.Add(nazov, this);
			m_string2druh.Add(skratka, this);
			m_string2druh.Add(skratka.ToLower(), this);
			
			// For abbreviations with inner spaces the spaceless form is also accepted, e.g. "CH a
			// ZO" adds "CHaZO" and "chazo".
			if(skratka.IndexOf(' ') > 0)
			{
				m_string2druh.Add(skratka.Replace(" ", ""), this);
				m_string2druh.Add(skratka.Replace(" ", "").ToLower(), this);
			}
			if (alternativy != null)
			{
				foreach (String i in alternativy)
				{
					// An empty or null alternative ends the loop, so alternatives after it are not
					// registered.
					if (i == null || i == "") break;
					m_string2druh.Add(i, this);
				}
			}
		}

		public string Nazov
		{
			get { return m_nazov; }
		}
		public string Skratka
		{
			get { return m_skratka; }
		}
		/// <summary>
		/// Nonzero codes are distinct single bits from 0x01 to 0x100; several entries share 0x00.
		/// </summary>
		public int SVSBBkod
		{
			get { return m_telvotorKod; }
		}

		public override string ToString()
		{
			return m_nazov + " (" + m_skratka + ")";
		}
		public static SubDruhPostihnutia Match(String str)
		{
			Init();
			// Hashtable's indexer yields null for an unknown key, so unmatched text returns null.
			SubDruhPostihnutia druh  = (SubDruhPostihnutia)m_string2druh[str.Trim().ToLower()];
			return druh;
		}

		public static ArrayList GetSubDruhyPostihnutia()
		{
			Init();
			return m_druhyPostihnutia;
		}

		public static void Init()
		{
			// Built once on first use; later calls return at once.
			if (m_druhyPostihnutia != null)
				return;
			m_druhyPostihnutia = new ArrayList();
			m_string2druh = new Hashtable();

			new SubDruhPostihnutia("žiak s mentálnym postihnutím",
				"MP",
				0x00,
				new string[] {"mentálne postihnutie"});

			new SubDruhPostihnutia("žiak so sluchovým postihnutím",
				"SP",
				0x01,
				new string[] { "sluchové postihnutie" });

			new SubDruhPostihnutia("žiak so zrakovým postihnutím",
				"ZP",
				0x02,
				new string[] { "zrakové postihnutie" });

			new SubDruhPostihnutia("žiak s telesným postihnutím",
				"TP",
				0x04,
				new string[] { "telesné postihnutie" });

			new SubDruhPostihnutia("žiak hluchoslepý",
				"HS",
				0x00,
				new string[] { "hluchoslepý" });

			new SubDruhPostihnutia("žiak chorý a zdravotne oslabený",
				"CH a ZO",
				0x08,
				new string[] { "chorí a zdravotne oslabení" });

			new SubDruhPostihnutia("žiak s vývinovými poruchami učenia",
				"VPU",
				0x10,
				new string[] { "vývinové poruchy učenia", 
					"žiak s vývin. poruchami učenia alebo správania (add, adhd syndróm)" });
			
			new SubDruhPostihnutia("žiak s poruchami aktivity a pozornosti",
				"PA a P",
				0x20,
				new string[] { "poruchy aktivity a pozornosti" });

			new SubDruhPostihnutia("žiak s poruchami správania",
				"PS",
				0x40,
				new string[] { "poruchy správania" });

			new SubDruhPostihnutia("žiak s narušenou komunikačnou schopnosťou",
				"NKS",
				0x80,
				new string[] { "narušená komunikačná schopnosť" });

			new SubDruhPostihnutia("žiak s autizmom alebo ďalšími pervazívnymi vývinovými poruchami",
				"AUT",
				 0x100,
				 new string[] { "autizmus alebo ďalšie pervazívne vývinové poruchy", 
					 "žiak s pervazívnymi vývinovými poruchami (autizmus)" });

			new SubDruhPostihnutia("žiak s viacnásobným postihnutím",
				"VP",
				0x00,
				new string[] { "viacnásobné postihnutie" });

            new SubDruhPostihnutia("žiak s intelektovým nadaním",
                "IND",
                0x00,
                new string[] { "intelektové nadanie" });		
		}
	}

	public class DruhPostihnutia
	{
		/// <summary>
		/// Set only when Skupina or SetPostihnutie actually change something, and never cleared.
		/// </summary>
		private bool zmena = false;
		private String m_saveString;
		/// <summary>
		/// 0 means no group was recognised; 1-3 come from the string's ending.
		/// </summary>
		private int m_skupina;
		/// <summary>
		/// Keys are catalogue entries, compared by reference. Values are the 1-based order of first
		/// appearance when parsed by segment, and 0 when found by the name search or added by
		/// SetPostihnutie.
		/// </summary>
		private Hashtable m_postihnutia;
		public DruhPostihnutia(String str)
		{
			m_saveString = str;
			string[] lista = str.Split(';');
			m_postihnutia = new Hashtable();

			// Example: "MP; SP; skupina:2" gives MP→1 and SP→2; the "skupina:2" segment matches no
			// entry and only sets the group below.
			int indexer =  0;
			foreach (string i in lista)
			{
				string j = i.Trim().ToLower();
				if (j == "")
					continue;
				SubDruhPostihnutia k = SubDruhPostihnutia.Match(j);
				if (k != null && !m_postihnutia.ContainsKey(k))
				{
					indexer++;
					m_postihnutia.Add(k, indexer);
				}
			}
			// When no segment matched, fall back to finding each full name anywhere in the text.
			if (m_postihnutia.Count == 0 && str.Length > 0)
			{
				String s = str.ToLower().Trim();
				foreach (SubDruhPostihnutia k in SubDruhPostihnutia.GetSubDruhyPostihnutia())
				{
					if (s.Contains(k.Nazov))
					{
						m_postihnutia.Add(k, 0);
					}
				}
			}

			str = str.ToLower();
			// Only the end of the string is checked, after lowercasing, so "Variant A" and
			// "skupina: 1" both give group 1.
			if (str.EndsWith("skupina:1") || str.EndsWith("skupina: 1") || str.EndsWith("variant a"))
			{
				m_skupina = 1;
			}
			else if (str.EndsWith("skupina:2") || str.EndsWith("skupina: 2") || str.EndsWith("variant b"))
			{
				m_skupina = 2;
			}
			else if (str.EndsWith("skupina:3") || str.EndsWith("skupina: 3") || str.EndsWith("variant c"))
			{
				m_skupina = 3;
			}
		}
		public System.Collections.Hashtable Postihnutia
		{
			get { return m_postihnutia; }
		}

		public string SaveString()
		{
			// Unchanged objects return the loaded text verbatim, keeping its original spelling and
			// order.
			if (!zmena)
			{
				return m_saveString;
			}

			StringBuilder tmp = new StringBuilder();
			foreach (SubDruhPostihnutia j in SubDruhPostihnutia.GetSubDruhyPostihnutia())
			{
				if (m_postihnutia.ContainsKey(j))
				{
					if (tmp.Length > 0)
						tmp.Append("; ");

					tmp.Append(j.Nazov);
				}
			}
			if (m_skupina > 0)
			{ // aj ked sa nezaplni ziadne postihnutie, skupina sa neda zmenit, pokial je 1-3
				if (tmp.Length > 0)
					tmp.Append("; ");
				// Rebuilt text uses full names and "skupina:N", which the constructor parses back
				// to the same set and group.
				tmp.Append("skupina:" + m_skupina);
			}
			m_saveString = tmp.ToString();
			return m_saveString;
		}

		public override string ToString()
		{
			StringBuilder tmp = new StringBuilder();
			foreach (SubDruhPostihnutia j in SubDruhPostihnutia.GetSubDruhyPostihnutia())
			{
				if (m_postihnutia.ContainsKey(j))
				{
					if (tmp.Length > 0)
						tmp.Append(", ");

					tmp.Append(j.Nazov);
				}
			}
			if (m_skupina > 0)
			{ // aj ked sa nezaplni ziadne postihnutie, skupina sa neda zmenit, pokial je 1-3
				if (tmp.Length > 0)
					tmp.Append("; ");

				if (agenda2.frmDruhPostihnutia.m_bVariantNamiestoSkupiny)
				{
					// Group 2 becomes 'A' + 1 = 'B'. The constructor recognises the group part in
					// either this form or "skupina: N".
					tmp.Append("variant " + (char)('A' + m_skupina - 1));
				}
				else
				{
					tmp.Append("skupina: " + m_skupina);
				}
			}
			return tmp.ToString();
		}

		public int Skupina
		{
			get { return m_skupina; }
			set {
				// Assigning the same value leaves the dirty flag untouched.
				if (m_skupina != value)
				{
					zmena = true;
				}
				m_skupina = value;
			}
		}

		public void SetPostihnutie(SubDruhPostihnutia druh, bool set)
		{ 
			if (set)
			{
				if (!m_postihnutia.ContainsKey(druh))
				{
					zmena = true;
					// Entries added here get order value 0.
					m_postihnutia.Add(druh, 0);
				}
			}
			else
			{
				if (m_postihnutia.ContainsKey(druh))
				{
					zmena = true;
					m_postihnutia.Remove(druh);
				}
			}
		}

		public bool GetPostihnutie(SubDruhPostihnutia druh)
		{ 
			return m_postihnutia.ContainsKey(druh);
		}

		public int GetSVSBBhodnota()
		{ 
			int ret = 0;
			// Because nonzero codes are distinct bits, the sum equals their bitwise OR, e.g. SP
			// (0x01) plus TP (0x04) gives 5.
			foreach(SubDruhPostihnutia s in m_postihnutia.Keys)
			{ 
				if (s.Skratka == "VP")
				{ 
					continue; // kvoli dlzke daneho zaznamu : nema hodnotu
				}
				ret += s.SVSBBkod;
			}
			return ret;
		}

	}
}

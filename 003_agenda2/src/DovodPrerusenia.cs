/*
 * Holds a name, abbreviation and three boolean flags read from a data row, where the flags are
 * parsed from, and written back to, a semicolon-separated key:value text; SplnaParameter tests the
 * flags against a bit mask.
 */
using System;
using System.Text;

namespace agenda2
{
	public class DovodPrerusenia
	{
		public string Nazov { get; set; }
		public string Skratka { get; set; }
		public bool ZoznamZiakov { get; set; }
		public bool ZadavanieZnamok { get; set; }
		public bool Zapocitavat { get; set; }

		public DovodPrerusenia(MainDataSet.DovodPreruseniaRow dpr)
		{
			Nazov = dpr["p_nazov"].ToString();
			Skratka = dpr["p_skratka"].ToString();
			LoadString(dpr["p_parametre"].ToString());
		}

		public string SaveString()
		{
			StringBuilder s = new StringBuilder();
			s.Append("zoznam:");
				s.Append(ZoznamZiakov ? "1" : "0");
				s.Append(";");
			s.Append("znamky:");
				s.Append(ZadavanieZnamok ? "1" : "0");
				s.Append(";");
			s.Append("zapocitavat:");
				s.Append(Zapocitavat ? "1" : "0");
			return s.ToString();
		}

		public void LoadString(String s)
		{
			// Empty entries, entries without exactly one colon and unknown keys are skipped, so a
			// flag missing from the text keeps its current value; e.g. "zoznam:1;znamky:0" sets
			// only ZoznamZiakov true.
			string[] ss = s.Split(';');
			foreach (string str in ss)
			{
				if (str.Length == 0) continue;
				string[] p = str.Split(':');
				if(p.Length != 2) continue;
				string param = p[0];
				string data = p[1];

				if (param == "zoznam")
					ZoznamZiakov = data == "1";
				else if (param == "znamky")
					ZadavanieZnamok = data == "1";
				else if (param == "zapocitavat")
					Zapocitavat = data == "1";
			}
		}

		/// <summary>
		/// Returns false if any bit set in parameter belongs to a flag that is true; a zero mask
		/// gives true.
		/// </summary>
		public bool SplnaParameter(PrerusenieParameter parameter)
		{
			if((parameter & PrerusenieParameter.Zoznam) > 0 && ZoznamZiakov) return false;
			if((parameter & PrerusenieParameter.Znamky) > 0 && ZadavanieZnamok) return false;
			if((parameter & PrerusenieParameter.Zapocitavat) > 0 && Zapocitavat) return false;
			return true;
		}
	}
}

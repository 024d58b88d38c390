/*
 * Loads a code list from a windows-1250 text file of semicolon-separated rows and builds one
 * lookup table per column, keyed by the trimmed, lowercased cell. Naprav looks a value up in
 * column 1 and returns that row's column 0, or the input unchanged when nothing matches. For the
 * name "odbor", no file is read. Naprav then only keeps values that parse as numbers and turns the
 * rest into an empty string.
 */
using System;

namespace agenda2.Statistiky.Kvalif2005
{
	public class NapravCiselnik
	{
		private string m_convfile;
		private System.Collections.ArrayList m_data;
		private System.Collections.ArrayList m_hashs2data;

		public NapravCiselnik(string convfile)
		{
			m_convfile = convfile;
			// In this mode m_data and m_hashs2data stay null. Naprav must handle "odbor" before
			// any call to GetData.
			if(m_convfile == "odbor") { return; }
			System.Collections.ArrayList data = new System.Collections.ArrayList();

			string path = MainTools.Tools.GetCiselnikyFile(convfile.ToLower()) + ".txt";
			System.IO.FileStream fs = System.IO.File.OpenRead(path);
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("windows-1250");
			int max = 0;
			System.IO.StreamReader reader = new System.IO.StreamReader(fs, enc);
			string line;
			while(reader.Peek() >= 0)
			{
				line = reader.ReadLine();
				string[] fields = line.Split(';');
				// Rows with fewer than two fields are dropped. max ends as the widest kept row, so
				// one table is built per column.
				if(fields.Length >= 2)
				{
					max = Math.Max(max, fields.Length);
					data.Add(fields);
				}
			}
			reader.Close();

			m_data = data;
			m_hashs2data = new System.Collections.ArrayList(max);
			int stlpec;
			for(stlpec=0;stlpec<max;stlpec++)
			{
				// vytvorime hash tabulku pre n-ty stlpec;
				System.Collections.Hashtable ht = new System.Collections.Hashtable();
				foreach(string[] fields2 in m_data)
				{
					if(fields2.Length > stlpec)
					{
						string key2 = fields2[stlpec].Trim().ToLower();
						// When several rows share a key in a column, the first row in file order
						// wins.
						if(!ht.ContainsKey(key2))
							ht.Add(key2, fields2);
					}
				}
				m_hashs2data.Add(ht);

			}

		}

		private string[] GetData(int stlpec, string key)
		{
			System.Collections.Hashtable ht = (System.Collections.Hashtable)m_hashs2data[stlpec];
			if(ht == null) return null;
			return (string[])ht[key];
		}

		public string Naprav(string val)
		{
			if(m_convfile == "odbor")
			{
				if(val == "") return "";
				if(MainTools.Tools.StrToInt(val, -1) == -1) { return ""; }
				return val;
			}

			// Input is normalized the same way as the keys. For example, " ABC " matches a row
			// whose column 1 is "abc".
			string[] item = GetData(1, val.Trim().ToLower());

			if(item != null) return item[0];
			return val;
		}
	}
}

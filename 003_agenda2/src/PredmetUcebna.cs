/*
 * Holds an ordered list of integer IDs for one instance and converts it to and from a
 * semicolon-separated string; the other members pass straight through to that list.
 */
using System;
using System.Collections.Generic;

namespace agenda2
{
	class PredmetUcebna
	{
		public PredmetUcebna(MainForm aForm)
		{
			m_Form = aForm;
		}
		
		/// <summary>
		/// Replaces the whole list. For example, " 3;x;;5; " gives [3, 5]: empty pieces are skipped
		/// and pieces that fail to parse are dropped without error.
		/// </summary>
		public void InitFromString(string str)
		{
			UcebnaIDs.Clear();
			
			string[] ucebneStrs = str.Trim(' ', ';').Split(';');
			foreach (string ucebnaStr in ucebneStrs)
			{
				if (ucebnaStr == "")
					continue;
				try
				{
					UcebnaIDs.Add(int.Parse(ucebnaStr));
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Writes each ID followed by ';', so [3, 5] becomes "3;5;", which InitFromString reads
		/// back.
		/// </summary>
		public string SaveToString()
		{
			string outS = "";
			foreach (int ucebnaID in UcebnaIDs)
			{
				outS += ucebnaID.ToString() + ";";
			}
			return outS;
		}
		
		public int Get(int index)
		{
			return UcebnaIDs[index];
		}
		
		public void Set(int index, int ucebnaID)
		{
			UcebnaIDs[index] = ucebnaID;
		}
		
		public void Add(int ucebnaID)
		{
			UcebnaIDs.Add(ucebnaID);
		}
		
		public void RemoveAt(int index)
		{
			UcebnaIDs.RemoveAt(index);
		}
		
		public int Count
		{
			get
			{
				return UcebnaIDs.Count;
			}
		}
		
		public bool Contains(int ucebnaID)
		{
			return UcebnaIDs.Contains(ucebnaID);
		}
		
		public void Clear()
		{
			UcebnaIDs.Clear();
		}
		
		/// <summary>
		/// This field is static, so each constructor call replaces the form that all instances
		/// share.
		/// </summary>
		private static MainForm m_Form;
		
		private List<int> UcebnaIDs = new List<int>();
	}
}

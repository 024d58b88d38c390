using System;
using System.Collections;

namespace agenda2
{
	/// <summary>
	/// Holds one ring entry: a time, a classroom selection mode with its list of IDs, a description
	/// and a sound ID. SaveTo copies these into a ZvonenieRow, storing the mode as an int and the
	/// IDs as one semicolon-separated string.
	/// </summary>
	public class Zvonenie
	{
		public enum ZvonenieUcebneTyp {
			VSETKY,
			VSETKY_OKREM,
			IBA_VYBRANE
		}

		DateTime		p_cas;
		ZvonenieUcebneTyp	m_ucebneTyp;
		ArrayList		m_ucebnaIDs;
		int			m_ZvonenieZvukID;
		string			m_popis;

		public Zvonenie(DateTime cas, ZvonenieUcebneTyp ucebneTyp, ArrayList ucebneIDs, string popis, int ZvonenieZvukID)
		{
			p_cas = cas;
			m_ucebneTyp = ucebneTyp;
			m_ucebnaIDs = ucebneIDs;
			m_popis = popis;
			m_ZvonenieZvukID = ZvonenieZvukID;
		}

		public DateTime Cas {
			get { return p_cas; }
		}

		public ArrayList UcebneIDs {
			get {
				// Creates an empty list on first access, so SaveTo writes "" instead of failing on
				// a null list.
				if (m_ucebnaIDs == null) m_ucebnaIDs = new ArrayList();
				return m_ucebnaIDs;
			}
		}

		public string Popis {
			get { return m_popis; }
		}

		public ZvonenieUcebneTyp UcebneTyp {
			get { return m_ucebneTyp; }
		}

		public int ZvonenieZvukID {
			get { return m_ZvonenieZvukID; }
		}

		public void SaveTo(MainDataSet.ZvonenieRow zr) {
			zr.p_cas = this.Cas;
			zr.p_popis = this.Popis;
			// Stores the enum's ordinal: VSETKY 0, VSETKY_OKREM 1, IBA_VYBRANE 2.
			zr.p_typ = (int)this.UcebneTyp;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Each element is cast to int, so a non-int item throws; IDs 3, 7, 12 become "3;7;12".
			foreach (int i in this.UcebneIDs) {
				if (sb.Length > 0) sb.Append(";");
				sb.Append(i);
			}
			zr.p_ucebneIDs = sb.ToString();
			zr.ZvonenieZvukID = this.ZvonenieZvukID;
		}
	}
}

/*
 * Describes one subject entry in a class's subject list. It holds the ID, the report-card position
 * range, the type, the semester range, two verbal-assessment flags and a map of branch IDs to
 * priorities. OdboryString converts that map to and from the "id@priority" text stored in
 * TriedaPredmet's saved records. MaOdbor and GetPrioritaOdboru drive branch filtering. Name and
 * Skratka are filled by TriedaPredmet, and the language and ethics checks work from Name.
 */
using System;
using System.Collections;

namespace agenda2
{
	/// <summary>
	/// Predmet pouzivany v triede
	/// </summary>
	public class xTrPr
	{
		public const bool UsePriorities=true;

		public int PredmetID;
		/// <summary>
		/// 0 means the item has no fixed slot (NaPrvejVolnejPozicii).
		/// </summary>
		public int PoradieNaVysvedOd;
		/// <summary>
		/// 0 means no separate upper bound; readers then use PoradieNaVysvedOd.
		/// </summary>
		public int PoradieNaVysvedDo;
		private bool m_SlovneHodnotenie1;
		private bool m_SlovneHodnotenie2;
		public string Name;
		public string Skratka;
		private PredmetTyp m_TypID;
		public bool SkolskyVzdelavaciProgram;
    
		/// <summary>
		/// The numeric values are written into the saved records and decide Sort's type order, so
		/// changing them affects both.
		/// </summary>
		public enum PredmetTyp {TypNedefinovany=-1, TypPovinny=1, TypVolitelny=2, TypNepovinny=3, TypHlavny=4 };
		/// <summary>
		/// Default 1..2 means both semesters.
		/// </summary>
		public int polrokOd=1,polrokDo=2;

		/// <summary>
		/// Branch ID mapped to priority; null or empty means the subject is not limited to any
		/// branch.
		/// </summary>
		private Hashtable m_odbor2priorita;

		public xTrPr()
		{
			m_TypID=PredmetTyp.TypNedefinovany;
		}
		public string GetPredmetIDFormated()
		{
			// Example: ID 12 with the elective type gives "12_2".
			return PredmetID.ToString()+"_"+((int)TypID);
		}
		public static string GetKoncovka(PredmetTyp TypID,bool skratka)
		{
			switch(TypID)
			{ 
				case PredmetTyp.TypPovinny:
					return "";
				case PredmetTyp.TypVolitelny:
					if(!skratka)
						return " voliteľný";
					else
						return "_V";
				case PredmetTyp.TypNepovinny:
					if(!skratka)
						return " nepovinný";
					else
						return "_N";
				default:
					break;
			}	
			return "";
		}
		public static string GetTypString(PredmetTyp TypID)
		{
			switch(TypID)
			{
				case PredmetTyp.TypPovinny:
					return "povinný";
				case PredmetTyp.TypVolitelny:
					return "voliteľný";
				case PredmetTyp.TypNepovinny:
					return "nepovinný";
				default:
					break;
            }
			return "";
		}
		/// <summary>
		/// Setting false changes nothing; setting true clears both position numbers.
		/// </summary>
		public bool NaPrvejVolnejPozicii
		{
			get
			{ return PoradieNaVysvedOd==0; }	
			set
			{ 
				if(value)
				{
					PoradieNaVysvedOd=0;
					PoradieNaVysvedDo=0;
				}
			}	
		}
		public string GetKoncovka(bool skratka)
		{
			return GetKoncovka(TypID,skratka);
		}
		public string GetSkratkaFormated()
		{
				return Skratka+GetKoncovka(true);
		}
		public override string ToString()
		{
			// Example: Name "Fyzika" with the elective type gives "Fyzika - voliteľný".
			if(TypID==PredmetTyp.TypPovinny || TypID==PredmetTyp.TypNedefinovany)
				return Name;
			return Name+" -"+GetKoncovka(TypID,false);
		}
		public PredmetTyp TypID
		{
			get
			{ return m_TypID; }
			set
			{ m_TypID=value;}
		}

		public bool SlovneHodnotenie1
		{
			get
			{ return m_SlovneHodnotenie1; }
			set
			{ m_SlovneHodnotenie1=value;}
		}

		public bool SlovneHodnotenie2
		{
			get
			{ return m_SlovneHodnotenie2; }
			set
			{ m_SlovneHodnotenie2=value;}
		}

		// pridanie odboru
		public void AddOdbor(int OdborID)
		{
			if(m_odbor2priorita==null)
				m_odbor2priorita=new Hashtable();
			if(!m_odbor2priorita.ContainsKey(OdborID))
				m_odbor2priorita.Add(OdborID,0);
		}
		/// <summary>
		/// Unlike the one-argument overload, this overwrites the priority of a branch that is
		/// already present.
		/// </summary>
		public void AddOdbor(int OdborID,int priorita)
		{
			if(m_odbor2priorita==null)
				m_odbor2priorita=new Hashtable();
			if(!m_odbor2priorita.ContainsKey(OdborID))
				m_odbor2priorita.Add(OdborID,priorita);
			else
				m_odbor2priorita[OdborID]=priorita;
		}

		// vymazanie odboru - vrati true ak sa podarilo, false ak odbor v objekte nie je
		public bool DeleteOdbor(int OdborID)
		{
			if((m_odbor2priorita!=null)&&(m_odbor2priorita.ContainsKey(OdborID)))
			{
				m_odbor2priorita.Remove(OdborID);
				return true;
			}
			return false;
		}

		// skontrolovanie, ci predmet je pouzitelny v danom odbore
		public bool MaOdbor(int OdborID)
		{
			// No branch list means the subject is available in every branch.
			if(m_odbor2priorita==null || m_odbor2priorita.Count==0)
				return true;
			if(m_odbor2priorita.ContainsKey(OdborID))
				return true;
			return false;
		}
		public bool MaOdborSpecialneZvoleny(int OdborID)
		{
			// Opposite of MaOdbor when there is no branch list: true only for a branch that is
			// named explicitly.
			if(m_odbor2priorita==null || m_odbor2priorita.Count==0)
				return false;
			if(m_odbor2priorita.ContainsKey(OdborID))
				return true;
			return false;
		}

		// priorita predmetu v danom odbore
		public int GetPrioritaOdboru(int OdborID)
		{
			if(m_odbor2priorita==null || m_odbor2priorita.Count==0)
				return 0;
			if(!m_odbor2priorita.ContainsKey(OdborID))
				return 0;
			return (int)m_odbor2priorita[OdborID];
		}
		public void ClearOdbory()
		{ m_odbor2priorita=null; }

		public int[] GetOdboryIDs()
		{
			// null when no branches were ever set; key order follows Hashtable enumeration.
			if(m_odbor2priorita==null)
				return null;

			int[] List=new int[m_odbor2priorita.Count];
			int i=0;
			foreach(int unitID in m_odbor2priorita.Keys)
			{
				List[i]=unitID;
				i++;
			}
			return List;
		}

		public string OdboryString
		{
			// Example: {3:0, 5:2} gives "3,5@2"; a priority of 0 is omitted.
			get
			{
				if(m_odbor2priorita==null)
					return "";

				System.Text.StringBuilder str=new System.Text.StringBuilder();
				foreach(int unitID in m_odbor2priorita.Keys)
				{
					if(str.Length>0)
						str.Append(",");
					str.Append(unitID);
					int priorita=(int)m_odbor2priorita[unitID];
					if(priorita!=0)
					{
						str.Append("@");
						str.Append(priorita);
					}
				}
				
				return str.ToString();
			}
			set
			{
				// Blank text clears the map. A non-numeric part makes int.Parse throw, and a
				// repeated branch ID makes Hashtable.Add throw.
				string actVal=value.Trim();
				if(actVal=="")
				{
					m_odbor2priorita=null;
					return;
				}

				string[] Fields=actVal.Split(',');
				m_odbor2priorita=new Hashtable();
				for(int i=0;i<Fields.Length;i++)
				{
					string[] Parts=Fields[i].Split('@');
					int unitID=int.Parse(Parts[0]);
					int priorita=Parts.Length>=2 ? int.Parse(Parts[1]) : 0;
					m_odbor2priorita.Add(unitID,priorita);
				}
			}
		}

		/// <summary>
		/// Shows branch names from the dataset, "???" for an unknown ID, and a nonzero priority in
		/// parentheses.
		/// </summary>
		public string GetOdboryStringNaObrazovku(MainForm m_Form)
		{
			if(m_odbor2priorita==null)
				return "";

			System.Text.StringBuilder str=new System.Text.StringBuilder("");
			foreach(int unitID in m_odbor2priorita.Keys)
			{
				if(str.Length>0)
					str.Append(", ");
				MainDataSet.OdborRow znafakR=m_Form.GetDataSet().Odbor.FindByOdborID(unitID);
				if(znafakR==null)
					str.Append("???");
				else
					str.Append(m_Form.m_DataFormat.GetOdborZameranieString(znafakR));
				int priorita=(int)m_odbor2priorita[unitID];
				if(priorita!=0)
					str.Append(" ("+priorita+")");
			}
			return str.ToString();
		}
		
		public bool JeCudziJazyk()
		{
			// A subject counts as a language if Predmet classifies it as one or its lower-cased
			// name ends with " jazyk".
			string predmetName=Name.ToLower().Trim();

			Predmet prdtm=Predmet.NajdiPredmet(predmetName);
			if((prdtm!=null && Predmet.JeTypPredmetuCudziJazyk(prdtm.TypPredmetu)) || predmetName.EndsWith(" jazyk"))
				return true;
			return false;
		}

		public bool JeEtikaCiNabozenstvo()
		{
			return Predmet.JeEtikaCiNabozenstvo(Name);
		}
	}
}

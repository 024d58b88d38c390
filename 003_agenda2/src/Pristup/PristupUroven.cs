/*
 * Collects the terminal and profile pairs that make up one access level, together with the people
 * booked to it. m_Terminal and m_Profil are parallel lists filled by Add, and m_User_Id and
 * m_User_Karta are parallel lists filled by BookUser.
 */
using System;
using System.Collections;

namespace agenda2.Pristup
{
	public class PristupUroven
	{
		public int m_UrovedId;
		
		public ArrayList m_Terminal  = new ArrayList ();
		public ArrayList m_Profil    = new ArrayList ();

		public ArrayList m_User_Id    = new ArrayList ();
		public ArrayList m_User_Karta = new ArrayList ();
		
		public PristupUroven()
		{
		}
	
		
		public void Add (int terminal_id, int profil)
		{
			m_Terminal.Add (terminal_id);
			m_Profil.Add (profil);
		}
		
		public void BookUser (int user_id, string user_karta)
		{
			m_User_Id.Add (user_id);
			m_User_Karta.Add (user_karta);
		}
		
		
		/// <summary>
		/// Two levels are equal when they hold the same number of pairs and each of this level's
		/// terminals is found in the other with the same profile at that terminal's first position.
		/// Booked people are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType () != obj.GetType ())
			{
				return false;
			}
			
			PristupUroven that = (PristupUroven) obj;
			int count =  this.m_Terminal.Count;
			if (that.m_Terminal.Count != count)
				return false;
			
			for (int i = 0; i < count; i++)
			{
				int pos = that.m_Terminal.IndexOf (this.m_Terminal[i]);
				if (pos < 0)
					return false;
				if ((int) this.m_Terminal[i] != (int) that.m_Terminal[pos])
					return false;
				if ((int) this.m_Profil[i] != (int) that.m_Profil[pos])
					return false;
			}
		 	
			return true;
		}

		public override int GetHashCode () 
		{
			// Equals matches pairs regardless of order and repeats, so only the pair count
			// is certain to agree between equal levels.
			return m_Terminal.Count;
		}
	}
}

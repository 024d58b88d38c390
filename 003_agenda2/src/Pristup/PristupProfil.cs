/*
 * Holds one access profile: an ID, a name, a period length, and an ordered list of allowed
 * intervals that a time is tested against. Equality covers the period and the intervals in order,
 * but not the ID or the name.
 */
using System;
using System.Collections;

namespace agenda2.Pristup
{
	public class PristupProfil
	{
		public int m_Id = -1;
		public string m_Name = null;
		
		public int m_PeriodLength_Hour = 7*24;
		public int m_PeriodLength_Min  = 0;
		
		protected ArrayList m_Intervals;
		
		public PristupProfil()
		{
			m_Intervals = new ArrayList ();
		}
		
		
		public void AddPovolene (PristupInterval interval)
		{
			m_Intervals.Add (interval); 
		}
		
		public int GetCountPovolene ()
		{
			return	m_Intervals.Count;
		}
		
		public PristupInterval GetPovolene (int i)
		{
			return (PristupInterval) m_Intervals[i];
		}
		
		public void RemovePovolene (PristupInterval interval)
		{
			m_Intervals.Remove (interval);
		}
		
		public void RemoveAtPovolene (int i)
		{
			m_Intervals.RemoveAt (i);
		}
		
		public void ClearPovolene ()
		{	
			m_Intervals.Clear ();
		}
		
		
		/// <summary>
		/// Intervals are compared by position, so the same intervals added in a different order
		/// make two profiles unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType () != obj.GetType ())
			{
				return false;
			}
			PristupProfil that = (PristupProfil) obj;
	
			if (this.m_PeriodLength_Hour != that.m_PeriodLength_Hour)
				return false;
			if (this.m_PeriodLength_Min != that.m_PeriodLength_Min)
				return false;
			
			if (this.GetCountPovolene () != that.GetCountPovolene())
				return false;
			for (int count = this.GetCountPovolene(), i = 0; i < count; i++)
			{
				if (! this.GetPovolene (i).Equals (that.GetPovolene (i)))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Summing the interval hashes keeps equal profiles at equal hashes, since Equals requires
		/// the same intervals.
		/// </summary>
		public override int GetHashCode () 
		{
			int hash = 0;
			foreach (PristupInterval interval in m_Intervals)
			{
				hash += interval.GetHashCode ();
			}
			return hash;
		}
		
		
		/// <summary>
		/// Times at or past the period end are refused first; with the default 168:00, hour 168
		/// minute 0 is not allowed. After that, any interval containing the time allows it.
		/// </summary>
		public bool IsPovolene (int hour, int min)
		{
			if (hour > m_PeriodLength_Hour)
				return false;
			if (hour == m_PeriodLength_Hour && min >= m_PeriodLength_Min)
				return false;
			
			for (int count = this.GetCountPovolene(), i = 0; i < count; i++)
			{
				if (this.GetPovolene(i).IsPovolene (hour, min))
					return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Intervals are copied into new objects, so changing the clone's intervals leaves this
		/// profile's list untouched.
		/// </summary>
		public PristupProfil Clone ()
		{
			PristupProfil profil = new PristupProfil ();
			
			profil.m_Id = this.m_Id;
			profil.m_Name = this.m_Name;
			profil.m_PeriodLength_Hour = this.m_PeriodLength_Hour;
			profil.m_PeriodLength_Min  = this.m_PeriodLength_Min;
			
			for (int count = this.GetCountPovolene(), i = 0; i < count; i++)
			{
				PristupInterval inter = this.GetPovolene (i);
				profil.AddPovolene (new PristupInterval (inter.m_Start_Hour, inter.m_Start_Min, inter.m_End_Hour, inter.m_End_Min));
			}
			return profil;
		}
	}
}

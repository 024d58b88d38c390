/*
 * Represents one allowed time window, running from a start hour and minute up to an end hour and
 * minute. It has value equality over its four fields and can test whether a given time falls
 * inside the window.
 */
namespace agenda2.Pristup
{
	public class PristupInterval
	{
		public int m_Start_Hour;
		public int m_Start_Min;
		
		public int m_End_Hour;
		public int m_End_Min;

		public PristupInterval()
		{
		}
		
		public PristupInterval (int start_hour, int start_min, int end_hour, int end_min)
		{
			m_Start_Hour = start_hour;
			m_Start_Min = start_min;
			
			m_End_Hour = end_hour;
			m_End_Min = end_min;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null || GetType () != obj.GetType ())
			{
				return false;
			}
			PristupInterval that = (PristupInterval) obj;
			
			return 	(this.m_Start_Hour == that.m_Start_Hour) &&
					(this.m_Start_Min  == that.m_Start_Min)  &&
					(this.m_End_Hour   == that.m_End_Hour)   &&
					(this.m_End_Min    == that.m_End_Min);	
		}
		
		public override int GetHashCode () 
		{
			// Example: 8:00–12:30 gives 480 + 1000*750 = 750480.
			return 60*(m_Start_Hour) + m_Start_Min +
					1000*(60*m_End_Hour + m_End_Min);
		}
		
		
		/// <summary>
		/// The start is inclusive and the end exclusive: for 8:00–12:30, 12:29 is allowed and 12:30
		/// is not.
		/// </summary>
		public bool IsPovolene (int hour, int min)
		{
			if (hour < m_Start_Hour)
				return false;
			if (hour == m_Start_Hour && min < m_Start_Min)
				return false;
				
			if (hour > m_End_Hour)
				return false;
			if (hour == m_End_Hour && min >= m_End_Min)
				return false;
			
			return true;
		}
	}
}

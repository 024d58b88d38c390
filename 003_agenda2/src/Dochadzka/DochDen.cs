/*
 * Holds a card number and a date with two status constants; GetLogs ignores its provider and
 * returns null, and AddSeconds(0) stores the date unchanged.
 */
using System;
using System.Collections;

namespace agenda2.Dochadzka
{
	public class DochDen
	{
        public const int DOCH_PRITOMNY = 1;
        public const int DOCH_CHYBA = 2;
				
		protected DateTime m_Date;
		protected string m_CisloKarty;
		protected bool m_IsPresent;
		protected DateTime m_Build_Time;

		public DochDen()
		{
		}

		public DochDen(string cisloKarty, DateTime date)
		{
			m_CisloKarty = cisloKarty;
			m_Date = date.AddSeconds(0);
		}

		public ArrayList GetLogs(DochDataProvider provider)
		{
			return null;
		}
	}
}

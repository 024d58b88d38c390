using System;

namespace agenda2
{
	/// <summary>
	/// Jedno cislo karty ISIC zo suboru pridelenych cisel a jeho platnost.
	/// </summary>
	public class ISICdata
	{
		public string m_cislo;
		public DateTime m_plati_od;
		public DateTime m_plati_do;
	}
}

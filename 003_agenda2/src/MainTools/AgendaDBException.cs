using System;

namespace MainTools
{
	/// <summary>
	/// Chyba v udajoch databazy (zly alebo chybajuci zaznam, neznamy stlpec); hlavne okno ju
	/// hlasi ako problem databazy.
	/// </summary>
	public class AgendaDBException : Exception
	{
		public AgendaDBException(string strMessage)
			: base(strMessage)
		{
		}
	}
}

/*
 * Holds an id string and a jagged array of DateTime values; the constructor leaves both unset.
 */
using System;

namespace agenda2.Rozvrh
{
	public class Rozvrh
	{
		protected string m_Id;
		protected DateTime[][] m_Rozvrh;
		public Rozvrh()
		{
		}
	}
}

using System;

namespace agenda2
{
	/// <summary>
	/// Nastavenia učiteľa.
	/// </summary>
	public static class IU
	{
		/// <summary>
		/// Zobrazenie učiteľa na www stránke (stĺpec Ucitel.p_www_hide), hodnota je zároveň index v
		/// comboWwwHide.
		/// </summary>
		public enum ShowOnWWW
		{
			AUTO = 0,
			NIKDY = 1,
			ZOBRAZIT = 2
		}
	}
}

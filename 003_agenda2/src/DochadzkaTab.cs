using System;

namespace agenda2
{
	/// <summary>
	/// Typy záznamov tabuľky Dochadzka (stĺpec Typ je dĺžka obdobia v dňoch, ako v
	/// controlDochadzkaDatumPredmet: 1 deň, 7 týždeň, 30 mesiac, 150 polrok).
	/// </summary>
	public class DochadzkaTab
	{
		public enum TypZaznamu
		{
			// absencia za mesiac, záznam s dátumom prvého dňa mesiaca
			Absencia = 30
		}
	}
}

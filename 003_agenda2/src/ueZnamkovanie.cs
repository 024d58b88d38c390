using System;

namespace agenda2
{
	/// <summary>
	/// Typ udalosti známok (stĺpec ZnamkyUdalost.p_typ_udalosti), hodnoty podľa Const.TYP_UDALOSTI_*.
	/// </summary>
	public enum ueZnamkovanie
	{
		Znamky = Const.TYP_UDALOSTI_ZNAMKA,
		Body = Const.TYP_UDALOSTI_BODY,
		Percenta = Const.TYP_UDALOSTI_PERCENTA,
		// percentá sa počítajú ako priemerné body (prehľad počtov známok)
		Priemernabody = Percenta
	}

	/// <summary>
	/// Poradie počítania priemeru udalosti (stĺpec ZnamkyUdalost.p_najskor_priemer). 0 a -1 znamenajú
	/// najskôr váhu, potom priemer (ako číta ZnamkyUdalost), iná hodnota najskôr priemer.
	/// </summary>
	public enum ueZnamkovaniePriemeru
	{
		NajskorVahaPotomPriemer = -1,
		NULLUkladaniePriemeru = 0,
		NajskorPriemerPotomVaha = 1
	}
}

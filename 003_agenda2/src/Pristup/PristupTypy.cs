using System;
using agenda2.Dochadzka;

namespace agenda2.Pristup
{
	/// <summary>
	/// Typ terminálu (stĺpec Terminal.p_typ), hodnoty podľa DochManagement.TERMINAL_*.
	/// </summary>
	public enum TerminalTypes
	{
		Prichod = DochManagement.TERMINAL_PRICHOD,
		Odchod = DochManagement.TERMINAL_ODCHOD,
		AccessControle = DochManagement.TERMINAL_PRISTUP
	}

	/// <summary>
	/// Prístupové systémy (DochSystemID), hodnoty podľa DochManagement.DOCHSYSTEM_*.
	/// </summary>
	public enum PristupControlerSettingTable
	{
		PRISTUP_EMTEST = DochManagement.DOCHSYSTEM_EMTESTSQL
	}
}

using System;
using System.Windows.Forms;

namespace agenda2
{
	#region Enum's

	/// <summary>
	/// The values skip 3 and go to 4, so they can be combined as bit flags.
	/// </summary>
	public enum PrerusenieParameter
	{
		NEZADANY = 0,
		ZOZNAM_ZIAKOV = 1,
		ZADAVANIE_ZNAMOK = 2,
		ZAPOCITAVAT = 4
	}

	#endregion Enum's
}

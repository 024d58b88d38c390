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
		ZAPOCITAVAT = 4,

		// mena priznakov, ako ich cita DovodPrerusenia.SplnaParameter a Agenda
		none = NEZADANY,
		Zoznam = ZOZNAM_ZIAKOV,
		Znamky = ZADAVANIE_ZNAMOK,
		Zapocitavat = ZAPOCITAVAT,

		// mena podla miesta pouzitia: ktory priznak dovodu prerusenia tam ziaka ponecha
		AKTUALNE = ZAPOCITAVAT,					// pocty ziakov triedy a predmetu (ZTPU)
		POCTY_ZIAKOV = ZAPOCITAVAT,				// pocty ziakov skoly
		NezobrazovatOdidenych = ZOZNAM_ZIAKOV,	// ziaci ucitela v triede a predmete
		planovanyPrestupNaKonkretnuTriedu = ZOZNAM_ZIAKOV,	// zoznam ziakov pri priradovani predmetov
		VYSVEDCENIE = ZADAVANIE_ZNAMOK,			// vysvedcenia v tabulke
		VysBezOdidenych = ZADAVANIE_ZNAMOK,		// prepocet vysvedceni
		StavKKDatumomNaZnamku = ZADAVANIE_ZNAMOK	// pocty znamok
	}

	#endregion Enum's
}

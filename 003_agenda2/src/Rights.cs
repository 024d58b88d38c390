/*
 * Each grade-change right takes the integer value of the matching UserRights.RightTypes member, so
 * a stored RightTypeID reads as either type.
 */
using System;

namespace agenda2
{
	/// <summary>
	/// Práva na zmenu známok (Rights.RightTypeID) podľa UserRights.RightTypes.
	/// </summary>
	public enum Rights
	{
		// globalne prava
		PrihlaskaZadavanieZnamok = (int)UserRights.RightTypes.ALL,
		PrihlaskaZadavanieVsetkychZnamok = (int)UserRights.RightTypes.VSETKY_ZNAMKY,
		PredmetOdpovedatZaPredmet = (int)UserRights.RightTypes.PREDMET_ZNAMKY,
		PredmetOdpovedatZaTriedu = (int)UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY,
		TriedaOdpovedatZaTriedu = (int)UserRights.RightTypes.TRIEDA_ZNAMKY,
		TriednyUcitel = (int)UserRights.RightTypes.TRIEDA_VSETKO
	}
}

using System;

namespace agenda2
{
	/// <summary>
	/// Typy práv (tabuľka Rights) používané pri skupinách.
	/// </summary>
	public static class DBTools
	{
		public enum eRightsSkupinaType
		{
			// učiteľ zadáva známky predmetu v skupine (TriedaID je ID skupiny)
			PravoNaZnamkyPredmetu = (int)UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY
		}
	}
}

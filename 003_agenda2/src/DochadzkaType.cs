namespace agenda2
{
	/// <summary>
	/// Typ zaznamu dochadzky (stlpec Dochadzka.Typ): pocet dni obdobia, za ktore sa zaznam vedie.
	/// Rovnake hodnoty nastavuje controlDochadzkaDatumPredmet.Typ.
	/// </summary>
	public static class DochadzkaType
	{
		public const int Den = 1;
		public const int Tyzden = 7;
		public const int Mesiac = 30;
		public const int Pol_Rok = 150;
	}
}

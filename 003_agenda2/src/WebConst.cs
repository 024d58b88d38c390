namespace agenda2
{
	/// <summary>
	/// Hodnoty, ktoré používajú www stránky (žiacka knižka, maturitný portál) inak ako program.
	/// </summary>
	public static class WebConst
	{
		// urovne maturitnych predmetov tak, ako ich zapisuje web (malymi pismenami)
		public const string Uroven_B1Web = "b1";
		public const string Uroven_B2Web = "b2";
	}
}

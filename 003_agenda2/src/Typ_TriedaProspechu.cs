namespace agenda2
{
	/// <summary>
	/// Typy prospechu triedy (Trieda.p_typprospech), ID z katalogu TypProspechu.
	/// </summary>
	public enum Typ_TriedaProspechu
	{
		/// <summary>
		/// NŠ - nadstavbove studium, jedina trieda, kde ziaci mozu byt aj vo vecernej forme.
		/// </summary>
		VECERNE_STUDIUM = 9,
		/// <summary>
		/// INÝ - iny typ triedy.
		/// </summary>
		INY = 5
	}
}

namespace agenda2
{
	/// <summary>
	/// Typy prospechu (TypProspechu.ID), pri ktorych sa celkovy prospech pocita zo slovneho
	/// (zlozeneho) hodnotenia.
	/// </summary>
	public static class JeStudentMaturant
	{
		// len slovne hodnotenie: ZS 0-1 a ZS 2-4 (od 2009)
		public const int TYP_ZOVS = 14;
		public const int TYP_STRUCNY_VYPIS = 12;

		// kombinovane hodnotenie: ZS 0-1 a ZS 2-4 (od 2009), slovne podla predmetu triedy
		public const int TYP_USU_SR = 16;
		public const int TYP_USU_SR_PRVY_SLOVNE = 17;
	}
}

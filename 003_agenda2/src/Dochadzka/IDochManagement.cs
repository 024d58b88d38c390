namespace agenda2.Dochadzka
{
	/// <summary>
	/// Sprava dochadzkoveho systemu tak, ako ju pouzivaju prehlady pritomnosti: zdroj udajov
	/// aktualne zvoleneho systemu.
	/// </summary>
	public interface IDochManagement
	{
		DochDataProvider GetDochDataProvider();
	}
}

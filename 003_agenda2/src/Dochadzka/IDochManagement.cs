namespace agenda2.Dochadzka
{
	/// <summary>
	/// Sprava dochadzkoveho systemu tak, ako ju pouzivaju prehlady pritomnosti: zdroj udajov
	/// aktualne zvoleneho systemu a typy terminalov.
	/// </summary>
	public interface IDochManagement
	{
		DochDataProvider GetDochDataProvider();

		/// <summary>
		/// Typ terminalu s danym kodom.
		/// </summary>
		int GetTerminalTyp(string kod);
	}
}

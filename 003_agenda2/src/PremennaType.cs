using obrivex.CipoveKarty;

namespace agenda2
{
	/// <summary>
	/// Three states named after colours.
	/// </summary>
	// Yellow je ine meno bielej premennej (hodnota zadana pouzivatelom), tak ju pocita zoznam tlaci.
	public enum PremennaType { White, Green, Red, Yellow = White }
}

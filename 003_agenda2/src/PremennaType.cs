using obrivex.CipoveKarty;

namespace agenda2
{
	/// <summary>
	/// Three states named after colours.
	/// </summary>
	public enum PremennaType { White, Green, Red }
}

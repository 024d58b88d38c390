namespace MainTools
{
	/// <summary>
	/// Pomocne funkcie k tlacovym zostavam. frmChooseReport.cs ma na tuto triedu alias, ziadny clen
	/// sa zatial nevola.
	/// </summary>
	public static class Helper
	{
	}
}

namespace MainTools.SVSDialog
{
	// Menny priestor dialogov, MainForm.cs ho pouziva (using MainTools.SVSDialog); typy v nom zatial nie su.
}

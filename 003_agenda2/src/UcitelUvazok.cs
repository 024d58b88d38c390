namespace agenda2
{
	/// <summary>
	/// Druh uvazku zamestnanca (Ucitel.p_plny_uvazok), rovnake hodnoty ako v combe frmUcitel.
	/// </summary>
	public enum UcitelUvazok
	{
		CIASTOCNY = 0,
		NORMALNY = 1,
		NA_DOHODU = 2,
		EXTERNY = 3
	}
}

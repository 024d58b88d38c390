namespace agenda2
{
	/// <summary>
	/// Cisla zobrazeni hlavneho okna (MainForm.m_currentlyShowing), ktore pouzivaju prehlady kruzkov.
	/// </summary>
	public enum TabOptions
	{
		/// <summary>
		/// Platby ziakov (dgPlatba); krúžky su 5.
		/// </summary>
		to_Platby = 14
	}
}

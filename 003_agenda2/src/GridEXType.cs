using System;

namespace agenda2
{
	/// <summary>
	/// Čísla zoznamov hlavného gridu (MainForm.m_currentGrid, nastavuje PripravCurrentGrid).
	/// </summary>
	public static class GridEXType
	{
		public const int gexSkolenie = 58;
	}
}

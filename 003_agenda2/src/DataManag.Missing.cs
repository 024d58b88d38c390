namespace agenda2
{
	public partial class DataManag
	{
		/// <summary>
		/// Mena tabuliek, ktore sa plnia samostatne (FillSimple).
		/// </summary>
		public enum Tables
		{
			Rights,
			LoginLog
		}

		/// <summary>
		/// Pocitadlo ID v inej databaze (tabulka evbeRaID), pri konverzii starej databazy.
		/// </summary>
		public int GetAscID(string strOrigDb)
		{
			return GetEvberaID(strOrigDb);
		}

		/// <summary>
		/// Nastavi pocitadlo ID (tabulka evbeRaID) tejto databazy, aby nove ID neboli v kolizii s importovanymi.
		/// </summary>
		public void SetAscID(int newID)
		{
			SetEvberaID(newID);
		}

		/// <summary>
		/// Triedy aktualneho roka z tlacovej (aktualnej) DataSet.
		/// </summary>
		public MainDataSet.TriedaRow[] GetTriedyZoznam()
		{
			return GetTriedyZoznam(false);
		}
	}
}

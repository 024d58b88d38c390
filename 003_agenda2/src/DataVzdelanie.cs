namespace agenda2
{
	/// <summary>
	/// Ciselne hodnoty udajov o vzdelavani ziaka.
	/// </summary>
	public class DataVzdelanie
	{
		/// <summary>
		/// Navstevuje polrok (p_navstevuje_polrok1/2 v KruzokStudent); 2 = nenavstevuje, ako to
		/// cita vypocet poplatkov (KruzokPlatbaPoplatky) a DataManag.
		/// </summary>
		public enum ENavstevuje
		{
			Ano = 1,
			Nie = 2
		}
	}
}

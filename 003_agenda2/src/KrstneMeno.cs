namespace agenda2
{
	/// <summary>
	/// Krstne meno z kalendara menin: den a mesiac menin a pohlavie odhadnute z tvaru mena
	/// (zenske mena konci na -a, s niekolkymi vynimkami).
	/// </summary>
	public class KrstneMeno
	{
		public string m_meno;
		public int m_den;
		public int m_mesiac;
		public int m_pohlavie;

		private static readonly string[] muzskeNaA = { "gejza", "iľja" };
		private static readonly string[] zenskeBezA = { "dagmar", "ingrid" };

		public KrstneMeno(string meno)
		{
			m_meno = meno.Trim();
			m_pohlavie = OdhadniPohlavie(m_meno);
		}

		public static int OdhadniPohlavie(string meno)
		{
			string m = meno.Trim().ToLower();
			if (m == "")
				return (int)StartPage.Pohlavie.NEZNAME;
			if (System.Array.IndexOf(zenskeBezA, m) >= 0)
				return (int)StartPage.Pohlavie.ZENA;
			if (System.Array.IndexOf(muzskeNaA, m) >= 0)
				return (int)StartPage.Pohlavie.MUZ;
			if (m.EndsWith("a") || m.EndsWith("á"))
				return (int)StartPage.Pohlavie.ZENA;
			return (int)StartPage.Pohlavie.MUZ;
		}
	}
}

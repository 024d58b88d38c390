/*
 * Pairs a description with a file value and copies both unchanged into a ZvonenieZvukRow through
 * SaveTo.
 */
namespace agenda2
{
	public class ZvonenieZvuk
	{
		string			m_popis;
		string			m_subor;

		public ZvonenieZvuk(string popis, string subor)
		{
			m_popis = popis;
			m_subor = subor;
		}

		public string Popis {
			get { return m_popis; }
		}

		public string Subor {
			get { return m_subor; }
		}

		public void SaveTo(MainDataSet.ZvonenieZvukRow zzr) {
			zzr.p_popis = this.Popis;
			zzr.p_subor = this.Subor;
		}
	}
}

using System.Data;
using System.Globalization;

namespace agenda2
{
	/// <summary>
	/// Priprava hlavneho datasetu po jeho vytvoreni: tabulky triedia a porovnavaju texty podla
	/// slovenskych pravidiel (DataView.Sort, Select).
	/// </summary>
	public class DataAdapterEVBERA
	{
		private MainForm m_Form;

		public DataAdapterEVBERA(MainForm aForm)
		{
			m_Form = aForm;
		}

		public void FixDataSet(DataSet ds)
		{
			if (ds == null)
				return;
			CultureInfo sk = new CultureInfo("sk-SK");
			ds.Locale = sk;
			foreach (DataTable dt in ds.Tables)
				dt.Locale = sk;
		}
	}
}

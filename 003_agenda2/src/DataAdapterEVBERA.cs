using System.Data;
using System.Globalization;

namespace agenda2
{
	/// <summary>
	/// Priprava hlavneho datasetu po jeho vytvoreni: tabulky triedia a porovnavaju texty podla
	/// slovenskych pravidiel (DataView.Sort, Select); adaptery a tabulky vysvedceni doplni
	/// DataAdapterASC (stlpce predmetov a znamok).
	/// </summary>
	public class DataAdapterEVBERA : DataAdapterASC
	{
		public DataAdapterEVBERA(MainForm aForm) : base(aForm)
		{
		}

		public void FixDataSet(DataSet ds)
		{
			if (ds == null)
				return;
			CultureInfo sk = new CultureInfo("sk-SK");
			ds.Locale = sk;
			foreach (DataTable dt in ds.Tables)
				dt.Locale = sk;
			if (ds is MainDataSet)
				base.FixDataSet((MainDataSet)ds);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Text;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Dokument (tabulka Dokument): hlavny text, tabulka v CSV s nazvami a sirkami stlpcov,
	/// vlozene HTML a subor. Drzi sa v pamati a do riadku sa zapise cez ZapisDoDB / UlozStlpceDoDB,
	/// v tom istom tvare ako casti zaverecnej spravy (nazvy oddelene "{;}", sirky ';').
	/// </summary>
	public class DokumentDB
	{
		private MainDataSet.DokumentRow m_row;

		private string m_hlavnyText = "";
		private string m_csv = "";
		private string m_pastedHtml = "";
		private string m_subor = "";
		private int m_tabulkaPismo = 0;
		private List<string> m_nazvyStlpcov = new List<string>();
		private List<int> m_sirkyStlpcov = new List<int>();

		public DokumentDB(MainDataSet.DokumentRow row)
		{
			m_row = row;
			Nacitaj(row);
		}

		public MainDataSet.DokumentRow DokumentRow
		{
			get { return m_row; }
		}

		public string HlavnyText
		{
			get { return m_hlavnyText; }
			set { m_hlavnyText = value == null ? "" : value; }
		}

		public string CSV
		{
			get { return m_csv; }
			set { m_csv = value == null ? "" : value; }
		}

		public string PastedHTML
		{
			get { return m_pastedHtml; }
			set { m_pastedHtml = value == null ? "" : value; }
		}

		public string Subor
		{
			get { return m_subor; }
			set { m_subor = value == null ? "" : value; }
		}

		/// <summary>
		/// Velkost pisma tabulky -3..2 (ako v ZaverecnaSpravaCast).
		/// </summary>
		public int TabulkaPismo
		{
			get { return m_tabulkaPismo; }
			set { m_tabulkaPismo = Math.Min(2, Math.Max(-3, value)); }
		}

		public List<string> NazvyStlpcov
		{
			get { return m_nazvyStlpcov; }
		}

		public List<int> SirkyStlpcov
		{
			get { return m_sirkyStlpcov; }
		}

		public void NazvyStlpcovClear()
		{
			m_nazvyStlpcov.Clear();
		}

		public void SirkyStlpcovClear()
		{
			m_sirkyStlpcov.Clear();
		}

		/// <summary>
		/// Tabulku ma dokument s CSV udajmi alebo aspon s nazvami stlpcov.
		/// </summary>
		public bool MaTabulku()
		{
			return m_csv != "" || m_nazvyStlpcov.Count > 0;
		}

		public void Clear()
		{
			m_hlavnyText = "";
			m_csv = "";
			m_pastedHtml = "";
			m_subor = "";
			m_tabulkaPismo = 0;
			m_nazvyStlpcov.Clear();
			m_sirkyStlpcov.Clear();
		}

		/// <summary>
		/// Nacita obsah z riadku; prazdne polia (DBNull) daju prazdny text.
		/// </summary>
		public void Nacitaj(MainDataSet.DokumentRow row)
		{
			Clear();
			if (row == null)
				return;
			m_hlavnyText = row["p_text"].ToString();
			m_csv = row["p_csv"].ToString();
			m_pastedHtml = row["p_html"].ToString();
			m_subor = row["p_subor"].ToString();
			if (row["p_tabulka_pismo"] != DBNull.Value)
				TabulkaPismo = Convert.ToInt32(row["p_tabulka_pismo"]);
			string nazvy = row["p_nazvy_stlpcov"].ToString();
			if (nazvy != "")
				m_nazvyStlpcov.AddRange(Tools.Split(nazvy, "{;}"));
			string sirky = row["p_sirky_stlpcov"].ToString();
			if (sirky != "")
			{
				foreach (string s in sirky.Split(';'))
					m_sirkyStlpcov.Add(Tools.StrToInt(s, 0));
			}
		}

		/// <summary>
		/// Zapise cely obsah do riadku (prazdny text ako DBNull).
		/// </summary>
		public void ZapisDoDB()
		{
			if (m_row == null)
				return;
			m_row["p_text"] = Hodnota(m_hlavnyText);
			m_row["p_csv"] = Hodnota(m_csv);
			m_row["p_html"] = Hodnota(m_pastedHtml);
			m_row["p_subor"] = Hodnota(m_subor);
			UlozStlpceDoDB();
		}

		/// <summary>
		/// Zapise do riadku len nazvy a sirky stlpcov a pismo tabulky.
		/// </summary>
		public void UlozStlpceDoDB()
		{
			if (m_row == null)
				return;
			m_row["p_tabulka_pismo"] = m_tabulkaPismo;
			m_row["p_nazvy_stlpcov"] = m_nazvyStlpcov.Count == 0 ? (object)DBNull.Value : string.Join("{;}", m_nazvyStlpcov.ToArray());
			StringBuilder sb = new StringBuilder();
			foreach (int sirka in m_sirkyStlpcov)
			{
				if (sb.Length > 0)
					sb.Append(';');
				sb.Append(sirka);
			}
			m_row["p_sirky_stlpcov"] = m_sirkyStlpcov.Count == 0 ? (object)DBNull.Value : sb.ToString();
		}

		private static object Hodnota(string s)
		{
			if (s == null || s == "")
				return DBNull.Value;
			return s;
		}
	}
}

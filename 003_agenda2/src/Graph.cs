/*
 * Holds the chart settings of a print report, turns them into and out of a text archive of
 * "key=value" lines, and fills a chart from the report's table. LoadFromArchive and SaveArchive
 * mirror each other for the known keys. NaplnGraph reads these fields, together with BaseTable,
 * which is not archived. It adds up a property's values over every row of BaseTable, trims small
 * groups, sorts the names and hands one data series to the chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using SoftwareFX.ChartFX.Lite;

namespace agenda2
{
	/// <summary>
	/// Graf tlacovej zostavy (subory graph_*.xml): nastavenia grafu v archive zostavy
	/// a naplnenie grafu z tabulky zostavy. Archiv su riadky "kluc=hodnota".
	/// </summary>
	public class Graph
	{
		public string Nazov = "";
		public string Popis = "";
		/// <summary>
		/// Not part of the archive, so it has to be set separately before NaplnGraph. While it is
		/// empty, the chart gets no data points.
		/// </summary>
		public string BaseTable = "";

		public string Property = "";
		public string PropertyMeno = "";
		public string Gallery = "Pie";
		public string ThreeDimensional = "3D";
		public string Orientation = "Lanscape";
		public string Cutoff_type = "keep_all";
		public int Cutoff_count = 10;
		public string SortBy = "sort_by_property";
		public bool VlastnostJePocetnost = false;

		private string m_nadpis = "";

		/// <summary>
		/// Nadpis grafu; ked nie je zadany, pouzije sa popis zostavy.
		/// </summary>
		public string Nadpis
		{
			get
			{
				if (m_nadpis == null || m_nadpis == "")
				{
					return Popis == null ? "" : Popis;
				}
				return m_nadpis;
			}
			set { m_nadpis = value; }
		}

		/// <summary>
		/// Unknown keys are ignored, and keys that do not appear keep their current field values,
		/// so loading over an existing object merges rather than resets.
		/// </summary>
		public void LoadFromArchive(string archive)
		{
			if (archive == null) return;
			foreach (string riadok in archive.Split('\n'))
			{
				int idx = riadok.IndexOf('=');
				// A line without '=' or with an empty key is skipped. The value is everything
				// after the first '=', so it may itself contain '='. Only the key is trimmed, and
				// leading spaces of the value stay.
				if (idx <= 0) continue;
				string kluc = riadok.Substring(0, idx).Trim();
				string hodnota = riadok.Substring(idx + 1).TrimEnd('\r');
				switch (kluc)
				{
					case "Property": Property = hodnota; break;
					case "PropertyMeno": PropertyMeno = hodnota; break;
					case "Gallery": Gallery = hodnota; break;
					case "ThreeDimensional": ThreeDimensional = hodnota; break;
					case "Orientation": Orientation = hodnota; break;
					case "Nadpis": m_nadpis = hodnota; break;
					case "Cutoff_type": Cutoff_type = hodnota; break;
					case "Cutoff_count":
					{
						int c;
						// A count that does not parse as an integer leaves the previous
						// Cutoff_count in place.
						if (int.TryParse(hodnota, out c)) Cutoff_count = c;
						break;
					}
					case "SortBy": SortBy = hodnota; break;
					case "VlastnostJePocetnost": VlastnostJePocetnost = hodnota == "1"; break;
				}
			}
		}

		/// <summary>
		/// Writes m_nadpis rather than Nadpis, so a title that only falls back to Popis is saved
		/// empty and keeps following Popis after a reload.
		/// </summary>
		public string SaveArchive()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Property=").Append(Property).Append('\n');
			sb.Append("PropertyMeno=").Append(PropertyMeno).Append('\n');
			sb.Append("Gallery=").Append(Gallery).Append('\n');
			sb.Append("ThreeDimensional=").Append(ThreeDimensional).Append('\n');
			sb.Append("Orientation=").Append(Orientation).Append('\n');
			// nadpis je jeden riadok
			sb.Append("Nadpis=").Append((m_nadpis ?? "").Replace('\r', ' ').Replace('\n', ' ')).Append('\n');
			sb.Append("Cutoff_type=").Append(Cutoff_type).Append('\n');
			sb.Append("Cutoff_count=").Append(Cutoff_count).Append('\n');
			sb.Append("SortBy=").Append(SortBy).Append('\n');
			sb.Append("VlastnostJePocetnost=").Append(VlastnostJePocetnost ? "1" : "0").Append('\n');
			return sb.ToString();
		}

		public void SetOrientation(PrintDocument pd)
		{
			// Anything except "portrait", in any case and with surrounding spaces ignored, prints
			// landscape. That includes the default value of Orientation.
			pd.DefaultPageSettings.Landscape = (Orientation ?? "").Trim().ToLower() != "portrait";
		}

		/// <summary>
		/// Spocita hodnoty vlastnosti vo vsetkych riadkoch tabulky zostavy a da ich do grafu.
		/// </summary>
		public void NaplnGraph(MainForm m_Form, Chart ch)
		{
			List<string> mena = new List<string>();
			Dictionary<string, double> pocty = new Dictionary<string, double>();

			if (BaseTable != null && BaseTable != "" && Property != null && Property != "")
			{
				int n = m_Form.m_DataManag.GetRowCount(BaseTable);
				for (int i = 0; i < n; i++)
				{
					// A null value is treated like an empty one, so rows with no value are counted
					// together under the name "".
					string hodnota = m_Form.m_DataProp.GetPropertyValue(BaseTable, i, Property, "");
					if (hodnota == null) hodnota = "";
					string meno = hodnota;
					double pocet = 1;
					// Example: without VlastnostJePocetnost, rows "A", "B", "A" give A = 2 and B =
					// 1. With it, each row adds its numeric Property value to the name read from
					// PropertyMeno, so "3" and "2,5" under "X" give X = 5.5. A value that does not
					// parse adds 0.
					if (VlastnostJePocetnost)
					{
						// vlastnost je pocet, meno je v druhej vlastnosti
						meno = PropertyMeno == "" ? "" : m_Form.m_DataProp.GetPropertyValue(BaseTable, i, PropertyMeno, "");
						if (meno == null) meno = "";
						if (!SkusCislo(hodnota, out pocet)) pocet = 0;
					}
					// mena keeps the names in the order they were first seen, while pocty holds
					// their sums, and the two stay in step.
					if (!pocty.ContainsKey(meno))
					{
						pocty.Add(meno, 0);
						mena.Add(meno);
					}
					pocty[meno] += pocet;
				}
			}

			// orezanie malych hodnot: ponecha Cutoff_count najcastejsich
			string menoOstatne = null;
			double ostatne = 0;
			// Example: with Cutoff_count 3 and counts A5 B4 C3 D2 E1, group_small keeps A and B
			// and adds "Ostatné" with 3 + 2 + 1 = 6, three items in all. cutoff_small keeps A, B
			// and C and drops the rest. Other Cutoff_type values, or 3 or fewer names, keep
			// everything.
			if ((Cutoff_type == "cutoff_small" || Cutoff_type == "group_small") && mena.Count > Cutoff_count)
			{
				List<string> podlaPoctu = new List<string>(mena);
				// Sorts by count, highest first. List.Sort is not stable, so among equal counts it
				// is not fixed which ones are cut.
				podlaPoctu.Sort(delegate(string a, string b) { return pocty[b].CompareTo(pocty[a]); });
				int nechat = Cutoff_count;
				// pri zluceni je "Ostatné" jednou z Cutoff_count poloziek
				if (Cutoff_type == "group_small" && nechat > 1) nechat--;
				for (int i = nechat; i < podlaPoctu.Count; i++)
				{
					ostatne += pocty[podlaPoctu[i]];
					mena.Remove(podlaPoctu[i]);
				}
				if (Cutoff_type == "group_small")
				{
					menoOstatne = "Ostatné";
				}
			}
			// The sort runs after the cut. "Ostatné" is appended after sorting, so it is always
			// the last point whatever SortBy says.
			mena.Sort(Porovnanie(pocty));
			List<double> hodnoty = new List<double>();
			foreach (string m in mena) hodnoty.Add(pocty[m]);
			if (menoOstatne != null)
			{
				mena.Add(menoOstatne);
				hodnoty.Add(ostatne);
			}

			switch ((Gallery ?? "").Trim().ToLower())
			{
				case "area": ch.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Area; break;
				case "lines": ch.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Lines; break;
				case "bar": ch.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Bar; break;
				case "scatter": ch.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Scatter; break;
				default: ch.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Pie; break;
			}
			// Any value other than "2d" gives a 3D chart.
			ch.Chart3D = (ThreeDimensional ?? "").Trim().ToLower() != "2d";

			ch.Legend.Clear();
			// One series with one point per name. Each point's legend text is the name and its
			// value is the sum.
			ch.OpenData(COD.Values, 1, mena.Count);
			for (int i = 0; i < mena.Count; i++)
			{
				ch.Value[0, i] = hodnoty[i];
				ch.Legend[i] = mena[i];
			}
			ch.CloseData(COD.Values);
			ch.SerLeg[0] = Nadpis;
			ch.RecalcScale();
		}

		/// <summary>
		/// Picks the sort order for the names. sort_by_frequency puts the highest sum first.
		/// sort_by_number orders numerically with numbers before text, e.g. "9", "10", "x". Any
		/// other value, including the default sort_by_property, uses culture-aware text order.
		/// </summary>
		private Comparison<string> Porovnanie(Dictionary<string, double> pocty)
		{
			switch (SortBy)
			{
				case "sort_by_frequency":
					return delegate(string a, string b) { return pocty[b].CompareTo(pocty[a]); };
				case "sort_by_number":
					return delegate(string a, string b)
					{
						double da, db;
						bool ja = SkusCislo(a, out da), jb = SkusCislo(b, out db);
						if (ja && jb) return da.CompareTo(db);
						if (ja != jb) return ja ? -1 : 1;
						return string.Compare(a, b, StringComparison.CurrentCulture);
					};
				default:
					return delegate(string a, string b) { return string.Compare(a, b, StringComparison.CurrentCulture); };
			}
		}

		private static bool SkusCislo(string s, out double d)
		{
			// A comma is read as the decimal point and the invariant culture is used, so "2,5" and
			// "2.5" both give 2.5 whatever the system locale.
			s = (s ?? "").Trim().Replace(',', '.');
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
		}
	}
}

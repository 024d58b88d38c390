/*
 * Re-runs Aktivuj when the second data combo commits a selection while name is
 * "NastavCisloTlaciva", and holds shared static fills for the record categories. Each brush and
 * its matching Color use the same named color, so brush painting and Color-based comparisons or
 * settings show the same shade.
 */
using System;
using System.Drawing;

namespace agenda2
{
	public partial class HromadnyPrikaz
	{
		private void comboData2_SelectionChangeCommitted(object sender, System.EventArgs e)
		{

			if (name == "NastavCisloTlaciva")
			{
				Aktivuj();
			}
		}

		/// <summary>
		/// If a category's color changes, change its brush and its Color below together so the two
		/// stay matched.
		/// </summary>
		public static Brush brushPoukazy = Brushes.LightSkyBlue;
		public static Brush brushTrieda = Brushes.LightSalmon;
		public static Brush brushStudent = Brushes.LightGreen;
		public static Brush brushMaturita = Brushes.LightGoldenrodYellow;
		public static Brush brushVysvedcenie = Brushes.LightPink;
		public static Brush brushUniversal = Brushes.LightCoral;
		public static Brush brushWWWIC = Brushes.LightSeaGreen;

		public static Color colorPoukazy = Color.LightSkyBlue;
		public static Color colorTrieda = Color.LightSalmon;
		public static Color colorStudent = Color.LightGreen;
		public static Color colorMaturita = Color.LightGoldenrodYellow;
		public static Color colorVysvedcenie = Color.LightPink;
		public static Color colorUniversal = Color.LightCoral;
		public static Color colorWWWIC = Color.LightSeaGreen;

	}
}

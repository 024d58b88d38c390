/*
 * Holds the settings of one column in a printed classification table: header text, a column name,
 * a width, fonts and an alignment code. originalWidth keeps the width given at construction, while
 * width stays writable.
 */
using System.Drawing;

namespace agenda2
{
	public class PrintKlasifikaciaColumn
	{
		public Font font, headFont;
		public string nazov;
		public string colName;
		public float width, originalWidth;
		public int align;

		public PrintKlasifikaciaColumn(string nazov, string colName, float width, Font font, int align)
		{
			this.nazov = nazov;
			this.colName = colName;
			originalWidth = this.width = width;
			this.font = font;
			this.align = align;
			this.headFont = font;
		}
		public PrintKlasifikaciaColumn(string nazov, string colName, float width, Font font, int align, Font headFont)
		{
			this.nazov = nazov;
			this.colName = colName;
			originalWidth = this.width = width;
			this.font = font;
			this.align = align;
			this.headFont = headFont;
		}
	}
}

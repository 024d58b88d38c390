/*
 * Builds table layouts from copies of a template PrintElement. Each cell is cloned, positioned by
 * summed column widths, registered in a section's object list, and given per-side borders stored
 * as numbered LineType/LineWidth attributes on the element's XML node. Cell and row helpers
 * advance caller-owned y and column cursors by reference, so successive calls fill cells left to
 * right and rows top to bottom.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	public partial class PrintElement
	{
		/// <summary>
		/// A negative width sets LineType to -1 and a positive or zero width sets it to 1. The
		/// width is always stored as its absolute value with dot decimals, so -0.5 gives LineType
		/// -1 and a positive width.
		/// </summary>
		private void SetCiara(int ktora, double width, GenerickeTlacivo gt)
		{
			XmlNode me = m_xml;
			XmlAttribute at = me.Attributes["LineType" + ktora];
			if (at == null) {
				XMLTools.AddAttribute(gt.XmlDoc, me, "LineType" + ktora, (width < 0.0) ? "-1" : "1");
			}
			else
			{
				at.Value = (width < 0.0) ? "-1" : "1";
			}
			at = me.Attributes["LineWidth" + ktora];
			if (at == null) {
				XMLTools.AddAttribute(gt.XmlDoc, me, "LineWidth" + ktora, MainTools.Tools.DoubleToStr(Math.Abs(width), 2, 0).Replace(',','.'));
			}
			else
			{
				at.Value = MainTools.Tools.DoubleToStr(Math.Abs(width), 2, 0).Replace(',', '.');
			}
		}
		private void ZmazCiara(int ktora)
		{
			ZmazCiara(ktora, 0);
		}
		/// <summary>
		/// Only existing attributes are reset to "0" and missing ones are not created. The width
		/// argument is ignored.
		/// </summary>
		private void ZmazCiara(int ktora, double width)
		{
			XmlNode me = m_xml;
			XmlAttribute at = me.Attributes["LineType" + ktora];
			if (at != null) {
				at.Value = "0";
			}
			at = me.Attributes["LineWidth" + ktora];
			if (at != null) {
				at.Value = "0";
			}
		}
		private PrintElement PridajTabulkaBunka(float x, float y, float sirkaStlpca, float vyskaRiadku,
			string text, string style, double borderWidth,
			PrintElement vzor, GenerickeTlacivo gt, XmlNode sekcia, List<PrintElement> objekty)
		{
			PrintElement prvok = vzor.MakeCopy();
			prvok.rect.Y = y;
			prvok.rect.Height = vyskaRiadku;

			prvok.rect.X = x;
			prvok.rect.Width = sirkaStlpca;
			prvok.m_print = 2; // nie prazdny
			prvok.m_layer = 0;
			ZaradDoObjektov(sekcia, objekty, prvok);
			// The prefix is added only when absent, so it is never doubled.
			if (!text.StartsWith("?#")) { text = "?#" + text; }
			if (text.Contains("<prop>")) { prvok.m_print = 1; prvok.m_layer = 1; } // patri do 2. sekcie, nie prazdny
			prvok.val = DataProp.FixCodePage(text, "UNIVERZAL");
			prvok.style = style;
			// A zero or negative width leaves the template's borders as copied.
			if (borderWidth > 0.0)
			{
				for (int j = 1; j <= 4; j++)
				{
					prvok.SetCiara(j, borderWidth, gt);
				}
			}
			return prvok;
		}
		private PrintElement PridajTabulkaBunkaDoRiadku(ref int startX, ref float y, int colSpan, float[] sirkyStlpcov, float vyskaRiadku,
			string text, string style,
			PrintElement vzor, GenerickeTlacivo gt, XmlNode sekcia, List<PrintElement> objekty)
		{
			float x = this.rect.X;

			// With widths {10,20,30}, startX 1 and colSpan 5, x becomes the left edge plus 10. The
			// width is 50 because the span is clipped at the last column.
			for (int i = 0; i < startX; i++) {
				x += sirkyStlpcov[i];
			}
			float sirkaStlpca=0f;
			for (int i = startX; i < startX+colSpan; i++)
			{
				if (i < sirkyStlpcov.Length) { sirkaStlpca += sirkyStlpcov[i]; }
			}
			// The border is 3.0 unless the HRUBKA3 parameter is present.
			double borderWidth = 3.0;
			Dictionary<string, string> parameters = GetParametre();
			if (parameters.ContainsKey("HRUBKA3")) { borderWidth = Tools.StrToDouble(parameters["HRUBKA3"],3.0); }
			PrintElement prvok=PridajTabulkaBunka(x, y, sirkaStlpca, vyskaRiadku, text, style, borderWidth, vzor, gt, sekcia, objekty);

			startX += colSpan;
			// When the cursor reaches the column count, it wraps to column 0 and y moves down one
			// row.
			if (startX >= sirkyStlpcov.Length) {
				startX = 0;
				y += vyskaRiadku;
			}
			return prvok;
		}
		private PrintElement PridajTabulkaRiadok(ref float y, float vyskaRiadku,
			string text, double borderWidth,
			PrintElement vzor, GenerickeTlacivo gt, XmlNode sekcia, List<PrintElement> objekty)
		{
			// A full-width row uses this element's X and Width, with no style.
			PrintElement prvok = PridajTabulkaBunka(this.rect.X, y, this.rect.Width, vyskaRiadku,
						text, null, borderWidth,
						vzor, gt, sekcia, objekty);
			y += vyskaRiadku;
			return prvok;
		}
		private PrintElement GetParameterPrintElement(string key)
		{
			// A found parameter has OdstrihniSa called on it before it is returned. Otherwise this
			// element itself is returned.
			if (this.m_parametre != null && this.m_parametre.ContainsKey(key))
			{
				PrintElement p = this.m_parametre[key];
				p.OdstrihniSa();
				return p;
			}
			else
			{
				return this;
			}
		}
	}
}

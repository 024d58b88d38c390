/*
 * Lays out, draws and exports one text block of a paginated report. Render measures the text at
 * page width, starts a new page on overflow or a requested break, stores its position and adds
 * itself to that page's list. Print later draws into the stored rectangle, so it depends on Render
 * having run. Export writes HTML or a plain row.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using Janus.Windows.CalendarCombo;

namespace agenda2
{
	public class PrintReport2DTextObjekt :PrintReport2DObjekt
	{
	
		public string text;
		public PrintReport2DStyl styl;
		public bool pageBreakBefore;

		public PrintReport2DTextObjekt(string text)
		{
			this.text = text;
		}
		public PrintReport2DTextObjekt(string text,PrintReport2DStyl styl)
		{
			this.text = text;
			this.styl = styl;
		}

		public override void Render(ArrayList strany, ref int indexStrany, System.Drawing.Graphics g, Rectangle pageMargins, ref float yStart)
		{
			if (styl == null) styl = PrintReport2DStyl.defaultPrintReport2DStyl;

			width = pageMargins.Width;
			if (strany.Count <= indexStrany) strany.Add(new PrintReport2DStrana());
			SizeF velkost = g.MeasureString(text,styl.font,(int) width);
			// A requested break is skipped when the text already starts at the page top, so no
			// blank page is produced.
			if (yStart + velkost.Height > pageMargins.Bottom || (pageBreakBefore && yStart != pageMargins.Top))
			{
				strany.Add(new PrintReport2DStrana());
				indexStrany = strany.Count - 1;
				yStart = pageMargins.Top;
			}
			
			x = pageMargins.Left;
			y = yStart;
			height = velkost.Height;
			// Advances by one and a half text heights to leave a gap; a height of 20 moves yStart
			// by 30.
			yStart += (velkost.Height * 1.5f);
			((PrintReport2DStrana)strany[indexStrany]).m_printObjekty.Add(this);
		}
		public override void Print(System.Drawing.Graphics g)
		{
			PrintReport2DObjekt.FitTextToRectangle(g, text, styl.font,System.Drawing.Brushes.Black,new RectangleF(x,y,width,height), StringFormat.GenericDefault);
		}
		public override void Export(StringBuilder sb, ExportInfo exportInfo)
		{
			if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.HTML)
			{
				string tag = null;
				// Styles are compared by reference; text in any other style gets no tag and ends
				// with a line break.
				if (styl == PrintReport2DStyl.stylNadpis) tag = "h1";
				if (styl == PrintReport2DStyl.stylPodnadpis) tag = "h2";
                if (tag != null) sb.Append("<" + tag + ">");
                sb.Append(HtmlText(text));
                if (tag != null) sb.Append("</" + tag + ">"); else sb.Append("<br>");
					

			} else exportInfo.AppendRiadok(sb,text);
		}

		private static string HtmlText(string s)
		{
			if (s == null) return s;
			// The ampersand is replaced first so the entities added by later replacements are not
			// escaped again.
			return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		}

	}
}

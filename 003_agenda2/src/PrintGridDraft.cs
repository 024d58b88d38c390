/*
 * Prints the main grid's list as a plain table with paging, and exports the same data.
 * PrintMenuClicked builds the draft, which copies the visible columns and the record rows' texts
 * once, and wires BeginPrint and PrintPage to a PrintDocument shown in a preview dialog. The
 * paging state m_dalsiRiadok and m_strana lives in the draft between PrintPage calls. Export reads
 * the same copied rows, so print and export show the grid as it was when the menu was clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Rychla tlac: zobrazeny zoznam hlavneho gridu (viditelne stlpce v poradi gridu, riadky tak,
	/// ako su zoradene a vyfiltrovane) sa vytlaci ako jednoducha tabulka, s moznostou exportu.
	/// </summary>
	public class PrintGridDraft : MyExportableDocument
	{
		private string m_nadpis;
		private List<GridEXColumn> m_stlpce = new List<GridEXColumn>();
		private List<string[]> m_riadky = new List<string[]>();
		/// <summary>
		/// Index of the first row the next PrintPage call will draw; BeginPrint and the end of the
		/// last page reset it to 0.
		/// </summary>
		private int m_dalsiRiadok;
		private int m_strana;

		public static void PrintMenuClicked(MainForm aForm)
		{
			GridEX grid = aForm.GetMainGrid();
			if (!grid.Visible || grid.RootTable == null)
			{
				evberaMessageBox.Show(aForm, "Rýchla tlač je možná iba pri zobrazenom zozname.", "evbeRa Agenda - Oznam");
				return;
			}

			PrintGridDraft draft = new PrintGridDraft(aForm, grid);
			if (draft.m_stlpce.Count == 0)
			{
				evberaMessageBox.Show(aForm, "Zoznam nemá žiadne viditeľné stĺpce.", "evbeRa Agenda - Oznam");
				return;
			}

			PrintDocument doc = new PrintDocument();
			doc.DocumentName = draft.m_nadpis;
			// sirsie tabulky na sirku
			int sirka = 0;
			foreach (GridEXColumn col in draft.m_stlpce)
				sirka += col.Width;
			// The sum is of grid pixel widths, so for example three columns of 250 give 750 and
			// the page turns landscape.
			doc.DefaultPageSettings.Landscape = sirka > 700;
			doc.BeginPrint += new PrintEventHandler(draft.BeginPrint);
			doc.PrintPage += new PrintPageEventHandler(draft.PrintPage);

			MyPrintPreviewDialog dlg = new MyPrintPreviewDialog(aForm, draft);
			dlg.Document = doc;
			dlg.ShowDialog(aForm);
			dlg.Dispose();
			doc.Dispose();
		}

		private PrintGridDraft(MainForm aForm, GridEX grid)
		{
			// An empty or null caption falls back to the current view's table name, which also
			// becomes the document name.
			m_nadpis = grid.RootTable.Caption;
			if (m_nadpis == null || m_nadpis == "")
				m_nadpis = aForm.m_CurrentViewTable;

			foreach (GridEXColumn col in grid.RootTable.Columns)
			{
				if (col.Visible)
					m_stlpce.Add(col);
			}
			m_stlpce.Sort(delegate(GridEXColumn a, GridEXColumn b) { return a.Position.CompareTo(b.Position); });

			// iba datove riadky (bez hlaviciek skupin)
			foreach (GridEXRow row in grid.GetRows())
			{
				if (row.RowType != RowType.Record)
					continue;
				string[] bunky = new string[m_stlpce.Count];
				for (int i = 0; i < m_stlpce.Count; i++)
					bunky[i] = row.Cells[m_stlpce[i]].Text;
				m_riadky.Add(bunky);
			}
		}

		private void BeginPrint(object sender, PrintEventArgs e)
		{
			// Resetting here lets the same draft print again after the preview, starting from the
			// first row and page 1.
			m_dalsiRiadok = 0;
			m_strana = 0;
		}

		private void PrintPage(object sender, PrintPageEventArgs ev)
		{
			m_strana++;
			Graphics g = ev.Graphics;
			Rectangle okraj = ev.MarginBounds;
			Font font = new Font("Arial", 8);
			Font fontBold = new Font("Arial", 8, FontStyle.Bold);
			Font fontNadpis = new Font("Arial", 11, FontStyle.Bold);
			// bez orezania: tlaciaren pod Mono oreze text v obdlzniku cely
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf.Trimming = StringTrimming.EllipsisCharacter;

			// sirky stlpcov pomerne podla gridu
			int spolu = 0;
			foreach (GridEXColumn col in m_stlpce)
				spolu += Math.Max(col.Width, 1);
			float[] sirky = new float[m_stlpce.Count];
			for (int i = 0; i < m_stlpce.Count; i++)
				sirky[i] = okraj.Width * (float)Math.Max(m_stlpce[i].Width, 1) / spolu;

			float y = okraj.Top;
			g.DrawString(m_nadpis + "   (" + m_riadky.Count + ")", fontNadpis, Brushes.Black, okraj.Left, y);
			y += fontNadpis.GetHeight(g) + 4;

			float vyska = font.GetHeight(g) + 2;
			float x = okraj.Left;
			for (int i = 0; i < m_stlpce.Count; i++)
			{
				g.DrawString(m_stlpce[i].Caption, fontBold, Brushes.Black, new RectangleF(x, y, sirky[i], vyska), sf);
				x += sirky[i];
			}
			y += vyska;
			g.DrawLine(Pens.Black, okraj.Left, y, okraj.Right, y);
			y += 2;

			// The condition keeps one row height free above the bottom margin, below which the
			// page number is drawn at okraj.Bottom.
			while (m_dalsiRiadok < m_riadky.Count && y + vyska <= okraj.Bottom - vyska)
			{
				string[] bunky = m_riadky[m_dalsiRiadok];
				x = okraj.Left;
				for (int i = 0; i < bunky.Length; i++)
				{
					g.DrawString(bunky[i], font, Brushes.Black, new RectangleF(x, y, sirky[i], vyska), sf);
					x += sirky[i];
				}
				y += vyska;
				m_dalsiRiadok++;
			}

			g.DrawString("Strana " + m_strana, font, Brushes.Black, okraj.Left, okraj.Bottom);

			ev.HasMorePages = m_dalsiRiadok < m_riadky.Count;
			// Once all rows are printed, the row index goes back to 0 so a later print run from
			// the same preview starts at the top.
			if (!ev.HasMorePages)
				m_dalsiRiadok = 0;
			font.Dispose();
			fontBold.Dispose();
			fontNadpis.Dispose();
		}

		public string Export(ExportInfo exportInfo)
		{
			StringBuilder sb = new StringBuilder();
			exportInfo.AppendDokumentZaciatok(sb);
			exportInfo.AppendTabulkaZaciatok(sb);
			// The header row of captions is written only when the export asks for it. Data rows
			// follow in the copied order, one cell per visible column.
			if (exportInfo.ExportovatHlavicku)
			{
				exportInfo.AppendRiadokZaciatok(sb);
				foreach (GridEXColumn col in m_stlpce)
					exportInfo.AppendBunka(sb, col.Caption);
				exportInfo.AppendRiadokKoniec(sb);
			}
			foreach (string[] bunky in m_riadky)
			{
				exportInfo.AppendRiadokZaciatok(sb);
				foreach (string bunka in bunky)
					exportInfo.AppendBunka(sb, bunka);
				exportInfo.AppendRiadokKoniec(sb);
			}
			exportInfo.AppendTabulkaKoniec(sb);
			exportInfo.AppendDokumentKoniec(sb);
			return sb.ToString();
		}
	}
}

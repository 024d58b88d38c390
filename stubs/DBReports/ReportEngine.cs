// Stand-in for the DBReports report control (the ActiveX engine that Interop.DBREPORTSLib /
// AxInterop.DBREPORTSLib wrap). There is no COM on Mono, so AxDBReports creates this engine. It
// implements the _DDBReports members, reads the report archive it is given (<BaseObject>, the
// <prop> and <ask> items of its <PrintElement>s), drives the data events a report run needs
// (DBROpenTable, DBRStart, DBRIsEnd, DBRGetPropValue / DBRGetAskValue, DBRMoveNext, DBRCloseTable)
// so that the host's handlers supply the rows, and shows / prints the values it got as plain text.
// The original renderer (page layout, fonts, designer) is not rebuilt.
namespace DBReportsStub
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using DBREPORTSLib;

	/// <summary>
	/// One value of the report: a property of the base table or an ask value.
	/// </summary>
	public class ReportItem
	{
		public bool IsAsk;
		public string Name;
		public string Style;
	}

	public partial class ReportEngine : _DDBReports
	{
		/// <summary>
		/// A report never reads more rows than this, so a handler that never answers "end" cannot
		/// hang the program.
		/// </summary>
		public const int MaxRows = 100000;

		private readonly List<_DDBReportsEvents> m_sinks = new List<_DDBReportsEvents>();
		private string m_archive = "";
		private string m_baseTable = "";
		private readonly List<ReportItem> m_items = new List<ReportItem>();
		private readonly List<string[]> m_rows = new List<string[]>();
		private readonly List<string> m_zoomValues = new List<string>();
		private short m_allowEdit = 0;
		private short m_language = 0;
		private short m_passIds = 0;
		private string m_appDir = "";
		private double m_zoom = 1.0;
		private int m_left, m_top, m_right, m_bottom;
		private int m_ownGroupSort;
		private string m_delimiter = "->";

		/// <summary>
		/// Raised when the rows or the zoom changed, so the hosting control repaints.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// The window that owns the engine's dialogs.
		/// </summary>
		public IWin32Window Owner;

		public void Advise(_DDBReportsEvents sink)
		{
			if (sink != null && !m_sinks.Contains(sink))
				m_sinks.Add(sink);
		}

		public void Unadvise(_DDBReportsEvents sink)
		{
			m_sinks.Remove(sink);
		}

		public string BaseTable { get { return m_baseTable; } }
		public IList<ReportItem> Items { get { return m_items.AsReadOnly(); } }
		public IList<string[]> Rows { get { return m_rows.AsReadOnly(); } }
		public double Zoom { get { return m_zoom; } }
		public bool AllowEdit { get { return m_allowEdit == 1; } }

		#region archive

		private static readonly Regex s_element = new Regex("<PrintElement\\b.*?</PrintElement>", RegexOptions.Singleline);
		private static readonly Regex s_item = new Regex("<(prop|ask)(\\s[^>]*)?>(.*?)</\\1>", RegexOptions.Singleline);
		private static readonly Regex s_style = new Regex("<Style>(.*?)</Style>", RegexOptions.Singleline);
		private static readonly Regex s_base = new Regex("<BaseObject>(.*?)</BaseObject>", RegexOptions.Singleline);

		/// <summary>
		/// Reads the base table and the items of the archive: each PrintElement gives its props and
		/// asks (with the element's style); without PrintElements the whole text is read.
		/// </summary>
		private void ParseArchive(string archive)
		{
			m_items.Clear();
			Match mb = s_base.Match(archive);
			m_baseTable = mb.Success ? mb.Groups[1].Value.Trim() : "";

			List<string> parts = new List<string>();
			foreach (Match me in s_element.Matches(archive))
				parts.Add(me.Value);
			if (parts.Count == 0)
				parts.Add(archive);

			HashSet<string> seen = new HashSet<string>();
			foreach (string part in parts)
			{
				Match ms = s_style.Match(part);
				string style = ms.Success ? ms.Groups[1].Value : "";
				foreach (Match mi in s_item.Matches(part))
				{
					ReportItem item = new ReportItem();
					item.IsAsk = mi.Groups[1].Value == "ask";
					item.Name = Odescapuj(mi.Groups[3].Value);
					item.Style = item.IsAsk ? "" : style;
					if (item.Name == "" || !seen.Add((item.IsAsk ? "a:" : "p:") + item.Name + "|" + item.Style))
						continue;
					m_items.Add(item);
				}
			}
		}

		#endregion

		#region events

		private void Fire(Action<_DDBReportsEvents> call)
		{
			foreach (_DDBReportsEvents sink in m_sinks.ToArray())
				call(sink);
		}

		private string FireString(Func<_DDBReportsEvents, string, string> call, string value)
		{
			foreach (_DDBReportsEvents sink in m_sinks.ToArray())
				value = call(sink, value);
			return value;
		}

		private static string Hodnota(string value)
		{
			// "@null" marks a value the host wants left out
			return (value == null || value == "@null") ? "" : value;
		}

		/// <summary>
		/// One run of the report over the base table: the table is opened through the host, started,
		/// and read row by row until the host answers DBRIsEnd with a non-zero flag.
		/// </summary>
		public void Run()
		{
			m_rows.Clear();
			FireString((s, v) => { s.DBRGetVseobValues(ref v); return v; }, "");

			if (m_baseTable != "")
			{
				bool empty = false;
				foreach (_DDBReportsEvents sink in m_sinks.ToArray())
					sink.DBRIsEmpty(m_baseTable, ref empty);

				StringBuilder props = new StringBuilder();
				foreach (ReportItem item in m_items)
				{
					if (item.IsAsk) continue;
					if (props.Length > 0) props.Append(',');
					props.Append(item.Name);
				}

				int handle = -1;
				if (!empty)
				{
					foreach (_DDBReportsEvents sink in m_sinks.ToArray())
						sink.DBROpenTable(m_baseTable, props.ToString(), "", "", "", ref handle);
				}
				if (handle >= 0)
				{
					Fire(s => s.DBRStart(handle));
					while (m_rows.Count < MaxRows)
					{
						// without an answer the table counts as finished
						short bEnd = 1;
						foreach (_DDBReportsEvents sink in m_sinks.ToArray())
							sink.DBRIsEnd(handle, ref bEnd);
						if (bEnd != 0)
							break;
						m_rows.Add(ReadRow(handle));
						Fire(s => s.DBRMoveNext(handle));
					}
					Fire(s => s.DBRCloseTable(handle));
				}
			}
			else if (m_items.Count > 0)
			{
				// a report without a base table has one row of general values
				m_rows.Add(ReadRow(-1));
			}
			OnChanged();
		}

		private string[] ReadRow(int handle)
		{
			string[] row = new string[m_items.Count];
			for (int i = 0; i < m_items.Count; i++)
			{
				ReportItem item = m_items[i];
				string value = "";
				foreach (_DDBReportsEvents sink in m_sinks.ToArray())
				{
					if (item.IsAsk)
						sink.DBRGetAskValue(item.Name, ref value);
					else
						sink.DBRGetPropValue(handle, item.Name, item.Style, ref value);
				}
				row[i] = Hodnota(value);
			}
			return row;
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		#endregion

		#region _DDBReports

		public int Open(string strArchive)
		{
			m_archive = strArchive ?? "";
			ParseArchive(m_archive);
			NacitajStrany(m_archive);
			m_polozka = -1;
			m_strana = 1;
			m_editovany = null;
			m_otvorene = false;
			m_nastaveniaZistene = false;
			m_zmeneneHodnoty.Clear();
			m_neplatneHodnoty.Clear();
			Run();
			return m_rows.Count;
		}

		public void New()
		{
			m_archive = "";
			m_baseTable = "";
			m_items.Clear();
			m_rows.Clear();
			OnChanged();
		}

		public void ShowWizard()
		{
			ShowCustomizedWizard(0, "", 0);
		}

		/// <summary>
		/// A plain wizard: the base table and its properties are picked from the lists the host
		/// gives (DBRGetTableNames, DBRGetPropertyNames); the new archive is handed to DBRSave and
		/// then shown.
		/// </summary>
		public void ShowCustomizedWizard(short nReportType, string strTable, short bFinishPage)
		{
			string tables = FireString((s, v) => { s.DBRGetTableNames(ref v); return v; }, "");
			using (WizardForm wizard = new WizardForm(this, tables, strTable))
			{
				if (wizard.ShowDialog(Owner) != DialogResult.OK)
					return;
				string archive = BuildArchive(wizard.Table, wizard.Properties);
				Fire(s => s.DBRSave(archive));
				Open(archive);
			}
		}

		internal string GetPropertyNames(string table)
		{
			return FireString((s, v) => { s.DBRGetPropertyNames(table, ref v); return v; }, "");
		}

		/// <summary>
		/// Archive of a new report: one XML document (Report/ReportSet, as agenda2 reads it) with the
		/// base object and a detail section holding one text element per property, in rows.
		/// </summary>
		public static string BuildArchive(string table, IList<string> properties)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<Report><ReportSet><BaseObject>").Append(table).Append("</BaseObject><DetailSection><Section>");
			for (int i = 0; i < properties.Count; i++)
			{
				sb.Append("<PrintElement Type=\"Text\" ID=\"").Append(i + 1).Append("\">");
				sb.Append("<Position><x>100</x><y>").Append(100 + i * 80).Append("</y></Position>");
				sb.Append("<Size><x>1000</x><y>72</y></Size>");
				sb.Append("<Value><prop>").Append(properties[i]).Append("</prop></Value>");
				sb.Append("</PrintElement>");
			}
			sb.Append("</Section></DetailSection></ReportSet></Report>");
			return sb.ToString();
		}

		public void OwnGroupSort(int bOwn) { m_ownGroupSort = bOwn; }
		public string GetReportDef() { return m_archive; }
		public void SetLanguage(short Language) { m_language = Language; }

		/// <summary>
		/// The ask values of the archive, separated by '|'.
		/// </summary>
		public string GetAskValues()
		{
			StringBuilder sb = new StringBuilder();
			foreach (ReportItem item in m_items)
				if (item.IsAsk)
					sb.Append(item.Name).Append('|');
			return sb.ToString();
		}

		public string GetBaseTable() { return m_baseTable; }
		public void Show() { Run(); }

		public short SetAllowEdit(short bAllowEdit)
		{
			short old = m_allowEdit;
			m_allowEdit = bAllowEdit;
			return old;
		}

		public void ShowNavigation(int bShow) { }

		public void SetSize(int nLeft, int nTop, int nRight, int nBottom)
		{
			m_left = nLeft; m_top = nTop; m_right = nRight; m_bottom = nBottom;
		}

		public int GetSizeLeft() { return m_left; }
		public int GetSizeTop() { return m_top; }
		public int GetSizeRight() { return m_right; }
		public int GetSizeBottom() { return m_bottom; }

		public void SetZoom(double fZoom)
		{
			if (fZoom > 0)
				m_zoom = fZoom;
			OnChanged();
		}

		public void SetYAxisOrientation(short bUp) { }
		public void SetReferencePoint(int x, int y) { }
		public void SetGridGranularity(int cx, int cy) { }
		public void ShowGrid(int bShow) { }
		public void SetToolBoxPosition(int x, int y) { }
		public void ShowToolBox(int bShow) { }
		public void SetDesignMode(int bDesign) { }
		public void SetDefaultAlignment(short hAlign, short vAlign) { }
		public void SetDefaultFont(short nHeight, short nWidth, double fOrientation, short nWeight, short bItalic, short bUnderline, short nCharSet, short nPitchAndFamily, string strName) { }

		public short PassIDs(short bIDs)
		{
			short old = m_passIds;
			m_passIds = bIDs;
			return old;
		}

		public string EncodeInternalName(string strSource) { return strSource; }
		public string DecodeInternalName(string strSource) { return strSource; }
		public void ZoomRemoveAllValues() { m_zoomValues.Clear(); }

		/// <summary>
		/// A value starting with "CMD:" is a command for the viewer (&lt;data cmd="..."/&gt;): the
		/// stand-in acts on ZoomIn, ZoomOut, Print (with itemcount: the records of the form view) and
		/// the form view's commands (Formular.cs); other text is a zoom value of the list.
		/// </summary>
		public void ZoomAddValue(string strZoom)
		{
			if (strZoom == null)
				return;
			if (!strZoom.StartsWith("CMD:"))
			{
				m_zoomValues.Add(strZoom);
				return;
			}
			Match m = Regex.Match(strZoom, "cmd=\"([^\"]*)\"");
			string cmd = m.Success ? m.Groups[1].Value : "";
			if (PrikazFormulara(cmd, strZoom))
				return;
			switch (cmd)
			{
				case "ZoomIn":
					Zoomuj(1.25);
					break;
				case "ZoomOut":
					Zoomuj(1 / 1.25);
					break;
				case "Print":
					if (Atribut(strZoom, "itemcount") != null && m_strany.Count > 0)
						TlacFormular(AtributCislo(strZoom, "itemcount", 1));
					else
						Print();
					break;
			}
		}

		public short ShowDataButton(short bShow) { return 0; }
		public void SetParentChildDelimiter(string strDelimiter) { m_delimiter = strDelimiter; }
		public void SetZoomToFitPage() { SetZoom(1.0); }
		public void SetAppDir(string strDir) { m_appDir = strDir ?? ""; }

		public void AboutBox()
		{
			MessageBox.Show(Owner, "DBReports " + GetVersion(), "DBReports");
		}

		public string GetVersion() { return "2.1.0 stand-in"; }

		/// <summary>
		/// 1 when a shown value contains the text, else 0.
		/// </summary>
		public short FindString(string strText)
		{
			if (string.IsNullOrEmpty(strText))
				return 0;
			foreach (string[] row in m_rows)
				foreach (string value in row)
					if (value.IndexOf(strText, StringComparison.CurrentCultureIgnoreCase) >= 0)
						return 1;
			return 0;
		}

		#endregion

		#region kreslenie a tlac

		/// <summary>
		/// The viewer's own commands (the original had them on its toolbar): print, zoom, save the
		/// report when editing is allowed (DBRSave) and close it (DBRQuit).
		/// </summary>
		public ContextMenuStrip CreateMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolStripItem tlac = menu.Items.Add("Tlačiť");
			tlac.Click += (sender, e) => Print();
			menu.Items.Add("Zväčšiť").Click += (sender, e) => SetZoom(m_zoom * 1.25);
			menu.Items.Add("Zmenšiť").Click += (sender, e) => SetZoom(m_zoom / 1.25);
			ToolStripItem uloz = menu.Items.Add("Uložiť");
			uloz.Click += (sender, e) =>
			{
				string archive = m_archive;
				Fire(s => s.DBRSave(archive));
			};
			menu.Items.Add("Zavrieť").Click += (sender, e) => Fire(s => s.DBRQuit());
			menu.Opening += (sender, e) =>
			{
				uloz.Visible = AllowEdit;
				tlac.Enabled = m_rows.Count > 0;
			};
			return menu;
		}

		/// <summary>
		/// Draws the rows as plain text: a header with the item names, then one line per row; in the
		/// form view the current page of the current record.
		/// </summary>
		public void Draw(Graphics g, Rectangle bounds, int firstRow)
		{
			if (m_polozka >= 0 && m_strany.Count > 0)
			{
				KresliFormular(g, bounds);
				return;
			}
			float size = (float)Math.Max(4.0, 9.0 * m_zoom);
			using (Font font = new Font(FontFamily.GenericSansSerif, size))
			using (Font bold = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold))
			{
				float y = bounds.Top + 4;
				float lh = font.GetHeight(g) + 2;
				g.DrawString(m_baseTable, bold, Brushes.Black, bounds.Left + 4, y);
				y += lh;
				g.DrawString(Riadok(null), bold, Brushes.Black, bounds.Left + 4, y);
				y += lh;
				for (int i = Math.Max(0, firstRow); i < m_rows.Count && y < bounds.Bottom; i++)
				{
					g.DrawString(Riadok(m_rows[i]), font, Brushes.Black, bounds.Left + 4, y);
					y += lh;
				}
			}
		}

		private string Riadok(string[] row)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < m_items.Count; i++)
			{
				if (i > 0) sb.Append(" | ");
				sb.Append(row == null ? m_items[i].Name : row[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Prints all rows on the default printer and reports the printed row numbers to the host
		/// through DBRPrint.
		/// </summary>
		public void Print()
		{
			int next = 0;
			List<string> printed = new List<string>();
			using (PrintDocument doc = new PrintDocument())
			{
				doc.DocumentName = m_baseTable;
				doc.PrintPage += (sender, e) =>
				{
					using (Font font = new Font(FontFamily.GenericSansSerif, 9))
					{
						float lh = font.GetHeight(e.Graphics) + 2;
						float y = e.MarginBounds.Top;
						if (next == 0)
						{
							e.Graphics.DrawString(Riadok(null), font, Brushes.Black, e.MarginBounds.Left, y);
							y += lh;
						}
						while (next < m_rows.Count && y + lh <= e.MarginBounds.Bottom)
						{
							e.Graphics.DrawString(Riadok(m_rows[next]), font, Brushes.Black, e.MarginBounds.Left, y);
							printed.Add(next.ToString());
							next++;
							y += lh;
						}
						e.HasMorePages = next < m_rows.Count;
					}
				};
				try
				{
					doc.Print();
				}
				catch (Exception ex)
				{
					MessageBox.Show(Owner, ex.Message, "DBReports");
					return;
				}
			}
			string rowIds = string.Join(",", printed.ToArray());
			Fire(s => s.DBRPrint(rowIds));
		}

		#endregion
	}
}

// Stand-in for the Janus GridEX grid control: drop-down lists, layouts and the field chooser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
	// zoznam s viac stlpcami: mriezka, ktora sa ukazuje v rozbalenom zozname
	public class GridEXDropDown : GridEX
	{
		public GridEXDropDown()
		{
			SelectionMode = SelectionMode.SingleSelection;
			AllowEdit = InheritableBoolean.False;
		}

		public string Key { get; set; } = "";
		public string CalendarTodayText { get; set; } = "";
		public string CalendarNoneText { get; set; } = "";
		public string DisplayMember { get; set; } = "";
		public string ValueMember { get; set; } = "";
		public int VisibleRows { get; set; } = 8;
		public GridEXColumnCollection Columns
		{
			get { return RootTable.Columns; }
		}
		public GridEXSortKeyCollection SortKeys
		{
			get { return RootTable.SortKeys; }
		}

		// riadok s danou hodnotou
		internal GridEXRow NajdiHodnotu(object value)
		{
			if (value == null || value is DBNull)
				return null;
			foreach (GridEXRow r in GetRows())
				if (Porovnanie.Compare(Hodnoty.Citaj(r.DataRow, ValueMember), value) == 0)
					return r;
			return null;
		}

		internal object HodnotaRiadku(GridEXRow r)
		{
			if (r == null)
				return null;
			if (string.IsNullOrEmpty(ValueMember))
				return r.DataRow;
			return Hodnoty.Citaj(r.DataRow, ValueMember);
		}

		internal string TextRiadku(GridEXRow r)
		{
			if (r == null)
				return "";
			if (string.IsNullOrEmpty(DisplayMember))
				return Convert.ToString(r.DataRow);
			GridEXColumn c = Columns[DisplayMember];
			if (c != null)
				return r.Cells[c].Text;
			return Convert.ToString(Hodnoty.Citaj(r.DataRow, DisplayMember));
		}

		// text pre hodnotu (zobrazenie v mriezke)
		internal string TextHodnoty(object value)
		{
			if (Zoznam == null)
				return null;
			foreach (object o in Zoznam)
				if (Porovnanie.Compare(Hodnoty.Citaj(o, ValueMember), value) == 0)
					return Convert.ToString(Hodnoty.Citaj(o, DisplayMember));
			return null;
		}

		internal List<GridEXValueListItem> Polozky()
		{
			List<GridEXValueListItem> l = new List<GridEXValueListItem>();
			if (Zoznam != null)
				foreach (object o in Zoznam)
					l.Add(new GridEXValueListItem(Hodnoty.Citaj(o, ValueMember), Convert.ToString(Hodnoty.Citaj(o, DisplayMember))));
			return l;
		}
	}

	public class GridEXDropDownCollection : IEnumerable
	{
		private readonly List<GridEXDropDown> list = new List<GridEXDropDown>();

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXDropDown this[int index]
		{
			get { return list[index]; }
		}

		public GridEXDropDown this[string key]
		{
			get { return list.Find(d => d.Key == key); }
		}

		public GridEXDropDown Add(string key)
		{
			GridEXDropDown d = new GridEXDropDown();
			d.Key = key;
			list.Add(d);
			return d;
		}

		public GridEXDropDown Add(GridEXDropDown dropDown)
		{
			list.Add(dropDown);
			return dropDown;
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		public void Remove(GridEXDropDown dropDown)
		{
			list.Remove(dropDown);
		}

		public void Clear()
		{
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	// rozlozenie mriezky: stlpce, ich poradie, sirky a triedenie ako XML
	public class GridEXLayout : ICloneable
	{
		public string Key { get; set; } = "";
		public string Description { get; set; } = "";
		public string LayoutString { get; set; } = "";
		public object Tag { get; set; }
		public bool IsCurrentLayout
		{
			get { return Grid != null && Grid.CurrentLayout == this; }
			set
			{
				if (value && Grid != null)
					Grid.CurrentLayout = this;
			}
		}
		internal GridEX Grid { get; set; }

		public object Clone()
		{
			GridEXLayout l = (GridEXLayout)MemberwiseClone();
			return l;
		}

		public GridEXLayout Clone(bool deep)
		{
			return (GridEXLayout)Clone();
		}

		public GridEXLayout CloneLayout(bool deep)
		{
			return (GridEXLayout)Clone();
		}

		// ulozi aktualne rozlozenie mriezky
		public void Update()
		{
			if (Grid != null)
				LayoutString = Zapis(Grid);
		}

		public void Apply()
		{
			if (Grid != null)
				Nacitaj(Grid, LayoutString);
		}

		/// <summary>
		/// Only the caption, the columns (key, data member, caption, visibility, width, position)
		/// and the sort keys are written in this stub, while a Janus GridEX layout also keeps the
		/// grid's other settings, such as its groups and format styles.
		/// </summary>
		internal static string Zapis(GridEX grid)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("GridEXLayoutData");
			doc.AppendChild(root);
			XmlElement tab = doc.CreateElement("RootTable");
			root.AppendChild(tab);
			XmlElement cap = doc.CreateElement("Caption");
			cap.InnerText = grid.RootTable.Caption ?? "";
			tab.AppendChild(cap);
			XmlElement cols = doc.CreateElement("Columns");
			tab.AppendChild(cols);
			foreach (GridEXColumn c in grid.RootTable.Columns)
			{
				XmlElement e = doc.CreateElement("Column");
				e.SetAttribute("Key", c.Key);
				e.SetAttribute("DataMember", c.DataMember ?? "");
				e.SetAttribute("Caption", c.Caption ?? "");
				e.SetAttribute("Visible", c.Visible ? "True" : "False");
				e.SetAttribute("Width", c.Width.ToString());
				e.SetAttribute("Position", c.Position.ToString());
				cols.AppendChild(e);
			}
			XmlElement keys = doc.CreateElement("SortKeys");
			tab.AppendChild(keys);
			foreach (GridEXSortKey k in grid.RootTable.SortKeys)
			{
				if (k.Column == null)
					continue;
				XmlElement e = doc.CreateElement("SortKey");
				e.SetAttribute("ColumnKey", k.Column.Key);
				e.SetAttribute("SortOrder", k.SortOrder.ToString());
				keys.AppendChild(e);
			}
			return doc.OuterXml;
		}

		internal static void Nacitaj(GridEX grid, string xml)
		{
			if (string.IsNullOrEmpty(xml))
				return;
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(xml);
			}
			catch (XmlException)
			{
				return;
			}
			// rozlozenie urcuje aj zoskupenie, suctovy riadok a upravy tabulky; zapisane rozlozenie ich neuvadza, teda nie su
			grid.RootTable.Groups.VycistiTicho();
			grid.TotalRow = InheritableBoolean.False;
			grid.RootTable.AllowEdit = InheritableBoolean.Default;
			XmlNode cap = doc.SelectSingleNode("/GridEXLayoutData/RootTable/Caption");
			if (cap != null)
				grid.RootTable.Caption = cap.InnerText;
			XmlNodeList cols = doc.SelectNodes("/GridEXLayoutData/RootTable/Columns/Column");
			if (cols != null && cols.Count > 0)
			{
				// rozlozenie urcuje cely zoznam stlpcov
				grid.RootTable.Columns.Clear();
				foreach (XmlElement e in cols)
				{
					string key = e.GetAttribute("Key");
					GridEXColumn c = grid.RootTable.Columns[key];
					if (c == null)
					{
						c = grid.RootTable.Columns.Add(key);
						c.DataMember = e.GetAttribute("DataMember");
					}
					c.Caption = e.GetAttribute("Caption");
					c.Visible = e.GetAttribute("Visible") != "False";
					int w;
					if (int.TryParse(e.GetAttribute("Width"), out w))
						c.Width = w;
				}
				foreach (XmlElement e in cols)
				{
					int p;
					GridEXColumn c = grid.RootTable.Columns[e.GetAttribute("Key")];
					if (c != null && int.TryParse(e.GetAttribute("Position"), out p))
						c.Position = p;
				}
				// filter sa odvolaval na stare stlpce: plati pre nove stlpce s tymi istymi klucmi, bez nich sa zrusi
				GridEXFilterCondition f = grid.RootTable.FilterCondition;
				if (f != null && !f.PrevezmiStlpce(grid.RootTable))
					grid.RootTable.FilterCondition = null;
			}
			XmlNodeList keys = doc.SelectNodes("/GridEXLayoutData/RootTable/SortKeys/SortKey");
			if (keys != null && keys.Count > 0)
			{
				grid.RootTable.SortKeys.Clear();
				foreach (XmlElement e in keys)
				{
					GridEXColumn c = grid.RootTable.Columns[e.GetAttribute("ColumnKey")];
					if (c != null)
						grid.RootTable.SortKeys.Add(new GridEXSortKey(c, e.GetAttribute("SortOrder") == "Descending" ? SortOrder.Descending : SortOrder.Ascending));
				}
			}
			XmlNode allowEdit = doc.SelectSingleNode("/GridEXLayoutData/AllowEdit");
			if (allowEdit != null)
				grid.AllowEdit = allowEdit.InnerText == "True" ? InheritableBoolean.True : InheritableBoolean.False;
		}
	}

	public class GridEXLayoutCollection : IEnumerable
	{
		private readonly List<GridEXLayout> list = new List<GridEXLayout>();
		internal GridEX grid;

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXLayout this[int index]
		{
			get { return list[index]; }
		}

		public GridEXLayout this[string key]
		{
			get { return list.Find(l => l.Key == key); }
		}

		public GridEXLayout Add(GridEXLayout layout)
		{
			layout.Grid = grid;
			list.Add(layout);
			return layout;
		}

		public void AddRange(GridEXLayout[] layouts)
		{
			foreach (GridEXLayout l in layouts)
				l.Grid = grid;
			list.AddRange(layouts);
		}

		public void Remove(GridEXLayout layout)
		{
			list.Remove(layout);
		}

		public bool Contains(GridEXLayout layout)
		{
			return list.Contains(layout);
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		public void Clear()
		{
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	// okno s vyberom zobrazenych stlpcov
	public class GridEXFieldChooser : Form
	{
		private readonly CheckedListBox zoznam = new CheckedListBox();
		private readonly GridEX grid;
		private readonly List<GridEXColumn> stlpce = new List<GridEXColumn>();

		internal GridEXFieldChooser(GridEX grid)
		{
			this.grid = grid;
			Text = "Stĺpce";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Size = new Size(250, 400);
			Point p = grid.PointToScreen(new Point(grid.Width, 0));
			Location = new Point(Math.Max(0, p.X - Width), Math.Max(0, p.Y));
			zoznam.Dock = DockStyle.Fill;
			zoznam.CheckOnClick = true;
			zoznam.IntegralHeight = false;
			foreach (GridEXColumn c in grid.RootTable.Columns)
			{
				if (!c.ShowInFieldChooser)
					continue;
				stlpce.Add(c);
				zoznam.Items.Add(c.Caption, c.Visible);
			}
			zoznam.ItemCheck += (s, e) => stlpce[e.Index].Visible = e.NewValue == CheckState.Checked;
			Controls.Add(zoznam);
		}

		public GridEX GridEX
		{
			get { return grid; }
		}
	}
}

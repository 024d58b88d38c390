// Stand-in for the Janus GridEX grid control: rows, cells, selected items and event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	// citanie a zapis hodnoty polozky zdroja dat
	internal static class Hodnoty
	{
		// zoznam riadkov zdroja dat (DataSet a meno tabulky, DataTable, DataView, pole, zoznam)
		public static IList ZoznamZdroja(object src, string member)
		{
			if (src == null)
				return null;
			if (!string.IsNullOrEmpty(member))
			{
				DataSet ds = src as DataSet;
				if (ds != null)
				{
					string[] casti = member.Split('.');
					if (casti.Length > 1 && ds.Relations.Contains(casti[casti.Length - 1]))
						return ds.Relations[casti[casti.Length - 1]].ChildTable.DefaultView;
					DataTable t = ds.Tables[casti[0]];
					return t != null ? t.DefaultView : null;
				}
				PropertyDescriptor pd = TypeDescriptor.GetProperties(src).Find(member, true);
				if (pd != null)
					return ZoznamZdroja(pd.GetValue(src), "");
				try
				{
					return ListBindingHelper.GetList(src, member) as IList;
				}
				catch (Exception ex) when (ex is ArgumentException || ex is NotImplementedException)
				{
					return null;
				}
			}
			IListSource ls = src as IListSource;
			if (ls != null)
				return ls.GetList();
			IList l = src as IList;
			if (l != null)
				return l;
			if (src is IEnumerable && !(src is string))
			{
				ArrayList al = new ArrayList();
				foreach (object o in (IEnumerable)src)
					al.Add(o);
				return al;
			}
			return null;
		}

		public static object Citaj(object item, string member)
		{
			if (item == null || string.IsNullOrEmpty(member))
				return null;
			DataRowView drv = item as DataRowView;
			if (drv != null)
			{
				if (drv.Row.Table.Columns.Contains(member))
				{
					if (drv.Row.RowState == DataRowState.Detached && drv.IsNew == false)
						return null;
					if (drv.Row.RowState == DataRowState.Deleted)
						return drv.Row.HasVersion(DataRowVersion.Original) ? drv.Row[member, DataRowVersion.Original] : null;
					return drv[member];
				}
				return null;
			}
			DataRow dr = item as DataRow;
			if (dr != null)
				return dr.Table.Columns.Contains(member) && dr.RowState != DataRowState.Deleted ? dr[member] : null;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
			return pd != null ? pd.GetValue(item) : null;
		}

		public static bool Obsahuje(object item, string member)
		{
			if (item == null || string.IsNullOrEmpty(member))
				return false;
			DataRowView drv = item as DataRowView;
			if (drv != null)
				return drv.Row.Table.Columns.Contains(member);
			DataRow dr = item as DataRow;
			if (dr != null)
				return dr.Table.Columns.Contains(member);
			return TypeDescriptor.GetProperties(item).Find(member, true) != null;
		}

		public static void Zapis(object item, string member, object value)
		{
			DataRowView drv = item as DataRowView;
			DataRow dr = drv != null ? drv.Row : item as DataRow;
			if (dr != null)
			{
				DataColumn col = dr.Table.Columns[member];
				if (col == null)
					return;
				object v = value;
				if (v == null || (v is string && (string)v == "" && col.DataType != typeof(string)))
					v = DBNull.Value;
				else if (!(v is DBNull) && !col.DataType.IsInstanceOfType(v))
					v = Convert.ChangeType(v, col.DataType);
				dr[col] = v;
				return;
			}
			PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
			if (pd != null && !pd.IsReadOnly)
			{
				object v = value;
				Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
				if (v is DBNull)
					v = null;
				if (v != null && !t.IsInstanceOfType(v))
					v = Convert.ChangeType(v, t);
				pd.SetValue(item, v);
			}
		}
	}

	public class GridEXRow
	{
		private readonly Dictionary<GridEXColumn, object> unbound = new Dictionary<GridEXColumn, object>();
		private GridEXCellCollection cells;
		internal Dictionary<GridEXColumn, GridEXCell> bunky = new Dictionary<GridEXColumn, GridEXCell>();

		internal GridEXRow(GridEX grid, object dataRow, int dataIndex, RowType rowType)
		{
			GridEX = grid;
			DataRow = dataRow;
			DataIndex = dataIndex;
			RowType = rowType;
		}

		public GridEX GridEX { get; private set; }
		public GridEXTable Table
		{
			get { return GridEX != null ? GridEX.RootTable : null; }
		}
		public object DataRow { get; internal set; }
		internal int DataIndex { get; set; }
		public RowType RowType { get; internal set; }
		// poradie riadku v mriezke
		public int Position { get; internal set; } = -1;
		public int RowIndex
		{
			get { return Position; }
		}
		public int Index
		{
			get { return Position; }
		}
		public GridEXFormatStyle RowStyle { get; set; }
		public GridEXFormatStyle RowHeaderStyle { get; set; }
		public object Tag { get; set; }
		internal bool expanded = true;
		internal List<GridEXRow> deti = new List<GridEXRow>();
		internal List<GridEXRow> zaznamy = new List<GridEXRow>();
		internal string KlucSkupiny = "";

		// rozbalenie hlavicky skupiny
		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (expanded == value)
					return;
				expanded = value;
				if (GridEX != null && RowType == RowType.GroupHeader)
					GridEX.RozbalSkupinu(this, value);
			}
		}
		public bool IsVisible
		{
			get { return Position >= 0; }
		}
		public int Level { get; internal set; }
		public GridEXRow Parent { get; internal set; }
		public string GroupCaption { get; set; } = "";
		public string CardCaptionText { get; set; } = "";
		// skupina riadku hlavicky skupiny
		public GridEXGroup Group { get; internal set; }
		// pocet priamych podriadkov hlavicky skupiny
		public int Children
		{
			get { return deti.Count; }
		}
		public object GroupValue { get; internal set; }

		// vsetky zaznamy pod hlavickou skupiny
		public GridEXRow[] GetChildRecords()
		{
			return zaznamy.ToArray();
		}

		public GridEXRow[] GetChildRows()
		{
			return deti.ToArray();
		}

		public int RecordCount
		{
			get { return RowType == RowType.GroupHeader ? zaznamy.Count : 1; }
		}

		public bool Selected
		{
			get { return GridEX != null && GridEX.JeVybrany(this); }
			set
			{
				if (GridEX != null)
					GridEX.Vyber(this, value);
			}
		}

		public bool IsChecked
		{
			get { return GridEX != null && GridEX.JeOznaceny(this); }
			set
			{
				if (GridEX != null)
					GridEX.Oznac(this, value);
			}
		}

		public CheckState CheckState
		{
			get { return IsChecked ? CheckState.Checked : CheckState.Unchecked; }
			set { IsChecked = value == CheckState.Checked; }
		}

		public GridEXCellCollection Cells
		{
			get
			{
				if (cells == null)
					cells = new GridEXCellCollection(this);
				return cells;
			}
		}

		internal object GetUnbound(GridEXColumn column)
		{
			object v;
			if (unbound.TryGetValue(column, out v))
				return v;
			return column.DefaultValue;
		}

		internal void SetUnbound(GridEXColumn column, object value)
		{
			unbound[column] = value;
		}

		// riadok sa nacitava znova: texty z predosleho LoadingRow neplatia
		internal void ZrusTexty()
		{
			foreach (GridEXCell c in bunky.Values)
				c.zobrazenyText = null;
		}

		public bool BeginEdit()
		{
			DataRowView drv = DataRow as DataRowView;
			if (drv != null)
				drv.BeginEdit();
			return true;
		}

		public bool EndEdit()
		{
			DataRowView drv = DataRow as DataRowView;
			if (drv != null)
				drv.EndEdit();
			if (GridEX != null)
				GridEX.Prekresli();
			return true;
		}

		public void CancelEdit()
		{
			DataRowView drv = DataRow as DataRowView;
			if (drv != null)
				drv.CancelEdit();
		}

		public void Delete()
		{
			DataRowView drv = DataRow as DataRowView;
			if (drv != null)
			{
				drv.Delete();
				return;
			}
			DataRow dr = DataRow as DataRow;
			if (dr != null)
			{
				dr.Delete();
				return;
			}
			if (GridEX != null)
			{
				IList list = GridEX.Zoznam;
				if (list != null && !list.IsReadOnly && !list.IsFixedSize)
					list.Remove(DataRow);
			}
		}

		public void RefreshFormatting()
		{
			if (GridEX != null)
				GridEX.Prekresli();
		}
	}

	public class GridEXCell
	{
		internal GridEXCell(GridEXRow row, GridEXColumn column)
		{
			Row = row;
			Column = column;
		}

		public GridEXRow Row { get; private set; }
		public GridEXColumn Column { get; private set; }
		public GridEXFormatStyle FormatStyle { get; set; }
		public string ToolTipText { get; set; }
		public Image Image { get; set; }
		public int ImageIndex { get; set; } = -1;
		public string ImageKey { get; set; }
		public bool DataChanged { get; internal set; }
		// text, ktory bunka viazaneho stlpca ukazuje namiesto svojej hodnoty (LoadingRow, FormattingRow)
		internal string zobrazenyText;

		public object Value
		{
			get
			{
				if (Column.BoundMode != ColumnBoundMode.Bound || !Hodnoty.Obsahuje(Row.DataRow, Column.DataMember))
					return Row.GetUnbound(Column);
				return Hodnoty.Citaj(Row.DataRow, Column.DataMember);
			}
			set
			{
				if (Column.BoundMode != ColumnBoundMode.Bound || !Hodnoty.Obsahuje(Row.DataRow, Column.DataMember))
					Row.SetUnbound(Column, value);
				else
					Hodnoty.Zapis(Row.DataRow, Column.DataMember, value);
				zobrazenyText = null;
				DataChanged = true;
				if (Row.GridEX != null)
					Row.GridEX.Prekresli();
			}
		}

		public string Text
		{
			get
			{
				if (zobrazenyText != null)
					return zobrazenyText;
				object v = Value;
				if (v == null || v is DBNull)
					return "";
				string t = Column.ValueList.Text(v);
				// ako bunka na obrazovke: stĺpec s rozbaľovacím zoznamom ukáže text jeho riadku
				if (t == null && Column.DropDown != null)
					t = Column.DropDown.TextHodnoty(v);
				if (t != null)
					return t;
				if (!string.IsNullOrEmpty(Column.FormatString) && v is IFormattable)
					return ((IFormattable)v).ToString(Column.FormatString, null);
				return v.ToString();
			}
			set
			{
				// viazana bunka text iba ukaze, hodnota v riadku zdroja dat ostava
				if (Column.BoundMode != ColumnBoundMode.Bound || !Hodnoty.Obsahuje(Row.DataRow, Column.DataMember))
				{
					Value = value;
					return;
				}
				zobrazenyText = value;
				if (Row.GridEX != null)
					Row.GridEX.Prekresli();
			}
		}

		public override string ToString()
		{
			return Text;
		}
	}

	public class GridEXCellCollection : IEnumerable
	{
		private readonly GridEXRow row;

		internal GridEXCellCollection(GridEXRow row)
		{
			this.row = row;
		}

		public int Count
		{
			get { return row.Table != null ? row.Table.Columns.Count : 0; }
		}

		public GridEXCell this[GridEXColumn column]
		{
			get
			{
				if (column == null)
					throw new ArgumentNullException("column");
				GridEXCell c;
				if (!row.bunky.TryGetValue(column, out c))
				{
					c = new GridEXCell(row, column);
					row.bunky[column] = c;
				}
				return c;
			}
		}

		public GridEXCell this[string key]
		{
			get
			{
				GridEXColumn col = row.Table != null ? row.Table.Columns[key] : null;
				if (col == null)
				{
					// stlpec nie je v mriezke: hodnota priamo zo zdroja dat
					col = new GridEXColumn(key);
					if (!Hodnoty.Obsahuje(row.DataRow, key))
						throw new ArgumentException("Column '" + key + "' does not exist.");
				}
				return this[col];
			}
		}

		public GridEXCell this[int index]
		{
			get { return this[row.Table.Columns[index]]; }
		}

		public IEnumerator GetEnumerator()
		{
			List<GridEXCell> l = new List<GridEXCell>();
			if (row.Table != null)
				foreach (GridEXColumn c in row.Table.Columns)
					l.Add(this[c]);
			return l.GetEnumerator();
		}
	}

	public class GridEXSelectedItem
	{
		private readonly GridEXRow row;

		internal GridEXSelectedItem(GridEXRow row)
		{
			this.row = row;
		}

		public int Position
		{
			get { return row.Position; }
		}
		public RowType RowType
		{
			get { return row.RowType; }
		}
		public GridEXTable Table
		{
			get { return row.Table; }
		}

		public GridEXRow GetRow()
		{
			return row;
		}
	}

	public class GridEXSelectedItemCollection : IEnumerable
	{
		private readonly GridEX grid;

		internal GridEXSelectedItemCollection(GridEX grid)
		{
			this.grid = grid;
		}

		private List<GridEXRow> Riadky
		{
			get { return grid.VybraneRiadky(); }
		}

		public int Count
		{
			get { return Riadky.Count; }
		}

		public GridEXSelectedItem this[int index]
		{
			get { return new GridEXSelectedItem(Riadky[index]); }
		}

		public void Clear()
		{
			grid.ZrusVyber();
		}

		public void Add(int position)
		{
			GridEXRow r = grid.GetRow(position);
			if (r != null)
				grid.Vyber(r, true);
		}

		public void Add(GridEXRow row)
		{
			grid.Vyber(row, true);
		}

		public void SelectAll()
		{
			grid.SelectAll();
		}

		public IEnumerator GetEnumerator()
		{
			List<GridEXSelectedItem> l = new List<GridEXSelectedItem>();
			foreach (GridEXRow r in Riadky)
				l.Add(new GridEXSelectedItem(r));
			return l.GetEnumerator();
		}
	}

	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
	public class RowLoadEventArgs : EventArgs
	{
		public RowLoadEventArgs(GridEXRow row)
		{
			Row = row;
		}
		public GridEXRow Row { get; private set; }
	}

	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
	public class RowActionEventArgs : EventArgs
	{
		public RowActionEventArgs(GridEXRow row)
		{
			Row = row;
		}
		public GridEXRow Row { get; private set; }
	}

	public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
	public class ColumnActionEventArgs : EventArgs
	{
		public ColumnActionEventArgs(GridEXColumn column)
		{
			Column = column;
		}
		public GridEXColumn Column { get; private set; }
	}

	public delegate void ColumnActionCancelEventHandler(object sender, ColumnActionCancelEventArgs e);
	public class ColumnActionCancelEventArgs : CancelEventArgs
	{
		public ColumnActionCancelEventArgs(GridEXColumn column)
		{
			Column = column;
		}
		public GridEXColumn Column { get; private set; }
	}

	public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);
	public class EditingCellEventArgs : CancelEventArgs
	{
		public EditingCellEventArgs(GridEXColumn column, object value)
		{
			Column = column;
			Value = value;
		}
		public GridEXColumn Column { get; private set; }
		public object Value { get; set; }
	}

	public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);
	public class UpdatingCellEventArgs : CancelEventArgs
	{
		public UpdatingCellEventArgs(GridEXColumn column, object initialValue, object value)
		{
			Column = column;
			InitialValue = initialValue;
			Value = value;
		}
		public GridEXColumn Column { get; private set; }
		public object InitialValue { get; private set; }
		public object Value { get; set; }
	}

	public delegate void FetchCellToolTipTextEventHandler(object sender, FetchCellToolTipTextEventArgs e);
	public class FetchCellToolTipTextEventArgs : EventArgs
	{
		public FetchCellToolTipTextEventArgs(GridEXCell cell, string toolTipText)
		{
			Cell = cell;
			ToolTipText = toolTipText;
		}
		public GridEXCell Cell { get; private set; }
		public GridEXRow Row
		{
			get { return Cell.Row; }
		}
		public GridEXColumn Column
		{
			get { return Cell.Column; }
		}
		public string ToolTipText { get; set; }
	}

	public delegate void SizingColumnEventHandler(object sender, SizingColumnEventArgs e);
	public class SizingColumnEventArgs : CancelEventArgs
	{
		public SizingColumnEventArgs(GridEXColumn column, int newWidth)
		{
			Column = column;
			NewWidth = newWidth;
		}
		public GridEXColumn Column { get; private set; }
		public int NewWidth { get; set; }
		public int ProposedWidth
		{
			get { return NewWidth; }
			set { NewWidth = value; }
		}
	}

	public delegate void GroupsChangedEventHandler(object sender, GroupsChangedEventArgs e);
	public class GroupsChangedEventArgs : EventArgs
	{
		public GridEXGroup Group { get; set; }
	}

	public delegate void DrawGridAreaEventHandler(object sender, DrawGridAreaEventArgs e);
	public class DrawGridAreaEventArgs : EventArgs
	{
		public DrawGridAreaEventArgs(Graphics graphics, Rectangle bounds, GridEXRow row, GridEXColumn column)
		{
			Graphics = graphics;
			Bounds = bounds;
			Row = row;
			Column = column;
		}
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public GridEXRow Row { get; private set; }
		public GridEXColumn Column { get; private set; }
		public GridEXTable Table
		{
			get { return Row != null ? Row.Table : null; }
		}
		public bool Handled { get; set; }
		public GridEXFormatStyle FormatStyle { get; set; }
		public string Text { get; set; }
		public void PaintBackground()
		{
		}
		public void DrawDefault()
		{
		}
	}

	public delegate void SizingCardsEventHandler(object sender, SizingCardsEventArgs e);
	public class SizingCardsEventArgs : CancelEventArgs
	{
		public SizingCardsEventArgs(int newWidth)
		{
			NewWidth = newWidth;
		}
		public int NewWidth { get; set; }
	}
}

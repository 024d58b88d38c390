// Stand-in for the Janus GridEX grid control: tables, columns, sort keys, groups and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class GridEXColumn
	{
		private string caption;
		private bool visible = true;
		private int width = 100;
		private int position = -1;

		public GridEXColumn() : this("") { }
		public GridEXColumn(string key)
		{
			Key = key;
			DataMember = key;
		}
		public GridEXColumn(string key, ColumnType columnType) : this(key)
		{
			ColumnType = columnType;
		}
		public GridEXColumn(string key, ColumnType columnType, EditType editType) : this(key, columnType)
		{
			EditType = editType;
		}
		public GridEXColumn(string key, ColumnType columnType, EditType editType, string caption) : this(key, columnType, editType)
		{
			Caption = caption;
		}

		internal void Zmena()
		{
			if (Table != null)
				Table.Zmena();
		}

		public GridEXTable Table { get; internal set; }
		public GridEX GridEX
		{
			get { return Table != null ? Table.GridEX : null; }
		}
		public string Key { get; set; }
		public string DataMember { get; set; }
		public string Caption
		{
			get { return caption ?? Key; }
			set { caption = value; Zmena(); }
		}
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value)
					return;
				visible = value;
				Zmena();
				if (GridEX != null)
					GridEX.OnColumnVisibleChanged(this);
			}
		}
		public int Width
		{
			get { return width; }
			set { width = value; Zmena(); }
		}
		public int Position
		{
			get
			{
				if (position < 0 && Table != null)
					return Table.Columns.IndexOf(this);
				return position;
			}
			set
			{
				if (Table != null)
					Table.Columns.Presun(this, value);
				else
					position = value;
			}
		}
		internal int PositionRaw
		{
			get { return position; }
			set { position = value; }
		}
		public int Index
		{
			get { return Table != null ? Table.Columns.IndexOf(this) : -1; }
		}
		private ColumnType columnTypeHodnota = ColumnType.Text;
		public ColumnType ColumnType
		{
			get { return columnTypeHodnota; }
			set { columnTypeHodnota = value; Zmena(); }
		}
		private EditType editTypeHodnota = EditType.Default;
		public EditType EditType
		{
			get { return editTypeHodnota; }
			set { editTypeHodnota = value; Zmena(); }
		}
		public ColumnBoundMode BoundMode { get; set; } = ColumnBoundMode.Bound;
		public string FormatString { get; set; } = "";
		public string InputMask { get; set; } = "";
		public string DefaultGroupPrefix { get; set; } = "";
		public string GroupPrefix { get; set; } = "";
		public object DefaultValue { get; set; }
		public object Tag { get; set; }
		public bool AllowDrag { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		private bool allowSizeHodnota = true;
		public bool AllowSize
		{
			get { return allowSizeHodnota; }
			set { allowSizeHodnota = value; Zmena(); }
		}
		public bool AllowSort { get; set; } = true;
		private bool selectableHodnota = true;
		public bool Selectable
		{
			get { return selectableHodnota; }
			set { selectableHodnota = value; Zmena(); }
		}
		public bool ShowInFieldChooser { get; set; } = true;
		public bool Bound
		{
			get { return BoundMode == ColumnBoundMode.Bound; }
		}
		public bool ActAsSelector { get; set; }
		private bool wordWrapHodnota = false;
		public bool WordWrap
		{
			get { return wordWrapHodnota; }
			set { wordWrapHodnota = value; Zmena(); }
		}
		public int MaxLength { get; set; }
		public int MaxLines { get; set; } = 1;
		public int MinWidth { get; set; }
		public int ImageIndex { get; set; } = -1;
		public string ImageKey { get; set; } = "";
		public Image Image { get; set; }
		private string headerToolTipHodnota = "";
		public string HeaderToolTip
		{
			get { return headerToolTipHodnota; }
			set { headerToolTipHodnota = value; Zmena(); }
		}
		public string CellToolTipText { get; set; } = "";
		public CellToolTip CellToolTip { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		private ButtonStyle buttonStyleHodnota = ButtonStyle.NoButton;
		public ButtonStyle ButtonStyle
		{
			get { return buttonStyleHodnota; }
			set { buttonStyleHodnota = value; Zmena(); }
		}
		public ButtonDisplayMode ButtonDisplayMode { get; set; }
		private string buttonTextHodnota = "";
		public string ButtonText
		{
			get { return buttonTextHodnota; }
			set { buttonTextHodnota = value; Zmena(); }
		}
		public Image ButtonImage { get; set; }
		public ColumnCompareTarget CompareTarget { get; set; }
		public GroupInterval GroupInterval { get; set; }
		public GroupInterval DefaultGroupInterval { get; set; }
		public string DefaultGroupFormatString { get; set; } = "";
		public string GroupEmptyString { get; set; } = "";
		public IComparer SortComparer { get; set; }
		public IComparer SortComparerReverse { get; set; }
		public int MinLines { get; set; } = 1;
		public Trimming Trimming { get; set; } = Trimming.EllipsisCharacter;
		public bool CardViewCaptionVisible { get; set; } = true;
		public bool CardIcon { get; set; }
		public ColumnOwnerDrawnMode OwnerDrawnMode { get; set; }
		// skupina, podla ktorej sa zoskupuje tento stlpec
		public GridEXGroup Group
		{
			get
			{
				if (Table == null)
					return null;
				foreach (GridEXGroup g in Table.Groups)
					if (g.Column == this)
						return g;
				return null;
			}
		}
		public AggregateFunction AggregateFunction { get; set; }
		public string TotalFormatString { get; set; } = "";
		public TextAlignment TextAlignment { get; set; } = TextAlignment.Empty;
		public TextAlignment HeaderAlignment { get; set; } = TextAlignment.Empty;
		public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public bool ColumnSetOrphan { get; set; }
		public int ColumnSetIndex { get; set; } = -1;
		public int ColumnSetRow { get; set; }
		public int ColumnSetColumn { get; set; }
		public int ColumnSetRowSpan { get; set; } = 1;
		public int ColumnSetColumnSpan { get; set; } = 1;
		public bool UseHeaderSelector { get; set; }
		public GridEXDropDown DropDown { get; set; }
		public GridEXValueListItemCollection ValueList { get; } = new GridEXValueListItemCollection();
		private bool hasValueList;
		public bool HasValueList
		{
			get { return hasValueList || ValueList.Count > 0; }
			set { hasValueList = value; }
		}
		public ComboStyle ComboStyle { get; set; }
		public InheritableBoolean AllowRemove { get; set; }
		public bool LimitToList { get; set; }
		public SortOrder SortIndicator
		{
			get
			{
				if (Table == null)
					return SortOrder.None;
				foreach (GridEXSortKey k in Table.SortKeys)
					if (k.Column == this)
						return k.SortOrder;
				return SortOrder.None;
			}
		}
		public GridEXFormatStyle CellStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle HeaderStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle EditCellStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle TotalRowStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle CellFormatStyle
		{
			get { return CellStyle; }
			set { CellStyle = value; }
		}

		// sirka podla obsahu
		public void AutoSize()
		{
			if (GridEX != null)
				GridEX.AutoSizeColumn(this);
		}

		public override string ToString()
		{
			return Caption;
		}
	}

	public class GridEXColumnCollection : IEnumerable
	{
		private readonly List<GridEXColumn> list = new List<GridEXColumn>();
		private readonly GridEXTable table;

		internal GridEXColumnCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXColumn this[int index]
		{
			get { return list[index]; }
		}

		public GridEXColumn this[string key]
		{
			get
			{
				foreach (GridEXColumn c in list)
					if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase))
						return c;
				return null;
			}
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		public bool Contains(GridEXColumn column)
		{
			return list.Contains(column);
		}

		public int IndexOf(GridEXColumn column)
		{
			return list.IndexOf(column);
		}

		public int IndexOf(string key)
		{
			return list.IndexOf(this[key]);
		}

		public GridEXColumn Add()
		{
			return Add(new GridEXColumn("Column" + list.Count));
		}

		public GridEXColumn Add(string key)
		{
			return Add(new GridEXColumn(key));
		}

		public GridEXColumn Add(string key, ColumnType columnType)
		{
			return Add(new GridEXColumn(key, columnType));
		}

		public GridEXColumn Add(string key, ColumnType columnType, EditType editType)
		{
			return Add(new GridEXColumn(key, columnType, editType));
		}

		public GridEXColumn Add(string key, ColumnType columnType, EditType editType, string caption)
		{
			return Add(new GridEXColumn(key, columnType, editType, caption));
		}

		public GridEXColumn Add(GridEXColumn column)
		{
			column.Table = table;
			list.Add(column);
			int pos = column.PositionRaw;
			column.PositionRaw = -1;
			if (pos >= 0 && pos < list.Count - 1)
				Presun(column, pos);
			table.Zmena();
			return column;
		}

		public void AddRange(GridEXColumn[] columns)
		{
			foreach (GridEXColumn c in columns)
				Add(c);
		}

		public void Insert(int index, GridEXColumn column)
		{
			column.Table = table;
			list.Insert(Math.Max(0, Math.Min(index, list.Count)), column);
			table.Zmena();
		}

		public void Remove(GridEXColumn column)
		{
			if (list.Remove(column))
			{
				column.Table = null;
				table.Zmena();
			}
		}

		public void Remove(string key)
		{
			Remove(this[key]);
		}

		public void RemoveAt(int index)
		{
			Remove(list[index]);
		}

		public void Clear()
		{
			foreach (GridEXColumn c in list)
				c.Table = null;
			list.Clear();
			table.Zmena();
		}

		// poradie stlpcov je poradie v zozname
		internal void Presun(GridEXColumn column, int position)
		{
			if (!list.Remove(column))
				return;
			list.Insert(Math.Max(0, Math.Min(position, list.Count)), column);
			table.Zmena();
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public class GridEXSortKey
	{
		public GridEXSortKey() { }
		public GridEXSortKey(GridEXColumn column) : this(column, SortOrder.Ascending) { }
		public GridEXSortKey(GridEXColumn column, SortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}
		public GridEXColumn Column { get; set; }
		public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
	}

	public class GridEXSortKeyCollection : IEnumerable
	{
		private readonly List<GridEXSortKey> list = new List<GridEXSortKey>();
		private readonly GridEXTable table;

		internal GridEXSortKeyCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXSortKey this[int index]
		{
			get { return list[index]; }
		}

		public GridEXSortKey Add(GridEXSortKey key)
		{
			list.Add(key);
			table.ZmenaTriedenia();
			return key;
		}

		public GridEXSortKey Add(GridEXColumn column, SortOrder sortOrder)
		{
			return Add(new GridEXSortKey(column, sortOrder));
		}

		public GridEXSortKey Add(string columnKey, SortOrder sortOrder)
		{
			return Add(new GridEXSortKey(table.Columns[columnKey], sortOrder));
		}

		public void AddRange(GridEXSortKey[] keys)
		{
			list.AddRange(keys);
			table.ZmenaTriedenia();
		}

		public void Insert(int index, GridEXSortKey key)
		{
			list.Insert(index, key);
			table.ZmenaTriedenia();
		}

		public void Remove(GridEXSortKey key)
		{
			list.Remove(key);
			table.ZmenaTriedenia();
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
			table.ZmenaTriedenia();
		}

		public void Clear()
		{
			list.Clear();
			table.ZmenaTriedenia();
		}

		public int IndexOf(GridEXSortKey key)
		{
			return list.IndexOf(key);
		}

		public int IndexOf(GridEXColumn column)
		{
			return list.FindIndex(k => k.Column == column);
		}

		public bool Contains(GridEXColumn column)
		{
			return IndexOf(column) >= 0;
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public class GridEXGroup
	{
		public GridEXGroup() { }
		public GridEXGroup(GridEXColumn column) : this(column, SortOrder.Ascending) { }
		public GridEXGroup(GridEXColumn column, SortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}
		public GridEXColumn Column { get; set; }
		public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
		public GroupInterval GroupInterval { get; set; }
		public string GroupPrefix { get; set; } = "";
		public string HeaderCaption { get; set; } = "";
		public object Tag { get; set; }
		public GridEXTable Table
		{
			get { return Column != null ? Column.Table : null; }
		}

		public void Expand()
		{
			if (Table != null && Table.GridEX != null)
				Table.GridEX.RozbalUroven(this, true);
		}

		public void Collapse()
		{
			if (Table != null && Table.GridEX != null)
				Table.GridEX.RozbalUroven(this, false);
		}
	}

	public class GridEXGroupCollection : IEnumerable
	{
		private readonly List<GridEXGroup> list = new List<GridEXGroup>();
		private readonly GridEXTable table;

		internal GridEXGroupCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXGroup this[int index]
		{
			get { return list[index]; }
		}

		public GridEXGroup Add(GridEXGroup group)
		{
			list.Add(group);
			table.ZmenaTriedenia();
			if (table.GridEX != null)
				table.GridEX.OnGroupsChanged();
			return group;
		}

		public GridEXGroup Add(GridEXColumn column)
		{
			return Add(new GridEXGroup(column));
		}

		public GridEXGroup Add(GridEXColumn column, SortOrder sortOrder)
		{
			return Add(new GridEXGroup(column, sortOrder));
		}

		public GridEXGroup Add(string columnKey, SortOrder sortOrder)
		{
			return Add(new GridEXGroup(table.Columns[columnKey], sortOrder));
		}

		public void Insert(int index, GridEXGroup group)
		{
			list.Insert(index, group);
			table.ZmenaTriedenia();
		}

		public void Remove(GridEXGroup group)
		{
			list.Remove(group);
			table.ZmenaTriedenia();
			if (table.GridEX != null)
				table.GridEX.OnGroupsChanged();
		}

		public void RemoveAt(int index)
		{
			Remove(list[index]);
		}

		public void Clear()
		{
			// prazdne zoskupenie sa nemeni, udalost nevznika
			bool zmena = list.Count > 0;
			list.Clear();
			table.ZmenaTriedenia();
			if (zmena && table.GridEX != null)
				table.GridEX.OnGroupsChanged();
		}

		// vycistenie pri novej strukture mriezky: zoskupenie nemenil pouzivatel, udalost nenastane
		internal void VycistiTicho()
		{
			list.Clear();
			table.ZmenaTriedenia();
		}

		public bool Contains(GridEXColumn column)
		{
			return list.Exists(g => g.Column == column);
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public class GridEXFormatConditionCollection : IEnumerable
	{
		private readonly List<GridEXFormatCondition> list = new List<GridEXFormatCondition>();
		private readonly GridEXTable table;

		internal GridEXFormatConditionCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXFormatCondition this[int index]
		{
			get { return list[index]; }
		}

		public GridEXFormatCondition this[string key]
		{
			get { return list.Find(c => c.Key == key); }
		}

		public GridEXFormatCondition Add(GridEXFormatCondition condition)
		{
			list.Add(condition);
			table.Prekresli();
			return condition;
		}

		public void AddRange(GridEXFormatCondition[] conditions)
		{
			list.AddRange(conditions);
			table.Prekresli();
		}

		public void Remove(GridEXFormatCondition condition)
		{
			list.Remove(condition);
			table.Prekresli();
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
			table.Prekresli();
		}

		public void Clear()
		{
			list.Clear();
			table.Prekresli();
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public class GridEXValueListItem
	{
		public GridEXValueListItem() { }
		public GridEXValueListItem(object value, string text)
		{
			Value = value;
			Text = text;
		}
		public GridEXValueListItem(object value, string text, int imageIndex) : this(value, text)
		{
			ImageIndex = imageIndex;
		}
		public object Value { get; set; }
		public string Text { get; set; }
		public int ImageIndex { get; set; } = -1;
		public Image Image { get; set; }
		public override string ToString()
		{
			return Text;
		}
	}

	public class GridEXValueListItemCollection : IEnumerable
	{
		private readonly List<GridEXValueListItem> list = new List<GridEXValueListItem>();

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXValueListItem this[int index]
		{
			get { return list[index]; }
		}

		public GridEXValueListItem Add(GridEXValueListItem item)
		{
			list.Add(item);
			return item;
		}

		public GridEXValueListItem Add(object value, string text)
		{
			return Add(new GridEXValueListItem(value, text));
		}

		public GridEXValueListItem Add(object value, string text, int imageIndex)
		{
			return Add(new GridEXValueListItem(value, text, imageIndex));
		}

		public void AddRange(GridEXValueListItem[] items)
		{
			list.AddRange(items);
		}

		public void Clear()
		{
			list.Clear();
		}

		public void PopulateValueList(IEnumerable source, string valueMember, string displayMember)
		{
			list.Clear();
			foreach (object o in source)
				list.Add(new GridEXValueListItem(Hodnoty.Citaj(o, valueMember), Convert.ToString(Hodnoty.Citaj(o, displayMember))));
		}

		// text pre hodnotu
		internal string Text(object value)
		{
			foreach (GridEXValueListItem i in list)
				if (Porovnanie.Compare(i.Value, value) == 0)
					return i.Text;
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public class GridEXColumnSet
	{
		private readonly Dictionary<long, GridEXColumn> bunky = new Dictionary<long, GridEXColumn>();
		private readonly Dictionary<int, int> sirky = new Dictionary<int, int>();

		public string Key { get; set; } = "";
		public string Caption { get; set; } = "";
		public int ColumnCount { get; set; } = 1;
		public int RowCount { get; set; } = 1;
		public int Width { get; set; }
		public bool Visible { get; set; } = true;
		public GridEXTable Table { get; internal set; }

		public GridEXColumn this[int row, int column]
		{
			get
			{
				GridEXColumn c;
				bunky.TryGetValue(((long)row << 32) | (uint)column, out c);
				return c;
			}
		}

		public void Add(GridEXColumn column, int row, int col)
		{
			bunky[((long)row << 32) | (uint)col] = column;
			column.ColumnSetRow = row;
			column.ColumnSetColumn = col;
			if (col >= ColumnCount)
				ColumnCount = col + 1;
			if (row >= RowCount)
				RowCount = row + 1;
		}

		public void Remove(GridEXColumn column)
		{
			long found = -1;
			foreach (KeyValuePair<long, GridEXColumn> kv in bunky)
				if (kv.Value == column)
					found = kv.Key;
			if (found >= 0)
				bunky.Remove(found);
		}

		public void SetColumnWidth(int column, int width)
		{
			sirky[column] = width;
		}

		public int GetColumnWidth(int column)
		{
			int w;
			return sirky.TryGetValue(column, out w) ? w : 100;
		}
	}

	public class GridEXColumnSetCollection : IEnumerable
	{
		private readonly List<GridEXColumnSet> list = new List<GridEXColumnSet>();
		private readonly GridEXTable table;

		internal GridEXColumnSetCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXColumnSet this[int index]
		{
			get { return list[index]; }
		}

		public GridEXColumnSet Add(GridEXColumnSet set)
		{
			set.Table = table;
			list.Add(set);
			return set;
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

	public class GridEXTable
	{
		private GridEXFilterCondition filterCondition;
		private InheritableBoolean allowEdit = InheritableBoolean.Default;
		private int rowHeight = -1;
		private int headerLines = 1;

		public GridEXTable()
		{
			Columns = new GridEXColumnCollection(this);
			SortKeys = new GridEXSortKeyCollection(this);
			Groups = new GridEXGroupCollection(this);
			FormatConditions = new GridEXFormatConditionCollection(this);
			ColumnSets = new GridEXColumnSetCollection(this);
		}

		public GridEX GridEX { get; internal set; }
		public string Key { get; set; } = "";
		public string Caption { get; set; } = "";
		public string DataMember { get; set; } = "";
		public object Tag { get; set; }
		public GridEXColumnCollection Columns { get; private set; }
		public GridEXSortKeyCollection SortKeys { get; private set; }
		public GridEXGroupCollection Groups { get; private set; }
		public GridEXFormatConditionCollection FormatConditions { get; private set; }
		public GridEXColumnSetCollection ColumnSets { get; private set; }
		/// <summary>
		/// This stub's ParentTable always returns null, so a table never reports a parent. In Janus
		/// GridEX, a child table in a hierarchical grid returns the table above it.
		/// </summary>
		public GridEXTable ParentTable
		{
			get { return null; }
		}
		public GridEXFilterCondition FilterCondition
		{
			get { return filterCondition; }
			set
			{
				filterCondition = value;
				ZmenaTriedenia();
			}
		}
		public GridEXFilterCondition FilterApplied
		{
			get { return filterCondition; }
		}
		public InheritableBoolean AllowEdit
		{
			get { return allowEdit; }
			set { allowEdit = value; Zmena(); }
		}
		public InheritableBoolean AllowAddNew { get; set; }
		public InheritableBoolean AllowDelete { get; set; }
		public InheritableBoolean AllowGroup { get; set; }
		public InheritableBoolean AllowSort { get; set; } = InheritableBoolean.Default;
		public InheritableBoolean AllowRemoveColumns { get; set; }
		public InheritableBoolean AllowColumnDrag { get; set; }
		public InheritableBoolean HideColumnSetHeaders { get; set; }
		public CellLayoutMode CellLayoutMode { get; set; }
		public InheritableBoolean DynamicFiltering { get; set; }
		public HierarchicalMode HierarchicalMode { get; set; }
		public GridEXSelfReferencingSettings SelfReferencingSettings { get; } = new GridEXSelfReferencingSettings();
		public int RowHeight
		{
			get { return rowHeight; }
			set { rowHeight = value; Zmena(); }
		}
		public int HeaderLines
		{
			get { return headerLines; }
			set { headerLines = Math.Max(1, value); Zmena(); }
		}
		public int PreviewRowLines { get; set; }
		public string PreviewRowMember { get; set; } = "";
		public bool PreviewRow { get; set; }
		public GroupMode GroupMode { get; set; }
		public GroupTotals GroupTotals { get; set; }
		public GroupInterval GroupInterval { get; set; }
		public string GroupHeaderTotalsText { get; set; } = "";
		public GridEXGroupHeaderTotalCollection GroupHeaderTotals { get; } = new GridEXGroupHeaderTotalCollection();
		public GridEXFormatStyle RowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle HeaderFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupRowFormatStyle { get; set; } = new GridEXFormatStyle();
		/// <summary>
		/// In this stub, ChildTables is a bool that is always false, so no child tables can be
		/// added. In Janus GridEX, ChildTables is a collection that holds the child tables of a
		/// hierarchical grid.
		/// </summary>
		public bool ChildTables
		{
			get { return false; }
		}

		// zmena stlpcov: mriezku treba prekreslit
		internal void Zmena()
		{
			if (GridEX != null)
				GridEX.ZmenaStlpcov();
		}

		internal void ZmenaTriedenia()
		{
			if (GridEX != null)
				GridEX.ZmenaRiadkov();
		}

		internal void Prekresli()
		{
			if (GridEX != null)
				GridEX.Prekresli();
		}

		public void ApplyFilter(GridEXFilterCondition condition)
		{
			FilterCondition = condition;
		}

		public void RemoveFilters()
		{
			FilterCondition = null;
		}

		public void RemoveFilter()
		{
			FilterCondition = null;
		}
	}

	public class GridEXSelfReferencingSettings
	{
		public string ChildDataMember { get; set; } = "";
		public string ParentDataMember { get; set; } = "";
		public GridEXColumn ExpandColumn { get; set; }
		public bool AutoSizeExpandColumnOnExpand { get; set; }
	}

	public class GridEXGroupHeaderTotal
	{
		public GridEXGroupHeaderTotal() { }
		public GridEXGroupHeaderTotal(GridEXColumn column, AggregateFunction aggregateFunction)
		{
			Column = column;
			AggregateFunction = aggregateFunction;
		}
		public string Key { get; set; } = "";
		public GridEXColumn Column { get; set; }
		public AggregateFunction AggregateFunction { get; set; }
		public string TotalFormatString { get; set; } = "";
		public string TotalPrefix { get; set; } = "";
		public string TotalSuffix { get; set; } = "";
	}

	public class GridEXGroupHeaderTotalCollection : IEnumerable
	{
		private readonly List<GridEXGroupHeaderTotal> list = new List<GridEXGroupHeaderTotal>();

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXGroupHeaderTotal this[int index]
		{
			get { return list[index]; }
		}

		public GridEXGroupHeaderTotal Add(GridEXGroupHeaderTotal total)
		{
			list.Add(total);
			return total;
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
}

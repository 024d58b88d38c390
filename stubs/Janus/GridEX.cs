// Stand-in for the Janus GridEX grid control: a data-bound grid built on a DataGridView in
// virtual mode. It shows the rows of DataSource/DataMember, sorts and filters them, colours
// cells by format styles and conditions, writes edited cells to the bound rows and raises
// the events the program handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
		public Color ButtonBackColor { get; set; } = Color.Empty;
		public Color ButtonForeColor { get; set; } = Color.Empty;
		public Color ControlBorderColor { get; set; } = Color.Empty;
		public Color WindowColor { get; set; } = Color.Empty;
		public Color ControlColor { get; set; } = Color.Empty;
		public Color ControlTextColor { get; set; } = Color.Empty;
		public Color HoverBaseColor { get; set; } = Color.Empty;
		public Color ScrollBarColor { get; set; } = Color.Empty;
	}

	public class GridEXBuiltInTexts
	{
		private readonly Dictionary<GridEXBuiltInText, string> texty = new Dictionary<GridEXBuiltInText, string>();

		public string this[GridEXBuiltInText key]
		{
			get
			{
				string s;
				return texty.TryGetValue(key, out s) ? s : "";
			}
			set { texty[key] = value; }
		}
	}

	public class GridEXWatermarkImage
	{
		public Image Image { get; set; }
		public int Alpha { get; set; } = 255;
		public bool WashMode { get; set; }
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
	}

	public enum GridArea { Nothing, Cell, Card, Group, Record, RecordSelector, GroupTotals, TotalRowLeftColumn, ColumnHeader, GroupByBox, RowHeader, GroupRow, NewRow, FilterRow, TotalRow, PreviewRow, CardCaption, ColumnSetHeader }

	[DefaultEvent("SelectionChanged")]
	public class GridEX : UserControl, ISupportInitialize
	{
		internal readonly DataGridView dgv;
		private object dataSource;
		private string dataMember = "";
		private IList zoznam;
		private IBindingList sledovany;
		private GridEXTable rootTable;
		private List<GridEXRow> riadky = new List<GridEXRow>();
		private List<GridEXRow> koren = new List<GridEXRow>();
		private List<GridEXRow> zaznamy = new List<GridEXRow>();
		private readonly Dictionary<string, bool> rozbalene = new Dictionary<string, bool>();
		private readonly Dictionary<object, GridEXRow> cache = new Dictionary<object, GridEXRow>();
		private readonly HashSet<object> oznacene = new HashSet<object>();
		private List<GridEXColumn> zobrazene = new List<GridEXColumn>();
		private bool stlpceDirty = true;
		private bool riadkyDirty = true;
		private bool naplanovane;
		private int init;
		private int tichy;
		private int aktualny = -1;
		private bool vSync;
		private SelectionMode selectionMode = SelectionMode.SingleSelection;
		private InheritableBoolean allowEdit = InheritableBoolean.True;
		private GridEXLayout designTimeLayout;
		private GridEXLayout currentLayout;
		private int frozen;
		private bool noveStlpce;
		// stlpec aktualnej bunky pred novym zobrazenim riadkov (aj s vymenou stlpcov): bunka v nom ostane, ak ho mriezka este ma
		private GridEXColumn stlpecAktualnej;
		private GridEXRow celkom;
		private int pozastavene;

		public GridEX()
		{
			dgv = new Mriezka();
			dgv.Dock = DockStyle.Fill;
			dgv.VirtualMode = true;
			dgv.AutoGenerateColumns = false;
			dgv.AllowUserToAddRows = false;
			dgv.AllowUserToDeleteRows = false;
			dgv.AllowUserToResizeRows = false;
			dgv.RowHeadersWidth = 24;
			dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgv.MultiSelect = false;
			dgv.ReadOnly = true;
			dgv.BackgroundColor = SystemColors.Window;
			dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dgv.ShowCellToolTips = true;
			dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgv.CellValueNeeded += Dgv_CellValueNeeded;
			dgv.CellValuePushed += Dgv_CellValuePushed;
			dgv.CellFormatting += Dgv_CellFormatting;
			dgv.CellPainting += Dgv_CellPainting;
			dgv.RowPrePaint += Dgv_RowPrePaint;
			dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
			dgv.CellDoubleClick += Dgv_CellDoubleClick;
			dgv.CellContentClick += Dgv_CellContentClick;
			dgv.SelectionChanged += Dgv_SelectionChanged;
			dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
			dgv.CellToolTipTextNeeded += Dgv_CellToolTipTextNeeded;
			dgv.ColumnWidthChanged += Dgv_ColumnWidthChanged;
			dgv.CellBeginEdit += Dgv_CellBeginEdit;
			dgv.CurrentCellDirtyStateChanged += Dgv_CurrentCellDirtyStateChanged;
			dgv.DataError += (s, e) => { e.ThrowException = false; };
			dgv.ColumnDisplayIndexChanged += Dgv_ColumnDisplayIndexChanged;
			dgv.KeyDown += Dgv_KeyDown;
			dgv.CellMouseClick += Dgv_CellMouseClick;
			dgv.KeyUp += (s, e) => OnKeyUp(e);
			dgv.KeyPress += (s, e) => OnKeyPress(e);
			dgv.MouseDown += (s, e) => OnMouseDown(e);
			dgv.MouseUp += (s, e) => OnMouseUp(e);
			dgv.MouseMove += (s, e) => OnMouseMove(e);
			dgv.MouseClick += (s, e) => OnMouseClick(e);
			dgv.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			// koliesko sa nepreposiela: Mono ho dá vnútornej mriežke s fokusom a jej DefWndProc ho pošle aj rodičovi, GridEX
			dgv.MouseHover += (s, e) => OnMouseHover(e);
			dgv.Click += (s, e) => OnClick(e);
			dgv.DoubleClick += (s, e) => OnDoubleClick(e);
			dgv.HandleCreated += Dgv_HandleCreated;
			Controls.Add(dgv);
			RootTable = new GridEXTable();
			Layouts.grid = this;
			Size = new Size(300, 200);
		}

		#region vlastnosti

		[DefaultValue(null)]
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				NovyZdroj();
			}
		}

		[DefaultValue("")]
		public string DataMember
		{
			get { return dataMember; }
			set
			{
				dataMember = value ?? "";
				NovyZdroj();
			}
		}

		public GridEXTable RootTable
		{
			get { return rootTable; }
			set
			{
				rootTable = value ?? new GridEXTable();
				rootTable.GridEX = this;
				ZmenaStlpcov();
				ZmenaRiadkov();
			}
		}

		public GridEXTable CurrentTable
		{
			get { return rootTable; }
		}

		public List<GridEXTable> Tables
		{
			get { return new List<GridEXTable> { rootTable }; }
		}

		public GridEXLayout DesignTimeLayout
		{
			get { return designTimeLayout; }
			set
			{
				designTimeLayout = value;
				if (value != null)
				{
					value.Grid = this;
					value.Apply();
				}
			}
		}

		public GridEXLayoutCollection Layouts { get; } = new GridEXLayoutCollection();

		public GridEXLayout CurrentLayout
		{
			get { return currentLayout; }
			set
			{
				currentLayout = value;
				if (value != null)
				{
					value.Grid = this;
					value.Apply();
				}
				CurrentLayoutChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public SelectionMode SelectionMode
		{
			get { return selectionMode; }
			set
			{
				selectionMode = value;
				// po bunkach sa vybera aj viac riadkov (hlavna mriezka: Označiť všetko, označené riadky)
				dgv.MultiSelect = value == SelectionMode.MultipleSelection || value == SelectionMode.MultipleSelectionSameTable || value == SelectionMode.SingleCell;
				dgv.SelectionMode = value == SelectionMode.SingleCell ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
			}
		}

		public InheritableBoolean AllowEdit
		{
			get { return allowEdit; }
			set
			{
				allowEdit = value;
				ZmenaStlpcov();
			}
		}

		/// <summary>
		/// AllowAddNew is only stored. The inner grid is built with AllowUserToAddRows off and
		/// nothing reads this value, so no new-record row ever appears, unlike GridEX, which shows
		/// a row for entering a new record when this is True.
		/// </summary>
		public InheritableBoolean AllowAddNew { get; set; }
		/// <summary>
		/// AllowDelete is only stored, and the inner grid has user deletion turned off, so the
		/// Delete key removes nothing here, unlike GridEX, which lets the user delete the selected
		/// records from the keyboard when this is True.
		/// </summary>
		public InheritableBoolean AllowDelete { get; set; }
		public bool AllowColumnDrag { get; set; } = true;
		public InheritableBoolean AllowRemoveColumns { get; set; }
		public InheritableBoolean AllowSort { get; set; } = InheritableBoolean.True;
		/// <summary>
		/// ColumnAutoResize is only stored, so columns keep their own widths, unlike GridEX, which
		/// stretches or shrinks them to fill the control's width when this is True.
		/// </summary>
		public InheritableBoolean ColumnAutoResize { get; set; }
		public bool AutomaticSort { get; set; } = true;
		/// <summary>
		/// GroupByBoxVisible is only stored and no group-by box is drawn, unlike GridEX, which
		/// shows a box above the column headers listing the grouped columns; grouping here comes
		/// only from RootTable.Groups.
		/// </summary>
		public bool GroupByBoxVisible { get; set; }
		public GroupMode GroupMode { get; set; }
		public InheritableBoolean TableHeaders { get; set; }
		public bool DelayEditionOnClick { get; set; }
		public FocusStyle FocusStyle { get; set; }
		/// <summary>
		/// The watermark is kept but never painted, unlike GridEX, which draws the image behind the
		/// rows.
		/// </summary>
		public GridEXWatermarkImage WatermarkImage { get; } = new GridEXWatermarkImage();
		public GridEXFormatStyle GroupByBoxInfoFormatStyle { get; set; } = new GridEXFormatStyle();
		public int FrozenColumns
		{
			get { return frozen; }
			set
			{
				frozen = value;
				ZmenaStlpcov();
			}
		}
		public string GroupByBoxInfoText { get; set; } = "";
		public InheritableBoolean ColumnHeaders
		{
			get { return dgv.ColumnHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; }
			set { dgv.ColumnHeadersVisible = value != InheritableBoolean.False; }
		}
		/// <summary>
		/// RecordNavigator is only stored and no navigator bar appears, unlike GridEX, which shows
		/// record navigation buttons when it is true.
		/// </summary>
		public bool RecordNavigator { get; set; }
		public InheritableBoolean ColumnSetHeaders { get; set; }
		private InheritableBoolean totalRow;
		// riadok so suctami stlpcov pod zaznamami
		public InheritableBoolean TotalRow
		{
			get { return totalRow; }
			set
			{
				totalRow = value;
				ZmenaRiadkov();
			}
		}

		public GridEXRow GetTotalRow()
		{
			Sync();
			return celkom;
		}
		/// <summary>
		/// GroupTotals is only stored, so group headers carry just their caption and no per-group
		/// totals are computed, unlike GridEX, which adds totals rows to groups when this asks for
		/// them; only the grid-wide TotalRow is built, by PrepocitajSucty.
		/// </summary>
		public GroupTotals GroupTotals { get; set; }
		public GroupMode DefaultGroupMode { get; set; }
		public bool ExpandableGroups { get; set; }
		public bool HideColumnsWhenGrouped { get; set; }
		public HideSelection HideSelection { get; set; }
		/// <summary>
		/// FilterMode is only stored and no filter row is shown, unlike GridEX, whose automatic
		/// mode shows a row of per-column filter editors; filtering here comes only from
		/// RootTable.FilterCondition, ApplyFilter and RemoveFilters.
		/// </summary>
		public FilterMode FilterMode { get; set; }
		public NewRowPosition NewRowPosition { get; set; }
		public CellSelectionMode CellSelectionMode { get; set; }
		public CellToolTip CellToolTips { get; set; }
		public ColumnSetNavigation ColumnSetNavigation { get; set; }
		public bool RowHeaders
		{
			get { return dgv.RowHeadersVisible; }
			set { dgv.RowHeadersVisible = value; }
		}
		public InheritableBoolean RowHeadersInherit { get; set; }
		public bool AlternatingColors { get; set; }
		public bool AutoEdit { get; set; }
		public bool FocusCellDisplayMode { get; set; }
		public InheritableBoolean UpdateMode { get; set; }
		public bool AcceptsEscape { get; set; } = true;
		public bool TabKeyBehavior { get; set; }
		public bool EnterKeyBehavior { get; set; }
		public bool HeaderClickSort { get; set; } = true;
		public bool FlatBorderColor { get; set; }
		public bool ThemedAreasEnabled { get; set; }
		public ThemedArea ThemedAreas { get; set; }
		public bool VisualStyleEnabled { get; set; }
		public int DefaultRowHeight { get; set; }
		public int GridLineColorValue { get; set; }
		public Color GridLineColor
		{
			get { return dgv.GridColor; }
			set { dgv.GridColor = value; }
		}
		public new BorderStyle BorderStyle { get; set; } = BorderStyle.FixedSingle;
		public ImageList ImageList { get; set; }
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public GridEXControlStyle ControlStyle { get; } = new GridEXControlStyle();
		public GridEXControlStyle EditorsControlStyle { get; } = new GridEXControlStyle();
		public GridEXBuiltInTexts BuiltInTexts { get; } = new GridEXBuiltInTexts();
		public GridEXFormatStyle HeaderFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle RowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle SelectedFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle SelectedInactiveFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle FocusCellFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupByBoxFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupRowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle AlternatingRowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle TotalRowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle PreviewRowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle EditCellFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle FilterRowFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle CardCaptionFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle LinkFormatStyle { get; set; } = new GridEXFormatStyle();
		public GridEXFormatStyle FocusCellFormatStyleInactive { get; set; } = new GridEXFormatStyle();

		// mriezka ma fokus aj vtedy, ked ho ma jej vnutorna mriezka alebo editacny ovladac v nej
		public new bool Focused
		{
			get { return ContainsFocus; }
		}

		public GridEXSelectedItemCollection SelectedItems
		{
			get { return new GridEXSelectedItemCollection(this); }
		}

		public int RowCount
		{
			get
			{
				Sync();
				return riadky.Count;
			}
		}

		public int RecordCount
		{
			get { return RowCount; }
		}

		// pozicia aktualneho riadku
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Row
		{
			get
			{
				Sync();
				AktualnyZMriezky();
				return aktualny;
			}
			set
			{
				Sync();
				NastavAktualny(value, true);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXRow CurrentRow
		{
			get { return GetRow(); }
			set
			{
				if (value != null)
					Row = value.Position;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXColumn CurrentColumn
		{
			get
			{
				Sync();
				DataGridViewCell c = dgv.CurrentCell;
				if (c == null || c.ColumnIndex < 0 || c.ColumnIndex >= zobrazene.Count)
					return null;
				return zobrazene[c.ColumnIndex];
			}
			set
			{
				Sync();
				int i = zobrazene.IndexOf(value);
				if (i < 0 || aktualny < 0 || aktualny >= dgv.RowCount)
					return;
				tichy++;
				try
				{
					dgv.CurrentCell = dgv[i, aktualny];
				}
				catch (InvalidOperationException)
				{
				}
				finally
				{
					tichy--;
				}
			}
		}

		public int Col
		{
			get
			{
				GridEXColumn c = CurrentColumn;
				return c != null ? c.Index : -1;
			}
			set
			{
				if (value >= 0 && value < rootTable.Columns.Count)
					CurrentColumn = rootTable.Columns[value];
			}
		}

		public bool EditMode
		{
			get { return dgv.IsCurrentCellInEditMode; }
		}

		public int FirstRow
		{
			get { return Math.Max(0, dgv.FirstDisplayedScrollingRowIndex); }
			set
			{
				if (value >= 0 && value < dgv.RowCount)
					dgv.FirstDisplayedScrollingRowIndex = value;
			}
		}

		// riadok tabulky je ten isty, aj ked DataView vytvori novy DataRowView
		internal static object Kluc(object item)
		{
			DataRowView drv = item as DataRowView;
			return drv != null ? drv.Row : item;
		}

		internal IList Zoznam
		{
			get { return zoznam; }
		}

		#endregion

		#region udalosti

		public event RowLoadEventHandler LoadingRow;
		public event RowLoadEventHandler FormattingRow;
		public event RowActionEventHandler RowDoubleClick;
		public event ColumnActionEventHandler ColumnButtonClick;
		public event ColumnActionEventHandler ColumnHeaderClick;
		public event ColumnActionEventHandler CellValueChanged;
		public event ColumnActionEventHandler CellUpdated;
		public event ColumnActionEventHandler ColumnMoved;
		public event ColumnActionEventHandler ColumnVisibleChanged;
		public event ColumnActionEventHandler ColumnResized;
		public event ColumnActionCancelEventHandler DraggingColumn;
		public event EditingCellEventHandler EditingCell;
		public event UpdatingCellEventHandler UpdatingCell;
		public event FetchCellToolTipTextEventHandler FetchCellToolTipText;
		public event SizingColumnEventHandler SizingColumn;
		public event SizingCardsEventHandler SizingCards;
		public event EventHandler SelectionChanged;
		public event EventHandler CurrentCellChanged;
		public event EventHandler SortKeysChanged;
		public event GroupsChangedEventHandler GroupsChanged;
		public event EventHandler RowCountChanged;
		public event EventHandler RecordUpdated;
		public event EventHandler RecordsDeleted;
		public event EventHandler CurrentLayoutChanged;
		public event DrawGridAreaEventHandler DrawGridArea;

		internal void OnColumnVisibleChanged(GridEXColumn column)
		{
			ColumnVisibleChanged?.Invoke(this, new ColumnActionEventArgs(column));
		}

		internal void OnGroupsChanged()
		{
			GroupsChanged?.Invoke(this, new GroupsChangedEventArgs());
		}

		#endregion

		#region naviazanie na data

		public void SetDataBinding(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? "";
			NovyZdroj();
		}

		private void NovyZdroj()
		{
			if (sledovany != null)
				sledovany.ListChanged -= Zoznam_ListChanged;
			sledovany = null;
			zoznam = null;
			cache.Clear();
			if (dataSource != null)
			{
				zoznam = Hodnoty.ZoznamZdroja(dataSource, dataMember);
				// kluc tabulky mriezky je meno viazanej tabulky
				if (zoznam is DataView && ((DataView)zoznam).Table != null)
					rootTable.Key = ((DataView)zoznam).Table.TableName;
				sledovany = zoznam as IBindingList;
				if (sledovany != null)
					sledovany.ListChanged += Zoznam_ListChanged;
				if (rootTable.Columns.Count == 0 && init == 0)
					RetrieveStructure();
			}
			aktualny = -1;
			ZmenaRiadkov();
		}

		private void Zoznam_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged && !riadkyDirty && e.NewIndex >= 0 && e.NewIndex < zoznam.Count)
			{
				GridEXRow r;
				if (cache.TryGetValue(Kluc(zoznam[e.NewIndex]), out r))
				{
					r.ZrusTexty();
					LoadingRow?.Invoke(this, new RowLoadEventArgs(r));
				}
				if (celkom != null)
					PrepocitajSucty();
				Prekresli();
				return;
			}
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
			{
				Prekresli();
				return;
			}
			ZmenaRiadkov();
		}

		// stlpce podla zdroja dat
		public void RetrieveStructure()
		{
			// stlpce sa vytvoria nanovo z viazanej tabulky; filter sa odvolaval na stlpce, ktore uz v tabulke nie su
			rootTable.Columns.Clear();
			rootTable.FilterCondition = null;
			rootTable.SortKeys.Clear();
			rootTable.Groups.VycistiTicho();
			PropertyDescriptorCollection props = null;
			if (zoznam is ITypedList)
				props = ((ITypedList)zoznam).GetItemProperties(null);
			else if (zoznam != null && zoznam.Count > 0 && zoznam[0] != null)
				props = TypeDescriptor.GetProperties(zoznam[0]);
			else if (zoznam != null)
			{
				System.Reflection.PropertyInfo pi = zoznam.GetType().GetProperty("Item", new Type[] { typeof(int) });
				if (pi != null && pi.PropertyType != typeof(object))
					props = TypeDescriptor.GetProperties(pi.PropertyType);
			}
			DataTable tab = null;
			DataView dv = zoznam as DataView;
			if (dv != null)
				tab = dv.Table;
			if (props != null)
			{
				foreach (PropertyDescriptor pd in props)
				{
					if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[]))
						continue;
					GridEXColumn c = new GridEXColumn(pd.Name);
					if (tab != null && tab.Columns.Contains(pd.Name))
						c.Caption = tab.Columns[pd.Name].Caption;
					else
						c.Caption = pd.DisplayName;
					if (pd.PropertyType == typeof(bool))
					{
						c.ColumnType = ColumnType.CheckBox;
						c.EditType = EditType.CheckBox;
					}
					else if (pd.PropertyType == typeof(byte[]) || typeof(Image).IsAssignableFrom(pd.PropertyType))
						c.ColumnType = ColumnType.Image;
					rootTable.Columns.Add(c);
				}
			}
			ZmenaStlpcov();
			ZmenaRiadkov();
		}

		public void RetrieveStructure(bool all)
		{
			RetrieveStructure();
		}

		public void Refetch()
		{
			if (sledovany == null && dataSource != null)
			{
				object ds = dataSource;
				string dm = dataMember;
				SetDataBinding(ds, dm);
			}
			ZmenaRiadkov();
			Sync();
		}

		public void ReFetch()
		{
			Refetch();
		}

		public override void Refresh()
		{
			Prekresli();
			base.Refresh();
		}

		public bool UpdateData()
		{
			if (dgv.IsCurrentCellInEditMode)
				dgv.EndEdit();
			GridEXRow r = GetRow();
			if (r != null)
			{
				DataRowView drv = r.DataRow as DataRowView;
				if (drv != null && (drv.IsEdit || drv.IsNew))
					drv.EndEdit();
			}
			return true;
		}

		public void ApplyFilter(GridEXFilterCondition condition)
		{
			RootTable.FilterCondition = condition;
		}

		public void RemoveFilters()
		{
			RootTable.FilterCondition = null;
		}

		public GridEXDropDownCollection DropDowns { get; } = new GridEXDropDownCollection();

		// vrati mriezku do stavu bez stlpcov a dat
		public void Reset()
		{
			SetDataBinding(null, "");
			rootTable.Columns.Clear();
			rootTable.SortKeys.Clear();
			rootTable.Groups.Clear();
			rootTable.FormatConditions.Clear();
			rootTable.FilterCondition = null;
		}

		public void SuspendBinding()
		{
			pozastavene++;
		}

		public void ResumeBinding()
		{
			if (pozastavene > 0)
				pozastavene--;
			if (pozastavene == 0)
				ZmenaRiadkov();
		}

		// vyberie vsetky riadky, ktore splnaju podmienku; vrati ich pocet
		public int FindAll(GridEXFilterCondition condition)
		{
			Sync();
			List<GridEXRow> l = zaznamy.FindAll(r => condition == null || condition.Evaluate(r));
			foreach (GridEXRow r in l)
				if (r.Position < 0)
					RozbalRodicov(r);
			OznacNajdene(l);
			return l.Count;
		}

		public int FindAll(GridEXColumn column, ConditionOperator conditionOperator, object value)
		{
			return FindAll(new GridEXFilterCondition(column, conditionOperator, value));
		}

		public int FindAll(GridEXColumn column, ConditionOperator conditionOperator, object value1, object value2)
		{
			return FindAll(new GridEXFilterCondition(column, conditionOperator, value1, value2));
		}

		private void OznacNajdene(List<GridEXRow> l)
		{
			if (l.Count == 0)
				return;
			NastavAktualny(l[0].Position, true);
			if (!dgv.MultiSelect)
				return;
			tichy++;
			try
			{
				dgv.ClearSelection();
				foreach (GridEXRow r in l)
					dgv.Rows[r.Position].Selected = true;
			}
			finally
			{
				tichy--;
			}
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void CancelCurrentEdit()
		{
			dgv.CancelEdit();
		}

		#endregion

		#region riadky

		public GridEXRow GetRow()
		{
			Sync();
			AktualnyZMriezky();
			if (aktualny < 0 || aktualny >= riadky.Count)
				return null;
			return riadky[aktualny];
		}

		public GridEXRow GetRow(int position)
		{
			Sync();
			if (position < 0 || position >= riadky.Count)
				return null;
			return riadky[position];
		}

		// riadok zaznamu podla jeho datoveho riadku (DataRow alebo DataRowView)
		public GridEXRow GetRow(DataRow dataRow)
		{
			Sync();
			object k = Kluc(dataRow);
			return zaznamy.Find(r => Equals(Kluc(r.DataRow), k));
		}

		// riadky najvyssej urovne (hlavicky skupin, ak sa zoskupuje)
		public GridEXRow[] GetRows()
		{
			Sync();
			return koren.ToArray();
		}

		// vsetky zaznamy bez ohladu na zbalenie skupin
		public GridEXRow[] GetDataRows()
		{
			Sync();
			return zaznamy.ToArray();
		}

		public GridEXRow[] GetCheckedRows()
		{
			Sync();
			return zaznamy.FindAll(r => JeOznaceny(r)).ToArray();
		}

		public int GetRowPosition(object dataRow)
		{
			Sync();
			object k = Kluc(dataRow);
			GridEXRow najdeny = zaznamy.Find(r => Equals(Kluc(r.DataRow), k));
			if (najdeny == null)
				return -1;
			if (najdeny.Position < 0)
				RozbalRodicov(najdeny);
			return najdeny.Position;
		}

		public void CheckAllRecords()
		{
			Sync();
			foreach (GridEXRow r in zaznamy)
				oznacene.Add(Kluc(r.DataRow));
			Prekresli();
		}

		public void UnCheckAllRecords()
		{
			oznacene.Clear();
			Prekresli();
		}

		internal bool JeOznaceny(GridEXRow r)
		{
			return r.DataRow != null && oznacene.Contains(Kluc(r.DataRow));
		}

		internal void Oznac(GridEXRow r, bool value)
		{
			if (r.DataRow == null)
				return;
			if (value)
				oznacene.Add(Kluc(r.DataRow));
			else
				oznacene.Remove(Kluc(r.DataRow));
			Prekresli();
		}

		private void RozbalRodicov(GridEXRow r)
		{
			for (GridEXRow p = r.Parent; p != null; p = p.Parent)
			{
				p.expanded = true;
				rozbalene[p.KlucSkupiny] = true;
			}
			object akt = aktualny >= 0 && aktualny < riadky.Count ? KlucRiadku(riadky[aktualny]) : null;
			Zobraz(akt, null);
		}

		public bool MoveTo(GridEXRow row)
		{
			if (row == null)
				return false;
			Sync();
			if (row.Position < 0 && row.RowType == RowType.Record && zaznamy.Contains(row))
				RozbalRodicov(row);
			int i = riadky.IndexOf(row);
			if (i < 0)
				i = GetRowPosition(row.DataRow);
			if (i < 0)
				return false;
			Row = i;
			return true;
		}

		public bool MoveTo(object dataRow)
		{
			int i = GetRowPosition(dataRow);
			if (i < 0)
				return false;
			Row = i;
			return true;
		}

		public bool MoveFirst()
		{
			if (RowCount == 0)
				return false;
			Row = 0;
			return true;
		}

		public bool MoveLast()
		{
			if (RowCount == 0)
				return false;
			Row = RowCount - 1;
			return true;
		}

		public bool MoveNext()
		{
			if (Row + 1 >= RowCount)
				return false;
			Row = Row + 1;
			return true;
		}

		public bool MovePrevious()
		{
			if (Row <= 0)
				return false;
			Row = Row - 1;
			return true;
		}

		public bool MoveToNewRecord()
		{
			// This stub always returns false because it has no new-record row to move to, unlike
			// GridEX, which moves to its new-record row when adding is allowed.
			return false;
		}

		public void EnsureVisible()
		{
			EnsureVisible(Row);
		}

		public void EnsureVisible(int position)
		{
			Sync();
			if (position < 0 || position >= dgv.RowCount)
				return;
			try
			{
				if (dgv.FirstDisplayedScrollingRowIndex > position || position >= dgv.FirstDisplayedScrollingRowIndex + Math.Max(1, dgv.DisplayedRowCount(false)))
					dgv.FirstDisplayedScrollingRowIndex = position;
			}
			catch (InvalidOperationException)
			{
			}
		}

		public bool Find(GridEXColumn column, ConditionOperator conditionOperator, object value1, object value2, int startRow, int direction)
		{
			Sync();
			int n = riadky.Count;
			if (n == 0 || column == null)
				return false;
			int step = direction < 0 ? -1 : 1;
			int i = startRow < 0 ? (step > 0 ? 0 : n - 1) : startRow;
			for (int k = 0; k < n && i >= 0 && i < n; k++, i += step)
			{
				if (Porovnanie.Vyhodnot(riadky[i].Cells[column].Value, conditionOperator, value1, value2))
				{
					Row = i;
					return true;
				}
			}
			return false;
		}

		public bool Find(GridEXColumn column, ConditionOperator conditionOperator, object value, int startRow, int direction)
		{
			return Find(column, conditionOperator, value, null, startRow, direction);
		}

		public void SelectAll()
		{
			Sync();
			if (!dgv.MultiSelect)
				return;
			tichy++;
			try
			{
				dgv.SelectAll();
			}
			finally
			{
				tichy--;
			}
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void ExpandGroups()
		{
			RozbalUroven(null, true);
		}

		public void CollapseGroups()
		{
			RozbalUroven(null, false);
		}

		public void Delete()
		{
			foreach (GridEXRow r in VybraneRiadky().ToArray())
				r.Delete();
		}

		internal List<GridEXRow> VybraneRiadky()
		{
			Sync();
			return VybraneRiadkyBezSync();
		}

		private List<GridEXRow> VybraneRiadkyBezSync()
		{
			List<GridEXRow> l = new List<GridEXRow>();
			if (dgv.ColumnCount == 0)
			{
				if (aktualny >= 0 && aktualny < riadky.Count)
					l.Add(riadky[aktualny]);
				return l;
			}
			if (dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
			{
				foreach (DataGridViewRow r in dgv.SelectedRows)
					if (r.Index >= 0 && r.Index < riadky.Count)
						l.Add(riadky[r.Index]);
			}
			else
			{
				HashSet<int> idx = new HashSet<int>();
				foreach (DataGridViewCell c in dgv.SelectedCells)
					idx.Add(c.RowIndex);
				foreach (int i in idx)
					if (i >= 0 && i < riadky.Count)
						l.Add(riadky[i]);
			}
			l.Sort((a, b) => a.Position.CompareTo(b.Position));
			if (l.Count == 0 && aktualny >= 0 && aktualny < riadky.Count && selectionMode != SelectionMode.None)
				l.Add(riadky[aktualny]);
			return l;
		}

		internal bool JeVybrany(GridEXRow r)
		{
			return VybraneRiadky().Contains(r);
		}

		internal void Vyber(GridEXRow r, bool value)
		{
			Sync();
			if (r.Position < 0 || r.Position >= dgv.RowCount)
				return;
			tichy++;
			try
			{
				if (value && !dgv.MultiSelect)
					NastavAktualny(r.Position, false);
				dgv.Rows[r.Position].Selected = value;
			}
			finally
			{
				tichy--;
			}
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		internal void ZrusVyber()
		{
			tichy++;
			try
			{
				dgv.ClearSelection();
			}
			finally
			{
				tichy--;
			}
		}

		private void NastavAktualny(int position, bool udalost)
		{
			if (position < -1 || position >= riadky.Count)
				return;
			int stary = aktualny;
			aktualny = position;
			tichy++;
			try
			{
				if (position < 0)
					dgv.CurrentCell = null;
				else if (dgv.ColumnCount > 0)
				{
					int col = zobrazene.IndexOf(stlpecAktualnej);
					if (col < 0)
						col = dgv.CurrentCell != null ? dgv.CurrentCell.ColumnIndex : PrvyViditelny();
					if (col >= 0)
					{
						dgv.CurrentCell = dgv[col, position];
						dgv.ClearSelection();
						dgv.Rows[position].Selected = true;
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			finally
			{
				tichy--;
			}
			if (udalost && stary != aktualny)
			{
				CurrentCellChanged?.Invoke(this, EventArgs.Empty);
				SelectionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		// aktualny riadok je ten, ktory ma mriezka ako aktualnu bunku
		private void AktualnyZMriezky()
		{
			if (tichy > 0 || vSync)
				return;
			DataGridViewCell c = dgv.CurrentCell;
			if (c != null && c.RowIndex >= 0 && c.RowIndex < riadky.Count)
				aktualny = c.RowIndex;
		}

		private int PrvyViditelny()
		{
			foreach (DataGridViewColumn c in dgv.Columns)
				if (c.Visible)
					return c.Index;
			return -1;
		}

		#endregion

		#region synchronizacia s mriezkou

		internal void ZmenaStlpcov()
		{
			stlpceDirty = true;
			Naplanuj();
		}

		internal void ZmenaRiadkov()
		{
			riadkyDirty = true;
			Naplanuj();
		}

		internal void Prekresli()
		{
			if (!riadkyDirty && !stlpceDirty)
				dgv.Invalidate();
		}

		private void Naplanuj()
		{
			if (naplanovane || init > 0 || !IsHandleCreated)
				return;
			naplanovane = true;
			BeginInvoke(new MethodInvoker(delegate
			{
				naplanovane = false;
				Sync();
			}));
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Sync();
		}

		public void BeginInit()
		{
			init++;
		}

		public void EndInit()
		{
			if (init > 0)
				init--;
			if (init == 0)
			{
				if (rootTable.Columns.Count == 0 && dataSource != null)
					RetrieveStructure();
				Naplanuj();
			}
		}

		internal void Sync()
		{
			if (vSync || init > 0 || (!stlpceDirty && !riadkyDirty))
				return;
			vSync = true;
			tichy++;
			try
			{
				noveStlpce = false;
				if (stlpceDirty)
					SyncStlpce();
				if (riadkyDirty)
					SyncRiadky();
				else if (noveStlpce)
				{
					// nove stlpce mriezky: riadky sa iba znova zobrazia
					object akt = aktualny >= 0 && aktualny < riadky.Count ? KlucRiadku(riadky[aktualny]) : null;
					aktualny = -1;
					Zobraz(akt, null);
				}
			}
			finally
			{
				tichy--;
				vSync = false;
			}
		}

		private bool Editovatelna()
		{
			if (rootTable.AllowEdit == InheritableBoolean.True)
				return true;
			if (rootTable.AllowEdit == InheritableBoolean.False)
				return false;
			return allowEdit == InheritableBoolean.True;
		}

		// rozpracovana uprava bunky sa zapise este do povodneho riadku
		private void UkonciUpravu()
		{
			if (dgv.IsCurrentCellInEditMode)
			{
				try
				{
					dgv.EndEdit();
				}
				catch (InvalidOperationException)
				{
					dgv.CancelEdit();
				}
			}
		}

		private void SyncStlpce()
		{
			UkonciUpravu();
			stlpceDirty = false;
			bool edit = Editovatelna();
			List<GridEXColumn> nove = new List<GridEXColumn>();
			foreach (GridEXColumn c in rootTable.Columns)
				if (c.Visible)
					nove.Add(c);
			if (rootTable.RowHeight > 0)
				dgv.RowTemplate.Height = rootTable.RowHeight;
			else
				dgv.RowTemplate.Height = Math.Max(18, Font.Height + 7);
			// uz zobrazene riadky maju vysku z predchadzajucej sablony (lupa)
			foreach (DataGridViewRow r in dgv.Rows)
				r.Height = dgv.RowTemplate.Height;
			dgv.ColumnHeadersHeight = Math.Max(20, (Font.Height + 2) * rootTable.HeaderLines + 6);
			dgv.ColumnHeadersDefaultCellStyle.WrapMode = rootTable.HeaderLines > 1 ? DataGridViewTriState.True : DataGridViewTriState.False;
			dgv.ReadOnly = !edit;
			bool rovnake = nove.Count == zobrazene.Count && dgv.ColumnCount == nove.Count;
			for (int i = 0; rovnake && i < nove.Count; i++)
				rovnake = nove[i] == zobrazene[i] && dgv.Columns[i].Tag is string && (string)dgv.Columns[i].Tag == TypStlpca(nove[i], edit);
			if (!rovnake)
			{
				if (dgv.CurrentCell != null)
					stlpecAktualnej = zobrazene[dgv.CurrentCell.ColumnIndex];
				// Mono si necha prvy zobrazeny stlpec aj po vymene stlpcov: posun sa vrati na prvy stlpec bunkou v nom
				// (zoznam bez riadkov na to dostane na chvilu jeden riadok)
				if (dgv.RowCount == 0 && dgv.ColumnCount > 0)
					dgv.RowCount = 1;
				if (dgv.RowCount > 0)
					dgv.CurrentCell = dgv[0, 0];
				// Mono pri mazani riadkov presuva aktualnu bunku, mimo zobrazenych riadkov na neplatny index
				dgv.CurrentCell = null;
				dgv.RowCount = 0;
				dgv.Columns.Clear();
				zobrazene = nove;
				foreach (GridEXColumn c in nove)
					dgv.Columns.Add(VytvorStlpec(c, edit));
				noveStlpce = true;
			}
			for (int i = 0; i < nove.Count; i++)
			{
				GridEXColumn c = nove[i];
				DataGridViewColumn dc = dgv.Columns[i];
				dc.HeaderText = c.Caption;
				if (dc.Width != c.Width && c.Width > 0)
					dc.Width = Math.Max(dc.MinimumWidth, c.Width);
				dc.ReadOnly = !edit || c.EditType == EditType.NoEdit || !c.Selectable;
				dc.Resizable = c.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
				dc.ToolTipText = c.HeaderToolTip;
				dc.HeaderCell.SortGlyphDirection = c.SortIndicator == SortOrder.Ascending ? System.Windows.Forms.SortOrder.Ascending : (c.SortIndicator == SortOrder.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.None);
				if (c.WordWrap)
					dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
				dc.Frozen = i < frozen;
			}
		}

		private static bool JeCheckBox(GridEXColumn c)
		{
			return c.ColumnType == ColumnType.CheckBox || c.EditType == EditType.CheckBox;
		}

		private string TypStlpca(GridEXColumn c, bool edit)
		{
			if (JeCheckBox(c))
				return "check";
			if (c.ColumnType == ColumnType.Image)
				return "image";
			if (c.ButtonStyle == ButtonStyle.ButtonCell)
				return "button";
			if (edit && c.EditType != EditType.NoEdit && (c.HasValueList || c.DropDown != null))
				return "combo";
			return "text";
		}

		private DataGridViewColumn VytvorStlpec(GridEXColumn c, bool edit)
		{
			string typ = TypStlpca(c, edit);
			DataGridViewColumn dc;
			switch (typ)
			{
				case "check":
					dc = new DataGridViewCheckBoxColumn();
					break;
				case "image":
					DataGridViewImageColumn ic = new DataGridViewImageColumn();
					ic.ImageLayout = DataGridViewImageCellLayout.Zoom;
					ic.DefaultCellStyle.NullValue = null;
					dc = ic;
					break;
				case "button":
					DataGridViewButtonColumn bc = new DataGridViewButtonColumn();
					bc.Text = c.ButtonText;
					bc.UseColumnTextForButtonValue = c.ButtonText != "";
					dc = bc;
					break;
				case "combo":
					DataGridViewComboBoxColumn cc = new DataGridViewComboBoxColumn { CellTemplate = new ZoznamovaBunka() };
					cc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					List<GridEXValueListItem> polozky = new List<GridEXValueListItem>();
					if (c.HasValueList)
					{
						foreach (GridEXValueListItem i in c.ValueList)
							polozky.Add(i);
					}
					else
						polozky.AddRange(c.DropDown.Polozky());
					cc.Items.AddRange(polozky.ToArray());
					dc = cc;
					break;
				default:
					dc = new DataGridViewTextBoxColumn { CellTemplate = new TextovaBunka() };
					break;
			}
			dc.Tag = typ;
			dc.Name = c.Key;
			dc.SortMode = DataGridViewColumnSortMode.Programmatic;
			dc.Width = c.Width > 0 ? c.Width : 100;
			return dc;
		}

		// Ctrl+Enter patrí programu (otvorí aktuálny záznam); DataGridView pod Mono by ním ešte pri stlačení skočil
		// na posledný riadok (ako Ctrl+šípkou dole), takže by sa otvoril iný záznam. Aj Ctrl+0 patrí programu (vráti
		// veľkosť písma); DataGridView by ním, aj Ctrl+0 na numerickej klávesnici, vymazal aktuálnu bunku (ProcessZeroKey).
		private sealed class Mriezka : DataGridView
		{
			protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.KeyData != (Keys.Control | Keys.Enter) && e.KeyData != (Keys.Control | Keys.D0) && e.KeyData != (Keys.Control | Keys.NumPad0) && base.ProcessDataGridViewKey(e);

			// Escape v úprave bunky ju zruší (CancelEdit), no Mono pritom zahodí pole úpravy s fokusom a fokus mriežke nevráti
			// (ako po Enter): ďalšie klávesy, aj pustenie Escape, by išli zrušenému oknu, nie mriežke a programu.
			protected override bool ProcessDialogKey(Keys keyData)
			{
				bool zrus = keyData == Keys.Escape && IsCurrentCellInEditMode;
				if (!base.ProcessDialogKey(keyData))
					return false;
				if (zrus)
					Focus();
				return true;
			}
		}

		// Bunka, z ktorej zmazaný text dá prázdnu hodnotu (ako EmptyStringValue mriežky); Mono prázdny text prevádza
		// na typ doterajšej hodnoty (číslo) a zápis odmietne.
		private sealed class TextovaBunka : DataGridViewTextBoxCell
		{
			// Kláves s Ctrl je povel programu (Ctrl+Shift+E, Ctrl+R ...), úpravu bunky nezačne; Mono ju začne pri každom písmene
			// či číslici, aj s Ctrl, a pustenie klávesu by potom dostalo pole úpravy, nie program.
			public override bool KeyEntersEditMode(KeyEventArgs e) => !e.Control && base.KeyEntersEditMode(e);

			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				if (formattedValue is string && ((string)formattedValue).Trim() == "")
					return DBNull.Value;
				return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
			}
		}

		// Bunka so zoznamom: Mono ju neprekladá cez DisplayMember/ValueMember ako .NET (ukázala by id a vybraný text by prevádzala
		// na typ doterajšej hodnoty, číslo: zápis odmietne a bunka ostane v úprave). Text hodnoty jej dá Dgv_CellFormatting, zoznam
		// úpravy začne na ňom a vybraný text sa zapíše ako hodnota jeho položky; položky nie sú DataSource, lebo viazaný zoznam
		// Mono nenechá bez výberu (prázdna bunka by dostala prvú položku).
		private sealed class ZoznamovaBunka : DataGridViewComboBoxCell
		{
			// kláves s Ctrl úpravu nezačne (ako v TextovaBunka)
			public override bool KeyEntersEditMode(KeyEventArgs e) => !e.Control && base.KeyEntersEditMode(e);

			public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				ComboBox cb = (ComboBox)DataGridView.EditingControl;
				cb.SelectedIndex = cb.FindStringExact(Convert.ToString(initialFormattedValue));
			}

			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				foreach (GridEXValueListItem i in Items)
					if (i.Text == (string)formattedValue)
						return i.Value;
				return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
			}
		}

		private void SyncRiadky()
		{
			UkonciUpravu();
			riadkyDirty = false;
			object staryAktualny = aktualny >= 0 && aktualny < riadky.Count ? KlucRiadku(riadky[aktualny]) : null;
			HashSet<object> vybrane = new HashSet<object>();
			if (dgv.ColumnCount > 0)
				foreach (GridEXRow r in VybraneRiadkyBezSync())
					vybrane.Add(KlucRiadku(r));
			int staryPocet = riadky.Count;

			List<GridEXRow> nove = new List<GridEXRow>();
			Dictionary<object, GridEXRow> stare = new Dictionary<object, GridEXRow>(cache);
			cache.Clear();
			if (zoznam != null)
			{
				for (int i = 0; i < zoznam.Count; i++)
				{
					object item = zoznam[i];
					if (item == null)
						continue;
					GridEXRow r;
					if (!stare.TryGetValue(Kluc(item), out r))
						r = new GridEXRow(this, item, i, RowType.Record);
					r.DataRow = item;
					r.DataIndex = i;
					cache[Kluc(item)] = r;
					nove.Add(r);
				}
			}
			// LoadingRow pre kazdy nacitany riadok
			if (LoadingRow != null)
				foreach (GridEXRow r in nove)
				{
					r.ZrusTexty();
					LoadingRow(this, new RowLoadEventArgs(r));
				}
			// filter
			if (rootTable.FilterCondition != null)
				nove = nove.FindAll(r => rootTable.FilterCondition.Evaluate(r));
			// triedenie: najprv podla skupin, potom podla klucov
			List<KeyValuePair<GridEXColumn, SortOrder>> kluce = new List<KeyValuePair<GridEXColumn, SortOrder>>();
			List<GridEXGroup> skupiny = new List<GridEXGroup>();
			foreach (GridEXGroup g in rootTable.Groups)
				if (g.Column != null)
				{
					skupiny.Add(g);
					kluce.Add(new KeyValuePair<GridEXColumn, SortOrder>(g.Column, g.SortOrder == SortOrder.None ? SortOrder.Ascending : g.SortOrder));
				}
			foreach (GridEXSortKey k in rootTable.SortKeys)
				if (k.Column != null && k.SortOrder != SortOrder.None)
					kluce.Add(new KeyValuePair<GridEXColumn, SortOrder>(k.Column, k.SortOrder));
			if (kluce.Count > 0)
			{
				Comparison<GridEXRow> cmp = (a, b) =>
				{
					foreach (KeyValuePair<GridEXColumn, SortOrder> kv in kluce)
					{
						object va = HodnotaTriedenia(a, kv.Key);
						object vb = HodnotaTriedenia(b, kv.Key);
						int c;
						if (kv.Value == SortOrder.Descending && kv.Key.SortComparerReverse != null)
						{
							c = kv.Key.SortComparerReverse.Compare(va, vb);
							if (c != 0)
								return c;
							continue;
						}
						c = kv.Key.SortComparer != null ? kv.Key.SortComparer.Compare(va, vb) : Porovnanie.Compare(va, vb);
						if (c != 0)
							return kv.Value == SortOrder.Descending ? -c : c;
					}
					return a.DataIndex.CompareTo(b.DataIndex);
				};
				nove.Sort(cmp);
			}
			zaznamy = nove;
			foreach (GridEXRow r in nove)
			{
				r.Parent = null;
				r.Level = 0;
				r.Position = -1;
			}
			// hlavicky skupin
			if (skupiny.Count > 0)
			{
				koren = Zoskup(nove, skupiny, 0, null, "");
				if (LoadingRow != null)
					foreach (GridEXRow h in VsetkyHlavicky(koren))
						LoadingRow(this, new RowLoadEventArgs(h));
			}
			else
			{
				rozbalene.Clear();
				koren = nove;
			}
			PrepocitajSucty();
			Zobraz(staryAktualny, vybrane);
			if (staryPocet != riadky.Count)
				RowCountChanged?.Invoke(this, EventArgs.Empty);
			object novyItem = aktualny >= 0 ? KlucRiadku(riadky[aktualny]) : null;
			if (!Equals(novyItem, staryAktualny))
			{
				tichy--;
				try
				{
					CurrentCellChanged?.Invoke(this, EventArgs.Empty);
					SelectionChanged?.Invoke(this, EventArgs.Empty);
				}
				finally
				{
					tichy++;
				}
			}
		}

		// suctovy riadok: hodnoty podla AggregateFunction stlpcov nad zobrazenymi zaznamami; nepatri ziadnej skupine, LoadingRow ho nedostava
		private void PrepocitajSucty()
		{
			if (totalRow != InheritableBoolean.True)
			{
				celkom = null;
				return;
			}
			celkom = new GridEXRow(this, null, -1, RowType.TotalRow);
			foreach (GridEXColumn c in rootTable.Columns)
				if (c.AggregateFunction != AggregateFunction.None)
					celkom.SetUnbound(c, Agreguj(c));
		}

		private object Agreguj(GridEXColumn c)
		{
			if (c.AggregateFunction == AggregateFunction.Count)
				return zaznamy.Count;
			int pocet = 0;
			decimal suma = 0;
			object min = null, max = null;
			foreach (GridEXRow r in zaznamy)
			{
				object v = r.Cells[c].Value;
				if (Porovnanie.JePrazdne(v) || v is string && ((string)v).Trim() == "")
					continue;
				pocet++;
				if (min == null || Porovnanie.Compare(v, min) < 0)
					min = v;
				if (max == null || Porovnanie.Compare(v, max) > 0)
					max = v;
				decimal d;
				if (v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool))
					suma += Convert.ToDecimal(v);
				else if (decimal.TryParse(Convert.ToString(v), out d))
					suma += d;
			}
			switch (c.AggregateFunction)
			{
				case AggregateFunction.ValueCount:
					return pocet;
				case AggregateFunction.Sum:
					return suma;
				case AggregateFunction.Average:
					return pocet > 0 ? (object)(suma / pocet) : null;
				case AggregateFunction.Min:
					return min;
				case AggregateFunction.Max:
					return max;
			}
			return null;
		}

		// hodnota, podla ktorej sa riadky triedia a filtruju
		internal static object HodnotaTriedenia(GridEXRow r, GridEXColumn c)
		{
			if (c.CompareTarget == ColumnCompareTarget.DisplayText)
				return r.Cells[c].Text;
			return r.Cells[c].Value;
		}

		// hodnota, podla ktorej sa riadky delia do skupin
		private static object HodnotaSkupiny(GridEXRow r, GridEXGroup g)
		{
			if (g.GroupInterval == GroupInterval.Text || g.Column.GroupInterval == GroupInterval.Text || g.Column.DefaultGroupInterval == GroupInterval.Text || g.Column.CompareTarget == ColumnCompareTarget.DisplayText)
				return r.Cells[g.Column].Text;
			return r.Cells[g.Column].Value;
		}

		private bool PredvoleneRozbalene()
		{
			return GroupMode != GroupMode.Collapsed && rootTable.GroupMode != GroupMode.Collapsed && DefaultGroupMode != GroupMode.Collapsed;
		}

		private List<GridEXRow> Zoskup(List<GridEXRow> zaznamyUrovne, List<GridEXGroup> skupiny, int uroven, GridEXRow parent, string cesta)
		{
			List<GridEXRow> vysledok = new List<GridEXRow>();
			GridEXGroup g = skupiny[uroven];
			int i = 0;
			while (i < zaznamyUrovne.Count)
			{
				object hodnota = HodnotaSkupiny(zaznamyUrovne[i], g);
				int j = i + 1;
				while (j < zaznamyUrovne.Count && Porovnanie.Compare(HodnotaSkupiny(zaznamyUrovne[j], g), hodnota) == 0)
					j++;
				List<GridEXRow> cast = zaznamyUrovne.GetRange(i, j - i);
				GridEXRow h = new GridEXRow(this, null, -1, RowType.GroupHeader);
				h.Group = g;
				h.GroupValue = Porovnanie.JePrazdne(hodnota) ? null : hodnota;
				string text = cast[0].Cells[g.Column].Text;
				if (text == "" && g.Column.GroupEmptyString != "")
					text = g.Column.GroupEmptyString;
				h.GroupCaption = (g.HeaderCaption != "" ? g.HeaderCaption : g.Column.Caption) + ": " + text;
				h.Parent = parent;
				h.Level = uroven;
				h.KlucSkupiny = cesta + "|" + uroven + ":" + Convert.ToString(hodnota);
				bool rozb;
				h.expanded = rozbalene.TryGetValue(h.KlucSkupiny, out rozb) ? rozb : PredvoleneRozbalene();
				h.zaznamy = cast;
				if (uroven + 1 < skupiny.Count)
					h.deti = Zoskup(cast, skupiny, uroven + 1, h, h.KlucSkupiny);
				else
				{
					h.deti = cast;
					foreach (GridEXRow r in cast)
					{
						r.Parent = h;
						r.Level = uroven + 1;
					}
				}
				vysledok.Add(h);
				i = j;
			}
			return vysledok;
		}

		private static IEnumerable<GridEXRow> VsetkyHlavicky(List<GridEXRow> rows)
		{
			foreach (GridEXRow r in rows)
			{
				if (r.RowType != RowType.GroupHeader)
					continue;
				foreach (GridEXRow d in VsetkyHlavicky(r.deti))
					yield return d;
				yield return r;
			}
		}

		private static void Rozvin(List<GridEXRow> rows, List<GridEXRow> ciel)
		{
			foreach (GridEXRow r in rows)
			{
				r.Position = ciel.Count;
				ciel.Add(r);
				if (r.RowType == RowType.GroupHeader && r.expanded)
					Rozvin(r.deti, ciel);
			}
		}

		// kluc riadku pre obnovenie aktualneho a vybranych riadkov
		private static object KlucRiadku(GridEXRow r)
		{
			if (r.RowType == RowType.GroupHeader)
				return r.KlucSkupiny;
			return Kluc(r.DataRow);
		}

		// zobrazi riadky podla rozbalenia skupin
		private void Zobraz(object staryAktualny, HashSet<object> vybrane)
		{
			foreach (GridEXRow r in zaznamy)
				r.Position = -1;
			List<GridEXRow> l = new List<GridEXRow>();
			Rozvin(koren, l);
			riadky = l;
			tichy++;
			try
			{
				if (dgv.CurrentCell != null)
					stlpecAktualnej = zobrazene[dgv.CurrentCell.ColumnIndex];
				dgv.CurrentCell = null;
				dgv.RowCount = 0;
				if (dgv.ColumnCount > 0)
					dgv.RowCount = riadky.Count + (celkom != null ? 1 : 0);
				int novyAktualny = -1;
				if (staryAktualny != null)
					novyAktualny = riadky.FindIndex(r => Equals(KlucRiadku(r), staryAktualny));
				if (novyAktualny < 0 && riadky.Count > 0)
					novyAktualny = Math.Min(Math.Max(aktualny, 0), riadky.Count - 1);
				aktualny = -1;
				NastavAktualny(novyAktualny, false);
				stlpecAktualnej = null;
				if (dgv.MultiSelect && vybrane != null && vybrane.Count > 1)
				{
					foreach (GridEXRow r in riadky)
						if (vybrane.Contains(KlucRiadku(r)))
							dgv.Rows[r.Position].Selected = true;
				}
			}
			finally
			{
				tichy--;
			}
		}

		// rozbalenie alebo zbalenie skupiny
		internal void RozbalSkupinu(GridEXRow h, bool rozbal)
		{
			if (h.RowType != RowType.GroupHeader)
				return;
			rozbalene[h.KlucSkupiny] = rozbal;
			if (vSync)
				return;
			Sync();
			object akt = aktualny >= 0 && aktualny < riadky.Count ? KlucRiadku(riadky[aktualny]) : null;
			Zobraz(akt, null);
		}

		internal void RozbalUroven(GridEXGroup g, bool rozbal)
		{
			Sync();
			foreach (GridEXRow h in VsetkyHlavicky(koren))
				if (g == null || h.Group == g)
				{
					h.expanded = rozbal;
					rozbalene[h.KlucSkupiny] = rozbal;
				}
			object akt = aktualny >= 0 && aktualny < riadky.Count ? KlucRiadku(riadky[aktualny]) : null;
			Zobraz(akt, null);
		}

		#endregion

		#region udalosti mriezky

		private GridEXRow RiadokMriezky(int index)
		{
			if (index == riadky.Count && celkom != null)
				return celkom;
			if (index < 0 || index >= riadky.Count)
				return null;
			return riadky[index];
		}

		private GridEXColumn StlpecMriezky(int index)
		{
			if (index < 0 || index >= zobrazene.Count)
				return null;
			return zobrazene[index];
		}

		private void Dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (r == null || c == null)
				return;
			if (r.RowType == RowType.TotalRow)
			{
				e.Value = c.AggregateFunction != AggregateFunction.None || r.bunky.ContainsKey(c) ? r.Cells[c].Value : null;
				if (e.Value is bool || (dgv.Columns[e.ColumnIndex].Tag as string) != "text")
					e.Value = null;
				return;
			}
			if (r.RowType != RowType.Record)
				return;
			GridEXCell cell = r.Cells[c];
			object v;
			try
			{
				v = cell.Value;
			}
			catch (Exception)
			{
				v = null;
			}
			string typ = dgv.Columns[e.ColumnIndex].Tag as string;
			if (typ == "check")
			{
				if (c.ActAsSelector)
					v = r.IsChecked;
				else if (v == null || v is DBNull)
					v = false;
				else if (!(v is bool))
				{
					try
					{
						v = Convert.ToBoolean(v);
					}
					catch (Exception)
					{
						v = false;
					}
				}
			}
			else if (typ == "image")
			{
				if (cell.Image != null)
					v = cell.Image;
				else if (ImageList != null && cell.ImageIndex >= 0 && cell.ImageIndex < ImageList.Images.Count)
					v = ImageList.Images[cell.ImageIndex];
				else if (v is byte[])
				{
					try
					{
						v = Image.FromStream(new MemoryStream((byte[])v));
					}
					catch (ArgumentException)
					{
						v = null;
					}
				}
				else if (!(v is Image))
					v = null;
				// Mono kreslí namiesto prázdnej hodnoty obrázkovej bunky červený krížik
				if (v == null)
					v = PrazdnyObrazok;
			}
			e.Value = v;
		}

		private static readonly Image PrazdnyObrazok = new Bitmap(1, 1);

		private void Dgv_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			// Mono zapise aj do bunky len na citanie (ProcessZeroKey; Ctrl+0 vsak Mriezka necha programu); pouzivatel ju menit nemoze
			if (r == null || c == null || dgv[e.ColumnIndex, e.RowIndex].ReadOnly)
				return;
			GridEXCell cell = r.Cells[c];
			object stara = cell.Value;
			object nova = e.Value;
			if (!Porovnanie.JePrazdne(stara) && !Porovnanie.JePrazdne(nova) && Porovnanie.Compare(stara, nova) == 0)
				return;
			if (Porovnanie.JePrazdne(stara) && (Porovnanie.JePrazdne(nova) || nova is string && (string)nova == ""))
				return;
			UpdatingCellEventArgs ue = new UpdatingCellEventArgs(c, stara, nova);
			UpdatingCell?.Invoke(this, ue);
			if (ue.Cancel)
				return;
			try
			{
				if (c.ActAsSelector)
					r.IsChecked = nova is bool && (bool)nova;
				else
					cell.Value = ue.Value;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			CellValueChanged?.Invoke(this, new ColumnActionEventArgs(c));
			CellUpdated?.Invoke(this, new ColumnActionEventArgs(c));
			RecordUpdated?.Invoke(this, EventArgs.Empty);
		}

		private void Dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// zaskrtavacie polia sa zapisu hned
			if (dgv.IsCurrentCellDirty && dgv.CurrentCell is DataGridViewCheckBoxCell)
				dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void Dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (r == null || c == null)
				return;
			if (r.RowType != RowType.Record)
			{
				e.Cancel = true;
				return;
			}
			EditingCellEventArgs ee = new EditingCellEventArgs(c, r.Cells[c].Value);
			EditingCell?.Invoke(this, ee);
			e.Cancel = ee.Cancel;
		}

		private void Dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			if (r != null && FormattingRow != null)
				FormattingRow(this, new RowLoadEventArgs(r));
			if (r != null && r.RowType == RowType.GroupHeader)
			{
				KresliHlavicku(e.Graphics, e.RowBounds, r, (e.State & DataGridViewElementStates.Selected) != 0);
				e.Handled = true;
			}
		}

		private const int Odsadenie = 16;

		// hlavicka skupiny cez cely riadok: znak rozbalenia a popis
		private void KresliHlavicku(Graphics g, Rectangle b, GridEXRow r, bool vybrany)
		{
			GridEXFormatStyle st = r.RowStyle ?? rootTable.GroupRowFormatStyle;
			Color pozadie = vybrany ? SystemColors.Highlight : (st != null && !st.BackColor.IsEmpty ? st.BackColor : (GroupRowFormatStyle.BackColor.IsEmpty ? Color.FromArgb(235, 235, 235) : GroupRowFormatStyle.BackColor));
			Color popredie = vybrany ? SystemColors.HighlightText : (st != null && !st.ForeColor.IsEmpty ? st.ForeColor : SystemColors.ControlText);
			using (Brush br = new SolidBrush(pozadie))
				g.FillRectangle(br, b);
			g.DrawLine(SystemPens.ControlDark, b.Left, b.Bottom - 1, b.Right, b.Bottom - 1);
			int x = b.Left + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) + r.Level * Odsadenie + 3;
			Rectangle znak = new Rectangle(x, b.Top + (b.Height - 9) / 2, 9, 9);
			g.FillRectangle(Brushes.White, znak);
			g.DrawRectangle(SystemPens.ControlDarkDark, znak);
			g.DrawLine(Pens.Black, znak.Left + 2, znak.Top + 4, znak.Right - 2, znak.Top + 4);
			if (!r.expanded)
				g.DrawLine(Pens.Black, znak.Left + 4, znak.Top + 2, znak.Left + 4, znak.Bottom - 2);
			Font f = Font;
			Font tucne = FontCache.Get(f.FontFamily.Name, f.Size, f.Style | FontStyle.Bold);
			TextRenderer.DrawText(g, r.GroupCaption ?? "", tucne, new Rectangle(znak.Right + 6, b.Top, Math.Max(0, b.Right - znak.Right - 6), b.Height), popredie, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}

		private void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (r != null && c != null && r.RowType == RowType.TotalRow)
			{
				e.CellStyle.BackColor = SystemColors.Control;
				e.CellStyle.SelectionBackColor = SystemColors.Control;
				e.CellStyle.SelectionForeColor = SystemColors.ControlText;
				e.CellStyle.Font = FontCache.Get(Font.FontFamily.Name, Font.Size, FontStyle.Bold);
				TotalRowFormatStyle.ApplyTo(e.CellStyle, Font);
				string fs = c.TotalFormatString != "" ? c.TotalFormatString : c.FormatString;
				if (e.Value is IFormattable && fs != "")
				{
					e.Value = ((IFormattable)e.Value).ToString(fs, null);
					e.FormattingApplied = true;
				}
				return;
			}
			if (r == null || c == null || r.RowType != RowType.Record)
				return;
			Font f = Font;
			if (AlternatingColors && e.RowIndex % 2 == 1)
				AlternatingRowFormatStyle.ApplyTo(e.CellStyle, f);
			rootTable.RowFormatStyle.ApplyTo(e.CellStyle, f);
			c.CellStyle.ApplyTo(e.CellStyle, f);
			if (c.TextAlignment != TextAlignment.Empty)
				new GridEXFormatStyle { TextAlignment = c.TextAlignment }.ApplyTo(e.CellStyle, f);
			foreach (GridEXFormatCondition fc in rootTable.FormatConditions)
			{
				if (fc.TargetColumn != null && fc.TargetColumn != c)
					continue;
				bool plati;
				try
				{
					plati = fc.Plati(r);
				}
				catch (Exception)
				{
					plati = false;
				}
				if (plati && fc.FormatStyle != null)
					fc.FormatStyle.ApplyTo(e.CellStyle, f);
			}
			if (r.RowStyle != null)
				r.RowStyle.ApplyTo(e.CellStyle, f);
			GridEXCell cell;
			if (r.bunky.TryGetValue(c, out cell) && cell.FormatStyle != null)
				cell.FormatStyle.ApplyTo(e.CellStyle, f);
			if (!e.CellStyle.BackColor.IsEmpty && e.CellStyle.BackColor != dgv.DefaultCellStyle.BackColor)
				e.CellStyle.SelectionBackColor = Zmiesaj(e.CellStyle.BackColor, SystemColors.Highlight);
			string typ = dgv.Columns[e.ColumnIndex].Tag as string;
			if (typ == "text" && cell != null && cell.zobrazenyText != null)
			{
				e.Value = cell.zobrazenyText;
				e.FormattingApplied = true;
			}
			else if ((typ == "text" || typ == "combo") && e.Value != null && !(e.Value is DBNull))
			{
				string t = c.ValueList.Text(e.Value);
				if (t == null && c.DropDown != null)
					t = c.DropDown.TextHodnoty(e.Value);
				if (t != null)
				{
					e.Value = t;
					e.FormattingApplied = true;
				}
				else if (!string.IsNullOrEmpty(c.FormatString) && e.Value is IFormattable)
				{
					e.Value = ((IFormattable)e.Value).ToString(c.FormatString, null);
					e.FormattingApplied = true;
				}
			}
		}

		private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			// suctovy riadok nema zaznam na zaskrtnutie ani obrazok: bunka bez obsahu (Mono by kreslil prazdny zaskrtavac a cerveny krizik)
			if (r != null && r.RowType == RowType.TotalRow && e.ColumnIndex >= 0 && (dgv.Columns[e.ColumnIndex].Tag as string) != "text")
			{
				e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
				e.Handled = true;
				return;
			}
			if (DrawGridArea == null)
				return;
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (r == null || c == null || c.OwnerDrawnMode == ColumnOwnerDrawnMode.None)
				return;
			e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
			DrawGridAreaEventArgs de = new DrawGridAreaEventArgs(e.Graphics, e.CellBounds, r, c);
			DrawGridArea(this, de);
			if (!de.Handled)
				e.PaintContent(e.ClipBounds);
			e.Handled = true;
		}

		private static Color Zmiesaj(Color a, Color b)
		{
			return Color.FromArgb((a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2);
		}

		private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (c == null || e.Button != MouseButtons.Left)
				return;
			ColumnHeaderClick?.Invoke(this, new ColumnActionEventArgs(c));
			if (!c.AllowSort || AllowSort == InheritableBoolean.False || rootTable.AllowSort == InheritableBoolean.False || !HeaderClickSort)
				return;
			SortOrder smer = SortOrder.Ascending;
			if (rootTable.SortKeys.Count == 1 && rootTable.SortKeys[0].Column == c && rootTable.SortKeys[0].SortOrder == SortOrder.Ascending)
				smer = SortOrder.Descending;
			rootTable.SortKeys.Clear();
			rootTable.SortKeys.Add(new GridEXSortKey(c, smer));
			ZmenaStlpcov();
			Sync();
			SortKeysChanged?.Invoke(this, EventArgs.Empty);
		}

		private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			if (r != null && r.RowType == RowType.GroupHeader)
				r.Expanded = !r.Expanded;
			else if (r != null)
				RowDoubleClick?.Invoke(this, new RowActionEventArgs(r));
		}

		// mriezka po vytvoreni okna nastavi aktualnu bunku na zaciatok: vrati sa aktualny riadok
		private void Dgv_HandleCreated(object sender, EventArgs e)
		{
			int a = aktualny;
			dgv.BeginInvoke(new MethodInvoker(delegate
			{
				if (a >= 0 && a < riadky.Count && (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != a))
					NastavAktualny(a, false);
			}));
		}

		private void Dgv_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
			if (e.Handled)
				return;
			GridEXRow r = RiadokMriezky(aktualny);
			if (r == null || r.RowType != RowType.GroupHeader)
				return;
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract)
			{
				r.Expanded = false;
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Add)
			{
				r.Expanded = true;
				e.Handled = true;
			}
		}

		// klik na znak rozbalenia hlavicky skupiny
		private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			if (r == null || r.RowType != RowType.GroupHeader || e.Button != MouseButtons.Left)
				return;
			Rectangle b = dgv.GetRowDisplayRectangle(e.RowIndex, false);
			Point p = dgv.PointToClient(Cursor.Position);
			int x = b.Left + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) + r.Level * Odsadenie;
			if (p.X >= x && p.X <= x + Odsadenie)
				r.Expanded = !r.Expanded;
		}

		private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Mono po kliknuti do zaskrtavacieho pola zmenu bunky nehlasi (CurrentCellDirtyStateChanged): zapise sa tu
			if (dgv.IsCurrentCellInEditMode && dgv.CurrentCell is DataGridViewCheckBoxCell)
				dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (c == null || e.RowIndex < 0)
				return;
			if (c.ButtonStyle != ButtonStyle.NoButton)
				ColumnButtonClick?.Invoke(this, new ColumnActionEventArgs(c));
		}

		private void Dgv_SelectionChanged(object sender, EventArgs e)
		{
			if (tichy > 0)
				return;
			AktualnyZMriezky();
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		private void Dgv_CurrentCellChanged(object sender, EventArgs e)
		{
			if (tichy > 0)
				return;
			if (dgv.CurrentCell != null)
				aktualny = dgv.CurrentCell.RowIndex;
			CurrentCellChanged?.Invoke(this, EventArgs.Empty);
		}

		private void Dgv_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			GridEXRow r = RiadokMriezky(e.RowIndex);
			GridEXColumn c = StlpecMriezky(e.ColumnIndex);
			if (c == null)
				return;
			if (r == null)
			{
				e.ToolTipText = c.HeaderToolTip;
				return;
			}
			GridEXCell cell = r.Cells[c];
			string text = cell.ToolTipText ?? (c.CellToolTipText != "" ? c.CellToolTipText : null);
			if (FetchCellToolTipText != null)
			{
				FetchCellToolTipTextEventArgs fe = new FetchCellToolTipTextEventArgs(cell, text ?? cell.Text);
				FetchCellToolTipText(this, fe);
				text = fe.ToolTipText;
			}
			if (text != null)
				e.ToolTipText = text;
		}

		private void Dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (tichy > 0)
				return;
			GridEXColumn c = StlpecMriezky(e.Column.Index);
			if (c == null)
				return;
			SizingColumnEventArgs se = new SizingColumnEventArgs(c, e.Column.Width);
			SizingColumn?.Invoke(this, se);
			tichy++;
			try
			{
				if (se.Cancel)
					e.Column.Width = c.Width;
				else
					c.Width = se.NewWidth;
			}
			finally
			{
				tichy--;
			}
			ColumnResized?.Invoke(this, new ColumnActionEventArgs(c));
		}

		private void Dgv_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (tichy > 0)
				return;
			GridEXColumn c = StlpecMriezky(e.Column.Index);
			if (c != null)
				ColumnMoved?.Invoke(this, new ColumnActionEventArgs(c));
		}

		#endregion

		#region ostatne

		// sirka stlpca podla textov
		internal void AutoSizeColumn(GridEXColumn column)
		{
			Sync();
			int w = TextRenderer.MeasureText(column.Caption ?? "", Font).Width + 24;
			int n = Math.Min(riadky.Count, 500);
			for (int i = 0; i < n; i++)
			{
				string t;
				try
				{
					t = riadky[i].Cells[column].Text;
				}
				catch (Exception)
				{
					t = "";
				}
				w = Math.Max(w, TextRenderer.MeasureText(t, Font).Width + 10);
			}
			column.Width = Math.Min(w, 600);
		}

		public void AutoSizeColumns()
		{
			foreach (GridEXColumn c in rootTable.Columns)
				if (c.Visible)
					AutoSizeColumn(c);
		}

		public GridArea HitTest()
		{
			Point p = PointToClient(Cursor.Position);
			return HitTest(p.X, p.Y);
		}

		public GridArea HitTest(int x, int y)
		{
			DataGridView.HitTestInfo hi = dgv.HitTest(x, y);
			switch (hi.Type)
			{
				case DataGridViewHitTestType.Cell:
					return GridArea.Cell;
				case DataGridViewHitTestType.ColumnHeader:
					return GridArea.ColumnHeader;
				case DataGridViewHitTestType.RowHeader:
					return GridArea.RowHeader;
			}
			return GridArea.Nothing;
		}

		public int RowPositionFromPoint()
		{
			Point p = PointToClient(Cursor.Position);
			return RowPositionFromPoint(p.X, p.Y);
		}

		public int RowPositionFromPoint(int x, int y)
		{
			return dgv.HitTest(x, y).RowIndex;
		}

		public GridEXColumn ColumnFromPoint()
		{
			Point p = PointToClient(Cursor.Position);
			return ColumnFromPoint(p.X, p.Y);
		}

		public GridEXColumn ColumnFromPoint(int x, int y)
		{
			return StlpecMriezky(dgv.HitTest(x, y).ColumnIndex);
		}

		public bool IsFieldChooserVisible()
		{
			return fieldChooser != null && !fieldChooser.IsDisposed && fieldChooser.Visible;
		}

		private GridEXFieldChooser fieldChooser;

		public GridEXFieldChooser ShowFieldChooser()
		{
			return ShowFieldChooser(FindForm(), "");
		}

		public GridEXFieldChooser ShowFieldChooser(Form owner)
		{
			return ShowFieldChooser(owner, "");
		}

		public GridEXFieldChooser ShowFieldChooser(Form owner, string caption)
		{
			if (IsFieldChooserVisible())
			{
				fieldChooser.Activate();
				return fieldChooser;
			}
			fieldChooser = new GridEXFieldChooser(this);
			if (!string.IsNullOrEmpty(caption))
				fieldChooser.Text = caption;
			fieldChooser.Owner = owner;
			fieldChooser.Show();
			return fieldChooser;
		}

		public void HideFieldChooser()
		{
			if (IsFieldChooserVisible())
				fieldChooser.Close();
		}

		// subor rozlozeni: vsetky pomenovane rozlozenia (pohlady) mriezky a ktore je aktualne
		public void SaveLayoutFile(Stream stream)
		{
			StreamWriter w = new StreamWriter(stream);
			if (Layouts.Count == 0)
			{
				w.Write(GetLayout().LayoutString);
				w.Flush();
				return;
			}
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("GridEXLayoutFile");
			doc.AppendChild(root);
			foreach (GridEXLayout l in Layouts)
			{
				XmlElement e = doc.CreateElement("Layout");
				e.SetAttribute("Key", l.Key ?? "");
				e.SetAttribute("Description", l.Description ?? "");
				if (l == currentLayout)
					e.SetAttribute("Current", "True");
				e.InnerXml = string.IsNullOrEmpty(l.LayoutString) ? "" : l.LayoutString;
				root.AppendChild(e);
			}
			w.Write(doc.OuterXml);
			w.Flush();
		}

		// nacita pohlady zo suboru; subor s jedinym rozlozenim (bez pohladov) da jeden pohlad
		public void LoadLayoutFile(Stream stream)
		{
			StreamReader r = new StreamReader(stream);
			string text = r.ReadToEnd();
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(text);
			}
			catch (XmlException)
			{
				doc = null;
			}
			if (doc == null || doc.DocumentElement.Name != "GridEXLayoutFile")
			{
				GridEXLayout l = new GridEXLayout();
				l.LayoutString = text;
				l.Grid = this;
				l.Apply();
				return;
			}
			Layouts.Clear();
			GridEXLayout aktualne = null;
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Layout"))
			{
				GridEXLayout l = new GridEXLayout();
				l.Key = e.GetAttribute("Key");
				l.Description = e.GetAttribute("Description");
				l.LayoutString = e.InnerXml;
				Layouts.Add(l);
				if (aktualne == null || e.GetAttribute("Current") == "True")
					aktualne = l;
			}
			if (aktualne != null)
				CurrentLayout = aktualne;
		}

		public GridEXLayout GetLayout()
		{
			GridEXLayout l = new GridEXLayout();
			l.LayoutString = GridEXLayout.Zapis(this);
			return l;
		}

		public void LoadLayout(GridEXLayout layout)
		{
			if (layout == null)
				return;
			layout.Grid = this;
			layout.Apply();
		}

		// zatvorena mriezka uz nesleduje zmeny zdroja dat
		protected override void Dispose(bool disposing)
		{
			if (disposing && sledovany != null)
			{
				sledovany.ListChanged -= Zoznam_ListChanged;
				sledovany = null;
			}
			if (disposing && fieldChooser != null && !fieldChooser.IsDisposed)
				fieldChooser.Close();
			base.Dispose(disposing);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			dgv.Font = Font;
			// Mono: pismo buniek zmena pisma mriezky neprenesie
			dgv.DefaultCellStyle.Font = Font;
			ZmenaStlpcov();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			dgv.DefaultCellStyle.ForeColor = Enabled ? SystemColors.WindowText : SystemColors.GrayText;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			dgv.Focus();
		}

		#endregion
	}
}

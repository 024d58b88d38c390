// Stand-in for the vendor's tree control (AdvTree): a tree of nodes with cells under column headers,
// drawn by this control itself, with cell selection, sorting by column and hosted controls in cells.
// Own code written from agenda2's callers; no vendor source recalled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
	public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }

	public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
	public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
	public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

	public class AdvTreeNodeCancelEventArgs : EventArgs
	{
		public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
		public eTreeAction Action { get; }
		public Node Node { get; }
		public bool Cancel { get; set; }
	}

	public class AdvTreeCellEventArgs : EventArgs
	{
		public AdvTreeCellEventArgs(eTreeAction action, Cell cell) { Action = action; Cell = cell; }
		public eTreeAction Action { get; }
		public Cell Cell { get; }
	}

	public class TreeNodeMouseEventArgs : MouseEventArgs
	{
		public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int delta, int x, int y) : base(button, clicks, x, y, delta) { Node = node; }
		public Node Node { get; }
	}

	/// <summary>Spojnice uzlov; farba sa uchováva.</summary>
	public class NodeConnector : Component
	{
		public NodeConnector() { }
		public Color LineColor { get; set; } = SystemColors.ControlDark;
		/// <summary>
		/// LineWidth is only stored. This stub draws no connector lines between nodes, and it reads
		/// LineColor only for the border of the expand box. The vendor's tree draws connector lines
		/// between nodes in this color and width.
		/// </summary>
		public int LineWidth { get; set; } = 1;
	}

	/// <summary>Šírka stĺpca.</summary>
	public class ColumnWidth
	{
		internal ColumnHeader Owner;
		private int m_absolute = 100;
		public int Absolute { get { return m_absolute; } set { m_absolute = value; Owner?.Tree?.Invalidate(); } }
		/// <summary>
		/// Relative and AutoSize are only stored. This stub takes a column's width from Absolute
		/// alone, raised to MinimumWidth. The vendor's ColumnWidth can also size a column relative
		/// to the tree or fit it to its content.
		/// </summary>
		public int Relative { get; set; }
		public bool AutoSize { get; set; }
	}

	/// <summary>Hlavička stĺpca.</summary>
	public class ColumnHeader : Component
	{
		private string m_text = "";
		private bool m_visible = true;

		public ColumnHeader() { Width = new ColumnWidth { Owner = this }; }
		public ColumnHeader(string text) : this() { m_text = text ?? ""; }

		internal AdvTree Tree;
		public string Name { get; set; }
		public object Tag { get; set; }
		public string Tooltip { get; set; }
		public ColumnWidth Width { get; }
		public int MinimumWidth { get; set; }
		public bool SortingEnabled { get; set; } = true;
		public bool Editable { get; set; } = true;
		public bool DoubleClickAutoSize { get; set; } = true;
		public IComparer SortComparer { get; set; }
		public IComparer SortComparerReverse { get; set; }
		public string ColumnName { get; set; }
		internal int SortDirection;

		public string Text { get { return m_text; } set { m_text = value ?? ""; Tree?.Invalidate(); } }
		public bool Visible { get { return m_visible; } set { m_visible = value; Tree?.Invalidate(); } }
		public int Index { get { return Tree == null ? -1 : Tree.Columns.IndexOf(this); } }

		/// <summary>Šírka podľa najširšieho textu v stĺpci.</summary>
		public void AutoSize()
		{
			if (Tree == null) return;
			int w = TextRenderer.MeasureText(m_text, Tree.Font).Width + 12;
			int ix = Index;
			foreach (Node n in Tree.VisibleNodes())
				if (n.Cells.Count > ix)
					w = Math.Max(w, TextRenderer.MeasureText(Markup2.Strip(n.Cells[ix].Text), Tree.Font).Width + 8 + (ix == 0 ? n.Level * Tree.Indent + 16 : 0));
			Width.Absolute = Math.Max(w, MinimumWidth);
		}
	}

	public class ColumnHeaderCollection : CollectionBase
	{
		private readonly AdvTree m_tree;
		internal ColumnHeaderCollection(AdvTree tree) { m_tree = tree; }
		public ColumnHeader this[int index] { get { return (ColumnHeader)List[index]; } }
		public ColumnHeader this[string name]
		{
			get { foreach (ColumnHeader c in List) if (c.Name == name) return c; return null; }
		}
		public int Add(ColumnHeader c) { return List.Add(c); }
		public void AddRange(ColumnHeader[] cs) { foreach (ColumnHeader c in cs) List.Add(c); }
		public void Insert(int index, ColumnHeader c) { List.Insert(index, c); }
		public void Remove(ColumnHeader c) { List.Remove(c); }
		public int IndexOf(ColumnHeader c) { return List.IndexOf(c); }
		public bool Contains(ColumnHeader c) { return List.Contains(c); }
		protected override void OnInsertComplete(int index, object value) { ((ColumnHeader)value).Tree = m_tree; m_tree.Invalidate(); }
		protected override void OnRemoveComplete(int index, object value) { ((ColumnHeader)value).Tree = null; m_tree.Invalidate(); }
		protected override void OnClearComplete() { m_tree.Invalidate(); }
	}

	public class ElementStyleCollection : CollectionBase
	{
		public ElementStyle this[int index] { get { return (ElementStyle)List[index]; } }
		public ElementStyle this[string name] { get { foreach (ElementStyle s in List) if (s.Name == name) return s; return null; } }
		public int Add(ElementStyle s) { return List.Add(s); }
		public void AddRange(ElementStyle[] ss) { foreach (ElementStyle s in ss) List.Add(s); }
		public void Remove(ElementStyle s) { List.Remove(s); }
		public bool Contains(ElementStyle s) { return List.Contains(s); }
	}

	/// <summary>Obrázky bunky.</summary>
	public class CellImages
	{
		internal Cell Owner;
		private Image m_image;
		private int m_imageIndex = -1;
		public Image Image { get { return m_image; } set { m_image = value; Owner?.Invalidate(); } }
		public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; Owner?.Invalidate(); } }
	}

	/// <summary>Bunka uzla v jednom stĺpci.</summary>
	public class Cell : Component
	{
		private string m_text = "";
		private Control m_hosted;

		public Cell() { Images = new CellImages { Owner = this }; }
		public Cell(string text) : this() { m_text = text ?? ""; }

		public Node Parent { get; internal set; }
		public object Tag { get; set; }
		public string Tooltip { get; set; }
		public string Name { get; set; }
		public CellImages Images { get; }
		/// <summary>
		/// This stub never reads StyleMouseOver on a cell or a node, so nothing changes under the
		/// pointer. The vendor's tree applies the mouse-over style to the item under the pointer.
		/// </summary>
		public ElementStyle StyleMouseOver { get; set; }
		public ElementStyle StyleNormal { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Editable { get; set; } = true;
		public bool Checked { get; set; }

		public string Text { get { return m_text; } set { m_text = value ?? ""; Invalidate(); } }

		/// <summary>Ovládací prvok zobrazený v bunke.</summary>
		public Control HostedControl
		{
			get { return m_hosted; }
			set
			{
				if (m_hosted == value) return;
				if (m_hosted != null && m_hosted.Parent != null) m_hosted.Parent.Controls.Remove(m_hosted);
				m_hosted = value;
				Invalidate();
			}
		}

		internal void Invalidate() { Parent?.TreeControl?.LayoutChanged(); }
	}

	public class CellCollection : CollectionBase
	{
		private readonly Node m_node;
		internal CellCollection(Node node) { m_node = node; }
		public Cell this[int index] { get { return (Cell)List[index]; } }
		public int Add(Cell c) { return List.Add(c); }
		public void AddRange(Cell[] cs) { foreach (Cell c in cs) List.Add(c); }
		public void Insert(int index, Cell c) { List.Insert(index, c); }
		public void Remove(Cell c) { List.Remove(c); }
		public int IndexOf(Cell c) { return List.IndexOf(c); }
		public bool Contains(Cell c) { return List.Contains(c); }
		protected override void OnInsertComplete(int index, object value) { ((Cell)value).Parent = m_node; m_node.TreeControl?.LayoutChanged(); }
		protected override void OnRemoveComplete(int index, object value)
		{
			Cell c = (Cell)value;
			if (c.HostedControl != null && c.HostedControl.Parent != null) c.HostedControl.Parent.Controls.Remove(c.HostedControl);
			c.Parent = null;
			m_node.TreeControl?.LayoutChanged();
		}
	}

	/// <summary>Zoznam uzlov (koreňových alebo detí uzla).</summary>
	public class NodeCollection : CollectionBase
	{
		private readonly Node m_parent;
		private readonly AdvTree m_tree;
		private readonly bool m_plain;

		public NodeCollection() { m_plain = true; }
		internal NodeCollection(Node parent, AdvTree tree) { m_parent = parent; m_tree = tree; }

		public Node this[int index] { get { return (Node)List[index]; } }
		public int Add(Node n) { return List.Add(n); }
		public void AddRange(Node[] ns) { foreach (Node n in ns) List.Add(n); }
		public void Insert(int index, Node n) { List.Insert(Math.Max(0, Math.Min(index, List.Count)), n); }
		public void Remove(Node n) { if (List.Contains(n)) List.Remove(n); }
		public int IndexOf(Node n) { return List.IndexOf(n); }
		public bool Contains(Node n) { return List.Contains(n); }
		public void CopyTo(Node[] array, int index) { List.CopyTo(array, index); }

		/// <summary>Zoradí uzly porovnávačom.</summary>
		public void Sort(IComparer comparer)
		{
			ArrayList a = new ArrayList(InnerList);
			a.Sort(comparer);
			InnerList.Clear();
			InnerList.AddRange(a);
			Tree?.LayoutChanged();
		}
		public void Sort() { Sort(new NodeTextComparer()); }

		private class NodeTextComparer : IComparer
		{
			public int Compare(object x, object y) { return string.Compare(((Node)x).Text, ((Node)y).Text, StringComparison.CurrentCulture); }
		}

		internal AdvTree Tree { get { return m_parent != null ? m_parent.TreeControl : m_tree; } }

		protected override void OnInsertComplete(int index, object value)
		{
			if (m_plain) return;
			Node n = (Node)value;
			if (n.m_owner != null && n.m_owner != this) n.m_owner.Remove(n);
			n.m_owner = this;
			n.Parent = m_parent;
			n.m_rootTree = m_parent == null ? m_tree : null;
			Tree?.LayoutChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (m_plain) return;
			Node n = (Node)value;
			AdvTree t = Tree;
			n.DetachHosted();
			if (n.m_owner == this) { n.m_owner = null; n.Parent = null; n.m_rootTree = null; }
			t?.NodeRemoved(n);
			t?.LayoutChanged();
		}

		protected override void OnClear()
		{
			if (m_plain) return;
			foreach (Node n in InnerList) n.DetachHosted();
		}

		protected override void OnClearComplete()
		{
			if (m_plain) return;
			AdvTree t = Tree;
			t?.NodeRemoved(null);
			t?.LayoutChanged();
		}
	}

	/// <summary>Uzol stromu; Cells[0] je jeho text.</summary>
	public class Node : Component
	{
		internal NodeCollection m_owner;
		internal AdvTree m_rootTree;
		private bool m_expanded;
		private bool m_visible = true;
		private Image m_image;
		private int m_imageIndex = -1;
		private ElementStyle m_style;

		public Node()
		{
			Cells = new CellCollection(this);
			Cells.Add(new Cell());
			Nodes = new NodeCollection(this, null);
		}
		public Node(string text) : this() { Cells[0].Text = text; }
		public Node(string text, ElementStyle style) : this(text) { Style = style; }

		public CellCollection Cells { get; }
		public NodeCollection Nodes { get; }
		public Node Parent { get; internal set; }
		public object Tag { get; set; }
		public string Name { get; set; }
		public string Tooltip { get; set; }
		public bool Selectable { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public bool Checked { get; set; }
		public ElementStyle StyleMouseOver { get; set; }

		public string Text { get { return Cells.Count > 0 ? Cells[0].Text : ""; } set { if (Cells.Count == 0) Cells.Add(new Cell()); Cells[0].Text = value; } }
		public Control HostedControl { get { return Cells.Count > 0 ? Cells[0].HostedControl : null; } set { Cells[0].HostedControl = value; } }
		public Image Image { get { return m_image; } set { m_image = value; TreeControl?.LayoutChanged(); } }
		public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; TreeControl?.LayoutChanged(); } }
		public ElementStyle Style { get { return m_style; } set { m_style = value; TreeControl?.Invalidate(); } }

		public AdvTree TreeControl { get { return Parent != null ? Parent.TreeControl : m_rootTree; } }
		public int Index { get { return m_owner == null ? -1 : m_owner.IndexOf(this); } }
		public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
		public bool HasChildNodes { get { return Nodes.Count > 0; } }

		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; if (!value) DetachHosted(); TreeControl?.LayoutChanged(); }
		}

		public bool Expanded
		{
			get { return m_expanded; }
			set { if (value) Expand(eTreeAction.Code); else Collapse(eTreeAction.Code); }
		}

		public void Expand() { Expand(eTreeAction.Code); }
		public void Expand(eTreeAction action)
		{
			if (m_expanded) return;
			AdvTree t = TreeControl;
			if (t != null && !t.RaiseBeforeExpand(this, action)) return;
			m_expanded = true;
			t?.LayoutChanged();
		}

		public void Collapse() { Collapse(eTreeAction.Code); }
		public void Collapse(eTreeAction action)
		{
			if (!m_expanded) return;
			AdvTree t = TreeControl;
			if (t != null && !t.RaiseBeforeCollapse(this, action)) return;
			m_expanded = false;
			foreach (Node n in Nodes) n.DetachHostedDeep();
			t?.LayoutChanged();
		}

		public void Toggle() { if (m_expanded) Collapse(eTreeAction.Mouse); else Expand(eTreeAction.Mouse); }

		public void ExpandAll()
		{
			Expand();
			foreach (Node n in Nodes) n.ExpandAll();
		}


		/// <summary>Rozbalí rodičov a posunie strom tak, aby bol uzol vidieť.</summary>
		public void EnsureVisible()
		{
			for (Node p = Parent; p != null; p = p.Parent) p.Expand();
			TreeControl?.ScrollToNode(this);
		}

		public void Remove()
		{
			m_owner?.Remove(this);
		}

		/// <summary>Doplní bunky tak, aby ich bolo toľko ako stĺpcov stromu.</summary>
		public void CreateCells()
		{
			AdvTree t = TreeControl;
			int n = t == null ? 1 : Math.Max(1, t.Columns.Count);
			while (Cells.Count < n) Cells.Add(new Cell());
		}

		internal void DetachHosted()
		{
			foreach (Cell c in Cells)
				if (c.HostedControl != null) c.HostedControl.Visible = false;
		}

		internal void DetachHostedDeep()
		{
			DetachHosted();
			foreach (Node n in Nodes) n.DetachHostedDeep();
		}

		public override string ToString() { return Text; }
	}


	/// <summary>Strom so stĺpcami.</summary>
	public class AdvTree : Control, ISupportInitialize
	{
		private const int ExpandBox = 16;
		private readonly VScrollBar m_vs = new VScrollBar();
		private readonly HScrollBar m_hs = new HScrollBar();
		private readonly ToolTip m_tip = new ToolTip();
		private readonly List<Node> m_rows = new List<Node>();
		private bool m_rowsValid;
		private int m_update;
		private Node m_selected;
		private Cell m_selectedCell;
		private string m_lastTip;

		public AdvTree()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
			BackColor = SystemColors.Window;
			Nodes = new NodeCollection(null, this);
			Columns = new ColumnHeaderCollection(this);
			SelectedNodes = new NodeCollection();
			m_vs.Dock = DockStyle.Right;
			m_hs.Dock = DockStyle.Bottom;
			m_vs.Visible = m_hs.Visible = false;
			m_vs.ValueChanged += (s, e) => { PlaceHosted(); Invalidate(); };
			m_hs.ValueChanged += (s, e) => { PlaceHosted(); Invalidate(); };
			Controls.Add(m_vs);
			Controls.Add(m_hs);
		}

		public event AdvTreeNodeCancelEventHandler BeforeExpand;
		public event AdvTreeNodeCancelEventHandler BeforeCollapse;
		public event AdvTreeCellEventHandler CellSelected;
		public event TreeNodeMouseEventHandler NodeDoubleClick;
		public event EventHandler SelectionChanged;

		public NodeCollection Nodes { get; }
		public ColumnHeaderCollection Columns { get; }
		public NodeCollection SelectedNodes { get; }
		public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
		public ElementStyle NodeStyle { get; set; }
		/// <summary>
		/// BackgroundStyle is never read in this stub. OnPaint clears the control with BackColor
		/// and draws a fixed dark border. The vendor's tree paints its background from this style.
		/// </summary>
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
		public NodeConnector NodesConnector { get; set; }
		/// <summary>
		/// PathSeparator is only stored, since Node in this stub has no path property. The vendor's
		/// tree uses it to join node texts into a node's full path.
		/// </summary>
		public string PathSeparator { get; set; } = "\\";
		public string LicenseKey { get; set; }
		/// <summary>
		/// The three drag-and-drop flags are only stored, and this stub has no drag handling at
		/// all. The vendor's tree lets the user drag nodes to move or copy them when these are set.
		/// </summary>
		public bool DragDropEnabled { get; set; }
		public bool DragDropNodeCopyEnabled { get; set; }
		public bool MultiNodeDragDropAllowed { get; set; }
		public bool SelectionPerCell { get; set; }
		/// <summary>
		/// MultiSelect is only stored. SelectNode clears SelectedNodes and adds at most the one
		/// node it selects. The vendor's tree lets the user select several nodes with the keyboard
		/// modifiers when this is set.
		/// </summary>
		public bool MultiSelect { get; set; }
		public ImageList ImageList { get; set; }
		internal int Indent { get { return 16; } }

		public void BeginInit() { }
		public void EndInit() { LayoutChanged(); }
		public void BeginUpdate() { m_update++; }
		public void EndUpdate() { if (m_update > 0) m_update--; if (m_update == 0) LayoutChanged(); }
		/// <summary>
		/// The argument is ignored, so layout is always redone once the update count reaches zero.
		/// The vendor's overload skips layout and refresh when it is passed false.
		/// </summary>
		public void EndUpdate(bool performLayout) { EndUpdate(); }

		public Node SelectedNode
		{
			get { return m_selected; }
			set { SelectNode(value, null, eTreeAction.Code); }
		}

		internal Cell SelectedCell { get { return m_selectedCell; } }

		public int SelectedIndex
		{
			get { return m_selected == null ? -1 : VisibleNodes().IndexOf(m_selected); }
			set
			{
				List<Node> rows = VisibleNodes();
				SelectedNode = value >= 0 && value < rows.Count ? rows[value] : null;
			}
		}

		/// <summary>Vybraná hodnota: uzol alebo bunka.</summary>
		public object SelectedValue
		{
			get { return SelectionPerCell ? (object)m_selectedCell : m_selected; }
			set
			{
				if (value is Cell c) SelectNode(c.Parent, c, eTreeAction.Code);
				else if (value is Node n) SelectNode(n, null, eTreeAction.Code);
				else if (value == null) SelectNode(null, null, eTreeAction.Code);
			}
		}

		internal bool RaiseBeforeExpand(Node n, eTreeAction a)
		{
			AdvTreeNodeCancelEventArgs e = new AdvTreeNodeCancelEventArgs(a, n);
			BeforeExpand?.Invoke(this, e);
			return !e.Cancel;
		}
		internal bool RaiseBeforeCollapse(Node n, eTreeAction a)
		{
			AdvTreeNodeCancelEventArgs e = new AdvTreeNodeCancelEventArgs(a, n);
			BeforeCollapse?.Invoke(this, e);
			return !e.Cancel;
		}

		internal void NodeRemoved(Node n)
		{
			if (m_selected != null && (n == null || IsUnder(m_selected, n) || m_selected.TreeControl != this))
			{
				m_selected = null;
				m_selectedCell = null;
				SelectedNodes.Clear();
			}
		}

		private static bool IsUnder(Node x, Node ancestor)
		{
			for (Node p = x; p != null; p = p.Parent) if (p == ancestor) return true;
			return false;
		}

		private void SelectNode(Node n, Cell cell, eTreeAction action)
		{
			if (n != null && !n.Selectable) return;
			bool nodeChanged = n != m_selected;
			m_selected = n;
			SelectedNodes.Clear();
			if (n != null) SelectedNodes.Add(n);
			Cell newCell = cell ?? (n != null && n.Cells.Count > 0 ? n.Cells[0] : null);
			bool cellChanged = newCell != m_selectedCell;
			m_selectedCell = newCell;
			Invalidate();
			if (nodeChanged) SelectionChanged?.Invoke(this, EventArgs.Empty);
			if (cellChanged && newCell != null) CellSelected?.Invoke(this, new AdvTreeCellEventArgs(action, newCell));
		}

		// --- rozloženie ---

		internal void LayoutChanged()
		{
			m_rowsValid = false;
			if (m_update > 0) return;
			UpdateScroll();
			PlaceHosted();
			Invalidate();
		}

		/// <summary>Viditeľné (rozbalené) uzly v poradí zhora nadol.</summary>
		internal List<Node> VisibleNodes()
		{
			if (!m_rowsValid)
			{
				m_rows.Clear();
				AddRows(Nodes);
				m_rowsValid = true;
			}
			return m_rows;
		}

		private void AddRows(NodeCollection nodes)
		{
			foreach (Node n in nodes)
			{
				if (!n.Visible) continue;
				m_rows.Add(n);
				if (n.Expanded) AddRows(n.Nodes);
			}
		}

		private int HeaderHeight { get { return Columns.Count > 0 ? Font.Height + 8 : 0; } }

		private int RowHeight(Node n)
		{
			int h = Font.Height + 6;
			if (n.Image != null) h = Math.Max(h, n.Image.Height + 4);
			foreach (Cell c in n.Cells)
			{
				if (c.HostedControl != null) h = Math.Max(h, c.HostedControl.Height + 4);
				string t = c.Text;
				if (t != null && (t.Contains("<br") || t.Contains("\n")))
					h = Math.Max(h, (Font.Height + 2) * (1 + CountBreaks(t)) + 4);
			}
			return h;
		}

		private static int CountBreaks(string t)
		{
			int n = 0, i = 0;
			while ((i = t.IndexOf("<br", i, StringComparison.OrdinalIgnoreCase)) >= 0) { n++; i++; }
			foreach (char ch in t) if (ch == '\n') n++;
			return n;
		}

		private int ColumnCount { get { return Math.Max(1, Columns.Count); } }

		private int ColumnWidth(int i)
		{
			if (Columns.Count == 0) return Math.Max(ClientSize.Width - (m_vs.Visible ? m_vs.Width : 0), 50);
			ColumnHeader c = Columns[i];
			if (!c.Visible) return 0;
			return Math.Max(c.Width.Absolute, c.MinimumWidth);
		}

		private int ContentWidth()
		{
			int w = 0;
			for (int i = 0; i < ColumnCount; i++) w += ColumnWidth(i);
			return w;
		}

		private int ContentHeight()
		{
			int h = 0;
			foreach (Node n in VisibleNodes()) h += RowHeight(n);
			return h;
		}

		private Rectangle DataArea
		{
			get
			{
				int hh = HeaderHeight;
				return new Rectangle(0, hh, ClientSize.Width - (m_vs.Visible ? m_vs.Width : 0), ClientSize.Height - hh - (m_hs.Visible ? m_hs.Height : 0));
			}
		}

		private void UpdateScroll()
		{
			int ch = ContentHeight();
			int cw = Columns.Count == 0 ? 0 : ContentWidth();
			m_vs.Visible = ch > ClientSize.Height - HeaderHeight;
			m_hs.Visible = cw > ClientSize.Width - (m_vs.Visible ? m_vs.Width : 0);
			Rectangle da = DataArea;
			m_vs.Maximum = Math.Max(0, ch);
			m_vs.LargeChange = Math.Max(1, da.Height);
			m_vs.SmallChange = Font.Height + 6;
			if (m_vs.Value > Math.Max(0, ch - da.Height)) m_vs.Value = Math.Max(0, ch - da.Height);
			if (!m_vs.Visible) m_vs.Value = 0;
			m_hs.Maximum = Math.Max(0, cw);
			m_hs.LargeChange = Math.Max(1, da.Width);
			if (!m_hs.Visible) m_hs.Value = 0;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScroll();
			PlaceHosted();
		}

		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutChanged(); }

		/// <summary>Obdĺžnik bunky (v súradniciach prvku) alebo prázdny, ak uzol nie je vidieť.</summary>
		private Rectangle CellBounds(Node n, int col, out int rowTop)
		{
			rowTop = DataArea.Top - m_vs.Value;
			foreach (Node r in VisibleNodes())
			{
				int h = RowHeight(r);
				if (r == n)
				{
					int x = -m_hs.Value;
					for (int i = 0; i < col; i++) x += ColumnWidth(i);
					return new Rectangle(x, rowTop, ColumnWidth(col), h);
				}
				rowTop += h;
			}
			return Rectangle.Empty;
		}

		internal void ScrollToNode(Node n)
		{
			if (m_update > 0) return;
			UpdateScroll();
			int top;
			Rectangle r = CellBounds(n, 0, out top);
			if (r.IsEmpty) return;
			Rectangle da = DataArea;
			int v = m_vs.Value;
			if (r.Top < da.Top) v -= da.Top - r.Top;
			else if (r.Bottom > da.Bottom) v += r.Bottom - da.Bottom;
			m_vs.Value = Math.Max(0, Math.Min(v, Math.Max(0, m_vs.Maximum - m_vs.LargeChange + 1)));
		}

		/// <summary>Umiestni hostené ovládacie prvky do ich buniek.</summary>
		private void PlaceHosted()
		{
			if (m_update > 0) return;
			Rectangle da = DataArea;
			int y = da.Top - m_vs.Value;
			HashSet<Control> shown = new HashSet<Control>();
			foreach (Node n in VisibleNodes())
			{
				int h = RowHeight(n);
				int x = -m_hs.Value;
				for (int i = 0; i < n.Cells.Count && i < ColumnCount; i++)
				{
					int w = ColumnWidth(i);
					Control hc = n.Cells[i].HostedControl;
					if (hc != null)
					{
						int indent = i == 0 ? n.Level * Indent + ExpandBox : 0;
						Rectangle cr = new Rectangle(x + indent + 2, y + 2, Math.Max(10, w - indent - 4), h - 4);
						if (hc.Parent != this) Controls.Add(hc);
						hc.Bounds = cr;
						bool vis = cr.Bottom > da.Top && cr.Top < da.Bottom;
						hc.Visible = vis;
						if (vis) shown.Add(hc);
					}
					x += w;
				}
				y += h;
			}
			foreach (Control c in Controls)
				if (c != m_vs && c != m_hs && !shown.Contains(c)) c.Visible = false;
			m_vs.BringToFront();
			m_hs.BringToFront();
		}

		// --- kreslenie ---

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle da = DataArea;
			int y = da.Top - m_vs.Value;
			Color lineColor = NodesConnector != null ? NodesConnector.LineColor : SystemColors.ControlDark;
			g.SetClip(da);
			foreach (Node n in VisibleNodes())
			{
				int h = RowHeight(n);
				if (y + h >= da.Top && y <= da.Bottom)
					PaintRow(g, n, y, h, lineColor);
				y += h;
				if (y > da.Bottom) break;
			}
			g.ResetClip();
			PaintHeader(g);
			ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		private void PaintHeader(Graphics g)
		{
			int hh = HeaderHeight;
			if (hh == 0) return;
			int x = -m_hs.Value;
			for (int i = 0; i < Columns.Count; i++)
			{
				int w = ColumnWidth(i);
				if (w == 0) continue;
				Rectangle r = new Rectangle(x, 0, w, hh);
				using (Brush b = new SolidBrush(SystemColors.Control))
					g.FillRectangle(b, r);
				ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
				string t = Columns[i].Text + (Columns[i].SortDirection > 0 ? " ▲" : Columns[i].SortDirection < 0 ? " ▼" : "");
				TextRenderer.DrawText(g, t, Font, Rectangle.Inflate(r, -3, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				x += w;
			}
		}

		private void PaintRow(Graphics g, Node n, int y, int h, Color lineColor)
		{
			bool sel = n == m_selected;
			// Of an ElementStyle this stub uses only BackColor and TextColor, here and for a
			// cell's StyleNormal. The vendor's ElementStyle also carries settings such as fonts,
			// borders and gradients, and its tree applies them when drawing.
			ElementStyle ns = n.Style ?? NodeStyle;
			int x = -m_hs.Value;
			int totalW = Columns.Count == 0 ? DataArea.Width : ContentWidth();
			Rectangle row = new Rectangle(x, y, totalW, h);
			if (ns != null && !ns.BackColor.IsEmpty)
				using (Brush b = new SolidBrush(ns.BackColor)) g.FillRectangle(b, row);
			if (sel && !SelectionPerCell)
				using (Brush b = new SolidBrush(Focused ? SystemColors.Highlight : SystemColors.ControlLight)) g.FillRectangle(b, row);

			for (int i = 0; i < ColumnCount; i++)
			{
				int w = ColumnWidth(i);
				if (w == 0) continue;
				Rectangle cr = new Rectangle(x, y, w, h);
				Cell c = i < n.Cells.Count ? n.Cells[i] : null;
				bool cellSel = SelectionPerCell && c != null && c == m_selectedCell;
				if (cellSel)
					using (Brush b = new SolidBrush(SystemColors.Highlight)) g.FillRectangle(b, cr);
				else if (c != null && c.StyleNormal != null && !c.StyleNormal.BackColor.IsEmpty)
					using (Brush b = new SolidBrush(c.StyleNormal.BackColor)) g.FillRectangle(b, cr);
				int tx = cr.X + 2;
				if (i == 0)
				{
					tx += n.Level * Indent;
					if (n.Nodes.Count > 0)
					{
						Rectangle box = new Rectangle(tx + 3, y + (h - 9) / 2, 9, 9);
						g.FillRectangle(SystemBrushes.Window, box);
						using (Pen p = new Pen(lineColor)) g.DrawRectangle(p, box);
						g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
						if (!n.Expanded) g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
					}
					tx += ExpandBox;
					Image img = n.Image ?? (n.ImageIndex >= 0 && ImageList != null && n.ImageIndex < ImageList.Images.Count ? ImageList.Images[n.ImageIndex] : null);
					if (img != null)
					{
						g.DrawImage(img, tx, y + (h - img.Height) / 2, img.Width, img.Height);
						tx += img.Width + 2;
					}
				}
				if (c != null)
				{
					Image ci = c.Images.Image ?? (c.Images.ImageIndex >= 0 && ImageList != null && c.Images.ImageIndex < ImageList.Images.Count ? ImageList.Images[c.Images.ImageIndex] : null);
					if (ci != null)
					{
						g.DrawImage(ci, tx, y + (h - ci.Height) / 2, ci.Width, ci.Height);
						tx += ci.Width + 2;
					}
					if (c.HostedControl == null && !string.IsNullOrEmpty(c.Text))
					{
						Color fc = (sel && !SelectionPerCell && Focused) || cellSel ? SystemColors.HighlightText
							: c.StyleNormal != null && !c.StyleNormal.TextColor.IsEmpty ? c.StyleNormal.TextColor
							: ns != null && !ns.TextColor.IsEmpty ? ns.TextColor : ForeColor;
						Rectangle tr = new Rectangle(tx, y + 1, Math.Max(0, cr.Right - tx - 2), h - 2);
						Region old = g.Clip;
						g.SetClip(Rectangle.Intersect(tr, DataArea));
						Markup2.Draw(g, c.Text, Font, fc, tr);
						g.Clip = old;
					}
				}
				if (Columns.Count > 1)
					using (Pen p = new Pen(Color.FromArgb(230, 230, 230))) g.DrawLine(p, cr.Right - 1, y, cr.Right - 1, y + h);
				x += w;
			}
		}

		// --- myš a klávesnica ---

		/// <summary>Uzol na mieste (súradnice prvku).</summary>
		internal Node GetNodeAt(int x, int y)
		{
			Rectangle da = DataArea;
			if (y < da.Top || y > da.Bottom) return null;
			int top = da.Top - m_vs.Value;
			foreach (Node n in VisibleNodes())
			{
				int h = RowHeight(n);
				if (y >= top && y < top + h) return n;
				top += h;
			}
			return null;
		}

		/// <summary>Bunka na mieste (súradnice prvku).</summary>
		public Cell GetCellAt(int x, int y)
		{
			Node n = GetNodeAt(x, y);
			if (n == null) return null;
			int cx = -m_hs.Value;
			for (int i = 0; i < ColumnCount; i++)
			{
				int w = ColumnWidth(i);
				if (x >= cx && x < cx + w) return i < n.Cells.Count ? n.Cells[i] : null;
				cx += w;
			}
			return null;
		}

		private int ColumnAt(int x)
		{
			int cx = -m_hs.Value;
			for (int i = 0; i < Columns.Count; i++)
			{
				int w = ColumnWidth(i);
				if (x >= cx && x < cx + w) return i;
				cx += w;
			}
			return -1;
		}

		private bool OnExpandBox(Node n, int x)
		{
			int bx = -m_hs.Value + 2 + n.Level * Indent;
			return n.Nodes.Count > 0 && x >= bx && x < bx + ExpandBox;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Y < HeaderHeight) return;
			Node n = GetNodeAt(e.X, e.Y);
			if (n == null) return;
			if (e.Button == MouseButtons.Left && OnExpandBox(n, e.X))
			{
				n.Toggle();
				return;
			}
			SelectNode(n, GetCellAt(e.X, e.Y), eTreeAction.Mouse);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Y < HeaderHeight)
			{
				int col = ColumnAt(e.X);
				if (col >= 0 && e.Button == MouseButtons.Left) SortByColumn(Columns[col]);
				return;
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.Y < HeaderHeight)
			{
				int col = ColumnAt(e.X);
				if (col >= 0 && Columns[col].DoubleClickAutoSize) { Columns[col].AutoSize(); LayoutChanged(); }
				return;
			}
			Node n = GetNodeAt(e.X, e.Y);
			if (n == null || OnExpandBox(n, e.X)) return;
			TreeNodeMouseEventArgs a = new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, e.Delta, e.X, e.Y);
			if (NodeDoubleClick != null) NodeDoubleClick(this, a);
			else if (n.Nodes.Count > 0) n.Toggle();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			string tip = null;
			if (e.Y < HeaderHeight)
			{
				int col = ColumnAt(e.X);
				if (col >= 0) tip = Columns[col].Tooltip;
			}
			else
			{
				Cell c = GetCellAt(e.X, e.Y);
				if (c != null) tip = !string.IsNullOrEmpty(c.Tooltip) ? c.Tooltip : c.Parent?.Tooltip;
			}
			if (tip != m_lastTip)
			{
				m_lastTip = tip;
				m_tip.SetToolTip(this, Markup2.Strip(tip));
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!m_vs.Visible) return;
			int v = m_vs.Value - Math.Sign(e.Delta) * 3 * m_vs.SmallChange;
			m_vs.Value = Math.Max(0, Math.Min(v, Math.Max(0, m_vs.Maximum - m_vs.LargeChange + 1)));
		}

		/// <summary>Zoradí uzly podľa stĺpca (porovnávačom stĺpca, inak podľa textu bunky).</summary>
		private void SortByColumn(ColumnHeader col)
		{
			if (!col.SortingEnabled) return;
			int dir = col.SortDirection > 0 ? -1 : 1;
			foreach (ColumnHeader c in Columns) c.SortDirection = 0;
			col.SortDirection = dir;
			IComparer cmp = dir > 0 ? col.SortComparer : col.SortComparerReverse;
			if (cmp == null)
			{
				int ix = col.Index;
				cmp = new CellTextComparer(ix, dir);
			}
			SortDeep(Nodes, cmp);
			LayoutChanged();
		}

		private static void SortDeep(NodeCollection nodes, IComparer cmp)
		{
			nodes.Sort(cmp);
			foreach (Node n in nodes) if (n.Nodes.Count > 0) SortDeep(n.Nodes, cmp);
		}

		private class CellTextComparer : IComparer
		{
			private readonly int m_ix, m_dir;
			public CellTextComparer(int ix, int dir) { m_ix = ix; m_dir = dir; }
			public int Compare(object x, object y)
			{
				Node a = (Node)x, b = (Node)y;
				string ax = a.Cells.Count > m_ix ? a.Cells[m_ix].Text : "";
				string bx = b.Cells.Count > m_ix ? b.Cells[m_ix].Text : "";
				return m_dir * string.Compare(ax, bx, StringComparison.CurrentCulture);
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			List<Node> rows = VisibleNodes();
			int i = m_selected == null ? -1 : rows.IndexOf(m_selected);
			int ci = m_selected != null && m_selectedCell != null ? m_selected.Cells.IndexOf(m_selectedCell) : 0;
			switch (e.KeyCode)
			{
				case Keys.Down: if (i + 1 < rows.Count) SelectKey(rows[i + 1], ci); break;
				case Keys.Up: if (i > 0) SelectKey(rows[i - 1], ci); break;
				case Keys.Home: if (rows.Count > 0) SelectKey(rows[0], ci); break;
				case Keys.End: if (rows.Count > 0) SelectKey(rows[rows.Count - 1], ci); break;
				case Keys.Right:
					if (m_selected == null) break;
					if (SelectionPerCell && ci + 1 < m_selected.Cells.Count) SelectNode(m_selected, m_selected.Cells[ci + 1], eTreeAction.Keyboard);
					else m_selected.Expand(eTreeAction.Keyboard);
					break;
				case Keys.Left:
					if (m_selected == null) break;
					if (SelectionPerCell && ci > 0) SelectNode(m_selected, m_selected.Cells[ci - 1], eTreeAction.Keyboard);
					else if (m_selected.Expanded) m_selected.Collapse(eTreeAction.Keyboard);
					else if (m_selected.Parent != null) SelectKey(m_selected.Parent, 0);
					break;
				default: return;
			}
			e.Handled = true;
		}

		private void SelectKey(Node n, int cellIndex)
		{
			Cell c = SelectionPerCell && cellIndex >= 0 && cellIndex < n.Cells.Count ? n.Cells[cellIndex] : null;
			SelectNode(n, c, eTreeAction.Keyboard);
			n.EnsureVisible();
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		public void ExpandAll() { foreach (Node n in Nodes) n.ExpandAll(); }
		public void RecalcLayout() { LayoutChanged(); }
	}

	/// <summary>Kreslenie textu so značkami v bunkách (b, i, u, br, font).</summary>
	internal static class Markup2
	{
		public static string Strip(string text)
		{
			if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
			string s = System.Text.RegularExpressions.Regex.Replace(text, @"<br\s*/?>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			s = System.Text.RegularExpressions.Regex.Replace(s, @"<[^>]+>", "");
			return System.Net.WebUtility.HtmlDecode(s);
		}

		public static void Draw(Graphics g, string text, Font font, Color color, Rectangle r)
		{
			if (text.IndexOf('<') < 0)
			{
				TextRenderer.DrawText(g, text, font, r, color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | (text.IndexOf('\n') >= 0 ? 0 : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis));
				return;
			}
			Markup.Draw(g, text, font, color, r, false, StringAlignment.Center);
		}
	}
}

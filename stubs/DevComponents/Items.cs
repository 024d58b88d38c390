// Stand-in for the vendor's control library (DotNetBar family): items of bars, ribbons and popup menus.
// Own code written from agenda2's callers; no vendor source recalled.
// Items are components, not controls: the control that holds them (RibbonBar, Bar, ItemContainer,
// popup menu) shows each one as a ToolStripItem and keeps it in step with the item's properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>Zoznam podpoložiek; pri zmene upovedomí vlastníka.</summary>
	public class SubItemsCollection : CollectionBase
	{
		private readonly BaseItem m_owner;
		internal event EventHandler Changed;

		public SubItemsCollection(BaseItem owner) { m_owner = owner; }

		public BaseItem this[int index] { get { return (BaseItem)List[index]; } }
		public BaseItem this[string name]
		{
			get
			{
				foreach (BaseItem it in List)
					if (it.Name == name) return it;
				return null;
			}
		}

		public int Add(BaseItem item) { return List.Add(item); }
		public void Add(BaseItem item, int position) { List.Insert(Math.Max(0, Math.Min(position, List.Count)), item); }
		public void AddRange(BaseItem[] items) { foreach (BaseItem it in items) List.Add(it); }
		public void Insert(int index, BaseItem item) { List.Insert(index, item); }
		public void Remove(BaseItem item) { if (List.Contains(item)) List.Remove(item); }
		public void Remove(string name) { BaseItem it = this[name]; if (it != null) List.Remove(it); }
		public bool Contains(BaseItem item) { return List.Contains(item); }
		public bool Contains(string name) { return this[name] != null; }
		public int IndexOf(BaseItem item) { return List.IndexOf(item); }

		protected override void OnInsertComplete(int index, object value)
		{
			((BaseItem)value).Parent = m_owner;
			Changed?.Invoke(this, EventArgs.Empty);
		}
		protected override void OnRemoveComplete(int index, object value)
		{
			BaseItem it = (BaseItem)value;
			if (it.Parent == m_owner) it.Parent = null;
			Changed?.Invoke(this, EventArgs.Empty);
		}
		protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>Zoznam klávesových skratiek položky.</summary>
	public class ShortcutsCollection : List<eShortcut>
	{
	}

	/// <summary>Základ všetkých položiek.</summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class BaseItem : Component
	{
		private string m_text = "";
		private bool m_visible = true;
		private bool m_enabled = true;
		internal readonly List<ToolStripItem> m_views = new List<ToolStripItem>();

		public BaseItem() { SubItems = new SubItemsCollection(this); SubItems.Changed += (s, e) => OnSubItemsChanged(); }
		public BaseItem(string name) : this() { Name = name; }
		public BaseItem(string name, string text) : this(name) { m_text = text ?? ""; }

		public event EventHandler Click;
		public event EventHandler TextChanged;
		public event EventHandler VisibleChanged;

		public string Name { get; set; } = "";
		public object Tag { get; set; }
		public string Tooltip { get; set; } = "";
		public string Description { get; set; }
		public string Category { get; set; }
		public bool GlobalItem { get; set; } = true;
		public bool BeginGroup { get; set; }
		/// <summary>
		/// Stretch is only stored, and no view grows to fill free space on the bar in this stub,
		/// unlike DotNetBar, which stretches such an item.
		/// </summary>
		public bool Stretch { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public BaseItem Parent { get; internal set; }
		public SubItemsCollection SubItems { get; }
		public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();
		public virtual string Text
		{
			get { return m_text; }
			set
			{
				if (m_text == (value ?? "")) return;
				m_text = value ?? "";
				UpdateViews();
				TextChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public virtual bool Visible
		{
			get { return m_visible; }
			set
			{
				if (m_visible == value) return;
				m_visible = value;
				UpdateViews();
				VisibleChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public virtual bool Enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				UpdateViews();
			}
		}

		/// <summary>Vyvolá Click tak, ako keby používateľ položku klikol.</summary>
		public virtual void RaiseClick()
		{
			if (!m_enabled) return;
			OnClick();
		}

		protected virtual void OnClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}

		public virtual void Refresh() { UpdateViews(); }
		public virtual void RecalcSize() { UpdateViews(); }
		public void Invalidate() { UpdateViews(); }

		/// <summary>Zobrazí podpoložky ako kontextové menu na mieste obrazovky.</summary>
		public void PopupMenu(Point screenPosition)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ItemViews.FillDropDown(menu.Items, SubItems);
			menu.Closed += (s, e) => menu.BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(screenPosition);
		}
		public void PopupMenu(int x, int y) { PopupMenu(new Point(x, y)); }
		public void Popup(Point screenPosition) { PopupMenu(screenPosition); }

		public virtual BaseItem Copy()
		{
			BaseItem copy = (BaseItem)Activator.CreateInstance(GetType());
			CopyToItem(copy);
			return copy;
		}

		protected virtual void CopyToItem(BaseItem copy)
		{
			copy.Name = Name;
			copy.m_text = m_text;
			copy.m_visible = m_visible;
			copy.m_enabled = m_enabled;
			copy.Tag = Tag;
			copy.Tooltip = Tooltip;
			copy.BeginGroup = BeginGroup;
			copy.Shortcuts.AddRange(Shortcuts);
			copy.Click = Click;
			foreach (BaseItem sub in SubItems) copy.SubItems.Add(sub.Copy());
		}

		protected virtual void OnSubItemsChanged() { UpdateViews(); }

		// --- zobrazenie ---

		/// <summary>Vytvorí nový ToolStripItem, ktorý položku zobrazuje.</summary>
		internal virtual ToolStripItem CreateView(bool inMenu)
		{
			ToolStripLabel l = new ToolStripLabel();
			return l;
		}

		/// <summary>Prenesie vlastnosti položky na jej zobrazenie.</summary>
		internal virtual void ApplyToView(ToolStripItem view)
		{
			view.Text = Markup.Strip(Text);
			view.Visible = m_visible;
			view.Enabled = m_enabled;
			view.ToolTipText = string.IsNullOrEmpty(Tooltip) ? null : Tooltip;
			view.Name = Name;
		}

		internal ToolStripItem GetView(bool inMenu)
		{
			ToolStripItem v = CreateView(inMenu);
			v.Tag = this;
			m_views.Add(v);
			ApplyToView(v);
			v.Disposed += (s, e) => m_views.Remove((ToolStripItem)s);
			return v;
		}

		internal void UpdateViews()
		{
			foreach (ToolStripItem v in m_views.ToArray())
				ApplyToView(v);
			if (Parent != null) Parent.OnChildChanged(this);
			ChildChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Oznámi držiteľovi (lište), že sa položka zmenila.</summary>
		internal event EventHandler ChildChanged;
		internal virtual void OnChildChanged(BaseItem child) { }

		internal IEnumerable<BaseItem> AllSubItems()
		{
			foreach (BaseItem it in SubItems)
			{
				yield return it;
				foreach (BaseItem s in it.AllSubItems()) yield return s;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (ToolStripItem v in m_views.ToArray()) v.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Tlačidlo lišty, ribbonu alebo menu.</summary>
	public class ButtonItem : BaseItem
	{
		private Image m_image;
		private bool m_checked;
		private eImagePosition m_imagePosition = eImagePosition.Left;
		private bool m_fontBold;

		public ButtonItem() { }
		public ButtonItem(string name) : base(name) { }
		public ButtonItem(string name, string text) : base(name, text) { }

		public event EventHandler CheckedChanged;

		public Image Image { get { return m_image; } set { m_image = value; UpdateViews(); } }
		/// <summary>
		/// ImageIndex is only stored, and views show nothing but Image, so an index alone draws no
		/// picture in this stub, whereas in DotNetBar the index selects an image from the owning
		/// control's image list.
		/// </summary>
		public int ImageIndex { get; set; } = -1;
		public eImagePosition ImagePosition { get { return m_imagePosition; } set { m_imagePosition = value; UpdateViews(); } }
		/// <summary>
		/// ColorTable is only stored and never reaches ApplyToView, so every button keeps the
		/// ToolStrip colours in this stub, whereas in DotNetBar it selects the colour scheme the
		/// button is painted with.
		/// </summary>
		public eButtonColor ColorTable { get; set; }
		public bool AutoExpandOnClick { get; set; }
		public bool AutoCheckOnClick { get; set; }
		public eShortcut Shortcut { get { return Shortcuts.Count > 0 ? Shortcuts[0] : eShortcut.None; } set { Shortcuts.Clear(); if (value != eShortcut.None) Shortcuts.Add(value); UpdateViews(); } }
		public bool FontBold { get { return m_fontBold; } set { m_fontBold = value; UpdateViews(); } }
		public Color ForeColor { get; set; } = Color.Empty;
		/// <summary>
		/// Expanded is a plain stored flag here: setting it to true opens no popup and closing a
		/// drop-down does not reset it, whereas in DotNetBar setting it shows or hides the item's
		/// popup of sub-items.
		/// </summary>
		public bool Expanded { get; set; }

		public bool Checked
		{
			get { return m_checked; }
			set
			{
				if (m_checked == value) return;
				m_checked = value;
				UpdateViews();
				CheckedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override void OnClick()
		{
			if (AutoCheckOnClick) Checked = !Checked;
			base.OnClick();
		}

		protected override void CopyToItem(BaseItem copy)
		{
			base.CopyToItem(copy);
			ButtonItem b = (ButtonItem)copy;
			b.m_image = m_image;
			b.m_imagePosition = m_imagePosition;
			b.m_checked = m_checked;
			b.AutoExpandOnClick = AutoExpandOnClick;
			b.AutoCheckOnClick = AutoCheckOnClick;
			b.m_fontBold = m_fontBold;
		}

		internal override ToolStripItem CreateView(bool inMenu)
		{
			ToolStripItem v;
			if (inMenu)
				v = new ToolStripMenuItem();
			else if (SubItems.Count > 0 && !AutoExpandOnClick)
				v = new ToolStripSplitButton();
			else if (SubItems.Count > 0)
				v = new ToolStripDropDownButton();
			else
				v = new ToolStripButton();

			if (v is ToolStripSplitButton split)
				split.ButtonClick += (s, e) => RaiseClick();
			else if (!(v is ToolStripDropDownButton))
				v.Click += (s, e) => { if (SubItems.Count == 0 || !(v is ToolStripMenuItem)) RaiseClick(); };
			if (v is ToolStripDropDownItem dd)
				dd.DropDownOpening += (s, e) =>
				{
					ItemViews.DetachItems(dd.DropDownItems);
					ItemViews.FillDropDown(dd.DropDownItems, SubItems);
				};
			if (v is ToolStripDropDownItem dd2)
			{
				// bez aspoň jednej položky by sa rozbaľovacia šípka neukázala
				if (SubItems.Count > 0) dd2.DropDownItems.Add(new ToolStripSeparator());
			}
			return v;
		}

		internal override void ApplyToView(ToolStripItem view)
		{
			base.ApplyToView(view);
			view.Image = m_image;
			if (view is ToolStripMenuItem mi)
			{
				mi.Checked = m_checked;
				mi.ShortcutKeyDisplayString = Shortcut == eShortcut.None ? null : new KeysConverter().ConvertToString((Keys)Shortcut);
			}
			else if (view is ToolStripButton tb)
				tb.Checked = m_checked;
			if (m_image != null)
			{
				view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				view.TextImageRelation = m_imagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText
					: m_imagePosition == eImagePosition.Bottom ? TextImageRelation.TextAboveImage
					: m_imagePosition == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
				view.ImageScaling = ToolStripItemImageScaling.None;
			}
			else
				view.DisplayStyle = ToolStripItemDisplayStyle.Text;
			Font f = view.Owner != null ? view.Owner.Font : Control.DefaultFont;
			if (m_fontBold != (view.Font != null && view.Font.Bold))
				view.Font = new Font(f, m_fontBold ? FontStyle.Bold : FontStyle.Regular);
			if (!ForeColor.IsEmpty) view.ForeColor = ForeColor;
		}
	}

	/// <summary>Text v lište.</summary>
	public class LabelItem : BaseItem
	{
		public LabelItem() { }
		public LabelItem(string name) : base(name) { }
		public LabelItem(string name, string text) : base(name, text) { }

		public Color ForeColor { get; set; } = Color.Empty;
		/// <summary>
		/// BackColor is stored but ApplyToView does not pass it to the ToolStripLabel, so the label
		/// keeps its owner's background in this stub, unlike DotNetBar, which paints it.
		/// </summary>
		public Color BackColor { get; set; } = Color.Empty;
		/// <summary>
		/// TextAlignment and TextLineAlignment are only stored and do not affect how the label view
		/// places its text in this stub.
		/// </summary>
		public StringAlignment TextAlignment { get; set; }
		public StringAlignment TextLineAlignment { get; set; }
		/// <summary>
		/// Width is only stored, and the label view still sizes itself to its text in this stub,
		/// unlike DotNetBar, where it fixes the label's width.
		/// </summary>
		public int Width { get; set; }
		public Image Image { get; set; }

		internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripLabel(); }

		internal override void ApplyToView(ToolStripItem view)
		{
			base.ApplyToView(view);
			if (!ForeColor.IsEmpty) view.ForeColor = ForeColor;
			if (Image != null) view.Image = Image;
		}
	}

	/// <summary>Kontajner položiek (vodorovne alebo zvisle uložených).</summary>
	public class ItemContainer : BaseItem
	{
		private Size m_size;
		public ItemContainer() { }

		public eOrientation LayoutOrientation { get; set; }
		/// <summary>
		/// VerticalItemAlignment is only stored, and ApplyToView lays the sub-items out in a
		/// one-row or one-column table without reading it.
		/// </summary>
		public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
		public Size MinimumSize { get; set; }
		/// <summary>
		/// BackgroundStyle and TitleStyle are never read, and FlatRenderer draws no background or
		/// border, so neither style changes the container's look in this stub, unlike DotNetBar,
		/// which paints the container with them.
		/// </summary>
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
		public ElementStyle TitleStyle { get; } = new ElementStyle();
		public string TitleText { get; set; }

		public Size Size
		{
			get
			{
				foreach (ToolStripItem v in m_views)
					if (v.Owner != null) return v.Size;
				return m_size;
			}
			set
			{
				m_size = value;
				foreach (ToolStripItem v in m_views) v.Size = value;
			}
		}

		internal override ToolStripItem CreateView(bool inMenu)
		{
			ToolStrip strip = new ToolStrip();
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = DockStyle.None;
			strip.CanOverflow = false;
			strip.BackColor = Color.Transparent;
			strip.RenderMode = ToolStripRenderMode.System;
			strip.Renderer = new ItemViews.FlatRenderer();
			ToolStripControlHost host = ItemViews.Hostitel(new ToolStripControlHost(strip));
			host.AutoSize = false;
			host.Margin = new Padding(0);
			return host;
		}

		internal override void ApplyToView(ToolStripItem view)
		{
			base.ApplyToView(view);
			ToolStrip strip = (ToolStrip)((ToolStripControlHost)view).Control;
			bool vertical = LayoutOrientation == eOrientation.Vertical;
			strip.SuspendLayout();
			ItemViews.DetachItems(strip.Items);
			// tabuľka s jedným stĺpcom (zvisle) alebo jedným riadkom (vodorovne) nič neskrýva
			strip.LayoutStyle = ToolStripLayoutStyle.Table;
			TableLayoutSettings ts = (TableLayoutSettings)strip.LayoutSettings;
			ts.ColumnCount = vertical ? 1 : 0;
			ts.RowCount = vertical ? 0 : 1;
			ItemViews.FillStrip(strip.Items, SubItems);
			strip.ResumeLayout(true);
			FitView(view);
			view.Text = "";
		}

		/// <summary>Prispôsobí veľkosť zobrazenia položkám (a MinimumSize).</summary>
		private void FitView(ToolStripItem view)
		{
			ToolStrip strip = (ToolStrip)((ToolStripControlHost)view).Control;
			strip.PerformLayout();
			Size ps = strip.GetPreferredSize(Size.Empty);
			Size size = new Size(Math.Max(ps.Width, MinimumSize.Width), Math.Max(ps.Height, MinimumSize.Height));
			strip.Size = size;
			view.Size = size;
		}

		/// <summary>Zmena podpoložky (napr. skrytie) zmení veľkosť kontajnera.</summary>
		internal override void OnChildChanged(BaseItem child)
		{
			foreach (ToolStripItem v in m_views.ToArray())
				if (v is ToolStripControlHost) FitView(v);
		}
	}

	/// <summary>Galéria sa správa ako kontajner.</summary>
	public class GalleryContainer : ItemContainer
	{
	}

	/// <summary>Položka, ktorá v lište zobrazuje ľubovoľný ovládací prvok.</summary>
	public class ControlContainerItem : BaseItem
	{
		private Control m_control;
		public ControlContainerItem() { }
		public ControlContainerItem(string name) : base(name) { }
		public Control Control
		{
			get { return m_control; }
			set { m_control = value; UpdateViews(); }
		}

		internal override ToolStripItem CreateView(bool inMenu)
		{
			foreach (ToolStripItem old in m_views.ToArray())
				if (old.Owner != null) old.Owner.Items.Remove(old);
			m_views.Clear();
			return ItemViews.Hostitel(new ToolStripControlHost(m_control ?? new Label()) { AutoSize = true });
		}

		// text polozky nie je text jej ovladaca (prazdny text by napr. vymazal datum v CalendarCombo)
		internal override void ApplyToView(ToolStripItem view)
		{
			view.Visible = Visible;
			view.Enabled = Enabled;
			view.ToolTipText = string.IsNullOrEmpty(Tooltip) ? null : Tooltip;
			view.Name = Name;
		}
	}

	/// <summary>Rozbaľovací zoznam v lište; obsahuje ComboBoxEx.</summary>
	public class ComboBoxItem : BaseItem
	{
		private readonly Controls.ComboBoxEx m_combo;
		private int m_comboWidth = 64;

		public ComboBoxItem() : this("") { }
		public ComboBoxItem(string name) : this(name, "") { }
		public ComboBoxItem(string name, string text) : base(name, text)
		{
			m_combo = new Controls.ComboBoxEx();
			m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_combo.Width = m_comboWidth;
			m_combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
			m_combo.SelectionChangeCommitted += (s, e) => SelectionChangeCommitted?.Invoke(this, e);
			m_combo.DrawItem += (s, e) => DrawItem?.Invoke(this, e);
			m_combo.MeasureItem += (s, e) => MeasureItem?.Invoke(this, e);
		}

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectionChangeCommitted;
		public event DrawItemEventHandler DrawItem;
		public event MeasureItemEventHandler MeasureItem;

		public Controls.ComboBoxEx ComboBoxEx { get { return m_combo; } }
		public ComboBox.ObjectCollection Items { get { return m_combo.Items; } }
		public int ComboWidth { get { return m_comboWidth; } set { m_comboWidth = value; m_combo.Width = value; UpdateViews(); } }
		public int ItemHeight { get { return m_combo.ItemHeight; } set { m_combo.ItemHeight = value; } }
		public int DropDownHeight { get { return m_combo.DropDownHeight; } set { m_combo.DropDownHeight = value; } }
		public int DropDownWidth { get { return m_combo.DropDownWidth; } set { m_combo.DropDownWidth = value; } }
		public int MaxDropDownItems { get { return m_combo.MaxDropDownItems; } set { m_combo.MaxDropDownItems = value; } }
		public ComboBoxStyle DropDownStyle { get { return m_combo.DropDownStyle; } set { m_combo.DropDownStyle = value; } }
		public DrawMode DrawMode { get { return m_combo.DrawMode; } set { m_combo.DrawMode = value; } }
		public bool DroppedDown { get { return m_combo.DroppedDown; } set { m_combo.DroppedDown = value; } }
		public object DataSource { get { return m_combo.DataSource; } set { m_combo.DataSource = value; } }
		public string DisplayMember { get { return m_combo.DisplayMember; } set { m_combo.DisplayMember = value; } }
		public string ValueMember { get { return m_combo.ValueMember; } set { m_combo.ValueMember = value; } }
		public int SelectedIndex { get { return m_combo.SelectedIndex; } set { m_combo.SelectedIndex = value; } }
		// ako ComboBox vo WinForms: položka, ktorá nie je v zozname, výber nemení (ComboBox v Mono ho zruší)
		public object SelectedItem { get { return m_combo.SelectedItem; } set { if (value == null || m_combo.Items.Contains(value)) m_combo.SelectedItem = value; } }
		public object SelectedValue { get { return m_combo.SelectedValue; } set { m_combo.SelectedValue = value; } }
		public string Caption { get; set; }

		public override string Text
		{
			get { return m_combo.Text; }
			set { m_combo.Text = value ?? ""; }
		}

		public void BeginUpdate() { m_combo.BeginUpdate(); }
		public void EndUpdate() { m_combo.EndUpdate(); }

		public override bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; m_combo.Enabled = value; }
		}

		internal override ToolStripItem CreateView(bool inMenu)
		{
			// ovládací prvok môže byť naraz len v jednom hostiteľovi
			foreach (ToolStripItem old in m_views.ToArray())
				if (old.Owner != null) old.Owner.Items.Remove(old);
			m_views.Clear();
			return ItemViews.Hostitel(new ToolStripControlHost(m_combo) { AutoSize = false, Size = new Size(m_comboWidth, m_combo.Height) });
		}

		internal override void ApplyToView(ToolStripItem view)
		{
			view.Visible = Visible;
			view.Enabled = Enabled;
			view.Name = Name;
			view.Size = new Size(m_comboWidth, m_combo.Height);
			view.ToolTipText = string.IsNullOrEmpty(Tooltip) ? null : Tooltip;
		}
	}

	/// <summary>Pomocné metódy na zobrazenie položiek v ToolStrip.</summary>
	internal static class ItemViews
	{
		public static void FillStrip(ToolStripItemCollection target, IEnumerable items)
		{
			foreach (BaseItem it in items)
			{
				if (it.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(it.GetView(false));
			}
		}

		public static void FillDropDown(ToolStripItemCollection target, IEnumerable items)
		{
			foreach (BaseItem it in items)
			{
				if (it.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				if (it is ItemContainer || it is GalleryContainer)
					FillDropDown(target, it.SubItems);
				else
				{
					ToolStripItem v = it.GetView(it is ButtonItem);
					if (v is ToolStripMenuItem mi && it.SubItems.Count > 0)
						FillDropDown(mi.DropDownItems, it.SubItems);
					target.Add(v);
				}
			}
		}

		/// <summary>Hostiteľ prvku v lište: Mono vo finalizéri hostiteľa zničí hostený prvok (vo vlákne finalizéra, aj prvok,
		/// ktorý už ukazuje nový hostiteľ), preto hostiteľa ničí len Dispose.</summary>
		internal static ToolStripControlHost Hostitel(ToolStripControlHost host)
		{
			GC.SuppressFinalize(host);
			return host;
		}

		/// <summary>Odoberie zobrazenia položiek zo zoznamu bez zničenia hostených ovládacích prvkov.</summary>
		public static void DetachItems(ToolStripItemCollection items)
		{
			ToolStripItem[] arr = new ToolStripItem[items.Count];
			items.CopyTo(arr, 0);
			items.Clear();
			foreach (ToolStripItem v in arr)
			{
				if (v.Tag is BaseItem it) it.m_views.Remove(v);
				if (v is ToolStripControlHost h)
				{
					// ToolStripControlHost.Dispose by zničil aj hostený prvok, preto sa nezničí
					if (h.Control is ToolStrip inner && h.Control.Tag == null) DetachItems(inner.Items);
				}
				else
					v.Dispose();
			}
		}

		/// <summary>Nájde prvú povolenú položku so zadanou skratkou.</summary>
		public static ButtonItem FindShortcut(IEnumerable items, Keys keys)
		{
			foreach (BaseItem it in items)
			{
				if (it.Enabled && it.Shortcuts.Contains((eShortcut)keys) && it is ButtonItem b)
					return b;
				ButtonItem sub = FindShortcut(it.SubItems, keys);
				if (sub != null) return sub;
			}
			return null;
		}

		internal class FlatRenderer : ToolStripProfessionalRenderer
		{
			protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) { }
			protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) { }
		}
	}
}

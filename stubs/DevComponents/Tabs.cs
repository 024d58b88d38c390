// Stand-in for the vendor's control library (DotNetBar family): tab controls (SuperTabControl, TabControl).
// Own code written from agenda2's callers; no vendor source recalled.
// A strip of tab buttons (top or left) and the panel of the selected tab under it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>Spoločný základ záložkových prvkov.</summary>
	[ToolboxItem(false)]
	public class TabHostBase : Control, ISupportInitialize
	{
		internal readonly ToolStrip m_strip;
		private readonly BaseItem m_root = new BaseItem();
		private BaseItem m_selected;
		private int m_init;
		private bool m_dirty;
		private Font m_tabFont;
		private Font m_selectedTabFont;

		public TabHostBase()
		{
			// formulare nastavuju priehladne pozadie
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			m_strip = new ToolStrip();
			m_strip.GripStyle = ToolStripGripStyle.Hidden;
			m_strip.Dock = DockStyle.Top;
			m_strip.RenderMode = ToolStripRenderMode.System;
			m_strip.CanOverflow = true;
			m_strip.Tag = this;
			Controls.Add(m_strip);
			m_root.SubItems.Changed += (s, e) => RebuildStrip();
			Size = new Size(300, 200);
		}

		internal SubItemsCollection TabItems { get { return m_root.SubItems; } }

		public Font TabFont { get { return m_tabFont; } set { m_tabFont = value; RebuildStrip(); } }
		public Font SelectedTabFont { get { return m_selectedTabFont; } set { m_selectedTabFont = value; RebuildStrip(); } }
		public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
		public bool ReorderTabsEnabled { get; set; }
		public bool CanReorderTabs { get; set; }
		public bool AntiAlias { get; set; }
		public eTabLayoutType TabLayoutType { get; set; }
		public eDotNetBarStyle Style { get; set; }

		public int SelectedTabIndex
		{
			get { return m_selected == null ? -1 : TabItems.IndexOf(m_selected); }
			set
			{
				if (value >= 0 && value < TabItems.Count) SelectTab(TabItems[value]);
				else if (TabItems.Count == 0) m_pendingIndex = value;
			}
		}
		private int m_pendingIndex = -1;

		internal BaseItem SelectedItem { get { return m_selected; } }

		internal void SelectTab(BaseItem tab)
		{
			if (tab == m_selected) return;
			BaseItem old = m_selected;
			m_selected = tab;
			UpdatePanels();
			UpdateChecks();
			OnSelected(old, tab);
		}

		internal virtual void OnSelected(BaseItem oldTab, BaseItem newTab) { }
		internal virtual Control PanelOf(BaseItem tab) { return null; }

		public void BeginInit() { m_init++; }
		public void EndInit() { if (--m_init <= 0) { m_init = 0; if (m_dirty) RebuildStrip(); } }

		public eTabStripAlignment TabAlignment
		{
			get { return m_strip.Dock == DockStyle.Left ? eTabStripAlignment.Left : m_strip.Dock == DockStyle.Right ? eTabStripAlignment.Right : m_strip.Dock == DockStyle.Bottom ? eTabStripAlignment.Bottom : eTabStripAlignment.Top; }
			set
			{
				m_strip.Dock = value == eTabStripAlignment.Left ? DockStyle.Left : value == eTabStripAlignment.Right ? DockStyle.Right : value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top;
				m_strip.LayoutStyle = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
		}

		internal void RebuildStrip()
		{
			if (m_init > 0) { m_dirty = true; return; }
			m_dirty = false;
			m_strip.SuspendLayout();
			ItemViews.DetachItems(m_strip.Items);
			foreach (BaseItem it in TabItems)
			{
				ToolStripButton b = new ToolStripButton();
				b.Tag = it;
				it.m_views.Add(b);
				BaseItem tab = it;
				b.Click += (s, e) => SelectTab(tab);
				b.Disposed += (s, e) => tab.m_views.Remove(b);
				ApplyTab(it, b);
				m_strip.Items.Add(b);
				Control p = PanelOf(it);
				if (p != null && p.Parent != this) Controls.Add(p);
				it.ChildChanged -= Tab_Changed;
				it.ChildChanged += Tab_Changed;
			}
			m_strip.ResumeLayout(true);
			if (m_pendingIndex >= 0 && m_pendingIndex < TabItems.Count && m_selected == null)
			{
				int i = m_pendingIndex;
				m_pendingIndex = -1;
				SelectTab(TabItems[i]);
			}
			if (m_selected != null && (!TabItems.Contains(m_selected) || !m_selected.Visible))
			{
				BaseItem next = null;
				foreach (BaseItem it in TabItems) if (it.Visible) { next = it; break; }
				m_selected = null;
				if (next != null) SelectTab(next);
			}
			else if (m_selected == null)
			{
				foreach (BaseItem it in TabItems) if (it.Visible) { SelectTab(it); break; }
			}
			UpdatePanels();
			UpdateChecks();
		}

		private void Tab_Changed(object sender, EventArgs e)
		{
			BaseItem it = (BaseItem)sender;
			foreach (ToolStripItem v in it.m_views.ToArray())
				if (v.Owner == m_strip) ApplyTab(it, (ToolStripButton)v);
			if (it == m_selected && !it.Visible)
				RebuildStrip();
			else if (m_selected == null && it.Visible)
				SelectTab(it);
		}

		private void ApplyTab(BaseItem it, ToolStripButton b)
		{
			b.Text = it.Text;
			b.Name = it.Name;
			b.Visible = it.Visible;
			b.Enabled = it.Enabled;
			b.Checked = it == m_selected;
			Font f = it == m_selected ? (m_selectedTabFont ?? m_tabFont) : m_tabFont;
			if (f != null) b.Font = f;
		}

		private void UpdateChecks()
		{
			foreach (ToolStripItem v in m_strip.Items)
				if (v is ToolStripButton b && v.Tag is BaseItem it) ApplyTab(it, b);
		}

		private void UpdatePanels()
		{
			foreach (BaseItem it in TabItems)
			{
				Control p = PanelOf(it);
				if (p == null) continue;
				bool show = it == m_selected;
				p.Visible = show;
				if (show) { p.Dock = DockStyle.Fill; p.BringToFront(); }
			}
			// panely odobratých záložiek sa skryjú
			foreach (Control c in Controls)
				if (c != m_strip && IsOrphanPanel(c)) c.Visible = false;
		}

		internal virtual bool IsOrphanPanel(Control c) { return false; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// pridaný panel sa ukáže, len ak patrí vybranej záložke
			if (e.Control != m_strip)
			{
				e.Control.Visible = false;
				if (m_init == 0) UpdatePanels();
			}
		}
	}

	public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
	{
		public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue, eEventSource source) { OldValue = oldValue; NewValue = newValue; EventSource = source; }
		public BaseItem OldValue { get; }
		public BaseItem NewValue { get; }
		public eEventSource EventSource { get; }
	}

	/// <summary>Tlačidlá v rohu pásu záložiek; uchovávajú sa, nezobrazujú.</summary>
	public class SuperTabControlBox : BaseItem
	{
		public BaseItem CloseBox { get; } = new BaseItem();
		public BaseItem MenuBox { get; } = new BaseItem();
	}

	/// <summary>Záložka SuperTabControl; jej panel je AttachedControl.</summary>
	public class SuperTabItem : BaseItem
	{
		public SuperTabItem() { }
		public Control AttachedControl { get; set; }
		public Image Image { get; set; }
		public Font TabFont { get; set; }
		public Font SelectedTabFont { get; set; }
	}

	/// <summary>Panel záložky SuperTabControl.</summary>
	public class SuperTabControlPanel : Panel
	{
		private SuperTabItem m_tab;
		public SuperTabItem TabItem
		{
			get { return m_tab; }
			set { m_tab = value; if (value != null) value.AttachedControl = this; }
		}
		public Color CanvasColor { get; set; }
	}

	/// <summary>Prvok so záložkami.</summary>
	public class SuperTabControl : TabHostBase
	{
		public SuperTabControl() { }

		public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

		public SubItemsCollection Tabs { get { return TabItems; } }
		public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
		public eSuperTabStyle TabStyle { get; set; }
		public Rendering.SuperTabColorTable TabStripColor { get; set; }

		public SuperTabItem SelectedTab
		{
			get { return SelectedItem as SuperTabItem; }
			set { if (value != null) SelectTab(value); }
		}

		/// <summary>Vytvorí novú záložku aj s panelom a pridá ju na koniec.</summary>
		public SuperTabItem CreateTab(string text)
		{
			SuperTabItem tab = new SuperTabItem();
			tab.Text = text;
			SuperTabControlPanel panel = new SuperTabControlPanel();
			panel.Dock = DockStyle.Fill;
			panel.TabItem = tab;
			Controls.Add(panel);
			Tabs.Add(tab);
			return tab;
		}

		internal override Control PanelOf(BaseItem tab) { return (tab as SuperTabItem)?.AttachedControl; }

		internal override bool IsOrphanPanel(Control c)
		{
			return c is SuperTabControlPanel p && (p.TabItem == null || !Tabs.Contains(p.TabItem));
		}

		internal override void OnSelected(BaseItem oldTab, BaseItem newTab)
		{
			SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(oldTab, newTab, eEventSource.Code));
		}
	}

	/// <summary>Záložka TabControl.</summary>
	public class TabItem : BaseItem
	{
		public TabItem() { }
		public TabItem(IContainer container) { container?.Add(this); }
		public Control AttachedControl { get; set; }
		public Image Image { get; set; }
		public Color BackColor { get; set; }
	}

	/// <summary>Panel záložky TabControl.</summary>
	public class TabControlPanel : PanelEx
	{
		private TabItem m_tab;
		public TabItem TabItem
		{
			get { return m_tab; }
			set { m_tab = value; if (value != null) value.AttachedControl = this; }
		}
	}

	/// <summary>Prvok so záložkami (staršia podoba).</summary>
	public class TabControl : TabHostBase
	{
		public SubItemsCollection Tabs { get { return TabItems; } }

		public TabItem SelectedTab
		{
			get { return SelectedItem as TabItem; }
			set { if (value != null) SelectTab(value); }
		}

		internal override Control PanelOf(BaseItem tab) { return (tab as TabItem)?.AttachedControl; }

		internal override bool IsOrphanPanel(Control c)
		{
			return c is TabControlPanel p && (p.TabItem == null || !Tabs.Contains(p.TabItem));
		}
	}
}

// Stand-in for the vendor's control library (DotNetBar family): ribbon, ribbon tabs, panels and bars.
// Own code written from agenda2's callers; no vendor source recalled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>Ovládací prvok, ktorý zobrazuje položky (BaseItem) v ToolStrip.</summary>
	[ToolboxItem(false)]
	public class ItemHostControl : Control, ISupportInitialize
	{
		protected readonly ToolStrip m_strip;
		private readonly BaseItem m_root = new BaseItem();
		private bool m_dirty;
		private int m_init;

		public ItemHostControl()
		{
			m_strip = new ToolStrip();
			m_strip.GripStyle = ToolStripGripStyle.Hidden;
			m_strip.Dock = DockStyle.Fill;
			m_strip.CanOverflow = true;
			m_strip.Tag = this;
			m_strip.RenderMode = ToolStripRenderMode.System;
			m_strip.Renderer = new ItemViews.FlatRenderer();
			m_strip.ShowItemToolTips = true;
			Controls.Add(m_strip);
			m_root.SubItems.Changed += (s, e) => Rebuild();
		}

		public event EventHandler ItemClick;

		public SubItemsCollection Items { get { return m_root.SubItems; } }
		/// <summary>
		/// Style and AntiAlias are only stored here and nothing reads them, whereas in DotNetBar
		/// they change how the items are drawn.
		/// </summary>
		public eDotNetBarStyle Style { get; set; }
		public bool AntiAlias { get; set; }
		public bool Stretch { get; set; }
		public bool UseHook { get; set; }
		public bool AlwaysDisplayKeyAccelerators { get; set; }
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
		public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
		public string LicenseKey { get; set; }

		public void BeginInit() { m_init++; }
		public void EndInit() { if (--m_init <= 0) { m_init = 0; if (m_dirty) Rebuild(); } }

		/// <summary>Znovu vytvorí zobrazenie všetkých položiek.</summary>
		public virtual void RecalcLayout()
		{
			Rebuild();
		}
		/// <summary>
		/// The body is empty in this stub, whereas DotNetBar clears a cached content size here; the
		/// stub keeps no such cache because each Rebuild recreates the ToolStrip views.
		/// </summary>
		public void ResetCachedContentSize() { }
		public void RecalcSize() { RecalcLayout(); }

		internal void Rebuild()
		{
			if (m_init > 0) { m_dirty = true; return; }
			m_dirty = false;
			m_strip.SuspendLayout();
			ItemViews.DetachItems(m_strip.Items);
			ItemViews.FillStrip(m_strip.Items, Items);
			foreach (ToolStripItem v in m_strip.Items)
				HookClicks(v);
			m_strip.ResumeLayout(true);
			OnRebuilt();
		}

		/// <summary>Volá sa po novom zobrazení položiek.</summary>
		protected virtual void OnRebuilt() { }

		private void HookClicks(ToolStripItem v)
		{
			if (v.Tag is BaseItem it)
				it.Click -= OnItemClicked;
			if (v.Tag is BaseItem it2 && !(it2 is ItemContainer))
				it2.Click += OnItemClicked;
			if (v.Tag is ItemContainer ic)
				foreach (BaseItem sub in ic.AllSubItems()) { sub.Click -= OnItemClicked; sub.Click += OnItemClicked; }
		}

		private void OnItemClicked(object sender, EventArgs e) { ItemClick?.Invoke(sender, e); }

		/// <summary>Spustí položku so zadanou skratkou.</summary>
		internal bool ProcessShortcut(Keys keys)
		{
			ButtonItem b = ItemViews.FindShortcut(Items, keys);
			if (b == null) return false;
			b.RaiseClick();
			return true;
		}

		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; m_strip.Font = value; }
		}
	}

	/// <summary>Lišta s položkami (napr. stavový riadok).</summary>
	public class Bar : ItemHostControl
	{
		public Bar() { Size = new Size(200, 25); }
		public Bar(string text) : this() { Text = text; }
	}

	/// <summary>Skupina tlačidiel ribbonu s nadpisom dole.</summary>
	public class RibbonBar : ItemHostControl
	{
		private readonly Label m_title;

		public RibbonBar()
		{
			m_title = new Label();
			m_title.Dock = DockStyle.Bottom;
			m_title.Height = 16;
			m_title.TextAlign = ContentAlignment.MiddleCenter;
			m_title.ForeColor = SystemColors.GrayText;
			Controls.Add(m_title);
			m_strip.Dock = DockStyle.Fill;
			m_strip.AutoSize = false;
			m_strip.ImageScalingSize = new Size(32, 32);
			Dock = DockStyle.Left;
			Size = new Size(100, 90);
		}

		
		public ElementStyle TitleStyle { get; } = new ElementStyle();
		/// <summary>
		/// FadeEffect is only stored here, whereas in DotNetBar it turns on the fade animation of
		/// the bar's buttons as the mouse moves over them.
		/// </summary>
		public bool FadeEffect { get; set; }

		public bool TitleVisible
		{
			get { return m_title.Visible; }
			set { m_title.Visible = value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			m_title.Text = Text;
		}

		/// <summary>Po prestavbe sa šírka prispôsobí položkám.</summary>
		protected override void OnRebuilt()
		{
			if (Dock != DockStyle.Fill)
			{
				int w = 0;
				foreach (ToolStripItem v in m_strip.Items)
					if (v.Available) w += v.Width + v.Margin.Horizontal;
				Size tw = TextRenderer.MeasureText(Text ?? "", m_title.Font);
				Width = Math.Max(Math.Max(w + 8, tw.Width + 10), 40);
			}
		}
	}

	/// <summary>Panel záložky ribbonu; obsahuje RibbonBar-y.</summary>
	public class RibbonPanel : Panel
	{
		public RibbonPanel()
		{
			Dock = DockStyle.Fill;
			Padding = new Padding(3, 0, 3, 3);
		}
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		public ElementStyle Style { get; } = new ElementStyle();
		public ElementStyle StyleMouseDown { get; } = new ElementStyle();
		public ElementStyle StyleMouseOver { get; } = new ElementStyle();
		public Color CanvasColor { get; set; }
		public RibbonTabItem RibbonTabItem { get; set; }
	}

	/// <summary>Záložka ribbonu; jej panel sa ukáže, keď je záložka vybraná.</summary>
	public class RibbonTabItem : BaseItem
	{
		private RibbonPanel m_panel;
		private bool m_checked;

		public RibbonTabItem() { }
		public RibbonTabItem(string name) : base(name) { }

		public RibbonPanel Panel
		{
			get { return m_panel; }
			set { m_panel = value; if (value != null) value.RibbonTabItem = this; Ribbon?.UpdateTabs(); }
		}
		internal RibbonControl Ribbon { get; set; }

		public bool Checked
		{
			get { return m_checked; }
			set
			{
				if (m_checked == value) return;
				m_checked = value;
				if (value && Ribbon != null) Ribbon.SelectedRibbonTabItem = this;
				UpdateViews();
			}
		}

		public void Select() { Checked = true; }

		public override bool Visible
		{
			get { return base.Visible; }
			set
			{
				base.Visible = value;
				if (Ribbon != null) Ribbon.UpdateTabs();
			}
		}

		internal override ToolStripItem CreateView(bool inMenu)
		{
			ToolStripButton b = new ToolStripButton();
			b.Click += (s, e) => { if (Ribbon != null) Ribbon.SelectedRibbonTabItem = this; RaiseClick(); };
			return b;
		}

		internal override void ApplyToView(ToolStripItem view)
		{
			base.ApplyToView(view);
			((ToolStripButton)view).Checked = m_checked;
		}
	}

	/// <summary>Ribbon: pás záložiek hore a panel vybranej záložky pod ním.</summary>
	public class RibbonControl : Control
	{
		private readonly ToolStrip m_tabStrip;
		private readonly BaseItem m_root = new BaseItem();
		private RibbonTabItem m_selected;
		private Form m_form;
		private int m_suspend;

		public RibbonControl()
		{
			m_tabStrip = new ToolStrip();
			m_tabStrip.GripStyle = ToolStripGripStyle.Hidden;
			m_tabStrip.Dock = DockStyle.Top;
			m_tabStrip.RenderMode = ToolStripRenderMode.System;
			m_tabStrip.Tag = this;
			Controls.Add(m_tabStrip);
			m_root.SubItems.Changed += (s, e) => UpdateTabs();
			Dock = DockStyle.Top;
			Height = 140;
		}

		public SubItemsCollection Items { get { return m_root.SubItems; } }
		public eDotNetBarStyle Style { get; set; }
		/// <summary>
		/// CaptionVisible is only stored here and nothing draws a caption, whereas in DotNetBar it
		/// shows the ribbon's caption area with the form title and quick-access items.
		/// </summary>
		public bool CaptionVisible { get; set; }
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
		public string LicenseKey { get; set; }

		public RibbonTabItem SelectedRibbonTabItem
		{
			get { return m_selected; }
			set
			{
				if (m_selected == value) return;
				m_selected = value;
				foreach (BaseItem it in Items)
					if (it is RibbonTabItem t) t.Checked = t == value;
				ShowSelectedPanel();
				SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler SelectedRibbonTabChanged;

		public void SelectFirstVisibleRibbonTab()
		{
			foreach (BaseItem it in Items)
				if (it is RibbonTabItem t && t.Visible)
				{
					SelectedRibbonTabItem = t;
					return;
				}
		}

		public new void SuspendLayout() { m_suspend++; base.SuspendLayout(); }
		public new void ResumeLayout() { ResumeLayout(true); }
		public new void ResumeLayout(bool performLayout)
		{
			if (m_suspend > 0) m_suspend--;
			base.ResumeLayout(performLayout);
		}

		/// <summary>Prepočíta všetky lišty na paneloch.</summary>
		public void RecalcLayout()
		{
			UpdateTabs();
			foreach (BaseItem it in Items)
				if (it is RibbonTabItem t && t.Panel != null)
					foreach (Control c in t.Panel.Controls)
						if (c is RibbonBar rb) rb.RecalcLayout();
		}

		internal void UpdateTabs()
		{
			m_tabStrip.SuspendLayout();
			ItemViews.DetachItems(m_tabStrip.Items);
			foreach (BaseItem it in Items)
			{
				if (it is RibbonTabItem t)
				{
					t.Ribbon = this;
					if (t.Panel != null && t.Panel.Parent != this) Controls.Add(t.Panel);
				}
				ToolStripItem v = it.GetView(false);
				if (!(it is RibbonTabItem))
					v.Alignment = ToolStripItemAlignment.Right;
				m_tabStrip.Items.Add(v);
			}
			m_tabStrip.ResumeLayout(true);
			if (m_selected == null || !m_selected.Visible || !Items.Contains(m_selected))
			{
				m_selected = null;
				SelectFirstVisibleRibbonTab();
			}
			ShowSelectedPanel();
		}

		private void ShowSelectedPanel()
		{
			foreach (BaseItem it in Items)
				if (it is RibbonTabItem t && t.Panel != null)
				{
					bool show = t == m_selected;
					t.Panel.Visible = show;
					if (show) t.Panel.BringToFront();
				}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is RibbonPanel p)
			{
				p.Dock = DockStyle.Fill;
				p.Visible = m_selected != null && m_selected.Panel == p;
			}
		}

		// --- klávesové skratky: zachytené cez KeyPreview formulára ---

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			HookForm();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			HookForm();
		}

		private void HookForm()
		{
			Form f = FindForm();
			if (f == m_form) return;
			if (m_form != null) m_form.KeyDown -= Form_KeyDown;
			m_form = f;
			if (f != null)
			{
				f.KeyPreview = true;
				f.KeyDown += Form_KeyDown;
			}
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Handled || e.KeyData == Keys.None || !Enabled) return;
			if (ProcessShortcut(e.KeyData))
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>Nájde a spustí položku (na ktorejkoľvek záložke) so skratkou keyData.</summary>
		internal bool ProcessShortcut(Keys keyData)
		{
			ButtonItem b = ItemViews.FindShortcut(Items, keyData);
			if (b != null) { b.RaiseClick(); return true; }
			foreach (BaseItem it in Items)
				if (it is RibbonTabItem t && t.Panel != null && t.Enabled)
					foreach (Control c in t.Panel.Controls)
						if (c is ItemHostControl h && h.Enabled && h.ProcessShortcut(keyData))
							return true;
			return false;
		}
	}

	/// <summary>Dokovacie miesto líšt; tu obyčajný panel.</summary>
	public class DockSite : Panel
	{
		public DockSite() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
	}

	/// <summary>Správca líšt.</summary>
	public class DotNetBarManager : Component
	{
		public DotNetBarManager() { }
		public DotNetBarManager(IContainer container) { container?.Add(this); }

		public eDotNetBarStyle Style { get; set; }
		public string LicenseKey { get; set; }

		/// <summary>
		/// Registrácia kontextového menu: BaseItem.PopupMenu tu menu ukáže aj bez nej, preto sa
		/// položka nikde neuchováva (každé kliknutie vytvára novú a tá by ostala visieť).
		/// </summary>
		public void RegisterPopup(BaseItem item)
		{
		}
	}
}

// Stand-in for the Janus ExplorerBar control: a panel of titled groups, each listing its
// items (text and icon); clicking an item raises ItemClick, clicking a group title folds it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
	public enum TriState { Empty, True, False }
	public enum BackgroundGradientMode { None, Horizontal, Vertical, HorizontalMirror, VerticalMirror, Upward, Downward }
	public enum BorderStyle { None, NoBorders, FixedSingle, Fixed3D, Flat }
	public enum ThemedArea { None, Border, Groups, Items, All }

	public class FormatStyle
	{
		public Color BackColor { get; set; } = Color.Empty;
		public Color BackColorGradient { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public TriState FontBold { get; set; }
		public TriState FontItalic { get; set; }
		public TriState FontUnderline { get; set; }
		public TriState FontStrikeout { get; set; }
		public float FontSize { get; set; }
		/// <summary>
		/// This stub's drawing never reads FontName or BackgroundGradientMode: text keeps the
		/// control's font family and group headers always blend horizontally, while Janus applies
		/// both.
		/// </summary>
		public string FontName { get; set; } = "";
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
	}

	public class StateStyles
	{
		public FormatStyle FormatStyle { get; } = new FormatStyle();
		/// <summary>
		/// The hot and selected styles are not applied in this stub; a hovered item is only
		/// underlined and nothing is kept as selected, whereas Janus switches to these styles on
		/// hover and selection.
		/// </summary>
		public FormatStyle HotFormatStyle { get; } = new FormatStyle();
		public FormatStyle SelectedFormatStyle { get; } = new FormatStyle();
	}

	public class ExplorerBarItem
	{
		internal ExplorerBarGroup group;
		private string text = "";
		private bool visible = true;
		private Color backColor = Color.Empty;

		public ExplorerBarItem() { }
		public ExplorerBarItem(string key, string text)
		{
			Key = key;
			this.text = text;
		}

		public string Key { get; set; } = "";
		public object Tag { get; set; }
		public Image Image { get; set; }
		public Icon Icon { get; set; }
		public int ImageIndex { get; set; } = -1;
		/// <summary>
		/// No tooltip is shown for ToolTipText in this stub, unlike Janus.
		/// </summary>
		public string ToolTipText { get; set; } = "";
		public bool Enabled { get; set; } = true;
		public StateStyles StateStyles { get; } = new StateStyles();
		public ExplorerBarGroup Group
		{
			get { return group; }
		}
		public string Text
		{
			get { return text; }
			set { text = value ?? ""; Prekresli(); }
		}
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Prekresli(); }
		}
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Prekresli(); }
		}

		private void Prekresli()
		{
			if (group != null && group.bar != null)
				group.bar.Preusporiadaj();
		}
	}

	public class ExplorerBarItemCollection : IEnumerable
	{
		private readonly List<ExplorerBarItem> list = new List<ExplorerBarItem>();
		private readonly ExplorerBarGroup group;

		internal ExplorerBarItemCollection(ExplorerBarGroup group)
		{
			this.group = group;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public ExplorerBarItem this[int index]
		{
			get { return list[index]; }
		}

		public ExplorerBarItem this[string key]
		{
			get { return list.Find(i => i.Key == key); }
		}

		public ExplorerBarItem Add(ExplorerBarItem item)
		{
			item.group = group;
			list.Add(item);
			Zmena();
			return item;
		}

		public ExplorerBarItem Add(string key, string text)
		{
			return Add(new ExplorerBarItem(key, text));
		}

		public void AddRange(ExplorerBarItem[] items)
		{
			foreach (ExplorerBarItem i in items)
			{
				i.group = group;
				list.Add(i);
			}
			Zmena();
		}

		public void Remove(ExplorerBarItem item)
		{
			list.Remove(item);
			Zmena();
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
			Zmena();
		}

		public void Clear()
		{
			list.Clear();
			Zmena();
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		private void Zmena()
		{
			if (group.bar != null)
				group.bar.Preusporiadaj();
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public class ExplorerBarGroup
	{
		internal ExplorerBar bar;
		private bool expanded = true;
		private bool visible = true;
		private string text = "";

		public ExplorerBarGroup()
		{
			Items = new ExplorerBarItemCollection(this);
		}

		public string Key { get; set; } = "";
		public object Tag { get; set; }
		public Image Image { get; set; }
		public Icon Icon { get; set; }
		public bool Expandable { get; set; } = true;
		/// <summary>
		/// Special is only stored; this stub draws special groups like any other, while Janus gives
		/// them their own look.
		/// </summary>
		public bool Special { get; set; }
		public StateStyles StateStyles { get; } = new StateStyles();
		public ExplorerBarItemCollection Items { get; private set; }
		public string Text
		{
			get { return text; }
			set { text = value ?? ""; Zmena(); }
		}
		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; Zmena(); }
		}
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Zmena(); }
		}

		private void Zmena()
		{
			if (bar != null)
				bar.Preusporiadaj();
		}
	}

	public class ExplorerBarGroupCollection : IEnumerable
	{
		private readonly List<ExplorerBarGroup> list = new List<ExplorerBarGroup>();
		private readonly ExplorerBar bar;

		internal ExplorerBarGroupCollection(ExplorerBar bar)
		{
			this.bar = bar;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public ExplorerBarGroup this[int index]
		{
			get { return list[index]; }
		}

		public ExplorerBarGroup this[string key]
		{
			get { return list.Find(g => g.Key == key); }
		}

		public ExplorerBarGroup Add(ExplorerBarGroup group)
		{
			group.bar = bar;
			list.Add(group);
			bar.Preusporiadaj();
			return group;
		}

		public void AddRange(ExplorerBarGroup[] groups)
		{
			foreach (ExplorerBarGroup g in groups)
				Add(g);
		}

		public void Remove(ExplorerBarGroup group)
		{
			list.Remove(group);
			bar.Preusporiadaj();
		}

		public void Clear()
		{
			list.Clear();
			bar.Preusporiadaj();
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		internal List<ExplorerBarGroup> Zoznam
		{
			get { return list; }
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}

	public delegate void ItemEventHandler(object sender, ItemEventArgs e);
	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(ExplorerBarItem item)
		{
			Item = item;
		}
		public ExplorerBarItem Item { get; private set; }
	}

	public delegate void GroupEventHandler(object sender, GroupEventArgs e);
	public class GroupEventArgs : EventArgs
	{
		public GroupEventArgs(ExplorerBarGroup group)
		{
			Group = group;
		}
		public ExplorerBarGroup Group { get; private set; }
	}

	public class ExplorerBar : ScrollableControl, ISupportInitialize
	{
		private readonly List<KeyValuePair<Rectangle, object>> oblasti = new List<KeyValuePair<Rectangle, object>>();
		private object nadMysou;
		private int columns = 1;
		private const int Okraj = 8;

		public ExplorerBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Groups = new ExplorerBarGroupCollection(this);
			AutoScroll = true;
			BackColor = Color.FromArgb(214, 223, 247);
		}

		public event ItemEventHandler ItemClick;
		public event GroupEventHandler GroupClick;
		public event GroupEventHandler GroupExpanded;
		public event GroupEventHandler GroupCollapsed;

		public ExplorerBarGroupCollection Groups { get; private set; }
		public StateStyles ItemsStateStyles { get; } = new StateStyles();
		public StateStyles GroupsStateStyles { get; } = new StateStyles();
		/// <summary>
		/// ThemedAreas, BorderStyle and VisualStyleEnabled are only stored in this stub: the bar
		/// paints its own fixed colours and no outer border, where Janus follows the visual theme
		/// and the border setting.
		/// </summary>
		public ThemedArea ThemedAreas { get; set; }
		public new BorderStyle BorderStyle { get; set; } = BorderStyle.FixedSingle;
		public ImageList ImageList { get; set; }
		public Size ImageSize { get; set; } = new Size(16, 16);
		public bool VisualStyleEnabled { get; set; }
		public int GroupSeparation { get; set; } = 10;
		public int Columns
		{
			get { return columns; }
			set
			{
				columns = Math.Max(1, value);
				Preusporiadaj();
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Preusporiadaj();
		}

		internal void Preusporiadaj()
		{
			Invalidate();
		}

		private Font FontStylu(FormatStyle s1, FormatStyle s2, Font zaklad, bool boldDefault)
		{
			FontStyle st = boldDefault ? FontStyle.Bold : FontStyle.Regular;
			float size = zaklad.Size;
			foreach (FormatStyle s in new FormatStyle[] { s1, s2 })
			{
				if (s == null)
					continue;
				if (s.FontBold == TriState.True) st |= FontStyle.Bold;
				if (s.FontBold == TriState.False) st &= ~FontStyle.Bold;
				if (s.FontStrikeout == TriState.True) st |= FontStyle.Strikeout;
				if (s.FontItalic == TriState.True) st |= FontStyle.Italic;
				if (s.FontUnderline == TriState.True) st |= FontStyle.Underline;
				if (s.FontSize > 0) size = s.FontSize;
			}
			return new Font(zaklad.FontFamily, size, st);
		}

		private static Color Farba(Color a, Color b, Color z)
		{
			if (!a.IsEmpty)
				return a;
			if (!b.IsEmpty)
				return b;
			return z;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			oblasti.Clear();
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			int sirkaStlpca = Math.Max(60, (ClientSize.Width - Okraj) / columns - Okraj);
			int[] y = new int[columns];
			for (int i = 0; i < columns; i++)
				y[i] = Okraj;
			int gi = 0;
			foreach (ExplorerBarGroup grp in Groups.Zoznam)
			{
				if (!grp.Visible)
					continue;
				int c = columns == 1 ? 0 : gi % columns;
				gi++;
				int x = Okraj + c * (sirkaStlpca + Okraj);
				// hlavicka skupiny
				Rectangle hr = new Rectangle(x, y[c], sirkaStlpca, Font.Height + 8);
				Color gb = Farba(grp.StateStyles.FormatStyle.BackColor, GroupsStateStyles.FormatStyle.BackColor, Color.FromArgb(99, 117, 214));
				Color gb2 = Farba(grp.StateStyles.FormatStyle.BackColorGradient, GroupsStateStyles.FormatStyle.BackColorGradient, gb);
				using (Brush b = new LinearGradientBrush(new Rectangle(hr.X, hr.Y, hr.Width + 1, hr.Height + 1), gb, gb2, LinearGradientMode.Horizontal))
					g.FillRectangle(b, hr);
				Color gf = Farba(grp.StateStyles.FormatStyle.ForeColor, GroupsStateStyles.FormatStyle.ForeColor, Color.White);
				using (Font f = FontStylu(GroupsStateStyles.FormatStyle, grp.StateStyles.FormatStyle, Font, true))
				using (Brush fb = new SolidBrush(gf))
				{
					string znak = grp.Expandable ? (grp.Expanded ? "▲ " : "▼ ") : "";
					g.DrawString(grp.Text, f, fb, new RectangleF(hr.X + 4, hr.Y + 4, hr.Width - 24, hr.Height - 4));
					if (znak != "")
						g.DrawString(znak, Font, fb, hr.Right - 18, hr.Y + 4);
				}
				oblasti.Add(new KeyValuePair<Rectangle, object>(hr, grp));
				y[c] = hr.Bottom;
				if (grp.Expanded)
				{
					int top = y[c];
					int iy = top + 4;
					foreach (ExplorerBarItem it in grp.Items)
					{
						if (!it.Visible)
							continue;
						using (Font f = FontStylu(ItemsStateStyles.FormatStyle, it.StateStyles.FormatStyle, Font, false))
						{
							int h = Math.Max(f.Height, it.Icon != null || it.Image != null ? ImageSize.Height : 0) + 6;
							Rectangle ir = new Rectangle(x + 1, iy, sirkaStlpca - 2, h);
							Color ib = Farba(it.BackColor, it.StateStyles.FormatStyle.BackColor, Color.Empty);
							if (!ib.IsEmpty)
								using (Brush b = new SolidBrush(ib))
									g.FillRectangle(b, ir);
							int tx = ir.X + 4;
							Image img = it.Image;
							if (it.Icon != null)
							{
								g.DrawIcon(it.Icon, new Rectangle(tx, ir.Y + (h - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height));
								tx += ImageSize.Width + 4;
							}
							else if (img == null && ImageList != null && it.ImageIndex >= 0 && it.ImageIndex < ImageList.Images.Count)
								img = ImageList.Images[it.ImageIndex];
							if (img != null)
							{
								g.DrawImage(img, new Rectangle(tx, ir.Y + (h - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height));
								tx += ImageSize.Width + 4;
							}
							Color ifc = Farba(it.StateStyles.FormatStyle.ForeColor, ItemsStateStyles.FormatStyle.ForeColor, Color.FromArgb(33, 93, 198));
							if (!it.Enabled)
								ifc = SystemColors.GrayText;
							using (Brush fb = new SolidBrush(ifc))
							using (StringFormat sf = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center })
							{
								Font kresli = f;
								Font podciarknute = null;
								if (nadMysou == it)
									kresli = podciarknute = new Font(f, f.Style | FontStyle.Underline);
								g.DrawString(it.Text, kresli, fb, new RectangleF(tx, ir.Y, ir.Right - tx, ir.Height), sf);
								if (podciarknute != null)
									podciarknute.Dispose();
							}
							oblasti.Add(new KeyValuePair<Rectangle, object>(ir, it));
							iy = ir.Bottom + 1;
						}
					}
					Rectangle telo = new Rectangle(x, top, sirkaStlpca, iy + 3 - top);
					using (Pen p = new Pen(Color.White))
						g.DrawRectangle(p, telo);
					y[c] = telo.Bottom;
				}
				y[c] += GroupSeparation;
			}
			int max = 0;
			foreach (int v in y)
				max = Math.Max(max, v);
			Size min = new Size(0, max);
			if (AutoScrollMinSize != min)
				AutoScrollMinSize = min;
		}

		private object Najdi(Point p)
		{
			p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			foreach (KeyValuePair<Rectangle, object> kv in oblasti)
				if (kv.Key.Contains(p))
					return kv.Value;
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			object o = Najdi(e.Location);
			Cursor = o is ExplorerBarItem && ((ExplorerBarItem)o).Enabled || o is ExplorerBarGroup ? Cursors.Hand : Cursors.Default;
			if (o != nadMysou)
			{
				nadMysou = o;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			nadMysou = null;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left)
				return;
			object o = Najdi(e.Location);
			ExplorerBarItem it = o as ExplorerBarItem;
			if (it != null && it.Enabled)
			{
				ItemClick?.Invoke(this, new ItemEventArgs(it));
				return;
			}
			ExplorerBarGroup grp = o as ExplorerBarGroup;
			if (grp != null)
			{
				GroupClick?.Invoke(this, new GroupEventArgs(grp));
				if (grp.Expandable)
				{
					grp.Expanded = !grp.Expanded;
					if (grp.Expanded)
						GroupExpanded?.Invoke(this, new GroupEventArgs(grp));
					else
						GroupCollapsed?.Invoke(this, new GroupEventArgs(grp));
				}
			}
		}
	}
}

namespace Janus.Windows.ExplorerBar.ExpNavigationBar
{
	// menny priestor navigacneho panela (program ho iba importuje)
	internal static class NavigationBarInfo
	{
	}
}

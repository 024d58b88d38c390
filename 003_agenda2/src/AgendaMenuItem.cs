/*
 * Wraps one DotNetBar control per menu item, choosing its kind by constructor and parent. A
 * RibbonPanel parent gets a RibbonBar and any other parent a ButtonItem; the other constructors
 * build a vertical ItemContainer or a drop-down ComboBoxItem. Each constructor attaches the new
 * control to its parent, records it in a parent item's m_deti, and registers it in MainForm's
 * m_menuControls.m_controls by key. Copies get the source key plus a running number, copy the
 * source's children recursively, and are listed in the source's m_kopie, so Enabled and SetChecked
 * reach them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace agenda2
{
	/// <summary>
	/// Jedna polozka menu (ribbonu): spaja kluc, popis a akciu s ovladacim prvkom DotNetBar.
	/// Podla rodica vytvori ribbon bar (v paneli), tlacidlo (v bare, kontajneri alebo pod tlacidlom),
	/// kontajner (s poctom riadkov) alebo combo. Kazda polozka sa registruje v menuControls.m_controls
	/// pod svojim klucom, kopie pod klucom s priponou.
	/// </summary>
	public class AgendaMenuItem
	{
		/// <summary>
		/// Only the combo path calls this directly in this class. Buttons hand their Click to the
		/// shared m_menuControls.Click, with the item itself in Tag.
		/// </summary>
		public delegate void MenuClick();

		private MainForm m_Form;
		private string m_key;
		private string m_toolTip;
		/// <summary>
		/// RibbonBar, ButtonItem, ItemContainer alebo ComboBoxItem.
		/// </summary>
		public object m_control;
		/// <summary>
		/// Stays null for containers, because the container constructor never sets it.
		/// </summary>
		public MenuClick m_click;
		/// <summary>
		/// Pocet riadkov kontajnera (0 pre ine polozky).
		/// </summary>
		public int m_riadky;

		/// <summary>
		/// Items attached with this item as parent, in the order added. The copy constructor walks
		/// this list to copy children.
		/// </summary>
		private List<AgendaMenuItem> m_deti = new List<AgendaMenuItem>();
		/// <summary>
		/// Copies made from this item. Its count before adding gives the next copy's number.
		/// </summary>
		private List<AgendaMenuItem> m_kopie = new List<AgendaMenuItem>();

		/// <summary>
		/// Ribbon bar (rodic je panel) alebo tlacidlo s akciou.
		/// </summary>
		public AgendaMenuItem(MainForm aForm, object parent, string key, string caption, MenuClick click)
		{
			m_Form = aForm;
			m_key = key;
			m_click = click;
			// A bar receives no Tag and no click hookup. A button is wired to the shared handler
			// and gets its picture through NastavObrazok.
			if (parent is RibbonPanel)
			{
				RibbonBar bar = new RibbonBar();
				bar.Name = key;
				bar.Text = caption;
				m_control = bar;
				PridajBar((RibbonPanel)parent, bar);
			}
			else
			{
				ButtonItem button = new ButtonItem();
				button.Name = key;
				button.Text = caption;
				button.Tag = this;
				button.Click += new EventHandler(m_Form.m_menuControls.Click);
				NastavObrazok(button);
				m_control = button;
				PridajDoRodica(parent);
			}
			Registruj();
		}

		/// <summary>
		/// Tlacidlo s klavesovou skratkou.
		/// </summary>
		public AgendaMenuItem(MainForm aForm, object parent, string key, string caption, MenuClick click, eShortcut shortcut)
			: this(aForm, parent, key, caption, click)
		{
			// The shortcut applies only to buttons; for a RibbonBar it is dropped.
			if (m_control is ButtonItem)
			{
				((ButtonItem)m_control).Shortcuts.Add(shortcut);
			}
		}

		/// <summary>
		/// Kontajner, do ktoreho sa polozky ukladaju pod seba (riadky).
		/// </summary>
		public AgendaMenuItem(MainForm aForm, object parent, string key, string caption, int riadky)
		{
			m_Form = aForm;
			m_key = key;
			m_riadky = riadky;
			ItemContainer container = new ItemContainer();
			container.Name = key;
			container.Text = caption;
			container.Tag = this;
			container.LayoutOrientation = eOrientation.Vertical;
			m_control = container;
			PridajDoRodica(parent);
			Registruj();
		}

		/// <summary>
		/// Combo danej sirky; pri zmene vyberu sa zavola akcia.
		/// </summary>
		public AgendaMenuItem(MainForm aForm, object parent, string key, MenuClick selectedIndexChanged, int comboWidth)
		{
			m_Form = aForm;
			m_key = key;
			m_click = selectedIndexChanged;
			// DropDownList lets the user only pick from Items, never type. A change of selection
			// runs m_click.
			ComboBoxItem combo = new ComboBoxItem();
			combo.Name = key;
			combo.Tag = this;
			combo.ComboWidth = comboWidth;
			combo.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
			m_control = combo;
			PridajDoRodica(parent);
			Registruj();
		}

		/// <summary>
		/// Kopia polozky na inom mieste s inym popisom: rovnaka akcia, bar sa kopiruje aj s polozkami.
		/// Kopia ma kluc zdroja s poradovym cislom (UpdateSchoolTypeAndDemo hlada "ImportZriadovatelDataNastroje1").
		/// </summary>
		public AgendaMenuItem(AgendaMenuItem zdroj, object parent, string caption)
		{
			m_Form = zdroj.m_Form;
			// The count is read before this copy is added at the next step, so for a source key X
			// the first copy is X1, the second X2.
			m_key = zdroj.m_key + (zdroj.m_kopie.Count + 1);
			m_click = zdroj.m_click;
			m_riadky = zdroj.m_riadky;
			zdroj.m_kopie.Add(this);
			// A bar stays a bar only when copied onto a panel; elsewhere it becomes a ButtonItem.
			// A container always stays a container. Any other source, combos included, becomes a
			// button with no image lookup and no shortcut.
			if (zdroj.m_control is RibbonBar && parent is RibbonPanel)
			{
				RibbonBar bar = new RibbonBar();
				bar.Name = m_key;
				bar.Text = caption;
				bar.TitleVisible = ((RibbonBar)zdroj.m_control).TitleVisible;
				m_control = bar;
				PridajBar((RibbonPanel)parent, bar);
			}
			else if (zdroj.m_control is ItemContainer)
			{
				ItemContainer container = new ItemContainer();
				container.Name = m_key;
				container.Text = caption;
				container.Tag = this;
				container.LayoutOrientation = eOrientation.Vertical;
				m_control = container;
				PridajDoRodica(parent);
			}
			else
			{
				ButtonItem button = new ButtonItem();
				button.Name = m_key;
				button.Text = caption;
				button.Tag = this;
				button.Click += new EventHandler(m_Form.m_menuControls.Click);
				if (zdroj.m_control is ButtonItem)
				{
					ButtonItem zdrojButton = (ButtonItem)zdroj.m_control;
					button.Image = zdrojButton.Image;
					button.Enabled = zdrojButton.Enabled;
					button.Checked = zdrojButton.Checked;
				}
				m_control = button;
				PridajDoRodica(parent);
			}
			Registruj();
			// The tooltip is copied only now; later SetToolTip calls on the source do not reach
			// existing copies.
			if (zdroj.m_toolTip != null)
			{
				SetToolTip(zdroj.m_toolTip);
			}
			// vnorene polozky zdroja (tlacidla baru, podmenu) sa kopiruju tiez
			foreach (AgendaMenuItem dieta in zdroj.m_deti.ToArray())
			{
				new AgendaMenuItem(dieta, this, dieta.Text);
			}
		}

		public string Key
		{
			get { return m_key; }
		}

		private void Registruj()
		{
			// The indexer assignment overwrites, so a repeated key replaces the earlier item
			// without an error.
			m_Form.m_menuControls.m_controls[m_key] = this;
		}

		/// <summary>
		/// Novy bar pride napravo od doterajsich; dostane poradie, podla ktoreho ho RibbonUprac radi.
		/// </summary>
		private void PridajBar(RibbonPanel panel, RibbonBar bar)
		{
			// Left-docked controls are laid out from the back of the z-order. BringToFront makes
			// the new bar dock last, so it lands right of the existing ones; without it, the bar
			// would go leftmost.
			bar.Dock = DockStyle.Left;
			panel.Controls.Add(bar);
			bar.BringToFront();
			Hashtable poradia = m_Form.m_menuControls.m_ribbonPanel2ribbonBarOrders == null ? null : (Hashtable)m_Form.m_menuControls.m_ribbonPanel2ribbonBarOrders[panel];
			if (poradia == null)
			{
				poradia = new Hashtable();
				if (m_Form.m_menuControls.m_ribbonPanel2ribbonBarOrders != null)
					m_Form.m_menuControls.m_ribbonPanel2ribbonBarOrders[panel] = poradia;
			}
			int max = 0;
			foreach (object o in poradia.Values)
			{
				max = Math.Max(max, (int)o);
			}
			// Example: the panel's table holds 2 and 3, and after the Add the panel has 3
			// controls. max is 3, so the new bar gets Math.Max(3, 3)+1 = 4.
			poradia[bar] = Math.Max(max, panel.Controls.Count) + 1;
		}

		private void PridajDoRodica(object parent)
		{
			// An AgendaMenuItem parent is recorded first and then replaced by its control. A
			// RibbonBar takes the item into Items, any other BaseItem (button, container, combo)
			// into SubItems. Any other parent attaches nothing.
			AgendaMenuItem rodic = parent as AgendaMenuItem;
			if (rodic != null)
			{
				rodic.m_deti.Add(this);
				parent = rodic.m_control;
			}
			if (parent is RibbonBar)
			{
				((RibbonBar)parent).Items.Add((BaseItem)m_control);
			}
			else if (parent is BaseItem)
			{
				((BaseItem)parent).SubItems.Add((BaseItem)m_control);
			}
		}

		private void NastavObrazok(ButtonItem button)
		{
			// Example: key CmdUloz looks up Uloz. A null result, a missing list or an index beyond
			// the list leaves the button without an image.
			string obrazok = m_key.StartsWith("Cmd") ? m_key.Substring(3) : m_key;
			object index = m_Form.m_menuControls.m_imageToIndex32[obrazok];
			ImageList list = m_Form.m_imageListRibbon32;
			if (index != null && list != null && (int)index < list.Images.Count)
			{
				button.Image = list.Images[(int)index];
			}
		}

		private void combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_click != null)
			{
				m_click();
			}
		}

		/// <summary>
		/// Returns this, so the call can chain after a constructor. The text is kept even when the
		/// control is not an IComponent.
		/// </summary>
		public AgendaMenuItem SetToolTip(string tooltip)
		{
			m_toolTip = tooltip;
			if (m_control is IComponent)
			{
				m_Form.m_menuControls.SetToolTip((IComponent)m_control, tooltip);
			}
			return this;
		}

		public string GetToolTip()
		{
			return m_toolTip;
		}

		/// <summary>
		/// Unlike Enabled, visibility is not passed on to copies. The getter reports false when the
		/// control is neither a Control nor a BaseItem.
		/// </summary>
		public bool Visible
		{
			get
			{
				if (m_control is Control) return ((Control)m_control).Visible;
				if (m_control is BaseItem) return ((BaseItem)m_control).Visible;
				return false;
			}
			set
			{
				if (m_control is Control) ((Control)m_control).Visible = value;
				else if (m_control is BaseItem) ((BaseItem)m_control).Visible = value;
			}
		}

		/// <summary>
		/// Povolenie plati aj pre kopie polozky.
		/// </summary>
		public bool Enabled
		{
			get
			{
				if (m_control is Control) return ((Control)m_control).Enabled;
				if (m_control is BaseItem) return ((BaseItem)m_control).Enabled;
				return false;
			}
			set
			{
				if (m_control is Control) ((Control)m_control).Enabled = value;
				else if (m_control is BaseItem) ((BaseItem)m_control).Enabled = value;
				// Recurses through m_kopie, so copies of copies are reached as well.
				foreach (AgendaMenuItem kopia in m_kopie)
				{
					kopia.Enabled = value;
				}
			}
		}

		public void SetEnabled(bool enabled)
		{
			Enabled = enabled;
		}

		public void SetChecked(bool check)
		{
			if (m_control is ButtonItem)
			{
				((ButtonItem)m_control).Checked = check;
			}
			// Copies are updated even when this item is not a button itself.
			foreach (AgendaMenuItem kopia in m_kopie)
			{
				kopia.SetChecked(check);
			}
		}

		public void SetTitleVisible(bool visible)
		{
			if (m_control is RibbonBar)
			{
				((RibbonBar)m_control).TitleVisible = visible;
			}
		}

		public string Text
		{
			get
			{
				// ComboBoxItem is checked before the general BaseItem case, so a combo reports its
				// ComboBoxEx text.
				if (m_control is ComboBoxItem) return ((ComboBoxItem)m_control).ComboBoxEx.Text;
				if (m_control is Control) return ((Control)m_control).Text;
				if (m_control is BaseItem) return ((BaseItem)m_control).Text;
				return "";
			}
			set
			{
				if (m_control is ComboBoxItem) ((ComboBoxItem)m_control).ComboBoxEx.Text = value;
				else if (m_control is Control) ((Control)m_control).Text = value;
				else if (m_control is BaseItem) ((BaseItem)m_control).Text = value;
			}
		}

		public Image Image
		{
			get
			{
				if (m_control is ButtonItem) return ((ButtonItem)m_control).Image;
				return null;
			}
			set
			{
				if (m_control is ButtonItem) ((ButtonItem)m_control).Image = value;
			}
		}

		public AgendaMenuItem Kopia(object parent, string caption)
		{
			return new AgendaMenuItem(this, parent, caption);
		}

		/*
		 * Combo
		 */

		private ComboBox Combo
		{
			// The cast throws for any item that is not a combo. Every combo member below relies on
			// it.
			get { return ((ComboBoxItem)m_control).ComboBoxEx; }
		}

		public ComboBox.ObjectCollection Items
		{
			get { return Combo.Items; }
		}

		public int SelectedIndex
		{
			get { return Combo.SelectedIndex; }
			set { Combo.SelectedIndex = value; }
		}

		public object SelectedItem
		{
			get { return Combo.SelectedItem; }
			set { ((ComboBoxItem)m_control).SelectedItem = value; }
		}

		public int ComboWidth
		{
			get { return ((ComboBoxItem)m_control).ComboWidth; }
			set { ((ComboBoxItem)m_control).ComboWidth = value; }
		}

		public void BeginUpdate()
		{
			Combo.BeginUpdate();
		}

		public void EndUpdate()
		{
			Combo.EndUpdate();
			// After the batch update, the drop-down height and width are fitted to the new item
			// list.
			ComboDropDownHeightFix();
			ComboDropDownWidthFix((ComboBoxItem)m_control);
		}

		public void ComboDropDownHeightFix()
		{
			if (m_control is ComboBoxItem)
			{
				ComboDropDownHeightFix((ComboBoxItem)m_control);
			}
		}

		/// <summary>
		/// Rozbalene combo ukaze naraz najviac 25 poloziek, pri menej poloziek je nizsie.
		/// </summary>
		public static void ComboDropDownHeightFix(ComboBoxItem combo)
		{
			ComboBox c = combo.ComboBoxEx;
			// Example: with 10 items and ItemHeight 15, DropDownHeight is 152. An empty list still
			// counts as 1, giving ItemHeight+2. IntegralHeight is off so that the height is used
			// exactly as set.
			int pocet = Math.Max(1, Math.Min(c.Items.Count, 25));
			c.IntegralHeight = false;
			c.MaxDropDownItems = pocet;
			c.DropDownHeight = pocet * c.ItemHeight + 2;
		}

		public static void ComboDropDownWidthFix(ComboBoxItem combo)
		{
			DataManag.ComboFixDropDownWidth(combo.ComboBoxEx);
		}
	}
}

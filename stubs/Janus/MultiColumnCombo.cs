// Stand-in for the Janus GridEX edit controls: MultiColumnCombo, a combo box whose list is a
// grid with several columns (GridEXDropDown) bound to DataSource/DataMember.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	[DefaultEvent("ValueChanged")]
	public class MultiColumnCombo : UserControl, ISupportInitialize
	{
		private readonly TextBox text = new TextBox();
		private readonly Button tlacidlo = new Button();
		private readonly GridEXDropDown list = new GridEXDropDown();
		private ToolStripDropDown popup;
		private object hodnota;
		private int vybrany = -1;
		private ComboStyle comboStyle = ComboStyle.Combo;
		private bool readOnly;
		private int tichy;

		public MultiColumnCombo()
		{
			tlacidlo.Dock = DockStyle.Right;
			tlacidlo.Width = 18;
			tlacidlo.Text = "▼";
			tlacidlo.Font = new Font(FontFamily.GenericSansSerif, 6f);
			tlacidlo.TabStop = false;
			tlacidlo.FlatStyle = FlatStyle.System;
			tlacidlo.Click += (s, e) => { if (DroppedDown) DroppedDown = false; else DroppedDown = true; };
			text.Dock = DockStyle.Fill;
			text.BorderStyle = System.Windows.Forms.BorderStyle.None;
			text.KeyDown += Text_KeyDown;
			// Alt+Dole je klavesa textu (otvori zoznam), nie sipka dialogu, ktora by pod Mono posunula fokus dalej
			text.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyData == (Keys.Alt | Keys.Down);
			text.TextChanged += Text_TextChanged;
			text.Leave += (s, e) => PotvrdText();
			text.Click += (s, e) => { if (comboStyle == ComboStyle.DropDownList && !readOnly) DroppedDown = !DroppedDown; };
			Panel okraj = new Panel();
			okraj.Dock = DockStyle.Fill;
			okraj.Padding = new Padding(2, 3, 0, 0);
			okraj.Controls.Add(text);
			Controls.Add(okraj);
			Controls.Add(tlacidlo);
			base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			BackColor = SystemColors.Window;
			list.BorderStyle = BorderStyle.FixedSingle;
			list.RowDoubleClick += (s, e) => VyberZoZoznamu();
			list.Click += (s, e) => VyberZoZoznamu();
			list.KeyDown += List_KeyDown;
			Size = new Size(120, 20);
		}

		public event EventHandler ValueChanged;
		public event EventHandler DropDown;
		public event EventHandler CloseUp;
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedItemChanged;
		public event EventHandler ButtonClick;

		public GridEXDropDown DropDownList
		{
			get { return list; }
		}

		public GridEXLayout DesignTimeLayout
		{
			get { return list.DesignTimeLayout; }
			set { list.DesignTimeLayout = value; }
		}

		public object DataSource
		{
			get { return list.DataSource; }
			set
			{
				list.DataSource = value;
				Obnov();
			}
		}

		public string DataMember
		{
			get { return list.DataMember; }
			set
			{
				list.DataMember = value;
				Obnov();
			}
		}

		public string DisplayMember
		{
			get { return list.DisplayMember; }
			set
			{
				list.DisplayMember = value ?? "";
				Obnov();
			}
		}

		public string ValueMember
		{
			get { return list.ValueMember; }
			set
			{
				list.ValueMember = value ?? "";
				Obnov();
			}
		}

		public ComboStyle ComboStyle
		{
			get { return comboStyle; }
			set
			{
				comboStyle = value;
				text.ReadOnly = readOnly || value == ComboStyle.DropDownList;
				text.BackColor = BackColor;
			}
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				text.ReadOnly = value || comboStyle == ComboStyle.DropDownList;
				tlacidlo.Enabled = !value;
			}
		}

		public GridEXControlStyle ControlStyle { get; } = new GridEXControlStyle();
		/// <summary>
		/// ImageVerticalAlignment, ButtonAppearance, ImageList, AutoCompleteMode,
		/// VisualStyleEnabled, HideSelection and FlatBorderColor are only stored and change nothing
		/// in this stub, while the Janus control applies them to its drawing and text completion;
		/// here completion follows the AutoComplete flag alone.
		/// </summary>
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public ButtonAppearance ButtonAppearance { get; set; }
		public ImageList ImageList { get; set; }
		public bool AutoComplete { get; set; } = true;
		public InheritableBoolean AutoCompleteMode { get; set; }
		public bool VisualStyleEnabled { get; set; }
		public bool HideSelection { get; set; }
		public int DropDownWidth { get; set; }
		public bool FlatBorderColor { get; set; }
		/// <summary>
		/// Only None and Fixed3D survive a round trip here: NoBorders is stored and read back as
		/// None and every other style as Fixed3D, whereas the Janus property returns the style that
		/// was set.
		/// </summary>
		public new Janus.Windows.GridEX.BorderStyle BorderStyle
		{
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? Janus.Windows.GridEX.BorderStyle.None : Janus.Windows.GridEX.BorderStyle.Fixed3D; }
			set { base.BorderStyle = value == Janus.Windows.GridEX.BorderStyle.None || value == Janus.Windows.GridEX.BorderStyle.NoBorders ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
		}

		public override string Text
		{
			get { return text.Text; }
			set
			{
				tichy++;
				try
				{
					text.Text = value;
				}
				finally
				{
					tichy--;
				}
				if (comboStyle == ComboStyle.Combo)
					NajdiText(value, false);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return hodnota; }
			set
			{
				GridEXRow r = list.NajdiHodnotu(value);
				NastavVyber(r, r == null ? value : list.HodnotaRiadku(r));
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get { return vybrany; }
			set
			{
				GridEXRow r = list.GetRow(value);
				NastavVyber(r, list.HodnotaRiadku(r));
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem
		{
			get
			{
				GridEXRow r = list.GetRow(vybrany);
				return r != null ? r.DataRow : null;
			}
			set
			{
				if (value == null)
				{
					NastavVyber(null, null);
					return;
				}
				int i = list.GetRowPosition(value);
				if (i >= 0)
					SelectedIndex = i;
			}
		}

		public bool DroppedDown
		{
			get { return popup != null && popup.Visible; }
			set
			{
				if (value == DroppedDown)
					return;
				if (value)
					Otvor();
				else if (popup != null)
					popup.Close();
			}
		}

		public void BeginInit()
		{
			list.BeginInit();
		}

		public void EndInit()
		{
			list.EndInit();
		}

		public void ResetText()
		{
			NastavVyber(null, null);
		}

		public void SelectAll()
		{
			text.SelectAll();
		}

		public void Refetch()
		{
			list.Refetch();
			Obnov();
		}

		private void Obnov()
		{
			GridEXRow r = list.NajdiHodnotu(hodnota);
			tichy++;
			try
			{
				vybrany = r != null ? r.Position : -1;
				text.Text = r != null ? list.TextRiadku(r) : "";
			}
			finally
			{
				tichy--;
			}
		}

		private void NastavVyber(GridEXRow r, object novaHodnota)
		{
			int novyIndex = r != null ? r.Position : -1;
			bool zmena = !Equals(novaHodnota, hodnota) && !(novaHodnota == null && hodnota is DBNull);
			bool zmenaIndexu = novyIndex != vybrany;
			// ziaden vyber z naviazaneho riadku ostava DBNull, ako ho program testuje
			hodnota = novaHodnota;
			vybrany = novyIndex;
			tichy++;
			try
			{
				text.Text = r != null ? list.TextRiadku(r) : (comboStyle == ComboStyle.Combo && hodnota is string ? (string)hodnota : "");
				if (r != null)
					list.Row = r.Position;
			}
			finally
			{
				tichy--;
			}
			if (zmenaIndexu)
			{
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
				SelectedItemChanged?.Invoke(this, EventArgs.Empty);
			}
			if (zmena)
				OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
		}

		// hlada riadok podla zobrazeneho textu
		private bool NajdiText(string t, bool zaciatok)
		{
			if (string.IsNullOrEmpty(t))
				return false;
			foreach (GridEXRow r in list.GetRows())
			{
				string s = list.TextRiadku(r);
				if (zaciatok ? s.StartsWith(t, StringComparison.CurrentCultureIgnoreCase) : string.Equals(s, t, StringComparison.CurrentCultureIgnoreCase))
				{
					NastavVyber(r, list.HodnotaRiadku(r));
					return true;
				}
			}
			return false;
		}

		private void PotvrdText()
		{
			if (comboStyle != ComboStyle.Combo)
				return;
			if (text.Text == "")
			{
				if (hodnota != null && !(hodnota is DBNull))
					NastavVyber(null, null);
				return;
			}
			GridEXRow r = list.GetRow(vybrany);
			if (r != null && list.TextRiadku(r) == text.Text)
				return;
			NajdiText(text.Text, false);
		}

		private void Text_TextChanged(object sender, EventArgs e)
		{
			if (tichy > 0)
				return;
			OnTextChanged(EventArgs.Empty);
			if (comboStyle == ComboStyle.Combo && AutoComplete && text.Focused)
			{
				string t = text.Text;
				int pos = text.SelectionStart;
				if (NajdiText(t, true) && pos == t.Length)
				{
					text.SelectionStart = pos;
					text.SelectionLength = Math.Max(0, text.Text.Length - pos);
				}
			}
		}

		private void Text_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
			if (e.Handled || readOnly)
				return;
			int n = list.RowCount;
			if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
			{
				DroppedDown = !DroppedDown;
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down && n > 0)
			{
				SelectedIndex = Math.Min(n - 1, vybrany + 1);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Up && n > 0)
			{
				SelectedIndex = Math.Max(0, vybrany - 1);
				e.Handled = true;
			}
			else if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && comboStyle == ComboStyle.DropDownList)
			{
				NastavVyber(null, null);
				e.Handled = true;
			}
		}

		private void List_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				VyberZoZoznamu();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				DroppedDown = false;
				e.Handled = true;
			}
		}

		private void VyberZoZoznamu()
		{
			GridEXRow r = list.GetRow();
			if (r != null)
				NastavVyber(r, list.HodnotaRiadku(r));
			DroppedDown = false;
			text.Focus();
		}

		private void Otvor()
		{
			if (readOnly || !Enabled)
				return;
			DropDown?.Invoke(this, EventArgs.Empty);
			if (popup == null)
			{
				popup = new ToolStripDropDown();
				popup.Padding = Padding.Empty;
				ToolStripControlHost host = new ToolStripControlHost(list);
				host.Padding = Padding.Empty;
				host.Margin = Padding.Empty;
				host.AutoSize = false;
				popup.Items.Add(host);
				// pod Mono je ukazany popup klavesovym zachytom aplikacie (Application.KeyboardCapture): klavesy (Dole, Enter) patria
				// zoznamu, nie navigacii popupu; Close zachyt neuvolni, dialog by klavesy nedostal a po Dispose popupu by klik zhodil program
				popup.PreviewKeyDown += (s, e) => e.IsInputKey = true;
				popup.Closed += (s, e) => typeof(ToolStrip).GetProperty("KeyboardActive", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(popup, false);
				// zavrety zoznam (Escape, Alt) vrati fokus textu: klavesy a Alt+pismeno potom patria dialogu, nie skrytemu zoznamu,
				// ktoreho vrchnym oknom je popup, nie Form (ToolStripManager.ProcessMenuKey pod Mono inak hodi InvalidCastException)
				popup.Closed += (s, e) => { if (list.ContainsFocus) text.Focus(); CloseUp?.Invoke(this, EventArgs.Empty); };
			}
			// zoznam pise pismom comboboxu, nie vacsim pismom ToolStripDropDown; z neho ma vysku riadkov, podla ktorej sa meria popup
			list.Font = Font;
			int sirka = 0;
			foreach (GridEXColumn c in list.RootTable.Columns)
				if (c.Visible)
					sirka += c.Width;
			sirka = Math.Max(Width, Math.Max(DropDownWidth, sirka + 24));
			int riadky = Math.Max(1, Math.Min(list.RowCount, Math.Max(list.VisibleRows, 8)));
			int vyska = Math.Min(400, list.dgv.ColumnHeadersHeight + riadky * list.dgv.RowTemplate.Height + 6);
			ToolStripControlHost h = (ToolStripControlHost)popup.Items[0];
			h.Size = new Size(sirka, vyska);
			list.Size = h.Size;
			// pod Mono posuva ToolStripDropDown hostovany zoznam mimo viditelnu plochu
			popup.AutoSize = false;
			popup.Size = h.Size;
			popup.Show(this, new Point(0, Height));
			list.Location = Point.Empty;
			// zoznam otvoreny pri nacitani dialogu (pred jeho ukazanim) fokus nedostane: dostane ho, az ked je dialog ukazany
			if (!list.Focus())
				BeginInvoke((Action)(() => { if (DroppedDown) list.Focus(); }));
			// aktualny riadok zoznamu sa nastavi az ked je zoznam zobrazeny
			if (vybrany >= 0)
			{
				list.Row = vybrany;
				list.EnsureVisible(vybrany);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// otvoreny zoznam sa pred zrusenim zavrie, aby neostal zachytom klavesnice
				DroppedDown = false;
				if (popup != null)
					popup.Dispose();
				list.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			tlacidlo.Enabled = Enabled && !readOnly;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			text.BackColor = BackColor;
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			text.ForeColor = ForeColor;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			text.Focus();
		}
	}
}

/*
 * Implements a code-entry text box with a filtered drop-down list of ID/name items, loaded from a
 * list or from a cached code-list file. Each text change pushes the value to the data binding,
 * re-filters the items and shows the drop-down list. Filter ranks items by where the typed text
 * occurs and appends the full list after a separator. The list box is moved into an ancestor
 * container so it can extend past this control's bounds. A timer hides it shortly after focus
 * leaves both the text box and the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace agenda2
{
	public class FilterCombo : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Sum of the Location values of the containers skipped between this control's parent and
		/// the list box's host. ListBoxShow adds it so the host's coordinates line up with this
		/// control's.
		/// </summary>
		private Point listBoxOffset = new Point(0, 0);
		private TextBox textBox;
		private ListBox listBox;

		/// <summary>
		/// Items currently offered. SetData copies the caller's list, but SetDataCiselnik stores
		/// the shared cached list, so changes to its items (such as Gray) are seen by every combo
		/// using that code list.
		/// </summary>
		private List<FCItem> m_list = new List<FCItem>();

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label labelText;

		/// <summary>
		/// Process-wide switch for showing the drop-down; an instance can override it through
		/// SetVzdyCiselnik.
		/// </summary>
		public static bool useListBoxes = true;
		public static bool showFilterRest = true;
		public static bool useLabels = false;
		private bool m_showIDs = true;
		/// <summary>
		/// Set while code changes textBox.Text itself, so textBox_TextChanged and FilterCombo_Enter
		/// skip binding submits and re-filtering.
		/// </summary>
		private bool m_myHandling;
		private bool m_alwaysUseListBoxes;
		private bool m_allowsAnyText;
		/// <summary>
		/// Comma-separated IDs shown first, in this order, while the text box is empty.
		/// </summary>
		private string m_strCaste = "";

		/// <summary>
		/// Draws item text at the left and bottom of its row.
		/// </summary>
		private StringFormat m_sf;

		public FilterCombo()
		{
			InitializeComponent();
			labelText.Visible = useLabels;
			m_sf = new StringFormat();
			m_sf.Alignment = StringAlignment.Near;
			m_sf.LineAlignment = StringAlignment.Far;
		}

		/// <summary>
		/// Another combo whose current text is passed to each item's Filtruj call; an empty text
		/// passes null.
		/// </summary>
		private FilterCombo m_FilterComboFilterValue;

		public FilterCombo FilterComboFilterValue
		{
			set { m_FilterComboFilterValue = value; }
		}

		public delegate void MyOnChange(object sender);
		public event MyOnChange MyChange;

		public object KodID
		{
			get
			{
				return textBox.Text;
			}
			set
			{
				// A null value becomes an empty string, and m_myHandling keeps this assignment
				// from triggering binding submit and filtering.
				string strValue = value == null ? "" : value.ToString();
				m_myHandling = true;
				textBox.Text = strValue;
				m_myHandling = false;
				// The label takes the name of the first item with an exactly equal ID; with no
				// match it keeps its earlier text.
				for (int i = 0; i < m_list.Count; i++)
				{
					FCItem item = m_list[i];
					if (item.ID == strValue)
					{
						labelText.Text = item.Name;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Cache of parsed code-list files keyed by the name as passed, so names differing only in
		/// case are cached separately even though they map to the same file.
		/// </summary>
		static Dictionary<string, List<FCItem>> ciselnik2list = new Dictionary<string, List<FCItem>>();

		public void SetVzdyCiselnik()
		{
			m_alwaysUseListBoxes = true;
		}

		public void SetShowIDs(bool really)
		{
			m_showIDs = really;
		}

		public void SetBackColor(Color c)
		{
			textBox.BackColor = c;
		}

		public void SetData(List<FCItem> data)
		{
			m_list = new List<FCItem>();
			for (int i = 0; i < data.Count; i++)
			{
				m_list.Add(data[i]);
			}
			AkceptujData();
		}

		public void SetDataCiselnik(string ciselnik, DataRow dr, string rowStlpec, string strCaste)
		{
			m_strCaste = strCaste;
			SetDataCiselnik(ciselnik);
			// A DBNull in a string column becomes "" so the bound KodID and the row agree on an
			// empty value.
			if (dr[rowStlpec] == DBNull.Value &&
				dr.Table.Columns[rowStlpec].DataType == typeof(string))
			{
				dr[rowStlpec] = "";
			}
			// Binding KodID lets BindingSubmit push typed text back into this row.
			DataBindings.Add("KodID", dr, rowStlpec);
			KodID = dr[rowStlpec].ToString();
		}

		public void SetDataCiselnik(string ciselnik, DataRowView dv, string rowStlpec, string strCaste)
		{
			m_strCaste = strCaste;
			SetDataCiselnik(ciselnik);
			DataBindings.Add("KodID", dv, rowStlpec);
		}

		public static List<FCItem> LoadDataCiselnik(string ciselnik)
		{
			List<FCItem> lRet = null;
			
			// A cached name returns the same list instance on every call.
			if (ciselnik2list.ContainsKey(ciselnik))
			{
				return ciselnik2list[ciselnik];
			}

			lRet = new List<FCItem>();

			string strFileName = MainTools.Tools.GetCiselnikyFile(ciselnik.ToLower()) + ".txt";
			
			try
			{
                System.IO.FileStream fs = System.IO.File.OpenRead(strFileName);

                // Code-list files are read as Windows-1250 text, one CSV record per line.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("windows-1250");
                System.IO.StreamReader sr = new System.IO.StreamReader(fs, enc);
    	
				while (sr.Peek() >= 0)
				{
					string strRecord = sr.ReadLine();
					string[] arrValues = MainTools.Tools.SplitCSVLine(strRecord);

					// Lines with fewer than two fields are skipped; a third field, when present,
					// goes to the item constructor and all fields are kept in Line.
					if (arrValues.Length >= 2)
					{
						FCItem newItem = new FCItem(
							arrValues[0], arrValues[1], (arrValues.Length <= 2) ? null : arrValues[2]);
						newItem.Line = arrValues;
						lRet.Add(newItem);
					}
				}
				sr.Close();
			}
			catch (Exception exc)
			{
				MainTools.Tools.EvidujCrash(exc, "Problem s ciselnikom: " + ciselnik);
				MessageBox.Show("Problém s prístupom k číselníkovému súboru: " + ciselnik, "Contoso Agenda - Chybové hlásenie");
			}

			// The list is cached even after a read error, holding whatever lines were parsed
			// before it. Later calls return it without reopening the file.
			ciselnik2list.Add(ciselnik, lRet);
	
			return lRet;
		}
		public void SetDataCiselnik(string ciselnik)
		{
			m_list = LoadDataCiselnik(ciselnik);
			// An empty code list is flagged by tinting the text box pink.
			if (m_list.Count == 0)
			{
				textBox.BackColor = Color.LightPink;
			}
			AkceptujData();
		}

		private void AkceptujData()
		{
			int maxIDlen = 0;
			int maxNamelen = 0;
			int i;
			FCItem item;

			for (i = 0; i < m_list.Count; i++)
			{
				item = m_list[i];
				if (item.ID.Length > maxIDlen)
				{
					maxIDlen = item.ID.Length;
				}
				if (item.Name.Length > maxNamelen)
				{
					maxNamelen = item.Name.Length;
				}
			}

			// Sizing example: a longest ID of 3 characters at font size 8.25 gives a text box
			// width of 8.25 * 1.2 * 4 = 39.6, truncated to 39, plus 10, which is 49.
			textBox.MaxLength = Math.Max(maxIDlen, maxNamelen);
			textBox.Width = (int)(textBox.Font.Size * 1.2 * (maxIDlen + 1))+ 10;

			labelText.Left = textBox.Right + 5;
			labelText.Width = this.Width - labelText.Left;

			// The list width is estimated from the longest name the same way, then clamped to
			// 200..350 pixels.
			int newWidth = (int)(listBox.Font.Size * 1.2 * (maxNamelen + 1));

			newWidth = Math.Min(350, newWidth);
			newWidth = Math.Max(200, newWidth);

			listBox.Width = newWidth;

			// Height allows the items plus five extra rows. For example, 2 items at font height 13
			// give 13 * 7 = 91, clamped to 40..150.
			int newHeight = listBox.Font.Height * (m_list.Count + 1 + 3 + 1);
			newHeight = Math.Min(150, newHeight);
			newHeight = Math.Max(40, newHeight);

			listBox.Height = newHeight;
			listBox.ItemHeight = listBox.Font.Height;
			listBox.DrawMode = DrawMode.OwnerDrawFixed;

			Filter();
		}

		public bool ValidateFilterCombo(bool focus)
		{
			if (!ValidateValue())
			{
				if (focus)
				{
					Focus();
					MainTools.evberaMessageBox.Show(this, "Zadaný kód nebol nájdený v číselníku. Zvoľte prosím kód z číselníka.",
						"Contoso Agenda - Oznam");
					Focus();
				}
				return (false);
			}
			return (true);
		}

		#region filter

		private void Filter()
		{
			if (listBox == null) return;

            // A null m_strCaste disables key hints. Splitting "A,B" yields hint IDs "A" then "B".
            string[] filterKodStopy = m_strCaste == null ? null : m_strCaste.Split(',');

			string textVstup = textBox.Text;

			// vyhod diakritiku
			string vstup = MainTools.Tools.Oddiakritizuj(textVstup.Trim().ToLower());
			
			string strFilterValue = null;
			if (m_FilterComboFilterValue != null)
			{
				string s = m_FilterComboFilterValue.textBox.Text;
				if (s != null && s != "") 
				{
					strFilterValue = s;
				}
			}

			// back2n holds indices into m_list in display order. back2rank holds each entry's
			// match position: it is indexed by hint order in the hint pass and by item index in
			// the search pass.
			int[] back2n = new int[m_list.Count];
			int[] back2rank = new int[m_list.Count];
			int back2n_n = 0;// pointer and counter

			// ak je vstup prazdny, najskor skus klicove stopy
			if (vstup == "" && filterKodStopy != null && filterKodStopy.Length > 0)
			{
				int j;
				for (j = 0; j < m_list.Count; j++)
				{
					FCItem item = m_list[j];
					item.Gray = true;
				}
				for (int i = 0; i < filterKodStopy.Length; i++)
				{
					for (j = 0; j < m_list.Count; j++)
					{
						FCItem item = m_list[j];
						if (item.ID == filterKodStopy[i])
						{
							item.Gray = false;
							back2rank[back2n_n] = i;
							back2n[back2n_n] = j;
							back2n_n++;
							break;
						}
					}
				}
			}

			if (back2n_n == 0)
			{
				for (int i = 0; i < m_list.Count; i++)
				{
					FCItem item = m_list[i];
					int vstupPos = 0;
					bool passed = false;
					if (vstup == "")
					{
						passed = true;
					}
					else
					{
						// The rank is the earliest position of the diacritic-free, lowercased
						// input in either the ID or the name, or -1 when neither contains it.
						vstupPos = item.DiakrLowerID.IndexOf(vstup);
						int pos2 = item.DiakrLowerName.IndexOf(vstup);
						if (vstupPos == -1)
						{
							vstupPos = pos2;
						}
						else if (pos2 != -1)
						{
							vstupPos = Math.Min(vstupPos, pos2);
						}
						if (vstupPos >= 0)
						{
							passed = true;
						}
					}
					back2rank[i] = vstupPos;

					if (passed)
					{
						// vloz
						int j;
						int nnn = back2n_n;
						// Insertion sort by rank, stable among equal ranks. Ranks A=2, B=0, C=2
						// arrive as [A], then [B,A], then C stops at A (2 <= 2), giving [B,A,C].
						// Empty input keeps list order.
						if (vstup != "")
						{
							for (j = back2n_n - 1; j >= 0; j--)
							{
								int bestRankVstup = back2rank[back2n[j]];

								if (bestRankVstup <= vstupPos)
								{
									break;
								}
								nnn = j;
							}
						}
						// Shifts later entries one slot right to open position nnn; back2n has
						// room because at most m_list.Count entries are ever stored.
						for (j = back2n_n - 1; j >= nnn; j--)
						{
							back2n[j + 1] = back2n[j];
						}
						back2n[nnn] = i;
						back2n_n++;
					}
					item.Gray = !passed;
				}
			}
			listBox.BeginUpdate();
			listBox.Items.Clear();
			if (back2n_n > 0)
			{
				for (int i = 0; i < back2n_n; i++)
				{
					FCItem item2 = m_list[back2n[i]];
					// Matches and the full tail below are both limited to items that Filtruj
					// accepts for the other combo's text.
					if (item2.Filtruj(strFilterValue))
					{
						listBox.Items.Add(item2);
					}
				}
			}
			if (back2n_n == 0)
			{
				// ID "-1" marks non-selectable rows: this no-match message, the separator and the
				// heading. ListBoxSubmit ignores them and listBox_DrawItem colors them.
				FCItem item2 = new FCItem("-1", "Zadaný kód nezodpovedá žiadnej položke", null);
				listBox.Items.Add(item2);
			}
			// When some items did not match, a separator, a heading and every item (matched ones
			// again) follow, so any item can still be picked.
			if (showFilterRest && back2n_n < m_list.Count)
			{
				string sep = "----------------------------------";
				FCItem itemSep = new FCItem("-1", sep, null);
				listBox.Items.Add(itemSep);
				itemSep = new FCItem("-1", "Nasledujú všetky položky:", null);
				listBox.Items.Add(itemSep);
				for (int i = 0; i < m_list.Count; i++)
				{
					FCItem item2 = m_list[i];
					if (item2.Filtruj(strFilterValue))
					{
						listBox.Items.Add(m_list[i]);
					}
				}
			}
			listBox.EndUpdate();
		}

		#endregion filter

		#region dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Handlers are removed with new delegate instances, which works because delegate
				// removal compares target and method.
				textBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
				textBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
				textBox.TextChanged -= new System.EventHandler(this.textBox_TextChanged);
				textBox.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
				DisposeListBox();

				timer.Tick -= new System.EventHandler(this.timer_Tick);
				this.VisibleChanged -= new System.EventHandler(this.FilterCombo_VisibleChanged);
				this.BindingContextChanged -= new System.EventHandler(this.FilterCombo_BindingContextChanged);
				this.Enter -= new System.EventHandler(this.FilterCombo_Enter);
				this.Leave -= new System.EventHandler(this.FilterCombo_Leave);
				this.ParentChanged -= new System.EventHandler(FilterCombo_ParentChanged);

				AgendaDialog.DisposeControls(Controls);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void DisposeListBox()
		{
			if (listBox != null)
			{
				listBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
				listBox.DoubleClick -= new System.EventHandler(this.listBox_DoubleClick);
				listBox.Leave -= new System.EventHandler(this.listBox_Leave);
				listBox.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
				listBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.listBox_KeyPress);
				listBox.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.listBox_KeyUp);
			}
		}

		/// <summary>
		/// The list box usually lives in an ancestor's Controls rather than this control's, so this
		/// detaches it from that host, unhooks it and disposes it; afterwards every method checking
		/// listBox for null does nothing.
		/// </summary>
		public void PreDispose()
		{
			if (listBox != null)
			{
				listBox.Visible = false;
				if (listBox.Parent != null)
				{
					listBox.Parent.Controls.Remove(listBox);
				}
				DisposeListBox();
				listBox.Dispose();
				listBox = null;
			}
		}

		#endregion dispose

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.textBox = new System.Windows.Forms.TextBox();
			this.listBox = new System.Windows.Forms.ListBox();
			this.timer = new System.Windows.Forms.Timer(components);
			this.labelText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(96, 20);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
			// 
			// listBox
			// 

			this.listBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.listBox.BackColor = System.Drawing.SystemColors.Info;
			this.listBox.DrawMode = DrawMode.OwnerDrawFixed;
			this.listBox.HorizontalScrollbar = true;
			this.listBox.Location = new System.Drawing.Point(16, 24);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(216, 95);
			this.listBox.TabIndex = 1000;
			this.listBox.Visible = false;
			this.listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
			this.listBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBox_KeyPress);
			this.listBox.DoubleClick += new System.EventHandler(this.listBox_DoubleClick);
			this.listBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyUp);
			this.listBox.Leave += new System.EventHandler(this.listBox_Leave);
			this.listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// labelText
			// 
			this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelText.Location = new System.Drawing.Point(104, 0);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(136, 24);
			this.labelText.TabIndex = 2;
			this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FilterCombo
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.listBox);
			this.Controls.Add(this.textBox);
			this.Name = "FilterCombo";
			this.Size = new System.Drawing.Size(240, 128);
			this.VisibleChanged += new System.EventHandler(this.FilterCombo_VisibleChanged);
			this.BindingContextChanged += new System.EventHandler(this.FilterCombo_BindingContextChanged);
			this.Enter += new System.EventHandler(this.FilterCombo_Enter);
			this.Leave += new System.EventHandler(this.FilterCombo_Leave);
			this.ParentChanged += new System.EventHandler(FilterCombo_ParentChanged);


			this.ResumeLayout(false);

		}
		#endregion

		private void ListBoxShow()
		{
			try
			{
				if (!useListBoxes && !m_alwaysUseListBoxes)
				{
					return;
				}
				
				if (listBox == null || listBox.Disposing)
				{ 
					return;
				}

				if (listBox.Visible)
				{
					return;
				}

				// Gives the list box this control's tab index so tab order near the field is kept
				// while it is shown in another container.
				listBox.TabIndex = this.TabIndex;
				FixListBoxParent();

				// Placed 30 pixels right of this control's left edge, directly below the text box,
				// in the host's coordinates.
				listBox.Left = Left + 30 + listBoxOffset.X;
				listBox.Top = Top + listBoxOffset.Y + textBox.Height;
				
				if (listBox.Parent != null)
				{
					if (listBox.Parent.Width < listBox.Right)
					{
						listBox.Left = listBox.Parent.Width - listBox.Width;
					}
					if (listBox.Left < 0)
					{
						listBox.Left = 0;
					}
					// If the list would run past the host's bottom, it opens above the control.
					// Otherwise it may grow toward the number of items, but not past the host's
					// bottom.
					if (listBox.Parent.Height < listBox.Bottom)
					{
						listBox.Top = Top + listBoxOffset.Y - listBox.Height;
					}
					else
					{
						int itemsCount = listBox.Font.Height * (listBox.Items.Count + 1 + 3);
						int oldHeight = listBox.Height;
						int availHeight = listBox.Parent.Height - listBox.Top;
						if (itemsCount > oldHeight && availHeight > oldHeight)
						{
							int newHeight = Math.Min(itemsCount, availHeight);
							listBox.Height = newHeight;
						}
					}
					// If opening upward clipped the top, the list is pinned to the host's top.
					// When it then overlaps the control and fits to its left, it is moved to the
					// control's left side.
					if (listBox.Top < 0)
					{
						listBox.Top = 0;
						if (listBox.Bottom > Top + listBoxOffset.Y && listBox.Width < Left + listBoxOffset.X)
						{
							listBox.Left = Left + listBoxOffset.X - listBox.Width - 5;
						}
					}
				}
				listBox.Visible = true;
				listBox.BringToFront();
			}
			catch (Exception exc)
			{
				MainTools.Tools.EvidujCrash(exc, "ListBoxShow");
			}
		}

		private void FilterCombo_Enter(object sender, System.EventArgs e)
		{
			if (!m_myHandling)
			{
				Filter();
				ListBoxShow();
			}
		}

		private void FilterCombo_Leave(object sender, System.EventArgs e)
		{
			//try to upper...
			m_myHandling = true;
			// Case-insensitive match against IDs rewrites the text in the list's casing, with
			// m_myHandling suppressing the re-filter. The timer then decides whether to hide the
			// list, giving focus time to settle on the list box.
			string cmp = textBox.Text.ToLower();
			for (int i = 0; i < m_list.Count; i++)
			{
				FCItem item = m_list[i];
				if (item.ID.ToLower() == cmp)
				{
					textBox.Text = item.ID;
				}
			}

			m_myHandling = false;

			timer.Start();
		}

		private void FilterCombo_ParentChanged(object sender, EventArgs e)
		{
			FixListBoxParent();
		}

		private void FixListBoxParent()
		{
			if (listBox == null) return;
			if (Controls.Contains(listBox))
			{
				Controls.Remove(listBox);
			}

			Control p = Parent;	
			if (p != null)
			{
				Point newOffset = new Point(0, 0);

				// Walks up at most five levels from the parent to the first tab page, form,
				// third-party panel or topmost container, adding the list box there. Each
				// container passed contributes its Location to the offset and loses any list box
				// it held. If none is found within five levels, the list box ends up in no
				// container.
				for (int i = 0; i < 5; i++)
				{

					Type t = p.GetType();

					if (t == typeof(TabPage) ||
						t == typeof(Form) ||
						t == typeof(DevComponents.DotNetBar.SuperTabControlPanel) ||
						p.Parent == null)
					{
						if (p.Controls.Contains(listBox))
						{
							break;
						}
						p.Controls.Add(listBox);
						listBoxOffset = newOffset;
						break;
					}
					else
					{
						if (p.Controls.Contains(listBox))
						{
							p.Controls.Remove(listBox);
						}
						newOffset.X += p.Location.X;
						newOffset.Y += p.Location.Y;
						p = p.Parent;
					}
				}
			}
		}
		
		private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Tab or Down moves focus into the list and selects its first row, and the key is
			// consumed so focus does not leave the field.
			if (e.KeyData == Keys.Tab || e.KeyData == Keys.Down)
			{
				if ((useListBoxes || m_alwaysUseListBoxes) && listBox != null)
				{
					ListBoxShow(); 
					listBox.Focus();
					if (listBox.Items.Count > 0) 
					{
						listBox.SelectedIndex = 0;
					}
					e.Handled = true;
					return;
				}
			}
			else if (e.KeyData == Keys.Return)
			{
				if (listBox != null && 
					listBox.Visible && 
					listBox.Items.Count > 0)
				{
					// Return with empty text and nothing selected is left unhandled. Otherwise the
					// selected row, or the first if none is selected, is accepted.
					if(textBox.Text == "" && listBox.SelectedIndex < 0)
					{
						return;
					}
					if (listBox.SelectedIndex < 0)
					{
						listBox.SelectedIndex = 0;
					}
					ListBoxSubmit(false);
					e.Handled = true;
					return;
				}

			}
			else if (e.KeyData == Keys.Escape)
			{
				e.Handled = true;
				if (listBox != null)
				{
					listBox.Visible = false;
				}
			}
		}

		private void textBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			// Each user edit first commits the bound value, then shows and re-filters the list.
			if (!m_myHandling)
			{
				BindingSubmit();
				if (listBox != null)
				{
					if (useListBoxes || m_alwaysUseListBoxes)
					{
						ListBoxShow();
						Filter();
					}
				}
			}
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			try 
			{
				if (listBox != null)
				{
					if (listBox.Visible)
					{
						// Hides the list only when neither part has focus, then stops, so each
						// Leave gives a single delayed check.
						if (!listBox.Focused && !textBox.Focused)
						{
							listBox.Visible = false;
						}
					}
				}
				timer.Stop();
			}
			catch (Exception exc)
			{
				MainTools.Tools.EvidujCrash(exc);
			}
		}

		private void BindingSubmit()
		{
			// Only a single binding, such as the KodID one added by SetDataCiselnik, is committed;
			// the edit ends on its binding manager so the data source receives the text.
			if (DataBindings.Count == 1)
			{
				Binding b = DataBindings[0];
				b.BindingManagerBase.EndCurrentEdit();
			}
		}

		private void ListBoxSubmit(bool moveToNext)
		{
			if (listBox == null) return;

			object o = null;
			try
			{
				o = listBox.SelectedItem;
			}
			catch (Exception exc)
			{
				MainTools.Tools.EvidujRunLog("ListBoxSubmit - selectedItem catched: " + exc.ToString());
			}
			
			if (o == null) return;
			FCItem item = (FCItem) o;

			// Rows with ID "-1" cannot be chosen.
			if (item.ID == "-1") return;

			labelText.Text = item.Name;

			// Setting the text raises TextChanged, which commits the binding and re-filters before
			// MyChange listeners run.
			textBox.Text = item.ID;
			if (MyChange != null)
			{
				MyChange(this);
			}
			listBox.Visible = false;

			// Double-click moves to the next control; keyboard acceptance returns focus to the
			// text box.
			if (moveToNext)
			{
				if (this.Parent != null)
				{
					Control nextControl = AgendaDialog.GetNextControlSpecial(this.Parent, this);
					if (nextControl != null)
					{
						nextControl.Focus();
					}
				}
			}
			else
			{
				textBox.Focus();
			}
		}

		private void listBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return || e.KeyData == Keys.Tab)
			{
				e.Handled = true;
				ListBoxSubmit(false);
			}
			if (e.KeyData == Keys.Escape)
			{
				e.Handled = true;
				if (listBox != null)
				{
					listBox.Visible = false;
				}
				textBox.Focus();
			}
		}

		private void listBox_Leave(object sender, System.EventArgs e)
		{
			if (listBox != null)
			{
				timer.Start();
			}
		}

		private void listBox_DoubleClick(object sender, System.EventArgs e)
		{
			ListBoxSubmit(true);
		}


		private void FilterCombo_BindingContextChanged(object sender, System.EventArgs e)
		{
		}

		private void FilterCombo_VisibleChanged(object sender, System.EventArgs e)
		{
			if (listBox != null)
			{
				listBox.Visible = false;
			}
		}

		private void listBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			listBox.DrawMode = DrawMode.OwnerDrawFixed;
			// Selected or focused rows get a cyan background, others light yellow; the background
			// is drawn even for index -1, which occurs when the list is empty.
			Brush bCol = ((e.State & (DrawItemState.Selected | DrawItemState.Focus)) > 0) ? 
				Brushes.Cyan:
				Brushes.LightYellow;
			Rectangle iR = e.Bounds;
			e.Graphics.FillRectangle(bCol, iR);

			Brush textBrush = Brushes.Black; 
			if (e.Index < 0)
			{
				e.DrawFocusRectangle();
				return;
			}
			FCItem item = (FCItem) listBox.Items[e.Index];
			// Gray wins over the dark blue used for "-1" rows, so a grayed item stays gray.
			if (item.Gray)
			{
				textBrush = Brushes.Gray;
			}
			else if (item.ID == "-1")
			{
				textBrush = Brushes.DarkBlue;
			}
			string str = item.ToString();
			// A separator row is drawn as a horizontal line across the middle instead of dashes.
			if (item.ID == "-1" && str.StartsWith("--------"))
			{
				int y = (iR.Top + iR.Bottom) / 2;
				e.Graphics.DrawLine(Pens.Black, iR.Left, y, iR.Right, y);
			}
			else
			{
				// With IDs hidden, everything up to and including the first '|' of the item's text
				// is dropped.
				if (!m_showIDs)
				{
					int zDr = str.IndexOf('|');
					if (zDr >= 0)
					{
						str = str.Substring(zDr+1);
					}
				}

				// HorizontalExtent only grows to the widest text drawn so far, so the horizontal
				// scrollbar can reach long names.
				SizeF s = e.Graphics.MeasureString(str, e.Font);
				if (iR.Width < s.Width)
				{
					iR.Width = (int) (s.Width + 0.5);
				}
				if (listBox.HorizontalExtent < iR.Width)
				{
					listBox.HorizontalExtent = iR.Width;
				}
				e.Graphics.DrawString(str, e.Font, textBrush, iR, m_sf);
			}
			
			e.DrawFocusRectangle();
		}

		private void listBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				e.Handled = true;
			}
			if (e.KeyData == Keys.Tab)
			{
				e.Handled = true;
			}
		}

		private void listBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			// Typing while the list has focus edits the text box: letters, digits and spaces are
			// appended and backspace removes the last character. Focus then returns with the caret
			// at the end, and TextChanged re-filters.
			if (Char.IsLetterOrDigit(c) || c == ' ' || c == '\b')
			{
				if (c != '\b')
				{
					textBox.Text += c;
				}
				else if (textBox.Text.Length > 0)
				{
					textBox.Text = textBox.Text.Substring(0, textBox.Text.Length -1);
				}
				textBox.Focus();
				textBox.SelectionStart = textBox.Text.Length;
				textBox.SelectionLength = 0; 
			}
		}

		public bool ValidateValue()
		{
			string kodid = KodID.ToString();
			
			// An empty code counts as valid; any other text must equal an item ID exactly, case
			// included.
			if (kodid == "")
			{
				return true;
			}
			for (int i = 0; i < m_list.Count; i++)
			{
				FCItem item = m_list[i];
				if (item.ID == kodid)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks a code against a code list without a control instance, loading and caching the
		/// file on first use.
		/// </summary>
		public static bool ValidateValue(string ciselnik, string str)
		{
			List<FCItem> loaded = LoadDataCiselnik(ciselnik);
			for (int i = 0; i < loaded.Count; i++)
			{
				FCItem item = loaded[i];
				if (item.ID == str)
				{
					return true;
				}
			}
			return false;
		}

		public static string GetTextValue(string ciselnik, string str)
		{
			List<FCItem> loaded = LoadDataCiselnik(ciselnik);
			// LoadDataCiselnik always returns a list here, empty after a read error, so a missing
			// code and a failed load both yield "".
			if (loaded == null) return "";
			for (int i = 0; i < loaded.Count; i++)
			{
				FCItem item = loaded[i];
				if (item.ID == str)
				{
					return item.Name;
				}
			}
			return "";
		}


		/// <summary>
		/// Filters and opens the list, for callers that place focus on the combo themselves.
		/// </summary>
		public void InitialFocus()
		{
			Filter();
			ListBoxShow();
		}

		public void SetAllowsAnyText(bool really)
		{
			m_allowsAnyText = really;
		}

	}
}

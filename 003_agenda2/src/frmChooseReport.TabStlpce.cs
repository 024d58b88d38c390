/*
 * Drives the report-choice dialog. On load it picks a report group, either from what the main form
 * is showing or the group used last. Selecting in the group tree records the tag path for that
 * group and refills the report list when the path or the flag filter differs from what the list
 * was filled with. Each group's list control (classic ListView or AdvTree) is built with columns
 * derived from the group, laid out beside a draggable splitter, and cut down by the search text.
 * The buttons preview and print, copy or send the selected report, and print runs are logged into
 * PrintLog. m_bInitializing is shared by several handlers to suppress refills while the code
 * itself changes controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	public partial class frmChooseReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Vysledky JeZakazanyTab: 0 povolene, 1 iba v registrovanej verzii, 2 nepovolene pravami.
		/// </summary>
		private static class Zakazany
		{
			/// <summary>
			/// The code here only tests JeZakazanyTab for nonzero, so both codes block a group
			/// alike.
			/// </summary>
			public const int Uregistrovane = 1;
			public const int Nepovolany = 2;
		}

		/// <summary>
		/// Otvori dialog vyberu zostavy (z hlavneho okna, Tlac).
		/// </summary>
		public void Edit()
		{
			// Modal with the main form as owner; frmChooseReport_Load runs as the dialog is shown.
			ShowDialog(m_Form);
		}

		private void frmChooseReport_Load(object sender, EventArgs e)
		{
			// Raised so the tree selection events caused by FillReports return early in
			// treeViewDirs_AfterSelect instead of refilling lists mid-build.
			m_bInitializing = true;
			FillReports();

			// klasifikacia a platby otvoria svoju skupinu, inak posledna pouzita
			string dir = m_Form.m_lastSelectedPrintTab;
			// The grades view forces the classification group, and the circles and
			// student-payments views force the circle-payment group; any other view keeps the last
			// used group.
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
			{
				dir = "Klasifikacia";
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY || m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
			{
				dir = "KruzokStudent";
			}
			// Cleared before the group is selected below, so handlers guarded by this flag are not
			// suppressed for that selection.
			m_bInitializing = false;

			if (dir != null && dir != "")
			{
				SelectTab(dir);
			}
			// When no group matched (empty name or unknown directory), the list handler is run
			// once by hand so the right side is still updated.
			if (SelectedDir == null)
			{
				viewDirs_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Vyberie skupinu zostav podla mena adresara (napr. "Vysved").
		/// </summary>
		public void SelectTab(string dir)
		{
			// Linear search; the first group whose Dir equals the name wins, and no match leaves
			// the current selection untouched.
			foreach (ReportDir rd in GetZostavy())
			{
				if (rd.Dir == dir)
				{
					SelectedDir = rd;
					return;
				}
			}
		}

		/// <summary>
		/// V strome pod zvolenou skupinou vyberie uzol tagu s danym ID; false ak taky nie je.
		/// </summary>
		public bool TrySelectTreeTag(string tagID)
		{
			// Fails without tree mode or a selected node.
			if (!m_pouzivatStrom || treeViewDirs.SelectedNode == null)
			{
				return false;
			}
			// Climbs to the top node of the selected branch so the whole group is searched even
			// when a deep tag node is selected.
			TreeNode koren = treeViewDirs.SelectedNode;
			while (koren.Parent != null)
			{
				koren = koren.Parent;
			}
			TreeNode najdeny = NajdiTagUzol(koren, tagID, 0);
			if (najdeny == null)
			{
				return false;
			}
			treeViewDirs.SelectedNode = najdeny;
			najdeny.EnsureVisible();
			return true;
		}

		/// <summary>
		/// Scans tn's direct children for a tag with the ID first, then recurses only into
		/// tag-group children. PripravTreeNode runs first so children built on demand exist. With
		/// hlbka starting at 0 and recursion only while hlbka &lt; 2, the root, a group (1) and a
		/// subgroup (2) are scanned, but nothing deeper.
		/// </summary>
		private TreeNode NajdiTagUzol(TreeNode tn, string tagID, int hlbka)
		{
			PripravTreeNode(tn);
			foreach (TreeNode dieta in tn.Nodes)
			{
				object tag = TreeGetTag(dieta.Tag);
				if (tag is ReportDirTag && ((ReportDirTag)tag).ID == tagID)
				{
					return dieta;
				}
			}
			// skupiny tagov (najviac dve urovne)
			if (hlbka < 2)
			{
				foreach (TreeNode dieta in tn.Nodes)
				{
					if (TreeGetTag(dieta.Tag) is ReportDirSkupina)
					{
						TreeNode n = NajdiTagUzol(dieta, tagID, hlbka + 1);
						if (n != null) return n;
					}
				}
			}
			return null;
		}

		private void treeViewDirs_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Ignores selections made during initialization and events without a node.
			if (m_bInitializing || e.Node == null)
			{
				return;
			}
			TreeNode tn = e.Node;
			// rozbalenie uzla ho vyberie
			if (e.Action == TreeViewAction.Expand && treeViewDirs.SelectedNode != tn)
			{
				treeViewDirs.SelectedNode = tn;
				return;
			}

			// tagy od skupiny po vybrany uzol
			List<ReportDirTag> tagy = new List<ReportDirTag>();
			// Walks up until the group node (tag is ReportDir) and collects only ReportDirTag
			// nodes, inserting at 0 so the list runs root to leaf. Tag-group nodes are skipped:
			// for group > tag A > group > tag B the list is [A, B].
			TreeNode tnX = tn;
			while (tnX != null && !(TreeGetTag(tnX.Tag) is ReportDir))
			{
				object t = TreeGetTag(tnX.Tag);
				if (t is ReportDirTag)
				{
					tagy.Insert(0, (ReportDirTag)t);
				}
				tnX = tnX.Parent;
			}
			ReportDir rd = SelectedDir;
			if (rd != null)
			{
				// Requested tags are kept per group; below they are compared with the tags the
				// list was last filled with.
				m_reportDir2RequestTags[rd] = tagy;
			}

			viewDirs_SelectedIndexChanged(sender, e);

			if (rd != null)
			{
				// zoznam sa prerobi, ak bol naplneny s inymi tagmi
				List<ReportDirTag> naplnene = m_reportDir2FilledTags.ContainsKey(rd) ? m_reportDir2FilledTags[rd] : null;
				if (!RovnakeTagy(naplnene, tagy)
					|| (m_reportDir2FilledFlag.ContainsKey(rd) && m_reportDir2FilledFlag[rd] != m_filterFlag))
				{
					RefillTab();
				}
				// podstrom tagov sa pripravi pri prvom otvoreni
				PripravTreeNode(tn);
				// Only top-level nodes are expanded automatically, and only when preparing them
				// produced children.
				if (tn.Parent == null && !tn.IsExpanded && tn.Nodes.Count > 0)
				{
					tn.Expand();
				}
				m_Form.m_lastSelectedPrintTab = rd.Dir;
			}
		}

		/// <summary>
		/// Compares element by element with !=, in order; null counts as an empty list, so null and
		/// an empty list are equal.
		/// </summary>
		private static bool RovnakeTagy(List<ReportDirTag> a, List<ReportDirTag> b)
		{
			int na = a == null ? 0 : a.Count;
			int nb = b == null ? 0 : b.Count;
			if (na != nb) return false;
			for (int i = 0; i < na; i++)
			{
				if (a[i] != b[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// Znovu naplni zoznam zostav zvolenej skupiny (po zmene filtra, tagov, suborov).
		/// </summary>
		private void RefillTab()
		{
			// Does nothing unless a report group is selected, it is allowed (code 0) and its list
			// control already exists.
			ReportDir rd = SelectedDir;
			if (rd == null || !IsZostava(rd) || JeZakazanyTab(rd) != 0)
			{
				return;
			}
			if (!ZoznamControls.ContainsKey(rd) || ZoznamControls[rd] == null)
			{
				return;
			}
			Control c = ZoznamControls[rd];
			// Only the two list kinds are refilled and filtered, but the selection UI is updated
			// for any control.
			if (c is ListView || c is DevComponents.AdvTree.AdvTree)
			{
				FillTab(rd, c);
				FiltrujHladanie(c);
			}
			UpdateVyberUserInterface();
		}

		/// <summary>
		/// Novy zoznam zostav pre skupinu: klasicky ListView, od verzie 2013 strom so stlpcami.
		/// </summary>
		private Control NewListViewForDirectory(ReportDir rd)
		{
			Control c;
			// The AdvTree variant is chosen by m_pouzivajNovyListView. Both kinds hook selection
			// and double-click, while column-click sorting is wired only for the classic ListView.
			if (m_pouzivajNovyListView)
			{
				DevComponents.AdvTree.AdvTree at = new DevComponents.AdvTree.AdvTree();
				at.ImageList = m_Form.m_ImageListSmall;
				at.SelectionChanged += new EventHandler(l_SelectedIndexChanged);
				at.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(l_NodeDoubleClick);
				// The light-yellow style is created once and kept in the field for later lists.
				if (m_elementStyleFlag == null)
				{
					m_elementStyleFlag = new DevComponents.DotNetBar.ElementStyle();
					m_elementStyleFlag.BackColor = Color.LightYellow;
				}
				c = at;
			}
			else
			{
				ListView lv = new ListView();
				lv.View = View.Details;
				lv.FullRowSelect = true;
				lv.HideSelection = false;
				lv.MultiSelect = false;
				lv.SmallImageList = m_Form.m_ImageListSmall;
				lv.SelectedIndexChanged += new EventHandler(l_SelectedIndexChanged);
				lv.DoubleClick += new EventHandler(l_DoubleClick);
				lv.ColumnClick += new ColumnClickEventHandler(l_ColumnClick);
				c = lv;
			}
			// The control is named after the group, placed, filled and search-filtered before the
			// caller gets it.
			c.Name = "zoznam" + rd.Dir;
			panelResizeAdjust(c);
			FillTab(rd, c);
			FiltrujHladanie(c);
			return c;
		}

		/// <summary>
		/// Lets AdvTree double-clicks share the classic list's double-click handler.
		/// </summary>
		private void l_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
		{
			l_DoubleClick(sender, e);
		}

		/// <summary>
		/// Triedenie klasickeho zoznamu podla kliknuteho stlpca (dalsi klik obrati poradie).
		/// </summary>
		private void l_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ListView lv = (ListView)sender;
			ListViewStlpecSorter s = lv.ListViewItemSorter as ListViewStlpecSorter;
			// Clicking the sorted column again flips Obratene; any other column gets a fresh
			// sorter, which starts ascending.
			if (s != null && s.Stlpec == e.Column)
			{
				s.Obratene = !s.Obratene;
			}
			else
			{
				lv.ListViewItemSorter = s = new ListViewStlpecSorter(e.Column);
			}
			lv.Sort();
		}

		private class ListViewStlpecSorter : System.Collections.IComparer
		{
			public int Stlpec;
			public bool Obratene;

			public ListViewStlpecSorter(int stlpec)
			{
				Stlpec = stlpec;
			}

			/// <summary>
			/// Compares the text of column Stlpec with current-culture rules; an item without that
			/// subitem sorts as "". Obratene negates the result for descending order.
			/// </summary>
			public int Compare(object x, object y)
			{
				ListViewItem a = (ListViewItem)x;
				ListViewItem b = (ListViewItem)y;
				string ax = a.SubItems.Count > Stlpec ? a.SubItems[Stlpec].Text : "";
				string bx = b.SubItems.Count > Stlpec ? b.SubItems[Stlpec].Text : "";
				int r = String.Compare(ax, bx, StringComparison.CurrentCulture);
				return Obratene ? -r : r;
			}
		}

		#region Stlpce zoznamu zostav

		/// <summary>
		/// Stlpce zoznamu zostav skupiny v poradi zobrazenia.
		/// </summary>
		private List<string> TabStlpce(ReportDir rd)
		{
			// Order is: name, year only for Vysved and Vypis, description, tag-group columns, flag
			// unless the group is automatic, then DokumentID and TagList when scan reports are
			// allowed. E.g. a non-automatic Vysved group without tag columns or scans gives nazov,
			// rok, popis, flag. A null group gives nazov and popis plus any scan columns.
			List<string> stlpce = new List<string>();
			stlpce.Add("nazov");
			// skolsky rok maju tlaciva vysvedceni
			if (rd != null && (rd.Dir == "Vysved" || rd.Dir == "Vypis"))
			{
				stlpce.Add("rok");
			}
			stlpce.Add("popis");
			if (rd != null && MainForm.m_reg2013cached)
			{
				// Initializes the group's tree nodes first so m_tagSkupiny is available; Contains
				// keeps a repeated technical name from adding a second column.
				rd.InitTreeNodes();
				if (rd.m_tagSkupiny != null)
				{
					foreach (ReportDirSkupina skup in rd.m_tagSkupiny)
					{
						if (skup.ZobrazovatStlpec && !stlpce.Contains(skup.TechnickeMeno))
						{
							stlpce.Add(skup.TechnickeMeno);
						}
					}
				}
			}
			if (rd != null && !rd.Automatic)
			{
				stlpce.Add("flag");
			}
			if (MainForm.m_povolitScanReport)
			{
				stlpce.Add("DokumentID");
				stlpce.Add("TagList");
			}
			return stlpce;
		}

		public bool MaTabStlpec(ReportDir rd, string stlpec)
		{
			// The list is rebuilt on every call, so the index always follows the group's current
			// settings.
			return TabStlpecIndex(rd, stlpec) >= 0;
		}

		public int TabStlpecIndex(ReportDir rd, string stlpec)
		{
			return TabStlpce(rd).IndexOf(stlpec);
		}

		/// <summary>
		/// Stlpec popisu berie zvysnu sirku zoznamu.
		/// </summary>
		private static bool JeNatahovaciStlpec(object tag)
		{
			// Matches the column by its tag text being "popis".
			return tag != null && tag.ToString() == "popis";
		}

		/// <summary>
		/// Nastavi hlavicky stlpcov zoznamu podla skupiny.
		/// </summary>
		private void UpracListViewStlpce(ReportDir rd, Control c)
		{
			// Existing columns of either control kind are cleared first, so repeated calls don't
			// stack headers.
			if (c is ListView)
			{
				((ListView)c).Columns.Clear();
			}
			else if (c is DevComponents.AdvTree.AdvTree)
			{
				((DevComponents.AdvTree.AdvTree)c).Columns.Clear();
			}
			foreach (string id in TabStlpce(rd))
			{
				string nazov = id;
				int sirka = 100;
				switch (id)
				{
					case "nazov": nazov = "Názov"; sirka = 240; break;
					case "rok": nazov = "Rok"; sirka = 80; break;
					case "popis": nazov = "Popis"; sirka = 300; break;
					case "flag": nazov = ""; sirka = 24; break;
					case "DokumentID": nazov = "Dokument"; sirka = 80; break;
					case "TagList": nazov = "Tagy"; sirka = 200; break;
					// Any other id is a tag-group column: its header is the display name of the
					// group whose TechnickeMeno matches (last match wins), else the id itself,
					// with the default width 100.
					default:
						// stlpec skupiny tagov
						if (rd.m_tagSkupiny != null)
						{
							foreach (ReportDirSkupina skup in rd.m_tagSkupiny)
							{
								if (skup.TechnickeMeno == id) nazov = skup.Meno;
							}
						}
						break;
				}
				MyListViewItem.PridajStlpec(this, c, rd, nazov, id, sirka);
			}
		}

		/// <summary>
		/// Natiahne stlpec popisu zvoleneho zoznamu na zvysnu sirku.
		/// </summary>
		private void AdjustListViewColumnWidths()
		{
			// Only the classic ListView is stretched; an AdvTree makes the cast null and the
			// method returns.
			ListView lv = GetList() as ListView;
			if (lv == null || lv.Columns.Count == 0)
			{
				return;
			}
			// Sums all other column widths; the description column gets the rest minus 4, at least
			// 80. E.g. client width 800 with other columns 240 + 24: 800 - 264 - 4 = 532.
			int ostatne = 0;
			ColumnHeader natahovaci = null;
			foreach (ColumnHeader ch in lv.Columns)
			{
				if (JeNatahovaciStlpec(ch.Tag)) natahovaci = ch;
				else ostatne += ch.Width;
			}
			if (natahovaci != null)
			{
				natahovaci.Width = Math.Max(80, lv.ClientSize.Width - ostatne - 4);
			}
		}

		#endregion

		#region Rozlozenie

		/// <summary>
		/// Umiestni zoznam (panel) skupiny vpravo od stromu, pod nadpis, nad vyber tlace.
		/// </summary>
		private void panelResizeAdjust(Control c)
		{
			if (c == null) return;
			// The list starts 4 px right of the splitter and 6 px below the obsolete-report combo;
			// a visible info label is placed there first and pushes the list below it.
			int vlavo = panelResize.Right + 4;
			int hore = comboZastarale.Bottom + 6;
			if (labelInfoZostavy.Visible)
			{
				labelInfoZostavy.Top = hore;
				labelInfoZostavy.Left = vlavo;
				labelInfoZostavy.Width = Math.Max(50, panelNastroje.Left - 8 - vlavo);
				hore = labelInfoZostavy.Bottom + 4;
			}
			labelHeading.Left = vlavo;
			labelHeading.Width = Math.Max(50, btnFilterFlag.Left - 4 - vlavo);
			labelDummy.Left = vlavo;
			labelDummy.Width = Math.Max(50, panelNastroje.Left - 8 - vlavo);
			groupBoxSelection.Left = vlavo;
			groupBoxSelection.Width = Math.Max(50, panelNastroje.Left - 8 - vlavo);
			checkIbaVhodne.Left = vlavo;
			textSearch.Left = checkIbaVhodne.Right + 4;

			// Anchoring is set to top-left while the control is moved and sized, then to all four
			// sides, so it stretches with the form from its new bounds. Width and height are at
			// least 50 px, bounded by the tools panel and the print-selection group.
			c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			c.Location = new Point(vlavo, hore);
			c.Size = new Size(Math.Max(50, panelNastroje.Left - 8 - vlavo), Math.Max(50, groupBoxSelection.Top - 6 - hore));
			c.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		}

		private void panelResize_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a left-button drag starts; it records the screen X of the mouse and the
			// splitter's left edge.
			if (e.Button != MouseButtons.Left) return;
			m_mouseDragging = true;
			m_mouseDragStartX = Control.MousePosition.X;
			m_mouseDragStartLeft = panelResize.Left;
		}

		private void panelResize_MouseMove(object sender, MouseEventArgs e)
		{
			if (!m_mouseDragging) return;
			// New splitter position is the start position plus the mouse delta, clamped: e.g. tree
			// Left 8 and tools panel Left 700 allow 108 to 500. Tree and group list take the same
			// width.
			int novy = m_mouseDragStartLeft + Control.MousePosition.X - m_mouseDragStartX;
			// strom aspon 100, zoznam aspon 200 bodov
			novy = Math.Max(treeViewDirs.Left + 100, Math.Min(novy, panelNastroje.Left - 200));
			treeViewDirs.Width = novy - treeViewDirs.Left;
			listViewDirs.Width = treeViewDirs.Width;
			panelResize.Left = novy;
		}

		private void panelResize_MouseUp(object sender, MouseEventArgs e)
		{
			// On release the current group's list, or labelDummy when there is none, is re-laid
			// out and the description column restretched.
			if (!m_mouseDragging) return;
			m_mouseDragging = false;
			ReportDir rd = SelectedDir;
			if (rd != null && ZoznamControls.ContainsKey(rd) && ZoznamControls[rd] != null)
			{
				panelResizeAdjust(ZoznamControls[rd]);
			}
			else
			{
				panelResizeAdjust(labelDummy);
			}
			AdjustListViewColumnWidths();
		}

		private void frmChooseReport_Resize(object sender, EventArgs e)
		{
			// A minimized form is skipped; m_fullScreen tracks whether the form is maximized.
			if (WindowState == FormWindowState.Minimized) return;
			m_fullScreen = WindowState == FormWindowState.Maximized;
			AdjustListViewColumnWidths();
		}

		#endregion

		private void frmChooseReport_Closing(object sender, CancelEventArgs e)
		{
			// pocas nahladu sa dialog nezatvara
			if (m_bBeziReportovac)
			{
				e.Cancel = true;
				return;
			}
			if (SelectedDir != null)
			{
				m_Form.m_lastSelectedPrintTab = SelectedDir.Dir;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/tlacove-zostavy");
		}

		private void radioAll_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on the button being unchecked, so m_Selektol is set only
			// by the checked one (1 all, 2 selection, 3 class).
			if (radioAll.Checked) m_Selektol = 1;
			EnableTriedaCombo();
		}

		private void radioSelection_CheckedChanged(object sender, EventArgs e)
		{
			if (radioSelection.Checked) m_Selektol = 2;
			EnableTriedaCombo();
		}

		private void radioSelectionTrieda_CheckedChanged(object sender, EventArgs e)
		{
			if (radioSelectionTrieda.Checked) m_Selektol = 3;
			EnableTriedaCombo();
		}

		private void checkIbaVhodne_CheckedChanged(object sender, EventArgs e)
		{
			// Refill is skipped during initialization.
			if (m_bInitializing) return;
			RefillTab();
		}

		#region Hladanie

		private string HladanyText
		{
			get
			{
				// The placeholder is recognized by both its text and gray color, so the same text
				// typed normally is still searched.
				if (textSearch.Text == DEFAULT_SEARCH_STRING && textSearch.ForeColor == Color.Gray) return "";
				return textSearch.Text.Trim();
			}
		}

		private void textSearch_Enter(object sender, EventArgs e)
		{
			if (textSearch.Text == DEFAULT_SEARCH_STRING && textSearch.ForeColor == Color.Gray)
			{
				// The flag keeps the placeholder swap from triggering a refill through
				// TextChanged.
				m_bInitializing = true;
				textSearch.Text = "";
				textSearch.ForeColor = SystemColors.WindowText;
				m_bInitializing = false;
			}
		}

		private void textSearch_Leave(object sender, EventArgs e)
		{
			if (textSearch.Text.Trim() == "")
			{
				m_bInitializing = true;
				textSearch.Text = DEFAULT_SEARCH_STRING;
				textSearch.ForeColor = Color.Gray;
				m_bInitializing = false;
			}
		}

		private void textSearch_TextChanged(object sender, EventArgs e)
		{
			if (m_bInitializing) return;
			RefillTab();
		}

		/// <summary>
		/// Zo zoznamu odstrani zostavy, ktore neobsahuju hladany text.
		/// </summary>
		private void FiltrujHladanie(Control c)
		{
			// Matching items are kept and others are removed, not hidden, so widening the search
			// relies on TextChanged refilling the list.
			string hladaj = HladanyText;
			if (hladaj == "" || c == null) return;
			MyListViewItem.BeginUpdate(c);
			foreach (MyListViewItem item in MyListViewItem.GetItems(this, c))
			{
				if (!item.ContainsText(hladaj))
				{
					item.Remove(c);
				}
			}
			MyListViewItem.EndUpdate(c);
		}

		public partial class MyListViewItem
		{
			public void Remove(Control c)
			{
				// Removes whichever underlying item matches the control kind.
				if (this.lvi != null && c is ListView) ((ListView)c).Items.Remove(this.lvi);
				if (this.node != null && c is DevComponents.AdvTree.AdvTree) ((DevComponents.AdvTree.AdvTree)c).Nodes.Remove(this.node);
			}
		}

		#endregion

		#region Tlacidla

		/// <summary>
		/// Ukazka (a z nej tlac) zvolenej zostavy; pre klasifikaciu a platby v kruzkoch tlaci priamo.
		/// </summary>
		private void btnUkazka_Click(object sender, EventArgs e)
		{
			// Ignored while a report is running. Then registration and regional settings are
			// checked, and a group must be selected and allowed before SetVyber records the print
			// selection.
			if (m_bBeziReportovac)
			{
				return;
			}
			if (!CheckPrintRegistration())
			{
				return;
			}
			Tools.CheckRegionalSettingsAjHlaska();

			ReportDir rd = SelectedDir;
			if (rd == null)
			{
				evberaMessageBox.Show(this, "Vyberte prosím vľavo skupinu tlačových zostáv.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}
			if (JeZakazanyTab(rd) != 0)
			{
				return;
			}

			SetVyber();

			// Classification and circle payments print straight away, without a report item from
			// the list; each path calls NewReport first.
			if (rd.Dir == "Klasifikacia")
			{
				m_Form.m_DataProp.NewReport();
				PrintKlasifikacia pk = new PrintKlasifikacia(this, Klasifikacia);
				pk.PrintStart();
				return;
			}
			if (rd.Dir == "KruzokStudent")
			{
				// Without the circle-payments panel nothing is printed; the receipt option counts
				// only when its checkbox is both enabled and checked.
				if (KruzokPlatby == null) return;
				m_Form.m_DataProp.NewReport();
				PrintKruzokStudent pks = new PrintKruzokStudent(this, KruzokPlatby.IdeOPlatby,
					KruzokPlatby.checkSumar.Checked, KruzokPlatby.checkKruzkyJednotlivo.Checked, false,
					KruzokPlatby.checkPoukazy.Checked, KruzokPlatby.checkPlatbyJednotlivo.Checked,
					KruzokPlatby.checkPrijmovyDoklad.Enabled && KruzokPlatby.checkPrijmovyDoklad.Checked,
					m_kruzokPlatbaDokladSuma, m_kruzokPlatbaDokladKoruna, m_kruzokPlatbaDokladStudentID,
					m_kruzokPlatbaDokladNazov, m_kruzokPlatbaDokladDatum);
				pks.PrintStart();
				return;
			}
			if (!IsSelectedTabZostava())
			{
				return;
			}

			m_Form.m_DataProp.NewReport();

			// Only a ReportListViewItem can be previewed. Its file is loaded, data properties set,
			// the print logged, and then the preview is shown.
			object oItem = GetSelectionTag();
			if (oItem == null || !(oItem is ReportListViewItem))
			{
				evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete tlačiť.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}
			ReportListViewItem li = (ReportListViewItem)oItem;
			FileInfo fi = li.FInfo;
			PrintReport report = LoadReport(fi);
			if (report == null)
			{
				evberaMessageBox.Show(this, "Chyba pri načítaní zostavy.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}
			InitReportDataProp(m_Form, report);
			ZalogujZostavu(true, report, fi, li.Predpis);
			ShowUkazka(fi, report, li, true, false, false);
		}

		/// <summary>
		/// Ukazka genericke tlaciva aj s dialogom jazykovych mutacii a nastaveni.
		/// </summary>
		private void btnJazykoveMutacie_Click(object sender, EventArgs e)
		{
			// The flag is reset in finally so an exception in the preview doesn't make later
			// previews open the generic dialog.
			m_ukazkaAjSGenerickymDialogom = true;
			try
			{
				btnUkazka_Click(sender, e);
			}
			finally
			{
				m_ukazkaAjSGenerickymDialogom = false;
			}
		}

		/// <summary>
		/// Meno novej alebo kopirovanej zostavy, ktore sa v skupine este nepouziva.
		/// </summary>
		private string PripravMenoZostavy(string nazov, bool kopia)
		{
			// Builds a name unused among the current list items, compared trimmed and
			// case-insensitive. E.g. copying "Triedna kniha" when "Kópia - Triedna kniha" exists
			// gives "Kópia - Triedna kniha (2)", then (3) and so on.
			string zaklad = kopia ? "Kópia - " + nazov : nazov;
			Dictionary<string, bool> pouzite = new Dictionary<string, bool>();
			foreach (MyListViewItem item in MyListViewItem.GetItems(this, GetList()))
			{
				ReportListViewItem rlvi = item.Tag as ReportListViewItem;
				if (rlvi != null && rlvi.Report != null && rlvi.Report.Nazov != null)
				{
					pouzite[rlvi.Report.Nazov.Trim().ToLower()] = true;
				}
			}
			string meno = zaklad;
			for (int i = 2; pouzite.ContainsKey(meno.Trim().ToLower()); i++)
			{
				meno = zaklad + " (" + i + ")";
			}
			return meno;
		}

		/// <summary>
		/// Skopiruje zvolenu zostavu do novej uzivatelskej zostavy v tej istej skupine.
		/// </summary>
		private void btnKopiruj_Click(object sender, EventArgs e)
		{
			if (!CheckPrintRegistration())
			{
				return;
			}
			if (!IsSelectedTabZostava())
			{
				return;
			}
			object oItem = GetSelectionTag();
			if (oItem == null || !(oItem is ReportListViewItem))
			{
				evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete kopírovať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}
			ReportListViewItem li = (ReportListViewItem)oItem;
			PrintReport r = LoadReport(li.FInfo);
			if (r == null)
			{
				evberaMessageBox.Show(this, "Chyba pri načítaní zostavy.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}
			string adr = SelectedDir.Dir;
			// Charts and reports take their next free user names from separate generators; the
			// file goes into the group's directory under the report folder.
			string meno = JeGraph(li.FInfo) ? GetNextUserGraphName() : GetNextUserReportName();
			FileInfo fiNova = new FileInfo(Tools.GetRepDir() + "\\" + adr + "\\" + meno);

			// The copy keeps the source's settings, with the current time, a de-duplicated name
			// and the allowed languages joined by ":" (null stays null).
			string[] jazyky = r.PovoleneJazyky;
			PrintReport kopia = new PrintReport(adr, r.BaseTable, PripravMenoZostavy(r.Nazov, true), r.Popis,
				r.Archive, r.Filter, r.Check, r.PrintLogPopis, r.OriginalFile, r.OriginalFile, "", DateTime.Now,
				r.Control, r.PocetStlpcov, r.OpakujHeader, r.VerziaRegistrovana, r.MainLang, "", false,
				r.NaCistyPapier, r.NaTlacivo, r.Podklady, r.AgendaVerzia, r.SevtSkladoveCislo, r.SevtImpresia,
				r.Polrok1, r.Polrok2, r.Rocnik, r.RocnikDo, jazyky == null ? null : String.Join(":", jazyky));
			if (!kopia.SaveReport(fiNova))
			{
				evberaMessageBox.Show(this, "Kópiu zostavy sa nepodarilo uložiť.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}
			Tools.EvidujRunLog("Kópia zostavy: " + li.FInfo.Name + " -> " + adr + "/" + meno);

			// kopia bude vybrana po naplneni zoznamu
			m_Form.m_lastPrintTab2Zostava[adr] = fiNova.Name;
			RefillTab();

			// kopia oficialnej zostavy z editovania sa hned edituje
			if (sender != btnKopiruj)
			{
				object nova = GetSelectionTag();
				if (nova is ReportListViewItem && ((ReportListViewItem)nova).FInfo.Name == fiNova.Name)
				{
					btnEdit_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// Posle zvolenu zostavu (jej subor) autorom programu s komentarom.
		/// </summary>
		private void btnOdoslat_Click(object sender, EventArgs e)
		{
			// Needs a selected report item. The file text is read only after the send dialog
			// returns OK.
			object oItem = GetSelectionTag();
			if (oItem == null || !(oItem is ReportListViewItem))
			{
				evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete odoslať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}
			ReportListViewItem li = (ReportListViewItem)oItem;
			frmEvberaSend frm = new frmEvberaSend("Odoslanie tlačovej zostavy",
				"Tlačová zostava \"" + li.Nazov + "\" bude odoslaná spolu s Vaším komentárom.", m_Form, true);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				string obsah;
				try
				{
					obsah = File.ReadAllText(li.FInfo.FullName);
				}
				catch (Exception ex)
				{
					// A read failure is logged and reported, and the dialog is disposed before
					// returning.
					Tools.EvidujCrash(ex, "Odoslanie zostavy");
					evberaMessageBox.Show(this, "Tlačová zostava je neprístupná: " + li.FInfo.FullName, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
					frm.Dispose();
					return;
				}
				// The feedback body is the user's comment, a separator line with group and file
				// name, then the file content.
				Tools.PosliNamFeedback(m_Form, frm.Comment + "\n\n--- " + SelectedDir.Dir + "/" + li.FInfo.Name + " ---\n" + obsah, frm.GetEmail());
			}
			frm.Dispose();
		}

		private void SaveReports_Click(object sender, EventArgs e)
		{
			ZakodujVsetkyReporty();
		}

		#endregion

		/// <summary>
		/// Zapise jeden riadok archivu tlace (PrintLog); update ulozi tabulku hned.
		/// </summary>
		public void EvidujPrintLog(string tabulka, int id, string zostava, string popis, string cisloListu, string askValues, bool update)
		{
			// Adds one row with a new ID, the current year, the current time, the source table and
			// row ID. The report name is cut to 200 characters and the description to 100.
			System.Data.DataTable tab = m_Form.GetDataSet().PrintLog;
			System.Data.DataRow r = tab.NewRow();
			r["PrintID"] = m_Form.m_DataManag.GetNewID();
			r["YearID"] = m_Form.m_CurrentYear;
			r["p_datum"] = Tools.DateTimeDB(DateTime.Now);
			r["p_table"] = tabulka;
			r["p_id"] = id;
			r["p_zostava"] = zostava.Length > 200 ? zostava.Substring(0, 200) : zostava;
			r["p_popis"] = popis.Length > 100 ? popis.Substring(0, 100) : popis;
			// The sheet number is set only when not null and the asked values only when non-empty;
			// otherwise those columns keep their defaults.
			if (cisloListu != null) r["p_cislo_listu"] = cisloListu;
			if (askValues != null && askValues != "") r["p_ask_values"] = askValues;
			tab.Rows.Add(r);
			// Without update the row stays pending in the data set until a later save of PrintLog.
			if (update)
			{
				m_Form.m_DataManag.Update("PrintLog", true);
			}
		}
	}
}

/*
 * Builds the report chooser's directory list and the control shown for each report directory, and
 * loads report files through a shared cache keyed by full path. FillReports adds one tree node or
 * list item per ReportDir, with the ReportDir in its Tag, and creates missing folders for
 * non-automatic directories. NewControl then picks the panel for a chosen directory: a restriction
 * label, one of a few reused special controls, or a file list view. LoadReport returns a cached
 * PrintReport while the file's size and write time are unchanged, and records the preferred
 * impresia per SevtSkladoveCislo; InvalidujReport drops entries so the next load re-reads the
 * file.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using System.Collections.Generic;
using MainTools;
using Janus.Windows.GridEX;
using DevComponents.DotNetBar;
namespace agenda2
{
	/// <summary>
	/// Zobrazi v tri strom zostavy pre dany objekt
	/// </summary>
	///
	public partial class frmChooseReport : System.Windows.Forms.Form
	{
		private Control NewControl(ReportDir rd)
		{
			MainDataSet.StudentRow studentRow;
			
			// Restrictions are checked before the directory name, so a blocked directory shows its
			// label even when it is one of the special cases below.
			var zakaz = JeZakazanyTab(rd);
			if (zakaz == Zakazany.Uregistrovane)
			{
				ControlSetSize(labelUnregistered);
				return labelUnregistered;
			}
			
			if (zakaz == Zakazany.Nepovolany)
			{
				ControlSetSize(labelNematePravo);
				return labelNematePravo;
			}
			
			switch (rd.Dir)
			{
				case "Klasifikacia":
					ControlSetSize(Klasifikacia);
					return Klasifikacia;
				case "KruzokStudent":
					// The control is built once and reused; the receipt text is set only on this
					// first build, so later changes to the receipt fields do not reach it.
					if (KruzokPlatby == null)
					{
						KruzokPlatby = new controlKruzokPlatby();
						KruzokPlatby.Init(m_Form);
						// A receipt line needs both a student ID of zero or more and a positive
						// sum; otherwise the receipt checkbox is disabled.
						if (m_kruzokPlatbaDokladStudentID >= 0 && m_kruzokPlatbaDokladSuma > 0)
						{
							try
							{
								// Students are loaded only when none are present, so the ID lookup
								// below has rows to search.
								if (m_Form.GetDataSet().Student.Count == 0)
									m_Form.m_DataManag.FillStudents();
								studentRow = this.m_Form.m_DataManag.FindStudentFromIDs(m_kruzokPlatbaDokladStudentID, m_Form.m_CurrentYear);
								if (studentRow != null)
								{
									string menoZiaka = studentRow["p_priezvisko"].ToString() + " " + studentRow["p_meno"].ToString();
									KruzokPlatby.checkPrijmovyDoklad.Text = "Príjmový doklad: " + menoZiaka + ", " + Tools.DoubleToStr(m_kruzokPlatbaDokladSuma, 3) + " Sk";
								}
							}
							catch
							{
							}
						}
						else
							KruzokPlatby.checkPrijmovyDoklad.Enabled = false;
					}
					ControlSetSize(KruzokPlatby);
					return KruzokPlatby;
				case "Vypis":
					if (m_controlVypisZnamok == null)
						m_controlVypisZnamok = new controlVypisZnamok(this);
					ControlSetSize(m_controlVypisZnamok);
					return m_controlVypisZnamok;
			}
			// Directories with no special case get a list view of their files.
			return NewListViewForDirectory(rd);
		}

		private void ControlSetSize(Control control)
		{
			this.panelResizeAdjust(control);
		}

		private void AddItem(ReportDir rd)
		{
			string type = rd.Dir;
			string text = rd.Text;
			int imageIndex = rd.ImageIndex;
			// m_pouzivatStrom chooses between the tree and the list view; either way the ReportDir
			// goes into Tag so a selection can recover it.
			if (m_pouzivatStrom)
			{
				var treenode = new TreeNode();
				treenode.Text = text;
				treenode.Tag = rd;
				treenode.ImageIndex = imageIndex;
				treenode.SelectedImageIndex = imageIndex;
				treeViewDirs.Nodes.Add(treenode);
			}
			else
			{
				ListViewItem item = new ListViewItem();
				item.Text = text;
				item.Tag = rd;
				item.ImageIndex = imageIndex;
				listViewDirs.Items.Add(item);
			}
		}
		
		private void FillReports()
		{
			string repdir = Tools.GetRepDir();
			for (int i = 0; i < this.GetZostavy().Length; i++)
			{
				ReportDir rd = this.GetZostavy()[i];
				// Only non-automatic directories get a folder under the report directory;
				// automatic ones still get an item.
				if (!rd.Automatic)
				{
					string dir = repdir + @"\" + rd.Dir;
					if (!System.IO.Directory.Exists(dir))
					{
						System.IO.Directory.CreateDirectory(dir);
					}
				}
				
                this.AddItem(rd);
				// Each directory is registered with a null control.
				this.ZoznamControls.Add(rd, null);
			}
		}
		
		private void UpdateSelection(FileInfo fi)
		{
			Control aControl = this.GetList();
			List<MyListViewItem> lst = MyListViewItem.GetItems(this, aControl);
			foreach (MyListViewItem lvitem in lst)
			{
					object tag = lvitem.Tag;
					if (tag != null && tag is ReportListViewItem)
					{
						ReportListViewItem reportItem = (ReportListViewItem) tag;
						FileInfo fi0 = reportItem.FInfo;
						// Matching uses full paths, so only the item for this exact file is
						// updated.
						if (fi.FullName == fi0.FullName)
						{
							// The file is read directly here, not through the cache in LoadReport.
							PrintReport report = PrintReport.LoadReport(fi);
							if (report != null)
							{
							    // Items with a Predpis set are left unchanged.
							    if (reportItem.Predpis == null)
							    {
									reportItem.Report = report;
									ReportDir rd = this.SelectedDir;
									if (rd != null)
									{
										lvitem.NastavStlpec(rd, "DokumentID", reportItem.DokumentID);
										lvitem.NastavStlpec(rd, "nazov", reportItem.Nazov);
										lvitem.NastavStlpec(rd, "popis", reportItem.Popis);
									}
									aControl.Refresh();
							    }
							}
						}
					}
			}
		}
		
		private static bool JeOficialnaZostava(FileInfo fi)
		{
			// Comparison is case-insensitive, so "ASC_x.xml" and "ascx.xml" both count.
			return fi.Name.ToLower().StartsWith("asc");
		}

		public static bool JeGraph(FileInfo fi)
		{
            // Any name starting with "asc_graph" also passes JeOficialnaZostava, so such a file
            // counts as both official and a graph.
            return fi.Name.ToLower().StartsWith("asc_graph") || fi.Name.ToLower().StartsWith("graph");
		}

		// toto kontroluje chybny format v odosielanych zostavach
		private void ZakodujVsetkyReporty()
		{
		    // Passing null takes the full directory list, not the list of this form.
		    foreach (ReportDir rd in frmChooseReport.GetZostavy(null))
		    {
		        if (!rd.Automatic)
		        {
		            string subdir = rd.Dir;
		            DirectoryInfo repDi = new DirectoryInfo(Tools.GetRepDir() + @"\" + subdir);
		            FileInfo[] list = repDi.GetFiles("*.xml");
		            // Every XML file is parsed; each one that loads as null gets its own message,
		            // and a closing message follows all directories.
		            for (int i = 0; i < list.GetLength(0); i++)
		            {
		                PrintReport report = PrintReport.LoadReport(list[i]); // prelozi subor
		                if (report == null)
		                {
                            evberaMessageBox.Show(this, "Buggy report: " + list[i].Name + " in " + rd.Text, "Kvadro Agenda - Chybové hlásenie");
		                }
		            }
		        }
		    }
            evberaMessageBox.Show(this, "Hotovo.", "Kvadro Agenda - Oznam");
		}

		// Ak sa repord zobrazi, vloz ho do kese (spravne)
		private PrintReport LoadReport(FileInfo fi)
		{
			if (m_ReportCache == null)
			    m_ReportCache = new Hashtable();

            if (m_skladoveCisloBestImpresia == null)
                m_skladoveCisloBestImpresia = new Dictionary<String, String>();

			// cache obsahuje report, velkost suboru, cas zmeny
			 object[] cache = ((object[]) m_ReportCache[fi.FullName]);
			if (cache == null)
			{
				cache = new Object[3];
				m_ReportCache.Add(fi.FullName, cache);
			}
			PrintReport report = (PrintReport)cache[0];
			// ak je v kesi, ale velkost sa sa nezmenila a cas prekladu je
			// ten isty, tak vrat kesovany report
			if (report != null && cache[1] is long && (long)cache[1] == fi.Length && cache[2] is DateTime && (DateTime)cache[2] == fi.LastWriteTime)
				return report;
			try
			{
				report = PrintReport.LoadReport(fi);
				cache[0] = report;
				cache[1] = fi.Length;
				cache[2] = fi.LastWriteTime;

                // Only official reports with non-empty stock number and impresia are compared.
                if (report.SevtSkladoveCislo != null && report.SevtSkladoveCislo != "" && report.SevtImpresia != null && report.SevtImpresia != "" && report.Oficialna)
                {
                    if (!m_skladoveCisloBestImpresia.ContainsKey(report.SevtSkladoveCislo))
                        m_skladoveCisloBestImpresia.Add(report.SevtSkladoveCislo, report.SevtImpresia);
                    else
                    {
                        string bestImpresia = m_skladoveCisloBestImpresia[report.SevtSkladoveCislo];
                        // Trailing or leading 'e' is stripped and the rest split on '/', so
                        // "IIe/5" becomes ["II", "5"].
                        string[] arrBestImpresia = bestImpresia.Trim('e').Split('/');
                        string impresia = report.SevtImpresia;
                        string[] arrImpresia = impresia.Trim('e').Split('/');
                        bool vymena = false;
                        // A new value replaces the stored one only if it has exactly two parts;
                        // then it wins if the stored one lacks two parts, has a smaller second
                        // part by string order, or has an equal second part and a smaller
                        // converted first part. Example: stored "x/5", new "y/7": "5" compares
                        // below "7", so "y/7" is stored.
                        if (arrImpresia.Length == 2)
                        {
                            if (arrBestImpresia.Length != 2)
                                vymena = true;
                            else if (arrBestImpresia[1].CompareTo(arrImpresia[1]) < 0)
                                vymena = true;
                            else if (arrBestImpresia[1] == arrImpresia[1] && Tools.StrRimskyToInt(arrBestImpresia[0]) < Tools.StrRimskyToInt(arrImpresia[0]))
                                vymena = true;
                        }
                        if (vymena)
                            m_skladoveCisloBestImpresia[report.SevtSkladoveCislo] = impresia.Trim('e');
                    }
                }

				return report;
			}
			catch (System.IO.IOException e)
			{
                // Read errors are logged and shown to the user; other errors are only logged, and
                // both cases return null.
                Tools.EvidujCrash(e, "FillTab.LoadReport - nevie čítať zostavu");
                evberaMessageBox.Show(this, "Tlačová zostava je neprístupná: " + fi.FullName, "Kvadro Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				Tools.EvidujRunLog("FillTab.LoadReport - nevie čítať zostavu:" + e.ToString());

			}
			return null;
		}

		private void InvalidujReport(FileInfo filename)
		{
			if (m_ReportCache == null)
				return;
			// Removing the entry makes the next LoadReport re-read the file.
			if (m_ReportCache.ContainsKey(filename.FullName))
				m_ReportCache.Remove(filename.FullName);
		}

		public static void InvalidujReport(PrintReport report)
		{
			if (m_ReportCache == null)
				return;
			String acurFN = report.CurrentFile;
            if (m_ReportCache.ContainsKey(acurFN))
			{
				m_ReportCache.Remove(acurFN);
				return;
			}
			else
				foreach (String key in m_ReportCache.Keys)
				{
					if (key.EndsWith(acurFN))
					{
						m_ReportCache.Remove(key);
						break;
					}
				}
		}

	}
}

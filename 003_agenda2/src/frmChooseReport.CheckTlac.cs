/*
 * Builds the report chooser's directory tree on demand and checks which rows may print before a
 * report runs. PripravTreeNode turns a ReportDir node into group and tag child nodes. Each child
 * carries, through TreeNodeTag, the subset of reports it matches, and the node is marked done so
 * it expands only once. checkTlac runs four checks in turn and stops at the first one that returns
 * false. Three of those checks refill the Student or Ucitel table, delete rows that cannot print,
 * update the row limit stored for the opened table, and let the user continue or cancel.
 * PreFillBaseTable and InitReportDataProp prepare the shared data provider before a report is
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using MainTools;
using DevComponents.DotNetBar;

namespace agenda2 {
	public partial class frmChooseReport: Form {

		/// <summary>
		/// Returns the description with two fixed substrings rewritten, the first replacement
		/// before the second. A text containing neither comes back unchanged.
		/// </summary>
		public static string ReplacePopisStr(string popis) {
			popis = popis.Replace("Ševt", "Š**t");
			return popis.Replace("© MŠVVaŠ SR", "MŠVVaŠ SR");
		}


		/// <summary>
		/// Reads and sets the chosen directory through whichever control m_pouzivatStrom makes
		/// active: the tree or the flat list.
		/// </summary>
		private ReportDir SelectedDir {
			get {
				if (m_pouzivatStrom) {
					if (treeViewDirs.SelectedNode == null) { return null; }

					TreeNode toSel = treeViewDirs.SelectedNode;
					// Climbs from a selected tag or group node toward its ReportDir ancestor. The
					// loop also stops at a root or at a parent without a Tag, so it can end on a
					// non-directory node, which then yields null.
					while (toSel.Parent != null && toSel.Parent.Tag != null && !(TreeGetTag(toSel.Tag) is ReportDir)) {
						toSel = toSel.Parent;
					}

					object tag2 = TreeGetTag(toSel.Tag);
					if (tag2 is ReportDir) { return (ReportDir)tag2; }
					return null;
				} else {
					if (listViewDirs.SelectedItems.Count == 0) { return null; }
					// Only the first selected list item counts, and its Tag is cast straight to
					// ReportDir.
					return (ReportDir)listViewDirs.SelectedItems[0].Tag;
				}
			}
			set {
				if (m_pouzivatStrom) {
					// Only root nodes are searched, and they are compared by reference. The direct
					// cast relies on root tags being plain ReportDir objects rather than
					// TreeNodeTag wrappers. A value found nowhere leaves the selection unchanged.
					foreach (TreeNode tn in treeViewDirs.Nodes) {
						ReportDir dir = (ReportDir)tn.Tag;
						if (dir == value) {

							if (treeViewDirs.SelectedNode != tn) {
								treeViewDirs.SelectedNode = tn;
							}
							return;
						}
					}
				} else {
					foreach (ListViewItem lvi in listViewDirs.Items) {
						ReportDir dir = (ReportDir)lvi.Tag;
						if (dir == value) {
							lvi.Selected = true;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps, in their original order, the reports for which the tag's Splna returns true. The
		/// input list is not modified, and an empty result means the tag matches nothing here.
		/// </summary>
		private List<ReportListViewItem> OcistiZoznamReportov(ReportDirTag tag, List<ReportListViewItem> zoznam) {

			List<ReportListViewItem> ret = new List<ReportListViewItem>();
			foreach (ReportListViewItem lvi in zoznam) {
				if (tag.Splna(lvi)) { ret.Add(lvi); }
			}
			return ret;
		}

		/// <summary>
		/// Unwraps a TreeNodeTag to the object it carries and returns any other value, null
		/// included, unchanged. This lets callers test a node's tag with is ReportDir or is
		/// ReportDirTag whether it is wrapped or not.
		/// </summary>
		public object TreeGetTag(object Tag) {
			if (Tag is TreeNodeTag) {
				Tag = ((TreeNodeTag)Tag).Tag;
			}
			return Tag;
		}

		private void PripravTreeNode(TreeNode tn) {
			PripravTreeNode(tn, null);
		}

		/// <summary>
		/// Fills a node's children on demand; zoznamReportov is the set of reports the node stands
		/// for. For a directory node passed null, that set is gathered from the directory's hidden
		/// report control.
		/// </summary>
		private void PripravTreeNode(TreeNode tn, List<ReportListViewItem> zoznamReportov) {

			if (tn.Nodes.Count != 0 || tn.Tag == null) { return; }

			TreeNodeTag tnTag = null;
			if (tn.Tag is TreeNodeTag) {
				tnTag = (TreeNodeTag)tn.Tag;
				// The vybaveny flag is set at the end, so a second expansion of a node that ended
				// up with no children does nothing.
				if (tnTag.vybaveny) { return; }
			}
			object tag = TreeGetTag(tn.Tag);

			if (tag is ReportDir) {
				ReportDir dir = (ReportDir)tag;

				if (zoznamReportov == null) {
					zoznamReportov = new List<ReportListViewItem>();

					// The per-directory report control is created once, kept hidden and parented
					// beside the preview button so MyListViewItem.GetItems can read its items.
					// Later calls reuse the entry cached in ZoznamControls.
					if (!ZoznamControls.ContainsKey(dir) || ZoznamControls[dir] == null) {
						Control ctr = NewControl(dir);
						ctr.Visible = false;
						ZoznamControls[dir] = ctr;
						btnUkazka.Parent.Controls.Add(ctr);
					}

					if (ZoznamControls.ContainsKey(dir)) {
						List<MyListViewItem> lvItems = MyListViewItem.GetItems(this, ZoznamControls[dir]);
						foreach (MyListViewItem lvi in lvItems) {
							// Items whose Tag is not a ReportListViewItem are skipped.
							if (lvi.Tag != null && lvi.Tag is ReportListViewItem) {
								zoznamReportov.Add((ReportListViewItem)lvi.Tag);
							}
						}
					}
				}

				dir.InitTreeNodes();

				if (dir.m_tagSkupiny != null && dir.m_tagSkupiny.Count > 0) {
					// With two or more groups, each group gets its own node and its tags hang
					// under it. With exactly one group, its tags go straight under the directory
					// node.
					bool generovatSkupiny = dir.m_tagSkupiny.Count >= 2;

					foreach (ReportDirSkupina skupina in dir.m_tagSkupiny) {
						TreeNode parentNode = null;

						if (generovatSkupiny) {
							TreeNode tnSkupina = new TreeNode(skupina.Meno, dir.ImageIndex, dir.ImageIndex);
							tnSkupina.Tag = new TreeNodeTag(skupina, zoznamReportov);
							tn.Nodes.Add(tnSkupina);

							parentNode = tnSkupina;
						} else {
							parentNode = tn;
						}

						foreach (ReportDirTag tag2 in skupina.m_tags) {
							List<ReportListViewItem> zoznamReportov2 = OcistiZoznamReportov(tag2, zoznamReportov);
							// Tags that match no report get no node, so empty branches are never
							// shown.
							if (zoznamReportov2.Count == 0) { continue; }

							string tagText = tag2.Meno;
							// The count suffix appears only when MainForm.m_reg2013cached is set;
							// a tag matching 7 reports shows as its name followed by (7).
							if (MainForm.m_reg2013cached) { tagText += " (" + zoznamReportov2.Count + ")"; }

							TreeNode tn2 = new TreeNode(tagText, dir.ImageIndex, dir.ImageIndex);
							tn2.Tag = new TreeNodeTag(tag2, zoznamReportov2);
							parentNode.Nodes.Add(tn2);

							// With several groups, each tag node is expanded right away against
							// its filtered subset. That expansion goes through the ReportDirTag
							// branch below and adds tags from the other groups beneath it.
							if (dir.m_tagSkupiny.Count >= 2) {
								PripravTreeNode(tn2, zoznamReportov2);
							}
						}
					}
				}

			} else if (tag is ReportDirTag) {

				ReportDir dir = null;

				// Walks up from this tag node to its ReportDir ancestor, collecting every
				// ReportDirTag already chosen along the path and passing over group nodes.
				TreeNode tnX = tn;
				ArrayList zoznamTagov = new ArrayList();
				while (tnX.Tag != null && !(TreeGetTag(tnX.Tag) is ReportDir) && tnX.Parent != null) {
					if (TreeGetTag(tnX.Tag) is ReportDirTag) {
						zoznamTagov.Add(TreeGetTag(tnX.Tag));
					}
					tnX = tnX.Parent;
				}

				if (tnX.Tag != null && TreeGetTag(tnX.Tag) is ReportDir) {
					dir = (ReportDir)TreeGetTag(tnX.Tag);


					// Cross-filtering applies only to directories with two or more groups; in a
					// single-group directory, tag nodes get no children.
					if (dir.m_tagSkupiny != null && dir.m_tagSkupiny.Count >= 2) {

						List<ReportDirSkupina> listSkupiny = new List<ReportDirSkupina>();

						// A group is skipped if any of its tags already lies on the path, so each
						// level offers only tags from groups not yet used.
						foreach (ReportDirSkupina skupina in dir.m_tagSkupiny) {
							bool mam = false;
							foreach (ReportDirTag tagX2 in zoznamTagov) {
								if (skupina.m_tags.Contains(tagX2)) { mam = true; break; }
							}
							if (mam) { continue; }
							listSkupiny.Add(skupina);
						}

						int numTagsInSingle = 0;
						ArrayList tempRemove = new ArrayList();

						foreach (ReportDirSkupina skupina in listSkupiny) {
							foreach (ReportDirTag tag2 in skupina.m_tags) {
								List<ReportListViewItem> zoznamReportov2 = OcistiZoznamReportov(tag2, zoznamReportov);
								if (zoznamReportov2.Count == 0) { continue; }

								string tagText = tag2.Meno;
								if (MainForm.m_reg2013cached) { tagText += " (" + zoznamReportov2.Count + ")"; }

								TreeNode tn2 = new TreeNode(tagText, dir.ImageIndex, dir.ImageIndex);
								// A tag that matches every report of this node does not narrow the
								// list. It is counted, and its node is marked for removal unless
								// its ID is one of the three listed values.
								if (zoznamReportov2.Count == zoznamReportov.Count) {
									numTagsInSingle++;
									if (tag2.ID != "bianko" && tag2.ID != "priamo" && tag2.ID != "nepriamo") { tempRemove.Add(tn2); }

								}
								tn2.Tag = new TreeNodeTag(tag2, zoznamReportov2);
								tn.Nodes.Add(tn2);

							}
						}

						// When the only child is such a non-narrowing tag, it is replaced by its
						// own children. It was created here without children, so tn ends up empty.
						if (tn.Nodes.Count == 1 && numTagsInSingle == 1) {

							TreeNode tnNew = tn.Nodes[0];
							tn.Nodes.Clear();
							foreach (TreeNode tnX2 in tnNew.Nodes) {
								tn.Nodes.Add(tnX2);
							}

						} else if (numTagsInSingle > 0) {

							// If every child was non-narrowing, all are cleared; otherwise only
							// the marked ones go. For example, three children with one marked
							// non-narrowing tag leave two.
							if (tn.Nodes.Count == numTagsInSingle) {
								// prazdne folder
								tn.Nodes.Clear();
							} else if (tempRemove.Count > 0) {
								foreach (TreeNode tnRemove in tempRemove) {
									tn.Nodes.Remove(tnRemove);
								}
							}
						}
					}
				}

			}
			// Marks a wrapped node as done whether or not it got children. Raw ReportDir tags
			// carry no flag and rely on the Nodes.Count test instead.
			if (tnTag != null) { tnTag.vybaveny = true; }
		}

		/// <summary>
		/// The check names are distinct, and each check returns true when report.Check is not its
		/// own name, so at most one check does work. A false result cancels printing.
		/// </summary>
		private bool checkTlac(PrintReport report) {
			bool ret = checkTlacPoukazy(report.Check);
			if (!ret) { return false; }

			ret = this.checkTlacKulturnePoukazy(report.Check, report.BaseTable);
			if (!ret) { return false; }

			ret = this.checkTlacCymeZa(report.Check, report.BaseTable);
			if (!ret) { return false; }

			ret = this.checkTlacRescue(report.Check, report.BaseTable);
			if (!ret) { return false; }



			return true;
		}

		/// <summary>
		/// For checkPoukazy, refills Student for the report and removes each student whose voucher
		/// number is missing. When DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie is on, a
		/// student whose number differs from GenerCisloPoukazu is removed too. Each removal adds a
		/// line to the user console.
		/// </summary>
		private bool checkTlacPoukazy(string strCheck) {
			if (strCheck == "checkPoukazy") {
				// nezobraz poukazy, ktore nemaju zadane cislo, pripadne
				int count = m_Form.m_DataProp.FillReportTable("Student", true);
				int count1 = m_Form.GetDataSet().Student.Rows.Count;

				// countX keeps the original row count so the final message can choose singular or
				// plural wording.
				int countX = count1;
				int position = 0;

				bool deleted = false;
				m_Form.m_UserConsole.Clear();

				// Removing a row shifts the next one into the same index, so position advances
				// only on kept rows while count1 shrinks on removals. For rows A, B, C with B
				// invalid: A is kept at 0, B is removed at 1, then C is checked at 1, leaving
				// count1 at 2.
				while (position < count1) {
					MainDataSet.StudentRow sRow = m_Form.GetDataSet().Student[position];

					bool show = true;
					try {
						m_Form.m_DataProp.FillReportTable("Trieda", false);

						show = !sRow.Isp_cisloVzdPoukazuNull() && sRow.p_cisloVzdPoukazu != "";

						if (!show) {
							m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(sRow) + " nemá zadané číslo vzdelávacieho poukazu. Nie je možné ho tlačiť.");
						} else {
							// The stored number is upper-cased before being compared with the
							// generated one. Any exception thrown during these checks marks the
							// row as not printable.
							if ((m_Form.m_DataManag.GenerCisloPoukazu(sRow) != sRow["p_cisloVzdPoukazu"].ToString().ToUpper()) && DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie) {
								show = false;
								m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(sRow) + " má vlastné číslovanie vzdelávacieho poukazu. Nie je možné ho tlačiť. Pozn: Tlačiť je možné iba poukazy s vygenerovanými číslami poukazov. Čísla poukazov môžete generovať v menu Nástroje/Generovať čísla poukazov.");
							}
						}

					} catch {
						show = false;
					}

					if (!show) {
						m_Form.GetDataSet().Student.Rows.RemoveAt(position);
						count1--;
						deleted = true;
					} else {
						position++;
					}

				}

				if (deleted) {
					// fix pre spravne generovanie prvej strany
					OpenTable m_Filling = m_Form.m_DataProp.m_TablesArrayList[count];
					m_Filling.max = count1;
					m_Form.m_DataProp.m_TablesArrayList[count] = m_Filling;

					// HACK: ak m_Form.m_UserConsole je aj bez ziakov (test na 0<count), tak sa zobrazi modalne okno s textom ze je to nepovolane
					// tymto to vyriesim
					if (m_Form.m_UserConsole.Count() > 0) {
						// The console offers a continue button only while rows remain. Cancelling,
						// or confirming with no rows left, stops printing.
						DialogResult vysl = m_Form.m_UserConsole.ShowModally(count1 > 0 ? "Pokračovať v tlačení" : null, count1 > 0);

						m_Form.m_UserConsole.Clear();
						if (vysl != DialogResult.OK) {
							return false;
						} else {
							if (count1 <= 0) { return false; }
						}
					} else {
						// This branch is reached only when rows were removed through the catch,
						// which adds no console line. With nothing left, a message stops printing;
						// otherwise a Yes/No prompt decides whether the remaining students print.
						if (count1 <= 0) {
							if (countX == 1) {
								evberaMessageBox.Show(this, "Vybraný žiak nemá zadané alebo má vlastné nevygenerované číslo vzdelávacieho poukazu. Tlač nemôže pokračovať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
							} else {
								evberaMessageBox.Show(this, "Vybraní žiaci nemajú zadané alebo majú vlastné nevygenerované čísla vzdelávacích poukazov. Tlač nemôže pokračovať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
							}
							return false;
						} else {
							if (evberaMessageBox.Show("Niektorí žiaci z výberu nemajú zadané alebo majú vlastné nevygenerované číslo vzdelávacieho poukazu. Má tlač ostatných žiakov pokračovať napriek tomu?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
								return false;
							}
						}
					}
				}

			}
			return true;
		}

		/// <summary>
		/// For checkKulturnePoukazy, works on Student or Ucitel depending on baseTable. It removes
		/// each person whose voucher text is missing, malformed or issued for a different name.
		/// </summary>
		private bool checkTlacKulturnePoukazy(string strCheck, string baseTable) {
			bool student = false;
			if (baseTable == "Student") { student = true; }

			if (strCheck == "checkKulturnePoukazy") {

				// The notice about official forms is shown only while m_bUpozornenieTlacKP is set,
				// and showing it clears the flag.
				if (m_Form.m_bUpozornenieTlacKP) {
					evberaMessageBox.Show(m_Form, "Kultúrne poukazy treba tlačiť na oficiálne tlačivá, "
						+ "ktoré Vám boli zaslané z MKSR, iba tie budú platné.\n\n"
						+ "(Tlač si však môžete vyskúšať aj na obyčajný papier, a následne priložením na oficálne tlačivo "
						+ "ľahko skontrolujete presnosť a posun vašej tlačiarne.)", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "info");
					m_Form.m_bUpozornenieTlacKP = false;
				}

				int count;
				if (student) { count = m_Form.m_DataProp.FillReportTable("Student", true); }
				else { count = m_Form.m_DataProp.FillReportTable("Ucitel", true); }

				int count1;
				if (student) {
					count1 = m_Form.GetDataSet().Student.Rows.Count;
					// StudentExtra is filled so each student's voucher text can be looked up by
					// student, current year and Kopia.
					m_Form.m_DataProp.FillReportTable("StudentExtra", false);
					m_Form.m_DataProp.FillReportTable("Trieda", false);

				} else {
					count1 = m_Form.GetDataSet().Ucitel.Rows.Count;
				}



				int position = 0;

				bool deleted = false;
				// issueCislo stays true only if no person got past the empty-number check. In that
				// case, with everyone removed, the general message ends printing instead of the
				// console.
				bool issueCislo = true;

				m_Form.m_UserConsole.Clear();

				while (position < count1) {
					DataRow Row;

					int UcitelStudentID;
					string sName;

					if (student) {
						Row = m_Form.GetDataSet().Student[position];
						UcitelStudentID = (int)Row["StudentID"];
						sName = m_Form.m_DataFormat.GetStudentNameFullZiak((MainDataSet.StudentRow)Row);
					} else {
						Row = m_Form.GetDataSet().Ucitel[position];
						UcitelStudentID = (int)Row["UcitelID"];
						sName = m_Form.m_DataFormat.GetUcitelNameFull((MainDataSet.UcitelRow)Row);
					}


					bool show = true;
					try {
						DataRow RowX;

						if (student) {
							RowX = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(UcitelStudentID, m_Form.m_CurrentYear, (int)Row["Kopia"]);
							if (RowX == null) {
								show = false;
								m_Form.m_UserConsole.Add(sName + " nemá číslo kultúrneho poukazu. Načítajte prosím čísla poukazov z Internetu pomocou tlačidla Odoslať štatistiky na hlavnej obrazovke.");
							}
						} else {
							RowX = Row;
						}

						if (show) {
							string sCislo = RowX["p_kulturne_poukazy_cisla"].ToString();
							if (sCislo == "") {
								show = false;
								m_Form.m_UserConsole.Add(sName + " nemá číslo kultúrneho poukazu. Načítajte prosím čísla poukazov z Internetu pomocou tlačidla Odoslať štatistiky na hlavnej obrazovke.");
							}

							if (show) {
								issueCislo = false;
								// The expected text has six semicolon-separated parts: surname,
								// first name, then four parts of exactly 6 characters each. A text
								// with five parts, or with a 5-character third part, is rejected.
								string[] vysl = sCislo.Split(';');
								if (vysl.GetLength(0) != 6 || vysl[2].Length != 6 || vysl[3].Length != 6 || vysl[4].Length != 6 || vysl[5].Length != 6) {
									show = false;
									m_Form.m_UserConsole.Add(sName + " má neplatné číslo kultúrneho poukazu. Nie je možné ho tlačiť. Načítajte prosím čísla poukazov ešte raz z Internetu alebo zo súboru s číslami, ktorý ste stiahli z Internetu.");
								}


								if (show) {
									// Names are compared trimmed and lower-cased with
									// Tools.StringDistance. A distance up to 3 is accepted on both
									// surname and first name; anything larger means the number was
									// issued for someone else.
									if (Tools.StringDistance(vysl[0].ToString().Trim().ToLower(), Row["p_priezvisko"].ToString().Trim().ToLower()) > 3
										|| Tools.StringDistance(vysl[1].ToString().Trim().ToLower(), Row["p_meno"].ToString().Trim().ToLower()) > 3) {
										show = false;
										m_Form.m_UserConsole.Add(sName + " má číslo poukazu iného žiaka/učiteľa, na serveri bolo vygenerované pre:\" " + vysl[0] + ", " + vysl[1] + "\". Nie je možné ho tlačiť. Opravte meno tohto žiaka/učiteľa alebo načítajte prosím čísla poukazov ešte raz z Internetu alebo zo súboru s číslami, ktorý ste stiahli z Internetu. Čísla poukazov nie je možné meniť medzi žiakmi/učiteľmi.");
									}
								}
							}
						}
					} catch {
						show = false;
					}

					if (!show) {
						if (student) { m_Form.GetDataSet().Student.Rows.RemoveAt(position); }
						else { m_Form.GetDataSet().Ucitel.Rows.RemoveAt(position); }

						count1--;
						deleted = true;
					} else {
						position++;
					}

				}

				if (deleted) {

					if (count1 == 0) {
						if (issueCislo) {
							evberaMessageBox.Show(this, "Kultúrne poukazy je možné tlačiť až po prevzatí čísiel poukazov zo serveru MKSR.\nPrevzatia čísiel môžete urobiť tlačidlom Odoslať štatistiky.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
							return false;
						}

					}


					// fix pre spravne generovanie prvej strany
					OpenTable m_Filling = m_Form.m_DataProp.m_TablesArrayList[count];
					m_Filling.max = count1;
					m_Form.m_DataProp.m_TablesArrayList[count] = m_Filling;

					// HACK: ak m_Form.m_UserConsole je aj bez ziakov (test na 0<count), tak sa zobrazi modalne okno s textom ze je to nepovolane
					// tymto to vyriesim
					if (m_Form.m_UserConsole.Count() > 0) {
						DialogResult vysl = m_Form.m_UserConsole.ShowModally(count1 > 0 ? "Pokračovať v tlačení" : null, count1 > 0);

						m_Form.m_UserConsole.Clear();
						if (vysl != DialogResult.OK) {
							return false;
						} else {
							if (count1 <= 0) { return false; }
						}
					}
				}

			}
			return true;

		}

		/// <summary>
		/// For checkRescue, printing needs a non-empty RescueCislo database setting; otherwise a
		/// help message is shown and printing stops.
		/// </summary>
		private bool checkTlacRescue(string strCheck, string baseTable) {
			if (strCheck == "checkRescue") {
				string cisloInter = m_Form.m_DataManag.GetDBSetting("RescueCislo").Trim();
				if (cisloInter == null || cisloInter == "") {
					MsgHelp.Show(this, "Zatiaľ ste svoju školu nezaregistrovali. Najskôr sa treba zaregistrovať pomocou tlačidla Odoslať štatistiky.", 1431);
					return false;
				}
			}
			return true;
		}



		/// <summary>
		/// For checkCymeZa, removes each student or teacher whose p_www_login is empty after
		/// trimming. Row removal, the max update and the console prompt work as in the voucher
		/// checks.
		/// </summary>
		private bool checkTlacCymeZa(string strCheck, string baseTable) {
			bool student = false;
			if (baseTable == "Student") { student = true; }

			if (strCheck == "checkCymeZa") {

				String id_skoly = m_Form.m_DataManag.GetDBSetting("id_skoly");
				// An empty id_skoly only shows a notice; the row checks still run afterwards.
				if (id_skoly == "") {
					evberaMessageBox.Show(this,
						"Zatiaľ ste svoju školu nezaregistrovali, najskôr stlačte tlačidlo Publikovať.",
						"evbeRa Agenda - Oznam", MessageBoxButtons.OK, "info");
				}


				int count;
				if (student) { count = m_Form.m_DataProp.FillReportTable("Student", true); }
				else { count = m_Form.m_DataProp.FillReportTable("Ucitel", true); }

				int count1;
				if (student) {
					count1 = m_Form.GetDataSet().Student.Rows.Count;
					m_Form.m_DataProp.FillReportTable("StudentExtra", false);

				} else {
					count1 = m_Form.GetDataSet().Ucitel.Rows.Count;
				}



				int position = 0;

				bool deleted = false;
				bool issueLogin = true;

				m_Form.m_UserConsole.Clear();

				while (position < count1) {
					DataRow Row;

					int UcitelStudentID;
					string sName;

					if (student) {
						Row = m_Form.GetDataSet().Student[position];
						UcitelStudentID = (int)Row["StudentID"];
						sName = m_Form.m_DataFormat.GetStudentNameFullZiak((MainDataSet.StudentRow)Row);
					} else {
						Row = m_Form.GetDataSet().Ucitel[position];
						UcitelStudentID = (int)Row["UcitelID"];
						sName = m_Form.m_DataFormat.GetUcitelNameFull((MainDataSet.UcitelRow)Row);
					}


					bool show = true;
					try {
						DataRow RowX;

						if (student) {
							// For students the login is read from StudentExtra for the current
							// year and Kopia; for teachers it comes from the Ucitel row itself.
							RowX = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(UcitelStudentID, m_Form.m_CurrentYear, (int)Row["Kopia"]);
							if (RowX == null) {
								show = false;
								m_Form.m_UserConsole.Add(sName + " nemá zatiaľ vygenerované prihlasovacie meno. Prihlasovacie mená a heslá môžete vygenerovať hromadnou operáciou.");
							}
						} else {
							RowX = Row;
						}

						if (show) {
							string sLogin = RowX["p_www_login"].ToString().Trim();
							if (sLogin == "") {
								show = false;
								m_Form.m_UserConsole.Add(sName + " nemá zatiaľ vygenerované prihlasovacie meno. Prihlasovacie mená a heslá môžete vygenerovať hromadnou operáciou.");
							}

						}
					} catch {
						show = false;
					}

					if (!show) {
						if (student) { m_Form.GetDataSet().Student.Rows.RemoveAt(position); }
						else { m_Form.GetDataSet().Ucitel.Rows.RemoveAt(position); }

						count1--;
						deleted = true;
					} else {
						position++;
					}

				}

				if (deleted) {

					if (count1 == 0) {
						// When every row has been removed, this message is shown and printing
						// stops.
						if (issueLogin) {
							evberaMessageBox.Show(this, "Zatiaľ nemáte vytvorené prihlasovacie mená a heslá, nemožno preto pokračovať v tlači.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
							return false;
						}

					}


					// fix pre spravne generovanie prvej strany
					OpenTable m_Filling = m_Form.m_DataProp.m_TablesArrayList[count];
					m_Filling.max = count1;
					m_Form.m_DataProp.m_TablesArrayList[count] = m_Filling;

					// HACK: ak m_Form.m_UserConsole je aj bez ziakov (test na 0<count), tak sa zobrazi modalne okno s textom ze je to nepovolane
					// tymto to vyriesim
					if (m_Form.m_UserConsole.Count() > 0) {
						DialogResult vysl = m_Form.m_UserConsole.ShowModally(count1 > 0 ? "Pokračovať v tlačení" : null, count1 > 0);

						m_Form.m_UserConsole.Clear();
						if (vysl != DialogResult.OK) {
							return false;
						} else {
							if (count1 <= 0) { return false; }
						}
					}
				}

			}
			return true;

		}


		//====

		private void PreFillBaseTable(string baseTable) {
			// The six listed tables first load Student without the report flag, then fill
			// themselves. Vseobecne uses Student as its base table.
			if (baseTable != "Vseobecne") {
				switch (baseTable) {
					case "AbsolventskaSkuska":
					case "ZaverecnaSkuska":
					case "KomisionalnaSkuska":
					case "Vysvedcenie":
					case "Maturita":
					case "Primacky":
						m_Form.m_DataProp.FillReportTable("Student", false);
						break;
				}
				m_Form.m_DataProp.FillReportTable(baseTable, true);
			} else {

				m_Form.m_DataProp.FillReportTable("Student", true);
			}
		}

		/// <summary>
		/// Logs the preview or edit prefix, report tab, file name, original file when different,
		/// and the chosen scope. For example, previewing tab X from a.rep with All checked logs
		/// "Ukážka zostava: X,a.rep,All". It also remembers the last unofficial file and, when
		/// m_reg2008cached is set, the last file used for each directory.
		/// </summary>
		private void ZalogujZostavu(bool ukazka, PrintReport report, FileInfo fileInfo, GenerickeTlacivoSettings predpis) {
			if (fileInfo == null) { return; }
			if (report == null) { return; }

			string ret = ukazka ? "Ukážka zostava: " : "Edit zostava: ";
			ret += report.Tab + ",";
			ret += fileInfo.Name;
			if (fileInfo.Name != report.OriginalFile) { ret += "," + report.OriginalFile; }

			// Only existing files of unofficial reports are remembered, and errors while checking
			// are ignored.
			if (!report.Oficialna) {
				try {
					if (File.Exists(fileInfo.FullName)) {
						m_lastUnofficialZostavaFullFilename = fileInfo.FullName;
					}
				} catch { }
			}


			if (radioAll.Checked) {
				ret += ",All";
			} else {
				if (radioSelection.Checked) {
					// Only the text before the first colon of the selection label is logged. A
					// colon at index 0, or no colon, logs the whole text.
					int index = radioSelection.Text.IndexOf(":");
					ret += "," + (index > 0 ? radioSelection.Text.Substring(0, index) : radioSelection.Text);
				} else {
					if (radioSelectionTrieda.Checked) {
						ret += ",Trieda";
					}
				}
			}
			MainTools.Tools.EvidujRunLog(ret);

			if (MainForm.m_reg2008cached && SelectedDir != null) {
				if (fileInfo != null) {
					string ret2 = fileInfo.Name;
					// The remembered value is the file name, then |predpisID and #yearID when they
					// are present, for example a.rep|P1#5.
					if (predpis != null && predpis.m_predpisID != null && predpis.m_predpisID.Trim() != "") {
						ret2 += "|"+predpis.m_predpisID.Trim();
						if (predpis.m_predpisYearID != null) { ret2 += "#" + predpis.m_predpisYearID; }
					}

					m_Form.m_lastPrintTab2Zostava[SelectedDir.Dir] = ret2;
				}
			}

		}

		/// <summary>
		/// Starts a new report on the shared data provider and records the report with its filter.
		/// m_MainLang comes from report.MainLang or, failing that, from code substrings in Popis.
		/// If neither applies, m_MainLang stays as NewReport left it.
		/// </summary>
		public static void InitReportDataProp(MainForm m_Form, PrintReport report) {
			m_Form.m_UserConsole.Clear();
			m_Form.m_DataProp.NewReport();

			m_Form.m_DataProp.m_lastReport = report;
			m_Form.m_DataProp.m_Filter = report.Filter;
			if (report.MainLang != null && report.MainLang != "") {
				m_Form.m_DataProp.m_MainLang = report.MainLang;
			} else {
				if (report.Popis != null) {
					if (report.Popis.IndexOf("49 267 8") >= 0 || report.Popis.IndexOf("49 267 2") >= 0) { // spanish
						m_Form.m_DataProp.m_MainLang = "SPA";
					} else if (report.Popis.IndexOf("49 264 2") >= 0) { // french

						m_Form.m_DataProp.m_MainLang = "FRA";
					}
				}
			}
		}

	}
}

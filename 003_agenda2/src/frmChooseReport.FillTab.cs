/*
 * Builds the rows of one report tab. It gathers report XML files from a multi-user server folder,
 * the local report folder, optional obsolete folders and the entries in links.txt, then loads each
 * report and drops those that fail the folder, school-type, tag or version checks. Kept items get
 * a background colour by origin and are placed by insertion sort. Items that support both output
 * kinds may be split into a clean-paper row and a printed-form row. The control is then refilled
 * in order: order.txt items, fixed rows for Diplomy or Vysved, then the rest; finally the last
 * printed report is reselected and the tag set and filter flag used are stored for the directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using MainTools;
using ShellBasics;

namespace agenda2
{
	public partial class frmChooseReport : Form
	{
		/// <summary>
		/// Everything from BeginUpdate to EndUpdate runs on the UI thread. The selected item's
		/// HashIndex is captured before the control is cleared and is passed to
		/// PridajReportListViewItems for each batch of rows.
		/// </summary>
		private void FillTab(ReportDir rd, Control myListView)
		{
			if (rd == null || myListView == null) return;

			string zlozka = rd.Dir;
			// These colours mark item categories. The sort below also compares BackColor against
			// them, so changing a value changes both the look and the ordering.
			Color iba_vhodne = Color.FromArgb(224, 255, 240);
			Color vlastne = Color.FromArgb(235, 255, 186);
			Color vlastne_vhodne = Color.FromArgb(255, 228, 192);
			Color vygenerovane = Color.FromArgb(239, 191, 243);
			Color zamerne = Color.FromArgb(255, 155, 130);
			string oldHashIndex = "";
			if (myListView != null)
			{
				object itag = MyListViewItem.GetSelectionTag(myListView);
				if (itag != null && itag is ReportListViewItem)
					oldHashIndex = ((ReportListViewItem)itag).HashIndex;
			}

			DirectoryInfo di = new DirectoryInfo(Tools.GetRepDir() + @"\" + zlozka);
			List<FileInfo> lfi = new List<FileInfo>();
			// Holds only the server files. Their FileInfo objects are the same instances added to
			// lfi, which lets the colour step find them by reference.
			List<FileInfo> lfiWTF = null;
			string multiUserPath = MultiUser.GetMultiUserServerReports();
			// The server path and folder name are joined without a separator, so the path returned
			// by MultiUser must already end with one.
			if (Directory.Exists(multiUserPath) && Directory.Exists(multiUserPath + zlozka))
			{
				try
				{
					DirectoryInfo rdi = new DirectoryInfo(multiUserPath + zlozka);
					FileInfo[] rfi = rdi.GetFiles("*.xml");
					lfiWTF = new List<FileInfo>();
					lfiWTF.AddRange(rfi);
					lfi.AddRange(rfi);

				}
				catch (Exception exx)
				{
					Tools.EvidujRunLog("Server GetFiles: " + exx.ToString());
				}
			}
			FileInfo[] fi = di.GetFiles("*.xml");
			lfi.AddRange(fi);

			// uprav aj pre zastarale
			if (m_zastarale == 3 || m_zastarale == 1 || m_zastarale == 2)
			{
				Tools.EvidujRunLog("FillTab aj zastaralé: " + m_zastarale);

				// m_zastarale picks the obsolete folders: 1 scans only "zastarale", 2 scans
				// "zastarale" and "zastarale2", and 3 scans those plus "zastarale3". Only folders
				// that exist are kept.
				List<string> zastaraleDir = new List<string>();
				string repDirWithZlozka = Tools.GetRepDir() + "\\" + zlozka + "\\";
				for (int cisloVerzieZastarale = 1; cisloVerzieZastarale <= 3; cisloVerzieZastarale++)
				{
					string zastaraleDir1 = repDirWithZlozka + "zastarale";
					if (cisloVerzieZastarale > 1)
						zastaraleDir1 += cisloVerzieZastarale.ToString();
					if (Directory.Exists(zastaraleDir1))
						zastaraleDir.Add(zastaraleDir1);
					if ((m_zastarale == 1 && cisloVerzieZastarale == 1) || (m_zastarale == 2 && cisloVerzieZastarale == 2))
						break;
				}
				foreach (string zastaraleDir1 in zastaraleDir)
				{
					if (Directory.Exists(zastaraleDir1))
					{
						// Each obsolete folder goes through PripravZastaraleDir before it is
						// listed. A listing error is logged and that folder is skipped.
						PripravZastaraleDir(zastaraleDir1);

						try
						{
							DirectoryInfo zdi = new DirectoryInfo(zastaraleDir1);
							FileInfo[] zfi = zdi.GetFiles("*.xml");
							lfi.AddRange(zfi);
						}
						catch (Exception exx)
						{
							Tools.EvidujRunLog("Zastarale GetFiles: " + exx.ToString());
						}
					}
				}
			}
			
			// Keys are lower-cased full paths of files brought in through links.txt. The map
			// removes duplicate links, and later it exempts linked files from the wrong-folder
			// check.
			Dictionary<string, bool> fdic = new Dictionary<string, bool>();
			try
			{
				string absoluteLinkFile = di.FullName + "\\links.txt";
				if (File.Exists(absoluteLinkFile))
				{
					List<string> links = ReadFile(absoluteLinkFile);
					foreach (string link in links)
					{
						try
						{
						// A line containing '*' is a wildcard. For example, "X\*.xml" relative to
						// the report root is split at its last separator into the folder "X" and
						// the pattern "*.xml". Any other line names a single file. A failing line
						// is logged and the remaining lines are still read.
						if (link.Contains("*"))
						{
							string adep = Tools.GetRepDir() + "\\" + link;
							int lastsep = adep.LastIndexOfAny(new char[] {'\\', '/'});
							if (lastsep > 0)
							{
								string pat = adep.Substring(lastsep + 1);
								adep = adep.Substring(0, lastsep);
								DirectoryInfo fdi = new DirectoryInfo(adep);
								FileInfo[] dfi = fdi.GetFiles(pat);
								foreach (FileInfo dfii in dfi)
								{
									string de = dfii.FullName.ToLower();
									if (dfii.Exists && (!fdic.ContainsKey(de)))
									{
										lfi.Add(dfii);
										fdic[de] = true;
									}
								}
							}

						}
						else
						{
							FileInfo fi2 = new FileInfo(Tools.GetRepDir() + "\\" + link);
							string de = fi2.FullName.ToLower();

							if (fi2.Exists && (!fdic.ContainsKey(de)))
							{
								lfi.Add(fi2);
								fdic[de] = true;
							}
						}
						}
						catch (Exception exx)
						{
							Tools.EvidujRunLog("Links: " + exx.ToString());
						}
					}
				}
			}
			catch
			{

			}
			// order.txt gives the secondary ordering by file name. Its items are also emitted as
			// the first group of rows.
			List<string> pref = new List<string>();
			try
			{
				string or = di.FullName + "\\order.txt";
				if (File.Exists(or))
					pref = ReadFile(or);
			}
			catch
			{

			}
			// File names in ps come first in the sort and also decide the vlastne and
			// vlastne_vhodne colours.
			List<string> ps = ReadPrefer(di);

			// An empty school type turns off the suitability filter. It is set only while the
			// "only suitable" check box is ticked.
			string schoolTypeByID = "";
			if (checkIbaVhodne.Checked)
				schoolTypeByID = m_Form.m_DataManag.GetSchoolType();

			// Tags requested for this directory. When present, an item must satisfy every one of
			// them to be listed.
			List<ReportDirTag> rdt = null;
			if (m_reportDir2RequestTags.ContainsKey(rd))
				rdt = m_reportDir2RequestTags[rd];
			Tools.EvidujRunLog("FillTab:items");
			List<ReportListViewItem> ril = new List<ReportListViewItem>();
			{
				// Files whose names match this pattern are not loaded in the main pass.
				Regex rx = new Regex("^evbera_([0-9]{2,})_uips_([a-z]{3}_)?([0-9]{3,})(uni)?.xml$");

				foreach (FileInfo f in lfi)
				{
					if (f.Exists && !rx.IsMatch(f.Name))
					{
						PrintReport r = LoadReport(f);
						if (r != null)
						{
							// A report whose Tab names a different folder (ignoring case) triggers
							// an error box and is left out. Files added via links.txt are exempt,
							// because they live in other folders by design.
							if (r.Tab != "" && r.Tab != null && zlozka.ToLower() != r.Tab.ToLower() && (!fdic.ContainsKey(f.FullName.ToLower())))
							{
								evberaMessageBox.Show(this, "Tlačová zostava '" + r.Nazov + "' je umiestnená v zlej zložke!", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Hand);
							}
							else if (schoolTypeByID == null || schoolTypeByID == "" || r.VhodnePreTypSkoly(schoolTypeByID))
							{
								ReportListViewItem rlvi = new ReportListViewItem();
								rlvi.FInfo = f;
								rlvi.Report = r;
								if (rdt != null && rdt.Count > 0)
								{
									bool ok = true;
									foreach (ReportDirTag rrd in rdt)
									{
										if (!rrd.Splna(rlvi))
										{
											ok = false;
											break;
										}
									}
									if (!ok) continue;
								}
								// For non-official reports: preferred ones get vlastne, others get
								// iba_vhodne, and files from the server folder get vygenerovane,
								// which overrides both. Official reports are coloured only when
								// preferred.
								if (!JeOficialnaZostava(f))
								{
									rlvi.BackColor = ps.Contains(f.Name) ? vlastne : iba_vhodne;
									if (lfiWTF != null && lfiWTF.Count > 0)
									{
										for (int ifi = 0; ifi < lfiWTF.Count; ifi++)
											if (lfiWTF[ifi] == f)
											{
												rlvi.BackColor = vygenerovane; break;
											}
									}
								}
								else
								{
									if (ps.Contains(f.Name))
										rlvi.BackColor = vlastne_vhodne;
								}

								// Non-generic reports registered for a newer version than this
								// installation are marked with zamerne. If the registered version
								// is even beyond the current version year, the report is dropped.
								if (r.VerziaRegistrovana > m_registrovanaAgendaVerzia && !r.JeGenericky(true))
								{
									if (r.VerziaRegistrovana > Tools.GetVersionYear())
										continue;
									
									rlvi.BackColor = zamerne;
								}

								// Insertion sort: the loop advances past existing items that
								// should stay ahead and stops at the first one the new item
								// belongs before. Equal items keep their arrival order.
								int index = 0;
								for (; index < ril.Count; index++)
								{
									ReportListViewItem ril1 = ril[index];
									int f1 = ps.IndexOf(rlvi.FInfo.Name);
									int f2 = ps.IndexOf(ril1.FInfo.Name);
									// When both items are in ps, the earlier ps position wins. If
									// only the existing item is in ps, no branch applies and the
									// loop moves on, so ps items always come first. Example: with
									// ps [b, a], inserting a into [b, c] passes b and stops at c,
									// giving [b, a, c].
									if (f1 != -1 && f2 != -1)
									{
										if (f1 >= f2)
											continue;
										else
											break;
									}
									else if (f2 == -1)
									{
										// If only the new item is in ps, it goes in front of this
										// item.
										if (f1 != -1)
											break;
										else
										{
											// For items outside ps: server-generated items come
											// first, then iba_vhodne items, then everything else.
											if (rlvi.BackColor == vygenerovane && ril1.BackColor != vygenerovane)
												break;
											else if (rlvi.BackColor != vygenerovane && ril1.BackColor == vygenerovane)
												continue;
											else
											{
												if (rlvi.BackColor == iba_vhodne && ril1.BackColor != iba_vhodne)
													break;
												else if (rlvi.BackColor != iba_vhodne && ril1.BackColor == iba_vhodne)
													continue;
												else
												{
													// Within the same colour group, order.txt position
													// decides in the same way as ps did: listed items
													// come before unlisted ones.
													int f1i = pref.IndexOf(rlvi.FInfo.Name);
													int f2i = pref.IndexOf(ril1.FInfo.Name);
													if (f1i != -1 && f2i != -1)
													{
														if (f1i >= f2i)
															continue;
														else
															break;
													}
													else if (f2i == -1)
													{
														if (f1i != -1)
															break;
														else
														{
															// The last fallback is an ordinal comparison of
															// Nazov, then Popis. Items with the same Nazov and
															// Popis stay in insertion order.
															int cr = ril1.Nazov.CompareTo(rlvi.Nazov);
															if (cr > 0)
																break;
															else if (cr == 0)
															{
																cr = ril1.Popis.CompareTo(rlvi.Popis);
																if (cr > 0)
																	break;
															}
														}
													}
												}
											}
										}
									}
								}
								ril.Insert(index, rlvi);
							}
						}
					}
				}

				// "priamo" or "bianko" among the requested tags suppresses duplicate rows.
				// "nepriamo" keeps only the printed-form row of reports that support both outputs.
				bool maVynaseneSaVTT = false;
				bool maIbaVPrezencke = false;
				if (rdt != null && rdt.Count > 0)
				{
					foreach (ReportDirTag tag in rdt)
					{
						if (tag.ID == "priamo" || tag.ID == "bianko")
							maVynaseneSaVTT = true;
						else if (tag.ID == "nepriamo")
							maIbaVPrezencke = true;
					}
				}

				// Compact mode: when the directory has tag groups and more than 15 items were
				// gathered, dual-output reports are not split into two rows. With no tag groups,
				// compact mode is off.
				int maxKompaktny = 15;
				if (!rd.AreTagsInitialized()) rd.InitTreeNodes();
				if (rd.m_tagSkupiny == null || rd.m_tagSkupiny.Count == 0)
					maxKompaktny = 0;
				
				Tools.EvidujRunLog("FillTab:itemsNew");
				List<ReportListViewItem> ril2 = new List<ReportListViewItem>();
				foreach (ReportListViewItem rrr in ril)
				{
					bool pridanyToCistyAleboSTlaciv = false;
					// The item is added as its own row unless "nepriamo" is requested and the
					// report supports both clean paper and printed form.
					if (!maIbaVPrezencke || (!rrr.Report.NaCistyPapier || !rrr.Report.NaTlacivo))
					{
						ril2.Add(rrr);
						pridanyToCistyAleboSTlaciv = true;
					}
					// m_forceCistyPapierCiTlacivo is 1 for a clean-paper row and 2 for a
					// printed-form row. A dual-output report starts as a clean-paper row, and a
					// clone becomes the printed-form row when duplication is allowed.
					if (rrr.Report.NaCistyPapier && rrr.Report.NaTlacivo)
					{
						rrr.m_forceCistyPapierCiTlacivo = 1;
						bool povolitDuplikat = !maVynaseneSaVTT;
						if (rrr.Report.Archive != null && rrr.Report.JeGenericky(true))
						{
							if (maxKompaktny != 0 && ril.Count > maxKompaktny && !maIbaVPrezencke)
								povolitDuplikat = false;
						}
						else if (!MainForm.m_tptEnabled && rrr.JeTPT())
						{
							// With TPT disabled, a TPT report appears once, as a printed-form row.
							// It is added here in case the "nepriamo" rule kept it out above.
							povolitDuplikat = false;
							rrr.m_forceCistyPapierCiTlacivo = 2;
							if (!pridanyToCistyAleboSTlaciv)
							{
								ril2.Add(rrr);
								pridanyToCistyAleboSTlaciv = true;
							}
						}
						else if (maxKompaktny != 0 && ril.Count > maxKompaktny && !maIbaVPrezencke)
							povolitDuplikat = false;
						// The clone is inserted right after the original, so the two variants sit
						// next to each other. If "nepriamo" and "priamo"/"bianko" are both
						// requested and the report is not TPT, neither row is added and the report
						// is left out.
						if (povolitDuplikat)
						{
							ReportListViewItem cpo = rrr.Clone();
							cpo.m_forceCistyPapierCiTlacivo = 2;
							ril2.Add(cpo);
							
						}
					}
					else if (rrr.Report.NaCistyPapier && !rrr.Report.NaTlacivo)
					{
						// Clean-paper-only reports are still rendered as printed form when they
						// are TPT.
						if (rrr.JeTPT())
							rrr.m_forceCistyPapierCiTlacivo = 2;
						else
							rrr.m_forceCistyPapierCiTlacivo = 1;
					}
					else if (!rrr.Report.NaCistyPapier && rrr.Report.NaTlacivo)
					{
						rrr.m_forceCistyPapierCiTlacivo = 2;
					}
				}

				ril = ril2;
				Tools.EvidujRunLog("FillTab:lvi");
				MyListViewItem.BeginUpdate(myListView);
				MyListViewItem.ClearItems(myListView);
				UpracListViewStlpce(rd, myListView);
				AdjustListViewColumnWidths();
				// Gets the lower-cased regulation XML names, but only in the Vysved branch below.
				// It is still empty when the order.txt group is added.
				Dictionary<string, bool> vsetci_predpis = new Dictionary<string, bool>();

				// Items listed in order.txt are emitted before the fixed and regulation rows.
				// Everything else is emitted after them.
				if (pref != null && pref.Count > 0)
				{
					List<ReportListViewItem> ril1 = new List<ReportListViewItem>();
					List<ReportListViewItem> rilOstatne = new List<ReportListViewItem>();

					foreach (ReportListViewItem rlvi in ril)
					{
						if (rlvi.FInfo != null && pref.IndexOf(rlvi.FInfo.Name) >= 0)
							ril1.Add(rlvi);
						else
							rilOstatne.Add(rlvi);
					}

					PridajReportListViewItems(rd, myListView, oldHashIndex, ril1, vsetci_predpis, fdic);
					ril = rilOstatne;
				}
				
				// The fixed "diplomy" row appears only when no filter flag is active.
				if (rd.Dir == "Diplomy" && m_filterFlag == 0)
				{
					MyListViewItem myrow = new MyListViewItem(this);
					myrow.NastavStlpec(rd, "nazov", "Vybrať diplom");
					myrow.NastavStlpec(rd, "popis", "Kliknite sem pre veľký výber šablón");
					myrow.BackColor = Color.LightYellow;
					myrow.Image = "Ucitel";
					myrow.Tag = "diplomy";
					myrow.AddItem(myListView);
				}

				// bit and brp record whether "vypis" or "polrok1" is selected in the tree. Either
				// one hides the blank-form row and renames the certificate types below.
				if (rd.Dir == "Vysved")
				{
					bool bit = JeVybrateVStrome("vypis");
					bool brp = JeVybrateVStrome("polrok1");
					if ((!bit) && (!brp) && m_filterFlag == 0)
					{
						MyListViewItem myrow = new MyListViewItem(this);
						myrow.NastavStlpec(rd, "DokumentID", "");
						myrow.NastavStlpec(rd, "nazov", "List – bianko");
						myrow.NastavStlpec(rd, "popis", "49 383 2 – s vodotlačou, štátnym znakom, sériou a číslovaním");
						myrow.BackColor = Color.LightYellow;
						myrow.Image = "Vysvedcenie";
						myrow.Tag = "bianko";
						myrow.AddItem(myListView);
					}

					GenerickeTlacivoSettings.InitPredpisy();
					// Counts regulations per trimmed, lower-cased name so that names shared by
					// several regulations can be told apart by field of study further on.
					Dictionary<string, int> nazov2pocetgt = new Dictionary<string, int>();
					foreach (GenerickeTlacivoSettings gts in GenerickeTlacivoSettings.m_predpisy)
					{
						string nazovPredpisuLow = gts.m_nazovPredpisu.Trim().ToLower();
						if (nazov2pocetgt.ContainsKey(nazovPredpisuLow))
							nazov2pocetgt[nazovPredpisuLow] = nazov2pocetgt[nazovPredpisuLow] + 1;
						else
							nazov2pocetgt.Add(nazovPredpisuLow, 1);
					}
					foreach (GenerickeTlacivoSettings gts in GenerickeTlacivoSettings.m_predpisy)
					{
						if (gts.m_predpisReportXML != null && gts.m_predpisReportXML != "")
						{
							if (!vsetci_predpis.ContainsKey(gts.m_predpisReportXML.ToLower().Trim()))
								vsetci_predpis.Add(gts.m_predpisReportXML.ToLower().Trim(), true);

							// Year gate using string comparison of year IDs: m_zastarale 0 needs
							// 2012 or later, 1 needs 2011 or later, and any other value shows
							// every year. A null year ID fails whenever a gate applies.
							if ((m_zastarale != 0 ||
								(gts.m_predpisYearID != null && gts.m_predpisYearID.CompareTo("2012") >= 0)) &&
								(m_zastarale != 1 ||
								(gts.m_predpisYearID != null && gts.m_predpisYearID.CompareTo("2011") >= 0)))
							{
								// musime overit ci XML existuje
								string absoluteReportFile = Tools.GetRepDir() + "\\" + zlozka + @"\" + gts.m_predpisReportXML;
								if (!File.Exists(absoluteReportFile))
								{
									// Falls back to the file name without the "evbera_" prefix;
									// if neither file exists, the regulation is skipped.
									if (gts.m_predpisReportXML.StartsWith("evbera_"))
									{
										// skus skratit nazov o evbera_ a overit ci existuje
										string gm = gts.m_predpisReportXML.Substring("evbera_".Length);
										absoluteReportFile = Tools.GetRepDir() + "\\" + zlozka + @"\" + gm;
										if (!File.Exists(absoluteReportFile))
											continue;
									}
									else
										continue;
								}
								FileInfo f = new FileInfo(absoluteReportFile);
								PrintReport r = LoadReport(f);
								if (r != null)
								{
									if (schoolTypeByID == null || schoolTypeByID == "" || r.VhodnePreTypSkoly(schoolTypeByID))
									{
										// The regulation is hidden only when its state map holds
										// "zamietnute" without "schvalene". A null map shows it.
										if (gts.m_schvalovanieStav == null || gts.m_schvalovanieStav.ContainsKey("schvalene") || !gts.m_schvalovanieStav.ContainsKey("zamietnute")) // zobrazit len schvalene tak, aby sposobilo kompatibilitu so spatnym smerom (ak by start bol starsi ako update)
										{
											if (gts.m_dokumentID != null && gts.m_dokumentID != "")
											{
												ReportListViewItem rlvi = new ReportListViewItem();
												rlvi.FInfo = f;
												rlvi.Report = r;
												rlvi.Predpis = gts;
												if (rdt != null && rdt.Count > 0)
												{
													bool ok = true;
													foreach (ReportDirTag rrd in rdt)
													{
														if (!rrd.Splna(rlvi))
															ok = false;
														if (!ok)
															break;
													}
													if (!ok)
														continue;
												}

												// Regulation rows are clean-paper rows, except
												// printed-form rows when "nepriamo" is requested.
												if (maIbaVPrezencke)
													rlvi.m_forceCistyPapierCiTlacivo = 2;
												else rlvi.m_forceCistyPapierCiTlacivo = 1;

												string[] pridavatDoTypu = new string[] { "Vysvedčenie", "Záverečné vysvedčenie", "Osvedčenie" };
												string pridavatRok = "";
												if (gts.m_predpisYearID != null && gts.m_predpisYearID != "")
												{
													int modos = Tools.StrToInt(gts.m_predpisYearID, -1);
													if (modos > 0)
														pridavatRok = DataManag.FormatYearText(modos);
												}
												// The year text is appended to the title only when
												// the tab has no separate "rok" column. A year ID
												// that does not parse to a positive number gives no
												// year text.
												string titul = "MŠVVaŠ SR";
												if (!MaTabStlpec(rd, "rok"))
													titul = (titul + " " + pridavatRok).Trim();
												string podtitul = gts.m_nazovPredpisu;
												if (!m_fullScreen)
												{
													podtitul = podtitul.Replace("pre hudobné a dramatické konzervatórium", "pre hud. a dram. konzervatórium");
													podtitul = podtitul.Replace("pre tanečné konzervatórium", "pre tan. konzervatórium");
												}
												// Grade ranges are first collapsed to the "1.-4."
												// form and then rewritten, so both "1. - 4." and
												// "1.-4." end up as "1. až 4.".
												podtitul = podtitul.Replace("1. - 4.", "1.-4.");
												podtitul = podtitul.Replace("1. - 3.", "1.-3.");
												podtitul = podtitul.Replace("5. - 8.", "5.-8.");
												podtitul = podtitul.Replace("5. - 9.", "5.-9.");
												podtitul = podtitul.Replace("8. - 10.", "8.-10.");

												podtitul = podtitul.Replace("1.-4.", "1. až 4.");
												podtitul = podtitul.Replace("1.-3.", "1. až 3.");
												podtitul = podtitul.Replace("5.-8.", "5. až 8.");
												podtitul = podtitul.Replace("5.-9.", "5. až 9.");
												podtitul = podtitul.Replace("8.-10.", "8. až 10.");


												podtitul = podtitul.Replace(" základnej školy", " ZŠ");
												podtitul = podtitul.Replace(" s vyučovacím jazykom maďarským", " s VJM");
												podtitul = podtitul.Replace(" s vyučovacím jazykom nemeckým", " s VJN");
												podtitul = podtitul.Replace(" s vyučovacím jazykom rusínskym", " s VJR");
												podtitul = podtitul.Replace(" s vyučovacím jazykom ukrajinským", " s VJU");
												// A subtitle that starts with a certificate type
												// moves that type to the front of the title. For
												// example, with no tree selection, a subtitle
												// "Osvedčenie X" becomes title "Osvedčenie MŠVVaŠ
												// SR" plus any year text, with subtitle "X".
												foreach (string vzor in pridavatDoTypu)
												{
													if (podtitul.StartsWith(vzor))
													{
														string novyTyp = vzor;
														if (bit || brp)
														{
															if (vzor == "Vysvedčenie")
																novyTyp = "Výpis známok";
															else if (vzor == "Záverečné vysvedčenie")
																novyTyp = "Záverečný výpis známok";
															titul = "";
															if (!MaTabStlpec(rd, "rok"))
																titul = pridavatRok.Trim();
															// When a grade-excerpt node is selected, the title
															// keeps only the type and year. The shared
															// regulation object in m_predpisy is changed here,
															// so its m_typTlaciva stays "Výpis známok" after
															// this call.
															gts.m_typTlaciva = "Výpis známok";
														}
														titul = (novyTyp + " " + titul).Trim();
														podtitul = podtitul.Substring(vzor.Length).Trim();
													}
												}
												// The field of study is appended only when the
												// regulation name is shared by more than one entry.
												if (nazov2pocetgt.ContainsKey(gts.m_nazovPredpisu.Trim().ToLower()) && nazov2pocetgt[gts.m_nazovPredpisu.Trim().ToLower()] > 1 &&
													gts.m_odbor_kod_nazov != null && gts.m_odbor_kod_nazov.Trim() != "")
												{
													podtitul += " - " + gts.m_odbor_kod_nazov.Trim();
												}

												// Filter flag 0 shows every row; any other value
												// shows only rows whose computed flag matches.
												if (m_filterFlag == 0 || m_filterFlag == (int)rd.GetFlagFor(rlvi))
												{
													MyListViewItem myrow = new MyListViewItem(this);
													myrow.NastavStlpec(rd, "DokumentID", gts.m_dokumentID);
													myrow.NastavStlpec(rd, "rok", DataManag.FormatYearText(Tools.StrToInt(gts.m_predpisYearID, 0)));
													myrow.NastavStlpec(rd, "nazov", titul);
													myrow.NastavStlpec(rd, "popis", podtitul);
													if (MainForm.m_povolitScanReport)
													{
														// The diagnostic TagList column shows the XML name,
														// regulation ID, document ID and every directory tag
														// the item satisfies, separated by commas.
														string tagy = "";
														rd.InitTreeNodes();
														if (rd.m_tagSkupiny != null)
															foreach (ReportDirSkupina rs in rd.m_tagSkupiny)
																foreach (ReportDirTag rt in rs.m_tags)
																	if (rt.Splna(rlvi))
																	{
																		if (tagy != "")
																			tagy += ",";
																		tagy += rt.Meno;
																	}

														tagy = gts.m_predpisReportXML + " p:" + gts.m_predpisID + " d:" + gts.m_dokumentID + "; " + tagy;
														myrow.NastavStlpec(rd, "TagList", tagy);
													}
													myrow.BackColor = Color.LightYellow;
													myrow.Image = "Vysvedcenie";
													myrow.Tag = rlvi;
													myrow.NastavStlpec(rd, "flag", rd.GetFlagFor(rlvi).ToString());
													myrow.AddItem(myListView);
												}
											}
										}
									}
								}
							}
						}
					}
				}

				Tools.EvidujRunLog("FillTab:rlvi");
				PridajReportListViewItems(rd, myListView, oldHashIndex, ril, vsetci_predpis, fdic);
				MyListViewItem.EndUpdate(myListView);

				// The last printed selection is stored as "file|predpisID#yearID", and both parts
				// after the file are optional. For example, "x.xml|17#2012" selects the x.xml row
				// with regulation 17 and year 2012. It is looked up by SelectedDir, not by rd.
				if (MainForm.m_reg2008cached && SelectedDir != null
					&& m_Form.m_lastPrintTab2Zostava.ContainsKey(this.SelectedDir.Dir))
				{
					string ii = m_Form.m_lastPrintTab2Zostava[this.SelectedDir.Dir];
					if (ii != null && ii != "")
					{
						string[] ppi = ii.Split(new char[] { '|' });
						string predfile = ppi[0];
						string predpisID = null;
						string predpisYearID = null;
						if (ppi.Length >= 2)
						{
							predpisID = ppi[1];
							if (predpisID.Contains("#"))
							{
								string[] ppx = predpisID.Split(new char[] { '#' });
								predpisID = ppx[0];
								predpisYearID = ppx[1];
							}
						}
						foreach (MyListViewItem mli in MyListViewItem.GetItems(this, myListView))
						{
							object otag = mli.Tag;
							if (otag != null && otag is ReportListViewItem && ((ReportListViewItem)otag).FInfo != null
								&& ((ReportListViewItem)otag).FInfo.Name == predfile)
							{
								ReportListViewItem rlvi = (ReportListViewItem)otag;
								// When a regulation ID was stored, rows without a regulation or
								// with a different ID or year are skipped. When it was not stored,
								// the first row with a matching file name is selected.
								if (predpisID != null && (rlvi.Predpis == null ||
									(rlvi.Predpis.m_predpisID != predpisID ||
									rlvi.Predpis.m_predpisYearID != predpisYearID)))
									continue;
								mli.Select();
								UpdateVyberUserInterface();
								break;
							}
						}
					}
				}
				// Remembers which tag set and filter flag this directory was filled with.
				m_reportDir2FilledTags[rd] = rdt;
				m_reportDir2FilledFlag[rd] = m_filterFlag;
				if (myListView is AdvTree)
				{
					AdvTree at = (AdvTree)myListView;
					foreach (DevComponents.AdvTree.ColumnHeader ch in at.Columns)
					{
						// Columns are auto-sized except stretch columns and the "flag" column.
						// Flaggable rows get the flag hover style on that cell.
						if (!JeNatahovaciStlpec(ch.Tag))
							if (ch.Tag == null || ch.Tag.ToString() != "flag")
								ch.AutoSize();
					}
					if (MaTabStlpec(rd, "flag"))
					{
						foreach (DevComponents.AdvTree.Node n in at.Nodes)
						{
							if (n.Tag != null && n.Tag is ReportListViewItem && ((ReportListViewItem)n.Tag).Flaggable)
							{
								n.Cells[TabStlpecIndex(rd, "flag")].StyleMouseOver = m_elementStyleFlag;
							}
						}
					}
				}
			}
		}
	}
}

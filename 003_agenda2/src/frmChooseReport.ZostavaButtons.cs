/*
 * Manages the report-list tab of the report chooser. It unpacks archived outdated reports into a
 * report folder, fills the list control of the selected report folder with filtered report items,
 * and shows or enables the report buttons. It creates, edits and deletes user report files, and
 * maps a report's base table onto the table of the grid the main form is showing. Most members
 * read the shared selection state: SelectedDir, ZoznamControls, Reporty, m_Form and the static
 * MainForm flags. The click handlers follow a fixed order: registration checks, SetVyber, then
 * IsSelectedTabZostava, before they touch the selected report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.IO;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using MainTools;

namespace agenda2
{
    public partial class frmChooseReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does nothing when the folder is missing or holds no stare.zip. Otherwise it deletes the
        /// folder's matching report XML files, unzips the archive and deletes it.
        /// </summary>
        public static void PripravZastaraleDir(string zDir)
        {
            if (!Directory.Exists(zDir))
            {
                return;
            }
            string zipFile = zDir + @"\stare.zip";
            if (File.Exists(zipFile))
            {
                // Old evbera_*.xml files are removed first so the unzip does not clash with
                // stale copies of the same reports. A failure here is logged, and the unzip is
                // still attempted.
                try
                {
                    DirectoryInfo di = new DirectoryInfo(zDir);
                    System.IO.FileInfo[] files = di.GetFiles("evbera_*.xml");
                    foreach (System.IO.FileInfo fi in files)
                    {
                        // GetFiles matches patterns loosely on Windows, for example by short 8.3
                        // names. This repeats the prefix and extension test case-insensitively so
                        // only real evbera_*.xml files are deleted.
                        if (fi.Name.ToLower().StartsWith("evbera_") && fi.Name.ToLower().EndsWith(".xml"))
                        {
                            fi.Delete();
                        }
                    }
                }
                catch (System.Exception xxx)
                {
                    Tools.EvidujCrash(xxx);
                }
                try
                {
                    // The zip is deleted only after UnzipFile returns without throwing, so a
                    // failed unzip keeps the archive and the next call retries the whole sequence.
                    Tools.UnzipFile(zipFile, null);
                    File.Delete(zipFile);
                }
                catch (Exception ex)
                {
                    Tools.EvidujCrash(ex);
                }
            }
        }

        /// <summary>
        /// Adds one MyListViewItem to the list control for each report in items that passes three
        /// filters: the TPT rule, the already-listed check and the flag filter. It fills the item's
        /// columns, colour, icon and tag columns, and selects the item whose HashIndex matches
        /// selectedHashIndex. uzBolReportXml is only read here, so the caller must fill it with
        /// lower-cased, trimmed file names. filesFromLinks is keyed by lower-cased full paths and
        /// may be null.
        /// </summary>
        private void PridajReportListViewItems(ReportDir rd, Control myListView, string selectedHashIndex, List<ReportListViewItem> items, Dictionary<string, bool> uzBolReportXml, Dictionary<string, bool> filesFromLinks)
        {
            foreach (ReportListViewItem li in items)
            {
                // Items are skipped only when TPT is disabled and the report is official, is TPT,
                // is printable both on plain paper and on a form, and has the force value 1. All
                // six conditions must hold.
                if(!MainForm.m_tptEnabled && li.Report.Oficialna && li.JeTPT() && li.Report.NaCistyPapier && li.Report.NaTlacivo && li.m_forceCistyPapierCiTlacivo == 1)
                {
                    continue;
                }
                // The key is the lower-cased, trimmed file name, so the dictionary must hold names
                // in exactly that form or the item is listed again.
                if (uzBolReportXml.ContainsKey(li.FInfo.Name.ToLower().Trim()))
                {
                    continue;
                }
                // A filter flag of 0 lists every item. Any other value lists only items whose
                // GetFlagFor value is equal to it, and that is the same value written to the flag
                // column below.
                if (m_filterFlag != 0 && m_filterFlag != rd.GetFlagFor(li))
                {
                    continue;
                }

                MyListViewItem lvi = new MyListViewItem(this);

                lvi.NastavStlpec(rd, "DokumentID", li.DokumentID);

                // rok
                string nazov = li.Nazov;
                // Looks for the first school year "YYYY/YYYY+1" in the name, from 2010 up to the
                // larger of 2020 and the current year plus 10. With current year 2024 the loop
                // stops at 2034/2035. Example: "Zoznam 2015/2016 triedy" gives rok "2015/2016" and
                // name "Zoznam triedy", because removing the year leaves a double space that is
                // collapsed to one. If no year matches, the rok column is not set and the name is
                // kept whole.
                if (MaTabStlpec(rd, "rok"))
                {
                    for (int iRok = 2010; iRok <= Math.Max(2020, m_Form.m_CurrentYear + 10); iRok++)
                    {
                        string rok = iRok.ToString() + "/" + (iRok + 1).ToString();
                        if (nazov.Contains(rok))
                        {
                            nazov = nazov.Replace(rok, "").Replace("  ", " ").Trim();
                            lvi.NastavStlpec(rd, "rok", rok);
                            break;
                        }
                    }
                }

                // nazov

                lvi.NastavStlpec(rd, "nazov", nazov);
                lvi.NastavStlpec(rd, "popis", ReplacePopisStr(li.Popis));

                // The tag holds the ReportListViewItem itself. GetSelectionTag returns it, and the
                // click handlers cast it back to reach FInfo, Nazov and DokumentID.
                lvi.Tag = li;

                if (!MainForm.m_tptEnabled)
                {
                    li.Report.JeTPT();
                }

                // A force value of 2 greys the text and, when there is room, switches to the
                // second icon set.
                var ineFonty = li.m_forceCistyPapierCiTlacivo == 2;

                if (ineFonty)
                {
                    lvi.ForeColor = Color.LightGray;
                    int zjImageIndex = MainForm.GetImageIndex(li.Report.BaseTable);
                    // The alternate icon is used only when the image list holds at least two full
                    // sets. Example: icon count 20 and 40 images; base index 3 becomes 23. With
                    // fewer than 40 images the base index 3 is kept, so the index never points
                    // past the list.
                    if (m_Form.m_ImageListSmall.Images.Count >= m_Form.m_ImageListSmallIconCount * 2)
                    {
                        zjImageIndex = zjImageIndex + m_Form.m_ImageListSmallIconCount;
                    }

                    lvi.ImageIndex = zjImageIndex;
                }
                else
                {
                    lvi.ImageIndex = MainForm.GetImageIndex(li.Report.BaseTable);
                }
                lvi.BackColor = li.BackColor;

                // Builds the TagList column as "LINK; " for linked files, then the file name, ";
                // ", and the comma-joined names of every tag the item meets. Example: "LINK;
                // report_5.xml; A,B". When no tag matches, the text ends with "; ".
                if (MainForm.m_povolitScanReport)
                {
                    string tagList = "";
                    // InitTreeNodes is called before m_tagSkupiny is read, because the tag groups
                    // are read only after it; the call is repeated for every item.
                    rd.InitTreeNodes();
                    if (rd.m_tagSkupiny != null)
                    {
                        foreach (var skupDir in rd.m_tagSkupiny)
                        {
                            foreach (ReportDirTag tagDirKey in skupDir.m_tags)
                            {
                                if (tagDirKey.Splna(li))
                                {
                                    if (tagList != "")
                                        tagList += ",";
                                    tagList += tagDirKey.Meno;
                                }
                            }
                        }
                    }
                    tagList = ((filesFromLinks != null && filesFromLinks.ContainsKey(li.FInfo.FullName.ToLower()))?"LINK; ":"") + li.FInfo.Name + "; " + tagList;

                    lvi.NastavStlpec(rd, "TagList", tagList);
                }

                // The flag column holds the same GetFlagFor value that the filter at the top of
                // the loop compares with m_filterFlag.
                lvi.NastavStlpec(rd, "flag", rd.GetFlagFor(li).ToString());

                // Each tag group marked ZobrazovatStlpec gets its own column, named by
                // TechnickeMeno and filled with ", "-joined tag names. The column is set to an
                // empty string when no tag matches, so it always gets a value.
                if (MainForm.m_reg2013cached)
                {
                    rd.InitTreeNodes();
                    if (rd.m_tagSkupiny != null)
                    {
                        foreach (var skupDir in rd.m_tagSkupiny)
                        {
                            if (skupDir.ZobrazovatStlpec)
                            {
                                string tagList = "";
                                foreach (ReportDirTag tagDirKey in skupDir.m_tags)
                                {
                                    if (tagDirKey.Splna(li))
                                    {
                                        if (tagList != "")
                                            tagList += ", ";
                                        tagList += tagDirKey.Meno;
                                    }
                                }
                                lvi.NastavStlpec(rd, skupDir.TechnickeMeno, tagList);
                            }
                        }
                    }
                }

                // The item is added to the control whether or not it matches the selection hash,
                // and selection is tried only after the add.
                lvi.AddItem(myListView);

                // A null or empty hash selects nothing. Every item whose HashIndex equals the hash
                // gets Select called, so duplicate hashes select several items.
                if (selectedHashIndex != null && selectedHashIndex != "")
                {
                    if (selectedHashIndex == li.HashIndex)
                    {
                        lvi.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when SelectedDir has an entry in m_reportDir2RequestTags and that list
        /// holds a tag whose ID equals id exactly. With no selected folder, no entry or an empty
        /// list, it returns false.
        /// </summary>
        public bool JeVybrateVStrome(string id)
        {
            List<ReportDirTag> rdtList = null;
            if (SelectedDir != null && m_reportDir2RequestTags.ContainsKey(SelectedDir))
                rdtList = m_reportDir2RequestTags[SelectedDir];

            if (rdtList != null && rdtList.Count > 0)
            {
                foreach (ReportDirTag rdtD in rdtList)
                {
                    if (rdtD.ID == id)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Most buttons simply follow show. The local-server button also requires registration. The
        /// outdated-reports combo, its label and the flag-filter button depend only on the selected
        /// folder, not on show.
        /// </summary>
        private void ShowZostavaButtons(bool show)
        {
            btnNova.Visible = show;
            buttonNewGraph.Visible = show;
            btnEdit.Visible = show;
            btnDelete.Visible = show;
            btnKopiruj.Visible = show;
            btnOdoslat.Visible = show;
            btnMojaZostava.Visible = show;

            bool showAlokal = show;
            if (!m_Form.IsRegistered())
            {
                showAlokal = false;
            }

            btnNaLokalnyServer.Visible = showAlokal;
            checkIbaVhodne.Visible = show;
            textSearch.Visible = show;

            ReportDir rd = SelectedDir;
            // Example: for rd.Dir "Ziaci" this checks for <report dir>\Ziaci\zastarale. With no
            // selected folder, or without that subfolder, the combo and label are hidden.
            bool nemaZastarale = !(rd != null && Directory.Exists(Tools.GetRepDir() + "\\" + rd.Dir + "\\zastarale"));

            comboZastarale.Visible = !nemaZastarale;
            labelZobrazit.Visible = !nemaZastarale;
            btnFilterFlag.Visible = rd != null && !rd.Automatic;
        }

        /// <summary>
        /// Several buttons are enabled only when enable is true and a cached registration flag is
        /// also set. comboZastarale follows enable alone.
        /// </summary>
        private void EnableZostavaButtons(bool enable)
        {
            btnNova.Enabled = enable;
            buttonNewGraph.Enabled = enable;
            btnEdit.Enabled = enable;
            btnEditPodklad.Enabled = enable && MainForm.m_reg2012cached;
            btnDelete.Enabled = enable;
            btnKopiruj.Enabled = enable;
            btnOdoslat.Enabled = enable;
            btnMojaZostava.Enabled = enable;
            btnNaLokalnyServer.Enabled = enable && MainForm.m_reg2008cached;
            checkIbaVhodne.Enabled = enable && MainForm.m_reg2009cached;
            comboZastarale.Enabled = enable;
            textSearch.Enabled = enable && MainForm.m_reg2009cached;
        }

        /// <summary>
        /// Returns the list control built for the selected folder only when that folder is an
        /// allowed report tab and ZoznamControls already holds a control for it. In every other
        /// case it returns null.
        /// </summary>
        private Control GetList()
        {
            ReportDir rd = SelectedDir;
            if (rd == null)
                return null;

            if (IsSelectedTabZostava() && ZoznamControls.ContainsKey(rd))
            return ZoznamControls[rd];

            return null;
        }

        /// <summary>
        /// Returns the tag stored on the selected list item, which PridajReportListViewItems sets
        /// to a ReportListViewItem. Callers still check the type before casting.
        /// </summary>
        private object GetSelectionTag()
        {
            Control myListView = GetList();
            return MyListViewItem.GetSelectionTag(myListView);
        }

        /// <summary>
        /// A tab counts as a report tab only when its folder is a key in Reporty and JeZakazanyTab
        /// returns 0 for it.
        /// </summary>
        private bool IsSelectedTabZostava()
        {
            return IsZostava(SelectedDir) && JeZakazanyTab(SelectedDir) == 0;
        }

        private bool IsZostava(ReportDir dir)
        {
            if (dir == null)
                return false;

            return Reporty.ContainsKey(dir.Dir);
        }

        /// <summary>
        /// Shared by btnNova and buttonNewGraph. The sender's control name picks the graph_ or
        /// report_ file prefix. The new report gets the next free number and is shown through
        /// ShowUkazka only after the edit dialog returns OK.
        /// </summary>
        private void btnNova_Click(object sender, System.EventArgs e)
        {
            if (!m_Form.CheckRegistration(this))
            {
                return;
            }
            if (!CheckPrintRegistration())
            {
                return;
            }

            SetVyber();

            if (!IsSelectedTabZostava())
            {
                return;
            }

            ReportDir zjReportDir = SelectedDir;
            if (zjReportDir == null)
            {
                return;
            }

            // NewReport runs both before the dialog and again after it, so the preview starts from
            // reset data properties.
            m_Form.m_DataProp.NewReport();
            string zjAdr = zjReportDir.Dir;
            string meno = null;
            if (((Control)sender).Name == "buttonNewGraph")
            {
                meno = GetNextUserGraphName();
            }
            else
            {
                meno = GetNextUserReportName();
            }
            // The file is named inside the selected folder, but only its name goes into the new
            // PrintReport, which is passed to the dialog and then to ShowUkazka together with fi.
            FileInfo fi = new FileInfo(Tools.GetRepDir() + "\\" + zjAdr + "\\" + meno);

            PrintReport repXml = new PrintReport(zjAdr,
                             "", PripravMenoZostavy("Nová zostava", false), "",
                "", "", "", "", fi.Name, fi.Name, "", System.DateTime.Now, "", 1, false, 0, "", "",
                false, true, false, null, Tools.GetVersionNum(), "", "", true, true, -1, -1, null);

            frmEditReport frm = new frmEditReport(repXml, null, false);

            System.Windows.Forms.DialogResult result = frm.ShowDialog(this);
            // On any result other than OK the dialog is disposed and the method returns, so
            // ShowUkazka is never called.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                frm.Dispose();
                return;
            }
            repXml = frm.PrintReport;

            frm.Dispose();
            m_Form.m_DataProp.NewReport();

            Tools.EvidujRunLog("Nová zostava: " + zjAdr + "/" + meno);
            ShowUkazka(fi, repXml, null, false, true, false);
        }

        /// <summary>
        /// Shared by btnEdit and btnEditPodklad. The sender decides the third argument of
        /// frmEditReport and the last argument of ShowUkazka: both are false only for
        /// btnEditPodklad. Nothing happens while a report run is in progress.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (m_bBeziReportovac)
            {
                return;
            }

            if (!CheckPrintRegistration())
            {
                return;
            }

            Tools.CheckRegionalSettingsAjHlaska();

            SetVyber();

            if (!IsSelectedTabZostava())
            {
                return;
            }

            m_Form.m_DataProp.NewReport();

            object oItem = GetSelectionTag();
            if (oItem == null || oItem is ReportListViewItem == false)
            {
                evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete meniť.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
                return;
            }

            ReportListViewItem li = (ReportListViewItem)oItem;
            FileInfo fi = li.FInfo;

            ReportDir dir = SelectedDir;

            // An official report can be edited in place only if Control and Alt are both held at
            // the moment of the click and scanning reports is allowed. Otherwise the user is
            // offered a copy; Yes hands the same sender and event to btnKopiruj_Click.
            if (JeOficialnaZostava(fi) && !((Control.ModifierKeys & Keys.Control) > 0 && (Control.ModifierKeys & Keys.Alt) > 0 && MainForm.m_povolitScanReport))
            {
                DialogResult dr = evberaMessageBox.Show(this, "Zostava, ktorú chcete editovať, je oficiálna a nedá sa meniť.\nMá sa vytvoriť kópia tejto zostavy, aby ju bolo možné meniť?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    btnKopiruj_Click(sender, e);
                }
                return;
            }

            PrintReport repXml = LoadReport(fi);
            if (repXml == null)
            {
                evberaMessageBox.Show(this, "Chyba pri načítaní zostavy.", "evbeRa Agenda - Chybové hlásenie");
                return;
            }

            // The report is invalidated and the form's data properties are set from it before the
            // dialog opens, so the editor works on the loaded report.
            InvalidujReport(fi);
            InitReportDataProp(m_Form, repXml);

            frmEditReport frm = new frmEditReport(repXml, li.DokumentID, !(sender == btnEditPodklad));
            System.Windows.Forms.DialogResult result = frm.ShowDialog(this);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                frm.Dispose();
                return;
            }
            repXml = frm.PrintReport;
            frm.Dispose();
            frm = null;

            // When the report's Tab differs from the folder it was opened from, a user report is
            // moved to that folder. Example: Tab "X" opened under "Y" is saved with Tab "Y".
            // Official reports are refused here and nothing is saved.
            if (dir != null && dir.Dir != null && dir.Dir != "" && dir.Dir != repXml.Tab)
            {
                if (repXml.Oficialna)
                {
                    evberaMessageBox.Show(this, "Nie je možné editovať odkaz na oficiálnu zostavu.", "evbeRa Agenda - Oznam");
                    return;
                }
                repXml.Tab = dir.Dir;
            }
            // Logging, preview and reselection run in this order, only after OK, and with the
            // folder already corrected.
            ZalogujZostavu(false, repXml, fi, li.Predpis);
            ShowUkazka(fi, repXml, li, false, false, !(sender == btnEditPodklad));
            UpdateSelection(fi);
        }

        string GetNextUserReportName()
        {
            return GetNextUserFileName("report_");
        }
        string GetNextUserGraphName()
        {
            return GetNextUserFileName("graph_");
        }
        /// <summary>
        /// Finds the highest number used after prefix in the files of every non-automatic report
        /// folder, not only the selected one, and returns prefix plus that number plus 1 with
        /// ".xml". Example: report_3.xml and report_12.xml give report_13.xml.
        /// </summary>
        string GetNextUserFileName(string prefix)
        {
            // max starts at 1, so with no numbered files, or only prefix1, the result is
            // prefix2.xml.
            int max = 1;
            for (int iDir = 0; iDir < GetZostavy().Length; iDir++)
            {
                ReportDir dir = GetZostavy()[iDir];
                if (dir.Automatic)
                    continue;

                string f = MainTools.Tools.GetRepDir() + "\\" + dir.Dir;
                DirectoryInfo fiDir = new DirectoryInfo(f);
                FileInfo[] files = fiDir.GetFiles();
                for (int i = 0; i < files.GetLength(0); i++)
                {
                    // The prefix may appear anywhere in the name, so "moj_report_7.xml" also
                    // counts as 7. Only the text between the first prefix and the next dot is
                    // parsed.
                    int pos = files[i].Name.IndexOf(prefix);
                    if (pos == -1)
                    {
                        continue;
                    }
                    try
                    {
                        f = files[i].Name.Substring(pos + prefix.Length);
                        int pos2 = f.IndexOf(".");
                        if (pos2 == -1)
                        {
                            evberaMessageBox.Show(this, "Chyba", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
                        }
                        f = f.Substring(0, pos2);
                        // Files named prefix + "generovany" are skipped, so they never raise the
                        // number.
                        if (f == "generovany")
                        {// toto su automaticky generovane zostavy
                            continue;
                        }
                        // Parse throws on any non-numeric suffix, and the empty catch drops that
                        // file without changing max.
                        int act = System.Int32.Parse(f);
                        if (max < act)
                        {
                            max = act;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return prefix + (max + 1) + ".xml";
        }

        /// <summary>
        /// Deletes the selected report file after a confirmation, then rebuilds the tab with
        /// RefillTab. Official reports can be deleted only while scanning reports is allowed.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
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
            if (oItem == null || oItem is ReportListViewItem == false)
            {
                evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete vymazať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
                return;
            }

            ReportListViewItem li = (ReportListViewItem)oItem;
            FileInfo fi = li.FInfo;

            bool costaRied = false;
            if (MainForm.m_povolitScanReport)
            {
                costaRied = true;
            }
            if (!costaRied && JeOficialnaZostava(fi))
            {
                evberaMessageBox.Show(this, "Vybraná zostava je oficiálna a nedá sa zmazať. Vymazať možno iba užívateľské zostavy.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            System.Windows.Forms.DialogResult result = evberaMessageBox.Show(this, "Naozaj chcete zmazať túto tlačovú zostavu?\n\nNázov: " + li.Nazov + "\nPopis: " + li.Popis, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Only Yes deletes; No and Cancel both leave the file in place.
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                fi.Delete();
                RefillTab();
            }
        }

        /// <summary>
        /// Any selection change refreshes the button and selection state through
        /// UpdateVyberUserInterface.
        /// </summary>
        private void l_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateVyberUserInterface();
        }

        /// <summary>
        /// A double-click opens the preview, just as the preview button does, unless a report run
        /// is in progress.
        /// </summary>
        private void l_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_bBeziReportovac)
            {
                return;
            }
            btnUkazka_Click(sender, e);
        }

        /// <summary>
        /// Maps a report's base table to the table that the main form's current view and grid
        /// select, so the report runs against the rows being shown. Names with no branch, an empty
        /// string and null come back unchanged. Some branches replace the name whatever the view,
        /// for example TriedaPredmet always becomes Trieda.
        /// </summary>
        public static string AlternativeBaseTable(MainForm m_Form, string baseTable)
        {
            if (baseTable == "")
            {
                return baseTable;
            }
            // In the table view (m_currentlyShowing 2, CONST_SHOWING_GRID) the shown grid selects
            // the target table.
            if (baseTable == @"StudentMaPredmet")
            {
                // studenti aj predmety
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                {
                    baseTable = @"Predmet";
                } else
                {
                    baseTable = @"Student";
                }
            }
            else if (baseTable == @"TriedaPredmet")
            {
                //triedy aj predmety
                baseTable = @"Trieda";
            }
            else if (baseTable == "MaturitnyRozvrh")
            {
                // If the grid matches none of the listed grids, or no grid is shown, the name
                // stays MaturitnyRozvrh.
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA)
                    {
                        baseTable = "Komisia";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_MATURITNA_SKUPINA)
                    {
                        baseTable = "MaturitnaSkupina";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_SKOLY)
                    {
                        baseTable = "Skola";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT)
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == "MaturitnePredmetyVysledky" || baseTable == "MaturitnePredmetyVysledkyBezUrovne")
            {
                // This branch also needs the cached registration flag, and it tests the view
                // against the literal 2 rather than the named constant.
                if (MainForm.m_reg2008cached && m_Form.m_currentlyShowing == 2)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY || m_Form.m_currentGrid == Const.CONST_GRID_VYSVEDCENIA || m_Form.m_currentGrid == Const.CONST_GRID_MATURITA)
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == "VysvedceniePredmet")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA)
                    {
                        baseTable = "Komisia";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_MATURITA)
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == "PredmetStudentRokVysvedcenie")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_MATURITA)
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == @"VysvedceniaVsetkyRoky" || baseTable == @"PredmetStudentKatalog" || baseTable == @"RokyStudenta" || baseTable == @"RokyStudentaZUS")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_SKOLY)
                    {
                        baseTable = "Skola";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY || m_Form.m_currentGrid == Const.CONST_GRID_VYSVEDCENIA || m_Form.m_currentGrid == Const.CONST_GRID_MATURITA || m_Form.m_currentGrid == Const.CONST_GRID_KOMISIONALNA_SKUSKA)
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == @"UcitelPredmetStudent" || baseTable == @"UcitelPredmetTrieda")
            {
                // Both names map to Ucitel, Predmet or Trieda in the matching grids. Only
                // UcitelPredmetStudent can become Student; UcitelPredmetTrieda stays unchanged in
                // the student grids.
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_UCITEL)
                    {
                        baseTable = "Ucitel";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (baseTable == @"UcitelPredmetStudent" && (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY || m_Form.m_currentGrid == Const.CONST_GRID_VYSVEDCENIA || m_Form.m_currentGrid == Const.CONST_GRID_MATURITA))
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == @"PlatbaZiaka" || baseTable == @"PlatbaZiakaMesiac")
            {  
                // Checked in order: payment grid or the student payments view gives Platba, the
                // class grid gives Trieda, and anything else gives Student. These names therefore
                // never come back unchanged.
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_PLATBA)
                {
                    baseTable = "Platba";
                }
                else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
                {
                    baseTable = "Platba";
                }
                else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                {
                    baseTable = "Trieda";
                }
                else
                {
                    baseTable = "Student";
                }
            }
            else if (baseTable == @"PlatbaZiakaKruzok" || baseTable == @"PlatbaZiakaKruzokMesiac")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_KRUZOK)
                {
                    baseTable = "Kruzok";
                }
                else
                {
                    baseTable = "Student";
                }
            }
            else if (baseTable == @"KruzokStudent")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_KRUZOK)
                {
                    baseTable = "Kruzok";
                }
                else
                {
                    baseTable = "Student";
                }
            }
            else if (baseTable == @"Kniznica")
            {
                // Both checks run, so when both are true the later one wins and the result is
                // KniznicaTyp.
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_STUDENT)
                {
                    baseTable = "Student";
                }
                if (MainForm.m_reg2012cached && m_Form.m_currentlyShowing == 2 && m_Form.m_currentGrid == 62)
                {
                    baseTable = "KniznicaTyp";
                }
            }
            else if (baseTable == @"Student" || baseTable == @"Vysvedcenie" || baseTable == @"Maturita")
            {
                // Both checks run one after the other, so if both matched, the second value would
                // replace the first.
                if (MainForm.m_reg2008cached && m_Form.m_currentlyShowing == 2 && m_Form.m_currentGrid == 2)
                {
                    baseTable = "Trieda";
                }
                if (MainForm.m_reg2014cached && m_Form.m_currentlyShowing == 2 && m_Form.m_currentGrid == 28)
                {
                    baseTable = "Skoly";
                }
            }
            else if (baseTable == @"ZaverecnaSkuska" || baseTable == @"AbsolventskaSkuska")
            {
                if (MainForm.m_reg2008cached && m_Form.m_currentlyShowing == 2)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER || m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL)
                    {
                        baseTable = "KomisiaZaverAbsol";
                    }
                }
            }
            else if(baseTable == @"KomisionalnaSkuska")
            {
                // The last case tests the current view table instead of the grid, so Student is
                // chosen only when that table is Student and no earlier grid matched.
                if (MainForm.m_reg2010cached && m_Form.m_currentlyShowing == 2)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA_KOMISIONALNA_SKUSKA)
                    {
                        baseTable = "KomisiaZaverAbsol";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_CurrentViewTable == @"Student")
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == @"ZnamkyTabulka" || baseTable == @"Znamky")
            {
                if (MainForm.m_reg2010cached && m_Form.m_currentlyShowing == 2)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY)
                    {
                        baseTable = "Student";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                    {
                        baseTable = "Predmet";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIONALNA_SKUSKA)
                    {
                        baseTable = "KomisionalnaSkuska";
                    }
                }
            }
            else if (baseTable == @"Prichod")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                {
                    baseTable = "Trieda";
                } 
            }
            else if (baseTable == @"SkolenieUcitel")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_UCITEL)
                    {
                        baseTable = "Ucitel";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_SKOLENIE)
                    {
                        baseTable = "Skolenie";
                    }
                }
            }
            else if (baseTable == @"Inventar")
            {
                if (MainForm.m_reg2012cached && m_Form.m_currentlyShowing == 2)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_UCEBNA)
                    {
                        baseTable = "Ucebna";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_INVENTAR_TYP)
                    {
                        baseTable = "InventarTyp";
                    }
                }
                // This check runs after the first block and overrides its result when both
                // conditions hold.
                if (MainForm.m_reg2013cached && m_Form.m_currentlyShowing == 2 && m_Form.m_currentGrid == 22)
                {
                    baseTable = "Ucitel";
                }
            }
            else if (baseTable == @"StudentSpadovaSkola")
            {
                baseTable = "Student";
            }
            else if (baseTable == @"StudentDen")
            {
                // The class grid gives Trieda. Any other grid, and any view other than the grid
                // view, gives Student.
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else
                    {
                        baseTable = "Student";
                    }
                }
                else
                {
                    baseTable = "Student";
                }
            }
            else if (baseTable == @"DochadzkaMesiac" || baseTable == @"DochadzkaTyzden")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT)
                    {
                        baseTable = "Student";
                    }
                }
            }
            else if (baseTable == @"StavSkladuUcebnic")
            {
                if (MainForm.m_reg2012cached && m_Form.m_currentlyShowing == 2)
                {
                    if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
                    {
                        baseTable = "Trieda";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_UCITEL)
                    {
                        baseTable = "Ucitel";
                    }
                    else if (m_Form.m_currentGrid == Const.CONST_GRID_UCEBNICA_TYP)
                    {
                        baseTable = "UcebnicaTyp";
                    }
                }
            }
            else if (baseTable == @"Rights" && MainForm.m_reg2012cached && m_Form.m_currentlyShowing == 2 && m_Form.m_currentGrid == 22)
            {
                baseTable = "Ucitel";
            }
            return baseTable;
        }
    }
}

/*
 * Handles the actions of the report chooser form and wraps its list rows. The actions build an
 * HTML listing of reports with their ask tags, copy a report to the multi-user server folder, pin
 * or unpin a report through a per-directory prefer.txt file, approve a report, move a report into
 * a "zastarale" subfolder, cycle the star filter and record print events. The nested
 * MyListViewItem wraps either a WinForms ListViewItem or an AdvTree Node, so the same code can
 * read and set tags, colors, images and columns on either list control. ZoznamControls caches one
 * list control per ReportDir and creates it lazily through NewControl. Most file-changing actions
 * end with RefillTab so the visible list is rebuilt. The selection is read with GetSelectionTag,
 * and only a ReportListViewItem tag is acted on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Diagnostics;
using MainTools;
using Excel=NativeExcel;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;


namespace agenda2
{
    public partial class frmChooseReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds an HTML page of all report directories and writes it to a fixed path. For every
        /// ReportDir from GetZostavy it lists the reports whose file name starts with "asc"
        /// (case-insensitive). It also lists every ask tag each report file contains, colored by
        /// how the tag resolves: green when GetAskValue returns a value and no Vseob row matches,
        /// orange when a Vseob row matches, purple for the fixed runtime names, and red for
        /// anything else.
        /// </summary>
        private void btnZoznamZostav_Click(object sender, EventArgs e)
        {
            // Both flags are fixed at true, so tag scanning and the per-directory red count are
            // always written.
            bool zindexovaneAsk = true;
            bool vypisovatAskCelkovo = true;
            // gGenerating HTML...:
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><title>welnoZo - zoznam tlačových zostáv</title>");
            sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            sb.Append("</head><body>");
            sb.Append("<h2>welnoZo - zoznam tlačových zostáv</h2>\n");
            // The total is unknown until every directory is scanned, so a {pocet} placeholder goes
            // in here and is replaced when the file is written.
            sb.Append("Celkový počet: <b>{pocet}</b><br/>\n");
            int pocet = 0;
            // GetZostavy() is called again on every pass and once more inside the body, so it has
            // to keep returning the directories in the same order.
            for (int cislo = 0; cislo < GetZostavy().Length; cislo++)
            {
                ReportDir rd = GetZostavy()[cislo];
                sb.Append("<h3>" + rd.Text + "</h3>\n");
                // Creates the control for a directory that has not been shown yet. Unlike
                // viewDirs_SelectedIndexChanged, it does not add the control to any parent
                // container.
                if (ZoznamControls[rd] == null)
                {
                    Control c = this.NewControl(rd);
                    ZoznamControls[rd] = c;
                }
                // The exact type is compared, so only plain ListView controls are scanned. For any
                // other list control, such as an AdvTree, only the directory heading is written.
                if (ZoznamControls[rd].GetType() == typeof(ListView))
                {
                    // Counts the red (unresolved, non-runtime) tags in this directory; it is reset
                    // for each directory.
                    int vsetkychAskNijeVNonPrint = 0;
                    ListView lb = (ListView)ZoznamControls[rd];
                    // prvy makes sure the first listed report gets no leading comma separator.
                    bool prvy = true;
                    for (int i = 0; i < lb.Items.Count; i++)
                    {
                        ReportListViewItem tag = (ReportListViewItem)lb.Items[i].Tag;
                        if (tag != null)
                        {
                            FileInfo fi = tag.FInfo;
                            // Only files whose lowercase name starts with "asc" are counted and
                            // listed. For example, "ascTrieda.xml" is included and "moja.xml" is
                            // skipped.
                            if (fi.Name.ToLower().StartsWith("asc"))
                            {
                                pocet++;
                                if (prvy) prvy = false;
                                else sb.Append(", ");
                                // Assumes each row has at least two columns; the second column's
                                // text is shown after the bold report name.
                                sb.Append("<b>" + lb.Items[i].Text + "</b> - " + lb.Items[i].SubItems[1].Text);
                                if (zindexovaneAsk)
                                {
                                    // takto nacitat zostavu - cely subor:
                                    FileStream fs = fi.OpenRead();
                                    // The buffer is sized to the whole file length, so the entire
                                    // report is decoded as one string.
                                    byte[] b = new byte[fi.Length];
                                    fs.Read(b, 0, b.Length);
                                    fs.Close();
                                    // The report is decoded with the Slovak code page from
                                    // TELVOTORTools, not UTF-8. The tag search below depends on that
                                    // decoding.
                                    string obsah = MainTools.TELVOTORTools.slovenskyEncoding.GetString(b);
                                    // Scanning starts at the first opening tag. Each pass of the
                                    // loop below handles one <ask>…</ask> pair.
                                    int indexask = obsah.IndexOf("<ask>");
                                    string aski = "";
                                    // hladam vsetky ask
                                    while (indexask >= 0 || (indexask >= obsah.Length))
                                    {
                                        // nasiel som
                                        int indexask2 = obsah.IndexOf("</ask>", indexask + 5);
                                        // An opening tag without a closing tag stops the scan; the
                                        // tags already collected are still written.
                                        if (indexask2 < 0) break;
                                        if (aski != "") aski += ", ";
                                        // The 5 is the length of "<ask>". For example, in
                                        // "x<ask>meno</ask>" indexask is 1 and indexask2 is 10, so
                                        // Substring(6, 4) yields "meno".
                                        string ask = obsah.Substring(indexask + 5, indexask2 - indexask - 5);
                                        // A null result is what marks the tag as not indexed in
                                        // the branches below.
                                        string vysledok = m_Form.m_DataManag.GetAskValue(ask, true, true);
                                        bool exists = (vysledok != null);
                                        if (!exists)
                                        {
                                            // nezindexovana:
                                            if (ask == "riadok" ||
                                                ask == "Vybraná trieda" ||
                                                ask == "Vybraný rozsah" ||
                                                ask == "strana" ||
                                                ask == "počet strán")
                                            {
                                                // nie je chyba, je to za behu:
                                                aski += "<font color=purple>" + ask + "</font>";
                                            }
                                            else
                                            {
                                                // Only these red tags add to the per-directory
                                                // count; the purple runtime names do not.
                                                aski += "<font color=red>" + ask + "</font>";
                                                vsetkychAskNijeVNonPrint++;
                                            }
                                        }
                                        else
                                        {
                                            // Apostrophes are doubled to fit DataTable.Select
                                            // filter syntax. For example, O'Neil becomes the
                                            // filter VseobName='O''Neil'.
                                            DataRow[] drs = m_Form.GetNonPrintDataSet().Vseob.Select("VseobName='" + ask.Replace("'", "''") + "'");
                                            if (drs != null && drs.Length > 0)
                                            {
                                                aski += "<font color=orange>" + ask + "</font>";
                                            }
                                            else
                                            {
                                                aski += "<font color=green>" + ask + "</font>";
                                            }
                                        }
                                        // Moves past the closing tag so the next search cannot
                                        // find the same opening tag again.
                                        indexask = indexask2 + "</ask>".Length;
                                        indexask = obsah.IndexOf("<ask>", indexask);
                                    }
                                    // na zaver problem - chybajuce ask:
                                    if (aski != "")
                                    {
                                        sb.Append(" (ask: ");
                                        sb.Append(aski);
                                        sb.Append(")");
                                    }
                                }
                            }
                        }
                    }
                    // The summary line appears only for directories that have at least one red
                    // tag.
                    if (vypisovatAskCelkovo && vsetkychAskNijeVNonPrint > 0)
                    {
                        sb.Append("<br>Počet červených ask hodnôt: <b>" + vsetkychAskNijeVNonPrint + "</b><br>");
                    }
                    sb.Append("<br>\n");
                }
            } 
            DateTime dt = DateTime.Now;
            // The date is written as day.month.year with no zero padding, so the ninth of March
            // comes out as 9.3 followed by the year.
            sb.Append("<br>Zoznam aktualizovaný " + dt.Day + "." + dt.Month + "." + dt.Year);
            sb.Append("<br>");
            sb.Append("</body></html>");
            // File.CreateText overwrites an existing file at this path and throws if the folder
            // does not exist.
            string filename = @"c:\download\agenda_zostavy.html";
            StreamWriter sw = File.CreateText(filename);
            // Puts the final report count into the placeholder inserted near the top of the page.
            sw.Write(sb.ToString().Replace("{pocet}", "" + pocet));
            sw.Close();
            // ukazem to nove meno
            Process.Start("IExplore.exe", filename);
        }

        /// <summary>
        /// Copies the selected non-official report into the multi-user server reports folder. The
        /// copy goes into a subfolder named after the report's own parent folder and takes the
        /// first free file name. A report that already lies under the server folder is refused.
        /// </summary>
        private void btnNaLokalnyServer_Click(object sender, EventArgs e)
        {
            object Sel = GetSelectionTag();
            if (!(Sel != null && Sel is ReportListViewItem))
            {
                evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete uložiť na " +
                    "Váš lokálny server, aby ju mohli používať všetci Vaši kolegovia.", "aSc Agenda - Oznam",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ReportListViewItem rlvi = (ReportListViewItem)Sel;
            FileInfo fi = rlvi.FInfo;
            if (JeOficialnaZostava(fi))
            {
                evberaMessageBox.Show(this, "Oficiálne zostavy nie je potrebné uložiť na lokálny server, lebo pochádzajú " +
                    "z originálnej inštalácie programu aSc Agenda a má ich k dispozícii každý používateľ.",
                    "aSc Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A subfolder name is appended to this path directly further down, so the returned
            // string is expected to end with a separator.
            string multiServer = MultiUser.GetMultiUserServerReports();
            try
            {
                if (!Directory.Exists(multiServer)) Directory.CreateDirectory(multiServer);
                // Both paths are turned to forward slashes so the prefix test matches whichever
                // separator style each path uses.
                string Zahashovane = fi.FullName.Replace("\\", "/");
                if (Zahashovane.StartsWith(multiServer.Replace("\\", "/")))
                {
                    evberaMessageBox.Show(this, "Vybraná zostava už pochádza z Vášho lokálneho servera.", "aSc Agenda - Oznam",
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Two Substring steps pull out the parent folder name. For example,
                // "C:/r/Triedy/a.xml" first becomes "C:/r/Triedy" and then "Triedy".
                Zahashovane = Zahashovane.Substring(0, Zahashovane.LastIndexOf("/"));
                Zahashovane = Zahashovane.Substring(Zahashovane.LastIndexOf("/") + 1);
                multiServer += Zahashovane + "/";
                if (!Directory.Exists(multiServer)) Directory.CreateDirectory(multiServer);
                string newfilename = multiServer + fi.Name;
                // najdem volne meno v pripade viacnasobneho kopirovania:
                string filebase = newfilename.Substring(0, newfilename.Length - 4);
                // Attempt 0 uses the plain name, and later attempts add _1, _2 and so on; the
                // suffix _0 is never produced. For example, if a.xml and a_1.xml exist, the copy
                // becomes a_2.xml. The loop only ends after a copy succeeds or throws.
                for (int cikel = 0; ; cikel++)
                {
                    string pokus = filebase + "_" + cikel + ".xml";
                    if (cikel == 0) pokus = newfilename;
                    if (!File.Exists(pokus))
                    {
                        File.Copy(fi.FullName, pokus);
                        break;
                    }
                }
            }
            catch (UnauthorizedAccessException x)
            {
                // Only access-denied errors are caught here; any other I/O exception leaves the
                // handler.
                Tools.EvidujCrash(x, "Copy to server");
                Tools.EvidujRunLog("Na server nemožno dať zostavu: " + multiServer);
                evberaMessageBox.Show(this, "Nemáte používateľské právo pristupovať k zostavám na databázovom serveri. " +
                    "Požiadajte Vášho administrátora o pridelenie všetkých používateľských práv (na adresár " +
                    "'db/reports' na Vašom serveri).", "aSc Agenda - Oznam");
            }
            // The list is refreshed after both a successful copy and an access-denied error.
            RefillTab();
        }

        /// <summary>
        /// Returns the trimmed, non-empty lines of a text file. A missing file gives an empty list.
        /// A read error is swallowed and returns whatever lines were read before it.
        /// </summary>
        private List<string> ReadFile(string filename)
        {
            List<string> vystup = new List<string>();
            if (!File.Exists(filename)) return vystup;
            try
            {
                StreamReader sr = new StreamReader(filename);
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0) continue;
                    vystup.Add(line);
                }
                sr.Close();
            }
            catch { }
            return vystup;
        }
        /// <summary>
        /// Overwrites the file with one entry per line. Returns false on any exception and true
        /// otherwise; the callers in this file ignore the result.
        /// </summary>
        private bool WriteFile(string filename, List<string> data)
        {
            try
            {
                StreamWriter sw = new StreamWriter(filename);
                for (int i = 0; i < data.Count; i++)
                {
                    sw.WriteLine(data[i]);
                }
                sw.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The prefer list lives in a prefer.txt file inside the report's own folder, so each
        /// folder keeps its own list.
        /// </summary>
        private List<string> ReadPrefer(DirectoryInfo dir)
        {
            FileInfo preferfile = new FileInfo(dir.FullName + "\\prefer.txt");
            return ReadFile(preferfile.FullName);
        }
        private bool WritePrefer(DirectoryInfo dir, List<string> prefer)
        {
            FileInfo preferfile = new FileInfo(dir.FullName + "\\prefer.txt");
            return WriteFile(preferfile.FullName, prefer);
        }

        /// <summary>
        /// Toggles the selected report's file name in its folder's prefer list. A missing name is
        /// inserted at the front, and a present name is removed. In both cases the whole file is
        /// rewritten, and the list is then rebuilt.
        /// </summary>
        private void btnMojaZostava_Click(object sender, EventArgs e)
        {
            object Sel = GetSelectionTag();
            if (!(Sel != null && Sel is ReportListViewItem))
            {
                evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete dať na začiatok " +
                    "zoznamu tlačových zostáv!", "aSc Agenda - Oznam", 
                    MessageBoxIcon.Asterisk);
                return;
            }
            ReportListViewItem rlvi = (ReportListViewItem)Sel;
            FileInfo fi = rlvi.FInfo;
            List<string> prefer = ReadPrefer(fi.Directory);
            // List<string>.Contains compares ordinally and case-sensitively, so "A.xml" and
            // "a.xml" count as different entries.
            if (!prefer.Contains(fi.Name))
            {
                prefer.Insert(0, fi.Name);
                WritePrefer(fi.Directory, prefer);
            }
            else
            {
                prefer.Remove(fi.Name);
                WritePrefer(fi.Directory, prefer);
            }
            RefillTab();
        }

        /// <summary>
        /// Lets the user change the approval value of the selected report and saves it only when
        /// the dialog returns OK.
        /// </summary>
        private void buttonApprove_Click(object sender, EventArgs e)
        {
            // NewReport runs before the selection check, so it runs even when the handler then
            // stops because nothing is selected.
            m_Form.m_DataProp.NewReport();
            object Sel = GetSelectionTag();
            if (!(Sel != null && Sel is ReportListViewItem))
            {
                evberaMessageBox.Show("Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete apprúvovať!",
                    "aSc Agenda - Oznam");
                return;
            }
            ReportListViewItem rlvi = (ReportListViewItem)Sel;
            FileInfo fi = rlvi.FInfo;
            PrintReport pr = PrintReport.LoadReport(fi);
            // LoadReport returning null means the file could not be loaded; only a generic error
            // box is shown.
            if (pr == null)
            {
                evberaMessageBox.Show(this, "Chyba", "aSc Agenda - Chybové hlásenie");
                return;
            }
            frmApprove fpr = new frmApprove();
            // The dialog starts with the report's current approval value, so cancelling leaves the
            // file untouched.
            fpr.Approve = pr.Approved;
            if (fpr.ShowDialog(this) == DialogResult.OK)
            {
                pr.Approved = fpr.Approve;
                pr.SaveReport(fi);
            }            
        }

        /// <summary>
        /// Opens the feedback dialog for requesting new reports. The comment and e-mail are sent
        /// only when the dialog returns OK.
        /// </summary>
        private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmEvberaSend frm = new frmEvberaSend("Nové zostavy", "Pošlite nám prosím skladové číslo alebo popis zostavy, ktorú potrebujete.",
                m_Form, true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Tools.PosliNamFeedback(m_Form, frm.Comment, frm.GetEmail());
            }
        }

        /// <summary>
        /// Hides every cached list control except vynimka, and always hides the placeholder label.
        /// Null entries in the cache are skipped.
        /// </summary>
        private void HideAllControls(Control vynimka)
        {
            foreach (Control c in ZoznamControls.Values)
            {
                if (c != null && c != vynimka) c.Visible = false;
            }
            labelDummy.Visible = false;
        }
        
        /// <summary>
        /// Updates the right panel whenever the directory selection changes. With no directory
        /// selected, it shows the placeholder and disables the report buttons. Otherwise it sets
        /// the heading and info text, shows or creates the cached list control, hides the others,
        /// and then enables the buttons for the chosen directory.
        /// </summary>
        private void viewDirs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedDir == null)
            {
                HideAllControls(null);
                labelDummy.Visible = true;
                labelHeading.Text = "";
                labelInfoZostavy.Visible = false;
            }
            else
            {
                // Without the rights, all lists are hidden and the method returns at once. The
                // heading and the button states from the previous selection stay as they were.
                if (SelectedDir.Dir == "Kvalifikacia" && !m_Form.m_UserRights.HasKvalifRights())
                {
                    HideAllControls(null);
                    return;
                }
                labelHeading.Text = SelectedDir.Text;
                labelInfoZostavy.Text = "";
                if (m_infoZostavy.ContainsKey(SelectedDir.Dir))
                {
                    labelInfoZostavy.Text = (string)m_infoZostavy[SelectedDir.Dir];
                    labelInfoZostavy.Visible = true;
                    try
                    {
                        // Measures the wrapped text at the label's width. The +1 covers truncation
                        // by the int cast and +5 adds padding: a measured height of 31.4 gives 32
                        // + 5 = 37. If measuring fails, the label keeps its old height.
                        System.Drawing.SizeF sizeF = MainForm.mainGraphics.MeasureString(labelInfoZostavy.Text, labelInfoZostavy.Font, labelInfoZostavy.Width);
                        labelInfoZostavy.Height = (int)(sizeF.Height + 1) + 5;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    labelInfoZostavy.Text = "";
                    labelInfoZostavy.Visible = false;
                }
                Control c = null;
                // The key is checked first, so a directory that is not in the cache never reaches
                // the indexer directly.
                if (!ZoznamControls.ContainsKey(SelectedDir) || ZoznamControls[SelectedDir] == null)
                {
                    c = NewControl(SelectedDir);
                    ZoznamControls[SelectedDir] = c;
                    // A new control is placed in the same container as btnUkazka.
                    btnUkazka.Parent.Controls.Add(c);
                }
                else
                {
                    c = ZoznamControls[SelectedDir];
                    c.Visible = true;
                }
                // Runs after c is made visible, so exactly the selected directory's control is
                // left showing.
                HideAllControls(c);
                panelResizeAdjust(c);
            }
            // These two directories disable editing and hide the report buttons; their headings
            // are replaced just below.
            if (SelectedDir != null && (SelectedDir.Dir == "Klasifikacia" || SelectedDir.Dir == "KruzokStudent"))
            {
                btnEdit.Enabled = false;
                ShowZostavaButtons(false);
            }
            else
            {
                btnEdit.Enabled = true;
                ShowZostavaButtons(true);
            }
            if (SelectedDir != null && SelectedDir.Dir == "Klasifikacia")
            {
                labelHeading.Text = "Klasifikácia";
            }
            if (SelectedDir != null && SelectedDir.Dir == "KruzokStudent")
            {
                labelHeading.Text = "Platby v krúžkoch";
            }
            // The report buttons are enabled only when JeZakazanyTab returns 0. With no directory
            // selected, the next block disables them again.
            EnableZostavaButtons(JeZakazanyTab(SelectedDir) == 0);
            UpdateVyberUserInterface();
            // nech je v poriadku, ak nikto nic nevybral...:
            if (SelectedDir == null)
            {
                EnableZostavaButtons(false);
                btnUkazka.Enabled = false;
                btnJazykoveMutacie.Enabled = false;
                checkIbaVhodne.Enabled = false;
                comboZastarale.Enabled = false;
            }
            else
            {
                object obTag = GetSelectionTag();
                btnUkazka.Enabled = true;
                // The language-variant button needs a selected report that JeGenericky(true)
                // accepts. btnEditPodklad also needs the cached registration flag, and the
                // no-selection branch above does not reset it.
                btnJazykoveMutacie.Enabled = obTag != null && obTag is ReportListViewItem && ((ReportListViewItem)obTag).Report.JeGenericky(true);
                btnEditPodklad.Enabled = btnJazykoveMutacie.Enabled && MainForm.m_reg2012cached;
                checkIbaVhodne.Enabled = true;
                comboZastarale.Enabled = true;
                AdjustListViewColumnWidths();
            }
        }
        
        // celkove odkaz vsetkych zostava_do_printlog... volani:
        public void EvidujPrintLog(string tabulka, string zostava, string popis,
            System.Collections.ArrayList printRowIDs, System.Collections.Hashtable cislaListov,
            System.Collections.Generic.Dictionary<string, Premenna> localAskValuesList)
        {
            // Asks whether to record that a report was printed, then writes one PrintLog entry per
            // printed row and saves PrintLog once at the end. It returns silently when popis is
            // empty, the table has no rows, no row indexes were passed, or the table lacks a
            // "<table>ID" column.
            if (popis == "") return;
            int pocetZaznamov = m_Form.GetDataSet().Tables[tabulka].Rows.Count;
            if (pocetZaznamov == 0 || printRowIDs == null || printRowIDs.Count == 0) return;
            // The key column is the table name plus "ID"; for example, table "Student" needs a
            // column "StudentID".
            string pidcko = tabulka + "ID";
            if (!m_Form.GetDataSet().Tables[tabulka].Columns.Contains(pidcko)) return;
            string question = "Chcete do archívu uložiť informáciu o tom, že tlačová zostava bola vytlačená?\n\n" +
                "(Táto informácia bude slúžiť hlavne pre štatistickú evidenciu vydaných rozhodnutí)";
            // The number of records is added to the question only when more than one row is
            // involved.
            if (printRowIDs.Count > 1)
            {
                question += "\n\nPočet archivovaných informácií: " + printRowIDs.Count;
            }
            DialogResult dr = evberaMessageBox.Show(this, question, "aSc Agenda - Otázka",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return;
            // zakopiruj localaskvalues pre cislo listu:
            Dictionary<string, Premenna> copyLocalAskValuesList = null;
            if (localAskValuesList != null)
            {
                // Each Premenna is rebuilt as a new object. Setting the list number further down
                // therefore changes the copies and leaves the caller's entries as they were.
                copyLocalAskValuesList = new Dictionary<string, Premenna>();
                foreach (string sk in localAskValuesList.Keys)
                {
                    Premenna pr = localAskValuesList[sk];
                    pr = new Premenna(pr.Key, pr.Value, pr.Type, pr.Poradie);
                    copyLocalAskValuesList[sk] = pr;
                }
            }

            // zapise zaznam do PrintLog:
            for (int i = 0; i < printRowIDs.Count; i++)
            {
                // printRowIDs holds row positions within the table's Rows (unboxed to int), not
                // key values; the key is read from the row itself.
                DataRow riadok = m_Form.GetDataSet().Tables[tabulka].Rows[(int)printRowIDs[i]];
                int trID = (int)riadok[pidcko];
                string cisloListu = null;
                // pridam vypocitane cislo listu aj do premennych - ukazat som mu ho nemohol kym vypocitane nebolo:
                if (cislaListov != null) cisloListu = (string)cislaListov[printRowIDs[i]];
                string zapisat = "";
                if (copyLocalAskValuesList != null && copyLocalAskValuesList.Count > 0)
                {
                    Premenna pr = copyLocalAskValuesList.ContainsKey("Číslo listu") ? copyLocalAskValuesList["Číslo listu"] : null;
                    // The same copied dictionary is reused for every row, so each row overwrites
                    // "Číslo listu" just before it is serialized.
                    if (pr != null) pr.Value = cisloListu;
                    zapisat = Premenna.SavePremenneXML(copyLocalAskValuesList);
                }
                // The per-row write goes to the other EvidujPrintLog overload, and the database
                // update happens only once, after the loop.
                EvidujPrintLog(tabulka, trID, zostava, popis, cisloListu, zapisat, false);
            }
            m_Form.m_DataManag.Update("PrintLog", true);
        }

        /// <summary>
        /// Moves the selected report file into a "zastarale" subfolder of its own folder. For
        /// example, "C:\r\T\a.xml" becomes "C:\r\T\zastarale\a.xml". Any path that already contains
        /// "zastarale" (case-sensitive) is refused. File.Move throws if the target already exists.
        /// </summary>
        private void btnZastaraj_Click(object sender, EventArgs e)
        {
            if (!IsSelectedTabZostava()) return;
            object Sel = GetSelectionTag();
            if (!(Sel != null && Sel is ReportListViewItem)) return;
            ReportListViewItem rlvi = (ReportListViewItem)Sel;
            string filename = rlvi.FInfo.FullName;
            if (filename.IndexOf("zastarale") >= 0)
            {
                evberaMessageBox.Show(this, "Tlačivo už je zastaralé", "aSc Agenda - Oznam");
                return;
            }
            int p = filename.LastIndexOfAny(new char[] { '/', '\\' });
            string sadr = filename.Substring(0, p) + "\\zastarale";
            if (!Directory.Exists(sadr)) Directory.CreateDirectory(sadr);
            string nfilename = sadr + filename.Substring(p);
            File.Move(filename, nfilename);
            evberaMessageBox.Show(this, "Presunuté tlačivo: " + nfilename, "aSc Agenda - Oznam");
            RefillTab();
        }

        // ak sa nieco v comboboxe zmenilo:
        private void checkZastarale_CheckedChanged(object sender, EventArgs e)
        {
            // Selection changes made while the form is still initializing do not trigger a refill.
            if (m_bInitializing) return;
            // With nothing chosen the filter value falls back to 0; otherwise it takes the chosen
            // ComboItem's mValue.
            if (comboZastarale.SelectedIndex < 0) m_zastarale = 0;
            else m_zastarale = ((MainTools.ComboItem)comboZastarale.SelectedItem).mValue;
            // Focus goes back to the report list before it is refilled.
            Control l = GetList();
            if (l != null) l.Focus();
            RefillTab();
        }

        /// <summary>
        /// Cycles the star filter 0 → 1 → 2 → 0. It counts the flags of the reports shown before
        /// the change. When leaving 0, it skips flag values that no report has, and it shows a help
        /// message if every value is skipped. It then refills until the list is not empty or a stop
        /// rule applies.
        /// </summary>
        private void btnFilterFlag_Click(object sender, EventArgs e)
        {
            if (!m_Form.CheckRegistration2013(this)) return;
            ReportDir rd = SelectedDir;
            List<MyListViewItem> items = MyListViewItem.GetItems(this, GetList());
            Dictionary<int, int> pocetyFlag = new Dictionary<int, int>(); // flag => pocet
            if (rd != null && items != null && items.Count > 0)
            {
                foreach (MyListViewItem lvi in items)
                {
                    if (lvi.Tag != null && lvi.Tag is ReportListViewItem)
                    {
                        // The counts come from the list as it was before the filter changes, which
                        // is the unfiltered list when starting from 0.
                        int flag = rd.GetFlagFor((ReportListViewItem)lvi.Tag);
                        if (!pocetyFlag.ContainsKey(flag)) pocetyFlag.Add(flag, 1);
                        else pocetyFlag[flag] = pocetyFlag[flag] + 1;
                    }
                }
            }
            int povodne = m_filterFlag;
            // Advances the filter in a cycle of three; for example, 2 becomes (2 + 1) % 3 = 0.
            m_filterFlag = (m_filterFlag + 1) % 3; // 0, 1, 2
            // skus filtrovanim 1 ci 2 ci 0 nezavolat tlacidlo.
            if (povodne == 0
                && m_filterFlag != 0)
            {
                // Worked example: with counts {0: 5, 2: 3}, value 1 has no entry, so it moves to
                // 2, which exists, and stops. With counts {0: 5} it moves through 1 and 2 to 0,
                // breaks, and the help message is shown.
                while (!pocetyFlag.ContainsKey(m_filterFlag)
                    || pocetyFlag[m_filterFlag] == 0)
                {
                    // preskoc, lebo filter nezobrazi ziadnu zostavu
                    m_filterFlag = (m_filterFlag + 1) % 3;
                    if (m_filterFlag == 0) break;
                }
                // ak pri filtrovani 0->(1 or 2 or 0) vynechal vsetko
                if (m_filterFlag == 0 && povodne == 0)
                {
                    MsgHelp mh = new MsgHelp(
                        "Klikli ste na filter tlačových zostáv. Nemáte však označenú žiadnu tlačovú zostavu, " +
                        "a vo výbere by sa nezobrazilo nič. Označte si najskôr najčastejšie používané " +
                        "alebo obľúbené tlačové zostavy, a až potom používajte toto tlačidlo.", 1611);
                    mh.ShowDialog((IWin32Window)this);
                    mh.Dispose();
                }
            }
            // sprav filter:
            for (int cikel = 0; cikel <= 2; cikel++)
            {
                // The button image "Hviezda" plus the filter number is set before each refill, so
                // the icon always matches the filter being tried.
                btnFilterFlag.Image = (System.Drawing.Image)m_Form.GetImageBmp("Hviezda" + m_filterFlag);
                RefillTab();
                // The items are read again after the refill to see what the new filter shows.
                // Starting from 1 with no flag-2 reports, the first pass shows an empty list, the
                // filter advances to 0, and the second pass shows all reports.
                items = MyListViewItem.GetItems(this, GetList());
                if (items != null && items.Count > 0) break; // nasli sa nejake zostavy v korektnom filtri
                if (povodne == 0) break; // ak prva bola uplne vsetkych 0 tak 2x necti
                if (m_filterFlag == povodne) break; // 1/2 a naspat na 1/2, uplne rovnake teda
                if (m_filterFlag == 0) break; // filter 0 zobrazuje vsetky zostavy
                m_filterFlag = (m_filterFlag + 1) % 3;
            }
        }

        /// <summary>
        /// Carries a tag object and a list of reports for a tree node, plus a vybaveny flag that
        /// the constructor leaves false.
        /// </summary>
        public class TreeNodeTag
        {
            public bool vybaveny;
            public object Tag;
            public List<ReportListViewItem> zoznamReportov;
            public TreeNodeTag(object Tag, List<ReportListViewItem> zoznamReportov)
            {
                this.Tag = Tag;
                this.zoznamReportov = zoznamReportov;
            }
        }

        /// <summary>
        /// Only links of the form "linkt&lt;number&gt;" are handled. For example, "linkt42" opens
        /// page 42. A suffix that does not parse gives -1, and zero or negative values are ignored.
        /// </summary>
        private void superTooltipWithLink_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            if (e != null && e.HRef != null && e.HRef.StartsWith("linkt"))
            {
                int idtable = Tools.StrToInt(e.HRef.Substring("linkt".Length), -1);
                if (idtable > 0) Tools.UkazStrankuPomocSkolyOrg(idtable);
            }
        }

        /// <summary>
        /// Opens the selected report file in an external notepad.exe process and does not wait for
        /// it to close.
        /// </summary>
        private void btnEditXML_Click(object sender, EventArgs e)
        {
            if (!IsSelectedTabZostava()) return;
            object Sel = GetSelectionTag();
            if (!(Sel != null && Sel is ReportListViewItem))
            {
                evberaMessageBox.Show(this, "Vyberte prosím vľavo zo zoznamu zostavu, ktorú chcete editovať.",
                    "aSc Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }
            ReportListViewItem rlvi = (ReportListViewItem)Sel;
            FileInfo fi = rlvi.FInfo;
            ProcessStartInfo psi = new ProcessStartInfo("notepad.exe", fi.FullName);
            Process.Start(psi);
        }

        public partial class MyListViewItem
        {
            /// <summary>
            /// Each constructor sets only one of lvi or node and leaves the other null, and every
            /// member below branches on which one is set.
            /// </summary>
            private ListViewItem lvi;
            private Node node;
            private frmChooseReport m_fcr;
            /// <summary>
            /// Creates an unattached row whose backing object is chosen by m_pouzivajNovyListView;
            /// it only appears once added to a control with AddItem.
            /// </summary>
            public MyListViewItem(frmChooseReport fcr)
            {
                this.m_fcr = fcr;
                if (m_pouzivajNovyListView)
                {
                    this.node = new Node();
                }
                else
                {
                    this.lvi = new ListViewItem();
                }
            }
            /// <summary>
            /// Wraps a row that already exists in a ListView.
            /// </summary>
            public MyListViewItem(frmChooseReport fcr, ListViewItem lvi)
            {
                this.m_fcr = fcr;
                this.lvi = lvi;
            }
            /// <summary>
            /// Wraps a node that already exists in an AdvTree.
            /// </summary>
            public MyListViewItem(frmChooseReport fcr, Node node)
            {
                this.m_fcr = fcr;
                this.node = node;
            }
            /// <summary>
            /// The getter prefers the node when it is set. The setter writes to whichever backing
            /// object is present.
            /// </summary>
            public object Tag
            {
                get
                {
                    if (this.node != null)
                    {
                        return this.node.Tag;
                    }
                    else if (this.lvi != null)
                    {
                        return this.lvi.Tag;
                    }
                    else return null;
                }
                set
                {
                    if (this.node != null)
                    {
                        this.node.Tag = value;
                    }
                    if (this.lvi != null)
                    {
                        this.lvi.Tag = value;
                    }
                }
            }
            /// <summary>
            /// Read-only and typed as object; it returns null when neither backing object is set.
            /// </summary>
            public object Text
            {
                get
                {
                    if (this.node != null)
                    {
                        return this.node.Text;
                    }
                    else if (this.lvi != null)
                    {
                        return this.lvi.Text;
                    }
                    else return null;
                }
            }
            /// <summary>
            /// For a node, the tree's selected node is set and the node is scrolled into view, so
            /// the node must already belong to a tree. For a ListView row, the row is selected,
            /// focused and scrolled into view.
            /// </summary>
            public void Select()
            {
                if (this.node != null)
                {
                    this.node.TreeControl.SelectedNode = node;
                    this.node.EnsureVisible();
                }
                if (this.lvi != null)
                {
                    this.lvi.Selected = true;
                    this.lvi.EnsureVisible();
                    this.lvi.Focused = true;
                }
            }
            /// <summary>
            /// Write-only. A node without a style first gets a new ElementStyle so the color has
            /// somewhere to be stored.
            /// </summary>
            public System.Drawing.Color ForeColor
            {
                set
                {
                    if (this.node != null)
                    {
                        if (this.node.Style == null) this.node.Style = new ElementStyle();
                        this.node.Style.TextColor = value;
                    }
                    if (this.lvi != null)
                    {
                        this.lvi.ForeColor = value;
                    }
                }
            }
            /// <summary>
            /// For nodes, the text turns black when the text color equals the new background or is
            /// fully transparent (alpha 0). For example, setting White on a node with no text color
            /// yet gives black text.
            /// </summary>
            public System.Drawing.Color BackColor
            {
                set
                {
                    if (this.node != null)
                    {
                        if (this.node.Style == null) this.node.Style = new ElementStyle();
                        this.node.Style.BackColor = value;
                        if (this.node.Style.TextColor == value || this.node.Style.TextColor.A == 0) 
                            this.node.Style.TextColor = System.Drawing.Color.Black;
                    }
                    if (this.lvi != null)
                    {
                        this.lvi.BackColor = value;
                    }
                }
            }
            /// <summary>
            /// Resolves the image by name through MainForm.GetImageIndex and applies the resulting
            /// index to whichever backing object exists.
            /// </summary>
            public string Image
            {
                set
                {
                    if (this.node != null)
                    {
                        node.ImageIndex = MainForm.GetImageIndex(value);
                    }
                    if (this.lvi != null)
                    {
                        lvi.ImageIndex = MainForm.GetImageIndex(value);
                    }
                }
            }
            public int ImageIndex
            {
                set
                {
                    if (this.node != null)
                    {
                        node.ImageIndex = value;
                    }
                    if (this.lvi != null)
                    {
                        lvi.ImageIndex = value;
                    }
                }
            }
            /// <summary>
            /// Writes text into the column named stlpec, but only if the directory's tab has that
            /// column. Missing sub-items or cells are added first; for example, index 3 on a row
            /// with one sub-item adds three empty ones. A null text is written as an empty string.
            /// </summary>
            public void NastavStlpec(ReportDir rd, string stlpec, string text)
            {
                if (!m_fcr.MaTabStlpec(rd, stlpec)) return;
                if (text == null) text = "";
                int index = m_fcr.TabStlpecIndex(rd, stlpec);
                if (this.lvi != null)
                {
                    while (lvi.SubItems.Count <= index)
                    {
                        lvi.SubItems.Add("");
                    }
                    lvi.SubItems[index].Text = text;
                }
                if (this.node != null)
                {
                    while (node.Cells.Count <= index)
                    {
                        Cell c1 = new Cell("");
                        node.Cells.Add(c1);
                    }
                    // Only tree nodes show the "flag" column as a star image ("Hviezda" plus the
                    // flag number); a flag of 0 or less clears the image. ListView rows get the
                    // flag as plain text.
                    if (stlpec == "flag")
                    {
                        int flag = Tools.StrToInt(text);
                        if (flag > 0)
                        {
                            node.Cells[index].Images.ImageIndex = MainForm.GetImageIndex("Hviezda" + flag);
                        }
                        else
                        {
                            node.Cells[index].Images.ImageIndex = -1;
                        }
                    }
                    else
                        node.Cells[index].Text = text;
                }
            }
            /// <summary>
            /// Searches every cell or sub-item for hladaj as a case-insensitive substring, using
            /// culture-based ToLower. An empty search string matches any row with non-null text.
            /// </summary>
            public bool ContainsText(string hladaj)
            {
                hladaj = hladaj.ToLower();
                if (this.node != null)
                {
                    foreach (Cell c in node.Cells)
                    {
                        if (c.Text != null && c.Text.ToLower().Contains(hladaj))
                            return true;
                    }
                }
                if (this.lvi != null)
                {
                    for (int i = 0; i < lvi.SubItems.Count; i++)
                    {
                        if (lvi.SubItems[i] != null && lvi.SubItems[i].Text.ToLower().Contains(hladaj))
                            return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Adds the wrapped row or node to a ListView or an AdvTree respectively; any other
            /// control type is ignored.
            /// </summary>
            public void AddItem(Control c)
            {
                if (c is ListView)
                {
                    ((ListView)c).Items.Add(lvi);
                }
                else if (c is AdvTree)
                {
                    ((AdvTree)c).Nodes.Add(node);
                }
            }
            /// <summary>
            /// Wraps each top-level item of a ListView or AdvTree; child nodes of the tree are not
            /// included. Any other control type gives an empty list.
            /// </summary>
            public static List<MyListViewItem> GetItems(frmChooseReport fcr, Control c)
            {
                List<MyListViewItem> vysledok = new List<MyListViewItem>();
                if (c is ListView)
                {
                    foreach (ListViewItem lvi in ((ListView)c).Items)
                    {
                        vysledok.Add(new MyListViewItem(fcr, lvi));
                    }
                }
                else if (c is AdvTree)
                {
                    foreach (Node node in ((AdvTree)c).Nodes)
                    {
                        vysledok.Add(new MyListViewItem(fcr, node));
                    }
                }
                return vysledok;
            }
            /// <summary>
            /// Returns the Tag of the first selected row or node, or null when there is no control
            /// or no selection.
            /// </summary>
            public static object GetSelectionTag(Control c)
            {
                if (c == null) return null;
                if (c is ListView)
                {
                    ListView lv = (ListView)c;
                    if (lv.SelectedItems.Count == 0) return null;
                    return lv.SelectedItems[0].Tag;
                }
                else if (c is AdvTree)
                {
                    AdvTree tv = (AdvTree)c;
                    if (tv.SelectedNodes.Count == 0) return null;
                    return tv.SelectedNodes[0].Tag;
                }
                return null;
            }
            /// <summary>
            /// Returns -1 when there is no control or no selection. Otherwise a ListView gives the
            /// first selected index and an AdvTree gives its SelectedIndex.
            /// </summary>
            public static int GetSelectedIndex(Control c)
            {
                if (c == null) return -1;
                if (c is ListView)
                {
                    ListView lv = (ListView)c;
                    if (lv.SelectedItems.Count == 0) return -1;
                    return lv.SelectedIndices[0];
                }
                else if (c is AdvTree)
                {
                    AdvTree tv = (AdvTree)c;
                    if (tv.SelectedNodes.Count == 0) return -1;
                    return tv.SelectedIndex;
                }
                return -1;
            }
        }
    }
}

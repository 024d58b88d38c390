/*
 * Runs the backup dialog for the agenda database. From here the user can create a local zip
 * backup, copy it elsewhere, restore one, upload it to the school's web server, download it from
 * there, or delete it. The list view is rebuilt by FillList from m_Form.ABM.GetList() after every
 * action that changes backups. Each row's Tag holds its AgendaBackupDatabaza, which every handler
 * reads back. Placement is tested through the bit flags Umiestnenie.KLIENT (on this computer) and
 * Umiestnenie.WEB (on the server). Server calls post parameter arrays through
 * TELVOTORTools.UploadData, and the password is sent only as its MakeMD5 hash.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;
using System.Xml;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

using DevComponents.AdvTree;
using DevComponents.DotNetBar; 
 
namespace agenda2
{
	/// <summary>
	/// Summary description for frmZaloha.
	/// </summary>
	public class frmZaloha : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owning main form. It gives access to the database, the backup manager ABM, the progress
		/// window and formatting helpers, so it must be set before InitializeComponent and FillList
		/// run.
		/// </summary>
		private MainForm m_Form;
		/// <summary>
		/// Hash of the most recently created or downloaded backup. FillList selects the row whose
		/// HashValue equals it, so the new backup is highlighted once the list is rebuilt. It stays
		/// null until such an action succeeds.
		/// </summary>
		private string m_lastBackupHash;
		private DevComponents.DotNetBar.TabControl tabZaloha;
		private DevComponents.DotNetBar.TabControlPanel tabPovelyPanel;
		private DevComponents.DotNetBar.TabItem tabPovely;
		private DevComponents.DotNetBar.Controls.ListViewEx listDB;
		private DevComponents.DotNetBar.PanelEx panelBottom;
		private DevComponents.DotNetBar.ButtonX btnVytvorZalohu;
		private DevComponents.DotNetBar.TabControlPanel tabNastaveniaPanel;
		private DevComponents.DotNetBar.TabItem tabNastavenia;
		private DevComponents.DotNetBar.ButtonX btnObnov;
		private System.Windows.Forms.LinkLabel linkPopis;
		private DevComponents.DotNetBar.ButtonX btnClose;
		private DevComponents.DotNetBar.LabelX labelZoznam;
		private DevComponents.DotNetBar.TabControlPanel tabVytvoreniePanel;
		private DevComponents.DotNetBar.TabItem tabVytvorenie;
		private DevComponents.DotNetBar.TabControlPanel tabObnovaPanel;
		private DevComponents.DotNetBar.TabItem tabObnova;
		private DevComponents.DotNetBar.PanelEx panelMain;
		private DevComponents.DotNetBar.ButtonX btnObnovDisketa;
		private DevComponents.DotNetBar.ButtonX btnSkopirovatZalohu;
		private DevComponents.DotNetBar.ButtonX btnObnovZvolenu;
		private DevComponents.DotNetBar.ButtonX btnVytvoritZalohu2;
		private DevComponents.DotNetBar.ButtonX btnWebUpload;
		private DevComponents.DotNetBar.TabControlPanel tabDetailPanel;
		private DevComponents.DotNetBar.TabItem tabDetail;
		private AdvTree detailStrom;
      private Node node1;
      private NodeConnector nodeConnector1;
      private ElementStyle elementStyle1;
		private DevComponents.DotNetBar.Controls.TextBoxX textCymeZa;
		private DevComponents.DotNetBar.LabelX labelCymeza;
		private DevComponents.DotNetBar.TabControlPanel tabAkciaPanel;
		private DevComponents.DotNetBar.TabItem tabAkcia;
		private DevComponents.DotNetBar.LabelX labelPrehlad;
		private DevComponents.DotNetBar.ButtonX btnDownload;
		private DevComponents.DotNetBar.ExpandableSplitter splitter;
		private DevComponents.DotNetBar.ButtonX btnZadajCymeza;
		private PictureBox pictureVytvor;
		private PictureBox pictureObnov;
		private LinkLabel linkHelpOnline;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The backup list is filled while the main form shows its wait cursor.
		/// FillStromDetail(null) then replaces the designer's placeholder node with the "choose a
		/// backup" prompt. The web identifier box falls back to a fixed text when ABM.CymeZa is
		/// null or empty. The create and restore tabs get their own gradient colours in place of
		/// the designer's shared ones.
		/// </summary>
		public frmZaloha(MainForm aForm)
		{
			m_Form = aForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// naplnime zozn( DB umiestneni)
			m_Form.BeginWaitCursor();
			FillList();
			m_Form.EndWaitCursor();

			// vypln strom detail
			FillStromDetail(null);

			string ed = m_Form.ABM.CymeZa;
			if ((ed==null) || (ed==""))
			{
				ed = "zatiaľ nezvolený";
			}
			textCymeZa.Text = ed;

			tabVytvoreniePanel.Style.BackColor1.Color = Color.FromArgb(179, 231, 142);
			tabVytvoreniePanel.Style.BackColor2.Color = Color.FromArgb(237, 254, 223);

			tabObnovaPanel.Style.BackColor1.Color = Color.FromArgb(231, 179, 142);
			tabObnovaPanel.Style.BackColor2.Color = Color.FromArgb(254, 237, 223);
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens help page 1145 through the shared helper; linkHelpOnline uses page 1545
			// instead.
			Tools.UkazStrankuPomocSkolyOrg(1145);
		}

		/// <summary>
		/// Both create buttons use this handler. It switches to the create tab and calls
		/// m_db.Backup with a fixed description, which returns the new zip path or the literal
		/// "Fail".
		/// </summary>
		private void btnVytvorZalohu_Click(object sender, System.EventArgs e)
		{
			tabZaloha.SelectedTab = tabVytvorenie;
			// vytvorenie zalohy --- s uvedenim nazvu do interna db
			m_Form.BeginWaitCursor();
			string backfn = m_Form.m_db.Backup("Používateľom vytvorená záloha");
			// On "Fail" the wait cursor must still be released before leaving, so the main form is
			// not left busy.
			if (backfn == "Fail")
			{
				m_Form.EndWaitCursor();
				return;
			}
			// Records the backup with the user-rights object only after Backup has succeeded.
			m_Form.m_UserRights.SetNextBackupDatabase();
			// zapis datumu poslednej zalohy
			m_Form.EndWaitCursor();
			// Remembers the new file's hash so the coming FillList selects it. If InitKlient
			// returns null the hash is cleared and nothing is preselected.
			AgendaBackupDatabaza newBr = AgendaBackupDatabaza.InitKlient(new System.IO.FileInfo(backfn));
			m_lastBackupHash = (newBr != null) ? newBr.HashValue : null;

			// kontrola integrity
			DialogResult dr;
			// CheckZipFile checks the archive. Only a valid zip leads to the Yes/No/Cancel offer
			// to copy it. A bad one shows a warning and returns before FillList, so the list is
			// not refreshed in that case.
			if (Tools.CheckZipFile(backfn))
				dr = evberaMessageBox.Show(this, "Záloha bola úspešne vytvorená. Chcete uložiť zálohu aj na disketu, USB kľúč alebo iný počítač?", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
			else
			{
				dr = evberaMessageBox.Show(this, "Nepodarilo sa vytvoriť zálohu alebo je záloha poškodená.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			FillList();
			// Nahrajeme zalohu na disketu/do iného adresára.
			if (dr == DialogResult.Yes)
			{
				// Yes copies the new file at once through the same save dialog that the copy
				// button uses.
				FileInfo fi = new System.IO.FileInfo(backfn);
				CopyBackup(fi);
			}

			return;
		}

		/// <summary>
		/// Kopíruje zálohu programu do zvoleného adresára
		/// </summary>
		/// <param name="fi">zálohový súbor s programovou zálohou</param>
		private void CopyBackup(FileInfo fi)
		{
			// The save dialog only picks a folder. Everything after the last backslash of the
			// chosen path is dropped, and the copy keeps fi.Name. For example, choosing
			// E:\x\other.zip writes E:\x\<original name>.zip, overwriting any file of that name. A
			// failed copy shows an error instead of throwing.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Dátové súbory (*.zip)|*.zip";

			dlg.FileName = fi.Name;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// teraz ulozime zalohu na zvolene miesto
				string path = dlg.FileName;
				path = path.Substring(0, path.LastIndexOf("\\"));

				string newname = path + "\\" + fi.Name;

				try
				{
					fi.CopyTo(newname, true);
					evberaMessageBox.Show(this, "Zálohu sa podarilo uložiť: " + newname, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
				}
				catch {evberaMessageBox.Show(this, "Nepodarilo sa uložiť zálohu: " + newname, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);}
			}
		}

		/// <summary>
		/// Rebuilds the list from scratch on each call. Columns and items are cleared and re-added,
		/// so repeated calls never duplicate columns.
		/// </summary>
		public void FillList()
		{
			// Reiniciacia ListBox-u
			listDB.Columns.Clear();
			listDB.Items.Clear();
			listDB.View = System.Windows.Forms.View.Details;

			listDB.Columns.Add("Súbor", 200, HorizontalAlignment.Left);
			listDB.Columns.Add("Umiestnenie", 200, HorizontalAlignment.Left);
			listDB.Columns.Add("Dátum", 200, HorizontalAlignment.Left);
			listDB.Columns.Add("Názov", 200, HorizontalAlignment.Left);
			listDB.Columns.Add("Veľkosť", 100, HorizontalAlignment.Right);
			listDB.Columns.Add("Obsah", 200, HorizontalAlignment.Left);
						
			listDB.FullRowSelect = true;

			List<AgendaBackupDatabaza> lst = m_Form.ABM.GetList();
			
			// Each backup becomes one row: file name, location text, creation time, description,
			// formatted size and content summary. A backup with no local file, such as one held
			// only on the server, gets an empty file-name cell.
			foreach (AgendaBackupDatabaza abd in lst)
			{
				ListViewItem lvi = new ListViewItem();
				string nazov = "";
				if (abd.Subor != null)
					nazov = abd.Subor.Name;
				lvi.Text = nazov;
				lvi.SubItems.Add(abd.GetUmiestnenieString());
				lvi.SubItems.Add("Záloha z: " + m_Form.m_DataFormat.GetDatumTimeFormatSimple(abd.Cas));
				lvi.SubItems.Add(abd.Nazov);
				lvi.SubItems.Add(Tools.FormatFileSize(abd.Size));
				lvi.SubItems.Add(abd.GetObsah());

				// The Tag keeps the AgendaBackupDatabaza. Every handler below casts
				// SelectedItems[0].Tag back to this type.
				lvi.Tag = abd;
				listDB.Items.Add(lvi);
				if ((m_lastBackupHash != null) && (m_lastBackupHash == abd.HashValue))
					lvi.Selected = true;
			}
			// Columns are auto-sized to their content only when rows exist. An empty list keeps
			// the fixed widths of 200 and 100 set above.
			if (listDB.Items.Count > 0)
			{
				foreach (System.Windows.Forms.ColumnHeader ch in listDB.Columns)
				{
					ch.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
				}
			}

			// The overview tab's label is refreshed together with the list, so it always matches
			// the rows shown.
			labelPrehlad.Text = m_Form.ABM.VytvorPrehlad();
		}

		/// <summary>
		/// Restores the first selected backup. With nothing selected it shows a prompt.
		/// </summary>
		private void btnObnovZvolenu_Click(object sender, System.EventArgs e)
		{
			if (listDB.SelectedItems.Count <= 0)
			{
				evberaMessageBox.Show(this, "Zvoľte prosím v zozname zálohu, ktorú si želáte obnoviť.", "evbeRa Agenda - Oznam");
				return;
			}

			AgendaBackupDatabaza abd = (AgendaBackupDatabaza) listDB.SelectedItems[0].Tag;
			// A row without a local file cannot be restored directly. If the WEB flag is set, the
			// user is offered a download through btnDownload_Click. Otherwise the method returns
			// silently.
			if (abd.Subor == null)
			{
				if ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) > 0)
				{
					// stiahneme zalohu na tento pocitac
					if (DialogResult.Yes == evberaMessageBox.Show(this, "Zvolená záloha databázy je umiestnená na www CymeZa serveri. Želáte si ju prevziať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
					{
						btnDownload_Click(sender, e);
					}
				}
				return;
			}
			
			// ObnovDatabazu receives the zip's full path and the main form, and performs the
			// actual restore.
			Tools.ObnovDatabazu(abd.Subor.FullName, m_Form);
		}

		/// <summary>
		/// Restores from a zip picked anywhere on disk. The full path must contain four digits
		/// followed by five groups of "_" plus two digits, then any one character and "zip",
		/// compared case-insensitively. For example ...\1234_01_02_03_04_05.zip passes, while
		/// backup.zip gets the "wrong file" message.
		/// </summary>
		private void btnObnovDisketa_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Dátové súbory (*.zip)|*.zip";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// kontrola podla nazvu suboru
				if (System.Text.RegularExpressions.Regex.IsMatch(dlg.FileName, "[0-9]{4}(_[0-9]{2}){5}.zip", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				{
					Tools.ObnovDatabazu(dlg.FileName, m_Form);
				}
				else
					evberaMessageBox.Show(this, "Zlý súbor. Pravdepodobne nejde o zálohu databázy vytvorenú v programe evbeRaAgenda.", "evbeRa Agenda - Chybové hlásenie");
			}
		}

		/// <summary>
		/// The detail tree shows a backup only when exactly one row is selected. Any other
		/// selection shows the prompt node.
		/// </summary>
		private void listDB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AgendaBackupDatabaza abd = null;
			if (listDB.SelectedIndices.Count == 1)
				abd = (AgendaBackupDatabaza) listDB.SelectedItems[0].Tag;

			FillStromDetail(abd);
		}

		/// <summary>
		/// Rebuilds the detail tree for one backup, or shows only the prompt when given null. The
		/// root shows the description when it is non-empty and always has the creation time under
		/// it. The rest comes from the info XML read from the zip, and is added only for elements
		/// present there.
		/// </summary>
		private void FillStromDetail(AgendaBackupDatabaza abd)
		{
			detailStrom.Nodes.Clear();
			if (abd == null)
			{
				detailStrom.Nodes.Add(new Node("Zvoľte zálohu databázy zo zoznamu v dolnej časti okna"));
				return;
			}

			Node nd, rn;

			rn = new Node("Záloha databázy" + ((abd.Nazov !=null) && (abd.Nazov != "") ? ": " + abd.Nazov : ""));
			detailStrom.Nodes.Add(rn);

			nd = new Node("Dátum a čas vytvorenia: " + DataProp.GetDatumPropertyValue(abd.Cas, "datum_cas"));
			rn.Nodes.Add(nd);

			// When GetZippedInfoXML returns null, the tree shows only the root and the timestamp.
			XmlNode xnInfo = abd.GetZippedInfoXML();
			if (xnInfo != null)
			{
				Node ndObsah = new Node("Obsah databázy: " + abd.GetObsah());
				rn.Nodes.Add(ndObsah);

				XmlNode xnInfoRoky = XMLTools.GetSubNode(xnInfo, "PoRokoch");
                XmlNode xnInfoData = XMLTools.GetSubNode(xnInfo, "Student");
				// Per-year pupil counts are nested under the total pupil count. They appear only
				// when both the Student and PoRokoch elements exist.
				if (xnInfoData != null)
				{
					Node tmp = new Node("Žiakov za všetky evidované roky: " + xnInfoData.InnerText);
					ndObsah.Nodes.Add(tmp);

					if (xnInfoRoky != null)
					{
						foreach (XmlNode xn in xnInfoRoky.ChildNodes)
						{
							if (xn.Name == "rok")
							{
								if (xn.Attributes["YearID"] != null)
								{
									// A YearID that is missing, non-numeric or not positive is
									// skipped; StrToInt maps bad text to 0. Each remaining "rok"
									// child adds its own Student count, labelled by
									// DataManag.FormatYearText.
									int yearid = Tools.StrToInt(xn.Attributes["YearID"].Value, 0);
									if (yearid > 0)
									{
										XmlNode xnInf = XMLTools.GetSubNode(xn, "Student");
										if (xnInf != null)
										{
											Node ndr = new Node("Rok " + DataManag.FormatYearText(yearid) + " - počet žiakov: " + xnInf.InnerText);
											tmp.Nodes.Add(ndr);
										}
									}
								}
							}
						}
					}
				}
				xnInfoData = XMLTools.GetSubNode(xnInfo, "Ucitel");
				if (xnInfoData != null)
				{
					Node tmp = new Node("Učiteľov za všetky evidované roky: " + xnInfoData.InnerText);
					ndObsah.Nodes.Add(tmp);
				}

				xnInfoData = XMLTools.GetSubNode(xnInfo, "LoginLog");
				if (xnInfoData != null)
				{
					Node tmp = new Node("Počet prihlásení (spustení) evbeRaAgendy: " + xnInfoData.InnerText);
					ndObsah.Nodes.Add(tmp);
				}

				// The content branch is expanded before the computer and version nodes are added
				// under the root. Both the root and the content branch end up open.
				ndObsah.Expand();

				xnInfoData = XMLTools.GetSubNode(xnInfo, "pocitac");
				if (xnInfoData != null)
				{
					nd = new Node("Záloha vytvorená na počítači: " + xnInfoData.InnerText);
					rn.Nodes.Add(nd);
				}

				xnInfoData = XMLTools.GetSubNode(xnInfo, "verzia");
				if (xnInfoData != null)
				{
					nd = new Node("Verzia programu evbeRaAgenda: " + xnInfoData.InnerText);
					rn.Nodes.Add(nd);
				}
			}
			rn.Expand();
		}

		/// <summary>
		/// Copies the selected backup to a folder the user chooses, by way of CopyBackup.
		/// </summary>
		private void btnSkopirovatZalohu_Click(object sender, System.EventArgs e)
		{
			// exportuje zalohu na disketu
			if (listDB.SelectedItems.Count <= 0)
			{
				evberaMessageBox.Show(this, "Zvoľte prosím v zozname zálohu, ktorú si želáte skopírovať.", "evbeRa Agenda - Oznam");
				return;
			}

			AgendaBackupDatabaza abd = (AgendaBackupDatabaza) listDB.SelectedItems[0].Tag;
			// A backup that exists only on the server has no local file to copy, so the button
			// does nothing in that case.
			if ((abd.Subor==null) && ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) > 0))
			{
				// NEripustime kopirovat zalohy, ktore sa nachadzaju iba online
				return;
			}

			CopyBackup(abd.Subor);
		}

		/// <summary>
		/// The restore button on the first tab switches to the restore tab and then runs the same
		/// code as the restore-selected button. The context menu and the download flow reuse it as
		/// well.
		/// </summary>
		private void btnObnov_Click(object sender, System.EventArgs e)
		{
			tabZaloha.SelectedTab = tabObnova;
			btnObnovZvolenu_Click(sender, e);
		}

		private void NeniNastavenyCymeza()
		{
			evberaMessageBox.Show(this, "Nemáte zatiaľ vytvorenú školskú www stránku, alebo jej identifikátor nie je zadaný.", "evbeRa Agenda - Oznam");
		}

		/// <summary>
		/// Uploads the selected local backup to the web server. The order of checks is: a
		/// configured URL, a selected row, not already server-only, a local file that exists, and
		/// not already fully uploaded.
		/// </summary>
		private void btnWebUpload_Click(object sender, System.EventArgs e)
		{
			// uploadne na web CymeZa v skole
			string url = m_Form.ABM.GetConnectAgendaBackupURL(true);
			if (url == null)
			{
				NeniNastavenyCymeza();
				return;
			}

			if (listDB.SelectedItems.Count <= 0)
			{
				evberaMessageBox.Show(this, "Zvoľte prosím v zozname zálohu, ktorú si želáte umiestniť na cymeza www server.", "evbeRa Agenda - Oznam");
				return;
			}

			AgendaBackupDatabaza abd = (AgendaBackupDatabaza) listDB.SelectedItems[0].Tag;
			if ((((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) > 0) && (abd.Subor == null)))
			{
				evberaMessageBox.Show(this, "Vybraná záloha je už uložená na cymeza www serveri.", "evbeRa Agenda - Oznam");
				return;
			}

			if ((abd.Subor == null) || !abd.Subor.Exists)
			{
				evberaMessageBox.Show(this, "Vybraná záloha nie je momentálne dostupná.", "evbeRa Agenda - Oznam");
				return;
			}
			// A backup marked WEB whose UploadedSize equals Size is treated as complete. A partial
			// upload, where the sizes differ, may be sent again.
			if (((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) > 0) && (abd.UploadedSize == abd.Size))
			{
				evberaMessageBox.Show(this, "Vybraná záloha je už celá uložená na cymeza www serveri.", "evbeRa Agenda - Oznam");
				return;
			}

			// vytvorime informacny subor
			string info = null;
			byte[] bytes = null;
			// The info text and the whole zip are read into memory before any network call. A read
			// failure is logged with EvidujCrash and stops the upload.
			try
			{
				info = abd.GetInfoFileContents();
				bytes = Tools.ReadFile(abd.Subor.FullName);
			}catch (Exception ex)
			{
				Tools.EvidujCrash(ex);
				evberaMessageBox.Show(this, "Vybranú zálohu sa nepodarilo otvoriť a načítať.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}

			if ((bytes == null) || (bytes.Length == 0))
			{
				evberaMessageBox.Show(this, "Vybranú zálohu sa nepodarilo načítať.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}
				
			// vytvorime spojenie so serverom
			try
			{
				// Each parameter is an array of value, field name, type and a null fourth entry.
				// The first request uses action "new" and sends the file name and info text.
				ArrayList parameters = new ArrayList();
           		parameters.Add(new object[] {"new", "akcia", TELVOTORTools.STRING, null});
           		parameters.Add(new object[] {abd.Subor.Name, "subor", TELVOTORTools.STRING, null});
           		parameters.Add(new object[] {info, "info", TELVOTORTools.STRING, null});

				string resultstr = TELVOTORTools.UploadData(url, parameters, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);

				// uploadneme subor
				if (resultstr.StartsWith("uf"))
				{
					// uploadneme subor ================================
					m_Form.mainProgress = new progress();
					m_Form.mainProgress.Show();
					m_Form.mainProgress.SetMax(bytes.Length);
					m_Form.mainProgress.SetOperacia("Upload súboru zálohy");

					bool result = Tools.UploadFile(url, bytes, resultstr, m_Form.mainProgress);
					m_Form.mainProgress.Close();
					if (result == true)
					{
						evberaMessageBox.Show(this, "Zálohu sa podarilo umiestniť na chránené miesto Vašej CymeZa www stránky.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
						// After a successful upload the main form's start panel reloads its agenda
						// info from the server.
						m_Form.m_controlPanelStart.StiahniAgendaInfo(true);
					}
					else
					{
						evberaMessageBox.Show(this, "Počas odosielania sa vyskytol problém. Opakujte odosielanie neskôr, prosím.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK);
					}
					// uploadneme subor ================================
				}
				else
				{
					// Any other reply is shown to the user. A leading "FAIL" is removed first, so
					// "FAIL quota" shows as "quota".
					if (resultstr.StartsWith("FAIL"))
						resultstr = resultstr.Substring("FAIL".Length).Trim();

					evberaMessageBox.Show(this, "Počas odosielania sa vysktol problém:\r\n\r\n" + resultstr , "evbeRa Agenda - Oznam", MessageBoxButtons.OK);
				}
			}
			catch (Exception ex)
			{
				// An exception may occur before or after the progress window exists, so it is
				// closed only when not null.
				if (m_Form.mainProgress != null)
					m_Form.mainProgress.Close();
				Tools.EvidujCrash(ex);
				evberaMessageBox.Show(this, "Vyskytla sa chyba pri pripájaní na CymeZa www server. Skontroluje prosím Vaše pripojenie na Internet, prípadne skúste neskôr znovu.", "evbeRa Agenda - Chybové hlásenie");
			}
			// The cached online list is invalidated and the list rebuilt after every upload
			// attempt that reached the network step, whether it succeeded or not.
			m_Form.ABM.InvalidateOnlineList();
			FillList();
		}

		/// <summary>
		/// Downloads the selected server backup into the local backup folder and offers to restore
		/// it. Several checks come first: a configured URL, at least one backup online, a selected
		/// row, and the WEB flag set.
		/// </summary>
		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			string url = m_Form.ABM.GetConnectAgendaBackupURL(true);
			if (url == null)
			{
				NeniNastavenyCymeza();
				return;
			}
			if (m_Form.ABM.PocetBackupovOnline == 0)
			{
				evberaMessageBox.Show(this, "Zatiaľ nemáte na cymeza serveri umiestnenú žiadnu zálohu databázy programu evbeRaAgenda.", "evbeRa Agenda - Oznam");
				return;
			}

			if (listDB.SelectedItems.Count <= 0)
			{
				evberaMessageBox.Show(this, "Zvoľte prosím v zozname zálohu, ktorú si želáte prevziať z cymeza www servera.", "evbeRa Agenda - Oznam");
				return;
			}

			AgendaBackupDatabaza abd = (AgendaBackupDatabaza) listDB.SelectedItems[0].Tag;
			if ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) == 0)
			{
				evberaMessageBox.Show(this, "Zvolená záloha nie je umiestnená na CymeZa www serveri.", "evbeRa Agenda - Oznam");
				return;
			}
			// If the backup is also on this computer, nothing is downloaded. The user is offered a
			// restore of the local copy instead.
			if ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.KLIENT) == AgendaBackupDatabaza.Umiestnenie.KLIENT)
			{
				if (DialogResult.Yes == evberaMessageBox.Show(this, "Zvolená záloha je umiestnená aj na tomto počítači. Prajete si ju teraz obnoviť?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
				{
					btnObnov_Click(sender, e);
				}
				return;
			}

			// vypytame si heslo a CymezaID, ak musime
			if ((m_Form.ABM.CymeZaHeslo == null) || (m_Form.ABM.CymeZaHeslo == ""))
			{
				// An empty stored password opens the credentials dialog. Cancelling or failing the
				// check ends the download.
				if (!this.VypytajCymeZa(true))
					return;
			}

			// The URL is read again because the credentials dialog may have saved a different web
			// identifier.
			url = m_Form.ABM.GetConnectAgendaBackupURL(true);

			// stiahne zalohu z CymeZa servera
			try
			{	
				string resultstr;
				// The request is repeated while the server replies "FAIL pwd", prompting for
				// credentials each time. It leaves the loop on any other reply or returns when the
				// user gives up.
				while (true)
				{
					ArrayList parameters = new ArrayList();
					parameters.Add(new object[] {"download", "akcia", TELVOTORTools.STRING, null});
					parameters.Add(new object[] {AgendaBackupManager.MakeMD5(m_Form.ABM.CymeZaHeslo), "m", TELVOTORTools.STRING, null});
					parameters.Add(new object[] {Tools.GetVersionNum(), "v", TELVOTORTools.STRING, null});
					parameters.Add(new object[] {abd.WebFilename, "fn", TELVOTORTools.STRING, null});

					resultstr = TELVOTORTools.UploadData(url, parameters, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
					if (resultstr.StartsWith("FAIL pwd"))
					{
						// zle heslo, vypytame si znova
						if (VypytajCymeZa(true))
							continue;
						return;
					}
					break;
				}

				// A successful reply has the form "OK <size>:<session id>". For example, "OK
				// 100000:ab12" gives filesize 100000 and esid "ab12". A size of zero or less, or a
				// missing id, ends the method without a message.
				if (resultstr.StartsWith("OK"))
				{
					resultstr = resultstr.Substring("OK".Length).Trim();

					string[] arr = resultstr.Split(new char[]{':'});
					int filesize = Tools.StrToInt(arr[0], 0);
					string esid = (arr.Length > 1) ? arr[1] : null;
					if ((filesize <= 0) || (esid == null) || (esid.Length == 0))
					{
						// nieco nesedi, neda sa stiahnut
						return;
					}
					
					// stiahneme subor ================================
					m_Form.mainProgress = new progress();
					m_Form.mainProgress.Show();
					m_Form.mainProgress.SetMax(filesize);
					m_Form.mainProgress.SetOperacia("Download súboru zálohy");

					byte[] buffer = new byte[65536];
					MemoryStream ms = new MemoryStream();
					int readbytes = 0, rb = 0;
					// The file itself is fetched with a plain GET on the second URL form plus
					// akcia=download and the session id. The reply is streamed into memory instead
					// of being sent as a posted request.
					using (WebClient wc = new WebClient())
					using (Stream srm = wc.OpenRead(m_Form.ABM.GetConnectAgendaBackupURL(false) + "?" + "akcia=download&ESID=" + esid))
					{
						while (true)
						{
							// Each read asks for at most the 65536-byte buffer or the bytes still
							// missing. For 100000 bytes the reads ask for 65536 and then 34464.
							// The loop stops on end of stream or once filesize bytes have arrived.
							// DoEvents keeps the progress window painting between reads.
							rb = srm.Read(buffer, 0, Math.Min(buffer.Length, filesize - readbytes));
							if (rb == 0)
								break;
							ms.Write(buffer, 0, rb);
							readbytes += rb;
							if (readbytes >= filesize)
								break;
							m_Form.mainProgress.MoveTo(readbytes);
							Application.DoEvents();
						}
						srm.Close();
					}
					byte[] bytes = ms.ToArray();
					
					m_Form.mainProgress.Close();
					// A stream that ends early leaves readbytes below filesize. Such a short file
					// is never written to disk.
					if (readbytes != filesize)
					{
						// nepodarilo sa stiahnut precely suboru
						evberaMessageBox.Show(this, "Nepodarilo sa prevziať kompletný súbor zálohy databázy. Skúste neskôr prosím.", "evbeRa Agenda - Oznam");
					}
					else
					{
						// zapiseme subor
						bool wok = false;
						try
						{
							// The file is saved under the server's file name in the local backup
							// directory. A write failure is logged and stops the method.
							DirectoryInfo dirBackup = new DirectoryInfo(Tools.GetDBBackupDirectory());
							string fFile = dirBackup.FullName + "\\" + abd.WebFilename;
							Tools.WriteFile(fFile, bytes);
							wok = true;
						}
						catch (Exception ex)
						{
							Tools.EvidujCrash(ex);
							evberaMessageBox.Show(this, "Nepodarilo sa vytvoriť a zapísať súbor zálohy databázy.", "evbeRa Agenda - Chybové hlásenie");
							return;
						}

						if (wok)
						{
							bytes = null;
                            // Takes the hash of the downloaded backup so the rebuilt list selects
                            // it. This makes a following restore act on the new row.
                            m_lastBackupHash = abd.HashValue;
							FillList();

							if (DialogResult.Yes == evberaMessageBox.Show(this, "Zvolená záloha bola prevzatá na tento počítač. Prajete si ju teraz obnoviť?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
							{
								btnObnov_Click(sender, e);
							}
						}
					}

					// stiahneme subor ================================
				}
				else
				{
					// Any reply that is not "OK" after the password loop is reported as failed
					// credential verification.
					evberaMessageBox.Show(this, "Nepodarilo sa overiť prihlasovacie údaje administrátora.", "evbeRa Agenda - Chybové hlásenie");
				}
			}
			catch (Exception ex)
			{
				if (m_Form.mainProgress != null)
					m_Form.mainProgress.Close();
				Tools.EvidujCrash(ex);
				evberaMessageBox.Show(this, "Vyskytla sa chyba pri pripájaní na CymeZa www server. Skontroluje prosím Vaše pripojenie na Internet, prípadne skúste neskôr znovu.", "evbeRa Agenda - Chybové hlásenie");
			}
		}

		/// <summary>
		/// Vypytá si CymeZa ID a heslo administratora na editovanie AgendaBackupov
		/// v CymeZa serveri.
		/// 
		/// Overi si správnosť vsetkých údajov, a ak sú správne, uloži ich.
		/// </summary>
		/// <param name="urciteToOver">ak je true, aj tak to musi zavolat na server</param>
		/// <returns>true ak sa podarilo vsetko overit OK</returns>
		private bool VypytajCymeZa(bool urciteToOver)
		{
			bool retval = false;
			string origCymeza = m_Form.ABM.CymeZa;
			frmZalohaCymeZa frm = new frmZalohaCymeZa(m_Form);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// ideme overovat
				string cymeza = frm.CymeZa;
				string cymezaUrlFor2 = AgendaBackupManager.MakeConnectAgendaBackupURL(cymeza, true);

				if (cymezaUrlFor2 == null)
				{
					evberaMessageBox.Show(this, "Zvolili ste identifikátor www stránky, ktorý nie je platný.", "evbeRa Agenda - Oznam");
					retval = false;
				}
				else
				{
					string password = frm.CymeZaHeslo;
					if (password == "")
					{
						evberaMessageBox.Show(this, "Zadali ste heslo, ktoré Vás neoprávňuje narábať so zálohami na CymeZa serveri.", "evbeRa Agenda - Oznam");
						retval = false;
					}
					else if ((cymeza != origCymeza) || urciteToOver)
					{
						// verify na cymezaUrlFor2
						try
						{
							ArrayList parameters = new ArrayList();
							parameters.Add(new object[] {"check", "akcia", TELVOTORTools.STRING, null});
							parameters.Add(new object[] {AgendaBackupManager.MakeMD5(password), "m", TELVOTORTools.STRING, null});

							string resultstr = TELVOTORTools.UploadData(cymezaUrlFor2, parameters, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
							if (resultstr.StartsWith("OK"))
							{
								// heslo i cymezaid suhlasia. 
								m_Form.ABM.SetCymeZa(cymeza, password);

								retval = true;
							}
							else
							{
								evberaMessageBox.Show(this, "Nepodarilo sa overiť prihlasovacie údaje administrátora.", "evbeRa Agenda - Chybové hlásenie");
								retval = false;
							}
						}
						catch (Exception e)
						{
							Tools.EvidujCrash(e);
							evberaMessageBox.Show(this, "Vyskytla sa chyba pri pripájaní na CymeZa www server. Skontroluje prosím Vaše pripojenie na Internet, prípadne skúste neskôr znovu.", "evbeRa Agenda - Chybové hlásenie");
							retval = false;
						}
					}
					else 
					{
						m_Form.ABM.CymeZaHeslo = password;
						retval = true;
					}
				}
			}

			frm.Dispose();
			return retval;
		}

		/// <summary>
		/// Opens the credentials dialog without forcing a server check. On success the online list
		/// is invalidated and the backup list rebuilt so server backups for the new identifier
		/// appear.
		/// </summary>
		private void btnZadajCymeza_Click(object sender, System.EventArgs e)
		{
			if (VypytajCymeZa(false))
			{
				// refreshneme zoznam onlineovych
				m_Form.ABM.InvalidateOnlineList();
				FillList();
			}
		}

		/// <summary>
		/// Builds the right-click menu for the single selected row from its placement flags.
		/// Restore and local delete need KLIENT. Upload needs WEB to be clear. Download needs WEB
		/// set and KLIENT clear. Server delete needs WEB. Every item shares one click handler that
		/// tells them apart by their Name.
		/// </summary>
		private void listDB_MouseClick(object sender, MouseEventArgs e)
		{
            // o. PopUp Menu
            if ((e.Button == MouseButtons.Right) && (listDB.SelectedIndices.Count == 1))
            {
                AgendaBackupDatabaza abd = (AgendaBackupDatabaza)listDB.SelectedItems[0].Tag;
                if (abd != null)
                {
                    bool mozno_Vymazat_Klient = (abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.KLIENT)>0;
                    bool mozno_Vymazat_Web = (abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB)>0;
                    bool mozno_Upload_Web = (abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) == 0;
                    bool mozno_Download_Web = ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) > 0) &&
                        ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.KLIENT) == 0);
                    bool mozno_Obnovit = (abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.KLIENT) > 0;

                    // zobrazime contexove menu s povelmi
                       if (mozno_Upload_Web || mozno_Download_Web || mozno_Obnovit || mozno_Vymazat_Klient || mozno_Vymazat_Web)
                        {
                            ButtonItem item = null;

                            ButtonItem popUpMnu = new ButtonItem();

                            if (mozno_Obnovit)
                            {
                                item = new ButtonItem("bZalohaObnovit");
                                item.Text = "Obnoviť zálohu";
                                item.Click += new EventHandler(this.itemPopUpButton_Click);
                                popUpMnu.SubItems.Add(item);
                            }
                            if (mozno_Upload_Web)
                            {
                                item = new ButtonItem("bZalohaUploadWeb");
                                item.Text = "Umiestniť na CymeZa server";
                                item.Click += new EventHandler(this.itemPopUpButton_Click);
                                popUpMnu.SubItems.Add(item);
                            }

                            if (mozno_Download_Web)
                            {
                                item = new ButtonItem("bZalohaDownloadWeb");
                                item.Text = "Prevziať z CymeZa serveru";
                                item.Click += new EventHandler(this.itemPopUpButton_Click);
                                popUpMnu.SubItems.Add(item);
                            }

                            if (mozno_Vymazat_Klient)
                            {
                                item = new ButtonItem("bZalohaVymazatKlient");
                                item.Text = "Vymazať z tohto počítača";
                                item.Click += new EventHandler(this.itemPopUpButton_Click);
                                popUpMnu.SubItems.Add(item);
                            }
                            if (mozno_Vymazat_Web)
                            {
                                item = new ButtonItem("bZalohaVymazatWeb");
                                item.Text = "Vymazať z CymeZa servera";
                                item.Click += new EventHandler(this.itemPopUpButton_Click);
                                popUpMnu.SubItems.Add(item);
                            }

                            // The popup is registered with the main form's DotNetBar manager
                            // before it is shown at the cursor position.
                            m_Form.dotNetBarManager.RegisterPopup(popUpMnu);
                            popUpMnu.PopupMenu(Control.MousePosition);
                        }
                }
            }
		}

		/// <summary>
		/// Dispatches a context-menu item by its Name. Restore, upload and download reuse the
		/// button handlers, which read the current selection again.
		/// </summary>
		private void itemPopUpButton_Click(object sender, EventArgs e)
		{
			if ((sender == null) || !(sender is ButtonItem))
				return;
			if (listDB.SelectedIndices.Count != 1)
				return;

			AgendaBackupDatabaza abd = (AgendaBackupDatabaza) listDB.SelectedItems[0].Tag;
			if (abd == null)
				return;

			if (((ButtonItem)sender).Name == "bZalohaObnovit")
			{
				// obnova databazy
				btnObnov_Click(sender, e);
				return;
			}
			if (((ButtonItem)sender).Name == "bZalohaUploadWeb")
			{
				// upload na cymeza
				btnWebUpload_Click(sender, e);
				return;
			}
			if (((ButtonItem)sender).Name == "bZalohaDownloadWeb")
			{
				// download z cymeza
				btnDownload_Click(sender, e);
				return;
			}
			// Local delete removes the zip and, when present, the matching info file returned by
			// GetInfoSuborPodlaZipu. The list is rebuilt after confirmation whether or not the
			// delete succeeded.
			if (((ButtonItem)sender).Name == "bZalohaVymazatKlient")
			{
				// zmazat lokalne
				if ((abd.Subor == null) || (!abd.Subor.Exists))
				{
					evberaMessageBox.Show(this, "Súbor zálohy databázy neexistuje. Nemožno ho vymazať.", "evbeRa Agenda - Oznam");
					return;
				}

				if (DialogResult.Yes == evberaMessageBox.Show(this, "Naozaj chcete vymazať zálohu databázy " + abd.Subor.Name + "?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					try
					{
						FileInfo nfo = AgendaBackupDatabaza.GetInfoSuborPodlaZipu(abd.Subor);

						abd.Subor.Delete();
						if (nfo.Exists)
							nfo.Delete();

						evberaMessageBox.Show(this, "Záloha databázy bola vymazaná.", "evbeRa Agenda - Oznam");
					}
					catch (Exception ex)
					{
						Tools.EvidujCrash(ex);
						evberaMessageBox.Show(this, "Chyba pri vymazávaní súboru.", "evbeRa Agenda - Chybové hlásenie");
					}
					FillList();
				}

				return;
			}
			else if (((ButtonItem)sender).Name == "bZalohaVymazatWeb")
			{
				if ((abd.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) != AgendaBackupDatabaza.Umiestnenie.WEB)
				{
					evberaMessageBox.Show(this, "Súbor zálohy databázy nie je umiestnený na CymeZa serveri. Nemožno ho vymazať.", "evbeRa Agenda - Oznam");
					return;
				}

				if (DialogResult.Yes == evberaMessageBox.Show(this, "Naozaj chcete vymazať zálohu databázy " + abd.Nazov + " z CymeZa serveru?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					if ((m_Form.ABM.CymeZaHeslo == null) || (m_Form.ABM.CymeZaHeslo == ""))
					{
						if (!this.VypytajCymeZa(true))
							return;
					}

					// sme skutocne ready, teraz sa musime pripojit na server a vymazat zalohu
					string url = m_Form.ABM.GetConnectAgendaBackupURL(true);
					// A null URL at this point ends the action without a message.
					if (url == null)
					{
						return;
					}

					try
					{
						ArrayList parameters = new ArrayList();
						parameters.Add(new object[] {"del", "akcia", TELVOTORTools.STRING, null});
						parameters.Add(new object[] {AgendaBackupManager.MakeMD5(m_Form.ABM.CymeZaHeslo), "m", TELVOTORTools.STRING, null});
						parameters.Add(new object[] {abd.WebFilename, "fn", TELVOTORTools.STRING, null});

						string resultstr = TELVOTORTools.UploadData(url, parameters, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
					
						if (resultstr.StartsWith("OK"))
						{
							evberaMessageBox.Show(this, "Záloha databázy bola vymazaná.", "evbeRa Agenda - Oznam");
						}
						else
							evberaMessageBox.Show(this, "Nepodarilo sa vymazať zálohu databázy.", "evbeRa Agenda - Oznam");
					}
					catch (Exception ex)
					{
						Tools.EvidujCrash(ex);
						evberaMessageBox.Show(this, "Chyba pri vymazávaní zálohy na serveri.", "evbeRa Agenda - Chybové hlásenie");
					}

					// refreshneme zoznam
					m_Form.ABM.InvalidateOnlineList();
					FillList();
				}
			}
		}

        private void linkHelpOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Tools.UkazStrankuPomocSkolyOrg(1545);
        }


	#region Windows Form Designer generated code
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZaloha));
			this.tabZaloha = new DevComponents.DotNetBar.TabControl();
			this.tabAkciaPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.btnObnov = new DevComponents.DotNetBar.ButtonX();
			this.btnVytvorZalohu = new DevComponents.DotNetBar.ButtonX();
			this.tabAkcia = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabNastaveniaPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.btnZadajCymeza = new DevComponents.DotNetBar.ButtonX();
			this.textCymeZa = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelCymeza = new DevComponents.DotNetBar.LabelX();
			this.tabNastavenia = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabDetailPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.detailStrom = new DevComponents.AdvTree.AdvTree();
			this.node1 = new DevComponents.AdvTree.Node();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.tabDetail = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabVytvoreniePanel = new DevComponents.DotNetBar.TabControlPanel();
			this.pictureVytvor = new System.Windows.Forms.PictureBox();
			this.btnVytvoritZalohu2 = new DevComponents.DotNetBar.ButtonX();
			this.btnWebUpload = new DevComponents.DotNetBar.ButtonX();
			this.btnSkopirovatZalohu = new DevComponents.DotNetBar.ButtonX();
			this.tabVytvorenie = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabObnovaPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.pictureObnov = new System.Windows.Forms.PictureBox();
			this.btnDownload = new DevComponents.DotNetBar.ButtonX();
			this.btnObnovZvolenu = new DevComponents.DotNetBar.ButtonX();
			this.btnObnovDisketa = new DevComponents.DotNetBar.ButtonX();
			this.tabObnova = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabPovelyPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.labelPrehlad = new DevComponents.DotNetBar.LabelX();
			this.tabPovely = new DevComponents.DotNetBar.TabItem(this.components);
			this.labelZoznam = new DevComponents.DotNetBar.LabelX();
			this.listDB = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.panelBottom = new DevComponents.DotNetBar.PanelEx();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.panelMain = new DevComponents.DotNetBar.PanelEx();
			this.splitter = new DevComponents.DotNetBar.ExpandableSplitter();
			this.linkHelpOnline = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.tabZaloha)).BeginInit();
			this.tabZaloha.SuspendLayout();
			this.tabAkciaPanel.SuspendLayout();
			this.tabNastaveniaPanel.SuspendLayout();
			this.tabDetailPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailStrom)).BeginInit();
			this.tabVytvoreniePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureVytvor)).BeginInit();
			this.tabObnovaPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureObnov)).BeginInit();
			this.tabPovelyPanel.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabZaloha
			// 
			this.tabZaloha.CanReorderTabs = false;
			this.tabZaloha.Controls.Add(this.tabNastaveniaPanel);
			this.tabZaloha.Controls.Add(this.tabAkciaPanel);
			this.tabZaloha.Controls.Add(this.tabDetailPanel);
			this.tabZaloha.Controls.Add(this.tabVytvoreniePanel);
			this.tabZaloha.Controls.Add(this.tabObnovaPanel);
			this.tabZaloha.Controls.Add(this.tabPovelyPanel);
			this.tabZaloha.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabZaloha.Location = new System.Drawing.Point(0, 0);
			this.tabZaloha.Name = "tabZaloha";
			this.tabZaloha.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabZaloha.SelectedTabIndex = 0;
			this.tabZaloha.Size = new System.Drawing.Size(722, 134);
			this.tabZaloha.TabIndex = 0;
			this.tabZaloha.Tabs.Add(this.tabAkcia);
			this.tabZaloha.Tabs.Add(this.tabVytvorenie);
			this.tabZaloha.Tabs.Add(this.tabObnova);
			this.tabZaloha.Tabs.Add(this.tabNastavenia);
			this.tabZaloha.Tabs.Add(this.tabDetail);
			this.tabZaloha.Tabs.Add(this.tabPovely);
			this.tabZaloha.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			// 
			// tabAkciaPanel
			// 
			this.tabAkciaPanel.Controls.Add(this.btnObnov);
			this.tabAkciaPanel.Controls.Add(this.btnVytvorZalohu);
			this.tabAkciaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabAkciaPanel.Location = new System.Drawing.Point(0, 26);
			this.tabAkciaPanel.Name = "tabAkciaPanel";
			this.tabAkciaPanel.Padding = new System.Windows.Forms.Padding(1);
			this.tabAkciaPanel.Size = new System.Drawing.Size(722, 108);
			// 
			// 
			// 
			this.tabAkciaPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.tabAkciaPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.tabAkciaPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabAkciaPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tabAkciaPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabAkciaPanel.Style.GradientAngle = 90;
			this.tabAkciaPanel.TabIndex = 6;
			this.tabAkciaPanel.TabItem = this.tabAkcia;
			// 
			// btnObnov
			// 
			this.btnObnov.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnObnov.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnObnov.Image = ((System.Drawing.Image)(resources.GetObject("btnObnov.Image")));
			this.btnObnov.Location = new System.Drawing.Point(267, 14);
			this.btnObnov.Name = "btnObnov";
			this.btnObnov.Size = new System.Drawing.Size(217, 77);
			this.btnObnov.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnObnov.TabIndex = 1;
			this.btnObnov.Text = "Obnov zo zálohy";
			this.btnObnov.Click += new System.EventHandler(this.btnObnov_Click);
			// 
			// btnVytvorZalohu
			// 
			this.btnVytvorZalohu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVytvorZalohu.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnVytvorZalohu.Image = ((System.Drawing.Image)(resources.GetObject("btnVytvorZalohu.Image")));
			this.btnVytvorZalohu.Location = new System.Drawing.Point(25, 14);
			this.btnVytvorZalohu.Name = "btnVytvorZalohu";
			this.btnVytvorZalohu.Size = new System.Drawing.Size(217, 77);
			this.btnVytvorZalohu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnVytvorZalohu.TabIndex = 1;
			this.btnVytvorZalohu.Text = "Vytvor zálohu";
			this.btnVytvorZalohu.Click += new System.EventHandler(this.btnVytvorZalohu_Click);
			// 
			// tabAkcia
			// 
			this.tabAkcia.AttachedControl = this.tabAkciaPanel;
			this.tabAkcia.Name = "tabAkcia";
			this.tabAkcia.Text = "&Akcia";
			// 
			// tabNastaveniaPanel
			// 
			this.tabNastaveniaPanel.Controls.Add(this.linkHelpOnline);
			this.tabNastaveniaPanel.Controls.Add(this.btnZadajCymeza);
			this.tabNastaveniaPanel.Controls.Add(this.textCymeZa);
			this.tabNastaveniaPanel.Controls.Add(this.labelCymeza);
			this.tabNastaveniaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabNastaveniaPanel.Location = new System.Drawing.Point(0, 26);
			this.tabNastaveniaPanel.Name = "tabNastaveniaPanel";
			this.tabNastaveniaPanel.Padding = new System.Windows.Forms.Padding(1);
			this.tabNastaveniaPanel.Size = new System.Drawing.Size(722, 108);
			// 
			// 
			// 
			this.tabNastaveniaPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.tabNastaveniaPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.tabNastaveniaPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabNastaveniaPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tabNastaveniaPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabNastaveniaPanel.Style.GradientAngle = 90;
			this.tabNastaveniaPanel.TabIndex = 2;
			this.tabNastaveniaPanel.TabItem = this.tabNastavenia;
			// 
			// btnZadajCymeza
			// 
			this.btnZadajCymeza.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnZadajCymeza.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnZadajCymeza.Location = new System.Drawing.Point(359, 10);
			this.btnZadajCymeza.Name = "btnZadajCymeza";
			this.btnZadajCymeza.Size = new System.Drawing.Size(232, 23);
			this.btnZadajCymeza.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnZadajCymeza.TabIndex = 2;
			this.btnZadajCymeza.Text = "Zvoliť CymeZa identifikátor...";
			this.btnZadajCymeza.Click += new System.EventHandler(this.btnZadajCymeza_Click);
			// 
			// textCymeZa
			// 
			// 
			// 
			// 
			this.textCymeZa.Border.Class = "TextBoxBorder";
			this.textCymeZa.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textCymeZa.Location = new System.Drawing.Point(190, 12);
			this.textCymeZa.Name = "textCymeZa";
			this.textCymeZa.ReadOnly = true;
			this.textCymeZa.Size = new System.Drawing.Size(142, 20);
			this.textCymeZa.TabIndex = 1;
			// 
			// labelCymeza
			// 
			this.labelCymeza.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelCymeza.BackgroundStyle.Class = "";
			this.labelCymeza.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelCymeza.Location = new System.Drawing.Point(25, 12);
			this.labelCymeza.Name = "labelCymeza";
			this.labelCymeza.Size = new System.Drawing.Size(159, 23);
			this.labelCymeza.TabIndex = 0;
			this.labelCymeza.Text = "CymeZa www identifikátor:";
			// 
			// tabNastavenia
			// 
			this.tabNastavenia.AttachedControl = this.tabNastaveniaPanel;
			this.tabNastavenia.Name = "tabNastavenia";
			this.tabNastavenia.Text = "&Nastavenia";
			// 
			// tabDetailPanel
			// 
			this.tabDetailPanel.Controls.Add(this.detailStrom);
			this.tabDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabDetailPanel.Location = new System.Drawing.Point(0, 26);
			this.tabDetailPanel.Name = "tabDetailPanel";
			this.tabDetailPanel.Padding = new System.Windows.Forms.Padding(1);
			this.tabDetailPanel.Size = new System.Drawing.Size(722, 108);
			// 
			// 
			// 
			this.tabDetailPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.tabDetailPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.tabDetailPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabDetailPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tabDetailPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabDetailPanel.Style.GradientAngle = 90;
			this.tabDetailPanel.TabIndex = 5;
			this.tabDetailPanel.TabItem = this.tabDetail;
			// 
			// detailStrom
			// 
			this.detailStrom.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.detailStrom.AllowDrop = true;
			this.detailStrom.BackColor = System.Drawing.SystemColors.Window;
			// 
			// 
			// 
			this.detailStrom.BackgroundStyle.Class = "TreeBorderKey";
			this.detailStrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.detailStrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailStrom.DragDropEnabled = false;
			this.detailStrom.DragDropNodeCopyEnabled = false;
			this.detailStrom.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.detailStrom.Location = new System.Drawing.Point(1, 1);
			this.detailStrom.MultiNodeDragDropAllowed = false;
			this.detailStrom.Name = "detailStrom";
			this.detailStrom.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
			this.detailStrom.NodesConnector = this.nodeConnector1;
			this.detailStrom.NodeStyle = this.elementStyle1;
			this.detailStrom.PathSeparator = ";";
			this.detailStrom.Size = new System.Drawing.Size(720, 106);
			this.detailStrom.Styles.Add(this.elementStyle1);
			this.detailStrom.TabIndex = 1;
			this.detailStrom.Text = "advTree1";
			// 
			// node1
			// 
			this.node1.Expanded = true;
			this.node1.Name = "node1";
			this.node1.Text = "node1";
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.Class = "";
			this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// tabDetail
			// 
			this.tabDetail.AttachedControl = this.tabDetailPanel;
			this.tabDetail.Name = "tabDetail";
			this.tabDetail.Text = "&Detail";
			// 
			// tabVytvoreniePanel
			// 
			this.tabVytvoreniePanel.Controls.Add(this.pictureVytvor);
			this.tabVytvoreniePanel.Controls.Add(this.btnVytvoritZalohu2);
			this.tabVytvoreniePanel.Controls.Add(this.btnWebUpload);
			this.tabVytvoreniePanel.Controls.Add(this.btnSkopirovatZalohu);
			this.tabVytvoreniePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabVytvoreniePanel.Location = new System.Drawing.Point(0, 26);
			this.tabVytvoreniePanel.Name = "tabVytvoreniePanel";
			this.tabVytvoreniePanel.Padding = new System.Windows.Forms.Padding(1);
			this.tabVytvoreniePanel.Size = new System.Drawing.Size(722, 108);
			// 
			// 
			// 
			this.tabVytvoreniePanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.tabVytvoreniePanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.tabVytvoreniePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabVytvoreniePanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tabVytvoreniePanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabVytvoreniePanel.Style.GradientAngle = 90;
			this.tabVytvoreniePanel.TabIndex = 3;
			this.tabVytvoreniePanel.TabItem = this.tabVytvorenie;
			// 
			// pictureVytvor
			// 
			this.pictureVytvor.BackColor = System.Drawing.Color.Transparent;
			this.pictureVytvor.Image = ((System.Drawing.Image)(resources.GetObject("pictureVytvor.Image")));
			this.pictureVytvor.Location = new System.Drawing.Point(16, 22);
			this.pictureVytvor.Name = "pictureVytvor";
			this.pictureVytvor.Size = new System.Drawing.Size(64, 64);
			this.pictureVytvor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureVytvor.TabIndex = 1;
			this.pictureVytvor.TabStop = false;
			// 
			// btnVytvoritZalohu2
			// 
			this.btnVytvoritZalohu2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVytvoritZalohu2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnVytvoritZalohu2.Location = new System.Drawing.Point(92, 11);
			this.btnVytvoritZalohu2.Name = "btnVytvoritZalohu2";
			this.btnVytvoritZalohu2.Size = new System.Drawing.Size(351, 23);
			this.btnVytvoritZalohu2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnVytvoritZalohu2.TabIndex = 0;
			this.btnVytvoritZalohu2.Text = "Vytvoriť zálohu";
			this.btnVytvoritZalohu2.Click += new System.EventHandler(this.btnVytvorZalohu_Click);
			// 
			// btnWebUpload
			// 
			this.btnWebUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnWebUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnWebUpload.Location = new System.Drawing.Point(92, 69);
			this.btnWebUpload.Name = "btnWebUpload";
			this.btnWebUpload.Size = new System.Drawing.Size(351, 23);
			this.btnWebUpload.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnWebUpload.TabIndex = 0;
			this.btnWebUpload.Text = "Uložiť vytvorenú zálohu na CymeZa server (online)";
			this.btnWebUpload.Click += new System.EventHandler(this.btnWebUpload_Click);
			// 
			// btnSkopirovatZalohu
			// 
			this.btnSkopirovatZalohu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSkopirovatZalohu.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnSkopirovatZalohu.Location = new System.Drawing.Point(92, 40);
			this.btnSkopirovatZalohu.Name = "btnSkopirovatZalohu";
			this.btnSkopirovatZalohu.Size = new System.Drawing.Size(351, 23);
			this.btnSkopirovatZalohu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnSkopirovatZalohu.TabIndex = 0;
			this.btnSkopirovatZalohu.Text = "Skopírovať vytvorenú zálohu na USB kľúč, disk, alebo iný počítač";
			this.btnSkopirovatZalohu.Click += new System.EventHandler(this.btnSkopirovatZalohu_Click);
			// 
			// tabVytvorenie
			// 
			this.tabVytvorenie.AttachedControl = this.tabVytvoreniePanel;
			this.tabVytvorenie.Name = "tabVytvorenie";
			this.tabVytvorenie.Text = "&Vytvorenie zálohy";
			// 
			// tabObnovaPanel
			// 
			this.tabObnovaPanel.Controls.Add(this.pictureObnov);
			this.tabObnovaPanel.Controls.Add(this.btnDownload);
			this.tabObnovaPanel.Controls.Add(this.btnObnovZvolenu);
			this.tabObnovaPanel.Controls.Add(this.btnObnovDisketa);
			this.tabObnovaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabObnovaPanel.Location = new System.Drawing.Point(0, 26);
			this.tabObnovaPanel.Name = "tabObnovaPanel";
			this.tabObnovaPanel.Padding = new System.Windows.Forms.Padding(1);
			this.tabObnovaPanel.Size = new System.Drawing.Size(722, 108);
			// 
			// 
			// 
			this.tabObnovaPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.tabObnovaPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.tabObnovaPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabObnovaPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tabObnovaPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabObnovaPanel.Style.GradientAngle = 90;
			this.tabObnovaPanel.TabIndex = 4;
			this.tabObnovaPanel.TabItem = this.tabObnova;
			// 
			// pictureObnov
			// 
			this.pictureObnov.BackColor = System.Drawing.Color.Transparent;
			this.pictureObnov.Image = ((System.Drawing.Image)(resources.GetObject("pictureObnov.Image")));
			this.pictureObnov.Location = new System.Drawing.Point(377, 22);
			this.pictureObnov.Name = "pictureObnov";
			this.pictureObnov.Size = new System.Drawing.Size(64, 64);
			this.pictureObnov.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureObnov.TabIndex = 3;
			this.pictureObnov.TabStop = false;
			// 
			// btnDownload
			// 
			this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnDownload.Location = new System.Drawing.Point(12, 69);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(351, 23);
			this.btnDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnDownload.TabIndex = 2;
			this.btnDownload.Text = "Prevziať zálohu z CymeZa servera (online)...";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnObnovZvolenu
			// 
			this.btnObnovZvolenu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnObnovZvolenu.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnObnovZvolenu.Location = new System.Drawing.Point(12, 11);
			this.btnObnovZvolenu.Name = "btnObnovZvolenu";
			this.btnObnovZvolenu.Size = new System.Drawing.Size(351, 23);
			this.btnObnovZvolenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnObnovZvolenu.TabIndex = 1;
			this.btnObnovZvolenu.Text = "Obnoviť vybranú zálohu databázy...";
			this.btnObnovZvolenu.Click += new System.EventHandler(this.btnObnovZvolenu_Click);
			// 
			// btnObnovDisketa
			// 
			this.btnObnovDisketa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnObnovDisketa.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnObnovDisketa.Location = new System.Drawing.Point(12, 40);
			this.btnObnovDisketa.Name = "btnObnovDisketa";
			this.btnObnovDisketa.Size = new System.Drawing.Size(351, 23);
			this.btnObnovDisketa.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnObnovDisketa.TabIndex = 1;
			this.btnObnovDisketa.Text = "Obnoviť zálohu z USB kľúča (diskety)...";
			this.btnObnovDisketa.Click += new System.EventHandler(this.btnObnovDisketa_Click);
			// 
			// tabObnova
			// 
			this.tabObnova.AttachedControl = this.tabObnovaPanel;
			this.tabObnova.Name = "tabObnova";
			this.tabObnova.Text = "&Obnova zálohy";
			// 
			// tabPovelyPanel
			// 
			this.tabPovelyPanel.Controls.Add(this.labelPrehlad);
			this.tabPovelyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPovelyPanel.Location = new System.Drawing.Point(0, 26);
			this.tabPovelyPanel.Name = "tabPovelyPanel";
			this.tabPovelyPanel.Padding = new System.Windows.Forms.Padding(1);
			this.tabPovelyPanel.Size = new System.Drawing.Size(722, 108);
			// 
			// 
			// 
			this.tabPovelyPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.tabPovelyPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.tabPovelyPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabPovelyPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tabPovelyPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabPovelyPanel.Style.GradientAngle = 90;
			this.tabPovelyPanel.TabIndex = 1;
			this.tabPovelyPanel.TabItem = this.tabPovely;
			// 
			// labelPrehlad
			// 
			this.labelPrehlad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPrehlad.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelPrehlad.BackgroundStyle.Class = "";
			this.labelPrehlad.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelPrehlad.Location = new System.Drawing.Point(12, 4);
			this.labelPrehlad.Name = "labelPrehlad";
			this.labelPrehlad.Size = new System.Drawing.Size(698, 98);
			this.labelPrehlad.TabIndex = 0;
			this.labelPrehlad.Text = "<b>Prehľad</b>";
			this.labelPrehlad.TextLineAlignment = System.Drawing.StringAlignment.Near;
			// 
			// tabPovely
			// 
			this.tabPovely.AttachedControl = this.tabPovelyPanel;
			this.tabPovely.Name = "tabPovely";
			this.tabPovely.Text = "&Prehľad";
			// 
			// labelZoznam
			// 
			this.labelZoznam.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelZoznam.BackgroundStyle.Class = "";
			this.labelZoznam.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelZoznam.Location = new System.Drawing.Point(12, 8);
			this.labelZoznam.Name = "labelZoznam";
			this.labelZoznam.Size = new System.Drawing.Size(186, 23);
			this.labelZoznam.TabIndex = 2;
			this.labelZoznam.Text = "Vytvorené zálohy:";
			// 
			// listDB
			// 
			this.listDB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			this.listDB.Border.Class = "ListViewBorder";
			this.listDB.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.listDB.FullRowSelect = true;
			this.listDB.Location = new System.Drawing.Point(12, 33);
			this.listDB.MultiSelect = false;
			this.listDB.Name = "listDB";
			this.listDB.Size = new System.Drawing.Size(698, 259);
			this.listDB.TabIndex = 0;
			this.listDB.UseCompatibleStateImageBehavior = false;
			this.listDB.SelectedIndexChanged += new System.EventHandler(this.listDB_SelectedIndexChanged);
			this.listDB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listDB_MouseClick);
			// 
			// panelBottom
			// 
			this.panelBottom.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelBottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.panelBottom.Controls.Add(this.btnClose);
			this.panelBottom.Controls.Add(this.linkPopis);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 432);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(722, 44);
			// 
			// 
			// 
			this.panelBottom.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelBottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelBottom.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelBottom.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelBottom.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelBottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelBottom.Style.GradientAngle = 90;
			this.panelBottom.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(618, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 23);
			this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnClose.TabIndex = 32;
			this.btnClose.Text = "&Zavrieť";
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPopis.Location = new System.Drawing.Point(9, 13);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(66, 22);
			this.linkPopis.TabIndex = 31;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// panelMain
			// 
			this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.panelMain.Controls.Add(this.labelZoznam);
			this.panelMain.Controls.Add(this.listDB);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 134);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(722, 298);
			// 
			// 
			// 
			this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelMain.Style.GradientAngle = 90;
			this.panelMain.TabIndex = 2;
			// 
			// splitter
			// 
			this.splitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.splitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
			this.splitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
			this.splitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.splitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.splitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.splitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.splitter.Location = new System.Drawing.Point(0, 134);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(722, 6);
			this.splitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.splitter.TabIndex = 204;
			this.splitter.TabStop = false;
			// 
			// linkHelpOnline
			// 
			this.linkHelpOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkHelpOnline.AutoSize = true;
			this.linkHelpOnline.BackColor = System.Drawing.Color.Transparent;
			this.linkHelpOnline.Location = new System.Drawing.Point(664, 14);
			this.linkHelpOnline.Name = "linkHelpOnline";
			this.linkHelpOnline.Size = new System.Drawing.Size(46, 13);
			this.linkHelpOnline.TabIndex = 3;
			this.linkHelpOnline.TabStop = true;
			this.linkHelpOnline.Text = "Pomoc?";
			this.linkHelpOnline.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkHelpOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpOnline_LinkClicked);
			// 
			// frmZaloha
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(722, 476);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.tabZaloha);
			this.Controls.Add(this.panelBottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "frmZaloha";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Záloha";
			((System.ComponentModel.ISupportInitialize)(this.tabZaloha)).EndInit();
			this.tabZaloha.ResumeLayout(false);
			this.tabAkciaPanel.ResumeLayout(false);
			this.tabNastaveniaPanel.ResumeLayout(false);
			this.tabNastaveniaPanel.PerformLayout();
			this.tabDetailPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.detailStrom)).EndInit();
			this.tabVytvoreniePanel.ResumeLayout(false);
			this.tabVytvoreniePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureVytvor)).EndInit();
			this.tabObnovaPanel.ResumeLayout(false);
			this.tabObnovaPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureObnov)).EndInit();
			this.tabPovelyPanel.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

	}
	#endregion
	#endregion
	}
}

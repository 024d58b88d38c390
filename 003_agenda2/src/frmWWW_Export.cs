/*
 * A dialog with two modes chosen by zoSuboru. In publish mode it normalizes and validates the site
 * identifier and builds an XML document from the checked sections. It then either writes the XML
 * to a local folder or gzips it and uploads it, together with the version, hashed password and
 * year; a reply starting with "OK" stores the identifier as verified. In load mode it reads a
 * changes file and hands the lines to frmWWW_Synchronizuj. The static m_exportTarget chooses
 * between local and upload for every instance. tdc and tdunc encrypt and decrypt byte arrays with
 * a password-derived TripleDES key.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Publikovanie údajov školy na www stránku CymeZa (alebo na lokálny disk) a načítanie zmien
	/// zo súboru do programu (frmWWW_Synchronizuj). Obsahuje aj kryptovanie súborov s údajmi (tdc, tdunc).
	/// </summary>
	public class frmWWW_Export : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only LocalDisk is ever tested, so Default and the remaining value both lead to the
		/// upload path.
		/// </summary>
		public enum ExportTarget
		{
			Default,
			LocalDisk,
			CymeZa
		}

		// kam sa publikuje, prepina menu "Publikovať lokálne"
		public static ExportTarget m_exportTarget = ExportTarget.Default;

		private MainForm m_Form;
		// true = nacitanie zmien zo suboru, false = publikovanie
		private bool m_zoSuboru;

		private Label labelPopis;
		private Label labelCymeZa;
		private TextBox editCymeZa;
		private Label labelHeslo;
		private TextBox editHeslo;
		private Label labelAdresar;
		private TextBox editAdresar;
		private Button btnAdresar;
		private CheckBox checkSkola;
		private CheckBox checkTriedy;
		private CheckBox checkUcitelia;
		private CheckBox checkPredmety;
		private CheckBox checkZiaci;
		private TextBox textVysledok;
		private Button btnOK;
		private Button btnCancel;

		public frmWWW_Export(MainForm aForm, bool zoSuboru)
		{
			m_Form = aForm;
			m_zoSuboru = zoSuboru;
			InitializeComponent();

			// The saved identifier wins. Only when it is empty is a stored answer normalized and
			// used instead, and a null answer counts as empty.
			string id = m_Form.m_DataManag.GetDBSetting("id_skoly");
			if (id == "")
			{
				string askCymeza = m_Form.m_DataManag.GetAskValue("CymeZa", true);
				id = OpravCymeZaIdentifikator(askCymeza == null ? "" : askCymeza);
			}
			editCymeZa.Text = id;
			editAdresar.Text = m_Form.m_DataManag.GetDBSetting("www_export_adresar");

			// This is the layout per mode: load mode hides the identifier, the password and all
			// section checkboxes; local mode hides the password; upload hides the folder row.
			bool lokalne = m_exportTarget == ExportTarget.LocalDisk;
			if (m_zoSuboru)
			{
				this.Text = "Načítanie zmien z www stránky zo súboru";
				labelPopis.Text = "Vyberte súbor so zmenami z www stránky školy. Zmeny sa zobrazia na kontrolu pred načítaním do programu.";
				labelAdresar.Text = "Súbor:";
				// In load mode the field holds a file path, so the remembered export folder is
				// cleared.
				editAdresar.Text = "";
				labelCymeZa.Visible = editCymeZa.Visible = labelHeslo.Visible = editHeslo.Visible = false;
				checkSkola.Visible = checkTriedy.Visible = checkUcitelia.Visible = checkPredmety.Visible = checkZiaci.Visible = false;
				btnOK.Text = "Načítať";
			}
			else if (lokalne)
			{
				labelPopis.Text = "Údaje školy pre www stránku sa uložia do zvoleného adresára na lokálnom disku.";
				labelHeslo.Visible = editHeslo.Visible = false;
			}
			else
			{
				labelAdresar.Visible = editAdresar.Visible = btnAdresar.Visible = false;
			}
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.labelCymeZa = new Label();
			this.editCymeZa = new TextBox();
			this.labelHeslo = new Label();
			this.editHeslo = new TextBox();
			this.labelAdresar = new Label();
			this.editAdresar = new TextBox();
			this.btnAdresar = new Button();
			this.checkSkola = new CheckBox();
			this.checkTriedy = new CheckBox();
			this.checkUcitelia = new CheckBox();
			this.checkPredmety = new CheckBox();
			this.checkZiaci = new CheckBox();
			this.textVysledok = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(456, 32);
			this.labelPopis.Text = "Údaje školy sa zverejnia na www stránke školy v systéme CymeZa.";
			this.labelCymeZa.Location = new Point(12, 52);
			this.labelCymeZa.Size = new Size(150, 18);
			this.labelCymeZa.Text = "Identifikátor stránky:";
			this.editCymeZa.Location = new Point(166, 50);
			this.editCymeZa.Size = new Size(200, 20);
			this.editCymeZa.TabIndex = 0;
			this.labelHeslo.Location = new Point(12, 78);
			this.labelHeslo.Size = new Size(150, 18);
			this.labelHeslo.Text = "Heslo administrátora:";
			this.editHeslo.Location = new Point(166, 76);
			this.editHeslo.Size = new Size(200, 20);
			this.editHeslo.PasswordChar = '*';
			this.editHeslo.TabIndex = 1;
			this.labelAdresar.Location = new Point(12, 104);
			this.labelAdresar.Size = new Size(150, 18);
			this.labelAdresar.Text = "Adresár:";
			this.editAdresar.Location = new Point(166, 102);
			this.editAdresar.Size = new Size(260, 20);
			this.editAdresar.TabIndex = 2;
			this.btnAdresar.Location = new Point(432, 101);
			this.btnAdresar.Size = new Size(36, 22);
			this.btnAdresar.TabIndex = 3;
			this.btnAdresar.Text = "...";
			this.btnAdresar.Click += new EventHandler(this.btnAdresar_Click);
			this.checkSkola.Location = new Point(166, 132);
			this.checkSkola.Size = new Size(300, 20);
			this.checkSkola.Text = "Všeobecné údaje školy";
			this.checkSkola.Checked = true;
			this.checkSkola.TabIndex = 4;
			this.checkTriedy.Location = new Point(166, 154);
			this.checkTriedy.Size = new Size(300, 20);
			this.checkTriedy.Text = "Triedy";
			this.checkTriedy.Checked = true;
			this.checkTriedy.TabIndex = 5;
			this.checkUcitelia.Location = new Point(166, 176);
			this.checkUcitelia.Size = new Size(300, 20);
			this.checkUcitelia.Text = "Učitelia";
			this.checkUcitelia.Checked = true;
			this.checkUcitelia.TabIndex = 6;
			this.checkPredmety.Location = new Point(166, 198);
			this.checkPredmety.Size = new Size(300, 20);
			this.checkPredmety.Text = "Predmety";
			this.checkPredmety.Checked = true;
			this.checkPredmety.TabIndex = 7;
			this.checkZiaci.Location = new Point(166, 220);
			this.checkZiaci.Size = new Size(300, 20);
			this.checkZiaci.Text = "Žiaci (mená a triedy)";
			this.checkZiaci.TabIndex = 8;
			this.textVysledok.Location = new Point(12, 248);
			this.textVysledok.Multiline = true;
			this.textVysledok.ReadOnly = true;
			this.textVysledok.ScrollBars = ScrollBars.Vertical;
			this.textVysledok.Size = new Size(456, 70);
			this.textVysledok.TabStop = false;
			this.btnOK.Location = new Point(292, 328);
			this.btnOK.Size = new Size(88, 24);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "Publikovať";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(388, 328);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Zavrieť";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(480, 364);
			this.Controls.AddRange(new Control[] { labelPopis, labelCymeZa, editCymeZa, labelHeslo, editHeslo, labelAdresar, editAdresar, btnAdresar,
				checkSkola, checkTriedy, checkUcitelia, checkPredmety, checkZiaci, textVysledok, btnOK, btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Publikovanie na www stránku";
			this.ResumeLayout(false);
		}

		private void btnAdresar_Click(object sender, EventArgs e)
		{
			// One button serves both modes. It picks a file when loading and a folder otherwise,
			// and the result goes into editAdresar either way.
			if (m_zoSuboru)
			{
				OpenFileDialog od = new OpenFileDialog();
				od.Filter = "Zmeny z www stránky (*.txt)|*.txt|Všetky súbory (*.*)|*.*";
				if (od.ShowDialog(this) == DialogResult.OK)
					editAdresar.Text = od.FileName;
				od.Dispose();
				return;
			}
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.SelectedPath = editAdresar.Text;
			if (fd.ShowDialog(this) == DialogResult.OK)
				editAdresar.Text = fd.SelectedPath;
			fd.Dispose();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (m_zoSuboru)
			{
				NacitajZmenyZoSuboru();
				return;
			}

			string id = OpravCymeZaIdentifikator(editCymeZa.Text);
			if (!JePlatnyCymeZaIdentifikator(id))
			{
				evberaMessageBox.Show(this, "Identifikátor stránky školy nie je správny. Smie obsahovať len malé písmená bez diakritiky, číslice a pomlčku.", "evbeRa Agenda - Oznam");
				editCymeZa.Focus();
				return;
			}
			bool lokalne = m_exportTarget == ExportTarget.LocalDisk;
			// Only local export needs an existing folder; upload ignores the folder field.
			if (lokalne && (editAdresar.Text.Trim() == "" || !Directory.Exists(editAdresar.Text.Trim())))
			{
				evberaMessageBox.Show(this, "Zvoľte existujúci adresár, do ktorého sa údaje uložia.", "evbeRa Agenda - Oznam");
				return;
			}

			byte[] xml;
			// The finally block restores the cursor even if building the XML throws; the exception
			// itself still propagates.
			Cursor = Cursors.WaitCursor;
			try
			{
				xml = Encoding.UTF8.GetBytes(XMLTools.XmlDocument2String(PripravUdaje(id), Formatting.Indented));
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			if (lokalne)
			{
				// The file name is "<id>_<current year>.xml", and File.WriteAllBytes overwrites an
				// earlier export of the same id and year.
				string subor = Path.Combine(editAdresar.Text.Trim(), id + "_" + m_Form.m_CurrentYear + ".xml");
				File.WriteAllBytes(subor, xml);
				// The folder is remembered only after the write succeeds.
				m_Form.m_DataManag.SetDBSetting("www_export_adresar", editAdresar.Text.Trim());
				textVysledok.Text = "Údaje boli uložené do súboru " + subor + " (" + xml.Length + " B).";
				// Setting DialogResult on a modal form closes it.
				this.DialogResult = DialogResult.OK;
				return;
			}

			// Each entry is an array of value, field name, type constant and, for byte content
			// only, a file name. The password goes as its hash and the XML as gzip.
			ArrayList values = new ArrayList();
			values.Add(new object[] { "evbeRaAgenda " + Tools.GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
			values.Add(new object[] { id, "id_skoly", TELVOTORTools.STRING, null });
			values.Add(new object[] { agendabackupHeslo(editHeslo.Text), "heslo", TELVOTORTools.STRING, null });
			values.Add(new object[] { m_Form.m_CurrentYear.ToString(), "YearID", TELVOTORTools.STRING, null });
			values.Add(new object[] { Tools.GZipZip(xml), "data", TELVOTORTools.BYTES, "data.xml.gz" });
			string url = WebSluzby.Adresa("https://" + id + ".cymeza.org/sprava/connect_agenda.php");
			string odpoved;
			Cursor = Cursors.WaitCursor;
			try
			{
				// Any exception is logged and becomes a null reply, so exceptions and a null
				// return both show the same connection-failure text.
				odpoved = TELVOTORTools.UploadData(url, values);
			}
			catch (Exception ex)
			{
				Tools.EvidujCrash(ex);
				odpoved = null;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			if (odpoved == null)
			{
				textVysledok.Text = "Nepodarilo sa spojiť so serverom " + url + ".";
				return;
			}
			textVysledok.Text = odpoved.Trim();
			// Only a trimmed reply starting with "OK" counts as success. Any other reply is shown
			// as it is, and the dialog stays open for another try.
			if (odpoved.Trim().StartsWith("OK"))
			{
				// spojenie so strankou je overene
				m_Form.m_DataManag.SetDBSetting("id_skoly", id, false, false);
				m_Form.m_DataManag.SetDBSetting("id_skoly_ok", id, false, true);
				this.DialogResult = DialogResult.OK;
			}
		}

		// heslo sa neposiela citatelne
		private static string agendabackupHeslo(string heslo)
		{
			// An empty password is sent as an empty string rather than the hash of "".
			return heslo == "" ? "" : AgendaBackupManager.MakeMD5(heslo);
		}

		/// <summary>
		/// XML s údajmi školy, ktoré sa zverejňujú.
		/// </summary>
		private XmlDocument PripravUdaje(string id)
		{
			XmlDocument dom = new XmlDocument();
			// The header children (identifier, year, local timestamp) are always written; each
			// section below depends on its checkbox.
			XmlNode root = XMLTools.AddSubNode(dom, dom, "agenda_www");
			XMLTools.AddSubNode(dom, root, "id_skoly").InnerText = id;
			XMLTools.AddSubNode(dom, root, "rok").InnerText = m_Form.m_CurrentYear.ToString();
			XMLTools.AddSubNode(dom, root, "datum").InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

			if (checkSkola.Checked)
			{
				XmlNode skola = XMLTools.AddSubNode(dom, root, "skola");
				// Each field becomes <udaj nazov="field">value</udaj>, and a missing answer gives
				// empty text.
				foreach (string ask in new string[] { "Meno školy", "Adresa školy", "Ulica", "PSC", "Miesto", "Telefón", "E-mail školy", "IČO Školy" })
				{
					XmlNode n = XMLTools.AddSubNode(dom, skola, "udaj");
					XmlAttribute a = dom.CreateAttribute("nazov");
					a.Value = ask;
					n.Attributes.Append(a);
					string v = m_Form.m_DataManag.GetAskValue(ask, true);
					n.InnerText = v == null ? "" : v;
				}
			}
			// Classes are loaded when either the class section or the student section is checked.
			if (checkTriedy.Checked || checkZiaci.Checked)
				m_Form.m_DataManag.FillTrieda();
			if (checkTriedy.Checked)
			{
				XmlNode triedy = XMLTools.AddSubNode(dom, root, "triedy");
				foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
				{
					XmlNode n = XMLTools.AddSubNode(dom, triedy, "trieda");
					Atribut(dom, n, "id", tr.TriedaID.ToString());
					n.InnerText = tr["Meno"].ToString();
				}
			}
			if (checkUcitelia.Checked)
			{
				// Each section loads its table just before reading it, so the dataset is filled
				// only for the sections chosen.
				m_Form.m_DataManag.FillUcitelia();
				XmlNode ucitelia = XMLTools.AddSubNode(dom, root, "ucitelia");
				foreach (MainDataSet.UcitelRow ur in m_Form.GetDataSet().Ucitel)
				{
					XmlNode n = XMLTools.AddSubNode(dom, ucitelia, "ucitel");
					Atribut(dom, n, "id", ur.UcitelID.ToString());
					n.InnerText = m_Form.m_DataFormat.GetUcitelNameFull(ur);
				}
			}
			if (checkPredmety.Checked)
			{
				m_Form.m_DataManag.FillPredmet();
				XmlNode predmety = XMLTools.AddSubNode(dom, root, "predmety");
				foreach (MainDataSet.PredmetRow pr in m_Form.GetDataSet().Predmet)
				{
					XmlNode n = XMLTools.AddSubNode(dom, predmety, "predmet");
					Atribut(dom, n, "id", pr.PredmetID.ToString());
					n.InnerText = pr["p_meno"].ToString();
				}
			}
			if (checkZiaci.Checked)
			{
				m_Form.m_DataManag.FillStudentWithExtra();
				XmlNode ziaci = XMLTools.AddSubNode(dom, root, "ziaci");
				foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
				{
					// The student table may hold other years; only the current year is published.
					if (sr.YearID != m_Form.m_CurrentYear)
						continue;
					XmlNode n = XMLTools.AddSubNode(dom, ziaci, "ziak");
					Atribut(dom, n, "id", sr.StudentID.ToString());
					// The class attribute is the raw TriedaID text, and a null column gives ""
					// through DBNull.ToString().
					Atribut(dom, n, "trieda", sr["TriedaID"].ToString());
					n.InnerText = m_Form.m_DataFormat.GetStudentNameFull(sr);
				}
			}
			return dom;
		}

		private static void Atribut(XmlDocument dom, XmlNode n, string meno, string hodnota)
		{
			XmlAttribute a = dom.CreateAttribute(meno);
			a.Value = hodnota;
			n.Attributes.Append(a);
		}

		/// <summary>
		/// Súbor so zmenami: prvý riadok je časová značka zoznamu zmien, ďalšie riadky sú zmeny (stĺpce oddelené ';').
		/// </summary>
		private void NacitajZmenyZoSuboru()
		{
			string subor = editAdresar.Text.Trim();
			if (subor == "" || !File.Exists(subor))
			{
				evberaMessageBox.Show(this, "Zvoľte súbor so zmenami z www stránky.", "evbeRa Agenda - Oznam");
				return;
			}
			string[] riadky = File.ReadAllLines(subor, Encoding.UTF8);
			// The first line is the change-list timestamp, so an empty file or a blank first line
			// is rejected.
			if (riadky.Length < 1 || riadky[0].Trim() == "")
			{
				evberaMessageBox.Show(this, "Súbor neobsahuje zoznam zmien z www stránky.", "evbeRa Agenda - Oznam");
				return;
			}
			ArrayList changelog = new ArrayList();
			// Blank lines are dropped, and the other lines are passed on untrimmed.
			for (int i = 1; i < riadky.Length; i++)
				if (riadky[i].Trim() != "")
					changelog.Add(riadky[i]);

			frmWWW_Synchronizuj sync = new frmWWW_Synchronizuj(m_Form);
			try
			{
				// If InitData fails, the user console is shown instead of the review dialog. The
				// sync form is disposed in either case.
				if (sync.InitData(changelog, riadky[0].Trim()))
				{
					if (sync.ShowDialog(this) == DialogResult.OK)
						this.DialogResult = DialogResult.OK;
				}
				else
				{
					m_Form.m_UserConsole.Show();
				}
			}
			finally
			{
				sync.Dispose();
			}
		}

		/// <summary>
		/// Informácia o www stránkach CymeZa pre školu, ktorá ich ešte nemá prepojené s programom.
		/// </summary>
		public static void ShowCymeZaInfo(MainForm m_Form)
		{
			string id = m_Form.m_DataManag.GetDBSetting("id_skoly");
			string text = "Publikovaním sa údaje školy (všeobecné údaje, triedy, učitelia, predmety) zverejnia na www stránke školy v systéme CymeZa.";
			// Without an identifier the user is asked to enter one. With an identifier that
			// MajuCymeZa does not report as verified, the user is told the first successful
			// publish verifies it.
			if (id == "")
				text += "\n\nŠkola zatiaľ nemá zadaný identifikátor www stránky. Zadajte ho v nasledujúcom okne.";
			else if (!m_Form.m_DataManag.MajuCymeZa())
				text += "\n\nSpojenie so stránkou \"" + id + "\" zatiaľ nebolo overené. Overí sa prvým úspešným publikovaním.";
			evberaMessageBox.Show(m_Form, text, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Identifikátor stránky z toho, čo používateľ zadal: bez medzier, malými písmenami, bez "http://" a ".cymeza.org/".
		/// </summary>
		public static string OpravCymeZaIdentifikator(string text)
		{
			if (text == null)
				return "";
			string s = text.Trim().ToLower();
			if (s.StartsWith("https://"))
				s = s.Substring(8);
			else if (s.StartsWith("http://"))
				s = s.Substring(7);
			if (s.StartsWith("www."))
				s = s.Substring(4);
			int bodka = s.IndexOf(".cymeza.");
			if (bodka >= 0)
				s = s.Substring(0, bodka);
			return s.Trim('/', ' ');
		}

		/// <summary>
		/// Platný identifikátor: neprázdny, len a-z, 0-9 a pomlčka, nezačína ani nekončí pomlčkou.
		/// </summary>
		public static bool JePlatnyCymeZaIdentifikator(string id)
		{
			// The limit is 1–63 characters. "abc-1" passes; "-abc", "abc-" and "a_b" fail.
			// Uppercase fails too, so callers normalize first.
			if (id == null || id == "" || id.Length > 63)
				return false;
			if (id.StartsWith("-") || id.EndsWith("-"))
				return false;
			foreach (char c in id)
			{
				if (c >= 'a' && c <= 'z') continue;
				if (c >= '0' && c <= '9') continue;
				if (c == '-') continue;
				return false;
			}
			return true;
		}

		// hlavicka kryptovaneho suboru
		private static readonly byte[] m_hlavicka = Encoding.ASCII.GetBytes("AGTD");

		/// <summary>
		/// Zakryptuje údaje heslom (TripleDES, kľúč z MD5 hesla, náhodný IV na začiatku). zip: údaje sa pred
		/// kryptovaním skomprimujú; kontrola: pred údaje sa pridá ich MD5, podľa ktorého tdunc spozná zlé heslo.
		/// Pri chybe vráti null.
		/// </summary>
		public static byte[] tdc(byte[] data, string heslo, bool zip, bool kontrola)
		{
			// The output is marker (4) | IV (8) | ciphertext. The ciphertext covers [MD5 of the
			// original data (16)] + data, gzipped or not.
			if (data == null)
				return null;
			try
			{
				byte[] plain = zip ? Tools.GZipZip(data) : data;
				if (kontrola)
				{
					// The hash is taken over the uncompressed input, so tdunc checks it only after
					// unzipping.
					byte[] hash = MD5.Create().ComputeHash(data);
					byte[] s = new byte[hash.Length + plain.Length];
					Buffer.BlockCopy(hash, 0, s, 0, hash.Length);
					Buffer.BlockCopy(plain, 0, s, hash.Length, plain.Length);
					plain = s;
				}
				TripleDES des = TripleDES.Create();
				des.Key = Kluc(heslo);
				// A fresh IV per call makes the same input and password give different output each
				// time.
				des.GenerateIV();
				MemoryStream ms = new MemoryStream();
				ms.Write(m_hlavicka, 0, m_hlavicka.Length);
				ms.Write(des.IV, 0, des.IV.Length);
				using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
				{
					cs.Write(plain, 0, plain.Length);
					// FlushFinalBlock writes the padded last block, and the result is read before
					// disposing the CryptoStream also closes ms.
					cs.FlushFinalBlock();
					return ms.ToArray();
				}
			}
			catch (Exception ex)
			{
				Tools.EvidujCrash(ex);
				return null;
			}
		}

		/// <summary>
		/// Odkryptuje údaje zakryptované cez tdc s tými istými voľbami. Zlé heslo, poškodené alebo nekryptované
		/// údaje vrátia null.
		/// </summary>
		public static byte[] tdunc(byte[] data, string heslo, bool zip, bool kontrola)
		{
			// The minimum is 20 bytes: the 4-byte marker, the 8-byte IV and one 8-byte cipher
			// block.
			if (data == null || data.Length < m_hlavicka.Length + 8 + 8)
				return null;
			for (int i = 0; i < m_hlavicka.Length; i++)
				if (data[i] != m_hlavicka[i])
					return null;
			try
			{
				TripleDES des = TripleDES.Create();
				des.Key = Kluc(heslo);
				byte[] iv = new byte[8];
				Buffer.BlockCopy(data, m_hlavicka.Length, iv, 0, 8);
				des.IV = iv;
				// Ciphertext starts after the marker and IV, at offset 12.
				int od = m_hlavicka.Length + 8;
				byte[] plain;
				using (ICryptoTransform t = des.CreateDecryptor())
					plain = t.TransformFinalBlock(data, od, data.Length - od);
				byte[] hash = null;
				if (kontrola)
				{
					// With the check enabled, a plaintext shorter than 16 bytes cannot hold the
					// stored hash and is rejected.
					if (plain.Length < 16)
						return null;
					hash = new byte[16];
					Buffer.BlockCopy(plain, 0, hash, 0, 16);
					byte[] zvysok = new byte[plain.Length - 16];
					Buffer.BlockCopy(plain, 16, zvysok, 0, zvysok.Length);
					plain = zvysok;
				}
				byte[] vysledok = zip ? Tools.GZipUngzip(plain) : plain;
				if (vysledok == null)
					return null;
				if (kontrola)
				{
					byte[] hash2 = MD5.Create().ComputeHash(vysledok);
					// A wrong password can still decrypt with valid padding; this comparison then
					// fails and null is returned.
					for (int i = 0; i < 16; i++)
						if (hash[i] != hash2[i])
							return null;
				}
				return vysledok;
			}
			catch (Exception)
			{
				return null; // zle heslo alebo poskodene udaje
			}
		}

		private static byte[] Kluc(string heslo)
		{
			// 16 bajtov = dvojkluc TripleDES
			return MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(heslo == null ? "" : heslo));
		}
	}
}

/*
 * Exchanges data with a timetable-building program through an XML file, with the mode set by the
 * operation string passed to the constructor. On OK, the form checks the file path and reloads the
 * tables from the database. An import then adds only classes, teachers, subjects and rooms whose
 * names are not yet present, and saves them. An export rebuilds the whole file from the data set.
 * A synchronisation runs the import, reloads the tables again, and then exports to the same file.
 * The path is stored in a database setting and reused the next time the form opens.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Výmena údajov s programom na tvorbu rozvrhov cez súbor XML: export tried, učiteľov, predmetov, učební a
	/// úväzkov (kto učí ktorý predmet v ktorej triede), import tried, učiteľov, predmetov a učební, ktoré
	/// v programe ešte nie sú (podľa názvu), a synchronizácia (import a potom export do toho istého súboru).
	/// </summary>
	public class frmRozvrhyImportExport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main form that supplies the data manager, the shared data set and the current school
		/// year, used by every step of the import and export.
		/// </summary>
		private MainForm m_Form;
		// "import", "export" alebo "synchro"
		private string m_operacia;

		private Label labelPopis;
		private Label labelSubor;
		private TextBox editSubor;
		private Button btnSubor;
		private TextBox textVysledok;
		private Button btnOK;
		private Button btnCancel;

		public frmRozvrhyImportExport(MainForm aForm, string operacia)
		{
			m_Form = aForm;
			m_operacia = operacia;
			InitializeComponent();
			editSubor.Text = m_Form.m_DataManag.GetDBSetting("rozvrhy_subor");
			// Any operation other than "export" or "import" gets the synchronisation texts.
			if (m_operacia == "export")
			{
				this.Text = "Export pre rozvrhy";
				labelPopis.Text = "Triedy, učitelia, predmety, učebne a úväzky školského roka " + Tools.GetYearString(m_Form.m_CurrentYear) + " sa uložia do súboru pre program na tvorbu rozvrhov.";
				btnOK.Text = "Exportovať";
			}
			else if (m_operacia == "import")
			{
				this.Text = "Import z rozvrhov";
				labelPopis.Text = "Triedy, učitelia, predmety a učebne zo súboru programu na tvorbu rozvrhov, ktoré v programe ešte nie sú, sa pridajú.";
				btnOK.Text = "Importovať";
			}
			else
			{
				this.Text = "Synchronizácia s rozvrhmi";
				labelPopis.Text = "Zo súboru sa pridajú chýbajúce triedy, učitelia, predmety a učebne a potom sa doň uložia údaje tohto programu.";
				btnOK.Text = "Synchronizovať";
			}
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.labelSubor = new Label();
			this.editSubor = new TextBox();
			this.btnSubor = new Button();
			this.textVysledok = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(456, 46);
			this.labelSubor.Location = new Point(12, 66);
			this.labelSubor.Size = new Size(50, 18);
			this.labelSubor.Text = "Súbor:";
			this.editSubor.Location = new Point(64, 64);
			this.editSubor.Size = new Size(362, 20);
			this.editSubor.TabIndex = 0;
			this.btnSubor.Location = new Point(432, 63);
			this.btnSubor.Size = new Size(36, 22);
			this.btnSubor.TabIndex = 1;
			this.btnSubor.Text = "...";
			this.btnSubor.Click += new EventHandler(this.btnSubor_Click);
			this.textVysledok.Location = new Point(12, 96);
			this.textVysledok.Multiline = true;
			this.textVysledok.ReadOnly = true;
			this.textVysledok.ScrollBars = ScrollBars.Vertical;
			this.textVysledok.Size = new Size(456, 110);
			this.textVysledok.TabStop = false;
			this.btnOK.Location = new Point(272, 216);
			this.btnOK.Size = new Size(108, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(388, 216);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zavrieť";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(480, 252);
			this.Controls.AddRange(new Control[] { labelPopis, labelSubor, editSubor, btnSubor, textVysledok, btnOK, btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void btnSubor_Click(object sender, EventArgs e)
		{
			// Only export gets a save dialog, because the target file may not exist yet; import
			// and synchronisation must read an existing file, which btnOK_Click checks.
			FileDialog fd;
			if (m_operacia == "export")
				fd = new SaveFileDialog();
			else
				fd = new OpenFileDialog();
			fd.Filter = "Údaje pre rozvrhy (*.xml)|*.xml|Všetky súbory (*.*)|*.*";
			fd.FileName = editSubor.Text;
			if (fd.ShowDialog(this) == DialogResult.OK)
				editSubor.Text = fd.FileName;
			fd.Dispose();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string subor = editSubor.Text.Trim();
			// Export only needs a non-empty path, while import and synchronisation also require
			// that the file exists.
			if (subor == "" || (m_operacia != "export" && !File.Exists(subor)))
			{
				evberaMessageBox.Show(this, "Zvoľte súbor s údajmi pre rozvrhy.", "evbeRa Agenda - Oznam");
				return;
			}
			StringBuilder vysledok = new StringBuilder();
			Cursor = Cursors.WaitCursor;
			try
			{
				NacitajTabulky();
				if (m_operacia != "export")
				{
					XmlDocument dom = new XmlDocument();
					dom.Load(subor);
					// On a failed import the method returns here, before the export and before the
					// path is stored; the finally block still resets the cursor and shows whatever
					// text was collected.
					if (!Importuj(dom, vysledok))
						return;
				}
				if (m_operacia != "import")
				{
					// The tables are refilled after the import so that the export works from what
					// the database holds once the import's updates have been saved.
					NacitajTabulky();
					XmlDocument dom = Exportuj(vysledok);
					dom.Save(subor);
					vysledok.Append("Údaje boli uložené do súboru " + subor + ".\r\n");
				}
				// Reached only when everything above succeeded, so a failed run does not overwrite
				// the remembered path.
				m_Form.m_DataManag.SetDBSetting("rozvrhy_subor", subor);
			}
			catch (Exception ex)
			{
				Tools.EvidujCrash(ex);
				vysledok.Append("Chyba: " + ex.Message + "\r\n");
			}
			finally
			{
				Cursor = Cursors.Default;
				textVysledok.Text = vysledok.ToString();
			}
		}

		private void NacitajTabulky()
		{
			DataManag dm = m_Form.m_DataManag;
			// The returned flag is handed back to SafeCloseConnection, which lets that call know
			// whether the connection was already open before this method ran.
			bool wasOpen = dm.SafeOpenConnection();
			dm.FillTrieda();
			dm.FillUcitelia();
			dm.FillPredmet();
			dm.FillUcebna();
			dm.FillStudents();
			dm.FillStudentPredmet();
			dm.SafeCloseConnection(wasOpen);
		}

		private static string Hodnota(DataRow r, string stlpec)
		{
			// Yields "" both when the table lacks the column and when the value is DBNull, so
			// callers can write attributes without null checks.
			return r.Table.Columns.Contains(stlpec) && !r.IsNull(stlpec) ? r[stlpec].ToString() : "";
		}

		/// <summary>
		/// Attributes come as name/value pairs. A trailing name without a value is ignored because
		/// the loop needs i + 1 inside the array: with three strings, only the first pair is
		/// written.
		/// </summary>
		private static XmlNode Prvok(XmlDocument dom, XmlNode rodic, string meno, params string[] atributy)
		{
			XmlNode n = XMLTools.AddSubNode(dom, rodic, meno);
			for (int i = 0; i + 1 < atributy.Length; i += 2)
			{
				XmlAttribute a = dom.CreateAttribute(atributy[i]);
				a.Value = atributy[i + 1];
				n.Attributes.Append(a);
			}
			return n;
		}

		private XmlDocument Exportuj(StringBuilder vysledok)
		{
			MainDataSet ds = m_Form.GetDataSet();
			int rok = m_Form.m_CurrentYear;
			XmlDocument dom = new XmlDocument();
			XmlNode root = Prvok(dom, dom, "agenda_rozvrhy", "rok", rok.ToString());

			// pocty ziakov a trieda ziaka
			Hashtable triedaZiaka = new Hashtable();
			Hashtable pocty = new Hashtable();
			foreach (MainDataSet.StudentRow sr in ds.Student)
			{
				if (sr.RowState == DataRowState.Deleted || sr.YearID != rok || sr.IsNull("TriedaID"))
					continue;
				int tid = (int)sr["TriedaID"];
				triedaZiaka[sr.StudentID] = tid;
				pocty[tid] = (pocty.ContainsKey(tid) ? (int)pocty[tid] : 0) + 1;
			}

			XmlNode triedy = Prvok(dom, root, "triedy");
			int n = 0;
			foreach (MainDataSet.TriedaRow tr in ds.Trieda)
			{
				if (tr.RowState == DataRowState.Deleted || tr.YearID != rok)
					continue;
				Prvok(dom, triedy, "trieda", "id", tr.TriedaID.ToString(), "meno", Hodnota(tr, "Meno"), "skratka", Hodnota(tr, "p_skratka"),
					"rocnik", Hodnota(tr, "p_rocnik"), "ziakov", (pocty.ContainsKey(tr.TriedaID) ? pocty[tr.TriedaID].ToString() : "0"));
				n++;
			}
			vysledok.Append("Export: tried " + n);

			XmlNode ucitelia = Prvok(dom, root, "ucitelia");
			n = 0;
			// Teachers, subjects and rooms are exported without a year filter, unlike classes,
			// students and student-subject rows.
			foreach (MainDataSet.UcitelRow ur in ds.Ucitel)
			{
				if (ur.RowState == DataRowState.Deleted)
					continue;
				Prvok(dom, ucitelia, "ucitel", "id", ur.UcitelID.ToString(), "meno", Hodnota(ur, "p_meno"), "priezvisko", Hodnota(ur, "p_priezvisko"), "skratka", Hodnota(ur, "p_skratka"));
				n++;
			}
			vysledok.Append(", učiteľov " + n);

			XmlNode predmety = Prvok(dom, root, "predmety");
			n = 0;
			foreach (MainDataSet.PredmetRow pr in ds.Predmet)
			{
				if (pr.RowState == DataRowState.Deleted)
					continue;
				Prvok(dom, predmety, "predmet", "id", pr.PredmetID.ToString(), "meno", Hodnota(pr, "p_meno"), "skratka", Hodnota(pr, "p_skratka"));
				n++;
			}
			vysledok.Append(", predmetov " + n);

			XmlNode ucebne = Prvok(dom, root, "ucebne");
			n = 0;
			foreach (MainDataSet.UcebnaRow ucr in ds.Ucebna)
			{
				if (ucr.RowState == DataRowState.Deleted)
					continue;
				Prvok(dom, ucebne, "ucebna", "id", ucr.UcebnaID.ToString(), "nazov", Hodnota(ucr, "p_nazov"), "skratka", Hodnota(ucr, "p_skratka"), "kapacita", Hodnota(ucr, "p_kapacita"));
				n++;
			}
			vysledok.Append(", učební " + n);

			// uvazky: trieda - predmet - ucitel s poctom ziakov
			Hashtable uvazky = new Hashtable();
			// Hashtable enumeration order is not insertion order, so this list keeps the keys in
			// first-seen order for the output.
			ArrayList poradie = new ArrayList();
			foreach (MainDataSet.StudentPredmetRow spr in ds.StudentPredmet)
			{
				if (spr.RowState == DataRowState.Deleted || spr.YearID != rok || !triedaZiaka.ContainsKey(spr.StudentID))
					continue;
				string kluc = triedaZiaka[spr.StudentID] + ";" + spr.PredmetID + ";" + spr.UcitelID;
				if (!uvazky.ContainsKey(kluc))
				{
					uvazky[kluc] = 0;
					poradie.Add(kluc);
				}
				uvazky[kluc] = (int)uvazky[kluc] + 1;
			}
			XmlNode uvazkyNode = Prvok(dom, root, "uvazky");
			foreach (string kluc in poradie)
			{
				// The key is split back into its three IDs, which works because integer IDs never
				// contain ';'.
				string[] k = kluc.Split(';');
				Prvok(dom, uvazkyNode, "uvazok", "trieda", k[0], "predmet", k[1], "ucitel", k[2], "ziakov", uvazky[kluc].ToString());
			}
			vysledok.Append(", úväzkov " + poradie.Count + ".\r\n");
			return dom;
		}

		private bool Importuj(XmlDocument dom, StringBuilder vysledok)
		{
			XmlNode root = dom.SelectSingleNode("agenda_rozvrhy");
			if (root == null)
			{
				evberaMessageBox.Show(this, "Súbor neobsahuje údaje pre rozvrhy.", "evbeRa Agenda - Oznam");
				return false;
			}
			MainDataSet ds = m_Form.GetDataSet();
			DataManag dm = m_Form.m_DataManag;
			int rok = m_Form.m_CurrentYear;

			// existujuce nazvy
			Hashtable triedy = new Hashtable();
			foreach (MainDataSet.TriedaRow tr in ds.Trieda)
				if (tr.RowState != DataRowState.Deleted && tr.YearID == rok)
					triedy[Hodnota(tr, "Meno").Trim().ToLower()] = true;
			Hashtable ucitelia = new Hashtable();
			foreach (MainDataSet.UcitelRow ur in ds.Ucitel)
				if (ur.RowState != DataRowState.Deleted)
					ucitelia[(Hodnota(ur, "p_priezvisko") + " " + Hodnota(ur, "p_meno")).Trim().ToLower()] = true;
			Hashtable predmety = new Hashtable();
			foreach (MainDataSet.PredmetRow pr in ds.Predmet)
				if (pr.RowState != DataRowState.Deleted)
					predmety[Hodnota(pr, "p_meno").Trim().ToLower()] = true;
			Hashtable ucebne = new Hashtable();
			foreach (MainDataSet.UcebnaRow ucr in ds.Ucebna)
				if (ucr.RowState != DataRowState.Deleted)
					ucebne[Hodnota(ucr, "p_nazov").Trim().ToLower()] = true;

			int noveTriedy = 0, noviUcitelia = 0, novePredmety = 0, noveUcebne = 0;
			foreach (XmlNode n in root.SelectNodes("triedy/trieda"))
			{
				string meno = Atribut(n, "meno");
				// Each new name is added to the set right after its row, so a name repeated in the
				// file is imported only once.
				if (meno == "" || triedy.ContainsKey(meno.ToLower()))
					continue;
				MainDataSet.TriedaRow tr = ds.Trieda.NewTriedaRow();
				// IDs come from the data manager, not from the file's id attributes, which the
				// import ignores.
				tr.TriedaID = dm.GetNewID();
				tr.YearID = rok;
				tr["Meno"] = meno;
				if (Atribut(n, "skratka") != "")
					tr["p_skratka"] = Atribut(n, "skratka");
				int rocnik;
				// The year of study is set only when the attribute parses as an integer; otherwise
				// the column keeps the row's default.
				if (int.TryParse(Atribut(n, "rocnik"), out rocnik))
					tr["p_rocnik"] = rocnik;
				ds.Trieda.AddTriedaRow(tr);
				triedy[meno.ToLower()] = true;
				noveTriedy++;
			}
			foreach (XmlNode n in root.SelectNodes("ucitelia/ucitel"))
			{
				string meno = Atribut(n, "meno");
				string priezvisko = Atribut(n, "priezvisko");
				string kluc = (priezvisko + " " + meno).Trim().ToLower();
				// If both the first name and the surname are empty, the trimmed key is "" and the
				// entry is skipped.
				if (kluc == "" || ucitelia.ContainsKey(kluc))
					continue;
				MainDataSet.UcitelRow ur = ds.Ucitel.NewUcitelRow();
				ur.UcitelID = dm.GetNewID();
				ur["p_meno"] = meno;
				ur["p_priezvisko"] = priezvisko;
				if (Atribut(n, "skratka") != "")
					ur["p_skratka"] = Atribut(n, "skratka");
				ds.Ucitel.AddUcitelRow(ur);
				ucitelia[kluc] = true;
				noviUcitelia++;
			}
			foreach (XmlNode n in root.SelectNodes("predmety/predmet"))
			{
				string meno = Atribut(n, "meno");
				if (meno == "" || predmety.ContainsKey(meno.ToLower()))
					continue;
				MainDataSet.PredmetRow pr = ds.Predmet.NewPredmetRow();
				pr.PredmetID = dm.GetNewID();
				pr["p_meno"] = meno;
				if (Atribut(n, "skratka") != "")
					pr["p_skratka"] = Atribut(n, "skratka");
				ds.Predmet.AddPredmetRow(pr);
				predmety[meno.ToLower()] = true;
				novePredmety++;
			}
			foreach (XmlNode n in root.SelectNodes("ucebne/ucebna"))
			{
				string nazov = Atribut(n, "nazov");
				if (nazov == "" || ucebne.ContainsKey(nazov.ToLower()))
					continue;
				// Rooms are built as a plain DataRow by column name rather than through a typed
				// row helper.
				DataRow ucr = ds.Ucebna.NewRow();
				ucr["UcebnaID"] = dm.GetNewID();
				ucr["p_nazov"] = nazov;
				if (Atribut(n, "skratka") != "")
					ucr["p_skratka"] = Atribut(n, "skratka");
				int kapacita;
				if (int.TryParse(Atribut(n, "kapacita"), out kapacita))
					ucr["p_kapacita"] = kapacita;
				ds.Ucebna.Rows.Add(ucr);
				ucebne[nazov.ToLower()] = true;
				noveUcebne++;
			}

			bool ok = true;
			// `&=` always evaluates the right side, so every table with new rows is still sent to
			// the database even after an earlier Update has failed.
			if (noveTriedy > 0) ok &= dm.Update("Trieda");
			if (noviUcitelia > 0) ok &= dm.Update("Ucitel");
			if (novePredmety > 0) ok &= dm.Update("Predmet");
			if (noveUcebne > 0) ok &= dm.Update("Ucebna");
			if (!ok)
			{
				evberaMessageBox.Show(this, "Importované údaje sa nepodarilo uložiť do databázy.", "evbeRa Agenda - Chybové hlásenie");
				return false;
			}
			vysledok.Append("Import: nových tried " + noveTriedy + ", učiteľov " + noviUcitelia + ", predmetov " + novePredmety + ", učební " + noveUcebne + ".\r\n");
			return true;
		}

		/// <summary>
		/// A missing attribute yields "", and values are trimmed, so import checks treat absent and
		/// blank attributes the same way.
		/// </summary>
		private static string Atribut(XmlNode n, string meno)
		{
			XmlAttribute a = n.Attributes[meno];
			return a == null ? "" : a.Value.Trim();
		}
	}
}

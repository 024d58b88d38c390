/*
 * Carries the checked classes of the current school year into the next one, each one grade higher,
 * together with their pupils. On construction the dialog loads class and pupil rows for both years
 * into the shared data set. It then lists current-year classes sorted by name, with pupil counts
 * and proposed new names. Classes that already have a row in the next year are greyed and
 * unchecked. Edits to the selected row's name and grade are written into the PrechodTriedy object
 * kept in the item's Tag. On confirmation UrobPrechod adds copies of class, pupil and related rows
 * to the data set and calls Update on each table, with the static helpers doing the row copies and
 * skipping targets that already exist.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Prechod do ďalšieho školského roka: označené triedy sa skopírujú do nasledujúceho roka o ročník vyššie
	/// (s novým názvom) a s nimi ich žiaci (Student, StudentExtra, StudentRIS, StudentProperty). Triedy,
	/// ktoré končia (neoznačené), ani žiaci s ukončeným štúdiom neprechádzajú. Čo už v ďalšom roku je, sa neprepisuje.
	/// </summary>
	public class frmPrechod : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		/// <summary>
		/// Captured once in the constructor; every query and copy uses this year as source and
		/// m_rok + 1 as target, even if the main form's year changes later.
		/// </summary>
		private int m_rok;

		private Label labelPopis;
		private ListView listTriedy;
		private ColumnHeader colTrieda;
		private ColumnHeader colRocnik;
		private ColumnHeader colZiakov;
		private ColumnHeader colNovaTrieda;
		private ColumnHeader colNovyRocnik;
		private Label labelNovyNazov;
		private TextBox editNovyNazov;
		private Label labelNovyRocnik;
		private NumericUpDown numNovyRocnik;
		private Button btnOK;
		private Button btnCancel;

		public frmPrechod(MainForm aForm)
		{
			m_Form = aForm;
			m_rok = m_Form.m_CurrentYear;
			InitializeComponent();
			labelPopis.Text = "Označené triedy prejdú zo školského roka " + Tools.GetYearString(m_rok) + " do roka " + Tools.GetYearString(m_rok + 1) +
				" aj so svojimi žiakmi. Triedy, ktoré končia, odznačte. Názov a ročník novej triedy zmeníte pod zoznamom.";
			NaplnTriedy();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.listTriedy = new ListView();
			this.colTrieda = new ColumnHeader();
			this.colRocnik = new ColumnHeader();
			this.colZiakov = new ColumnHeader();
			this.colNovaTrieda = new ColumnHeader();
			this.colNovyRocnik = new ColumnHeader();
			this.labelNovyNazov = new Label();
			this.editNovyNazov = new TextBox();
			this.labelNovyRocnik = new Label();
			this.numNovyRocnik = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numNovyRocnik)).BeginInit();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(496, 46);
			this.colTrieda.Text = "Trieda";
			this.colTrieda.Width = 120;
			this.colRocnik.Text = "Ročník";
			this.colRocnik.Width = 60;
			this.colZiakov.Text = "Žiakov";
			this.colZiakov.Width = 60;
			this.colNovaTrieda.Text = "Nová trieda";
			this.colNovaTrieda.Width = 120;
			this.colNovyRocnik.Text = "Nový ročník";
			this.colNovyRocnik.Width = 80;
			this.listTriedy.CheckBoxes = true;
			this.listTriedy.Columns.AddRange(new ColumnHeader[] { colTrieda, colRocnik, colZiakov, colNovaTrieda, colNovyRocnik });
			this.listTriedy.FullRowSelect = true;
			this.listTriedy.HideSelection = false;
			this.listTriedy.MultiSelect = false;
			this.listTriedy.Location = new Point(12, 60);
			this.listTriedy.Size = new Size(496, 280);
			this.listTriedy.TabIndex = 0;
			this.listTriedy.View = View.Details;
			this.listTriedy.SelectedIndexChanged += new EventHandler(this.listTriedy_SelectedIndexChanged);
			this.labelNovyNazov.Location = new Point(12, 352);
			this.labelNovyNazov.Size = new Size(90, 18);
			this.labelNovyNazov.Text = "Nová trieda:";
			this.editNovyNazov.Enabled = false;
			this.editNovyNazov.Location = new Point(104, 350);
			this.editNovyNazov.Size = new Size(140, 20);
			this.editNovyNazov.TabIndex = 1;
			this.editNovyNazov.TextChanged += new EventHandler(this.editNovyNazov_TextChanged);
			this.labelNovyRocnik.Location = new Point(260, 352);
			this.labelNovyRocnik.Size = new Size(80, 18);
			this.labelNovyRocnik.Text = "Nový ročník:";
			this.numNovyRocnik.Enabled = false;
			this.numNovyRocnik.Location = new Point(344, 350);
			this.numNovyRocnik.Maximum = new decimal(20);
			this.numNovyRocnik.Minimum = new decimal(0);
			this.numNovyRocnik.Size = new Size(60, 20);
			this.numNovyRocnik.TabIndex = 2;
			this.numNovyRocnik.ValueChanged += new EventHandler(this.numNovyRocnik_ValueChanged);
			this.btnOK.Location = new Point(328, 386);
			this.btnOK.Size = new Size(90, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "Prechod";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(424, 386);
			this.btnCancel.Size = new Size(84, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(520, 422);
			this.Controls.AddRange(new Control[] { labelPopis, listTriedy, labelNovyNazov, editNovyNazov, labelNovyRocnik, numNovyRocnik, btnOK, btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Prechod do ďalšieho školského roka";
			((System.ComponentModel.ISupportInitialize)(this.numNovyRocnik)).EndInit();
			this.ResumeLayout(false);
		}

		// udaje jednej triedy v zozname
		private class PrechodTriedy
		{
			/// <summary>
			/// The ID stays the same in both years; the copied class is told apart only by YearID.
			/// </summary>
			public int TriedaID;
			public int Rocnik;
			public string NovaTrieda;
			public int NovyRocnik;
			/// <summary>
			/// True when a Trieda row with this ID already exists for the next year; such classes
			/// cannot be edited or transferred again.
			/// </summary>
			public bool UzExistuje;
		}

		private void NaplnTriedy()
		{
			DataManag dm = m_Form.m_DataManag;
			bool wasOpen = dm.SafeOpenConnection();
			// Both years are loaded so that the existence check below can see classes already
			// transferred.
			dm.SetYearStudentParameters(m_Form.m_db.DATrieda, new int[] { m_rok, m_rok + 1 }, null);
			dm.FillSimple("Trieda");
			dm.SetYearStudentParameters(m_Form.m_db.DAStudent, new int[] { m_rok, m_rok + 1 }, null);
			dm.FillSimple("Student");
			dm.SafeCloseConnection(wasOpen);

			Hashtable pocty = new Hashtable();
			foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
			{
				// Counts only live current-year pupils that have a class, so three such pupils in
				// class 5 give pocty[5] = 3.
				if (sr.RowState == DataRowState.Deleted || sr.YearID != m_rok || sr.IsNull("TriedaID"))
					continue;
				int tid = (int)sr["TriedaID"];
				pocty[tid] = (pocty.ContainsKey(tid) ? (int)pocty[tid] : 0) + 1;
			}

			ArrayList triedy = new ArrayList();
			foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
			{
				if (tr.RowState != DataRowState.Deleted && tr.YearID == m_rok)
					triedy.Add(tr);
			}
			triedy.Sort(new PorovnajTriedy());

			listTriedy.BeginUpdate();
			foreach (MainDataSet.TriedaRow tr in triedy)
			{
				PrechodTriedy pt = new PrechodTriedy();
				pt.TriedaID = tr.TriedaID;
				// A missing grade counts as 0, so the proposed grade is 1 and the Roman-numeral
				// renaming cannot apply.
				pt.Rocnik = tr.IsNull("p_rocnik") ? 0 : (int)tr["p_rocnik"];
				pt.NovyRocnik = pt.Rocnik + 1;
				pt.NovaTrieda = NovyNazov(tr["Meno"].ToString(), pt.Rocnik, pt.NovyRocnik);
				pt.UzExistuje = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(tr.TriedaID, m_rok + 1) != null;

				ListViewItem item = new ListViewItem(tr["Meno"].ToString());
				item.SubItems.Add(pt.Rocnik.ToString());
				item.SubItems.Add(pocty.ContainsKey(tr.TriedaID) ? pocty[tr.TriedaID].ToString() : "0");
				item.SubItems.Add(pt.UzExistuje ? "(už prešla)" : pt.NovaTrieda);
				item.SubItems.Add(pt.UzExistuje ? "" : pt.NovyRocnik.ToString());
				item.Tag = pt;
				// Checked by default, so the user unchecks the classes that end.
				item.Checked = !pt.UzExistuje;
				if (pt.UzExistuje)
					item.ForeColor = SystemColors.GrayText;
				listTriedy.Items.Add(item);
			}
			listTriedy.EndUpdate();
		}

		private class PorovnajTriedy : IComparer
		{
			public int Compare(object x, object y)
			{
				// Culture-aware comparison, so names with accented letters sort in the local
				// order.
				return String.Compare(((DataRow)x)["Meno"].ToString(), ((DataRow)y)["Meno"].ToString(), StringComparison.CurrentCulture);
			}
		}

		/// <summary>
		/// The index equals the grade and index 0 is empty, so Roman renaming works only for grades
		/// 1 to 13.
		/// </summary>
		private static readonly string[] m_rimske = new string[] { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII", "XIII" };

		/// <summary>
		/// Názov triedy o ročník vyššie: ročník na začiatku názvu (arabsky alebo rímsky) sa nahradí novým,
		/// napr. "1.A" -> "2.A", "IV.B" -> "V.B". Iný názov zostáva.
		/// </summary>
		public static string NovyNazov(string meno, int rocnik, int novyRocnik)
		{
			if (meno == null)
				return "";
			int i = 0;
			while (i < meno.Length && char.IsDigit(meno[i]))
				i++;
			// Compares the whole digit prefix as text. "1.A" with grade 1 gives i = 1 and returns
			// "2.A", but "01.A" does not match "1".
			if (i > 0 && meno.Substring(0, i) == rocnik.ToString())
				return novyRocnik + meno.Substring(i);
			i = 0;
			// Takes the longest prefix made only of I, V and X. For "IV.B" the scan stops at the
			// dot with i = 2, and with grades 4 and 5 the name becomes "V.B".
			while (i < meno.Length && "IVX".IndexOf(meno[i]) >= 0)
				i++;
			if (i > 0 && rocnik > 0 && rocnik < m_rimske.Length && novyRocnik < m_rimske.Length && meno.Substring(0, i) == m_rimske[rocnik])
				return m_rimske[novyRocnik] + meno.Substring(i);
			return meno;
		}

		/// <summary>
		/// Set while the selection handler fills the editors, so that the two change handlers do
		/// not write the filled-in values back into the selected class.
		/// </summary>
		private bool m_plnim = false;

		private void listTriedy_SelectedIndexChanged(object sender, EventArgs e)
		{
			PrechodTriedy pt = listTriedy.SelectedItems.Count == 1 ? (PrechodTriedy)listTriedy.SelectedItems[0].Tag : null;
			m_plnim = true;
			editNovyNazov.Enabled = numNovyRocnik.Enabled = pt != null && !pt.UzExistuje;
			editNovyNazov.Text = pt == null ? "" : pt.NovaTrieda;
			// Clamped to the control's 0 to 20 range because assigning a Value outside Minimum and
			// Maximum throws ArgumentOutOfRangeException.
			numNovyRocnik.Value = pt == null ? 0 : Math.Min(Math.Max(pt.NovyRocnik, 0), 20);
			m_plnim = false;
		}

		private void editNovyNazov_TextChanged(object sender, EventArgs e)
		{
			if (m_plnim || listTriedy.SelectedItems.Count != 1)
				return;
			PrechodTriedy pt = (PrechodTriedy)listTriedy.SelectedItems[0].Tag;
			// Trimmed, so a name of only spaces becomes empty and btnOK_Click refuses to proceed.
			// SubItems[3] is the "Nová trieda" column.
			pt.NovaTrieda = editNovyNazov.Text.Trim();
			listTriedy.SelectedItems[0].SubItems[3].Text = pt.NovaTrieda;
		}

		private void numNovyRocnik_ValueChanged(object sender, EventArgs e)
		{
			if (m_plnim || listTriedy.SelectedItems.Count != 1)
				return;
			PrechodTriedy pt = (PrechodTriedy)listTriedy.SelectedItems[0].Tag;
			pt.NovyRocnik = (int)numNovyRocnik.Value;
			// SubItems[4] is the "Nový ročník" column.
			listTriedy.SelectedItems[0].SubItems[4].Text = pt.NovyRocnik.ToString();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ArrayList vybrane = new ArrayList();
			foreach (ListViewItem item in listTriedy.Items)
			{
				PrechodTriedy pt = (PrechodTriedy)item.Tag;
				if (!item.Checked || pt.UzExistuje)
					continue;
				// The first checked class without a name stops the whole action before anything is
				// changed.
				if (pt.NovaTrieda == "")
				{
					evberaMessageBox.Show(this, "Trieda " + item.Text + " nemá zadaný nový názov.", "evbeRa Agenda - Oznam");
					return;
				}
				vybrane.Add(pt);
			}
			if (vybrane.Count == 0)
			{
				evberaMessageBox.Show(this, "Nie je označená žiadna trieda, ktorá má prejsť do ďalšieho školského roka.", "evbeRa Agenda - Oznam");
				return;
			}
			// Both No and Cancel abort.
			if (evberaMessageBox.Show(this, "Do školského roka " + Tools.GetYearString(m_rok + 1) + " prejde " + vybrane.Count + " tried aj s ich žiakmi.\n\nPokračovať?",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			int pocetZiakov;
			Cursor = Cursors.WaitCursor;
			try
			{
				pocetZiakov = UrobPrechod(vybrane);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			// -1 means saving failed and the error was already shown, so the dialog stays open.
			if (pocetZiakov < 0)
				return;
			evberaMessageBox.Show(this, "Do školského roka " + Tools.GetYearString(m_rok + 1) + " prešlo " + vybrane.Count + " tried a " + pocetZiakov + " žiakov.",
				"evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Skopíruje triedy a ich žiakov do ďalšieho roka a uloží. Vráti počet žiakov, pri chybe -1.
		/// </summary>
		private int UrobPrechod(ArrayList vybrane)
		{
			DataManag dm = m_Form.m_DataManag;
			MainDataSet ds = m_Form.GetDataSet();
			int novyRok = m_rok + 1;
			bool wasOpen = dm.SafeOpenConnection();
			try
			{
				// StudentGlobal is needed for the end-of-study check. The other tables are loaded
				// for both years so that checks against the target year see existing rows.
				dm.FillStudentGlobal();
				dm.SetYearStudentParameters(m_Form.m_db.DAStudentExtra, new int[] { m_rok, novyRok }, null);
				dm.FillSimple("StudentExtra");
				dm.SetYearStudentParameters(m_Form.m_db.DAStudentRIS, new int[] { m_rok, novyRok }, null);
				dm.FillSimple("StudentRIS");
				dm.SetYearStudentParameters(m_Form.m_db.DAStudentProperty, new int[] { m_rok, novyRok }, null);
				dm.FillSimple("StudentProperty");

				Hashtable triedy = new Hashtable();
				foreach (PrechodTriedy pt in vybrane)
				{
					MainDataSet.TriedaRow stara = ds.Trieda.FindByTriedaIDYearID(pt.TriedaID, m_rok);
					MainDataSet.TriedaRow nova = ds.Trieda.NewTriedaRow();
					// All columns are copied, including TriedaID, so the new class keeps its ID
					// and the copied pupils still point to it.
					KopirujRiadok(stara, nova);
					nova.YearID = novyRok;
					nova["Meno"] = pt.NovaTrieda;
					nova["p_rocnik"] = pt.NovyRocnik;
					if (!stara.IsNull("p_skratka"))
						nova["p_skratka"] = NovyNazov(stara["p_skratka"].ToString(), pt.Rocnik, pt.NovyRocnik);
					ds.Trieda.AddTriedaRow(nova);
					triedy[pt.TriedaID] = true;
				}

				// studium konci pred zaciatkom noveho roka
				DateTime zaciatok = new DateTime(novyRok, 9, 1);
				// Pupils are gathered first and added in a second loop, because adding rows to
				// ds.Student while enumerating it would break the foreach.
				ArrayList ziaci = new ArrayList();
				foreach (MainDataSet.StudentRow sr in ds.Student)
				{
					if (sr.RowState == DataRowState.Deleted || sr.YearID != m_rok || sr.IsNull("TriedaID") || !triedy.ContainsKey((int)sr["TriedaID"]))
						continue;
					// A pupil who already has a row in the next year is left alone.
					if (ds.Student.FindByStudentIDYearIDKopia(sr.StudentID, novyRok, sr.Kopia) != null)
						continue;
					MainDataSet.StudentGlobalRow sg = ds.StudentGlobal.FindByStudentIDKopia(sr.StudentID, sr.Kopia);
					// Skips pupils whose study ends before 1 September of the new year. An end on
					// 31 August is skipped, an end on 1 September is kept, and a pupil without a
					// StudentGlobal row is kept.
					if (sg != null && !sg.IsNull("p_koniec_studia") && ((DateTime)sg["p_koniec_studia"]).CompareTo(zaciatok) < 0)
						continue;
					ziaci.Add(sr);
				}
				foreach (MainDataSet.StudentRow sr in ziaci)
				{
					MainDataSet.StudentRow nova = ds.Student.NewStudentRow();
					KopirujRiadok(sr, nova);
					nova.YearID = novyRok;
					ds.Student.AddStudentRow(nova);

					MainDataSet.StudentExtraRow ser = ds.StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, m_rok, sr.Kopia);
					if (ser != null)
						copyStudentExtraRow(m_Form, ser, novyRok);
					MainDataSet.StudentRISRow srr = ds.StudentRIS.FindByStudentIDYearIDKopia(sr.StudentID, m_rok, sr.Kopia);
					// The RIS row is copied only if the target year has none.
					if (srr != null && ds.StudentRIS.FindByStudentIDYearIDKopia(sr.StudentID, novyRok, sr.Kopia) == null)
					{
						MainDataSet.StudentRISRow nr = ds.StudentRIS.NewStudentRISRow();
						KopirujRiadok(srr, nr);
						nr.YearID = novyRok;
						ds.StudentRIS.AddStudentRISRow(nr);
					}
					copyStudentPropertyRow(m_Form, sr.StudentID, sr.Kopia, m_rok, novyRok);
				}

				// The && chain stops at the first Update that returns false; later tables are not
				// attempted.
				bool ok = dm.Update("Trieda") && dm.Update("Student") && dm.Update("StudentExtra") && dm.Update("StudentRIS") && dm.Update("StudentProperty");
				if (!ok)
				{
					evberaMessageBox.Show(this, "Prechod sa nepodarilo uložiť do databázy.", "evbeRa Agenda - Chybové hlásenie");
					return -1;
				}
				dm.m_tablesFillInfo.InvalidujVsetko();
				// Counts only pupils actually copied, not those skipped above.
				return ziaci.Count;
			}
			finally
			{
				// Runs on success, on failure and on exceptions, passing back the flag from
				// SafeOpenConnection.
				dm.SafeCloseConnection(wasOpen);
			}
		}

		/// <summary>
		/// Hodnoty všetkých stĺpcov riadku do nového riadku tej istej tabuľky (bez počítaných stĺpcov).
		/// </summary>
		public static void KopirujRiadok(DataRow z, DataRow na)
		{
			foreach (DataColumn c in z.Table.Columns)
			{
				// Read-only and expression columns are not assigned.
				if (c.ReadOnly || c.Expression != "")
					continue;
				// Key columns such as YearID are copied too, so callers must change YearID before
				// adding the row, or it would clash with the source row's key.
				na[c.ColumnName] = z[c];
			}
		}

		/// <summary>
		/// Skopíruje riadok StudentExtra žiaka do roka yearTo, ak tam ešte nie je. Neukladá.
		/// </summary>
		public static void copyStudentExtraRow(MainForm m_Form, MainDataSet.StudentExtraRow ser, int yearTo)
		{
			MainDataSet ds = m_Form.GetDataSet();
			// An existing target row is kept unchanged.
			if (ds.StudentExtra.FindByStudentIDYearIDKopia(ser.StudentID, yearTo, ser.Kopia) != null)
				return;
			MainDataSet.StudentExtraRow nova = ds.StudentExtra.NewStudentExtraRow();
			KopirujRiadok(ser, nova);
			nova.YearID = yearTo;
			ds.StudentExtra.AddStudentExtraRow(nova);
		}

		/// <summary>
		/// Skopíruje vlastnosti žiaka (StudentProperty) z roka yearidFrom do roka yearidTo; vlastnosť, ktorú žiak
		/// v cieľovom roku už má, sa neprepíše. Tabuľka musí byť načítaná pre oba roky. Neukladá.
		/// </summary>
		public static void copyStudentPropertyRow(MainForm frmMain, int studid, int kopia, int yearidFrom, int yearidTo)
		{
			MainDataSet ds = frmMain.GetDataSet();
			// Rows are collected first because adding rows to StudentProperty inside the foreach
			// over it would break the enumeration.
			ArrayList kopirovat = new ArrayList();
			foreach (MainDataSet.StudentPropertyRow spr in ds.StudentProperty)
			{
				if (spr.RowState == DataRowState.Deleted)
					continue;
				if (spr.StudentID == studid && spr.Kopia == kopia && spr.YearID == yearidFrom)
					kopirovat.Add(spr);
			}
			foreach (MainDataSet.StudentPropertyRow spr in kopirovat)
			{
				// Checked per property, so only properties missing in the target year are copied.
				if (ds.StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia, spr.Property, studid, yearidTo) != null)
					continue;
				MainDataSet.StudentPropertyRow nova = ds.StudentProperty.NewStudentPropertyRow();
				KopirujRiadok(spr, nova);
				nova.YearID = yearidTo;
				ds.StudentProperty.AddStudentPropertyRow(nova);
			}
		}
	}
}

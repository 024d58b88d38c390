/*
 * Builds and edits the admission-exam grid of the main form in one of two modes. The overview mode
 * has one result column per exam part plus an overall result. The single-part mode holds criterion
 * scores, a weighted total, a criteria check, the result, an optional term and a note.
 * FillComboSkusky fills the filter combo. FillDataGrid reads the selection, resolves the pass and
 * fail result IDs and rebuilds m_DSPrimacky with the matching table, binding it with a table style
 * unless printing. UpdateSucet, PrijimackyVyhodnot, Save and the mouse handlers all work on that
 * table and on the selected part, so FillDataGrid must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace agenda2
{
    public class PrimackyDataGrid : agenda2.ZnamkyKruzkyCommon
	{
		/// <summary>
		/// When true, the fill methods still build the table but skip touching the grid's bindings,
		/// styles and visibility.
		/// </summary>
		private bool m_bPrint;
		/// <summary>
		/// Recreated by every FillDataGrid and holding either "tPrehlad" or "tSkuska"; evaluation,
		/// saving and GetDataTable read whichever the current mode built.
		/// </summary>
		public DataSet m_DSPrimacky;
		private bool m_bModified;
		/// <summary>
		/// -1 selects the overview; any other value is the PrimacieSkuskyID of the part shown in
		/// detail.
		/// </summary>
		public int m_SelectedPrimaciaSkuska;
		/// <summary>
		/// 0 shows all terms of the part; 1 to 3 keeps only rows whose p_termin equals that number.
		/// </summary>
		public int m_SelectedTermin;
		/// <summary>
		/// True when the part has an overall minimum or per-criterion minima; it adds the Splna
		/// column and enables automatic evaluation of a part. The overview resets it to false.
		/// </summary>
		private bool m_bPouzivatMinima;
		/// <summary>
		/// The code column of the last single-part style, kept so the right-click menu can switch
		/// it to editable.
		/// </summary>
		private DataGridStudentTextBoxColumn m_dgstbcStudentKod;
		/// <summary>
		/// Pass and fail result IDs picked in FillDataGrid; they stay -1 when no result row
		/// qualifies.
		/// </summary>
		private int m_iPrijatyID = -1;
		private int m_iNeprijatyID = -1;
		public Color m_ColorAlternateBack = Color.FromArgb(222, 227, 255);
		private bool m_bShowTerminy = true;
		/// <summary>
		/// Per-student breakdown of the weighted total, written by UpdateSucet and shown as the
		/// tooltip of the total cell.
		/// </summary>
		private Dictionary<int, string> m_student2sucetTooltip = new Dictionary<int, string>();

		public PrimackyDataGrid(MainForm aForm, bool print)
            : base(aForm)
		{
			m_Form = aForm;
			m_bPrint = print;
		}

		/// <summary>
		/// The combo always starts with "Prehľad" (value -1), selected and mirrored into
		/// m_SelectedPrimaciaSkuska, followed by one item per part. With m_reg2013cached set, each
		/// non-blank Termin1..Termin3 adds another item whose m_Data is "partID#term". For example,
		/// part 7 with a second term gives "7#2", which FillDataGrid parses back.
		/// </summary>
		public void FillComboSkusky()
		{
            m_Form.MC.comboKruzkyFilter.Items.Clear();
			m_Form.MC.comboKruzkyFilter.BeginUpdate();

            MainTools.ComboItem item;
            item = new MainTools.ComboItem(-1, "Prehľad");
            m_Form.MC.comboKruzkyFilter.Items.Add(item);
			m_SelectedPrimaciaSkuska = -1;
			m_Form.MC.comboKruzkyFilter.SelectedItem = item;

			foreach (MainDataSet.PrimacieSkuskyRow r in m_Form.GetDataSet().PrimacieSkusky)
			{
				item = new MainTools.ComboItem();
				item.m_Value = (int)r["PrimacieSkuskyID"];
				item.m_Text = r["p_Nazov"].ToString();
				m_Form.MC.comboKruzkyFilter.Items.Add(item);

				if (MainForm.m_reg2013cached)
				{
					// zoznam terminov:
					for (int i = 1; i <= 3; i++)
					{
						if (r["Termin" + i] != System.DBNull.Value)
						{
							string sTermin = r["Termin" + i].ToString().Trim();
							if (sTermin != "")
							{
								item = new MainTools.ComboItem();
								item.m_Value = (int)r["PrimacieSkuskyID"];
								item.m_Text = r["p_Nazov"].ToString() + " - " + sTermin;
								item.m_Data = r.PrimacieSkuskyID + "#" + i;
								m_Form.MC.comboKruzkyFilter.Items.Add(item);
							}
						}
					}
				}
			}

			m_Form.MC.comboKruzkyFilter.EndUpdate();
            // Resizes the drop-down after all items exist so the longest "part - term" text fits.
            DataManag.ComboFixDropDownWidth(((DevComponents.DotNetBar.ComboBoxItem)m_Form.MC.comboKruzkyFilter.m_control).ComboBoxEx);
		}

		/// <summary>
		/// Resolves the selection, then dispatches to the overview or single-part fill. Example:
		/// m_Value 7 with m_Data "7#2" matches the prefix "7#", the rest "2" gives term 2. A plain
		/// part item has null m_Data, so its term is 0.
		/// </summary>
		public void FillDataGrid()
		{
			m_bModified = false;

			MainTools.ComboItem item = (MainTools.ComboItem)m_Form.MC.comboKruzkyFilter.SelectedItem;
			if (item != null)
			{
				m_SelectedPrimaciaSkuska = item.m_Value;
				if (item.m_Data != null && item.m_Data.StartsWith(m_SelectedPrimaciaSkuska + "#"))
					m_SelectedTermin = MainTools.Tools.StrToInt(item.m_Data.Substring(m_SelectedPrimaciaSkuska.ToString().Length + 1), 0);
				else
					m_SelectedTermin = 0;
			}
			else
			{
				m_SelectedPrimaciaSkuska = -1;

				m_SelectedTermin = 0;
			}

			// Drops the grid's bindings before the dataset they point to is replaced.
			if (!m_bPrint)
				m_Form.GetDataGridZnamky().DataBindings.Clear();
			// The wait cursor is ended by the fill methods, including the early return of the
			// single-part fill.
			m_Form.BeginWaitCursor();

			// A fresh dataset per fill discards grid edits; m_bModified was reset above to match.
			m_DSPrimacky = new DataSet("DSPrimacky");
            m_iPrijatyID = -1;
            m_iNeprijatyID = -1;
            // Any result row flagged as passed can serve as the pass ID, but a row named exactly
            // "Prijatý" wins; the same rule picks the fail ID with "Neprijatý". Rows with bPrijaty
            // null are ignored, and so are the built-in results 0 and 1 (not an applicant, an applicant),
            // which the database keeps with bPrijaty False, as a Yes/No field is never null.
            foreach (MainDataSet.PrimackyVysledokRow r in m_Form.GetDataSet().PrimackyVysledok)
            {
                if (!r.IsbPrijatyNull() && r.VysledokID > 1)
                {
                    if (r.bPrijaty)
                    {
                        // Example: passing rows 3 and 5 named "Dobre" and "Prijatý" give 3 first,
                        // then 5 replaces it by name; with no named row the first passing row is
                        // kept.
                        if (m_iPrijatyID == -1 || r["Vysledok"].ToString() == "Prijatý")
                            m_iPrijatyID = r.VysledokID;
                    }
                    else
                    {
                        if (m_iNeprijatyID == -1 || r["Vysledok"].ToString() == "Neprijatý")
                            m_iNeprijatyID = r.VysledokID;
                    }
                }
            }
            if (m_SelectedPrimaciaSkuska == -1)
            {
                FillDataGridPrehlad();
            }
            else
                FillDataGridSkuska();
		}

        /// <summary>
        /// Returns the table of the current mode, so callers must not cache it across a
        /// FillDataGrid.
        /// </summary>
        public override DataTable GetDataTable()
        {
            if (m_SelectedPrimaciaSkuska == -1)
            {
                return m_DSPrimacky.Tables["tPrehlad"];
            }
            else
                return m_DSPrimacky.Tables["tSkuska"];
        }

		/// <summary>
		/// Builds "tSkuska" for the selected part. The column order is ID, poradie, name, code,
		/// personal number, Kriterium1..n, total, optional Splna, result, optional Termin and note;
		/// the style adds matching columns with StudentID first.
		/// </summary>
		private void FillDataGridSkuska()
		{
			DataTable dtSkuska = new DataTable("tSkuska");

			DataColumn dc_StudentID = new DataColumn("StudentID", typeof(int));
			DataColumn dc_poradie = new DataColumn("poradie", typeof(int));
			DataColumn dc_StudentName = new DataColumn("StudentName");
			DataColumn dc_StudentKod = new DataColumn("StudentKod");
            DataColumn dc_rodnecislo = new DataColumn("rodne_cislo");
			dtSkuska.Columns.Add(dc_StudentID);
			dtSkuska.Columns.Add(dc_poradie);
			dtSkuska.Columns.Add(dc_StudentName);
			dtSkuska.Columns.Add(dc_StudentKod);
            dtSkuska.Columns.Add(dc_rodnecislo);

			// A missing part row ends the fill early and ends the wait cursor started in
			// FillDataGrid.
			MainDataSet.PrimacieSkuskyRow rPrimSkusky = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(m_SelectedPrimaciaSkuska);
			if (rPrimSkusky == null)
			{
				m_Form.EndWaitCursor();
				evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Warning);
				return;
			}

			// The criterion count fixes the Kriterium1..n columns here and the p_HodnotenieN
			// fields read and written for each row.
			int nMaxKriterii = m_Form.m_DataManag.GetMaxKriterii(rPrimSkusky);
			int nMaxTerminov = m_Form.m_DataManag.GetMaxTerminov(rPrimSkusky);

			// The term column appears only when the flag is set and the part defines at least one
			// term.
			m_bShowTerminy = MainForm.m_reg2013cached;
			if (nMaxTerminov == 0)
				m_bShowTerminy = false;

			m_bPouzivatMinima = !rPrimSkusky.Isp_minimumNull() || rPrimSkusky["p_minimum_kategorie"].ToString() != "";

			for (int i = 1; i <= nMaxKriterii; i++)
			{
				DataColumn dci = new DataColumn("Kriterium" + i, typeof(double));
				dtSkuska.Columns.Add(dci);
			}

			DataColumn dc_CelkoveHodnotenie = new DataColumn("CelkoveHodnotenie", typeof(double));
			dtSkuska.Columns.Add(dc_CelkoveHodnotenie);

			DataColumn dc_Splna;
			if (m_bPouzivatMinima)
			{
				dc_Splna = new DataColumn("Splna", typeof(string));
				dtSkuska.Columns.Add(dc_Splna);
			}

			DataColumn dc_Vysledok = new DataColumn("Vysledok");
			dtSkuska.Columns.Add(dc_Vysledok);

			DataColumn dc_Termin;
			if (m_bShowTerminy)
			{
				dc_Termin = new DataColumn("Termin");
				dtSkuska.Columns.Add(dc_Termin);
			}

			DataColumn dc_Poznamka = new DataColumn("Poznamka");
			dtSkuska.Columns.Add(dc_Poznamka);

			m_DSPrimacky.Tables.Add(dtSkuska);

			// Only Primacky rows of this part become grid rows; students with no row for the part
			// are not listed.
			MainDataSet.PrimackyRow[] rowset = (MainDataSet.PrimackyRow[])m_Form.GetDataSet().Primacky.Select("PrimacieSkuskyID = " + m_SelectedPrimaciaSkuska, "");
			foreach (MainDataSet.PrimackyRow rPrim in rowset)
			{
				int StudentID = rPrim.StudentID;

                // Rows whose student is not found for the current year are skipped.
                MainDataSet.StudentRow rStudent = m_Form.m_DataManag.FindStudentFromIDs(StudentID, m_Form.m_CurrentYear);
                if (rStudent == null)
                    continue;

				// p_termin is compared as text, so a DBNull term (empty text) drops the row
				// whenever a specific term is selected.
				if (m_SelectedTermin > 0)
				{
					if (rPrim["p_termin"] == null || rPrim["p_termin"].ToString() != m_SelectedTermin.ToString())
						continue;
				}

				DataRow r = dtSkuska.NewRow();

				r["StudentID"] = StudentID;
				r["StudentName"] = m_Form.m_DataFormat.GetStudentNameFull(rStudent);
                r["rodne_cislo"] = rStudent["p_rodne_cislo"].ToString();

				int PrimaciaSkuskaID = (int)rPrim["PrimacieSkuskyID"];
				for (int i = 1; i <= nMaxKriterii; i++)
					r["Kriterium" + i] = rPrim["p_Hodnotenie" + i];
				r["Vysledok"] = rPrim["p_Vysledok"];
				r["StudentKod"] = rPrim["p_KodZiaka"];
				r["CelkoveHodnotenie"] = rPrim["p_CelkoveHodnotenie"];
				if (m_bShowTerminy)
					r["Termin"] = rPrim["p_termin"];
				r["Poznamka"] = rPrim["p_Poznamka"];

				dtSkuska.Rows.Add(r);

				// Must follow the Add, because UpdateSucet finds the row by StudentID in the
				// table. It replaces the loaded total with the recomputed one and sets Splna and
				// the tooltip.
				UpdateSucet(StudentID);
			}

			m_Form.GetDataGridZnamky().CaptionVisible = false;

			// StudentID stays in the table for lookups but is hidden from mapping; the personal
			// number is hidden unless m_reg2012cached.
			m_DSPrimacky.Tables["tSkuska"].Columns["StudentID"].ColumnMapping = MappingType.Hidden;
            if (!MainForm.m_reg2012cached)
                m_DSPrimacky.Tables["tSkuska"].Columns["rodne_cislo"].ColumnMapping = MappingType.Hidden;

			// abecedne zoradim:
			DataTable dt = m_DSPrimacky.Tables["tSkuska"].Copy();
			// The table is copied, cleared and refilled in name order so that poradie runs 1, 2,
			// 3… in display order. Splna is copied too, since UpdateSucet set it on the original
			// rows.
			DataRow[] rowTemp = dt.Select("", "StudentName");
			m_DSPrimacky.Tables["tSkuska"].Clear();
			int poradie = 1;
			for (int i = 0;  i < rowTemp.GetLength(0);  i++)
			{
				DataRow row  = rowTemp[i];
				DataRow newrow = m_DSPrimacky.Tables["tSkuska"].NewRow();
				newrow["poradie"] = poradie++;
				newrow["StudentID"] = row["StudentID"];
				newrow["StudentName"] = row["StudentName"];
                newrow["rodne_cislo"] = row["rodne_cislo"];
				for (int j = 1; j <= nMaxKriterii; j++)
					newrow["Kriterium"+j] = row["Kriterium"+j];
				newrow["Vysledok"] = row["Vysledok"];
				newrow["StudentKod"] = row["StudentKod"];
				newrow["CelkoveHodnotenie"] = row["CelkoveHodnotenie"];
				if (m_bPouzivatMinima)
					newrow["Splna"] = row["Splna"];
				if (m_bShowTerminy)
					newrow["Termin"] = row["Termin"];
				newrow["Poznamka"] = row["Poznamka"];
				m_DSPrimacky.Tables["tSkuska"].Rows.Add(newrow);
			}

			if (!m_bPrint)
			{
				AddCustomDataTableSkuskaStyle(nMaxKriterii, rPrimSkusky);
				m_Form.GetDataGridZnamky().SetDataBinding(m_DSPrimacky, "tSkuska");
				// The grid's view forbids adding and deleting rows, so the student list only
				// changes through a refill.
				CurrencyManager cm = (CurrencyManager)m_Form.BindingContext[m_Form.GetDataGridZnamky().DataSource, m_Form.GetDataGridZnamky().DataMember];
				((DataView)cm.List).AllowNew = false;
				((DataView)cm.List).AllowDelete = false;

				m_Form.GetDataGridZnamky().Visible = true;
			}

			// Marks the loaded and sorted rows as unchanged.
			dtSkuska.AcceptChanges();

			m_Form.EndWaitCursor();
		}

		public void dataGridClicked()
		{
			bool b = m_Form.GetDataGridZnamky().AllowSorting;
		}


		/// <summary>
		/// A right click on a code cell while that column is read-only pops up a single "Zmeniť kód
		/// žiaka" item. Header and other cells are ignored.
		/// </summary>
		public void dataGrid_MouseUp( MouseEventArgs e)
		{
			DataGrid.HitTestInfo hti = m_Form.GetDataGridZnamky().HitTest(e.Location);

			if (e.Button == MouseButtons.Right)
			{
				if (hti.Type == DataGrid.HitTestType.Cell)  // pravy klik
				{
					int nRow = hti.Row;
					if (nRow < 0)
						return;
					int nCol = hti.Column;
					// The hit-test column index refers to the style's column order, which is why
					// the name comes from GridColumnStyles and not from the table.
					string sColumnName2 = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[nCol].MappingName;

					int nStudentID=(int)m_Form.GetDataGridZnamky()[nRow,0];

					if (sColumnName2 == "StudentKod")
					{
						if (m_dgstbcStudentKod != null && !m_dgstbcStudentKod.m_bEditable)
						{
							// popup menu with OK, Cancel, Zrusit
							DevComponents.DotNetBar.ButtonItem btnItem = null;
							DevComponents.DotNetBar.ButtonItem popupButton = new DevComponents.DotNetBar.ButtonItem();
							
							btnItem = new DevComponents.DotNetBar.ButtonItem("bZmenitKod");
							btnItem.Text = "Zmeniť kód žiaka";
							btnItem.Click += new System.EventHandler(this.itemPopUpButton_Click);
							popupButton.SubItems.Add(btnItem);
                            m_Form.dotNetBarManager.RegisterPopup(popupButton);
							popupButton.PopupMenu(Control.MousePosition);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the code-change menu item by making the code column editable and flagging the
		/// grid as modified. The next style rebuild creates a new, read-only column.
		/// </summary>
		private void itemPopUpButton_Click(object sender, System.EventArgs e)
		{
			if (sender == null || !(sender is DevComponents.DotNetBar.ButtonItem))
				return;

			if (((DevComponents.DotNetBar.ButtonItem)sender).Name == "bZmenitKod" && m_dgstbcStudentKod != null)
			{
				m_dgstbcStudentKod.m_bEditable = true;
				SetModifiedFlag();
			}
		}


		/// <summary>
		/// In the overview, each student's part results are collected per result ID. Any fail gives
		/// an overall fail; at least one pass and no fail gives a pass; otherwise the overall
		/// result is left as is. Example: pass, pass, empty gives pass, while pass and fail gives
		/// fail. In single-part mode, Splna "Áno" and "Nie" set pass and fail, and blank rows are
		/// untouched.
		/// </summary>
		public void PrijimackyVyhodnot()
		{
			if (m_SelectedPrimaciaSkuska == -1)
			{
				if (m_Form.GetDataSet().PrimacieSkusky.Rows.Count == 0)
				{
					evberaMessageBox.Show(m_Form, "Najskôr treba zadať jednotlivé časti prijímacích skúšok.", "evbeRa Agenda - Oznam");
					return;
				}

				foreach (DataRow r in m_DSPrimacky.Tables["tPrehlad"].Rows)
				{
					Hashtable ht = new Hashtable();
					foreach (MainDataSet.PrimacieSkuskyRow r2 in m_Form.GetDataSet().PrimacieSkusky)
					{
						// Overview part columns are named by the part's ID as text.
						object value = r[r2.PrimacieSkuskyID.ToString()];
						if (value != System.DBNull.Value)
						{
							int nValue = (int)value;
							if (ht.ContainsKey(nValue))
								ht[nValue] = (int)ht[nValue] + 1;
							else
								ht[nValue] = 1;
						}
					}

					if (ht.ContainsKey(m_iPrijatyID) && !ht.ContainsKey(m_iNeprijatyID))
						r["CelkovyVysledok"] = m_iPrijatyID;
					else
						if (ht.ContainsKey(m_iNeprijatyID))
						r["CelkovyVysledok"] = m_iNeprijatyID;
				}
				// The grid is flagged modified even when no cell changed.
				SetModifiedFlag();
			}
			else
			{
				if (!m_bPouzivatMinima)
				{
					evberaMessageBox.Show(m_Form, "Nie sú zadefinované automatické kritériá na vyhodnotenie prijímacích skúšok", "evbeRa Agenda - Oznam");
					return;
				}

				foreach (DataRow r in m_DSPrimacky.Tables["tSkuska"].Rows)
				{
					if (r["Splna"].ToString() == "Áno")
						r["Vysledok"] = m_iPrijatyID;
					else
					if (r["Splna"].ToString() == "Nie")
						r["Vysledok"] = m_iNeprijatyID;
				}
				SetModifiedFlag();
			}
		}

		/// <summary>
		/// Reverses SetModifiedFlag, which calls EnableSaveClearButtons with false on the first
		/// change; this call passes true.
		/// </summary>
		public override void ClearModifiedFlag()
		{
			m_bModified = false;
			m_Form.GetDataGridZnamky().Focus();
			m_Form.HAO.EnableSaveClearButtons(true, 7);
		}

		/// <summary>
		/// Builds "tPrehlad" with one int column per part, named by its ID, plus CelkovyVysledok.
		/// Rows come from students ordered by p_priezvisko; poradie is not filled here.
		/// </summary>
		private void FillDataGridPrehlad()
		{
			DataTable dtPrehlad = new DataTable("tPrehlad");

			m_bPouzivatMinima = false;

			DataColumn dc_StudentID = new DataColumn("StudentID", typeof(int));
			DataColumn dc_poradie = new DataColumn("poradie", typeof(int));
			DataColumn dc_StudentName = new DataColumn("StudentName");
            DataColumn dc_rodne_cislo = new DataColumn("rodne_cislo", typeof(string));
			dtPrehlad.Columns.Add(dc_StudentID);
			dtPrehlad.Columns.Add(dc_poradie);
			dtPrehlad.Columns.Add(dc_StudentName);
            dtPrehlad.Columns.Add(dc_rodne_cislo);

			foreach (DataRow r in m_Form.GetDataSet().PrimacieSkusky)
			{
				DataColumn dc = new DataColumn(r["PrimacieSkuskyID"].ToString(), typeof(int));
				dtPrehlad.Columns.Add(dc);
			}

			DataColumn dc_CelkovyVysledok = new DataColumn("CelkovyVysledok", typeof(int));
			dtPrehlad.Columns.Add(dc_CelkovyVysledok);

			m_DSPrimacky.Tables.Add(dtPrehlad);

			// Students whose PrimackyVysledok is 0 are left out of the overview.
			MainDataSet.StudentRow[] rowset = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("PrimackyVysledok <> " + 0, "p_priezvisko");

            foreach (MainDataSet.StudentRow r2 in rowset)
            {
                DataRow r = dtPrehlad.NewRow();

                r["StudentID"] = r2["StudentID"];
                r["StudentName"] = m_Form.m_DataFormat.GetStudentNameFull(r2);
                r["rodne_cislo"] = r2["p_rodne_cislo"].ToString();

                foreach (DataRow r_PS in m_Form.GetDataSet().PrimacieSkusky)
                {
                    int PrimaciaSkuskaID = (int)r_PS["PrimacieSkuskyID"];

                    // A part with no Primacky row for the student leaves its cell DBNull, which
                    // the combo shows as its NullText "0".
                    MainDataSet.PrimackyRow rPrim = m_Form.GetDataSet().Primacky.FindByPrimacieSkuskyIDStudentID(PrimaciaSkuskaID, (int)r2["StudentID"]);
                    if (rPrim != null)
                        r[PrimaciaSkuskaID.ToString()] = rPrim["p_Vysledok"];
                }
                r["CelkovyVysledok"] = r2["PrimackyVysledok"];
                dtPrehlad.Rows.Add(r);
            }

            m_Form.GetDataGridZnamky().CaptionVisible = false;
            m_DSPrimacky.Tables["tPrehlad"].Columns["StudentID"].ColumnMapping = MappingType.Hidden;
            if (!MainForm.m_reg2012cached)
                m_DSPrimacky.Tables["tPrehlad"].Columns["rodne_cislo"].ColumnMapping = MappingType.Hidden;

            if (!m_bPrint)
            {
                AddCustomDataTablePrehladStyle();
                m_Form.GetDataGridZnamky().SetDataBinding(m_DSPrimacky, "tPrehlad");
                CurrencyManager cm = (CurrencyManager)m_Form.BindingContext[m_Form.GetDataGridZnamky().DataSource, m_Form.GetDataGridZnamky().DataMember];
                ((DataView)cm.List).AllowNew = false;
                ((DataView)cm.List).AllowDelete = false;

                m_Form.GetDataGridZnamky().Visible = true;
            }

            dtPrehlad.AcceptChanges();

            m_Form.EndWaitCursor();
		}

        /// <summary>
        /// The width 0 keeps StudentID as style column 0, invisible, so mouse handlers can read the
        /// ID from cell 0.
        /// </summary>
        private void AddCustomDataTablePrehladStyle()
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = "tPrehlad";
			ts.AlternatingBackColor = m_Form.m_PrimackyDG.m_ColorAlternateBack;
			ts.RowHeaderWidth = 100;
			ts.RowHeadersVisible = false;
			PropertyDescriptorCollection pdc = m_Form.BindingContext[m_DSPrimacky, "tPrehlad"].GetItemProperties();

			DataGridStudentTextBoxColumn TextCol;
			TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["StudentID"],"i", true);
			TextCol.MappingName = "StudentID";
			TextCol.HeaderText = "ID";
			TextCol.Width = 0;
			ts.GridColumnStyles.Add(TextCol);

			agenda2.Primacky.DataGridAutomatickePoradieColumn poradieCol = new agenda2.Primacky.DataGridAutomatickePoradieColumn(m_Form, pdc["poradie"], "i");
			poradieCol.MappingName = "poradie"; 
			poradieCol.HeaderText = "Por.";
			poradieCol.Width = 30;
			poradieCol.Alignment = HorizontalAlignment.Right;
			ts.GridColumnStyles.Add(poradieCol);

			TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["StudentName"],"", true);
			TextCol.MappingName = "StudentName";
			TextCol.HeaderText = "Meno";
			TextCol.Width = 130;
			TextCol.NullText = "";
			ts.GridColumnStyles.Add(TextCol);

            if (MainForm.m_reg2012cached)
            {
                TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["rodne_cislo"], "", true);
                TextCol.MappingName = "rodne_cislo";
                TextCol.HeaderText = "Rodné číslo";
                TextCol.Width = 90;
                TextCol.NullText = "";
                ts.GridColumnStyles.Add(TextCol);
            }

			// Lookup table for the result combos, built from all result rows; result 0 is shown
			// with blank text.
			DataTable dtVysledky = new DataTable();
			dtVysledky.Columns.Add(new DataColumn("Number", typeof(int)));
			dtVysledky.Columns.Add(new DataColumn("Name", typeof(string)));
			foreach (MainDataSet.PrimackyVysledokRow r in m_Form.GetDataSet().PrimackyVysledok)
			{
                string vysledok = r["Vysledok"].ToString();
                if ((int)r["VysledokID"] == 0) // 0 zodpovedá výsledku NULL
                    vysledok = "";
				dtVysledky.Rows.Add(new object[] {r["VysledokID"], vysledok});
			}

			foreach (DataRow r_PS in m_Form.GetDataSet().PrimacieSkusky)
			{
				agenda2.Primacky.DataGridComboBoxColumn colCol = new agenda2.Primacky.DataGridComboBoxColumn(r_PS["PrimacieSkuskyID"].ToString(), dtVysledky, "Name", "Number", m_Form.GetDataGridZnamky(), m_Form);
				colCol.NullText = "0";
				colCol.HeaderText = r_PS["p_Nazov"].ToString();
				ts.GridColumnStyles.Add(colCol);
			}

			agenda2.Primacky.DataGridComboBoxColumn colCol_CelkovyVysledok = new agenda2.Primacky.DataGridComboBoxColumn("CelkovyVysledok", dtVysledky, "Name", "Number", m_Form.GetDataGridZnamky(), m_Form);
			colCol_CelkovyVysledok.NullText = "0";
			colCol_CelkovyVysledok.HeaderText = "Výsledok";
			ts.GridColumnStyles.Add(colCol_CelkovyVysledok);
			// Replaces any style from the previous mode, since one table style serves the grid at
			// a time.
			m_Form.GetDataGridZnamky().TableStyles.Clear();
			m_Form.GetDataGridZnamky().TableStyles.Add(ts);
		}

		/// <summary>
		/// Unlike the table, the style puts the personal number last. Hit tests therefore use
		/// GridColumnStyles for column names, while cell 0 is still StudentID.
		/// </summary>
		private void AddCustomDataTableSkuskaStyle(int nMaxKriterii, MainDataSet.PrimacieSkuskyRow rPrimSkusky)
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = "tSkuska";
			ts.AlternatingBackColor = m_Form.m_PrimackyDG.m_ColorAlternateBack;
			ts.RowHeaderWidth = 100;
			ts.RowHeadersVisible = false;
			PropertyDescriptorCollection pdc = m_Form.BindingContext[m_DSPrimacky, "tSkuska"].GetItemProperties();

			DataGridStudentTextBoxColumn TextCol;
			TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["StudentID"],"i", true);
			TextCol.MappingName = "StudentID";
			TextCol.HeaderText = "ID";
			TextCol.Width = 0;
			ts.GridColumnStyles.Add(TextCol);

			agenda2.Primacky.DataGridAutomatickePoradieColumn poradieCol = new agenda2.Primacky.DataGridAutomatickePoradieColumn(m_Form, pdc["poradie"], "i");
			poradieCol.MappingName = "poradie"; 
			poradieCol.HeaderText = "Por.";
			poradieCol.Width = 30;
			poradieCol.Alignment = HorizontalAlignment.Right;
			ts.GridColumnStyles.Add(poradieCol);

			TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["StudentName"],"", true);
			TextCol.MappingName = "StudentName";
			TextCol.HeaderText = "Meno";
			TextCol.Width = 120;
			TextCol.NullText = "";
			ts.GridColumnStyles.Add(TextCol);

			TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["StudentKod"],"", true);
			TextCol.MappingName = "StudentKod";
			TextCol.HeaderText = "Kód";
			TextCol.Width = 100;
			TextCol.NullText = "";
			ts.GridColumnStyles.Add(TextCol);
			// Remembered for the right-click menu and the code-change handler.
			m_dgstbcStudentKod = TextCol;

			DataTable dtVysledky = new DataTable();
			dtVysledky.Columns.Add(new DataColumn("Number", typeof(int)));
			dtVysledky.Columns.Add(new DataColumn("Name", typeof(string)));
			// A 0/blank entry is added in front of all result rows here. The overview instead
			// blanks result 0 taken from the result table itself.
			dtVysledky.Rows.Add(new object[] {0, ""});
			foreach (DataRow r in m_Form.GetDataSet().PrimackyVysledok)
				dtVysledky.Rows.Add(new object[] {r["VysledokID"], r["Vysledok"].ToString()});

			for (int i = 1; i <= nMaxKriterii; i++)
			{
				// Each criterion column gets its colour from p_farbaN and its header from
				// PrimackyN of the part.
				agenda2.Primacky.DataGridKriteriumColumn colColKriterium = new agenda2.Primacky.DataGridKriteriumColumn(m_Form, pdc["Kriterium" + i], "", rPrimSkusky["p_farba" + i]);
				colColKriterium.MappingName = "Kriterium" + i; 
				colColKriterium.HeaderText = rPrimSkusky["Primacky" + i].ToString();
				colColKriterium.NullText = "";
				colColKriterium.Width = 60;
				ts.GridColumnStyles.Add(colColKriterium);
			}

			// vyrobim stlpec s vysledkami:
			TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["CelkoveHodnotenie"],"", true);
			TextCol.MappingName = "CelkoveHodnotenie";
			TextCol.HeaderText = "Spolu";
			TextCol.Width = 70;
			TextCol.NullText = "";
			TextCol.SetBackColors(Color.FromArgb(205, 205, 255), Color.FromArgb(225, 225, 255));
			ts.GridColumnStyles.Add(TextCol);

			if (m_bPouzivatMinima)
			{
				TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["Splna"],"", true);
				TextCol.MappingName = "Splna";
				TextCol.HeaderText = "Spĺňa kritériá";
				TextCol.Width = 70;
				TextCol.NullText = "";
				TextCol.SetBackColors(Color.FromArgb(205, 205, 255), Color.FromArgb(225, 225, 255));
				ts.GridColumnStyles.Add(TextCol);
			}

			agenda2.Primacky.DataGridComboBoxColumn colCol = new agenda2.Primacky.DataGridComboBoxColumn("Vysledok", dtVysledky, "Name", "Number", m_Form.GetDataGridZnamky(), m_Form);
			colCol.NullText = "0";
			colCol.HeaderText = "Výsledok";
			ts.GridColumnStyles.Add(colCol);

			if (m_bShowTerminy)
			{
				// zoznam terminov:
				DataTable dtTerminy = new DataTable();
				dtTerminy.Columns.Add(new DataColumn("Number", typeof(int)));
				dtTerminy.Columns.Add(new DataColumn("Name", typeof(string)));
				// The DBNull/blank entry lets a term be cleared. Terms keep their numbers 1 to 3
				// even when earlier ones are blank: blank Termin1 with Termin2 set gives entries
				// null and 2.
				dtTerminy.Rows.Add(new object[] {DBNull.Value, ""});
				for (int i = 1; i <= 3; i++)
				{
					if (rPrimSkusky["Termin" + i] != System.DBNull.Value)
					{
						string sTermin = rPrimSkusky["Termin" + i].ToString().Trim();
						if (sTermin != "")
							dtTerminy.Rows.Add(new object[] {i, sTermin});
					}
				}

				agenda2.Primacky.DataGridComboBoxColumn colColTermin = new agenda2.Primacky.DataGridComboBoxColumn("Termin", dtTerminy, "Name", "Number", m_Form.GetDataGridZnamky(), m_Form);
				colColTermin.NullText = "";
				colColTermin.HeaderText = "Termín";
				ts.GridColumnStyles.Add(colColTermin);
			}

            agenda2.Primacky.DataGridPoznamkaColumn poznamka = new agenda2.Primacky.DataGridPoznamkaColumn(m_Form, pdc["Poznamka"],"", true);
            poznamka.MappingName = "Poznamka";
            poznamka.HeaderText = "Poznámka";
            poznamka.Width = 200;
            poznamka.NullText = "";
			ts.GridColumnStyles.Add(poznamka);

            if (MainForm.m_reg2012cached)
            {
                TextCol = new DataGridStudentTextBoxColumn(false, m_Form, pdc["rodne_cislo"], "", true);
                TextCol.MappingName = "rodne_cislo";
                TextCol.HeaderText = "Rodné číslo";
                TextCol.Width = 90;
                TextCol.NullText = "";
                ts.GridColumnStyles.Add(TextCol);
            }

			m_Form.GetDataGridZnamky().TableStyles.Clear();
			m_Form.GetDataGridZnamky().TableStyles.Add(ts);
		}

		/// <summary>
		/// Recomputes one student's weighted total as the sum of value times weight/100, with
		/// weight 100 when p_vahaN is null. Example: 40 at weight 50 plus 30 unweighted gives 20 +
		/// 30 = 50 and a tooltip such as "40*0,5 + 30*1 = 50". Empty criteria add nothing and are
		/// not checked against minima.
		/// </summary>
		public void UpdateSucet(int StudentID)
		{
			StringBuilder sbSucet = new StringBuilder();

			// Returns without change when the student has no row in the single-part table.
			DataRow[] rarr = m_DSPrimacky.Tables["tSkuska"].Select("StudentID = " + StudentID);
			if (rarr == null || rarr.Length == 0)
				return;

			double dSucet = 0;
			int PrimaciaSkuska_ID = m_SelectedPrimaciaSkuska;
			MainDataSet.PrimacieSkuskyRow rPrimSkusky = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(PrimaciaSkuska_ID);
			int nMaxKriterii = m_Form.m_DataManag.GetMaxKriterii(rPrimSkusky);

			string sMinKatPrec = rPrimSkusky["p_minimum_kategorie"].ToString(); // minima pre jednotlive prijimacky
			// Per-criterion minima are matched by position in a semicolon list; "10;;5" gives 10
			// for criterion 1 and 0 for criterion 2 (empty text parses to the default 0). Criteria
			// past the end of the list are not checked.
			string[] sMinKatarr = sMinKatPrec.Split(';');

			bool isNum = false;
			bool bSplna = true;
			for (int i = 1; i <= nMaxKriterii; i++)
			{
				if (rarr[0]["Kriterium"+i] != System.DBNull.Value)
				{
					double val = MainTools.Tools.ParseDouble(rarr[0]["Kriterium"+i].ToString());
					if (sMinKatarr.Length >= i)
					{
						if (MainTools.Tools.StrToDouble(sMinKatarr[i-1], 0) > val)
						{
							bSplna = false;
						}
					}

					int nVaha = 100;
					if (rPrimSkusky["p_vaha" + i] != System.DBNull.Value)
						nVaha = (int)rPrimSkusky["p_vaha" + i];

					dSucet += val * nVaha/100;

					if (sbSucet.Length > 0)
						sbSucet.Append(" + ");
					sbSucet.Append(MainTools.Tools.DoubleToStr(val));
					sbSucet.Append("*"+MainTools.Tools.DoubleToStr(nVaha/100.0, 2, 0));

					isNum = true;
				}
			}

			// With no score at all, the total becomes DBNull and the criteria check fails.
			// Otherwise the sum must also reach p_minimum when it is set.
			if (isNum)
			{
				rarr[0]["CelkoveHodnotenie"] = dSucet;

				if (!rPrimSkusky.Isp_minimumNull() && dSucet < rPrimSkusky.p_minimum)
					bSplna = false;
			}
			else
			{
				bSplna = false;
				rarr[0]["CelkoveHodnotenie"] = DBNull.Value;
			}

			// Splna exists only when minima are used, so it is written only then.
			if (m_bPouzivatMinima)
			{
				rarr[0]["Splna"] = bSplna ? "Áno" : "Nie";
			}

			if (sbSucet.Length > 0)
			{
				sbSucet.Append(" = ");
				sbSucet.Append(MainTools.Tools.DoubleToStr(dSucet));
			}

			m_student2sucetTooltip[StudentID] = sbSucet.ToString();
		}


		/// <summary>
		/// Saves the table of the current mode, then shows a confirmation. The modified flag is not
		/// cleared here.
		/// </summary>
		public void Save()
		{
			m_Form.BeginWaitCursor();

			if (m_SelectedPrimaciaSkuska == -1)
			{
				// celkove vyhodnotenie:
				SavePrehlad();
			}
			else
			{
				SaveSkuska(m_SelectedPrimaciaSkuska);
			}
			m_Form.EndWaitCursor();

			evberaMessageBox.Show(m_Form, "Údaje o príjimačkách boli uložené.", "evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxButtons.OK, "ok", 1000);
		}

		/// <summary>
		/// Writes the overview back. Each student's overall result goes to PrimackyVysledok, and
		/// each part cell is reconciled with its Primacky row. A nonzero value with no row creates
		/// one with a generated code. Zero on an existing row deletes it only if
		/// IsSkuskaRiadokEmpty says so, otherwise it resets the result to 0. A nonzero value is
		/// stored, generating a code when none is set.
		/// </summary>
		public void SavePrehlad()
		{
			for (int i = 0; i < m_DSPrimacky.Tables["tPrehlad"].Rows.Count; i++)
			{
				int nStudentID = (int)m_DSPrimacky.Tables["tPrehlad"].Rows[i]["StudentID"];
                DataRow rStudent = m_Form.m_DataManag.FindStudentFromIDs(nStudentID, m_Form.m_CurrentYear);
				if (rStudent == null)
				{
					evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Warning);
					// Each missing student shows its own warning and the remaining rows are still
					// saved.
					continue;
				}
				rStudent["PrimackyVysledok"] = m_DSPrimacky.Tables["tPrehlad"].Rows[i]["CelkovyVysledok"];


				foreach (DataRow r_PS in m_Form.GetDataSet().PrimacieSkusky)
				{
					int PrimaciaSkuskaID = (int)r_PS["PrimacieSkuskyID"];
					object value = m_DSPrimacky.Tables["tPrehlad"].Rows[i][PrimaciaSkuskaID.ToString()];
					int nValuePrim = 0;
					if (value != DBNull.Value)
					{
						// DBNull cells count as result 0, so an empty cell with no existing row
						// creates nothing.
						nValuePrim = int.Parse(value.ToString());
					}

					MainDataSet.PrimackyRow rPrim = m_Form.GetDataSet().Primacky.FindByPrimacieSkuskyIDStudentID(PrimaciaSkuskaID, nStudentID);
					
					if (rPrim == null)
					{
						// vlozit novy riadok
						if (nValuePrim != 0)
						{
							MainDataSet.PrimackyRow rPrimNew = m_Form.GetDataSet().Primacky.NewPrimackyRow();
							rPrimNew["StudentID"] = nStudentID;
							rPrimNew["PrimacieSkuskyID"] = PrimaciaSkuskaID;
							rPrimNew["p_Vysledok"] = nValuePrim;
                            DataManag.GeneratePrimackyKod(m_Form, rPrimNew);

							m_Form.GetDataSet().Primacky.AddPrimackyRow(rPrimNew);
						}
					}
					else
					{
						if (nValuePrim == 0)
						{
							if (IsSkuskaRiadokEmpty(rPrim))
								rPrim.Delete();
							else
								rPrim.p_Vysledok = 0;
						}
						else
						{
							rPrim["p_Vysledok"] = nValuePrim;

							if (rPrim.Isp_KodZiakaNull() || rPrim.p_KodZiaka == "")
								DataManag.GeneratePrimackyKod(m_Form, rPrim);
						}
					}
				}
			}

			// Primacky is updated before Student; both tables were changed above.
			m_Form.m_DataManag.Update("Primacky");

			m_Form.m_DataManag.Update("Student");
		}

		public bool IsModified()
		{
			return m_bModified;
		}

		public override void SetModifiedFlag()
		{
			if (!m_bModified)
				m_Form.HAO.EnableSaveClearButtons(false, 7);
			m_bModified = true;
		}

		/// <summary>
		/// A row counts as empty only when its result is null or 0, its note is null or blank, its
		/// total is null and every p_Hodnotenie1..30 column that exists is null.
		/// </summary>
		public bool IsSkuskaRiadokEmpty(DataRow r)
		{
			bool bEmpty = true;
			if (r["p_Vysledok"] != DBNull.Value && r["p_Vysledok"].ToString() != "0")
				bEmpty = false;
			if (r["p_Poznamka"] != DBNull.Value && r["p_Poznamka"].ToString() != "")
				bEmpty = false;
			if (r["p_CelkoveHodnotenie"] != DBNull.Value)
				bEmpty = false;

			for (int i = 1; i <= 30; i++)
			{
				string column = "p_Hodnotenie"+i;
				if (r.Table.Columns.Contains(column))
				{
					if (r[column] != DBNull.Value)
						bEmpty = false;
				}
			}

			return bEmpty;
		}

		/// <summary>
		/// Writes each single-part grid row back to its Primacky row. A missing row is created
		/// detached and added only if it ends up non-empty, while an existing row that ends up
		/// empty is deleted. Criteria beyond the part's count, up to 30, are cleared.
		/// </summary>
		public void SaveSkuska(int SkuskaID)
		{
			for (int i = 0; i < m_DSPrimacky.Tables["tSkuska"].Rows.Count; i++)
			{
				int nStudentID = (int)m_DSPrimacky.Tables["tSkuska"].Rows[i]["StudentID"];

				MainDataSet.PrimackyRow rPrim = m_Form.GetDataSet().Primacky.FindByPrimacieSkuskyIDStudentID(SkuskaID, nStudentID);

				bool bNew = false;
				if (rPrim == null)
				{
					rPrim = m_Form.GetDataSet().Primacky.NewPrimackyRow();
					rPrim["StudentID"] = nStudentID;
					rPrim["PrimacieSkuskyID"] = SkuskaID;
					bNew = true;
				}

				// The part row is read again for each grid row because the criterion count decides
				// which p_HodnotenieN fields are copied.
				MainDataSet.PrimacieSkuskyRow rPrimSkusky = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(m_SelectedPrimaciaSkuska);
				int nMaxKriterii = m_Form.m_DataManag.GetMaxKriterii(rPrimSkusky);

				for (int j = 1; j <= nMaxKriterii; j++)
					rPrim["p_Hodnotenie" + j] = m_DSPrimacky.Tables["tSkuska"].Rows[i]["Kriterium"+j];
				for (int j = nMaxKriterii+1; j <= 30; j++)
					rPrim["p_Hodnotenie" + j] = DBNull.Value;

				rPrim["p_CelkoveHodnotenie"] = m_DSPrimacky.Tables["tSkuska"].Rows[i]["CelkoveHodnotenie"];
				rPrim["p_Vysledok"] = m_DSPrimacky.Tables["tSkuska"].Rows[i]["Vysledok"];
				rPrim["p_Poznamka"] = m_DSPrimacky.Tables["tSkuska"].Rows[i]["Poznamka"];

				if (m_bShowTerminy)
				{
					// The combo may leave an int or a string in the cell. A cleared term is
					// DBNull, which is neither, so p_termin becomes null.
					object value = m_DSPrimacky.Tables["tSkuska"].Rows[i]["Termin"];
					if (value != null && value is int)
						rPrim.p_termin = (int)value;
					else
						if (value != null && value is string && (string)value != "")
							rPrim.p_termin = MainTools.Tools.StrToInt((string)value, 0);
						else
							rPrim.Setp_terminNull();
				}

				// The code is overwritten only by a non-blank value that differs from the stored
				// one, so clearing the cell keeps the old code.
				string skuskaKod = m_DSPrimacky.Tables["tSkuska"].Rows[i]["StudentKod"].ToString();
				if (skuskaKod != null && skuskaKod.Trim() != "" && skuskaKod != rPrim["p_KodZiaka"].ToString())
					rPrim.p_KodZiaka = skuskaKod;

				if (IsSkuskaRiadokEmpty(rPrim))
				{
					if (!bNew)
						rPrim.Delete();
				}
				else
					if (bNew)
						m_Form.GetDataSet().Primacky.AddPrimackyRow(rPrim);
			}

			m_Form.m_DataManag.Update("Primacky");
		}


		/// <summary>
		/// Sets the grid tooltip on every mouse move: header text over headers, and with
		/// m_reg2013cached set, a help text over cells. Any other area clears it.
		/// </summary>
		public override void dataGrid_MouseMove(MouseEventArgs e)
		{
			string str = "";
			DataGrid.HitTestInfo hti = m_Form.GetDataGridZnamky().HitTest(e.X,e.Y);
			DataGridColumnStyle column = null;

			switch (hti.Type)
			{
				case DataGrid.HitTestType.ColumnHeader:
					column = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[hti.Column];
					string sColumnName = column.MappingName;
					str = column.HeaderText;
					break;

				case DataGrid.HitTestType.Cell:
					if (MainForm.m_reg2013cached)
					{
						try
						{
							// StudentID is read from cell 0; an exception from a cell that does
							// not hold an int is swallowed, leaving the tooltip empty.
							object value0 = m_Form.GetDataGridZnamky()[hti.Row, 0];
							int StudentID = (int)value0;

							string val = m_Form.GetDataGridZnamky()[hti.Row, hti.Column].ToString();
							if (val != "" && val != "0")
							{
								// Only non-empty, nonzero cells of positive IDs or the listed
								// negative IDs get a cell tooltip.
								if (StudentID > 0 || StudentID == -1
								   || StudentID == -3 || StudentID == -4
								   || StudentID == -6)
								{
									column = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[hti.Column];
									if (column.MappingName.StartsWith("Kriterium"))
									{
										double dVal = MainTools.Tools.StrToDouble(val, 0);
										int kriteriumID = MainTools.Tools.StrToInt(column.MappingName.Substring("Kriterium".Length), 0);
										if (dVal != 0 && kriteriumID > 0)
										{
											MainDataSet.PrimacieSkuskyRow rPrimSkusky = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(m_SelectedPrimaciaSkuska);
											// A criterion with null weight gets no tooltip.
											// Example: 40 at weight 50 explains that 20 goes into
											// the total, while weight 100 says the value counts in
											// full.
											if (rPrimSkusky["p_vaha" + kriteriumID] != DBNull.Value)
											{
												int nVaha = (int)rPrimSkusky["p_vaha" + kriteriumID];
												if (nVaha != 100)
													str = "Hodnota "+ MainTools.Tools.DoubleToStr(dVal) + " bude započítaná s váhou " + nVaha + ", teda do výsledného súčtu pripadne " + MainTools.Tools.DoubleToStr(dVal * nVaha / 100);
												else
													str = "Hodnota " + MainTools.Tools.DoubleToStr(dVal) + " sa započíta do súčtu";
											}
										}
									}
									else
										if (column.MappingName == "CelkoveHodnotenie" && m_student2sucetTooltip.ContainsKey(StudentID))
									{
										// The total cell shows the breakdown stored by the last
										// UpdateSucet for that student.
										str = m_student2sucetTooltip[StudentID];
									}
								}
							}
						}
						catch
						{
						}
					}
					break;

				case DataGrid.HitTestType.None:
					str = "";
					break;

				default:
					str = "";
					break;
			}
			
			m_Form.mainTooltip.SetToolTip(m_Form.GetDataGridZnamky(), str);
		}
	}
}

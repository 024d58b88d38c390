/*
 * Builds a read-only grid from the current year's Maturita rows. Each student (optionally limited
 * to the selected Trieda) gets one row, and each Predmet whose p_maturitny_predmet is null or
 * nonzero gets one column holding that student's level string. While filling, it counts students
 * per Predmet by level, and separately by the level of any linked MaturitaNahrada row, then
 * appends summary rows with a nonzero Order. FillDataGridMaturitaPriradeniePredmetov binds the
 * table and calls AddCustomDataTableStyle to set up columns and sort keys. GridLoadingRow then
 * colours each row by its Order, using the column Tag and tooltip stored during setup.
 */
using System;
using System.Collections.Generic;

using System.Data;
using Janus.Windows.GridEX;
using MainTools;
using System.Windows.Forms;

namespace agenda2
{
	public class MaturitaPriradeniePredmetov
	{
		/// <summary>
		/// Rebuilt on every fill; holds the single table tTabulka that the grid is bound to.
		/// </summary>
		private DataSet m_DS = null;
		private MainForm m_Form = null;
		private GridEXFormatStyle m_styleCellTotalSum = null;
		private GridEXFormatStyle m_styleCellSum = null;
		private GridEXFormatStyle m_styleCellUroven = null;
		private GridEXFormatStyle m_styleCellChyba = null;

		/// <summary>
		/// Marker object put into the Tag of every Predmet column; GridLoadingRow recognises those
		/// columns by comparing Tag against this same reference.
		/// </summary>
		private object TagStlpecUroven = "TagStlpecUroven";

		public MaturitaPriradeniePredmetov(MainForm aForm)
		{
			m_Form = aForm;
		}

		public void FillDataGridMaturitaPriradeniePredmetov()
		{
			// A value of 0 or below means no class filter, as the check inside the student loop
			// shows.
			int filterTriedaID = m_Form.GetSelectedTrieda();
			GridEX grid = m_Form.GetMainGrid();
			grid.DataBindings.Clear();

			m_Form.BeginWaitCursor();

			// Runs before any Maturita row is read; the student loop below selects from the
			// MaturitaNahrada table of the same data set.
			m_Form.m_DataProp.FillMaturitaNahrada();

			m_DS = new DataSet("DS");
			var t = new DataTable("tTabulka");
			var fStudentID = new DataColumn("StudentID", typeof(int));
			var fOpakovanie = new DataColumn("Opakovanie", typeof(int));
			// Order is 0 for student rows and nonzero for summary rows (1 upward, then 1000 and
			// 1001); it is the first sort key and the switch value in GridLoadingRow.
			var fOrder = new DataColumn("Order", typeof(int));
			var fPriezvisko = new DataColumn("Priezvisko", typeof(string));
			var fMeno = new DataColumn("Meno", typeof(string));
			var fTriedaID = new DataColumn("TriedaID", typeof(int));
			var fTrieda = new DataColumn("Trieda", typeof(string));

			t.Columns.Add(fStudentID);
			t.Columns.Add(fOpakovanie);
			t.Columns.Add(fOrder);
			t.Columns.Add(fPriezvisko);
			t.Columns.Add(fMeno);
			t.Columns.Add(fTriedaID);
			t.Columns.Add(fTrieda);

			// Per PredmetID, a count of students for each level string; the second dictionary
			// counts by the p_uroven of the linked MaturitaNahrada row. Both get exactly the same
			// PredmetID keys, so a key from one can be looked up in the other.
			var predmetyCount = new Dictionary<int, Dictionary<string, int>>();
			var predmetyCountNahrada = new Dictionary<int, Dictionary<string, int>>();
			MainDataSet.PredmetRow[] predmety = (MainDataSet.PredmetRow[])(m_Form.GetDataSet().Predmet.Select("(p_maturitny_predmet is null) or (p_maturitny_predmet<>0)","p_meno"));
			foreach (var aPredmet in predmety)
			{
				// Each Predmet gets a column named by its PredmetID and a companion koncovka_
				// column holding the key suffix the level came from (such as 3 or d1), which
				// GridLoadingRow needs to rebuild the voluntary flag.
				var f = new DataColumn(aPredmet.PredmetID.ToString(), typeof(string));
				t.Columns.Add(f);

				predmetyCount.Add(aPredmet.PredmetID, new Dictionary<string,int>());
				predmetyCountNahrada.Add(aPredmet.PredmetID, new Dictionary<string,int>());
			  
				t.Columns.Add(new DataColumn("koncovka_" + aPredmet.PredmetID.ToString(), typeof(string)));
			}
			var fPocetPredmetov = new DataColumn("PocetPredmetov", typeof(string));
			t.Columns.Add(fPocetPredmetov);
		
			m_DS.Tables.Add(t);

			// Makes the database error message appear at most once per fill, however many Maturita
			// rows point to a missing student.
			bool bolChybaVDatach = false; 
			int pocetZiakov = 0;
			foreach (var aMaturitaRow in m_Form.GetDataSet().Maturita.Rows)
			{
				var aRow = (MainDataSet.MaturitaRow)aMaturitaRow;
				if (aRow.IsYearIDNull() || aRow.YearID != m_Form.m_CurrentYear) continue;
				var aStudent = m_Form.m_DataManag.FindStudentFromIDs(aRow.StudentID,m_Form.m_CurrentYear);
				if (aStudent == null) {
					if (! bolChybaVDatach) {
						bolChybaVDatach = true;
						evberaMessageBox.Show ("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "Edusoft Agenda - Chybové hlásenie");
					}
					continue;
				}
				if (filterTriedaID>0 && (aStudent.IsTriedaIDNull() || aStudent.TriedaID != filterTriedaID)) continue;
				var newRow = t.NewRow();
				newRow[fStudentID] = aStudent.StudentID;
				newRow[fOpakovanie] = aRow.Opakovanie;
				newRow[fOrder] = 0;
				newRow[fPriezvisko] = aStudent["p_priezvisko"].ToString().Trim();
				newRow[fMeno] = aStudent["p_meno"].ToString().Trim();
				if (!aStudent.IsTriedaIDNull()) {
					newRow[fTriedaID] = aStudent.TriedaID;
					var aTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(aStudent.TriedaID, m_Form.m_CurrentYear);
					if (aTrieda != null) newRow[fTrieda] = aTrieda["Meno"].ToString().Trim();
				}

				var aMaturitaRozsirene = new MaturitaFullRow (m_Form,aRow);
				int pocetPovinne = 0;
				int pocetDobrovolne = 0;
				// Keys 1 to 7 are read as mandatory slots and 8 to 10 as voluntary ones: i=3 reads
				// p_maturita_p3 and p_uroven_3, while i=9 reads p_maturita_pd2 and p_uroven_d2.
				for (int i=1;i<=10;i++) {
					string count = (i<=7 ? i.ToString() : "d" + (i-7).ToString());
					object aValue = aMaturitaRozsirene.GetProp("p_maturita_p" + count);
					if (aValue != System.DBNull.Value) {
						int predmetID = (int)aValue;
						// A value pointing to a Predmet outside the filtered list is skipped
						// entirely and counted in no total.
						if (predmetyCount.ContainsKey(predmetID)) {
							if (count.StartsWith("d")) pocetDobrovolne++;
							else pocetPovinne++;
							string uroven = aMaturitaRozsirene.GetProp("p_uroven_" + count).ToString().Trim();
							// The raw level is converted for the row's year and upper-cased, so
							// counts are keyed by the converted text; an empty result is shown as
							// - but counted under the empty key.
							uroven = DataDef.UrovenString(uroven,1,(aRow.IsYearIDNull() ? m_Form.m_CurrentYear : aRow.YearID)).ToUpper();
							newRow[predmetID.ToString()] = string.IsNullOrEmpty(uroven) ? "-" : uroven;
							newRow["koncovka_" + predmetID.ToString()] = count;
							var pc = predmetyCount[predmetID];
							if (!pc.ContainsKey(uroven)) pc.Add(uroven,1);
							else pc[uroven] = pc[uroven] + 1;

							// The voluntary flag passed is 1 for d keys and 0 otherwise; a
							// substitute is counted only when p_nahrada is positive and exactly
							// one MaturitaNahrada row has that ID.
							var aPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID,aStudent.StudentID,count.StartsWith("d")?1:0,aMaturitaRozsirene.Opakovanie);
							if (aPredmetStudentRow != null && !aPredmetStudentRow.Isp_nahradaNull() && aPredmetStudentRow.p_nahrada > 0) {
								var rows = m_Form.GetDataSet().Tables["MaturitaNahrada"].Select("MaturitaNahradaID=" + aPredmetStudentRow.p_nahrada);
								if (rows != null && rows.Length == 1) {
									string nahrada_uroven = rows[0]["p_uroven"].ToString();
									var pcn = predmetyCountNahrada[predmetID];
									if (!pcn.ContainsKey(nahrada_uroven)) pcn.Add(nahrada_uroven,1);
									else pcn[nahrada_uroven] = pcn[nahrada_uroven] + 1;
								}
							}
						}
					}
				}
				// Shows the mandatory count plus the voluntary count, so 4 mandatory and 1
				// voluntary give 4+1, and no voluntary gives just 4; when m_reg2012cached is false
				// the text becomes DataLoadingRowTools.AzVoVerzii2012 instead.
				string zobrazCountValue = pocetPovinne.ToString();
				if (pocetDobrovolne>0) zobrazCountValue += "+" + pocetDobrovolne.ToString();
				if (!MainForm.m_reg2012cached) zobrazCountValue = DataLoadingRowTools.AzVoVerzii2012;
				newRow[fPocetPredmetov] = zobrazCountValue;

				pocetZiakov++;
				t.Rows.Add(newRow);
			}
			// Level rows are written only for these keys, so a level counted under any other
			// string shows in the Celkovo total but in no level row. For a 2010 Predmet with
			// counts {B2: 3, empty: 1}, the B2 row shows 3, the - row shows 1 and Celkovo shows 4.
			string[] uroven_po = {"", "A", "B", "C"};
			if (m_Form.m_CurrentYear >= 2008) uroven_po = new string[] {"", "B2","B1"};
			// Order numbers keep rising through the substitute rows, so all summary rows sort
			// after students (Order 0) and before the totals at 1000 and 1001.
			int aRowIndex = 1;
			foreach (string uroven in uroven_po) {
				var aRow = t.NewRow();
				aRow[fStudentID] = 0;
				aRow[fOrder] = aRowIndex++;
				aRow[fPriezvisko] = "Úroveň " + (uroven == "" ? "-" : uroven);
				aRow[fMeno] = "Spolu";
				foreach (int predmetID in predmetyCount.Keys) {
					var pc = predmetyCount[predmetID];
					if (pc.ContainsKey(uroven)) 
						aRow[predmetID.ToString()] = pc[uroven].ToString();
				}
				t.Rows.Add(aRow);
			}
			// Gathers every distinct substitute level across all Predmety and sorts it, so each
			// level gets one summary row even when only one Predmet uses it.
			var nahrady_pouzite = new List<string>();
			foreach (var pc in predmetyCountNahrada.Values) {
				foreach (var uroven in pc.Keys) {
					if (! nahrady_pouzite.Contains(uroven)) nahrady_pouzite.Add(uroven);
				}
			}
			if (nahrady_pouzite.Count > 0) {
				nahrady_pouzite.Sort();
				foreach (var nahrada in nahrady_pouzite) {
					var aRow = t.NewRow();
					aRow[fStudentID] = 0;
					aRow[fOrder] = aRowIndex++;
					aRow[fPriezvisko] = "Náhrada úroveň " + (nahrada == "" ? "-" : nahrada);
					aRow[fMeno] = "Spolu";
					foreach (int predmetID in predmetyCountNahrada.Keys) {
						var pc = predmetyCountNahrada[predmetID];
						if (pc.ContainsKey(nahrada)) 
							aRow[predmetID.ToString()] = pc[nahrada].ToString();
					}
					t.Rows.Add(aRow);
				}
			}

			// Grand total per Predmet, kept so the second total row can subtract the substitute
			// counts from it.
			var celkom_pocty = new Dictionary<int,int>();

			var aCelkove = t.NewRow();
			aCelkove[fStudentID] = 0;
			aCelkove[fOrder] = 1000;
			aCelkove[fPriezvisko] = "Celkovo";
			aCelkove[fMeno] = "Spolu";
			foreach (int predmetID in predmetyCount.Keys) {
				var pc = predmetyCount[predmetID];
				int celkom = 0;
				foreach (int i in pc.Values) celkom += i;
				celkom_pocty[predmetID] = celkom;
				aCelkove[predmetID.ToString()] = celkom.ToString();
			}
			// The Trieda cell of the total row carries the number of student rows added.
			aCelkove[fTrieda] = pocetZiakov.ToString ();
			t.Rows.Add(aCelkove);

			// Example: a Predmet counted 4 times, once with a substitute, shows 3 in this row.
			if (nahrady_pouzite.Count > 0) {
				aCelkove = t.NewRow();
				aCelkove[fStudentID] = 0;
				aCelkove[fOrder] = 1001;
				aCelkove[fPriezvisko] = "Celkovo";
				aCelkove[fMeno] = "bez náhrad";
				foreach (int predmetID in predmetyCountNahrada.Keys) {
					var pc = predmetyCountNahrada[predmetID];
					int celkom = 0;
					foreach (int i in pc.Values) celkom += i;
					celkom = celkom_pocty[predmetID] - celkom;
					aCelkove[predmetID.ToString()] = celkom.ToString();
				}
				t.Rows.Add(aCelkove);
			}

			// Hidden mapping only affects the data set's XML form; AddCustomDataTableStyle
			// separately hides these columns in the grid.
			m_DS.Tables["tTabulka"].Columns["StudentID"].ColumnMapping = System.Data.MappingType.Hidden;
			m_DS.Tables["tTabulka"].Columns["Opakovanie"].ColumnMapping = System.Data.MappingType.Hidden;
			m_DS.Tables["tTabulka"].Columns["Order"].ColumnMapping = System.Data.MappingType.Hidden;
			m_DS.Tables["tTabulka"].Columns["TriedaID"].ColumnMapping = System.Data.MappingType.Hidden;

			// Clears the previous layout before rebinding, because the set of Predmet columns can
			// change between fills.
			grid.Reset();
			grid.SetDataBinding(m_DS, "tTabulka");
			grid.FrozenColumns = 7;
			grid.AutomaticSort = false;
			grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			grid.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.CurrentCellOnly;
			grid.GroupByBoxVisible = false;
			grid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			grid.AllowColumnDrag = false;
			grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			grid.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			grid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			// Must follow SetDataBinding, since it retrieves the column structure from the table
			// bound there.
			AddCustomDataTableStyle();
			grid.Visible = true;
			// Marks every row built above as unchanged.
			t.AcceptChanges();
			m_Form.EndWaitCursor();
		}

		/// <summary>
		/// Rebuilds the grid columns from the bound table, hides helper columns, and sets captions,
		/// widths and Predmet column settings. The sort keys Order, Priezvisko, Meno, Trieda list
		/// students first by name, then summary rows by their Order.
		/// </summary>
		void AddCustomDataTableStyle()
		{
			var grid = m_Form.GetMainGrid();
			grid.RetrieveStructure();
			GridEXColumn priezviskoColumn = null;
			GridEXColumn menoColumn = null;
			GridEXColumn orderColumn = null;
			GridEXColumn triedaColumn = null;

			for (int i=0; i<grid.CurrentTable.Columns.Count; i++)
			{
				var gridCol = grid.CurrentTable.Columns[i];
				if (gridCol.DataMember == "StudentID" || gridCol.DataMember == "TriedaID" ||  gridCol.DataMember.StartsWith("koncovka_") || gridCol.DataMember == "Opakovanie")
				{
					gridCol.Visible = false;
				}
				else if (gridCol.DataMember == "Order") {
					gridCol.Visible = false;
					orderColumn = gridCol;
				}
				else if (gridCol.DataMember == "Trieda")
				{
					gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
					gridCol.Caption = "Trieda";
					gridCol.Width = 80;
					triedaColumn = gridCol;
				}
				else if (gridCol.DataMember == "Meno")
				{
					gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
					gridCol.Caption = "Meno";
					gridCol.Width = 80;
					menoColumn = gridCol;
				}
				else if (gridCol.DataMember == "Priezvisko")
				{
					gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
					gridCol.Caption = "Priezvisko";
					gridCol.Width = 120;
					priezviskoColumn = gridCol;
				}
				else if (gridCol.DataMember == "PocetPredmetov")
				{
					gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
					gridCol.Caption = "Počet predmetov";
					gridCol.Width = 80;
					gridCol.CellToolTipText = gridCol.Caption;
					gridCol.CellToolTip = CellToolTip.SupportText;

					gridCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					gridCol.AggregateFunction = AggregateFunction.Sum;
				}
				else
				{
					// Remaining columns named by a positive integer are Predmet columns; other
					// unmatched columns are left as they are.
					int predmetID = Tools.StrToInt(gridCol.DataMember, -1);
					if (predmetID > 0) {
						gridCol.Tag = TagStlpecUroven; 
						var predmet = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
						string nazov_maturitny = Predmet.PredmetTransform(predmet["p_meno"].ToString(), predmet["p_maturita_typ"]);
						gridCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridCol.Caption = predmet["p_skratka"].ToString().Trim();
						// GridLoadingRow reads this tooltip back as the Predmet name when checking
						// levels, so changing it changes the cell colouring.
						gridCol.CellToolTipText = nazov_maturitny;
						gridCol.CellToolTip = CellToolTip.SupportText;
						gridCol.Width = 38;
						gridCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridCol.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.ValueCount;
					}
				}

			}
			GridEXSortKey sortKey;
			sortKey = new GridEXSortKey(orderColumn, Janus.Windows.GridEX.SortOrder.Ascending);
			grid.CurrentTable.SortKeys.Add(sortKey);
			sortKey = new GridEXSortKey(priezviskoColumn, Janus.Windows.GridEX.SortOrder.Ascending);
			grid.CurrentTable.SortKeys.Add(sortKey);
			sortKey = new GridEXSortKey(menoColumn, Janus.Windows.GridEX.SortOrder.Ascending);
			grid.CurrentTable.SortKeys.Add(sortKey);
			sortKey = new GridEXSortKey(triedaColumn, Janus.Windows.GridEX.SortOrder.Ascending);
			grid.CurrentTable.SortKeys.Add(sortKey);
		}
		
		/// <summary>
		/// Each getter creates its style on the first call and returns the same cached instance
		/// afterwards, so all cells of one colour share one object.
		/// </summary>
		public GridEXFormatStyle GetCellTotalSumFormatStyle()
		{
			if (m_styleCellTotalSum != null) return m_styleCellTotalSum;
			m_styleCellTotalSum = new GridEXFormatStyle();
			m_styleCellTotalSum.BackColor = System.Drawing.Color.LightCyan;
			return m_styleCellTotalSum;
		}

		public GridEXFormatStyle GetCellSumFormatStyle()
		{
			if (m_styleCellSum != null) return m_styleCellSum;
			m_styleCellSum = new GridEXFormatStyle();
			m_styleCellSum.BackColor = System.Drawing.Color.LightSkyBlue;
			return m_styleCellSum;
		}

		public GridEXFormatStyle GetCellUrovenFormatStyle()
		{
			if (m_styleCellUroven != null) return m_styleCellUroven;
			m_styleCellUroven = new GridEXFormatStyle();
			m_styleCellUroven.BackColor = System.Drawing.Color.LightGreen;
			return m_styleCellUroven;
		}

		public GridEXFormatStyle GetCellChybaFormatStyle()
		{
			if (m_styleCellChyba != null) return m_styleCellChyba;
			m_styleCellChyba = new GridEXFormatStyle();
			m_styleCellChyba.BackColor = System.Drawing.Color.LightSalmon;
			return m_styleCellChyba;
		}

		/// <summary>
		/// Order 0 rows are students and get per-cell styles; 1000 and 1001 are the two total rows;
		/// any other Order is a level or substitute summary row.
		/// </summary>
		public void GridLoadingRow(RowLoadEventArgs e)
		{
			var dataRow = (System.Data.DataRowView)e.Row.DataRow;
			int order = (int)dataRow["Order"];
			switch (order) {
				case 0:
					foreach (GridEXCell cell in e.Row.Cells) {
						if (cell.Column.Tag == TagStlpecUroven) {
							int predmetID = MainTools.Tools.StrToInt(cell.Column.DataMember);
							string nazov_maturitny = cell.Column.CellToolTipText;
							// A column whose name fails this check marks every student cell in it
							// as an error, empty cells included.
							if (!Predmet.JePredmetMaturitny(nazov_maturitny)) {
								cell.FormatStyle = GetCellChybaFormatStyle();
								continue;
							}
							// Empty cells in a valid Predmet column keep the default style.
							if (cell.Value != System.DBNull.Value) {
								string vstup_uroven = cell.Value.ToString();
								// Turns the - shown for an empty level back into the empty string
								// before checking it against the Predmet and year.
								if (vstup_uroven == "-") vstup_uroven = "";
								if (Predmet.MaPredmetUroven(nazov_maturitny,vstup_uroven,m_Form.m_CurrentYear))
								{ cell.FormatStyle = GetCellUrovenFormatStyle(); continue; }

								// A level that does not fit the Predmet is still accepted when the
								// student has a positive p_nahrada for that Predmet, voluntary
								// flag and Opakovanie; the flag is rebuilt from the koncovka_
								// column.
								var aPredmetStudentRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID,(int)dataRow["StudentID"],dataRow["koncovka_" + predmetID].ToString().StartsWith("d")?1:0,(int)dataRow["Opakovanie"]);
								if (aPredmetStudentRow != null && !aPredmetStudentRow.Isp_nahradaNull() && aPredmetStudentRow.p_nahrada > 0) { 
									cell.FormatStyle = GetCellUrovenFormatStyle(); continue;   							
								}

								// default - chyba je v uroven nie je otpovedajuca predmetu
								cell.FormatStyle = GetCellChybaFormatStyle(); continue;

							}
						}
        			}
					break;
					case 1000:	//spolu
					case 1001:	//spolu bez nahrad
					e.Row.RowStyle = GetCellTotalSumFormatStyle();
					break;
					default:	//spolu pre predmet
					e.Row.RowStyle = GetCellSumFormatStyle();
					break;
			}
		}
	}
}

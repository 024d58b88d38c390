/*
 * Builds the textbook stock view in the main grid. FillDataGrid refreshes the stock table, copies
 * the ids and counts of each row into its own DataSet and binds it to the grid. GridLoadingRow
 * then fills the name, place and price columns for each loaded row. m_bAjCeny must match the
 * columns created, because GridLoadingRow writes Cena and CenaSpolu only when it is set.
 */
using System;
using System.Data;
using Janus.Windows.GridEX;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Pohlad stav skladu ucebnic: pocet kusov kazdeho typu ucebnice na kazdom mieste (sklad,
	/// trieda, ucitel), spocitany z pohybov v SkladUcebnic (DataProp.FillStavSkladuUcebnic).
	/// S cenami ukazuje aj cenu kusu a hodnotu kusov na mieste.
	/// </summary>
	public class SkladUcebnic
	{
		private MainForm m_Form;
		private DataSet m_DSStav;
		private bool m_bAjCeny;

		public SkladUcebnic(MainForm aForm)
		{
			m_Form = aForm;
		}

		public void FillDataGrid(bool bAjCeny)
		{
			m_bAjCeny = bAjCeny;
			m_Form.BeginWaitCursor();
			// Only ids and p_pocet are copied, so Ucebnica and Miesto stay empty here and are
			// filled per row in GridLoadingRow.
			m_Form.m_DataProp.FillStavSkladuUcebnic(false);
			DataTable stav = m_Form.GetDataSet().Tables["StavSkladuUcebnic"];

			m_DSStav = new DataSet("DSStavSkladu");
			DataTable t = new DataTable("tStav");
			t.Columns.Add("UcebnicaTyp", typeof(int));
			t.Columns.Add("Ucebnica", typeof(string));
			t.Columns.Add("p_miesto", typeof(int));
			t.Columns.Add("TriedaID", typeof(int));
			t.Columns.Add("Miesto", typeof(string));
			t.Columns.Add("p_pocet", typeof(int));
			if (bAjCeny)
			{
				t.Columns.Add("Cena", typeof(double));
				t.Columns.Add("CenaSpolu", typeof(double));
			}
			m_DSStav.Tables.Add(t);
			// When the stock table is missing, the grid is bound to an empty table with the same
			// columns.
			if (stav != null)
			{
				foreach (DataRow r in stav.Rows)
				{
					DataRow n = t.NewRow();
					n["UcebnicaTyp"] = r["UcebnicaTyp"];
					n["p_miesto"] = r["p_miesto"];
					n["TriedaID"] = r["TriedaID"];
					n["p_pocet"] = r["p_pocet"];
					t.Rows.Add(n);
				}
			}
			t.Columns["UcebnicaTyp"].ColumnMapping = MappingType.Hidden;
			t.Columns["p_miesto"].ColumnMapping = MappingType.Hidden;
			t.Columns["TriedaID"].ColumnMapping = MappingType.Hidden;
			// AcceptChanges leaves the copied rows in the unchanged state.
			t.AcceptChanges();

			GridEX grid = m_Form.GetMainGrid();
			grid.DataBindings.Clear();
			grid.Reset();
			grid.Visible = true;
			grid.SetDataBinding(m_DSStav, "tStav");
			grid.RetrieveStructure();
			// Every column is made read-only. Only the named columns get a caption and width, and
			// the rest keep what RetrieveStructure gave them.
			foreach (GridEXColumn c in grid.RootTable.Columns)
			{
				c.EditType = EditType.NoEdit;
				switch (c.DataMember)
				{
					case "Ucebnica": c.Caption = "Typ učebnice"; c.Width = 250; break;
					case "Miesto": c.Caption = "Miesto"; c.Width = 200; break;
					case "p_pocet": c.Caption = "Počet"; c.Width = 60; break;
					case "Cena": c.Caption = "Cena (ks)"; c.Width = 80; break;
					case "CenaSpolu": c.Caption = "Hodnota"; c.Width = 80; break;
				}
			}
			m_Form.EndWaitCursor();
		}

		/// <summary>
		/// Zoradi TriedaID v poli podla poradia tried (rocnik, meno); triedy sa hladaju v ich
		/// poslednom roku. Nenajdene triedy idu na koniec.
		/// </summary>
		public static void utriedTriedy(MainForm aForm, int[] triedy)
		{
			string[] kluce = new string[triedy.Length];
			for (int i = 0; i < triedy.Length; i++)
			{
				MainDataSet.TriedaRow tr = aForm.m_DataManag.FindTriedaMaxYearID(triedy[i]);
				// Missing classes are keyed by their id as text, so among themselves they sort
				// ordinally. For example, ids 12 and 9 give keys ending in "12" and "9", and 12
				// comes first.
				kluce[i] = tr == null ? "\uffff" + triedy[i] : DataProp.GetTriedaOrderSortFull(tr);
			}
			// The keys sort the triedy array in place, element for element.
			Array.Sort(kluce, triedy, StringComparer.Ordinal);
		}

		/// <summary>
		/// Doplni nazov ucebnice, nazov miesta a pri cenach cenu kusu a hodnotu.
		/// </summary>
		public void GridLoadingRow(RowLoadEventArgs e)
		{
			try
			{
				DataRowView drv = e.Row.DataRow as DataRowView;
				if (drv == null)
					return;
				// DBNull ids become 0, and an unknown textbook type leaves the name empty and
				// skips the prices.
				int typ = drv["UcebnicaTyp"] == DBNull.Value ? 0 : (int)drv["UcebnicaTyp"];
				int miesto = drv["p_miesto"] == DBNull.Value ? 0 : (int)drv["p_miesto"];
				int cislo = drv["TriedaID"] == DBNull.Value ? 0 : (int)drv["TriedaID"];
				MainDataSet.UcebnicaTypRow ut = m_Form.GetDataSet().UcebnicaTyp.FindByUcebnicaTypID(typ);
				e.Row.Cells["Ucebnica"].Value = ut == null ? "" : ut["p_nazov"].ToString();
				e.Row.Cells["Miesto"].Value = m_Form.m_DataProp.GetSkladUcebnicMiestoNazov(miesto, cislo);
				if (m_bAjCeny && ut != null && !ut.Isp_cenaNull())
				{
					int pocet = drv["p_pocet"] == DBNull.Value ? 0 : (int)drv["p_pocet"];
					double cena = DataFormat.PrevodNaPreferovanuMenu(ut.p_cena, true);
					e.Row.Cells["Cena"].Value = cena;
					// The value is the unit price in the preferred currency times the count. For
					// example, 4.50 times 20 pieces gives 90.
					e.Row.Cells["CenaSpolu"].Value = cena * pocet;
				}
			}
			catch (Exception ex)
			{
				// A failure is logged, and the row keeps whatever cells were already set.
				Tools.EvidujCrash(ex, "SkladUcebnic.GridLoadingRow");
			}
		}
	}
}

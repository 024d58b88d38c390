/*
 * Shows one education plan and its subjects in the form's main GridEX grid and runs the commands
 * that change them. FillDataGridPlanVzdelavaci reloads the PlanVzdelavaci and PlanPredmet tables
 * and rebuilds m_pv. It then turns the plan's subjects into a new one-table DataSet with one hours
 * column per year, binds that table to the main grid and restores the previous selection.
 * GridLoadingRow then rewrites captions, colours and hour texts row by row using m_pv and the
 * order-to-name map m_order2nazov_vo, so a fill must have run first. The add, edit, remove and
 * move commands change m_pv, save through the form's data manager and refill the grid.
 * FixDatabazaRamcovyStatnyVzdelavaciProgram creates or updates the built-in state plans and their
 * subjects, then writes back only the tables its three change flags mark.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MainTools;
using Janus.Windows.GridEX;
using System.Collections;

namespace agenda2
{
	/// <summary>
	/// Zobrazenie a spracovanie detailu planu vzdelavania
	/// </summary>
	public class PlanVzdelavaciDetail
	{
		// Statne plany
		public const int PlanVzdelavaciISCED12slovensky = 100;
		/// <summary>
		/// These constants and the literal IDs used in FixDatabazaRamcovyStatnyVzdelavaciProgram
		/// (130, 160, 230, 260, 330, 430, 530, 630, 730) are the fixed keys of the built-in plans.
		/// Each subject row of a built-in plan gets the ID plan ID + position, for example 100 + 24
		/// = 124. The gap to the next plan ID must stay larger than the highest position a plan
		/// uses, or two plans would share subject IDs.
		/// </summary>
		public const int PlanVzdelavaciISCED12narodnosti = 200;
		public const int PlanVzdelavaciISCED3gymnazium4slovensky = 300;
		public const int PlanVzdelavaciISCED3gymnazium4narodnosti = 400;
		public const int PlanVzdelavaciISCED3gymnazium8slovensky = 500;
		public const int PlanVzdelavaciISCED3gymnazium8narodnosti = 600;
		public const int PlanVzdelavaciISCED3gymnaziumBilingvalne = 700;
		/// <summary>
		/// Tabulka s udajmi
		/// </summary>
		private DataSet m_DS;

		/// <summary>
		/// Owning form. It supplies the typed dataset, the data manager, the main grid, user rights
		/// and the optional detail and theme controls that every method here reads.
		/// </summary>
		private MainForm m_Form;

		/// <summary>
		/// Aktualny zobrazeny plan vzdelavania
		/// </summary>
		private PlanVzdelavaci m_pv;
		/// <summary>
		/// Hashtable potrebna na usporiadanie skupin oblasti
		/// </summary>
		private System.Collections.Hashtable m_order2nazov_vo = null;

		/// <summary>
		/// Lazily created row styles that GetStyleZdedene and GetStyleDisponibilne hand out.
		/// GridLoadingRow reuses one instance for every row instead of allocating a style per row.
		/// </summary>
		private GridEXFormatStyle m_styleZdedene = null;
		private GridEXFormatStyle m_styleDisponibilne = null;

		/// <summary>
		/// Inicializuje detail planu vzdelavania
		/// </summary>
		public PlanVzdelavaciDetail(MainForm aForm)
		{
			// Only the form is stored here. m_pv, m_DS and the order map stay null until
			// PreFillPlanVzdelavaci or FillDataGridPlanVzdelavaci runs, so the grid event handlers
			// and commands depend on a fill having happened first.
			m_Form = aForm;
		}

		/// <summary>
		/// Aby boli naplnene subory, ktore mozu byt potrebne v inom kontexte (napr. predmety aj pri editacii tried)
		/// </summary>
		public void PreFillPlanVzdelavaci()
		{
			// Reloads the plan table, then wraps the row for the form's current PlanVzdelavaciID
			// in a new PlanVzdelavaci held in m_pv. If no row has that ID, pvRow is null and is
			// passed on as it is.
			m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
			
			int nPlanVzdelavaciID = m_Form.PlanVzdelavaciID;
			MainDataSet.PlanVzdelavaciRow pvRow = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(nPlanVzdelavaciID);
			m_pv = new PlanVzdelavaci(m_Form, pvRow);
			// The detail control and the thematic-unit control may not exist yet, so each one
			// receives the new plan object only when it is present.
			if (m_Form.m_controlPlanVzdelavaciDetail != null)
			{
				m_Form.m_controlPlanVzdelavaciDetail.InitPlanVzdelavaci(m_pv, pvRow);
			}
			if (m_Form.m_controlPlanVzdelavaciTematickyCelok != null)
			{
				m_Form.m_controlPlanVzdelavaciTematickyCelok.InitPlanVzdelavaci(m_pv, pvRow);
			}

		}
		/// <summary>
		/// Rebuilds the grid from scratch on every call, and each command below calls it after
		/// saving. Steps: reload data, remember the selected subject or group, build a fresh table,
		/// bind it, apply column and group layout, then select the remembered row again.
		/// </summary>
		public void FillDataGridPlanVzdelavaci()
		{
			// Plan vzdelavania
			m_Form.m_DataManag.FillSimple("PlanPredmet");
			// PlanPredmet is filled before m_pv is rebuilt, so the new plan object and the grid
			// see the latest subject rows.
			PreFillPlanVzdelavaci();
			
			// Sentinels meaning nothing to restore: -1 for no selected subject and null for no
			// selected group.
			int lastPlanPredmetID = -1;
			string lastSkupinaCaption = null;
			GridEX plan = m_Form.GetMainGrid();
			if (plan.Visible && plan.SelectedItems.Count == 1)
			{
				GridEXRow gxRow = plan.SelectedItems[0].GetRow();
				try
				{
					// A selected record row yields its subject ID only when the grid currently
					// holds a PlanPredmetID column. A selected group total row yields its caption
					// instead. Any exception while reading the old row is swallowed, and in that
					// case no selection is restored.
					if (gxRow.Table.Columns["PlanPredmetID"] != null && gxRow.RowType == RowType.Record)
					{
						lastPlanPredmetID = (int)gxRow.Cells["PlanPredmetID"].Value;
					}
					else if (gxRow.RowType == RowType.TotalRow && gxRow.GroupCaption != "")
					{
						lastSkupinaCaption = gxRow.GroupCaption;
					}
				}
				catch {}
			}
			// Bindings are cleared before the old selection is lost and the new DataSet is
			// attached.
			plan.DataBindings.Clear();
			
			m_Form.BeginWaitCursor();
			// A new DataSet is created on each fill and replaces the previous one held in m_DS.
			// The grid is bound only to this display copy and not to the typed dataset.
			m_DS = new DataSet("DS");
			DataTable t = new DataTable("tTabulka");

			// stlpce
			DataColumn dcPlanPredmetID = new DataColumn("PlanPredmetID", typeof(int));
			// order holds each subject's position in m_pv.PlanPredmety and becomes the sort key
			// inside a group. order_vzdelavacia_oblast holds the area's position in the plan and
			// becomes the group key.
			DataColumn dcVzdelavaciaOblastOrder = new DataColumn("order", typeof(int));
			DataColumn dcVzdelavaciaOblast = new DataColumn("p_vzdelavacia_oblast", typeof(string));
			DataColumn dcOrderVzdelavaciaOblast = new DataColumn("order_vzdelavacia_oblast", typeof(int));
			DataColumn dcNazov = new DataColumn("p_nazov", typeof(string));
			t.Columns.Add(dcPlanPredmetID);
			t.Columns.Add(dcVzdelavaciaOblastOrder);
			t.Columns.Add(dcVzdelavaciaOblast);
			t.Columns.Add(dcOrderVzdelavaciaOblast);
			t.Columns.Add(dcNazov);
			// One double column is added per school year. For MinRocnik 5 and MaxRocnik 9 the
			// columns are hodiny_5 through hodiny_9. If MaxRocnik is below MinRocnik, no year
			// columns are added.
			int min = m_pv.MinRocnik;
			int max = m_pv.MaxRocnik;
			for (int i = min; i <= max; i++)
			{
				DataColumn dcHodiny = new DataColumn("hodiny_" + i, typeof(double));
				t.Columns.Add(dcHodiny);
			}

			DataColumn dcSpoluHodiny = new DataColumn("spolu_hodiny", typeof(double));
			t.Columns.Add(dcSpoluHodiny);

			DataColumn dcPoznamka = new DataColumn("poznamka", typeof(string));
			t.Columns.Add(dcPoznamka);
			
			
			m_DS.Tables.Add(t);

			DataRow r;
			System.Collections.ArrayList planPredmety = m_pv.PlanPredmety;
			int rowOrder = 1;
			// Rebuilt on each fill. It maps an area's order number to its name, because the grid
			// groups by the number and GridLoadingRow has to turn the numeric group caption back
			// into the area name.
			m_order2nazov_vo = new System.Collections.Hashtable();
			foreach (PlanPredmet pp in planPredmety)
			{
				r = t.NewRow();
				r[dcPlanPredmetID] = pp.PlanPredmetID;
				r[dcNazov] = pp.Nazov;
				// Numbering starts at 1 and follows the list order of m_pv.PlanPredmety, which is
				// the order the grid sorts by within a group.
				r[dcVzdelavaciaOblastOrder] = rowOrder++;

				// A subject without an area gets an empty name and order 1000. Its group therefore
				// sorts after every area whose order is below 1000, and it is shown as "Ostatné".
				if (pp.VzdelavaciaOblast == null)
				{
					r[dcVzdelavaciaOblast] = "";
					r[dcOrderVzdelavaciaOblast] = 1000; // Ostatne nadol
					
				}
				else
				{
					r[dcOrderVzdelavaciaOblast] = m_pv.GetVzdelavaciaOblastUsporiadanie(pp.VzdelavaciaOblast);
					r[dcVzdelavaciaOblast] = pp.VzdelavaciaOblast.Nazov;
					// Only real order values are recorded. If two areas return the same order, the
					// later name overwrites the earlier one in the map.
					if (r[dcOrderVzdelavaciaOblast] != null && r[dcOrderVzdelavaciaOblast] != System.DBNull.Value)
					{
						m_order2nazov_vo[r[dcOrderVzdelavaciaOblast]] = pp.VzdelavaciaOblast.Nazov;
					}
				}

				// Hodiny
				if (pp.GetHodiny(-1/*vsetky rocniky*/) == 0)
				{
					// The per-year cells are filled only when the subject's all-years total
					// (GetHodiny(-1)) is 0. A subject defined by a single total, such as 14 hours
					// over a 4-year plan, leaves every year cell DBNull and shows its hours only
					// in the Spolu column.
					for (int i = min; i <= max; i++)
					{
						r["hodiny_" + i] = pp.GetHodiny(i);
					}
				}
				r[dcSpoluHodiny] = pp.GetSpoluHodiny(max, false);
				
				r[dcPoznamka] = pp.Poznamka;
				t.Rows.Add(r);
			}
			
			// Set column mappings
			dcPlanPredmetID.ColumnMapping = MappingType.Hidden;
			// The three helper columns are marked Hidden in the DataSet mapping.
			// AddCustomDataTableStyle also hides them in the grid layout.
			dcVzdelavaciaOblastOrder.ColumnMapping = MappingType.Hidden;
			dcOrderVzdelavaciaOblast.ColumnMapping = MappingType.Hidden;

			// Reset clears the layout left by whatever was shown before. Every grid setting that
			// follows is applied to the freshly bound table.
			plan.Reset();
			plan.SetDataBinding(m_DS, "tTabulka");
			// The first three grid columns stay in place during horizontal scrolling.
			plan.FrozenColumns = 3;

			// User sorting is switched off. The only sort is the order key added in
			// AddCustomDataTableStyle, which keeps the plan's own subject order.
			plan.AutomaticSort = false;
			plan.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			plan.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.EntireRow;
			plan.GroupByBoxVisible = false;
			plan.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			plan.AllowColumnDrag = false;
			plan.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			plan.GroupMode = GroupMode.Collapsible;
			plan.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			

			// The styling step has to run after SetDataBinding, because it retrieves the column
			// structure from the bound table. The form's default style is applied on top
			// afterwards.
			AddCustomDataTableStyle();
			m_Form.SetDefaultGridStyle(plan, false);

			plan.Visible = true;
			// The display table is marked unchanged. Nothing from it is ever written back.
			t.AcceptChanges();
			
			// vyberiem posledny zvoleny
			plan.SelectedItems.Clear();
			// The previously selected subject is found again by scanning the grid rows for its ID.
			// If it no longer exists, for example after a removal, nothing is selected.
			if (lastPlanPredmetID != -1)
			{
				int count = plan.RowCount;
				for (int i = 0; i < count; i++)
				{
					GridEXRow gxRow = plan.GetRow(i);
					if (gxRow.RowType == RowType.Record)
					{
						if (lastPlanPredmetID == (int)gxRow.Cells["PlanPredmetID"].Value)
						{
							plan.SelectedItems.Add(gxRow.Position);
							plan.Row = gxRow.Position;
							break;
						}
					}
				}
			}
			else if (lastSkupinaCaption != null && lastSkupinaCaption != "")
			{
				// When a group row was selected, it is found again by comparing group captions,
				// which GridLoadingRow has rewritten to area names.
				int count = plan.RowCount;
				for (int i = 0; i < count; i++)
				{
					GridEXRow gxRow = plan.GetRow(i);
					if (gxRow.RowType == RowType.TotalRow)
					{
						if (gxRow.GroupCaption == lastSkupinaCaption)
						{
							plan.SelectedItems.Add(gxRow.Position);
							plan.Row = gxRow.Position;
							break;
						}
					}
				}
			}
			else if (plan.RowCount > 0)
			{
				// With no previous selection, the first row becomes current.
				plan.Row = 0;
			}
			
			m_Form.EndWaitCursor();
		}
		
		/// <summary>
		/// Pulls the column list from the bound table with RetrieveStructure, then sets caption,
		/// width, visibility and totals for each column by its data member. After that it adds the
		/// area grouping and the order sort key.
		/// </summary>
		private void AddCustomDataTableStyle()
		{
			m_Form.GetMainGrid().RetrieveStructure();
			for (int i = 0; i < m_Form.GetMainGrid().CurrentTable.Columns.Count; i++)
			{
				GridEXColumn gridCol = m_Form.GetMainGrid().CurrentTable.Columns[i];
				if (gridCol.DataMember == "PlanPredmetID" || gridCol.DataMember == "order")
				{
					gridCol.Visible = false;
				}
				else if (gridCol.DataMember == "order_vzdelavacia_oblast")
				{
					gridCol.Visible = false;
					// This hidden column is the group column, so its caption is the one shown for
					// groups. Its cell text is replaced by the area name in GridLoadingRow.
					gridCol.Caption = "Vzdelávacia oblasť";
				}
				else if (gridCol.DataMember == "p_nazov")
				{
					gridCol.EditType = EditType.NoEdit;
					gridCol.Caption = "Predmet";
					gridCol.Width = 160;
				}
				else if (gridCol.DataMember == "p_vzdelavacia_oblast")
				{
					gridCol.EditType = EditType.NoEdit;
					gridCol.Caption = "Vzdelávacia oblasť";
					// The width comes from the constant, which is 200. The column stays hidden
					// because each area is already shown as a group header.
					gridCol.Width = PlanVzdelavaciISCED12narodnosti;
					gridCol.Visible = false; // zobrazuje sa podla skupin
				}
				else if (gridCol.DataMember == "poznamka")
				{
					gridCol.EditType = EditType.NoEdit;
					gridCol.Caption = "Poznámka";
					// The width comes from the constant, which is 300.
					gridCol.Width = PlanVzdelavaciISCED3gymnazium4slovensky;
				}
				else if (gridCol.DataMember == "spolu_hodiny")
				{
					gridCol.EditType = EditType.NoEdit;
					gridCol.Caption = "Spolu";
					gridCol.Width = 50;
					gridCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					gridCol.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
					m_Form.HAO.MainGridUrobBoldColumn(gridCol);
				}
				else if (gridCol.DataMember.StartsWith("hodiny_"))
				{
					// Each year column shows the year number and sums its hours in the total rows.
					gridCol.EditType = EditType.NoEdit;
					// Substring(7) drops the 7-character prefix "hodiny_", so "hodiny_5" gives 5.
					int ocislo = MainTools.Tools.StrToInt(gridCol.DataMember.Substring(7));
					gridCol.Caption = ocislo.ToString();
					// The width is 250 divided by the number of years, kept between 40 and 60.
					// Nine years give 250/9 = 27, raised to 40. Five years give 50. Four years
					// give 62, capped at 60.
					int pocetRocnikov = Math.Max(1, m_pv.MaxRocnik - m_pv.MinRocnik + 1);
					gridCol.Width = Math.Min(60, Math.Max(250 / pocetRocnikov, 40));
					gridCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					gridCol.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
					gridCol.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowToolTipOnElipsisOnlyCells;
					gridCol.HeaderToolTip = ocislo.ToString() + ". ročník";
				}
			}

			// Usporiadanie skupin
			GridEXGroup gxGroup1 = new GridEXGroup(m_Form.GetMainGrid().CurrentTable.Columns["order_vzdelavacia_oblast"], Janus.Windows.GridEX.SortOrder.Ascending);
			// Groups are sorted by the area's plan order in ascending order, so the areas follow
			// the plan's own sequence and the 1000 group of subjects without an area comes last.
			m_Form.GetMainGrid().CurrentTable.Groups.Add(gxGroup1);
			
			// Group totals are shown only when the detail control exists and its
			// AjGroupTotalVzdelavaciaOblast option is on.
			if (m_Form.m_controlPlanVzdelavaciDetail != null && m_Form.m_controlPlanVzdelavaciDetail.AjGroupTotalVzdelavaciaOblast)
			{
				m_Form.GetMainGrid().GroupTotals = Janus.Windows.GridEX.GroupTotals.GroupAndFilter;
			}
			// Usporiadanie
			GridEXSortKey gxSortKey1 = new GridEXSortKey(m_Form.GetMainGrid().CurrentTable.Columns["order"], Janus.Windows.GridEX.SortOrder.Ascending);
			// Within each group, rows follow the order column, which is the subject's position in
			// m_pv.PlanPredmety.
			m_Form.GetMainGrid().CurrentTable.SortKeys.Add(gxSortKey1);

			// The form's group fix-up runs only after the groups and sort keys are in place.
			m_Form.HAO.MainGridFixGroups();
		}

		/// <summary>
		/// Styl pre zdedene predmety
		/// </summary>
		public GridEXFormatStyle GetStyleZdedene()
		{
			// The style is created once on first use with a fixed background colour and returned
			// on every later call.
			if (m_styleZdedene != null)
			{
				return m_styleZdedene;
			}

			m_styleZdedene = new GridEXFormatStyle();
			m_styleZdedene.BackColor = System.Drawing.Color.FromArgb(185, 199, 201);

			return m_styleZdedene;
		}

		/// <summary>
		/// Styl pre disponibilne predmety
		/// </summary>
		public GridEXFormatStyle GetStyleDisponibilne()
		{
			// Same lazy creation as GetStyleZdedene, but with the colour for disposable-hours
			// rows.
			if (m_styleDisponibilne != null)
			{
				return m_styleDisponibilne;
			}

			m_styleDisponibilne = new GridEXFormatStyle();
			m_styleDisponibilne.BackColor = System.Drawing.Color.FromArgb(245, 230, 201);

			return m_styleDisponibilne;
		}

		/// <summary>
		/// Nastavi format stringy pri udalosti "Grid Loading Row"
		/// </summary>
		/// <param name="e"></param>
		public void GridLoadingRow(RowLoadEventArgs e)
		{
			// Record rows get their area caption, colour and hour texts. Group total rows get
			// their numeric caption replaced by the area name. Every other row type is left
			// unchanged.
			if (e.Row.RowType == RowType.Record)
			{
				// These casts assume the hidden ID and order cells hold ints, which
				// FillDataGridPlanVzdelavaci always writes.
				int planPredmetID = (int)e.Row.Cells["PlanPredmetID"].Value;
				int skupinaOrder = (int)e.Row.Cells["order_vzdelavacia_oblast"].Value;
				// The area is looked up by its name. An empty name, as written for subjects
				// without an area, gives null and the text "Ostatné".
				VzdelavaciaOblast vo = VzdelavaciaOblast.Najdi(e.Row.Cells["p_vzdelavacia_oblast"].Text);
				
				e.Row.Cells["order_vzdelavacia_oblast"].Text = vo == null ? "Ostatné" : vo.Nazov;

				// Farebne odlisenie zdedenych predmetov
				PlanPredmet pp = m_pv.GetPlanPredmet(planPredmetID);
				
				// Colouring happens only when the detail control's AjFarebneZdedene option is on.
				// Disposable-hours subjects get the disposable style. Any other subject that is
				// missing from the plan's change list, meaning one inherited from the master plan,
				// gets the inherited style. The plan's own subjects keep the default style.
				if (m_Form.m_controlPlanVzdelavaciDetail != null && m_Form.m_controlPlanVzdelavaciDetail.AjFarebneZdedene)
				{
					if (pp != null && pp.Typ == PlanPredmet.TypPredmetov.DISPONIBILNE_HODINY)
					{
						e.Row.RowStyle = GetStyleDisponibilne();
					} else if (m_pv.PredmetVZmenach(planPredmetID) == null)
					{
						e.Row.RowStyle = GetStyleZdedene();
					}
				}
				
				// With PisatZmenyHodiny on, each year cell of a subject that overrides an original
				// (Povodca) shows the new value and, in parentheses, the original's value when the
				// two differ.
				if (pp != null && m_Form.m_controlPlanVzdelavaciDetail != null && m_Form.m_controlPlanVzdelavaciDetail.PisatZmenyHodiny)
				{
					for (int i = m_pv.MinRocnik; i <= m_pv.MaxRocnik; i++)
					{
						object val = e.Row.Cells["hodiny_" + i].Value;
						// DBNull cells are skipped. These are the subjects defined only by a
						// total.
						if (val != System.DBNull.Value && val is double)
						{
							double h = (double)val;
							if (pp.Povodca != null)
							{
								double hpovodca = (double) pp.Povodca.GetHodinyDB(i);
								if (hpovodca != h)
								{
									string zmenena = Tools.DoubleToStr(h) + " (";
									
									// When the original has no value for the year but does have an
									// all-years total, the total is shown as total/years. For
									// example, new value 2, original total 6 and years 1 to 4 give
									// "2 (6/4)". Otherwise the original per-year value is shown,
									// as in "3 (2)".
									if (hpovodca == 0 && pp.Povodca.GetHodinyDB(-1) != 0)
									{
										zmenena += Tools.DoubleToStr(pp.Povodca.GetHodinyDB(-1)) + "/" + (m_pv.MaxRocnik - m_pv.MinRocnik + 1);
									}
									else
									{
										zmenena += Tools.DoubleToStr(hpovodca);
									}
									zmenena += ")";
									e.Row.Cells["hodiny_" + i].Text = zmenena;
								}
								
							}
						}
					}
					// If the original has an all-years total whose text differs from the shown
					// Spolu text, that total is appended in parentheses. For example, a Spolu of 5
					// against an original total of 6 shows "5 (6)".
					if (pp.Povodca != null && pp.Povodca.GetHodinyDB(-1) != 0)
					{
						string sp = Tools.DoubleToStr(pp.Povodca.GetHodinyDB(-1));
						if (sp != e.Row.Cells["spolu_hodiny"].Text)
						{
							// nejake hodiny mi ostali navyse, spolu to pretazim aj tak
							GridEXCell c = e.Row.Cells["spolu_hodiny"];
							c.Text = c.Text + " (" + sp + ")";
						}
					}
				}
			}
			else if (e.Row.RowType == RowType.TotalRow && 
				e.Row.Group.Column.Key == "order_vzdelavacia_oblast")
			{
				// The caption of an area group is the order number as text. It is parsed and
				// mapped back through m_order2nazov_vo. Orders that are not in the map, such as
				// the 1000 used for subjects without an area, are shown as "Ostatné".
				int order = Tools.StrToInt(e.Row.GroupCaption);
				VzdelavaciaOblast vo = null;
				if (m_order2nazov_vo != null && m_order2nazov_vo.ContainsKey(order))
				{
					vo = VzdelavaciaOblast.Najdi((string)m_order2nazov_vo[order]);
				}

				e.Row.GroupCaption = (vo == null) ? "Ostatné" : vo.Nazov;
			}
		}
		
		/// <summary>
		/// Prida predmet
		/// </summary>
		public void PredmetPridaj()
		{
			// Changes need the ALL right. Without it a no-right message is shown and nothing
			// happens.
			if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			
			// dalsi identifikator a nastavim mu default values
			MainDataSet.PlanPredmetRow row = m_Form.GetDataSet().PlanPredmet.NewPlanPredmetRow();
			// The new row gets a fresh ID from the data manager but is not added to the table yet.
			// If the dialog is cancelled, it never reaches the dataset.
			row.PlanPredmetID = m_Form.m_DataManag.GetNewID();
			
			PlanPredmet pp = new PlanPredmet(m_Form, row);
			// A new subject starts as the single-subject type before the dialog opens.
			pp.Typ = PlanPredmet.TypPredmetov.JEDEN_PREDMET; // default
			
			frmPlanPredmet d = new frmPlanPredmet(m_Form);
			// The last argument is false, which is the value used here for a subject the user can
			// fully edit.
			d.SetPlanPredmet(pp, m_pv, false);

			if (d.ShowDialog(m_Form) == DialogResult.OK)
			{
				// prida predmet
				m_Form.GetDataSet().PlanPredmet.AddPlanPredmetRow(row);
				// The subject row is added and stored before the plan refers to it. Null as the
				// second argument means the subject overrides no original.
				m_Form.m_DataManag.Update("PlanPredmet");
				
				// prida do planu
				m_pv.PredmetPridaj(row, null);
				// The plan table is written only when m_pv.Save reports true. The grid is refilled
				// either way after an OK.
				if (m_pv.Save())
				{
					m_Form.m_DataManag.Update("PlanVzdelavaci");
				}
				
				FillDataGridPlanVzdelavaci();
			}
			d.Dispose();
		}


		/// <summary>
		/// Edits the single selected subject. Disposable-hours subjects are refused. An inherited
		/// subject of a plan that is not official is edited as a new overriding copy. An official
		/// plan's subject or the plan's own subject is edited in place.
		/// </summary>
		public void PredmetEdituj()
		{
			if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			
			// Exactly one selected row is required, and it must be a record row. Group and total
			// rows get the same message.
			if (m_Form.GetMainGrid().SelectedItems.Count != 1)
			{
				evberaMessageBox.Show(m_Form, "Najskôr zvoľte riadok s údajmi na editovanie.", "evbeRa Agenda - Oznam");
				return;
			}

			GridEXRow rowGrid = m_Form.GetMainGrid().SelectedItems[0].GetRow();
			if (rowGrid.RowType != RowType.Record)
			{
				evberaMessageBox.Show(m_Form, "Najskôr zvoľte riadok s údajmi na editovanie.", "evbeRa Agenda - Oznam");
				return;
			}
			int id = (int)rowGrid.Cells["PlanPredmetID"].Value;

			// najdem povodny
			MainDataSet.PlanPredmetRow row = m_Form.GetDataSet().PlanPredmet.FindByPlanPredmetID(id);

			// The plan's own object for the subject carries its type and its place in the plan.
			// The dataset row found just above is only used as the source for a copy.
			PlanPredmet pp = m_pv.GetPlanPredmet(id);
			// Disposable hours are not edited directly. The message says their counts drop
			// automatically when subjects or hour allotments change.
			if (pp.Typ == PlanPredmet.TypPredmetov.DISPONIBILNE_HODINY)
			{
				evberaMessageBox.Show(m_Form, "Počty disponibilných hodín sa budú automaticky znižovať, ak pridáte nový predmet, alebo zmeníte hodinové dotácie predpísaných predmetov.", "evbeRa Agenda - Oznam");
				return;
			}

			// Schvalovane planu vzdelavania nie je mozne menit
			bool schvalovaniePlanu = PlanVzdelavaci.JeOficialny(m_pv.PlanVzdelavaciID);
			
			// Zdedene predmety z masterskeho planu vzdelavania je potrebne prepisat
			bool povodny = (m_pv.PredmetVZmenach(pp.PlanPredmetID) == null);
			
			// The variables above decide the branch. schvalovaniePlanu is true for an official
			// plan. povodny is true when the subject is not in the plan's change list, meaning it
			// is inherited.
			frmPlanPredmet d = new frmPlanPredmet(m_Form);

			// Editing an inherited subject of a non-official plan never touches the original. A
			// copy is edited, and on OK it is stored and added to the plan as an override of pp.
			if (!schvalovaniePlanu && povodny == true)
			{
				// najdem povodny
				MainDataSet.PlanPredmetRow rNew = m_Form.GetDataSet().PlanPredmet.NewPlanPredmetRow();
				// The copy starts with all of the original's column values. It then gets a new ID
				// so its key does not collide with the original row.
				rNew.ItemArray = (object[]) row.ItemArray.Clone();
				rNew.PlanPredmetID = m_Form.m_DataManag.GetNewID();
				PlanPredmet ppNew = new PlanPredmet(m_Form, rNew);
				// Linking the copy to its original lets GridLoadingRow show the original's hours
				// next to the changed ones.
				ppNew.Povodca = pp;
				
				d.SetPlanPredmet(ppNew, m_pv, false);
				
				if (d.ShowDialog(m_Form) == DialogResult.OK)
				{
					// prida predmet
					m_Form.GetDataSet().PlanPredmet.AddPlanPredmetRow(rNew);
					m_Form.m_DataManag.Update("PlanPredmet");
					
					// prida do planu
					m_pv.PredmetPridaj(rNew, pp);
					// The copy is registered in the plan with pp as the subject it replaces, then
					// the plan is saved as in PredmetPridaj.
					if (m_pv.Save())
					{
						m_Form.m_DataManag.Update("PlanVzdelavaci");
					}
					
					FillDataGridPlanVzdelavaci();
				}
			}
			else
			{
				// In this branch the third argument is true exactly when the plan is official,
				// because povodny can only be true here if schvalovaniePlanu is also true.
				d.SetPlanPredmet(pp, m_pv, povodny || schvalovaniePlanu);
				
				if (d.ShowDialog(m_Form) == DialogResult.OK)
				{
					// Editing in place writes only the PlanPredmet table. The plan's membership is
					// unchanged.
					m_Form.m_DataManag.Update("PlanPredmet");
					FillDataGridPlanVzdelavaci();
				}
			}
			d.Dispose();
		}

		/// <summary>
		/// Odoberie vybrany predmet z planu vzdelavania
		/// </summary>
		public void PredmetOdober()
		{
			// Same rights and selection checks as editing, with delete-specific messages.
			if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}

			if (m_Form.GetMainGrid().SelectedItems.Count != 1)
			{
				evberaMessageBox.Show(m_Form, "Najskôr zvoľte riadok s údajmi na vymazanie.", "evbeRa Agenda - Oznam");
				return;
			}

			GridEXRow rowGrid = m_Form.GetMainGrid().SelectedItems[0].GetRow();
			if (rowGrid.RowType != RowType.Record)
			{
				evberaMessageBox.Show(m_Form, "Najskôr zvoľte riadok s údajmi na vymazanie.", "evbeRa Agenda - Oznam");
				return;
			}
			int id = (int)rowGrid.Cells["PlanPredmetID"].Value;

			// najdem povodny
			MainDataSet.PlanPredmetRow row = m_Form.GetDataSet().PlanPredmet.FindByPlanPredmetID(id);
			
			// This wrapper is built from the dataset row rather than taken from m_pv. It is used
			// for the change-list check and for the name in the confirmation text.
			PlanPredmet pp = new PlanPredmet(m_Form, row);
			// A subject inherited from the master plan cannot be removed. The message directs the
			// user to editing instead, which creates an override.
			if (m_pv.PredmetVZmenach(pp.PlanPredmetID) == null)
			{
				evberaMessageBox.Show(m_Form, "Vybraný predmet je odvodený z hlavného vzdelávacieho programu. Nedá sa preto vymazať. Ak chcete zmeniť niektoré nastavenia (napríklad hodinové dotácie) tohto predmetu, zvoľte funkciu \"Editovať predmet\".", "evbeRa Agenda - Oznam");
				return;
			}
			
			// Only Yes proceeds. No and Cancel both leave the plan unchanged. The removal goes
			// through m_pv.PredmetOdober, and then the plan is saved and the grid refilled.
			if (DialogResult.Yes == evberaMessageBox.Show(m_Form, "Naozaj chcete vymazať: " + pp.Nazov + "?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				m_pv.PredmetOdober(id);
				if (m_pv.Save())
				{
					m_Form.m_DataManag.Update("PlanVzdelavaci");
				}
				FillDataGridPlanVzdelavaci();
			}
		}


		/// <summary>
		/// Posun vybraneho predmetu po nahor
		/// </summary>
		public void PredmetPosunHore()
		{
			// -1 moves the selection one step up.
			PredmetPosun(-1);
		}


		/// <summary>
		/// Posun vybraneho predmetu po nadol
		/// </summary>
		public void PredmetPosunDole()
		{
			// +1 moves the selection one step down.
			PredmetPosun(1);
		}
		
		/// <summary>
		/// Moves the selected area group or subject one step in direction smer, which is -1 or +1.
		/// A group row moves the whole area through m_pv.VzdelavaciaOblastPosun. A record row moves
		/// the subject through m_pv.PredmetPosun. After a successful move the plan is saved and the
		/// grid refilled.
		/// </summary>
		public void PredmetPosun(int smer)
		{
			if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}

			if (m_Form.GetMainGrid().SelectedItems.Count != 1)
			{
				evberaMessageBox.Show(m_Form, "Najskôr zvoľte riadok na posunutie.", "evbeRa Agenda - Oznam");
				return;
			}

			GridEXRow rowGrid = m_Form.GetMainGrid().SelectedItems[0].GetRow();

			// ak nema kam ist, tak skonci
			if (smer < 0 && rowGrid.Position <= 0)
			{
				// The first grid row cannot move up and the last cannot move down. Both cases
				// return silently.
				return;
			}
			if (smer > 0 && rowGrid.Position >= m_Form.GetMainGrid().RowCount - 1)
			{
				return;
			}

			if (rowGrid.RowType == RowType.TotalRow)
			{
				// Posun skupiny vzdelavacej oblasti
				if (m_Form.GetMainGrid().Row == rowGrid.Position &&
					rowGrid.Group.Column.Key == "order_vzdelavacia_oblast")
				{
					// Mam posunut skupinu
					if (!m_Form.CheckRegistration2011(m_Form))
					{
						return;
					}
					// The displayed group caption may have the grid's row count appended after
					// "počet: ". That part and any trailing commas or spaces are cut off before
					// the area is looked up by name, so "X, počet: 3" becomes "X". A caption that
					// starts with "počet: " is left as it is.
					string cap = rowGrid.GroupCaption;
					int pocetIdx = cap.IndexOf("počet: ");
					if (pocetIdx > 0)
					{
						cap = cap.Substring(0, pocetIdx).Trim().Trim(new char[] {',', ' '});
					}
					
					VzdelavaciaOblast vo = VzdelavaciaOblast.Najdi(cap);
					// If no area matches the name, or the plan refuses the move, nothing is saved
					// and the grid is not refilled.
					if (vo != null && m_pv.VzdelavaciaOblastPosun(vo, smer))
					{
						if (m_pv.Save())
						{
							m_Form.m_DataManag.Update("PlanVzdelavaci");
						}					
						FillDataGridPlanVzdelavaci();
						return;
					}
				}
			}
			else if (rowGrid.RowType == RowType.Record)
			{
				// Posun predmetu
				int planPredmetID = (int) rowGrid.Cells["PlanPredmetID"].Value;
				
				// PredmetPosun returns false when the subject cannot move that way. Then nothing
				// is saved.
				if (m_pv.PredmetPosun(planPredmetID, smer))
				{
					if (m_pv.Save())
					{
						m_Form.m_DataManag.Update("PlanVzdelavaci");
					}					
					FillDataGridPlanVzdelavaci();
				}
			}
		}


		
		public void Detail()
		{
			// Opens the plan's own editing form. The plan row is found with a filtered view of
			// current rows, and exactly one match is required; otherwise the method returns
			// silently.
			DataView dv = null;
			dv = new System.Data.DataView(m_Form.GetDataSet().PlanVzdelavaci, "PlanVzdelavaciID=" + m_pv.PlanVzdelavaciID, null, DataViewRowState.CurrentRows);
			if (dv.Count != 1)
			{
				return;
			}
			DataRowView dr = dv[0];
			
			frmPlanVzdelavaci frm = new frmPlanVzdelavaci(m_Form);
			// Users without the ALL right get the form in read-only mode.
			if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
			{
				frm.m_bReadOnly = true;
			}
			frm.Edit(dr, "PlanVzdelavaci");

			//Uvolni spojenie na zrusenu instanciu
			frm.Dispose();
			frm = null;
		}

		
		public void GridSelectionChanged()
		{
			// Selection changes while a layout is loading are ignored, so the up and down buttons
			// are not updated from a half-built grid.
			if (m_Form.m_DataLoadingRowTools.m_currentlyLoadingLayout)
			{
				return;
			}

			if (m_Form.GetMainGrid().SelectedItems.Count == 1)
			{
				GridEXRow rowGrid = m_Form.GetMainGrid().SelectedItems[0].GetRow();

				if (rowGrid.RowType != RowType.Record)
				{
					// Ak je type totalrow, tak asi posuvam nejaku oblast
					if (rowGrid.RowType == RowType.TotalRow)
					{
						// On a group total row, up is allowed only when the row is not the first
						// row, and down is always enabled. The move itself checks further limits
						// in PredmetPosun.
						m_Form.m_controlPlanVzdelavaciDetail.EnableHoreDole(rowGrid.Position > 0, true);
						return;
					}

					// Any other non-record row disables both buttons.
					m_Form.m_controlPlanVzdelavaciDetail.EnableHoreDole(false, false);
					return;
				}

				// The column check keeps this safe when the main grid is bound to data without a
				// PlanPredmetID column. In that case the buttons are not touched.
				if (rowGrid.Table.Columns.Contains("PlanPredmetID"))
				{
					int planPredmetID = (int)rowGrid.Cells["PlanPredmetID"].Value;				
					// Each direction is enabled only when the plan reports that the subject can
					// move that way.
					m_Form.m_controlPlanVzdelavaciDetail.EnableHoreDole(
						m_pv.PredmetPosunutelny(planPredmetID, -1), 
						m_pv.PredmetPosunutelny(planPredmetID, +1));
				}
			}
			else
			{
				// Zero or several selected rows disable both buttons.
				m_Form.m_controlPlanVzdelavaciDetail.EnableHoreDole(false, false);
			}
		}
		
		private void FixDatabazaRSVPPredmet(PlanVzdelavaci pv, int poradie, string menoPredmetu, double hodiny)
		{
			// A single number is wrapped into a one-element array. In the array overload a length
			// of 1 means an all-years total instead of year 1.
			FixDatabazaRSVPPredmet(pv, poradie, menoPredmetu, new Double[] {hodiny});
		}
		/// <summary>
		/// Makes sure the subject at position poradie of the built-in plan pv exists and matches
		/// the given name and hours. The subject row's ID is the plan ID + poradie. Every actual
		/// change sets a fix flag, so the caller writes back only the tables that changed.
		/// </summary>
		private void FixDatabazaRSVPPredmet(PlanVzdelavaci pv, int poradie, string menoPredmetu, double[] hodiny)
		{
			MainDataSet.PlanPredmetRow row = m_Form.GetDataSet().PlanPredmet.FindByPlanPredmetID(pv.PlanVzdelavaciID + poradie);
			// A missing subject row is created with the derived ID, for example 130 + 12 = 142,
			// and added to the table right away.
			if (row == null)
			{
				row = m_Form.GetDataSet().PlanPredmet.NewPlanPredmetRow();
				row.PlanPredmetID = pv.PlanVzdelavaciID + poradie;
				fixZmenaPlanPredmet = true;
				m_Form.GetDataSet().PlanPredmet.AddPlanPredmetRow(row);
			}
			
			PlanPredmet ppredmet = new PlanPredmet(m_Form, row);

			// Najdem id predmetu(ov)
			System.Collections.Generic.List<int> predmety = new System.Collections.Generic.List<int>();
			// A name that matches an existing subject is used directly, with that subject's area.
			// Generic names such as a foreign-language or language-of-instruction slot are
			// expanded into lists of concrete subject names, and their area comes from a short
			// area code. "extra" needs no subject. Any other unknown name throws.
			Predmet predmet = Predmet.NajdiPredmet(menoPredmetu);
			string[] aliasy;
			
			if (predmet == null)
			{
				// jazyk
				if (menoPredmetu == "jazyk národnosti a literatúra" ||
					menoPredmetu == "vyučovací jazyk a literatúra")
				{
					ppredmet.VzdelavaciaOblast = VzdelavaciaOblast.Najdi("jk");
					aliasy = new string[] {
							"maďarský jazyk a literatúra",
							"ukrajinský jazyk a literatúra" };
				}
				else if (menoPredmetu == "prvý cudzí jazyk" ||
					menoPredmetu == "druhý cudzí jazyk" ||
					menoPredmetu == "cudzí jazyk" ||
					menoPredmetu == "druhý vyučovací jazyk")
				{
					ppredmet.VzdelavaciaOblast = VzdelavaciaOblast.Najdi("jk");
					aliasy = new string[] {
							"anglický jazyk",
							"francúzsky jazyk",
							"nemecký jazyk",
							"ruský jazyk",
							"španielsky jazyk",
							"taliansky jazyk" };
				}
				else if (menoPredmetu == "etická výchova / náboženská výchova")
				{
					// Eticka
					ppredmet.VzdelavaciaOblast = VzdelavaciaOblast.Najdi("ch");
					aliasy = new string[] {
							"etická výchova",
							"náboženská výchova" };
				}
				else if (menoPredmetu == "extra")
				{
					aliasy = null;
				}
				else
				{
					// nenasiel sa vhodny predmet
					throw new System.NullReferenceException("Nenájdený predmet");
				}
			}
			else
			{
				// Priama zhoda
				aliasy = new string[] { menoPredmetu };
				ppredmet.VzdelavaciaOblast = predmet.VzdelavaciaOblast;
			}
			
			// Hladam ID predmetu
			if (aliasy != null)
			{
				// Every Predmet row whose trimmed, lower-cased name equals one of the aliases adds
				// its ID, in table order. The aliases are written in lower case, so this match
				// ignores case in the stored names.
				foreach(MainDataSet.PredmetRow r in m_Form.GetDataSet().Predmet)
				{
					if (r.Isp_menoNull() == false)
					{
						string nazov = r.p_meno.ToLower().Trim();
						foreach (string a in aliasy)
						{
							if (nazov == a)
							{
								predmety.Add(r.PredmetID);

								// Only for a direct match: a matching subject row without an area
								// gets the resolved subject's area, and the Predmet table is
								// marked for writing. For alias groups predmet is null, so no area
								// is filled in.
								if (r.Isp_vzdelavacia_oblastNull() == true && predmet != null && predmet.VzdelavaciaOblast != null)
								{
									r.p_vzdelavacia_oblast = predmet.VzdelavaciaOblast.ID;
									fixZmenaPredmet = true;
								}
								
								break;
							}
						}
					}
				}
			}
			
			// "extra" becomes the disposable-hours entry with a fixed name. Any other name sets
			// the type from the number of matched subjects: 0 gives the area type, 1 gives a
			// single subject and more give a group. For example, a foreign-language slot that
			// matches two language subjects becomes a group.
			if (menoPredmetu == "extra")
			{
				// Disponibilne hodiny
				ppredmet.Nazov = "školský vzdelávací program";
				ppredmet.Typ = PlanPredmet.TypPredmetov.DISPONIBILNE_HODINY;
			}
			else
			{
				ppredmet.Nazov = menoPredmetu;
				// Hodnota typu skupiny
				if (predmety.Count == 0)
				{
					ppredmet.Typ = PlanPredmet.TypPredmetov.VZDELAVACIA_OBLAST;
				}
				else
				{
					if (predmety.Count == 1)
					{
						ppredmet.Typ = PlanPredmet.TypPredmetov.JEDEN_PREDMET;
					}
					else
					{
						ppredmet.Typ = PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV;
					}
					// The subject list is replaced only when its count differs or any position
					// differs. The same IDs in a different order therefore also count as a change.
					if (ppredmet.Predmety == null || ppredmet.Predmety.Count != predmety.Count)
					{
						ppredmet.Predmety = predmety;
						fixZmenaPlanPredmet = true;
					}
					else
					{
						for (int i = 0; i < predmety.Count; i++)
						{
							if (predmety[i] != ppredmet.Predmety[i])
							{
								ppredmet.Predmety = predmety;
								fixZmenaPlanPredmet = true;
								break;
							}
						}
					}
				}
			}
				
			// Hodiny
			if (hodiny.Length == 1)
			{
				// Total mode: only the all-years value is compared and set. The per-year values
				// are not touched here.
				double h = hodiny[0];
				if (ppredmet.GetHodiny(-1) != h)
				{
					ppredmet.SetHodiny(-1, h);
					fixZmenaPlanPredmet = true;
				}
			}
			else
			{
				// Per-year mode: array index i sets year i + 1. A value past pv.MaxRocnik throws,
				// so a 5-element array for a 4-year plan fails at year 5.
				for (int i = 0; i < hodiny.Length; i++)
				{
					if (i + 1 > pv.MaxRocnik)
					{
						throw new System.NullReferenceException("Ročník presahuje maximum: " + (i + 1));
					}
					if (ppredmet.GetHodiny(i + 1) != hodiny[i])
					{
						ppredmet.SetHodiny(i + 1, hodiny[i]);
						fixZmenaPlanPredmet = true;
					}
				}

				// Years from the array's length up to 30 are reset to 0. For example, {0.5, 1, 1,
				// 1} sets years 1 to 4 and clears years 5 to 30, so leftovers from an earlier,
				// longer array do not remain.
				for (int i = hodiny.Length; i < 30; i++)
				{
					if (ppredmet.GetHodiny(i + 1) != 0)
					{
						ppredmet.SetHodiny(i + 1, 0);
						fixZmenaPlanPredmet = true;
					}
				}
			}
			
			// The subject is added to the plan only after its own save succeeds and only if it is
			// not already in the plan's change list. Repeated runs therefore add no duplicates.
			if (ppredmet.Save())
			{
				if (pv.PredmetVZmenach(ppredmet.PlanPredmetID) == null)
				{
					pv.PredmetPridaj(row, null);
					fixZmenaPlanVzdelavaci = true;
				}
			}
		}


		/// <summary>
		/// Change flags shared by the fix routines. FixDatabazaRamcovyStatnyVzdelavaciProgram
		/// resets them at its start and, at its end, uses them to decide which of the Predmet,
		/// PlanVzdelavaci and PlanPredmet tables to write back.
		/// </summary>
		private bool fixZmenaPredmet = false;
		private bool fixZmenaPlanVzdelavaci = false;
		private bool fixZmenaPlanPredmet = false;

		/// <summary>
		/// Finds the built-in plan row with the given fixed ID, or creates it. It sets the number
		/// of years, the name and the ISCED text whenever they are null or different, and returns a
		/// new PlanVzdelavaci wrapper that the subject fixes then extend.
		/// </summary>
		private PlanVzdelavaci FixDatabazaRSVPPlan(int PlanVzdelavaciID, string nazov, int pocetRokov, string isced)
		{
			// Najdi plan
			MainDataSet.PlanVzdelavaciRow plan = null;
			bool bFindNew = false;

			plan = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(PlanVzdelavaciID);
				
			bFindNew = false; // podla neho sa nasledne aj robi
			if (plan == null)
			{
				// Nenasiel som, vytvorim novy
				plan = m_Form.GetDataSet().PlanVzdelavaci.NewPlanVzdelavaciRow();
				plan.PlanVzdelavaciID = PlanVzdelavaciID;
				bFindNew = true;
			}

			// Each field is written only when it differs, so an unchanged plan leaves the flag
			// alone and causes no database update.
			if (plan.Isp_pocet_rokovNull() || plan.p_pocet_rokov != pocetRokov)
			{
				plan.p_pocet_rokov = pocetRokov;
				fixZmenaPlanVzdelavaci = true;
			}

			if (plan.Isp_nazovNull() || plan.p_nazov != nazov)
			{
				plan.p_nazov = nazov;
				fixZmenaPlanVzdelavaci = true;
			}

			

			if (plan.Isp_iscedNull() || plan.p_isced != isced)
			{
				plan.p_isced = isced;
				fixZmenaPlanVzdelavaci = true;
			}
			

			// A new row is added to the table only after all its fields are set. Adding always
			// marks the plan table as changed.
			if (bFindNew)
			{
				m_Form.GetDataSet().PlanVzdelavaci.AddPlanVzdelavaciRow(plan);
				fixZmenaPlanVzdelavaci = true;
			}

			return new PlanVzdelavaci(m_Form, plan);
		}

		/// <summary>
		/// Skontroluje, ci su definovane vsetky potrebne predmety
		/// </summary>
		public void FixDatabazaRamcovyStatnyVzdelavaciProgram()
		{
			// Predmet, PlanVzdelavaci and PlanPredmet are loaded first, because the name lookups
			// and FindBy calls below search these tables.
			m_Form.m_DataManag.FillPredmet();
			m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
			m_Form.m_DataManag.FillSimple("PlanPredmet");
			
			// The flags are reset so that only changes made in this run decide which tables get
			// updated.
			fixZmenaPredmet = false;
			fixZmenaPlanVzdelavaci = false;
			fixZmenaPlanPredmet = false;


			// Slovenske zakladne skoly 1. stupen
			PlanVzdelavaci pv;
			// The older plans give per-year hour arrays over 9 years with ISCED "1,2". A shorter
			// array, such as the 4 values for prírodoveda, clears the later years. Each plan is
			// saved before the next one is built.
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED12slovensky, "Rámcový učebný plán pre základné školy s vyučovacím jazykom slovenským (do 2010/2011)", 9, "1,2");
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 new double[] { 8, 6, 6, 6, 5, 4, 4, 5, 5});
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 new double[] { 0, 0, 3, 3, 3, 3, 3, 3, 3});
			FixDatabazaRSVPPredmet(pv,  3, "druhý cudzí jazyk",				 new double[] { 0, 0, 0, 0, 0, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv,  4, "prírodoveda",					 new double[] { 0.5, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv,  5, "vlastiveda",					 new double[] { 0, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv,  6, "fyzika",						 new double[] { 0, 0, 0, 0, 0, 1, 1, 2, 1});
			FixDatabazaRSVPPredmet(pv,  7, "chémia",						 new double[] { 0, 0, 0, 0, 0, 0.5, 0.5, 1, 2});
			FixDatabazaRSVPPredmet(pv,  8, "biológia",						 new double[] { 0, 0, 0, 0, 1, 1, 1.5, 1, 1});
			FixDatabazaRSVPPredmet(pv,  9, "dejepis",						 new double[] { 0, 0, 0, 0, 1, 1, 1, 1, 2});
			FixDatabazaRSVPPredmet(pv, 10, "geografia",						 new double[] { 0, 0, 0, 0, 1, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 11, "občianska náuka",				 new double[] { 0, 0, 0, 0, 1, 1, 1, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 12, "etická výchova / náboženská výchova", new double[] { 0.5, 1, 1, 1, 1, 1, 1, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 13, "matematika",				 	 new double[] { 4, 4, 3, 3, 3.5, 4, 3.5, 4, 4});
			FixDatabazaRSVPPredmet(pv, 14, "informatika",				 	 new double[] { 0, 0, 0, 0, 0.5, 0.5, 0.5, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 15, "informatická výchova",			 new double[] { 0, 1, 1, 1}); // toto je alias za informatiku
			FixDatabazaRSVPPredmet(pv, 16, "pracovné vyučovanie",			 new double[] { 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv, 17, "svet práce",					 new double[] { 0, 0, 0, 0, 0, 0, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 18, "technika",					 new double[] { 0, 0, 0, 0, 0, 0, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 19, "výtvarná výchova",				 new double[] { 1, 1, 1, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 20, "hudobná výchova",				 new double[] { 1, 1, 1, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 21, "výchova umením",				 new double[] { 0, 0, 0, 0, 0, 0, 0, 0.5, 0.5}); // zahrna hudobnu aj vytvarnu
			FixDatabazaRSVPPredmet(pv, 22, "telesná výchova",				 new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 23, "telesná a športová výchova",	 new double[] { 0, 0, 0, 0, 2, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 24, "extra",							 new double[] { 5, 5, 5, 5, 6, 6, 6, 6, 6 });
			pv.Save();

			// Plany vzdelavania na prvom stupni
			pv = FixDatabazaRSVPPlan(130, "Rámcový učebný plán pre základné školy s vyučovacím jazykom slovenským 1.-4. ročník (od 2011/2012)", 4, "1");
			// Each subject of this plan gets a single all-years total instead of per-year values.
			// For example, matematika gets 14 hours across the plan's 4 years.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 26);
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 6);
			FixDatabazaRSVPPredmet(pv,  3, "prírodoveda",					 3);
			FixDatabazaRSVPPredmet(pv,  4, "vlastiveda",					 3);
			FixDatabazaRSVPPredmet(pv,  5, "etická výchova / náboženská výchova", 4);
			FixDatabazaRSVPPredmet(pv,  6, "matematika",				 	 14);
			FixDatabazaRSVPPredmet(pv,  7, "informatická výchova",			 3);
			FixDatabazaRSVPPredmet(pv,  8, "pracovné vyučovanie",			 1);
			FixDatabazaRSVPPredmet(pv,  9, "výtvarná výchova",				 4);
			FixDatabazaRSVPPredmet(pv,  10, "hudobná výchova",				 4);
			FixDatabazaRSVPPredmet(pv,  11, "telesná výchova",				 8);
			FixDatabazaRSVPPredmet(pv,  12, "extra",						 20);
			pv.Save();
			
			// ZS 2. stupen
			pv = FixDatabazaRSVPPlan(160, "Rámcový učebný plán pre základné školy s vyučovacím jazykom slovenským 5.-9. ročník (od 2011/2012)", 5, "2");
			// Same single-total form for the 5-year plan with ISCED "2". The positions 1 to 19
			// give subject IDs 161 to 179.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 23);
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 15);
			FixDatabazaRSVPPredmet(pv,  3, "druhý cudzí jazyk",				 4);
			FixDatabazaRSVPPredmet(pv,  4, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  5, "chémia",						 4);
			FixDatabazaRSVPPredmet(pv,  6, "biológia",						 5);
			FixDatabazaRSVPPredmet(pv,  7, "dejepis",						 6);
			FixDatabazaRSVPPredmet(pv,  8, "geografia",						 5);
			FixDatabazaRSVPPredmet(pv,  9, "občianska náuka",				 4);
			FixDatabazaRSVPPredmet(pv, 10, "etická výchova / náboženská výchova", 4);
			FixDatabazaRSVPPredmet(pv, 11, "matematika",				 	 19);
			FixDatabazaRSVPPredmet(pv, 12, "informatika",				 	 2);
			FixDatabazaRSVPPredmet(pv, 13, "svet práce",					 1);
			FixDatabazaRSVPPredmet(pv, 14, "technika",					 1);
			FixDatabazaRSVPPredmet(pv, 15, "hudobná výchova",				 3);
			FixDatabazaRSVPPredmet(pv, 16, "výtvarná výchova",				 3);
			FixDatabazaRSVPPredmet(pv, 17, "výchova umením",				 1);
			FixDatabazaRSVPPredmet(pv, 18, "telesná a športová výchova",	 10);
			FixDatabazaRSVPPredmet(pv, 19, "extra",							 31);
			pv.Save();
			
			// Slovenske zakladne skoly s vyucovacim jazykom narodnosti 1. stupen
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED12narodnosti, "Rámcový učebný plán pre základné školy s vyučovacím jazykom národností (do 2010/2011)", 9, "1,2");
			// The minority-language variant pairs the Slovak language subject with a generic
			// language slot. That slot resolves to the listed minority-language subjects and
			// becomes a group or single subject depending on how many of them exist.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a slovenská literatúra",	 new double[] { 5, 5.5, 5.5, 5, 5, 4, 4, 5, 5});
			FixDatabazaRSVPPredmet(pv,  2, "jazyk národnosti a literatúra",				 new double[] { 5, 5.5, 5.5, 5, 5, 4, 4, 5, 5});
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 new double[] { 0, 0, 3, 3, 3, 3, 3, 3, 3});
			FixDatabazaRSVPPredmet(pv,  4, "druhý cudzí jazyk",				 new double[] { 0, 0, 0, 0, 0, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv,  5, "prírodoveda",					 new double[] { 0.5, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv,  6, "vlastiveda",					 new double[] { 0, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv,  7, "fyzika",						 new double[] { 0, 0, 0, 0, 0, 1, 1, 2, 1});
			FixDatabazaRSVPPredmet(pv,  8, "chémia",						 new double[] { 0, 0, 0, 0, 0, 0.5, 0.5, 1, 2});
			FixDatabazaRSVPPredmet(pv,  9, "biológia",						 new double[] { 0, 0, 0, 0, 1, 1, 1.5, 1, 1});
			FixDatabazaRSVPPredmet(pv, 10, "dejepis",						 new double[] { 0, 0, 0, 0, 1, 1, 1, 1, 2});
			FixDatabazaRSVPPredmet(pv, 11, "geografia",						 new double[] { 0, 0, 0, 0, 1, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 12, "občianska náuka",				 new double[] { 0, 0, 0, 0, 1, 1, 1, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 13, "etická výchova / náboženská výchova", new double[] { 0.5, 1, 1, 1, 1, 1, 1, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 14, "matematika",				 	 new double[] { 4, 4, 3, 3, 3.5, 4, 3.5, 4, 4});
			FixDatabazaRSVPPredmet(pv, 15, "informatika",				 	 new double[] { 0, 0, 0, 0, 0.5, 0.5, 0.5, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 16, "informatická výchova",			 new double[] { 0, 1, 1, 1}); // toto je alias za informatiku
			FixDatabazaRSVPPredmet(pv, 17, "pracovné vyučovanie",			 new double[] { 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv, 18, "svet práce",					 new double[] { 0, 0, 0, 0, 0, 0, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 19, "technika",					 new double[] { 0, 0, 0, 0, 0, 0, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 20, "výtvarná výchova",				 new double[] { 1, 1, 1, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 21, "hudobná výchova",				 new double[] { 1, 1, 1, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 22, "výchova umením",				 new double[] { 0, 0, 0, 0, 0, 0, 0, 0.5, 0.5}); // zahrna hudobnu aj vytvarnu
			FixDatabazaRSVPPredmet(pv, 23, "telesná výchova",				 new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 24, "telesná a športová výchova",	 new double[] { 0, 0, 0, 0, 2, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 25, "extra",							 new double[] { 4, 2, 2, 2, 4, 5, 4, 3, 3 });
			pv.Save();

			// Plany vzdelavania na prvom stupni
			pv = FixDatabazaRSVPPlan(230, "Rámcový učebný plán pre základné školy s vyučovacím jazykom národností 1.-4. ročník (od 2011/2012)", 4, "1");
			// Here the generic language-of-instruction slot resolves through the same alias list
			// as the minority-language slot above.
			FixDatabazaRSVPPredmet(pv,  1, "vyučovací jazyk a literatúra",	 21);
			FixDatabazaRSVPPredmet(pv,  2, "slovenský jazyk a slovenská literatúra",	 21);
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 6);
			FixDatabazaRSVPPredmet(pv,  4, "prírodoveda",					 3);
			FixDatabazaRSVPPredmet(pv,  5, "vlastiveda",					 3);
			FixDatabazaRSVPPredmet(pv,  6, "etická výchova / náboženská výchova", 4);
			FixDatabazaRSVPPredmet(pv,  7, "matematika",				 	 14);
			FixDatabazaRSVPPredmet(pv,  8, "informatická výchova",			 3);
			FixDatabazaRSVPPredmet(pv,  9, "pracovné vyučovanie",			 1);
			FixDatabazaRSVPPredmet(pv,  10, "výtvarná výchova",				 4);
			FixDatabazaRSVPPredmet(pv,  11, "hudobná výchova",				 4);
			FixDatabazaRSVPPredmet(pv,  12, "telesná výchova",				 8);
			FixDatabazaRSVPPredmet(pv,  13, "extra",						 10);
			pv.Save();

			// 2. stupen zakladnej skoly s narodnostnym jazykom
			pv = FixDatabazaRSVPPlan(260, "Rámcový učebný plán pre základné školy s vyučovacím jazykom národností 5.-9. ročník (od 2011/2012)", 5, "2");
			// The positions 1 to 20 give subject IDs 261 to 280, below the next plan ID 300.
			FixDatabazaRSVPPredmet(pv,  1, "vyučovací jazyk a literatúra",	 23);
			FixDatabazaRSVPPredmet(pv,  2, "slovenský jazyk a slovenská literatúra",	 23);
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 15);
			FixDatabazaRSVPPredmet(pv,  4, "druhý cudzí jazyk",				 4);
			FixDatabazaRSVPPredmet(pv,  5, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  6, "chémia",						 4);
			FixDatabazaRSVPPredmet(pv,  7, "biológia",						 5);
			FixDatabazaRSVPPredmet(pv,  8, "dejepis",						 6);
			FixDatabazaRSVPPredmet(pv,  9, "geografia",						 5);
			FixDatabazaRSVPPredmet(pv, 10, "občianska náuka",				 4);
			FixDatabazaRSVPPredmet(pv, 11, "etická výchova / náboženská výchova", 4);
			FixDatabazaRSVPPredmet(pv, 12, "matematika",				 	 19);
			FixDatabazaRSVPPredmet(pv, 13, "informatika",				 	 2);
			FixDatabazaRSVPPredmet(pv, 14, "svet práce",					 1);
			FixDatabazaRSVPPredmet(pv, 15, "technika",					 1);
			FixDatabazaRSVPPredmet(pv, 16, "hudobná výchova",				 3);
			FixDatabazaRSVPPredmet(pv, 17, "výtvarná výchova",				 3);
			FixDatabazaRSVPPredmet(pv, 18, "výchova umením",				 1);
			FixDatabazaRSVPPredmet(pv, 19, "telesná a športová výchova",	 10);
			FixDatabazaRSVPPredmet(pv, 20, "extra",							 20);
			pv.Save();
			
			// Slovenske gymnazium 4-rocne
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED3gymnazium4slovensky, "Rámcový učebný plán pre gymnázium s vyučovacím jazykom slovenským (do 2010/2011)", 4, "3");
			// Per-year arrays over 4 years with ISCED "3". Arrays with 2 or 3 values leave the
			// remaining years at 0.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 new double[] { 3, 3, 3, 3});
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 new double[] { 4, 4, 4, 4});
			FixDatabazaRSVPPredmet(pv,  3, "druhý cudzí jazyk",				 new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  4, "fyzika",						 new double[] { 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  5, "chémia",						 new double[] { 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  6, "biológia",						 new double[] { 2, 3, 1});
			FixDatabazaRSVPPredmet(pv,  7, "dejepis",						 new double[] { 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  8, "geografia",						 new double[] { 1, 2, 1});
			FixDatabazaRSVPPredmet(pv,  9, "občianska náuka",				 new double[] { 0, 0, 2, 1});
			FixDatabazaRSVPPredmet(pv, 10, "etická výchova / náboženská výchova", new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv, 11, "psychosociálny tréning",		 new double[] { 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv, 12, "matematika",				 	 new double[] { 4, 3, 3, 1});
			FixDatabazaRSVPPredmet(pv, 13, "informatika",				 	 new double[] { 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 14, "umenie a kultúra",				 new double[] { 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 15, "telesná a športová výchova",	new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 16, "extra",							 new double[] { 4, 4, 7, 15});
			pv.Save();

			// Plany vzdelavania od 2011/2012
			pv = FixDatabazaRSVPPlan(330, "Rámcový učebný plán pre gymnázium so štvorročným a osemročným štúdiom s vyučovacím jazykom slovenským (od 2011/2012)", 4, "3");
			// Single totals over 4 years. The positions 1 to 15 give subject IDs 331 to 345.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 12);
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 16);
			FixDatabazaRSVPPredmet(pv,  3, "druhý cudzí jazyk",				 8);
			FixDatabazaRSVPPredmet(pv,  4, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  5, "chémia",						 5);
			FixDatabazaRSVPPredmet(pv,  6, "biológia",						 6);
			FixDatabazaRSVPPredmet(pv,  7, "dejepis",						 6);
			FixDatabazaRSVPPredmet(pv,  8, "geografia",						 4);
			FixDatabazaRSVPPredmet(pv,  9, "občianska náuka",				 3);
			FixDatabazaRSVPPredmet(pv,  10, "etická výchova / náboženská výchova", 2);
			FixDatabazaRSVPPredmet(pv,  11, "matematika",				 	 11);
			FixDatabazaRSVPPredmet(pv,  12, "informatika",				 	 3);
			FixDatabazaRSVPPredmet(pv,  13, "umenie a kultúra",				 4);
			FixDatabazaRSVPPredmet(pv,  14, "telesná a športová výchova",	 8);
			FixDatabazaRSVPPredmet(pv,  15, "extra",						 31);
			pv.Save();

			// Narodnostne gymnazium 4-rocne
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED3gymnazium4narodnosti, "Rámcový učebný plán pre gymnázium s vyučovacím jazykom národností (do 2010/2011)", 4, "3");
			// Same structure as the Slovak 4-year plan, plus the minority-language slot, which
			// shifts every later position by one.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a slovenská literatúra",	 new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  2, "jazyk národnosti a literatúra",	         new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 new double[] { 4, 4, 4, 4});
			FixDatabazaRSVPPredmet(pv,  4, "druhý cudzí jazyk",				 new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  5, "fyzika",						 new double[] { 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  6, "chémia",						 new double[] { 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  7, "biológia",						 new double[] { 2, 3, 1});
			FixDatabazaRSVPPredmet(pv,  8, "dejepis",						 new double[] { 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  9, "geografia",						 new double[] { 1, 2, 1});
			FixDatabazaRSVPPredmet(pv, 10, "občianska náuka",				 new double[] { 0, 0, 2, 1});
			FixDatabazaRSVPPredmet(pv, 11, "etická výchova / náboženská výchova", new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv, 12, "psychosociálny tréning",		 new double[] { 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv, 13, "matematika",				 	 new double[] { 4, 3, 3, 1});
			FixDatabazaRSVPPredmet(pv, 14, "informatika",				 	 new double[] { 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 15, "umenie a kultúra",				 new double[] { 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 16, "telesná a športová výchova",	new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 17, "extra",							 new double[] { 4, 4, 7, 16});
			pv.Save();

			// Plany vzdelavania od 2011/2012
			pv = FixDatabazaRSVPPlan(430, "Rámcový učebný plán pre gymnázium so štvorročným a osemročným štúdiom s vyučovacím jazykom národností (od 2011/2012)", 4, "3");
			// The totals follow the Slovak plan 330, except for the two language-of-instruction
			// entries and the disposable hours.
			FixDatabazaRSVPPredmet(pv,  1, "vyučovací jazyk a literatúra",	 8);
			FixDatabazaRSVPPredmet(pv,  2, "slovenský jazyk a slovenská literatúra",	 8);
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 16);
			FixDatabazaRSVPPredmet(pv,  4, "druhý cudzí jazyk",				 8);
			FixDatabazaRSVPPredmet(pv,  5, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  6, "chémia",						 5);
			FixDatabazaRSVPPredmet(pv,  7, "biológia",						 6);
			FixDatabazaRSVPPredmet(pv,  8, "dejepis",						 6);
			FixDatabazaRSVPPredmet(pv,  9, "geografia",						 4);
			FixDatabazaRSVPPredmet(pv,  10, "občianska náuka",				 3);
			FixDatabazaRSVPPredmet(pv,  11, "etická výchova / náboženská výchova", 2);
			FixDatabazaRSVPPredmet(pv,  12, "matematika",				 	 11);
			FixDatabazaRSVPPredmet(pv,  13, "informatika",				 	 3);
			FixDatabazaRSVPPredmet(pv,  14, "umenie a kultúra",				 4);
			FixDatabazaRSVPPredmet(pv,  15, "telesná a športová výchova",	 8);
			FixDatabazaRSVPPredmet(pv,  16, "extra",						 32);
			pv.Save();

			// Slovenske gymnazium 8-rocne
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED3gymnazium8slovensky, "Rámcový učebný plán pre gymnáziá s 8-ročným štúdiom s vyučovacím jazykom slovenským (do 2010/2011)", 8, "2,3");
			// An 8-year plan spanning ISCED "2,3". Arrays shorter than 8, such as the 7 values for
			// fyzika, leave the last year at 0.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 new double[] { 4, 4, 5, 5, 3, 3, 3, 3});
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 new double[] { 3, 3, 3, 3, 4, 4, 4, 4});
			FixDatabazaRSVPPredmet(pv,  3, "druhý cudzí jazyk",				 new double[] { 1, 1, 1, 1, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  4, "fyzika",						 new double[] { 1, 1, 2, 1, 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  5, "chémia",						 new double[] { 0.5, 0.5, 1, 2, 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  6, "biológia",						 new double[] { 1, 1.5, 1, 1, 2, 3, 1});
			FixDatabazaRSVPPredmet(pv,  7, "dejepis",						 new double[] { 1, 1, 1, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  8, "geografia",						 new double[] { 1, 1, 1, 1, 1, 2, 1});
			FixDatabazaRSVPPredmet(pv,  9, "občianska náuka",				 new double[] { 1, 1, 0.5, 0.5, 0, 0, 2, 1});
			FixDatabazaRSVPPredmet(pv, 10, "etická výchova / náboženská výchova", new double[] { 1, 1, 0.5, 0.5, 1, 1});
			FixDatabazaRSVPPredmet(pv, 11, "psychosociálny tréning",		 new double[] { 0, 0, 0, 0, 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv, 12, "matematika",				 	 new double[] { 4, 3.5, 4, 4, 4, 3, 3, 1});
			FixDatabazaRSVPPredmet(pv, 13, "informatika",				 	 new double[] { 0.5, 0.5, 0.5, 0.5, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 14, "technika",						 new double[] { 0, 1, 1});
			FixDatabazaRSVPPredmet(pv, 15, "výtvarná výchova",				 new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv, 16, "hudobná výchova",				 new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv, 17, "výchova umením",				 new double[] { 0, 0, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 18, "umenie a kultúra",				 new double[] { 0, 0, 0, 0, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 19, "telesná a športová výchova",	new double[] { 2, 2, 2, 2, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 20, "extra",							 new double[] { 6, 6, 6, 6, 4, 4, 7, 15});
			pv.Save();

			// Plany vzdelavania od 2011/2012
			pv = FixDatabazaRSVPPlan(530, "Rámcový učebný plán pre gymnáziá s osemročným štúdiom s vyučovacím jazykom slovenským 1.-4. ročník (od 2011/2012)", 4, "2");
			// A 4-year plan with ISCED "2" given as single totals. The positions 1 to 18 give
			// subject IDs 531 to 548.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 18);
			FixDatabazaRSVPPredmet(pv,  2, "prvý cudzí jazyk",				 12);
			FixDatabazaRSVPPredmet(pv,  3, "druhý cudzí jazyk",				 4);
			FixDatabazaRSVPPredmet(pv,  4, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  5, "chémia",						 4);
			FixDatabazaRSVPPredmet(pv,  6, "biológia",						 4);
			FixDatabazaRSVPPredmet(pv,  7, "dejepis",						 5);
			FixDatabazaRSVPPredmet(pv,  8, "geografia",						 4);
			FixDatabazaRSVPPredmet(pv,  9, "občianska náuka",				 3);
			FixDatabazaRSVPPredmet(pv,  10, "etická výchova / náboženská výchova", 3);
			FixDatabazaRSVPPredmet(pv,  11, "matematika",				 	 15);
			FixDatabazaRSVPPredmet(pv,  12, "informatika",				 	 2);
			FixDatabazaRSVPPredmet(pv,  13, "technika",				 		 2);
			FixDatabazaRSVPPredmet(pv,  14, "hudobná výchova",				 2);
			FixDatabazaRSVPPredmet(pv,  15, "výtvarná výchova",				 2);
			FixDatabazaRSVPPredmet(pv,  16, "výchova umením",				 1);
			FixDatabazaRSVPPredmet(pv,  17, "telesná a športová výchova",	 8);
			FixDatabazaRSVPPredmet(pv,  18, "extra",						 25);
			pv.Save();

			// Narodnostne gymnazium 8-rocne
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED3gymnazium8narodnosti, "Rámcový učebný plán pre gymnáziá s 8-ročným štúdiom s vyučovacím jazykom národností (do 2010/2011)", 8, "2,3");
			// The 8-year minority-language variant. Its arrays are the same as plan 500's apart
			// from the language rows and the disposable hours.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a slovenská literatúra",new double[] { 4, 4, 5, 5, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  2, "jazyk národnosti a literatúra",	 new double[] { 4, 4, 5, 5, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 new double[] { 3, 3, 3, 3, 4, 4, 4, 4});
			FixDatabazaRSVPPredmet(pv,  4, "druhý cudzí jazyk",				 new double[] { 1, 1, 1, 1, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  5, "fyzika",						 new double[] { 1, 1, 2, 1, 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  6, "chémia",						 new double[] { 0.5, 0.5, 1, 2, 2, 2, 1});
			FixDatabazaRSVPPredmet(pv,  7, "biológia",						 new double[] { 1, 1.5, 1, 1, 2, 3, 1});
			FixDatabazaRSVPPredmet(pv,  8, "dejepis",						 new double[] { 1, 1, 1, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  9, "geografia",						 new double[] { 1, 1, 1, 1, 1, 2, 1});
			FixDatabazaRSVPPredmet(pv, 10, "občianska náuka",				 new double[] { 1, 1, 0.5, 0.5, 0, 0, 2, 1});
			FixDatabazaRSVPPredmet(pv, 11, "etická výchova / náboženská výchova", new double[] { 1, 1, 0.5, 0.5, 1, 1});
			FixDatabazaRSVPPredmet(pv, 12, "psychosociálny tréning",		 new double[] { 0, 0, 0, 0, 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv, 13, "matematika",				 	 new double[] { 4, 3.5, 4, 4, 4, 3, 3, 1});
			FixDatabazaRSVPPredmet(pv, 14, "informatika",				 	 new double[] { 0.5, 0.5, 0.5, 0.5, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 15, "technika",						 new double[] { 0, 1, 1});
			FixDatabazaRSVPPredmet(pv, 16, "výtvarná výchova",				 new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv, 17, "hudobná výchova",				 new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv, 18, "výchova umením",				 new double[] { 0, 0, 0.5, 0.5});
			FixDatabazaRSVPPredmet(pv, 19, "umenie a kultúra",				 new double[] { 0, 0, 0, 0, 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 20, "telesná a športová výchova",	new double[] { 2, 2, 2, 2, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 21, "extra",							 new double[] { 5, 4, 3, 3, 4, 4, 7, 16});
			pv.Save();

			// Plany vzdelavania od 2011/2012
			pv = FixDatabazaRSVPPlan(630, "Rámcový učebný plán pre gymnáziá s osemročným štúdiom s vyučovacím jazykom národností 1.-4. ročník (od 2011/2012)", 4, "2");
			// The positions 1 to 19 give subject IDs 631 to 649, below the next plan ID 700.
			FixDatabazaRSVPPredmet(pv,  1, "vyučovací jazyk a literatúra",	 18);
			FixDatabazaRSVPPredmet(pv,  2, "slovenský jazyk a slovenská literatúra",	 18);
			FixDatabazaRSVPPredmet(pv,  3, "prvý cudzí jazyk",				 12);
			FixDatabazaRSVPPredmet(pv,  4, "druhý cudzí jazyk",				 4);
			FixDatabazaRSVPPredmet(pv,  5, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  6, "chémia",						 4);
			FixDatabazaRSVPPredmet(pv,  7, "biológia",						 4);
			FixDatabazaRSVPPredmet(pv,  8, "dejepis",						 5);
			FixDatabazaRSVPPredmet(pv,  9, "geografia",						 4);
			FixDatabazaRSVPPredmet(pv,  10, "občianska náuka",				 3);
			FixDatabazaRSVPPredmet(pv,  11, "etická výchova / náboženská výchova", 3);
			FixDatabazaRSVPPredmet(pv,  12, "matematika",				 	 15);
			FixDatabazaRSVPPredmet(pv,  13, "informatika",				 	 2);
			FixDatabazaRSVPPredmet(pv,  14, "technika",				 		 2);
			FixDatabazaRSVPPredmet(pv,  15, "hudobná výchova",				 2);
			FixDatabazaRSVPPredmet(pv,  16, "výtvarná výchova",				 2);
			FixDatabazaRSVPPredmet(pv,  17, "výchova umením",				 1);
			FixDatabazaRSVPPredmet(pv,  18, "telesná a športová výchova",	 8);
			FixDatabazaRSVPPredmet(pv,  19, "extra",						 16);
			pv.Save();

			// 4 rocne bilingvalne gymnazium
			pv = FixDatabazaRSVPPlan(PlanVzdelavaciISCED3gymnaziumBilingvalne, "Rámcový učebný plán pre gymnázium - bilingválne vzdelávanie (do 2010/2011)", 5, "3");
			// A bilingual plan declared with 5 years. The second language of instruction and
			// physical education use all 5 years, so their arrays stay within MaxRocnik, and the
			// 4-value arrays clear year 5.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 new double[] { 3, 3, 3, 3});
			FixDatabazaRSVPPredmet(pv,  2, "druhý vyučovací jazyk",			 new double[] { 6, 4, 4, 4, 4});
			FixDatabazaRSVPPredmet(pv,  3, "cudzí jazyk",					 new double[] { 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  4, "etická výchova / náboženská výchova", new double[] { 1, 1});
			FixDatabazaRSVPPredmet(pv,  5, "psychosociálny tréning",		 new double[] { 0, 0, 0, 1});
			FixDatabazaRSVPPredmet(pv,  6, "dejepis",						 new double[] { 0, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv,  7, "geografia",						 new double[] { 0, 1, 2, 1});
			FixDatabazaRSVPPredmet(pv,  8, "občianska náuka",				 new double[] { 0, 0, 2, 1});
			FixDatabazaRSVPPredmet(pv,  9, "fyzika",						 new double[] { 0, 2, 2, 1});
			FixDatabazaRSVPPredmet(pv, 10, "chémia",						 new double[] { 0, 2, 2, 1});
			FixDatabazaRSVPPredmet(pv, 11, "biológia",						 new double[] { 0, 2, 3, 1});
			FixDatabazaRSVPPredmet(pv, 12, "umenie a kultúra",				 new double[] { 1, 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 13, "matematika",				 	 new double[] { 2, 3, 3, 3});
			FixDatabazaRSVPPredmet(pv, 14, "informatika",				 	 new double[] { 1, 1, 1});
			FixDatabazaRSVPPredmet(pv, 15, "telesná a športová výchova",	new double[] { 2, 2, 2, 2, 2});
			FixDatabazaRSVPPredmet(pv, 16, "extra",							 new double[] { 12, 6, 2, 8, 22});
			pv.Save();

			// Plany vzdelavania od 2011/2012
			pv = FixDatabazaRSVPPlan(730, "Rámcový učebný plán pre gymnázium - bilingválne vzdelávanie (od 2011/2012)", 5, "3");
			// Single totals over 5 years. The positions 1 to 15 give subject IDs 731 to 745.
			FixDatabazaRSVPPredmet(pv,  1, "slovenský jazyk a literatúra",	 12);
			FixDatabazaRSVPPredmet(pv,  2, "druhý vyučovací jazyk",			 22);
			FixDatabazaRSVPPredmet(pv,  3, "cudzí jazyk",					 10);
			FixDatabazaRSVPPredmet(pv,  4, "fyzika",						 5);
			FixDatabazaRSVPPredmet(pv,  5, "chémia",						 5);
			FixDatabazaRSVPPredmet(pv,  6, "biológia",						 6);
			FixDatabazaRSVPPredmet(pv,  7, "dejepis",						 5);
			FixDatabazaRSVPPredmet(pv,  8, "geografia",						 4);
			FixDatabazaRSVPPredmet(pv,  9, "občianska náuka",				 3);
			FixDatabazaRSVPPredmet(pv,  10, "etická výchova / náboženská výchova", 2);
			FixDatabazaRSVPPredmet(pv,  11, "matematika",				 	 11);
			FixDatabazaRSVPPredmet(pv,  12, "informatika",				 	 3);
			FixDatabazaRSVPPredmet(pv,  13, "umenie a kultúra",				 4);
			FixDatabazaRSVPPredmet(pv,  14, "telesná a športová výchova",	 10);
			FixDatabazaRSVPPredmet(pv,  15, "extra",						 50);
			pv.Save();
			
			// Every plan row, whether built-in or user-made, takes its number of years and ISCED
			// text from the top of its master chain. That top is the first plan reached with no
			// p_master_plan.
			foreach(MainDataSet.PlanVzdelavaciRow rp in m_Form.GetDataSet().PlanVzdelavaci)
			{
				// Kontrola na master plany
				Hashtable vidane = new Hashtable();
				// Visited plan IDs stop a master cycle. In a chain A→B→A, the walk stops at B
				// because A is already recorded. A plan that names itself as master stops at once.
				vidane.Add(rp.PlanVzdelavaciID, true);
				
				MainDataSet.PlanVzdelavaciRow master = rp;
				MainDataSet.PlanVzdelavaciRow slave;
				while (master.Isp_master_planNull() == false)
				{
					// hrozi zacyklenie
					if (vidane.ContainsKey(master.p_master_plan))
					{
						break;
					}
					vidane.Add(master.p_master_plan, true);

					// A master ID with no matching row ends the walk at the last plan found.
					slave = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(master.p_master_plan);
					// toto by sa nemalo stat
					if (slave == null)
					{
						break;
					}
					// For a chain A→B→C where C has no master, the walk ends at C, and A and B
					// both take C's values.
					master = slave;
				}

				// A plan without a master ends the walk on itself and is left unchanged.
				if (master != rp)
				{
					// Plan ma master plan, prevezme z neho pocet rokov a isced

					if (!master.Isp_pocet_rokovNull() && master["p_pocet_rokov"].ToString() != rp["p_pocet_rokov"].ToString())
					{
						// Values are compared as text, so a null on the child's side differs from
						// any value on the master's side and gets overwritten. A null on the
						// master's side is never copied.
						rp.p_pocet_rokov = master.p_pocet_rokov;
						fixZmenaPlanVzdelavaci = true;
					}

					if (!master.Isp_iscedNull() && master["p_isced"].ToString() != rp["p_isced"].ToString())
					{
						rp.p_isced = master.p_isced;
						fixZmenaPlanVzdelavaci = true;
					}
				}
			}
			

			// Updatujem udaje v databaze
			if (fixZmenaPlanVzdelavaci)
			{
				// Each table is written back only if this run changed it. A run that finds
				// everything already correct performs no updates.
				m_Form.m_DataManag.Update("PlanVzdelavaci");
			}
			if (fixZmenaPlanPredmet)
			{
				m_Form.m_DataManag.Update("PlanPredmet");
			}
			if (fixZmenaPredmet)
			{
				m_Form.m_DataManag.Update("Predmet");
			}
		}
	}
}

/*
 * Deletes rows of the table now in view together with the records that depend on them, reloads the
 * grid data, opens the report chooser for printing, applies the GridEX look and extra columns, and
 * deletes, saves or switches named grid layouts. All of these methods read the same form state:
 * m_CurrentViewTable, m_currentlyShowing, m_currentGrid, m_CurrentYear and the layout pair
 * m_AktPohlad / m_AktPohladFile. Most of them act only in plain grid mode
 * (Const.CONST_SHOWING_GRID) and return early in any other mode. Deletion writes the main row
 * through m_DataManag.UpdateDataRowSimple and then clears dependents, each Delete call preceded by
 * a Fill call. SetLayout saves the grid's edit and totals settings before it switches layout and
 * puts them back after the switch.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using MainTools;
namespace agenda2
{
	/// <summary>
	/// Popis Zhrnutia pre MainForm
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows already Deleted or Detached are logged and refused with false. Otherwise the switch
		/// on m_CurrentViewTable picks a per-table cascade, and tables with no case fall through to
		/// the plain delete at the end. The protected Predmet, PrimackyVysledok and Pohlavie cases
		/// return true without deleting r. So true means no failure, not that the row was removed.
		/// </summary>
		public bool DeleteDataRow(System.Data.DataRow r) {
			if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) {
				Tools.EvidujRunLog("Delete: " + m_CurrentViewTable + " DRS.Deleted!");
				return false;
			}
			Tools.EvidujRunLog("Delete: " + m_CurrentViewTable);
			switch (m_CurrentViewTable) {
			case "Student":
				// IDs are read before r.Delete() because the current values of a deleted DataRow
				// can no longer be read.
				int studentID = (int)r["StudentID"];
				// Delete kopie
				int kopia = (int) r["Kopia"];
				bool studentjeVjednejRoku = true;
				// The count is taken before r.Delete(). DataTable.Select skips deleted rows by
				// default, so r itself is counted here. With two Student rows for this StudentID
				// in m_CurrentYear, cnt is 2, the flag becomes false and the per-year block below
				// is skipped.
				int cnt = GetDataSet().Student.Select("StudentID=" + studentID + " and YearID=" + m_CurrentYear).Length;
				if (cnt > 1) studentjeVjednejRoku = false;
				// Delete marks the row and UpdateDataRowSimple writes it; the dependent deletes
				// that follow run only when that write succeeds, and only its result is returned.
				r.Delete();
				bool deleteOK =  m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
				if (!deleteOK) return false;
				// These dependents are keyed by both studentID and kopia, so they are removed even
				// when the flag is false. FillVysvedcenieStudent runs before DeleteVysvedcenie in
				// the same Fill-then-Delete order as the block below.
				m_DataManag.DeleteStudentExtra(studentID, kopia);
				m_DataManag.DeleteStudentRIS(studentID, kopia);
				m_DataManag.FillVysvedcenieStudent(studentID);
				m_DataManag.DeleteVysvedcenie(studentID, kopia);

				// vymazat studentov prvok
				if (studentjeVjednejRoku) {
					m_DataManag.FillMaturitaStudent(studentID);
					MainDataSet.MaturitaRow m = m_DataManag.FindMaturitaRow(studentID);
					// The Maturita row is never deleted. Only its YearID is cleared, and only when
					// it points at m_CurrentYear. A null row or a null YearID leaves it untouched.
					if (m!=null && !m.IsYearIDNull() && m.YearID == m_CurrentYear) {
						m.SetYearIDNull();
						m_DataManag.UpdateDataRowSimple(m, "Maturita");
					}
					// vymaze priradenie k kruzkom i suvisiace zaznamy
					m_DataManag.FillStudentKruzok(studentID);
					// Each dependent set is filled first and then deleted for this studentID.
					// Attendance and marks are filled for m_CurrentYear only.
					m_DataManag.DeleteFromKruzky("StudentID", studentID);
					m_DataManag.FillPrintLogForID(studentID);
					m_DataManag.DeleteFromPrintLog(studentID);
					m_DataManag.FillDochadzkaStudentRok(studentID,m_CurrentYear);
					m_DataManag.DeleteFromDochadzka(studentID);
					m_DataManag.FillZnamkyStudentRok(studentID, m_CurrentYear);
					m_DataManag.DeleteFromZnamky(studentID);
					m_DataManag.FillUrazForID(studentID);
					m_DataManag.DeleteFromUraz(studentID);
				}
				return deleteOK;
			case "Predmet":
				// The subject whose ID equals Const.PREDMET_SPRAVANIE_ID is refused with a notice.
				// It returns true and r is left as it was.
				if ((int)r["PredmetID"] == Const.PREDMET_SPRAVANIE_ID) {
					evberaMessageBox.Show("Predmet správanie nie je možné zmazať.", "evbeRa Agenda - Oznam");
					return true;
				}
				r.Delete();
				return m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
			case "PrimackyVysledok":
				// Results with VysledokID 0 or 1 are refused with a notice and true is returned.
				// Any other ID is deleted.
				if ((int) r["VysledokID"] == 0 || (int) r["VysledokID"] == 1) {
					evberaMessageBox.Show("Výsledky prijímačiek 'Zúčastňuje sa' a 'Nezúčastňuje sa' nie je možné zmazať", "evbeRa Agenda - Oznam");
					return true;
				}
				r.Delete();
				return m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
			case "Pohlavie":
				// Here r is not touched. The whole removal is left to Tools.NewDeletePohlavie, and
				// the result is always true.
				Tools.NewDeletePohlavie();
				return true;

			case "Kruzok": {
				int kruzokID = (int)r["KruzokID"];
				r.Delete();
				// Unlike Student, the KruzokStudent links below are removed even when this write
				// fails. Only the main write's result is returned.
				bool kruzok_ok = m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
				m_DataManag.FillKruzkyStudenti();
				m_DataManag.DeleteFromKruzky("KruzokID", kruzokID);
				return kruzok_ok;
			}
			case "Ucitel":
			{ int ucitelID = (int)r["UcitelID"];
				r.Delete();
				bool ucitel_ok = m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
				// The teacher's entries in Cinnost_ucitel, KvalifB/KvalifC, Rights and
				// SkolenieUcitel are cleared after the main write, whatever its result.
				m_DataManag.FillCinnost_ucitel();
				m_DataManag.DeleteFromCinnost_ucitel("UcitelID", ucitelID);
				m_DataManag.FillKvalifB(-1);
				m_DataManag.FillKvalifC(-1);
				m_DataManag.DeleteFromKvalifBC(ucitelID);
				m_DataManag.Fill("Rights");
				m_DataManag.DeleteFromRights(ucitelID);
				m_DataManag.FillSimple("SkolenieUcitel");
				m_DataManag.DeleteFromSkolenieUcitel(ucitelID);
				return ucitel_ok;
			}
			case "ZriadSkola":  {
				int zriad_skolaID = (int)r["ZriadSkolaID"];
				r.Delete();
				bool skola_ok = m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
				// The cascade runs only when the school row was written. Each of the eight tables
				// is scanned for rows with the same ZriadSkolaID. Already deleted rows are skipped
				// because reading a field of a deleted row throws. m_DataManag.Update runs only
				// for tables where something was marked.
				if (skola_ok) {
					string[] delTables =  {"ZriadKruzok", "ZriadObec", "ZriadOdbor", "ZriadUcebna",
											  "ZriadUcebnyPlan", "ZriadUcitel", "ZriadRocnikStatistika", "ZriadStudent"};
					foreach (string tn in delTables) {
						bool tablechanged = false;
						foreach (DataRow zr in GetDataSet().Tables[tn].Rows) {
							if (zr.RowState != DataRowState.Deleted && (int)zr["ZriadSkolaID"] == zriad_skolaID) {
								zr.Delete();
								tablechanged = true;
							}
						}
						if (tablechanged)
							m_DataManag.Update(tn);
					}
				}
				return skola_ok;
			}
			case "Odbor": {
				int odborID = (int)r["OdborID"];
				r.Delete();
				bool odbor_ok = m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
				// Classes of all years and subjects including expired ones are loaded first. Then
				// each class whose p_Predmety is not null is parsed into a TriedaPredmet. When
				// DeleteOdbor reports a change, the string is rewritten and p_predmety_ulozenie is
				// stamped with the current time. Trieda is written once after the loop.
				m_DataManag.FillTriedaAllYears();
				m_DataManag.FillPredmetAjVyprsane();
				foreach (MainDataSet.TriedaRow tr in GetDataSet().Trieda) {
					if (tr.RowState != DataRowState.Deleted && !tr.Isp_PredmetyNull()) {
						TriedaPredmet tp = new TriedaPredmet(this);
						tp.InitFromString(tr.p_Predmety);
						if (tp.DeleteOdbor(odborID)) {
							tr.p_Predmety = tp.SaveToString();
							tr.p_predmety_ulozenie = Tools.DateTimeDB(System.DateTime.Now);
						}
					}
				}
				m_DataManag.Update("Trieda");
				return odbor_ok;
			}
			}
			// Plain delete-and-write for every table without its own case above.
			r.Delete();
			return m_DataManag.UpdateDataRowSimple(r, m_CurrentViewTable);
		}
		/// <summary>
		/// Reloads the table that is in view now.
		/// </summary>
		public void ObnovTabulkuVGride() {
			ObnovTabulkuVGride(m_CurrentViewTable);
		}
		/// <summary>
		/// Does nothing outside plain grid mode. Otherwise it fills the table, refetches the main
		/// grid and then calls NastavPoradoveCisla, in that order.
		/// </summary>
		public void ObnovTabulkuVGride(string tabulka) {
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID)
				return;
			m_DataManag.Fill(tabulka);
			GetMainGrid().Refetch();
			m_Form.m_DataLoadingRowTools.NastavPoradoveCisla();
		}

		/// <summary>
		/// Runs PrintFull with TlacimBumazku false, so the chooser always opens for editing.
		/// </summary>
		public void btnPrint_Click ()
		{
			PrintFull(false);
		}


		/// <summary>
		/// Sets up frmChooseReport for what is on screen: the klasifikacia view, the kruzky or
		/// platby view (read from the current cell of the znamky grid), or a selected primacia
		/// skuska. Then it shows the chooser with Edit, disposes it and calls UseMainDataSet. When
		/// TlacimBumazku is true in the kruzky/platby view, it returns right after
		/// StartKruzokStudent. An exception in that branch is logged and the chooser still opens.
		/// </summary>
		public void PrintFull(bool TlacimBumazku) 
		{
			MainDataSet.KruzokRow r;
			MainDataSet.PlatbaRow p;
				frmChooseReport form = new frmChooseReport(this);
				if (m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY) {
					// klasifikacia
					int selYearID = GetSelectedTrieda(); // trieda hodnoteneho
					string selYearCode = HT.GetSelectedPohlad();
					form.StartKlasifikacia( selYearID, selYearCode);
				} else
				if (m_currentlyShowing == Const.CONST_SHOWING_KRUZKY || m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV) { // dgKruzokStudent alebo dgPlatba
					string r_kruzok_name = "";
					bool platby = (m_currentlyShowing==Const.CONST_SHOWING_PLATBY_STUDENTOV);
					int s_ID = -1; // studentid
					double suma = -1;
					bool koruny = false; 
					int k_ID=-1; // kruzokid alebo platbaid
					DateTime d = System.DateTime.Now;
					try { 
					
					// The student ID comes from column 0 of the current row. The Kopia value comes
					// from the column whose MappingName is "Kopia", and kp stays 0 if there is
					// none. The amount is the current cell's text parsed as a double.
					DataGridCell dgc = GetDataGridZnamky().CurrentCell;
					int kpColumn = -1;
					string colName=GetDataGridZnamky().TableStyles[0].GridColumnStyles[dgc.ColumnNumber].MappingName;
					for (int i=0; i<GetDataGridZnamky().TableStyles[0].GridColumnStyles.Count; i++) {
						if (GetDataGridZnamky().TableStyles[0].GridColumnStyles[i].MappingName == "Kopia") kpColumn = i;
					}

					s_ID = (int)GetDataGridZnamky()[dgc.RowNumber,0]; // ID studenta v prvom stlpci
					int kp = 0;
					if (kpColumn >= 0) kp = (int) GetDataGridZnamky()[dgc.RowNumber, kpColumn];
					suma =  Tools.ParseDouble((string)GetDataGridZnamky()[dgc]);
					koruny = DataFormat.pref_radsej_koruny_ako_euro;
					if (m_currentlyShowing==Const.CONST_SHOWING_KRUZKY) { // kruzok
						m_DataManag.FillKruzky();
						k_ID = GetSelectedKruzok(); // kruzok id
						// k_ID stays -1 when nothing is selected, and then r_kruzok_name stays
						// empty.
						if (k_ID != -1) {
							r = GetDataSet().Kruzok.FindByKruzokIDYearID(k_ID, m_CurrentYear);
							r_kruzok_name = r["p_name"].ToString();
						}
					}
					else if (m_currentlyShowing==Const.CONST_SHOWING_PLATBY_STUDENTOV) { //platba
						m_DataManag.FillPlatba();
						k_ID = HT.GetSelectedPlatba();
						if (k_ID != -1) {
							p = GetDataSet().Platba.FindByPlatbaIDYearID(k_ID, m_CurrentYear);
							r_kruzok_name = p["p_meno"].ToString();
						}
					}
					// res may be null, for example when k_ID is -1. The date then keeps its
					// default of the current time.
					MainDataSet.KruzokStudentRow res = GetDataSet().KruzokStudent.FindByKruzokIDStudentIDYearIDKopia(k_ID, s_ID, m_Form.m_CurrentYear, kp);
					// nastavenie datumu na display:
					if (colName.StartsWith("mesiac")) {
						// Example: column "mesiac3" gives the suffix "3", so mesiac_cislo is 3 and
						// the date is read from res["datum3"] if that field is not DBNull. A
						// suffix that yields 0 or less keeps d unchanged.
						int mesiac_cislo = Tools.StrToInt(colName.Substring("mesiac".Length), -1);
						if (mesiac_cislo > 0) {
							string cn = "datum" + mesiac_cislo;
							if ( (res != null) && (res[cn] != DBNull.Value) )
								d = (DateTime) res[cn];
						}
					}

					form.StartKruzokStudent(k_ID, platby, s_ID, suma, koruny, TlacimBumazku, r_kruzok_name, d);
					// The slip path leaves here, so the chooser is disposed without being edited in
					// this case.
					if (TlacimBumazku) { form.Dispose(); return; }
					} catch (Exception ex) {Tools.EvidujCrash(ex);}
			} else if (m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY) {
				// The selection in m_DataProp is replaced with a one-item list only when a skuska
				// is selected (not -1). Otherwise the earlier selection is left as it was.
				if (m_PrimackyDG.m_SelectedPrimaciaSkuska != -1) {
					m_DataProp.m_SelectedIDs = new ArrayList();
					m_DataProp.m_SelectedIDs.Add(m_PrimackyDG.m_SelectedPrimaciaSkuska);
					m_DataProp.m_SelectedID = "PrimacieSkuskyID";
					m_DataProp.m_SelectionPopis = "Prijímacia skúška";
				}	
			}
			// Every path except the slip path ends here, so the chooser is disposed and the main
			// dataset restored after Edit returns.
			form.Edit();
			form.Dispose();
			form = null;
			UseMainDataSet();
		}

		/// <summary>
		/// The Maturita grid in the "Základ" view gets only the four settings below and returns
		/// before all other styling. The Vysvedcenie grid skips AlternatingColors and
		/// DelayEditionOnClick but still gets the alternating row style. print true leaves out the
		/// column locking, the ordinal columns and the icon column.
		/// </summary>
		public void SetDefaultGridStyle(GridEX gridex, bool print) {
			// na vysvedceniach alternujuce farby nepotrebujeme,radsej bude grid rychlejsie fungovat
			// kontrola
			if ( (m_CurrentViewTable == "Maturita") && (m_AktPohlad == "Základ")) {
				gridex.GroupByBoxVisible = false;
				gridex.AlternatingColors = false;
				gridex.ColumnSetNavigation = ColumnSetNavigation.NextRow;
				gridex.ColumnSetHeaders = InheritableBoolean.True;
				return;
			}
			if (m_CurrentViewTable != "Vysvedcenie") {
				gridex.AlternatingColors = true;
				gridex.DelayEditionOnClick = true;
			}
						
			// This setting will blend the alternating row colors
			// however, it requires considerable cpu resorces to perform
			// this processing. So for normal colors, do not blend.
			gridex.AlternatingRowFormatStyle.Alpha = 120;
			gridex.AlternatingRowFormatStyle.BackColor = Color.FromArgb(233, 238, 252);
			gridex.AlternatingRowFormatStyle.BackColorAlphaMode = AlphaMode.UseAlpha;
			
			// This setting does not effect performance on
			// Grid rendering because it is just a control setting
			// ButtonAppearance.System will allow the button image to
			// be rendered as black and white when you hover your mouse
			// over the button.
			gridex.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
			
			
			gridex.Cursor = Cursors.Default;
			gridex.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
			gridex.FocusStyle = FocusStyle.Solid;
			gridex.Font = new Font("Microsoft Sans Serif", 8.25F);
			gridex.GroupByBoxFormatStyle.BackColor = Color.FromArgb(180, 190, 220);
			gridex.GroupByBoxFormatStyle.BackColorGradient = Color.FromArgb(208, 218, 247);
			gridex.GroupByBoxFormatStyle.BackgroundGradientMode = BackgroundGradientMode.Vertical;
			gridex.HeaderFormatStyle.BackColor = Color.FromArgb(123, 136, 189);
			gridex.HeaderFormatStyle.FontBold = TriState.True;
			gridex.HeaderFormatStyle.ForeColor = Color.Lavender;
			gridex.RowFormatStyle.Alpha = 120;
			gridex.RowFormatStyle.BackColorAlphaMode = AlphaMode.UseAlpha;
			gridex.SelectedFormatStyle.Alpha = 120;
			gridex.SelectedFormatStyle.BackColorAlphaMode = AlphaMode.UseAlpha;
			gridex.SelectedFormatStyle.BackColor = Color.FromArgb(120, 120, 254);
			gridex.SelectedFormatStyle.Blend = 0.3F;
			gridex.SelectedFormatStyle.ForeColor = Color.FromArgb(0, 0, 64);
			gridex.SelectedInactiveFormatStyle.Alpha = gridex.SelectedFormatStyle.Alpha;
			gridex.SelectedInactiveFormatStyle.BackColorAlphaMode = gridex.SelectedFormatStyle.BackColorAlphaMode;
			gridex.SelectedInactiveFormatStyle.BackColor = gridex.SelectedFormatStyle.BackColor;
			gridex.SelectedInactiveFormatStyle.Blend = gridex.SelectedFormatStyle.Blend;
			gridex.SelectedInactiveFormatStyle.ForeColor = gridex.SelectedFormatStyle.ForeColor;

			gridex.ThemedAreas = ThemedArea.ScrollBars | ThemedArea.EditControls | ThemedArea.TreeGliphs
				| ThemedArea.ControlBorder;
			gridex.WatermarkImage.Alpha = 35;
            
			// This setting will blend the group rows a tinge so that they
			// are not too dark
			gridex.GroupRowFormatStyle.BackColor = Color.FromArgb(222, 227, 255);

			gridex.GroupByBoxInfoFormatStyle.ForeColor = Color.Navy;
			gridex.GroupByBoxInfoFormatStyle.Alpha = 200;
			gridex.GroupByBoxInfoFormatStyle.BackColorAlphaMode = AlphaMode.UseAlphaLevel;

			// Allow cell selection, which is required to have
			// single cell cut and paste
			gridex.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleCell;
			
			// Set Text for Group By Box "Drag a column header here to group by that column"
			gridex.BuiltInTexts[GridEXBuiltInText.GroupByBoxInformation] = "Potiahnite sem meno stĺpca pre zoskupenie";
			
			// Set up so that the column picker will display icons.
			gridex.ImageList = this.m_ImageListSmall;

			// zobrazit aj row indikator
			bool rowIndicator = false;
			// rowIndicator stays false unless an Icon column exists outside print mode, in which
			// case it takes that column's visibility. iconColumn is false only for the lookup
			// grids listed in the switch.
			bool iconColumn = true;

			// These grids never get an icon column.
			switch (m_currentGrid) {
				case Const.CONST_GRID_STAT:
				case Const.CONST_GRID_TITUL:
				case Const.CONST_GRID_NARODNOST:
				case Const.CONST_GRID_INVENTAR_TYP:
				case Const.CONST_GRID_VSEOB:
				case Const.CONST_GRID_POHLAVIE:
				case Const.CONST_GRID_KRAJ:
				case Const.CONST_GRID_OKRES:
				case Const.CONST_GRID_KNIZNICA_TYP:
				case Const.CONST_GRID_DOVOD_PRERUSENIA:
				case Const.CONST_GRID_ODDELENIE:
					iconColumn = false;
					break;

			}
			try {
				bool bStlpecKeyIconExistuje = false;
				bool bStlpecKeyHlavnePoradie = false;
				// Every column is made removable, while the loop notes whether Icon and
				// HlavnePoradie columns already exist.
				for (int i=0;i<gridex.CurrentTable.Columns.Count;i++) {
					gridex.CurrentTable.Columns[i].AllowRemove = InheritableBoolean.True;
					if (gridex.CurrentTable.Columns[i].Key == "Icon")  {
						bStlpecKeyIconExistuje = true;
					}
					if (gridex.CurrentTable.Columns[i].Key == "HlavnePoradie")  {
						bStlpecKeyHlavnePoradie = true;
					}
				}
				if (!print) {
					if (bStlpecKeyIconExistuje) {
						// Outside print mode the Icon column is made non-removable.
						gridex.CurrentTable.Columns["Icon"].AllowRemove = InheritableBoolean.False;
						rowIndicator = gridex.CurrentTable.Columns["Icon"].Visible;
					}
					// Only HlavnePoradie is checked, so HlavnePoradie and HlavnePoradieSkupina are
					// always added as a pair. Both are unbound, read-only and hidden, at positions
					// 0 and 1, and are added only when AjPoradoveCislaVTabulke returns true.
					if (!bStlpecKeyHlavnePoradie && m_DataLoadingRowTools.AjPoradoveCislaVTabulke()){
						//HlavnePoradie
						GridEXColumn gridexColumnHlavnePoradie = new  GridEXColumn();
						gridexColumnHlavnePoradie.Caption = "Č.";
						gridexColumnHlavnePoradie.Key = "HlavnePoradie";
						gridexColumnHlavnePoradie.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
						gridexColumnHlavnePoradie.TextAlignment = TextAlignment.Center;
						gridexColumnHlavnePoradie.Trimming = Trimming.None;
						gridexColumnHlavnePoradie.EditType=EditType.NoEdit;
						gridexColumnHlavnePoradie.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Unbound;
						gridexColumnHlavnePoradie.Width = 30;
						gridexColumnHlavnePoradie.AllowGroup = false;
						gridexColumnHlavnePoradie.AllowRemove = InheritableBoolean.True;
						gridexColumnHlavnePoradie.AllowSize = true;
						gridexColumnHlavnePoradie.AllowSort =false;
						gridex.CurrentTable.Columns.Add(gridexColumnHlavnePoradie);
						gridexColumnHlavnePoradie.Position = 0;
						gridexColumnHlavnePoradie.Visible = false;
						gridexColumnHlavnePoradie.HeaderToolTip = "Poradové číslo";
						gridexColumnHlavnePoradie.CellToolTip = CellToolTip.Text;

						//HlavnePoradieSkupina
						gridexColumnHlavnePoradie = new GridEXColumn();
						gridexColumnHlavnePoradie.Caption = "Č. v skupine";
						gridexColumnHlavnePoradie.Key = "HlavnePoradieSkupina";
						gridexColumnHlavnePoradie.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
						gridexColumnHlavnePoradie.TextAlignment = TextAlignment.Center;
						gridexColumnHlavnePoradie.Trimming = Trimming.None;
						gridexColumnHlavnePoradie.EditType = EditType.NoEdit;
						gridexColumnHlavnePoradie.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Unbound;
						gridexColumnHlavnePoradie.Width = 30;
						gridexColumnHlavnePoradie.AllowGroup = false;
						gridexColumnHlavnePoradie.AllowRemove = InheritableBoolean.True;
						gridexColumnHlavnePoradie.AllowSize = true;
						gridexColumnHlavnePoradie.AllowSort = false;
						gridex.CurrentTable.Columns.Add(gridexColumnHlavnePoradie);
						gridexColumnHlavnePoradie.Position = 1;
						gridexColumnHlavnePoradie.Visible = false;
						gridexColumnHlavnePoradie.HeaderToolTip = "Poradové číslo po skupinách";
						gridexColumnHlavnePoradie.CellToolTip = CellToolTip.Text;
      
      
					}
				}

			} catch {
			}
			
			// An icon column that is already visible is left as it is. Otherwise an existing Icon
			// column is shown, or a new unbound 20-pixel image column is created. Its image index
			// follows the current display mode and falls back to 0.
			if (!rowIndicator) {
				if (iconColumn && !print) {

					if (gridex.CurrentTable.Columns.Contains("Icon")) {
						gridex.CurrentTable.Columns["Icon"].Visible = true;
					}
					else {
						GridEXColumn col = new GridEXColumn();			
						col.Key = "Icon";
				
						col.ColumnType = ColumnType.Image;
						col.BoundMode = ColumnBoundMode.Unbound;
						if (m_currentlyShowing == Const.CONST_SHOWING_GRID) {
							col.ImageIndex = GetImageIndex(m_CurrentViewTable);
						} else if (m_currentlyShowing == Const.CONST_SHOWING_ZIAK_PREDMET_TRIEDA_UCITEL) {
							col.ImageIndex = GetImageIndex("Trieda");
						} else if (m_currentlyShowing == Const.CONST_SHOWING_STAV_SKLADU_UCEBNIC) {
							col.ImageIndex = GetImageIndex("Predmet");
						} else if (m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAK) {
							col.ImageIndex = GetImageIndex("Student");
						} else if (m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_UCITEL) {
							col.ImageIndex = GetImageIndex("Ucitel");
						} else if (m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV) {
							col.ImageIndex = GetImageIndex("Dochadzka");
						} else {
							col.ImageIndex = 0;
						}
						col.Width = 20;
						InheritableBoolean iAllowDelete = InheritableBoolean.False;
						col.AllowGroup = false;
						col.AllowRemove = iAllowDelete;
						col.AllowSize = false;
						col.AllowSort = false;
				
						gridex.CurrentTable.Columns.Add(col);
					}
					
				}
			}
			// Every time the style is applied, the Icon column is moved to position 0 and kept
			// unsortable and unbound.
			if (iconColumn && !print && gridex.CurrentTable.Columns.Contains("Icon")) {
				gridex.CurrentTable.Columns["Icon"].Position = 0;
				gridex.CurrentTable.Columns["Icon"].AllowSort = false;
				gridex.CurrentTable.Columns["Icon"].BoundMode = ColumnBoundMode.Unbound;

			}

			// Only the "student_karty.gxl" layout file in grid mode gets the card icon and p_foto
			// shown as an image column. The file name is compared in lower case.
			if (m_currentlyShowing ==Const.CONST_SHOWING_GRID && m_AktPohladFile != null && m_AktPohladFile.ToLower() == "student_karty.gxl") {
				if (!print) gridex.CurrentTable.Columns["Icon"].CardIcon =true;
				gridex.CurrentTable.Columns["p_foto"].ColumnType = ColumnType.Image; 
				gridex.CurrentTable.Columns["p_foto"].Image = null;
			}
			
			//watermark image natiahne iba ak je urcita podmienka splnena
			if (gridex.WatermarkImage.Image == null) {
				
				try {
					switch (m_CurrentViewTable) {
					case "Student":
						gridex.WatermarkImage.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Tools.GetIconDir() + "\\\\student_medium.bmp")));
						break;
					case "Predmet":
						gridex.WatermarkImage.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Tools.GetIconDir() + "\\\\predmet_medium.bmp")));
						break;
					case "Ucitel":
						gridex.WatermarkImage.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Tools.GetIconDir() + "\\\\ucitel_medium.bmp")));
						break;
					case "Trieda":
						gridex.WatermarkImage.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Tools.GetIconDir() + "\\\\trieda_medium.bmp")));
						break;
					case "Ucebna":
						gridex.WatermarkImage.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Tools.GetIconDir() + "\\\\ucebna_medium.bmp")));
						break;

					}
				} catch (Exception) {
					MessageBox.Show("Chýba niektorý z obrázkov. Preinštalujte prosím program evbeRa Agenda.",
						"evbeRa Agenda - Chybové hlásenie");
				}
				
			}
		}

		/// <summary>
		/// Does nothing outside plain grid mode. GetDA is called before the table is read. When the
		/// table has pending changes and m_DataManag.Update returns false, the grid is reloaded
		/// through ObnovTabulkuVGride. With no changes nothing is written.
		/// </summary>
		public void UpdateCurrentViewData() {
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID) return;
			m_DataManag.GetDA(m_CurrentViewTable);
			DataTable dt = m_DataManag.GetDataTable(m_CurrentViewTable);
			DataTable dtChanges = dt.GetChanges();
			if (dtChanges != null && dtChanges.Rows.Count > 0) {
				if (!m_DataManag.Update(m_CurrentViewTable))
					ObnovTabulkuVGride(m_CurrentViewTable);
			}
		}
		public void CancelEdit() {
			
		}

		public void BeginWaitCursor() {
			this.Cursor = Cursors.WaitCursor;
		}
		public void EndWaitCursor() {
			this.Cursor = Cursors.Default;
		}

		public void menuDatabaza_Click () {
			// Only users with the ALL right may open AdminPage, which is shown modally and
			// disposed after it closes.
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ){
				m_UserRights.MessageBoxNoRight(this);
				return;
			}
			AdminPage zakladneMenu = new AdminPage(this);
			zakladneMenu.ShowDialog(this);
			zakladneMenu.Dispose();
		}
		
		/// <summary>
		/// Prints the label, the current time and the time elapsed since the previous call, then
		/// stores the time. The first call measures from the initial value of m_LastTime.
		/// </summary>
		public void LogTime(string str) {
			DateTime d = System.DateTime.Now;
			TimeSpan c = d - m_LastTime;
			System.Console.WriteLine(str+" - "+d+" - "+c);
			m_LastTime = d;
		}
		/// <summary>
		/// Works only in grid mode with a view selected in comboPohlady. Deleting is refused when
		/// the grid holds one layout or fewer. Only the Yes answer continues; No and Cancel both
		/// abort. The layout is removed by the combo's text, the layout file is saved and the combo
		/// is refilled.
		/// </summary>
		private void menuPohladZmazat_Click(object sender, System.EventArgs e) {
			if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID) return; // display musi byt menic pohlady
			if (MC.comboPohlady.SelectedIndex < 0) return;

			string s = MC.comboPohlady.SelectedItem.ToString();
			if (GetMainGrid().Layouts.Count <= 1) {
				evberaMessageBox.Show(this, "Nie je možné zmazať tento pohľad, lebo je jediný v zozname.",
					"evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				return;
			}

			DialogResult dr = evberaMessageBox.Show(this, 
				"Naozaj chcete zmazať pohľad s menom "+s+"?", 
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			
			if (dr != DialogResult.Yes) return;

			GetMainGrid().Layouts.Remove(GetMainGrid().Layouts[s]);

			SaveLayout(m_AktPohladFile); // layout SAVE
			HT.FillComboPohlady();
		}
		private void menuPohladUlozit_Click(object sender, System.EventArgs e) {
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID) return; // display musi byt menic pohlady
			// The Vysvedcenia grid never saves its layout from this menu.
			if (m_currentGrid == Const.CONST_GRID_VYSVEDCENIA) return;
			
			SaveLayout(m_AktPohladFile); // layout SAVE
		}
		private void menuPohladUlozitAko_Click(object sender, System.EventArgs e) {
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID) return; // display musi byt menic pohlady
			if (m_currentGrid == Const.CONST_GRID_VYSVEDCENIA) return;
			
			GridEXLayout gl;
			InputBox formName = new InputBox("Názov pohľadu");
			
			
			bool done = false;
			// The dialog repeats until a free name is entered or the user cancels. A name counts
			// as free when reading its LayoutString throws. Any name that reads back shows a
			// notice and asks again. Cancel disposes the dialog and returns.
			while (!done) {
				formName.Edit("Zadajte nový názov pohľadu.", "Meno pohľadu");
				if (formName.DialogResult != DialogResult.OK) { formName.Dispose(); return; }
				string s = "";
				try { s = GetMainGrid().Layouts[formName.m_Input].LayoutString; } catch { s="OK"; }
				if (s != "OK") {
					evberaMessageBox.Show("Pohľad s týmto menom už existuje. Zvoľte prosím nové meno.", 
						"evbeRa Agenda - Oznam");
				} else {
					done = true;
				}
			}

			// The new layout is a copy of the grid's current layout string under the entered key.
			// It is made current, written to m_AktPohladFile, and the combo is refilled with it
			// selected.
			string layout = GetMainGrid().GetLayout().LayoutString;
			gl = new GridEXLayout();
			gl.LayoutString = layout;
			gl.Key = formName.m_Input;
			
			GetMainGrid().Layouts.Add(gl);
			GetMainGrid().Layouts[gl.Key].IsCurrentLayout = true;
			
			SaveLayout(m_AktPohladFile); // layout SAVE
			HT.FillComboPohlady(gl.Key);
			formName.Dispose();

		}
		/// <summary>
		/// Applies the layout with the visual update.
		/// </summary>
		public void SetLayout(string name) {
			SetLayout(name,true);
		}
		/// <summary>
		/// Resets m_stackHlbka and, for the "Všetky údaje" view of the Maturita grid, loads all
		/// years first. AllowEdit, TotalRow, GroupTotals and the columns' aggregate functions are
		/// saved before the layout switch and set again after it. Aggregate functions are saved
		/// only when group or total rows are in use.
		/// </summary>
		public void SetLayout(string name, bool bVisualUpdate) {
			m_DataLoadingRowTools.m_stackHlbka = 0;
			Tools.EvidujRunLog("Layout: "+name);
			// "Všetky údaje" on the school-leaving exam grid needs students and classes from all years loaded first.
			if (m_currentGrid == Const.CONST_GRID_MATURITA && name=="Všetky údaje") {
				m_DataManag.FillStudentsAllYears();
				m_DataManag.FillTriedaAllYears();
			}
			
			InheritableBoolean AllowEdit = GetMainGrid().AllowEdit;
			InheritableBoolean ShowTotals = GetMainGrid().TotalRow;
			GroupTotals GroupSets = GetMainGrid().GroupTotals ;
			Hashtable HaAggregateFuncs=null;
			try {
				if (GroupSets != GroupTotals.Never || ShowTotals != InheritableBoolean.False ) {
					if (GetMainGrid().RootTable != null) {
						HaAggregateFuncs = new Hashtable();
						foreach (GridEXColumn gxCol in  GetMainGrid().RootTable.Columns) {
							if (gxCol.AggregateFunction != AggregateFunction.None) {
								HaAggregateFuncs.Add(gxCol.Key, gxCol.AggregateFunction);
							}
						}
					}
				}
			} catch (Exception ex) {MainTools.Tools.EvidujRunLog("SetLayout fail aggregate funcs: "+ex);}
			
			// The cache is invalidated before the new layout becomes current.
			m_DataLoadingRowTools.InvalidateSTVcache();
			GetMainGrid().CurrentLayout = GetMainGrid().Layouts[name];
			m_Form.m_DataDef.CheckAktPohladOnline(m_AktPohladFile, name);

			this.MainGridLayoutChanged = false;
						
			HAO.MainGridFixGroups();
			SetMainGridBindings();
			
			m_AktPohlad = name;
			if (bVisualUpdate) {
				// With bVisualUpdate false, data update, refetch and renumbering are skipped, but
				// groups are still collapsed and the saved settings restored.
				UpdateLayoutData(GetMainGrid(), false);
				GetMainGrid().Refetch();
				m_Form.m_DataLoadingRowTools.NastavPoradoveCisla();
			}
			
			GetMainGrid().CollapseGroups();
			
			GetMainGrid().AllowEdit = AllowEdit;
			GetMainGrid().GroupTotals = GroupSets;
			GetMainGrid().TotalRow = ShowTotals;
			if (HaAggregateFuncs != null) {
				try {
					// A saved key that the new layout lacks makes the indexer fail; the exception
					// is caught, logged, and the remaining keys are not restored.
					foreach (string key in HaAggregateFuncs.Keys) {
						GetMainGrid().RootTable.Columns[key].AggregateFunction = (AggregateFunction) HaAggregateFuncs[key];
					}
				} catch (Exception ex) {MainTools.Tools.EvidujRunLog("SetLayout fail set aggregate funcs: "+ex);}
			}
		

		}// SetLayout
		/// <summary>
		/// Filtering is allowed only for the Student and Ucitel grids in plain grid mode.
		/// </summary>
		public bool CurrentGridMozeMatFilter() {
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) {
				if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT ) return true;
				if (m_Form.m_currentGrid == Const.CONST_GRID_UCITEL ) return true;
			}
			return false;
		}
		public void ChangeYear(int newYear) {
			// All fill info is invalidated before the new year is stored and UpdateSkolskyRok
			// runs.
			m_DataManag.m_tablesFillInfo.InvalidujVsetko();
			m_CurrentYear = newYear;
			UpdateSkolskyRok();
		}
	}// MainForm
}

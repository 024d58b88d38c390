/*
 * Routes a navigation item key chosen in the main bar to the screen that belongs to it, and
 * returns whether that screen was opened. The selected data set is set once, then a single switch
 * handles every key. Most cases follow the same order: an optional registration check, then read
 * rights from m_UserRights, then lookup tables are loaded through m_DataManag, then
 * PripravCurrentGrid takes a grid number, then ShowSimpleZoznam or ShowBasicType is called, and
 * finally GetMainGrid() gets columns, totals, sorting or selection. When a check fails, the case
 * shows the no-right message or leaves the message to the registration check, and sets the result
 * to false. A few keys open a modal dialog instead of a grid.
 */
using System;
using System.Windows.Forms;
using System.Data;

using System.Data.SqlClient;

using Microsoft.Win32;

using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Data;

using DevComponents.DotNetBar;


using System.Web;

using agenda2;


using Janus.Windows.CalendarCombo;
using Cursors = System.Windows.Forms.Cursors;
using System.Data.Common;

namespace agenda2
{
	public partial class MainForm : Form
	{

		/// <summary>
		/// The result starts as true. A case sets it false when a registration or rights check
		/// fails, or when a Show method it calls reports false. Some cases that open an edit dialog
		/// instead of a grid also return false, such as ItemZriadSkola for a school type other than
		/// "8" and ItemOtherUcitelia without list rights. A key that matches no case leaves it
		/// true.
		/// </summary>
		public bool MainBar_Select(string itemKey)
		{
			// This runs before the switch, so every case works on the same data set selection,
			// including cases that stop at a rights check.
			UseMainDataSet();

			bool rv = true;
			// Cases are exact, case-sensitive string matches. Several statistics keys further down
			// share one body through stacked labels.
			switch(itemKey) 
			{
				case "ItemZoznam":
					rv = ShowStudentiZoznam();
					break;
				case "ItemPredmety":
					// This is the usual gate: the read right on ALL alone is enough. On failure,
					// MessageBoxNoRight is shown and false is returned without touching the grid.
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						// The grid is prepared before ShowPredmety, in the same order the simple
						// lists use before ShowSimpleZoznam.
						PripravCurrentGrid(9);
						ShowPredmety();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKarty":
					rv = ShowStudentiKarty();
					break;
				case "ItemVysvedcenia":
					// Only the registration check guards this case; any rights handling is left to
					// ShowVysvedcenia.
					if (CheckRegistration(this))
						rv = ShowVysvedcenia();
					else
						rv = false;
					break;
				case "ItemReportovac":
					rv = ShowReportovac();
					break;
				case "ItemTriedyZoznam":
					rv = ShowTriedyZoznam();
					break;
				case "ItemSkupiny":
					// The break inside the braces leaves the switch at once, so a failed
					// registration check skips both the rights check and the grid setup.
					if (!CheckRegistration2012(this))
					{ rv = false; break; }
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						// The selected class id is read before the grid is rebuilt for the group
						// list, because the rebuilt rows are then searched for a SkupinaID equal
						// to it.
						int selectedTrieda = GetSelectedTrieda();

						// Group-student links and subjects are loaded before the grid is built, so
						// the group list has its related tables filled.
						m_DataManag.FillSkupinaStudent();
						m_DataManag.FillPredmet();
						PripravCurrentGrid(63);
						ShowSimpleZoznam("Skupina");

						//Ozvlastnenie - vyber actualnej skupiny zo zoznamu vyberom triedy
						if ((selectedTrieda > 0) && GetMainGrid().SelectedItems.Count <= 1)
						{
							// This runs only when the id is positive and at most one grid item is
							// selected. It scans every row and makes current the first record row
							// whose SkupinaID is an Int32 equal to the id. For example, an id of 7
							// moves to the row with SkupinaID 7. The RowType test skips group
							// rows, and the is Int32 test skips empty values before the cast.
							GridEXRow[] gr = GetMainGrid().GetRows();
							foreach (GridEXRow gridEXRow in gr)
							{
								if (gridEXRow.RowType == RowType.Record && gridEXRow.Cells["SkupinaID"].Value is Int32 && (Int32)gridEXRow.Cells["SkupinaID"].Value == selectedTrieda)
								{
									GetMainGrid().Row = gridEXRow.Position;
									break;
								}
							}
						}

						// The ribbon is switched to its first visible tab only after the list and
						// the row selection are in place.
						ribbonControl.SelectFirstVisibleRibbonTab();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemStaty":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(10);
						ShowSimpleZoznam("Stat");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemTituly":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(11);
						ShowSimpleZoznam("Titul");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemInventarTyp":
					// Either the general read right or the inventory read right opens this list.
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.INVENTAR))
					{
						PripravCurrentGrid(15);
						ShowSimpleZoznam("InventarTyp");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKniznicaTyp":
					// The year overload of the registration check wraps the rights check. A failed
					// registration returns false without the no-right message.
					if (CheckRegistration(2012,this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.KNIZNICA))
						{
							PripravCurrentGrid(62);
							ShowSimpleZoznam("KniznicaTyp");
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					else
						rv = false;
					break;
				case "ItemDovodPrerusenia":
					if (CheckRegistration(2013, this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE))
						{
							// Student data with extras is loaded before the reasons list is shown.
							m_DataManag.FillStudentWithExtra();

							PripravCurrentGrid(64);
							ShowSimpleZoznam("DovodPrerusenia");
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					else
						rv = false;
					break;
				case "ItemOddelenie":
					if (CheckRegistration(2013, this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
						{
							// Subjects and student data are both loaded before the department list
							// is built.
							m_DataManag.FillPredmet();
							m_DataManag.FillStudentWithExtra();
							PripravCurrentGrid(65);
							ShowSimpleZoznam("Oddelenie");
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					else
						rv = false;
					break;
				case "ItemZamestnanecTyp":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(29);
						ShowSimpleZoznam("ZamestnanecTyp");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemPlatba":
					if (CheckRegistration2008(this))
					{
						// The list opens with the read right on either ALL or PLATBY_VSETKY.
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_VSETKY))
						{
							PripravCurrentGrid(48);
							ShowSimpleZoznam("Platba");
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					else
						rv = false;
					break;
				case "ItemPrehladPoctuZiakov":
					if (CheckRegistration2008(this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE))
						{
							// Teachers are loaded and a new report is started before the overview
							// list is shown.
							m_DataManag.FillUcitelia();
							PripravCurrentGrid(49);
							m_DataProp.NewReport();
							ShowSimpleZoznam("PrehladPoctuZiakov");
							// Edit buttons are turned off after ShowSimpleZoznam, so this overview
							// is shown with them disabled.
							EnableEditButtons(false);

							//Ozvlastnenie
							string schoolType = m_DataManag.GetSchoolType();
							// The school type string picks a root name for VyberNajlepsiPohlad.
							// "5" gives the first name, "1" or "6" gives the second, and any type
							// for which SchoolTypeJeStredna is true gives the third. For example,
							// "6" selects the second name. Any other type keeps the empty string,
							// and no view is picked.
							string nazovPohladRoot = "";
							if (schoolType == "5")
							{
								nazovPohladRoot = "ZUŠ - stupne";
							}
							else if (schoolType == "1" || schoolType == "6")
							{
								nazovPohladRoot = "ZŠ - chlapci a dievčatá";
							}
							else if (m_DataManag.SchoolTypeJeStredna())
							{
								nazovPohladRoot = "SŠ - chlapci a dievčatá";
							}
							if (nazovPohladRoot != "")
								VyberNajlepsiPohlad(nazovPohladRoot);

							// The filter is cleared and the groups are expanded after any view
							// change, so the chosen view shows every row with its groups open.
							GetMainGrid().CurrentTable.RemoveFilter();
							GetMainGrid().ExpandGroups();
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					break;
				case "ItemUcebnicaTyp":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.SKLAD_UCEBNIC))
					{
						// Only the textbook store right is checked here, not ALL.
						PripravCurrentGrid(30);
						ShowSimpleZoznam("UcebnicaTyp");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemSkladUcebnic":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.SKLAD_UCEBNIC))
					{
						// A new report is started before the grid and the fills that follow.
						m_DataProp.NewReport();
						PripravCurrentGrid(31);
						// The open and close calls bracket the three fills, so they share one
						// connection. The flag returned by SafeOpenConnection is handed back to
						// SafeCloseConnection.
						bool m = m_DataManag.SafeOpenConnection();
						m_DataManag.FillUcitelia();
						m_DataManag.FillSimple("UcebnicaTyp");
						m_DataManag.FillTriedaAllYears();
						m_DataManag.SafeCloseConnection(m);
						// The combo is filled only while it is empty. Later visits keep its three
						// items and the user's current choice, and index 0 is set only on the
						// first fill.
						if (MC.comboSkladUcebnic.Items.Count == 0)
						{
							MC.comboSkladUcebnic.Items.Add(new MainTools.ComboItem("SkladUcebnic","Sklad učebníc - transakcie"));
							MC.comboSkladUcebnic.Items.Add(new MainTools.ComboItem("StavSkladuUcebnic","Aktuálny stav skladu učebníc"));
							MC.comboSkladUcebnic.Items.Add(new MainTools.ComboItem("StavSkladuUcebnicAjCeny","Aktuálny stav skladu učebníc s cenami"));
							MC.comboSkladUcebnic.SelectedIndex = 0;
						}
						MC.comboSkladUcebnic.Visible = true;
						// The handler is called directly because setting the same index again
						// would not raise the change event. This applies the current combo choice
						// every time the screen opens.
						HT.comboSkladUcebnic_SelectedIndexChanged();

						ribbonControl.SelectFirstVisibleRibbonTab();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemRegisterZiakov":
					// The nested if without braces binds to this registration check: the else
					// further down belongs to it, and the inner else belongs to the rights check.
					if (CheckRegistration2009(this))
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_ZIAKOV)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_UDAJE)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO))
						{
							// Any one of the three register or class read rights opens this
							// screen.
							ShowBasicType(17);
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					else
						rv = false;
					break;

				case "ItemRegisterUcitelov":
					if (CheckRegistration2010(this))
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV))
						{
							ShowBasicType(19);
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					else
						rv = false;
					break;
				case "ItemPlanVzdelavaci":
					if (CheckRegistration2009(this))
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
						{
							// The framework data fix runs before the plan list is loaded.
							m_PlanVzdelavaciDetail.FixDatabazaRamcovyStatnyVzdelavaciProgram();

							// The current plan id is saved before the list is rebuilt and written
							// back afterwards, so the value in effect beforehand is the one
							// searched for below.
							int id_za_cyklus = PlanVzdelavaciID;
							PripravCurrentGrid(53);
							ShowSimpleZoznam("PlanVzdelavaci");
							GetMainGrid().ExpandGroups();
							PlanVzdelavaciID = id_za_cyklus;
							// When the id is positive, the selection is cleared and rows 0 to
							// RowCount-1 are scanned. The first record row whose bound
							// PlanVzdelavaciID equals the id is added to the selection and made
							// current. If no row matches, nothing is selected.
							if (PlanVzdelavaciID > 0)
							{
								GetMainGrid().SelectedItems.Clear();
								for (int k=0; k < GetMainGrid().RowCount; k++)
								{
									GridEXRow gr = GetMainGrid().GetRow(k);
									
									if (gr.RowType  == RowType.Record && PlanVzdelavaciID == (Int32)((DataRowView)gr.DataRow)["PlanVzdelavaciID"] )
									{
										GetMainGrid().SelectedItems.Add(gr.Position);
										GetMainGrid().Row = gr.Position;
										break;
									}
								}
							}

						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					else
						rv = false;
					break;
				case "ItemPlanVzdelavaciDetail":
					if (CheckRegistration2009(this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
						{
							// The fix and the three table fills run inside one opened connection,
							// and its flag is passed to the close call.
							bool m = m_Form.m_DataManag.SafeOpenConnection();

							m_PlanVzdelavaciDetail.FixDatabazaRamcovyStatnyVzdelavaciProgram();
							m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
							m_Form.m_DataManag.FillSimple("PlanPredmet");
							m_Form.m_DataManag.FillSimple("Predmet");

							m_Form.m_DataManag.SafeCloseConnection(m);

							// InicializujPlanVzdelavaciID decides the result. The detail screen is
							// shown only when it returns true; otherwise false is returned with no
							// screen change here.
							rv = InicializujPlanVzdelavaciID();
							if (rv)
							{
								ShowBasicType(16);
							}
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					else
						rv = false;
					break;
				case "ItemUcebneOsnovy":
					if (CheckRegistration2009(this))
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
						{
							m_PlanVzdelavaciDetail.FixDatabazaRamcovyStatnyVzdelavaciProgram();

							m_DataManag.FillSimple("Dokument");
							PripravCurrentGrid(55);
							ShowSimpleZoznam("UcebneOsnovy");
							GetMainGrid().ExpandGroups();
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					else
						rv =		false;
					break;
				case "ItemTematickyCelok":
					if (CheckRegistration2011(this))
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.VZDELAVACI_PLAN)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.VZDELAVACI_PLAN_PREDMET))
						{
							// The plan and topic tables are filled and the framework fix is run
							// within a single opened connection.
							bool m = m_Form.m_DataManag.SafeOpenConnection();

							m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
							m_Form.m_DataManag.FillTematickyCelok();
							m_PlanVzdelavaciDetail.FixDatabazaRamcovyStatnyVzdelavaciProgram();

							m_Form.m_DataManag.SafeCloseConnection(m);

							rv = InicializujPlanVzdelavaciID();
							// If no plan id can be set up, the switch is left with false before
							// any grid work.
							if (!rv)
								break;

							PripravCurrentGrid(59);
							ShowSimpleZoznam("TematickyCelok");

							// Binding is suspended while the state programme rows are loaded and
							// the temporary UIDs are fixed, then resumed, so the grid picks up the
							// finished data in one step.
							GetMainGrid().SuspendBinding();

							TematickyCelok.NacitajStatnyProgram(this);
							TematickyCelok.FixTempUIDS(m_Form);
							
							GetMainGrid().ResumeBinding();

							// The topic control adjusts the grid after binding resumes and before
							// the hierarchy is set up.
							m_Form.m_controlPlanVzdelavaciTematickyCelok.UpravGrid();

							//Ozvlastnenie
							GetMainGrid().CurrentTable.HierarchicalMode = HierarchicalMode.SelfReferencing;
							// With self-referencing mode, a row whose ParentID equals another
							// row's tempUID is shown as its child. The tree toggle is placed on
							// p_tematicky_celok. FixTempUIDS above runs first, so the tempUID
							// values exist when the hierarchy is built.
							GetMainGrid().CurrentTable.SelfReferencingSettings.ParentDataMember = "tempUID";
							GetMainGrid().CurrentTable.SelfReferencingSettings.ChildDataMember = "ParentID";
							GetMainGrid().CurrentTable.SelfReferencingSettings.ExpandColumn = GetMainGrid().CurrentTable.Columns["p_tematicky_celok"];
							GetMainGrid().RootTable.DynamicFiltering = InheritableBoolean.True;
							// Automatic sorting is turned off. A p_usporiadanie ascending key is
							// added only when no sort key on that column exists yet, so repeat
							// visits do not stack duplicate keys.
							GetMainGrid().AutomaticSort = false;
							bool sortExists = false;
							for(int i=0; i<GetMainGrid().RootTable.SortKeys.Count; i++) 
							{
								GridEXSortKey sortKey = GetMainGrid().RootTable.SortKeys[i];
								if(sortKey.Column.Key == "p_usporiadanie") 
								{
									sortExists = true;
									break;
								}
							}
							if (!sortExists)
								GetMainGrid().RootTable.SortKeys.Add("p_usporiadanie",Janus.Windows.GridEX.SortOrder.Ascending);
							
							// The grid is refetched after the hierarchy and sort changes so they
							// take effect, and then its groups are expanded.
							GetMainGrid().Refetch();
							GetMainGrid().ExpandGroups();
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					else
						rv =		false;
					break;
				case "ItemNarodnost":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						// Here the grid is prepared before the student data is loaded, the reverse
						// of the order some other lists use.
						PripravCurrentGrid(13);
						m_DataManag.FillStudentWithExtra();
						ShowSimpleZoznam("Narodnost");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKruzok":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY))
					{
						PripravCurrentGrid(14);
						m_DataManag.FillUcebna();
						m_DataManag.FillKruzkyStudenti();
						ShowSimpleZoznam("Kruzok");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemVseob":
					// This case uses HasBasicRight rather than the read check used by most lists.
					if (m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(16);
						ShowSimpleZoznam("Vseob");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemPohlavie":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(17);
						ShowSimpleZoznam("Pohlavie");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKraje":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(18);
						m_DataManag.FillStudentWithExtra();
						ShowSimpleZoznam("Kraj");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemOkresy":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(19);
						m_DataManag.FillStudentWithExtra();
						ShowSimpleZoznam("Okres");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKomisia":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO))
					{
						PripravCurrentGrid(27);
						m_DataManag.FillUcebna();
						m_DataManag.FillUcitelia();
						m_DataManag.FillPredmet();
						// The Komisia list needs classrooms, teachers, subjects and the maturita
						// data loaded first. The filter update is called only after the list is
						// shown.
						m_DataManag.FillMaturita();

						ShowSimpleZoznam("Komisia");
						HT.UpdateKomisiaFilter();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemMaturitnaSkupina":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO))
					{
						PripravCurrentGrid(43);
						m_DataManag.FillUcebna();
						m_DataManag.FillUcitelia();
						// The maturita group list loads only subjects marked for the maturita,
						// unlike the Komisia list, which loads all subjects.
						m_DataManag.FillPredmetMaturitny();
						m_DataManag.FillMaturita();

						ShowSimpleZoznam("MaturitnaSkupina");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemMaturitnyRozpisGrid":
					rv = ShowMaturitnyRozpisGrid();
					break;
				case "ItemMaturitaPriradeniePredmetov":
					if (CheckRegistration2008(this))
						rv = ShowMaturitaPriradeniePredmetov();
					else
						rv = false;
					break;
				case "ItemKomisiaZaver":
					// In this case the rights are checked before registration, the reverse of most
					// cases. A failed registration here returns false without the no-right
					// message.
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.ZAVERECNA_SKUSKA_VSETKO))
					{
						if (CheckRegistration2008(this))
						{
							PripravCurrentGrid(50);
							m_DataManag.FillZaverecnaSkuska();
							m_DataManag.FillUcitelia();

							// The same KomisiaZaverAbsol list serves this case and the two that
							// follow; they differ in grid number and in which exam table is
							// filled.
							ShowSimpleZoznam("KomisiaZaverAbsol");
							HT.UpdateKomisiaFilter();
						}
						else
							rv = false;

					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKomisiaAbsol":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO))
					{
						if (CheckRegistration2008(this))
						{
							PripravCurrentGrid(51);
							m_DataManag.FillAbsolventskaSkuska();
							m_DataManag.FillUcitelia();

							ShowSimpleZoznam("KomisiaZaverAbsol");
							HT.UpdateKomisiaFilter();
						}
						else
							rv = false;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemKomisiaKomisionalnaSkuska":
					// Any one of three read rights opens this list: ALL, all grades, or the
					// committee exam.
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.KOMISIONALNA_SKUSKA_VSETKO))
					{
						if (CheckRegistration2010(this))
						{
							PripravCurrentGrid(57);
							m_DataManag.FillKomisionalnaSkuska();
							m_DataManag.FillUcitelia();
							ShowSimpleZoznam("KomisiaZaverAbsol");
							HT.UpdateKomisiaFilter();
						}
						else
							rv = false;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemSkola":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(28);
						ShowSimpleZoznam("Skoly");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadSkola":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						// The school data is loaded before the school type is checked, because
						// both branches below read GetDataSet().ZriadSkola.
						m_DataManag.FillZriadSkolaPlus();

						// For any school type other than "8", a single-record edit dialog is
						// opened instead of the grid, and the case ends with false.
						if (m_Form.m_DataManag.GetSchoolType() != "8")
						{
							string id_skoly = m_DataManag.GetDBSetting("id_skoly");
							{
								// The data counts as missing when the id_skoly setting is the
								// empty string or the ZriadSkola table has no rows. In both cases
								// the information message is shown instead of the dialog.
								bool data_z_cymeza_neprisli = false;
								if (id_skoly == "")
								{
									data_z_cymeza_neprisli = true;
								}
								else
								{
									data_z_cymeza_neprisli = GetDataSet().ZriadSkola.Count == 0;
								}

								bool vypisane = data_z_cymeza_neprisli;

								DataView dv = null;
								if (!vypisane)
								{
									// The rows are filtered on p_cymeza equal to the setting
									// value. Exactly one match opens the dialog; zero or several
									// matches show the message.
									dv = new DataView(GetDataSet().ZriadSkola, "p_cymeza='"+id_skoly+"'", null, DataViewRowState.CurrentRows);
									if (dv.Count != 1)
									{
										vypisane = true;
									}
								}

								if (!vypisane)
								{
									DataRowView row = dv[0];

									// The dialog is created, used for the edit and disposed within
									// this block.
									frmZriadSkola frm = new frmZriadSkola(this); 
									frm.Edit(row, "ZriadSkola");
									frm.Dispose();
									frm = null;
								}
								else
								{
									talleNia.Show(this, "Aby ste videli údaje, ktoré o Vás má možnosť vidieť Váš zriaďovateľ, musíte najskôr odoslať údaje.", "welnoZo - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}

							}
							// False is returned and the switch is left, so the grid setup below
							// runs only for school type "8".
							rv = false;
							break;
						}

						PripravCurrentGrid(33);
						ShowSimpleZoznam("ZriadSkola");
						// The total and group rows sum the pupil, boy and girl counts. They show
						// the earliest p_synchronizacia and the latest p_cas_upload.
						GetMainGrid().TotalRow = InheritableBoolean.True;
						GetMainGrid().GroupTotals = GroupTotals.Always;
						GetMainGrid().Tables[0].Columns["p_pocet_ziakov"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_pocet_chlapcov"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_pocet_dievcat"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_synchronizacia"].AggregateFunction = AggregateFunction.Min;
						GetMainGrid().Tables[0].Columns["p_cas_upload"].AggregateFunction = AggregateFunction.Max;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadKruzok":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(34);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadKruzok");
						// TotalRow is set to True and then turned off again for any school type
						// other than "8", so only type "8" keeps a total row. The ZriadObec,
						// ZriadOdbor, ZriadUcebna, ZriadUcebnyPlan, ZriadUcitel and ZriadStudent
						// lists below repeat this pattern.
						GetMainGrid().TotalRow = InheritableBoolean.True;
                        if(m_Form.m_DataManag.GetSchoolType() != "8")
                            GetMainGrid().TotalRow = InheritableBoolean.False;
						// The total row counts names and sums p_pocet.
						GetMainGrid().Tables[0].Columns["p_meno"].AggregateFunction = AggregateFunction.Count;
						GetMainGrid().Tables[0].Columns["p_pocet"].AggregateFunction = AggregateFunction.Sum;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadObec":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(41);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadObec");
						GetMainGrid().TotalRow = InheritableBoolean.True;
						if (m_Form.m_DataManag.GetSchoolType() != "8")
							GetMainGrid().TotalRow = InheritableBoolean.False;
						GetMainGrid().Tables[0].Columns["p_obec"].AggregateFunction = AggregateFunction.Count;
						GetMainGrid().Tables[0].Columns["p_pocet_ziakov"].AggregateFunction = AggregateFunction.Sum;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadOdbor":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(35);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadOdbor");
						GetMainGrid().TotalRow = InheritableBoolean.True;
						if (m_Form.m_DataManag.GetSchoolType() != "8")
							GetMainGrid().TotalRow = InheritableBoolean.False;
						// Group totals are always shown, and p_pocet plus the five per-year
						// columns are summed.
						GetMainGrid().GroupTotals = GroupTotals.Always;
						GetMainGrid().Tables[0].Columns["p_pocet"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_rocnik1"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_rocnik2"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_rocnik3"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_rocnik4"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_rocnik5"].AggregateFunction = AggregateFunction.Sum;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadRocnikStatistikaProspech":
				case "ItemZriadRocnikStatistikaKlasifikacia":
				case "ItemZriadRocnikStatistikaDochadzka":
				case "ItemZriadRocnikStatistikaSpravanie":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(38);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadRocnikStatistika");

						// Four keys share this body and grid 38. The key chooses the view name
						// passed to VyberNajlepsiPohlad; for example,
						// ItemZriadRocnikStatistikaDochadzka yields "Dochádzka".
						string typ_statistiky = "";
						if (itemKey == "ItemZriadRocnikStatistikaProspech") typ_statistiky = "Prospech";
						else if (itemKey == "ItemZriadRocnikStatistikaKlasifikacia") typ_statistiky = "Klasifikácia";
						else if (itemKey == "ItemZriadRocnikStatistikaSpravanie") typ_statistiky = "Správanie";
						else if (itemKey == "ItemZriadRocnikStatistikaDochadzka") typ_statistiky = "Dochádzka";

						VyberNajlepsiPohlad(typ_statistiky);
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadUcebna":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(36);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadUcebna");
						GetMainGrid().TotalRow = InheritableBoolean.True;
						if (m_Form.m_DataManag.GetSchoolType() != "8")
							GetMainGrid().TotalRow = InheritableBoolean.False;
						GetMainGrid().GroupTotals = GroupTotals.Always;
						GetMainGrid().Tables[0].Columns["p_nazov"].AggregateFunction = AggregateFunction.Count;
						GetMainGrid().Tables[0].Columns["p_kapacita"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_kapacita_x"].AggregateFunction = AggregateFunction.Sum;
						// The suffixes are appended to both base names, so eight columns get Sum.
						// The empty suffix gives p_velkost_m2 and p_velkost_m3, and "_ziaci" gives
						// p_velkost_m2_ziaci and p_velkost_m3_ziaci.
						string[] sfixy = {"", "_ziaci", "_ine", "_nevyuzite"}; //prazdny na celkovy velkost_m2, velkost_m3

						foreach(string koniec in sfixy)
						{
							GetMainGrid().Tables[0].Columns["p_velkost_m2"+koniec].AggregateFunction = AggregateFunction.Sum;
							GetMainGrid().Tables[0].Columns["p_velkost_m3"+koniec].AggregateFunction = AggregateFunction.Sum;
						}
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemZriadUcebnyPlan":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(42);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadUcebnyPlan");
						GetMainGrid().TotalRow = InheritableBoolean.True;
						if (m_Form.m_DataManag.GetSchoolType() != "8")
							GetMainGrid().TotalRow = InheritableBoolean.False;
						GetMainGrid().Tables[0].Columns["p_ucebny_plan"].AggregateFunction = AggregateFunction.Count;
						GetMainGrid().Tables[0].Columns["p_pocet_tried"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_pocet_ziakov"].AggregateFunction = AggregateFunction.Sum;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;

				case "ItemZriadUcitel":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(40);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadUcitel");
						GetMainGrid().TotalRow = InheritableBoolean.True;
						if (m_Form.m_DataManag.GetSchoolType() != "8")
							GetMainGrid().TotalRow = InheritableBoolean.False;
						GetMainGrid().GroupTotals = GroupTotals.Always;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadRegister":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						m_DataManag.FillSimple("ZriadSkola");
						// Only the school data is filled before the register screen is shown by
						// type number; no grid number is prepared here.
						ShowBasicType(18);
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemZriadRegisterUcitelov":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						m_DataManag.FillSimple("ZriadSkola");
						ShowBasicType(20);
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;

				case "ItemZriadStudent":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(44);
						m_DataManag.FillSimple("ZriadSkola");
						ShowSimpleZoznam("ZriadStudent");
						GetMainGrid().Tables[0].Columns["p_rocnik"].AggregateFunction = AggregateFunction.Count;
						GetMainGrid().TotalRow = InheritableBoolean.True;
						if (m_Form.m_DataManag.GetSchoolType() != "8")
							GetMainGrid().TotalRow = InheritableBoolean.False;
						GetMainGrid().GroupTotals = GroupTotals.Always;
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemPartneri":
					// The partners list checks only the FIRMA read right.
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.FIRMA))
					{
						PripravCurrentGrid(20);
						ShowSimpleZoznam("Firma");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemUcebna":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCEBNE))
					{
						PripravCurrentGrid(21);
						m_DataManag.FillSimple("Budova");
						ShowSimpleZoznam("Ucebna");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemBudova":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCEBNE))
					{
						PripravCurrentGrid(37);
						ShowSimpleZoznam("Budova");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemArchiv":
					// Because && binds tighter than ||, access is granted either by the ALL read
					// right alone, or by the cached 2008 registration flag together with the
					// TRIEDA_VSETKO read right.
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_reg2008cached && m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO))
					{
					    rv = ShowArchiv();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemUraz":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(47);
						m_DataManag.FillStudents();
						m_DataManag.FillUcitelia();
						ShowSimpleZoznam("Uraz");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemVysetrenie":
					if (CheckRegistration(2013, this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
						{
							PripravCurrentGrid(66);
							m_DataManag.FillStudents();
							m_DataManag.FillUcitelia();
							ShowSimpleZoznam("Vysetrenie");
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}
					else
						rv = false;
					break;
				case "ItemVcelicky":
					if (CheckRegistration2011(this))
					{
						// When ShowVcelicky succeeds, the break keeps true. A failed registration
						// or a false result falls through and sets false.
						if (ShowVcelicky())
							break;
					}
					rv = false;
					break;
				case "ItemSkolenie":
					if (CheckRegistration2010(this))
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV))
						{
							PripravCurrentGrid(58);
							m_DataManag.FillStudents();
							m_DataManag.FillUcitelia();
							ShowSimpleZoznam("Skolenie");
						}
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					else
						rv = false;
					break;
				case "ItemUciteliaKredity":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) || m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV))
					{
						PripravCurrentGrid(61);
						// Training records and teachers are loaded, and the credit columns are
						// summed per group. The groups are then expanded.
						m_DataManag.FillSimple("Skolenie");
						m_DataManag.FillUcitelia();
						ShowSimpleZoznam("SkolenieUcitel");
						GetMainGrid().GroupTotals = GroupTotals.Always;

						GetMainGrid().Tables[0].Columns["p_kredit"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().Tables[0].Columns["p_uznanie_kredit"].AggregateFunction = AggregateFunction.Sum;
						GetMainGrid().ExpandGroups();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKniznica":
					rv = ShowKniznica();
					break;
				case "ItemInventar":
					rv = ShowInventar();
					break;
				case "ItemOtherUcitelia":
					// gou decides whether the teacher list opens. With the 2008 registration, any
					// of four read rights is enough; without it, one of three full rights is
					// needed. ISIC_ITIC grants it in either case.
					bool gou = false;
					if (IsRegistered(2008))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) 
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.KVALIFIKACIA)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCITELIA_UDAJE)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV)
							)
							gou = true;
					}
					else
					{
						if (m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)
							|| m_UserRights.HasBasicRight(UserRights.RightTypes.KVALIFIKACIA)
							|| m_UserRights.HasBasicRight(UserRights.RightTypes.UCITELIA_UDAJE))
							gou = true;
					}
					if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC))
					{					
						gou = true;
					}
					if (gou)
					{
						PripravCurrentGrid(22);
                        m_DataManag.FillUcebna();
						m_DataManag.FillTrieda();
						// The teacher list needs classrooms and classes loaded before it is shown,
						// and its filter is updated afterwards.
						ShowSimpleZoznam("Ucitel");
						HT.UpdateUcitelFilter();
					}
					else
					{
						// Without list rights, the user's own teacher record is looked up by user
						// ID. It is opened in an edit dialog only when the record exists and the
						// filtered view holds exactly one row; otherwise the no-right message is
						// shown. False is returned either way.
						Int32 id = m_UserRights.GetUserID();
						MainDataSet.UcitelRow u = GetDataSet().Ucitel.FindByUcitelID(id);
						if (u == null)
							m_UserRights.MessageBoxNoRight(this);
						else
						{
							DataView vu = new DataView(GetDataSet().Ucitel, "UcitelID="+id, null, DataViewRowState.CurrentRows);
							if (vu.Count == 1)
							{
								DataRowView rc = vu[0];
								frmUcitel frmV = new frmUcitel(this); 
								frmV.Edit(rc, "Ucitel");
								frmV.Dispose();
								frmV = null;
							}
							else
								m_UserRights.MessageBoxNoRight(this);
						}
						rv = false;
					}

					break;
				case "ItemZnamky":
					// The maturita, final exam and graduate exam data are loaded only when
					// SchoolTypeJeStredna is true.
					if (m_DataManag.SchoolTypeJeStredna())
					{
						m_DataManag.FillMaturita();
						m_DataManag.FillZaverecnaSkuska();
						m_DataManag.FillAbsolventskaSkuska();
					}
					// Grades open for the selected class, with -1 as the second argument.
					rv = ShowZnamky(GetSelectedTrieda(), -1);
					break;
				case "ItemPrimackyHelper":
					// The helper item is hidden while the panel controls are rebuilt and the
					// message is shown. The GroupPrimacky group is expanded if found, and the item
					// is made visible again. The result stays true.
					HLP.FindPolozka("ItemPrimackyHelper").Visible = false;
					HLP.UrobAleboUpdateniControly(true);
					talleNia.Show(this, "Prijímacie skúšky boli presunuté do zvláštnej kategórie. Pozrite v ľavom paneli sekciu Prijímacie skúšky.", "welnoZo - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
					HLPSkupina skupinaPrimacky = HLP.FindSkupina("GroupPrimacky");
					if (skupinaPrimacky != null)
						skupinaPrimacky.Expanded = true;
					HLP.FindPolozka("ItemPrimackyHelper").Visible = true;
					break;
				case "ItemPrimacky":
					if (CheckRegistration(this))
						rv = ShowPrimacky();
					else
						rv = false;
					break;
				case "ItemMaturity":
					rv = ShowMaturita();
					break;
				case "ItemAbsolventskaSkuska":
					if (CheckRegistration(this))
					{
						rv = ShowAbsolventskaSkuska();
					}
					else
						rv = false;
					break;
				case "ItemZaverecnaSkuska":
					if (CheckRegistration(this))
					{
						rv = ShowZaverecnaSkuska();
					}
					else
						rv = false;
					break;
				case "ItemKomisionalnaSkuska":
					if (CheckRegistration(this))
					{
						rv = ShowKomisionalnaSkuska();
					}
					else
						rv = false;
					break;
				case "ItemDochadzka":
					if (CheckRegistration(this))
					{
						// The counter stays raised while the attendance screen is shown and its
						// class rights are updated. It is lowered before the full grid fill below,
						// so that fill runs outside the counted section.
						m_DoFillDataGridDochadzkaZiakov_Counter++;
						// True is passed when there is no attendance control yet or it is marked
						// Nova. The same test is repeated after the call, so it then sees the
						// control ShowDochadzka may have created.
						rv = ShowDochadzka(m_controlDochadzkaZiakov == null || m_controlDochadzkaZiakov.Nova);
						if (rv)
						{
							if (m_controlDochadzkaZiakov != null)
								m_controlDochadzkaZiakov.UpdateTriedaRights();
						}
						m_DoFillDataGridDochadzkaZiakov_Counter--;
						if (rv && (m_controlDochadzkaZiakov == null || m_controlDochadzkaZiakov.Nova))
						{
							// The full fill runs only after a successful show, and only for a new
							// control.
							m_DochadzkaZiakov.FillDataGrid(true);
						}

						// If attendance failed while the pupils' attendance screen was on view, the start page
						// replaces it so a stale screen is not left showing.
						if (!rv && m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
							ShowStartPage();
					}
					else
						rv = false;
					break;
				case "ItemPrimacieSkusky":
					// This case needs the full right on ALL or PRIJIMACKY_VSETKO, while the next
					// two cases only need the read right.
					if (m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)
						|| m_UserRights.HasBasicRight(UserRights.RightTypes.PRIJIMACKY_VSETKO))
					{
						PripravCurrentGrid(23);
						ShowSimpleZoznam("PrimacieSkusky");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemPrimackyVysledok":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.PRIJIMACKY_VSETKO))
					{
						// This case reuses grid 23 from the previous case, but with a different
						// list.
						PripravCurrentGrid(23);
						ShowSimpleZoznam("PrimackyVysledok");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;

				case "ItemPrimackyZoznamy":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.PRIJIMACKY_VSETKO))
					{
						rv = ShowPrimackyZoznamGrid();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;

				case "ItemUdalosti":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.KALENDAR))
					{
						// The calendar control is created, added to the form and positioned only
						// once. Later visits reuse it and only show the calendar again.
						if (kalendarControl == null)
						{
							kalendarControl = new KalendarControl(this);
							Controls.Add(kalendarControl);
							FixKalendarControlLocation();
						}
						ShowBasicType(4);
						kalendarControl.ShowKalendar();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemKruzokStudent":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY_POPLATKY)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZOK_POPLATKY)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY)
						)
					{
						// Any of four read rights opens the club fees screen.
						ShowKruzkyStudenti();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}

					break;
				case "ItemPlatbyStudentov":
					if (CheckRegistration2008(this))
					{
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_VSETKY)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_TRIEDA)
							)
							ShowPlatbyStudentov();
						else
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
						}
					}

					break;
				case "ItemDochZiaci":
					if (CheckRegistration(this))
					{
						// The break leaves the switch with false before the screen is shown. This
						// case and the next one need the full right on the attendance system.
						if(!m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKOVY_SYSTEM))
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
							break;
						}
						ShowBasicType(31);
					}
					else
						rv = false;
					break;
				case "ItemDochUcitel":
					if (CheckRegistration(this))
					{
						if(!m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKOVY_SYSTEM))
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
							break;
						}
						ShowBasicType(30);
					}
					else
						rv = false;
					break;
				case "ItemDochNastavenia":
					if (CheckRegistration(this))
					{
						// The settings dialog and the terminal list open with either the
						// attendance system right or the access system right.
						if(!m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKOVY_SYSTEM)
							&& !m_UserRights.HasBasicRight(UserRights.RightTypes.PRISTUPOVY_SYSTEM))
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
							break;
						}
						// The settings dialog is modal and is disposed once it closes. The result
						// stays true.
						agenda2.Dochadzka.frmDochNastavenia f2 = new agenda2.Dochadzka.frmDochNastavenia(this);
						f2.ShowDialog();
						f2.Dispose();
					}
					else
						rv = false;

					break;
				case "ItemDochTerminaly":
					if(CheckRegistration(this))
					{
						if(!m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKOVY_SYSTEM)
							&& !m_UserRights.HasBasicRight(UserRights.RightTypes.PRISTUPOVY_SYSTEM))
						{
							m_UserRights.MessageBoxNoRight(this);
							rv = false;
							break;
						}
						PripravCurrentGrid(39);
						ShowSimpleZoznam("Terminal");
					}
					else
						rv = false;

					break;
				case "ItemCinnosti":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(24);
						// The activity data is fixed before the activity list is shown.
						m_DataDef.FixCinnosti();
						ShowSimpleZoznam("Cinnost");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				case "ItemOdbor":
					if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					{
						PripravCurrentGrid(25);
						ShowSimpleZoznam("Odbor");
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;
				
				case "ItemCinnostUcitel":
					// The teacher activity screen needs the full right on ALL, not just the read
					// right.
					if (m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
					{						
						ShowCinnostUcitel();
					}
					else
					{
						m_UserRights.MessageBoxNoRight(this);
						rv = false;
					}
					break;

			}
			// This runs after every case, including failed ones and unmatched keys, and is skipped
			// only when HT is null.
			if (HT != null)
				HT.UpdateNewEditDeleteTooltip();

			return rv;

		}

	}
}

/*
 * Opens the right editing dialog for the row the user picked in the main window. It checks the
 * user's rights and decides whether that dialog is read-only. The public Edit method first sends
 * some views (Primacky, plan detail, registers) to their own handlers. In the grid view it
 * switches on the table alias in m_CurrentViewTable. Most cases either run a dialog and return, or
 * leave a dialog and a read-only flag for one shared block at the end, which runs the dialog and
 * then refreshes the grid. GridSaveGroups and GridOpenGroups work as a pair: the first records
 * which group headers and self-referencing parents lead to the selected row, and the second
 * re-expands that path after the grid is rebuilt. CheckCiExistujuTriedy reloads the Trieda table
 * and warns when it is empty.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
	/// <summary>
	/// Summary description for MainFormEdit.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the editing dialog for row, or for no row when row is null, in the current view.
		/// Some branches open their own form and return at once. Others only set dlg and bReadonly
		/// and fall through to the shared block near the end. When rights are missing, it shows the
		/// no-right message box and returns without opening anything.
		/// </summary>
		public void Edit(DataRowView row)
		{
			// Stays false unless a branch sets it, so cases that never assign it (PrimacieSkusky,
			// Dochadzka) pass no read-only restriction to the shared block.
			bool bReadonly = false;

			try
			{
				// Only a non-null dlg reaches the shared Edit block at the end, so each branch
				// that handles its own dialog must dispose it and set or leave dlg null before
				// returning.
				AgendaDialog dlg = null;
				// This alias is what the shared block passes to dlg.Edit; the maturita and kruzky
				// branches below overwrite it with a different table name.
				string strTableAlias = m_CurrentViewTable;

				// ---------------- zaloguj sem kde ma moznost urobit run time error -----
				MainTools.Tools.EvidujRunLog("Edit " + strTableAlias);

				// The Primacky view opens the pupil form straight away, with no rights check, and
				// returns before any grid logic runs.
				if(m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
				{
					dlg = new frmStudent(this);
					// A null row here marks the pupil form as creating external pupils before Edit
					// is called.
					if(row == null)
					{
						((frmStudent)dlg).m_bVytvaramExternych = true;
					}
					dlg.Edit(row, "Primacky");
					dlg.Dispose();
					dlg = null;
					return;
				}

                // ---- PLAN VZDELAVACI DETAIL -----
                if (m_currentlyShowing == Const.CONST_SHOWING_PLAN_VZDELAVACI_DETAIL)
                {
                    // These two view branches hand the edit to their own component and do not
                    // return, so the later view checks in this method still run after them.
                    m_PlanVzdelavaciDetail.PredmetEdituj();
                }
                // ---- EDIT REGISTRATURY -- evidencia zmien v ZiakHistoria tabulke -----
                else if (m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV || m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV)
                {
                    m_RegisterZiakov.GridEditRow(row);
                }
                

				// ---- POSTUPNE PREBERAM NAVIGACNE TLACIDLA -- HORNY OKRAJ
				if(m_currentlyShowing == Const.CONST_SHOWING_GRID) 
				{
					// ------ fix to avoid edit && delete rows that no longer exist in data set
					if(row != null)
					{
						// In ADO.NET, reading the column values of a Deleted row throws, so a
						// stale grid row is logged and the table is reloaded instead of opening a
						// dialog on it.
						if(row.Row != null)
						{
							if(row.Row.RowState == DataRowState.Deleted || 
								row.Row.RowState == DataRowState.Detached)
							{
								MainTools.Tools.EvidujRunLog("Editujem neexistujuci riadok: " + strTableAlias);
								ObnovTabulkuVGride();
								return;
							}
						}
					}
					//------------------

					// ---------------- START TABLE -------------------------------

					switch(m_CurrentViewTable)
					{
						case "Student":
							{	
								// -1 stands for "no class known", both for a new pupil and for a
								// pupil whose TriedaID is DBNull; only a real class id adds
								// class-level rights below.
								int triedaid = -1;
								if(row != null && row["TriedaID"] != System.DBNull.Value)
								{
									triedaid = (int)row["TriedaID"];
								}

								// The effective right is built up in steps. It starts from the ALL
								// right, then adds the class data right for the pupil's class,
								// then the general STUDENTI_UDAJE right. Each step is skipped once
								// IsMax says the maximum has been reached.
								UserRights.ReadEditFlag konzolaRight = 
									m_UserRights.GetBasicRight(UserRights.RightTypes.ALL);

								if(UserRights.IsMax(konzolaRight) == false && triedaid != -1)
								{
									konzolaRight = UserRights.UnionFlags(konzolaRight, 
										m_UserRights.GetRightTriedaUdaje(triedaid));      
								}

								// ----------------------------------- NAJVYSSIE PRAVO STUDENT -------
								if(UserRights.IsMax(konzolaRight) == false)
								{
									konzolaRight = UserRights.UnionFlags(konzolaRight, 
										m_UserRights.GetBasicRight(UserRights.RightTypes.STUDENTI_UDAJE));
								}

								// Write access opens the dialog editable. Read-only access opens
								// it read-only only when m_reg2008cached is true; otherwise it
								// shows the no-right message box. No read access at all always
								// shows the message box.
								if(UserRights.IsWrite(konzolaRight))
								{
									bReadonly = false;
								}
								else if(UserRights.IsRead(konzolaRight))
								{
                                    if (m_reg2008cached == false)
                                    {
                                        m_UserRights.MessageBoxNoRight(this);
                                        return;
                                    }
                                    else
                                    {
                                        bReadonly = true;
                                    }
								}
								else
								{
									m_UserRights.MessageBoxNoRight(this);
									return;
								}

								// ------------- KONIEC USERRIGHTS CHECKU		
							
								dlg = new frmStudent(this);
								// External pupils are created only for a new row when the type
								// combo shows exactly the text "Externí žiaci".
								if(row == null &&
									MC.comboTypZiaka.Text != null &&
									MC.comboTypZiaka.Text.Equals("Externí žiaci"))
								{
									((frmStudent)dlg).m_bVytvaramExternych = true;
								}

								dlg.ReadOnly = bReadonly;
								dlg.Edit(row, "Student");

								// PotrebujemReFill is read before Dispose because the form is gone
								// afterwards; when it is set, the whole grid table is reloaded.
								bool bNeviemOCoIde = ((frmStudent)dlg).PotrebujemReFill;
								dlg.Dispose();
								if(bNeviemOCoIde)
								{
									ObnovTabulkuVGride();
								}
								dlg = null;
								return;
							}

						// Vysvedcenie rows open nothing from here.
						case "Vysvedcenie":
							{

								return;
							}
						case "AbsolventskaSkuska":
							{
								if(row != null)
								{
									// The exam form can ask to move on to another grid position
									// through NextPosition. -1 ends the loop. Otherwise the grid's
									// current row moves there and the form reopens for that row's
									// StudentID. For example, NextPosition 4 selects grid row 4,
									// takes its DataRowView and loops. A position with no grid row
									// also ends the loop.
									while(true)
									{

										int iStudentID = (int)row["StudentID"];
										frmAbsolventskeSkusky asf = 
											new frmAbsolventskeSkusky(this, iStudentID);

										asf.ShowDialog(this);
										int nextPosition = asf.NextPosition; 
										asf.Dispose();
										if(nextPosition == -1)
										{
											break;
										}
										else
										{
											GridEXRow gxRow = GetMainGrid().GetRow(nextPosition);
											if(gxRow != null)
											{
												GetMainGrid().Row = nextPosition;
												row = (DataRowView)gxRow.DataRow;
											}
											else
											{
												break;
											}
										}
									}
								}
								else
								{
									// With no row selected, only a help message box is shown and
									// no exam form opens.
									MsgHelp msg = new MsgHelp("V zozname sú všetci študenti, ktorí robia absolventské skúšky v tomto školskom roku. Ak Vám tam niekto chýba, treba mu nastaviť rok konania skúšky, najjednoduchšie hromadnou operáciou.", 1030);
									msg.ShowDialog(this);
								}
								return;
							}
						case "ZaverecnaSkuska":
							{
								if(row != null)
								{
									// Same stepping loop as the absolventska case, driven by the
									// form's NextPosition until it returns -1 or points past the
									// grid rows.
									while(true)
									{

										int iStudentID = (int)row["StudentID"];
										frmZaverecneSkusky zsf = 
											new frmZaverecneSkusky(this, iStudentID);

										zsf.ShowDialog(this);
										int nextPosition = zsf.NextPosition; 
										zsf.Dispose();

										if(nextPosition == -1)
										{
											break;
										}
										else
										{
											GridEXRow gxRow = GetMainGrid().GetRow(nextPosition);
											if(gxRow != null)
											{
												GetMainGrid().Row = nextPosition;
												row = (DataRowView)gxRow.DataRow;
											}
											else
											{
												break;
											}
										}
									}
								}
								else
								{
									MsgHelp msg = new MsgHelp("V zozname sú všetci študenti, ktorí robia záverečné skúšky v tomto školskom roku. Ak Vám tam niekto chýba, treba mu nastaviť rok konania skúšky, najjednoduchšie hromadnou operáciou.", 1030);
									msg.ShowDialog(this);
								}
								return;
							}
						case "KomisionalnaSkuska":
							{
								dlg = new frmKomisionalnaSkuska(this);
								// ALL makes it editable; without ALL, KOMISIONALNA_SKUSKA_VSETKO
								// is needed to edit.
								bReadonly = m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ? false :
									!m_UserRights.HasBasicRight(UserRights.RightTypes.KOMISIONALNA_SKUSKA_VSETKO);

								break;
							}
						case "Predmet":
							{
								dlg = new frmPredmet(this);
								
								// The form is already constructed at this point, so it is disposed
								// before returning; the spravanie subject row is refused for
								// everyone, whatever their rights.
								if(m_DataManag.IsPredmetRowSpravanie(row))
								{	
									evberaMessageBox.Show(this,
										"Predmet správanie nie je možné zmazať ani editovať.",
										"evbeRa Agenda - Oznam");
									dlg.Dispose();
									return;
								}

								// Same pattern as most lookup tables below: the dialog still
								// opens, but it is read-only unless the user holds the named
								// right.
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);

								break;
							}
						case "Stat":
							{
								dlg = new frmStat(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "Skupina":
							{
								dlg = new frmSkupina(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "Titul":
							{
								dlg = new frmTitul(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "Pohlavie":
							{
								// Without a row, MainTools.Tools.NewDeletePohlavie runs instead of
								// any dialog, and the method returns.
								if(row == null)
								{
									MainTools.Tools.NewDeletePohlavie();
									return;
								}
								else
								{
									dlg = new frmPohlavie(this);
									bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
									break;
								}
							}
						case "Kraj":
							{
								dlg = new frmKraj(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "Okres":
							{
								dlg = new frmOkres(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "Narodnost":
							{
								dlg = new frmNarodnost(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "Kruzok":
							{
								dlg = new frmKruzok(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.KRUZKY);
								break;
							}
						case "Vseob":
                            {
								dlg = new frmVseob(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
								break;
							}
						case "InventarTyp":
							{
								dlg = new frmInventarTyp(this);
								bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.INVENTAR);
								break;
							}
						case "KniznicaTyp":
						{
							dlg = new frmKniznicaTyp(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA);
							break;
						}
						case "DovodPrerusenia":
						{
							dlg = new frmDovodPrerusenia(this);
							bReadonly = m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ? false :
								!m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE);

							break;
						}
						case "Oddelenie":
						{
							dlg = new frmOddelenie(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "Firma":
						{
							dlg = new frmFirma(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.FIRMA);
							break;
						}
						case "Ucebna":
						{
							dlg = new frmUcebna(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.UCEBNE);
							break;
						}
						case "Inventar":
						{
							dlg = new frmInventar(this);
							
							// A user with the INVENTAR right always edits. Otherwise, a new row or
							// a row without UcebnaID needs INVENTAR_KABINET to be editable. A row
							// with a room needs write rights on that room's kabinet. The null
							// check comes before the DBNull check so the cast to int only runs on
							// a real value.
							if(m_UserRights.HasBasicRight(UserRights.RightTypes.INVENTAR))
							{
							    // ked ma pravo Inventar, tak ma pravo 
								bReadonly = false;
							}
							else
							{
								// aby sa zobrazoval pouzivatelom len ich kabinet
								if(row == null || row["UcebnaID"] == null || 
									row["UcebnaID"] == System.DBNull.Value)
								{
									bReadonly = 
										!m_UserRights.HasBasicRight(UserRights.RightTypes.INVENTAR_KABINET);
								}
								else
								{
									bReadonly = 
										!UserRights.IsWrite(m_UserRights.GetRightInventarKabinet(
										(int)row["UcebnaID"]));
								}
							}

							break;
						}
						case "Kniznica":
						{
							dlg = new frmKniznica(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA);
							break;
						}
						case "UcebnicaTyp":
						{
							dlg = new frmUcebnicaTyp(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.SKLAD_UCEBNIC);
							break;
						}
						case "SkladUcebnic":
						{
							dlg = new frmSkladUcebnic(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.SKLAD_UCEBNIC);
							
							// Deleting is allowed only for an existing row and only when the
							// dialog is not read-only.
							if(row != null)
							{
								((frmSkladUcebnic)dlg).DovolitVymazat = !bReadonly;
							}
							break;
						}
						case "Skoly":
						{
							dlg = new frmSkola(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "ZriadSkola":
						{
							dlg = new frmZriadSkola(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "Ucitel":
						{
							dlg = new frmUcitel(this);
							// ALL or KVALIFIKACIA make the teacher form editable; otherwise
							// UCITELIA_UDAJE decides.
							bReadonly = m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ? false :
								m_UserRights.HasBasicRight(UserRights.RightTypes.KVALIFIKACIA) ? false :
								!m_UserRights.HasBasicRight(UserRights.RightTypes.UCITELIA_UDAJE);

							// A read-only user may still open their own teacher record. The ids
							// are compared as strings, and their own row is looked up among the
							// current rows of Ucitel, for example with the filter "UcitelID=17".
							// When exactly one row matches, the dialog opens on it with ReadOnly
							// never assigned, and the method returns before the shared block.
							if(bReadonly == true)
							{
								int ucitelID = m_UserRights.GetUserID();

								if(row != null && row["UcitelID"].ToString() == ucitelID.ToString())
								{
									System.Data.DataView findT = new System.Data.DataView(
										GetDataSet().Ucitel, 
										"UcitelID=" + ucitelID,
										null,
										System.Data.DataViewRowState.CurrentRows);

									if(findT.Count == 1)
									{
										DataRowView trRow = findT[0];

										dlg.Edit(trRow, "Ucitel");
										dlg.Dispose();
										dlg = null;
										return;
									}
								}
							}
							break;
						}
						case "Trieda":
						{
							dlg = new frmTrieda(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);

							break;
						}
						case "Dochadzka":
						{
							if(row != null)
							{
								// The pupil's class is looked up for the current school year,
								// because the attendance row alone does not carry it here; -1
								// remains when the pupil or their TriedaID is missing.
								int currentTriedaDochadzka = -1; // najprv zistit triedu tohoto studenta
								int selectedStudentID = (int)row["StudentID"];
								MainDataSet.StudentRow selectedStudent = m_DataManag.FindStudentFromIDs(selectedStudentID, m_CurrentYear);
							
								if(selectedStudent != null && selectedStudent.IsTriedaIDNull() == false)
								{
									currentTriedaDochadzka = selectedStudent.TriedaID;
								}

								// Without ALL, the user needs read rights on that class's
								// attendance. Without those, or when the class is unknown, the
								// general DOCHADZKA right must be held, or the user gets the
								// no-right message box.
								if(m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
								{
									// kontrola prav k dochadzke triedy
									if(currentTriedaDochadzka == -1 ||
										UserRights.IsRead(
										m_UserRights.GetRightTriedaDochadzka(currentTriedaDochadzka))
										== false)
									{
										if(m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA) == false)
										{
											m_UserRights.MessageBoxNoRight(this);
											return;
										}
									}
								}
							}
							else
							{
								// Without a row, any one of these six rights is enough to open the
								// attendance form.
								if(m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false &&
									m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA) == false &&
									m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_DOCHADZKA) == false && 
									m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) == false && 
									m_UserRights.HasBasicRight(UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY) == false &&
									m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_ZNAMKY) == false)
								{
									m_UserRights.MessageBoxNoRight(this);
									return;
								}
							}

							dlg = new frmDochadzka(this);
							break;
						}
						case "Maturita":
						{
							// Maturita rows open the pupil form on its Maturita tab and return
							// without the shared rights block.
							dlg = new frmStudent(this);
							((frmStudent)dlg).TrySelectTab("Maturita");

							dlg.Edit(row, "Maturita");
							dlg.Dispose();
							dlg = null;
							return;

						}
						case "PrimacieSkusky":
						{
							dlg = new frmPrimacieSkusky(this);
							break;
						}
						case "PrimackyVysledok":
						{
							dlg = new frmPrimackyVysledok(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "Cinnost":
						{
							dlg = new frmCinnost(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "Cinnost_ucitel":
						{
							// Cinnost_ucitel rows go to m_CinnostiDG's help display instead of an
							// edit dialog.
							m_CinnostiDG.ShowCinnostHelp(row.Row);
							return;
						}
						case "Odbor":
						{
							dlg = new frmOdbor(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "PlanVzdelavaci":
						{
							dlg = new frmPlanVzdelavaci(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "UcebneOsnovy":
						{
							dlg = new frmUcebneOsnovy(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "TematickyCelok":
						{
							dlg = new frmTematickyCelok(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "PrintLog":
						{
							// p_id is used as a StudentID to find the pupil's class in the current
							// year.
							if(row != null) // student
							{
								int currentTriedaPrintLog = -1;

								if(row["p_id"] != System.DBNull.Value)
								{
									int selectedStudentID = (int)row["p_id"];
									MainDataSet.StudentRow selectedStudent = m_DataManag.FindStudentFromIDs(selectedStudentID, m_CurrentYear);
							
									if(selectedStudent != null && selectedStudent.IsTriedaIDNull() == false)
									{
										currentTriedaPrintLog = selectedStudent.TriedaID;
									}
								}
					
								// Without ALL, access is refused when the class is unknown. It is
								// also refused when the user has neither TriedaVsetko nor
								// TriedaUdaje read rights on that class; && binds tighter than ||,
								// so both read checks must fail together.
								if(m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) == false)
								{
									// kontrola prav k printlogu triedy
									if(currentTriedaPrintLog == -1 ||
										UserRights.IsRead(
										m_UserRights.GetRightTriedaVsetko(currentTriedaPrintLog)) == false &&
										UserRights.IsRead(
										m_UserRights.GetRightTriedaUdaje(currentTriedaPrintLog)) == false)
									{
										m_UserRights.MessageBoxNoRight(this);
										return;
									}
								}
							}
							else
							{
								// aby mohli sem, musia mat pravo trieda vsetko alebo triedne udaje
								if(m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) == false &&
									m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_UDAJE) == false)
								{
									m_UserRights.MessageBoxNoRight(this);
									return;
								}
							}
							
                            dlg = new frmPrintLog(this);
							// Past the access checks, editing still needs TRIEDA_VSETKO; with only
							// TRIEDA_UDAJE the form is read-only.
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO);
							break;
						}
						case "Uraz":
						{
							dlg = new frmUraz(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "Vysetrenie":
						{
							dlg = new frmVysetrenie(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						case "Vcelicka":
						{
							dlg = new frmVcelicka(this);
							bReadonly = true;

							// A new entry is always editable; for an existing row,
							// ZnamkyDataGrid.JeMozneEditovatVcelicku alone decides.
							if(row == null)
							{
								bReadonly = false;
							}
							else
							{
								bReadonly = !(ZnamkyDataGrid.JeMozneEditovatVcelicku(this, row));
							}
							break;
						}
						case "Platba":
						{
							dlg = new frmPlatba(this);
							bReadonly = m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY) ? 
								false : true;
							break;
						}
						case "Komisia":
						{
							dlg = new frmKomisia(this);
							bReadonly = m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS)
								? false :
								!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO);
							break;
						}
						case "KomisiaZaverAbsol":
						{
							dlg = new frmKomisiaZaverAbsol(this);
							// Editable with either ZAVERECNA_SKUSKA_VSETKO or
							// ABSOLVENTSKA_SKUSKA_VSETKO; failing both, KOMISIONALNA_SKUSKA_VSETKO
							// still allows editing; otherwise read-only.
							bReadonly = 
								// Editacia Absol/Zaver komisii v PERIODE JARO / JESEN
								(m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SKUSKA_VSETKO) ||
								m_UserRights.HasBasicRight(UserRights.RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO))
								? false : 
								// Editacia Abs/Zav komisii v PERIODE KOMISIONALNYCH SKUSIEK
								(m_UserRights.HasBasicRight(UserRights.RightTypes.KOMISIONALNA_SKUSKA_VSETKO))
								? false :
								// NENI PRAVO NA TOTO
								true;

							break;
						}
						case "Skolenie":
						{
							dlg = new frmSkolenie(this);
							bReadonly = 
								!m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV);
							break;
						}
						case "SkolenieUcitel":
						{
							// Needs REGISTER_UCITELOV, and every path through this case returns.
							// The form opens only for no row or for a row whose underlying table
							// is named SkolenieUcitel. Ids missing from the row are passed as 0.
							if(m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV))
							{
								if(row == null || row.Row == null || row.Row.Table.TableName == "SkolenieUcitel")
								{
									int cSkolenieUcitelID = 0;
									int cSkolenieID = 0;
									int cUcitelID = 0;
									
									if(row != null)
									{
										if(row["SkolenieUcitelID"] != System.DBNull.Value)
										{
											cSkolenieUcitelID = (int)row["SkolenieUcitelID"];
										}

										if(row["SkolenieID"] != System.DBNull.Value)
										{
											cSkolenieID = (int)row["SkolenieID"];
										}

										if(row["UcitelID"] != System.DBNull.Value)
										{
											cUcitelID = (int)row["UcitelID"];
										}
									}
									
									frmSkolenieUcitel sd = new frmSkolenieUcitel(this, cSkolenieUcitelID, cSkolenieID, cUcitelID, frmSkolenieUcitel.TypVzdelania.NENASTAVENE);
								
									sd.ShowDialog(this);
									sd.Dispose();
								}
								
								return;
							}
							m_UserRights.MessageBoxNoRight(this);
							return;
						}

						case "MaturitnaSkupina":
						{
							dlg = new frmMaturitnaSkupina(this);
							bReadonly = m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS) 
								? false :
								!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO);
						
							break;
						}
						case "ZamestnanecTyp":
						{
							dlg = new frmZamestnanecTyp(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
						
							break;
						}
						case "Budova":
						{
							dlg = new frmBudova(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.UCEBNE);
							break;
						}
						case "Terminal":
						{
							dlg = new frmTerminal(this);
							bReadonly = !m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
							break;
						}
						default:
						{
							// Unknown aliases leave dlg null, so the shared block opens nothing
							// for them.
							dlg = null;
							break;
						}
					}

					// --------------- END TABLE ------------------------------

				}

				// In the maturita assignment view, or the maturitny rozvrh grid, the StudentID of
				// the clicked row is used to find the pupil's own row. The pupil form then opens
				// under the "Student" alias, keeping whatever bReadonly the switch set. A
				// StudentID of 0 or less changes nothing here.
				if(m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV || (m_currentlyShowing == Const.CONST_SHOWING_GRID && 
					m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH /*Maturitny rozpis*/))
				{
					int stID = (int)row["StudentID"];
					if(stID > 0)
					{
						// When no pupil row is found, no dialog opens.
						row = m_DataManag.FindStudentDataRowView(stID, -1);
						
						// If the pupil row is not found, any dialog created earlier is disposed,
						// so the shared block opens nothing.
						if(row != null)
						{
							strTableAlias = "Student";
							dlg = new frmStudent(this);
						}
						else if(dlg != null)
						{
							dlg.Dispose();
							dlg = null;
						}
					}
				}
				else if(m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_UCITEL || m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAK /*Dochadzka z administrativneho pohladu*/)
				{
					// Edit v gride vyriesene vo vnutri Dochadzky
					m_DochPrehlad.GridCellDoubleClicked();
				}
				else if(m_currentlyShowing == Const.CONST_SHOWING_KRUZKY) 
				{
					// The kruzky view needs both a positive StudentID and a positive selected
					// kruzok. It then finds their KruzokStudent row, for example with the filter
					// "StudentID = 12 AND KruzokID=3", and opens the first match in edit-only
					// mode. The dlg variable is left untouched.
					int stID = (int)row["StudentID"];
					int kruzokID = m_KruzkyStudenti.SelectedKruzok;
					if(stID > 0 && kruzokID > 0)
					{
						System.Data.DataView findT = new System.Data.DataView(
							GetDataSet().KruzokStudent,
							"StudentID = " + stID + 
							" AND KruzokID=" + kruzokID,
							null,
							System.Data.DataViewRowState.CurrentRows);
						
						if(findT.Count > 0)
						{
							strTableAlias = "KruzokStudent";
							frmKruzokStudent kf = new frmKruzokStudent(this);
                            kf.IbaEditMode();
							kf.Edit(findT[0], strTableAlias);
							kf.Dispose();
							kf = null;
						}
					}
				}
				
			
				// ------- EDIT() 
				if(dlg != null)
				{
					// A read-only user with no row would be creating a record, so they get the
					// no-right message box instead. ReadOnly is assigned only when true, so
					// editable dialogs keep whatever the form sets itself.
					if(bReadonly)
					{
						if(row == null)
						{
							m_UserRights.MessageBoxNoRight(this);
							dlg.Dispose();
							return;
						}
						else
						{
							dlg.ReadOnly = bReadonly;
						}
					}

					MainTools.Tools.EvidujDebugLog("Pred Edit(): " + m_CurrentViewTable);
					dlg.Edit(row, strTableAlias);
                    // The komisionalna grid is repainted straight after the dialog closes, before
                    // it is disposed.
                    if (m_currentlyShowing == Const.CONST_SHOWING_GRID &&
                        m_currentGrid == Const.CONST_GRID_KOMISIONALNA_SKUSKA)
                    {
                        GetMainGrid().Refresh();
                    }
					MainTools.Tools.EvidujDebugLog("Po Edit(): " + m_CurrentViewTable);
					dlg.Dispose();
					MainTools.Tools.EvidujDebugLog("Po Edit(); dispose: " + m_CurrentViewTable);

					// OBNOVENIE GRIDU
					if(m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV)
					{
						// After the maturita assignment view, the maturita data are reloaded
						// before the grid is filled again, so the grid shows the edited values.
						m_DataManag.FillMaturita();
						m_MaturitaPriradeniePredmetov.FillDataGridMaturitaPriradeniePredmetov();
					}
					else if(m_currentlyShowing == Const.CONST_SHOWING_GRID)
					{
						if(m_currentGrid == Const.CONST_GRID_KOMISIA || m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER || 
							m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL) 
						{
							HT.UpdateKomisiaFilter();
						}
						else if(m_currentGrid == Const.CONST_GRID_UCITEL) // Ucitel
						{
							HT.UpdateUcitelFilter();
						}
						else if(m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH /*Maturitny rozpis*/)
						{
							// The expanded group path must be saved before ShowMaturitnyRozpisGrid
							// rebuilds the grid, because the rebuild loses the old rows.
							ArrayList saveGroups = GridSaveGroups();
							ShowMaturitnyRozpisGrid();
							GridOpenGroups(saveGroups);
						}
                        else if(m_currentGrid == Const.CONST_GRID_TEMATICKY_CELOK /*TematickyCelok*/)
                        {
                            ArrayList saveGroups = GridSaveGroups(); 
                            // Temporary ids are fixed up before Refetch so the reloaded rows can
                            // be matched against the saved group path.
                            TematickyCelok.FixTempUIDS(m_Form);
                            GetMainGrid().Refetch();
                            GridOpenGroups(saveGroups);
                        }
					}

					dlg = null;
				}
			}
			catch(AgendaDBException adbe)
			{
				// Only AgendaDBException is caught and shown to the user; any other exception goes
				// on to the caller.
				evberaMessageBox.Show(this, adbe.AgendaMessage, "evbeRa Agenda - Oznam");
			}

            // Returns inside the try skip this log line; it is written only when the method falls
            // through to the end or after a caught AgendaDBException.
            MainTools.Tools.EvidujDebugLog("Po Edit() na konci: " + m_CurrentViewTable);

		}

		/// <summary>
		/// Walks from the first selected row up through Parent to the top of the grid. It records
		/// [column key, group caption] for each group header and [parent member, parent id as
		/// string] for each self-referencing record. The list therefore runs from the innermost
		/// level to the outermost, and it is empty when nothing is selected.
		/// </summary>
		private ArrayList GridSaveGroups()
		{
			ArrayList saveGroups = new ArrayList();

			// ------- ULOZ GROUPY pred editaciou
			if(GetMainGrid().SelectedItems.Count > 0)
			{
				GridEXRow editRow = GetMainGrid().SelectedItems[0].GetRow();
	
				while(editRow != null)
				{
					if(editRow.RowType == RowType.GroupHeader) // Group header rows
					{
						if(editRow.Group != null)
						{
							saveGroups.Add(new Object[]{editRow.Group.Column.Key, editRow.GroupCaption});
						}
					}
					else if(editRow.RowType == RowType.Record) // maybe self reference
					{
						if(editRow.Table.SelfReferencingSettings != null &&
							editRow.Table.SelfReferencingSettings.ParentDataMember != null &&
							editRow.Table.SelfReferencingSettings.ParentDataMember != "") 
						{
							string rowID = 
								((DataRowView)editRow.DataRow).Row[
								editRow.Table.SelfReferencingSettings.ParentDataMember].ToString();
	
							saveGroups.Add(new Object[]{editRow.Table.SelfReferencingSettings.ParentDataMember, rowID});
						}
					}
					
					editRow = editRow.Parent;
					if(editRow == null) break;
				}
			}
			return saveGroups;
		}

		/// <summary>
		/// Replays a GridSaveGroups list from its last entry, the outermost level, inward. At each
		/// level it searches the current row set, expands the first match, makes it the grid's
		/// current row and narrows the next search to its child rows. For a list [inner, outer],
		/// outer is expanded first and inner is then sought only among outer's children. The first
		/// level not found stops the whole replay.
		/// </summary>
		private void GridOpenGroups(ArrayList saveGroups)
		{
			// ------- OBNOV GROUPY po editacii
			if(saveGroups.Count > 0)
			{
				GridEXRow[] rows = GetMainGrid().GetRows();
				
				for(int i = (saveGroups.Count - 1); i >= 0; i--)
				{
					Object[] objs = (Object[])saveGroups[i];

					// rozbal hlavicku groupy ci SelfReference
					string column = (string)objs[0];
					// Both values were stored as strings by GridSaveGroups, so the cast holds for
					// lists built there.
					string colValue = (string)objs[1];
					bool bFound = false;

					foreach(GridEXRow chRow in rows)
					{
						if(chRow.Group != null &&
							chRow.Group.Column.Key == column &&
							chRow.GroupCaption == colValue)
						{
							// A group header matches on column key and caption; otherwise a
							// self-referencing row matches when its parent-member value, as a
							// string, equals the saved one.
							bFound = true; // tu som este hladal tento riadok zacykleny
						}
						else if(chRow.Table.SelfReferencingSettings != null && 
							chRow.Table.SelfReferencingSettings.ParentDataMember == column &&
							((DataRowView)chRow.DataRow).Row[
							chRow.Table.SelfReferencingSettings.ParentDataMember].ToString() == colValue)
						{
							bFound = true;
						}

						if(bFound == true)
						{
							// Expanding the row before taking its child rows makes the next level
							// visible, so it can be both searched and selected.
							chRow.Expanded = true;
							rows = chRow.GetChildRows(); // hladaj sa v child rows

							GetMainGrid().Row = chRow.Position;
							break;
						}
					}

					// predmet neporozbaljal, hladany riadok neni v zozname vobec sa nerozbaluj
					if(bFound == false)
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Reloads the Trieda table and returns false, after an information message box, when there
		/// are no classes and GetSchoolType is not "3"; otherwise it returns true.
		/// </summary>
		private bool CheckCiExistujuTriedy()
		{
			m_DataManag.FillTrieda();
			
			if(GetDataSet().Trieda.Count == 0 && m_DataManag.GetSchoolType() != "3")
			{
				evberaMessageBox.Show(this, "Je vhodné zadať triedy skôr ako študentov.\n\nZvoľte prosím položku 'Triedy' v ľavom paneli.", 
					"evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			return true;
		}
	}
}

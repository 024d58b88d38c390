/*
 * Handles a group of menu and ribbon commands for the main window and runs the periodic timer tick
 * that drives background work. The tick takes codes from the reader (m_citacka), finds the
 * matching pupil or library item in the in-memory dataset, moves the main grid to that row, and
 * then marks it or opens its editor. After that it checks every 2.5 minutes whether the machine
 * has been shut out, and it refreshes the UI style and the start-page clock. The hosting controls
 * HAO, HT and HLP are created lazily, and GetMainGrid and the Show methods create HAO on demand.
 * The subject commands change p_vyprsal_v_roku on the selected rows and then save them through
 * m_DataManag.Update("Predmet").
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Timers;
using DevComponents.DotNetBar;

using ShellBasics;  
using ICSharpCode.SharpZipLib.Zip;
using System.Management;
using PdfSharp;

using Janus.Data;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Microsoft.Win32;

namespace agenda2 {
	public partial class MainForm : Form {

		/// <summary>
		/// Clears p_vyprsal_v_roku on each selected subject row that has it set and counts those
		/// rows. It saves only when at least one row changed, and otherwise shows a no-change
		/// notice. The guard lines return without any message when registration fails or the
		/// subject grid is not the one showing.
		/// </summary>
		public void menuPredmetyPriprsali_Click() {
			if (!CheckRegistration2008(this)) return;
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID) return;
			if (m_currentGrid != Const.CONST_GRID_PREDMET) return;

			int pocet = 0;
            foreach (GridEXSelectedItem i in m_Form.GetMainGrid().SelectedItems) {
                GridEXRow row = i.GetRow();
                // Group and header rows carry no DataRowView, so only Record rows are handled.
                if (row == null || row.RowType != RowType.Record) continue;
                System.Data.DataRowView dv = (System.Data.DataRowView)row.DataRow;
				int predmetId = (int)dv["PredmetID"];
				if (dv.Row["p_vyprsal_v_roku"] != DBNull.Value) {
					dv.Row["p_vyprsal_v_roku"] = DBNull.Value;
					++ pocet;
				}
            }

			if (pocet > 0) {
				// The success notice appears only when Update returns true, and a false result
				// shows nothing here.
				if (m_DataManag.Update("Predmet")) {
					evberaMessageBox.Show(
						this, 
						"Označenie predmetu za historický bolo zrušené."+
                        " Predmet bude viditeľný aj v budúcich školských rokoch.",
						"evbeRa Agenda - Oznam",
						MessageBoxButtons.OK,
						"ok"
						);
				}
			} else {
				evberaMessageBox.Show(this, "Nevykonala sa žiadna zmena.", "evbeRa Agenda - Oznam");
			}
		}

		/// <summary>
		/// Sets p_vyprsal_v_roku to the previous year on the selected subjects. The first subject
		/// that is still referenced aborts the whole batch. FillPredmetRefTables runs once before
		/// the loop rather than once for each subject.
		/// </summary>
		public void menuPredmetyVyprsali_Click() {
			if (!CheckRegistration2008(this)) return;
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID) return;
			if (m_currentGrid != Const.CONST_GRID_PREDMET) return;

			m_DataDeleteTools.FillPredmetRefTables();

			int pocet = 0;
			// Each entry is an object[] of {DataRow, previous value}, so the abort path can put
			// back the edits already made in this loop.
			ArrayList zmenene = new ArrayList();
            foreach (GridEXSelectedItem i in m_Form.GetMainGrid().SelectedItems) {
                GridEXRow row = i.GetRow();
                if (row == null || row.RowType != RowType.Record) continue;
                System.Data.DataRowView dv = (System.Data.DataRowView)row.DataRow;
				int predmetId = (int)dv["PredmetID"];
				// The subject with PREDMET_SPRAVANIE_ID is never marked and is not counted.
				if (predmetId == Const.PREDMET_SPRAVANIE_ID) continue;

				ArrayList refs = m_DataDeleteTools.GetPredmetReferences(predmetId, true, 20);

				if (refs != null && refs.Count > 0) {
					evberaMessageBox.Show(
						this, 
						"Predmet " + dv["p_meno"].ToString() + " nemožno označiť ako historický,"+
						" pretože niektoré položky (Trieda, vysvedčenie, známky, ...) v tomto školskom roku ho využívajú: \n\n"+
						DataDeleteTools.JoinRefs(refs),
						"evbeRa Agenda - Oznam"
						);
					// The first referenced subject stops the whole loop without calling Update.
					// Rows already changed earlier in this loop are reverted.
					foreach (object[] zr in zmenene) {
						((System.Data.DataRow)zr[0])["p_vyprsal_v_roku"] = zr[1];
					}
					// No Update is called on this path, so nothing is saved, and the filter is
					// still refreshed just as at the normal end.
					HAO.UpdatePredmetFilter();
					return;
				}

				// instrukcia oznacit za historicky:
				if (dv.Row["p_vyprsal_v_roku"] == DBNull.Value || (int)dv.Row["p_vyprsal_v_roku"] != m_CurrentYear - 1) {
					// The old value is captured before it is overwritten, including DBNull.
					zmenene.Add(new object[] { dv.Row, dv.Row["p_vyprsal_v_roku"] });
					dv.Row["p_vyprsal_v_roku"] = m_CurrentYear - 1;
					++ pocet;
				}
            }

			if (pocet > 0) {
				if (m_DataManag.Update("Predmet")) {
					evberaMessageBox.Show(
						this, 
						"Niektoré predmety sa označili ako historické, a nebudú viditeľné v tomto školskom roku.",
						"evbeRa Agenda - Oznam",
						MessageBoxButtons.OK,
						"ok"
						);
				}
			} else {
				evberaMessageBox.Show(this, "Nevykonala sa žiadna zmena.", "evbeRa Agenda - Oznam");
			}

			// Runs after the save attempt, whether or not anything changed.
			HAO.UpdatePredmetFilter();
		}

		/// <summary>
		/// Needs registration plus admin rights. When m_povolitIsicCymezaOrg is false the command
		/// does nothing and shows no message.
		/// </summary>
		public void menuImportEmtest_Click() {
			if (!CheckRegistrationAndAdmin(2008, this)) return;
			if (m_povolitIsicCymezaOrg) {
				frmISICexport.ConnectISICServer(
					this,
					"import_emtest",
					m_DataCheck.ISICparseGridOsoby(),
					true,
					null);
			}
		}

		/// <summary>
		/// Order matters: tip dialog, reader codes, shutdown check, pending UI update, style,
		/// clock. The shutdown check can exit the application and return early, which skips
		/// everything after it in this tick.
		/// </summary>
		private void mainTimer_Tick(object sender, System.EventArgs e) {
			if (m_TipDna != null) m_TipDna.UkazDialogAkTrebaZHlavnehoEventQueue();

			if (m_citacka != null) {
				// Grid codes are taken only while a grid is showing and has focus. Otherwise
				// PopKod is not called here, and the code is left for another consumer or a later
				// tick.
				if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && GetMainGrid().Focused) {
					string cc = m_citacka.PopKod();
					if (cc != null && cc.Length > 0) {
						// Single quotes are doubled so the code can sit inside a DataTable.Select
						// string literal. For example, ab'c becomes the filter
						// p_cislo_cipu='ab''c'.
						string ccFilter = cc.Replace("'", "''");
						// Pupil lookup tries these in order, and the first hit wins: exact chip
						// number, exact card number, a Piplo match against each stored chip
						// number, and finally p_cisloVzdPoukazu on the Student table.
						if (m_Form.m_currentGrid == Const.CONST_GRID_STUDENT || m_Form.m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY) {
							MainDataSet.StudentRow student = null;
							MainDataSet.StudentGlobalRow[] studGlobal = (MainDataSet.StudentGlobalRow[])
								m_Form.GetDataSet().StudentGlobal.Select("p_cislo_cipu='"+ccFilter+"'");

							if (studGlobal != null && studGlobal.Length >= 1) {
								// Only the first StudentGlobal match is used, and it is resolved
								// to its row for m_CurrentYear. A pupil with no row this year
								// leaves student null, so the later steps still run.
								student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
									studGlobal[0].StudentID, m_Form.m_CurrentYear, studGlobal[0].Kopia);
							} else {
								studGlobal = (MainDataSet.StudentGlobalRow[])
									m_Form.GetDataSet().StudentGlobal.Select("p_cislo_karty='"+ccFilter+"'");
								if (studGlobal != null && studGlobal.Length >= 1) {
									student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
										studGlobal[0].StudentID, m_Form.m_CurrentYear, studGlobal[0].Kopia);
								}
							}

							// This loop runs only when the exact chip or card lookup above found
							// no pupil, and the first row whose chip number matches through
							// KartyCisla.Piplo is taken.
							if (student == null)
							foreach (MainDataSet.StudentGlobalRow sg in m_Form.GetDataSet().StudentGlobal) {
								if (!sg.Isp_cislo_cipuNull() && sg.p_cislo_cipu != "" &&
									new KartyCisla(sg.p_cislo_cipu, false).Piplo(cc)
									)
								{
									student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
										sg.StudentID, m_Form.m_CurrentYear, sg.Kopia);
									break;
								}
							}
					
							// The last resort filters the Student table directly and takes the
							// first matching row.
							if (student == null) {
								MainDataSet.StudentRow[] studRow= (MainDataSet.StudentRow[])
									m_Form.GetDataSet().Student.Select("p_cisloVzdPoukazu='"+ccFilter+"'");
								if (studRow != null && studRow.Length >= 1) {
									student = studRow[0];
								}
							}
					
							if (student != null) {
								// A linear scan of the grid compares StudentID and Kopia, moves
								// the current row to the first match and stops. If the pupil is
								// filtered out of the grid, no row moves, but the OTVORIT step
								// below still opens the editor.
								int maxi =  GetMainGrid().RowCount;
								for (int i = 0; i < maxi; i++) {
									GridEXRow row = GetMainGrid().GetRow(i);
									if (row.RowType == RowType.Record) {
										System.Data.DataRowView dvr = (System.Data.DataRowView)row.DataRow;
										if ((int)dvr["StudentID"] == student.StudentID && (int)dvr["Kopia"] == student.Kopia) {
											GetMainGrid().Row = i;
											// In OZNACOVAT mode the selector column is switched on
											// first if it is hidden. The next test reads
											// m_bMainGridShowSelektor again, so the cell is ticked
											// only if the selector is shown at that point.
											if (frmSelektovanie.m_vybrateSelektovanie == frmSelektovanie.Selektovanie.OZNACOVAT &&
												!controlHlavneAgendoveOkno.m_bMainGridShowSelektor) {
												m_Form.HAO.mnuSelektor_Click(null, null);
	                                        }
											if (frmSelektovanie.m_vybrateSelektovanie == frmSelektovanie.Selektovanie.OZNACOVAT &&
												row.Table.Columns.Contains("Selektor") &&
												controlHlavneAgendoveOkno.m_bMainGridShowSelektor) {
												// BeginEdit and EndEdit surround the change so the
												// Selektor value is committed through the grid row.
												row.BeginEdit();
												row.Cells["Selektor"].Value = true;
												row.EndEdit();
											}
											break;
										}
									}
								}

								// OTVORIT opens the editor through a DataView limited to current
								// rows. Nothing opens unless exactly one row matches StudentID and
								// Kopia.
								if (frmSelektovanie.m_vybrateSelektovanie == frmSelektovanie.Selektovanie.OTVORIT) {
									System.Data.DataView dv = new System.Data.DataView(GetDataSet().Student, 
										"StudentID="+student.StudentID+" AND Kopia="+student.Kopia, null, System.Data.DataViewRowState.CurrentRows);
									if (dv.Count == 1) {
										System.Data.DataRowView drv = dv[0];
										Edit(drv);
									}
								}
							}
						} else if (m_Form.m_currentGrid == Const.CONST_GRID_KNIZNICA) {
							MainDataSet.KniznicaRow knih = null;
							// Library items are matched by barcode, and the first match is taken.
							// Unlike pupils, a found item always opens its editor, whatever the
							// selection mode.
							MainDataSet.KniznicaRow[] den = (MainDataSet.KniznicaRow[])
								m_Form.GetDataSet().Kniznica.Select("p_ciarovy_kod='"+ccFilter+"'");
							if (den != null && den.Length >= 1) {
								knih = den[0];
							}
							if (knih != null) {
								int maxi =  GetMainGrid().RowCount;
								for (int i = 0; i < maxi; i++) {
									GridEXRow row = GetMainGrid().GetRow(i);
									if (row.RowType == RowType.Record) {
										System.Data.DataRowView dvr = (System.Data.DataRowView)row.DataRow;
										if ((int)dvr["KniznicaID"] == knih.KniznicaID) {
											GetMainGrid().Row = i;
											break;
										}
									}
								}

								System.Data.DataView dv = new System.Data.DataView(GetDataSet().Kniznica, 
									"KniznicaID="+knih.KniznicaID, null, System.Data.DataViewRowState.CurrentRows);
								if (dv.Count == 1) {
									System.Data.DataRowView drv = dv[0];
									Edit(drv);
								}
							}
						}
						// Runs after any non-empty code, even one that matched nothing, so the
						// reader's remaining codes are discarded.
						m_citacka.ClearKody();
                    }
				}

				// Separate from the grid handling, and it does not depend on grid focus. While the
				// card-number dialog's text box is visible, a code of kind CIPOVA_KARTA is written
				// straight into it.
				if (frmKartaCislo.m_pocuvajCitacku && frmKartaCislo.m_pocuvajCitackuTextBox != null 
					&& frmKartaCislo.m_pocuvajCitackuTextBox.Visible) {
                        string cc = m_citacka.PopKod("CIPOVA_KARTA");
                        if (cc != null && cc != "") {
                            frmKartaCislo.m_pocuvajCitackuTextBox.Text = cc;
					    }
				    }
			    }

			// When the machine has been shut out the application is already exiting, so the rest
			// of the tick is skipped.
			if (HandlujOdstavka()) return;

			if (m_trebaUpdateUI) {
				// The flag is reset before the call, so a throwing UpdateSchoolTypeAndDemo is not
				// retried on every tick. Its exception is swallowed.
				m_trebaUpdateUI = false;
				try {
					UpdateSchoolTypeAndDemo();
				} catch {
				}
			}

			// A quiet call made on each tick. InitControlsStyle itself decides whether it
			// reapplies anything.
			InitControlsStyle(true, 0);

			if (m_currentlyShowing == Const.CONST_SHOWING_START) {
				if (m_controlPanelStart != null) {
					try {
						m_controlPanelStart.hodinky.Value = DateTime.Now;
					} catch {
					}
				}
			}
		}

		/// <summary>
		/// Queries the shutdown info at most once every 2.5 minutes, and the first call runs at
		/// once because the timestamp starts at MinValue. The timestamp is set before the query, so
		/// a failing query is not repeated until the interval passes again. It returns true only
		/// when this machine's name is blocked.
		/// </summary>
		private bool HandlujOdstavka() {
			if (m_lastOdstavkaProcessed == DateTime.MinValue || DateTime.Now.Subtract(m_lastOdstavkaProcessed).TotalMinutes > 2.5) {
				m_lastOdstavkaProcessed = DateTime.Now;
				Odstavka o = MultiUser.GetOdstavkaInfo();
				if (o != null && o.JeOdstaveny(Environment.MachineName)) {
					evberaMessageBox.Show(
						m_Form, 
						"Administrátor zakázal prístup k centrálnej databáze. "+
						"Program evbeRaAgenda sa teraz zavrie.", 
						"evbeRa Agenda - Oznam",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,
						15000);
					// Deregisters from the server before Application.Exit, and then returns true
					// so the caller stops the tick.
					MultiUser.OdregistrujSaNaServeri(m_Form);
					Application.Exit();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The all-years variant also requires 2011 registration, and the shared method then checks
		/// the 2008 one.
		/// </summary>
		public void menuOdstranitRozpisMaturitVsetkyRoky_Click() {
			if (!CheckRegistration2011(this)) return;
			menuOdstranitRozpisMaturit(true);
		}
		
		public void menuOdstranitRozpisMaturit_Click() {
			menuOdstranitRozpisMaturit(false);
		}

		/// <summary>
		/// Any one of three rights is enough. The term comes from GetJednoznacnyTermin, and when
		/// that returns null the user picks one in a dialog. Deletion happens only after an
		/// explicit Yes, and the No button is the default.
		/// </summary>
		private void menuOdstranitRozpisMaturit(bool vsetkyRoky) {
			if (!CheckRegistration2008(this)) return;
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && 
				!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO) && 
				!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS)) { 
				m_UserRights.MessageBoxNoRight(this); 
				return; 
			};

			object termin = frmMaturitaTermin.GetJednoznacnyTermin(this);
			if (termin == null) {
				frmMaturitaTermin frmTermin = new frmMaturitaTermin(this,
					"Vyberte termín - množinu študentov, pre ktorých sa má vymazať "+
					"maturitný rozpis", false);
				DialogResult dr = frmTermin.ShowDialog(this);
				// Termin is read before Dispose, and the dialog is disposed before its result is
				// checked. Cancel, or a term of zero or less, ends the command.
				int t = frmTermin.Termin;
				frmTermin.Dispose();
				
				if (dr == DialogResult.Cancel || t <= 0) return;
                termin = t;
			}

			// Reachable only when GetJednoznacnyTermin returned a non-positive int. For example, 0
			// shows the one-term-only notice, while 3 asks for confirmation and then calls
			// VymazRozpis with 3.
			if ((int)termin <= 0) {
				evberaMessageBox.Show(this, "Maturitný rozpis sa dá naraz "+
					"vymazať iba pre jeden termín - jednu množinu študentov.",
					"evbeRa Agenda - Oznam"
					);
			} else if (DialogResult.Yes == evberaMessageBox.Show(this, 
				"Naozaj chcete vymazať maturitný rozpis?\n\n"+
				"Všetkým maturantom sa vymažú všetky zadané dátumy a časy maturity z jednotlivých predmetov,"+ 
				" ako aj pridelenia odpovedaní učebniam."+(vsetkyRoky ? 
				" Vymažú sa aj údaje z rozpisu v inom školskom roku (ak študenti maturujú viac rokov)." :"")+
				" Táto operácia sa nedá vrátiť naspäť, opätovné generovanie rozpisu"+
				" vytvorí iný rozpis. Chcete napriek tomu pokračovať?",
				"evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
				)) {
					frmMaturitnyRozpis.VymazRozpis(this, (int)termin, vsetkyRoky);
			}
		}

        public void menuVykazUIPS_Click() {
            if (!CheckRegistrationAndAdmin(2009, this)) return;
            frmVykaz f = new frmVykaz(this);
            f.ShowDialog(this);
            // AktivitaBola is read before Dispose, and the submission is logged only when the
            // dialog reports activity.
            if (f.AktivitaBola) {
                MainTools.ZberInfo.SaveOdoslanie(m_Form, Const.ODOSLAT_STAT.UIPS_VYKAZ);
            }
            f.Dispose();
        }

		/// <summary>
		/// Needs read access to any one of four rights. The selected class is captured before
		/// PripravCurrentGrid and reapplied through ShowTriedyFilter at the end. All fills sit
		/// between one SafeOpenConnection and SafeCloseConnection pair, with the returned flag
		/// handed back to SafeCloseConnection.
		/// </summary>
		private bool ShowMaturitnyRozpisGrid() {
			if (!CheckRegistration2008(this)) return false;
			if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO)
				&& !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)
				&& !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ROZPIS)
				&& !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ZNAMKY)
			   ) { m_UserRights.MessageBoxNoRight(this); return false; };

			int triedaId = GetSelectedTrieda();
			PripravCurrentGrid(52);
            
			bool closeConn = m_DataManag.SafeOpenConnection();
			m_DataManag.FillMaturita();
			m_DataManag.FillKomisia();
			m_DataManag.FillMaturitnaSkupina();
			m_DataManag.FillPredmet();
			m_DataManag.FillStudents();                 
			m_DataManag.FillTrieda();
			m_DataManag.FillUcebna();
			m_DataManag.SafeCloseConnection(closeConn);

			m_DataProp.NewReport();

			ShowSimpleZoznam("MaturitnyRozvrh");
			AllowGridEdit(false);
			EnableEditButtons(false, true, false);

            // With the 2013 registration cached, five score columns average their values, and both
            // the total row and the group totals are shown.
            if (m_reg2013cached) {
                // pre 2013 sa pouzivaju agregovane funkcie a collapsovany pohlad...
                GridEXColumnCollection cols = GetMainGrid().Tables[0].Columns;
                foreach (GridEXColumn col in cols) {
                    if (col.Key== "PFEC_double" ||
                        col.Key == "Percentil_double" ||
                        col.Key == "Pisomna_double" ||
                        col.Key == "Ustna_double" ||
                        col.Key == "Prakticka_double"
                        ) {
                        col.AggregateFunction=AggregateFunction.Average;
                    }
                }

                GetMainGrid().TotalRow = InheritableBoolean.True;
                GetMainGrid().GroupTotals = GroupTotals.Always;
            }

			HT.ShowTriedyFilter(triedaId);

			return true;
		}
		
		public void menuMaturitnyRozpisGrid_Click() {
			ShowMaturitnyRozpisGrid();
		}

		/// <summary>
		/// Same sequence as the rozpis grid, with one read right. The class filter is hidden and
		/// then updated instead of being restored to a class.
		/// </summary>
		private bool ShowPrimackyZoznamGrid() {
			if (!CheckRegistration2013(this)) return false;
			if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.PRIJIMACKY_VSETKO)) { m_UserRights.MessageBoxNoRight(this); return false; };
			
			PripravCurrentGrid(6);
			bool closeConn = m_DataManag.SafeOpenConnection();
			m_DataManag.FillSimple("Odbor");
			m_DataManag.FillPrimacieSkusky();
			m_DataManag.FillPrimackyVysledok();
			m_DataManag.FillStudents();
			m_DataManag.FillTrieda();
			m_DataManag.SafeCloseConnection(closeConn);

			m_DataProp.NewReport();

			ShowSimpleZoznam("Primacky");
			AllowGridEdit(false);
			EnableEditButtons(false, false, false);

			HT.HideTriedyFilter();
			HT.UpdateTriedyFilter();
			return true;
		}

        /// <summary>
        /// These wrappers each check a registration year and, for most of them, the current view,
        /// and then return without a message when a check fails.
        /// </summary>
        public void menuKopirovanieZnamok_Click() {
            if (!CheckRegistration2008(this)) return;
            if (m_currentlyShowing != Const.CONST_SHOWING_ZNAMKY) return;
            m_Form.m_ZnamkyDG.KopirujZnamkyPolrok1na2();
        }

        public void menuAutomatickyStlpec_Click() {
            if (!CheckRegistration(2013, this)) return;
            if (m_currentlyShowing != Const.CONST_SHOWING_ZNAMKY) return;
            m_Form.m_ZnamkyDG.AutomatickyStlpec();
        }

        public void menuKopirovaniePlatieb_Click() {
            if (!CheckRegistration2012(this)) return;
            if (m_currentlyShowing != Const.CONST_SHOWING_GRID) return;
            if (m_currentGrid != Const.CONST_GRID_PLATBA) return;
            frmPlatba.KopirujPlatbyZMinulehoRoku(this);
        }

		public void menuPrijimackyVyhodnot_Click() {
            if (!CheckRegistration2010(this)) return;
			if (m_currentlyShowing != Const.CONST_SHOWING_PRIMACKY) return;
			m_Form.m_PrimackyDG.PrijimackyVyhodnot();
		}

		public void menuZnamkyKomisionalnaSkuska_Click() {
            if (!CheckRegistration2010(this)) return;
			m_Form.m_ZnamkyDG.ZnamkyKomisionalnaSkuska();
		}

        public void menuZnamkySkuskaJednotlivyPredmet_Click() {
            if (!CheckRegistration2012(this)) return;
            m_Form.m_ZnamkyDG.ZnamkySkuskaJednotlivyPredmet();
        }

		public int PlanVzdelavaciID {
			set {
				m_selectedPlanVzdelavaciID = value;
			}
			get {
				return m_selectedPlanVzdelavaciID;
			}
		}

		/// <summary>
		/// The detail control is built on the first show and reused afterward. InitHAO makes sure
		/// its host exists before ShowMainGridTopControl is called.
		/// </summary>
		private void ShowPlanVzdelavaciDetailControl(bool show) {
			if (show && m_controlPlanVzdelavaciDetail == null) {
				m_controlPlanVzdelavaciDetail = new controlPlanVzdelavaciDetail(this);
				m_controlPlanVzdelavaciDetail.Name = "m_controlPlanVzdelavaciDetail";
			}

			InitHAO();
			HAO.ShowMainGridTopControl(m_controlPlanVzdelavaciDetail, show);
		}

		private void ShowPlanVzdelavaciTematickyCelokControl(bool show) {
			if (show && m_controlPlanVzdelavaciTematickyCelok == null) {
				m_controlPlanVzdelavaciTematickyCelok = new controlPlanVzdelavaciTematickyCelok(this);
				m_controlPlanVzdelavaciTematickyCelok.Name = "m_controlPlanVzdelavaciTematickyCelok";
			}

			InitHAO();
			HAO.ShowMainGridTopControl(m_controlPlanVzdelavaciTematickyCelok, show);
		}

        private void menuMena_Click(object sender, System.EventArgs e) {
            if (sender == this.rbRadioMenaSKK) {
                DataFormat.pref_radsej_koruny_ako_euro = true;
            } else if (sender == this.rbRadioMenaEUR) {
                if (!CheckRegistration2009(this)) return;
                DataFormat.pref_radsej_koruny_ako_euro = false;
            }
            FixMenuMena();
            if (m_currentlyShowing == Const.CONST_SHOWING_GRID) {
                if (m_currentGrid == Const.CONST_GRID_KRUZOK || m_currentGrid == Const.CONST_GRID_PLATBA
                    || m_currentGrid == Const.CONST_GRID_INVENTAR || m_currentGrid == Const.CONST_GRID_UCEBNICA_TYP
                    || m_currentGrid == Const.CONST_GRID_SKLAD_UCEBNIC) {
                        GetMainGrid().Refresh();
                }
            } else if (m_currentlyShowing == Const.CONST_SHOWING_KRUZKY
                || m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV) {
                    if (this.HT != null) {
                        this.HT.comboKruzkyFilter_SelectedIndexChanged();
                    }
            }
        }

        /// <summary>
        /// Syncs both radio buttons to pref_radsej_koruny_ako_euro. It is called on menu popup so
        /// the menu reflects a setting changed elsewhere.
        /// </summary>
        public void FixMenuMena() {
            if (DataFormat.pref_radsej_koruny_ako_euro) {
                this.rbRadioMenaSKK.Checked = true;
                this.rbRadioMenaEUR.Checked = false;
            } else {
                this.rbRadioMenaSKK.Checked = false;
                this.rbRadioMenaEUR.Checked = true;
            }
        }

        private void menuNastavenie_Popup(object sender, System.EventArgs e) {
            FixMenuMena();
        }

		/// <summary>
		/// Creates HAO once, hidden, and adds it to the form's Controls. It then reruns the resize
		/// logic so the layout accounts for the new control.
		/// </summary>
		private void InitHAO() {
			if (HAO == null) {
				HAO = new controlHlavneAgendoveOkno(this);
				HAO.Visible = false;
				HAO.Name = "m_controlHlavneAgendoveOkno";
				Controls.Add(HAO);
				MainForm_Resize(null, null);
			}
		}

		/// <summary>
		/// Unlike HAO and HLP, HT is not added to Controls here.
		/// </summary>
		private void InitHT() {
			if (HT == null) {
				HT = new controlHlavnyToolbar(this);
				HT.Visible = false;
				HT.Name = "m_controlHlavnyToolbar";
			}
		}

		private void InitHLP() {
			if (HLP == null) {
				HLP = new controlHlavnyLavyPanel(this);
				HLP.Visible = false;
				HLP.Name = "m_controlHlavnyLavyPanel";
				Controls.Add(HLP);
                // Placed behind the form's other controls before the layout is recomputed.
                HLP.SendToBack();
				MainForm_Resize(null, null);
			}
		}

		/// <summary>
		/// Never returns from a null HAO, because the host is created on first use.
		/// </summary>
		public GridEX GetMainGrid() {
			InitHAO();
			return HAO.MainGrid;
		}

		public void ShowMainGrid(bool show) {
			// Hiding when HAO was never created does nothing, so the control is not built just to
			// be hidden. When show is false only the grid is hidden, and HAO itself keeps its
			// visibility.
			if (!show && HAO == null) return;
			InitHAO();
			if (show) HAO.Visible = show;
			HAO.MainGrid.Visible = show;

			if (show) {
				MainForm_Resize(null, null);
				HAO.ResizeNow();
			}
		}

		public void ShowDataMainZnamky(bool show) {
			// Same pattern as ShowMainGrid, applied to the grades grid.
			if (!show && HAO == null) return;
			InitHAO();
			if (show) HAO.Visible = show;
			HAO.dataGridZnamky.Visible = show;

			if (show) {
				MainForm_Resize(null, null);
				HAO.ResizeNow();
			}
		}

		public DataGrid GetDataGridZnamky() {
			InitHAO();
			return HAO.dataGridZnamky;
		}

		private void mnuStlpce_Click(System.Object sender, System.EventArgs e) {
			if (HAO != null) HAO.mnuStlpce_Click(sender, e);
		}

		public void btnBackRok_Click() {
			// ChangeYear runs only when the recalculated school year differs from the current one.
			// The start page is shown in either case.
			int nya = m_DataManag.RecalcSchoolYear();

			if (nya != m_Form.m_CurrentYear) {
				ChangeYear(nya);
			}

			ShowStart(false);
		}

		public void btnDelete_Click() {
			HT.btnDelete_Click();
		}

		public void btnNew_Click() {
			HT.btnNew_Click();
		}

		public void btnEdit_Click() {
			HT.btnEdit_Click();
		}

        public void rbRegisterZiakov_Click() {
            if (m_DataManag.GetSchoolType() == "8") { // gymnazium
                HLP.MainBarSelectItemIfEnabled("ItemZriadRegister");
            } else {
                HLP.MainBarSelectItemIfEnabled("ItemRegisterZiakov");
            }
        }

        public void rbRegisterUcitelov_Click() {
            if (m_DataManag.GetSchoolType() == "8") { // gymnazium
                HLP.MainBarSelectItemIfEnabled("ItemZriadRegisterUcitelov");
            } else {
                HLP.MainBarSelectItemIfEnabled("ItemRegisterUcitelov");
            }
        }

        public void rbKartyZiakov_Click() {
            HLP.MainBarSelectItemIfEnabled("ItemKarty");
        }

        public void rbSelektor_Click() {
            if (HAO == null) return;
            HAO.mnuSelektor_Click(null, null);
        }

        public void rbSelektovanie_Click() {
            if (!m_Form.CheckRegistration2013(m_Form)) return;

            frmSelektovanie frmS = new frmSelektovanie(this);
            frmS.ShowDialog(this);
            frmS.Dispose();
        }

        /// <summary>
        /// When the report designer is showing and its OnClosing returns false, nothing else
        /// happens. Otherwise the left panel is expanded and the first visible ribbon tab is
        /// selected.
        /// </summary>
        public void menuHlavny() {
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REPORTOVAC && !HAO.DBReport.OnClosing()) {
                return;
            }
                
            if (!HLP.ExpPanel.Expanded) {
                HLP.ExpPanel.Expanded = true;
            }

            ribbonControl.SelectFirstVisibleRibbonTab();
        }

        private void ribbonControl_SelectedRibbonTabChanged(object sender, EventArgs e) {
            MainTools.Tools.EvidujRunLog("Menu: "+ribbonControl.SelectedRibbonTabItem.Name);
            if (this.MC != null) this.MC.RibbonUprac();

            if (m_Form != null && m_Form.m_currentlyShowing == Const.CONST_SHOWING_REPORTOVAC) {
                // While the report designer is showing, selecting a disabled tab redirects to
                // ribbonTabTlacivo if that tab exists and is enabled.
                if (!ribbonControl.SelectedRibbonTabItem.Enabled && ribbonTabTlacivo != null && ribbonTabTlacivo.Enabled) {
                    this.ribbonControl.SelectedRibbonTabItem = this.ribbonTabTlacivo;
                } 
            }
        }

        private void ribbonControl_ExpandedChanged(object sender, EventArgs e) {
            MainForm_Resize(null, null);
        }

        public void menuRozvrhySynchro_Click() {
            menuRozvrhy_Click("synchro");
        }
        public void menuRozvrhyExport_Click() {
            menuRozvrhy_Click("export");
        }
        public void menuRozvrhyImport_Click() {
            menuRozvrhy_Click("import");
        }

        public void menuRozvrhy_Click(string operacia) {
            if (!CheckRegistration2010(this)) return;
            // Only the ALL right is accepted, for all three operations.
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) { 
				m_UserRights.MessageBoxNoRight(this); 
				return; 
			};
                
            frmRozvrhyImportExport f = new frmRozvrhyImportExport(this, operacia);
            f.ShowDialog(this);
            f.Dispose();
        }

        private AgendaBackupManager m_abm = null;

        /// <summary>
        /// BU a restore manager.
        /// </summary>
        public AgendaBackupManager ABM {
            get {
                // Created on first access and then kept for the life of the form.
                if (this.m_abm == null) {
                    this.m_abm = new AgendaBackupManager(this);
                }
                return this.m_abm;
            }
        }

        private void MainBottomBar_ItemClick(object sender, EventArgs e) {
            InitControlsStyle(false, 30);
        }

        public static eDotNetBarStyle GetMainStyle() {
            return m_mainStyle;
        }

        /// <summary>
        /// Throttles reapplying the style. The window length is the larger of the requested seconds
        /// and m_styleLastNotQuietSeconds, with a minimum of 1. A quiet call returns early once the
        /// style is already WhiteGlass and the last non-quiet call was at least that long ago.
        /// </summary>
        public void InitControlsStyle(bool quiet, int seconds) {
            int originalSeconds = seconds;

            if (seconds <= m_styleLastNotQuietSeconds) {
                seconds = m_styleLastNotQuietSeconds;
            }

            if (seconds <= 0) seconds = 1;

            if (quiet && dnbStyleManager.ManagerStyle == eStyle.Office2007WhiteGlass && m_styleLastNotQuietSet != DateTime.MinValue) {
                DateTime dnes = DateTime.Now;
                TimeSpan diff = dnes.Subtract(m_styleLastNotQuietSet);
                // Example: a bottom-bar click calls this with quiet false and 30, so ticks 10 s
                // later still reapply the style, but a tick 31 s later returns here. That holds
                // when the stored window is no longer than 30.
                if (diff.TotalSeconds >= seconds) return;
            }

            if (m_styleLastNotQuietSet != DateTime.MinValue) {
                DateTime dnes = DateTime.Now;
                TimeSpan diff = dnes.Subtract(m_styleLastNotQuietSet);
                // The stored window is replaced with the caller's own seconds only after the
                // previous window has passed. A quiet call within the window never changes it.
                if (diff.TotalSeconds > seconds) m_styleLastNotQuietSeconds = originalSeconds;
            }

            try {
                dnbStyleManager.ManagerStyle = eStyle.Office2007WhiteGlass;
                MainBottomBar.Refresh();

                if (!quiet) {
                    // Only non-quiet calls restart the window and switch the bar and label to
                    // manager-controlled styles.
                    m_styleLastNotQuietSet = DateTime.Now;
                    statusLabel.Style = eDotNetBarStyle.StyleManagerControlled;
                    MainBottomBar.Style = eDotNetBarStyle.StyleManagerControlled;

                    this.Refresh();
                }
            } catch (Exception exc){
                MainTools.Tools.EvidujRunLog("InitControlsStyle: "+exc.ToString());
            }
        }

        public bool NovyRegister(bool ziakov) {
            if (ziakov) {
                // Returns false when the matching register control has not been created.
                return (m_controlRegisterZiakov != null && m_controlRegisterZiakov.NovyRegister);
            }
            return (m_controlRegisterUcitelov != null && m_controlRegisterUcitelov.NovyRegister);
        }

        /// <summary>
        /// Needs HAO with a grid that has a RootTable, and otherwise returns silently. A Retry
        /// result reopens the search dialog, and Ignore switches to the database search.
        /// </summary>
        public void SearchOld_Zoznam() {
            if (HAO != null && this.HAO.MainGrid != null && this.HAO.MainGrid.RootTable != null) {
            } else {                
                return;
            }

            frmSearch frmS;
            DialogResult dr;

            do {
                frmS = new frmSearch(m_Form, HAO.MainGrid);
                dr = frmS.ShowDialog(m_Form);
                frmS.Dispose();
            } while (dr == DialogResult.Retry);

            if (dr == DialogResult.Ignore) {
                SearchNew_Databaza();
            }
        }

        /// <summary>
        /// Clears the preference for the old search first, and an Ignore result sets it again
        /// before falling back. The two searches can hand off to each other repeatedly, with each
        /// switch driven by the user's choice.
        /// </summary>
        public void SearchNew_Databaza() {
            m_preferujeStarySearch = false;

            frmSearchNew frmS = new frmSearchNew(m_Form);
            DialogResult dr = frmS.ShowDialog(m_Form);
            frmS.Dispose();

            if (dr == DialogResult.Retry || dr == DialogResult.OK) {
                if (m_Form.GetMainGrid() != null) {
                    m_Form.GetMainGrid().Focus();
                }
            }

            if (dr == DialogResult.Retry) {
                // Retry opens the editor for the first selected grid item when one is selected,
                // after the grid has been given focus.
                if (m_Form.GetMainGrid().SelectedItems.Count > 0) {
                    m_Form.Edit((System.Data.DataRowView)m_Form.GetMainGrid().SelectedItems[0].GetRow().DataRow);
                }
            } else if (dr == DialogResult.Ignore) {
                m_preferujeStarySearch = true;
                SearchOld_Zoznam();
            }
        }

        private void menuSearch_Click(object sender, System.EventArgs e) {
            Search();
        }

        public void Search() {
            // The old grid search is used only when it is preferred, a grid is showing and its
            // RootTable exists. In every other case the database search opens.
            if (m_preferujeStarySearch && HAO != null && this.HAO.MainGrid != null && this.HAO.MainGrid.RootTable != null && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) {
                SearchOld_Zoznam();
                return;
            }

            SearchNew_Databaza();
        }

    }

}

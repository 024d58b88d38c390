using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	public partial class MainForm
	{
		private void ShowBasicType(int bType
			, bool show //false - schovat
			)
		{
			if(show)
			{
				if(m_currentlyShowing != bType)
				{
					//skryjem predosly pohlad
					ShowBasicType(m_currentlyShowing, false);
					m_currentlyShowing = bType;
				}
				m_bHidingBasicType = false;

				if(m_citacka != null)
					m_citacka.ClearKody();
			}
			else //zahiduje sa pohlad
			{
				m_bHidingBasicType = true;
				if(HAO != null)
					HAO.SelectionSave();
			}


			switch(bType)
			{
				case 1:
				{
					if(show) ribbonControl.SuspendLayout();
					m_IsDataGridZnamky = show;
					ShowDataMainZnamky(show);
					MC.comboPohlady.Visible = show;
					HAO.ShowZnamkyVysvedcenieDetail(show);
					HAO.m_controlZnamkyVysvedcenieDetail.btnPridajZnamkyUdalost.Visible = false;
					if(!show)
						GetDataGridZnamky().DataBindings.Clear();
					EnableBasicGridButtons(show);
					EnableEditButtons(false);
					MC.comboPredmety.Visible = show;
					MC.FindPolozka("UzatvorenieZnamok").Visible = show;					
					MC.FindPolozka("KopirovanieZnamok").Visible = show;					
					MC.FindPolozka("AutomatickyStlpec").Visible = show;					
					MC.FindPolozka("ZnamkyKomisionalnaSkuska").Visible = show;
					MC.FindPolozka("ZnamkySkuskaJednotlivyPredmet").Visible = show && m_Form.m_DataManag.SchoolTypeJeStredna();

					if(show)
						MC.RibbonSuperUprac();
				}
					break;
				case 7:
				{
					m_IsDataGridZnamky = show;
					ShowDataMainZnamky(show);
					if(!show)
						GetDataGridZnamky().DataBindings.Clear();
					EnableBasicGridButtons(show);
					EnableEditButtons(show);
					MC.comboKruzkyFilter.Visible = show;
					HT.HideTriedyFilter();
					if(show)
						m_PrimackyDG.FillDataGrid();				
					MC.FindPolozka("PrijimackyVyhodnot").Visible = show;					
				}
					break;
				case 2:
				{
					ribbonControl.SuspendLayout();

					if(!show)
					{
						if(HAO != null)
							HAO.textSelectionCount.Visible = show;
					}

					if(show)
						GetMainGrid().FrozenColumns = -1;

					if(!show)
						GetMainGrid().DataBindings.Clear();

					ShowMainGrid(show);

					MC.FindPolozka("CmdKniznicaPoziciavanie").Visible = show && m_currentGrid == Const.CONST_GRID_KNIZNICA;
					MC.FindPolozka("KopirovaniePlatieb").Visible = show && m_currentGrid == Const.CONST_GRID_PLATBA;

					if(show && (m_currentGrid == Const.CONST_GRID_STUDENT || m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY))
						MC.comboTypZiaka.Visible = true;
					else
						MC.comboTypZiaka.Visible = false;

					MC.comboPohlady.Visible = show;

					if(show && m_currentGrid == Const.CONST_GRID_KNIZNICA)
					{
						HT.FillKniznicaTypFilter();
						MC.comboKniznicaTyp.Visible = true;
					}
					else
						MC.comboKniznicaTyp.Visible = false;

					m_comboUcitelZamestnanyItemVisible = show && (m_currentGrid == Const.CONST_GRID_UCITEL || m_currentGrid == Const.CONST_GRID_KOMISIA || m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER || m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL || m_currentGrid == Const.CONST_GRID_KOMISIA_KOMISIONALNA_SKUSKA);

					MC.comboUcitelZamestnany.Visible = m_comboUcitelZamestnanyItemVisible;
					comboUcitelZamestnanyItem.Visible = m_comboUcitelZamestnanyItemVisible;

					//tooltip pre comboUcitelZamestnany
					if(show)
					{
						if(m_currentGrid == Const.CONST_GRID_UCITEL)
							mainTooltip.SetToolTip(MC.comboUcitelZamestnany, "Výber dátumu, ku ktorému boli učitelia zamestnaní v škole");
						else if(m_currentGrid == Const.CONST_GRID_KOMISIA || m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER || m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL)
							mainTooltip.SetToolTip(MC.comboUcitelZamestnany, "Výber dátumu, ku ktorému mala komisia platný mandát");
					}

					MC.FindPolozka("PredmetyVyprsali").Visible = show && m_currentGrid == Const.CONST_GRID_PREDMET;

					MC.FindPolozka("PredmetyPriprsali").Visible = show && m_currentGrid == Const.CONST_GRID_PREDMET;
					
					if(show)
					{
						if(m_currentGrid != Const.CONST_GRID_ZRIAD_KRUZOK && m_currentGrid != Const.CONST_GRID_ZRIAD_OBEC && m_currentGrid != Const.CONST_GRID_ZRIAD_ODBOR && m_currentGrid  != Const.CONST_GRID_ZRIAD_STUDENT 
							&& m_currentGrid != Const.CONST_GRID_ZRIAD_UCEBNA && m_currentGrid != Const.CONST_GRID_ZRIAD_UCEBNY_PLAN && m_currentGrid != Const.CONST_GRID_ZRIAD_ROCNIK_STATISTIKA && m_currentGrid != Const.CONST_GRID_ZRIAD_UCITEL)
						{
							bool bAdd = true;
							if(m_currentGrid == Const.CONST_GRID_ZRIAD_SKOLA && m_Form.m_DataManag.GetSchoolType() != "8")
								bAdd = false;
							EnableBasicGridButtons(bAdd);
						}
						else
						{
							EnableBasicGridButtons(true);
							EnableEditButtons(false);
						}

						if(HAO != null)
						{
							HAO.btnFilter.Visible = m_currentGrid == Const.CONST_GRID_ZRIAD_UCEBNA  || CurrentGridMozeMatFilter();
							if(HAO.btnFilter.Visible)
								HAO.btnFilter.BringToFront();
						}
					}
					else
					{
						EnableBasicGridButtons(false);
						if(HAO != null)
							HAO.btnFilter.Visible = false;
					}

					MC.comboPolrokFilter.Visible = show && m_currentGrid == Const.CONST_GRID_ZRIAD_ROCNIK_STATISTIKA;

					rbPohladSave.Enabled = show;
					rbPohladSaveAs.Enabled = show;
					rbPohladZmazat.Enabled = show;
					rbPohladZoskupit.Enabled = show;
					rbPohladRozbalit.Enabled = show;
					bool bEnable = show;
					rbSelectAll.Enabled = bEnable;
					rbSelectXor.Enabled = bEnable;
					rbPocetOznacenych.Enabled = bEnable;
					rbPohladTlacit.Enabled = show;

					if(m_currentGrid == Const.CONST_GRID_MATURITA && show != false)
					{
						if(HAO.m_controlPanelMaturita == null)
						{
							HAO.m_controlPanelMaturita = new controlPanelMaturita(this);
							HAO.m_controlPanelMaturita.Name = "m_controlPanelMaturita";
						}
						HAO.ShowMainGridTopControl(HAO.m_controlPanelMaturita, show);


						HAO.m_controlPanelMaturita.buttonGenerujRozpisMaturit.Visible = true;
						HAO.m_controlPanelMaturita.buttonKalendarMaturity.Visible = true;
						HAO.m_controlPanelMaturita.btnMaturitnyFilter.Visible = true;
						HAO.m_controlPanelMaturita.btnMaturitnyFilterOznac.Visible = true;

					}
					else
					{
						if(HAO.m_controlPanelMaturita != null)
							HAO.ShowMainGridTopControl(HAO.m_controlPanelMaturita, false);					
					}

					if(m_currentGrid == Const.CONST_GRID_TEMATICKY_CELOK)
					{
						ShowPlanVzdelavaciTematickyCelokControl(show);
						if(show)
							m_PlanVzdelavaciDetail.PreFillPlanVzdelavaci();
					}


					if(m_currentGrid == Const.CONST_GRID_DOCHADZKA)
					{
						MC.comboObdobie.Visible = show;
						ShowDochadzkaControl(show);
					}

					MC.FindPolozka("Selektovanie").Enabled = show && (m_currentGrid == Const.CONST_GRID_STUDENT || m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY);

					if(show && m_currentGrid != Const.CONST_GRID_MATURITA && m_currentGrid != Const.CONST_GRID_VYSVEDCENIA && m_currentGrid != Const.CONST_GRID_STUDENTI_KARTY)
					{
						rbStlpce.Enabled = show;
						HAO.btnVyberStlpcov.Visible = show;
						HAO.btnSelektor.Visible = show;
						MC.FindPolozka("Selektor").Enabled = show;
						rbVyberPoloziek.Enabled = show && (m_currentGrid != Const.CONST_GRID_DOCHADZKA && m_currentGrid != Const.CONST_GRID_PREHLAD_POCTU_ZIAKOV 
							&& m_currentGrid != Const.CONST_GRID_MATURITNY_ROZVRH);
						HAO.btnVyberPoloziek.Visible = rbVyberPoloziek.Enabled;

						if(show)
						{
							if(HAO.btnVyberStlpcov.Visible)
								HAO.btnVyberStlpcov.BringToFront();
							if(HAO.btnSelektor.Visible)
								HAO.btnSelektor.BringToFront();
							if(HAO.btnVyberPoloziek.Visible)
								HAO.btnVyberPoloziek.BringToFront();
						}
					}
					else
					{
						rbStlpce.Enabled = false;
						HAO.btnVyberStlpcov.Visible = false;
						HAO.btnSelektor.Visible = false;
						MC.FindPolozka("Selektor").Enabled = false;
						rbVyberPoloziek.Enabled = false;
						HAO.btnVyberPoloziek.Visible = false;
					}

					//sklad ucebnic - pohlad Z-V; input pre vekost pridavanych poloziek
					MC.comboSkladUcebnic.Visible = show && m_currentGrid == Const.CONST_GRID_SKLAD_UCEBNIC;
					if(!show)
					{
						m_CurrentViewTable = "";
						m_currentGrid = Const.CONST_GRID_NONE;
					}

					ribbonControl.ResumeLayout();

					MC.FindPolozka("PohladZoomIn").Enabled = show;
					MC.FindPolozka("PohladZoomOut").Enabled = show;
					MC.FindPolozka("PohladZoomReset").Enabled = show;
				}
					break;
				case 22:
				{
					InitHAO();
					if(show)
						HLP.ExpPanel.Expanded = false;
					ribbonTabTlacivo.Visible = show;
					if(show)
						ribbonControl.SelectedRibbonTabItem = ribbonTabTlacivo;

					HAO.ShowReportovac(show);
					if(show)
						HAO.DBReport.Start();
					if(!show)
						m_Form.UseMainDataSet();

					if(!show)
					{
						HLP.ExpPanel.Expanded = true;
						SetStatusLabelText(null);
					}
				}
					break;

				case 8:
					
					//sklad ucebnic - pohlad Z-V; input pre vekost pridavanych poloziek
					MC.comboSkladUcebnic.Visible = show;

					if(show)
					{
						m_CurrentViewTable = "StavSkladuUcebnicTriedy";
						EnableEditButtons(false);
						MC.comboPohlady.Visible = false;
						bool bAjCeny = false;
						if(MC.comboSkladUcebnic.SelectedIndex >= 0 && 
							((MainTools.ComboItem)MC.comboSkladUcebnic.SelectedItem).mData == "StavSkladuUcebnicAjCeny")
							bAjCeny = true;
						m_SkladUcebnicDG.FillDataGrid(bAjCeny);
						SetDefaultGridStyle(GetMainGrid(), false);
						GetMainGrid().Select();
					}
					break;

				case 3:
					if(!show)
					{
						m_menuControls.FindPolozka("ItemNew").Enabled = false;
						m_menuControls.FindPolozka("ItemEdit").Enabled = false;
						m_menuControls.FindPolozka("ItemDelete").Enabled = false;
					}
					EnableBasicGridButtons(!show);
					if(m_controlPanelStart != null)
					{
						m_controlPanelStart.Visible = show;
						if(show)
							m_controlPanelStart.BringToFront();
					}				
					EnableBasicGridButtons(false);
					if(show && HLP != null)
						HLP.MainBar_UnselectItem();
					break;
				case 4:
				{
					if(!show)
						kalendarControl.UpdateData();
					kalendarControl.Show(show);
					
					if(show)
					{
						EnableBasicGridButtons(false);
						MC.comboPredmety.Visible = false;
					}
					if(show)
						m_currentGrid = Const.CONST_GRID_NONE;
				}
					break;
				case 5:
				case 14:
				{
					if(show)	//kruzky
					{
						if(m_KruzkyStudenti == null)
							m_KruzkyStudenti = new KruzkyStudenti(this, false);
						m_CurrentViewTable = "KruzokStudent";
						m_KruzkyStudenti.FillDataGrid();
					}
					ShowDataMainZnamky(show);
					m_Form.MC.FindPolozka("TlacitPrijmovyDoklad").Visible = false;
					m_Form.MC.FindPolozka("KruzokStudentMesiac").Visible = false;

					if(!show)
					{
						GetDataGridZnamky().DataBindings.Clear(); 
						m_KruzkyStudenti.HideSumar();
					}

					EnableBasicGridButtons(show);
					HT.ShowKruzkyFilter(show);
					MC.comboTriedyFilter.Visible = show;
					if(show)
						MC.comboTriedyFilter.Enabled = m_reg2009cached;
					if(show)
						m_currentGrid = 0;
					if(show && MC.comboTriedyFilter.Visible && MC.comboTriedyFilter.Enabled)
						HT.ShowTriedyFilter();
				}
					break;
				case 6:
				{
					ShowMainGrid(show);
					EnableBasicGridButtons(show);
					EnableEditButtons(false);
					if(HAO != null)
						GetMainGrid().GroupByBoxVisible = !show;
					m_Form.MC.FindPolozka("VytazenieUcitelov").Visible = show;
					if(show)
					{
						m_CinnostiDG.FillDataGrid(true);
						SetDefaultGridStyle(GetMainGrid(), false);
						m_CinnostiDG.AddConditionalFormatting();
						GetMainGrid().AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
						GetMainGrid().FrozenColumns = 4;
					}
					else
					{
						if(HAO != null)
							GetMainGrid().AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
					}
				}
					break;
				case 9:
				{				
					if(show)
					{
						if(m_controlZTPU == null)
						{
							m_controlZTPU = new controlZTPU(this);
							m_controlZTPU.Name = "m_controlZTPU";
						}
					}


					InitHAO();
					HAO.ShowMainGridTopControl(m_controlZTPU, show);
					if(show)
					{
						m_ZiakTriedaPredmetUcitel.FillDataGridTriedy();
						SetDefaultGridStyle(GetMainGrid(), false);
					}
					else
						m_ZiakTriedaPredmetUcitel.UkazZiakov(null);

					ShowMainGrid(show);
				}
					break;
				case 12:
				{
					if(show)
					{
						if(m_controlZPP == null)
						{
							m_controlZPP = new ZnamkyPoctyPrehladControl(this);
							m_controlZPP.Name = "m_controlZPP";
						}
					}

					InitHAO();
					HAO.ShowMainGridTopControl(m_controlZPP, show);
					if(show)
					{
						m_ZnamkyPoctyPrehlad.FillDataGrid(true);
						SetDefaultGridStyle(GetMainGrid(), false);
					}

					ShowMainGrid(show);
				}
					break;
				case 13:
				{
					MC.comboTriedyFilter.Visible = show;
					if(show)
					{
						MC.comboTriedyFilter.Enabled = true;
						HT.ShowTriedyFilter();
					}
					ShowDochadzkaControl(show);
					rbStlpce.Enabled = show;
					ShowMainGrid(show);
				}
					break;

				case 21:
					if(show)
						SetDefaultGridStyle(GetMainGrid(), false);
					ShowMainGrid(show);	
					break;
				case 30:
				case 31:
				{
					if(show)
					{
						if(m_controlDochPrehlad == null)
						{
							m_controlDochPrehlad = new DochPrehladControl(this);
							m_controlDochPrehlad.Name = "m_controlDochPrehlad";
						}
					}

					InitHAO();
					HAO.ShowMainGridTopControl(m_controlDochPrehlad, show);
					if(show)
						m_DochPrehlad.FillGridByControl();
				
					ShowMainGrid(show);
				}
					break;
				case 10:
				{
					if(show)
					{
						m_KtoCoRobil.FillDataGridKtoCoRobil();
						SetDefaultGridStyle(GetMainGrid(), false);
					}
					HAO.btnVyberStlpcov.Visible = show && m_reg2012cached;
					rbStlpce.Enabled = show && m_reg2012cached;

					ShowMainGrid(show);
				}
					break;
				case 11:
				{
					if(show)
					{
						m_MaturitaPriradeniePredmetov.FillDataGridMaturitaPriradeniePredmetov();
						SetDefaultGridStyle(GetMainGrid(), false);
					}

					ShowMainGrid(show);
					MC.comboTriedyFilter.Visible = show;
					MC.comboTriedyFilter.Enabled = show;
				}
					break;
				case 23:
				{
					if(show)
					{
						if(m_controlPriemeryZiakov == null)
						{
							m_controlPriemeryZiakov = new PriemeryZiakovControl(this);
							m_controlPriemeryZiakov.Name = "m_controlPriemeryZiakov";
						}
						
						m_controlPriemeryZiakov.UpdateZoznamy();
					}


					InitHAO();
					HAO.ShowMainGridTopControl(m_controlPriemeryZiakov, show);
					if(show)
					{
						if(m_PriemeryZiakov == null)
							m_PriemeryZiakov = new PriemeryZiakov(this);
						m_PriemeryZiakov.Init();
						m_PriemeryZiakov.FillDataGridPriemeryZiakov();
						SetDefaultGridStyle(GetMainGrid(), false);
					}

					ShowMainGrid(show);
					HAO.btnVyberStlpcov.Visible = show;

					MC.comboTriedyFilter.Visible = show;
					MC.comboTriedyFilter.Enabled = show;
					
					if(show)
						ribbonControl.SelectFirstVisibleRibbonTab();
				}
					break;
				case 16:
				{
					ShowPlanVzdelavaciDetailControl(show);
					if(show)
					{
						m_PlanVzdelavaciDetail.FillDataGridPlanVzdelavaci();
						SetDefaultGridStyle(GetMainGrid(), false);
					}
					ShowMainGrid(show);
				}
					break;
				case 17:
				case 18:
				case 19:
				case 20:
				{
					m_DoFillDataGridRegister_Counter++;
					InitHAO();
					if(m_RegisterZiakov.IdeOZIakov())
					{
						if(show && m_controlRegisterZiakov == null)
						{
							m_controlRegisterZiakov = new controlRegisterZiakov(this, true);
							m_controlRegisterZiakov.Name = "m_controlRegisterZiakov";
						}
						HAO.ShowMainGridTopControl(m_controlRegisterZiakov, show);
					}
					else 
					{
						if(show && m_controlRegisterUcitelov == null)
						{
							m_controlRegisterUcitelov = new controlRegisterZiakov(this, false);
							m_controlRegisterUcitelov.Name = "m_controlRegisterUcitelov";
						}
						HAO.ShowMainGridTopControl(m_controlRegisterUcitelov, show);
					}

					if(bType == 17)
					{
						MC.comboTriedyFilter.Visible = show;
						if(show)
						{
							MC.comboTriedyFilter.Enabled = true;
							HT.ShowTriedyFilter();
						}
					}
					
					//ak som v 2011 posta, nacitam definiciu registtra
					if(show && m_reg2011cached)
						m_RegisterZiakov.ReadRegisterSettings();


					if(bType == 17 || bType == 19)
					{
						if(show)
							m_RegisterZiakov.FillDataGridRegister();
						else
							GetMainGrid().AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
					}
					else if(bType == 18 || bType == 20)
					{
						if(show)
							m_RegisterZiakov.FillDataGridZriadRegister();
					}

					ShowMainGrid(show);
					rbSelectAll.Enabled = show;
					rbSelectXor.Enabled = show;
					rbPocetOznacenych.Enabled = show;

					m_DoFillDataGridRegister_Counter--;
				}
					break;

			}
			if(!show)
				m_currentlyShowing = Const.CONST_SHOWING_NOTHING;

			m_bHidingBasicType = false;
		}

		private void ShowDochadzkaControl(bool show)
		{
			if(show)
			{
				if(m_controlDochadzkaZiakov == null)
				{
					m_controlDochadzkaZiakov = new controlDochadzkaZiakov(this);
					m_controlDochadzkaZiakov.Name = "m_controlDochadzkaZiakov";
				}
			}

			InitHAO();
			HAO.ShowMainGridTopControl(m_controlDochadzkaZiakov, show);
		}

		/// <summary>
		/// nastavi button "Prida udalost", ci sa ma zobrazovat
		/// </summary>
		public void UpdatePridajZnamkyUdalost()
		{
			bool bShow = false;
			if(!m_ZnamkyDG.IsPohladVysvedcenie() && !m_ZnamkyDG.IsVsetkyPredmety() && !m_ZnamkyDG.IsPohladKlasifikacia())
				bShow = true;

			if(HAO != null && HAO.m_controlZnamkyVysvedcenieDetail != null)
				HAO.m_controlZnamkyVysvedcenieDetail.btnPridajZnamkyUdalost.Visible = bShow;
		}

		public void EnableSaveClearButtons(bool bEnable)
		{
			InitHAO();
			HAO.EnableSaveClearButtons(bEnable, m_currentlyShowing);
		}

		/// <summary>
		/// povoli / nepovoli zmenu dat prave zobrazenej tabulky
		/// </summary>
		/// <param name="bAllow"></param>
		public void AllowGridEdit(bool bAllow)
		{
			if(bAllow)
			{
				GetMainGrid().AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
				GetMainGrid().GroupByBoxFormatStyle.BackColor = Color.Red;
				GetMainGrid().GroupByBoxFormatStyle.BackColorGradient = Color.FromArgb(228,0,80);
			}
			else
			{
				GetMainGrid().AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
				GetMainGrid().GroupByBoxFormatStyle.BackColor = Color.FromArgb(180,190,220);
				GetMainGrid().GroupByBoxFormatStyle.BackColorGradient = Color.FromArgb(208,218,247);

			}
		}

		public string GetCaption()
		{
			string sCaption = "evbeRa Agenda ";


			bool bFind = false;
			for(int i = regmax; i >= 2007; i--)
			{
				if(IsRegistered(i))
				{
					sCaption += i.ToString();
					bFind = true;
					break;
				}
			}

			if(!bFind)
			{
				DateTime dtNow = DateTime.Now;
				int nRok = dtNow.Year;
				if(dtNow.Month < 7)
					nRok--;

				sCaption += MainTools.Tools.GetYearString(nRok);
			}

			if(MultiUser.IsMultiUserClient())
			{
				string sNazov = MultiUser.GetMultiUserDatabaza();
				sCaption += " klient - server: " + sNazov;
			}

			//zobrazenie prihlaseneho uzivatela
			if(m_bHasUserRightsTurnedOn)
			{
				MainDataSet.UcitelRow uRow = GetDataSet().Ucitel.FindByUcitelID(m_UserRights.GetUserID());
				if(uRow != null)
					sCaption += " - prihlásený " + m_DataFormat.GetUcitelNameTitulyFull(uRow);
			}

			//UP SCHOOLNAME
			if(DataFormat.pref_zobrazovat_meno_skoly_v_hlavicke)
			{
				string sSchoolName = "";
				string sNazov = m_DataManag.GetAskValue("Meno školy krátke").Trim();
				if(sNazov != "" 
					&& sNazov != DataDef.GetDefaultVseobValue("Meno školy krátke"))
					sSchoolName = sNazov;
				else
				{
					sNazov = m_DataManag.GetAskValue("Meno školy").Trim();
					if(sNazov != "" && sNazov != DataDef.GetDefaultVseobValue("Meno školy"))
					{
						sSchoolName = sNazov;
					}
				}
				if(sSchoolName != "")
					sCaption += " - " + sSchoolName;
			}
			return sCaption;
		}

		public void mnuImportClipboard_Click()
		{
			if(!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}

			ImportClipboard importClipboardDLG = new ImportClipboard(this);
			importClipboardDLG.ShowDialog(this);
			importClipboardDLG.Dispose();
		}

		/// <summary>
		/// zobrazi pohlad s odkazmi
		/// </summary>
		public void ShowStart(bool bShowSplash)
		{
			ShowBasicType(m_currentlyShowing, false);	//skryje 
			m_currentlyShowing = Const.CONST_SHOWING_NOTHING;

			HT.FillTypZiakaFilter();

			if(m_controlPanelStart == null)
			{
				m_controlPanelStart = new controlPanelStart(this);
				m_controlPanelStart.Name = "m_controlPanelStart";
				m_controlPanelStart.Visible = false;
				Controls.Add(m_controlPanelStart);
			}

			if(m_TipDna == null)
				m_TipDna = new TipDna(this);

			//vzdy znovu vyradovat, aby sa zmenil den datum v tipdna
			m_StartPage = new StartPage(this);
			MainForm_Resize(null, null);	//vyradovat (cize najprv ponastavovat pozicie roznych prvkov v starte)
			ShowStartPage();

			if(m_StartPage.m_bPrazdna)
			{
				bool bZS = m_Form.m_DataManag.GetSchoolType() == "8";	//ide o ZS
				OleDbCommand cmd = new OleDbCommand("Select * FROM " + (bZS ? "ZriadSkola" : "Student"), m_db.mainDBConnection);
				bool bWasConnected = m_DataManag.SafeOpenConnection();
				object nRes = cmd.ExecuteScalar();
				m_DataManag.SafeCloseConnection(bWasConnected);

				if(nRes != null && nRes is int  && (int)nRes > 0)
				{
					string sText = "Vitajte v novom školskom roku. Je potrebné spraviť prechod " + (bZS ? "škôl" : "žiakov") + " do nového roku. Prečítajte si prosím návod klinutím na modrú linku a následne stlačte tlačidlo OK.";
					MsgHelp msg = new MsgHelp(sText, 826);
					msg.ShowDialog();
					DoPrechod();
				}
			}

			if(bShowSplash)
			{
				splash sp = new splash();
				sp.ShowDialog();
			}

		}

		public void EnableBasicGridButtons(bool bEnable)
		{
			if(m_CurrentViewTable == "Vysvedcenie")
				EnableEditButtons(false);
			else
				EnableEditButtons(bEnable);

			MC.comboPohlady.Enabled = bEnable;
			MC.comboTriedyFilter.Enabled = bEnable;
			MC.comboTypZiaka.Enabled = bEnable;
		}

		public void mnuPrepocitajVysvedcenia_Click()
		{
			if(!CheckRegistration(this))
				return;

			if(!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && !m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY)
				&& !m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO)
				&& !m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_ZNAMKY))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}
			VysvedceniaRecalc vrecalc = new VysvedceniaRecalc(this);
			vrecalc.Edit();
		}

		/// <summary>
		/// Zobrazi dialog "O programe"
		/// </summary>
		public void menuItemInfo_Click()
		{
			try
			{
				About AboutDialog = new About(this);
				AboutDialog.Edit();
				AboutDialog.Dispose();
			}
			catch(Exception e)
			{
				MainTools.Tools.EvidujCrash(e);
				evberaMessageBox.Show(this,
					"Nepodarilo sa zobraziť informácie o programe. Asi nie je kompletne nainštalovaný. Preinštalujte prosím program evbeRaAgenda, najlepšie po prihlásení do systému ako Administrátor.\n\nVerzia programu: " +
					MainTools.Tools.GetVersionNum(), "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// mnuZaloha_Click - BACKUP dat
		/// </summary>
		public void mnuZaloha_Click()
		{
			if(!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}

			if(m_povolitOnlineBackup)
			{
				frmZaloha bd2 = new frmZaloha(this);
				bd2.ShowDialog(this);
				bd2.Dispose();
			}
			else
			{
				backupDLG bd = new backupDLG(this);
				bd.ShowDialog();
				bd.Dispose();
			}
		}

		public static int GetImageIndex(string strTable)
		{
			int nImage = 0;
			switch(strTable)
			{
				case "ZriadStudent":
				case "Student": nImage = 0; break;
				case "SkladUcebnic":
				case "UcebnicaTyp":
				case "ZaverecnaSkuska":
				case "PlanVzdelavaci":
				case "Predmet": nImage = 1; break;
				case "MaturitnaSkupina":
				case "Trieda": nImage = 2; break;
				case "Inventar": nImage = 3; break;
				case "ZriadUcitel":
				case "Ucitel": nImage = 4; break;
				case "Budova":
				case "ZriadUcebna":
				case "Ucebna": nImage = 5; break;
				case "AbsolventskaSkuska":
				case "Vysvedcenie": nImage = 6; break;
				case "Karty": nImage = 7; break;
				case "Dochadzka": nImage = 8; break;
				case "ZriadObec":
				case "Firma": nImage = 9; break;
				case "ZriadRocnikStatistika":
				case "KomisionalnaSkuska":
				case "Znamky": nImage = 10; break;
				case "Primacky": nImage = 11; break;
				case "Komisia":
				case "KomisiaZaverAbsol":
				case "Maturita": nImage = 12; break;
				case "Kniznica": nImage = 13; break;
				case "Udalosti": nImage = 14; break;
				case "Kruzok": nImage = 15; break;
				case "ZriadKruzok":
				case "KruzokStudent": nImage = 17; break;
				case "VzdPrihlaseny": nImage = 16; break;
				case "Darcek": nImage = 18; break;
				case "Torta": nImage = 19; break;
				case "Poukaz_Upl": nImage = 20; break;
				case "Poukaz_Neupl": nImage = 21; break;
				case "Student_Externy": nImage = 22; break;
				case "Mail": nImage = 23; break;
				case "Upload": nImage = 24; break;
				case "Cinnost": nImage = 25; break;
				case "Cinnost_ucitel": nImage = 26; break;
				case "Next": nImage = 27; break;
				case "Prev": nImage = 28; break;
				case "Uraz": nImage = 29; break;
				case "Platba": nImage = 30; break;
				case "PrehladPoctuZiakov": nImage = 31; break;
				case "Register": nImage = 32; break;
				case "Report": nImage = 33; break;
				case "Vcelicka": nImage = 34; break;
				case "Skupina": nImage = 35; break;
				case "Hviezda0": nImage = 36; break;
				case "Hviezda1": nImage = 37; break;
				case "Hviezda2": nImage = 38; break;
				case "Vysetrenie": nImage = 39; break;
			}
			return nImage;
		}
		/// <summary>
		/// vrati ikonu pre aktualny Dataset type v podobe funkcie
		/// </summary>
		public Icon GetImage(string strTable)
		{
			int nImage = 0;

			if(strTable == null)
				strTable = "";

			if(m_ImageIconsFromTable != null && m_ImageIconsFromTable.ContainsKey(strTable))
				return m_ImageIconsFromTable[strTable];
				
			nImage = GetImageIndex(strTable);

			if(m_ImageListIcons == null)
				m_ImageListIcons = new List<Icon>();

			if(m_ImageListIcons.Count > nImage && m_ImageListIcons[nImage] != null)
				return m_ImageListIcons[nImage];

			Icon ic = Icon.FromHandle(((Bitmap)m_ImageListSmall.Images[nImage]).GetHicon());
			
			while(m_ImageListIcons.Count <= nImage)
				m_ImageListIcons.Add(null);

			m_ImageListIcons[nImage] = ic;
			if(m_ImageIconsFromTable == null)
				m_ImageIconsFromTable = new Dictionary<string, Icon>();
			
			if(!m_ImageIconsFromTable.ContainsKey(strTable))
				m_ImageIconsFromTable[strTable] = ic;

			return ic;
		}

		/// <summary>
		/// vrati ikonu pre aktualny Dataset type v podobe obrazka
		/// </summary>
		public Bitmap GetImageBmp(string strTable)
		{
			int nImage = 0;
			nImage = GetImageIndex(strTable);
			return (Bitmap)m_ImageListSmall.Images[nImage];
		}
	}


}

using System;
using System.Windows.Forms;
using System.Data;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MainTools;


namespace agenda2
{
    public partial class MainForm : Form
    {
        private bool InicializujPlanVzdelavaciID()
        {
            bool allOk = true;
            // Initialize the PlanVzdelavaciID
            if (GetDataSet().PlanVzdelavaci.Count == 0)
            {
                allOk = false;
            }
            else
            {
                MainDataSet.PlanVzdelavaciRow row = GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(PlanVzdelavaciID);

                if (row != null && !UserRights.IsRead(MainForm.m_Form.m_UserRights.GetRightVzdelavaciPlanPredmet(PlanVzdelavaciID, 0)))
                {
                    row = null;
                }

                // set current PlanVzdelavaciID by last table record
                if (row == null)
                {
                    MainDataSet.PlanVzdelavaciRow[] rows = (MainDataSet.PlanVzdelavaciRow[])GetDataSet().PlanVzdelavaci.Select(null,
                        "p_zmena desc");
                    if (rows.Length == 0)
                    {
                        allOk = false;
                    }
                    else
                    {
                        allOk = false;
                        for (int i = 0; i < rows.Length; i++)
                        {
                            int last = rows[i].PlanVzdelavaciID;
                            if (UserRights.IsRead(MainForm.m_Form.m_UserRights.GetRightVzdelavaciPlanPredmet(last,0)))
                            {
#							if DEBUG
                                Console.Out.WriteLine("last selected {0}", last);
#							endif
                                PlanVzdelavaciID = last;

                                allOk = true;
                                break;
                            }
                        }

                    }
                }
            }

            if (!allOk)
            {
                evberaMessageBox.Show(this, "Zatiaľ nemáte vytvorený žiaden vzdelávací program alebo nemáte právo vidieť žiaden vzdelávací program.",
                                "evbeRa Agenda - Oznam");
            }

            return allOk;
        }

		private bool MaPravoAsponNaJednuTriedu(bool znamky)
		{
			int pocetTried = 0;
			MainDataSet.TriedaRow[] rows = (MainDataSet.TriedaRow[])m_Form.GetDataSet().Trieda.Select("YearID=" + m_Form.m_CurrentYear);
			foreach (MainDataSet.TriedaRow row in rows)
			{
				if (znamky)
				{
					if (!        UserRights.IsRead(m_UserRights.GetRightZnamkyTrieda(row.TriedaID)))
						continue;
				}
				else
				if (!        UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(row.TriedaID)) &&
						!        UserRights.IsRead(m_UserRights.GetRightTriedaMail(row.TriedaID)) &&
						!        UserRights.IsRead(m_UserRights.GetRightTriedaSMS(row.TriedaID)))
					continue;
				pocetTried++;
				break;
			}
			if (pocetTried == 0)
				return false;
			return true;
		}

        public bool ShowStudentiZoznam()
        {
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_UDAJE) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.SMS_TRIEDA) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_TRIEDA) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_VSETKY) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ISIC_ITIC))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            if (HAO != null)
                HAO.textSelectionCount.Visible = false;

            m_StudentKarty = false;
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_VSETKY) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ISIC_ITIC) &&
				!MaPravoAsponNaJednuTriedu(false))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }
            PripravCurrentGrid(1);
            bool wasOpen = m_DataManag.SafeOpenConnection();
            // we should load student_trieda als for students, wo can send mail to the classes
            m_DataManag.FillStudentWithExtra();
            m_DataManag.FillTrieda();
            m_DataManag.FillKruzky();
            m_DataManag.FillKruzkyStudenti();
            m_DataManag.FillSimple("Odbor");
            m_DataManag.FillPredmet();
            m_DataManag.FillPrimackyVysledok();
            m_DataManag.FillSimple("Firma");
            m_DataManag.FillStudentPropertyAllYears();
            m_DataManag.FillStudentPredmet();
            m_DataManag.SafeCloseConnection(wasOpen);

            LoadLayout("Student_zoznam.gxl");
            HT.FillComboPohlady();
            HT.ShowTriedyFilter();
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                if (!m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE))
                {
                    m_menuControls.FindPolozka("ItemNew").Enabled = false;
                    m_menuControls.FindPolozka("ItemDelete").Enabled = false;
                }
			}
			ribbonControl.SelectFirstVisibleRibbonTab();

            return true;
        }

        public bool ShowVcelicky()
        {
            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillStudents();
            m_DataManag.FillUcitelia();
            m_DataManag.FillPredmet();
            m_DataManag.FillVcelicka();
            m_DataManag.SafeCloseConnection(wasOpen);

            if (HAO != null)
                HAO.textSelectionCount.Visible = false;

            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                !MaPravoAsponNaJednuTriedu(true) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }
            PripravCurrentGrid(60);

            LoadLayout("vcelicka.gxl");
            HT.FillComboPohlady();
            HT.ShowTriedyFilter();
			ribbonControl.SelectFirstVisibleRibbonTab();
            return true;
        }

        protected bool ShowTriedyZoznam()
        {
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) && !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_ZOZNAM))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            int nSelectedTrieda = GetSelectedTrieda();
            
            PripravCurrentGrid(2);
            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.FillTrieda();
            m_DataManag.FillUcitelia();
            m_DataManag.FillUcebna();
            m_DataManag.FillSimple("Odbor");
            m_DataManag.SafeCloseConnection(wasOpen);

            LoadLayout("Trieda_zoznam.gxl");
            HT.HideTriedyFilter();
            HT.FillComboPohlady();
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                m_Form.m_menuControls.FindPolozka("ItemNew").Enabled = false;
                m_Form.m_menuControls.FindPolozka("ItemDelete").Enabled = false;
            }
            if (nSelectedTrieda > 0 && this.GetMainGrid().SelectedItems.Count <= 1)
            {
                GridEXRow[] rows = this.GetMainGrid().GetRows();
                foreach (GridEXRow row in rows)
                {
                    if (row.RowType == RowType.Record && row.Cells["TriedaID"].Value is Int32 &&
                        (int)row.Cells["TriedaID"].Value == nSelectedTrieda)
                    {
#                       if DEBUG
                        Console.Out.WriteLine("Selecting Trieda={0}", nSelectedTrieda);
#                       endif
                        this.GetMainGrid().Row = row.Position;
                        break;
                    }
                }
            }
			ribbonControl.SelectFirstVisibleRibbonTab();
            return true;
        }

        public void ShowSimpleZoznam(string strTable)
        {
            if (HAO != null)
                HAO.textSelectionCount.Visible = false;

            m_CurrentViewTable = strTable;
            m_DataManag.Fill(strTable);
            LoadLayout(strTable + ".gxl");
            HT.HideTriedyFilter();
            HT.FillComboPohlady();
			ribbonControl.SelectFirstVisibleRibbonTab();
		}

        private void ShowPredmety()
        {
            if (HAO != null)
                HAO.textSelectionCount.Visible = false;

            m_CurrentViewTable = "Predmet";
            m_DataManag.FillPredmetAjVyprsane();
            LoadLayout("Predmet.gxl");
            HT.FillComboPohlady();
            HT.HideTriedyFilter();
			ribbonControl.SelectFirstVisibleRibbonTab();
        }

        #region Vysvedcenia

        protected bool ShowVysvedcenia()
        {
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_ZNAMKY) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            int selTrieda = GetSelectedTrieda();
            VysvedceniaRecalc v = new VysvedceniaRecalc(this);
            if (v.Edit() == DialogResult.Cancel)
                return false; //cancel

            selTrieda = v.m_selectedTrieda;

            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillVysvedcenie();
            m_DataManag.FillTrieda();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.FillPredmet();
            m_DataManag.SafeCloseConnection(wasOpen);

            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_VSETKY) &&
                !MaPravoAsponNaJednuTriedu(true))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            PripravCurrentGrid(3);
            LoadLayout("Vysvedcenie.gxl");
            HT.ShowTriedyFilter(selTrieda);
            HT.FillComboPohlady();
            this.AllowGridEdit(false);

            return true;
        }

        protected bool ShowReportovac()
        {

            if (!CheckRegistration(2010, this))
                return false;



            ShowBasicType(22);
            if (HAO.DBReport.m_bZlaVerziaReportovaca)
            {
                string strMsg = "Pri spustení tlačového komponentu sa zistilo, že na tomto počítači je " + 
                "nainštalovaný tlačový komponent staršej verzie: Pravdepodobne nebola aktualizácia "+
                "programu evbeRaAgenda kompletne nainštalovaná, "+ 
                "alebo ju inštaloval používateľ, ktorý nemal dostatočné systémové práva."+
                "\n\nRiešením je reinštalácia aktualizácie programu evbeRaAgenda prihláseným administrátorom "+
                "(v systéme Windows), alebo spustenie súboru evbeRaAgenda/reg.bat taktiež najlepšie administrátorom. "+
                "Zobrazenie tlačiva nemôže pokračovať.";


                evberaMessageBox.Show(this, strMsg, "evbeRa Agenda - Oznam",
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                ShowBasicType(3); //reset

                return false;
            }

            return true;
        }

        #endregion

        #region Prbasicly Things to do Wihen we are showing SetCurrentPage (Default is CurrenView = SetCurrentView(0)
        public void PripravCurrentGrid(int grid)
        {
            if (m_currentGrid != grid)
            {
                ShowBasicType(m_currentlyShowing, false);
            }
            else if (HAO != null)
            {
                HAO.SelectionSave();
            }

            m_currentGrid = grid;
        }

        #endregion

        #region Archiv komponent

        protected bool ShowArchiv()
        {
            PripravCurrentGrid(26);
            m_DataManag.FillStudents();

            if (HAO != null)
                HAO.textSelectionCount.Visible = false;
            string strTable = "PrintLog";
            m_CurrentViewTable = strTable;
            m_DataManag.FillPrintLogAllYears();
            m_DataDef.UpracPrintLog(true);
            LoadLayout(strTable + ".gxl");
            HT.FillComboPohlady();
            HT.ShowTriedyFilter();
			ribbonControl.SelectFirstVisibleRibbonTab();
            return true;
        }

        #endregion

        #region Knizny Komponent

        protected bool ShowKniznica()
        {
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.KNIZNICA))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            PripravCurrentGrid(5);
            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillStudents();
            m_DataManag.FillTrieda();
            m_DataManag.FillUcitelia();
            m_DataManag.FillSimple("KnihaPozicka");
            m_DataManag.FillSimple("KniznicaTyp");
            m_DataManag.SafeCloseConnection(wasOpen);


            ShowSimpleZoznam("Kniznica");
            AllowGridEdit(false);
            if (m_reg2009cached)
            {
                this.GetMainGrid().TotalRow = InheritableBoolean.True;
                this.GetMainGrid().GroupTotals = GroupTotals.Always;
                this.GetMainGrid().Tables[0].Columns["CenaSk"].AggregateFunction = AggregateFunction.Sum;
                this.GetMainGrid().Tables[0].Columns["CenaEur"].AggregateFunction = AggregateFunction.Sum;
				if (m_reg2013cached)
				{
					this.GetMainGrid().Tables[0].Columns["pocet_pozicani_teraz"].AggregateFunction = AggregateFunction.Sum;
					this.GetMainGrid().Tables[0].Columns["pocet_pozicani"].AggregateFunction = AggregateFunction.Sum;
				}
            }
            else
            {
                this.GetMainGrid().TotalRow = InheritableBoolean.False;
                this.GetMainGrid().GroupTotals = GroupTotals.Never;
            }

            this.GetMainGrid().RootTable.Columns["p_cislo"].SortComparer = new MainTools.MyNumberComparer();
			ribbonControl.SelectFirstVisibleRibbonTab();
            return true;
        }

		#endregion Knizny Komponent

		#region Znamky Comp

		public bool GetSelectedStudent(out int lastSelectedStudentID, out int lastSelectedKopia)
		{
			lastSelectedStudentID = -1;
			lastSelectedKopia = -1;

			if ((HAO != null) && (HAO.MainGrid != null) && (HAO.MainGrid.SelectedItems.Count == 1))
			{
				GridEXRow row = HAO.MainGrid.SelectedItems[0].GetRow();
				try
				{
					if (row == null || row.RowType != RowType.Record)
						return false;
				}
				catch
				{
					return false;
				} 
				  
				try
				{
					if (row.Table.Columns["StudentID"] != null)
					{
						lastSelectedStudentID = (int)row.Cells["StudentID"].Value;
						if (row.Table.Columns["Kopia"] != null && row.Cells["Kopia"].Value != null)
						{
							lastSelectedKopia = (int)row.Cells["Kopia"].Value;
						}
#						if DEBUG
						Console.WriteLine("Zo selection - vybrany, ako {0}-{1}", lastSelectedStudentID, lastSelectedKopia);
#						endif
					}
				}
				catch
				{
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		public bool GetSelectedUcitel(out int lastSelectedUcitelID)
		{
			lastSelectedUcitelID = -1;

			if ((HAO != null) && (HAO.MainGrid != null) && (HAO.MainGrid.SelectedItems.Count == 1))
			{
				GridEXRow row = HAO.MainGrid.SelectedItems[0].GetRow();
				if (row == null || row.RowType != RowType.Record)
					return false;

				try
				{
					if (row.Table.Columns["UcitelID"] != null)
					{
						lastSelectedUcitelID = (int)row.Cells["UcitelID"].Value;
#						if DEBUG
						Console.WriteLine("Zo selection - vybrany, ako {0}", lastSelectedUcitelID);
#						endif
					}
				}
				catch
				{
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		public bool ShowZnamky(int nSelectedTrieda, int nSelectedPolrok)
		{
			HT.m_DoFillDataGrid_Counter = 0;

			if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_ZNAMKY) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.PREDMET_ZNAMKY) &&
				!m_UserRights.HasBasicRightRead(UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY))
			{
				m_UserRights.MessageBoxNoRight(this);
				return false;
			}

			if (m_reg2009cached && nSelectedTrieda == -1)
			{
				int lastSelectedStudentID, lastSelectedKopia;
				if (GetSelectedStudent(out lastSelectedStudentID, out lastSelectedKopia))
				{
					if (lastSelectedStudentID != -1)
					{
						MainDataSet.StudentRow odporucanyStudent = m_Form.m_DataManag.FindStudentFromIDs(lastSelectedStudentID, m_Form.m_CurrentYear, lastSelectedKopia);
						if (odporucanyStudent != null && (!odporucanyStudent.IsTriedaIDNull()) && m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(odporucanyStudent.TriedaID, odporucanyStudent.YearID) != null)
						{
							nSelectedTrieda = odporucanyStudent.TriedaID;
#							if DEBUG
							Console.Out.WriteLine("Beriem triedu z studenta..., te reaguj na dianie {0} {1}", odporucanyStudent.TriedaID, nSelectedTrieda);
#							endif
						}
					}
				}
			}
#			if DEBUG
			Console.WriteLine("{0} {1} {2}", nSelectedPolrok, (int)VysvedceniesPolrok.Rocne, (int)VysvedceniesPolrok.Druhepolrocie);
#			endif

			if (!frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form, nSelectedPolrok))
			{
				frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenit(this,nSelectedPolrok);
			}
			else if (!m_DataManag.MoznoZnamkyMenitTriede(nSelectedTrieda))
			{
				frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenitTriede(this);
			}


			bool wasOpen = m_DataManag.SafeOpenConnection();
			m_DataManag.FillTrieda();
			m_DataManag.FillPredmet();
			m_DataManag.FillStudentPredmet();
			m_DataManag.FillSkupina();
			m_DataManag.FillKomisionalnaSkuska();
			m_DataManag.SafeCloseConnection(wasOpen);

			HT.m_DoFillDataGrid_Counter++;
			ShowBasicType(1);   // this automatically loadts the layout
			HT.FillComboPohladyZnamky();
			HT.ShowTriedyFilter(nSelectedTrieda);

			if (nSelectedPolrok >= 0)
			{
				MC.comboPohlady.SelectedIndex = nSelectedPolrok;
			}
			HT.m_DoFillDataGrid_Counter--;
			m_ZnamkyDG.FillDataGrid();

			HT.m_DoFillDataGrid_Counter++;
			HAO.m_controlZnamkyVysvedcenieDetail.FillComboTriedaOdbor(GetSelectedTrieda());
			HT.m_DoFillDataGrid_Counter--;
			ribbonControl.SelectFirstVisibleRibbonTab();
			return true;
		}

		#endregion Znamky Comp

		#region Kruzky - StudentKruzky Komponent

		private void ShowKruzkyStudenti()
        {
            ShowBasicType(5);
            HT.SetBtnNewIcon();
			ribbonControl.SelectFirstVisibleRibbonTab();
		}

        #endregion


        #region Skusobne Komponent

        private void ShowPlatbyStudentov()
        {
#if DEBUG
            Console.WriteLine("ShowPlatbyStudentov11");
#endif
            ShowBasicType(14);
#if DEBUG
            Console.WriteLine("ShowPlatbyStudentov12");
#endif
            HT.SetBtnNewIcon();
#if DEBUG
            Console.WriteLine("ShowPlatbyStudentov13");
#endif
			ribbonControl.SelectFirstVisibleRibbonTab();
#if DEBUG
            Console.WriteLine("ShowPlatbyStudentov14");
#endif
		}

        #endregion

        #region Primacky Komponent
        protected bool ShowPrimacky()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRight(UserRights.RightTypes.PRIJIMACKY_VSETKO))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillPrimacky();
            m_DataManag.FillPrimacieSkusky();
            m_DataManag.FillPrimackyVysledok();
            m_DataManag.FillTrieda();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.SafeCloseConnection(wasOpen);

            m_PrimackyDG.FillComboSkusky();
            ShowBasicType(7);
			ribbonControl.SelectFirstVisibleRibbonTab();
			return true;
        }

        #endregion
        #region Maturity Canvas

        protected bool ShowMaturita()
        {
            if (IsRegistered(2008))
            {
                if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                    !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO) &&
                    !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ROZPIS) &&
                    !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY) &&
                    !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ZNAMKY) &&
                    !m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ZNAMKY_PREDMET))
                {
                    m_UserRights.MessageBoxNoRight(this);
                    return false;
                }
            }
            else
            {
                if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
                    !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO) &&
                    !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS) &&
                    !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_PREDMETY) &&
                    !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ZNAMKY))
                {
                    m_UserRights.MessageBoxNoRight(this);
                    return false;
                }
            }

            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillMaturita();
            m_DataManag.FillMaturitaOpravna();
            m_DataManag.FillTrieda();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.FillVysvedcenie();
            m_DataManag.FillKomisia();
            m_DataManag.FillMaturitnaSkupina();
            m_DataManag.SafeCloseConnection(wasOpen);

            PripravCurrentGrid(4);
            LoadLayout("Maturita.gxl");
            HT.FillComboPohlady();
            HT.ShowTriedyFilter(-1);
            HAO.m_controlPanelMaturita.buttonGenerujRozpisMaturit.Visible = true;
            HAO.m_controlPanelMaturita.buttonGenerujRozpisMaturit.Enabled = (m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS) ||
                m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO));
            HAO.m_controlPanelMaturita.buttonKalendarMaturity.Visible = HAO.m_controlPanelMaturita.buttonGenerujRozpisMaturit.Visible;
            HAO.m_controlPanelMaturita.buttonKalendarMaturity.Enabled = HAO.m_controlPanelMaturita.buttonGenerujRozpisMaturit.Enabled;
			return true;
        }

        #endregion
        #region Absolventska skuska Canvas

        protected bool ShowAbsolventskaSkuska()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRight(UserRights.RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            PripravCurrentGrid(45);
            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillAbsolventskaSkuska();
            m_DataManag.FillSimple("KomisiaZaverAbsol");
            m_DataManag.FillTrieda();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.Fill("Odbor");
            m_DataManag.SafeCloseConnection(wasOpen);
            LoadLayout("AbsolventskaSkuska.gxl");

            HT.FillComboPohlady();
            HT.ShowTriedyFilter(-1);
			return true;
        }

        #endregion
        #region ZaverecnaSkuska Canvas

        protected bool ShowZaverecnaSkuska()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SKUSKA_VSETKO))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            PripravCurrentGrid(46);
            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillMaturita();
            m_DataManag.FillZaverecnaSkuska();
            m_DataManag.FillSimple("KomisiaZaverAbsol");
            m_DataManag.FillTrieda();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.Fill("Odbor");
            m_DataManag.SafeCloseConnection(wasOpen);
            LoadLayout("ZaverecnaSkuska.gxl");

            HT.FillComboPohlady();
            HT.ShowTriedyFilter(-1);
			return true;
        }

        #endregion
        #region Komisionalne skusky Canvas
        protected bool ShowKomisionalnaSkuska()
        {
            if (!        m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                    !        m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY) &&
                    !        m_UserRights.HasBasicRightRead(UserRights.RightTypes.KOMISIONALNA_SKUSKA_VSETKO))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            PripravCurrentGrid(56);
            bool wasOpen = m_DataManag.SafeOpenConnection();
            m_DataManag.FillKomisionalnaSkuska();
            m_DataManag.FillSimple("KomisiaZaverAbsol");
            m_DataManag.FillTrieda();
            m_DataManag.FillStudentWithExtra();
            m_DataManag.Fill("Odbor");
            m_DataManag.FillUcebna();
            m_DataManag.SafeCloseConnection(wasOpen);
            LoadLayout("KomisionalnaSkuska.gxl");

            HT.FillComboPohlady();
            HT.ShowTriedyFilter(-1);
			return true;
        }

        #endregion Komisionalne skusky komponent

        #region Dochadzka Komponent
        /// <param name="novaDochadzka">true ak ide o spustenie modulu pomocou icony Nova dochadzka,
        /// pri tomto spusteni sa hned zobrazi panel novej dochadzky</param>
        public bool ShowDochadzka(bool novaDochadzka)
        {
            // take user preferences (if exists) (HAO.gxl) TriedafilterovyCombo and NastavenieObdobie
			DataFormat.InitPreferencie(this); // podla toho, ci je predmet viditelny, atp....

			if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO) &&
				 !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_DOCHADZKA) &&
				 !m_UserRights.HasBasicRightRead(UserRights.RightTypes.DOCHADZKA) &&
				 (!DataFormat.pref_dochadzka_predmet_id || 
					 (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.PREDMET_ZNAMKY) && 
					  !m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_ZNAMKY) && 
					  !m_UserRights.HasBasicRightRead(UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY))) &&
				 (!m_DataFormat.PouzivaSaPrax() || 
					 (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_DOCHADZKA_PRAX) &&
					  !m_UserRights.HasBasicRightRead(UserRights.RightTypes.DOCHADZKA_PRAX))))
  			{
				m_UserRights.MessageBoxNoRight(this);
				return false;
            }

            MainTools.Tools.EvidujRunLog("ShowDochadzka: " + novaDochadzka);

            m_DoFillDataGridDochadzkaZiakov_Counter++;
            if (!novaDochadzka)
            {
                MC.comboObdobie.Items.Clear();
                int[] aPolroky = null;
                int aSelectedItem = 1;
                if (m_CurrentYear == m_DataManag.RecalcSchoolYearSkola())
                {
                    aPolroky = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }; //last ower
                }
                else
                {
                    aSelectedItem = 2;
                    aPolroky = new int[] { 7, 8, 9 }; //last ower
                }

                foreach (int i in aPolroky)
                {
                    MC.comboObdobie.Items.Add(new CBObdobieDochadzky(i, m_CurrentYear));
                }
                MC.comboObdobie.SelectedIndex = aSelectedItem;
            }

            {
                bool wasOpen = m_DataManag.SafeOpenConnection();
                m_DataManag.FillDochadzka();
                m_DataManag.FillTrieda();
                m_DataManag.FillStudents();
                m_DataManag.FillPredmet();
                m_DataManag.SafeCloseConnection(wasOpen);

                if (novaDochadzka)
                {
#if DEBUG
                    Console.WriteLine("ShowDochadzka - Nova Dochadzka");
#endif
                    ShowBasicType(13);
#if         DEBUG
                    Console.WriteLine("ShowDochadzka - Posle ShowBasiBasicType");
#endif
                }
                else
                { //full needed
#if         DEBUG
                    Console.WriteLine("ShowDochadzka - Dochadzka");
#endif
                    PripravCurrentGrid(7);
                    LoadLayout("Dochadzka.gxl");
                    HT.FillComboPohlady();
                    HT.comboObdobie_SelectedIndexChanged();
                    GetMainGrid().AllowEdit = InheritableBoolean.False;
                }
                HT.ShowTriedyFilter();

                if (MC.comboTriedyFilter.Items.Count == 0)
                {
#               if         DEBUG
                    Console.WriteLine("ShowDochadzka - Vyskocime, lebo zadna trieda");
#               endif
                    m_DoFillDataGridDochadzkaZiakov_Counter--;
                    m_UserRights.MessageBoxNoRight(this); //nema vidiet a ani zobrazovat dochadzky
                    return false;
                }

                m_DoFillDataGridDochadzkaZiakov_Counter--;
                if (novaDochadzka && m_DoFillDataGridDochadzkaZiakov_Counter == 0)
                    m_DochadzkaZiakov.FillDataGrid(true);

                return true;
            }
        }

        #endregion

        #region StudentiKarty Comp
		public bool ShowStudentiKarty()
		{
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && 
				!m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE) &&
				!m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_UDAJE) &&
				!m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO))
			{
				m_UserRights.MessageBoxNoRight(this);
				return false;
			}


			m_StudentKarty = true;
			bool wasOpen = m_DataManag.SafeOpenConnection();
			m_DataManag.FillStudentWithExtra();
			m_DataManag.FillTrieda();
			m_DataManag.SafeCloseConnection(wasOpen);

			if (!        m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE) && !        m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_VSETKY) && !MaPravoAsponNaJednuTriedu(false))
			{
				m_UserRights.MessageBoxNoRight(this);
				return false;
			}


			PripravCurrentGrid(8);

			LoadLayout("Student_karty.gxl");
			HT.FillComboPohlady();
			HT.ShowTriedyFilter();

			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				if (!m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE))
				{
					m_menuControls.FindPolozka("ItemNew").Enabled = false;
				}
			}

			return true;
		}

		#endregion StudentiKarty Comp

		#region Comp Inventar

		protected bool ShowInventar()
        {
            if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.INVENTAR) &&
                !m_UserRights.HasBasicRightRead(UserRights.RightTypes.INVENTAR_KABINET))
            {
                m_UserRights.MessageBoxNoRight(this);
                return false;
            }

            // take user preferences (if exists) (HAO.gxl) TriedafilterovyCombo and NastavenieObdobie
            DataFormat.InitPreferencie(this); // podla toho, ci je predmet viditelny, atp....

            PripravCurrentGrid(12);
            m_DataManag.FillSimple("InventarTyp");
            m_DataManag.FillSimple("Ucebna");
            ShowSimpleZoznam("Inventar");
            AllowGridEdit(false);
            if (m_reg2009cached)
            {
                this.GetMainGrid().TotalRow = InheritableBoolean.True;
                this.GetMainGrid().GroupTotals = GroupTotals.Always;
				if (m_reg2012cached)
				{
					GetMainGrid().Tables[0].Columns["p_pocet"].AggregateFunction = AggregateFunction.Sum;
				}
				GetMainGrid().Tables[0].Columns["CenaKratPocet"].AggregateFunction = AggregateFunction.Sum;
				GetMainGrid().Tables[0].Columns["CenaKratPocetSk"].AggregateFunction = AggregateFunction.Sum;
				GetMainGrid().Tables[0].Columns["CenaKratPocetEur"].AggregateFunction = AggregateFunction.Sum;
				this.GetMainGrid().RootTable.Columns["p_cislo"].SortComparer = new MainTools.MyNumberComparer();
				GetMainGrid().Refetch();
            }
            else
            {
                this.GetMainGrid().TotalRow = InheritableBoolean.False;
                this.GetMainGrid().GroupTotals = GroupTotals.Never;
            }
            return true;
        }
        #endregion
    }
}

/*
 * Handles the main form's menu and ribbon commands by checking rights, registration and
 * preconditions, then opening the matching dialog or forwarding the call to a helper object. Many
 * commands first call HandleLayoutChanged and stop if it returns false, so pending grid layout
 * changes are handled before the view changes. Registration is checked per year through
 * IsRegistered(int), which records its findings in static per-year flags; GetBestVerzia reads
 * those flags and InvalidateRegInfo clears them. Print-form commands forward to HAO.DBReport, and
 * most of them do nothing when HAO or its report is null.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using ChartFX;
using NativeExcel;
using MainTools;
using DevComponents.DotNetBar;

namespace agenda2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public void EnableEditButtons(bool bNew, bool bEdit, bool bDelete)
		{
			m_menuControls.FindPolozka("ItemNew").Enabled = bNew;
			m_menuControls.FindPolozka("ItemEdit").Enabled = bEdit;
			m_menuControls.FindPolozka("ItemDelete").Enabled = bDelete;
		}

		/// <summary>
		/// Sets all three edit buttons (new, edit, delete) to the same enabled state.
		/// </summary>
		public void EnableEditButtons(bool bVisible)
		{
			EnableEditButtons(bVisible, bVisible, bVisible);
		}

		/// <summary>
		/// Needs the full basic right. Returns false if the right is missing or the dialog is
		/// cancelled, and true on OK even when the type is unchanged. Only a changed type is saved
		/// and applied; povolZmenuRoku decides whether the school year is also recalculated.
		/// </summary>
		public bool zmenTypSkolyDialog(bool povolZmenuRoku)
		{
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(this);
				return false;
			}

			string str = m_DataManag.GetSchoolType();
			string originalSchoolType = str;
			frmChooseTyp frmT = new frmChooseTyp(this);
			frmT.SchoolType = str;
			DialogResult dr = frmT.ShowDialog(this);
			// The chosen type is read before Dispose, because the form is not used after that.
			str = frmT.SchoolType;
			frmT.Dispose();
			if (dr != DialogResult.OK)
				return false;

			// Comparing with the value read before the dialog skips the save and view refresh when
			// the user confirms the same type.
			if (originalSchoolType != str)
			{
				m_DataManag.SetDBSetting("TypSkoly", str);
				if (povolZmenuRoku)
                {
					ChangeYear(m_DataManag.RecalcSchoolYear());
                }
				UpdateSchoolTypeAndDemo();

				ShowStartPage();
				// The type is read again from the data manager after saving, so the value just
				// stored decides whether the extra fix-up runs.
				if (m_DataManag.GetSchoolType() == "5")
					m_DataDef.FixZusOdbory();
			}
			return true;
		}

		public void mnu_ChooseType_Click()
		{
			if (zmenTypSkolyDialog(true))
				ribbonControl.SelectFirstVisibleRibbonTab();
		}

		/// <summary>
		/// Checks only the form's direct children, not controls nested inside containers.
		/// </summary>
		public bool HasControl(string strName)
		{
			for(int i=0; i<Controls.Count; i++)
			{
				if (Controls[i].Name == strName)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Each gate below returns early, in order: pending layout, the vouchers right, the
		/// m_povolitVzdelavaciePoukazy switch, a matching school year, at least one class, and a
		/// school ID that is set. Only then does the generator dialog open.
		/// </summary>
		public void mnuGenerPoukazy_Click()
		{
			if (!HandleLayoutChanged())
				return;

			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.VZDELAVACIE_POUKAZY))
			{
				m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}

			if (!m_povolitVzdelavaciePoukazy)
			{
				evberaMessageBox.Show(this, "Momentálne nie je generovanie vzdelávacích poukazov povolené. "+
					"Generovanie čísel vzdelávacích poukazov bude sprístupnené hneď (aktualizáciou programu evbeRaAgenda), "+
					"ako bude jasné vyjadrenie kompetentných orgánov a keď budú upresnené pravidlá pre školský rok "+
					Tools.GetYearString(m_vzdelavaciePoukazyRok)+".",
					"evbeRa Agenda - Oznam");
				return;
			}

			if (m_CurrentYear != m_vzdelavaciePoukazyRok)
			{
				string s = "Poukazy môžete generovať iba pre školský rok "+Tools.GetYearString(m_vzdelavaciePoukazyRok)+". "+
					"Momentálne máte v programe zvolený iný školský rok.";
				MsgHelp mh = new MsgHelp(s, 826);
				mh.ShowDialog();
				mh.Dispose();
				return;
			}

			// The classes and general settings are loaded first, so the class count and the ID
			// lookup below read current data.
			m_DataManag.FillTrieda();
			m_DataManag.FillSimple("Vseob");
			if (GetDataSet().Trieda.Count == 0)
			{
				evberaMessageBox.Show(this,
					"Nemáte zadané žiadne triedy. Číslo vzdelávacieho poukazu je viazané na číslo triedy. "+
					"Zadajte prosím Vaše triedy, umiestnite do nich žiakov, a až potom vygenerujte čísla poukazov.",
					"evbeRa Agenda - Oznam",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			string ico = m_DataManag.GetAskValue("IČO Školy");
			// The loop repeats until the ID is neither empty nor equal to its default placeholder.
			// The user leaves it by answering anything but Yes or by cancelling the settings
			// dialog.
			while (ico == DataDef.GetDefaultVseobValue("IČO Školy") || ico == "")
			{
				DialogResult dr = evberaMessageBox.Show(this,
					"Nie je zadané IČO Vašej školy, bez neho nemôže prebehnúť generovanie čísel poukazov.\n"+
					"Chcete IČO zadať teraz?", "evbeRa Agenda - Otázka",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr != DialogResult.Yes)
					return;
				// The two true flags highlight the school ID and the short-name fields in the
				// settings dialog; every other field stays unhighlighted.
				dr = EditujVseobecne(this, true, false, false, false, false, false, false, false, false, false, false, true, false, false);
				if (dr != DialogResult.OK)
					return;
				ico = m_DataManag.GetAskValue("IČO Školy");
			}

			GenerPoukazy genP = new GenerPoukazy(this);
			genP.ShowDialog(this);
			genP.Dispose();
			// Re-selects the last main-bar item so the view shown before the generator is
			// restored.
			MainBarSelectLastItem();
		}

		public void MainBarSelectLastItem()
		{
			MainBar_Select(MainBarLastSelectedItem);
		}

		private void mnuGroupAll_Click(object sender, System.EventArgs e)
		{
			if ((m_currentlyShowing == Const.CONST_SHOWING_GRID) ||
				(HAO != null) &&
				(GetMainGrid().Visible) &&
				(GetMainGrid().RootTable != null))
			{
				GetMainGrid().CollapseGroups();
			}
		}

		private void mnuUngroupAll_Click(object sender, System.EventArgs e)
		{
			// Grouping is expanded only when the 2008 registration check passes; if it fails, that
			// check has already shown the full-version dialog.
			if (!CheckRegistration2008(this))
				return;
			if ((m_currentlyShowing == 2) ||
				(HAO != null) &&
				(GetMainGrid().Visible) &&
				(GetMainGrid().RootTable != null))
			{
				GetMainGrid().ExpandGroups();
			}
		}

		public void mnuRegister_Click()
		{
			RegisterDlg reg = new RegisterDlg(this);
			reg.ShowDialog(this);
			reg.Dispose();
		}

		/// <summary>
		/// Years 2010 to 2013 and regmax apply only to types "6" and "8"; 2008 and 2009 also apply
		/// to type "5". Any other year returns false.
		/// </summary>
		public static bool IsAutomatickyVerzia(string schoolType, int verzia)
		{
			if ((verzia == 2010) || (verzia == 2011) || (verzia == 2012) || (verzia == 2013) || (verzia == regmax))
			{
				if (schoolType == "6" || schoolType == "8")
					return true;
				return false;
			}

			if ((verzia == 2008) || (verzia == 2009))
			{
				if (schoolType == "6" || schoolType == "8" || schoolType == "5")
					return true;
				return false;
			}

			return false;
		}

		/// <summary>
		/// Succeeds on a registration for the current school type, on a type "1" registration when
		/// the type is "5", or on a 2008-or-later registration. Each success sets only the 2007
		/// flag here; a failure clears only that flag.
		/// </summary>
		public bool IsRegistered()
		{
			int oVerzia = 0;
			string schoolType = m_DataManag.GetSchoolType();
			if (m_UserRights.IsRegPodlaTypu(schoolType, out oVerzia))
			{
				RegisterCache(2007);
				return true;
			}
			if (schoolType == "5" && m_UserRights.IsRegPodlaTypu("1", out oVerzia))
			{
				RegisterCache(2007);
				return true;
			}
			if (IsRegistered(2008))
			{
				RegisterCache(2007);
				return true;
			}
			m_reg2007cached = false;
			return false;
		}

		/// <summary>
		/// Sets the flag for every year up to and including verzia. For example, 2010 sets the
		/// 2007, 2008, 2009 and 2010 flags and leaves 2011 and later as they were.
		/// </summary>
		private void RegisterCache(int verzia)
		{
			if (verzia >= 2007) m_reg2007cached = true;
			if (verzia >= 2008) m_reg2008cached = true;
			if (verzia >= 2009) m_reg2009cached = true;
			if (verzia >= 2010) m_reg2010cached = true;
			if (verzia >= 2011) m_reg2011cached = true;
			if (verzia >= 2012) m_reg2012cached = true;
			if (verzia >= 2013) m_reg2013cached = true;
			if (verzia >= 2014) m_reg2014cached = true;
		}

		/// <summary>
		/// Returns the highest year whose flag is set, regmax for the newest flag, or 0 when no
		/// flag is set.
		/// </summary>
		public static int GetBestVerzia()
		{
			if (m_reg2014cached)
				return regmax;
			if (m_reg2013cached)
				return 2013;
			if (m_reg2012cached)
				return 2012;
			if (m_reg2011cached)
				return 2011;
			if (m_reg2010cached)
				return 2010;
			if (m_reg2009cached)
				return 2009;
			if (m_reg2008cached)
				return 2008;
			if (m_reg2007cached)
				return 2007;
			return 0;
		}

		public static void InvalidateRegInfo()
		{
			m_reg2014cached = false;
			m_reg2013cached = false;
			m_reg2012cached = false;
			m_reg2011cached = false;
			m_reg2010cached = false;
			m_reg2009cached = false;
			m_reg2008cached = false;
			m_reg2007cached = false;
		}

		/// <summary>
		/// Searches from regmax down to verzia for a year registration, and from 2010 upward also
		/// for a "ZUS" prefixed one. The first match caches the year returned through the out
		/// value, and the result is whether that year reaches verzia.
		/// </summary>
		public bool IsRegistered(int verzia)
		{
			int schVerzia = verzia;

			int oVerzia = 0;
			for (int i = regmax; i >= schVerzia; i--)
			{
				if (m_UserRights.IsRegPodlaTypu(i.ToString(), out oVerzia))
				{
					RegisterCache(oVerzia);
					// The out year can differ from the loop year, so a match found at i can still
					// return false if the year it reports is below verzia.
					return (oVerzia >= schVerzia);
				}
				if (i >= 2010)
				{
					if (m_UserRights.IsRegPodlaTypu("ZUS" + i.ToString(), out oVerzia))
					{
						RegisterCache(oVerzia);
						return (oVerzia >= schVerzia);
					}
				}
			}

			string schoolType = m_DataManag.GetSchoolType();
			// As a fallback, a registration for the school type itself counts for the years that
			// IsAutomatickyVerzia allows for that type, and verzia is cached.
			if (IsAutomatickyVerzia(schoolType, verzia))
			{
				if (m_UserRights.IsRegPodlaTypu(schoolType, out oVerzia))
				{
					RegisterCache(verzia);
					return true;
				}
			}

			// On failure, clears the flags for verzia and every later year and keeps the earlier
			// ones. For example, verzia 2010 clears the 2010 to 2013 flags and the regmax flag,
			// but keeps 2007 to 2009.
			if (verzia <= regmax) m_reg2014cached = false;
			if (verzia <= 2013) m_reg2013cached = false;
			if (verzia <= 2012) m_reg2012cached = false;
			if (verzia <= 2011) m_reg2011cached = false;
			if (verzia <= 2010) m_reg2010cached = false;
			if (verzia <= 2009) m_reg2009cached = false;
			if (verzia <= 2008) m_reg2008cached = false;
			if (verzia <= 2007) m_reg2007cached = false;
			return false;
		}

		/// <summary>
		/// Returns true when registered. Otherwise it shows the full-version dialog for the
		/// program's version year, but at least 2007, and returns false. The year-specific variants
		/// below work the same way with their own minimum year.
		/// </summary>
		public bool CheckRegistration(IWin32Window owner)
		{
			if (IsRegistered())
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2007));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2008(IWin32Window owner)
		{
			if (IsRegistered(2008))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2008));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2009(IWin32Window owner)
		{
			if (IsRegistered(2009))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2009));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2010(IWin32Window owner)
		{
			if (IsRegistered(2010))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2010));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2011(IWin32Window owner)
		{
			if (IsRegistered(2011))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2011));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2012(IWin32Window owner)
		{
			if (IsRegistered(2012))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2012));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2013(IWin32Window owner)
		{
			if (IsRegistered(2013))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2013));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		public bool CheckRegistration2014(IWin32Window owner)
		{
			if (IsRegistered(2014))
				return true;
			FullVersion fullV = new FullVersion(this, Math.Max(Tools.GetVersionYear(), 2014));
			fullV.ShowDialog(owner);
			fullV.Dispose();
			return false;
		}

		/// <summary>
		/// Sends each year from 2008 to 2014 to its own check. Any other value, 2007 included, uses
		/// the basic check built on IsRegistered().
		/// </summary>
		public bool CheckRegistration(int verzia, IWin32Window owner)
		{
			if (verzia == 2014)
			{
				if (!CheckRegistration2014(owner))
					return false;
			}
			else
			if (verzia == 2013)
			{
				if (!CheckRegistration2013(owner))
					return false;
			}
			else
			if (verzia == 2012)
			{
				if (!CheckRegistration2012(owner))
					return false;
			}
			else
			if (verzia == 2011)
			{
				if (!CheckRegistration2011(owner))
					return false;
			}
			else
			if (verzia == 2010)
			{
				if (!CheckRegistration2010(owner))
					return false;
			}
			else
			if (verzia == 2009)
			{
				if (!CheckRegistration2009(owner))
					return false;
			}
			else
			if (verzia == 2008)
			{
				if (!CheckRegistration2008(owner))
					return false;
			}
			else
			{
				if (!CheckRegistration(owner))
					return false;
			}
			return true;
		}

		public bool CheckRegistrationAndAdmin(IWin32Window owner)
		{
			return CheckRegistrationAndAdmin(2007, owner);
		}

		public bool CheckAdmin(IWin32Window owner)
		{
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(owner);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Registration is checked before the admin right, so an unregistered user sees the
		/// full-version dialog and never the rights message.
		/// </summary>
		public bool CheckRegistrationAndAdmin(int verzia, IWin32Window owner)
		{
			if (!CheckRegistration(verzia, owner))
				return false;
			if (!CheckAdmin(owner))
				return false;
			return true;
		}

		public void menuPohladUvodny_Click(Object sender, System.EventArgs e)
		{
			if (!HandleLayoutChanged())
				return;
			ShowStartPage();
		}

		/// <summary>
		/// Each flag highlights one field in the settings dialog. After OK, the views that depend
		/// on those settings are refreshed: the general list if it is the current grid, and the
		/// caption if the preference to show the school name is on. The dialog result is returned
		/// so callers can tell whether anything was saved.
		/// </summary>
		public DialogResult EditujVseobecne(IWin32Window parent, bool hiliteICO, bool hiliteMeno, bool hiliteEmail,
			bool hiliteAdresa, bool hiliteDruhSkoly, bool hiliteTelefon, bool hiliteMiesto, bool hiliteUlica,
			bool hilitePSC, bool hiliteKodSVS, bool hiliteOkres, bool hiliteMenoKratke,
			bool hiliteKODSKO, bool hiliteTypPrevadzky)
		{
			Vseobecne form = new Vseobecne(this, hiliteICO, hiliteMeno, hiliteEmail, hiliteAdresa, hiliteDruhSkoly, 
				hiliteTelefon, hiliteMiesto, hiliteUlica, hilitePSC, hiliteKodSVS, hiliteOkres, hiliteMenoKratke,
				hiliteKODSKO, hiliteTypPrevadzky);
			DialogResult dr = form.ShowDialog();
			if (dr == DialogResult.OK)
			{
				if (HLP != null)
					HLP.FixCoVidiZriadovatel();
				if (m_currentGrid == Const.CONST_GRID_VSEOB)
					ShowSimpleZoznam("Vseob");

				if (DataFormat.pref_zobrazovat_meno_skoly_v_hlavicke)
					SetCaption();
			}
			form.Dispose();

			return dr;
		}

		public void menuVseobecne_Click()
		{
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}

			EditujVseobecne(this, false, false, false, false, false, false, false, false, false, false, false, false, false,false);
		}

		public void menuKoniec_Click()
		{
			Close();
		}

		public void menuNavod_Click()
		{
			// While the report designer is showing, help opens a fixed help page instead of the
			// general guide.
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REPORTOVAC)
			{
				Tools.UkazStrankuPomocSkolyOrg(1363);
				return;
			}

			UkazNavod();
		}

		public void menuPohladZoomIn_Click()
		{
			if (HAO != null)
				HAO.MainGridZoom(true, false);
		}

		public void menuPohladZoomOut_Click()
		{
			if (HAO != null)
				HAO.MainGridZoom(false, false);
		}

		public void menuPohladZoomReset_Click()
		{
			// The second argument set to true resets the zoom; the first argument is then passed
			// as true.
			if (HAO != null)
				HAO.MainGridZoom(true, true);
		}

		public void menuTlacivoComboTyp_SelectedIndexChanged()
		{
			// These three combo handlers check only the report, not HAO itself, before forwarding.
			if (HAO.DBReport != null)
				HAO.DBReport.menuTlacivoComboTyp_SelectedIndexChanged();
		}

		public void menuTlacivoComboTrieda_SelectedIndexChanged()
		{
			if (HAO.DBReport != null)
				HAO.DBReport.menuTlacivoComboTrieda_SelectedIndexChanged();
		}

		public void menuTlacivoComboReport_SelectedIndexChanged()
		{
			if (HAO.DBReport != null)
				HAO.DBReport.menuTlacivoComboReport_SelectedIndexChanged();
		}

		public void menuTlacivoPolickoPovodne_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPolickoPovodne_Click();
		}

		public void menuTlacivoNastavenieFarby_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoNastavenieFarby_Click();
		}

		public void menuTlacivoNastavenieSkrtat_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoNastavenieSkrtat_Click();
		}

		public void menuTlacivoStrana1_Click()
		{
			menuTlacivoStrana_Click(1);
		}

		public void menuTlacivoStrana2_Click()
		{
			menuTlacivoStrana_Click(2);
		}

		public void menuTlacivoStrana3_Click()
		{
			menuTlacivoStrana_Click(3);
		}

		public void menuTlacivoStrana4_Click()
		{
			menuTlacivoStrana_Click(4);
		}

		public void menuTlacivoStrana5_Click()
		{
			menuTlacivoStrana_Click(5);
		}

		public void menuTlacivoStrana6_Click()
		{
			menuTlacivoStrana_Click(6);
		}

		public void menuTlacivoStrana7_Click()
		{
			menuTlacivoStrana_Click(7);
		}

		public void menuTlacivoStrana8_Click()
		{
			menuTlacivoStrana_Click(8);
		}

		public void menuTlacivoStrana_Click(int ktora)
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoStrana_Click(ktora);
		}

		public void menuTlacivoPovelSave_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPovelSave_Click();
		}

		public void menuTlacivoPovelDiscard_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPovelDiscard_Click();
		}

		public void menuTlacivoPovelPrint_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPovelPrint_Click(false);
		}

		public void menuTlacivoPovelPrintSingle_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPovelPrint_Click(true);
		}

		public void menuTlacivoPovelOptions_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPovelOptions_Click();
		}

		public void menuTlacivoZoomIn_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoZoomIn_Click();
		}

		public void menuTlacivoZoomOut_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoZoomOut_Click();
		}

		public void menuTlacivoZoomCelaStrana_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoZoomCelaStrana_Click();
		}

		public void menuTlacivoZoomRozumnaSirka_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoZoomRozumnaSirka_Click();
		}

		/// <summary>
		/// Forwards false to the same report method that handles the all-fields command, so the two
		/// commands differ only in that flag.
		/// </summary>
		public void menuTlacivoPolickoJedno_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPolickoVsetky_Click(false);
		}

		public void menuTlacivoPolickoVsetky_Click()
		{
			if ((HAO == null ) || (HAO.DBReport == null))
				return;
			HAO.DBReport.menuTlacivoPolickoVsetky_Click(true);
		}

		public void btnKruzokStudentMesiac_Click()
		{
			m_KruzkyStudenti.EditKruzokStudentMesiac();
		}

		/// <summary>
		/// Receipts print only from saved data. Yes saves and clears the modified flag; No or
		/// Cancel abort.
		/// </summary>
		public void btnTlacPrijemku_Click()
		{
			if (m_KruzkyStudenti.GetModifiedFlag())
			{
				DialogResult dr = evberaMessageBox.Show(
					"Kým nie sú dáta uložené, nie je možné tlačiť ani príjmové doklady. Mám uložiť zadané dáta?",
					"evbeRa Agenda - Oznam",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.Yes)
				{
					m_KruzkyStudenti.Save(false);
					m_KruzkyStudenti.ClearModifiedFlag();
				}
				else
					return;
			}

			bool selectErr = false;
			// Starts at -1 so that the value 0 can only come from parsing a zero amount, which
			// picks the message below.
			double d = -1;
			try
			{
				// Its result is not used here; an exception from it sends the code to the error
				// path.
				GetSelectedKruzok();
				int idStud = -1;
				DataGridCell cell = this.GetDataGridZnamky().CurrentCell;
				// Column 0 of the current row holds the student id and the current cell holds the
				// amount. A missing or wrong-typed cell throws, which is caught as a selection
				// error.
				idStud = (int)GetDataGridZnamky()[cell.RowNumber, 0];
				d = Tools.ParseDouble((string)this.GetDataGridZnamky()[cell]);
				if ((d <= 0) || (idStud < 0))
					selectErr = true;
			}
			catch
			{
				selectErr = true;
			}

			if (selectErr)
			{
				// A parsed zero amount gets its own message. Every other error, including a
				// failure before parsing where d stays -1, asks the user to select an amount.
				if (d == 0)
					evberaMessageBox.Show(this, "Nie možné vytlačiť príjmový doklad, pretože suma je nulová.", "evbeRa Agenda - Oznam");
				else
					evberaMessageBox.Show(this, "Najskôr vyberte z tabuľky sumu, až potom bude možné tlačiť príjmový doklad.", "evbeRa Agenda - Oznam");
				return;
			}

			PrintFull(true);
		}

		private void menuSetDefaultViews_Click(object sender, System.EventArgs e)
		{
			DialogResult dr  = evberaMessageBox.Show(
				"Mám všetky pohľady na tabuľky prepísať originálnymi?\n"+
				"(Táto operácia má zmysel, ak ste si niektoré pohľady zmenili neúmyselne.)",
				"evbeRa Agenda - Otázka",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dr != DialogResult.Yes)
				return;

			// The pending-change flag is cleared because every layout file is about to be
			// overwritten with its default.
			MainGridLayoutChanged = false;
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Tools.GetLayoutDefaultDir());
			System.IO.FileInfo[] fis = di.GetFiles("*.*");
			for(int i=0; i<fis.Length; i++)
			{
				// Each file in the default layout folder overwrites the file of the same name in
				// the working layout folder.
				fis[i].CopyTo(Tools.GetLayoutDir()+"\\"+fis[i].Name, true);
			}

			if (m_currentlyShowing == Const.CONST_SHOWING_GRID)
			{
				try
				{
					// The current layout key is kept so the same view can be selected again after
					// the layout file is reloaded and the list is refilled.
					object oMenoPohladu = GetMainGrid().CurrentLayout.Key;
					LoadLayout(m_AktPohladFile);
					HT.FillComboPohlady();
					// Finds the entry whose text equals the saved key. If none matches, the
					// selection is left as the refill set it.
					for(int i=0; i<MC.comboPohlady.Items.Count; i++)
					{
						if (MC.comboPohlady.Items[i].ToString() == (string)oMenoPohladu)
						{
							MC.comboPohlady.SelectedIndex = i;
							break;
						}
					}
				}
				catch(Exception ex)
				{
					Tools.EvidujCrash(ex);
					MessageBox.Show("Chyba: "+ex.ToString(), "evbeRa Agenda - Chybové hlásenie");
				}
			}
		}

		public void menuVersionCheck_Click()
		{
			BeginWaitCursor();
			bool sMoje = Tools.VersionCheck(this, false);
			EndWaitCursor();

			// The next scheduled version check is set only when the check returns true.
			if (sMoje)
				m_UserRights.SetNextVersionCheck();

		}

		public void menuAgendaInternet_Click()
		{
			Tools.UkazStranku("http://www.school-portal.example/");
		}

		public void menuOrderOnline_Click()
		{
			Tools.UkazStranku("http://order.school-portal.example/order.php");
		}

		public void mnuPoslatStatistiky_Click()
		{
			HT.btnOdoslatStatistiky_Click();
		}

		public void mnuUlozitStatistiky_Click()
		{
			// Saving statistics needs the vouchers right, not the full right.
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.VZDELAVACIE_POUKAZY))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}

			TELVOTORTools.SaveData(this, true);
		}

		public void mnuFAQ_Click()
		{
			Tools.UkazStranku("http://help.school-portal.example/");
		}

		public void mnuTriedy_Click()
		{
			HLP.MainBarSelectItemIfEnabled("ItemTriedyZoznam");
		}

		public void mnuStudenti_Click()
		{
			HLP.MainBarSelectItemIfEnabled("ItemZoznam");
		}

		public void mnuUcitelia_Click()
		{
			HLP.MainBarSelectItemIfEnabled("ItemOtherUcitelia");
		}

		public void menuUciteliaKredity_Click()
		{
			m_Form.MainBar_Select("ItemUciteliaKredity");
		}

		public void mnuUcebne_Click()
		{
			HLP.MainBarSelectItemIfEnabled("ItemUcebna");
		}

		public void mnuSkoly_Click()
		{
			HLP.MainBarSelectItemIfEnabled("ItemZriadSkola");
		}

		/// <summary>
		/// The engine key picks the importer; an unknown key imports nothing and shows no message.
		/// The start page is shown only after a successful import.
		/// </summary>
		public void menuImportUniversal(string engine)
		{
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}

			if (!HandleLayoutChanged())
				return;

			string s = "Program evbeRaAgenda môže načítať dáta z iných programov. Ak už máte zadané relevantné údaje, využite túto funkciu.";
			s += " Zavrite prosím ostatné programy, aby ste predišli prípadným konfliktom počas prístupu k dátam.";
			MsgHelp mh = new MsgHelp(s, 1131);
			mh.ShowDialog();
			mh.Dispose();

			bool success = false;
			try
			{
				bool impSucc = false;
				switch (engine)
				{
					case "ba":
					{
						importBA impBa = new importBA(this);
						impSucc = impBa.doImport();
					}
						break;
					case "doklady":
					{
						importDoklady impDoklady = new importDoklady(this);
						impSucc = impDoklady.doImport();
					}
						break;
					case "telvotor":
					{
						importTELVOTOR impTELVOTOR = new importTELVOTOR(this);
						impSucc = impTELVOTOR.doImport();
					}
						break;
					case "agenda2":
					{
						importAgenda2 impA2 = new importAgenda2(this);
						impSucc = impA2.doImport();
					}
						break;
				}
				if (impSucc)
				{
					success = true;
					evberaMessageBox.Show(this, "Načítanie dát prebehlo úspešne.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
				}
			}
			catch(Exception ex)
			{
				// A progress window left open by a failed import is closed before the error
				// message is shown.
				if (mainProgress != null)
				{
					mainProgress.Close();
					mainProgress = null;
				}
				Tools.EvidujCrash(ex);
				evberaMessageBox.Show("Import sa nepodaril.\n"+ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			}

			// Closes any progress window still open after a successful or failed import; the null
			// assignment keeps the close from running twice.
			if (mainProgress != null)
			{
				mainProgress.Close();
				mainProgress = null;
			}

			if (success)
				ShowStartPage();

			// Ends the wait cursor on every path that reaches this line, including a failed
			// import.
			EndWaitCursor();
		}

		public void menuImportBA_Click()
		{
			menuImportUniversal("ba");
		}

		public void menuImportDoklady_Click()
		{
			menuImportUniversal("doklady");
		}

		public void menuImportESkola_Click()
		{
			agenda2.frmImportESkola.ImportESkola(this);
		}

		public void menuImportProforient_Click()
		{
			agenda2.frmImportProforient.ImportProforient(this);
		}

		public void menuImportTELVOTOR_Click()
		{
			menuImportUniversal("telvotor");
		}

		public void menuItemOtazkyNavrhy_Click()
		{
			HT.buttonFeedback_Click();
		}

		public void mnuPrechod_Click()
		{
			if (HandleLayoutChanged())
				DoPrechod();
		}

		/// <summary>
		/// Needs the full right and no pending layout change. Both checks are repeated here even
		/// though the menu handler already checked the layout.
		/// </summary>
		private void DoPrechod()
		{
			if (!this.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}

			if (!HandleLayoutChanged())
				return;

			ShowStartPage();

			frmPrechodVyberRok fPVR = new frmPrechodVyberRok(this);
			DialogResult dr = fPVR.ShowDialog();
			if (dr != DialogResult.OK)
			{
				fPVR.Dispose();
				return;
			}

			// When the user does not pick the current year, the program switches to the previous
			// year for the transition and switches back afterwards.
			if (!fPVR.m_bTento)
				ChangeYear(m_CurrentYear - 1);

			// School type "8" uses a separate transition dialog; every other type uses the
			// standard one.
			bool specUpravy = this.m_DataManag.GetSchoolType() == "8";
			if (specUpravy)
			{
				frmPrechodSkoly fP = new frmPrechodSkoly(this);
				fP.ShowDialog(this);
				fP.Dispose();
			}
			else
			{
				frmPrechod fP = new frmPrechod(this);
				fP.ShowDialog(this);
				fP.Dispose();
			}

			// fPVR is disposed only after this second read of its choice, so both year switches
			// see the same value.
			if (!fPVR.m_bTento)
				ChangeYear(m_CurrentYear + 1);
			fPVR.Dispose();

			ShowStartPage();

		}

		private void ShowCinnostUcitel()
		{
			m_CurrentViewTable = "Cinnost_ucitel";
			// The layout file name is cleared so that this view does not load the previous view's
			// saved layout.
			m_AktPohladFile = "";
			ShowBasicType((int)SHOWING.NASTAVENIE_UCITEL_CINNOST);
		}

		public void btnVytazenieUcitelov_Click()
		{
			frmUcitelia frmU = new frmUcitelia(this);
			frmU.ShowDialog(this);
			frmU.Dispose();
		}

		public void mnuKdeJeDatabaza_Click()
		{
			// Opening the database location dialog needs basic registration and the full right.
			if (!CheckRegistrationAndAdmin(this))
				return;

			MultiUser mu = new MultiUser(this);
			mu.ShowDialog(this);
			mu.Dispose();
		}
	}
}

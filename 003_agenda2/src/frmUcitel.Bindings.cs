/*
 * Binds one record from m_DataRow to the controls of this edit dialog, limits what can be edited
 * by the current user's rights, and undoes the bindings in ClearBindings. SetBindings fills the
 * lookup combos only on its first call and then binds the row, the optional RIS and Kvalif data,
 * and the login rights list. ClearBindings has to run before SetBindings binds the controls again.
 * The rights shown in listPrava are rows of the dataset's Rights table filtered by UcitelID, and
 * they are added, deleted and redrawn by the handlers at the end. m_nZmenaCheckCanLogin lets code
 * change checkCanLogin without the confirmation prompt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using MainTools;
using System.Data.SqlClient;
using Microsoft.Win32;
using agenda2.Statistiky;
using agenda2.Statistiky.Kvalif2005;
using agenda2.Pristup;

namespace agenda2
{
	public partial class frmUcitel : AgendaDialog
	{
		public override void SetBindings()
		{
			// m_bWasInit makes the combo fills and the fixed comboPlnyUvazok items run once per
			// dialog instance. Later calls, for example after moving to another record, only
			// rebind.
			if (!m_bWasInit)
			{
				//Naplnime combo box s typmi titulov
				m_Form.m_DataManag.FillCombo("", "cbTitul", comboTitulPred);
				// Both title combos load the same cbTitul list. Only the Tag values set below tell
				// them apart.
				m_Form.m_DataManag.FillCombo("", "cbTitul", comboTitulPo);

				//Naplnime combo box typmi ucebni
				m_Form.m_DataManag.FillCombo("", "cbUcebna", comboUcebna);

				//Naplnime combo box s typmi zamestnancov
				m_Form.m_DataManag.FillCombo("", "cbZamestnanecTyp", comboZamestnanecTyp);

				//Naplnime combo box s typmi pohlavi
				m_Form.m_DataManag.FillCombo("", "cbPohlavie", comboPohlavie);

				//Naplnime combo box s platovými triedami
				m_Form.m_DataManag.FillComboPlatovaTrieda(comboPlatovaTrieda);

                //Naplnime combo box s okresmi
                m_Form.m_DataManag.FillCombo("", "cbOkres", comboOkresNarodenia);
                m_Form.m_DataManag.FillCombo("", "cbOkres", comboOkresDomov);

                //Naplnime combo box s pracovnymi triedami
                m_Form.m_DataManag.FillComboPracovnaTrieda(comboPracovnaTrieda);

				// The Skoly table is loaded before comboSkoly is filled from cbSkoly.
				m_Form.m_DataManag.FillSimple("Skoly");
				m_Form.m_DataManag.FillCombo("", "cbSkoly", comboSkoly);

				// With m_povolitRIS off, the two extra combos and their labels are hidden instead
				// of filled. The later selection block for them is skipped by the same flag.
				if (MainForm.m_povolitRIS) {
					m_Form.m_DataManag.FillSimple("UcitelRIS");
					// LoadDataCiselnik can return null. In that case the fill is skipped and the
					// combo stays empty.
					List<FCItem> tmpFCItems = FilterCombo.LoadDataCiselnik("zdravotna_poistovna");
					if (tmpFCItems != null) {
						m_Form.m_DataManag.FillComboFCItems(comboZdravotnaPoistovna, tmpFCItems);
					}

					tmpFCItems = FilterCombo.LoadDataCiselnik("rodinny_stav");
					if (tmpFCItems != null) {
						m_Form.m_DataManag.FillComboFCItems(comboRodinnyStav, tmpFCItems);
					}

					
				} else {
					comboZdravotnaPoistovna.Visible = false;
					labelZdravotnaPoistovna.Visible = false;
					comboRodinnyStav.Visible = false;
					labelRodinnyStav.Visible = false;
				}



				m_bWasInit = true;

				comboTitulPred.Tag = "p_pozicia=1";
				comboTitulPo.Tag = "p_pozicia=2";

				// The items carry the values 1, 0, 2, 3 in display order, so the saved value is
				// matched against mValue further down rather than used as an index.
				comboPlnyUvazok.BeginUpdate();
				comboPlnyUvazok.Items.Clear();
				comboPlnyUvazok.Items.Add(new ComboItem(1, "Plný úväzok"));
				comboPlnyUvazok.Items.Add(new ComboItem(0, "Čiastočný úväzok - zamestnanec"));
				comboPlnyUvazok.Items.Add(new ComboItem(2, "Čiastočný úväzok - dohoda"));
				comboPlnyUvazok.Items.Add(new ComboItem(3, "Čiastočný úväzok - externý zamestnanec"));
				comboPlnyUvazok.EndUpdate();
			}

			// This is a direct cast, so it throws if UcitelID is DBNull.
			int rowUcitelID = (int)m_DataRow["UcitelID"];

			BindText(editMeno, "p_meno");
			BindCombo(comboTitulPred, "TitulID_pred");
			BindText(editPriezvisko, "p_priezvisko");
			BindText(editRodnePriezvisko, "p_rodne_priezvisko");
			BindCombo(comboTitulPo, "TitulID_po");
			BindText(editRodneCislo, "p_rodne_cislo");
			BindCombo(comboPohlavie, "p_pohlavie");
			BindText(editCisloOP, "p_cislo_op");
			BindText(editCisloPasu, "p_cislo_pasu");
			BindText(editPoistenie, "p_poistenie");
			BindCalendar(comboDatNarodenia, m_DataRow, "p_narodeny_datum", m_strTable);
			BindText(editMiestoNarodenia, "p_narodeny_miesto");
            BindCombo(comboOkresNarodenia, "p_narodeny_okres");
			BindText(editUlica, "p_domov_ulica");
			BindText(editPSC, "p_domov_psc");
			BindText(editMesto, "p_domov_mesto");
			BindCombo(comboOkresDomov, "p_domov_okres");
			BindText(editTelDomov, "p_domov_telefon");
			BindText(editTel, "p_praca_telefon");
			BindText(editMobil, "p_mobil");
			BindText(editMail, "p_mail");

			BindCombo(comboUcebna, "UcebnaID");

			BindText(editHeslo, "p_heslo");
			BindText(editSkratka, "p_skratka");

			BindNumber(editUvazok, "p_uvazok");
			BindNumber(editRozsahPrace, "p_rozsah_prace");
			BindText(editCisloKarty, "p_cislo_karty");

			// The confirmation field is filled with the stored password and not bound.
			// CheckSediaHesla therefore sees the two fields as equal until the user edits one of
			// them.
			editHeslo2.Text = m_DataRow["p_heslo"].ToString();

			//Vybrany typ zamestnanca
			BindCombo(comboZamestnanecTyp, "TypZamestnanca");

			BindCombo(comboSkoly, "SkolaID");

			// Ties the control to the stupen lookup and restricts it to lookup entries. KodID then
			// gets the raw column value, which may be DBNull.
			editStupenVzdelania.SetDataCiselnik("stupen", m_DataRow, "p_stupen_vzdelania", "");
			editStupenVzdelania.SetVzdyCiselnik();
			editStupenVzdelania.SetAllowsAnyText(false);
			editStupenVzdelania.KodID = m_DataRow["p_stupen_vzdelania"];

            //Platová trieda a pracovná trieda
            comboPlatovaTrieda.SelectedIndex = -1;
            // SelectedIndex is reset first so no earlier selection stays in place when the
            // SelectedValue binding is added. The same is done for comboPracovnaTrieda.
            comboPlatovaTrieda.DataBindings.Add("SelectedValue", m_DataRow, "p_platova_trieda");

            comboPracovnaTrieda.SelectedIndex = -1;
            comboPracovnaTrieda.DataBindings.Add("SelectedValue", m_DataRow, "p_pracovna_trieda");

            //www prihlasovanie
            BindText(editwwwlogin, "p_www_login");
			BindText(editwwwheslo, "p_www_heslo");

			//Moze sa prihlasit do Agendy
			m_nZmenaCheckCanLogin++;
			// The counter is raised around this binding and the rights fill. If the binding fires
			// checkCanLogin_CheckedChanged, the handler then skips the confirmation and the
			// deletion of rights.
			BindCheckBox(checkCanLogin, m_DataRow, "p_canLogin", m_strTable);
			ShowAdmin(checkCanLogin.Checked);

			//Vypln prava
			if (checkCanLogin.Checked)
			{
				// The rights list is filled only when login is allowed. Otherwise ShowAdmin has
				// already hidden its group.
				FillRightsList();
			}
			m_nZmenaCheckCanLogin--;


			if (MainForm.m_povolitRIS) {
				// The UcitelRIS row may not exist. In that case, or when a column is null, -1 is
				// passed to ComboSelectValue.
				m_DataRowUcitelRIS = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(rowUcitelID);
				DataManag.ComboSelectValue(comboZdravotnaPoistovna, (m_DataRowUcitelRIS != null && !m_DataRowUcitelRIS.Isp_zdravotna_poistovnaNull()) 
					? m_DataRowUcitelRIS.p_zdravotna_poistovna : -1);

				
				DataManag.ComboSelectValue(comboRodinnyStav, (m_DataRowUcitelRIS != null && !m_DataRowUcitelRIS.Isp_rodinny_stavNull()) 
					? m_DataRowUcitelRIS.p_rodinny_stav : -1);
			}


			//Kvalifikacne udaje
			if ((mKvalif2005 != null) || (mKvalif2005_2 != null)) {
				// Both flags are passed so KvalifSetBindingsB knows which of the two Kvalif
				// objects exist.
				KvalifSetBindingsB(mKvalif2005 != null, mKvalif2005_2 != null);
			}
			if (mKvalif2005_3 != null) {
				KvalifSetBindingsC();
			}


			// The default is 1 when the column is not an int, for example DBNull. If no item has a
			// matching mValue, the selection is left as it was.
			int nPlnyUvazok = 1;
			if (m_DataRow["p_plny_uvazok"] is int)
				nPlnyUvazok = (int)m_DataRow["p_plny_uvazok"];
			for (int i = 0; i < comboPlnyUvazok.Items.Count; i++)
			{
				if (((ComboItem)comboPlnyUvazok.Items[i]).mValue == nPlnyUvazok)
				{
					comboPlnyUvazok.SelectedIndex = i;
					break;
				}
			}

			// The DBNull test short-circuits before the cast. Any value above zero checks the box,
			// so 2 gives checked and 0 gives unchecked.
			checkPrerusenie.Checked = (m_DataRow["p_prerusenie"] != System.DBNull.Value) && (((int)m_DataRow["p_prerusenie"]) > 0);
			checkMaterska.Checked = (m_DataRow["p_materska"] != System.DBNull.Value) && (((int)m_DataRow["p_materska"]) > 0);
			checkUcitelMS.Checked = (m_DataRow["p_ucitel_ms"] != System.DBNull.Value) && (((int)m_DataRow["p_ucitel_ms"]) > 0);

			// Index i is bound to column "p_user" + (i + 1), so txtUsers[0] maps to p_user1.
			for (int i = 0; i < this.txtUsers.Length; i++)
				BindText(txtUsers[i], "p_user" + (i + 1));


			//Zistim, ci ma pravo menit vsetko, alebo iba informacne
			m_maPravoMenitVsetko = (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
				m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.UCITELIA_UDAJE));
            // Full editing needs the ALL or UCITELIA_UDAJE right. Changing the password needs ALL,
            // or a record whose UcitelID equals the logged-in user's ID.
            m_maPravoMenitHeslo = (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL));
			if (!m_maPravoMenitHeslo && ((int)m_DataRow["UcitelID"] == m_Form.m_UserRights.GetUserID()))
				m_maPravoMenitHeslo = true;

			// Without full editing rights, navigation and save-and-new are hidden and most fields
			// are locked. Fields not listed here, such as the address, phone and mail edits, stay
			// editable.
			if (!m_maPravoMenitVsetko)
			{
				btnNext.Visible = false;
				btnPrev.Visible = false;
				btnOKAndNew.Visible = false;
				editPriezvisko.ReadOnly = true;
				editMeno.ReadOnly = true;
				editSkratka.ReadOnly = true;
				editRodneCislo.ReadOnly = true;
				editCisloKarty.ReadOnly = true;
				editCisloOP.ReadOnly = true;
				editCisloPasu.ReadOnly = true;
				editPoistenie.ReadOnly = true;
				editUvazok.ReadOnly = true;
				editRozsahPrace.ReadOnly = true;
				editwwwlogin.ReadOnly = true;
                editRodnePriezvisko.ReadOnly = true;
				comboPlatovaTrieda.Enabled = false;
                comboPracovnaTrieda.Enabled = false;
                comboUcebna.Enabled = false;
				comboZamestnanecTyp.Enabled = false;
				comboTitulPo.Enabled = false;
				comboTitulPred.Enabled = false;
				comboDatNarodenia.Enabled = false;
				comboPohlavie.Enabled = false;
				comboPlnyUvazok.Enabled = false;
				checkPrerusenie.Enabled = false;
				checkMaterska.Enabled = false;
				checkUcitelMS.Enabled = false;
				checkCanLogin.Enabled = false;
				btnPridaj.Visible = false;
				btnZmazat.Visible = false;
				btnFotka.Enabled = false;
				kartyCisla.Enabled = false;
				comboSkoly.Enabled = false;
				editStupenVzdelania.Enabled = false;
				comboZdravotnaPoistovna.Enabled = false;
				comboRodinnyStav.Enabled = false;
			}


			// This is true whenever the user lacks ALL, even when editing their own record. So the
			// admin group, the rights buttons and the photo button are only available to holders
			// of ALL.
			if (!m_maPravoMenitHeslo || !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				groupBoxCymeZa.Visible = false;
				checkCanLogin.Enabled = false;
				btnPridaj.Visible = false;
				btnZmazat.Visible = false;
				btnFotka.Enabled = false;
			}
			comboRegister.Enabled = m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV);
			btnLoginGeneruj.Enabled = m_maPravoMenitHeslo;
			btnLoginZmen.Enabled = m_maPravoMenitHeslo;
			// The www login and password edits are never enabled here.
			editwwwlogin.Enabled = false;
			editwwwheslo.Enabled = false;

			// The Contains check stops the tab from being added twice across repeated SetBindings
			// calls. The Rights table is loaded before the tab appears.
			if (m_maPravoMenitHeslo && !superTab.Tabs.Contains(tabAdministracia))
			{
				//Zistim pripojene prava k uzivatelovi
				m_Form.m_DataManag.FillSimple("Rights");

				superTab.Tabs.Add(tabAdministracia);
			}


			// The key column name is built from the table name, so if m_strTable is "Ucitel" the
			// column read is "UcitelID".
			MainTools.Tools.ObrazokTabulkaInit(m_strTable, (int)m_DataRow[m_strTable + "ID"], btnFotka);



			ShowISICdata();

			int hideValue = m_DataRow["p_www_hide"] == DBNull.Value ? 0 : (int)m_DataRow["p_www_hide"];
			// The value is clamped to the three combo entries: DBNull gives 0, 5 gives 2, and -1
			// gives 0.
			comboWwwHide.SelectedIndex = Math.Min(2, Math.Max(0, hideValue));


            controlPristupEditor.StartEditPristup(m_Form, (int)m_DataRow["UcitelID"]);

			// The handler is called directly with nulls so the dialog matches whichever tab is
			// selected now.
			superTab_SelectedTabChanged(null, null);

			// The second argument is true when p_isic_cislo is not empty.
			KartyCisla tmpKartyCisla = KartyCisla.InitFromString(m_DataRow["p_cislo_cipu"].ToString(), 
				(m_DataRow["p_isic_cislo"].ToString() != ""));
			kartyCisla.Data = tmpKartyCisla;

			//Zoberiem povodne meno uzivatela
			m_originalMeno = m_DataRow["p_meno"].ToString().Trim();
			m_originalPriezvisko = m_DataRow["p_priezvisko"].ToString().Trim();


			// Builds labelAbout from the current year's classes. A class goes in the first list if
			// this person is UcitelID_triedy or UcitelID_triedny2, and in the second if they are
			// UcitelID_zastupca. Each class is named by p_skratka, falls back to Meno, and is
			// skipped if both are empty. For example, two matching classes give "Triedny: 1.A,
			// 2.B". p_pohlavie "2" selects the feminine wording, and the two lines are joined with
			// CRLF.
			if (MainForm.m_reg2012cached) {
				string triednyText = "";
				string zastupkaText = "";
				string zastupcaText = "";
				MainDataSet.TriedaRow[] m_triedyZoznam = m_Form.m_DataManag.GetTriedyZoznam(false);
				string strSkratka;
				foreach (MainDataSet.TriedaRow rowTrieda in m_triedyZoznam) {
					if (rowTrieda.YearID == m_Form.m_CurrentYear) {
						strSkratka = rowTrieda["p_skratka"].ToString().Trim();
						if (strSkratka == "")
							strSkratka = rowTrieda["Meno"].ToString().Trim();
						if (strSkratka == "")
							continue;

						if ((!rowTrieda.IsUcitelID_triedyNull() && rowTrieda.UcitelID_triedy == rowUcitelID) ||
							(!rowTrieda.IsUcitelID_triedny2Null() && rowTrieda.UcitelID_triedny2 == rowUcitelID)) {

							if (zastupkaText != "") {
								zastupkaText += ", ";
							}
							zastupkaText += strSkratka;
						}


						if (!rowTrieda.IsUcitelID_zastupcaNull() && rowTrieda.UcitelID_zastupca == rowUcitelID) {

							if (zastupcaText != "") {
								zastupcaText += ", ";
							}
							zastupcaText += strSkratka;
						}
					}
				}

				if (zastupkaText != "") {
					if (triednyText != "") {
						triednyText += "\r\n";
					}
					if (m_DataRow["p_pohlavie"].ToString() == "2") {
						triednyText += "Triedna: " + zastupkaText;
					} else {
						triednyText += "Triedny: " + zastupkaText;
					}
				}

				if (zastupcaText != "") {
					if (triednyText != "") {
						triednyText += "\r\n";
					}
					if (m_DataRow["p_pohlavie"].ToString() == "2") {
						triednyText += "Zástupkyňa: " + zastupcaText;
					} else {
						triednyText += "Zástupca: " + zastupcaText;
					}
				}

				labelAbout.Text = triednyText;
			}

			// The move-rights button stays hidden once it has been clicked in this dialog, or for
			// users without ALL.
			if (uzBoloKliknuteBtnPresun || !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) {
				btnPresunutPrava.Visible = false;
			}

			//Combo je vylsnuty vzdy
			comboUcitelPresunPrav.Visible = false;
		}

		/// <summary>
		/// Removes the bindings added in SetBindings, since adding a second binding for the same
		/// property throws in WinForms. It also resets the frmKartaCislo listening fields, clears
		/// the Kvalif objects and rows, and releases the photo, the Skolenia and RIS tab controls,
		/// and the RIS row.
		/// </summary>
		public override void ClearBindings()
		{
			editMeno.DataBindings.Clear();
			comboTitulPred.DataBindings.Clear();
			editPriezvisko.DataBindings.Clear();
			editRodnePriezvisko.DataBindings.Clear();
			comboTitulPo.DataBindings.Clear();
			editRodneCislo.DataBindings.Clear();
			comboPohlavie.DataBindings.Clear();
			editCisloOP.DataBindings.Clear();
			editCisloPasu.DataBindings.Clear();
			editPoistenie.DataBindings.Clear();
			comboDatNarodenia.DataBindings.Clear();
			editMiestoNarodenia.DataBindings.Clear();
			comboOkresNarodenia.DataBindings.Clear();
            comboOkresDomov.DataBindings.Clear();
			editUlica.DataBindings.Clear();
			editPSC.DataBindings.Clear();
			editMesto.DataBindings.Clear();
			editTelDomov.DataBindings.Clear();
			editTel.DataBindings.Clear();
			editMobil.DataBindings.Clear();

			comboUcebna.DataBindings.Clear();
			comboZamestnanecTyp.DataBindings.Clear();

			editHeslo.DataBindings.Clear();
			checkCanLogin.DataBindings.Clear();

			editSkratka.DataBindings.Clear();
			editUvazok.DataBindings.Clear();
			editRozsahPrace.DataBindings.Clear();
			editMail.DataBindings.Clear();
			editCisloKarty.DataBindings.Clear();

			editwwwlogin.DataBindings.Clear();
			editwwwheslo.DataBindings.Clear();

			comboPlatovaTrieda.DataBindings.Clear();
            comboPracovnaTrieda.DataBindings.Clear();
			comboSkoly.DataBindings.Clear();

			editStupenVzdelania.DataBindings.Clear();

			// These fields are reached through the type name and not an instance.
			frmKartaCislo.m_pocuvajCitacku = false;
			frmKartaCislo.m_pocuvajCitackuTextBox = null;

			if (mKvalif2005 != null) {
				mKvalif2005.ClearBindings();
			}
			if (mKvalif2005_2 != null) {
				mKvalif2005_2.ClearBindings();
			}
			if (mKvalif2005_3 != null) {
				mKvalif2005_3.ClearBindings();
			}
			this.m_DataRowKvalifB = null;
			this.m_DataRowKvalifC = null;

			for (int i = 0; i < this.txtUsers.Length; i++)
				txtUsers[i].DataBindings.Clear();

			// The image is disposed before the reference is dropped so its resources are freed.
			// SetBindings loads a new one through ObrazokTabulkaInit.
			if (this.btnFotka.Image != null)
			{
				this.btnFotka.Image.Dispose();
				this.btnFotka.Image = null;
			}

			// The control is unbound, detached from its parent and disposed, then set to null so a
			// second ClearBindings skips it.
			if (this.m_controlTabSkolenia != null) {
				this.m_controlTabSkolenia.ClearBindings();
				this.m_controlTabSkolenia.Parent.Controls.Remove(this.m_controlTabSkolenia);
				this.m_controlTabSkolenia.Dispose();
				this.m_controlTabSkolenia = null;
			}

			if (this.m_controlTabRIS != null) {
				this.m_controlTabRIS.ClearBindings();
				this.m_controlTabRIS.Parent.Controls.Remove(this.m_controlTabRIS);
				this.m_controlTabRIS.Dispose();
				this.m_controlTabRIS = null;
			}


			this.m_DataRowUcitelRIS = null;
		}

		/// <summary>
		/// The entered uvazok text is kept across OnOKAndNew. When that returns true, the text is
		/// put back and written to the row: "12" stores 12, while an empty string or text int.Parse
		/// rejects stores DBNull.
		/// </summary>
		protected override void btnOKAndNew_Click(object sender, System.EventArgs e)
		{
			bool bKvalifikaciaB = false;

			string strUvazok = editUvazok.Text;

			// If a Kvalif tab was active, the dialog returns to tabKvalifB1 with focus on the
			// surname after saving.
			if ((superTab.SelectedTab == tabKvalifB1) || (superTab.SelectedTab == tabKvalifB2) || (superTab.SelectedTab == tabKvalifC)) {
				bKvalifikaciaB = true;
			}


			if (OnOKAndNew()) {
				//Aby sa nevypisalo " p.p."
				editUvazok.Text = strUvazok;
				try {
					if (strUvazok != "") {
						m_DataRow["p_uvazok"] = int.Parse(strUvazok);
					} else {
						m_DataRow["p_uvazok"] = System.DBNull.Value;
					}
				} catch {
					m_DataRow["p_uvazok"] = System.DBNull.Value;
				}

				if (bKvalifikaciaB) {
					superTab.SelectedTab = tabKvalifB1;
					editPriezvisko.Focus();
				}
			}
		}

		/// <summary>
		/// Passwords are compared only when login is allowed. A mismatch shows a message and
		/// returns false.
		/// </summary>
		private bool CheckSediaHesla()
		{
			if (checkCanLogin.Checked && (editHeslo.Text != editHeslo2.Text))
			{
				MessageBox.Show("Zadané heslá nie sú rovnaké.", "Agenda - Oznam");
				return false;
			}
			else
			{
				return true;
			}
		}


		public override void SetIDs()
		{
			// A new record gets a fresh ID and login switched off.
			m_DataRow["UcitelID"] = m_Form.m_DataManag.GetNewID();
			m_DataRow["p_canLogin"] = false;
			m_DataRow["TypZamestnanca"] = 4 ; //zatial natvrdo ucitel/strednej skolu
		}

		/// <summary>
		/// Checks the main row first, then the KvalifB, KvalifC and RIS rows when they are loaded.
		/// The first changed row returns true.
		/// </summary>
		public override bool IsDatabaseDataChanged()
		{
			if (IsDataRowChanged(m_DataRow, m_strTable)) {
				return true;
			}

			if (m_DataRowKvalifB != null) {
				if (IsDataRowChanged(m_DataRowKvalifB, "KvalifB")) {
					return true;
				}
			}
			if (m_DataRowKvalifC != null) {
				if (IsDataRowChanged(m_DataRowKvalifC, "KvalifC")) {
					return true;
				}
			}
			if (m_DataRowUcitelRIS != null) {
				if (IsDataRowChanged(m_DataRowUcitelRIS, "UcitelRIS")) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The new right row gets a fresh ID and this record's UcitelID before the dialog edits it.
		/// On OK, the dialog's m_Row is added to Rights and the list is redrawn.
		/// </summary>
		private void btnPridaj_Click(object sender, System.EventArgs e)
		{
			MainDataSet.RightsRow tmpRow = m_Form.GetDataSet().Rights.NewRightsRow();
			UserRightEdit editDlg = new agenda2.UserRightEdit(m_Form);
			tmpRow["ID"] = m_Form.m_DataManag.GetNewID();
			tmpRow["UcitelID"] = m_DataRow["UcitelID"];
			editDlg.Edit(tmpRow);
			editDlg.ShowDialog(this);
			if (editDlg.DialogResult == DialogResult.OK)
			{
				m_Form.GetDataSet().Rights.AddRightsRow(editDlg.m_Row);
				FillRightsList();
			}
			else
				tmpRow = null;
			editDlg.Dispose();
		}

		/// <summary>
		/// ListView.Clear also removes the columns, so they are added again on every call.
		/// </summary>
		private void FillRightsList()
		{
			listPrava.Clear();

			listPrava.Columns.Add("Používateľské právo", 400, HorizontalAlignment.Left);
			listPrava.Columns.Add("Vidieť/meniť", 100, HorizontalAlignment.Left);

			listPrava.View = View.Details;
			listPrava.SmallImageList = m_Form.m_ImageListSmall;

			MainDataSet.RightsRow[] rows;

			// Default Select returns only current rows, so rights deleted with Delete() no longer
			// appear.
			rows = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("UcitelID = " + m_DataRow["UcitelID"]);


			// Items follow the order of UserRights.RightsList, not the order of the rows. A row
			// whose RightTypeID is not in RightsList is never shown.
			for (int i = 0; i < UserRights.RightsList.GetLength(0); i++)
			{
				for (int j = 0; j < rows.GetLength(0); j++)
				{
					if ((int)rows[j]["RightTypeID"] == (int)UserRights.RightsList[i].RightTypeID)
					{
						ListViewItem tmpItem = new ListViewItem();
						UserRights.SetListViewItemStyle(i, tmpItem);
						tmpItem.Text = UserRights.GetDescription(m_Form, rows[j]);
						// Tag holds the right's ID, which btnZmazat_Click uses to find the row.
						tmpItem.Tag = rows[j]["ID"];

						// A flag of 0 shows "Aj meniť" and 1 shows "Iba vidieť". Any other value
						// adds no second column.
						int iAllowUpdate = Tools.StrToInt(rows[j]["p_read_edit_flag"].ToString(), 0);
						if (iAllowUpdate == 0)
							tmpItem.SubItems.Add("Aj meniť");
						else if (iAllowUpdate == 1)
							tmpItem.SubItems.Add("Iba vidieť");

						listPrava.Items.Add(tmpItem);
					}
				}
			}


		}

		private void checkCanLogin_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowAdmin(checkCanLogin.Checked);

			if (checkCanLogin.Checked)
			{
				//Zaroven naplnim listPrava
				FillRightsList();
			}
			else
			{
				// The prompt and deletion run only for user changes, not while SetBindings holds
				// the counter above zero.
				if (m_nZmenaCheckCanLogin <= 0) {
					string strText = "Naozaj chcete učiteľovi zakázať prístup do programu Agenda";
					if (listPrava.Items.Count > 0) {
						strText += " a vymazať všetky doteraz zadané používateľské práva";
					}
					strText += "?";

					DialogResult dr = evberaMessageBox.Show(this, strText, "Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (dr == DialogResult.Cancel || dr == DialogResult.No)
					{
						// Setting Checked back to true raises this handler again, which shows the
						// admin group and refills the list.
						checkCanLogin.Checked = true;
						return;
					}
					else if (dr == DialogResult.Yes)
					{
						//Vymaz vsetkych prav uzivatela
						foreach (DataRow tmpRow in m_Form.GetDataSet().Rights.Select("UcitelID=" + m_DataRow["UcitelID"]))
						{
							tmpRow.Delete();
						}
					}
				}

				FillRightsList();
			}
		}

		private void ShowAdmin(bool bVisible)
		{
			groupBoxAdmin.Visible = bVisible;
		}

		private void btnZmazat_Click(object sender, System.EventArgs e)
		{
			if (listPrava.SelectedItems.Count < 1)
				return;
			// The selected item's Tag is the right ID stored by FillRightsList.
			int nSelRightID = (int)(listPrava.SelectedItems[0].Tag);
			MainDataSet.RightsRow rowRight = m_Form.GetDataSet().Rights.FindByID(nSelRightID);
			rowRight.Delete();
			FillRightsList();
		}



	}


}

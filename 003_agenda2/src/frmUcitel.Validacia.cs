/*
 * Validation and event handlers for a record-editing dialog, where the record is held in
 * m_DataRow. ValidateControlsEx runs a fixed sequence of checks and stops at the first failure. On
 * failure it shows a message, selects the right tab, focuses the offending control and returns
 * false. Along the way it copies control values into m_DataRow and into related rows (KvalifB,
 * KvalifC, UcitelRIS) and writes those related rows through m_DataManag. The KvalifB/KvalifC rows
 * and the lookup tables of used numbers and nicks are built once by KvalifSetBindingsB/C, and
 * ValidateControlsEx relies on that state. The remaining handlers clear combo values on Delete,
 * derive birth date and gender from the birth number, generate web logins, and lazily create tab
 * controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using agenda2.Statistiky.Kvalif2005;

namespace agenda2
{
	public partial class frmUcitel : AgendaDialog
    {
      override public bool ValidateControlsEx()
      {
          // Set by either required-name check so that one shared message covers both surname and
          // first name.
          bool bChyba = false;

          object obj = m_DataRow["p_priezvisko"];
          // A missing value is null, DBNull, or an empty string; a surname of only spaces counts
          // as present.
          if (obj == null || obj == DBNull.Value || ((string)obj).Equals(""))
              bChyba = true;
          obj = m_DataRow["p_meno"];
          if (obj == null || obj == DBNull.Value || ((string)obj).Equals(""))
              bChyba = true;

          if (bChyba)
          {
              MainTools.evberaMessageBox.Show("Priezvisko a meno sú povinné údaje.", "Edux Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              editPriezvisko.Focus();
              return false;
          }

          // The password-match check runs before anything is written to other tables, so a
          // mismatch leaves Rights untouched.
          if (!CheckSediaHesla())
              return false;

          // This update runs before the login, quality and qualification checks below, so it is
          // persisted even if one of those later checks returns false.
          m_Form.m_DataManag.Update("Rights");

          // The quality check applies only to users holding the ALL right, and only while the
          // password box is enabled and non-empty; any score below 0.5 is rejected.
          if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && editwwwheslo.Enabled 
              && editwwwheslo.Text != "" && DataCheck.SkontrolujKvalituHesla(editwwwlogin.Text, editwwwheslo.Text) < 0.5) 
          {
              this.superTab.SelectedTab = tabKontakt;
              MainTools.evberaMessageBox.Show(this, "Heslo na prihlasovanie na školské www stránky je nedostatočné. Zvoľte prosím heslo, ktoré nie je uhádnuteľné - aspoň 5 znakov a najlepšie také, ktoré obsahuje aj čísla aj písmená.", "Edux Agenda - Oznam");
              editwwwheslo.Focus();
              return false;
          }

          if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && editwwwlogin.Text != "")
          {
              // ExistujeTakyLogin returns the owner of the login as a string, or null when it is
              // unused. The owner string is compared with "Ucitel" plus this record's id so that
              // the record's own login does not count as a clash.
              string kym = m_Form.m_DataCheck.ExistujeTakyLogin(editwwwlogin.Text);
              if (kym != null && kym != ("Ucitel" + m_DataRow["UcitelID"].ToString()))
              {
                  MainTools.evberaMessageBox.Show(this, "Zvolené prihlasovacie meno na školské www stránky už má iný používateľ. Zvoľte prosím iné prihlasovacie meno.", "Edux Agenda - Oznam");
                  editwwwlogin.Focus();
                  return false;
              }
          }

          KartyCisla cisla = kartyCisla.Data;
          // The card numbers are written only when their serialized form differs, so an unchanged
          // card does not mark the row as modified.
          if (cisla.SaveString() != m_DataRow["p_cislo_cipu"].ToString())
              m_DataRow["p_cislo_cipu"] = cisla.SaveString();


          if (editwwwlogin.Enabled && editwwwlogin.Text.IndexOf("@") >= 0)
          {
              // Only an explicit Yes continues; No, Cancel and closing the box all return false.
              // The default button is the second one (No).
              if (DialogResult.Yes != MainTools.evberaMessageBox.Show(this, "Ako prihlasovacie meno do internetovej žiackej knižky neodporúčame zadávať e-mailovú adresu.\n\nChcete napriek tomu pokračovať?", "Edux Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
              {
                  editwwwlogin.Focus();
                  return false;
              }
          }

          // Each flag checkbox is stored as 1 when checked and DBNull otherwise, never as 0.
          if (checkPrerusenie.Checked)
              m_DataRow["p_prerusenie"] = 1;
          else
              m_DataRow["p_prerusenie"] = DBNull.Value;

          // With nothing selected (index -1), the previous full-load value in the row is kept
          // unchanged.
          if (comboPlnyUvazok.SelectedIndex >= 0)
              m_DataRow["p_plny_uvazok"] = ((MainTools.ComboItem)comboPlnyUvazok.SelectedItem).mValue;

          if (checkMaterska.Checked)
              m_DataRow["p_materska"] = 1;
          else
              m_DataRow["p_materska"] = DBNull.Value;

          if (checkUcitelMS.Checked)
              m_DataRow["p_ucitel_ms"] = 1;
          else
              m_DataRow["p_ucitel_ms"] = DBNull.Value;


          // The training and RIS tab controls exist only after their tabs have been shown
          // (ShowTabSkolenia/ShowTabRIS), so tabs never opened are not validated.
          if (m_controlTabSkolenia != null && tabSkolenia != null)
          {
              if (!m_controlTabSkolenia.ValidateControlsEx())
                  return false;
          }
          if (m_controlTabRIS != null && tabRIS != null)
          {
              if (!m_controlTabRIS.ValidateControlsEx())
                  return false;
          }


          // kvalif2005
          KvalifTools.MessageAlreadyShown = false;
          // mKvalif2005 exists only when its screen was bound, and in that case KvalifSetBindingsB
          // has already filled m_DataRowKvalifB and both lookup tables.
          if (this.mKvalif2005 != null)
          {
              // check for duplicity in PORADCISLO
              string currCislo = m_DataRowKvalifB["PORADCISLO"].ToString();
              // The record's own number is stored in m_ObsadeneCislaVykazov, so the duplicate
              // lookup runs only when the number differs from the value loaded originally.
              if (currCislo != m_OriginalneCisloVykazu)
              {
                  // The key is normalized the same way (trimmed, lower-case) as the keys built in
                  // KvalifSetBindingsB, so " A1" and "a1" collide.
                  string currCisloKey = currCislo.Trim().ToLower();
                  if (m_ObsadeneCislaVykazov.ContainsKey(currCisloKey))
                  {
                      this.superTab.SelectedTab = tabKvalifB1;
                      mKvalif2005.editPORADCISLO.Focus();
                      System.Windows.Forms.MessageBox.Show(this, "Zadané poradové číslo výkazu je už používané pri inom učiteľovi. Zmeňte prosím poradové číslo.", "Edux Agenda - Oznam");
                      mKvalif2005.editPORADCISLO.Focus();
                      return false;
                  }
              }
              // nick
              string nick = m_DataRowKvalifB["p_nick"].ToString().Trim().ToLower();
              if (m_DataRowKvalifB["p_nick"].ToString() != nick)
              {
                  m_DataRowKvalifB["p_nick"] = nick;
              }
              if (m_ObsadeneNicky.ContainsKey(nick))
              {
                  // A table value of "multi" means two or more stored rows share the nick, and
                  // this always fails. Otherwise the stored id must be this record's own id. The
                  // string test runs first, so the int cast is reached only for id values.
                  if (m_ObsadeneNicky[nick].ToString() == "multi" || (int)m_ObsadeneNicky[nick] != (int)m_DataRow["UcitelID"]) {
                      this.superTab.SelectedTab = tabKvalifB1;
                      mKvalif2005.editNick.Focus();
                      System.Windows.Forms.MessageBox.Show(this, "Zadaný unikátny identifikátor je už použitý pri inom učiteľovi. Zmeňte prosím identifikátor.", "Edux Agenda - Oznam");
                      mKvalif2005.editNick.Focus();
                      return false;
                  }
              }

              // úväzok
              m_DataRowKvalifB.PRIEMUVAZ = m_DataRow["p_uvazok"].ToString();

              // The first pass validates without marking. Only on failure is the tab switched and
              // a second pass run with marking; if that second pass succeeds, validation
              // continues.
              if (!mKvalif2005.ValidateControlsEx(false))
              {
                  this.superTab.SelectedTab = tabKvalifB1;
                  if (!mKvalif2005.ValidateControlsEx(true))  // call with mark
                  {
                      KvalifTools.UpdateZlta(this.mKvalif2005, Kvalif2005.m_Fields);
                      return false;
                  }
              }

              // Birth date and school are copied only after screen 1 validates. The year checks on
              // screen 2 read DTNARO from this copied value.
              m_DataRowKvalifB["DTNARO"] = m_DataRow["p_narodeny_datum"];
              m_DataRowKvalifB["SkolaID"] = m_DataRow["SkolaID"];
          }

          if (this.mKvalif2005_2 != null)
          {
              if (!this.mKvalif2005_2.ValidateControlsEx(false))
              {
                  this.superTab.SelectedTab = tabKvalifB2;
                  if (!mKvalif2005_2.ValidateControlsEx(true))  // call with mark
                  {
                      KvalifTools.UpdateZlta(this.mKvalif2005_2, Kvalif2005_2.m_Fields);
                      return false;
                  }
              }

              string nastupvzam = m_DataRowKvalifB["RNAPZAM"].ToString().Trim();
              string odpare = m_DataRowKvalifB["ODPARE"].ToString().Trim();
              string odparenep = m_DataRowKvalifB["ODPARENEPED"].ToString().Trim();
              // The year checks run only when at least one of the three fields is filled and a
              // birth date is present on the B row.
              if ((nastupvzam != "" || odpare != "" || odparenep != "") && !m_DataRowKvalifB.IsDTNARONull())
              {
                  bool badData = false;
                  // whichField is set before each int.Parse call, so when parsing throws, the
                  // catch block still knows which field to focus.
                  int whichField = 1;
                  try
                  {
                      int birthYear = m_DataRowKvalifB.DTNARO.Year;
                      // This is the largest plausible number of years of practice, for example 45
                      // when the birth year is 45 years ago.
                      int experienceMax = System.DateTime.Now.Year - birthYear;
                      if (!badData && nastupvzam != "")
                      {
                          whichField = 1;
                          int g = int.Parse(nastupvzam);
                          // The start year must be at least 16 years after the birth year. A start
                          // 10 years after birth reports "(10)" and fails.
                          if (g < birthYear)
                          {
                              System.Windows.Forms.MessageBox.Show(this, "Učiteľ nastúpil do zamestania pred svojim narodením?", "Edux Agenda - Oznam");
                              badData = true;
                          }
                          else if (g < birthYear + 16)
                          {
                              System.Windows.Forms.MessageBox.Show(this, "Učiteľ mal v čase nástupu do zamestnania príliš málo (" + (g - birthYear) + ") rokov.", "Edux Agenda - Oznam");
                              badData = true;
                          }
                      }
                      if (!badData && odpare != "")
                      {
                          whichField = 2;
                          int g = int.Parse(odpare);
                          // Both practice fields share the same upper bound, experienceMax; a
                          // negative value passes this check.
                          if (g > experienceMax)
                          {
                              System.Windows.Forms.MessageBox.Show(this, "Učiteľ má viac praxe ako rokov?", "Edux Agenda - Oznam");
                              badData = true;
                          }
                      }
                      if (!badData && odparenep != "")
                      {
                          whichField = 3;
                          int g = int.Parse(odparenep);
                          if (g > experienceMax)
                          {
                              System.Windows.Forms.MessageBox.Show(this, "Učiteľ má viac praxe ako rokov?", "Edux Agenda - Oznam");
                              badData = true;
                          }
                      }
                  }
                  catch (Exception)
                  {
                      System.Windows.Forms.MessageBox.Show(this, "V tomto políčku treba zadať číslo.", "Edux Agenda - Oznam");
                      badData = true;
                  }

                  if (badData)
                  {
                      this.superTab.SelectedTab = tabKvalifB2;
                      switch (whichField)
                      {
                          case 1: this.mKvalif2005_2.editRNAPZAM.Focus(); break;
                          case 2: this.mKvalif2005_2.editODPARE.Focus(); break;
                          case 3: this.mKvalif2005_2.editODPARENEPED.Focus(); break;
                      }
                      return false;
                  }
              }
          }

          if (this.mKvalif2005_3 != null)
          {
              // Screen C uses the same two-pass validation, but the second pass is not followed by
              // UpdateZlta.
              if (!this.mKvalif2005_3.ValidateControlsEx(false))
              {
                  this.superTab.SelectedTab = tabKvalifC;
                  if (!mKvalif2005_3.ValidateControlsEx(true))  // call with mark
                  {
                      return false;
                  }
              }
          }


          int UcitelID = (int)m_DataRow["UcitelID"];
          if (m_DataRowKvalifB != null)
          {
              bool save;
              // A KvalifB row created by NewKvalifBRow is not in the table until it is added here,
              // so row == null means this record has no stored B data yet.
              MainDataSet.KvalifBRow row = m_Form.GetDataSet().KvalifB.FindByUcitelID(UcitelID);
              if (row == null)
              {
                  // A new row that is empty is never added or saved. A new row with data is added
                  // first, then saved.
                  if (m_Form.m_DataManag.IsKvalifBCEmpty(m_DataRowKvalifB))
                      save = false;
                  else
                  {
                      m_Form.GetDataSet().KvalifB.AddKvalifBRow(m_DataRowKvalifB);
                      save = true;
                  }
              }
              else
              {
                  // An existing row that became empty is deleted, and the save call persists that
                  // deletion. An existing row with data is saved as it is.
                  if (m_Form.m_DataManag.IsKvalifBCEmpty(m_DataRowKvalifB))
                  {
                      m_DataRowKvalifB.Delete();
                      save = true;
                  }
                  else
                  {
                      save = true;
                  }
              }
              if (save) {
                  m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowKvalifB);
              }
          }
          if (m_DataRowKvalifC != null)
          {
              bool save;
              // KvalifC follows the same rules as KvalifB: skip an empty new row, add a new row
              // that has data, delete an existing row that became empty.
              MainDataSet.KvalifCRow row = m_Form.GetDataSet().KvalifC.FindByUcitelID(UcitelID);
              if (row == null)
              {
                  if (m_Form.m_DataManag.IsKvalifBCEmpty(m_DataRowKvalifC))
                      save = false;
                  else
                  {
                      m_Form.GetDataSet().KvalifC.AddKvalifCRow(m_DataRowKvalifC);
                      save = true;
                  }
              }
              else
              {
                  if (m_Form.m_DataManag.IsKvalifBCEmpty(m_DataRowKvalifC))
                  {
                      m_DataRowKvalifC.Delete();
                      save = true;
                  }
                  else
                  {
                      save = true;
                  }
              }
              if (save) {
                  m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowKvalifC);
              }
          }
          // end kvalif


          // zdravotna poistovna (personal disc)
          if (comboZdravotnaPoistovna.Items.Count > 0)
          {   // personal disc items exist
              string zdrPois = null;
              if (comboZdravotnaPoistovna.SelectedIndex >= 0)
                  zdrPois = ((FCItem)comboZdravotnaPoistovna.SelectedItem).ID;
              // An empty choice clears the column only on an existing RIS row; no RIS row is
              // created just to hold a null.
              if (string.IsNullOrEmpty(zdrPois))
              {   // setting null value
                  if (m_DataRowUcitelRIS != null && !m_DataRowUcitelRIS.Isp_zdravotna_poistovnaNull())
                      m_DataRowUcitelRIS.Setp_zdravotna_poistovnaNull();
              }
              else
              {   // setting non-null value
                  // The item ID is converted with a fallback of 0 when it is not numeric. A RIS
                  // row is prepared on demand only when a real value has to be stored.
                  int zdrPois_int = MainTools.Tools.StrToInt(zdrPois, 0);
                  if (m_DataRowUcitelRIS == null)
                      m_DataRowUcitelRIS = m_Form.m_DataManag.PripravRiadokUcitelRIS(UcitelID);
                  m_DataRowUcitelRIS.p_zdravotna_poistovna = zdrPois_int;
              }
          }

          // rodinny stav (personal disc)
          if (comboRodinnyStav.Items.Count > 0)
          {   // personal disc items exist
              string rodStav = null;
              if (comboRodinnyStav.SelectedIndex >= 0)
                  rodStav = ((FCItem)comboRodinnyStav.SelectedItem).ID;
              // The marital status choice follows the same rules as the insurer: empty clears an
              // existing value, and a non-empty choice creates the RIS row if needed.
              if (string.IsNullOrEmpty(rodStav))
              {   // setting null value
                  if (m_DataRowUcitelRIS != null && !m_DataRowUcitelRIS.Isp_rodinny_stavNull())
                      m_DataRowUcitelRIS.Setp_rodinny_stavNull();
              }
              else
              {   // setting non-null value
                  int rodStav_int = MainTools.Tools.StrToInt(rodStav, 0);
                  if (m_DataRowUcitelRIS == null)
                      m_DataRowUcitelRIS = m_Form.m_DataManag.PripravRiadokUcitelRIS(UcitelID);
                  m_DataRowUcitelRIS.p_rodinny_stav = rodStav_int;
              }
          }

          // The RIS row is saved whenever it exists, including one loaded earlier in which nothing
          // changed.
          if (m_DataRowUcitelRIS != null)
              m_Form.m_DataManag.UpdateDataRowSimple(m_DataRowUcitelRIS);

          // www skryt?
          int www_hide_index = Math.Max(0, this.comboWwwHide.SelectedIndex);
          // A selected index of -1 becomes 0. The value is written when it is non-zero or the
          // column already has a value, so leaving 0 on a record that never had one keeps DBNull.
          if (www_hide_index != 0 || m_DataRow["p_www_hide"] != DBNull.Value)
              m_DataRow["p_www_hide"] = www_hide_index;


          // pristupove prava
          if (controlPristupEditor.IsPristupChanged()) {
              // Cancel stops the whole save. Yes commits the edited rights. No discards them but
              // still lets validation succeed.
              DialogResult dr = MainTools.evberaMessageBox.Show("Zmenili ste prístupové práva. Chcete uložiť zmeny?", "Edux Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
              if (dr == DialogResult.Cancel)
                  return false;
              if (dr == DialogResult.Yes)
                  controlPristupEditor.EndEditPristup();
          }


          // done
          return true;
      }


      /// <summary>
      /// Delete clears a lookup combo and its column in m_DataRow. A sender not listed below leaves
      /// param empty and the key is not handled.
      /// </summary>
      private void titul_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Delete)
          {
              string param = "";
              if (sender == this.comboTitulPred)
                  param = "TitulID_pred";
              else
              if (sender == this.comboTitulPo)
                  param = "TitulID_po";
              else
              if (sender == this.comboOkresDomov)
                  param = "p_domov_okres";
              else
              if (sender == this.comboOkresNarodenia)
                  param = "p_narodeny_okres";
              else
              if (sender == this.comboSkoly)
                  param = "SkolaID";
              if (param != "")
              {
                  // The column is cleared before the combo text. Setting e.Handled stops the combo
                  // from also processing the Delete key itself.
                  MultiColumnCombo combo = (MultiColumnCombo)sender;
                  m_DataRow[param] = DBNull.Value;
                  combo.Value = "";
                  e.Handled = true;
              }
          }
      }
      /// <summary>
      /// Same Delete-key clearing as titul_keyDown, but only for the classroom combo.
      /// </summary>
      private void ucebna_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Delete)
          {
              string param = "";
              if (sender == this.comboUcebna)
                  param = "UcebnaID";
              if (param != "")
              {
                  MultiColumnCombo combo = (MultiColumnCombo)sender;
                  m_DataRow[param] = DBNull.Value;
                  combo.Value = "";
                  e.Handled = true;
              }
          }
      }


      private void editRodneCislo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
          // RodneCisloNaDatum signals an unparseable birth number with DateTime.MinValue; in that
          // case neither date nor gender is changed.
          DateTime dt = m_Form.m_DataCheck.RodneCisloNaDatum(this.editRodneCislo.Text);
          if (dt != DateTime.MinValue) {
              // The date is assigned to the combo and to the row in one chained assignment, so
              // both hold the same value.
              m_DataRow["p_narodeny_datum"] = comboDatNarodenia.Value = dt;
              string rc = editRodneCislo.Text.Trim();
              // Gender is taken from the third character: '0' or '1' sets 1, '5' or '6' sets 2.
              // Any other character leaves gender as it was.
              if (rc.Length > 3) {
                  if (rc[2] == '0' || rc[2] == '1')
                      m_DataRow["p_pohlavie"] = comboPohlavie.Value = 1;    // chlapec
                  else
                  if (rc[2] == '5' || rc[2] == '6')
                      m_DataRow["p_pohlavie"] = comboPohlavie.Value = 2;    // dievca
              }
          }
      }

      // kvalif2005 - bindings
      private void KvalifSetBindingsB(bool firstScreen, bool secondScreen)
      {
          // The loading below happens only once per dialog. Later calls only rebind the screens to
          // the cached row.
          if (m_DataRowKvalifB == null)
          {
              // The argument -1 is passed to load all KvalifB rows, which the lookup tables below
              // are built from.
              m_Form.m_DataManag.FillKvalifB(-1);
              KvalifTools.PrepareCaste(Kvalif2005.m_Fields, this.m_Form.GetDataSet().KvalifB.Rows);
              KvalifTools.PrepareCaste(Kvalif2005_2.m_Fields, this.m_Form.GetDataSet().KvalifB.Rows);
              // m_OriginalneCisloVykazu stays empty for a record without a stored row, so any
              // non-empty number entered later is checked for duplicates.
              m_ObsadeneCislaVykazov = new Hashtable();
              m_ObsadeneNicky = new Hashtable();
              m_OriginalneCisloVykazu = "";
              // fill info about used cisloVykazu and nicks
              string key;
              foreach (MainDataSet.KvalifBRow row in m_Form.GetDataSet().KvalifB.Rows)
              {
                  // dttm
                  if (!row.IsPORADCISLONull() && row.PORADCISLO.Trim() != "")
                  {
                      key = row.PORADCISLO.Trim().ToLower();
                      if (!m_ObsadeneCislaVykazov.ContainsKey(key))
                      {
                          // The table is used only as a set of normalized numbers; duplicates
                          // across rows are ignored.
                          m_ObsadeneCislaVykazov.Add(key, key);
                      }
                  }
                  // nicks
                  if (!row.Isp_nickNull() && row.p_nick.Trim() != "")
                  {
                      key = row.p_nick.Trim().ToLower();
                      if (!m_ObsadeneNicky.ContainsKey(key))
                      {
                          // The value is the owning UcitelID the first time a nick is seen. A
                          // second row with the same nick turns the value into "multi", which
                          // ValidateControlsEx always rejects.
                          m_ObsadeneNicky.Add(key, row["UcitelID"]);
                      }
                      else
                      {
                          m_ObsadeneNicky[key] = "multi";
                      }
                  }
              }
              // get row
              {
                  int UcitelID = (int)m_DataRow["UcitelID"];
                  m_DataRowKvalifB = m_Form.GetDataSet().KvalifB.FindByUcitelID(UcitelID);
                  if (m_DataRowKvalifB == null)
                  {   // add new record
                      // The new row is only created here; it is added to the table in
                      // ValidateControlsEx, and only if it is not empty.
                      m_DataRowKvalifB = m_Form.GetDataSet().KvalifB.NewKvalifBRow();
                      m_DataRowKvalifB.UcitelID = UcitelID;
                  }
                  else
                  {
                      m_OriginalneCisloVykazu = m_DataRowKvalifB["PORADCISLO"].ToString();
                  }
              }
          }
          // Both flags may be true. Screen 1 also receives the dialog and m_DataRow, while screen
          // 2 binds to the KvalifB row only.
          if (firstScreen)
              this.mKvalif2005.SetBindings(this, m_DataRowKvalifB, m_DataRow);
          if (secondScreen)
              this.mKvalif2005_2.SetBindings(m_DataRowKvalifB);
      }

      // kvalif2005 - bindings
      private void KvalifSetBindingsC()
      {
          // Same lazy, once-only loading as for KvalifB, but with no duplicate tables, because
          // screen C has no unique fields.
          if (m_DataRowKvalifC == null)
          {
              m_Form.m_DataManag.FillKvalifC(-1);
              KvalifTools.PrepareCaste(Kvalif2005_3.m_Fields, this.m_Form.GetDataSet().KvalifC.Rows);
              int UcitelID = (int)m_DataRow["UcitelID"];
              m_DataRowKvalifC = m_Form.GetDataSet().KvalifC.FindByUcitelID(UcitelID);
              if (m_DataRowKvalifC == null)
              {   // add new record
                  m_DataRowKvalifC = m_Form.GetDataSet().KvalifC.NewKvalifCRow();
                  m_DataRowKvalifC.UcitelID = UcitelID;
              }
          }
          // The binding runs on every call, even when the row was already cached.
          this.mKvalif2005_3.SetBindings(m_DataRowKvalifC);
      }


      /// <summary>
      /// The two qualification checkboxes and the about label are mutually exclusive: showing one
      /// hides the other.
      /// </summary>
      private void ShowKvalifCheckBoxes(bool show)
      {
          this.checkCiselniky.Visible = show;
          this.checkShowLabelCisla.Visible = show;
          labelAbout.Visible = !show;
      }

      private void checkCiselniky_CheckedChanged(object sender, System.EventArgs e)
      {
          // useListBoxes is a static field, so the setting applies to every FilterCombo, not only
          // to this dialog.
          FilterCombo.useListBoxes = this.checkCiselniky.Checked;
      }
      private void checkShowLabelCisla_CheckedChanged(object sender, System.EventArgs e)
      {
          // showLabelCisla is static. Only screens that already exist get their labels refreshed;
          // screens created later presumably read the flag when built.
          Kvalif2005.showLabelCisla = this.checkShowLabelCisla.Checked;
          if (this.mKvalif2005 != null)
              KvalifTools.PrepareLabels(this.mKvalif2005.Controls);
          if (this.mKvalif2005_2 != null)
              KvalifTools.PrepareLabels(this.mKvalif2005_2.Controls);
          if (this.mKvalif2005_3 != null)
              KvalifTools.PrepareLabels(this.mKvalif2005_3.Controls);
      }

      protected override bool FocusNextControl(Control next)
      {
          // When focus would move onto btnOKAndNew from B1 or B2, the next qualification tab is
          // shown instead. Returning true stops the base class from moving focus further.
          if (next == this.btnOKAndNew)
          {
              if (this.superTab.SelectedTab == this.tabKvalifB1)
              {
                  this.superTab.SelectedTab = this.tabKvalifB2;
                  return true;
              }
              else
                  if (this.superTab.SelectedTab == this.tabKvalifB2)
                  {
                      this.superTab.SelectedTab = this.tabKvalifC;
                      return true;
                  }
          }
          return base.FocusNextControl(next);
      }

      private void updateNames()
      {
          // Label i shows user column i + 1. An empty name falls back to a numbered default, for
          // example i = 0 gives "Položka č.1:".
          for (int i = 0; i < labels.Length; i++)
          {
              string name = m_Form.m_DataManag.GetUserColumnName("Ucitel", i + 1);
              if (name == "")
                  name = "Položka č." + (i + 1).ToString() + ":";
              else
                  name = name + ":";
              labels[i].Text = name;
          }
      }


      // uzivatelom definovane stlpce
      private void btnPomenovatHodnoty_Click(object sender, System.EventArgs e)
      {
          // In read-only mode the naming dialog is never opened.
          if (m_bReadOnly)
              return;
          frmNameUserCols frm = new frmNameUserCols(m_Form, "Ucitel");
          if (frm.ShowDialog(this) == DialogResult.OK)
          {
              // Labels are refreshed only after OK; the dialog is disposed on every path.
              this.updateNames();
          }
          frm.Dispose();
      }

      private void edit_TextChanged_toUpper(object sender, System.EventArgs e)    // only one letter allowed here!
      {
          TextBox te = (TextBox)sender;
          // Only the first typed character is capitalized, so later words of a name typed into the
          // same box are not forced to upper case.
          if (te.Text.Length == 1)
          {   // ak som vypisoval cele meno, takto panak nezacne kazdy vyraz kapitalkou
              te.Text = te.Text.ToUpper();   // changes selection!
              // Replacing Text moves the caret, so it is placed back after the single letter for
              // typing to continue.
              te.Select(1,0);
          }
      }

      private void editMenoPriezvisko_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
          KontrolujDuplicituMien();
      }

      private void KontrolujDuplicituMien()
      {
          // The check runs only when both names are filled in and at least one differs from the
          // values loaded into the dialog, so reopening an unchanged record is silent.
          if (editPriezvisko.Text.Trim() != "" && editMeno.Text.Trim() != "")
          {
              if (editPriezvisko.Text.Trim() != m_originalPriezvisko
                || editMeno.Text.Trim() != m_originalMeno)
              {
                  int UcitelID = (int)m_DataRow["UcitelID"];
                  string kpriezvisko = editPriezvisko.Text.Trim();
                  string priezviskoLower = kpriezvisko.ToLower();
                  string kmeno = editMeno.Text.Trim();
                  string menoLower = kmeno.ToLower();

                  bool found = false;
                  foreach (MainDataSet.UcitelRow someRow in m_Form.GetDataSet().Ucitel)
                  {
                      // The comparison is case-insensitive and ignores surrounding spaces. It
                      // skips this record's own id and any row missing either name.
                      if (someRow.UcitelID != UcitelID
                        && !someRow.Isp_menoNull() && !someRow.Isp_priezviskoNull()
                        && someRow.p_meno.Trim().ToLower() == menoLower
                        && someRow.p_priezvisko.Trim().ToLower() == priezviskoLower) {
                          found = true;
                          break;
                      }
                  }
                  // This is only a warning with OK; nothing blocks the user from keeping a
                  // duplicate name.
                  if (found) {
                      MainTools.evberaMessageBox.Show("Učiteľ s menom " + kmeno + " " + kpriezvisko + " už existuje. Ak máte na škole viacerých učiteľov s týmto menom, ignorujte toto hlásenie, v opačnom prípade prosím skontrolujte zoznamy učiteľov." +
                        "\n\nJe možné, že učiteľ má prerušený (alebo ukončený či nezačatý) pracovný pomer, a preto ho nevidíte v zozname učiteľov. V takomto prípade treba zvoliť vo výbere dátumu položku \"Kedykoľvek\".", "Edux Agenda - Oznam",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  }
              }
          }
      }

      private void btnOsnovaHodin_Click(object sender, System.EventArgs e)
      {
          // Without registration the handler returns silently; a missing ALL right shows the
          // standard no-right message.
          if (!m_Form.IsRegistered())
              return;

          if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
          {
              m_Form.m_UserRights.MessageBoxNoRight(this);
              return;
          }
          bool changed = this.IsDataRowChanged(m_DataRow, m_strTable);
          if (changed)
          {    // ask for saving
              // Yes saves, No closes without saving, and Cancel keeps the dialog open.
              DialogResult result = MainTools.evberaMessageBox.Show(this, "Chcete uložiť zmeny vykonané v karte učiteľa?", "Edux Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
              if (result == DialogResult.Yes)
              {    // save
                  UpdateChanges();
              }
              else if (result == DialogResult.Cancel)
              {    // cancel process. come back
                  return;
              }
          }
          // The dialog is closed before the other view is opened through the main form.
          this.Close();
          m_Form.menuZTPU_Click();
      }

      private void btnFotka_Click(object sender, System.EventArgs e) {
          MainTools.Tools.ObrazokTabulkaVyber(this, "Ucitel", (int)m_DataRow["UcitelID"], this.btnFotka);
      }

      // ISIC and ITIC
      private void btnISICbutton_Click(object sender, System.EventArgs e)
      {
          string action = "";
          // Each ISIC button maps to an action string; a sender not listed leaves the action empty
          // and nothing is sent.
          if (sender == btnISICdetail)
              action = "historia";
          else if (sender == btnISICprolongacia)
              action = "prolongacia";
          else if (sender == btnISICduplikat)
              action = "duplikat";
          else if (sender == btnISICreklamacia)
              action = "reklamacia";

          if (action != "")
          {
              // The server call takes a list of rows, so the single underlying row is wrapped in a
              // one-element list.
              List<DataRow> rows = new List<DataRow>();
              rows.Add(m_DataRow.Row);
              frmISICexport.ConnectISICServer(m_Form, action, rows, true, null);
          }
      }
      private void ShowISICdata()
      {
          // The detail button depends only on the ISIC_ITIC right, not on whether card data exist.
          bool view = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC);
          this.btnISICdetail.Visible = view;

          // The group box is shown only when both the number and the expiry date are set.
          // Card-number visibility follows the preference in both branches.
          if (m_DataRow["p_isic_cislo"] == DBNull.Value
            || m_DataRow["p_isic_plati_do"] == DBNull.Value)
          {
              this.groupBoxISIC.Visible = false;
              this.kartyCisla.Visible = DataFormat.pref_cipova_karta_cislo_zadat;
              return;
          }
          this.groupBoxISIC.Visible = true;
          this.labelISICcislo.Text = "Číslo: " + m_DataRow["p_isic_cislo"].ToString();
          this.labelISICplatnostDo.Text = "Platí do: " + ((DateTime)m_DataRow["p_isic_plati_do"]).ToShortDateString();
          this.kartyCisla.Visible = DataFormat.pref_cipova_karta_cislo_zadat;
      }

      private void comboPlatovaTrieda_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Delete)
          {
              // Both the index and the item are reset so the combo shows no selection; the value
              // is stored later by validation.
              ComboBox combo = (ComboBox)sender;
              combo.SelectedIndex = -1;
              combo.SelectedItem = null;
              e.Handled = true;
          }
      }

      private void btnLoginGeneruj_Click(object sender, System.EventArgs e)
      {
          // Generation requires m_maPravoMenitHeslo. Without it, only a message is shown.
          bool change = m_maPravoMenitHeslo;

          if (change) {
              bool sthChangedToHave = false;
              // Each field is generated only if it is blank, and is written to both the text box
              // and m_DataRow. If both were already filled, nothing changes and an explanatory
              // message is shown.
              if (this.editwwwlogin.Text.Trim() == "") {
                  this.editwwwlogin.Text = m_Form.m_DataCheck.MakeWWWLoginName((MainDataSet.UcitelRow)m_DataRow.Row);
                  m_DataRow["p_www_login"] = editwwwlogin.Text;
                  sthChangedToHave = true;
              }
              if (this.editwwwheslo.Text.Trim() == "") {
                  this.editwwwheslo.Text = DataCheck.MakeWWWLoginHeslo();
                  m_DataRow["p_www_heslo"] = editwwwheslo.Text;
                  sthChangedToHave = true;
              }

              if (!sthChangedToHave) {
                  MainTools.evberaMessageBox.Show(this, "Prihlasovacie meno a heslo už sú zadané, vygenerovať sa dajú iba ak sú prázdne.", "Edux Agenda - Oznam");
                  return;
              }
              MainTools.evberaMessageBox.Show(this, "Prihlasovacie meno a heslo na školskú www stránku (internetovú žiacku knižku) bolo vygenerované." +
                "\n\nZmeny sa na Vašej www stránke prejavia až po publikovaní údajov (tlačidlo Publikovať).", "Edux Agenda - Oznam");
          }
          else {
              MainTools.evberaMessageBox.Show(this, "Nemáte právo meniť tieto údaje.", "Edux Agenda - Oznam");
          }
      }

      private void btnLoginZmen_Click(object sender, System.EventArgs e)
      {
          bool change = m_maPravoMenitHeslo;

          if (change)
          {
              // The default button is the second one (No). Only Yes enables the two boxes for
              // manual entry; the values are then validated in ValidateControlsEx.
              DialogResult dr = MainTools.evberaMessageBox.Show(this, "Prihlasovacie meno a heslo sa odporúča generovať automaticky. "
                +"Zadávať ho má zmysel iba v prípade, ak ste stratili staršiu databázu (napr. z dôvodu havárie počítača bez zálohy)"
                +" a chcete vložiť staré heslo, na ktoré je učiteľ zvyknutý.\n\nChcete pokračovať?", "Edux Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
              if (dr != DialogResult.Yes)
                  return;
              editwwwlogin.Enabled = true;
              editwwwheslo.Enabled = true;
          }
          else {
              MainTools.evberaMessageBox.Show(this, "Nemáte právo meniť tieto údaje.", "Edux Agenda - Oznam");
          }
      }


      // záložky Skolenia() a RIS()
      private void PridajTabControl(DevComponents.DotNetBar.SuperTabItem tab, System.Windows.Forms.Control tabCtrl) {
          // The control is docked to fill the panel attached to the tab item.
          tabCtrl.Dock = DockStyle.Fill;
          Control c = tab.AttachedControl;
          c.Controls.Add(tabCtrl);
      }

      private void ShowTabSkolenia()
      {
          // Creation is skipped while tabs are being initialized. Otherwise the control is built
          // once, disabled without the REGISTER_UCITELOV right, and refreshed by ShowTab on every
          // call.
          if (this.m_bInitializingTabs)
              return;
          if (this.m_controlTabSkolenia == null)
          {
              this.m_controlTabSkolenia = new controlTabSkolenia(this);
              if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV))
                  DisableControl(this.m_controlTabSkolenia, true);
              this.PridajTabControl(this.tabSkolenia, this.m_controlTabSkolenia);
          }
          this.m_controlTabSkolenia.ShowTab();
      }

      private void ShowTabRIS()
      {
          // Same lazy, once-only creation and rights rule as ShowTabSkolenia; ValidateControlsEx
          // validates this control only after it exists.
          if (this.m_bInitializingTabs)
              return;
          if (this.m_controlTabRIS == null)
          {
              this.m_controlTabRIS = new controlTabRIS(this);
              if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV))
                  DisableControl(this.m_controlTabRIS, true);
              this.PridajTabControl(this.tabRIS, this.m_controlTabRIS);
          }
          this.m_controlTabRIS.ShowTab();
      }
   }
}

/*
 * Event handlers for the teacher editor dialog, all working on the teacher's data row `m_DataRow`
 * and the main form `m_Form`. Choosing a register letter in `comboRegister` switches `superTab` to
 * a tab and focuses the control for that letter. On load, the letter is preselected from the
 * register view, which triggers that same focus handler. Opening a qualification tab checks the
 * user's rights and creates its user controls the first time. Other handlers clear or move a
 * teacher's rights, and fill the post office and district from a postal code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SMTPwrapper;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

using MainTools;
using agenda2.Statistiky.Kvalif2005;
using System.Drawing;

namespace agenda2
{
    public partial class frmUcitel : AgendaDialog
    {
        /// <summary>
        /// Runs after `frmUcitel_Load` sets `SelectedIndex` as well as on user choice; a negative
        /// index means nothing is selected, so nothing is focused.
        /// </summary>
        private void comboRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboRegister.SelectedIndex >= 0)
            {
                // `mData` holds the register letter; the two switches below give the same letter
                // different targets.
                MainTools.ComboItem registerItem = (ComboItem)comboRegister.SelectedItem;

                // `NovyRegister(false)` picks which letter layout applies: the first switch when
                // true, the second when false. Letters absent from the active switch do nothing.
                if (m_Form.NovyRegister(false))
                {
                    // Druhy register
                    switch (registerItem.mData)
                    {
                        case "a": editPriezvisko.Focus(); break;
                        case "b": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; editRodnePriezvisko.Focus(); } break;
                        case "c": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; comboDatNarodenia.Focus(); } break;
                        case "d": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; editRodneCislo.Focus(); } break;
                        case "e": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; comboPohlavie.Focus(); } break;
                        // The tab is re-checked after assignment because
                        // `superTab_SelectedTabChanged` can send the selection back to
                        // `tabZakladne`. It does this for the qualification tabs when the user
                        // lacks rights, and it creates the `Kvalif2005` controls only then, so
                        // `mKvalif2005` may still be null.
                        case "f": superTab.SelectedTab = tabKontakt; if (superTab.SelectedTab == tabKontakt) editUlica.Focus(); break;
                        // Assigning `tabKvalifB1` runs `superTab_SelectedTabChanged`, which
                        // creates `mKvalif2005` on first use. The null check still guards the case
                        // where the rights test sent the user back to `tabZakladne`.
                        case "g": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editICZEMEO.Focus(); break;
                        case "h": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editNARODN.Focus(); break;
                        case "i": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editSTDVZD1.Focus(); break;
                        // `m_controlTabSkolenia` is only null-checked here. It is presumably built
                        // by `ShowTabSkolenia` when the tab opens, but that code is not shown.
                        case "j": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.datumJazykovaSkuska.Focus(); break;
                        case "k": superTab.SelectedTab = tabZakladne; comboSkoly.Focus(); break;
                        case "l": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.comboZamestnanyOd.Focus(); break;
                        case "m": superTab.SelectedTab = tabKvalifB2; if (superTab.SelectedTab == tabKvalifB2 && mKvalif2005_2 != null) mKvalif2005_2.editODPARE.Focus(); break;
                        case "n": case "o": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editKategoria.Focus(); break;
                        case "p": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editKarierovyStupen.Focus(); break;
                        case "q": superTab.SelectedTab = tabZakladne; comboPlatovaTrieda.Focus(); break;
                        case "r": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.comboTypPoberanehoDochodku.Focus(); break;
                        case "s": superTab.SelectedTab = tabZakladne; editUvazok.Focus(); break;
                        case "t": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.buttonKarierovaPozica.Focus(); break;
                        case "u":
                            // The stored flag decides where credit data is edited. When
                            // `p_kredit_automaticky` is "1", focus goes to the training list on
                            // `tabSkolenia`; any other value, including DBNull, goes to the
                            // adaptation-education field on `tabKvalifB2`.
                            if (m_DataRow["p_kredit_automaticky"].ToString() == "1")
                            {
                                superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.listViewSkolenia.Focus();
                            }
                            else
                            {
                                superTab.SelectedTab = tabKvalifB2; if (superTab.SelectedTab == tabKvalifB2 && mKvalif2005_2 != null) mKvalif2005_2.editAdaptacneVzdelavanie.Focus();
                            }
                            break;
                        case "v": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.editKreditSumar.Focus(); break;
                        case "z": superTab.SelectedTab = tabZakladne; comboZdravotnaPoistovna.Focus(); break;
                            
                    }
                } 
                else
                { // Prvy register
                    switch (registerItem.mData)
                    {
                        // Second letter layout. Letters "b" to "e" match the first layout except
                        // "b", which focuses the title combo instead of the birth surname.
                        case "a": editPriezvisko.Focus(); break;
                        case "b": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; comboTitulPred.Focus(); } break;
                        case "c": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; comboDatNarodenia.Focus(); } break;
                        case "d": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; editRodneCislo.Focus(); } break;
                        case "e": if (tabZakladne != null) { superTab.SelectedTab = tabZakladne; comboPohlavie.Focus(); } break;
                        case "f": superTab.SelectedTab=tabKvalifB1; if (superTab.SelectedTab==tabKvalifB1 && mKvalif2005!=null) mKvalif2005.editICZEMEO.Focus(); break;
                        case "g": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editSTDVZD1.Focus(); break;
                        case "h": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editODBVZD1.Focus(); break;
                        case "i": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.datumJazykovaSkuska.Focus(); break;
                        case "j": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.datumBezuhonnost.Focus(); break;
                        case "k": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.datumZdravSposob.Focus(); break;
                        // Two letters share one target here, as "n" and "o" do in the first
                        // layout.
                        case "l": case "m": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editKategoria.Focus(); break;
                        case "n": superTab.SelectedTab = tabKvalifB1; if (superTab.SelectedTab == tabKvalifB1 && mKvalif2005 != null) mKvalif2005.editKarierovyStupen.Focus(); break;
                        case "o": superTab.SelectedTab = tabZakladne; comboPlatovaTrieda.Focus(); break;
                        case "p": superTab.SelectedTab = tabZakladne; comboPracovnaTrieda.Focus(); break;
                        case "q": superTab.SelectedTab = tabZakladne; editUvazok.Focus(); break;
                        case "r": superTab.SelectedTab = tabZakladne; editRozsahPrace.Focus(); break;
                        case "s": 
                            // Same credit-flag branch as in the first layout, reached through
                            // letter "s" here.
                            if (m_DataRow["p_kredit_automaticky"].ToString() == "1")
                            {
                                superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.listViewSkolenia.Focus();
                            }
                            else
                            {
                                superTab.SelectedTab = tabKvalifB2; if (superTab.SelectedTab == tabKvalifB2 && mKvalif2005_2 != null) mKvalif2005_2.editAdaptacneVzdelavanie.Focus();
                            }
                            break;
                        case "t": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.editKreditSumar.Focus(); break;
                        case "u": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.datumKreditPripl.Focus(); break;
                        case "v": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.datumSpecialPripl.Focus(); break;
                        case "w": superTab.SelectedTab = tabKontakt; editUlica.Focus(); break;
                        case "x": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.comboZamestnanyOd.Focus(); break;
                        case "y": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.editPracZmluvaCislo.Focus(); break;
                        case "z": superTab.SelectedTab = tabZakladne; editStupenVzdelania.Focus(); break;
                        // Two-letter codes continue past "z" because this layout has more letters
                        // than the alphabet.
                        case "aa": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.comboZamestnanyDo.Focus(); break;
                        case "ab": superTab.SelectedTab = tabSkolenia; if (m_controlTabSkolenia != null) m_controlTabSkolenia.editVypovedCislo.Focus(); break;
                        case "ac": superTab.SelectedTab = tabZakladne; comboSkoly.Focus(); break;
                    }
                }

            }
        }

        /// <summary>
        /// Keeps the register letter the user was viewing in the main teacher register. Runs only
        /// when that register is showing, the combo is enabled, and both register objects exist;
        /// otherwise no letter is preselected.
        /// </summary>
        private void frmUcitel_Load(object sender, EventArgs e)
        {
            string selectedRegister = null;

            if (m_Form != null && m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV && comboRegister != null && comboRegister.Enabled
                && m_Form.m_controlRegisterUcitelov != null && m_Form.m_RegisterZiakov != null)
            { // daj, aby v editore zostal zvoleny register na tom stlpci, na ktory klikoli v registri
                // Takes the letter selected in the register control; it may be null.
                selectedRegister = m_Form.m_controlRegisterUcitelov.SelectedPismeno;
                // je to gridex...
                if (MainForm.m_reg2013cached)
                {
                    // With the cached register active, a null letter or "a" is replaced by the
                    // letter whose columns include the grid's current column. For example,
                    // clicking a cell in a column keyed "X" selects the letter that has a column
                    // whose `columnDef.Stlpec` is "X".
                    if (selectedRegister == null || selectedRegister == "a")
                    {
                        Janus.Windows.GridEX.GridEXColumn currentCol = m_Form.GetMainGrid().CurrentColumn;
                        if (currentCol != null && currentCol.Key != null && currentCol.Key != "")
                        {
                            List<RegisterPismeno> pismena = m_Form.m_RegisterZiakov.Pismena();
                            if (pismena != null)
                            {
                                // `break` leaves only the inner column loop. If several letters
                                // own the same column, each later match overwrites
                                // `selectedRegister`, so the last one in `Pismena()` order wins.
                                foreach (RegisterPismeno pismeno in pismena)
                                {
                                    if (pismeno == null)
                                        continue;
                                    List<RegisterStlpec> stlpce = pismeno.Stlpce;
                                    if (stlpce != null)
                                    {
                                        foreach (RegisterStlpec stlpec in stlpce)
                                        {
                                            if (stlpec.columnDef != null && stlpec.columnDef.Stlpec == currentCol.Key)
                                            {
                                                selectedRegister = pismeno.Pismeno;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Finds the first combo item whose `mData` equals the letter. The `itemIndex ==
                // -1` test keeps the earliest index when several items share a letter.
                if (selectedRegister != null)
                {
                    int itemIndex = -1;
                    int idx = 0;
                    foreach (MainTools.ComboItem item in comboRegister.Items)
                    {
                        if (item != null && item.mData == selectedRegister)
                        {
                            if (itemIndex == -1)
                            {
                                itemIndex = idx;
                            }
                        }
                        ++idx;
                    }

                    if (itemIndex != -1)
                    {
                        // Setting `SelectedIndex` raises `comboRegister_SelectedIndexChanged`, so
                        // the dialog opens with focus on that letter's field. If no item matches,
                        // the combo is left unchanged.
                        comboRegister.SelectedIndex = itemIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Removes all rights rows of the current teacher from the in-memory dataset. This handler
        /// calls no `Update`, so the deletions reach the database only through whatever later saves
        /// the `Rights` table.
        /// </summary>
        private void btnZmazatVsetko_Click(object sender, EventArgs e)
        {            
            // A failed registration check stops the handler before any question is asked.
            if (!m_Form.CheckRegistration2012(this))
                return;

            // The default button is the second one (No), so Enter does not delete. No and Cancel
            // both return.
            if (DialogResult.Yes != evberaMessageBox.Show(this, "Naozaj si želáte " +
                    "vymazať všetky používateľské práva pridelené učiteľovi?", "Edu Agenda - Otázka",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            
            // The filter is built from the row's `UcitelID`, so rows of other teachers are
            // untouched. `Select` returns `DataRow[]` typed rows, which are cast to the strongly
            // typed array.
            MainDataSet.RightsRow [] rows = (MainDataSet.RightsRow [])
                m_Form.GetDataSet().Rights.Select("UcitelID=" + m_DataRow["UcitelID"]);
            foreach (MainDataSet.RightsRow row in rows)
            {
                // Rows already in `Deleted` state are skipped; every other matching row is marked
                // for deletion.
                if (row.RowState != DataRowState.Deleted)
                    row.Delete();
            }

            // Rebuilds the visible rights list from the dataset so the removed rows disappear.
            FillRightsList();
        }

        /// <summary>
        /// Gates the qualification tabs by user rights, builds their controls lazily, and toggles
        /// the qualification check boxes for the selected tab.
        /// </summary>
        private void superTab_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {            
            // Tab changes made while the dialog builds its tabs are ignored, so no controls are
            // created or focused during setup.
            if (m_bInitializingTabs)
                return;

            if (superTab.SelectedTab == tabKvalifB1 || superTab.SelectedTab == tabKvalifB2 || superTab.SelectedTab == tabKvalifC)
            {
                // Without qualification rights the selection is forced back to `tabZakladne`. That
                // assignment raises this handler again for `tabZakladne`, which hides the check
                // boxes, and the outer call then returns.
                if (!m_Form.m_UserRights.HasKvalifRights())
                {
                    superTab.SelectedTab = tabZakladne;
                    return;
                }
            }

            if (superTab.SelectedTab == tabSkolenia)
                ShowTabSkolenia();

            if (superTab.SelectedTab == tabRIS)
                ShowTabRIS();
            
            bool bShowCheckBox = false;

            // Opening either B tab creates both B controls, so code focusing fields on
            // `tabKvalifB1` or `tabKvalifB2` finds both present. Each `KvalifSetBindingsB` call
            // binds only the control its flags select: (true, false) for the first and (false,
            // true) for the second.
            if (superTab.SelectedTab == tabKvalifB1 || superTab.SelectedTab == tabKvalifB2)
            {
                if (mKvalif2005 == null)
                {
                    mKvalif2005 = new Kvalif2005(m_Form);                    
                    mKvalif2005.Location = new System.Drawing.Point(0, 0);
                    mKvalif2005.Name = "mKvalif2005";
                    mKvalif2005.TabIndex = 0;                    
                    PridajTabControl(tabKvalifB1, mKvalif2005);
                    KvalifSetBindingsB(true, false);
                }
                // `SetFocus` runs on both B controls on every visit, including the tab that is not
                // shown.
                mKvalif2005.SetFocus();
                bShowCheckBox = true;

                if (mKvalif2005_2 == null)
                {
                    mKvalif2005_2 = new Kvalif2005_2(m_Form);
                    mKvalif2005_2.Location = new System.Drawing.Point(0, 0);
                    mKvalif2005_2.Name = "mKvalif2005_2";
                    mKvalif2005_2.TabIndex = 0;                    
                    PridajTabControl(tabKvalifB2, mKvalif2005_2);
                    KvalifSetBindingsB(false, true);
                }
                mKvalif2005_2.SetFocus();
                bShowCheckBox = true;
            }

            if (superTab.SelectedTab == tabKvalifC)
            {
                // The C control is built only when `tabKvalifC` itself is opened and is bound
                // separately through `KvalifSetBindingsC`.
                if (mKvalif2005_3 == null)
                {
                    mKvalif2005_3 = new Kvalif2005_3(m_Form);
                    mKvalif2005_3.Location = new System.Drawing.Point(0, 0);
                    mKvalif2005_3.Name = "mKvalif2005_3";
                    mKvalif2005_3.TabIndex = 0;                    
                    PridajTabControl(tabKvalifC, mKvalif2005_3);
                    KvalifSetBindingsC();
                }
                mKvalif2005_3.SetFocus();
                bShowCheckBox = true;
            }

            // Check boxes show only on the three qualification tabs. Every other tab passes false.
            ShowKvalifCheckBoxes(bShowCheckBox);
        }

        /// <summary>
        /// A two-step button. The first click (flag false) confirms and reveals a teacher combo.
        /// The second click (flag true) moves rights, pupil-subject links and grade events from
        /// this teacher to the chosen one, then closes the dialog.
        /// </summary>
        private void btnPresunutPrava_Click(object sender, EventArgs e)
        {
            if (uzBoloKliknuteBtnPresun)
            {                
                int vybranyUcitelId = -1;
                // A missing value, or one that is not an `int`, means no teacher was picked. The
                // handler keeps the combo visible and the flag set, so the next click tries again.
                if (comboUcitelPresunPrav.Value == null || !(comboUcitelPresunPrav.Value is int))
                {
                    evberaMessageBox.Show(this, "Zvoľte prosím učiteľa, na ktorého chcete nastaviť presun práv.", "Edu Agenda - Oznam", MessageBoxIcon.Information);
                    comboUcitelPresunPrav.Focus();
                    return;
                }
                else
                {
                    vybranyUcitelId = (int)comboUcitelPresunPrav.Value;
                }
                
                int idUcitelaPovodny = (int)m_DataRow["UcitelID"];
                // Moving to the same teacher is refused before anything is changed.
                if (idUcitelaPovodny == vybranyUcitelId)
                {
                    evberaMessageBox.Show(this, "Presúvate práva na toho istého učiteľa. Zvoľte prosím iného učiteľa, ktorému budú práva prislúchať.", "Edu Agenda - Oznam");
                    return;
                }               
                
                // The combo and button are hidden before the transfer starts, so the button cannot
                // be clicked again during the move.
                comboUcitelPresunPrav.Visible = false;
                btnPresunutPrava.Visible = false;

                // All three tables are reloaded before rows are selected, so the filters below see
                // current data rather than a partial or old fill.
                m_Form.m_DataManag.FillSimple("Rights");
                m_Form.m_DataManag.FillStudentPredmet();
                m_Form.m_DataManag.FillZnamkyUdalost();

                // For a move from teacher 12 to teacher 30, every `Rights` row with `UcitelID` 12
                // gets 30, and `Update("Rights")` writes the change. `StudentPredmet` and
                // `ZnamkyUdalost` follow the same pattern.
                MainDataSet.RightsRow [] rows = (MainDataSet.RightsRow [])
                    m_Form.GetDataSet().Rights.Select("UcitelID=" + idUcitelaPovodny );
                if (rows != null && rows.Length > 0)
                {
                    foreach (MainDataSet.RightsRow row in rows)
                    {
                        if (row.UcitelID == idUcitelaPovodny )
                        {
                            row.UcitelID = vybranyUcitelId;
                        }
                    }
                    // Each table is written with its own `Update` call, right after its rows
                    // change. Tables with no matching rows are not written.
                    m_Form.m_DataManag.Update("Rights");
                }
                MainDataSet.StudentPredmetRow [] studentPredmety = (MainDataSet.StudentPredmetRow [])
                    m_Form.GetDataSet().StudentPredmet.Select("UcitelID=" + idUcitelaPovodny);
                if (studentPredmety != null && studentPredmety.Length > 0)
                {
                    foreach (MainDataSet.StudentPredmetRow row in studentPredmety)
                    {
                        if (row.UcitelID == idUcitelaPovodny)
                        {
                            row.UcitelID = vybranyUcitelId;
                        }
                    }
                    m_Form.m_DataManag.Update("StudentPredmet");
                }
                MainDataSet.ZnamkyUdalostRow[] znamkyUdalosti = (MainDataSet.ZnamkyUdalostRow[])
                    m_Form.GetDataSet().ZnamkyUdalost.Select("UcitelID=" + idUcitelaPovodny);
                if (znamkyUdalosti != null && znamkyUdalosti.Length > 0)
                {
                    foreach (MainDataSet.ZnamkyUdalostRow row in znamkyUdalosti)
                    {
                        if (row.UcitelID == idUcitelaPovodny)
                        {
                            row.UcitelID = vybranyUcitelId;
                        }
                    }
                    m_Form.m_DataManag.Update("ZnamkyUdalost");
                }

                evberaMessageBox.Show(this, "Všetky práva boli presunuté na nového učiteľa.", "Edu Agenda - Oznam");
                // The dialog closes after the move, so the editor does not go on showing rights
                // that now belong to another teacher.
                this.Close();
            }
            else
            {
                // The first click requires the registration-and-admin check for 2013; if it fails,
                // nothing changes and the flag stays false.
                if (!m_Form.CheckRegistrationAndAdmin(2013, this))
                {
                    return;
                }

                if (DialogResult.Yes != evberaMessageBox.Show(this, "Všetky zadané práva tohto učiteľa sa presunú na iného zvoleného učiteľa. Zmenia sa aj priradenia žiakov k učiteľovi, viditeľnosť udalostí pri hodnotení žiakov, a podobne. Všetko bude nastavené na nového učiteľa. Táto operácia sa nedá automatizovane vrátiť späť.\r\n\r\nMá sa pokračovať zvolením nástupníckeho učiteľa?", "Edu Agenda - Otázka",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    return;
                }

                // The combo is filled with teachers only now. The flag is set afterwards, so the
                // next click runs the transfer branch.
                m_Form.m_DataManag.FillCombo("", "cbUcitel", comboUcitelPresunPrav);
                uzBoloKliknuteBtnPresun = true;                
                
                // Swaps the vertical positions: the combo moves to the button's row and the button
                // to the combo's old row. For example, with the combo at Top 200 and the button at
                // 240, the combo ends at 240 and the button at 200.
                int vrchDoprava = comboUcitelPresunPrav.Top;
                comboUcitelPresunPrav.Top = btnPresunutPrava.Top;
                
                comboUcitelPresunPrav.Visible = true;
                comboUcitelPresunPrav.Focus();
                btnPresunutPrava.Top = vrchDoprava;
                btnPresunutPrava.Text = "Vykonať presun práv";                
            }
        }

        /// <summary>
        /// Runs on every text change, including partial input, so the post office name updates
        /// while the code is typed.
        /// </summary>
        private void editPSC_TextChanged(object sender, EventArgs e)
        {
            // No match clears the post office name and leaves the district alone.
            PostaPosta posta = PostaPosta.NajdiPodlaPSC(editPSC.Text);
            if (posta == null)
            {
                editPosta.Text = "";
                return;
            }
            
            editPosta.Text = posta.Nazov;
            // The district is filled only when the row has none yet (DBNull) and the lookup gives
            // a nonzero ID, so a district the user already chose is never overwritten.
            if (m_DataRow["p_domov_okres"] == System.DBNull.Value && posta.Okres != null && posta.Okres.GetOkresID(m_Form) != 0)
            {
                // The chained assignment puts the same district ID into the combo and the data row
                // together.
                m_DataRow["p_domov_okres"] = comboOkresDomov.Value = posta.Okres.GetOkresID(m_Form);
            }
        }
    }
}

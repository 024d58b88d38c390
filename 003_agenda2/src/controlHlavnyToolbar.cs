/*
 * Carries out the main toolbar's commands and keeps its filter combos in step with whatever view
 * the owning MainForm is showing. The commands are new, edit and delete of records, statistics
 * submission, e-mail and SMS; the combos are class, subject, layout, term, student type, library
 * type and club or payment. The control keeps almost no state of its own: nearly every member
 * reads or writes MainForm through the forwarding properties at the end of the class, so each call
 * acts on the form's view at the moment it runs. Most combo handlers end in UpdateTriedyFilter,
 * which builds a Janus grid filter condition for the current view and passes it to
 * FilterAppendAndSet; that method adds the hidden-records condition on p_filtered before applying
 * it. In the grade view, m_DoFillDataGrid_Counter is raised while combos are refilled, so the
 * grade grid is rebuilt once after the subject list is ready rather than on every intermediate
 * selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;

using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// A UserControl whose own layout is only a name and a 1024x40 size. Most handlers are public
	/// and take no sender arguments, so MainForm and the menu code call them directly as plain
	/// methods.
	/// </summary>
	public class controlHlavnyToolbar : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Dispose disposes this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The owning form, set once in the constructor. Every forwarding property at the bottom of
		/// the class reads through it, so it must be non-null before any other member runs.
		/// </summary>
		MainForm m_Form;
		/// <summary>
		/// Suppression counter for grade-grid refills. While it is above zero,
		/// comboPredmety_SelectedIndexChanged, UpdateTriedyFilterZnamky and
		/// UpdateComboPohladyZnamky skip m_ZnamkyDG.FillDataGrid. Callers raise it around combo
		/// refills and lower it again before the one refill they want, so increments and decrements
		/// must stay paired.
		/// </summary>
		public int m_DoFillDataGrid_Counter;

		/// <summary>
		/// Keeps the form reference first, because every later call goes through it;
		/// InitializeComponent only sets the control's name and size.
		/// </summary>
		public controlHlavnyToolbar(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
		}

		/// <summary>
		/// Standard dispose pattern: the component container is released only on an explicit
		/// dispose (disposing true), and the base UserControl always runs its own cleanup
		/// afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.Name="controlHlavnyToolbar";
			this.Size = new System.Drawing.Size(1024, 40);
		}

		/// <summary>
		/// Handles the New command. Clubs and student payments get their own dialogs or help; the
		/// bee-tracking grid shows a help message; every other view falls through to
		/// m_Form.Edit(null), which opens the editor for a new record in the current view.
		/// </summary>
		public void btnNew_Click()
		{
			// Club view: a new club membership needs the all-clubs right. The dialog is opened on
			// the KruzokStudent table with no existing row, so it creates a new membership.
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY) 
			{ 
				if (!m_Form.m_UserRights.HasRightKruzkyAll())
				{
					m_Form.m_UserRights.MessageBoxNoRight(m_Form);
					return;
				}
				AgendaDialog frm = new frmKruzokStudent(m_Form);
				frm.Edit(null, "KruzokStudent");
				// Continues when the dialog reports a new record or was not cancelled, and then
				// uses frm.m_DataRow as the saved membership row.
				if (frm.m_bNew || !frm.bIsCancel)
				{
					// Marks the chosen student for the current year as attending a club, saves
					// that row, and passes it to KopirujDoOstatnychKopii. Any failure, such as a
					// missing row or a non-int StudentID, is swallowed, so the membership still
					// counts as added.
					try
					{
						object st = frm.m_DataRow["StudentID"];
						MainDataSet.StudentRow sRow = m_Form.m_DataManag.FindStudentFromIDs((int) st, m_Form.m_CurrentYear);
						sRow.bChodiNaKruzok = true;
						m_Form.m_DataManag.UpdateDataRowSimple(sRow, "Student");
						m_Form.m_DataManag.KopirujDoOstatnychKopii(sRow, true);
					}
					catch {}
					// aby zobrazilo aj zodpovedajuci krúžok
					try
					{
						// Tries to select the new membership's club in the club filter by its
						// name; any lookup or cast failure is ignored and the current filter
						// stays.
						int krID = (int) frm.m_DataRow["KruzokID"];
						MC.comboKruzkyFilter.SelectedItem = m_Form.m_DataManag.GetKruzok(krID, m_Form.m_CurrentYear).p_name;
					}
					catch {}
                    // Refills the club grid so the new member appears, whether or not the two
                    // steps above succeeded.
                    m_Form.m_KruzkyStudenti.FillDataGrid();
				}
				return;
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
			{
				// The value is the selected item of the club/payment combo. A value below zero
				// means either no selection or a marker such as -2 for the summary view, so no
				// concrete payment type is chosen.
				int plID = this.GetSelectedKruzokOrPlatba();
				if (plID < 0)
				{
					// With no concrete payment chosen, it opens the helper group and tries to
					// switch the side bar to payment definitions. If that switch succeeds, it
					// calls itself again, and the new view state decides what New does there.
					m_Form.HLP.FindSkupina("GroupPomocne").Expanded = true;
					if (m_Form.HLP.MainBarSelectItemIfEnabled("ItemPlatba"))
                    {
						btnNew_Click();
                        return;
                    }
				}
				else
				{
					// With a concrete payment type selected, New creates nothing here; it only
					// explains where payments are entered and offers a help page on a Yes answer.
					if (evberaMessageBox.Show(m_Form, "Platby sa dajú zadávať žiakom tých tried, ktoré majú nejaké typy platieb priradené. Pozrite v karte triedy záložku Platby.\n\nMá sa zobraziť návod, ako používať platby?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						MainTools.Tools.UkazStrankuPomocSkolyOrg(1048);
					}
				}
				return;
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
			{
				// Bee-tracking grid: no record is created. The user only gets a help text that
				// depends on whether a teacher is logged in, since GetUserID() at or below zero
				// means no teacher.
				if (m_Form.m_currentGrid == Const.CONST_GRID_VCELICKA)
				{
					string text;
					if (m_Form.m_UserRights.GetUserID() <= 0)
					{
						// The display name used in both texts is the second segment of the
						// pipe-separated preference DataFormat.pref_vcelicky_pomenovanie, so that
						// preference must contain at least one '|'.
						text = DataFormat.pref_vcelicky_pomenovanie.Split('|')[1] + " môže zadávať iba prihlásený učiteľ. Administrátor ich môže iba prehliadať.";
					}
					else
					{
						text = DataFormat.pref_vcelicky_pomenovanie.Split('|')[1] + " sa zadávajú popri zadávaní hodnotenia - známok. Stačí kliknúť na stĺpec " + DataFormat.pref_vcelicky_pomenovanie.Split('|')[1] + " počas zadávania známok konkrétneho predmetu.";
					}
					// The help dialog is modal and is disposed right after it closes.
					MsgHelp msg = new MsgHelp(text, 1419);
					msg.ShowDialog(m_Form);
					msg.Dispose();
					return;
				}
			}
			// Default path for all other views and grids: the form opens an editor for a new
			// record of the current table.
			m_Form.Edit(null);
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
			{
                // After a new entrance-exam record, the selection is cleared to -1 before the
                // refill, so the grid does not keep pointing at an exam that may have shifted.
                m_Form.m_PrimackyDG.m_SelectedPrimaciaSkuska = -1;
				m_Form.m_PrimackyDG.FillDataGrid();
			}
		}

		/// <summary>
		/// Handles Delete. Special views such as clubs and entrance exams act on the grade grid's
		/// current row. Other views collect the selected main-grid rows, check rights and
		/// references for each row, ask for confirmation, and then delete through
		/// m_Form.DeleteDataRow. Messages about blocked rows are shown only after the loop ends.
		/// </summary>
		public void btnDelete_Click()
		{
			ArrayList rows = new ArrayList();

			// Graduation records are never deleted from this grid; the user is told to change the
			// graduation year on the student card instead.
			if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) &&
				(m_Form.m_currentGrid == Const.CONST_GRID_MATURITA))
			{
				evberaMessageBox.Show(m_Form, "Údaj o maturite žiaka nemožno vymazať. Ak žiak nematuruje v tomto roku, zvoľte prosím iný rok maturity v karte žiaka.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// Club and entrance-exam views work on the grade grid, not the main grid, and only
			// with its current cell's row. Both branches end in a return.
			if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY) 
				|| (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY))
			{
				// The student ID is read from column 0 of the current row. A read or cast failure
				// leaves -1, which ends the method without any message.
				DataGridCell bunka = m_Form.GetDataGridZnamky().CurrentCell;
				int rowNumber = bunka.RowNumber;
				int studentID = -1;
				try
				{
					studentID = (int) m_Form.GetDataGridZnamky()[rowNumber, 0];
				}
				catch {}
				if (studentID < 0)
				{
					return;
				}
				// Confirms the ID exists in the loaded Student table before acting. If it does
				// not, nothing happens.
				DataView dv = new DataView(m_Form.GetDataSet().Student);
				dv.RowFilter = "StudentID = " + studentID;
				if (dv.Count > 0)
				{
					// In the entrance-exam view students cannot be deleted at all; the message
					// points the user to the student list.
					if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
					{
						evberaMessageBox.Show(m_Form, "Žiakov nie je možné mazať v tomto pohľade. Zvoľte prosím pohľad zoznam žiakov.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
					{
						// krúžky
						if (!UserRights.IsWrite(m_Form.m_UserRights.HasRightKruzok(m_Form.m_KruzkyStudenti.SelectedKruzok)))
						{
							return;
						}
						// Column 5 of the current grade-grid row supplies the student's display
						// text for the question; only Yes continues.
						DialogResult dlg = evberaMessageBox.Show(m_Form, "Chcete odstrániť žiaka " + m_Form.GetDataGridZnamky()[rowNumber,5] + " z tohoto krúžku?", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (dlg != DialogResult.Yes)
						{
							return;
						}
						// vymazem to z kruzku
						m_Form.m_DataManag.DeleteFromKruzok(studentID, m_Form.m_KruzkyStudenti.SelectedKruzok);
						// znovu nacitam
                        m_Form.m_KruzkyStudenti.FillDataGrid();
					}
				}
				return;
			}

			bool bUpdateGrid = false;
			// Collects underlying DataRows from selected record rows only; group and total rows
			// are skipped.
			foreach (Janus.Windows.GridEX.GridEXSelectedItem item in m_Form.GetMainGrid().SelectedItems)
			{
				if (item.RowType == Janus.Windows.GridEX.RowType.Record)
				{
                    Janus.Windows.GridEX.GridEXRow gr = item.GetRow();
                    // A record row with no DataRowView behind it means the grid and its data have
                    // drifted apart. In that case the whole delete is abandoned and the grid is
                    // reloaded.
                    if (gr == null || gr.DataRow == null || !(gr.DataRow is DataRowView))
					{
						bUpdateGrid = true;
					}
					else
					{
						rows.Add(((DataRowView) item.GetRow().DataRow).Row);
					}
				}
			}
			if (bUpdateGrid)
			{
				MainTools.Tools.EvidujRunLog("delete - obnov tabulku: " + m_Form.m_CurrentViewTable);
				m_Form.ObnovTabulkuVGride();
				return;
			}
			// Nothing deletable was selected, for example only group headers.
			if (rows.Count <= 0)
			{
				evberaMessageBox.Show(m_Form, "Nie je vybraná žiadna položka na vymazanie.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Full rights allow deletion everywhere. Without them, the checks below grant it per
			// grid from narrower rights; any grid not listed stays denied.
			bool bHasRight = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
			// rozsirenie prav ucitelov
			if (!bHasRight)
			{
				if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
				{
					if (m_Form.m_currentGrid == Const.CONST_GRID_DOCHADZKA)
					{
						// Attendance: allowed only when every selected row's student exists for
						// the current year, has a class, and the user has data rights on that
						// class. The first failing row denies the whole batch.
						bool bAllowEditRow = true;
						foreach (DataRow dr in rows)
						{
							int studentID = (int) dr["StudentID"];
							MainDataSet.StudentRow s_row = m_Form.m_DataManag.FindStudentFromIDs(studentID, m_Form.m_CurrentYear);
							// bez triedy nie je mozne overit pravo zapisu
							if (s_row == null || s_row.IsTriedaIDNull() || !m_Form.m_UserRights.HasRightTriedaUdaje(s_row.TriedaID))
							{
								bAllowEditRow = false;
								break;
							}
						}
						if (bAllowEditRow)
						{
							bHasRight = true;
						}
					}
					// Commission and graduation-group grids accept either the graduation-schedule
					// right or the all-graduation right.
					if ((m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA) ||
						(m_Form.m_currentGrid == Const.CONST_GRID_MATURITNA_SKUPINA))
					{ // maturitny rozpis
						if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS)
							|| m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
						{
							bHasRight = true;
						}
					}
					// Library, textbook stock, textbook type, training and partner grids each
					// accept one matching basic right.
					if ((m_Form.m_currentGrid == Const.CONST_GRID_KNIZNICA) &&
						(m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA)))
					{
						bHasRight = true;
					}
					if (((m_Form.m_currentGrid == Const.CONST_GRID_SKLAD_UCEBNIC) ||
						(m_Form.m_currentGrid == Const.CONST_GRID_UCEBNICA_TYP)) &&
						(m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.SKLAD_UCEBNIC)))
					{
						bHasRight = true;
					}
					if (((m_Form.m_currentGrid == Const.CONST_GRID_SKOLENIE)) &&
						(m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV)))
					{
						bHasRight = true;
					}
					if ((m_Form.m_currentGrid == Const.CONST_GRID_PARTNER) &&
						(m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.FIRMA)))
					{
						bHasRight = true;
					}
					// Inventory accepts the full inventory right. With only the cabinet right,
					// exactly one row may be deleted, its room (UcebnaID) must be set, and the
					// user needs write rights for that room.
					if (m_Form.m_currentGrid == Const.CONST_GRID_INVENTAR)
					{
                        if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.INVENTAR))
                        {
                            bHasRight = true;
                        }
						else if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.INVENTAR_KABINET)
                            && (rows.Count == 1)
                            && (((DataRow)rows[0])["UcebnaID"] != DBNull.Value)
                            && UserRights.IsWrite(m_Form.m_UserRights.GetRightInventarKabinet((int)((DataRow)rows[0])["UcebnaID"])))
                        {
                            bHasRight = true;
                        }
					}
				}
			}
			if (!bHasRight)
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			// Teachers are one record for all years, so deleting one removes its history
			// everywhere; only an explicit Yes goes on.
			if (m_Form.m_CurrentViewTable == "Ucitel")
			{
				if (evberaMessageBox.Show(m_Form, "Upozornenie: Učitelia sa neprevádzajú medzi rokmi. Každý učiteľ má iba jeden záznam v databáze pre všetky roky, takže keď ho vymažete, stratíte o ňom všetky záznamy. Má sa pokračovať v mazaní?",
					"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
			}
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
			{
				// In grid code 31 records can only be cancelled, not deleted, unless
				// MainForm.m_reg2010cached is set.
				if ((m_Form.m_currentGrid == 31) &&
					(!MainForm.m_reg2010cached))
				{
					evberaMessageBox.Show(m_Form, "Záznam v sklade učebníc nie je možné vymazať, dá sa iba stornovať. Otvorte kartu žiadaného záznamu a zakliknite zaškrtávač Storno.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			// bConfirmed true means one question per row. Above ten rows it becomes false: a
			// single bulk question replaces the per-row questions and a progress window is shown.
			// For example, 11 selected rows give one question and no per-row dialogs.
			bool bConfirmed = true;
			if (rows.Count > 10)
			{
				DialogResult rt = evberaMessageBox.Show(m_Form, "Zvolili ste viac ako desať položiek. Mám naozaj zmazať všetkých " + rows.Count + " položiek?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (rt != DialogResult.Yes)
				{
					return;
				}
				bConfirmed = false;
				m_Form.BeginWaitCursor();
				m_Form.mainProgress = new progress();
				m_Form.mainProgress.Show();
				m_Form.mainProgress.SetMax(rows.Count);
			}
            bool bStudentsLoaded = false;
            string confirmationText = "";
			// The Delete menu item's current tooltip, set by UpdateNewEditDeleteTooltip, is reused
			// to phrase the confirmation question.
			string strugovDeletePredmetMsg = m_Form.m_menuControls.FindPolozka("ItemDelete").GetToolTip();

            // Stops at the first null entry. Any row blocked by a reference check ends the loop
            // with confirmationText set, so rows before it may already be deleted and rows after
            // it are not touched.
            for (int i = 0; i < rows.Count; i++)
            {
                DataRow row = (DataRow)rows[i];
                if (row == null)
                {
                    break;
                }
                string confirmation = "Naozaj chcete zmazať túto položku?";
				// A tooltip starting with 'Z' becomes the question. For example, "Zmazať vybraný
				// predmet" gives "Naozaj chcete zmazať vybraný predmet?". Otherwise the generic
				// question stays.
				if (strugovDeletePredmetMsg[0] == 'Z')
				{
					confirmation = "Naozaj chcete z" + strugovDeletePredmetMsg.Substring(1) + "?";
				}
                // The row description is added only in per-row mode, because bulk mode shows no
                // per-row dialog.
                if (bConfirmed)
                {
                    string itemDesc = MainTools.Tools.GetRowPopis(m_Form, m_Form.m_CurrentViewTable, row);
                    if (itemDesc != "")
                    {
                        confirmation += "\n\nPoložka: " + itemDesc;
                    }
                }
                // Each table-specific block loads the tables its reference check needs once, on
                // the first row, guarded by the shared bStudentsLoaded flag. One delete call
                // always works on a single view table, so one flag is enough.
                if (m_Form.m_CurrentViewTable == "Trieda")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillStudents();
                        bStudentsLoaded = true;
                    }
                    // A class that still has students cannot be deleted; the students must be
                    // removed first.
                    if (m_Form.m_DataManag.GetTriedaPocetZiakov((int)row["TriedaID"]) > 0)
                    {
                        confirmationText = "Táto trieda obsahuje žiakov. Ak ju chcete zmazať, zmažte najprv všetkých jej žiakov.";
                        break;
                    }
                }
                if (m_Form.m_CurrentViewTable == "Skupina")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillStudents();
						m_Form.m_DataManag.FillSkupinaStudent();
                        bStudentsLoaded = true;
                    }
                    // Lists the students still in the group. The names are joined with ", " under
                    // the message, and the other reference checks below use the same join.
                    List<string> skupinaReferences = m_Form.m_DataDeleteTools.GetSkupinaReferences((int)row["SkupinaID"]);
                    if (skupinaReferences.Count > 0)
                    {
						// displays the related students
						confirmationText = "Táto skupina obsahuje žiakov. Ak ju chcete zmazať, odstráňte z nej všetkých jej žiakov.";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in skupinaReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                if (m_Form.m_CurrentViewTable == "Ucitel")
                {
                    if (!bStudentsLoaded)
                    {
						// Teachers may be referenced as class teachers in any year, so classes for
						// all years are loaded before checking.
						m_Form.m_DataManag.FillTriedaAllYears();
                        bStudentsLoaded = true;
                    }
                    int ucitelID = (int) row["UcitelID"];
                    ArrayList triedaReferences = m_Form.m_DataDeleteTools.GetUcitelReferences(ucitelID);
                    if (triedaReferences.Count > 0)
                    {
						confirmationText = "Nemožno vymazať učiteľa, lebo niektorá trieda ho má ako triedneho (alebo zástupcu).";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in triedaReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                if (m_Form.m_CurrentViewTable == "Skolenie")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillUcitelia();
                        m_Form.m_DataManag.FillSimple("SkolenieUcitel");
                        bStudentsLoaded = true;
                    }
                    // A training recorded for any teacher blocks deletion, and the referencing
                    // entries are listed.
                    int skolenieID = (int)row["SkolenieID"];
                    ArrayList triedaReferences = m_Form.m_DataDeleteTools.GetSkolenieReferences(skolenieID);
                    if (triedaReferences.Count > 0)
                    {
                        confirmationText = "Nemožno vymazať školenie, lebo niektorý učiteľ ho má zaznačené.";
                        StringBuilder sb = new StringBuilder();
                        bool bFirst = true;
                        foreach (string temp in triedaReferences)
                        {
                            if (bFirst)
                            {
                                bFirst = false;
                            }
                            else
                            {
                                sb.Append(", ");
                            }
                            sb.Append(temp);
                        } // foreach
                        confirmationText += "\n\n" + sb.ToString();
                        break;
                    }
                }
                if (m_Form.m_CurrentViewTable == "Predmet")
                {
                    if (!bStudentsLoaded)
                    {
                        // Subject references are collected from several tables loaded by
                        // FillPredmetRefTables. JoinRefs formats the list shown in the message.
                        m_Form.m_DataDeleteTools.FillPredmetRefTables();
                        bStudentsLoaded = true;
                    }
                    ArrayList predmetReferences = m_Form.m_DataDeleteTools.GetPredmetReferences((int)row["PredmetID"], false, 20);
                    if (predmetReferences.Count > 0)
                    {
                        confirmationText = "Tento predmet používajú niektoré triedy, žiaci, známky, či vysvedčenia. Nemožno ho preto vymazať.\n\n" + DataDeleteTools.JoinRefs(predmetReferences);
                        break;
                    }
                }
				if (m_Form.m_CurrentViewTable == "Platba")
				{
					if (!bStudentsLoaded)
					{
						// Payment definitions used by classes or students cannot be deleted; their
						// users are listed.
						m_Form.m_DataDeleteTools.FillPlatbaRefTables();
						bStudentsLoaded = true;
					}
					ArrayList platbaReferences = m_Form.m_DataDeleteTools.GetPlatbaReferences((int)row["PlatbaID"], 20);
					if (platbaReferences.Count > 0)
					{
						confirmationText = "Tento platobný predpis používajú niektoré triedy, či žiaci. Nemožno ho preto vymazať.\n\n" + DataDeleteTools.JoinRefs(platbaReferences);
						break;
					}
				}
				if (m_Form.m_CurrentViewTable == "Kruzok")
				{
					if (!bStudentsLoaded)
					{
						// Clubs with assigned students cannot be deleted; the references are
						// listed.
						m_Form.m_DataDeleteTools.FillKruzokRefTables();
						bStudentsLoaded = true;
					}
					ArrayList kruzokReferences = m_Form.m_DataDeleteTools.GetKruzokReferences((int)row["KruzokID"], 20);
					if (kruzokReferences.Count > 0)
					{
						confirmationText = "Tento krúžok je zadaný pre niektorých žiakov. Nemožno ho preto vymazať.\n\n" + DataDeleteTools.JoinRefs(kruzokReferences);
						break;
					}
				}
                // Commissions and graduation groups have no blocking check. CheckMaturita runs
                // before each deletion, with flags choosing the commission or the group side, and
                // once more after the loop.
                if ((m_Form.m_CurrentViewTable == "Komisia")
                    || (m_Form.m_CurrentViewTable == "MaturitnaSkupina"))
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillMaturita();
                        bStudentsLoaded = true;
                    }
                    m_Form.m_DataManag.CheckMaturita(false, true, false, m_Form.m_CurrentViewTable=="Komisia", m_Form.m_CurrentViewTable=="MaturitnaSkupina");
                }
                if (m_Form.m_CurrentViewTable == "Cinnost")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillCinnost_ucitel();
						m_Form.m_DataManag.FillUcitelia();
                        bStudentsLoaded = true;
                    }
                    // Activities performed by teachers block deletion until the teachers' entries
                    // are removed.
                    ArrayList cinnostReferences = m_Form.m_DataDeleteTools.GetCinnostReferences((int)row["CinnostID"]);
                    if (cinnostReferences.Count > 0)
                    {
						confirmationText = "Túto činnosť vykonávajú niektorí učitelia. Nemožno ju preto vymazať. Ak ju chcete zmazať, zmažte najprv všetky položky u učiteľov, ktorí ju vykonávajú.";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in cinnostReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                if (m_Form.m_CurrentViewTable == "Odbor")
                {
                    if (!bStudentsLoaded)
                    {
                        // Fields of study are checked against both students and classes, so both
                        // tables are loaded first.
                        m_Form.m_DataManag.FillStudents();
                        m_Form.m_DataManag.FillTrieda();
                        bStudentsLoaded = true;
                    }
                    ArrayList odborReferences = m_Form.m_DataDeleteTools.GetOdborReferences((int)row["OdborID"]);
                    if (odborReferences.Count > 0)
                    {
						confirmationText = "Tento odbor používajú niektorí študenti alebo triedy. Nemožno ho preto vymazať.";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in odborReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                if (m_Form.m_CurrentViewTable == "KniznicaTyp")
                {
                    if (!bStudentsLoaded)
                    {
						// Library types used by any book cannot be deleted.
						m_Form.m_DataManag.FillSimple("Kniznica");
                        bStudentsLoaded = true;
                    }
                    ArrayList kniznicaTypReferences = m_Form.m_DataDeleteTools.GetKniznicaTypReferences((int)row["KniznicaTypID"]);
					if (kniznicaTypReferences.Count > 0)
					{
						confirmationText = "Tento typ knižnice používajú niektoré knižky. Nemožno ho preto vymazať.";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in kniznicaTypReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                // No extra tables are loaded here. The row is cast to a TematickyCelokRow, so the
                // current view table must really hold those rows.
                if (m_Form.m_CurrentViewTable == "TematickyCelok")
                {
                    if (!bStudentsLoaded)
                    {
                        bStudentsLoaded = true;
                    }
                    ArrayList tematickyCelokReferences = m_Form.m_DataDeleteTools.GetTematickyCelokReferences((MainDataSet.TematickyCelokRow)row);
                    if (tematickyCelokReferences.Count > 0)
                    {
                        confirmationText = "Tento tematický celok nemožno vymazať.";
                        StringBuilder sb = new StringBuilder();
                        bool bFirst = true;
                        foreach (string temp in tematickyCelokReferences)
                        {
                            if (bFirst)
                            {
                                bFirst = false;
                            }
                            else
                            {
                                sb.Append(", ");
                            }
                            sb.Append(temp);
                        } // foreach
                        confirmationText += "\n\n" + sb.ToString();
                        break;
                    }
                }
                if (m_Form.m_CurrentViewTable == "PrimacieSkusky")
                {
                    if (!bStudentsLoaded)
                    {
                        // Entrance-exam sets used by students are protected.
                        m_Form.m_DataManag.FillStudents();
                        m_Form.m_DataManag.FillPrimacky();
                        bStudentsLoaded = true;
                    }
                    ArrayList itemReferences = m_Form.m_DataDeleteTools.GetPrimacieSkuskyReferences((int)row["PrimacieSkuskyID"]);
                    if (itemReferences.Count > 0)
                    {
                        confirmationText = "Tieto príjimacie skúšky používajú niektorí študenti. Nemožno ich preto vymazať.";
                        StringBuilder sb = new StringBuilder();
                        bool bFirst = true;
                        foreach (string temp in itemReferences)
                        {
                            if (bFirst)
                            {
                                bFirst = false;
                            }
                            else
                            {
                                sb.Append(", ");
                            }
                            sb.Append(temp);
                        } // foreach
                        confirmationText += "\n\n" + sb.ToString();
                        break;
                    }
                }
                if ((m_Form.m_CurrentViewTable == "Ucebna"))
                {
                    if (!bStudentsLoaded)
                    {
                        // Classrooms referenced by graduation commissions are protected.
                        m_Form.m_DataManag.FillKomisia();
                        bStudentsLoaded = true;
                    }
                    ArrayList ucebnaReferences = m_Form.m_DataDeleteTools.GetUcebnaReferences((int)row["UcebnaID"]);
                    if (ucebnaReferences.Count > 0)
                    {
						confirmationText = "Táto učebňa je evidovaná niektorými maturitnými komisiami. Nemožno ju preto vymazať.";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in ucebnaReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                if ((m_Form.m_CurrentViewTable == "DovodPrerusenia"))
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillStudentWithExtra();
                        bStudentsLoaded = true;
                    }
                    // Interruption reasons are checked against students with extra data loaded.
                    // DateTime.MinValue is passed as the date argument.
                    List<string> dovodReferences = m_Form.m_DataDeleteTools.GetDovodPreruseniaReferences((int)row["DovodPreruseniaID"], DateTime.MinValue);
                    if (dovodReferences.Count > 0)
                    {
                        confirmationText = "Tento dôvod prerušenia je používaný niektorými žiakmi.";
                        StringBuilder sb = new StringBuilder();
                        bool bFirst = true;
                        foreach (string temp in dovodReferences)
                        {
                            if (bFirst)
                            {
                                bFirst = false;
                            }
                            else
                            {
                                sb.Append(", ");
                            }
                            sb.Append(temp);
                        } // foreach
                        confirmationText += "\n\n" + sb.ToString();
                        break;
                    }
                }
                if ((m_Form.m_CurrentViewTable == "Oddelenie"))
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillPredmet();
                        bStudentsLoaded = true;
                    }
                    // Departments referenced by subjects are protected.
                    List<string> oddelenieReferences = m_Form.m_DataDeleteTools.GetOddelenieReferences((int)row["OddelenieID"]);
                    if (oddelenieReferences.Count > 0)
                    {
						confirmationText = "Toto oddelenie je používané niektorými predmetmi. Nemožno ho preto vymazať.";
						StringBuilder sb = new StringBuilder();
						bool bFirst = true;
						foreach (string temp in oddelenieReferences)
						{
							if (bFirst)
							{
								bFirst = false;
							}
							else
							{
								sb.Append(", ");
							}
							sb.Append(temp);
						} // foreach
						confirmationText += "\n\n" + sb.ToString();
						break;
					}
                }
                if (m_Form.m_CurrentViewTable == "ZamestnanecTyp")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillUcitelia();
                        bStudentsLoaded = true;
                    }
                    int itemID = (int) row["ZamestnanecTypID"];
					// A staff type in use blocks deletion first; a type found in the default list
					// is blocked as well.
					if (m_Form.m_DataDeleteTools.isZamestnanecTypReferenced(itemID))
					{
						confirmationText = "Tento typ zamestnanca používajú niektorí zamestnanci. Nemožno ho preto vymazať.";
						break;
					}
                    // check for default vals
					bool bDefaultItem = false;
					// Scans the first column of DataDef.DefaultZamestnanecTyp, parsing each entry
					// with StrToInt. An ID equal to any entry marks a basic type that cannot be
					// deleted.
					for (int j=0; j < DataDef.DefaultZamestnanecTyp.GetLength(0); j++)
					{
						int defaultVal = MainTools.Tools.StrToInt(DataDef.DefaultZamestnanecTyp[j,0]);
						if (defaultVal == itemID)
						{
							bDefaultItem = true;
							break;
						}
					}
					if (bDefaultItem)
					{
						confirmationText = "Tento typ zamestnanca patrí medzi základné typy a nie je možné ho vymazať.";
						break;
					}
				}
                if (m_Form.m_CurrentViewTable == "UcebnicaTyp")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillSimple("SkladUcebnic");
                        bStudentsLoaded = true;
                    }
                    int itemID = (int)row["UcebnicaTypID"];
                    // A textbook type used by any stock transaction cannot be deleted.
                    if (m_Form.m_DataDeleteTools.isUcebnicaTypReferenced(itemID))
                    {
                        confirmationText = "Táto učebnica je použitá v niektorej výmennej transakcií.";
                        break;
                    }
                }
                // Stock rows with a textbook type can be deleted only if they are the newest
                // transaction for that type. Rows are ordered by p_datum_zadania descending. For
                // example, with three transactions for one type, deleting the middle one finds the
                // newest first, with a different ID, and is refused. A type with a single
                // transaction is always allowed. Rows with no type skip the check.
                if (m_Form.m_CurrentViewTable == "SkladUcebnic" && 
                    (row["UcebnicaTyp"] != DBNull.Value))       // aby to ignorovalo cerpanie knih
                {
                    MainDataSet.SkladUcebnicRow[] arr = (MainDataSet.SkladUcebnicRow[]) m_Form.GetDataSet().SkladUcebnic.Select("UcebnicaTyp=" + ((int)row["UcebnicaTyp"]), "p_datum_zadania desc");
                    if (arr.Length > 1 && arr[0].SkladUcebnicID != (int)row["SkladUcebnicID"])
                    {
                        confirmationText = "Táto výmenná transakcia je nasledovaná inou transakciou.";
                        break;
                    }
                }
                if (m_Form.m_CurrentViewTable == "Titul" && row["TitulID"] != DBNull.Value)
                {
                    // A title used as either the before-name or the after-name title of any
                    // teacher blocks deletion.
                    MainDataSet.UcitelRow[] ucetitRows = (MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select("" +
                        "TitulID_po=" + (int)row["TitulID"] +
                        " or TitulID_pred=" + (int)row["TitulID"], "p_priezvisko,p_meno");
                    if (ucetitRows.Length >= 1)
                    {
                        confirmationText = "Tento titul používa niektorý učiteľ alebo zamestnanec.";
                        break;
                    }
                }
				if (m_Form.m_CurrentViewTable == "Budova")
				{
					if (!bStudentsLoaded)
					{
						m_Form.m_DataManag.FillUcebna();
						bStudentsLoaded = true;
					}
					int budovaKey = (int) row["BudovaID"];
					// Buildings assigned to classrooms or rooms are protected.
					if (m_Form.m_DataDeleteTools.isBudovaReferenced(budovaKey))
					{
						confirmationText = "Táto budova je nastavená v niektorých učebniach alebo miestnostiach. Nemožno ju preto vymazať.";
						break;
					}
				}
                if (m_Form.m_CurrentViewTable == "Kniznica")
                {
                    if (!bStudentsLoaded)
                    {
                        m_Form.m_DataManag.FillStudents();
                        m_Form.m_DataManag.FillUcitelia();
                        bStudentsLoaded = true;
                    }
                    MainDataSet.KniznicaRow krr = (MainDataSet.KniznicaRow)row;
                    // A book blocks deletion only while p_pozicane is true and a student or
                    // teacher borrower is set. A loan flag with no borrower does not block.
                    if (!krr.Isp_pozicaneNull() && krr.p_pozicane)
                    {
                        if (!krr.IsStudentIDNull() || !krr.IsUcitelIDNull())
                        {
                            confirmationText = "Táto knižka je momentálne požičaná. Nemožno ju preto vymazať.";
                            break;
                        }
                    }
                }
				if (m_Form.m_CurrentViewTable == "PlanVzdelavaci")
				{
					MainDataSet.PlanVzdelavaciRow pvrr = (MainDataSet.PlanVzdelavaciRow)row;
					// Official study plans can never be deleted, and plans that others are derived
					// from are protected too.
					if (PlanVzdelavaci.JeOficialny(pvrr.PlanVzdelavaciID))
					{
						confirmationText = "Tento učebný plán je oficiálny a nemožno ho vymazať.";
						break;
					}
					if (m_Form.m_DataDeleteTools.isPlanVzdelavaciReferenced(pvrr.PlanVzdelavaciID))
					{
						confirmationText = "Z tohto učebného plánu je odvodený iný učebný plán. Nemožno ho preto vymazať.";
						break;
					}
				}
                // In bulk mode every row counts as answered Yes. In per-row mode, No skips only
                // this row and Cancel ends the loop.
                DialogResult result = bConfirmed ? evberaMessageBox.Show(m_Form, confirmation, "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) : DialogResult.Yes;

                if (result == DialogResult.Yes)
                {
                    // A failed delete reloads the grid and stops, so later selected rows stay
                    // untouched.
                    if (!m_Form.DeleteDataRow(row))
                    {
                        // ak sa nepodari vymazat, nacitaj znovu tabulku
                        m_Form.ObnovTabulkuVGride();
                        break;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    break;
                }

                // Progress advances only in bulk mode. DoEvents keeps the progress window painting
                // during long deletes.
                if (!bConfirmed) // to znamena, ze je zapnuty progres bar
                {
                    m_Form.mainProgress.MoveNext();
                    Application.DoEvents();
                }
            }
            // The wait cursor is ended on every path out of the loop. The progress window, created
            // only in bulk mode, is closed here.
            m_Form.EndWaitCursor();
            if (!bConfirmed && (m_Form.mainProgress != null))
            {
                m_Form.mainProgress.Close();
            }
			// The reason for a blocked row is shown only now, after the progress window is gone.
			if (confirmationText != "")
			{
				evberaMessageBox.Show (m_Form, confirmationText, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
            // Some views need extra refreshing after deletion: the teacher list and its filter,
            // graduation data and commission filters, or a full grid reload for students,
            // attendance and subjects.
            if (m_Form.m_CurrentViewTable == "Ucitel")
            {
				m_Form.ShowSimpleZoznam("Ucitel");
                m_Form.HT.UpdateUcitelFilter();
            }
            else if ((m_Form.m_CurrentViewTable == "Komisia")
                || (m_Form.m_CurrentViewTable == "MaturitnaSkupina"))
            {
                m_Form.m_DataManag.CheckMaturita(false, true, false, m_Form.m_CurrentViewTable == "Komisia", m_Form.m_CurrentViewTable == "MaturitnaSkupina");
                if (m_Form.m_CurrentViewTable == "Komisia")
                {
                    m_Form.HT.UpdateKomisiaFilter();
                }
            }
            else if (m_Form.m_CurrentViewTable == "KomisiaZaverAbsol")
            {
                m_Form.HT.UpdateKomisiaFilter();
            }
            else if ((m_Form.m_CurrentViewTable == "Student") ||
                (m_Form.m_CurrentViewTable == "Dochadzka") ||
                (m_Form.m_CurrentViewTable == "Predmet"))
            {
                m_Form.ObnovTabulkuVGride();
            }
		}

		/// <summary>
		/// Handles Edit. Club and entrance-exam views edit the student behind the grade grid's
		/// current row; other views edit the main grid's current row.
		/// </summary>
		public void btnEdit_Click()
		{
			if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY) 
                || (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY))
			{
				// Same student lookup as in btnDelete_Click: column 0 of the current row, with -1
				// on failure, which returns silently.
				DataGridCell bunka = m_Form.GetDataGridZnamky().CurrentCell;
				int rowNumber = bunka.RowNumber;
				int studentID = -1;
				try
                {
                    studentID = (int)m_Form.GetDataGridZnamky()[rowNumber, 0];
                }
                catch 
                { 
                }
				if (studentID < 0)
                {
					return;
                }
				DataView dv = new DataView(m_Form.GetDataSet().Student);
				dv.RowFilter = "StudentID = " + studentID;
                if (dv.Count > 0)
                {
                    if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
                    {
                        if (!m_Form.m_UserRights.HasRightKruzkyAll())
                        {
                            m_Form.m_UserRights.MessageBoxNoRight(m_Form);
                            return;
                        }
                    }
                    // Opens the first matching student in the form's editor, then refills the club
                    // or entrance-exam grid so edits show up.
                    m_Form.Edit(dv[0]);
                    if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
                    {
                        m_Form.m_PrimackyDG.FillDataGrid();
                    }
                    if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
                    {
                        m_Form.m_KruzkyStudenti.FillDataGrid();
                    }
                }
                return;
			}
			// Needs the main window area and a current row backed by data; otherwise Edit does
			// nothing.
			if ((m_Form.HAO == null) ||
                (m_Form.GetMainGrid().GetRow() == null) ||
                (m_Form.GetMainGrid().GetRow().DataRow == null))
			{
				return;
			}
			
			m_Form.Edit((DataRowView)m_Form.GetMainGrid().GetRow().DataRow);
		}

		/// <summary>
		/// Sets the New button caption and the New/Edit/Delete tooltips for the current view. Grid
		/// views are keyed by m_currentGrid, other views by m_currentlyShowing. Codes without a
		/// case leave the items as they were, because only non-null values are applied.
		/// </summary>
		public void UpdateNewEditDeleteTooltip()
		{
			DevComponents.DotNetBar.SuperTooltip stt = m_Form.superTooltip;
			string newButtonText = null;
			string newButtonTooltip = null;
			string editButtonTooltip = null;
			string deleteButtonTooltip = null;

			// The New caption changes its grammatical gender ("Nový", "Nová", "Nové") to match the
			// record type named in its tooltip.
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
			{
				switch (m_Form.m_currentGrid)
				{
					case 1:
					case 8:
						newButtonText = "Nový";
						newButtonTooltip = "Nový študent";
						editButtonTooltip = "Zmeniť údaje vybraného študenta";
						deleteButtonTooltip = "Zmazať vybraného študenta";
						break;
                    case 22: newButtonText = "Nový"; newButtonTooltip = "Nový učiteľ"; editButtonTooltip = "Zmeniť vybraného učiteľa"; deleteButtonTooltip = "Zmazať vybraného učiteľa"; break;
					case 2: newButtonText = "Nová"; newButtonTooltip = "Nová trieda"; editButtonTooltip = "Zmeniť vybranú triedu"; deleteButtonTooltip = "Zmazať vybranú triedu"; break;
					case 9: newButtonText = "Nový"; newButtonTooltip = "Nový predmet"; editButtonTooltip = "Zmeniť vybraný predmet"; deleteButtonTooltip = "Zmazať vybraný predmet"; break;
					case 3: newButtonText = "Nové"; newButtonTooltip = "Nové vysvedčenie"; editButtonTooltip = "Zmeniť vybrané vysvedčenie"; deleteButtonTooltip = "Zmazať vybrané vysvedčenie"; break;
					case 10: newButtonText = "Nový"; newButtonTooltip = "Nový štát"; editButtonTooltip = "Zmeniť vybraný štát"; deleteButtonTooltip = "Zmazať vybraný štát"; break;
					case 19: newButtonText = "Nový"; newButtonTooltip = "Nový okres"; editButtonTooltip = "Zmeniť vybraný okres"; deleteButtonTooltip = "Zmazať vybraný okres"; break;
					case 18: newButtonText = "Nový"; newButtonTooltip = "Nový kraj"; editButtonTooltip = "Zmeniť vybraný kraj"; deleteButtonTooltip = "Zmazať vybraný kraj"; break;
					case 13: newButtonText = "Nová"; newButtonTooltip = "Nová národnosť"; editButtonTooltip = "Zmeniť vybranú národnosť"; deleteButtonTooltip = "Zmazať vybranú národnosť"; break;
					case 11: newButtonText = "Nový"; newButtonTooltip = "Nový titul"; editButtonTooltip = "Zmeniť vybraný titul"; deleteButtonTooltip = "Zmazať vybraný titul"; break;
					case 17: newButtonText = "Nové"; newButtonTooltip = "Nové pohlavie"; editButtonTooltip = "Zmeniť vybrané pohlavie"; deleteButtonTooltip = "Zmazať vybrané pohlavie"; break;
					case 16: newButtonText = "Nový"; newButtonTooltip = "Nový všeobecný údaj"; editButtonTooltip = "Zmeniť vybraný všeobecný údaj"; deleteButtonTooltip = "Zmazať vybraný všeobecný údaj"; break;
					case 5: newButtonText = "Nový"; newButtonTooltip = "Nový údaj v knižnici"; editButtonTooltip = "Zmeniť vybraný údaj v knižnici"; deleteButtonTooltip = "Zmazať vybraný údaj v knižnici"; break;
					case 14: newButtonText = "Nový"; newButtonTooltip = "Nový krúžok"; editButtonTooltip = "Zmeniť vybraný krúžok"; deleteButtonTooltip = "Zmazať vybraný krúžok"; break;
					case 31: newButtonText = "Nová"; newButtonTooltip = "Nová transakcia v evidencií učebníc"; editButtonTooltip = "Zmeniť transakciu v evidencií učebníc"; deleteButtonTooltip = "Zmazať vybranú transakciu v evidencií učebníc"; break; 
					case 30: newButtonText = "Nová"; newButtonTooltip = "Nový typ učebnice"; editButtonTooltip = "Zmeniť vybraný typ učebnice"; deleteButtonTooltip = "Zmazať vybraný typ učebnice"; break;
					case 15: newButtonText = "Nový"; newButtonTooltip = "Nový typ inventáru"; editButtonTooltip = "Zmeniť vybraný typ inventáru"; deleteButtonTooltip = "Zmazať vybraný typ inventáru"; break;
					case 26: newButtonText = "Nový"; newButtonTooltip = "Nový záznam do archívu"; editButtonTooltip = "Zmeniť vybraný záznam"; deleteButtonTooltip = "Zmazať vybraný záznam"; break;
					case 4:
					case 7:
					case 60:
						newButtonText = "Nová";
						newButtonTooltip = "Nová položka";
						editButtonTooltip = "Zmeniť vybranú položku";
						deleteButtonTooltip = "Zmazať vybranú položku";
						break;
					case 62: newButtonText = "Nový"; newButtonTooltip = "Nový typ knižnice"; editButtonTooltip = "Zmeniť vybraný typ knižnice"; deleteButtonTooltip = "Zmazať vybraný typ knižnice"; break;
					case 63: newButtonText = "Nová"; newButtonTooltip = "Nová skupina"; editButtonTooltip = "Zmeniť vybranú skupinu"; deleteButtonTooltip = "Zmazať vybranú skupinu"; break;
					case 64: newButtonText = "Nový"; newButtonTooltip = "Nový dôvod prerušenia štúdia"; editButtonTooltip = "Zmeniť vybraný dôvod prerušenia štúdia"; deleteButtonTooltip = "Zmazať vybraný dôvod prerušenia štúdia"; break;
					case 65: newButtonText = "Nové"; newButtonTooltip = "Nové oddelenie"; editButtonTooltip = "Zmeniť vybrané oddelenie"; deleteButtonTooltip = "Zmazať vybrané oddelenie"; break;
					case 27: 
					case 50:
					case 51:
						newButtonText = "Nová";
						newButtonTooltip = "Nová komisia";
						editButtonTooltip = "Zmeniť vybranú komisiu";
						deleteButtonTooltip = "Zmazať vybranú komisiu";
						break;
					case 43: newButtonText = "Nová"; newButtonTooltip = "Nová skupina"; editButtonTooltip = "Zmeniť vybranú skupinu"; deleteButtonTooltip = "Zmazať vybranú skupinu"; break;
					case 28:
					case 33:
						newButtonText="Nová";
						newButtonTooltip="Nová škola";
						editButtonTooltip="Zmeniť vybranú školu";
						deleteButtonTooltip="Zmazať vybranú školu";
						break;
					case 46: newButtonText = "Nová"; newButtonTooltip = "Nová záverečná skúška"; editButtonTooltip = "Zmeniť záverečnú skúšku"; deleteButtonTooltip = "Zmazať záverečnú skúšku"; break;
					case 45: newButtonText = "Nová"; newButtonTooltip = "Nová absolventská skúška"; editButtonTooltip = "Zmeniť absolventskú skúšku"; deleteButtonTooltip = "Zmazať absolventskú skúšku"; break;
					case 47: newButtonText = "Nový"; newButtonTooltip = "Nový záznam o úraze"; editButtonTooltip = "Zmeniť vybraný záznam o úraze"; deleteButtonTooltip = "Zmazať vybraný záznam o úraze"; break;
					case 66: newButtonText = "Nový"; newButtonTooltip = "Nový záznam o vyšetrení"; editButtonTooltip = "Zmeniť vybraný záznam o vyšetrení"; deleteButtonTooltip = "Zmazať vybraný záznam o vyšetrení"; break;
					case 20: newButtonText = "Nový"; newButtonTooltip = "Nový partner"; editButtonTooltip = "Zmeniť vybraného partnera"; deleteButtonTooltip = "Zmazať vybraného partnera"; break;
					case 12: newButtonText = "Nový"; newButtonTooltip = "Nový inventár"; editButtonTooltip = "Zmeniť vybraný inventár"; deleteButtonTooltip = "Zmazať vybraný inventár"; break;
					case 21: newButtonText = "Nová"; newButtonTooltip = "Nová učebňa"; editButtonTooltip = "Zmeniť vybranú učebňu"; deleteButtonTooltip = "Zmazať vybranú učebňu"; break;
					case 37: newButtonText = "Nová"; newButtonTooltip = "Nová budova"; editButtonTooltip = "Zmeniť vybranú budovu"; deleteButtonTooltip = "Zmazať vybranú budovu"; break;
					case 24: newButtonText = "Nová"; newButtonTooltip = "Nová činnosť"; editButtonTooltip = "Zmeniť vybranú činnosť"; deleteButtonTooltip = "Zmazať vybranú činnosť"; break;
					case 23: newButtonText = "Nové"; newButtonTooltip = "Nové prijímacie skúšky"; editButtonTooltip = "Zmeniť vybrané prijímacie skúšky"; deleteButtonTooltip = "Zmazať vybrané prijímacie skúšky"; break;
					case 25: newButtonText = "Nový"; newButtonTooltip = "Nový odbor"; editButtonTooltip = "Zmeniť vybraný odbor"; deleteButtonTooltip = "Zmazať vybraný odbor"; break;
					case 29: newButtonText = "Nový"; newButtonTooltip = "Nový typ zamestnanca"; editButtonTooltip = "Zmeniť vybraný typ zamestnanca"; deleteButtonTooltip = "Zmazať vybraný typ zamestnanca"; break;
					case 48: newButtonText = "Nový"; newButtonTooltip = "Nový typ poplatkov"; editButtonTooltip = "Zmeniť vybraný záznam o poplatkoch"; deleteButtonTooltip = "Zmazať vybraný záznam o poplatkoch"; break;
					case 53: newButtonText = "Nový"; newButtonTooltip = "Nový vzdelávací plán"; editButtonTooltip = "Zmeniť vybraný vzdelávací plán"; deleteButtonTooltip = "Zmazať vybraný vzdelávací plán"; break;
					case 55: newButtonText = "Nové"; newButtonTooltip = "Nové učebné osnovy"; editButtonTooltip = "Zmeniť vybrané učebné osnovy"; deleteButtonTooltip = "Zmazať vybrané učebné osnovy"; break;
					case 59: newButtonText = "Nový"; newButtonTooltip = "Nový tematický celok"; editButtonTooltip = "Zmeniť vybraný tematický celok"; deleteButtonTooltip = "Zmazať vybraný tematický celok"; break;
					case 58: newButtonText = "Nové"; newButtonTooltip = "Nové školenie"; editButtonTooltip = "Zmeniť školenie"; deleteButtonTooltip = "Zmazať školenie"; break;
				}
			}
			else 
			{
				// Outside grid views only three view codes are handled.
				switch (m_Form.m_currentlyShowing)
				{
					case 7: newButtonText = "Nový"; newButtonTooltip = "Nový študent"; editButtonTooltip = "Zmeniť údaje vybraného študenta"; deleteButtonTooltip = "Zmazať vybraného študenta"; break;
					case 5: newButtonText = "Nový"; newButtonTooltip = "Nový študent v krúžku"; editButtonTooltip = "Zmeniť študenta v krúžku"; deleteButtonTooltip = "Zmazať študenta z krúžku"; break;
					case 14: newButtonText = "Nová"; newButtonTooltip = "Nový typ platby"; editButtonTooltip = "Zmeniť platbu"; deleteButtonTooltip = "Zmazať platbu"; break;
				}
			}

			// The Delete tooltip set here is also read by btnDelete_Click to build its
			// confirmation question.
			if (newButtonText != null)
			{
				m_Form.m_menuControls.FindPolozka("ItemNew").Text = newButtonText;
            }
			if (newButtonTooltip != null)
			{
				m_Form.m_menuControls.FindPolozka("ItemNew").SetToolTip(newButtonTooltip);
            }
			if (editButtonTooltip != null)
			{
				m_Form.m_menuControls.FindPolozka("ItemEdit").SetToolTip(editButtonTooltip);
			}
			if (deleteButtonTooltip != null)
			{
				m_Form.m_menuControls.FindPolozka("ItemDelete").SetToolTip(deleteButtonTooltip);
			}
		}

		/// <summary>
		/// For school types other than "8", the caption becomes WWW and is bold only when
		/// MajuCymeZa() is false. Type "8" leaves the item untouched.
		/// </summary>
		public void UpdateWwwPublikujButton()
		{
			if (m_Form.m_DataManag.GetSchoolType() != "8")
            {
    			MC.FindPolozka("Publikovat").Text = "WWW";
				if (m_Form.m_DataManag.MajuCymeZa())
				{
					((DevComponents.DotNetBar.ButtonItem)MC.FindPolozka("Publikovat").m_control).FontBold = false;
				}
				else
				{
					((DevComponents.DotNetBar.ButtonItem)MC.FindPolozka("Publikovat").m_control).FontBold = true;
				}
			}
		}

		/// <summary>
		/// Sets the New button image by view code: the current table's icon for code 2, the
		/// club-membership icon for code 5 and the payment icon for code 14. Other codes keep the
		/// previous image.
		/// </summary>
		public void SetBtnNewIcon()
		{
			switch (m_Form.m_currentlyShowing)
			{
				case 2:
					m_Form.m_menuControls.FindPolozka("ItemNew").Image = m_Form.GetImage(m_Form.m_CurrentViewTable).ToBitmap(); 
					break;
				case 5:
					m_Form.m_menuControls.FindPolozka("ItemNew").Image = m_Form.GetImage("KruzokStudent").ToBitmap();
					break;
				case 14:
					m_Form.m_menuControls.FindPolozka("ItemNew").Image = m_Form.GetImage("Platba").ToBitmap(); 
					break;
			}
		}

		/// <summary>
		/// Rebuilds the club/payment combo. Its item values are markers or IDs: -2 for the summary
		/// view, -1 for all clubs, and otherwise a KruzokID or PlatbaID. GetSelectedKruzokOrPlatba
		/// returns these values unchanged.
		/// </summary>
		public void ShowKruzkyFilter(bool show)
		{
			// Cleared even when hiding, so a hidden combo never keeps stale items.
			MC.comboKruzkyFilter.Items.Clear();
			MC.comboKruzkyFilter.Visible = show;
			if (show) 
			{
				MC.comboKruzkyFilter.BeginUpdate();
				if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
				{
					MC.comboKruzkyFilter.SetToolTip("Výber typu platby");
					// Only users who may read all payments get the summary item, placed first.
					if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_VSETKY))
					{	// sumarny pohlad 
						MainTools.ComboItem citem3 = new MainTools.ComboItem();
						citem3.m_Value = -2;
						citem3.m_Text = "Sumárny prehľad";
						MC.comboKruzkyFilter.Items.Add(citem3);
					}
					// Payment definitions are loaded and listed by name; rows marked deleted are
					// skipped.
					m_Form.m_DataManag.FillPlatba();
					MainDataSet.PlatbaRow[] pbr = (MainDataSet.PlatbaRow[]) m_Form.GetDataSet().Platba.Select(null, "p_meno");
					if (pbr != null)
					{
						for (int i=0; i < pbr.Length; i++)
						{
							MainDataSet.PlatbaRow plRow = pbr[i];
							if (plRow.RowState != DataRowState.Deleted)
							{
								// priamo nastavene prava ?
								bool bAdd = false;
								// Read right on all payments shows every payment. Otherwise, a
								// payment is shown only if it is listed in p_platby of a class the
								// user can read payments for, or of a non-departed student in such
								// a class. Classes are checked first, and students only if no
								// class matched.
								if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_VSETKY))
								{
									bAdd = true;
								}
								else if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_TRIEDA))
								{
									// platby podla triedy
									foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
									{
										if (UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaPlatba(tr.TriedaID)))
										{
											if ((tr != null) && (!tr.Isp_platbyNull()) && (tr.p_platby != ""))
											{
												Platby pls = new Platby();
												pls.LoadString(tr.p_platby, Platby.PovodcaPlatby.Trieda);
												// The payment string is loaded and checked for
												// consistency against the form before its IDs are
												// compared with this payment.
												pls.CheckKonzistentnost(m_Form);

												if (pls.GetPlatbyIDs().Contains(plRow.PlatbaID))
												{
													bAdd = true;
													break;
												}
											}
										}
									}
									if (!bAdd)
									{
										foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
										{
											if ((!sr.IsTriedaIDNull()) && UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaPlatba(sr.TriedaID)))
											{
												// Students filtered out by FiltrujOdidenehoZiaka and
												// students with empty p_platby do not count.
												if (!m_Form.FiltrujOdidenehoZiaka(sr) && (!sr.Isp_platbyNull()) && (sr.p_platby != ""))
												{
													Platby pls = new Platby();
													pls.LoadString(sr.p_platby, Platby.PovodcaPlatby.Student);
													pls.CheckKonzistentnost(m_Form);
													if (pls.GetPlatbyIDs().Contains(plRow.PlatbaID))
													{
														bAdd = true;
														break;
													}
												}
											}
										}
									}
								}
								if (bAdd)
								{
									MainTools.ComboItem citem = new MainTools.ComboItem();
									citem.m_Value = plRow.PlatbaID;
									citem.m_Text = plRow["p_meno"].ToString().Trim();
									MC.comboKruzkyFilter.Items.Add(citem);
								}
							}
						}
					}
				}
				else // krúžky
				{
					MC.comboKruzkyFilter.SetToolTip("Výber krúžku");
					// For clubs, the summary (-2) and all-clubs (-1) items appear only with the
					// all-clubs right or the basic club read right; after them come the clubs the
					// user can read, sorted by name.
					if (m_Form.m_UserRights.HasRightKruzkyAll() || m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY))
					{
						{   // sumarny pohlad 
							MainTools.ComboItem citem2 = new MainTools.ComboItem();
							citem2.m_Value = -2;
							citem2.m_Text = "Sumárny prehľad";
							MC.comboKruzkyFilter.Items.Add(citem2);
						}
					}
					if (m_Form.m_UserRights.HasRightKruzkyAll() || m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY))
					{
						// vsetky kruzky
						{
							MainTools.ComboItem citem2 = new MainTools.ComboItem();
							citem2.m_Value = -1;
							citem2.m_Text = "Všetky krúžky";
							MC.comboKruzkyFilter.Items.Add(citem2);
						}
					}
					m_Form.m_DataManag.FillKruzky();
					MainDataSet.KruzokRow[] lRows = (MainDataSet.KruzokRow[]) m_Form.GetDataSet().Kruzok.Select(null, "p_name");
					if (lRows != null)
					{
						for (int i=0; i < lRows.Length; i++)
						{
							MainDataSet.KruzokRow lRow = lRows[i];
							if ((lRow.RowState != DataRowState.Deleted) && UserRights.IsRead(m_Form.m_UserRights.HasRightKruzok(lRow.KruzokID)))
							{
								MainTools.ComboItem citem = new MainTools.ComboItem();
								citem.m_Value = lRow.KruzokID;
								citem.m_Text = lRow["p_name"].ToString().Trim();
								MC.comboKruzkyFilter.Items.Add(citem);
							}
						}
					}
				}
				MC.comboKruzkyFilter.EndUpdate();
				// Always selects the first item, so the summary or all-clubs item is selected when
				// present, and otherwise the first listed entry.
				if (MC.comboKruzkyFilter.Items.Count > 0)
				{
					MC.comboKruzkyFilter.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Reacts to a new club/payment choice. The -2 summary hides the grade grid and shows the
		/// summary. Any other value shows the grid again, and edit buttons are enabled only for a
		/// concrete ID of zero or more.
		/// </summary>
		public void comboKruzkyFilter_SelectedIndexChanged()
		{
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
			{
				m_Form.m_PrimackyDG.FillDataGrid();
				return;
			}
			if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
                || (m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV))
			{
				if (m_Form.m_KruzkyStudenti != null)
				{
					MainTools.ComboItem c = (MainTools.ComboItem) MC.comboKruzkyFilter.SelectedItem;
					if (c.m_Value == -2)
					{	// sumarny pohlad 
						// In summary mode the grade grid is unbound and hidden, basic grid buttons
						// are disabled, and the receipt and monthly items are hidden. For
						// payments, EnableEditButtons(true, false, false) is called.
						m_Form.GetDataGridZnamky().DataBindings.Clear();
						m_Form.GetDataGridZnamky().Visible = false;
						m_Form.m_KruzkyStudenti.ShowSumar();
						m_Form.EnableBasicGridButtons(false);
                        m_Form.MC.FindPolozka("TlacitPrijmovyDoklad").Visible = false;
                        m_Form.MC.FindPolozka("KruzokStudentMesiac").Visible = false;
						if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
						{
							m_Form.EnableEditButtons(true, false, false);
						}
					}
					else
					{
						// The grid view first disables edit buttons. They are enabled again only
						// for a real club or payment, so the -1 all-clubs choice leaves them
						// disabled.
						m_Form.GetDataGridZnamky().Visible = true;
						m_Form.m_KruzkyStudenti.HideSumar();
						m_Form.m_KruzkyStudenti.FillDataGrid();
						m_Form.EnableEditButtons(false);
                        m_Form.MC.FindPolozka("TlacitPrijmovyDoklad").Visible = true;
                        m_Form.MC.FindPolozka("KruzokStudentMesiac").Visible = true;
                        m_Form.MC.RibbonSuperUprac();
						if (c.m_Value >= 0)
						{
							if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
							{
								m_Form.EnableEditButtons(true);
							}
							if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
							{
								m_Form.EnableEditButtons(true, false, false);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the subject combo of the grade view. It offers "Všetky predmety" (-1), then
		/// behaviour for a class, then each subject in strPredmety, each only when the user has
		/// some read right that covers it.
		/// </summary>
		public void FillComboPredmety(int TriedaSkupinaID, bool triedaCiSkupina, int typProspechu, string strPredmety)
		{
			// The subject list comes from the class or group's encoded p_Predmety string, parsed
			// by InitFromString.
			TriedaPredmet m_triedaPredmety = new TriedaPredmet(m_Form);
			m_triedaPredmety.InitFromString(strPredmety);

			MC.comboPredmety.BeginUpdate();
			MC.comboPredmety.Items.Clear();
            // The all-subjects entry needs full, all-grades or whole-class grade read rights;
            // subject-level rights alone do not give it.
            if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) 
                || m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY)
                || UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(TriedaSkupinaID)))
            {
                xTrPr trPr = new xTrPr();
                trPr.PredmetID = -1;
                trPr.Name = "Všetky predmety";
                MC.comboPredmety.Items.Add(trPr);
            }
			// Behaviour is offered only for classes, not groups, and only when the class's grading
			// type includes behaviour; subject-level rights on the behaviour subject also qualify.
			if (triedaCiSkupina)
            {
				if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
					|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY)
					|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(TriedaSkupinaID))
					|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyPredmet(Const.PREDMET_SPRAVANIE_ID))
					|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(TriedaSkupinaID, Const.PREDMET_SPRAVANIE_ID)))
				{
					if (ZnamkyDataGrid.MaTypProspechuSpravanie(typProspechu))
					{
						xTrPr trPr = new xTrPr();
						trPr.PredmetID = Const.PREDMET_SPRAVANIE_ID;
						trPr.Name = "Správanie";
						MC.comboPredmety.Items.Add(trPr);
					}
				}
			}
			// Each subject needs one of: full rights, all-grades, whole-class grades, grades in
			// that subject, or grades in that subject for this class.
			for (int i=0; i < m_triedaPredmety.GetCount(); i++)
            {
				xTrPr trPr = m_triedaPredmety.Get(i);
				if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL) 
					|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY)
					|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(TriedaSkupinaID))
					|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyPredmet(trPr.PredmetID))
					|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(TriedaSkupinaID, trPr.PredmetID)))
				{
					MC.comboPredmety.Items.Add(m_triedaPredmety.Get(i));
                }
            }
			MC.comboPredmety.EndUpdate();
		}

        /// <summary>
        /// Rebuilds the class filter and keeps the current selection, read through
        /// GetSelectedTrieda.
        /// </summary>
        public void ShowTriedyFilter()
        {
            this.ShowTriedyFilter(this.GetSelectedTrieda());
        }

    ///////////////////////////////////////////////////////////////////////////////////////////
    // zobraz combobox aktualne spravovanych tried
    //
    public void ShowTriedyFilter(int selectTriedaID)
		{
			// Rebuilds the class/group filter for the current view. It decides whether the
			// "Všetky" item (-1) is allowed, keeps only the classes the user may see here, adds
			// the short name to duplicate names, widens the drop-down, and selects selectTriedaID
			// when it is listed.
			MC.comboTriedyFilter.Items.Clear();
			MC.comboTriedyFilter.Visible = true;
			// "Všetky" is offered by default except on grade grids. The view-specific rules below
			// can remove it, and some views set it directly from a single right.
			bool bAddNullItem = true;
			if (m_Form.m_IsDataGridZnamky)
			{
				bAddNullItem = false;
			}
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV)
			{
				if (!(m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)
					|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO)))
				{
					bAddNullItem = false;
				}
			}
			else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
                || ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (this.m_currentGrid == Const.CONST_GRID_DOCHADZKA)))
			{
				// Attendance: without the attendance read right, "Všetky" is removed, unless
				// practical training is in use and the user can read practical-training
				// attendance.
				if ((!(m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.DOCHADZKA)))
					&& ((!m_Form.m_DataFormat.PouzivaSaPrax()) || (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.DOCHADZKA_PRAX))))
				{
					bAddNullItem = false;
				}
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV)
			{
				if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_ZIAKOV))
				{
					bAddNullItem = false;
				}
			}
			else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && ((m_Form.m_currentGrid == Const.CONST_GRID_MATURITA) || (m_Form.m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH)))
			{
				bAddNullItem = (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)
						|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ROZPIS) 
						|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO) 
						|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ZNAMKY)
                        || m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ZNAMKY_PREDMET));
			}
			else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_ARCHIV))
			{
				bAddNullItem = (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL));
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
			{
				bAddNullItem = (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_VSETKY));
			}
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
            {
                bAddNullItem = (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY_POPLATKY));
            }
			else if ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_KOMISIONALNA_SKUSKA))
			{
				bAddNullItem = (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.KOMISIONALNA_SKUSKA_VSETKO)
					|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY));
			}
			else if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_VSETKO)
				|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.TRIEDA_UDAJE)
				|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.SMS_TRIEDA)
				|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_TRIEDA))
			{
				// For users who reach the list only through class-level rights, "Všetky" is
				// removed unless they also hold full, student-data, all-mail or ISIC/ITIC read
				// rights.
				if ((!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
					&& (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE))
					&& (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.MAIL_VSETKY))
                    && (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ISIC_ITIC)))
				{
					bAddNullItem = false;
				} 
			}
			ArrayList zoznam = new ArrayList();
			if (bAddNullItem)
			{
				zoznam.Add(new MainTools.ComboItem(-1, "Všetky"));
			}
			List<DataRow> harvester = null;
			bool bSkupiny = false;
			// Groups are listed together with classes only when MainForm.m_reg2013cached is set
			// and the view code is 1. Every other view lists classes only.
			if (MainForm.m_reg2013cached && m_Form.m_currentlyShowing == 1)
			{
				bSkupiny = true;
			}
			if (bSkupiny) 
				harvester = m_DataManag.GetTriedySkupinyZoznam(true);
			else
				harvester = new List<DataRow>(m_DataManag.GetTriedyZoznam(true));
			foreach (DataRow tr in harvester)
			{
				// The ID comes from SkupinaID for group rows and from TriedaID for class rows, and
				// both are compared with the same selectTriedaID.
				int aID = (tr is MainDataSet.SkupinaRow) ? ((MainDataSet.SkupinaRow) tr).SkupinaID : ((MainDataSet.TriedaRow) tr).TriedaID;
				// Rows with a null name are never listed.
				if (tr["Meno"] != DBNull.Value)
				{
					// Grades: a class is skipped when the user has no whole-class right, no
					// subject-grades basic right and no class-subject right for subject -1. Users
					// without broad rights must also be able to read at least one subject of the
					// class, checked first for subject ID 1 and then for each listed subject.
					if (m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
					{
						if (!UserRights.IsRead(m_UserRights.GetRightZnamkyTrieda(aID))
							&& (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.PREDMET_ZNAMKY))
							&& (!UserRights.IsRead(m_UserRights.GetRightZnamkyTriedaPredmet(aID, -1))))
						{ // nemam ani prava na priamy pohlad ani ziadne ine
							continue; 
						}
						else if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)
                            && !m_UserRights.HasBasicRightRead(UserRights.RightTypes.VSETKY_ZNAMKY)
                            && !UserRights.IsRead(m_UserRights.GetRightZnamkyTrieda(aID)))
						{
							string predmety = tr["p_Predmety"].ToString();
							TriedaPredmet tp = new TriedaPredmet(m_Form);
							tp.InitFromString(predmety);
							bool bCanSeeInSomePredmet = UserRights.IsRead(m_UserRights.GetRightZnamkyTriedaPredmet(aID, 1));
							if (!bCanSeeInSomePredmet)
							{
								for (int i=0; i < tp.GetCount(); i++)
								{
									xTrPr trPr = tp.Get(i);
									if (UserRights.IsRead(m_UserRights.GetRightZnamkyTriedaPredmet(aID, trPr.PredmetID)))
									{
										bCanSeeInSomePredmet = true;
										break;
									}
									
								}
							}
							if (!bCanSeeInSomePredmet)
							{
								continue;
							}
						}
					}
					else if ((m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
                        || ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (this.m_currentGrid == Const.CONST_GRID_DOCHADZKA)))
					{
						// Attendance: visible through class attendance, practical-training
						// attendance when in use, or whole-class grades. If the subject-attendance
						// preference is on, read rights on any of the class's subjects also count.
						bool bCanSee = false;
						if (UserRights.IsRead(m_UserRights.GetRightTriedaDochadzka(aID)))
						{
							bCanSee = true;
						}
						if ((!bCanSee) && (m_DataFormat.PouzivaSaPrax()))
						{
							if (UserRights.IsRead(m_UserRights.GetRightTriedaDochadzkaPrax(aID)))
							{
								bCanSee = true;
							}
						}
                        if (!bCanSee && UserRights.IsRead(m_UserRights.GetRightZnamkyTrieda(aID)))
                        {
                            bCanSee = true;
                        }
						// Preferences are initialized on each row before pref_dochadzka_predmet_id
						// is read.
						DataFormat.InitPreferencie(m_Form);
						if ((!bCanSee) && (DataFormat.pref_dochadzka_predmet_id))
						{
							string predmety = tr["p_Predmety"].ToString();
							TriedaPredmet tp = new TriedaPredmet(m_Form);
							tp.InitFromString(predmety);
							for (int i=0; i < tp.GetCount(); i++)
							{
								xTrPr trPr = tp.Get(i);
								if (UserRights.IsRead(m_UserRights.GetRightZnamkyTriedaPredmet(aID, trPr.PredmetID)))
								{
									bCanSee = true;
									break;
								}
							}
						}
						if (!bCanSee)
						{
							continue;
						}
					}
					else if (m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV)
					{

						bool bCanSee = false;
						if (m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_ZIAKOV)
							|| UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(aID)))
						{
							bCanSee = true;
						}
						if (!bCanSee)
						{
							continue;
						}
					}
					else if (m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV)
					{ // vsetko maturita
						if (!(m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO)
							|| UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(aID))))
						{
							continue;
						}
					}
					else if ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH))
					{
						if (!(m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO) 
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ROZPIS)
							|| UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(aID))))
						{
							continue;
						}
					}
					else if ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_MATURITA))
					{
						if (!(m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_PREDMETY)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_VSETKO)
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.MATURITA_ZNAMKY)
							|| UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(aID))))
						{
							continue;
						}
					}
					else if ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_ARCHIV))
					{
						if (!(UserRights.IsRead(m_UserRights.GetRightTriedaVsetko(aID))
							|| UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(aID))))
						{
							continue;
						}
					}
					else if (m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
					{
						if (!(
							UserRights.IsRead(m_UserRights.GetRightTriedaPlatba(aID))
							|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.PLATBY_VSETKY)))
						{
							continue;
						}
					}
					else if (m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
					{
						if (!m_UserRights.HasBasicRightRead(UserRights.RightTypes.KRUZKY_POPLATKY))
						{
							continue;
						}
					}
					else if (!(m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE)
						|| m_UserRights.HasBasicRightRead(UserRights.RightTypes.ISIC_ITIC)
						|| UserRights.IsRead(m_UserRights.GetRightTriedaUdaje(aID))
						|| UserRights.IsRead(m_UserRights.GetRightTriedaSMS(aID))
						|| UserRights.IsRead(m_UserRights.GetRightTriedaMail(aID))
						))
					{
						continue;
					}
					zoznam.Add(tr);
				}
			}
			// pocet tried s rovnakym menom
			Hashtable ht = new Hashtable();
			// Counts how often each trimmed name occurs, so duplicate class names can be told
			// apart below.
			foreach (object trieda in zoznam)
			{
				if ((trieda is MainDataSet.TriedaRow) || (trieda is MainDataSet.SkupinaRow))
				{
					string meno = ((DataRow) trieda)["Meno"].ToString().Trim();
					if (ht.ContainsKey(meno))
					{
						ht[meno] = ((int)(ht[meno])) + 1;
					}
					else
					{
						ht.Add(meno, 1);
					}
				}
			}
			// Without a matching selectTriedaID, index 0 is selected, which is "Všetky" when
			// present or else the first class.
			int maxSirka = 0;
			int i_MostRight = 0;
            MC.comboTriedyFilter.BeginUpdate();
			foreach (object trieda in zoznam)
			{
				string meno = "";
				if (trieda is MainTools.ComboItem)
				{
					meno = ((MainTools.ComboItem) trieda).mText;
					MC.comboTriedyFilter.Items.Add(trieda);
				}
				else if (trieda is MainDataSet.TriedaRow)
				{
					int vybTriedaID = ((MainDataSet.TriedaRow) trieda).TriedaID;
					meno = ((MainDataSet.TriedaRow) trieda)["Meno"].ToString().Trim();
					// A class whose name occurs more than once gets its non-empty p_skratka in
					// brackets. For example, two "1.A" classes with short names "G" and "O" become
					// "1.A (G)" and "1.A (O)". Groups are never given a suffix.
					if ((int)(ht[meno]) > 1)
					{
						string skratka = ((MainDataSet.TriedaRow) trieda)["p_skratka"].ToString().Trim();
						if (skratka != "")
						{
							meno = meno + " (" + skratka + ")";
						}
					}
					MC.comboTriedyFilter.Items.Add(new MainTools.ComboItem(vybTriedaID, meno));
					if ((selectTriedaID != -1) && (vybTriedaID == selectTriedaID))
					{
						i_MostRight = MC.comboTriedyFilter.Items.Count - 1;
					}
				}
				else if (trieda is MainDataSet.SkupinaRow)
				{
					int skupinaID = ((MainDataSet.SkupinaRow) trieda).SkupinaID;
					meno = ((MainDataSet.SkupinaRow) trieda)["Meno"].ToString().Trim();
					MC.comboTriedyFilter.Items.Add(new MainTools.ComboItem(skupinaID, meno));
					if ((selectTriedaID != -1) && (skupinaID == selectTriedaID))
					{
						i_MostRight = MC.comboTriedyFilter.Items.Count - 1;
					}
				}
                // Width estimate: 7 pixels per character when no shared Graphics is available, for
                // example 21 for "1.A". Otherwise the measured text width plus 10 is used.
                int vType = 7 * meno.Length;
                if (MainForm.mainGraphics != null)
                    vType = (int) MainForm.mainGraphics.MeasureString(meno, m_Form.Font).Width + 10;
                if (vType > maxSirka)
                {
                    maxSirka = vType;
                }
            } // foreach 
            MC.comboTriedyFilter.EndUpdate();
            DevComponents.DotNetBar.ComboBoxItem kqs = ((DevComponents.DotNetBar.ComboBoxItem)MC.comboTriedyFilter.m_control);
            // The drop-down is at least as wide as the combo and the widest entry, capped at 500
            // pixels, and is only ever widened, never narrowed.
            int dvp = Math.Max(kqs.ComboWidth, maxSirka );
            dvp = Math.Min(500, dvp);
            if (kqs.DropDownWidth < dvp)
            {
                kqs.DropDownWidth = dvp;
            }
            if (i_MostRight >= 0 && MC.comboTriedyFilter.Items.Count > 0)
            {
                if (MC.comboTriedyFilter.Items.Count > i_MostRight)
                    MC.comboTriedyFilter.SelectedIndex = i_MostRight;
            }
        }

		///////////////////////////////////////////////////////////////////////////////////////////
		// zobraz combobox polroku
		//
		public void UpdatePolrokFilter()
		{
			// Applies the half-year filter, only in the founder's year-statistics grid and only
			// once the main grid and its root table exist.
			if (m_currentlyShowing != Const.CONST_SHOWING_GRID)
			{
				return;
			}
			if (m_currentGrid != Const.CONST_GRID_ZRIAD_ROCNIK_STATISTIKA)
			{
				return;
			}
			if ((m_Form.HAO == null) || (m_Form.HAO.MainGrid == null) || (m_Form.HAO.MainGrid.RootTable == null))
			{
				return;
			}
			// The items are added only while the combo is empty, so repeated calls never duplicate
			// them.
			if (MC.comboPolrokFilter.Items.Count == 0)
			{ // eliminuj opakovane pridavanie
				DateTime now = DateTime.Now;
				// Both half-years are offered for years earlier than RecalcSchoolYearZriadovatel()
				// or in months 5 to 8. For example, in month 3 of the current school year only "1.
				// polrok" is listed.
				if ((m_CurrentYear < m_DataManag.RecalcSchoolYearZriadovatel()) || ((now.Month >= 5) && (now.Month < 9)))
				{
					MC.comboPolrokFilter.Items.AddRange(new object[]{
                                                                            new MainTools.ComboItem(1, "1. polrok"), 
                                                                            new MainTools.ComboItem(2, "2. polrok")});
				}
				else
				{
					MC.comboPolrokFilter.Items.AddRange(new object[]{
                                                                            new MainTools.ComboItem(1, "1. polrok")});
				}
				// On first fill, index 0 is selected and the method returns without filtering; the
				// filter is applied by the next call, for example through
				// comboPolrokFilter_SelectedIndexChanged.
				if (MC.comboPolrokFilter.SelectedIndex < 0)
				{
					MC.comboPolrokFilter.SelectedIndex = 0;
					return;
				}
			}
			m_Form.BeginWaitCursor();
			int i_Increment = 0;

			if (MC.comboPolrokFilter.SelectedIndex >= 0)
			{
				i_Increment = ((MainTools.ComboItem) MC.comboPolrokFilter.SelectedItem).m_Value;
			}
			MainTools.Tools.EvidujRunLog("PolrokFilter: " + i_Increment); 
			// Old filters are removed first. A value of 0 would leave the grid unfiltered;
			// otherwise rows are kept where p_polrok equals the chosen half-year.
			GetMainGrid().RemoveFilters();
			if (i_Increment != 0)
			{
				Janus.Windows.GridEX.GridEXFilterCondition filter = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_polrok"], Janus.Windows.GridEX.ConditionOperator.Equal, i_Increment);
				GetMainGrid().RootTable.FilterCondition = filter;
			}
			m_Form.EndWaitCursor();
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		// skry combobox aktualne spravovanych tried
		//
		public void HideTriedyFilter()
		{
			// Hides the class combo and selects index 0, which is the "Všetky" item (-1) whenever
			// ShowTriedyFilter added it.
			MC.comboTriedyFilter.Visible = false;
			if (MC.comboTriedyFilter.Items.Count > 0)
				MC.comboTriedyFilter.SelectedIndex = 0;
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		// nastav filter podla vybranej triedy
		//
		public void UpdateTriedyFilter()
		{
			// Builds and applies the main-grid filter for the current view. The chosen class
			// becomes a TriedaID condition (filtr2) and is combined with view-specific conditions.
			// Special views refill their own grids instead of filtering. The result goes through
			// FilterAppendAndSet, except in the entrance-exam student case.
			if ((m_Form.HAO == null) || (m_Form.HAO.MainGrid == null) || (m_Form.HAO.MainGrid.RootTable == null))
			{
				return;
			}
			int i_TriedaID = GetSelectedTrieda();
			MainTools.Tools.EvidujRunLog("Trieda: " + i_TriedaID);
			Janus.Windows.GridEX.GridEXFilterCondition filtr2 = null;
			Janus.Windows.GridEX.GridEXFilterCondition filter = null;
			try
			{
				// While the form hides the basic-type view, all filters are dropped and nothing
				// else runs.
				if (m_Form.HidingBasicType) 
				{
					GetMainGrid().RemoveFilters();
					return;
				}
				m_Form.BeginWaitCursor();
                // The class condition is built only for a real class and only when the grid has a
                // TriedaID column.
                if ((i_TriedaID != -1) 
                    && (GetMainGrid().RootTable.Columns.Count > 0) 
                    && GetMainGrid().RootTable.Columns.Contains("TriedaID"))
				{
					filtr2 = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["TriedaID"], Janus.Windows.GridEX.ConditionOperator.Equal, i_TriedaID);
                }
				if (m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV)
				{
					m_Form.m_MaturitaPriradeniePredmetov.FillDataGridMaturitaPriradeniePredmetov();
				}
                else if (m_currentlyShowing == Const.CONST_SHOWING_PRIEMERY_ZIAKOV)
                {
                    m_Form.m_PriemeryZiakov.FillDataGridPriemeryZiakov();
                }
                else if (m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
				{
					// These views rebuild their own data grid instead of filtering, unless their
					// form-level counter is raised by an update already in progress.
					if (m_Form.m_DoFillDataGridDochadzkaZiakov_Counter == 0)
					{
						m_Form.m_DochadzkaZiakov.FillDataGrid(false);
					}
				}
				else if (m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV)
				{
					if (m_Form.m_DoFillDataGridRegister_Counter == 0)
					{
						m_Form.m_RegisterZiakov.FillDataGridRegister();
					}
				}
				else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_CurrentViewTable == "Dochadzka"))
				{
					// obmedz filter dochadzky podla zobrazeneho obdobia
					filter = filtr2;
					// Attendance rows are limited to the chosen period: Datum on or after its
					// start, and on or before its end when it has one.
					if (MC.comboObdobie.SelectedIndex >= 0)
					{
						CBObdobieDochadzky cbod = (CBObdobieDochadzky) MC.comboObdobie.SelectedItem;
						DateTime d_start = cbod.Start;
						Janus.Windows.GridEX.GridEXFilterCondition filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["Datum"], Janus.Windows.GridEX.ConditionOperator.GreaterThanOrEqualTo, d_start);
						if (cbod.HasEnd)
						{
							Janus.Windows.GridEX.GridEXFilterCondition filtrData_2 = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["Datum"], Janus.Windows.GridEX.ConditionOperator.LessThanOrEqualTo, cbod.End);
							filtrData.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData_2);
						}
						if (filter == null)
						{
							filter = filtrData;
						}
						else
						{
							filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData);
						}
					}
					// obmedz sa na vybranú kategoriu dochadzky
					if (m_Form.m_controlDochadzkaZiakov != null)
					{
						// When the attendance control exists, the category (Typ) and subject
						// (PredmetID) it reports are also required. The filter is non-null by the
						// time the subject condition is added.
						int i_catID = m_Form.m_controlDochadzkaZiakov.Typ;
						Janus.Windows.GridEX.GridEXFilterCondition filtr_kategoria = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["Typ"], Janus.Windows.GridEX.ConditionOperator.Equal, i_catID);
						if (filter == null)
						{
							filter = filtr_kategoria;
						}
						else
						{
							filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtr_kategoria);
						}
						int i_predmetID = m_Form.m_controlDochadzkaZiakov.PredmetID;
						Janus.Windows.GridEX.GridEXFilterCondition filtr_predmet = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["PredmetID"], Janus.Windows.GridEX.ConditionOperator.Equal, i_predmetID);
						filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtr_predmet);
					}
				}
				else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_VYSVEDCENIA))
				{
					filter = filtr2;
					// Certificates keep only rows whose "filter" column is 0.
					Janus.Windows.GridEX.GridEXFilterCondition filtrVysvedcenie = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["filter"], Janus.Windows.GridEX.ConditionOperator.Equal, 0);
					if (filter == null)
					{
						filter = filtrVysvedcenie;
					}
					else
					{
						filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrVysvedcenie);
					}
				}
				else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_CurrentViewTable == "Maturita"))
				{
					filter = filtr2;
					// Graduation rows are limited to the current year unless the layout "Všetky
					// údaje" is active, and must have p_filtered equal to 1.
					if (GetMainGrid().CurrentLayout.Key != "Všetky údaje")
					{
						Janus.Windows.GridEX.GridEXFilterCondition filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["YearID"], Janus.Windows.GridEX.ConditionOperator.Equal, m_CurrentYear);
						if (filter == null)
						{
							filter = filtrData;
						}
						else
						{
							filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData);
						}
					}
					Janus.Windows.GridEX.GridEXFilterCondition filtrData2 = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_filtered"], Janus.Windows.GridEX.ConditionOperator.Equal, 1);
					if (filter == null)
					{
						filter = filtrData2;
					}
					else
					{
						filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData2);
					}
				}
				else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && ((m_Form.m_currentGrid == Const.CONST_GRID_ZAVERECNA_SKUSKA) || (m_Form.m_currentGrid == Const.CONST_GRID_ABSOLVENTSKA_SKUSKA)))
				{
					filter = filtr2;
					Janus.Windows.GridEX.GridEXFilterCondition filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["YearID"], Janus.Windows.GridEX.ConditionOperator.Equal, m_CurrentYear);
					if (filter == null)
					{
						filter = filtrData;
					}
					else
					{
						filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData);
					}
				}
				else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_Form.m_currentGrid == Const.CONST_GRID_ARCHIV))
				{
					// The archive filter ignores the class and keeps only rows with p_filtered
					// equal to 1.
					filter = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_filtered"], Janus.Windows.GridEX.ConditionOperator.Equal, 1);
				}
				else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_currentGrid == Const.CONST_GRID_VCELICKA))
				{
					filter = filtr2;
					Janus.Windows.GridEX.GridEXFilterCondition filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_filtered"], Janus.Windows.GridEX.ConditionOperator.Equal, 1);
					if (filter == null)
					{
						filter = filtrData;
					}
					else
					{
						filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData);
					}
				}
				else if (i_TriedaID == -1)
				{
					// With no class chosen in the student list, the student-type combo picks a
					// boolean column and value. "Všetci žiaci" adds nothing, and "Žiaci školy"
					// means bExterny is false.
					if (m_CurrentViewTable == "Student")
					{
						string typ = (string) MC.comboTypZiaka.SelectedItem;
						string comboValue = "";
						bool prav = true;
						switch (typ)
						{
							case "Všetci žiaci": comboValue = ""; break;
							case "Žiaci školy": comboValue = "bExterny"; prav = false; break;
							case "Externí žiaci": comboValue = "bExterny"; prav = true; break;
							case "Prijímačkoví žiaci": 
								{
									comboValue = "PrimackyVysledok"; 
									// Entrance-exam students are those whose PrimackyVysledok is
									// neither empty nor the text of the result with ID 0. This
									// filter is set directly and the method returns, skipping
									// FilterAppendAndSet.
									DataRow m_bezy = m_Form.GetDataSet().PrimackyVysledok.FindByVysledokID(0);
									filter = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns[comboValue], Janus.Windows.GridEX.ConditionOperator.NotEqual, m_bezy["Vysledok"].ToString());
									Janus.Windows.GridEX.GridEXFilterCondition filtr3 = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns[comboValue], Janus.Windows.GridEX.ConditionOperator.NotEqual, "");
									filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtr3);
									GetMainGrid().RootTable.FilterCondition = filter;
									m_Form.EndWaitCursor();
									return;
								}
							case "Krúžkoví žiaci": comboValue = "bChodiNaKruzok"; prav = true; break;
						}
						if (comboValue != "")
						{
							filter = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns[comboValue], Janus.Windows.GridEX.ConditionOperator.Equal, prav);
						}
					}
				}
				else
				{
					// Any other view is filtered by class only, and with no class by nothing but
					// the conditions FilterAppendAndSet adds.
					filter = filtr2;
				}
				// spoločný filter pre tabuľky
				FilterAppendAndSet(filter);
			}
			catch (Exception ex)
			{
				// Failures are written to the console and to the crash log. The wait cursor is
				// still ended after the catch.
				System.Console.Write(ex.ToString());
				MainTools.Tools.EvidujCrash(ex);
			}
			m_Form.EndWaitCursor();
		}

		public void UpdateKniznicaTypFilter()
		{
			// Applies the library view's filter. It passes no condition of its own, so the grid
			// gets only what FilterAppendAndSet adds, or no filter at all.
			if ((m_Form.HAO == null) || (m_Form.HAO.MainGrid == null) || (m_Form.HAO.MainGrid.RootTable == null))
			{
				return;
			}
			int i_KniznicaTypID = GetSelectedKniznicaTyp();

			Janus.Windows.GridEX.GridEXFilterCondition filter = null;
			try
			{
				if (m_Form.HidingBasicType)
				{
					GetMainGrid().RemoveFilters();
					return;
				}
				m_Form.BeginWaitCursor();
				FilterAppendAndSet(filter);
			}
			catch (Exception ex)
			{
				System.Console.Write(ex.ToString());
				MainTools.Tools.EvidujCrash(ex);
			}
			m_Form.EndWaitCursor();
		}

		// zoberie existujuci filter a prida k nemu novy
		// aj tu je aplikovany filter na skryvanie záznamov
		public void FilterAppendAndSet(Janus.Windows.GridEX.GridEXFilterCondition filter)
		{
			// Adds the hidden-records condition (p_filtered equal to 1) in grid views when needed,
			// then applies the result. A null result removes all filters. The Filter button also
			// shows whether a stored filter is active.
			if (m_currentlyShowing == Const.CONST_SHOWING_GRID)
			{
				bool bNotNull = false;
				if (m_CurrentViewTable == "Student")
				{
                    // In the student list, the "Maturanti" type relies on p_filtered to mark
                    // graduating students.
                    if ((MC != null) && (MC.comboTypZiaka != null) && MC.comboTypZiaka.Visible)
                    {
                        string typ = (string)MC.comboTypZiaka.SelectedItem;
                        if (typ == "Maturanti")
                        {
                            bNotNull = true;
                        }
                    }
				}
				{
                    // An active stored filter of type filtrovat also needs the p_filtered
                    // condition, and any active stored filter colours the Filter button.
                    frmFilter.filterPodmienky fp = frmFilter.GetFilterPodmienky(this.m_CurrentViewTable);
                    if (fp != null && fp.Aktivne)
                    {
                        if (fp.Typ == frmFilter.FilterTyp.filtrovat)
                        {
                            bNotNull = true;
                        }
                        if (HAO != null)
                        {
                            HAO.btnFilter.Text = "Filter - aktívny";
                            HAO.btnFilter.BackColor = System.Drawing.Color.LightCoral;
                        }
                    }
                    else
                    {
                        if (HAO != null)
                        {
                            HAO.btnFilter.Text = "Filter";
                            HAO.btnFilter.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
                        }
                    }
					// Training records and the library always apply the p_filtered condition.
					if (m_CurrentViewTable == "SkolenieUcitel")
					{
						bNotNull = true;
					}
					else if (m_CurrentViewTable == "Kniznica")
					{
						bNotNull = true;
					}
					if (bNotNull)
					{
						Janus.Windows.GridEX.GridEXFilterCondition filtr_displayed = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_filtered"], Janus.Windows.GridEX.ConditionOperator.Equal, 1);
						if (filter == null)
						{
							filter = filtr_displayed;
						}
						else
						{
							filter.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtr_displayed);
						}
					}
				}
			}
			if (filter == null)
			{
				GetMainGrid().RemoveFilters();
				return;
			}
			GetMainGrid().RootTable.FilterCondition = filter;
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		// zmena vybranej triedy
		//
		public void comboTriedyFilter_SelectedIndexChanged()
		{
			// Reacts to a new class selection. Attendance, register, club/payment, plain grid and
			// grade views each refresh in their own way. In grid views the main grid gets focus
			// afterwards.
			if ((m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV) || ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (this.m_currentGrid == Const.CONST_GRID_DOCHADZKA)))
			{
				// The form's attendance counter stays raised while the control updates its class
				// rights, so any UpdateTriedyFilter triggered inside skips the attendance refill.
				// It is lowered before the one refill done here.
				m_Form.m_DoFillDataGridDochadzkaZiakov_Counter++;
				if (m_Form.m_controlDochadzkaZiakov != null)
				{
					m_Form.m_controlDochadzkaZiakov.UpdateTriedaRights();
				}
				m_Form.m_DoFillDataGridDochadzkaZiakov_Counter--;
				UpdateTriedyFilter();                
			}
			else if (m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV)
			{
				if (m_Form.m_DoFillDataGridRegister_Counter == 0)
				{
					m_Form.m_RegisterZiakov.FillDataGridRegister();
				}
			}
			else if ((m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV) || (m_currentlyShowing == Const.CONST_SHOWING_KRUZKY))
			{
				m_Form.m_KruzkyStudenti.FillDataGrid();
			}
			else if (!m_Form.m_IsDataGridZnamky)
			{
				UpdateTriedyFilter();
			}
			else
			{
				if (m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
				{
					// The selected ID is looked up as a class for the current year first, then as
					// a group.
					int aVybTriedaID =  GetSelectedTrieda();

                    bool bIsTrieda = true;
                    DataRow selRow = null;
                    MainDataSet.TriedaRow trRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(aVybTriedaID, m_CurrentYear);
                    if (trRow == null)
                    {
                        MainDataSet.SkupinaRow skRow = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(aVybTriedaID, m_CurrentYear);
                        if (skRow != null)
                        {
                            selRow = skRow;
                            bIsTrieda = false;
                        }
                    }
                    else
                    {
                       selRow = trRow;
                       bIsTrieda = true;
                    }
					if (selRow != null)
					{
						if (selRow.RowState != DataRowState.Deleted)
						{
							// The counter is raised while the subject combo is rebuilt and its
							// first item selected, so that selection does not rebuild the grade
							// grid; UpdateTriedyFilterZnamky then rebuilds it once.
							m_DoFillDataGrid_Counter++;
							int typProspechu = m_Form.m_DataManag.GetTypProspechu(trRow);
							string predmety = selRow["p_Predmety"].ToString();
							FillComboPredmety(aVybTriedaID, bIsTrieda, typProspechu, predmety);

							// Setting the subjects needs class-data or class-grade rights;
							// generating certificates needs class-grade rights.
							m_Form.HAO.m_controlZnamkyVysvedcenieDetail.btnZnamkyNastavitPredmety.Enabled = m_UserRights.HasRightTriedaUdaje(aVybTriedaID) || m_UserRights.HasRightZnamkyTrieda(aVybTriedaID);
							m_Form.HAO.m_controlZnamkyVysvedcenieDetail.btnGenerujVysvedcenia.Enabled = m_UserRights.HasRightZnamkyTrieda(aVybTriedaID);
							if (MC.comboPredmety.Items.Count > 0)
							{
								MC.comboPredmety.SelectedIndex = 0;
							}
							m_DoFillDataGrid_Counter--;
							UpdateTriedyFilterZnamky();
							// The counter is raised again while the field-of-study combo is
							// filled, so that filling cannot trigger a second grade refill.
							this.m_DoFillDataGrid_Counter++;
							if ((m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY) && (m_Form.HAO.m_controlZnamkyVysvedcenieDetail != null))
							{
								m_Form.HAO.m_controlZnamkyVysvedcenieDetail.FillComboTriedaOdbor(aVybTriedaID);
							}
							this.m_DoFillDataGrid_Counter--;
						}
					}
					else
					{
						UpdateTriedyFilterZnamky();
					}
				}
			}
			if ((m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_Form.HAO != null)) 
			{
				((Control)GetMainGrid()).Select();
			}
		}

		public void comboPredmety_SelectedIndexChanged()
		{
			// Copies the chosen subject and its type into the grade grid. The grid is refilled
			// only when no combo rebuild is in progress. The event button and certificate detail
			// are always updated.
			xTrPr pom = (xTrPr) MC.comboPredmety.SelectedItem;
			m_Form.m_ZnamkyDG.SelectedPredmet = pom.PredmetID;
			m_Form.m_ZnamkyDG.SelectedPredmetTyp = pom.TypID;

			if (m_DoFillDataGrid_Counter <= 0)
			{
				m_Form.m_ZnamkyDG.FillDataGrid();
			}
			m_Form.UpdatePridajZnamkyUdalost();
			m_Form.m_ZnamkyDG.UpdateVysvedcenieDetail();
		}

		private void UpdateTriedyFilterZnamky()
		{
			// Refills grades only when not suppressed by the counter and not in the hidden
			// basic-type view.
			if ((m_DoFillDataGrid_Counter <= 0) && (!m_Form.HidingBasicType))
			{
				m_Form.m_ZnamkyDG.FillDataGrid();
			}
		}

		public void UpdateUcitelFilter()
		{
			// Resets the teacher grid filter to the hidden-records condition. When the date combo
			// is ready, it also copies the stored teacher filter's date into that combo.
			if ((HAO == null) || (HAO.MainGrid == null) || (HAO.MainGrid.RootTable == null))
			{
				return;
			}

			GetMainGrid().RemoveFilters();
			FilterAppendAndSet(null);

			frmFilter.filterPodmienky fp = frmFilter.GetFilterPodmienky("Ucitel");
			if (fp != null)
			{
				if ((m_Form.m_currentGrid == Const.CONST_GRID_UCITEL) && (MC.comboUcitelInitialized))
				{
					// The ready flag is cleared while the combo is set, so
					// comboUcitelZamestnany_ValueChanged ignores the change and does not refilter.
					MC.comboUcitelInitialized = false;
                    frmFilter.filterPodmienkaStudent pc = (frmFilter.filterPodmienkaStudent)fp.PodmienkaPodlaTypu(typeof(frmFilter.filterPodmienkaStudent));
                    // An absent condition, or one set to "hocikedy" (any time), leaves the date
                    // empty; otherwise the stored date is shown.
                    if (pc == null || pc.FilterStudentDatumTyp == frmFilter.filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.hocikedy)
					{
						m_Form.MC.comboUcitelZamestnany.IsNullDate = true;
					}
					else
					{
						m_Form.MC.comboUcitelZamestnany.IsNullDate = false;
						m_Form.MC.comboUcitelZamestnany.Value = pc.datum;
					}
					MC.comboUcitelInitialized = true;
				}
			}
		}

		public void UpdateKomisiaFilter()
		{
			// Filters commissions by kind and validity date. Final-exam, graduate-exam and
			// commission-exam grids keep rows whose matching count column is above 0.
			if ((HAO == null) || (HAO.MainGrid == null) || (HAO.MainGrid.RootTable == null))
			{
				return;
			}

			GetMainGrid().RemoveFilters();
            Janus.Windows.GridEX.GridEXFilterCondition filtrData = null;
            if (m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER)
            {
                filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_zaverecna"], Janus.Windows.GridEX.ConditionOperator.GreaterThan, 0);
            }
            else if (m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL)
            {
                filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_absolventska"], Janus.Windows.GridEX.ConditionOperator.GreaterThan, 0);
            }
			else if (m_currentGrid == Const.CONST_GRID_KOMISIA_KOMISIONALNA_SKUSKA)
            {
                filtrData = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_komisionalna"], Janus.Windows.GridEX.ConditionOperator.GreaterThan, 0);
            }

			// With no date chosen only the kind condition applies, and for other grids that is
			// null, so no filter is set.
			if (MC.comboUcitelZamestnany.IsNullDate)
			{
				GetMainGrid().RootTable.FilterCondition = filtrData;
			}
			else
			{
				DateTime aDateTime = MC.comboUcitelZamestnany.Value;
				// A commission is valid on the chosen date when p_platnost_od is on or before it,
				// or empty, and p_platnost_do is after it, or empty. For example, a commission
				// from 1 September to 30 June shows for any date in between, and one with no end
				// date shows for any date after its start.
				Janus.Windows.GridEX.GridEXFilterCondition filtrData_Male = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_platnost_od"], Janus.Windows.GridEX.ConditionOperator.LessThanOrEqualTo, aDateTime);
				Janus.Windows.GridEX.GridEXFilterCondition filtrData_Velke = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_platnost_do"], Janus.Windows.GridEX.ConditionOperator.GreaterThan, aDateTime);

				Janus.Windows.GridEX.GridEXFilterCondition filtrData_Prazdne = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_platnost_od"], Janus.Windows.GridEX.ConditionOperator.IsNull, DateTime.MaxValue);
				Janus.Windows.GridEX.GridEXFilterCondition filtrData_Prazdne2 = new Janus.Windows.GridEX.GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_platnost_do"], Janus.Windows.GridEX.ConditionOperator.IsNull, DateTime.MaxValue);
				filtrData_Male.AddCondition(Janus.Windows.GridEX.LogicalOperator.Or, filtrData_Prazdne);
				filtrData_Velke.AddCondition(Janus.Windows.GridEX.LogicalOperator.Or, filtrData_Prazdne2);

				Janus.Windows.GridEX.GridEXFilterCondition filtrData_Fin = new Janus.Windows.GridEX.GridEXFilterCondition(); 
				filtrData_Fin.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData_Male);
				filtrData_Fin.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData_Velke);
                if (filtrData != null)
                    filtrData_Fin.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, filtrData);

				GetMainGrid().RootTable.FilterCondition = filtrData_Fin;
			}
		}

		public int GetSelectedTrieda()
		{
			// Returns the chosen class or group ID, or -1. In the class and group grids it comes
			// from the first selected record row; elsewhere it comes from the class combo, where
			// "Všetky" also gives -1. Any exception also gives -1.
			try
			{
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
                {
                    if ((m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY) || (m_Form.m_currentGrid == Const.CONST_GRID_SKUPINA))
                    {
                        if (GetMainGrid().SelectedItems.Count > 0)
                        {
                            Janus.Windows.GridEX.GridEXSelectedItem item = GetMainGrid().SelectedItems[0];
                            if (item.RowType == Janus.Windows.GridEX.RowType.Record)
                            {
                                Janus.Windows.GridEX.GridEXRow row = item.GetRow();
                                if (m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY)
								{
									if (row.Cells["TriedaID"].Value is int)
									{
										return (int) row.Cells["TriedaID"].Value;
									}
								}
								else if (m_Form.m_currentGrid == Const.CONST_GRID_SKUPINA)
								{
									if (row.Cells["SkupinaID"].Value is int)
									{
										return (int) row.Cells["SkupinaID"].Value;
									}
								}
                            }
                        }
                        return -1;
                    }
                }
				if (MC.comboTriedyFilter.SelectedIndex < 0)
				{
					return -1;
				}
				if (MC.comboTriedyFilter.SelectedItem == null)
				{
					return -1;
				}
				return ((MainTools.ComboItem) MC.comboTriedyFilter.SelectedItem).mValue;
			}
			catch
			{
				return -1;
			}
		}
		
		public void SetSelectedTrieda(int TriedaID)
		{
			// Selects the item with the given ID only if it is not already selected, so
			// re-selecting the same class does not reset the combo. An ID not in the list changes
			// nothing.
			foreach (MainTools.ComboItem it in MC.comboTriedyFilter.Items)
			{
				if (it.mValue == TriedaID)
				{
					if ((MC.comboTriedyFilter.SelectedIndex < 0) 
						|| (((MainTools.ComboItem) MC.comboTriedyFilter.SelectedItem).mValue != TriedaID))
					{
						MC.comboTriedyFilter.SelectedItem = it;
					}
					break;
				}
			}
		}
		
		public int GetSelectedKniznicaTyp()
		{
			// Same pattern as GetSelectedTrieda for library types: the first selected row in the
			// type grid, otherwise the combo value, where 0 means all libraries. Failures give -1.
			try
			{
				if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID) && (m_Form.m_currentGrid == Const.CONST_GRID_KNIZNICA_TYP))
				{
					if (GetMainGrid().SelectedItems.Count > 0)
					{
						Janus.Windows.GridEX.GridEXSelectedItem item = GetMainGrid().SelectedItems[0];
						if (item.RowType == Janus.Windows.GridEX.RowType.Record)
						{
							Janus.Windows.GridEX.GridEXRow row = item.GetRow();
							if (row.Cells["KniznicaTypID"].Value is int)
							{
								return (int) row.Cells["KniznicaTypID"].Value;
							}
						}
					}
					return -1;
				}
				if (MC.comboKniznicaTyp.SelectedIndex < 0)
				{
					return -1;
				}
				if (MC.comboKniznicaTyp.SelectedItem == null)
				{
					return -1;
				}
				return ((MainTools.ComboItem) MC.comboKniznicaTyp.SelectedItem).mValue;
			}
			catch
			{
				return -1;
			}
		}
		
		public int GetSelectedKruzok()
		{	// vrati -1 ak nevyselectoval, alebo KruzokID
			// Returns -1 outside the club view; inside it, any combo value, including -1 and -2,
			// is passed through.
			if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_KRUZKY)
			{
				return -1;
			}
			return GetSelectedKruzokOrPlatba();
		}

		public int GetSelectedPlatba()
		{	// vrati -1 ak nevyselectoval, alebo PlatbaID
			if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_PLATBY_STUDENTOV)
			{
				return -1;
			}
			return GetSelectedKruzokOrPlatba();
		}

		public int GetSelectedKruzokOrPlatba()
		{	// vrati -1 ak nevyselectoval, alebo KruzokID / PlatbaID
			// Returns the raw combo value, which may be the -1 or -2 marker, or -1 when nothing is
			// selected or the view does not use the combo.
			if ((m_Form.m_currentlyShowing != Const.CONST_SHOWING_KRUZKY) && (m_Form.m_currentlyShowing != Const.CONST_SHOWING_PLATBY_STUDENTOV))
			{
				return -1;
			}
			if (MC.comboKruzkyFilter.SelectedIndex < 0)
			{
				return -1;
			}
			MainTools.ComboItem item = (MainTools.ComboItem) MC.comboKruzkyFilter.SelectedItem;
			if (item == null)
			{
				return -1;
			}
			int i = item.m_Value;
			return i;
		}

		public string GetSelectedPohlad()
		{
			try
			{
				// Returns the selected layout name, or an empty string when nothing is selected or
				// the call fails.
				string s = MC.comboPohlady.SelectedItem.ToString();
				return s;
			}
			catch
			{
				return "";
			}
		}

		public void FillComboPohladyZnamky()
		{
			// Lists the grade categories, the first column of ZnamkyDataGrid.m_Kategorie, in the
			// layout combo and picks one by date.
			MC.comboPohlady.Items.Clear();
			if (m_currentlyShowing != Const.CONST_SHOWING_ZNAMKY)
			{
				return;
			}
			for (int i = 0; i < ZnamkyDataGrid.m_Kategorie.GetLength(0); i++)
			{
				MC.comboPohlady.Items.Add(ZnamkyDataGrid.m_Kategorie[i, 0]);
			}
			if (MC.comboPohlady.Items.Count > 0)
			{
				// From 1 August of the year after the current school year onward, item 1 is
				// selected. Before that, month 1, months 8 to 12 and days 1 to 19 of month 2
				// select item 0, and the rest of the year selects item 1. For example, day 25 of
				// month 2 gives item 1.
				if (System.DateTime.Now >= new System.DateTime(m_Form.m_CurrentYear + 1, 8, 1))
				{
					MC.comboPohlady.SelectedIndex = 1;
				}
				else
				{
					int month = DateTime.Now.Month;
					if ((month == 1) || (month >= 8) || ((month == 2) && (System.DateTime.Now.Day < 20)))
					{
						MC.comboPohlady.SelectedIndex = 0;
					}
					else
					{
						MC.comboPohlady.SelectedIndex = 1;
					}
				}
			}
		}
		private void UpdateComboPohladyZnamky()
		{
            // Rebuilds grades unless suppressed, then updates the certificate buttons and the
            // event button.
            if (this.m_DoFillDataGrid_Counter <= 0)
            {
                this.m_Form.m_ZnamkyDG.FillDataGrid();
            }
			if (HAO != null && HAO.m_controlZnamkyVysvedcenieDetail != null)
			{
				HAO.m_controlZnamkyVysvedcenieDetail.UpdateButtonsVisibility();
			}
			m_Form.UpdatePridajZnamkyUdalost();
		}

		public void FillComboPohlady()
		{
			// Grade grids take their category list; other views list the main grid's layouts with
			// no preferred name.
			if (m_Form.m_IsDataGridZnamky)
			{
				FillComboPohladyZnamky();
			}
			else
			{
				FillComboPohlady("");
			}
		}

		public void FillComboPohlady(string str)
		{ // vyselektuje vrchny index ak nenajde zhodu rozlozenia
			// Lists every grid layout and selects the one named str, or the first one when no name
			// matches.
			int vyber = -1;
			MC.comboPohlady.Items.Clear();
			for (int i = 0; i < GetMainGrid().Layouts.Count; i++)
			{
				MC.comboPohlady.Items.Add(GetMainGrid().Layouts[i].Key);
				if (GetMainGrid().Layouts[i].Key == str)
				{
					vyber = i;
				}
			}
			if (vyber == -1)
			{
				MC.comboPohlady.SelectedIndex = 0;
			}
			else
			{
				MC.comboPohlady.SelectedIndex = vyber;
			}
			if (HAO != null)
			{
				HAO.MainGridSetLastZoom();
			}
		}

		public void comboPohlady_SelectedIndexChanged()
		{
			// Outside grades, a new layout is applied, row 0 becomes current, and user column
			// definitions and the saved selection are reloaded.
			if (!m_Form.m_IsDataGridZnamky)
			{
				m_Form.HandleLayoutChanged();
				m_Form.SetLayout(MC.comboPohlady.SelectedItem.ToString());
				((Control)GetMainGrid()).Select();
				// ak je iba jedna skupina, rozbal ju
				if (GetMainGrid().RowCount > 0)  
				{
					GetMainGrid().Row = 0;
					if (GetMainGrid().CurrentTable.Groups.Count > 0)
					{
						Janus.Windows.GridEX.GridEXRow[] rows = GetMainGrid().GetRows();
						// A grouped grid with a single top-level row has its first group expanded;
						// the pupil-count overview expands all groups.
						if (rows.Length == 1)
                        {
							GetMainGrid().CurrentTable.Groups[0].Expand();
						}
						else if (m_currentGrid == Const.CONST_GRID_PREHLAD_POCTU_ZIAKOV) 
						{
							GetMainGrid().ExpandGroups();
						}
                    }
				}
				m_Form.m_DataManag.InitializeUserColumnsDef(m_CurrentViewTable);
				if (HAO != null)
				{
					HAO.SelectionLoad();
				}
			}
			else
			{
				UpdateComboPohladyZnamky();
				m_Form.GetDataGridZnamky().Select();
				m_Form.m_ZnamkyDG.UpdateVysvedcenieDetail();
			}
		}
		
		public void comboTypZiaka_SelectedIndexChanged()
        {
            // The class combo is shown only for all students and school students. For other types
            // it is hidden and reset to index 0. "Maturanti" loads graduation data before
            // filtering.
            if ((string)MC.comboTypZiaka.SelectedItem == "Žiaci školy" ||
                (string)MC.comboTypZiaka.SelectedItem == "Všetci žiaci")
            {
                ShowTriedyFilter();
            }
            else
            {
                HideTriedyFilter();
            }
            if ((string)MC.comboTypZiaka.SelectedItem == "Maturanti")
            {
                m_Form.m_DataManag.FillMaturita();
            }

            UpdateTriedyFilter();
        }

		public void comboKniznicaTyp_SelectedIndexChanged()
		{
			UpdateKniznicaTypFilter();
		}

		public void comboSkladUcebnic_SelectedIndexChanged()
		{
			// The chosen item's m_Data selects the purpose: the stock list, the stock state, or
			// the stock state with prices.
			string účel = ((MainTools.ComboItem)MC.comboSkladUcebnic.SelectedItem).m_Data;
			switch (účel)
			{
				case "SkladUcebnic":
					{
						m_Form.ShowSimpleZoznam("SkladUcebnic");
						MC.comboSkladUcebnic.Visible = true;
						// With MainForm.m_reg2010cached set, the stock list shows group totals, a
						// total row and sums of the three price columns.
						if (MainForm.m_reg2010cached)
						{
							m_Form.HAO.MainGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
							m_Form.HAO.MainGrid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
							GetMainGrid().Tables[0].Columns["Cena"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
							GetMainGrid().Tables[0].Columns["CenaSk"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
							GetMainGrid().Tables[0].Columns["CenaEur"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
						}
						break;
					}
				case "StavSkladuUcebnic":
					{
						m_Form.ShowBasicType(8);
						break;
					}
				case "StavSkladuUcebnicAjCeny":
					{
						// Stock with prices needs registration; without it the combo falls back to
						// index 1.
						if (!m_Form.CheckRegistration2010(m_Form))
						{
							MC.comboSkladUcebnic.SelectedIndex = 1;
						}
						else
						{
							m_Form.ShowBasicType(8);
						}
						break;
					}
			}
		}

		public void comboPolrokFilter_SelectedIndexChanged()
		{
			UpdatePolrokFilter();
		}

		// filtrovanie zaznamov podla zvoleneho obdobia
        public void comboObdobie_SelectedIndexChanged()
        {
            // Changing the period refilters only when the main grid and its root table exist and a
            // period is selected.
            if ((HAO == null) || (GetMainGrid() == null) || (GetMainGrid().RootTable == null))
            {
                return;
            }
            if (MC.comboObdobie.SelectedIndex < 0)
            {
                return;
            }
            UpdateTriedyFilter();
        }

        // naplni combo typov ziakov
        public void FillTypZiakaFilter()
        {
            // Item texts must stay exactly as written, because UpdateTriedyFilter,
            // FilterAppendAndSet and comboTypZiaka_SelectedIndexChanged compare them literally.
            // "Maturanti" is added only for secondary schools.
            if (MC.comboTypZiaka == null)
            {
                return;
            }
            MC.comboTypZiaka.BeginUpdate();
            MC.comboTypZiaka.Items.Clear();
            MC.comboTypZiaka.Items.Add("Všetci žiaci");
            MC.comboTypZiaka.Items.Add("Žiaci školy");
            MC.comboTypZiaka.Items.Add("Externí žiaci");
            MC.comboTypZiaka.Items.Add("Prijímačkoví žiaci");
            MC.comboTypZiaka.Items.Add("Krúžkoví žiaci");
			if (m_Form.m_DataManag.SchoolTypeJeStredna())
			{
				MC.comboTypZiaka.Items.Add("Maturanti");
			}
			MC.comboTypZiaka.EndUpdate();
            MC.comboTypZiaka.SelectedIndex = 0;
        }

        public void FillKniznicaTypFilter()
        {
            // The current choice is read before clearing, so the same library type is selected
            // again after the refill.
            int aVyber = this.GetSelectedKniznicaTyp();

            MC.comboKniznicaTyp.BeginUpdate();
            MC.comboKniznicaTyp.Items.Clear();
            int itemToSelect = 0;
            MC.comboKniznicaTyp.Items.Add(new MainTools.ComboItem(0, "Všetky knižnice"));
            foreach (MainDataSet.KniznicaTypRow geRow in m_Form.GetDataSet().KniznicaTyp.Rows)
            {
                if (geRow.KniznicaTypID == aVyber)
                {
                    // The count before adding equals the new item's index, one past the "Všetky
                    // knižnice" entry at index 0. A type no longer present falls back to index 0.
                    itemToSelect = MC.comboKniznicaTyp.Items.Count;
                }
                MC.comboKniznicaTyp.Items.Add(new MainTools.ComboItem(geRow.KniznicaTypID, m_Form.m_DataFormat.GetKniznicaTypSkratkaAMeno(geRow)));
            }
            MC.comboKniznicaTyp.EndUpdate();
            MC.comboKniznicaTyp.SelectedIndex = itemToSelect;
        }

		public void buttonFeedback_Click()
		{
			// Sends the comment and e-mail only when the dialog closes with OK; the dialog is
			// disposed either way.
			frmEvberaSend aFrm = new frmEvberaSend("Kontaktujte nás", "Napíšte nám vaše otázky alebo návrhy. Radi Vám odpovieme.", m_Form, true);
			if (aFrm.ShowDialog() == DialogResult.OK)
			{
				MainTools.Tools.PosliNamFeedback(m_Form, aFrm.Comment, aFrm.GetEmail());
			}
			aFrm.Dispose();
		}

		private void menuWWW_Click(object sender, System.EventArgs e)
		{
			m_Form.ExportCymeZa();
		}

		public void btnOdoslatStatistiky_Click()
		{
			// Stops when the layout-change handler does not succeed, then requires one of four
			// basic rights before the statistics type chooser is shown.
			if (!m_Form.HandleLayoutChanged())
			{
				return;
			}
			if ((!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.KVALIFIKACIA))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO)))
			{
				m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			// Stays NIC when nothing is chosen; OdoslatStatistiky then reports that no type was
			// selected.
			Const.ODOSLAT_STAT aTyp = Const.ODOSLAT_STAT.NIC;
			{ // vyber typu statistik
				MainTools.frmChooseStats aFrm = new MainTools.frmChooseStats(m_Form);
				if (aFrm.ShowDialog() != DialogResult.OK)
				{
					aFrm.Dispose();
					return;
				}
				aTyp = aFrm.GetTyp();
				aFrm.Dispose();
			}
			OdoslatStatistiky(aTyp);
		}

		public void OdoslatStatistiky(Const.ODOSLAT_STAT what)
		{
            MainTools.Tools.EvidujRunLog("OdoslatStatistiky: " + what);
            // Runs the chosen statistics or export task. Most cases check rights again. After the
            // switch the start panel is refreshed, except when a case returns early.
            switch (what)
			{
				case Const.ODOSLAT_STAT.NIC:
					{
						evberaMessageBox.Show(m_Form, "Nevybrali ste žiaden typ odosielaných štatistík", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
						break;
					}
				case Const.ODOSLAT_STAT.RIS_ZBER_AUGUST_2013:
				case Const.ODOSLAT_STAT.RIS_ZAMESTNANCI:
					{
						if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK))
						{
							m_Form.m_UserRights.MessageBoxNoRight(m_Form);
						}
						else
						{
							// The quick flow runs only when MainForm.m_povolitQuickRIS is set, and
							// the basic view 3 is shown in both cases. For synchronisation the
							// full RisStart is used instead when quick mode is off.
							if (MainForm.m_povolitQuickRIS)
							{
								frmQuickRIS.StartQuickRIS(m_Form);
							}
							m_Form.ShowBasicType(3);
						}
						break;
					}
				case Const.ODOSLAT_STAT.RIS_SYNCHRONIZACIA:
					{
						if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK))
						{
							m_Form.m_UserRights.MessageBoxNoRight(m_Form);
						}
						else
						{
							if (MainForm.m_povolitQuickRIS)
							{
								frmQuickRIS.StartQuickRIS(m_Form);
							}
							else
							{
								frmRis.RisStart(m_Form);
							}
							m_Form.ShowBasicType(3);
						}
						break;
					}
				case Const.ODOSLAT_STAT.VZDELAVACIE_POUKAZY:
					{
						// Education vouchers need the feature flag and the current year equal to
						// MainForm.m_vzdelavaciePoukazyRok. Both early exits return and skip the
						// start-panel refresh.
						if (!MainForm.m_povolitVzdelavaciePoukazy)
						{
							evberaMessageBox.Show(m_Form, "Momentálne nie je odosielanie údajov o vzdelávacích poukazov povolené. Odosielanie údajov bude sprístupnené hneď (aktualizáciou programu evbeRaAgenda), ako bude jasné vyjadrenie kompetentných orgánov a keď budú upresnené pravidlá pre školský rok " + MainTools.Tools.GetYearString(MainForm.m_vzdelavaciePoukazyRok) + ".", "evbeRa Agenda - Oznam");
							return;
						}
						if (m_CurrentYear != MainForm.m_vzdelavaciePoukazyRok)
						{
							string sprava = "Poukazy v tejto verzii programu evbeRaAgenda môžete odosielať iba za rok " + MainTools.Tools.GetYearString(MainForm.m_vzdelavaciePoukazyRok) + ". Momentálne máte v programe zvolený iný školský rok.";
							MsgHelp msg1 = new MsgHelp(sprava, 826);
							msg1.ShowDialog();
							msg1.Dispose();
							return;
						}
						if ((!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
							&& (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK)))
						{
							m_Form.m_UserRights.MessageBoxNoRight(m_Form);
							break;
						}
						frmVzdelavaciePoukazyRegistruj.RegistrujSkolu(m_Form);
						break;
					}
				case Const.ODOSLAT_STAT.UIPS_VYKAZ:
					{ // UIPS
						m_Form.menuVykazUIPS_Click();
						break;
					}
				case Const.ODOSLAT_STAT.CINNOSTI_UCITELOV:
					{
						evberaMessageBox.Show(m_Form, "Tento zber bol už dávnejšie ukončený.", "evbeRa Agenda - Oznam");
						break;
					}
				case Const.ODOSLAT_STAT.KVALIFIKOVANOST_2009:
					{
                        agenda2.Statistiky.Kvalif2005.KvalifTools.OdosliUdajeTELVOTOR(m_Form);
						m_Form.ShowBasicType(3);
						break;
					}
				case Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY:
					{
						prihlasPredmetyTELVOTOR.OdosliUdajeTELVOTOR(m_Form, Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY);
						m_Form.ShowStartPage();
						break;
					}
				case Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE:
					{ // prihlásenie do odberu maturitných výsledkov
                        // Taking over graduation results is signed up only for year value 2012;
                        // the download also accepts 2013. A successful sign-in passes the last
                        // school code on to the results form.
                        if (m_CurrentYear != 2012)
                        {
                            evberaMessageBox.Show(m_Form, "Údaje z maturity sa dajú prevziať iba za školský rok 2012/2013.", "evbeRa Agenda - Oznam");
                        }
                        else if (prihlasPredmetyTELVOTOR.OdosliUdajeTELVOTOR(m_Form, Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE))
                        {
                            frmMaturitaOdberVysledkov.RegistrujAleboPrevezmiSkolu(m_Form, true, false, prihlasPredmetyTELVOTOR.poslednyKodSkoly);
                        }
						break;
					}
				case Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER:
					{ // prebratie maturitných výsledkov
                        if (m_CurrentYear != 2012 && m_CurrentYear != 2013)
                        {
                            evberaMessageBox.Show(m_Form, "Údaje z maturity sa dajú prevziať iba za školský rok 2012/2013.", "evbeRa Agenda - Oznam");
                        }
                        else if (prihlasPredmetyTELVOTOR.OdosliUdajeTELVOTOR(m_Form, Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER))
                        {
							// A download started in month 9 or later passes bSpring as true.
							bool bSpring = false;
							if (System.DateTime.Now.Month >= 9)
							{
								bSpring = true;
							}

							frmMaturitaOdberVysledkov.RegistrujAleboPrevezmiSkolu(m_Form, false, bSpring, prihlasPredmetyTELVOTOR.poslednyKodSkoly);
						}
						break;
					}
				case Const.ODOSLAT_STAT.MATURITA_SPU:
					{
						evberaMessageBox.Show(m_Form, "Tento zber bol už dávnejšie ukončený.", "evbeRa Agenda - Oznam");
						break;
					}
				case Const.ODOSLAT_STAT.SOCIALNA_POISTOVNA:
					{
                        // The template socpoist.csv is read from the export data folder, decoded
                        // with the Slovak encoding, and written to the file the user picks.
                        byte[] readSource2 = MainTools.Tools.ReadFile(MainTools.Tools.GetHTMLExportDataDir() + "socpoist.csv");
                        string txt = MainTools.TELVOTORTools.slovenskyEncoding.GetString(readSource2);
						System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
						dialog.AddExtension = true;
						dialog.DefaultExt = "csv";
						dialog.FileName = "ziaci_prospech.csv";
						if (dialog.ShowDialog() == DialogResult.OK)
						{
							string path = dialog.FileName;
							m_Form.BeginWaitCursor();
							bool writeSource2 = frmCSV_Export.ExportDataToFile(m_Form, path, txt, false);
							m_Form.EndWaitCursor();
							if (writeSource2)
							{
								evberaMessageBox.Show(m_Form, "Údaje boli uložené do súboru " + path + ".\nTento súbor možno otvoriť priamo programom MS Excel.\n\nPred odoslaním tohto súboru si urobte finálne zmeny a úpravy, napr. odstráňte celý 2. polrok, resp. odstráňte predmety, ktoré sa pre priemer prospechu pre sociálne dotácie nerátajú.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
							}
							else
							{
								evberaMessageBox.Show(m_Form, "Údaje sa nepodarilo uložiť.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
							}
						}
						break;
					}
				case Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY:
					{
						bool bContinue = true;
						if (m_CurrentYear != 2013)
						{
							evberaMessageBox.Show(m_Form, "Prihlasovanie na maturitné predmety je dostupné iba pre školský rok 2013/2014. Zvoľte si prosím správny školský rok a až následne spustite túto funkciu.", "evbeRa Agenda - Oznam");
							bContinue = false;
						}
						if (bContinue)
						{
							prihlasPredmetyTELVOTOR.OdosliUdajeTELVOTOR(m_Form, Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY);
							if (prihlasPredmetyTELVOTOR.m_bShowMainPrehladPredmetov)
								m_Form.ShowMaturitaPriradeniePredmetov();
							else
								m_Form.ShowStartPage();
						}
						break;
					}
				case Const.ODOSLAT_STAT.KULTURNE_POUKAZY_REGISTRACIA: // kultúrne poukazy
				case Const.ODOSLAT_STAT.KULTURNE_POUKAZY_PRIJATIE_CISEL:
					// Culture vouchers work only when the current year equals
					// MainForm.m_kulturnePoukazyRok minus 1. Earlier and later years get different
					// messages, and the user also needs full or statistics-sending rights.
					if (this.m_CurrentYear < MainForm.m_kulturnePoukazyRok - 1)
                    {
                        evberaMessageBox.Show(this.m_Form, "Pracujete v inom školskom roku, ako je ten, v ktorom sa dá do projektu kultúrnych poukazov prihlásiť. S kultúrnymi poukazmi sa dá pracovať iba v školskom roku " + MainTools.Tools.GetYearString(MainForm.m_kulturnePoukazyRok - 1) + ".", "evbeRa Agenda - Oznam");
						break;
					}
					if (this.m_CurrentYear > MainForm.m_kulturnePoukazyRok - 1)
                    {
                        evberaMessageBox.Show(this.m_Form, "Do projektu kultúrnych poukazov sa môžete prihlásiť iba v školskom roku " + MainTools.Tools.GetYearString(MainForm.m_kulturnePoukazyRok - 1) + ". Pre budúce ročníky si prosím stiahnite novšiu verziu programu evbeRaAgenda.", "evbeRa Agenda - Oznam");
						break;
					}
					if ((!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
						&& (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK)))
					{
						m_Form.m_UserRights.MessageBoxNoRight(m_Form);
						break;
					}

					// start kultúrne poukazy
					try
					{
						if (what == Const.ODOSLAT_STAT.KULTURNE_POUKAZY_REGISTRACIA)
						{
	                        // For registration, the server is asked first. A reply that does not
	                        // start with "ok" and is longer than 5 characters is treated as a
	                        // message: it is saved as a temporary HTML file, shown, deleted, and
	                        // the method returns.
	                        byte[] vzdrzanlivostCislo = MainTools.TELVOTORTools.UploadDataSimple(agenda2.WebSluzby.Adresa((MainForm.m_povolitKulturnePoukazyDebugAdresy ? "http://kp-test.example/kp13/zaciatok.php" : "https://www.kulturnepoukazy.sk/kp13/zaciatok.php") + "?verzia=" + MainTools.Tools.GetVersionNum()), null);
							string hlaska = System.Text.Encoding.UTF8.GetString(vzdrzanlivostCislo);

	                        // server vrati text iba v pripade, ze bola chyba
							if ((hlaska != null) && (!hlaska.Trim().ToLower().StartsWith("ok")) && (hlaska.Length > 5))
							{
								string fname = MainTools.Tools.GetTempFilename("html");
								MainTools.Tools.WriteFile(fname, vzdrzanlivostCislo);
								PrintTELVOTOR pr = new PrintTELVOTOR(false);
								pr.InitDataFile(fname);
								pr.ZrusProtokolovatost();
								pr.ShowDialog();
								pr.Dispose();
								try { File.Delete(fname); } catch {}
								return;
							}
						}
					}
					catch (Exception E)
					{
						// A failed server call is only logged, and registration or number
						// retrieval still goes ahead.
						MainTools.Tools.EvidujRunLog("KP zaciatok: " + E.ToString());
					}

					if (what == Const.ODOSLAT_STAT.KULTURNE_POUKAZY_REGISTRACIA)
					{
                        // prihlásenie školy do projektu
                        frmKulturnePoukazyRegistruj.RegistrujSkolu(this.m_Form);
					}
					else if (what == Const.ODOSLAT_STAT.KULTURNE_POUKAZY_PRIJATIE_CISEL)
					{ // prijatie čísel
                        frmKulturnePoukazyStav.ZistiStav(this.m_Form);
					}
					break;
				case Const.ODOSLAT_STAT.ZRIADOVATEL_DATA:
					{
						if ((!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
							&& (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK)))
						{
							m_Form.m_UserRights.MessageBoxNoRight(m_Form);
							break;
						}
						frmZriadSkola.ExportZriadovatelData(m_Form);
						break;
					}
				case Const.ODOSLAT_STAT.RESCUE_CISLA:
					if ((!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
						&& (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK)))
					{
						m_Form.m_UserRights.MessageBoxNoRight(m_Form);
						break;
					}
					// Rescue numbers need the rights above and the MainForm.m_povolitRescue flag;
					// without the flag nothing happens.
					if (MainForm.m_povolitRescue)
					{
						frmRescueRegistruj.RegistrujSkolu(m_Form);
					}
					break;
				case Const.ODOSLAT_STAT.CESTOVNE:
					frmCestovneVykaz.Export(m_Form);
					break;
			}

			// Refreshes the start panel so it reflects what was just sent.
			if (m_Form.m_controlPanelStart != null)
			{
				m_Form.m_controlPanelStart.UpdateObsah();
			}
		}

		public void btnPoslatMail_Click()
		{
			// Needs registration and one of four mail-related rights. Student and graduation grids
			// send mail per selected student; all other views use the form's general mail command.
			if (!m_Form.CheckRegistration(m_Form))
			{
				return;
			}
			if ((!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.MAIL_VSETKY))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.MAIL_TRIEDA)))
			{
				m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}
			if ((m_CurrentViewTable == "Student") || (m_currentGrid == Const.CONST_GRID_MATURITA))
			{
				ArrayList studenti = new ArrayList();
				foreach (Janus.Windows.GridEX.GridEXSelectedItem item in GetMainGrid().SelectedItems)
				{
					if (item.RowType == Janus.Windows.GridEX.RowType.Record)
					{
						MainDataSet.StudentRow sr = null;
						if (m_currentGrid == Const.CONST_GRID_MATURITA)
						{
							// Graduation rows are mapped to the student for the current year. A
							// missing student aborts with a database-check message.
							MainDataSet.MaturitaRow mr = (MainDataSet.MaturitaRow) ((DataRowView) item.GetRow().DataRow).Row;
							sr = m_DataManag.FindStudentFromIDs(mr.StudentID, m_CurrentYear);
							if (sr == null)
							{
								System.Windows.Forms.MessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie");
								return;
							}
						}
						else
						{
							sr = (MainDataSet.StudentRow)((DataRowView)item.GetRow().DataRow).Row;
						}
						if (sr != null)
						{
							// A student in a class without write mail rights on that class stops
							// the whole send.
							if ((!sr.IsTriedaIDNull()) && (!UserRights.IsWrite(m_UserRights.GetRightTriedaMail(sr.TriedaID))))
							{
								m_UserRights.MessageBoxNoRight(m_Form);
								return;
							}
							studenti.Add(sr);
						}
					}
				}
				if (studenti.Count == 0)
				{
					evberaMessageBox.Show(m_Form, "Najskôr prosím označte žiaka, pre ktorého chcete poslať e-mail.", "evbeRa Agenda - Oznam");
					return;
				}

				try
				{
					// Without the all-mail right, every student must have a class and class-data
					// or class-mail write rights there.
					if (!m_UserRights.HasBasicRight(UserRights.RightTypes.MAIL_VSETKY))
					{
						foreach (MainDataSet.StudentRow sr in studenti)
						{
							bool bAllowWrite = true;
							if (sr.IsTriedaIDNull())
							{
								bAllowWrite = false;
							}
							else
							{
								int i_TriedaID = sr.TriedaID;
								if (!m_UserRights.HasRightTriedaUdaje(i_TriedaID)
									&& !UserRights.IsWrite(m_UserRights.GetRightTriedaMail(sr.TriedaID)))
								{
									bAllowWrite = false;
								}
							}
							if (!bAllowWrite)
							{
								m_UserRights.MessageBoxNoRight(m_Form); 
								return;
							}
						}
					}
					int vynechaneKolekcie = 0;
					foreach (MainDataSet.StudentRow sr in studenti)
					{
						string rodicia = sr["p_mailRodicia"].ToString();
						string mail = sr["p_mail"].ToString();
						string otec = sr["p_otec_email"].ToString();
						string matka = sr["p_matka_email"].ToString();
						// A student counts as unreachable when none of the four address fields
						// passes CheckKorektneAdresy. A single recipient gets a detailed question
						// about empty or wrong addresses; several recipients get one summary
						// question after the loop.
						if (!MailKontakt.CheckKorektneAdresy(rodicia) && !MailKontakt.CheckKorektneAdresy(mail)
							&& !MailKontakt.CheckKorektneAdresy(otec) && !MailKontakt.CheckKorektneAdresy(matka))
						{
							vynechaneKolekcie++;
							if (studenti.Count == 1)
							{ // pre jedneho prijemcu podrobnejsia sprava
								string m_StrudentNameFullZiak = m_DataFormat.GetStudentNameFullZiak(sr);
								if ((rodicia == "") && (mail == "") && (otec == "") && (matka == ""))
								{
									m_StrudentNameFullZiak += " nemá zadaný e-mailový kontakt ani na seba ani na rodičov.";
								}
								else
								{
									m_StrudentNameFullZiak += " má nesprávny e-mailový kontakt seba aj na rodičov. (" + (rodicia + ", " + mail + ", " + otec + ", " + matka).Trim(' ', ',') + ")";
								}
								m_StrudentNameFullZiak += "\n\nMá sa napriek tomu pokračovať?" + "\n\n(Budete môcť správu napríklad vytlačiť.)";
								DialogResult drslt = evberaMessageBox.Show(m_Form, m_StrudentNameFullZiak, "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
								if (drslt != DialogResult.Yes)
								{
									return;
								}
							}
						}
					}
					if ((vynechaneKolekcie > 0) && (studenti.Count > 1))
					{
						DialogResult drslt = evberaMessageBox.Show(m_Form, "Niektorí žiaci nemajú zadaný e-mailový kontakt na seba ani na rodičov. Má sa napriek tomu pokračovať?" + "\n\n(Budete môcť emaily vytlačiť a rozdať.)", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (drslt != DialogResult.Yes)
						{
							return;
						}
					}
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujCrash(ex);
					System.Windows.Forms.MessageBox.Show("Chyba: Nesprávna tabuľka.", "evbeRa Agenda - Chybové hlásenie");
					return;
				}
				string aPrijemca;
				// The recipient label is a count for several students, or name, surname and parent
				// address with stray commas trimmed for one.
				if (studenti.Count > 1)
				{
					aPrijemca = studenti.Count + " žiaci";
				}
				else
				{
					MainDataSet.StudentRow frRow = (MainDataSet.StudentRow)studenti[0];
					aPrijemca = frRow["p_meno"].ToString() + " " + frRow["p_priezvisko"].ToString() + ", " + frRow["p_mailRodicia"].ToString();
					aPrijemca = aPrijemca.Trim().Trim(',');
				}
				agenda2.Maily.MailDetails aFrm = new agenda2.Maily.MailDetails(m_Form, aPrijemca, (studenti.Count > 1));
				DialogResult ud = aFrm.ShowDialog();
				if (ud != DialogResult.OK)
				{
					return;
				}
				m_Form.BeginWaitCursor();
				m_Form.m_UserConsole.Clear();
				// All e-mail tables must load before sending; otherwise the send stops with an
				// error.
				bool bLoad = m_Form.m_MailKontakt.FillEmailTabulky();
				if (!bLoad)
				{
					m_Form.EndWaitCursor();
					evberaMessageBox.Show(m_Form, "Nepodarilo sa žiaľ prečítať všetky údaje z databázy. Nemožno pokračovať v odosielaní e-mailov.", "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				string NewStr = aFrm.m_settings.m_str;
				// The message body from the dialog is HTML-decoded before it is handed to
				// SendMailsStudent.
				string NewStrDecode = System.Web.HttpUtility.HtmlDecode(NewStr);
				aFrm.m_settings.m_str = NewStrDecode;
				m_Form.mainProgress = new progress();
				m_Form.mainProgress.SetMax(studenti.Count);
				m_Form.mainProgress.Show();
                foreach (MainDataSet.StudentRow sr in studenti)
                {
                    // Each student is sent separately with the stored "Mail autentifikácia"
                    // setting and the attachments, and progress advances per student.
                    m_Form.m_MailKontakt.SendMailsStudent(sr, aFrm.m_settings, true, m_DataManag.GetAskValue("Mail autentifikácia"), aFrm.m_prilohy);
					m_Form.mainProgress.MoveNext();
				} // foreach
				m_Form.mainProgress.Close();
				m_Form.EndWaitCursor();
				// When everything was set to print at once and collected HTML exists, it is shown
				// as one document.
				if ((aFrm.m_settings.m_iTlacitVsetkyStranyNaraz > 0) && (aFrm.m_settings.m_htmlVytlacokNaraz != null))
				{
					MainTools.Tools.ShowHTML(aFrm.m_settings.m_htmlVytlacokNaraz.ToString());
				}
				// Any console entries mean problems, so the console is shown instead of the
				// success message.
				if (m_Form.m_UserConsole.Count() > 0)
				{
					m_Form.m_UserConsole.Show();
				}
				else
				{
					string s = "E-maily boli úspešne ";
					if ((aFrm.m_settings.m_bOdoslatRodicom) || (aFrm.m_settings.m_bOdoslatZiakovi))
					{
						s += "odoslané.";
					}
					else if (aFrm.m_settings.m_bTlacit)
					{
						s += "vytlačené.";
					}
					evberaMessageBox.Show(m_Form, s, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
				}
				return;
			}
			m_Form.menuPoslatMaily_Click();
		}

		public void comboUcitelZamestnany_ValueChanged(object sender, System.EventArgs e)
		{
			// Ignores changes while UpdateUcitelFilter is setting the date.
			if (!MC.comboUcitelInitialized)
			{
				return;
			}
			if (m_currentlyShowing == Const.CONST_SHOWING_GRID)
			{
				if (m_currentGrid == Const.CONST_GRID_UCITEL) // Učitelia
				{
					frmFilter.filterPodmienky fp = frmFilter.GetFilterPodmienky("Ucitel");
					if (fp != null)
					{
                        frmFilter.filterPodmienkaStudent ps = (frmFilter.filterPodmienkaStudent)fp.PodmienkaPodlaTypu(typeof(frmFilter.filterPodmienkaStudent));
						if (ps != null)
						{
							// For teachers, the stored filter condition takes the date: an empty
							// date means any time, and any other date means employed on that day.
							// m_datumDnes records whether the date is today. The stored filter is
							// then applied through the Filter button handler.
							if (m_Form.MC.comboUcitelZamestnany.IsNullDate)
							{
                                ps.FilterStudentDatumTyp = frmFilter.filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.hocikedy;
							}
							else
							{
								DateTime aDateTime = m_Form.MC.comboUcitelZamestnany.Value;
								if (aDateTime.Date == System.DateTime.Now.Date)
								{
                                    ps.FilterStudentDatumTyp = frmFilter.filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenAno;
									ps.m_datumDnes = true;
									ps.datum = m_Form.MC.comboUcitelZamestnany.Value.Date;
								}
								else
								{
                                    ps.FilterStudentDatumTyp = frmFilter.filterPodmienkaStudent.FilterStudentDatumFiltrovatTyp.vybranyDenAno;
									ps.m_datumDnes = false;
									ps.datum = m_Form.MC.comboUcitelZamestnany.Value.Date;
								}
							}
						}
					}
					m_Form.HAO.btnFilter_Click(null, null);
				}
				else if (m_currentGrid == Const.CONST_GRID_KOMISIA)
				{
					// Commission grids reload their list and are refiltered by the new date.
					m_Form.ShowSimpleZoznam(@"Komisia");
					UpdateKomisiaFilter();
				}
                else if ((m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER)
                    || (m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL)
                    || (m_currentGrid == Const.CONST_GRID_KOMISIA_KOMISIONALNA_SKUSKA))
                {
                    m_Form.ShowSimpleZoznam(@"KomisiaZaverAbsol");
                    UpdateKomisiaFilter();
                }
			}
			((Control)GetMainGrid()).Select();
		}

		public void menuPoslatSMSky_Click()
		{
			// SMS needs the feature flag, registration, and full or class-SMS rights; the dialog
			// is modal to this control.
			if (!MainForm.m_povolitSMSky)
			{
				return;
			}
			if (!m_Form.CheckRegistration(m_Form))
			{
				return;
			}
			if ((!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
				&& (!m_UserRights.HasBasicRight(UserRights.RightTypes.SMS_TRIEDA)))
			{
				m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}

			frmSMS aFrm = new frmSMS(m_Form);
			aFrm.ShowDialog(this);
			aFrm.Dispose();
		}
		/// <summary>
		/// Forwarding properties read the form's current values on every access, so nothing is
		/// cached here and every method sees the form's live view, grid, table and year.
		/// </summary>
		private int m_currentlyShowing { get { return m_Form.m_currentlyShowing; } }
		private int m_currentGrid { get { return m_Form.m_currentGrid; } }
		private string m_CurrentViewTable { get { return m_Form.m_CurrentViewTable; } }
		private int m_CurrentYear { get { return m_Form.m_CurrentYear; } }
		private Janus.Windows.GridEX.GridEX GetMainGrid() { return m_Form.GetMainGrid(); }
		private UserRights m_UserRights { get { return m_Form.m_UserRights; } }
		private DataManag m_DataManag { get { return m_Form.m_DataManag; } }
		private DataCheck m_DataCheck { get { return m_Form.m_DataCheck; } }
		private DataFormat m_DataFormat { get { return m_Form.m_DataFormat; } }
		private controlHlavneAgendoveOkno HAO { get { return m_Form.HAO; } }
		private menuControls MC { get { return m_Form.MC; } }
	}
}

/*
 * A grid text-box column, bound to the grid from GetDataGridZnamky, that decides per cell whether
 * editing is allowed, filters typed characters, recalculates after each commit and colours cells.
 * Every method reads the student ID from column 0 of that grid, and a negative ID marks a summary
 * row. Edit checks the form's rights and passes to the base class only when they allow it. Commit
 * calls the base class and then PrepocitajPriemer with this column's mapping name. The key
 * handlers either block input or set the modified flag, depending on MozeAjMenit. Paint picks
 * brushes, draws the cell, disposes the brushes it made, and may add a red corner marker.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace agenda2
{
	public class DataGridKruzokTextBoxColumn : DataGridTextBoxColumn
	{
		private MainForm m_Form;
		/// <summary>
		/// Stays set for the life of this column instance once the first lookup error in Paint has
		/// been shown; nothing resets it.
		/// </summary>
		private bool m_bPoukazErrorShown;

		public DataGridKruzokTextBoxColumn(MainForm aForm, System.ComponentModel.PropertyDescriptor pd, string format)
			: base(pd, format)
		{
			m_Form = aForm;
			// Both handlers are attached to the hosted TextBox, so they only see keys typed while
			// a cell of this column is being edited.
			TextBox.KeyPress += new KeyPressEventHandler(HandleKeyPress);
			TextBox.KeyDown += new KeyEventHandler(HandleKey);
		}

		protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// While the form is filling data, editing is refused by returning before base.Edit.
			if (m_Form.m_KruzkyStudenti.m_bFillInProgress)
				return;
			try
			{
				// Rows whose ID in column 0 is -1 or lower are summary rows and are never opened
				// for editing.
				int studentID = (int)m_Form.GetDataGridZnamky()[rowNum, 0];

                if (studentID <= -1)
					return;

                // Payment mode needs either PLATBY_VSETKY or a selected class (SelectedTrieda
                // other than 0) whose payment right passes IsWrite.
                if (m_Form.m_KruzkyStudenti.JePlatba)
                {
                    if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY) &&
                        (m_Form.m_KruzkyStudenti.SelectedTrieda == 0 || !UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaPlatba(m_Form.m_KruzkyStudenti.SelectedTrieda))))
                        return;
                }
                else
                {
                    // Example: with SelectedKruzok 0 the user needs HasRightKruzkyAll; with 5 the
                    // user needs IsWrite(HasRightKruzok(5)).
                    int nKruzokID = m_Form.m_KruzkyStudenti.SelectedKruzok;

					if (nKruzokID <= 0 && !m_Form.m_UserRights.HasRightKruzkyAll())
						return;
                    if (nKruzokID > 0 && ! UserRights.IsWrite(m_Form.m_UserRights.HasRightKruzok(nKruzokID)))
						return;
                }

			}
			catch {}
			// Reached when every check passed, and also when any check threw, because the catch
			// above is empty.
			base.Edit (source, rowNum, bounds, readOnly, instantText, cellIsVisible);
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			// The base commit runs first, so the recalculation reads the newly committed cell
			// value.
			bool bRet = base.Commit(dataSource, rowNum);
			try
			{
				DataGrid dataGridZnamky = m_Form.GetDataGridZnamky();
                object value = dataGridZnamky[rowNum, 0]; // studentnick
				// A null student ID returns true, whatever base.Commit reported.
				if (value == null)
					return true;

                int studentID = (int)value;
                // Summary rows are skipped, and the mapping name tells PrepocitajPriemer which
                // column changed.
                if (studentID >= 0)
                {
                    m_Form.m_KruzkyStudenti.PrepocitajPriemer(studentID, this.MappingName);
				}
			}
			catch
			{
				// A failed recalculation reports the result of the commit itself.
				return bRet;
			}

			return bRet;
		}

		private void HandleKey(object sender, KeyEventArgs e) 
		{
            // When MozeAjMenit is false, Delete is marked handled and the modified flag is not
            // set.
            if (e.KeyCode == Keys.Delete)
            {
                if (!m_Form.m_KruzkyStudenti.MozeAjMenit)
                {
                    e.Handled = true;
                    return;
                }
                m_Form.m_KruzkyStudenti.SetModifiedFlag();
            }

		} 

		private void HandleKeyPress(object sender, KeyPressEventArgs e) 
		{
			// Only digits, 'n', ',', '.' and control characters get through; any other character
			// is marked handled, so the TextBox ignores it.
			if (!(e.KeyChar == '1' ||
				e.KeyChar == '2' ||
				e.KeyChar == '3' ||
				e.KeyChar == '4' ||
				e.KeyChar == '5' ||
				e.KeyChar == '6' ||
				e.KeyChar == '7' ||
				e.KeyChar == '8' ||
				e.KeyChar == '9' ||
				e.KeyChar == '0' ||
				e.KeyChar == 'n' ||
                e.KeyChar == ',' ||
                e.KeyChar == '.' ||
				char.IsControl(e.KeyChar)
				))
				e.Handled = true; 
			// Accepted characters, Backspace included, are still refused when MozeAjMenit is
			// false; otherwise they mark the data as modified.
			if (!e.Handled)
			{
				if (!m_Form.m_KruzkyStudenti.MozeAjMenit)
                {
                    e.Handled = true;
                    return;
                }
                m_Form.m_KruzkyStudenti.SetModifiedFlag();
            }
		} 

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
		{
			// Stays -1 if reading column 0 throws, and that also skips the marker block after
			// finally.
			int nStudentID = -1;
			// The original brushes are kept so that finally disposes only the brushes created
			// here, never the ones the grid passed in.
			System.Drawing.Brush origBackBrush = backBrush, origForeBrush = foreBrush;
            try
            {
				nStudentID = (int)(m_Form.GetDataGridZnamky()[rowNum, 0]);
                if (nStudentID < 0)
                {
                    foreBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                    backBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryVertical); 
                }
				else
				{
                    String sColumnName = MappingName;
                    // The mapping name must be "mesiac" followed by an integer: "mesiac10" gives
                    // 10. Any other name throws, and the cell is drawn with the brushes chosen so
                    // far.
                    int mesiacIndex = int.Parse(sColumnName.Replace("mesiac", ""));

                    bool bNormal = true;
                    // Indices 9 and above, and 1, compare column 3 with LIMITED, while the rest
                    // compare column 4. For example, mesiac11 reads column 3 and mesiac3 reads
                    // column 4. Both sides are compared as text.
                    if (mesiacIndex >= 9 || mesiacIndex == 1)
                    {
                        if (m_Form.GetDataGridZnamky()[rowNum, 3].ToString() == ((int)KruzokPlatbaPoplatky.TYP_MESACA.LIMITED).ToString())
                            bNormal = false;
                    }
                    else
                    {
                        if (m_Form.GetDataGridZnamky()[rowNum, 4].ToString() == ((int)KruzokPlatbaPoplatky.TYP_MESACA.LIMITED).ToString())
                            bNormal = false;
                    }
                    if (bNormal)
                    {
                        object val = GetColumnValueAtRow(source, rowNum);
                        // A cell holding "n" never turns green. A null value throws here and is
                        // swallowed.
                        if (val.ToString() != "n")
                        {
                            // Column 2 holds the kruzok ID as a string. If jeZaplatenePo reports
                            // it paid, odd rows get green 240 and even rows green 250, so row
                            // striping stays visible.
                            int kruzokID = int.Parse((String)m_Form.GetDataGridZnamky()[rowNum, 2]);
                            if (KruzokPlatbaPoplatky.jeZaplatenePo(kruzokID, mesiacIndex) == true)
                            {
                                if (rowNum % 2 == 1)
                                    backBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(110, 240, 110));
                                else
                                    backBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(110, 250, 110));
                            }
                        }
                    }
                    else
                    {
                        // The LIMITED case paints the cell in the summary background colour.
                        backBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryVertical);
                    }	
                }
            }
            catch {}
            finally
            {
				// Drawing happens in finally, so the cell is painted even when brush selection
				// threw partway through.
				base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
				if (backBrush != origBackBrush)
					backBrush.Dispose();
				if (foreBrush != origForeBrush)
					foreBrush.Dispose();
            }

			#region poukazy
			bool bPouka = true;
			// The marker is only considered for real students, in mesiac columns, while
			// m_currentlyShowing equals CONST_SHOWING_KRUZKY.
			if (nStudentID >= 0 && this.MappingName.StartsWith("mesiac") && m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
			{
				try
				{
					// The student row comes from GetNonPrintDataSet, while the KruzokStudent row
					// below comes from GetDataSet.
					DataRow[] rowst = m_Form.GetNonPrintDataSet().Student.Select("StudentID=" + nStudentID);
					if (rowst.GetLength(0) > 0)
					{
						// If bUplatnujePoukaz is false, the marker is drawn. Otherwise the poukazN
						// flag of the KruzokStudent row decides, where N matches this mesiacN
						// column (mesiac10 reads poukaz10). A missing student or KruzokStudent row
						// leaves bPouka true, so no marker is drawn.
						if (!(bool)rowst[0]["bUplatnujePoukaz"])
							bPouka = false;
						else
						{
							// The kruzok ID here comes from column 1 as an int, unlike the string
							// in column 2 that is parsed above.
							int nKruzokID = (int)(m_Form.GetDataGridZnamky()[rowNum, 1]);
							DataRow[] rows = m_Form.GetDataSet().KruzokStudent.Select("StudentID=" + nStudentID + " AND KruzokID=" + nKruzokID);
							if (rows.GetLength(0) > 0)
							{
								if (!((bool)rows[0]["poukaz" + this.MappingName.Substring("mesiac".Length)]))
									bPouka = false;
							}
						}
					}
				}
				catch(Exception ex)
				{
					// This is called during painting, so the message box is shown only once.
					if (!m_bPoukazErrorShown)
					{
						m_bPoukazErrorShown = true;
						MessageBox.Show(ex.ToString(), "evbeRa Agenda - Chybové hlásenie");
					}
				}
				if (!bPouka)
				{
					// A red triangle with 2-pixel sides in the cell's top-left corner, drawn after
					// base.Paint so it lies over the cell content.
					Point[] po = new Point[3];
					po[0] = new Point(bounds.Left, bounds.Top);
					po[1] = new Point(bounds.Left + 2, bounds.Top);
					po[2] = new Point(bounds.Left, bounds.Top + 2);
					g.DrawPolygon(System.Drawing.Pens.Red, po);
				}
			}
			#endregion
		}
	}
}

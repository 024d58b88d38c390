/*
 * Renders one grade column of the grades grid and controls editing of its cells. Paint, Edit and
 * the key handler for other views all start from the row's first grid cell: -1 is the averages
 * row, -2 to -4 are event rows and positive values are students. Student cells are classified by
 * ZnamkyDataGrid.jeZakazanePolicko and then coloured, opened for editing or left shut. Commit lets
 * the base write the value, then recomputes the student's and the column's averages and keeps
 * combined absence totals in step. The text box handlers filter typed characters, mark the grid
 * modified and forward every text change to the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using MainTools;

namespace agenda2
{
    public class DataGridDigitsTextBoxColumn : DataGridTextBoxColumn
    {
        /// <summary>
        /// The format and bool go straight to the DataGridTextBoxColumn base. The event descriptor
        /// may be null, and every method here then treats the column as having no event. The three
        /// handlers hooked here are removed again in Dispose.
        /// </summary>
        public DataGridDigitsTextBoxColumn(MainForm aForm, xTrPr.PredmetTyp Typ, PropertyDescriptor pd, string format, bool b, ZnamkyDataGridStlpecUdalost udalost)
            : base(pd, format, b)
        {
            m_Typ = Typ;
            m_Form = aForm;
            m_udalost = udalost;
            this.TextBox.KeyPress += new KeyPressEventHandler(this.HandleKeyPress);
            this.TextBox.KeyDown += new KeyEventHandler(this.HandleKey);
            this.TextBox.TextChanged += new EventHandler(this.HandleTextChanged);
        }

        /// <summary>
        /// Picks back and fore brushes from the row kind and the cell's classification, paints
        /// through the base class, then may overlay a small supplementary value in the cell's
        /// top-right corner. The incoming brushes belong to the grid, so only brushes created here
        /// are disposed, which is why the originals are kept.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // Declared outside the try so the overlay step after the finally still sees the row's
            // ID and classification. If reading the row ID throws, they stay 0 and POVOLENE, and
            // the overlay is skipped because it needs a positive ID.
            int studentIDTemp = 0;
            ZnamkyDataGrid.TypZakazu zakazaneP = ZnamkyDataGrid.TypZakazu.POVOLENE;
            Brush origBackBrush = backBrush;
            Brush origForeBrush = foreBrush;
            try
            {
                // Cleared only for cells the user may not see, so the event colour further down
                // cannot make their hidden text visible again.
                bool bFilter = true;
                // Grid column 0 holds the row's ID. Columns 1 and 2 are read below as the copy
                // number and the field-of-study ID passed to jeZakazanePolicko.
                studentIDTemp = (int)m_Form.GetDataGridZnamky()[rowNum, 0];
                if (studentIDTemp == -1)
                {
                    foreBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                    backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                }
                else if ((studentIDTemp == -2 || studentIDTemp == -3 || studentIDTemp == -4))
                {
                    // Event rows of an event owned by another teacher get the neutral averages
                    // background, matching Edit, which refuses to open them.
                    if (m_udalost != null && m_udalost.UcitelID != m_Form.m_UserRights.GetUserID())
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                    else
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorUdalostBack);
                }
                else if (studentIDTemp > 0)
                {
                    int iKopiaForPaint = (int)m_Form.GetDataGridZnamky()[rowNum, 1];
                    object iOdborIDForPaint = m_Form.GetDataGridZnamky()[rowNum, 2];
                    zakazaneP = m_Form.m_ZnamkyDG.jeZakazanePolicko(studentIDTemp, iKopiaForPaint, iOdborIDForPaint, this.MappingName);
                    if (zakazaneP == ZnamkyDataGrid.TypZakazu.NESMIEM_VIDIET)
                    {
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                        // Text painted in its own background colour is invisible. The finally
                        // block sees fore and back as the same object and disposes it only once.
                        foreBrush = backBrush;
                        bFilter = false;
                    }
                    else if ((zakazaneP == ZnamkyDataGrid.TypZakazu.ZAKAZANE )
                        || (zakazaneP == ZnamkyDataGrid.TypZakazu.ZAKAZANE_ODBOR)
                        || (zakazaneP == ZnamkyDataGrid.TypZakazu.ZAKAZANE_STUDENT)
                        || (zakazaneP == ZnamkyDataGrid.TypZakazu.SPRAVANIE_NEMA)
                        )
                    {
                        foreBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorAlert);
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorZakazaneBack);
                    }
                    else if (zakazaneP == ZnamkyDataGrid.TypZakazu.READONLY || zakazaneP == ZnamkyDataGrid.TypZakazu.PODOZRIVE)
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                    else if (zakazaneP == ZnamkyDataGrid.TypZakazu.HLAVNY_PREDMET)
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorHlavnyPredmetBack);
                    else if (m_Form.m_ZnamkyDG.IsPohladVysvedcenie() && (int)zakazaneP == (int)ZnamkyDataGrid.TypZakazu.POVOLENE)
                    {
                        // Set once this cell has its own shading, so the study-type check below
                        // does not override it.
                        bool bPred10 = false;
                        if ((this.MappingName.Length >= 1) && (Char.IsDigit(this.MappingName[0])))
                        {
                            int iLen;
                            // Counts the leading digits of the column name. For a name such as
                            // 12_3#45 the loop stops at '_' with iLen 2, and the subject ID parsed
                            // is 12.
                            for (iLen = 0; (this.MappingName.Length > iLen) && (Char.IsDigit(this.MappingName[iLen])); ++iLen) { }
                            int iPredmetId = Tools.StrToInt(this.MappingName.Substring(0, iLen), -1);
                            if (iPredmetId != -1)
                            {
                                // In the all-subjects view, subjects with ID 10 or more that do
                                // not count towards the overall result get shading that alternates
                                // with row parity.
                                if (m_Form.m_ZnamkyDG.IsVsetkyPredmety() && iPredmetId >= 10 && !m_Form.m_DataManag.PocitatPredmetDoProspechu(iPredmetId))
                                {
                                    backBrush = new SolidBrush((rowNum % 2 == 0) ? m_Form.m_ZnamkyDG.m_ColorNepocitatPriemerBackground : m_Form.m_ZnamkyDG.m_ColorNepocitatPriemerAlternateBackground);
                                    bPred10 = true;
                                }
                                if (m_Form.m_ZnamkyDG.m_znamkyVysvedcenieUpozornenia)
                                {
                                    object valueInGrid = GetColumnValueAtRow(source, rowNum);
                                    // With warnings on, an empty allowed cell gets the alert
                                    // shading instead, and the brush from the previous step is
                                    // disposed first because it is being replaced.
                                    if ((valueInGrid == null) || (valueInGrid.ToString() == ""))
                                    {
                                        if (backBrush != origBackBrush)
                                            backBrush.Dispose();
                                        backBrush = new SolidBrush((rowNum % 2 == 0) ? m_Form.m_ZnamkyDG.m_ColorAlertBackground : m_Form.m_ZnamkyDG.m_ColorAlertAlternateBackground);
                                        bPred10 = true;
                                    }
                                }
                            }
                        }
                        // nepocitat priemer
                        if (!bPred10)
                        {
                            // Uses the same "StudentID#Kopia" key format as jeZakazanePolicko.
                            // When the student's study type for the current half-year differs from
                            // the one the grid shows, the cell is shaded as not counted.
                            string kopiaKey = studentIDTemp + "#" + iKopiaForPaint;
                            if (m_Form.m_ZnamkyDG.m_studentKopia2typProspechu != null && m_Form.m_ZnamkyDG.m_studentKopia2typProspechu.ContainsKey(kopiaKey))
                            {
                                TypProspechuZiakRok typProspechu = m_Form.m_ZnamkyDG.m_studentKopia2typProspechu[kopiaKey];
                                if (typProspechu != null && typProspechu.GetTypProspechu(m_Form.m_ZnamkyDG.GetPolrok()) != m_Form.m_ZnamkyDG.m_nTypProspechu)
                                {
                                    backBrush = new SolidBrush((rowNum % 2 == 0) ? m_Form.m_ZnamkyDG.m_ColorNepocitatPriemerBackground : m_Form.m_ZnamkyDG.m_ColorNepocitatPriemerAlternateBackground);
                                    bPred10 = true;
                                }
                            }
                        }
                    }
                }

                if (m_udalost != null)
                {
                    // An event's colour string replaces only the foreground, and only for cells
                    // whose text may be seen. A blank or whitespace-only string changes nothing,
                    // and Black is passed to ColorFromString as its default.
                    if (bFilter)
                        if (!string.IsNullOrEmpty(m_udalost.Farba))
                        {
                            string sFarba = m_udalost.Farba.Trim();
                            if (sFarba != "")
                            {
                                if (foreBrush != origForeBrush)
                                    foreBrush.Dispose();
                                foreBrush = new SolidBrush(Tools.ColorFromString(sFarba, Color.Black));
                            }
                        }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs even when a lookup above throws, so the cell is painted with whatever
                // brushes were chosen up to that point.
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                if (backBrush != origBackBrush)
                    backBrush.Dispose();
                // For hidden cells fore and back are the same brush and were already freed by the
                // previous disposal, so they are not disposed twice.
                if (foreBrush != origForeBrush && foreBrush != backBrush)
                    foreBrush.Dispose();
            }

            try
            {
                // The supplementary overlay is drawn only when the feature is on, for student rows
                // whose cell is neither hidden nor forbidden, and only when the half-year value
                // map exists.
                if (m_Form.m_ZnamkyDG.m_znamkyDoplnokUvadzat && studentIDTemp > 0 && zakazaneP != ZnamkyDataGrid.TypZakazu.NESMIEM_VIDIET
                    && zakazaneP != ZnamkyDataGrid.TypZakazu.ZAKAZANE
                    && zakazaneP != ZnamkyDataGrid.TypZakazu.ZAKAZANE_ODBOR
                    && zakazaneP != ZnamkyDataGrid.TypZakazu.ZAKAZANE_STUDENT
                    && m_Form.m_ZnamkyDG.m_znamkyDoplnokPolrok != null)
                {
                    string mappingName = this.MappingName;
                    int iDelim = mappingName.IndexOf('#');
                    // Only plain columns without an event suffix get an overlay. The map key is
                    // studentID_columnName, for example 57_12.
                    if (iDelim < 0)
                    {
                        string appPred = studentIDTemp + "_" + mappingName;
                        string appPredVal = (string)m_Form.m_ZnamkyDG.m_znamkyDoplnokPolrok[appPred];
                        if (appPredVal != null)
                        {
                            // farba
                            Brush brushDoplnok = Brushes.BlueViolet;
                            string appPredTerazVal = (string)m_Form.m_ZnamkyDG.m_znamkyDoplnokTeraz[appPred];
                            // Nothing is drawn unless a current value exists and differs from the
                            // stored half-year value.
                            if (appPredTerazVal != null)
                                if (appPredTerazVal != appPredVal)
                                {
                                    if(!mappingName.StartsWith("p_"))
                                    {
                                    // For grade columns the colour shows the direction of change.
                                    // In the second half-year iDelta is 1, so a current "2"
                                    // against a stored "3" gives CompareTo -1, which is negative,
                                    // and DarkGreen. In other periods the sign flips and the same
                                    // pair gives OrangeRed. Columns starting with p_ keep
                                    // BlueViolet.
                                    int iDelta = ZnamkyDataGrid.KtoryJePolrok(m_Form.m_ZnamkyDG.SelectedObdobie) == 2 ? 1 : -1;
                                        if (appPredTerazVal.CompareTo(appPredVal) * iDelta < 0)
                                        brushDoplnok = Brushes.DarkGreen;
                                    else
                                        brushDoplnok = Brushes.OrangeRed;
                                    }
                                    // zobrazenie
                                    if (m_Form.m_ZnamkyDG.m_znamkyDoplnokFont == null)
                                        m_Form.m_ZnamkyDG.m_znamkyDoplnokFont = new Font(m_Form.GetDataGridZnamky().Font.FontFamily, 7.0f);
                                    // The 7-point font is created once from the grid's font family
                                    // and cached on the grid for all columns. The text is
                                    // right-aligned at the top of the cell, over the value already
                                    // painted.
                                    using (StringFormat strFormat = new StringFormat())
                                    {
                                        strFormat.Alignment = StringAlignment.Far;
                                        strFormat.LineAlignment = StringAlignment.Near;
                                        g.DrawString(appPredVal, m_Form.m_ZnamkyDG.m_znamkyDoplnokFont, brushDoplnok, bounds, strFormat);
                                    }
                                }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Overlay errors are only written to the console, because the cell itself has
                // already been painted.
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Opens the editor only after a chain of checks. Each failed check returns without calling
        /// base.Edit, so the cell stays closed.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            try
            {
                // Outside the report-card view, editing needs the preference that allows running
                // grades.
                if (!DataFormat.pref_znamkovanie_povolit_agenda_priebezne && !m_Form.m_ZnamkyDG.IsPohladVysvedcenie())
                    return;

                int studentIDTemp = (int)m_Form.GetDataGridZnamky()[rowNum, 0];
                // The averages row is computed and is never edited.
                if (studentIDTemp == -1)
                    return;

                if ((studentIDTemp == -2 || studentIDTemp == -3 || studentIDTemp == -4))
                {
                    // Event rows are editable only in event columns (names containing '#'), with a
                    // subject selected, write rights for the class and subject, and an event owned
                    // by the current user. Row -2 stays closed even then.
                    if (this.MappingName.IndexOf('#') < 0)
                        return;
                    if (m_Form.m_ZnamkyDG.SelectedPredmet == -1)
                        return;
                    UserRights.ReadEditFlag rif = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(m_Form.m_ZnamkyDG.SelectedTrieda, m_Form.m_ZnamkyDG.SelectedPredmet);
                    if (!UserRights.IsWrite(rif))
                        return;

                    if (m_udalost != null && m_udalost.UcitelID != m_Form.m_UserRights.GetUserID())
                        return;

                    if (studentIDTemp == -2)
                        return;
  
                }
                else if (studentIDTemp > 0)
                {
                    int iKopiaForEdit = (int)m_Form.GetDataGridZnamky()[rowNum, 1];
                    object iOdborIDForEdit = m_Form.GetDataGridZnamky()[rowNum, 2];
                    ZnamkyDataGrid.TypZakazu zakazaneP = m_Form.m_ZnamkyDG.jeZakazanePolicko(studentIDTemp, iKopiaForEdit, iOdborIDForEdit, this.MappingName);
                    // Student cells open only for POVOLENE, PODOZRIVE and HLAVNY_PREDMET. READONLY
                    // and every forbidden kind stay closed.
                    if (zakazaneP != ZnamkyDataGrid.TypZakazu.POVOLENE && zakazaneP != ZnamkyDataGrid.TypZakazu.PODOZRIVE && zakazaneP != ZnamkyDataGrid.TypZakazu.HLAVNY_PREDMET)
                        return;
                }

            }
            catch
            {
            }

            base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
        }

        /// <summary>
        /// The base writes the value first, then derived values are updated. This follow-up is
        /// skipped while the grid is being filled, and an exception in it still reports success.
        /// </summary>
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            bool ret = true;
            ret = base.Commit(dataSource, rowNum);
            try
            {
                if (!m_Form.m_ZnamkyDG.FillingDataGrid())
                {
                    int studentIDTemp = (int)m_Form.GetDataGridZnamky()[rowNum, 0];
                    if (studentIDTemp > 0)
                    {
                        // Recomputes the student's average after every committed cell.
                        m_Form.m_ZnamkyDG.SetPriemer(studentIDTemp);
                        // For the four absence columns split into theory and practice, the
                        // combined column (the name without _teoria or _prax) is refreshed from
                        // the student's single row in tZnamky, but only when the total column "s"
                        // is in use.
                        if (this.MappingName == "p_ospravedlnene_teoria" || this.MappingName == "p_neospravedlnene_teoria"
                           || this.MappingName == "p_ospravedlnene_prax" || this.MappingName == "p_neospravedlnene_prax")
                        {
                            DataRow[] dArr;
                            dArr = m_Form.m_ZnamkyDG.m_DSZnamky.Tables["tZnamky"].Select("StudentID = " + studentIDTemp);
                            if (dArr.Length == 1)
                            {
                                if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("s"))
                                {
                                    double pocTotal = 0;
                                    // Each part is added only if its own column is in use. Replace
                                    // maps the edited column to its partner, for example
                                    // p_ospravedlnene_prax to p_ospravedlnene_teoria and back.
                                    // With theory 4 and practice 2, p_ospravedlnene becomes 6.
                                    if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("t"))
                                        pocTotal += Tools.StrToDouble(dArr[0][this.MappingName.Replace("_prax", "_teoria")].ToString(), 0.0);
                                    if (m_Form.m_DataFormat.PouzivaSaDochadzkaStlpec("p"))
                                        pocTotal += Tools.StrToDouble(dArr[0][this.MappingName.Replace("_teoria", "_prax")].ToString(), 0.0);
                                    // A zero sum is written only over a non-zero total, so an
                                    // empty total is not turned into 0.
                                    if (pocTotal != 0 || Tools.StrToDouble(dArr[0][this.MappingName.Replace("_teoria", "").Replace("_prax", "")].ToString(), 0.0) != 0)
                                        dArr[0][this.MappingName.Replace("_teoria", "").Replace("_prax", "")] = pocTotal;
                                }
                            }
                        }
                    }
                    // Runs for every row kind, including the averages and event rows.
                    m_Form.m_ZnamkyDG.SetPriemerColumn(this.MappingName);
                }
            }
            catch
            {
                return true;
            }

            return ret;
        }

        /// <summary>
        /// Delete changes the text without raising KeyPress, so the grid is marked modified here.
        /// Arrow keys put the caret at the end with nothing selected.
        /// </summary>
        private void HandleKey(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                m_Form.m_ZnamkyDG.SetModifiedFlag();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                TextBox.SelectionStart = TextBox.Text.Length;
                TextBox.SelectionLength = 0;
            }
        }
        /// <summary>
        /// In the report-card and classification views, undefined-type subjects accept digits, '.'
        /// and control keys, with no length limit. Other subjects accept the listed letters, 1 to 5
        /// and '.', plus 6 and 7 when the grade scale setting is 7.
        /// </summary>
        private void HandleKeyPress(Object sender, KeyPressEventArgs e)
        {
            if (m_Form.m_ZnamkyDG.IsPohladVysvedcenie() || m_Form.m_ZnamkyDG.IsPohladKlasifikacia())
            {
                char c = e.KeyChar;
                if (m_Typ == xTrPr.PredmetTyp.TypNedefinovany)
                {
                    if ((c != '1' && c != '2' && c != '3' && c != '4' && c != '5' && c != '6' && c != '7' && c != '8' && c != '9' && c != '0' && c != '.' && !char.IsControl(c)))
                        e.Handled = true;

                }
                else
                {
                    if (c != 'a' && c != 'n' && c != 'o' && c != '-' && c != '+' && c != 'x' && c != 'u' && c != 's' && c != 'v' && c != 'h' && c != 'e'
                        && c != '1' && c != '2' && c != '3' && c != '4' && c != '5' && c != '.' && c != 'i' && c != 'j' && c != 'k' && c != 'l' && !char.IsControl(c))
                    {
                        if (DataFormat.pref_znamkovanie_znamky_do_kolko != 7)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            if (c != '6' && c != '7')
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }


                // Subjects that are not undefined-type hold a single character. Once the box has
                // text and nothing is selected, printable keys are dropped, so replacing a grade
                // needs a selection or Backspace first.
                if (m_Typ != xTrPr.PredmetTyp.TypNedefinovany && TextBox.Text.Length >= 1 && !char.IsControl(c) && TextBox.SelectionLength == 0)
                    e.Handled = true;
            }
            else
            {
                // In other views, nothing can be typed while the current row is the -2 event row.
                if ((int)m_Form.GetDataGridZnamky()[m_Form.GetDataGridZnamky().CurrentRowIndex, 0] == -2)
                    e.Handled = true;
            }

            // Every accepted key, including control keys such as Backspace, marks the grid
            // modified.
            if (!e.Handled)
                m_Form.m_ZnamkyDG.SetModifiedFlag();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing with new delegates works because delegates compare equal by target and
                // method.
                this.TextBox.KeyPress -= new KeyPressEventHandler(this.HandleKeyPress);
                this.TextBox.KeyDown -= new KeyEventHandler(this.HandleKey);
                this.TextBox.TextChanged -= new EventHandler(this.HandleTextChanged);
            }
            base.Dispose(disposing);
        }

        private void HandleTextChanged(Object sender, EventArgs e)
        {
            // Every text change, each keystroke included, is forwarded to the grid.
            m_Form.m_ZnamkyDG.currentCellChanged(TextBox.Text);
        }

        /// <summary>
        /// Selects which character set HandleKeyPress accepts.
        /// </summary>
        private xTrPr.PredmetTyp m_Typ;
        private MainForm m_Form;
        ZnamkyDataGridStlpecUdalost m_udalost;
    }
}

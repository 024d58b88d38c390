/*
 * Renders and edits a text column of the form's grade grid. For each row it decides from the ID in
 * column 0 and, for positive IDs, from m_ZnamkyDG.jeZakazanePolicko whether a cell is shown, how
 * it is colored and whether it may be edited. Rows with ID -1 and with IDs -2 to -4 are special:
 * their other cells are blanked in GetDisplayValue, and Paint hides them by giving the text the
 * background color. Keystrokes in the hosted TextBox mark the active grid as modified, and every
 * text change is forwarded to m_ZnamkyDG.currentCellChanged. Paint also turns average and result
 * cells red when they disagree with the stored Vysvedcenie row, and can overlay a second value
 * from m_znamkyDoplnokPolrok.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace agenda2
{
    public class DataGridStudentTextBoxColumn : DataGridTextBoxColumn, IAgendaDataGridColumnStyle 
	{
        /// <summary>
        /// Every paint, edit and key decision reads shared state through this form.
        /// m_currentlyShowing selects which grid is flagged as modified, and m_ZnamkyDG supplies
        /// the colors and the permission check.
        /// </summary>
        private MainForm m_Form;
        /// <summary>
        /// When false, Edit does nothing, so the cell never opens its TextBox for editing; CloneFor
        /// copies this flag to the new column.
        /// </summary>
        public bool m_bEditable;

        /// <summary>
        /// Stays false until SetBackColors is called; only then does Paint replace the caller's
        /// background brush with the two colors below.
        /// </summary>
        private bool m_bOwnBackColors;
        private Color m_BackColor;
        private Color m_BackColorAlt;

        /// <summary>
        /// The three TextBox handlers attached here are detached again in Dispose.
        /// </summary>
        public DataGridStudentTextBoxColumn(bool bEditable, MainForm aForm, PropertyDescriptor pd, string format, bool b) : base(pd, format, b)
        {
            m_bEditable = bEditable;
            m_Form = aForm;
            m_bOwnBackColors = false;
            // Format "i" nie je platny ciselny format: .NET kresli hodnotu bez formatu, Mono hadze vynimku
            if (format == "i")
                Format = "";
            // KeyDown is subscribed in addition to KeyPress because Delete produces no character
            // and so raises no KeyPress event.
            TextBox.KeyDown += new KeyEventHandler(this.HandleKey);
            TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(HandleKeyPress);
            TextBox.TextChanged += new System.EventHandler(this.HandleTextChanged);
        }

        /// <summary>
        /// Builds a fresh column from the same editable flag, form, property descriptor and current
        /// Format, always passing false as the last constructor argument. Background colors set
        /// through SetBackColors are not carried over, because the new instance starts with
        /// m_bOwnBackColors false.
        /// </summary>
        public DataGridColumnStyle CloneFor(DataGrid grid)
        {
            DataGridStudentTextBoxColumn g = new DataGridStudentTextBoxColumn
                (m_bEditable, m_Form, this.PropertyDescriptor, Format, false);
            return g;
        }

        /// <summary>
        /// Returns an empty string for a null value, for rows with ID -1, and for non-StudentName
        /// columns of rows -2 to -4. It also returns an empty string for cells that
        /// jeZakazanePolicko reports as NESMIEM_VIDIET while the form shows CONST_SHOWING_ZNAMKY;
        /// otherwise it returns ToString of the cell. Example: in a row whose column 0 is -3, only
        /// the StudentName column yields its value.
        /// </summary>
        public string GetDisplayValue(int rowNum, int colNum)
        {
            object dataValue = this.DataGridTableStyle.DataGrid[rowNum, colNum];
            if (dataValue == null)
                return "";
            // Column 0 must hold a boxed int, otherwise the cast throws; this method does not
            // catch it.
            int studentID = (int)this.DataGridTableStyle.DataGrid[rowNum, 0];
            if (studentID == -1)
                return ""; // VIETOR
            if (studentID==-2 || studentID==-3 || studentID==-4)
            {
                // VŠETCI SPOLU : permanentky, krúžky a podobne
                if (this.MappingName != "StudentName")
                    return "";
                return dataValue.ToString();
            }
            // The permission check runs only for positive IDs in the grades view. ID 0 and the
            // other views fall through to plain ToString.
            if (studentID>0 && m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
            {
                // jeden predmet
                int predmet = (int)this.DataGridTableStyle.DataGrid[rowNum, 1];
                Object znamka = this.DataGridTableStyle.DataGrid[rowNum, 2];
                // Columns 1 and 2 of the row supply the predmet and znamka values, which are
                // checked together with this column's MappingName.
                ZnamkyDataGrid.TypZakazu typZakazu = m_Form.m_ZnamkyDG.jeZakazanePolicko
                    (studentID, predmet, znamka, this.MappingName);
                if (typZakazu == ZnamkyDataGrid.TypZakazu.NESMIEM_VIDIET)
                    return "";
            }
            return dataValue.ToString();
        }

        /// <summary>
        /// Only Delete is acted on here. It marks m_PrimackyDG as modified when
        /// CONST_SHOWING_PRIMACKY is shown, and m_ZnamkyDG otherwise. The key is not marked
        /// handled, so the TextBox still performs the deletion.
        /// </summary>
        private void HandleKey(object Sender, KeyEventArgs E)
        {
            // ak studentvybereny a stlaci Delete, zmeni sa znamka
            if (E.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
                    m_Form.m_PrimackyDG.SetModifiedFlag();
                else
                    m_Form.m_ZnamkyDG.SetModifiedFlag();
            }
        }

        /// <summary>
        /// Every character key, including Backspace, marks the current grid as modified before the
        /// TextBox applies it; the event is left unhandled.
        /// </summary>
        private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
                m_Form.m_PrimackyDG.SetModifiedFlag();
            else
                m_Form.m_ZnamkyDG.SetModifiedFlag();
        }
        
        /// <summary>
        /// Removing handlers with new delegate instances works because C# delegates compare equal
        /// when their target and method match.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TextBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(HandleKeyPress);
                TextBox.KeyDown -= new KeyEventHandler(this.HandleKey);
                TextBox.TextChanged -= new System.EventHandler(this.HandleTextChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns on alternating backgrounds for Paint: odd rows get back and even rows get backAlt,
        /// so row 3 is painted with back and row 4 with backAlt. Nothing in this class sets
        /// m_bOwnBackColors back to false.
        /// </summary>
        public void SetBackColors(Color back, Color backAlt)
        {
            m_bOwnBackColors = true;
            m_BackColor = back;
            m_BackColorAlt = backAlt;
        }

        /// <summary>
        /// Opens the cell editor only when the column is editable and the checks below pass; an
        /// early return leaves the cell uneditable for that attempt.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            if (this.m_bEditable)
            {
                try
                {
                    // Unless DataFormat.pref_znamkovanie_povolit_agenda_priebezne is set, editing
                    // works only while IsPohladVysvedcenie is true.
                    if (!DataFormat.pref_znamkovanie_povolit_agenda_priebezne)
                    {
                        if (!m_Form.m_ZnamkyDG.IsPohladVysvedcenie())
                            return; // ani clo
                    }
                    int studentID = (int)this.DataGridTableStyle.DataGrid[rowNum, 0];
                    if (studentID == -1)
                    {
                        // VIETOR
                        return;
                    }
                    // For positive IDs, only POVOLENE, PODOZRIVE and HLAVNY_PREDMET allow editing.
                    // IDs that are zero or negative, other than -1, skip this check and reach
                    // base.Edit.
                    if (studentID > 0)
                    {
                        int predmet = (int)this.DataGridTableStyle.DataGrid[rowNum, 1];
                        Object znamka = this.DataGridTableStyle.DataGrid[rowNum, 2];
                        ZnamkyDataGrid.TypZakazu typZakazu = m_Form.m_ZnamkyDG.jeZakazanePolicko(studentID, predmet, znamka, this.MappingName);
                        if (typZakazu != ZnamkyDataGrid.TypZakazu.POVOLENE
                            && typZakazu != ZnamkyDataGrid.TypZakazu.PODOZRIVE
                            && typZakazu != ZnamkyDataGrid.TypZakazu.HLAVNY_PREDMET) return;
                    }
                } catch
                {
                    // asi znamka je null vlozena
                }
                // If any lookup above throws, the exception is swallowed and control still reaches
                // base.Edit.
                base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
            }
        }

        /// <summary>
        /// Chooses brushes in the try block, then paints once in the finally with whatever brushes
        /// were assigned before any exception. It disposes only the brushes it created, and
        /// afterwards draws the optional overlay text on top of the cell.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds,
            CurrencyManager source, int rowNum, 
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // Starts at 0 so that if reading column 0 throws, the overlay step after the finally
            // sees a non-positive ID and draws nothing.
            int studentID = 0;
            // origBack and origFore belong to the caller and are never disposed here. ownBack
            // remembers the alternating brush so it can still be disposed after a later branch
            // overwrites backBrush.
            Brush origBack = backBrush, origFore = foreBrush, ownBack = null;
            try
            {
                if (m_bOwnBackColors)
                {
                    if (rowNum % 2 == 1)
                        backBrush = new System.Drawing.SolidBrush(this.m_BackColor);
                    else
                        backBrush = new System.Drawing.SolidBrush(this.m_BackColorAlt);
                    ownBack = backBrush;
                }
                studentID = (int)this.DataGridTableStyle.DataGrid[rowNum, 0];
                // Average and result columns always get the vertical average colors, which replace
                // any alternating background. Because of the else chain, the ID-based branches
                // below are skipped for these columns, even in rows with ID -1.
                if (this.MappingName == "Priemer" 
                    || this.MappingName == "p_prospech" 
                    || this.MappingName == "PoradiePriemer"
                    || this.MappingName == "PriebeznyUzaver")
                {
                    // priemerove sirobe pozadie pre cun znamky a vertikalny priemer
                    foreBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                    backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryVertical);
                    // The red mismatch check runs only when m_reg2009cached is set, the ID is
                    // positive, and both IsPohladVysvedcenie and IsVsetkyPredmety are true.
                    if (MainForm.m_reg2009cached && studentID>0 && m_Form.m_ZnamkyDG.IsPohladVysvedcenie() && m_Form.m_ZnamkyDG.IsVsetkyPredmety())
                    {
                      try
                      {
                        if (this.MappingName == "Priemer" || this.MappingName == "p_prospech")
                        {
                            // Here column 1 is read as polrok rather than predmet. Together with
                            // the student and the current year, it selects the Vysvedcenie row.
                            int polrok = (int)this.DataGridTableStyle.DataGrid[rowNum, 1];
                            MainDataSet.VysvedcenieRow vr = this.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentID,this.m_Form.m_CurrentYear,polrok);
                            if (vr != null)
                            {
                                bool lisVysvedcenie = false;
                                // p_prospech turns red when no computed result exists for the
                                // student. It also turns red when the stored value is neither
                                // empty nor "-" and differs from the computed string.
                                if (this.MappingName == "p_prospech")
                                {
                                    if (!m_Form.m_ZnamkyDG.m_studentVypocitanyProspech.ContainsKey(studentID))
                                        lisVysvedcenie = true;
                                    else
                                    {
                                        string prospech = (string)m_Form.m_ZnamkyDG.m_studentVypocitanyProspech[studentID];
                                        int polrokint = m_Form.m_ZnamkyDG.GetPolrok();
                                        // The column suffix comes from GetPolrok, not from column
                                        // 1; polrok 2, for example, reads p_prospech_2 and
                                        // converts it to short form. A non-empty
                                        // CelkoveHodnotenie1 or CelkoveHodnotenie2 property for
                                        // the same Kopia, student and year replaces that value.
                                        string prospechVysv = DataFormat.GetProspechStringShortFromLong(vr["p_prospech_"+polrokint]+"");
                                        MainDataSet.StudentPropertyRow spr = this.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(vr.Kopia, polrokint == 1 ? "CelkoveHodnotenie1" : "CelkoveHodnotenie2", studentID, this.m_Form.m_CurrentYear);
                                        if(spr != null && !spr.IsdataNull() && spr.data != "")
                                            prospechVysv = spr.data;
                                        if (prospechVysv != "" && prospechVysv != "-" && prospech != prospechVysv)
                                            lisVysvedcenie = true;
                                    }
                                }
                                else if (this.MappingName == "Priemer")
                                {
                                    // Priemer turns red when no computed average exists, when the
                                    // stored value is non-empty but the computed one is empty, or
                                    // when both parse to numbers more than 0.01 apart. Example:
                                    // computed "1.50" against stored "1.5" differ as strings but
                                    // give a difference of 0 and stay normal, while "1.52" against
                                    // "1.50" gives 0.02 and turns red.
                                    if (!m_Form.m_ZnamkyDG.m_studentVypocitanyPriemer.ContainsKey(studentID))
                                        lisVysvedcenie = true;
                                    else
                                    {
                                        string priemer = m_Form.m_ZnamkyDG.m_studentVypocitanyPriemer[studentID]+"";
                                        int polrokint = m_Form.m_ZnamkyDG.GetPolrok();
                                        string priemerVysv = vr["p_priemer_"+polrokint]+"";
                                        if(priemerVysv != "" && priemer != priemerVysv)
                                        {
                                            if(priemer=="")
                                                lisVysvedcenie = true; // tam je empty, ve je null
                                            else
                                            {
                                                double p1 = MainTools.Tools.StrToDouble(priemer);
                                                double p2 = MainTools.Tools.StrToDouble(priemerVysv);
                                                if(Math.Abs(p1-p2) > 0.01)
                                                    lisVysvedcenie = true;
                                            }
                                        }
                                    }
                                }
                                if (lisVysvedcenie)
                                {
                                    // The replaced brush is the one created for the average
                                    // columns, so disposing it here leaves the caller's brush
                                    // untouched.
                                    Brush oldFore = foreBrush;
                                    foreBrush = new System.Drawing.SolidBrush(Color.Red);
                                    oldFore.Dispose();
                                }
                            }
                        }
                      } catch(Exception e)
                      {
                          // Errors in the mismatch check are recorded through EvidujCrash, and
                          // painting continues with the brushes already chosen.
                          MainTools.Tools.EvidujCrash(e);
                      }
                    } // if reg2009
                } else
                if (studentID == -1)
                {
                    // forebrush back = background
                    backBrush = new SolidBrush(this.DataGridTableStyle.DataGrid.BackgroundColor);
                    foreBrush = backBrush;
                } else
                if (studentID == -2 || studentID == -3 || studentID==-4)
                {
                    // VŠETCI SPOLU : permanentky, krúžky a podobne
                    // pisem len nazov studenta
                    if (this.MappingName != "StudentName")
                    {
                        // Non-StudentName cells of rows -2 to -4 share one brush for text and
                        // background, which hides their text. The StudentName cell keeps its text
                        // on the same background color.
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorUdalostBack);
                        foreBrush = backBrush;
                    }
                    else
                    {
                        // student cely v jedno
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorUdalostBack);
                    }
                }
                else if (studentID > 0)
                {
                    // Maps the same permission check used by Edit to colors. NESMIEM_VIDIET hides
                    // the text; the three ZAKAZANE kinds get alert text on the forbidden
                    // background. READONLY and PODOZRIVE get the horizontal average background,
                    // HLAVNY_PREDMET gets its own background, and any other result keeps the
                    // current brushes.
                    int predmet = (int)this.DataGridTableStyle.DataGrid[rowNum, 1];
                    Object znamka = this.DataGridTableStyle.DataGrid[rowNum, 2];
                    ZnamkyDataGrid.TypZakazu typZakazu =
                        m_Form.m_ZnamkyDG.jeZakazanePolicko(studentID, predmet, znamka, this.MappingName);
                    if (typZakazu == ZnamkyDataGrid.TypZakazu.NESMIEM_VIDIET)
                    {
                        backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                        foreBrush = backBrush;
                    }
                    else
                    {
                        if (typZakazu == ZnamkyDataGrid.TypZakazu.ZAKAZANE ||
                            typZakazu == ZnamkyDataGrid.TypZakazu.ZAKAZANE_ODBOR ||
                            typZakazu == ZnamkyDataGrid.TypZakazu.ZAKAZANE_STUDENT)
                        {
                            foreBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorAlert);
                            backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorZakazaneBack);
                        }
                        else
                        {
                            if (typZakazu == ZnamkyDataGrid.TypZakazu.READONLY || typZakazu == ZnamkyDataGrid.TypZakazu.PODOZRIVE)
                            {
                                backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                            }
                            else
                            {
                                if (typZakazu == ZnamkyDataGrid.TypZakazu.HLAVNY_PREDMET)
                                {
                                    backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorHlavnyPredmetBack);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // asi znamka je null vlozena
            }
            finally
            {
                // Runs even after an exception, painting with whatever brushes had been assigned
                // up to that point.
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                // The disposal order never touches the caller's brushes and never disposes one
                // object twice. ownBack is disposed only if something replaced it, and foreBrush
                // only if it is not the same object as backBrush, as in the hidden-text branches.
                if (ownBack != null && ownBack != backBrush)
                    ownBack.Dispose();
                if (backBrush != origBack)
                    backBrush.Dispose();
                if (foreBrush != origFore && foreBrush != backBrush)
                    foreBrush.Dispose();
            }

            try
            {
                // For a positive ID the key joins the ID and MappingName, so 42 and Priemer give
                // "42_Priemer". The m_znamkyDoplnokPolrok value is drawn only when
                // m_znamkyDoplnokTeraz holds a different, non-null value for the same key.
                if (m_Form.m_ZnamkyDG.m_znamkyDoplnokUvadzat
                    && studentID>0 && m_Form.m_ZnamkyDG.m_znamkyDoplnokPolrok != null)
                {
                    // pridam aj cvatkovu hodnotu polroku  
                    string mapping = this.MappingName;
                    string key = studentID + "_" + mapping;
                    string hodnotaZPohladuNaPolrok =(string)m_Form.m_ZnamkyDG.m_znamkyDoplnokPolrok[key];
                    if(hodnotaZPohladuNaPolrok!=null)
                    {
                        string hodnotaUpravenaTeraz = (string)m_Form.m_ZnamkyDG.m_znamkyDoplnokTeraz[key];
                        if (hodnotaUpravenaTeraz != null &&
                            hodnotaUpravenaTeraz != hodnotaZPohladuNaPolrok)
                        {
                            // The 7-point font is created once from the grade grid's font family
                            // and kept on m_ZnamkyDG, so all columns share it.
                            if (m_Form.m_ZnamkyDG.m_znamkyDoplnokFont == null)
                            {
                                m_Form.m_ZnamkyDG.m_znamkyDoplnokFont = new Font
                                    (m_Form.GetDataGridZnamky().Font.FontFamily, 7);
                            }
                            using (StringFormat stringFormat = new StringFormat())
                            {
                                // Far and Near place the text in the top-right corner of the cell,
                                // over the value base.Paint has already drawn.
                                stringFormat.Alignment = StringAlignment.Far;
                                stringFormat.LineAlignment = StringAlignment.Near;
                                g.DrawString(hodnotaZPohladuNaPolrok,
                                    m_Form.m_ZnamkyDG.m_znamkyDoplnokFont,
                                    Brushes.BlueViolet,
                                    bounds, stringFormat);
                            }
                        }
                    }
                }
            } catch(Exception e)
            {
                // Overlay failures are only written to the console; the cell itself has already
                // been painted.
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Runs on every text change in the editor and passes the whole current text to
        /// m_ZnamkyDG.currentCellChanged.
        /// </summary>
        private void HandleTextChanged
            (object sender, System.EventArgs e)
        {
            // text was successfully validated so user possibly changed something
            m_Form.m_ZnamkyDG.currentCellChanged(TextBox.Text);
        }        
    }
} // namespace agenda2

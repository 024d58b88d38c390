/*
 * Paints a read-only text column whose colors follow the per-row permission check from
 * m_ZnamkyDG.jeZakazanePolicko, and blocks typing. Any result not given its own colors, and every
 * non-positive ID, is painted in the average colors. The hosted TextBox has its key events marked
 * handled, Edit is empty, and only brushes created during Paint are disposed afterwards.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace agenda2
{
    public class DataGridVysvReadonlyTextBoxColumn : DataGridTextBoxColumn 
	{
        private MainForm m_Form;

        public DataGridVysvReadonlyTextBoxColumn(MainForm aForm, PropertyDescriptor pd, string format, bool b) : base(pd, format, b)
        {
            m_Form = aForm;
            // Both handlers mark their key events as handled; Dispose detaches them.
            TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(HandleKeyPress);
            TextBox.KeyDown += new KeyEventHandler(this.HandleKey);
        }

        protected override void Paint(Graphics g, Rectangle bounds,
            CurrencyManager source, int rowNum, 
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // The caller's brushes are remembered so that only brushes created below are disposed
            // in the finally.
            Brush origBackBrush = backBrush;
            Brush origForeBrush = foreBrush;
            try
            {
                int studentID = (int)this.DataGridTableStyle.DataGrid[rowNum, 0];
                if (studentID > 0)
                {
                    int predmet = (int)this.DataGridTableStyle.DataGrid[rowNum, 1];
                    Object znamka = this.DataGridTableStyle.DataGrid[rowNum, 2];
                    ZnamkyDataGrid.TypZakazu typZakazu =
                        m_Form.m_ZnamkyDG.jeZakazanePolicko(studentID, predmet, znamka, this.MappingName);
                    // NESMIEM_VIDIET uses one brush for both text and background, so the value is
                    // not visible.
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
                            else if (typZakazu == ZnamkyDataGrid.TypZakazu.HLAVNY_PREDMET)
                            {
                                backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorHlavnyPredmetBack);
                            }
                            else
                            {
                                // Any result not listed above, such as POVOLENE, gets average text
                                // on the horizontal average background. The editable column
                                // instead keeps its current brushes in this case.
                                foreBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                                backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                            }
                        }
                    }
                    
                }
                else
                {
                    // sirobe pozadie pre znamky a horizontalny priemer
                    foreBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                    // IDs of zero or below, including -1 and -2 to -4, are painted in the average
                    // colors with their text still visible.
                    backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                }
            }
            catch
            {
                // asi znamka je null vlozena
            }
            finally
            {
                // The nested finally disposes the created brushes even when base.Paint throws. The
                // foreBrush test skips a brush that was already disposed as backBrush.
                try
                {
                    base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                }
                finally
                {
                    if (backBrush != origBackBrush)
                        backBrush.Dispose();
                    if (foreBrush != origForeBrush && foreBrush != backBrush)
                        foreBrush.Dispose();
                }
            }
        }

        /// <summary>
        /// Empty, so no editor opens for this column.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            bool result = base.Commit(dataSource, rowNum);
            return result;
        }

        /// <summary>
        /// Marks every KeyDown in the hosted TextBox as handled.
        /// </summary>
        private void HandleKey(object Sender, KeyEventArgs E)
        {
            E.Handled = true;
        }
        
        /// <summary>
        /// Marks every character as handled, so typed characters are not inserted.
        /// </summary>
        private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        
        /// <summary>
        /// Detaches the two handlers attached in the constructor before the base class releases its
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TextBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(HandleKeyPress);
                TextBox.KeyDown -= new KeyEventHandler(this.HandleKey);
            }
            base.Dispose(disposing);
        }
    }
} // namespace agenda2

/*
 * Paints a column that hides the cell's own text and instead draws a row of small icons for each
 * positive student ID. The icons come from the Vcelicky field of that student's tZnamky row.
 * Editing is disabled by an empty Edit override, and any exception during painting is swallowed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace agenda2
{
    public class DataGridVcelickyColumn : DataGridTextBoxColumn 
	{
        /// <summary>
        /// Source of the colors and of the m_DSZnamky data set that is read during painting.
        /// </summary>
        private MainForm m_Form;

        public DataGridVcelickyColumn(MainForm aForm, PropertyDescriptor pd, bool b) : base(pd, b)
        {
            m_Form = aForm;
        }

        protected override void Paint(Graphics g, Rectangle bounds,
            CurrencyManager source, int rowNum, 
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            try
            {
                int studentID = (int)this.DataGridTableStyle.DataGrid[rowNum, 0];

                if (studentID < 0)
                {
                    // tmavsie pozadie pre horizontalne priemery
                    backBrush = new SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryHorizontal);
                } else
                {
                    // lavande ked je alternate
                    backBrush = new SolidBrush(
                        ((rowNum % 2 == 0)
                            ? Color.White
                            : m_Form.m_ZnamkyDG.m_ColorAlternateBack));
                }
                // Using the background brush for the text makes the base painter draw only the
                // background. Because both variables point to one brush, the single Dispose below
                // releases it.
                foreBrush = backBrush;



                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                backBrush.Dispose();

                // vykreslenie maliciek
                if (studentID > 0)
                {
                    // najdem vsetky riadky kde je StudentID 
                    System.Data.DataRow[] zr = 
                        m_Form.m_ZnamkyDG.m_DSZnamky.Tables["tZnamky"].Select("StudentID = " + studentID);
                    // Icons are drawn only when exactly one tZnamky row matches; zero or several
                    // matches leave the cell blank.
                    if (zr.Length == 1)
                    {
                        string sVcelicky = zr[0]["Vcelicky"].ToString();
                        if (sVcelicky != "")
                        {
                            int index = 0;
                            // Tokens are comma-separated type numbers, and a leading "!" selects
                            // the grayscale thumbnail. For example, "3,!5" draws type 3 in the
                            // first 16-pixel slot and a grayscale type 5 in the second.
                            foreach (string snv in sVcelicky.Split(','))
                            {
                                string snvtrim = snv;
                                bool poloprazdny = false;
                                if (snv.StartsWith("!"))
                                {
                                    snvtrim = snv.Substring(1);
                                    poloprazdny = true;
                                }
                                VcelickaTyp vt = VcelickaTyp.Najdi(MainTools.Tools.StrToInt(snvtrim, 0));
                                if (vt != null)
                                {
                                    Image i = poloprazdny ? vt.Thumb16grayscale : vt.Thumb16;
                                    if (i != null)
                                    {
                                        g.DrawImage(i,
                                            bounds.X + 16 * index, 
                                            bounds.Y,
                                            16, 16);
                                    }
                                }
                                else
                                {
                                    // Unknown types get an 8-pixel dot offset by 4 on each axis,
                                    // which centers it in the 16-by-16 slot. index advances for
                                    // every token, even when nothing is drawn, so later icons keep
                                    // their positions.
                                    int size = 8;
                                    g.FillEllipse(poloprazdny ? System.Drawing.Brushes.LightGray : System.Drawing.Brushes.DarkGray, bounds.X + (16 * index) + (size/2), bounds.Y + (size/2), size, size);
                                }
                                index++;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empty, so the cell never opens an editor.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            bool result = base.Commit(dataSource, rowNum);
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
} // namespace agenda2

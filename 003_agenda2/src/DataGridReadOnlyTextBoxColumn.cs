/*
 * A grid text-box column that cannot be edited unless it was built with bEditable, and that hides
 * or recolours cells based on the student ID in column 0 of the grid from GetDataGridZnamky. The
 * Priemer, Suma and Pocet columns always use the form's summary colours. In rows with a negative
 * student ID, other columns are blanked both by GetDisplayValue and by Paint, except KruzokName
 * and poukaz columns. Cells of poukaz columns are painted as solid blocks, pink for true and white
 * otherwise, with the text hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace agenda2
{
	public class DataGridReadOnlyTextBoxColumn : DataGridTextBoxColumn, IAgendaDataGridColumnStyle
	{
		private MainForm m_Form;
		private bool m_bEditable;

		public DataGridReadOnlyTextBoxColumn(bool bEditable, MainForm aForm, System.ComponentModel.PropertyDescriptor pd, string format)
			: base(pd, format)
		{
			m_bEditable = bEditable;
			m_Form = aForm;
			TextBox.KeyPress += new KeyPressEventHandler(HandleKeyPress);
		}

		#region IAgendaDataGridColumnStyle Members

		public DataGridColumnStyle CloneFor(DataGrid grid)
		{
            // The grid argument is not used; the copy keeps the editability, form, property
            // descriptor and format.
            return new DataGridReadOnlyTextBoxColumn(m_bEditable, m_Form, this.PropertyDescriptor, Format);
		}

		public string GetDisplayValue(int rowNum, int colNum)
		{
            // The value comes from this table style's grid, but the student ID comes from
            // GetDataGridZnamky; both are read with the same row index.
            object ret = DataGridTableStyle.DataGrid[rowNum, colNum];
            if (ret == null)
                return "";

            // Example: in a row with ID -1, a mesiac column shows "", while KruzokName, poukaz3
            // and Priemer show their values.
            if (this.MappingName != "Priemer" && this.MappingName != "Suma" && this.MappingName != "Pocet")
            {
                int studentID = (int)m_Form.GetDataGridZnamky()[rowNum, 0];
                if (studentID <= -1 && this.MappingName != "KruzokName" && !this.MappingName.StartsWith("poukaz"))
                    return "";
            }
            return ret.ToString();
		}

		#endregion

		/// <summary>
		/// Empty on purpose: it is attached in the constructor and detached in Dispose. A new
		/// delegate detaches it because delegates compare equal by target and method.
		/// </summary>
		private void HandleKeyPress(object sender, KeyPressEventArgs e) 
		{ 
		} 

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				TextBox.KeyPress -= new KeyPressEventHandler(HandleKeyPress);

            base.Dispose(disposing);
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// When the column is not editable, no edit box is ever shown.
			if (m_bEditable)
				base.Edit (source, rowNum, bounds, readOnly, instantText, cellIsVisible);
		}

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
		{
			System.Drawing.Brush origBackBrush = backBrush;
			System.Drawing.Brush origForeBrush = foreBrush;
			try
			{
                if (this.MappingName == "Priemer" || this.MappingName == "Suma" || this.MappingName == "Pocet")
                {
                    foreBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                    backBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryVertical);

                    // value = row[0] for the hidden studentid column
                    int studentID = (int)(m_Form.GetDataGridZnamky()[rowNum, 0]);
				}
				else
				{
                    int studentID = (int)(m_Form.GetDataGridZnamky()[rowNum, 0]);
                    if (studentID <= -1)
                    {
                        if (this.MappingName != "KruzokName" && !this.MappingName.StartsWith("poukaz"))
                        {
                            // Using the same brush for text and background makes the text
                            // invisible in blanked cells.
                            backBrush = new System.Drawing.SolidBrush(m_Form.GetDataGridZnamky().BackgroundColor);
                            foreBrush = backBrush;
                        }
                        else
                        {
                            foreBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryFore);
                            backBrush = new System.Drawing.SolidBrush(m_Form.m_ZnamkyDG.m_ColorPriemeryVertical);
                        }
                    }
                    else if (this.MappingName.StartsWith("poukaz"))
                    {
                        object val = GetColumnValueAtRow(source, rowNum);
                        // Equals(true) is false for false and for DBNull, so only true shows pink.
                        // A null value throws and is swallowed.
                        bool bVal = val.Equals(true);
                        backBrush = (bVal) ? new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 128, 128)) : new System.Drawing.SolidBrush(System.Drawing.Color.White);
                        foreBrush = backBrush;
                    }
                }
			}
			catch {}
			finally
			{
                base.Paint (g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                if (backBrush != origBackBrush)
                    backBrush.Dispose();
                // foreBrush may be the same object as backBrush, which was already disposed, so it
                // is only disposed when it is a separate brush.
                if (foreBrush != origForeBrush && foreBrush != backBrush)
                    foreBrush.Dispose();
			}
		}
	}

}

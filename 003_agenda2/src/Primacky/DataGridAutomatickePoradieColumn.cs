/*
 * Shows each row's ordinal, such as "1." for row 0, in a DataGrid column in place of bound data.
 * It paints the cell itself, using the main form's alternate row color and the grades grid font.
 * If custom painting throws, it falls back to the base text painting. CloneFor and GetDisplayValue
 * serve the IAgendaDataGridColumnStyle interface.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2.Primacky {
	public class DataGridAutomatickePoradieColumn : System.Windows.Forms.DataGridTextBoxColumn, IAgendaDataGridColumnStyle {

		private MainForm m_Form;

		public DataGridAutomatickePoradieColumn(MainForm aForm, System.ComponentModel.PropertyDescriptor pd, string format) : base(pd,format) {
			m_Form = aForm;
		}


		/// <summary>
		/// The grid argument is not used. The copy keeps the same form, property descriptor and
		/// format.
		/// </summary>
		public DataGridColumnStyle CloneFor(DataGrid grid) {
			return new DataGridAutomatickePoradieColumn(m_Form,this.PropertyDescriptor,this.Format);
		}

		/// <summary>
		/// Both the bound value and colNum are ignored, so export or display code sees the same
		/// "n." text that is painted.
		/// </summary>
		public string GetDisplayValue(int rowNum, int colNum) {
			return (rowNum+1).ToString()+".";
		}


		////////////
		/// Painting stuff
		////////////

		
		protected override void Paint(Graphics g, Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			try {
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Far;
				format.LineAlignment = StringAlignment.Center;

				RectangleF rectangle1 = new RectangleF(bounds.Left, bounds.Top, bounds.Width, bounds.Height);


				// Even rows use the shared Brushes.White. Odd rows get a new brush, and only that
				// new brush is disposed in the finally block, because the shared brush must not be
				// disposed.
				Brush fillBrush = rowNum % 2 == 0 ? System.Drawing.Brushes.White : new System.Drawing.SolidBrush(m_Form.m_PrimackyDG.m_ColorAlternateBack );
				try {
					g.FillRectangle(fillBrush, rectangle1);
				} finally {
					if (rowNum % 2 != 0) fillBrush.Dispose();
				}
					
				try {
					g.DrawString((rowNum+1).ToString()+".",m_Form.GetDataGridZnamky().Font,foreBrush,rectangle1,format);
				} finally {
					format.Dispose();
				}

			} catch {
				// Any exception in the custom drawing falls back to standard painting of the bound
				// value.
				base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			}
		}

		/// <summary>
		/// The empty override means cells never enter edit mode.
		/// </summary>
		protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) {
		}

	}
}

/*
 * Grid column for a free-text note cell. Key presses in the edit box, and Delete, mark the grid
 * modified, and every text change passes the current edit text to the grid's currentCellChanged.
 * The handlers attached in the constructor are detached in Dispose. Paint shades odd rows with the
 * grid's alternate colour.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2.Primacky {
	/// <summary>
	/// Grid column for the free-text note of an applicant in an entrance exam part. Typing marks
	/// the grid modified; the full note is shown as the cell text and in the status bar.
	/// </summary>
	public class DataGridPoznamkaColumn : System.Windows.Forms.DataGridTextBoxColumn, IAgendaDataGridColumnStyle {

		private MainForm m_Form;

		public DataGridPoznamkaColumn(MainForm aForm, System.ComponentModel.PropertyDescriptor pd, string format, bool b) : base(pd, format, b) {
			m_Form = aForm;
			TextBox.KeyPress += new KeyPressEventHandler(HandleKeyPress);
			TextBox.KeyDown += new KeyEventHandler(HandleKey);
			TextBox.TextChanged += new EventHandler(HandleTextChanged);
		}

		public DataGridColumnStyle CloneFor(DataGrid grid) {
			// Always passes false as the third base-constructor argument, whatever this instance
			// was built with.
			return new DataGridPoznamkaColumn(m_Form, this.PropertyDescriptor, this.Format, false);
		}

		public string GetDisplayValue(int rowNum, int colNum) {
			object o = this.DataGridTableStyle.DataGrid[rowNum, colNum];
			// Null and DBNull both display as an empty string.
			if (o == null || o == DBNull.Value)
				return "";
			return o.ToString();
		}

		private void HandleKeyPress(object sender, KeyPressEventArgs e) {
			m_Form.m_PrimackyDG.SetModifiedFlag();
		}

		private void HandleKey(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete)
				m_Form.m_PrimackyDG.SetModifiedFlag();
		}

		private void HandleTextChanged(object sender, EventArgs e) {
			m_Form.m_PrimackyDG.currentCellChanged(TextBox.Text);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// A new delegate for the same instance method compares equal to the one added, so
				// this removal detaches it.
				TextBox.KeyPress -= new KeyPressEventHandler(HandleKeyPress);
				TextBox.KeyDown -= new KeyEventHandler(HandleKey);
				TextBox.TextChanged -= new EventHandler(HandleTextChanged);
			}
			base.Dispose(disposing);
		}

		protected override void Paint(Graphics g, Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			// A brush is created only for odd rows. Even rows keep the caller's brush, which is
			// why disposal below repeats the same test.
			if (rowNum % 2 == 1)
				backBrush = new SolidBrush(m_Form.m_PrimackyDG.m_ColorAlternateBack);
			base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			if (rowNum % 2 == 1)
				backBrush.Dispose();
		}
	}
}

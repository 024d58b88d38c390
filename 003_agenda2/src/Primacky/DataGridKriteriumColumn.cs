using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2.Primacky {
	/// <summary>
	/// Grid column for the points of one criterion of an entrance exam part. Cells are painted in
	/// the criterion's colour (PrimacieSkusky.p_farbaN), only numbers can be typed, and each
	/// committed value recomputes the applicant's total.
	/// </summary>
	public class DataGridKriteriumColumn : System.Windows.Forms.DataGridTextBoxColumn, IAgendaDataGridColumnStyle {

		private MainForm m_Form;
		private object m_farba;
		private bool m_bFarba;
		private Color m_BackColor;

		public DataGridKriteriumColumn(MainForm aForm, System.ComponentModel.PropertyDescriptor pd, string format, object farba) : base(pd,format) {
			m_Form = aForm;
			m_farba = farba;
			m_bFarba = (farba != null && farba != DBNull.Value && farba.ToString().Trim() != "");
			if (m_bFarba)
				m_BackColor = MainTools.Tools.ColorFromString(farba.ToString(), Color.White);
			TextBox.KeyPress += new KeyPressEventHandler(HandleKeyPress);
			TextBox.KeyDown += new KeyEventHandler(HandleKey);
		}

		public DataGridColumnStyle CloneFor(DataGrid grid) {
			return new DataGridKriteriumColumn(m_Form, this.PropertyDescriptor, this.Format, m_farba);
		}

		public string GetDisplayValue(int rowNum, int colNum) {
			object o = this.DataGridTableStyle.DataGrid[rowNum, colNum];
			if (o == null || o == DBNull.Value)
				return "";
			if (o is double)
				return MainTools.Tools.DoubleToStr((double)o);
			return o.ToString();
		}

		/// <summary>
		/// Body su cislo: cislice, jedna desatinna ciarka/bodka a riadiace klavesy.
		/// </summary>
		private void HandleKeyPress(object sender, KeyPressEventArgs e) {
			if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) {
				m_Form.m_PrimackyDG.SetModifiedFlag();
				return;
			}
			if ((e.KeyChar == ',' || e.KeyChar == '.') && TextBox.Text.IndexOfAny(new char[] {',', '.'}) < 0) {
				m_Form.m_PrimackyDG.SetModifiedFlag();
				return;
			}
			e.Handled = true;
		}

		private void HandleKey(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete)
				m_Form.m_PrimackyDG.SetModifiedFlag();
		}

		/// <summary>
		/// Text sa ulozi ako cislo (ciarka aj bodka), prazdny ako DBNull; potom sa prepocita sucet
		/// ziaka v riadku.
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource, int rowNum) {
			if (TextBox.Focused || TextBox.Visible) {
				string text = TextBox.Text.Trim();
				object value = DBNull.Value;
				if (text != "") {
					double d;
					if (!double.TryParse(text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
						return false;
					value = d;
				}
				object old = GetColumnValueAtRow(dataSource, rowNum);
				if (!object.Equals(old, value))
					SetColumnValueAtRow(dataSource, rowNum, value);
				HideEditBox();
				EndEdit();
			}
			try {
				DataRowView drv = dataSource.List[rowNum] as DataRowView;
				if (drv != null && drv["StudentID"] != DBNull.Value)
					m_Form.m_PrimackyDG.UpdateSucet((int)drv["StudentID"]);
			} catch (Exception ex) {
				MainTools.Tools.EvidujCrash(ex, "DataGridKriteriumColumn.Commit");
			}
			return true;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				TextBox.KeyPress -= new KeyPressEventHandler(HandleKeyPress);
				TextBox.KeyDown -= new KeyEventHandler(HandleKey);
			}
			base.Dispose(disposing);
		}

		protected override void Paint(Graphics g, Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			// farba kriteria; bez nej striedanie riadkov ako ostatne stlpce
			if (m_bFarba)
				backBrush = new SolidBrush(m_BackColor);
			else if (rowNum % 2 == 1)
				backBrush = new SolidBrush(m_Form.m_PrimackyDG.m_ColorAlternateBack);
			base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			if (m_bFarba || rowNum % 2 == 1)
				backBrush.Dispose();
		}
	}
}

/*
 * Lets a WinForms DataGrid column show and edit a lookup key through a combo box. Cells store a
 * value from the lookup table's value column and are painted with the matching display text. They
 * are edited by placing a hidden drop-down list over the cell. Edit positions and preselects the
 * box, optionally jumping to an entry whose name starts with a typed key, then sets the in-edit
 * flag. Commit writes the selection back to the row, and Commit or Abort hide the box and clear
 * the flag. Painting fills each cell with the color of the result-table row whose text matches,
 * else the grid's row colors.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2.Primacky
{
	public class DataGridComboBoxColumn : DataGridColumnStyle, IAgendaDataGridColumnStyle
	{
		/// <summary>
		/// Vertical inset for the editor and the painted text; nothing here assigns it, so it stays
		/// zero and only the horizontal inset shrinks the editor.
		/// </summary>
		private int _yMargin;
		private int _xMargin = 1;
		private System.Windows.Forms.ComboBox _comboBox;
		/// <summary>
		/// True only between an Edit that showed the combo box and the next Commit or Abort; Commit
		/// writes nothing while it is false.
		/// </summary>
		private bool _inEdit;
		private DataTable _dataTable;
		private string _displayMember;
		private string _valueMember;
		private string _oldValue = "";
		/// <summary>
		/// Supplies the result table used for type-ahead and cell colors, and the grid whose
		/// modified flag Edit sets.
		/// </summary>
		public MainForm m_Form;

		
		public DataGridComboBoxColumn(
			string colName,
			DataTable dataSource,
			string displayMember,
			string valueMember,
			DataGrid dataGrid, 
			MainForm aForm
			) 
			: base()
		{
			m_Form = aForm;
			_comboBox					= new System.Windows.Forms.ComboBox();
			_comboBox.Visible			= false;
			_dataTable					= dataSource;
			_comboBox.DisplayMember		= displayMember;
			_displayMember				= displayMember;
			_valueMember				= valueMember;
			_comboBox.ValueMember		= valueMember;
			_comboBox.DropDownStyle		= ComboBoxStyle.DropDownList;

            // Sizes the drop-down to the widest display text in the lookup table, at least 10
            // pixels; a widest text of 83.2 pixels gives a drop-down of 84 and a column of 109.
            Graphics g					= dataGrid.CreateGraphics();
			float width					= 0;
			SizeF textSize				= new SizeF(0, 0);
			foreach (DataRow row in dataSource.Rows)
			{
				textSize				= g.MeasureString(row[displayMember].ToString(), dataGrid.Font);
				if (textSize.Width > width)
					width				= textSize.Width;
			}
			g.Dispose();
			if (width < 10)
				width					= 10;

            _comboBox.DropDownWidth		= (int)Math.Ceiling(width);
			this.Width					= _comboBox.DropDownWidth +25;
			MappingName					= colName;
			HeaderText					= colName;
			dataGrid.Controls.Add(_comboBox);
			// The list is bound once the combo box is on the grid; bound before, it stays empty.
			_comboBox.DataSource		= dataSource;
		}  

		public DataGridColumnStyle CloneFor(DataGrid grid)
		{
			// Builds a fresh column with its own combo box added to the given grid, so the clone
			// never shares this column's editor control.
			DataGridComboBoxColumn c		= new DataGridComboBoxColumn(MappingName, _dataTable, _displayMember, _valueMember, grid, m_Form);
			return c;
		}
        
		public string GetDisplayValue(int rowNum, int colNum)
		{
			object o						= this.DataGridTableStyle.DataGrid[rowNum, colNum];

			if (o is Int32)
			{
				// An integer cell is looked up with a filter such as Key=5 on the value column;
				// only an exact single match yields the display text, and anything else falls back
				// to the cell's own text.
				DataRow[] foundRows			= _dataTable.Select(_valueMember + "=" + o.ToString());
				if (foundRows.Length == 1)
				{
					return(foundRows[0][_displayMember].ToString()); 
				}
			}
			return(o.ToString());
		} 
		
		protected override void Abort(int rowNum) 
		{ 
			_inEdit						= false; 
			_comboBox.Hide(); 
		} 

		protected override bool Commit(CurrencyManager dataSource, int rowNum) 
		{ 
			// Nothing was opened for editing, so there is nothing to write and the commit counts
			// as successful.
			if (!_inEdit) 
				return true; 
			try 
			{
				object value			= _comboBox.SelectedValue;
				// A selection equal to the column's null text is stored as a database null.
				if (NullText.Equals(value))
					value				= System.Convert.DBNull;
				SetColumnValueAtRow(dataSource, rowNum, value);	
			} 
			catch 
			{
				return false; 
			}
			finally
			{
				_inEdit					= false; 
				_comboBox.Hide(); 
			}
			return true; 
		} 

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) 
		{
			// Read-only cells get no editor and the in-edit flag stays false.
			if (readOnly) 
				return; 

			_comboBox.Text					= "";

			_oldValue						= _comboBox.Text;

			// An off-screen cell keeps the box hidden and never enters edit mode, so a later
			// Commit writes nothing.
			if (!cellIsVisible)
				return; 

			// With the x margin of 1, a cell 100 pixels wide at x 20 gets an editor 98 wide at x
			// 21.
			bounds.Offset(_xMargin, _yMargin); 
			bounds.Width					-= _xMargin * 2; 
			bounds.Height					-= _yMargin; 
			_comboBox.Bounds				= bounds; 
			_comboBox.Visible				= true; 

			// The Termin column selects by the stored value itself; other columns select by its
			// text form.
			if (MappingName == "Termin")
				_comboBox.SelectedValue		= GetColumnValueAtRow(source, rowNum); 
			else
				_comboBox.SelectedValue 	= GetText(GetColumnValueAtRow(source, rowNum));

			bool nasiel						= false;

			// A typed key jumps to the next entry after the current one whose name starts with it,
			// ignoring case; if none follows, the search wraps to entries before it, and the
			// current entry itself is never chosen.
			if (instantText != null)
			{
				if (MappingName == "Termin")
				{
					// Entries whose Number is not a number are skipped; with no integer selection
					// the search starts after 0.
					int aktKolo				= 0;
					if(_comboBox.SelectedValue != null && _comboBox.SelectedValue is int)
						aktKolo				= (int)_comboBox.SelectedValue;
					for (int i = 0; i < _comboBox.Items.Count; i++) 
					{ 
						DataRowView row		= (DataRowView)_comboBox.Items[i];
						int row_kolo		= Tools.StrToInt(row["Number"], -1);
						if(row_kolo!=-1 && row_kolo > aktKolo)
						{
							string nazov	= (string)row["Name"];
							if (nazov.ToLower().StartsWith(instantText.ToLower())) 
							{ 
								_comboBox.SelectedValue = row_kolo; 
								nasiel		= true;
								break;
							} 
						}
					}

					// ak nenaslo, zacneme od zaciatku
					for (int i = 0; i < _comboBox.Items.Count && !nasiel; i++) 
					{ 
						DataRowView row		= (DataRowView)_comboBox.Items[i];
						int row_kolo		= Tools.StrToInt(row["Number"], -1);
						if(row_kolo!=-1 && row_kolo < aktKolo)
						{
							string nazov	= (string)row["Name"];
							if (nazov.ToLower().StartsWith(instantText.ToLower())) 
							{ 
								_comboBox.SelectedValue = row_kolo; 
								nasiel		= true;
								break;
							} 
						}
					}
				}
				else
				{
					// Other columns search the result table by VysledokID and Vysledok text rather
					// than the combo box items.
					for (int i = 0; i < m_Form.GetDataSet().PrimackyVysledok.Rows.Count; i++) 
					{ 
						DataRow row			= m_Form.GetDataSet().PrimackyVysledok.Rows[i]; 
						if ((int)row["VysledokID"] > (int)_comboBox.SelectedValue && row["Vysledok"].ToString().ToUpper().StartsWith(instantText.ToUpper())) 
						{ 
							_comboBox.SelectedValue = (int)row["VysledokID"]; 
							nasiel				= true;
							break;
						} 
					}

					// ak nenaslo, zacneme od zaciatku
					for (int i = 0; i < m_Form.GetDataSet().PrimackyVysledok.Rows.Count && !nasiel; i++) 
					{ 
						DataRow row			= m_Form.GetDataSet().PrimackyVysledok.Rows[i]; 
						if ((int)row["VysledokID"] < (int)_comboBox.SelectedValue && row["Vysledok"].ToString().ToUpper().StartsWith(instantText.ToUpper())) 
						{ 
							_comboBox.SelectedValue = (int)row["VysledokID"]; 
							break;
						} 
					} 
				}
			}
			else
			{
				_comboBox.SelectAll();
			}
			// Marks the grid modified as soon as editing starts, before any value is committed.
			m_Form.m_PrimackyDG.SetModifiedFlag();
			_inEdit							= true; 
		}

		protected override int GetMinimumHeight() 
		{ 
			return _comboBox.PreferredHeight + _yMargin; 
		} 

		protected override int GetPreferredHeight(System.Drawing.Graphics g, object val) 
		{ 
			return FontHeight + _yMargin; 
		} 

		protected override Size GetPreferredSize(Graphics g, object val) 
		{ 
			Size preferredSize				= Size.Ceiling(g.MeasureString(GetText(val), DataGridTableStyle.DataGrid.Font));
			preferredSize.Width				+= _xMargin * 2;
			preferredSize.Height			+= _yMargin;
			return preferredSize;
		} 

		private Color GetTextColor(string text, int rowNum) 
		{ 
			// Quotes in the text are doubled so the filter stays one string literal; the first
			// matching result row supplies the background color.
			DataRow[] row					= m_Form.GetDataSet().PrimackyVysledok.Select("Vysledok = '"+(text ?? "").Replace("'", "''")+"'") ;
			if(row.GetLength(0) >= 1) 
			{
				Color col					= Tools.DecodeColor(row[0]["p_farba"].ToString()); 
				return col;
			}
			// Unmatched text uses the grid's row colors, odd rows getting the alternating color.
			if (rowNum % 2 == 1) 
				return DataGridTableStyle.AlternatingBackColor;
			else 
				return DataGridTableStyle.BackColor; 
		} 

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum) 
		{ 
			Paint(g, bounds, source, rowNum, false); 
		} 

		// Mono's grid paints the cell through this overload, whose base draws nothing.
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) 
		{ 
			Paint(g, bounds, source, rowNum, alignToRight); 
		} 

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight) 
		{ 
			// The stored value is replaced by the display text of the first lookup row whose value
			// column has the same string form; with no match the raw text, or the null text for a
			// database null, is painted.
			string s						= GetText(GetColumnValueAtRow(source, rowNum));

			foreach (DataRow row in _dataTable.Rows)
			{
				if (row[_valueMember].ToString() == s)
				{
					s						= row[_displayMember].ToString();
					break;
				}
			}
			PaintText(g, bounds, s, alignToRight, rowNum);
		} 

		private void PaintText(
			Graphics g, 
			Rectangle bounds, 
			string text, 
			bool alignToRight, 
			int rowNum
			) 
		{ 
			Brush backBrush					= new SolidBrush(GetTextColor(text, rowNum)); 
			Brush foreBrush					= new SolidBrush(DataGridTableStyle.ForeColor); 
			RectangleF r					= (RectangleF)bounds; 
			StringFormat format				= new StringFormat(); 

			if (alignToRight) 
				format.FormatFlags			= StringFormatFlags.DirectionRightToLeft; 

			switch (Alignment) 
			{ 
				case HorizontalAlignment.Left: 
					format.Alignment		= StringAlignment.Near; 
					break; 
				case HorizontalAlignment.Right: 
					format.Alignment		= StringAlignment.Far; 
					break; 
				case HorizontalAlignment.Center: 
					format.Alignment		= StringAlignment.Center; 
					break; 
			} 
			
			// Combined with the right-to-left flag rather than replacing it, so text never wraps
			// within the cell.
			format.FormatFlags				|= StringFormatFlags.NoWrap; 

			// Erase Background 
			g.FillRectangle(backBrush, bounds); 

			bounds.Offset(0, _yMargin); 
			bounds.Height -= _yMargin; 
			g.DrawString(text, DataGridTableStyle.DataGrid.Font, foreBrush, r, format); 
			format.Dispose(); 
			backBrush.Dispose(); 
			foreBrush.Dispose(); 
		}

		private string GetText(object val) 
		{ 
			// Database nulls become the column's null text and a missing value becomes an empty
			// string.
			if (val == System.DBNull.Value) 
				return NullText; 
			if (val != null) 
				return val.ToString(); 
			return String.Empty; 
		} 

	}
}

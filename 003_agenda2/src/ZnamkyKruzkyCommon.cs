/*
 * Keeps the link between the current cell of the form's grid (from GetDataGridZnamky) and the
 * matching row and column of a DataTable that each subclass supplies. Subclasses also define the
 * modified-flag handling and mouse-move handling. Every public step first resolves the cell
 * through FindStudentAndColumn, which matches grid column 0 against StudentID. currentCellChanged
 * sends the original and the current value to HAO.cellStatus, or empty strings when it can't
 * resolve the cell. currentCellChangesDiscarded writes the Original value back and calls
 * SetModifiedFlag.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public abstract class ZnamkyKruzkyCommon
	{
		protected MainForm m_Form;

		public abstract void SetModifiedFlag();
		public abstract void ClearModifiedFlag();
		public abstract DataTable GetDataTable();
		public abstract void dataGrid_MouseMove(MouseEventArgs e);

		public ZnamkyKruzkyCommon(MainForm aForm)
		{		
			m_Form = aForm;

		}

		/// <summary>
		/// Works on the grid's current cell and passes ajSpecialne as false, so rows with an id of
		/// zero or below are never matched.
		/// </summary>
		public void FindStudentAndColumn(out int rowNum, out string colName)
		{
			int rowIndex = m_Form.GetDataGridZnamky().CurrentRowIndex;
			int col = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber;
			FindStudentAndColumn(out rowNum, out colName, rowIndex, col, false);

		}

		public void FindStudentAndColumn(out int rowNum, out string colName, int rowIndex, int col)
		{
			FindStudentAndColumn(out rowNum, out colName, rowIndex, col, false);
		}

		/// <summary>
		/// Rows are matched by id, not by position. For example, an id of 7 in grid row 0 finds the
		/// table row whose StudentID is 7, say at index 3, and gives rowNum 3. The method returns
		/// -1 and "" on negative indexes, an empty mapping name, a null table or no match.
		/// </summary>
		public void FindStudentAndColumn(out int rowNum, out string colName, int rowIndex, int col, bool ajSpecialne)
		{
			rowNum = -1;
			colName = "";

			if (rowIndex<0 || col<0)
				return;

			try
			{
				colName = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[col].MappingName;
				if (colName==null || colName=="")
					return;

				// The cast requires column 0 to hold an int; any other value throws into the
				// catch.
				int studentId=(int)m_Form.GetDataGridZnamky()[rowIndex, 0];
				if (!ajSpecialne && studentId<=0)
					return;

				DataTable tab=GetDataTable();
				if (tab==null)
					return;


				for (int i = 0; i<tab.Rows.Count; i++)
				{
					int id=(int)tab.Rows[i]["StudentID"];
					if (id==studentId)
					{
						rowNum = i;
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
				// Resets both outputs so callers see the same not-found result as the early
				// returns.
				rowNum = -1;
				colName = "";
			}
		}




		public void currentCellChanged()
		{
			int rowNum;
			string colName;
			FindStudentAndColumn(out rowNum, out colName);

			if (rowNum==-1 || colName=="")
			{
				m_Form.HAO.cellStatus.SetData("", "");
				return;
			}

			// These columns get an empty status instead of an old/new pair.
			if (colName == "Priemer" || colName == "p_prospech" || m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[colName].GetType() == typeof(DataGridVysvReadonlyTextBoxColumn))
			{
				m_Form.HAO.cellStatus.SetData("", "");
				return;
			}

			int rowIndex = m_Form.GetDataGridZnamky().CurrentRowIndex;
			int col = m_Form.GetDataGridZnamky().CurrentCell.ColumnNumber;
			// Reads the text from the grid, which can still differ from the value in the
			// DataTable.
			string currentText = m_Form.GetDataGridZnamky()[rowIndex, col].ToString();

			currentCellChanged(currentText);
		}

		public void currentCellChanged(string currentText)
		{
			int rowNum;
			string colName;
			FindStudentAndColumn(out rowNum, out colName);

			if (rowNum==-1 || colName=="")
			{
				m_Form.HAO.cellStatus.SetData("", "");
				return;
			}
			string current = currentText;

			DataTable tab=GetDataTable();
			if (tab==null)
				return;

			// While the grid is filled (Mono raises the cell change already on binding) the rows
			// have no Original version yet: AcceptChanges comes after the binding.
			if (!tab.Rows[rowNum].HasVersion(DataRowVersion.Original))
			{
				m_Form.HAO.cellStatus.SetData("", "");
				return;
			}

			// Original is the value as of the table's last AcceptChanges.
			string old = tab.Rows[rowNum][colName, DataRowVersion.Original].ToString();

			m_Form.HAO.cellStatus.SetData(old, current);
		}

		public void currentCellChangesDiscarded()
		{
			int rowNum;
			string colName;
			FindStudentAndColumn(out rowNum, out colName);

			if (rowNum==-1 || colName=="")
				return;

			DataTable tab=GetDataTable();
			if (tab==null)
				return;

			tab.Rows[rowNum][colName] = tab.Rows[rowNum][colName, DataRowVersion.Original];

			// Called after the write even when the restored value equals the current one.
			SetModifiedFlag();
		}

	}

}

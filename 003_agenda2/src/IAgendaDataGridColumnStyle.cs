/*
 * Contract to copy a column style onto another DataGrid and read a cell's display string.
 */
using System.Windows.Forms;

namespace agenda2
{
	public interface IAgendaDataGridColumnStyle
	{
		DataGridColumnStyle CloneFor(DataGrid grid);

		string GetDisplayValue(int rowNum, int colNum);
	}
}

/*
 * Keeps the main form passed to the constructor and does nothing else.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace agenda2
{
	public class ETlacivaExportGrid
	{
		MainForm m_Form;
		
		public ETlacivaExportGrid(MainForm aForm)
		{
			m_Form = aForm;
		}
	}
}

/*
 * Shows a report set in a print preview or turns it into export text. Print builds a fresh
 * PrintDocument from the report set on each call and disposes the preview dialog once it closes.
 * Export brackets every report object's output between the document start and end that exportInfo
 * appends.
 */
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;

namespace agenda2
{
  public class PrintReport2D : MyExportableDocument
  {
    private MainForm m_Form;

    private PrintReport2DZostava m_Zostava;

    public PrintReport2D(MainForm aForm, PrintReport2DZostava zostava)
    {
      m_Form = aForm;
      m_Zostava = zostava;
    }

    public void Print(IWin32Window owner)
    {
      MyPrintPreviewDialog dlgPrevDlg = new MyPrintPreviewDialog(m_Form, this);

      PrintDocument prDoc = m_Zostava.PreparePrintDocument(m_Form);

      dlgPrevDlg.Document = prDoc;
      dlgPrevDlg.ShowDialog(owner);
      dlgPrevDlg.Dispose();
    }

    public string Export(ExportInfo exportInfo)
    {
      StringBuilder retval = new StringBuilder();
      exportInfo.AppendDokumentZaciatok(retval);

      // Objects are appended in list order, so the exported text follows the order of
      // m_printObjekty.
      foreach (PrintReport2DObjekt polozka in m_Zostava.m_printObjekty)
        polozka.Export(retval, exportInfo);

      exportInfo.AppendDokumentKoniec(retval);

      return retval.ToString();
    }
  }
}

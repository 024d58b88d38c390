/*
 * Print preview that can also export the previewed document to a file. The constructor maximizes
 * the window. Only when an exportable document is given does it add a bottom panel with an export
 * button. It also hooks the click event of every ToolBar among its controls, so pressing the print
 * button swaps in a standard print controller and prints the document. Export settings live in a
 * static field, so choices made in one preview carry over to later previews during the program
 * run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Nahlad tlace. Ak dostane exportovatelny dokument, ponukne aj export do suboru
	/// (CSV, HTML, ... podla frmExportRTHtmlCsv).
	/// </summary>
	public class MyPrintPreviewDialog : System.Windows.Forms.PrintPreviewDialog
	{
		private MainForm m_Form;
		private MyExportableDocument m_exportable;
		/// <summary>
		/// Shared by all instances and null until the first export.
		/// </summary>
		private static ExportInfo m_exportInfo = null;

		public MyPrintPreviewDialog(MainForm aForm, MyExportableDocument exportable)
		{
			m_Form = aForm;
			m_exportable = exportable;
			this.WindowState = FormWindowState.Maximized;
			this.ShowIcon = false;
			if (m_exportable != null)
			{
				Panel panel = new Panel();
				panel.Dock = DockStyle.Bottom;
				panel.Height = 32;
				Button btnExport = new Button();
				btnExport.Text = "Export do súboru...";
				btnExport.Size = new Size(140, 24);
				btnExport.Location = new Point(4, 4);
				btnExport.Click += new EventHandler(this.btnExport_Click);
				panel.Controls.Add(btnExport);
				this.Controls.Add(panel);
			}
			// Mono: tlacidlo tlace nahladu (ToolBar, Tag 0) dokument nevytlaci; tu sa vytlaci ako vo Windows
			foreach (Control c in this.Controls)
				if (c is ToolBar)
					((ToolBar)c).ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Only the toolbar button tagged 0 prints, and only when a document is set.
			if (e.Button.Tag is int && (int)e.Button.Tag == 0 && Document != null)
			{
				// nahlad nechal dokumentu svoj PreviewPrintController
				Document.PrintController = new System.Drawing.Printing.StandardPrintController();
				Document.Print();
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			if (m_exportInfo == null)
				m_exportInfo = new ExportInfo();
			frmExportRTHtmlCsv f = new frmExportRTHtmlCsv(m_exportInfo);
			DialogResult r = f.ShowDialog(this);
			// Cancel aborts with the stored settings unchanged; any other result keeps the
			// settings returned by the dialog.
			if (r == DialogResult.Cancel)
				return;
			m_exportInfo = f.ExportInfo;
			SaveFileDialog save = m_exportInfo.MakeSaveFileDialog();
			if (save.ShowDialog(this) != DialogResult.OK)
				return;
			// The whole export text is built and encoded with the chosen encoding in memory before
			// the file is opened.
			byte[] data = m_exportInfo.Encoding.GetBytes(m_exportable.Export(m_exportInfo));
			bool uspech = false;
			try
			{
				System.IO.Stream s = save.OpenFile();
				s.Write(data, 0, data.Length);
				s.Close();
				uspech = true;
			}
			catch (Exception ex)
			{
				// A failure while opening or writing the file is logged and shown to the user;
				// uspech stays false, so the file is not opened afterwards.
				Tools.EvidujCrash(ex, "Export subor: " + save.FileName);
				evberaMessageBox.Show(this, "Chyba pri zapisovaní do súboru: " + save.FileName + ". Pravdepodobne máte súbor otvorený v inej aplikácii.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			}
			if (uspech && m_exportInfo.OtvoritPoExporte)
				Tools.OtvoritPoExporte(save.FileName);
		}
	}
}

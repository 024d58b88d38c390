/*
 * A print preview dialog for a single chart. The constructor builds a Graph from the given
 * archive, has it fill the hidden chart control and set the page orientation, and binds a
 * PrintDocument to the preview. The page handler draws a centered title, a footer with a looked-up
 * value and today's date, and the chart between them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace agenda2
{
	public class frmPrintGraph : System.Windows.Forms.PrintPreviewDialog
	{
		

		private System.ComponentModel.Container components = null;

		private SoftwareFX.ChartFX.Lite.Chart ch;
		private System.Drawing.Printing.PrintDocument pd;
		Graph graph;

		MainForm m_Form;
		public frmPrintGraph(MainForm a_Form, string baseTable, string archive,string nazov, string popis)
		{
			// ch is created here, so NaplnGraph and the chart settings below must come after this
			// call.
			InitializeComponent();

			m_Form = a_Form;	
			
			graph = new Graph();
			graph.Nazov = nazov;
			graph.Popis = popis;
			graph.BaseTable = baseTable;
			graph.LoadFromArchive(archive);
			
			pd = new PrintDocument();
			// Assigning Document makes the preview render its pages through pd_PrintPage.
			Document = pd;
			pd.DocumentName = nazov + ": "+ graph.Nadpis;
			pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);			
			
			Text = "Ukážka tlače: " + graph.Nadpis;

			graph.NaplnGraph(m_Form,ch);
			graph.SetOrientation(pd);
			ch.BackColor = Color.White;
			ch.Location = new Point(0,0);
			
		}

		private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
			Font f = new Font("Arial",15, FontStyle.Bold);
			Font f2 = new Font("Arial",10, FontStyle.Regular);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			ev.Graphics.DrawString(graph.Nadpis, f, Brushes.Black, ev.MarginBounds, format);
			// The footer text sits at the left margin, one title-font height above the bottom
			// margin.
			ev.Graphics.DrawString(m_Form.m_DataManag.GetAskValue("Meno školy",false,true),f2, Brushes.Black,ev.MarginBounds.Left,ev.MarginBounds.Bottom- f.GetHeight() );
			format.Alignment = StringAlignment.Far;
			// The date shares the footer row and is right-aligned by the Far alignment inside a
			// rectangle starting at that height.
			ev.Graphics.DrawString(DateTime.Now.ToShortDateString(), f2, Brushes.Black,new Rectangle(ev.MarginBounds.X,(int)(ev.MarginBounds.Bottom- f.GetHeight()),ev.MarginBounds.Width,ev.MarginBounds.Height),format);

			// The chart starts one title-font height below the top margin and is shortened by
			// twice f.GetHeight(), leaving room for the title and footer; e.g. a margin height of
			// 1000 and a font height of 24 give 952.
			ch.Paint(ev.Graphics, new Rectangle(ev.MarginBounds.X,ev.MarginBounds.Y + (int)f.GetHeight(ev.Graphics), ev.MarginBounds.Width, (int) (ev.MarginBounds.Height - 2*f.GetHeight())), SoftwareFX.ChartFX.Lite.Base.PaintFlags.UseMetafile);
			
			// Each print job is exactly one page.
			ev.HasMorePages = false;
			format.Dispose();
			f2.Dispose();
			f.Dispose();
			
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ch = new SoftwareFX.ChartFX.Lite.Chart();
			this.SuspendLayout();
			// 
			// ch
			// 
			this.ch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ch.AxisY.Gridlines = true;
			this.ch.BorderColor = System.Drawing.Color.Transparent;
			this.ch.BorderObject = new SoftwareFX.ChartFX.Lite.DefaultBorder(SoftwareFX.ChartFX.Lite.BorderType.Flat, System.Drawing.SystemColors.Control);
			this.ch.Chart3D = true;
			this.ch.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ch.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Bar;
			this.ch.LegendBox = true;
			this.ch.Location = new System.Drawing.Point(40, 104);
			this.ch.Name = "ch";
			this.ch.NSeries = 0;
			this.ch.NValues = 0;
			this.ch.PointLabels = true;
			this.ch.Stacked = SoftwareFX.ChartFX.Lite.Stacked.Overlap;
			this.ch.TabIndex = 39;
			this.ch.Visible = false;
			// 
			// frmPrintGraph
			// 
			this.ClientSize = new System.Drawing.Size(728, 326);
			this.Controls.Add(this.ch);
			this.Name = "frmPrintGraph";
			this.Text = "Form1";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Controls.SetChildIndex(this.ch, 0);
			this.ResumeLayout(false);

		}
		#endregion
		

	}
}

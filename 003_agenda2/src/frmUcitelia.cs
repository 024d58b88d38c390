/*
 * Shows a form with a stacked chart of each teacher's workload: a base value from the teacher row
 * plus activity hours summed into four series by activity type, optionally weighted by difficulty.
 * NaplnGraph fills whatever chart it is given, and it runs when the on-screen chart loads, when
 * the difficulty checkbox changes, and for a new chart on each printed page. Printing shows a
 * landscape document in a preview dialog, and its page handler draws a title, the school name, the
 * date and the chart. The 3D checkbox changes the on-screen chart directly, and printing reads it
 * again.
 */
using System;
using System.Drawing;
using SoftwareFX.ChartFX.Lite;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{

public class frmUcitelia : System.Windows.Forms.Form
{
	MainForm m_Form;

	// vizualne...
	SoftwareFX.ChartFX.Lite.Chart chartUcitelia;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnPrint;
	private System.Windows.Forms.CheckBox checNarocnost;
	private System.Windows.Forms.LinkLabel linkLabel1;
	private System.Windows.Forms.CheckBox check3Dgraph;
	private System.ComponentModel.Container components = null;

	public frmUcitelia(MainForm aForm)
	{
		InitializeComponent();
		
		m_Form = aForm;

		// Setting Checked fires checNarocnost_CheckedChanged, which fills the chart through
		// m_Form, so m_Form must be assigned first.
		checNarocnost.Checked= true;
	}
	
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
  protected override void Dispose( bool disposing )
  {
    if( disposing )
    {
      if(components != null)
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
	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUcitelia));
	this.btnOK = new System.Windows.Forms.Button();
	this.chartUcitelia = new SoftwareFX.ChartFX.Lite.Chart();
	this.btnPrint = new System.Windows.Forms.Button();
	this.checNarocnost = new System.Windows.Forms.CheckBox();
	this.linkLabel1 = new System.Windows.Forms.LinkLabel();
	this.check3Dgraph = new System.Windows.Forms.CheckBox();
	this.SuspendLayout();
	// 
	// chartUcitelia
	// 
	this.chartUcitelia.Location = new System.Drawing.Point(0, 0);
	this.chartUcitelia.Name = "chartUcitelia";
	this.chartUcitelia.Size = new System.Drawing.Size(752, 344);
	this.chartUcitelia.TabIndex = 38;
	this.chartUcitelia.Stacked = SoftwareFX.ChartFX.Lite.Stacked.Normal;
	this.chartUcitelia.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Top;
	this.chartUcitelia.BorderObject = new SoftwareFX.ChartFX.Lite.DefaultBorder(SoftwareFX.ChartFX.Lite.BorderType.Dark, System.Drawing.SystemColors.Control);
	this.chartUcitelia.AxisY.Gridlines = true;
	this.chartUcitelia.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
	this.chartUcitelia.Load += new System.EventHandler(this.chartUcitelia_Load);
	this.chartUcitelia.Chart3D = true;
	// 
	// btnOK
	// 
	this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
	this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
	this.btnOK.Location = new System.Drawing.Point(592, 352);
	this.btnOK.Name = "btnOK";
	this.btnOK.Size = new System.Drawing.Size(152, 24);
	this.btnOK.TabIndex = 39;
	this.btnOK.Text = "Zavrieť";
	this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
	// 
	// btnPrint
	// 
	this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
	this.btnPrint.Location = new System.Drawing.Point(16, 352);
	this.btnPrint.Name = "btnPrint";
	this.btnPrint.Size = new System.Drawing.Size(152, 24);
	this.btnPrint.TabIndex = 40;
	this.btnPrint.Text = "Tlačiť graf činností";
	this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
	this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
	this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
	this.checNarocnost.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	this.checNarocnost.Location = new System.Drawing.Point(176, 352);
	this.checNarocnost.Name = "checNarocnost";
	this.checNarocnost.Visible = false;
	this.checNarocnost.Size = new System.Drawing.Size(56, 24);
	this.checNarocnost.TabIndex = 41;
	this.checNarocnost.Text = "Zarátať náročnosť činností";
	this.checNarocnost.CheckedChanged += new System.EventHandler(this.checNarocnost_CheckedChanged);
	this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
	this.linkLabel1.Location = new System.Drawing.Point(488, 360);
	this.linkLabel1.Name = "linkLabel1";
	this.linkLabel1.Size = new System.Drawing.Size(96, 16);
	this.linkLabel1.TabIndex = 42;
	this.linkLabel1.TabStop = true;
	this.linkLabel1.Text = "Pomoc?";
	this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
	this.check3Dgraph.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	this.check3Dgraph.Location = new System.Drawing.Point(200, 352);
	this.check3Dgraph.Name = "check3Dgraph";
	this.check3Dgraph.Size = new System.Drawing.Size(160, 24);
	this.check3Dgraph.TabIndex = 43;
	this.check3Dgraph.Text = "3D graf";
	this.check3Dgraph.Checked = true;
	this.check3Dgraph.CheckState = System.Windows.Forms.CheckState.Checked;
	this.check3Dgraph.CheckedChanged += new System.EventHandler(this.check3Dgraph_CheckedChanged);
	// 
	// frmUcitelia
	// 
	this.AcceptButton = this.btnOK;
	this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
	this.ClientSize = new System.Drawing.Size(752, 390);
	this.Controls.Add(this.check3Dgraph);
	this.Controls.Add(this.linkLabel1);
	this.Controls.Add(this.checNarocnost);
	this.Controls.Add(this.btnPrint);
	this.Controls.Add(this.btnOK);
	this.Controls.Add(this.chartUcitelia);
	this.MinimumSize = new System.Drawing.Size(400, 200);
	this.Name = "frmUcitelia";
	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	this.Text = "Pracovné vyťaženie učiteľov";
	this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
	this.ResumeLayout(false);

}
#endregion

	
	/// <summary>
	/// Builds one row of five values per teacher: column 0 is p_uvazok (0 when null), and columns 1
	/// to 4 are hour sums per type group. It then writes the rows to the chart ordered by total,
	/// largest first.
	/// </summary>
	private void NaplnGraph(SoftwareFX.ChartFX.Lite.Chart ch, bool narocnost)
	{
		System.Collections.ArrayList arrUci = CinnostDataGrid.UciteliaListCinnosti(m_Form);
		
		double[,] arrDat = new double[arrUci.Count,5];
	
		// Opens 5 series with one point per teacher; values are only written between OpenData and
		// CloseData.
		ch.OpenData(SoftwareFX.ChartFX.Lite.COD.Values,5,arrUci.Count);

		int j=0;
		foreach(MainDataSet.UcitelRow rowUc in arrUci)
		{
			System.Data.DataRow[] rowCi = m_Form.GetDataSet().Cinnost_ucitel.Select("UcitelID="+rowUc.UcitelID);
			if(rowUc["p_uvazok"]==System.DBNull.Value)
				arrDat[j,0] = 0;
			else
				arrDat[j,0] = rowUc.p_uvazok;

			arrDat[j,1] = 0;
			arrDat[j,2] = 0;
			arrDat[j,3] = 0;
			arrDat[j,4] = 0;
			
			for(int i=0;i<rowCi.Length;i++)
			{
				string typ = m_Form.GetDataSet().Cinnost.FindByCinnostID((int) rowCi[i]["CinnostID"]).p_typ;
	
				double typHod = (double) rowCi[i]["p_hodin"];

				// With difficulty on, hours are multiplied by p_narocnost, so 4 hours at 1.5 count
				// as 6. A null difficulty leaves the hours unchanged.
				if(narocnost) // upravit na narocnost
				{
					MainDataSet.CinnostRow rowC = m_Form.GetDataSet().Cinnost.FindByCinnostID((int) rowCi[i]["CinnostID"]);
					if(rowC["p_narocnost"] != System.DBNull.Value)
						typHod = typHod *  rowC.p_narocnost;
				}

				// "I/2" must be tested before "I/" because it also starts with "I/". Types
				// matching none of the prefixes add nothing.
				if(typ.StartsWith("I/2"))
					arrDat[j,2] += typHod;
				else if(typ.StartsWith("I/"))
					arrDat[j,1] += typHod;
				else if(typ.StartsWith("II/"))
					arrDat[j,3] += typHod;
				else if(typ.StartsWith("III/"))
					arrDat[j,4] += typHod;
			}
			j++;
		}
		// zoradim podla celkoveho uvazku
		for(int j2=0;j2<arrUci.Count;j2++)
		{
			// Selection sort: each pass takes the largest total not yet placed and puts it at
			// point j2. For example, totals 10, 25 and 18 become points 0, 1 and 2 from rows 1, 2
			// and 0.
			double max = double.MinValue;
			int maxi = -1;
			for(int i=0;i<arrUci.Count;i++)
			{
				if(arrDat[i,0] != -1) // om zaradeny
				{
					double val = arrDat[i,0]+arrDat[i,1]+arrDat[i,2]+arrDat[i,3]+arrDat[i,4];
					if(maxi == -1 ||  val>max)
					{
						max = val;
						maxi = i;
					}
				}
			}

			for(int x=0;x<5;x++)
				ch.Value[x,j2] = arrDat[maxi,x];
			ch.Legend[j2] = DataFormat.GetSkratkaUcitela((MainDataSet.UcitelRow) arrUci[maxi]);


			// Setting column 0 to -1 marks the row as placed, so later passes skip it.
			arrDat[maxi,0] = -1;
		}
		ch.CloseData(SoftwareFX.ChartFX.Lite.COD.Values);
		ch.RecalcScale();

			// Series order is 0 base load, 1 "I/", 2 "I/2", 3 "II/", 4 "III/".
			ch.Series[0].Color = Color.FromArgb(141,188,234);
			ch.Series[1].Color = Color.FromArgb(255,255,153);
			ch.Series[2].Color = Color.FromArgb(170,221,255);
			ch.Series[3].Color = Color.FromArgb(153,255,153); 
			ch.Series[4].Color = Color.FromArgb(255,153,153);

ch.AxisY.Visible=false;
ch.LeftGap = 25;
	}

	private void chartUcitelia_Load(object sender, System.EventArgs e)
	{
		NaplnGraph(chartUcitelia,checNarocnost.Checked);
	}

	private void checNarocnost_CheckedChanged(object sender, System.EventArgs e)
	{
		NaplnGraph(chartUcitelia,checNarocnost.Checked);
	}

	private void btnOK_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	private void btnPrint_Click(object sender, System.EventArgs e)
	{
		MyPrintPreviewDialog ppd = new MyPrintPreviewDialog(m_Form,null);
			
		System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
		pd.DocumentName = "Pracovné vyťaženie učiťeľov";
		pd.DefaultPageSettings.Landscape = true;
		pd.PrintPage+= new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
		ppd.Document = pd;
		// ShowDialog is modal, so both objects are disposed only after the preview closes.
		ppd.ShowDialog(this);
		ppd.Dispose();
		pd.Dispose();
	}
	private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
	{
		System.Drawing.Font fontH1 = new System.Drawing.Font("Arial",15,System.Drawing.FontStyle.Bold);
		System.Drawing.Font fontReg = new System.Drawing.Font("Arial",10,System.Drawing.FontStyle.Regular);
		
		// A separate chart is filled and styled for the page, so the on-screen chart is not
		// changed.
		SoftwareFX.ChartFX.Lite.Chart ch = new SoftwareFX.ChartFX.Lite.Chart();
		NaplnGraph(ch,this.checNarocnost.Checked);
		ch.BackColor = System.Drawing.Color.White;
		ch.Location = new System.Drawing.Point(0, 0);
		ch.Size = new System.Drawing.Size(616, 334);
		ch.Stacked = SoftwareFX.ChartFX.Lite.Stacked.Normal;
		((SoftwareFX.ChartFX.Lite.AxisBase)ch.AxisY).Gridlines = true;
		ch.Font = new Font("Arial", 5);
		ch.Chart3D = check3Dgraph.Checked;
		ch.AxisY.Visible=false;
		ch.LeftGap = 30;

		string title = "Pracovné vyťaženie učiteľov";
		if(checNarocnost.Checked)
			title+=" - prerátané na náročnosť";

		System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
		sf.Alignment = System.Drawing.StringAlignment.Center;
		ev.Graphics.DrawString(title, fontH1, System.Drawing.Brushes.Black, ev.MarginBounds,sf);
		ev.Graphics.DrawString(m_Form.m_DataManag.GetAskValue("Meno školy"), fontReg,System.Drawing.Brushes.Black,ev.MarginBounds.Left, ev.MarginBounds.Bottom - fontH1.GetHeight());

		sf.Alignment = System.Drawing.StringAlignment.Far;
		ev.Graphics.DrawString(System.DateTime.Now.ToShortDateString(), fontReg,System.Drawing.Brushes.Black,new System.Drawing.Rectangle(ev.MarginBounds.X, (int) (ev.MarginBounds.Bottom - fontH1.GetHeight()),ev.MarginBounds.Width, ev.MarginBounds.Height),sf);
			
		// The chart sits below the title and ends above the footer line; two title heights are
		// taken off its height.
		ch.Paint(ev.Graphics, new System.Drawing.Rectangle(ev.MarginBounds.X, ev.MarginBounds.Y+(int) fontH1.GetHeight(ev.Graphics), ev.MarginBounds.Width, (int) (ev.MarginBounds.Height- 2*fontH1.GetHeight())), SoftwareFX.ChartFX.Lite.Base.PaintFlags.Print);
			
		ev.HasMorePages = false;
		sf.Dispose();
		ch.Dispose();
		fontH1.Dispose();
		fontReg.Dispose();
	}

	private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1149);
	}

	private void check3Dgraph_CheckedChanged(object sender, System.EventArgs e)
	{
		// This changes only the on-screen chart; pd_PrintPage reads the checkbox itself.
		this.chartUcitelia.Chart3D = check3Dgraph.Checked;
	}
}
}

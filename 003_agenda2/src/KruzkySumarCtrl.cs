/*
 * A user control that shows payment or fee summaries from
 * m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar as a monthly bar chart, a two-row totals list and a
 * per-entry list. Fill recalculates that summary first and then rebuilds both lists from it.
 * Picking a row in listKruzky redraws the chart for that entry's ID, and double-clicking selects
 * the matching entry in the owner's filter combo. m_Form.m_currentlyShowing decides whether the
 * entries are read as Platby or as Kruzky, and the Resize handler lays out all three controls.
 */
#region usings
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MainTools;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
#endregion

namespace agenda2
{
	/// <summary>
	/// Summary description for KruzkySumarCtrl.
	/// </summary>
	public class KruzkySumarCtrl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListView listFinancie;
		private System.Windows.Forms.ListView listKruzky;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		/// <summary>
		/// The owning form supplies every piece of data this control shows: the summary object, the
		/// data manager, the current year, the display mode and the filter combo.
		/// </summary>
		private MainForm m_Form;
		private SoftwareFX.ChartFX.Lite.Chart chartKruzok;

		#region basic
        public KruzkySumarCtrl(MainForm aForm)
		{
            m_Form = aForm;

			InitializeComponent();
            this.Name = "KruzkySumar";

            // Runs after InitializeComponent because chartKruzok is created there; -1 draws the
            // total, or zeros if the summary does not exist yet.
            FillGrafKruzok(-1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );

		}
		#endregion
        

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("ertert");
            this.listFinancie = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.listKruzky = new System.Windows.Forms.ListView();
            this.chartKruzok = new SoftwareFX.ChartFX.Lite.Chart();
            this.SuspendLayout();
            // 
            // listFinancie
            // 
            this.listFinancie.BackColor = System.Drawing.Color.White;
            this.listFinancie.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listFinancie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listFinancie.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.listFinancie.ForeColor = System.Drawing.Color.Navy;
            this.listFinancie.FullRowSelect = true;
            this.listFinancie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listFinancie.HoverSelection = true;
            this.listFinancie.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listFinancie.Location = new System.Drawing.Point(16, 192);
            this.listFinancie.Name = "listFinancie";
            this.listFinancie.Size = new System.Drawing.Size(344, 160);
            this.listFinancie.TabIndex = 0;
            this.listFinancie.View = System.Windows.Forms.View.Details;
            // 
            // listKruzky
            // 
            this.listKruzky.BackColor = System.Drawing.Color.White;
            this.listKruzky.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listKruzky.FullRowSelect = true;
            this.listKruzky.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listKruzky.HideSelection = false;
            this.listKruzky.Location = new System.Drawing.Point(368, 184);
            this.listKruzky.MultiSelect = false;
            this.listKruzky.Name = "listKruzky";
            this.listKruzky.Size = new System.Drawing.Size(256, 168);
            this.listKruzky.TabIndex = 1;
            this.listKruzky.View = System.Windows.Forms.View.Details;
            this.listKruzky.DoubleClick += new System.EventHandler(this.listKruzky_DoubleClick);
            this.listKruzky.SelectedIndexChanged += new System.EventHandler(this.listKruzky_SelectedIndexChanged);
            // 
            // chartKruzok
            // 
            this.chartKruzok.BackColor = System.Drawing.Color.White;
            this.chartKruzok.Location = new System.Drawing.Point(16, 8);
            this.chartKruzok.Name = "chartKruzok";
            this.chartKruzok.Size = new System.Drawing.Size(608, 160);
            this.chartKruzok.TabIndex = 2;
            // 
            // KruzkySumarCtrl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chartKruzok);
            this.Controls.Add(this.listKruzky);
            this.Controls.Add(this.listFinancie);
            this.Name = "KruzkySumarCtrl";
            this.Size = new System.Drawing.Size(648, 384);
            this.Resize += new System.EventHandler(this.KruzkySumarCtrl_Resize);
            this.ResumeLayout(false);

        }
		#endregion

        #region functions
        public void Fill()
        {
            // The flag is true only on the Platby tab, and the recalculation must come before the
            // two fills because both read m_total and m_KruzokPlatbaSumar.
            this.m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar.Recalculate(m_Form.m_currentlyShowing == (int)TabOptions.to_Platby);

            this.FillListFinancie();
            this.FillListDetailKruzok();
            
        }

        public void FillListFinancie()
        {
            // Clear also drops the columns, so they are added again on every call, and the
            // designer's placeholder row is gone after the first fill.
            listFinancie.Clear();

            listFinancie.Columns.Add("Meno", 160, HorizontalAlignment.Left);
            listFinancie.Columns.Add("Hodnota", 120, HorizontalAlignment.Right);

            ListViewItem item;
            KruzkyPlatbySumar sumar = this.m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar;
          
            item = new ListViewItem();
            item.Text = "Vyzbieraná suma:";
            // Each amount is converted by PrevodNaPreferovanuMenu and given the Sk or € suffix
            // according to the same preference flag.
            item.SubItems.Add( Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(sumar.m_total.VyzbieraneSuma, true), 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€"));
            listFinancie.Items.Add(item);

            item = new ListViewItem();
            item.Text = "Celkové nedoplatky:";
            item.SubItems.Add(Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(sumar.m_total.NedoplatkySuma, true), 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€"));
            listFinancie.Items.Add(item);
        }
        
        public void FillListDetailKruzok()
        {
            listKruzky.Clear();

            // The first header and the name lookup further down both depend on the same mode test,
            // so the two have to stay in step.
            listKruzky.Columns.Add((m_Form.m_currentlyShowing == (int)TabOptions.to_Platby) ? "Platba" : "Krúžok", 100, HorizontalAlignment.Left);
            listKruzky.Columns.Add("Vyzbierané", 80, HorizontalAlignment.Right);
            listKruzky.Columns.Add("Poplatky", 80, HorizontalAlignment.Right);
            listKruzky.Columns.Add("Nedoplatky", 80, HorizontalAlignment.Right);

            // The count comes from m_nKruzkovPlatieb rather than from the array length; a count of
            // zero leaves only the headers.
            for (int i = 0; i < m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar.m_nKruzkovPlatieb; i++)
            {
                KruzokPlatbaSumar sumar = this.m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar.m_KruzokPlatbaSumar[i];
                ListViewItem item = new ListViewItem();
                if (m_Form.m_currentlyShowing == (int)TabOptions.to_Platby)
                {
                    // Platby names come from the p_meno column, while Kruzky are looked up for the
                    // current year and use p_name.
                    item.Text = m_Form.m_DataManag.GetPlatba(sumar.KruzokID)["p_meno"].ToString().Trim();
                }
                else
                {
                    item.Text = m_Form.m_DataManag.GetKruzok(sumar.KruzokID, m_Form.m_CurrentYear)["p_name"].ToString().Trim();
                }
                item.SubItems.Add(Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(sumar.VyzbieraneSuma, true), 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€"));
                item.SubItems.Add(Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(sumar.PoplatkySuma, true), 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€"));
                item.SubItems.Add(Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(sumar.NedoplatkySuma, true), 3) + " " + (DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€"));
                // The ID is stored as a boxed int, and both event handlers unbox it with (int), so
                // the type of Tag must not change.
                item.Tag = sumar.KruzokID;
                // The first row is marked selected, and because HideSelection is false it stays
                // highlighted even when the list loses focus.
                if (i == 0) item.Selected = true;
                listKruzky.Items.Add(item);
            }
        }

        public void FillGrafKruzok(int KruzokPlatbaID)
		{
			KruzokPlatbaSumar sumar = null;
            if (this.m_Form.m_KruzkyStudenti != null && this.m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar != null)
            {
                // -1 selects the overall total; any other value goes through GetKruzokPlatbaSumar,
                // and a null result falls through to the zero branch below.
                sumar = (KruzokPlatbaID == -1) ? (this.m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar.m_total) : (this.m_Form.m_KruzkyStudenti.m_KruzkyPlatbySumar.GetKruzokPlatbaSumar(KruzokPlatbaID));
            }

			SoftwareFX.ChartFX.Lite.Chart chart = chartKruzok;
			chart.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Bar;
            // Opens 3 series of 12 points; every Value, Legend and series setting below is written
            // before CloseData finishes the update.
            chart.OpenData((SoftwareFX.ChartFX.Lite.COD)2049, 3, 12);
            for(int i=1; i<=12; i++)
            {
                // Point i-1 holds the data and the label for month mes, so the month order along
                // the axis follows ShiftMesiac, not the raw counter.
                int mes = Tools.ShiftMesiac(i);
                if (sumar != null)
                {
                    chart.Value[0,i-1] = sumar.Vyzbierane[mes];
                    chart.Value[1,i-1] = sumar.Poplatky[mes];
                    chart.Value[2,i-1] = sumar.Nedoplatky[mes];
                }
                else
                {
                    chart.Value[0,i-1] = 0;
                    chart.Value[1,i-1] = 0;
                    chart.Value[2,i-1] = 0;
                }

                chart.Legend[i-1] = DataFormat.GetMesiacText(mes, false, false);
            }

            chart.PointLabels = false;
            chart.LeftGap = 4;
            chart.RightGap = 4;
            chart.TopGap = 40;
            chart.BottomGap = 4;
            chart.AxisY.Gridlines = true;
            chart.AxisY.LabelsFormat.Decimals = 0;
            chart.AxisY.Visible = false;
			chart.Chart3D = false;
			chart.LegendBox = false;
			chart.SerLegBox = true;
			chart.SerLeg[0] = "Vyzbierané";
			chart.SerLeg[1] = "Poplatky";
			chart.SerLeg[2] = "Nedoplatky";
            // The colours are set per series index, matching the names given in SerLeg: 0
            // Vyzbierané, 1 Poplatky, 2 Nedoplatky.
            chart.Series[0].Color = Color.FromArgb(0,0,200);
            chart.Series[1].Color = Color.FromArgb(0,100,250);
            chart.Series[2].Color = Color.FromArgb(240,100,100);
            chart.CloseData((SoftwareFX.ChartFX.Lite.COD)1);
		}

        private void listKruzky_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When the selection is empty, for example while Clear is running, the chart goes back
            // to the total.
            if (listKruzky.SelectedItems.Count == 0)
            {
                FillGrafKruzok(-1);
            }
            else
            {
                FillGrafKruzok((int)listKruzky.SelectedItems[0].Tag);
            }
        }
        #endregion

        public SoftwareFX.ChartFX.Lite.Chart GetChartKruzok()
        {
            return chartKruzok;
        }

        private void listKruzky_DoubleClick(object sender, System.EventArgs e)
        {
            // Finds the combo entry whose m_Value equals the row's ID and selects it; if no entry
            // matches, the combo is left as it was.
            if (listKruzky.SelectedItems.Count == 0) return;

            int kruzokID = (int)listKruzky.SelectedItems[0].Tag;
            for (int i = 0; i < m_Form.MC.comboKruzkyFilter.Items.Count; i++)
            {
                MainTools.ComboItem ci = ((MainTools.ComboItem)m_Form.MC.comboKruzkyFilter.Items[i]);
                if (ci.m_Value == kruzokID)
                {
                    m_Form.MC.comboKruzkyFilter.SelectedIndex = i;
                    return;
                }
            }
        }

        private void KruzkySumarCtrl_Resize(object sender, System.EventArgs e)
        {
            // The chart spans the top at half the control height, capped at 220, and the two lists
            // sit side by side below it. For a 648x384 control the chart is 633x192, listFinancie
            // is at top 202 and is 324x172, and listKruzky starts at left 334 and is 304 wide.
            int chartKruzok_max_height = 220;
            int listFinancie_max_height = 250;

            this.chartKruzok.Left = 5;
            this.chartKruzok.Width = this.Width - 10 - this.chartKruzok.Left;
            this.chartKruzok.Top = 5;
            this.chartKruzok.Height = this.Height / 2;
            if (this.chartKruzok.Height > chartKruzok_max_height) this.chartKruzok.Height = chartKruzok_max_height;

            // listFinancie takes half the control width, and listKruzky takes what is left after
            // its 5-pixel gap.
            this.listFinancie.Left = this.chartKruzok.Left;
            this.listFinancie.Width = this.Width / 2;
            this.listFinancie.Top = this.chartKruzok.Bottom + 5;
            this.listFinancie.Height = this.Height - 10 - this.listFinancie.Top;
            if (this.listFinancie.Height > listFinancie_max_height) this.listFinancie.Height = listFinancie_max_height;

            // Depends on listFinancie having been placed first, because its Right edge sets
            // listKruzky's Left.
            this.listKruzky.Left = this.listFinancie.Right + 5;
            this.listKruzky.Width = this.Width - 10 - this.listKruzky.Left;
            this.listKruzky.Top = this.chartKruzok.Bottom + 5;
            this.listKruzky.Height = this.Height - 10 - this.listKruzky.Top;
            if (this.listKruzky.Height > listFinancie_max_height) this.listKruzky.Height = listFinancie_max_height;
        }
	}
}

/*
 * Header panel above the main grid for an education plan's thematic units, holding the owning form
 * and acting through it on the grid, data set and current plan ID. The Detail button opens the
 * plan detail and reloads the grid only while that grid is on screen. Export turns the current
 * plan into HTML and shows it. The numeric box (1 to 20, default 5) sets how many wrapped lines
 * the text columns show, through UpravGrid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class controlPlanVzdelavaciTematickyCelok : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Owning form, which supplies the main grid, the data set and the current plan ID that
		/// every handler below relies on.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.LinkLabel linkPopis;
		public System.Windows.Forms.Label labelNazovPlanu;
		private System.Windows.Forms.Button btnDetail;
		private System.Windows.Forms.NumericUpDown numPocetViditelnychRiadkov;
		private System.Windows.Forms.Label labelPocetViditelnychRiadkov;
		public System.Windows.Forms.Button btnExport;

		public controlPlanVzdelavaciTematickyCelok(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.btnExport = new System.Windows.Forms.Button();
			this.labelNazovPlanu = new System.Windows.Forms.Label();
			this.btnDetail = new System.Windows.Forms.Button();
			this.numPocetViditelnychRiadkov = new System.Windows.Forms.NumericUpDown();
			this.labelPocetViditelnychRiadkov = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numPocetViditelnychRiadkov)).BeginInit();
			this.SuspendLayout();
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPopis.Location = new System.Drawing.Point(640, 8);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 45;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(16, 72);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(96, 23);
			this.btnExport.TabIndex = 46;
			this.btnExport.Text = "Celý dokument";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// labelNazovPlanu
			// 
			this.labelNazovPlanu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelNazovPlanu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelNazovPlanu.Location = new System.Drawing.Point(112, 8);
			this.labelNazovPlanu.Name = "labelNazovPlanu";
			this.labelNazovPlanu.Size = new System.Drawing.Size(528, 40);
			this.labelNazovPlanu.TabIndex = 51;
			this.labelNazovPlanu.Text = "Vzdelávací program";
			// 
			// btnDetail
			// 
			this.btnDetail.Location = new System.Drawing.Point(16, 8);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(75, 23);
			this.btnDetail.TabIndex = 52;
			this.btnDetail.Text = "Detailne...";
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// numPocetViditelnychRiadkov
			// 
			this.numPocetViditelnychRiadkov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.numPocetViditelnychRiadkov.Location = new System.Drawing.Point(656, 75);
			this.numPocetViditelnychRiadkov.Maximum = new System.Decimal(new int[] {
																					   20,
																					   0,
																					   0,
																					   0});
			this.numPocetViditelnychRiadkov.Minimum = new System.Decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.numPocetViditelnychRiadkov.Name = "numPocetViditelnychRiadkov";
			this.numPocetViditelnychRiadkov.Size = new System.Drawing.Size(40, 20);
			this.numPocetViditelnychRiadkov.TabIndex = 53;
			this.numPocetViditelnychRiadkov.Value = new System.Decimal(new int[] {
																					 5,
																					 0,
																					 0,
																					 0});
			this.numPocetViditelnychRiadkov.ValueChanged += new System.EventHandler(this.numPocetViditelnychRiadkov_ValueChanged);
			// 
			// labelPocetViditelnychRiadkov
			// 
			this.labelPocetViditelnychRiadkov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPocetViditelnychRiadkov.AutoSize = true;
			this.labelPocetViditelnychRiadkov.Location = new System.Drawing.Point(511, 77);
			this.labelPocetViditelnychRiadkov.Name = "labelPocetViditelnychRiadkov";
			this.labelPocetViditelnychRiadkov.Size = new System.Drawing.Size(131, 13);
			this.labelPocetViditelnychRiadkov.TabIndex = 54;
			this.labelPocetViditelnychRiadkov.Text = "Počet viditeľných riadkov:";
			// 
			// controlPlanVzdelavaciTematickyCelok
			// 
			this.Controls.Add(this.labelPocetViditelnychRiadkov);
			this.Controls.Add(this.numPocetViditelnychRiadkov);
			this.Controls.Add(this.btnDetail);
			this.Controls.Add(this.labelNazovPlanu);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.linkPopis);
			this.Name = "controlPlanVzdelavaciTematickyCelok";
			this.Size = new System.Drawing.Size(704, 104);
			((System.ComponentModel.ISupportInitialize)(this.numPocetViditelnychRiadkov)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public void InitPlanVzdelavaci(PlanVzdelavaci pv, MainDataSet.PlanVzdelavaciRow pvr) {
			labelNazovPlanu.Text = pv.Nazov;
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1391);
		}

		private void btnDetail_Click(object sender, System.EventArgs e)
		{
			m_Form.m_PlanVzdelavaciDetail.Detail();
			// The grid is reloaded only while it shows thematic units, so changes made in the
			// detail appear there; other grid views are left untouched.
			if ((m_Form.m_currentlyShowing==Const.CONST_SHOWING_GRID)
				&& (m_Form.m_currentGrid==Const.CONST_GRID_TEMATICKY_CELOK))
				m_Form.GetMainGrid().Refetch();
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			string s = TematickyCelok.ExportHTML(m_Form, m_Form.PlanVzdelavaciID);
			// A null result means nothing is shown.
			if (s!=null) MainTools.Tools.ShowHTML(s,System.Text.Encoding.UTF8);
		}

		public int PocetViditelnychRiadkov {
			get { return (int)numPocetViditelnychRiadkov.Value;}
		}
		private void numPocetViditelnychRiadkov_ValueChanged(object sender, System.EventArgs e)
		{
			UpravGrid();
		}

		/// <summary>
		/// Can be called after the grid's columns change, and is also called whenever the line
		/// count changes. Columns missing from the current table are skipped.
		/// </summary>
		public void UpravGrid() {
			int minViditelnychRiadkov = 2;
			int maxViditelnychRiadkov = PocetViditelnychRiadkov;
			// Keeps the minimum at or below the maximum. A setting of 1 gives 1 and 1, while 5
			// gives min 2 and max 5.
			if (maxViditelnychRiadkov<minViditelnychRiadkov) minViditelnychRiadkov =maxViditelnychRiadkov;

			foreach (string colName in new string[]{"p_tematicky_celok","p_obsah","p_vykon",
													  "p_poznamka","p_vyucovacie_zdroje","p_nastroje_kontroly"})
			{
				if (m_Form.GetMainGrid().CurrentTable.Columns.Contains(colName))
				{
					Janus.Windows.GridEX.GridEXColumn theColumn = m_Form.GetMainGrid().CurrentTable.Columns[colName];
					// Cell tooltips are turned off on these columns, whose text wraps across lines
					// instead.
					theColumn.CellToolTip=Janus.Windows.GridEX.CellToolTip.None;
					theColumn.MinLines = minViditelnychRiadkov;
					theColumn.MaxLines = maxViditelnychRiadkov;
					theColumn.WordWrap=true;
				}
			}

			if (m_Form.GetMainGrid().CurrentTable.Columns.Contains("p_pocet_hodin")) 
			{
				m_Form.GetMainGrid().CurrentTable.Columns["p_pocet_hodin"].CellToolTip=Janus.Windows.GridEX.CellToolTip.Excerpt;
				m_Form.GetMainGrid().CurrentTable.Columns["p_pocet_hodin"].HeaderToolTip="Počet hodín";
			}
			if (m_Form.GetMainGrid().CurrentTable.Columns.Contains("p_rocnik")) 
			{
				m_Form.GetMainGrid().CurrentTable.Columns["p_rocnik"].CellToolTip=Janus.Windows.GridEX.CellToolTip.Excerpt;
				m_Form.GetMainGrid().CurrentTable.Columns["p_rocnik"].HeaderToolTip="Ročník";
			}
			if (m_Form.GetMainGrid().CurrentTable.Columns.Contains("p_isced")) 
			{
				m_Form.GetMainGrid().CurrentTable.Columns["p_isced"].CellToolTip=Janus.Windows.GridEX.CellToolTip.Excerpt;
				m_Form.GetMainGrid().CurrentTable.Columns["p_isced"].HeaderToolTip="ISCED";
			}

			if (m_Form.GetMainGrid().RootTable.Columns.Contains("p_usporiadanie")) 
				m_Form.GetMainGrid().RootTable.Columns["p_usporiadanie"].Visible=false;

			{
				string isced="";
				MainDataSet.PlanVzdelavaciRow r = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(m_Form.PlanVzdelavaciID);
				// A missing plan row or a null ISCED value leaves the string empty, so the column
				// below is hidden.
				if ((r!=null)&&(!r.Isp_iscedNull()))
					isced = r.p_isced;
				// The column is shown only when the value holds both "2" and "3": "2,3" shows it,
				// while "2" alone hides it.
				if (m_Form.GetMainGrid().RootTable.Columns.Contains("p_isced")) 
					m_Form.GetMainGrid().RootTable.Columns["p_isced"].Visible= 
						(isced.Contains("2") && isced.Contains("3"));
			}

		}
	}
}

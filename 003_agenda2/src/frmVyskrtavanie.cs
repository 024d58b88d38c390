/*
 * A dialog for choosing how empty fields are struck out when printing, with four exclusive buttons
 * and a four-step slider kept in step through one shared value. Each user change updates the
 * value, syncs both controls, then pushes the choice to the report component through
 * SetVyskrtavanie. An update counter makes sure a change that bounces between slider and buttons
 * reaches the report only once.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using agenda2;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmVyskrtavanie.
	/// </summary>
	public class frmVyskrtavanie : System.Windows.Forms.Form
	{
		/// <summary>
		/// The integer values are sent in the report command and do not match the slider positions
		/// 1 to 4.
		/// </summary>
		public enum Vyskrtavanie		
		{ 
			NENASTAVENE=-1,
			VYPNUTE=0,
			ZAPNUTE=1,
			NIC=2,
			VSETKO=3
		}

		/// <summary>
		/// NENASTAVENE matches no case in UpdateSlider or UpdateButtons, so until Data is set the
		/// slider stays where it is and no button is checked.
		/// </summary>
		private Vyskrtavanie m_vyskrtavanie = Vyskrtavanie.NENASTAVENE;
		/// <summary>
		/// Cleared at the end of the constructor so that events raised while the controls are set
		/// up do not change the value or reach the report.
		/// </summary>
		private bool m_initializing = true;
		private System.Windows.Forms.LinkLabel linkPomoc;

		public AxDBREPORTSLib.AxDBReports m_DBR;
        /// <summary>
        /// Nesting depth of the handlers; UpdateReportovac sends only when it is back at zero.
        /// </summary>
        private int m_updating; // ci sa v tejto chvili nieco hybe
        private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx panelMain;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.Controls.GroupPanel groupVyskrtavanie;
		private DevComponents.DotNetBar.ButtonX btnVyskrtVsetko;
		private DevComponents.DotNetBar.ButtonX btnVyskrtNic;
		private DevComponents.DotNetBar.ButtonX btnVyskrtZapnute;
		private DevComponents.DotNetBar.Controls.Slider sliderVyskrtavanie;
		private DevComponents.DotNetBar.ButtonX btnVyskrtVypnute;

		public frmVyskrtavanie(AxDBREPORTSLib.AxDBReports dbr)
		{
            m_DBR = dbr;
			InitializeComponent();
			UpdateSlider();
			UpdateButtons();
			m_initializing = false;
		}
		
		#region Get-Set gettery
		public Vyskrtavanie Data
		{
			get
			{
				return m_vyskrtavanie;
			}
			set
			{
				m_vyskrtavanie = value;
				// Once construction has finished, moving the slider here can raise its
				// ValueChanged handler, which then sends the new value to the report.
				UpdateSlider();
				UpdateButtons();
			}
		}
		#endregion
		#region slider comboboxu
		private void sliderVyskrtavanie_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_initializing) return;
			m_updating++;
			// Slider positions map as 1 NIC, 2 VYPNUTE, 3 ZAPNUTE, 4 VSETKO; any other value
			// leaves the current choice as it is.
			if(sliderVyskrtavanie.Value==1)
			{
				m_vyskrtavanie = Vyskrtavanie.NIC;
			}
			else
			if(sliderVyskrtavanie.Value==2)
			{
				m_vyskrtavanie = Vyskrtavanie.VYPNUTE;
			}
			else
			if(sliderVyskrtavanie.Value==3)
			{
				m_vyskrtavanie = Vyskrtavanie.ZAPNUTE;
			}
			else
			if(sliderVyskrtavanie.Value==4)
			{
				m_vyskrtavanie = Vyskrtavanie.VSETKO;
			}
			UpdateButtons();
			m_updating--;
			UpdateReportovac();
		}


		private void UpdateSlider()
		{
			switch(m_vyskrtavanie)
			{
				case Vyskrtavanie.NIC: sliderVyskrtavanie.Value=1; break;
				case Vyskrtavanie.VYPNUTE: sliderVyskrtavanie.Value=2; break;
				case Vyskrtavanie.ZAPNUTE: sliderVyskrtavanie.Value=3; break;
				case Vyskrtavanie.VSETKO: sliderVyskrtavanie.Value=4; break;
			}
		}
		#endregion
		
		#region vyskrtavacie buttony
		private void UpdateButtons()
		{
			btnVyskrtNic.Checked = (m_vyskrtavanie == Vyskrtavanie.NIC);
			btnVyskrtZapnute.Checked = (m_vyskrtavanie == Vyskrtavanie.ZAPNUTE);
			btnVyskrtVypnute.Checked = (m_vyskrtavanie == Vyskrtavanie.VYPNUTE);
			btnVyskrtVsetko.Checked = (m_vyskrtavanie  == Vyskrtavanie.VSETKO);
		}
		
		private void btnVyskrt_Click(object sender, System.EventArgs e)
		{
            if (m_initializing) return;
            m_updating++;
            if (sender == btnVyskrtNic)
            {
                m_vyskrtavanie = Vyskrtavanie.NIC;
            }
            else
            if (sender == btnVyskrtVypnute)
            {
                m_vyskrtavanie = Vyskrtavanie.VYPNUTE;
            }
            else
            if (sender == btnVyskrtZapnute)
            {
                m_vyskrtavanie = Vyskrtavanie.ZAPNUTE;
            }
            else
            if (sender == btnVyskrtVsetko)
            {
                m_vyskrtavanie = Vyskrtavanie.VSETKO;
            }
            // If moving the slider raises ValueChanged, that handler runs at depth 2. Its
            // UpdateReportovac call sees 1 and returns, so only the call below, at depth 0, sends
            // the command.
            UpdateSlider();
            UpdateButtons();
            m_updating--;
            UpdateReportovac();
		}
		#endregion
        private void UpdateReportovac()
        {
            if (m_updating > 0) return;
            SetVyskrtavanie(m_DBR, m_vyskrtavanie);
        }

        /// <summary>
        /// VSETKO and ZAPNUTE set the shared print flag, NIC and VYPNUTE clear it, and NENASTAVENE
        /// leaves it unchanged. The command carries both the flag and the enum number; for example,
        /// VSETKO sends checked="1" vyskrtavanie="3", and NIC sends checked="0" vyskrtavanie="2".
        /// </summary>
        public static void SetVyskrtavanie(AxDBREPORTSLib.AxDBReports dbr, Vyskrtavanie vyskrt)
        {
            if (vyskrt == Vyskrtavanie.VSETKO || vyskrt == Vyskrtavanie.ZAPNUTE)
            {
                DataFormat.pref_vyskrtavat_vysvedcenia = true;
            }
            else
            if (vyskrt == Vyskrtavanie.NIC || vyskrt == Vyskrtavanie.VYPNUTE)
            {
                DataFormat.pref_vyskrtavat_vysvedcenia = false;
            }
            dbr.ZoomAddValue("CMD:<data cmd=\"Vyskrt\" checked=\"" + (DataFormat.pref_vyskrtavat_vysvedcenia ? 1 : 0) + "\" vyskrtavanie=\"" + ((int)vyskrt) + "\"></data>");
        }

        /// <summary>
        /// This reads only the shared flag, so it can return ZAPNUTE or VYPNUTE but never NIC or
        /// VSETKO.
        /// </summary>
        public static Vyskrtavanie GetVyskrtavanie()
        {
            if (DataFormat.pref_vyskrtavat_vysvedcenia)
            {
                return Vyskrtavanie.ZAPNUTE;
            }
            else
            {
                return Vyskrtavanie.VYPNUTE;
            }
        }

        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocNorreVo(1599);
        }

		#region Windows Form Designer generated code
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

		private void InitializeComponent()
		{
			this.panelMain = new DevComponents.DotNetBar.PanelEx();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.groupVyskrtavanie = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.btnVyskrtVypnute = new DevComponents.DotNetBar.ButtonX();
			this.btnVyskrtNic = new DevComponents.DotNetBar.ButtonX();
			this.btnVyskrtZapnute = new DevComponents.DotNetBar.ButtonX();
			this.btnVyskrtVsetko = new DevComponents.DotNetBar.ButtonX();
			this.sliderVyskrtavanie = new DevComponents.DotNetBar.Controls.Slider();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.panelMain.SuspendLayout();
			this.groupVyskrtavanie.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelMain.Controls.Add(this.linkPomoc);
			this.panelMain.Controls.Add(this.groupVyskrtavanie);
			this.panelMain.Controls.Add(this.btnCancel);
			this.panelMain.Controls.Add(this.btnOK);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(634, 266);
			this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelMain.Style.GradientAngle = 90;
			this.panelMain.TabIndex = 0;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPomoc.AutoSize = true;
			this.linkPomoc.Location = new System.Drawing.Point(9, 241);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(46, 13);
			this.linkPomoc.TabIndex = 3;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// groupVyskrtavanie
			// 
			this.groupVyskrtavanie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupVyskrtavanie.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupVyskrtavanie.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupVyskrtavanie.Controls.Add(this.btnVyskrtVypnute);
			this.groupVyskrtavanie.Controls.Add(this.btnVyskrtNic);
			this.groupVyskrtavanie.Controls.Add(this.btnVyskrtZapnute);
			this.groupVyskrtavanie.Controls.Add(this.btnVyskrtVsetko);
			this.groupVyskrtavanie.Controls.Add(this.sliderVyskrtavanie);
			this.groupVyskrtavanie.Location = new System.Drawing.Point(12, 12);
			this.groupVyskrtavanie.Name = "groupVyskrtavanie";
			this.groupVyskrtavanie.Size = new System.Drawing.Size(610, 204);
			// 
			// 
			// 
			this.groupVyskrtavanie.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupVyskrtavanie.Style.BackColorGradientAngle = 90;
			this.groupVyskrtavanie.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupVyskrtavanie.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupVyskrtavanie.Style.BorderBottomWidth = 1;
			this.groupVyskrtavanie.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupVyskrtavanie.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupVyskrtavanie.Style.BorderLeftWidth = 1;
			this.groupVyskrtavanie.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupVyskrtavanie.Style.BorderRightWidth = 1;
			this.groupVyskrtavanie.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupVyskrtavanie.Style.BorderTopWidth = 1;
			this.groupVyskrtavanie.Style.Class = "";
			this.groupVyskrtavanie.Style.CornerDiameter = 4;
			this.groupVyskrtavanie.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupVyskrtavanie.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupVyskrtavanie.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.groupVyskrtavanie.StyleMouseDown.Class = "";
			this.groupVyskrtavanie.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupVyskrtavanie.StyleMouseOver.Class = "";
			this.groupVyskrtavanie.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupVyskrtavanie.TabIndex = 2;
			this.groupVyskrtavanie.Text = "Parafovanie";
			// 
			// btnVyskrtVypnute
			// 
			this.btnVyskrtVypnute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVyskrtVypnute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVyskrtVypnute.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnVyskrtVypnute.Location = new System.Drawing.Point(55, 99);
			this.btnVyskrtVypnute.Name = "btnVyskrtVypnute";
			this.btnVyskrtVypnute.Size = new System.Drawing.Size(532, 32);
			this.btnVyskrtVypnute.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnVyskrtVypnute.TabIndex = 8;
			this.btnVyskrtVypnute.Text = "Vyškrtnúť iba zvyšky viacriadkových polí (napr. meno školy na dva riadky - vyškrt" +
				"núť nevyužitý riadok)";
			this.btnVyskrtVypnute.Click += new System.EventHandler(this.btnVyskrt_Click);
			// 
			// btnVyskrtNic
			// 
			this.btnVyskrtNic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVyskrtNic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVyskrtNic.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnVyskrtNic.Location = new System.Drawing.Point(55, 141);
			this.btnVyskrtNic.Name = "btnVyskrtNic";
			this.btnVyskrtNic.Size = new System.Drawing.Size(532, 32);
			this.btnVyskrtNic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnVyskrtNic.TabIndex = 10;
			this.btnVyskrtNic.Text = "Nevyškrtávať vôbec nič";
			this.btnVyskrtNic.Click += new System.EventHandler(this.btnVyskrt_Click);
			// 
			// btnVyskrtZapnute
			// 
			this.btnVyskrtZapnute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVyskrtZapnute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVyskrtZapnute.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnVyskrtZapnute.Location = new System.Drawing.Point(55, 56);
			this.btnVyskrtZapnute.Name = "btnVyskrtZapnute";
			this.btnVyskrtZapnute.Size = new System.Drawing.Size(532, 32);
			this.btnVyskrtZapnute.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnVyskrtZapnute.TabIndex = 6;
			this.btnVyskrtZapnute.Text = "Automatické rozhodovanie - vyškrtnúť tie prázdne políčka, ktoré nemá zmysel dopis" +
				"ovať rukou";
			this.btnVyskrtZapnute.Click += new System.EventHandler(this.btnVyskrt_Click);
			// 
			// btnVyskrtVsetko
			// 
			this.btnVyskrtVsetko.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVyskrtVsetko.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVyskrtVsetko.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnVyskrtVsetko.Location = new System.Drawing.Point(55, 13);
			this.btnVyskrtVsetko.Name = "btnVyskrtVsetko";
			this.btnVyskrtVsetko.Size = new System.Drawing.Size(532, 32);
			this.btnVyskrtVsetko.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnVyskrtVsetko.TabIndex = 4;
			this.btnVyskrtVsetko.Text = "Vyškrtnúť všetky prázdne políčka";
			this.btnVyskrtVsetko.Click += new System.EventHandler(this.btnVyskrt_Click);
			// 
			// sliderVyskrtavanie
			// 
			// 
			// 
			// 
			this.sliderVyskrtavanie.BackgroundStyle.Class = "";
			this.sliderVyskrtavanie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.sliderVyskrtavanie.Location = new System.Drawing.Point(3, -32);
			this.sliderVyskrtavanie.Maximum = 4;
			this.sliderVyskrtavanie.Minimum = 1;
			this.sliderVyskrtavanie.Name = "sliderVyskrtavanie";
			this.sliderVyskrtavanie.Size = new System.Drawing.Size(40, 211);
			this.sliderVyskrtavanie.SliderOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.sliderVyskrtavanie.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sliderVyskrtavanie.TabIndex = 2;
			this.sliderVyskrtavanie.Value = 0;
			this.sliderVyskrtavanie.ValueChanged += new System.EventHandler(this.sliderVyskrtavanie_ValueChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(503, 231);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(119, 23);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(370, 231);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(119, 23);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			// 
			// frmVyskrtavanie
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(634, 266);
			this.Controls.Add(this.panelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVyskrtavanie";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vlastnosti tlače";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.groupVyskrtavanie.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

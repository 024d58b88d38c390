namespace agenda2 {
	partial class frmCestovneVykaz {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCestovneVykaz));
			this.panel = new DevComponents.DotNetBar.PanelEx();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.checkAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkSelected = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelNadpis = new DevComponents.DotNetBar.LabelX();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.CanvasColor = System.Drawing.SystemColors.Control;
			this.panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panel.Controls.Add(this.labelNadpis);
			this.panel.Controls.Add(this.checkSelected);
			this.panel.Controls.Add(this.checkAll);
			this.panel.Controls.Add(this.linkPomoc);
			this.panel.Controls.Add(this.btnCancel);
			this.panel.Controls.Add(this.btnOK);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(468, 186);
			this.panel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panel.Style.GradientAngle = 90;
			this.panel.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOK.Location = new System.Drawing.Point(197, 151);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(123, 23);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK, vytvoriť výkaz";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(332, 151);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(123, 23);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomoc.AutoSize = true;
			this.linkPomoc.Location = new System.Drawing.Point(409, 15);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(46, 13);
			this.linkPomoc.TabIndex = 2;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// checkAll
			// 
			// 
			// 
			// 
			this.checkAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkAll.Checked = true;
			this.checkAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAll.CheckValue = "Y";
			this.checkAll.Location = new System.Drawing.Point(39, 72);
			this.checkAll.Name = "checkAll";
			this.checkAll.Size = new System.Drawing.Size(359, 23);
			this.checkAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.checkAll.TabIndex = 3;
			this.checkAll.Text = "Exportovať všetkých žiakov školy";
			// 
			// checkSelected
			// 
			// 
			// 
			// 
			this.checkSelected.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkSelected.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkSelected.Location = new System.Drawing.Point(39, 101);
			this.checkSelected.Name = "checkSelected";
			this.checkSelected.Size = new System.Drawing.Size(359, 23);
			this.checkSelected.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.checkSelected.TabIndex = 4;
			this.checkSelected.Text = "Exportovať označených žiakov - počet: %d";
			// 
			// labelNadpis
			// 
			// 
			// 
			// 
			this.labelNadpis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelNadpis.Location = new System.Drawing.Point(19, 20);
			this.labelNadpis.Name = "labelNadpis";
			this.labelNadpis.Size = new System.Drawing.Size(379, 46);
			this.labelNadpis.TabIndex = 5;
			this.labelNadpis.Text = "Automatická príprava formuláru pre zriaďovateľa za účelom úhrady cestovných náklad" +
				"ov na dopravu žiakov základnej školy";
			this.labelNadpis.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.labelNadpis.WordWrap = true;
			// 
			// frmCestovneVykaz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(468, 186);
			this.Controls.Add(this.panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCestovneVykaz";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Výkaz cestovných nákladov žiakov";
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private DevComponents.DotNetBar.PanelEx panel;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.LabelX labelNadpis;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkSelected;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkAll;
	}
}

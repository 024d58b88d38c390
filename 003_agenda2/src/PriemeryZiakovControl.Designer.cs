namespace agenda2
{
    partial class PriemeryZiakovControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.groupPolrok = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkPolrok2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkPolrok1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelHeader = new DevComponents.DotNetBar.LabelX();
            this.groupPredmet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkPredmetyVybrane = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkPredmetyVsetky = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.listPredmety = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.groupRoky = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelRokyInfo = new DevComponents.DotNetBar.LabelX();
            this.labelRoky = new DevComponents.DotNetBar.LabelX();
            this.roky = new DevComponents.Editors.IntegerInput();
            this.checkPredmetyKomisia = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboKomisia = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.checkZdruzenePolroky = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPolrok.SuspendLayout();
            this.groupPredmet.SuspendLayout();
            this.groupRoky.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.roky ) ).BeginInit();
            this.SuspendLayout();
            // 
            // groupPolrok
            // 
            this.groupPolrok.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPolrok.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPolrok.Controls.Add( this.checkZdruzenePolroky );
            this.groupPolrok.Controls.Add( this.checkPolrok2 );
            this.groupPolrok.Controls.Add( this.checkPolrok1 );
            this.groupPolrok.Location = new System.Drawing.Point( 12, 56 );
            this.groupPolrok.Name = "groupPolrok";
            this.groupPolrok.Size = new System.Drawing.Size( 105, 79 );
            this.groupPolrok.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPolrok.Style.BackColorGradientAngle = 90;
            this.groupPolrok.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPolrok.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPolrok.Style.BorderBottomWidth = 1;
            this.groupPolrok.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPolrok.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPolrok.Style.BorderLeftWidth = 1;
            this.groupPolrok.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPolrok.Style.BorderRightWidth = 1;
            this.groupPolrok.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPolrok.Style.BorderTopWidth = 1;
            this.groupPolrok.Style.CornerDiameter = 4;
            this.groupPolrok.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPolrok.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPolrok.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPolrok.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPolrok.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPolrok.TabIndex = 0;
            this.groupPolrok.Text = "Polrok";
            // 
            // checkPolrok2
            // 
            this.checkPolrok2.BackColor = System.Drawing.Color.Transparent;
            this.checkPolrok2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPolrok2.Checked = true;
            this.checkPolrok2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPolrok2.CheckValue = "Y";
            this.checkPolrok2.Location = new System.Drawing.Point( 4, 20 );
            this.checkPolrok2.Name = "checkPolrok2";
            this.checkPolrok2.Size = new System.Drawing.Size( 93, 17 );
            this.checkPolrok2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkPolrok2.TabIndex = 1;
            this.checkPolrok2.Text = "2. polrok";
            this.checkPolrok2.CheckedChanged += new System.EventHandler( this.checkPolrok_CheckedChanged );
            // 
            // checkPolrok1
            // 
            this.checkPolrok1.BackColor = System.Drawing.Color.Transparent;
            this.checkPolrok1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPolrok1.Checked = true;
            this.checkPolrok1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPolrok1.CheckValue = "Y";
            this.checkPolrok1.Location = new System.Drawing.Point( 4, 1 );
            this.checkPolrok1.Name = "checkPolrok1";
            this.checkPolrok1.Size = new System.Drawing.Size( 93, 17 );
            this.checkPolrok1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkPolrok1.TabIndex = 0;
            this.checkPolrok1.Text = "1. polrok";
            this.checkPolrok1.CheckedChanged += new System.EventHandler( this.checkPolrok_CheckedChanged );
            // 
            // labelHeader
            // 
            this.labelHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelHeader.Location = new System.Drawing.Point( 12, 6 );
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size( 215, 41 );
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "<font size=\"+3\">Známky na vysvedčení</font>";
            // 
            // groupPredmet
            // 
            this.groupPredmet.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.groupPredmet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPredmet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPredmet.Controls.Add( this.comboKomisia );
            this.groupPredmet.Controls.Add( this.checkPredmetyKomisia );
            this.groupPredmet.Controls.Add( this.checkPredmetyVybrane );
            this.groupPredmet.Controls.Add( this.checkPredmetyVsetky );
            this.groupPredmet.Controls.Add( this.listPredmety );
            this.groupPredmet.Location = new System.Drawing.Point( 345, 6 );
            this.groupPredmet.Name = "groupPredmet";
            this.groupPredmet.Size = new System.Drawing.Size( 348, 129 );
            this.groupPredmet.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPredmet.Style.BackColorGradientAngle = 90;
            this.groupPredmet.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPredmet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPredmet.Style.BorderBottomWidth = 1;
            this.groupPredmet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPredmet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPredmet.Style.BorderLeftWidth = 1;
            this.groupPredmet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPredmet.Style.BorderRightWidth = 1;
            this.groupPredmet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPredmet.Style.BorderTopWidth = 1;
            this.groupPredmet.Style.CornerDiameter = 4;
            this.groupPredmet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPredmet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPredmet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPredmet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPredmet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPredmet.TabIndex = 2;
            this.groupPredmet.Text = "Predmety";
            // 
            // checkPredmetyVybrane
            // 
            this.checkPredmetyVybrane.BackColor = System.Drawing.Color.Transparent;
            this.checkPredmetyVybrane.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPredmetyVybrane.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkPredmetyVybrane.Location = new System.Drawing.Point( 10, 34 );
            this.checkPredmetyVybrane.Name = "checkPredmetyVybrane";
            this.checkPredmetyVybrane.Size = new System.Drawing.Size( 110, 23 );
            this.checkPredmetyVybrane.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkPredmetyVybrane.TabIndex = 2;
            this.checkPredmetyVybrane.Text = "Vybrané predmety:";
            this.checkPredmetyVybrane.CheckedChanged += new System.EventHandler( this.checkPredmety_CheckedChanged );
            // 
            // checkPredmetyVsetky
            // 
            this.checkPredmetyVsetky.BackColor = System.Drawing.Color.Transparent;
            this.checkPredmetyVsetky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPredmetyVsetky.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkPredmetyVsetky.Checked = true;
            this.checkPredmetyVsetky.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPredmetyVsetky.CheckValue = "Y";
            this.checkPredmetyVsetky.Location = new System.Drawing.Point( 10, 8 );
            this.checkPredmetyVsetky.Name = "checkPredmetyVsetky";
            this.checkPredmetyVsetky.Size = new System.Drawing.Size( 110, 23 );
            this.checkPredmetyVsetky.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkPredmetyVsetky.TabIndex = 1;
            this.checkPredmetyVsetky.Text = "Všetky predmety";
            this.checkPredmetyVsetky.CheckedChanged += new System.EventHandler( this.checkPredmety_CheckedChanged );
            // 
            // listPredmety
            // 
            this.listPredmety.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.listPredmety.Border.Class = "ListViewBorder";
            this.listPredmety.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listPredmety.CheckBoxes = true;
            this.listPredmety.Location = new System.Drawing.Point( 136, 5 );
            this.listPredmety.Name = "listPredmety";
            this.listPredmety.Size = new System.Drawing.Size( 203, 99 );
            this.listPredmety.TabIndex = 0;
            this.listPredmety.UseCompatibleStateImageBehavior = false;
            this.listPredmety.View = System.Windows.Forms.View.List;
            this.listPredmety.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler( this.listPredmety_ItemChecked );
            // 
            // groupRoky
            // 
            this.groupRoky.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.groupRoky.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRoky.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupRoky.Controls.Add( this.labelRokyInfo );
            this.groupRoky.Controls.Add( this.labelRoky );
            this.groupRoky.Controls.Add( this.roky );
            this.groupRoky.Location = new System.Drawing.Point( 123, 56 );
            this.groupRoky.Name = "groupRoky";
            this.groupRoky.Size = new System.Drawing.Size( 216, 79 );
            this.groupRoky.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupRoky.Style.BackColorGradientAngle = 90;
            this.groupRoky.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupRoky.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRoky.Style.BorderBottomWidth = 1;
            this.groupRoky.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRoky.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRoky.Style.BorderLeftWidth = 1;
            this.groupRoky.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRoky.Style.BorderRightWidth = 1;
            this.groupRoky.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRoky.Style.BorderTopWidth = 1;
            this.groupRoky.Style.CornerDiameter = 4;
            this.groupRoky.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRoky.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRoky.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRoky.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRoky.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRoky.TabIndex = 3;
            this.groupRoky.Text = "Roky";
            // 
            // labelRokyInfo
            // 
            this.labelRokyInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelRokyInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRokyInfo.Location = new System.Drawing.Point( 8, 34 );
            this.labelRokyInfo.Name = "labelRokyInfo";
            this.labelRokyInfo.Size = new System.Drawing.Size( 196, 21 );
            this.labelRokyInfo.TabIndex = 3;
            this.labelRokyInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelRoky
            // 
            this.labelRoky.BackColor = System.Drawing.Color.Transparent;
            this.labelRoky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRoky.Location = new System.Drawing.Point( 4, 4 );
            this.labelRoky.Name = "labelRoky";
            this.labelRoky.Size = new System.Drawing.Size( 139, 23 );
            this.labelRoky.TabIndex = 2;
            this.labelRoky.Text = "Počet zobrazených rokov:";
            // 
            // roky
            // 
            this.roky.BackgroundStyle.Class = "DateTimeInputBackground";
            this.roky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.roky.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.roky.Location = new System.Drawing.Point( 145, 6 );
            this.roky.MaxValue = 10;
            this.roky.MinValue = 1;
            this.roky.Name = "roky";
            this.roky.ShowUpDown = true;
            this.roky.Size = new System.Drawing.Size( 62, 20 );
            this.roky.TabIndex = 1;
            this.roky.Value = 1;
            this.roky.ValueChanged += new System.EventHandler( this.roky_ValueChanged );
            // 
            // checkPredmetyKomisia
            // 
            this.checkPredmetyKomisia.BackColor = System.Drawing.Color.Transparent;
            this.checkPredmetyKomisia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPredmetyKomisia.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkPredmetyKomisia.Location = new System.Drawing.Point( 10, 59 );
            this.checkPredmetyKomisia.Name = "checkPredmetyKomisia";
            this.checkPredmetyKomisia.Size = new System.Drawing.Size( 110, 23 );
            this.checkPredmetyKomisia.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkPredmetyKomisia.TabIndex = 3;
            this.checkPredmetyKomisia.Text = "Podľa komisie:";
            this.checkPredmetyKomisia.CheckedChanged += new System.EventHandler( this.checkPredmety_CheckedChanged );
            // 
            // comboKomisia
            // 
            this.comboKomisia.DisplayMember = "Text";
            this.comboKomisia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboKomisia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKomisia.Enabled = false;
            this.comboKomisia.FormattingEnabled = true;
            this.comboKomisia.ItemHeight = 14;
            this.comboKomisia.Location = new System.Drawing.Point( 10, 84 );
            this.comboKomisia.Name = "comboKomisia";
            this.comboKomisia.Size = new System.Drawing.Size( 121, 20 );
            this.comboKomisia.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboKomisia.TabIndex = 4;
            this.comboKomisia.SelectedIndexChanged += new System.EventHandler( this.comboKomisia_SelectedIndexChanged );
            // 
            // linkPomoc
            // 
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point( 278, 9 );
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size( 46, 13 );
            this.linkPomoc.TabIndex = 4;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkPomoc_LinkClicked );
            // 
            // checkZdruzenePolroky
            // 
            this.checkZdruzenePolroky.BackColor = System.Drawing.Color.Transparent;
            this.checkZdruzenePolroky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkZdruzenePolroky.Location = new System.Drawing.Point( 4, 39 );
            this.checkZdruzenePolroky.Name = "checkZdruzenePolroky";
            this.checkZdruzenePolroky.Size = new System.Drawing.Size( 93, 17 );
            this.checkZdruzenePolroky.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkZdruzenePolroky.TabIndex = 2;
            this.checkZdruzenePolroky.Text = "Združiť polroky";
            this.checkZdruzenePolroky.CheckedChanged += new System.EventHandler( this.checkZdruzenePolroky_CheckedChanged );
            // 
            // PriemeryZiakovControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.linkPomoc );
            this.Controls.Add( this.groupRoky );
            this.Controls.Add( this.groupPredmet );
            this.Controls.Add( this.labelHeader );
            this.Controls.Add( this.groupPolrok );
            this.Name = "PriemeryZiakovControl";
            this.Size = new System.Drawing.Size( 696, 138 );
            this.groupPolrok.ResumeLayout( false );
            this.groupPredmet.ResumeLayout( false );
            this.groupRoky.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.roky ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPolrok;
        private DevComponents.DotNetBar.LabelX labelHeader;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPredmet;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRoky;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkPolrok2;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkPolrok1;
        private DevComponents.DotNetBar.LabelX labelRokyInfo;
        private DevComponents.DotNetBar.LabelX labelRoky;
        public DevComponents.Editors.IntegerInput roky;
        private DevComponents.DotNetBar.Controls.ListViewEx listPredmety;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkPredmetyVybrane;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkPredmetyVsetky;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboKomisia;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkPredmetyKomisia;
        private System.Windows.Forms.LinkLabel linkPomoc;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkZdruzenePolroky;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace agenda2
{
	public partial class frmGenerickeTlacivo : System.Windows.Forms.Form
	{
		
		#region Windows Form Designer generated code
        private System.Collections.Generic.Dictionary<string, DevComponents.DotNetBar.Controls.CheckBoxX> m_zobrazitSekcieCheckBox = new System.Collections.Generic.Dictionary<string, DevComponents.DotNetBar.Controls.CheckBoxX>();

		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
        private DevComponents.DotNetBar.PanelEx panelHlavny;
        private DevComponents.DotNetBar.PanelEx panelButtons;
        private System.Windows.Forms.ImageList imageVlajky;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ExpandablePanel panelJazyk;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        private DevComponents.DotNetBar.Controls.CheckBoxX checkPolrok2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkPolrok1;
        private DevComponents.DotNetBar.ExpandablePanel panelPredmety;

        private DevComponents.DotNetBar.Controls.CheckBoxX checkVzdelavacieOblasti;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkSekcia;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkPredmetySpravanie;
        private DevComponents.DotNetBar.ExpandablePanel panelVlastnosti;
        private DevComponents.DotNetBar.LabelX labelTypTlaciva;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboTypTlaciva;
        private DevComponents.DotNetBar.ExpandablePanel panelSekcie;

        private DevComponents.DotNetBar.ButtonX btnJazykSK;
        private DevComponents.DotNetBar.ButtonX btnJazykSPA;
        private DevComponents.DotNetBar.ButtonX btnJazykMAD;
        private DevComponents.DotNetBar.ButtonX btnJazykFRA;
        private DevComponents.DotNetBar.ButtonX btnJazykANG;
        private DevComponents.DotNetBar.ButtonX btnJazykBUL;
        private DevComponents.DotNetBar.ButtonX btnJazykRUS;
        private DevComponents.DotNetBar.ButtonX btnJazykUKR;
        private DevComponents.DotNetBar.ButtonX btnJazykNEM;
        private DevComponents.DotNetBar.ButtonX btnJazykTAL;

        private DevComponents.DotNetBar.ButtonX btnJazykRSN;
        private DevComponents.DotNetBar.ExpandablePanel panelFormular;
        private DevComponents.DotNetBar.Controls.CheckBoxX radioTlacNormal;
        private DevComponents.DotNetBar.Controls.CheckBoxX radioTlacVzor;

        private DevComponents.DotNetBar.Controls.ComboBoxEx comboPredpis;
        private DevComponents.DotNetBar.LabelX labelPredpis;

        private DevComponents.DotNetBar.LabelX labelTlacVzor;
        private DevComponents.DotNetBar.LabelX labelTlacNormal;
        private DevComponents.DotNetBar.ExpandablePanel panelMaturitnePredmety;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkPraktickaCast;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkJazykSkusky;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPolrok;

        private DevComponents.DotNetBar.Controls.CheckBoxX radioTlacHlavicka;
        private DevComponents.DotNetBar.LabelX labelTlacHlavicka;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkPeciatkaRiaditel;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkQRkod;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStandardUniVariant;
        private DevComponents.DotNetBar.LabelX labelStandardUniVariant;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenerickeTlacivo));
            this.panelHlavny = new DevComponents.DotNetBar.PanelEx();
            this.panelFormular = new DevComponents.DotNetBar.ExpandablePanel();
            this.radioTlacHlavicka = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelTlacHlavicka = new DevComponents.DotNetBar.LabelX();
            this.radioTlacNormal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioTlacVzor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelTlacNormal = new DevComponents.DotNetBar.LabelX();
            this.labelTlacVzor = new DevComponents.DotNetBar.LabelX();
            this.panelMaturitnePredmety = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkPraktickaCast = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkJazykSkusky = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelPredmety = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelPredpis = new DevComponents.DotNetBar.LabelX();
            this.comboPredpis = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkPredmetySpravanie = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkVzdelavacieOblasti = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelSekcie = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkSekcia = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelVlastnosti = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelStandardUniVariant = new DevComponents.DotNetBar.LabelX();
            this.comboStandardUniVariant = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPolrok = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkQRkod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkPeciatkaRiaditel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkPolrok1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkPolrok2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelTypTlaciva = new DevComponents.DotNetBar.LabelX();
            this.comboTypTlaciva = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelJazyk = new DevComponents.DotNetBar.ExpandablePanel();
            this.btnJazykRSN = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykBUL = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykRUS = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykUKR = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykNEM = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykTAL = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykANG = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykFRA = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykSPA = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykMAD = new DevComponents.DotNetBar.ButtonX();
            this.btnJazykSK = new DevComponents.DotNetBar.ButtonX();
            this.panelButtons = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.imageVlajky = new System.Windows.Forms.ImageList(this.components);
            this.panelHlavny.SuspendLayout();
            this.panelFormular.SuspendLayout();
            this.panelMaturitnePredmety.SuspendLayout();
            this.panelPredmety.SuspendLayout();
            this.panelSekcie.SuspendLayout();
            this.panelVlastnosti.SuspendLayout();
            this.groupPolrok.SuspendLayout();
            this.panelJazyk.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHlavny
            // 
            this.panelHlavny.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHlavny.AutoScroll = true;
            this.panelHlavny.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelHlavny.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelHlavny.Controls.Add(this.panelFormular);
            this.panelHlavny.Controls.Add(this.panelMaturitnePredmety);
            this.panelHlavny.Controls.Add(this.panelPredmety);
            this.panelHlavny.Controls.Add(this.panelSekcie);
            this.panelHlavny.Controls.Add(this.panelVlastnosti);
            this.panelHlavny.Controls.Add(this.panelJazyk);
            this.panelHlavny.Location = new System.Drawing.Point(0, 0);
            this.panelHlavny.Name = "panelHlavny";
            this.panelHlavny.Size = new System.Drawing.Size(464, 412);
            this.panelHlavny.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelHlavny.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelHlavny.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelHlavny.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelHlavny.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelHlavny.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelHlavny.Style.GradientAngle = 90;
            this.panelHlavny.TabIndex = 0;
            // 
            // panelFormular
            // 
            this.panelFormular.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFormular.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelFormular.Controls.Add(this.radioTlacHlavicka);
            this.panelFormular.Controls.Add(this.labelTlacHlavicka);
            this.panelFormular.Controls.Add(this.radioTlacNormal);
            this.panelFormular.Controls.Add(this.radioTlacVzor);
            this.panelFormular.Controls.Add(this.labelTlacNormal);
            this.panelFormular.Controls.Add(this.labelTlacVzor);
            this.panelFormular.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormular.ExpandOnTitleClick = true;
            this.panelFormular.Location = new System.Drawing.Point(0, 689);
            this.panelFormular.Name = "panelFormular";
            this.panelFormular.Size = new System.Drawing.Size(447, 176);
            this.panelFormular.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFormular.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelFormular.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelFormular.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelFormular.Style.GradientAngle = 90;
            this.panelFormular.TabIndex = 4;
            this.panelFormular.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFormular.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelFormular.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelFormular.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelFormular.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFormular.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFormular.TitleStyle.GradientAngle = 90;
            this.panelFormular.TitleText = "Formulár či tlačivo";
            // 
            // radioTlacHlavicka
            // 
            this.radioTlacHlavicka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioTlacHlavicka.BackColor = System.Drawing.Color.Transparent;
            this.radioTlacHlavicka.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioTlacHlavicka.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTlacHlavicka.Location = new System.Drawing.Point(12, 125);
            this.radioTlacHlavicka.Name = "radioTlacHlavicka";
            this.radioTlacHlavicka.Size = new System.Drawing.Size(423, 20);
            this.radioTlacHlavicka.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.radioTlacHlavicka.TabIndex = 4;
            this.radioTlacHlavicka.Text = "Tlačivo s hlavičkou";
            // 
            // labelTlacHlavicka
            // 
            this.labelTlacHlavicka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTlacHlavicka.BackColor = System.Drawing.Color.Transparent;
            this.labelTlacHlavicka.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTlacHlavicka.Location = new System.Drawing.Point(29, 145);
            this.labelTlacHlavicka.Name = "labelTlacHlavicka";
            this.labelTlacHlavicka.Size = new System.Drawing.Size(415, 29);
            this.labelTlacHlavicka.TabIndex = 5;
            this.labelTlacHlavicka.Text = " - tlačiť formulár aj so základným údajmi v hlavičke. Zdarma  - najmä pre používa" +
                "teľov nezaregistrovanej verzie programu evbeRaAgenda.";
            this.labelTlacHlavicka.WordWrap = true;
            // 
            // radioTlacNormal
            // 
            this.radioTlacNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioTlacNormal.BackColor = System.Drawing.Color.Transparent;
            this.radioTlacNormal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioTlacNormal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTlacNormal.Checked = true;
            this.radioTlacNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioTlacNormal.CheckValue = "Y";
            this.radioTlacNormal.Location = new System.Drawing.Point(12, 30);
            this.radioTlacNormal.Name = "radioTlacNormal";
            this.radioTlacNormal.Size = new System.Drawing.Size(423, 20);
            this.radioTlacNormal.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.radioTlacNormal.TabIndex = 1;
            this.radioTlacNormal.Text = "Normálna tlač";
            this.radioTlacNormal.CheckedChanged += new System.EventHandler(this.radioTlacNormalVzor_CheckedChanged);
            // 
            // radioTlacVzor
            // 
            this.radioTlacVzor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioTlacVzor.BackColor = System.Drawing.Color.Transparent;
            this.radioTlacVzor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioTlacVzor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTlacVzor.Location = new System.Drawing.Point(12, 72);
            this.radioTlacVzor.Name = "radioTlacVzor";
            this.radioTlacVzor.Size = new System.Drawing.Size(423, 20);
            this.radioTlacVzor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.radioTlacVzor.TabIndex = 0;
            this.radioTlacVzor.Text = "Iba tlačivo";
            this.radioTlacVzor.CheckedChanged += new System.EventHandler(this.radioTlacNormalVzor_CheckedChanged);
            // 
            // labelTlacNormal
            // 
            this.labelTlacNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTlacNormal.BackColor = System.Drawing.Color.Transparent;
            this.labelTlacNormal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTlacNormal.Location = new System.Drawing.Point(29, 50);
            this.labelTlacNormal.Name = "labelTlacNormal";
            this.labelTlacNormal.Size = new System.Drawing.Size(415, 19);
            this.labelTlacNormal.TabIndex = 2;
            this.labelTlacNormal.Text = " - tlačiť komplet celé tlačivo s formulárom aj s vypísanými údajmi";
            this.labelTlacNormal.WordWrap = true;
            // 
            // labelTlacVzor
            // 
            this.labelTlacVzor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTlacVzor.BackColor = System.Drawing.Color.Transparent;
            this.labelTlacVzor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTlacVzor.Location = new System.Drawing.Point(29, 92);
            this.labelTlacVzor.Name = "labelTlacVzor";
            this.labelTlacVzor.Size = new System.Drawing.Size(415, 29);
            this.labelTlacVzor.TabIndex = 3;
            this.labelTlacVzor.Text = " - tlačiť iba prázdny čistý predtlačený formulár - vzor. Zdarma sa dá vytlačiť fo" +
                "rmulár - najmä pre používateľov nezaregistrovanej verzie programu evbeRaAgenda.";
            this.labelTlacVzor.WordWrap = true;
            // 
            // panelMaturitnePredmety
            // 
            this.panelMaturitnePredmety.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMaturitnePredmety.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelMaturitnePredmety.Controls.Add(this.checkPraktickaCast);
            this.panelMaturitnePredmety.Controls.Add(this.checkJazykSkusky);
            this.panelMaturitnePredmety.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMaturitnePredmety.ExpandOnTitleClick = true;
            this.panelMaturitnePredmety.Location = new System.Drawing.Point(0, 602);
            this.panelMaturitnePredmety.Name = "panelMaturitnePredmety";
            this.panelMaturitnePredmety.Size = new System.Drawing.Size(447, 87);
            this.panelMaturitnePredmety.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMaturitnePredmety.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelMaturitnePredmety.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelMaturitnePredmety.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelMaturitnePredmety.Style.GradientAngle = 90;
            this.panelMaturitnePredmety.TabIndex = 4;
            this.panelMaturitnePredmety.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMaturitnePredmety.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMaturitnePredmety.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMaturitnePredmety.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelMaturitnePredmety.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMaturitnePredmety.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMaturitnePredmety.TitleStyle.GradientAngle = 90;
            this.panelMaturitnePredmety.TitleText = "Hodnotenie maturitných predmetov";
            this.panelMaturitnePredmety.Visible = false;
            // 
            // checkPraktickaCast
            // 
            this.checkPraktickaCast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkPraktickaCast.BackColor = System.Drawing.Color.Transparent;
            this.checkPraktickaCast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPraktickaCast.Location = new System.Drawing.Point(12, 33);
            this.checkPraktickaCast.Name = "checkPraktickaCast";
            this.checkPraktickaCast.Size = new System.Drawing.Size(423, 21);
            this.checkPraktickaCast.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkPraktickaCast.TabIndex = 1;
            this.checkPraktickaCast.Text = "Uvádzať aj hodnotenie praktickej časti";
            this.checkPraktickaCast.CheckedChanged += new System.EventHandler(this.checkPraktickaCast_CheckedChanged);
            // 
            // checkJazykSkusky
            // 
            this.checkJazykSkusky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkJazykSkusky.BackColor = System.Drawing.Color.Transparent;
            this.checkJazykSkusky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkJazykSkusky.Location = new System.Drawing.Point(12, 60);
            this.checkJazykSkusky.Name = "checkJazykSkusky";
            this.checkJazykSkusky.Size = new System.Drawing.Size(423, 21);
            this.checkJazykSkusky.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkJazykSkusky.TabIndex = 0;
            this.checkJazykSkusky.Text = "Uvádzať aj jazyk skúšky jednotlivého predmetu (vhodné pre bilingválne gymnáziá)";
            this.checkJazykSkusky.CheckedChanged += new System.EventHandler(this.checkPraktickaCast_CheckedChanged);
            // 
            // panelPredmety
            // 
            this.panelPredmety.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelPredmety.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelPredmety.Controls.Add(this.labelPredpis);
            this.panelPredmety.Controls.Add(this.comboPredpis);
            this.panelPredmety.Controls.Add(this.checkPredmetySpravanie);
            this.panelPredmety.Controls.Add(this.checkVzdelavacieOblasti);
            this.panelPredmety.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPredmety.ExpandOnTitleClick = true;
            this.panelPredmety.Location = new System.Drawing.Point(0, 409);
            this.panelPredmety.Name = "panelPredmety";
            this.panelPredmety.Size = new System.Drawing.Size(447, 193);
            this.panelPredmety.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelPredmety.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelPredmety.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelPredmety.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelPredmety.Style.GradientAngle = 90;
            this.panelPredmety.TabIndex = 3;
            this.panelPredmety.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panelPredmety.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelPredmety.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelPredmety.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelPredmety.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelPredmety.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelPredmety.TitleStyle.GradientAngle = 90;
            this.panelPredmety.TitleText = "Predpis formulára";
            this.panelPredmety.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.panel_ExpandedChanged);
            // 
            // labelPredpis
            // 
            this.labelPredpis.BackColor = System.Drawing.Color.Transparent;
            this.labelPredpis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPredpis.Location = new System.Drawing.Point(12, 119);
            this.labelPredpis.Name = "labelPredpis";
            this.labelPredpis.Size = new System.Drawing.Size(423, 68);
            this.labelPredpis.TabIndex = 3;
            this.labelPredpis.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelPredpis.WordWrap = true;
            // 
            // comboPredpis
            // 
            this.comboPredpis.DisplayMember = "Text";
            this.comboPredpis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboPredpis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPredpis.FormattingEnabled = true;
            this.comboPredpis.ItemHeight = 14;
            this.comboPredpis.Location = new System.Drawing.Point(15, 36);
            this.comboPredpis.MaxDropDownItems = 20;
            this.comboPredpis.Name = "comboPredpis";
            this.comboPredpis.Size = new System.Drawing.Size(420, 20);
            this.comboPredpis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.comboPredpis.TabIndex = 2;
            this.comboPredpis.SelectedIndexChanged += new System.EventHandler(this.comboPredpis_SelectedIndexChanged);
            // 
            // checkPredmetySpravanie
            // 
            this.checkPredmetySpravanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkPredmetySpravanie.BackColor = System.Drawing.Color.Transparent;
            this.checkPredmetySpravanie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPredmetySpravanie.Location = new System.Drawing.Point(12, 61);
            this.checkPredmetySpravanie.Name = "checkPredmetySpravanie";
            this.checkPredmetySpravanie.Size = new System.Drawing.Size(423, 23);
            this.checkPredmetySpravanie.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkPredmetySpravanie.TabIndex = 1;
            this.checkPredmetySpravanie.Text = "Uvádzať aj hodnotenia správania";
            // 
            // checkVzdelavacieOblasti
            // 
            this.checkVzdelavacieOblasti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkVzdelavacieOblasti.BackColor = System.Drawing.Color.Transparent;
            this.checkVzdelavacieOblasti.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkVzdelavacieOblasti.Location = new System.Drawing.Point(12, 90);
            this.checkVzdelavacieOblasti.Name = "checkVzdelavacieOblasti";
            this.checkVzdelavacieOblasti.Size = new System.Drawing.Size(423, 23);
            this.checkVzdelavacieOblasti.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkVzdelavacieOblasti.TabIndex = 0;
            this.checkVzdelavacieOblasti.Text = "Uvádzať aj vzdelávacie oblasti predmetov";
            // 
            // panelSekcie
            // 
            this.panelSekcie.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelSekcie.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelSekcie.Controls.Add(this.checkSekcia);
            this.panelSekcie.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSekcie.ExpandOnTitleClick = true;
            this.panelSekcie.Location = new System.Drawing.Point(0, 345);
            this.panelSekcie.Name = "panelSekcie";
            this.panelSekcie.Size = new System.Drawing.Size(447, 64);
            this.panelSekcie.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSekcie.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelSekcie.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelSekcie.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelSekcie.Style.GradientAngle = 90;
            this.panelSekcie.TabIndex = 4;
            this.panelSekcie.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSekcie.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelSekcie.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelSekcie.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelSekcie.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelSekcie.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSekcie.TitleStyle.GradientAngle = 90;
            this.panelSekcie.TitleText = "Časti tlačiva";
            this.panelSekcie.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.panel_ExpandedChanged);
            // 
            // checkSekcia
            // 
            this.checkSekcia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkSekcia.BackColor = System.Drawing.Color.Transparent;
            this.checkSekcia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkSekcia.Location = new System.Drawing.Point(12, 33);
            this.checkSekcia.Name = "checkSekcia";
            this.checkSekcia.Size = new System.Drawing.Size(423, 23);
            this.checkSekcia.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkSekcia.TabIndex = 0;
            this.checkSekcia.Text = "Sekcia";
            this.checkSekcia.Visible = false;
            this.checkSekcia.CheckedChanged += new System.EventHandler(this.checkSekcia_CheckedChanged);
            // 
            // panelVlastnosti
            // 
            this.panelVlastnosti.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelVlastnosti.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelVlastnosti.Controls.Add(this.labelStandardUniVariant);
            this.panelVlastnosti.Controls.Add(this.comboStandardUniVariant);
            this.panelVlastnosti.Controls.Add(this.groupPolrok);
            this.panelVlastnosti.Controls.Add(this.labelTypTlaciva);
            this.panelVlastnosti.Controls.Add(this.comboTypTlaciva);
            this.panelVlastnosti.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVlastnosti.ExpandOnTitleClick = true;
            this.panelVlastnosti.Location = new System.Drawing.Point(0, 192);
            this.panelVlastnosti.Name = "panelVlastnosti";
            this.panelVlastnosti.Size = new System.Drawing.Size(447, 153);
            this.panelVlastnosti.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelVlastnosti.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelVlastnosti.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelVlastnosti.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelVlastnosti.Style.GradientAngle = 90;
            this.panelVlastnosti.TabIndex = 4;
            this.panelVlastnosti.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panelVlastnosti.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelVlastnosti.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelVlastnosti.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelVlastnosti.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelVlastnosti.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelVlastnosti.TitleStyle.GradientAngle = 90;
            this.panelVlastnosti.TitleText = "Vlastnosti";
            this.panelVlastnosti.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.panel_ExpandedChanged);
            // 
            // labelStandardUniVariant
            // 
            this.labelStandardUniVariant.BackColor = System.Drawing.Color.Transparent;
            this.labelStandardUniVariant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStandardUniVariant.Location = new System.Drawing.Point(15, 54);
            this.labelStandardUniVariant.Name = "labelStandardUniVariant";
            this.labelStandardUniVariant.Size = new System.Drawing.Size(75, 23);
            this.labelStandardUniVariant.TabIndex = 4;
            this.labelStandardUniVariant.Text = "Predmety:";
            // 
            // comboStandardUniVariant
            // 
            this.comboStandardUniVariant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboStandardUniVariant.DisplayMember = "Text";
            this.comboStandardUniVariant.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboStandardUniVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStandardUniVariant.FormattingEnabled = true;
            this.comboStandardUniVariant.ItemHeight = 14;
            this.comboStandardUniVariant.Location = new System.Drawing.Point(96, 57);
            this.comboStandardUniVariant.Name = "comboStandardUniVariant";
            this.comboStandardUniVariant.Size = new System.Drawing.Size(339, 20);
            this.comboStandardUniVariant.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.comboStandardUniVariant.TabIndex = 3;
            this.comboStandardUniVariant.SelectedIndexChanged += new System.EventHandler(this.comboStandardUniVariant_SelectedIndexChanged);
            // 
            // groupPolrok
            // 
            this.groupPolrok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPolrok.BackColor = System.Drawing.Color.Transparent;
            this.groupPolrok.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPolrok.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPolrok.Controls.Add(this.checkQRkod);
            this.groupPolrok.Controls.Add(this.checkPeciatkaRiaditel);
            this.groupPolrok.Controls.Add(this.checkPolrok1);
            this.groupPolrok.Controls.Add(this.checkPolrok2);
            this.groupPolrok.Location = new System.Drawing.Point(12, 80);
            this.groupPolrok.Name = "groupPolrok";
            this.groupPolrok.Size = new System.Drawing.Size(423, 67);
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
            this.groupPolrok.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPolrok.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPolrok.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPolrok.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPolrok.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPolrok.TabIndex = 2;
            this.groupPolrok.Text = "Polrok";
            // 
            // checkQRkod
            // 
            this.checkQRkod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkQRkod.BackColor = System.Drawing.Color.Transparent;
            this.checkQRkod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkQRkod.Checked = true;
            this.checkQRkod.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkQRkod.CheckValue = "Y";
            this.checkQRkod.Location = new System.Drawing.Point(137, 24);
            this.checkQRkod.Name = "checkQRkod";
            this.checkQRkod.Size = new System.Drawing.Size(277, 20);
            this.checkQRkod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkQRkod.TabIndex = 3;
            this.checkQRkod.Text = "Tlačiť aj QR kód";
            // 
            // checkPeciatkaRiaditel
            // 
            this.checkPeciatkaRiaditel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkPeciatkaRiaditel.BackColor = System.Drawing.Color.Transparent;
            this.checkPeciatkaRiaditel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPeciatkaRiaditel.Checked = true;
            this.checkPeciatkaRiaditel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPeciatkaRiaditel.CheckValue = "Y";
            this.checkPeciatkaRiaditel.Location = new System.Drawing.Point(137, 2);
            this.checkPeciatkaRiaditel.Name = "checkPeciatkaRiaditel";
            this.checkPeciatkaRiaditel.Size = new System.Drawing.Size(277, 20);
            this.checkPeciatkaRiaditel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkPeciatkaRiaditel.TabIndex = 2;
            this.checkPeciatkaRiaditel.Text = "Rezervovať miesto na pečiatku a podpis riaditeľa";
            // 
            // checkPolrok1
            // 
            this.checkPolrok1.BackColor = System.Drawing.Color.Transparent;
            this.checkPolrok1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPolrok1.Location = new System.Drawing.Point(3, 2);
            this.checkPolrok1.Name = "checkPolrok1";
            this.checkPolrok1.Size = new System.Drawing.Size(128, 20);
            this.checkPolrok1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkPolrok1.TabIndex = 0;
            this.checkPolrok1.Text = "1. polrok";
            this.checkPolrok1.CheckedChanged += new System.EventHandler(this.checkPolrok_CheckedChanged);
            // 
            // checkPolrok2
            // 
            this.checkPolrok2.BackColor = System.Drawing.Color.Transparent;
            this.checkPolrok2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkPolrok2.Location = new System.Drawing.Point(3, 24);
            this.checkPolrok2.Name = "checkPolrok2";
            this.checkPolrok2.Size = new System.Drawing.Size(128, 20);
            this.checkPolrok2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.checkPolrok2.TabIndex = 1;
            this.checkPolrok2.Text = "2. polrok";
            this.checkPolrok2.CheckedChanged += new System.EventHandler(this.checkPolrok_CheckedChanged);
            // 
            // labelTypTlaciva
            // 
            this.labelTypTlaciva.BackColor = System.Drawing.Color.Transparent;
            this.labelTypTlaciva.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTypTlaciva.Location = new System.Drawing.Point(15, 29);
            this.labelTypTlaciva.Name = "labelTypTlaciva";
            this.labelTypTlaciva.Size = new System.Drawing.Size(75, 23);
            this.labelTypTlaciva.TabIndex = 2;
            this.labelTypTlaciva.Text = "Typ tlačiva:";
            // 
            // comboTypTlaciva
            // 
            this.comboTypTlaciva.DisplayMember = "Text";
            this.comboTypTlaciva.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTypTlaciva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTypTlaciva.FormattingEnabled = true;
            this.comboTypTlaciva.ItemHeight = 14;
            this.comboTypTlaciva.Location = new System.Drawing.Point(96, 32);
            this.comboTypTlaciva.MaxDropDownItems = 20;
            this.comboTypTlaciva.Name = "comboTypTlaciva";
            this.comboTypTlaciva.Size = new System.Drawing.Size(234, 20);
            this.comboTypTlaciva.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.comboTypTlaciva.TabIndex = 1;
            this.comboTypTlaciva.SelectedIndexChanged += new System.EventHandler(this.comboTypTlaciva_SelectedIndexChanged);
            // 
            // panelJazyk
            // 
            this.panelJazyk.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelJazyk.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelJazyk.Controls.Add(this.btnJazykRSN);
            this.panelJazyk.Controls.Add(this.btnJazykBUL);
            this.panelJazyk.Controls.Add(this.btnJazykRUS);
            this.panelJazyk.Controls.Add(this.btnJazykUKR);
            this.panelJazyk.Controls.Add(this.btnJazykNEM);
            this.panelJazyk.Controls.Add(this.btnJazykTAL);
            this.panelJazyk.Controls.Add(this.btnJazykANG);
            this.panelJazyk.Controls.Add(this.btnJazykFRA);
            this.panelJazyk.Controls.Add(this.btnJazykSPA);
            this.panelJazyk.Controls.Add(this.btnJazykMAD);
            this.panelJazyk.Controls.Add(this.btnJazykSK);
            this.panelJazyk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelJazyk.ExpandOnTitleClick = true;
            this.panelJazyk.Location = new System.Drawing.Point(0, 0);
            this.panelJazyk.Name = "panelJazyk";
            this.panelJazyk.Size = new System.Drawing.Size(447, 192);
            this.panelJazyk.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelJazyk.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelJazyk.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelJazyk.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelJazyk.Style.GradientAngle = 90;
            this.panelJazyk.TabIndex = 1;
            this.panelJazyk.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panelJazyk.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelJazyk.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelJazyk.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panelJazyk.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelJazyk.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelJazyk.TitleStyle.GradientAngle = 90;
            this.panelJazyk.TitleText = "Jazyk";
            this.panelJazyk.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.panel_ExpandedChanged);
            // 
            // btnJazykRSN
            // 
            this.btnJazykRSN.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykRSN.AutoCheckOnClick = true;
            this.btnJazykRSN.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykRSN.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykRSN.Image")));
            this.btnJazykRSN.Location = new System.Drawing.Point(294, 111);
            this.btnJazykRSN.Name = "btnJazykRSN";
            this.btnJazykRSN.Size = new System.Drawing.Size(136, 32);
            this.btnJazykRSN.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykRSN.TabIndex = 22;
            this.btnJazykRSN.Tag = "RSN";
            this.btnJazykRSN.Text = "rusínsky jazyk";
            this.btnJazykRSN.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykRSN.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykBUL
            // 
            this.btnJazykBUL.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykBUL.AutoCheckOnClick = true;
            this.btnJazykBUL.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykBUL.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykBUL.Image")));
            this.btnJazykBUL.Location = new System.Drawing.Point(294, 73);
            this.btnJazykBUL.Name = "btnJazykBUL";
            this.btnJazykBUL.Size = new System.Drawing.Size(136, 32);
            this.btnJazykBUL.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykBUL.TabIndex = 20;
            this.btnJazykBUL.Tag = "BUL";
            this.btnJazykBUL.Text = "bulharský jazyk";
            this.btnJazykBUL.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykBUL.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykRUS
            // 
            this.btnJazykRUS.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykRUS.AutoCheckOnClick = true;
            this.btnJazykRUS.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykRUS.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykRUS.Image")));
            this.btnJazykRUS.Location = new System.Drawing.Point(294, 35);
            this.btnJazykRUS.Name = "btnJazykRUS";
            this.btnJazykRUS.Size = new System.Drawing.Size(136, 32);
            this.btnJazykRUS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykRUS.TabIndex = 18;
            this.btnJazykRUS.Tag = "RUS";
            this.btnJazykRUS.Text = "ruský jazyk";
            this.btnJazykRUS.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykRUS.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykUKR
            // 
            this.btnJazykUKR.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykUKR.AutoCheckOnClick = true;
            this.btnJazykUKR.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykUKR.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykUKR.Image")));
            this.btnJazykUKR.Location = new System.Drawing.Point(152, 149);
            this.btnJazykUKR.Name = "btnJazykUKR";
            this.btnJazykUKR.Size = new System.Drawing.Size(136, 32);
            this.btnJazykUKR.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykUKR.TabIndex = 16;
            this.btnJazykUKR.Tag = "UKR";
            this.btnJazykUKR.Text = "ukrajinský jazyk";
            this.btnJazykUKR.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykUKR.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykNEM
            // 
            this.btnJazykNEM.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykNEM.AutoCheckOnClick = true;
            this.btnJazykNEM.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykNEM.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykNEM.Image")));
            this.btnJazykNEM.Location = new System.Drawing.Point(152, 111);
            this.btnJazykNEM.Name = "btnJazykNEM";
            this.btnJazykNEM.Size = new System.Drawing.Size(136, 32);
            this.btnJazykNEM.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykNEM.TabIndex = 14;
            this.btnJazykNEM.Tag = "NEM";
            this.btnJazykNEM.Text = "nemecký jazyk";
            this.btnJazykNEM.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykNEM.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykTAL
            // 
            this.btnJazykTAL.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykTAL.AutoCheckOnClick = true;
            this.btnJazykTAL.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykTAL.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykTAL.Image")));
            this.btnJazykTAL.Location = new System.Drawing.Point(152, 73);
            this.btnJazykTAL.Name = "btnJazykTAL";
            this.btnJazykTAL.Size = new System.Drawing.Size(136, 32);
            this.btnJazykTAL.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykTAL.TabIndex = 12;
            this.btnJazykTAL.Tag = "TAL";
            this.btnJazykTAL.Text = "taliansky jazyk";
            this.btnJazykTAL.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykTAL.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykANG
            // 
            this.btnJazykANG.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykANG.AutoCheckOnClick = true;
            this.btnJazykANG.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykANG.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykANG.Image")));
            this.btnJazykANG.Location = new System.Drawing.Point(152, 35);
            this.btnJazykANG.Name = "btnJazykANG";
            this.btnJazykANG.Size = new System.Drawing.Size(136, 32);
            this.btnJazykANG.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykANG.TabIndex = 10;
            this.btnJazykANG.Tag = "ANG";
            this.btnJazykANG.Text = "anglický jazyk";
            this.btnJazykANG.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykANG.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykFRA
            // 
            this.btnJazykFRA.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykFRA.AutoCheckOnClick = true;
            this.btnJazykFRA.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykFRA.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykFRA.Image")));
            this.btnJazykFRA.Location = new System.Drawing.Point(10, 149);
            this.btnJazykFRA.Name = "btnJazykFRA";
            this.btnJazykFRA.Size = new System.Drawing.Size(136, 32);
            this.btnJazykFRA.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykFRA.TabIndex = 8;
            this.btnJazykFRA.Tag = "FRA";
            this.btnJazykFRA.Text = "francúzsky jazyk";
            this.btnJazykFRA.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykFRA.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykSPA
            // 
            this.btnJazykSPA.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykSPA.AutoCheckOnClick = true;
            this.btnJazykSPA.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykSPA.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykSPA.Image")));
            this.btnJazykSPA.Location = new System.Drawing.Point(10, 111);
            this.btnJazykSPA.Name = "btnJazykSPA";
            this.btnJazykSPA.Size = new System.Drawing.Size(136, 32);
            this.btnJazykSPA.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykSPA.TabIndex = 6;
            this.btnJazykSPA.Tag = "SPA";
            this.btnJazykSPA.Text = "španielsky jazyk";
            this.btnJazykSPA.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykSPA.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykMAD
            // 
            this.btnJazykMAD.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykMAD.AutoCheckOnClick = true;
            this.btnJazykMAD.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykMAD.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykMAD.Image")));
            this.btnJazykMAD.Location = new System.Drawing.Point(10, 73);
            this.btnJazykMAD.Name = "btnJazykMAD";
            this.btnJazykMAD.Size = new System.Drawing.Size(136, 32);
            this.btnJazykMAD.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykMAD.TabIndex = 4;
            this.btnJazykMAD.Tag = "MAD";
            this.btnJazykMAD.Text = "maďarský jazyk";
            this.btnJazykMAD.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykMAD.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // btnJazykSK
            // 
            this.btnJazykSK.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnJazykSK.AutoCheckOnClick = true;
            this.btnJazykSK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnJazykSK.Image = ((System.Drawing.Image)(resources.GetObject("btnJazykSK.Image")));
            this.btnJazykSK.Location = new System.Drawing.Point(10, 35);
            this.btnJazykSK.Name = "btnJazykSK";
            this.btnJazykSK.Size = new System.Drawing.Size(136, 32);
            this.btnJazykSK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnJazykSK.TabIndex = 2;
            this.btnJazykSK.Tag = "SK";
            this.btnJazykSK.Text = "slovenský jazyk";
            this.btnJazykSK.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnJazykSK.CheckedChanged += new System.EventHandler(this.checkJazyk_CheckedChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelButtons.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 411);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(464, 35);
            this.panelButtons.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelButtons.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelButtons.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelButtons.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelButtons.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelButtons.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelButtons.Style.GradientAngle = 90;
            this.panelButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnOK.Location = new System.Drawing.Point(296, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imageVlajky
            // 
            this.imageVlajky.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageVlajky.ImageStream")));
            this.imageVlajky.TransparentColor = System.Drawing.Color.Transparent;
            this.imageVlajky.Images.SetKeyName(0, "sk.png");
            this.imageVlajky.Images.SetKeyName(1, "mad.png");
            // 
            // frmGenerickeTlacivo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 446);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelHlavny);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 300);
            this.Name = "frmGenerickeTlacivo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Špecifikácia obsahu tlačiva";
            this.panelHlavny.ResumeLayout(false);
            this.panelFormular.ResumeLayout(false);
            this.panelMaturitnePredmety.ResumeLayout(false);
            this.panelPredmety.ResumeLayout(false);
            this.panelSekcie.ResumeLayout(false);
            this.panelVlastnosti.ResumeLayout(false);
            this.groupPolrok.ResumeLayout(false);
            this.panelJazyk.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Edits one group record in the "Skupina" table through a dialog built on AgendaDialog, working on
 * the inherited m_DataRow and the main form passed in. SetBindings binds only the name box and
 * rebuilds three read-only summary labels: subjects parsed from the row's p_Predmety string,
 * students from SkupinaStudent rows, and teachers from Rights rows of the subject-grade right
 * type. ValidateControlsEx rejects an empty name or one already used by another group in the
 * current year. The button handlers do three jobs: open a subject editor that writes p_Predmety
 * back, save and then select the group's students in the main grid, or add a teacher right
 * directly when exactly one subject is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace agenda2 
{
	public class frmSkupina : agenda2.AgendaDialog
	{
		#region Designer code
		private System.Windows.Forms.Label labelMeno;
		private System.Windows.Forms.Label labelSkratka;
		private System.Windows.Forms.TextBox editMeno;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private DevComponents.DotNetBar.LabelX labelPredmety;
		private DevComponents.DotNetBar.ButtonX btnPredmety;
		private DevComponents.DotNetBar.ButtonX btnZiaci;
		private DevComponents.DotNetBar.LabelX labelZiaci;
		private DevComponents.DotNetBar.Controls.GroupPanel groupZiaci;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPredmety;
		private DevComponents.DotNetBar.Controls.GroupPanel groupUcitelia;
		private DevComponents.DotNetBar.ButtonX btnUcitelia;
		private DevComponents.DotNetBar.LabelX labelUcitelia;
		private DevComponents.DotNetBar.Controls.GroupPanel groupZakladne;
		private DevComponents.DotNetBar.ButtonX btnUcitelPridat;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSkupina(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Fills inherited fields: the owning main form, the table name, and the flag that
			// allows copying; GetCopyHodnoty below supplies the values for a copy.
			m_Form = aForm;
			m_strTable = "Skupina";
			m_bAllowsCopy = true;
			this.CancelButton = btnCancel;

			// Escape always maps to Cancel, but Enter maps to OK only when the inherited
			// m_bEnterAccepts flag is set.
			if(m_bEnterAccepts)
			{
				this.AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();

			// The teacher combo is filled here but stays hidden until btnUcitelia_Click shows it.
			m_Form.m_DataManag.FillCombo("", "cbUcitel", comboUcitel);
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSkupina));
			Janus.Windows.GridEX.GridEXLayout comboUcitel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.labelMeno = new System.Windows.Forms.Label();
			this.editMeno = new System.Windows.Forms.TextBox();
			this.editSkratka = new System.Windows.Forms.TextBox();
			this.labelSkratka = new System.Windows.Forms.Label();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.labelPredmety = new DevComponents.DotNetBar.LabelX();
			this.btnPredmety = new DevComponents.DotNetBar.ButtonX();
			this.btnZiaci = new DevComponents.DotNetBar.ButtonX();
			this.labelZiaci = new DevComponents.DotNetBar.LabelX();
			this.groupZiaci = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.groupPredmety = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.groupUcitelia = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.btnUcitelia = new DevComponents.DotNetBar.ButtonX();
			this.labelUcitelia = new DevComponents.DotNetBar.LabelX();
			this.groupZakladne = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.btnUcitelPridat = new DevComponents.DotNetBar.ButtonX();
			this.comboUcitel = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.groupZiaci.SuspendLayout();
			this.groupPredmety.SuspendLayout();
			this.groupUcitelia.SuspendLayout();
			this.groupZakladne.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).BeginInit();
			this.SuspendLayout();
			// 
			// labelMeno
			// 
			this.labelMeno.BackColor = System.Drawing.Color.Transparent;
			this.labelMeno.Location = new System.Drawing.Point(12, 15);
			this.labelMeno.Name = "labelMeno";
			this.labelMeno.Size = new System.Drawing.Size(88, 16);
			this.labelMeno.TabIndex = 1;
			this.labelMeno.Text = "Názov:";
			// 
			// editMeno
			// 
			this.editMeno.Location = new System.Drawing.Point(92, 12);
			this.editMeno.Name = "editMeno";
			this.editMeno.Size = new System.Drawing.Size(208, 20);
			this.editMeno.TabIndex = 2;
			// 
			// editSkratka
			// 
			this.editSkratka.Location = new System.Drawing.Point(417, 13);
			this.editSkratka.Name = "editSkratka";
			this.editSkratka.Size = new System.Drawing.Size(80, 20);
			this.editSkratka.TabIndex = 4;
			this.editSkratka.Visible = false;
			// 
			// labelSkratka
			// 
			this.labelSkratka.BackColor = System.Drawing.Color.Transparent;
			this.labelSkratka.Location = new System.Drawing.Point(321, 15);
			this.labelSkratka.Name = "labelSkratka";
			this.labelSkratka.Size = new System.Drawing.Size(88, 16);
			this.labelSkratka.TabIndex = 3;
			this.labelSkratka.Text = "Skratka:";
			this.labelSkratka.Visible = false;
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 435);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 20;
			this.btnOKAndNew.Text = "Ok a Nová";
			this.btnOKAndNew.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(356, 435);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 13;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(460, 435);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(148, 435);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 22;
			this.btnPrev.Text = "&Predch.";
			this.btnPrev.UseVisualStyleBackColor = false;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(252, 435);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 24;
			this.btnNext.Text = "Ď&alšia";
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomoc.AutoSize = true;
			this.linkPomoc.BackColor = System.Drawing.Color.Transparent;
			this.linkPomoc.Location = new System.Drawing.Point(491, 0);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(46, 13);
			this.linkPomoc.TabIndex = 16;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// labelPredmety
			// 
			this.labelPredmety.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPredmety.BackColor = System.Drawing.Color.Transparent;
			this.labelPredmety.BackgroundStyle.Class = "";
			this.labelPredmety.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelPredmety.Location = new System.Drawing.Point(3, 0);
			this.labelPredmety.Name = "labelPredmety";
			this.labelPredmety.Size = new System.Drawing.Size(504, 76);
			this.labelPredmety.TabIndex = 17;
			this.labelPredmety.Text = "<b>Predmety v skupine</b>: ---";
			this.labelPredmety.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.labelPredmety.WordWrap = true;
			// 
			// btnPredmety
			// 
			this.btnPredmety.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnPredmety.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPredmety.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnPredmety.Location = new System.Drawing.Point(391, 53);
			this.btnPredmety.Name = "btnPredmety";
			this.btnPredmety.Size = new System.Drawing.Size(140, 23);
			this.btnPredmety.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnPredmety.TabIndex = 18;
			this.btnPredmety.Text = "Upraviť predmety ...";
			this.btnPredmety.Click += new System.EventHandler(this.btnPredmety_Click);
			// 
			// btnZiaci
			// 
			this.btnZiaci.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZiaci.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnZiaci.Location = new System.Drawing.Point(391, 53);
			this.btnZiaci.Name = "btnZiaci";
			this.btnZiaci.Size = new System.Drawing.Size(140, 23);
			this.btnZiaci.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnZiaci.TabIndex = 19;
			this.btnZiaci.Text = "Upraviť zoznam žiakov ...";
			this.btnZiaci.Click += new System.EventHandler(this.btnZiaci_Click);
			// 
			// labelZiaci
			// 
			this.labelZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelZiaci.BackColor = System.Drawing.Color.Transparent;
			this.labelZiaci.BackgroundStyle.Class = "";
			this.labelZiaci.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelZiaci.Location = new System.Drawing.Point(3, 3);
			this.labelZiaci.Name = "labelZiaci";
			this.labelZiaci.Size = new System.Drawing.Size(504, 73);
			this.labelZiaci.TabIndex = 20;
			this.labelZiaci.Text = "<b>Žiaci v skupine</b>: ---";
			this.labelZiaci.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.labelZiaci.WordWrap = true;
			// 
			// groupZiaci
			// 
			this.groupZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupZiaci.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupZiaci.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupZiaci.Controls.Add(this.btnZiaci);
			this.groupZiaci.Controls.Add(this.labelZiaci);
			this.groupZiaci.Location = new System.Drawing.Point(8, 111);
			this.groupZiaci.Name = "groupZiaci";
			this.groupZiaci.Size = new System.Drawing.Size(540, 100);
			this.groupZiaci.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupZiaci.Style.BackColorGradientAngle = 90;
			this.groupZiaci.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupZiaci.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZiaci.Style.BorderBottomWidth = 1;
			this.groupZiaci.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupZiaci.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZiaci.Style.BorderLeftWidth = 1;
			this.groupZiaci.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZiaci.Style.BorderRightWidth = 1;
			this.groupZiaci.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZiaci.Style.BorderTopWidth = 1;
			this.groupZiaci.Style.Class = "";
			this.groupZiaci.Style.CornerDiameter = 4;
			this.groupZiaci.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupZiaci.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupZiaci.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupZiaci.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupZiaci.StyleMouseDown.Class = "";
			this.groupZiaci.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupZiaci.StyleMouseOver.Class = "";
			this.groupZiaci.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupZiaci.TabIndex = 4;
			this.groupZiaci.Text = "Žiaci";
			// 
			// groupPredmety
			// 
			this.groupPredmety.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPredmety.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPredmety.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPredmety.Controls.Add(this.btnPredmety);
			this.groupPredmety.Controls.Add(this.labelPredmety);
			this.groupPredmety.Location = new System.Drawing.Point(8, 217);
			this.groupPredmety.Name = "groupPredmety";
			this.groupPredmety.Size = new System.Drawing.Size(540, 100);
			this.groupPredmety.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPredmety.Style.BackColorGradientAngle = 90;
			this.groupPredmety.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPredmety.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPredmety.Style.BorderBottomWidth = 1;
			this.groupPredmety.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPredmety.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPredmety.Style.BorderLeftWidth = 1;
			this.groupPredmety.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPredmety.Style.BorderRightWidth = 1;
			this.groupPredmety.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPredmety.Style.BorderTopWidth = 1;
			this.groupPredmety.Style.Class = "";
			this.groupPredmety.Style.CornerDiameter = 4;
			this.groupPredmety.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPredmety.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPredmety.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPredmety.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPredmety.StyleMouseDown.Class = "";
			this.groupPredmety.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPredmety.StyleMouseOver.Class = "";
			this.groupPredmety.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPredmety.TabIndex = 6;
			this.groupPredmety.Text = "Predmety";
			// 
			// groupUcitelia
			// 
			this.groupUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupUcitelia.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupUcitelia.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupUcitelia.Controls.Add(this.comboUcitel);
			this.groupUcitelia.Controls.Add(this.btnUcitelPridat);
			this.groupUcitelia.Controls.Add(this.btnUcitelia);
			this.groupUcitelia.Controls.Add(this.labelUcitelia);
			this.groupUcitelia.Location = new System.Drawing.Point(8, 323);
			this.groupUcitelia.Name = "groupUcitelia";
			this.groupUcitelia.Size = new System.Drawing.Size(540, 100);
			this.groupUcitelia.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupUcitelia.Style.BackColorGradientAngle = 90;
			this.groupUcitelia.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupUcitelia.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupUcitelia.Style.BorderBottomWidth = 1;
			this.groupUcitelia.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupUcitelia.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupUcitelia.Style.BorderLeftWidth = 1;
			this.groupUcitelia.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupUcitelia.Style.BorderRightWidth = 1;
			this.groupUcitelia.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupUcitelia.Style.BorderTopWidth = 1;
			this.groupUcitelia.Style.Class = "";
			this.groupUcitelia.Style.CornerDiameter = 4;
			this.groupUcitelia.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupUcitelia.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupUcitelia.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupUcitelia.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupUcitelia.StyleMouseDown.Class = "";
			this.groupUcitelia.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupUcitelia.StyleMouseOver.Class = "";
			this.groupUcitelia.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupUcitelia.TabIndex = 8;
			this.groupUcitelia.Text = "Učitelia";
			// 
			// btnUcitelia
			// 
			this.btnUcitelia.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUcitelia.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnUcitelia.Location = new System.Drawing.Point(391, 53);
			this.btnUcitelia.Name = "btnUcitelia";
			this.btnUcitelia.Size = new System.Drawing.Size(140, 23);
			this.btnUcitelia.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnUcitelia.TabIndex = 18;
			this.btnUcitelia.Text = "Upraviť učiteľov ...";
			this.btnUcitelia.Click += new System.EventHandler(this.btnUcitelia_Click);
			// 
			// labelUcitelia
			// 
			this.labelUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUcitelia.BackColor = System.Drawing.Color.Transparent;
			this.labelUcitelia.BackgroundStyle.Class = "";
			this.labelUcitelia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelUcitelia.Location = new System.Drawing.Point(3, 0);
			this.labelUcitelia.Name = "labelUcitelia";
			this.labelUcitelia.Size = new System.Drawing.Size(382, 76);
			this.labelUcitelia.TabIndex = 17;
			this.labelUcitelia.Text = "<b>Učitelia vyučujúci v skupine</b>: ---";
			this.labelUcitelia.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.labelUcitelia.WordWrap = true;
			// 
			// groupZakladne
			// 
			this.groupZakladne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupZakladne.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupZakladne.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupZakladne.Controls.Add(this.editSkratka);
			this.groupZakladne.Controls.Add(this.editMeno);
			this.groupZakladne.Controls.Add(this.labelMeno);
			this.groupZakladne.Controls.Add(this.labelSkratka);
			this.groupZakladne.Controls.Add(this.linkPomoc);
			this.groupZakladne.Location = new System.Drawing.Point(8, 5);
			this.groupZakladne.Name = "groupZakladne";
			this.groupZakladne.Size = new System.Drawing.Size(540, 100);
			this.groupZakladne.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupZakladne.Style.BackColorGradientAngle = 90;
			this.groupZakladne.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupZakladne.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZakladne.Style.BorderBottomWidth = 1;
			this.groupZakladne.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupZakladne.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZakladne.Style.BorderLeftWidth = 1;
			this.groupZakladne.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZakladne.Style.BorderRightWidth = 1;
			this.groupZakladne.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupZakladne.Style.BorderTopWidth = 1;
			this.groupZakladne.Style.Class = "";
			this.groupZakladne.Style.CornerDiameter = 4;
			this.groupZakladne.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupZakladne.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupZakladne.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupZakladne.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupZakladne.StyleMouseDown.Class = "";
			this.groupZakladne.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupZakladne.StyleMouseOver.Class = "";
			this.groupZakladne.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupZakladne.TabIndex = 2;
			this.groupZakladne.Text = "Základné údaje skupiny";
			// 
			// btnUcitelPridat
			// 
			this.btnUcitelPridat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUcitelPridat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUcitelPridat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnUcitelPridat.Location = new System.Drawing.Point(391, 25);
			this.btnUcitelPridat.Name = "btnUcitelPridat";
			this.btnUcitelPridat.Size = new System.Drawing.Size(140, 23);
			this.btnUcitelPridat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnUcitelPridat.TabIndex = 18;
			this.btnUcitelPridat.Text = "Pridať učiteľa";
			this.btnUcitelPridat.Visible = false;
			this.btnUcitelPridat.Click += new System.EventHandler(this.btnUcitelPridat_Click);
			// 
			// comboUcitel
			// 
			this.comboUcitel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			comboUcitel_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel_DesignTimeLayout.LayoutString");
			this.comboUcitel.DesignTimeLayout = comboUcitel_DesignTimeLayout;
			this.comboUcitel.Location = new System.Drawing.Point(391, 0);
			this.comboUcitel.Name = "comboUcitel";
			this.comboUcitel.SelectedIndex = -1;
			this.comboUcitel.SelectedItem = null;
			this.comboUcitel.Size = new System.Drawing.Size(140, 20);
			this.comboUcitel.TabIndex = 21;
			this.comboUcitel.Visible = false;
			// 
			// frmSkupina
			// 
			this.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
			this.ClientSize = new System.Drawing.Size(559, 469);
			this.Controls.Add(this.groupZakladne);
			this.Controls.Add(this.groupUcitelia);
			this.Controls.Add(this.groupPredmety);
			this.Controls.Add(this.groupZiaci);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Name = "frmSkupina";
			this.Text = "Skupina";
			this.groupZiaci.ResumeLayout(false);
			this.groupPredmety.ResumeLayout(false);
			this.groupUcitelia.ResumeLayout(false);
			this.groupUcitelia.PerformLayout();
			this.groupZakladne.ResumeLayout(false);
			this.groupZakladne.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	
		#region Overriden methods
		/// <summary>
		/// Only the name box is data-bound; the three labels are plain text rebuilt from the
		/// current row each time this runs, so they reflect the record now being shown.
		/// </summary>
		public override void SetBindings()
		{
			if(!m_bWasInit)
			{
				m_bWasInit = true;
			}

			BindText(editMeno, "Meno");

			UpdateListPredmety();
			UpdateListStudenti();
			UpdateListUcitelia();
			
		}

		/// <summary>
		/// Must stay in step with SetBindings: editMeno is the only bound control, so it is the
		/// only one cleared.
		/// </summary>
		public override void ClearBindings()
		{
			editMeno.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			// The new key comes from GetNewZnamkyUdalostID. YearID is set to the current year so
			// that the year-scoped name check in ValidateControlsEx matches this record.
			m_DataRow["SkupinaID"] = m_Form.m_DataManag.GetNewZnamkyUdalostID();
			m_DataRow["YearID"] = m_Form.m_CurrentYear;
		}

		public override bool ValidateControlsEx()
		{
			// Validation reads the value already pushed into the row, not the text box, and
			// ignores surrounding spaces.
			String meno = m_DataRow["Meno"].ToString().Trim();

			if(meno == "")
			{
				evberaMessageBox.Show(this, "Názov skupiny je povinný údaj.", "evbeRa Agenda - Oznam");
				editMeno.Focus();
				return false;
			}
			else
			{
				// skontroluj unikacnost skratky
				bool bDuplikatny = false;

				// The name is concatenated into a quoted DataTable.Select filter, where an
				// apostrophe would end the literal, so such names skip the query and go straight
				// to the duplicate message.
				if(meno.IndexOf("'") == -1)
				{
					MainDataSet.SkupinaRow[] rowsMeno = (MainDataSet.SkupinaRow[])m_Form.GetDataSet().Skupina.Select("Meno='" + meno + "' and YearID=" + m_Form.m_CurrentYear.ToString());

					// Worked cases: no match means the name is unique; one match with this row's
					// SkupinaID is the record being edited and passes; one match with another ID
					// fails; two or more matches always fail.
					if(rowsMeno.Length >= 1)
					{
						if(rowsMeno.Length >= 2) 
						{
							// je tam uz 2 krat -> urcite duplikat
							bDuplikatny = true;
						}
						else
						{
							// kontrola na modify
							if(rowsMeno[0].SkupinaID != (int)m_DataRow["SkupinaID"])
							{
								bDuplikatny = true;
							}
						}
					}
				}
				else
				{
					// pripad ze je tam ', v takom pripade rovno oznamit ze je to duplikat
					bDuplikatny = true;
				}

				
				if(bDuplikatny == true)
				{
					evberaMessageBox.Show(this, "Názov skupiny musí byť unikátny. Vami zvolený názov je už použitý na inú skupinu. Zmeňte prosím názov.", "evbeRa Agenda - Oznam");
					editMeno.Focus();
					return false;
				}
			}

			return true;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1601);
		}


		/// <summary>
		/// Selects membership rows by SkupinaID alone and resolves each student by that row's own
		/// StudentID and YearID. Students that are not found or that FiltrujOdidenehoZiaka flags
		/// are skipped, and the rest are joined with ", " after a bold heading and a line break.
		/// </summary>
		private void UpdateListStudenti()
		{
			System.Text.StringBuilder strStudenti = new System.Text.StringBuilder();
			MainDataSet.SkupinaStudentRow[] rows = (MainDataSet.SkupinaStudentRow[])m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + ((int)m_DataRow["SkupinaID"]).ToString());

			// meno zaciatku zoznamu
			strStudenti.Append("<b>Žiaci v skupine</b>" + "<br />");

			// Also serves as the "nothing appended yet" test below, which adds the placeholder
			// text when no student passed the filters.
			bool bIsFirst = true;

			foreach(MainDataSet.SkupinaStudentRow row in rows)
			{
				MainDataSet.StudentRow rowS = m_Form.m_DataManag.FindStudentFromIDs(row.StudentID, row.YearID);

				if(rowS != null && 
					(m_Form.FiltrujOdidenehoZiaka(rowS) == false))
				{
					if(bIsFirst == true)
					{
						bIsFirst = false;
					}
					else
					{
						strStudenti.Append(", ");
					}

					strStudenti.Append(m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(rowS));
				}
			}

			if(bIsFirst == true)
			{
				strStudenti.Append("Zatiaľ ani jeden žiak");
			}

			((System.Windows.Forms.Control)this.labelZiaci).Text = strStudenti.ToString();
		}


		/// <summary>
		/// Takes Rights rows whose TriedaID equals this group's ID. It skips rows with a null right
		/// type or teacher, rows of any type other than the subject-grade right, and teachers not
		/// found. With no matches the label shows only the heading.
		/// </summary>
		private void UpdateListUcitelia()
		{
			System.Text.StringBuilder strUcitelia = new System.Text.StringBuilder();
			MainDataSet.RightsRow[] rows = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("TriedaID=" + ((int)m_DataRow["SkupinaID"]).ToString());

			// meno zaciatku zoznamu
			strUcitelia.Append("<b>Učitelia vyučujúci v skupine</b>" + "<br />");

			bool bIsFirst = true;

			foreach(MainDataSet.RightsRow row in rows)
			{
				if(row.IsRightTypeIDNull() || row.IsUcitelIDNull())
					continue;

				if(row.RightTypeID != (int)DBTools.eRightsSkupinaType.PravoNaZnamkyPredmetu)
					continue;

				MainDataSet.UcitelRow rowU = m_Form.GetDataSet().Ucitel.FindByUcitelID(row.UcitelID);

				if(rowU != null)
				{
					if(bIsFirst == true)
					{
						bIsFirst = false;
					}
					else
					{
						strUcitelia.Append(", ");
					}

					strUcitelia.Append(m_Form.m_DataFormat.GetUcitelNameTitulyFull(rowU));
				}
			}

			((System.Windows.Forms.Control)this.labelUcitelia).Text = strUcitelia.ToString();
		}

		/// <summary>
		/// Parses p_Predmety with TriedaPredmet and joins each entry's ToString with ", "; for
		/// example, two entries give the heading, a line break, then "A, B". Zero entries give the
		/// placeholder text instead.
		/// </summary>
		private void UpdateListPredmety()
		{
			TriedaPredmet predm = new TriedaPredmet(m_Form);
			predm.InitFromString(m_DataRow["p_Predmety"].ToString());

			System.Text.StringBuilder strPredm = new System.Text.StringBuilder();

			// meno zaciatku zoznamu
			strPredm.Append("<b>Predmety v skupine</b>" + "<br />");

			if(predm.GetCount() == 0)
			{
				strPredm.Append("Zatiaľ nenastavené");
			}
			else
			{
				for(int i = 0; i < predm.GetCount(); i++)
				{
					if(i > 0)
					{
						strPredm.Append(", ");
					}

					xTrPr popTrPr = predm.Get(i);

					strPredm.Append(popTrPr.ToString());
				}
			}

			((System.Windows.Forms.Control)this.labelPredmety).Text = strPredm.ToString();
		}

		/// <summary>
		/// The editor works on a freshly parsed copy, so the row and label change only when it
		/// returns OK; the dialog is disposed in either case.
		/// </summary>
		private void btnPredmety_Click(object sender, EventArgs e)
		{
			TriedaPredmet predm = new TriedaPredmet(m_Form);
			predm.InitFromString(m_DataRow["p_Predmety"].ToString());

			TriedaPredmety dlg = new TriedaPredmety(m_Form);
			dlg.Edit(this, (int)m_DataRow["SkupinaID"], false, false, predm);
			
			if(dlg.DialogResult == DialogResult.OK)
			{
				m_DataRow["p_Predmety"] = dlg.Data.SaveToString();
				UpdateListPredmety();
			}

			dlg.Dispose();
		}

		private void btnZiaci_Click(object sender, EventArgs e)
		{
			// The default button is No, and only Yes continues; No and Cancel just close the
			// message.
			DialogResult mb = evberaMessageBox.Show(this, "Na manipuláciu so žiakmi v skupine použite prosím hromadné operácie: Pridať žiakov do skupiny, Odobrať žiakov zo skupiny. Tieto operácia sa nachádzajú vo výbere hromadných operácii v časti Triedy.\r\n\r\nMá sa teraz zobraziť zoznam žiakov?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if(mb == DialogResult.Yes)
			{
				int idSkupiny = (int)m_DataRow["SkupinaID"];

				// The jump to the student list happens only if OnOK(true) succeeds. The group ID
				// is read before that call and used afterwards.
				if(this.OnOK(true) == true)
				{
					// Zobraz zoznam ziakov v skupine
					m_Form.MainBar_Select("ItemZoznam");

					// Clears the grid selection, then selects every record row whose StudentID has
					// a SkupinaStudent row for this group and the current year. The first match
					// becomes the current row and is scrolled into view.
					m_Form.GetMainGrid().SelectedItems.Clear();

					GridEXRow[] rows = m_Form.GetMainGrid().GetRows();

					// The sense is the reverse of the list builders above: this flag becomes true
					// once a first match has been handled.
					bool bIsFirst = false;

					foreach(GridEXRow row in rows)
					{
						// Only Record rows are cast to DataRowView; group and other row types are
						// skipped.
						if(row.RowType == RowType.Record) 
						{
							DataRowView drv = (DataRowView)row.DataRow;

							int ind = (int)drv["StudentID"];

							MainDataSet.SkupinaStudentRow rowSS = m_Form.GetDataSet().SkupinaStudent.FindByStudentIDSkupinaIDYearID(ind, idSkupiny, m_Form.m_CurrentYear);

							if(rowSS != null)
							{
								if(bIsFirst == false)
								{
									m_Form.GetMainGrid().Row = row.Position;
									bIsFirst = true;

									m_Form.GetMainGrid().EnsureVisible(row.Position);
								}
							
								m_Form.GetMainGrid().SelectedItems.Add(row.Position);
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Copies every column value except SkupinaID and p_order, so the copy does not carry this
		/// record's key or order value.
		/// </summary>
		protected override Hashtable GetCopyHodnoty()
		{
			Hashtable tabCopy = new Hashtable();

			foreach(System.Data.DataColumn column in m_DataRow.Row.Table.Columns)
			{
				switch(column.ColumnName)
				{
					case "SkupinaID":
					case "p_order":
						// preskoc
						continue;
					default:
						tabCopy[column.ColumnName] = m_DataRow.Row[column];
						break;
				}
			}

			return tabCopy;		
		}


		#endregion

		/// <summary>
		/// When exactly one subject is set, the message names that subject and the hidden combo and
		/// add button are revealed. Nothing hides them again while the dialog is open.
		/// </summary>
		private void btnUcitelia_Click(object sender, EventArgs e)
		{
			string otazka = "Na manipuláciu s učiteľmi v skupine použite prosím nastavovanie prístupových práv v karte učiteľa. Treba pridať právo na známky predmetu v triede/skupine - vybrať konkrétny predmet a túto skupinu.";

			TriedaPredmet predm = new TriedaPredmet(m_Form);
			predm.InitFromString(m_DataRow["p_Predmety"].ToString());

			if(predm.GetCount() == 1) 
			{
				otazka += "\r\n\r\nKeďže v skupine sa vyučuje práve jeden predmet, môžete si priamo v tomto okne pridať vyučujúceho predmetu: " + predm.Get(0).Name;

				btnUcitelPridat.Visible = true;
				comboUcitel.Visible = true;
			}

			evberaMessageBox.Show(this, otazka, "evbeRa Agenda - Oznam");

		}

		private void btnUcitelPridat_Click(object sender, EventArgs e)
		{
			// Requires an Int32 value from the combo; null, DBNull or any other type re-focuses it
			// and stops.
			if(comboUcitel.Value == null || comboUcitel.Value == System.DBNull.Value || !(comboUcitel.Value is Int32))
			{
				comboUcitel.Focus();
				evberaMessageBox.Show(this, "Najskôr vyberte učiteľa, ktorého chcete pridať.", "evbeRa Agenda - Oznam");
				return;
			}

			int idsk = (int)m_DataRow["SkupinaID"];
			int idu = (int)comboUcitel.Value;
			int idp = 0;

			TriedaPredmet predm = new TriedaPredmet(m_Form);
			predm.InitFromString(m_DataRow["p_Predmety"].ToString());

			// The subject count is checked again because p_Predmety can be changed through
			// btnPredmety after the add button has been revealed.
			if(predm.GetCount() == 1)
			{
				idp = predm.Get(0).PredmetID;
			}
			else
			{
				evberaMessageBox.Show(this, "Učiteľa je možné pridávať priamo v karte skupiny iba vtedy, ak je v skupine vyučovaný práve jeden predmet.", "evbeRa Agenda - Oznam");
				return;
			}

			// Looks for an identical right (same teacher, subject, group and type), and a new row
			// is added only when none exists, so repeated clicks create no duplicates.
			MainDataSet.RightsRow[] rowsR = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("UcitelID=" + idu + " AND PredmetID=" + idp + " AND TriedaID=" + idsk + " AND RightTypeID=" + ((int)DBTools.eRightsSkupinaType.PravoNaZnamkyPredmetu).ToString());

			if(rowsR == null || rowsR.Length == 0) 
			{
				// pridaj prava
				MainDataSet.RightsRow rowR = m_Form.GetDataSet().Rights.NewRightsRow();
				rowR.UcitelID = idu;
				rowR.PredmetID = idp;
				rowR.TriedaID = idsk;
				rowR.ID = m_Form.m_DataManag.GetNewID();
				rowR.RightTypeID = (int)DBTools.eRightsSkupinaType.PravoNaZnamkyPredmetu;
				rowR.p_read_edit_flag = 0;
				// The row is added to the dataset first and then passed to UpdateDataRowSimple;
				// the teacher label is refreshed whether or not a row was added.
				m_Form.GetDataSet().Rights.AddRightsRow(rowR);
				m_Form.m_DataManag.UpdateDataRowSimple(rowR);
			}

			UpdateListUcitelia();
		}


	}
}

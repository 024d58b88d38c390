/*
 * Lets the user edit the print settings of a SchedulePrintDocument for one schedule view. The
 * caller sets the public currentView and schedulePrintDocument fields before showing the form,
 * because PageSetup_Load reads both to fill the controls and to enable only the options that apply
 * to that view. The four font properties hold the chosen fonts and mirror each one into a
 * read-only text box through ChangeTextBox. btnOK_Click writes the edited values back to the
 * document and closes, Cancel closes without writing, and the Paper button hands the document
 * straight to a standard page setup dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.Schedule;

namespace agenda2
{
	/// <summary>
	/// Summary description for PageSetup.
	/// </summary>
	public class PageSetup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabFormat;
		private System.Windows.Forms.TabPage tabHeader;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtLeftHeader;
		private System.Windows.Forms.TextBox txtCenterHeader;
		private System.Windows.Forms.TextBox txtRightHeader;
		private System.Windows.Forms.Button btnHeader;
		private System.Windows.Forms.TextBox txtHeader;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnFooter;
		private System.Windows.Forms.TextBox txtFooter;
		private System.Windows.Forms.TextBox txtLeftFooter;
		private System.Windows.Forms.TextBox txtCenterFooter;
		private System.Windows.Forms.TextBox txtRightFooter;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Must be set before the form loads. It decides which view-specific fonts, times and
		/// layout options are read and written, and every view other than month and week is handled
		/// as a day view.
		/// </summary>
		public ScheduleView currentView;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// The document being edited. Load reads from it and OK writes to it, so it must be set
		/// before the form is shown.
		/// </summary>
		public Janus.Windows.Schedule.SchedulePrintDocument schedulePrintDocument;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox chbShading;
		private System.Windows.Forms.TextBox txtHeadingsFont;
		private System.Windows.Forms.TextBox txtAppointmentFont;
		private System.Windows.Forms.Button btnHeading;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.CalendarCombo.CalendarCombo  jsccStartTime;
		private Janus.Windows.CalendarCombo.CalendarCombo  clcEndTime;
		private System.Windows.Forms.ComboBox cmbLayout;
		private System.Windows.Forms.CheckBox chbCompress;
		private System.Windows.Forms.Label lblLayout;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.ImageList imgPreview;
		private System.Windows.Forms.PictureBox picPreview;
		private System.Windows.Forms.ImageList imgToolBar;
		private System.Windows.Forms.Label lblCurrentView;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.Button btnPaper;
		private System.Windows.Forms.Button btnAppointments;
		/// <summary>
		/// Fonts chosen in this dialog, kept until OK copies them into the document. Each is
		/// assigned through its property so the matching text box stays in step.
		/// </summary>
		private Font headerFont;
		private Font footerFont;
		private Font headingsFont;
		private Font appointmentsFont;

		public PageSetup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public Font HeaderFont
		{
			get{return headerFont;}
			set
			{
				// The null check makes the first assignment from Load always fill the text box. An
				// equal font is ignored, so the box is not rebuilt for nothing.
				if(headerFont==null||!headerFont.Equals(value))
				{
					headerFont=value;
					ChangeTextBox(txtHeader,headerFont);
				}
			}
		}

		public Font FooterFont
		{
			get{return footerFont;}
			set
			{
				if(footerFont==null||!footerFont.Equals(value))
				{
					footerFont=value;
					ChangeTextBox(txtFooter,footerFont);
				}
			}
		}

		public Font HeadingsFont
		{
			get{return headingsFont;}
			set
			{
				if(headingsFont==null||!headingsFont.Equals(value))
				{
					headingsFont=value;
					ChangeTextBox(txtHeadingsFont,headingsFont);
				}
			}
		}

		public Font AppointmentsFont
		{
			get{return appointmentsFont;}
			set
			{
				if(appointmentsFont==null||!appointmentsFont.Equals(value))
				{
					appointmentsFont=value;
					ChangeTextBox(txtAppointmentFont,appointmentsFont);
				}
			}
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PageSetup));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabFormat = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.chbShading = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnHeading = new System.Windows.Forms.Button();
			this.txtHeadingsFont = new System.Windows.Forms.TextBox();
			this.txtAppointmentFont = new System.Windows.Forms.TextBox();
			this.btnAppointments = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmbLayout = new System.Windows.Forms.ComboBox();
			this.lblLayout = new System.Windows.Forms.Label();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.chbCompress = new System.Windows.Forms.CheckBox();
			this.jsccStartTime = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.clcEndTime = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.tabHeader = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnFooter = new System.Windows.Forms.Button();
			this.txtFooter = new System.Windows.Forms.TextBox();
			this.txtLeftFooter = new System.Windows.Forms.TextBox();
			this.txtCenterFooter = new System.Windows.Forms.TextBox();
			this.txtRightFooter = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtLeftHeader = new System.Windows.Forms.TextBox();
			this.txtCenterHeader = new System.Windows.Forms.TextBox();
			this.txtRightHeader = new System.Windows.Forms.TextBox();
			this.btnHeader = new System.Windows.Forms.Button();
			this.txtHeader = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.imgToolBar = new System.Windows.Forms.ImageList(this.components);
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.imgPreview = new System.Windows.Forms.ImageList(this.components);
			this.lblCurrentView = new System.Windows.Forms.Label();
			this.btnPaper = new System.Windows.Forms.Button();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.tabControl1.SuspendLayout();
			this.tabFormat.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabHeader.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabFormat);
			this.tabControl1.Controls.Add(this.tabHeader);
			this.tabControl1.Location = new System.Drawing.Point(8, 40);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(488, 336);
			this.tabControl1.TabIndex = 2;
			// 
			// tabFormat
			// 
			this.tabFormat.BackColor = System.Drawing.SystemColors.Menu;
			this.tabFormat.Controls.Add(this.groupBox6);
			this.tabFormat.Controls.Add(this.groupBox5);
			this.tabFormat.Controls.Add(this.groupBox4);
			this.tabFormat.Controls.Add(this.groupBox3);
			this.tabFormat.Location = new System.Drawing.Point(4, 22);
			this.tabFormat.Name = "tabFormat";
			this.tabFormat.Size = new System.Drawing.Size(480, 310);
			this.tabFormat.TabIndex = 0;
			this.tabFormat.Text = "Formát";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.chbShading);
			this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox6.Location = new System.Drawing.Point(240, 240);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(230, 62);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Tieňovanie";
			// 
			// chbShading
			// 
			this.chbShading.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbShading.Location = new System.Drawing.Point(16, 23);
			this.chbShading.Name = "chbShading";
			this.chbShading.Size = new System.Drawing.Size(144, 16);
			this.chbShading.TabIndex = 0;
			this.chbShading.Text = "Tlačiť odtieňmi šedej";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.btnHeading);
			this.groupBox5.Controls.Add(this.txtHeadingsFont);
			this.groupBox5.Controls.Add(this.txtAppointmentFont);
			this.groupBox5.Controls.Add(this.btnAppointments);
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox5.Location = new System.Drawing.Point(240, 112);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(230, 120);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Písma";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Hlavička";
			// 
			// btnHeading
			// 
			this.btnHeading.BackColor = System.Drawing.SystemColors.Control;
			this.btnHeading.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHeading.Location = new System.Drawing.Point(152, 38);
			this.btnHeading.Name = "btnHeading";
			this.btnHeading.Size = new System.Drawing.Size(56, 24);
			this.btnHeading.TabIndex = 1;
			this.btnHeading.Text = "Písmo...";
			this.btnHeading.Click += new System.EventHandler(this.btnHeading_Click);
			// 
			// txtHeadingsFont
			// 
			this.txtHeadingsFont.BackColor = System.Drawing.SystemColors.Menu;
			this.txtHeadingsFont.Location = new System.Drawing.Point(8, 40);
			this.txtHeadingsFont.Name = "txtHeadingsFont";
			this.txtHeadingsFont.ReadOnly = true;
			this.txtHeadingsFont.Size = new System.Drawing.Size(136, 21);
			this.txtHeadingsFont.TabIndex = 0;
			this.txtHeadingsFont.Text = "";
			// 
			// txtAppointmentFont
			// 
			this.txtAppointmentFont.BackColor = System.Drawing.SystemColors.Menu;
			this.txtAppointmentFont.Location = new System.Drawing.Point(8, 88);
			this.txtAppointmentFont.Name = "txtAppointmentFont";
			this.txtAppointmentFont.ReadOnly = true;
			this.txtAppointmentFont.Size = new System.Drawing.Size(136, 21);
			this.txtAppointmentFont.TabIndex = 0;
			this.txtAppointmentFont.Text = "";
			// 
			// btnAppointments
			// 
			this.btnAppointments.BackColor = System.Drawing.SystemColors.Control;
			this.btnAppointments.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAppointments.Location = new System.Drawing.Point(152, 86);
			this.btnAppointments.Name = "btnAppointments";
			this.btnAppointments.Size = new System.Drawing.Size(56, 24);
			this.btnAppointments.TabIndex = 1;
			this.btnAppointments.Text = "Písmo...";
			this.btnAppointments.Click += new System.EventHandler(this.btnAppointments_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 17);
			this.label3.TabIndex = 2;
			this.label3.Text = "Udalosti";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbLayout);
			this.groupBox4.Controls.Add(this.lblLayout);
			this.groupBox4.Controls.Add(this.lblEndTime);
			this.groupBox4.Controls.Add(this.lblStartTime);
			this.groupBox4.Controls.Add(this.chbCompress);
			this.groupBox4.Controls.Add(this.jsccStartTime);
			this.groupBox4.Controls.Add(this.clcEndTime);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(8, 112);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(230, 190);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Možnosti";
			// 
			// cmbLayout
			// 
			this.cmbLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLayout.Enabled = false;
			this.cmbLayout.Items.AddRange(new object[] {
															   "One Page",
															   "Two Pages"});
			this.cmbLayout.Location = new System.Drawing.Point(72, 24);
			this.cmbLayout.Name = "cmbLayout";
			this.cmbLayout.Size = new System.Drawing.Size(120, 21);
			this.cmbLayout.TabIndex = 1;
			this.cmbLayout.SelectedIndexChanged += new System.EventHandler(this.cmbLayout_SelectedIndexChanged);
			// 
			// lblLayout
			// 
			this.lblLayout.AutoSize = true;
			this.lblLayout.Enabled = false;
			this.lblLayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLayout.Location = new System.Drawing.Point(8, 24);
			this.lblLayout.Name = "lblLayout";
			this.lblLayout.Size = new System.Drawing.Size(43, 17);
			this.lblLayout.TabIndex = 0;
			this.lblLayout.Text = "Pohľad:";
			// 
			// lblEndTime
			// 
			this.lblEndTime.AutoSize = true;
			this.lblEndTime.Enabled = false;
			this.lblEndTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblEndTime.Location = new System.Drawing.Point(8, 108);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(52, 17);
			this.lblEndTime.TabIndex = 0;
			this.lblEndTime.Text = "Tlačiť do:";
			// 
			// lblStartTime
			// 
			this.lblStartTime.AutoSize = true;
			this.lblStartTime.Enabled = false;
			this.lblStartTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblStartTime.Location = new System.Drawing.Point(8, 66);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(52, 17);
			this.lblStartTime.TabIndex = 0;
			this.lblStartTime.Text = "Tlačiť od:";
			// 
			// chbCompress
			// 
			this.chbCompress.Enabled = false;
			this.chbCompress.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbCompress.Location = new System.Drawing.Point(8, 150);
			this.chbCompress.Name = "chbCompress";
			this.chbCompress.Size = new System.Drawing.Size(144, 16);
			this.chbCompress.TabIndex = 0;
			this.chbCompress.Text = "Šetri na víkendoch";
			// 
			// jsccStartTime
			// 
			this.jsccStartTime.BindableValue = new System.DateTime(2002, 1, 18, 0, 0, 0, 0);

			this.jsccStartTime.CustomFormat = "H:mm tt";
			this.jsccStartTime.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;

			this.jsccStartTime.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.jsccStartTime.DropDownCalendar.Name = "";
			this.jsccStartTime.DropDownCalendar.Size = new System.Drawing.Size(166, 136);
			this.jsccStartTime.DropDownCalendar.TabIndex = 0;
			this.jsccStartTime.Enabled = false;
			this.jsccStartTime.Location = new System.Drawing.Point(72, 64);
			this.jsccStartTime.MinuteIncrement = 15;
			this.jsccStartTime.Name = "jsccStartTime";
			this.jsccStartTime.ShowDropDown = false;
			this.jsccStartTime.ShowUpDown = true;
			this.jsccStartTime.Size = new System.Drawing.Size(120, 21);
			this.jsccStartTime.TabIndex = 4;
			this.jsccStartTime.Value = new System.DateTime(2002, 1, 18, 0, 0, 0, 0);
			// 
			// clcEndTime
			// 
			this.clcEndTime.BindableValue = new System.DateTime(2002, 1, 18, 0, 0, 0, 0);
			this.clcEndTime.CustomFormat = "H:mm tt";
			this.clcEndTime.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
			this.clcEndTime.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.clcEndTime.DropDownCalendar.Name = "";
			this.clcEndTime.DropDownCalendar.Size = new System.Drawing.Size(166, 136);
			this.clcEndTime.DropDownCalendar.TabIndex = 0;
			this.clcEndTime.Enabled = false;
			this.clcEndTime.Location = new System.Drawing.Point(72, 104);
			this.clcEndTime.MinuteIncrement = 15;
			this.clcEndTime.Name = "clcEndTime";
			this.clcEndTime.ShowDropDown = false;
			this.clcEndTime.ShowUpDown = true;
			this.clcEndTime.Size = new System.Drawing.Size(120, 21);
			this.clcEndTime.TabIndex = 4;
			this.clcEndTime.Value = new System.DateTime(2002, 1, 18, 0, 0, 0, 0);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.picPreview);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(152, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(163, 98);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Náhľad:";
			// 
			// picPreview
			// 
			this.picPreview.Location = new System.Drawing.Point(18, 16);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(127, 76);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			// 
			// tabHeader
			// 
			this.tabHeader.BackColor = System.Drawing.SystemColors.Menu;
			this.tabHeader.Controls.Add(this.groupBox2);
			this.tabHeader.Controls.Add(this.groupBox1);
			this.tabHeader.Controls.Add(this.toolBar1);
			this.tabHeader.Location = new System.Drawing.Point(4, 22);
			this.tabHeader.Name = "tabHeader";
			this.tabHeader.Size = new System.Drawing.Size(480, 310);
			this.tabHeader.TabIndex = 2;
			this.tabHeader.Text = "Záhlavie/Päta";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnFooter);
			this.groupBox2.Controls.Add(this.txtFooter);
			this.groupBox2.Controls.Add(this.txtLeftFooter);
			this.groupBox2.Controls.Add(this.txtCenterFooter);
			this.groupBox2.Controls.Add(this.txtRightFooter);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(8, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(464, 112);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Päta";
			// 
			// btnFooter
			// 
			this.btnFooter.BackColor = System.Drawing.SystemColors.Control;
			this.btnFooter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFooter.Location = new System.Drawing.Point(168, 22);
			this.btnFooter.Name = "btnFooter";
			this.btnFooter.Size = new System.Drawing.Size(56, 24);
			this.btnFooter.TabIndex = 9;
			this.btnFooter.Text = "Písmo...";
			this.btnFooter.Click += new System.EventHandler(this.btnFooter_Click);
			// 
			// txtFooter
			// 
			this.txtFooter.BackColor = System.Drawing.SystemColors.Menu;
			this.txtFooter.Location = new System.Drawing.Point(8, 24);
			this.txtFooter.Name = "txtFooter";
			this.txtFooter.ReadOnly = true;
			this.txtFooter.Size = new System.Drawing.Size(152, 21);
			this.txtFooter.TabIndex = 8;
			this.txtFooter.Text = "";
			// 
			// txtLeftFooter
			// 
			this.txtLeftFooter.AutoSize = false;
			this.txtLeftFooter.Location = new System.Drawing.Point(8, 52);
			this.txtLeftFooter.Multiline = true;
			this.txtLeftFooter.Name = "txtLeftFooter";
			this.txtLeftFooter.Size = new System.Drawing.Size(150, 49);
			this.txtLeftFooter.TabIndex = 12;
			this.txtLeftFooter.Text = "";
			this.txtLeftFooter.Leave += new System.EventHandler(this.textBox_Leave);
			this.txtLeftFooter.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtCenterFooter
			// 
			this.txtCenterFooter.AutoSize = false;
			this.txtCenterFooter.Location = new System.Drawing.Point(158, 52);
			this.txtCenterFooter.Multiline = true;
			this.txtCenterFooter.Name = "txtCenterFooter";
			this.txtCenterFooter.Size = new System.Drawing.Size(150, 49);
			this.txtCenterFooter.TabIndex = 11;
			this.txtCenterFooter.Text = "";
			this.txtCenterFooter.Leave += new System.EventHandler(this.textBox_Leave);
			this.txtCenterFooter.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtRightFooter
			// 
			this.txtRightFooter.AutoSize = false;
			this.txtRightFooter.Location = new System.Drawing.Point(308, 52);
			this.txtRightFooter.Multiline = true;
			this.txtRightFooter.Name = "txtRightFooter";
			this.txtRightFooter.Size = new System.Drawing.Size(150, 49);
			this.txtRightFooter.TabIndex = 10;
			this.txtRightFooter.Text = "";
			this.txtRightFooter.Leave += new System.EventHandler(this.textBox_Leave);
			this.txtRightFooter.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtLeftHeader);
			this.groupBox1.Controls.Add(this.txtCenterHeader);
			this.groupBox1.Controls.Add(this.txtRightHeader);
			this.groupBox1.Controls.Add(this.btnHeader);
			this.groupBox1.Controls.Add(this.txtHeader);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.textBox2);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(464, 120);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Záhlavie";
			// 
			// txtLeftHeader
			// 
			this.txtLeftHeader.AutoSize = false;
			this.txtLeftHeader.Location = new System.Drawing.Point(8, 64);
			this.txtLeftHeader.Multiline = true;
			this.txtLeftHeader.Name = "txtLeftHeader";
			this.txtLeftHeader.Size = new System.Drawing.Size(150, 49);
			this.txtLeftHeader.TabIndex = 11;
			this.txtLeftHeader.Text = "";
			this.txtLeftHeader.Leave += new System.EventHandler(this.textBox_Leave);
			this.txtLeftHeader.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtCenterHeader
			// 
			this.txtCenterHeader.AutoSize = false;
			this.txtCenterHeader.Location = new System.Drawing.Point(158, 64);
			this.txtCenterHeader.Multiline = true;
			this.txtCenterHeader.Name = "txtCenterHeader";
			this.txtCenterHeader.Size = new System.Drawing.Size(150, 49);
			this.txtCenterHeader.TabIndex = 10;
			this.txtCenterHeader.Text = "";
			this.txtCenterHeader.Leave += new System.EventHandler(this.textBox_Leave);
			this.txtCenterHeader.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtRightHeader
			// 
			this.txtRightHeader.AutoSize = false;
			this.txtRightHeader.Location = new System.Drawing.Point(308, 64);
			this.txtRightHeader.Multiline = true;
			this.txtRightHeader.Name = "txtRightHeader";
			this.txtRightHeader.Size = new System.Drawing.Size(150, 49);
			this.txtRightHeader.TabIndex = 9;
			this.txtRightHeader.Text = "";
			this.txtRightHeader.Leave += new System.EventHandler(this.textBox_Leave);
			this.txtRightHeader.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// btnHeader
			// 
			this.btnHeader.BackColor = System.Drawing.SystemColors.Control;
			this.btnHeader.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHeader.Location = new System.Drawing.Point(168, 30);
			this.btnHeader.Name = "btnHeader";
			this.btnHeader.Size = new System.Drawing.Size(56, 24);
			this.btnHeader.TabIndex = 8;
			this.btnHeader.Text = "Písmo...";
			this.btnHeader.Click += new System.EventHandler(this.btnHeader_Click);
			// 
			// txtHeader
			// 
			this.txtHeader.BackColor = System.Drawing.SystemColors.Menu;
			this.txtHeader.Location = new System.Drawing.Point(8, 32);
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.ReadOnly = true;
			this.txtHeader.Size = new System.Drawing.Size(152, 21);
			this.txtHeader.TabIndex = 7;
			this.txtHeader.Text = "";
			// 
			// textBox1
			// 
			this.textBox1.AutoSize = false;
			this.textBox1.Location = new System.Drawing.Point(152, 64);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(150, 49);
			this.textBox1.TabIndex = 10;
			this.textBox1.Text = "";
			// 
			// textBox2
			// 
			this.textBox2.AutoSize = false;
			this.textBox2.Location = new System.Drawing.Point(304, 64);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(150, 49);
			this.textBox2.TabIndex = 9;
			this.textBox2.Text = "";
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton1,
																						this.toolBarButton2,
																						this.toolBarButton3,
																						this.toolBarButton4,
																						this.toolBarButton5});
			this.toolBar1.ButtonSize = new System.Drawing.Size(24, 24);
			this.toolBar1.CausesValidation = false;
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Enabled = false;
			this.toolBar1.ImageList = this.imgToolBar;
			this.toolBar1.Location = new System.Drawing.Point(176, 264);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(120, 28);
			this.toolBar1.TabIndex = 2;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 1;
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 2;
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 3;
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.ImageIndex = 4;
			// 
			// imgToolBar
			// 
			this.imgToolBar.ImageSize = new System.Drawing.Size(16, 16);
			this.imgToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolBar.ImageStream")));
			this.imgToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(296, 384);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(400, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// imgPreview
			// 
			this.imgPreview.ImageSize = new System.Drawing.Size(127, 76);
			this.imgPreview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgPreview.ImageStream")));
			this.imgPreview.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblCurrentView
			// 
			this.lblCurrentView.AutoSize = true;
			this.lblCurrentView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCurrentView.Location = new System.Drawing.Point(8, 16);
			this.lblCurrentView.Name = "lblCurrentView";
			this.lblCurrentView.Size = new System.Drawing.Size(93, 17);
			this.lblCurrentView.TabIndex = 5;
			this.lblCurrentView.Text = "Aktuálny pohľad: ";
			// 
			// btnPaper
			// 
			this.btnPaper.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPaper.Location = new System.Drawing.Point(404, 8);
			this.btnPaper.Name = "btnPaper";
			this.btnPaper.Size = new System.Drawing.Size(88, 20);
			this.btnPaper.TabIndex = 6;
			this.btnPaper.Text = "Papier";
			this.btnPaper.Click += new System.EventHandler(this.btnPaper_Click);
			// 
			// PageSetup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(500, 414);
			this.Controls.Add(this.btnPaper);
			this.Controls.Add(this.lblCurrentView);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageSetup";
			this.ShowInTaskbar = false;
			this.Text = "Nastavenie stránky";
			this.Load += new System.EventHandler(this.PageSetup_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabFormat.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabHeader.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			TextBox textbox=null;

			// The exact type test does not match subclasses of TextBox. Tokens go only into the
			// focused header or footer box, and the toolbar is enabled only while one of those has
			// focus.
			if(ActiveControl!=null&&ActiveControl.GetType()==typeof(TextBox))
				textbox=(TextBox)ActiveControl;

			if(textbox!=null)
			{
				// The button's position picks the placeholder token appended to the end of the
				// text. For example, the third button (index 2) adds [Date Printed].
				switch(toolBar1.Buttons.IndexOf(e.Button))
				{
					case 0 :
						textbox.Text+="[Page #]";
						break;
					case 1 :
						textbox.Text+="[Total Pages]";
						break;
					case 2 :
						textbox.Text+="[Date Printed]";
						break;
					case 3 :
						textbox.Text+="[Time Printed]";
						break;
					case 4 :
						textbox.Text+="[User Name]";
						break;
				}
			}
		}

		/// <summary>
		/// Wired only to the six header and footer boxes, so the token toolbar can be used just
		/// while one of them has focus.
		/// </summary>
		private void textBox_Enter(object sender, System.EventArgs e)
		{
			toolBar1.Enabled=true;
		}

		private void textBox_Leave(object sender, System.EventArgs e)
		{
			toolBar1.Enabled=false;
		}

		private void btnHeader_Click(object sender, System.EventArgs e)
		{
			// Seeds the dialog with the current header font. If the dialog is cancelled, the font
			// stays as it was.
			fontDialog1.Font=headerFont;

			if(fontDialog1.ShowDialog()==DialogResult.OK)
				HeaderFont=fontDialog1.Font;
		}

		/// <summary>
		/// Shows the font as text such as "10 pt. Arial". It then rebuilds the box's own font with
		/// the chosen family and style but keeps the box's current size, so a large chosen font
		/// does not change the box's height.
		/// </summary>
		private void ChangeTextBox(TextBox textBox, Font font)
		{
			textBox.Text=font.Size+" pt. "+font.FontFamily.Name;
			Font oldFont=textBox.Font;
			Font newFont=new Font(font.FontFamily,textBox.Font.Size,font.Style);
			textBox.Font=newFont;
			// The form's own Font is shared by child controls that inherit it, so it is kept. A
			// font created by an earlier call is disposed once it has been replaced.
			if(oldFont!=Font)
				oldFont.Dispose();
		}

		private void btnFooter_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font=footerFont;

			if(fontDialog1.ShowDialog()==DialogResult.OK)
				FooterFont=fontDialog1.Font;
		}

		private void btnHeading_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font=headingsFont;

			if(fontDialog1.ShowDialog()==DialogResult.OK)
				HeadingsFont=fontDialog1.Font;
		}

		private void btnAppointments_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font=appointmentsFont;

			if(fontDialog1.ShowDialog()==DialogResult.OK)
				AppointmentsFont=fontDialog1.Font;
		}

		/// <summary>
		/// Picks a thumbnail from imgPreview by view and layout: month uses images 4 and 5, week
		/// uses 2 and 3, and every other view uses 0 for a single date or 1 for several. For
		/// example, week view with Two Pages selected shows image 3.
		/// </summary>
		private void SetPreviewImage()
		{
			Image image=null;

			if(currentView==ScheduleView.MonthView)
			{
				if(cmbLayout.SelectedIndex==0)
					image=imgPreview.Images[4];
				else
					image=imgPreview.Images[5];
			}
			else if(currentView==ScheduleView.WeekView)
			{
				if(cmbLayout.SelectedIndex==0)
					image=imgPreview.Images[2];
				else
					image=imgPreview.Images[3];
			}
			else
			{
				// Day-type views have no layout choice, so the number of dates shown in the
				// schedule decides the thumbnail.
				if(schedulePrintDocument.Schedule.Dates.Count==1)
					image=imgPreview.Images[0];
				else
					image=imgPreview.Images[1];
			}

			picPreview.Image=image;
		}
		private void PageSetup_Load(object sender, System.EventArgs e)
		{
			// These fonts are loaded before the view switch so their text boxes are filled
			// whatever the view.
			HeaderFont=schedulePrintDocument.HeaderFont;
			FooterFont=schedulePrintDocument.FooterFont;
			HeadingsFont=schedulePrintDocument.DateHeadingsFont;
			string text;

			switch(currentView)
			{
				case ScheduleView.MonthView :
					cmbLayout.Enabled=true;
					chbCompress.Enabled=true;
					chbCompress.Checked=schedulePrintDocument.CompressWeekEnds;
					AppointmentsFont=schedulePrintDocument.MonthFont;
					break;
				case ScheduleView.WeekView :
					cmbLayout.Enabled=true;
					AppointmentsFont=schedulePrintDocument.WeekFont;
					break;
				// Every view other than month and week, including work week, is treated as a day
				// view with a printable time range.
				default :
					AppointmentsFont=schedulePrintDocument.DayFont;
					lblStartTime.Enabled=true;
					lblEndTime.Enabled=true;
					jsccStartTime.Enabled=true;
					clcEndTime.Enabled=true;
					// StartTime and EndTime are time spans, so each is added to today's date to
					// give the time-only pickers a full date value. OK reads back only TimeOfDay.
					jsccStartTime.Value=DateTime.Today.Date.Add(schedulePrintDocument.StartTime);
					clcEndTime.Value=DateTime.Today.Date.Add(schedulePrintDocument.EndTime);
					break;
			}

			// Only month and week views enable the combo. Setting SelectedIndex raises
			// SelectedIndexChanged, which already refreshes the preview.
			if(cmbLayout.Enabled)
			{
				lblLayout.Enabled=true;

				if(schedulePrintDocument.LayoutPages==LayoutPages.OnePage)
					cmbLayout.SelectedIndex=0;
				else
					cmbLayout.SelectedIndex=1;
			}

			// Still needed for day views, where the combo stays disabled and no index change
			// fires.
			SetPreviewImage();

			text="";
			// Views not listed here leave text empty, so the label keeps only its fixed prefix.
			switch(currentView)
			{
				case ScheduleView.DayView :
					text="deň";
					break;
				case ScheduleView.WorkWeekView :
					text="pracovný týždeň";
					break;
				case ScheduleView.WeekView :
					text="týždeň";
					break;
				case ScheduleView.MonthView :
					text="mesiac";
					break;
			}

			lblCurrentView.Text+=text;

			txtLeftHeader.Text=schedulePrintDocument.HeaderLeft;
			txtCenterHeader.Text=schedulePrintDocument.HeaderCenter;
			txtRightHeader.Text=schedulePrintDocument.HeaderRight;
			txtLeftFooter.Text=schedulePrintDocument.FooterLeft;
			txtCenterFooter.Text=schedulePrintDocument.FooterCenter;
			txtRightFooter.Text=schedulePrintDocument.FooterRight;
			chbShading.Checked=schedulePrintDocument.GrayShading;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			schedulePrintDocument.HeaderFont=headerFont;
			schedulePrintDocument.FooterFont=footerFont;
			schedulePrintDocument.DateHeadingsFont=headingsFont;

			// Only the settings for the current view are written. The document's fonts for the
			// other views keep their values.
			switch(currentView)
			{
				case ScheduleView.MonthView :
					schedulePrintDocument.CompressWeekEnds=chbCompress.Checked;
					schedulePrintDocument.MonthFont=appointmentsFont;
					break;
				case ScheduleView.WeekView :
					schedulePrintDocument.WeekFont=appointmentsFont;
					break;
				default :
					schedulePrintDocument.DayFont=appointmentsFont;
					schedulePrintDocument.StartTime=jsccStartTime.Value.TimeOfDay;
					schedulePrintDocument.EndTime=clcEndTime.Value.TimeOfDay;
					break;
			}
		
			// Uses the same test as Load: the layout is saved only for month and week views, with
			// index 0 mapped to OnePage and any other index to TwoPages.
			if(cmbLayout.Enabled)
			{
				if(cmbLayout.SelectedIndex==0)
					schedulePrintDocument.LayoutPages=LayoutPages.OnePage;
				else
					schedulePrintDocument.LayoutPages=LayoutPages.TwoPages;
			}

			schedulePrintDocument.HeaderLeft=txtLeftHeader.Text;
			schedulePrintDocument.HeaderCenter=txtCenterHeader.Text;
			schedulePrintDocument.HeaderRight=txtRightHeader.Text;
			schedulePrintDocument.FooterLeft=txtLeftFooter.Text;
			schedulePrintDocument.FooterCenter=txtCenterFooter.Text;
			schedulePrintDocument.FooterRight=txtRightFooter.Text;
			schedulePrintDocument.GrayShading=chbShading.Checked;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without writing anything back, so every edit made in the form is dropped.
			Close();
		}

		private void cmbLayout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the thumbnail in step with the chosen page layout.
			SetPreviewImage();
		}

		private void btnPaper_Click(object sender, System.EventArgs e)
		{
			// The dialog edits the document's page settings directly, so paper changes apply even
			// if the form is later cancelled.
			pageSetupDialog1.Document=schedulePrintDocument;
			pageSetupDialog1.ShowDialog();
		}
	}
}

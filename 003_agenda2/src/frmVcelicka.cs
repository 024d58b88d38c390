/*
 * Edit dialog for one row of the "Vcelicka" table: a picture type, a message text, and the
 * student, subject, author and dates the row belongs to. It overrides the AgendaDialog hooks,
 * which all work on the shared m_DataRow. SetIDs fills keys and defaults for a new row.
 * SetBindings fills the lookup combos on first use, binds the controls, selects the stored picture
 * and builds the window title. ValidateControlsEx requires a student, copies the chosen picture
 * into p_typ and asks before accepting an empty text. The details panel starts hidden and the form
 * collapsed until the Details button expands it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using MainTools;


namespace agenda2
{
	public class frmVcelicka : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.TextBox editText;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel;
		private System.Windows.Forms.Label labelUcitel;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboStudent;
		private System.Windows.Forms.Label labelStudent;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarDatum;
		private System.Windows.Forms.Label labelDatum;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmet;
		private System.Windows.Forms.Label labelPredmet;
		private System.Windows.Forms.Label labelDatumView;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarDatumView;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboTyp;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Label labelTyp;
		private DevComponents.DotNetBar.Controls.GroupPanel groupVcelickaSprava;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.Button btnDetaily;
		private DevComponents.DotNetBar.Controls.GroupPanel groupDetaily;
		private System.ComponentModel.Container components;

		public frmVcelicka(MainForm aForm)
		{
			InitializeComponent();
			m_Form = aForm;
			m_strTable = "Vcelicka";
			this.CancelButton = this.btnCancel;
			if (m_bEnterAccepts) this.AcceptButton = this.btnOK;

			ApplyAgendaDialogStyle();

			// For school type "6" only the label text changes; the control is still bound to
			// StudentID.
			if (m_Form.m_DataManag.GetSchoolType() == "6")
			{
				labelStudent.Text = "Dieťa:";
			}

			// sprava pre
			this.Text = DataFormat.pref_vcelicky_pomenovanie.Split('|')[0];

			DevComponents.Editors.ComboItem aCbItem;

			// Each picture type becomes an image-only item whose Tag holds the VcelickaTyp, so
			// SetBindings and ValidateControlsEx can map between item index and the stored p_typ
			// ID.
			foreach (VcelickaTyp aTyp in VcelickaTyp.GetVcelickaTypy())
			{
				aCbItem = new DevComponents.Editors.ComboItem();
				aCbItem.Image = aTyp.Thumb32;
				aCbItem.Text = "";
				aCbItem.Tag = aTyp;
				aCbItem.TextLineAlignment = StringAlignment.Center;

				this.comboTyp.Items.Add(aCbItem);
			}

			this.comboTyp.ItemHeight = 32;
			this.comboStudent.ReadOnly = true;
			this.comboPredmet.ReadOnly = true;

			// groupDetaily is hidden at design time, so the form is shrunk by its height (181
			// pixels as designed); btnDetaily_Click adds the same amount back.
			this.Height -= this.groupDetaily.Height;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The data combos and the creation-date calendar go through the AgendaDialog
				// helpers before the designer container is disposed.
				AgendaDialog.DisposeCombo(comboStudent);
				AgendaDialog.DisposeCombo(comboUcitel);
				AgendaDialog.DisposeCombo(comboPredmet);
				AgendaDialog.DisposeCalendar(calendarDatum);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVcelicka));
            Janus.Windows.GridEX.GridEXLayout comboUcitel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboStudent_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.editText = new System.Windows.Forms.TextBox();
            this.comboUcitel = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelUcitel = new System.Windows.Forms.Label();
            this.comboStudent = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelStudent = new System.Windows.Forms.Label();
            this.calendarDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelDatum = new System.Windows.Forms.Label();
            this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelPredmet = new System.Windows.Forms.Label();
            this.labelDatumView = new System.Windows.Forms.Label();
            this.calendarDatumView = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.comboTyp = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelText = new System.Windows.Forms.Label();
            this.labelTyp = new System.Windows.Forms.Label();
            this.groupVcelickaSprava = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.btnDetaily = new System.Windows.Forms.Button();
            this.groupDetaily = new DevComponents.DotNetBar.Controls.GroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStudent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).BeginInit();
            this.groupVcelickaSprava.SuspendLayout();
            this.groupDetaily.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 301);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 20;
            this.btnOKAndNew.Text = "Ok a &Nová";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            this.btnOKAndNew.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(361, 301);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(465, 301);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(153, 301);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 30;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(257, 301);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 32;
            this.btnNext.Text = "Ď&alšia";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // editText
            // 
            this.editText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editText.Location = new System.Drawing.Point(76, 24);
            this.editText.Multiline = true;
            this.editText.Name = "editText";
            this.editText.Size = new System.Drawing.Size(453, 38);
            this.editText.TabIndex = 6;
            // 
            // comboUcitel
            // 
            comboUcitel_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel_DesignTimeLayout.LayoutString");
            this.comboUcitel.DesignTimeLayout = comboUcitel_DesignTimeLayout;
            this.comboUcitel.Location = new System.Drawing.Point(115, 68);
            this.comboUcitel.Name = "comboUcitel";
            this.comboUcitel.ReadOnly = true;
            this.comboUcitel.SelectedIndex = -1;
            this.comboUcitel.SelectedItem = null;
            this.comboUcitel.Size = new System.Drawing.Size(168, 20);
            this.comboUcitel.TabIndex = 12;
            // 
            // labelUcitel
            // 
            this.labelUcitel.BackColor = System.Drawing.Color.Transparent;
            this.labelUcitel.Location = new System.Drawing.Point(11, 71);
            this.labelUcitel.Name = "labelUcitel";
            this.labelUcitel.Size = new System.Drawing.Size(56, 17);
            this.labelUcitel.TabIndex = 24;
            this.labelUcitel.Text = "Autor:";
            // 
            // comboStudent
            // 
            comboStudent_DesignTimeLayout.LayoutString = resources.GetString("comboStudent_DesignTimeLayout.LayoutString");
            this.comboStudent.DesignTimeLayout = comboStudent_DesignTimeLayout;
            this.comboStudent.Location = new System.Drawing.Point(115, 12);
            this.comboStudent.Name = "comboStudent";
            this.comboStudent.SelectedIndex = -1;
            this.comboStudent.SelectedItem = null;
            this.comboStudent.Size = new System.Drawing.Size(168, 20);
            this.comboStudent.TabIndex = 2;
            // 
            // labelStudent
            // 
            this.labelStudent.BackColor = System.Drawing.Color.Transparent;
            this.labelStudent.Location = new System.Drawing.Point(11, 13);
            this.labelStudent.Name = "labelStudent";
            this.labelStudent.Size = new System.Drawing.Size(83, 16);
            this.labelStudent.TabIndex = 26;
            this.labelStudent.Text = "Žiak:";
            this.labelStudent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // calendarDatum
            // 
            this.calendarDatum.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Long;
            this.calendarDatum.Location = new System.Drawing.Point(213, 102);
            this.calendarDatum.Name = "calendarDatum";
            this.calendarDatum.NullButtonText = "Žiaden";
            this.calendarDatum.ReadOnly = true;
            this.calendarDatum.Size = new System.Drawing.Size(158, 20);
            this.calendarDatum.TabIndex = 4;
            this.calendarDatum.TodayButtonText = "Dnes";
            this.calendarDatum.Value = new System.DateTime(2007, 9, 1, 0, 0, 0, 0);
            // 
            // labelDatum
            // 
            this.labelDatum.BackColor = System.Drawing.Color.Transparent;
            this.labelDatum.Location = new System.Drawing.Point(9, 104);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new System.Drawing.Size(105, 16);
            this.labelDatum.TabIndex = 28;
            this.labelDatum.Text = "Dátum vytvorenia:";
            this.labelDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboPredmet
            // 
            comboPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboPredmet_DesignTimeLayout.LayoutString");
            this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
            this.comboPredmet.Location = new System.Drawing.Point(115, 40);
            this.comboPredmet.Name = "comboPredmet";
            this.comboPredmet.SelectedIndex = -1;
            this.comboPredmet.SelectedItem = null;
            this.comboPredmet.Size = new System.Drawing.Size(168, 20);
            this.comboPredmet.TabIndex = 33;
            // 
            // labelPredmet
            // 
            this.labelPredmet.BackColor = System.Drawing.Color.Transparent;
            this.labelPredmet.Location = new System.Drawing.Point(11, 41);
            this.labelPredmet.Name = "labelPredmet";
            this.labelPredmet.Size = new System.Drawing.Size(83, 16);
            this.labelPredmet.TabIndex = 34;
            this.labelPredmet.Text = "Predmet:";
            this.labelPredmet.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDatumView
            // 
            this.labelDatumView.BackColor = System.Drawing.Color.Transparent;
            this.labelDatumView.Location = new System.Drawing.Point(9, 130);
            this.labelDatumView.Name = "labelDatumView";
            this.labelDatumView.Size = new System.Drawing.Size(184, 16);
            this.labelDatumView.TabIndex = 36;
            this.labelDatumView.Text = "Dátum prečítania v žiackej knižke:";
            this.labelDatumView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // calendarDatumView
            // 
            this.calendarDatumView.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Long;
            this.calendarDatumView.IsNullDate = true;
            this.calendarDatumView.Location = new System.Drawing.Point(213, 128);
            this.calendarDatumView.Name = "calendarDatumView";
            this.calendarDatumView.Nullable = true;
            this.calendarDatumView.NullButtonText = "Žiaden";
            this.calendarDatumView.ReadOnly = true;
            this.calendarDatumView.Size = new System.Drawing.Size(158, 20);
            this.calendarDatumView.TabIndex = 35;
            this.calendarDatumView.TodayButtonText = "Dnes";
            // 
            // comboTyp
            // 
            this.comboTyp.DisplayMember = "Text";
            this.comboTyp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTyp.FormattingEnabled = true;
            this.comboTyp.ItemHeight = 32;
            this.comboTyp.Location = new System.Drawing.Point(2, 24);
            this.comboTyp.MaxDropDownItems = 20;
            this.comboTyp.Name = "comboTyp";
            this.comboTyp.Size = new System.Drawing.Size(65, 38);
            this.comboTyp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboTyp.TabIndex = 37;
            // 
            // labelText
            // 
            this.labelText.BackColor = System.Drawing.Color.Transparent;
            this.labelText.Location = new System.Drawing.Point(73, 4);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(56, 17);
            this.labelText.TabIndex = 19;
            this.labelText.Text = "Text:";
            // 
            // labelTyp
            // 
            this.labelTyp.BackColor = System.Drawing.Color.Transparent;
            this.labelTyp.Location = new System.Drawing.Point(-1, 4);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(56, 17);
            this.labelTyp.TabIndex = 38;
            this.labelTyp.Text = "Obrázok:";
            // 
            // groupVcelickaSprava
            // 
            this.groupVcelickaSprava.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupVcelickaSprava.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupVcelickaSprava.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupVcelickaSprava.Controls.Add(this.editText);
            this.groupVcelickaSprava.Controls.Add(this.labelTyp);
            this.groupVcelickaSprava.Controls.Add(this.labelText);
            this.groupVcelickaSprava.Controls.Add(this.comboTyp);
            this.groupVcelickaSprava.Location = new System.Drawing.Point(8, 12);
            this.groupVcelickaSprava.Name = "groupVcelickaSprava";
            this.groupVcelickaSprava.Size = new System.Drawing.Size(545, 73);
            this.groupVcelickaSprava.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupVcelickaSprava.Style.BackColorGradientAngle = 90;
            this.groupVcelickaSprava.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupVcelickaSprava.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVcelickaSprava.Style.BorderBottomWidth = 1;
            this.groupVcelickaSprava.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupVcelickaSprava.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVcelickaSprava.Style.BorderLeftWidth = 1;
            this.groupVcelickaSprava.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVcelickaSprava.Style.BorderRightWidth = 1;
            this.groupVcelickaSprava.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVcelickaSprava.Style.BorderTopWidth = 1;
            this.groupVcelickaSprava.Style.Class = "";
            this.groupVcelickaSprava.Style.CornerDiameter = 4;
            this.groupVcelickaSprava.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupVcelickaSprava.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupVcelickaSprava.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupVcelickaSprava.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupVcelickaSprava.StyleMouseDown.Class = "";
            this.groupVcelickaSprava.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupVcelickaSprava.StyleMouseOver.Class = "";
            this.groupVcelickaSprava.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupVcelickaSprava.TabIndex = 39;
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(505, 96);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 40;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // btnDetaily
            // 
            this.btnDetaily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetaily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnDetaily.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDetaily.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetaily.Location = new System.Drawing.Point(49, 301);
            this.btnDetaily.Name = "btnDetaily";
            this.btnDetaily.Size = new System.Drawing.Size(96, 24);
            this.btnDetaily.TabIndex = 41;
            this.btnDetaily.Text = "Detaily...";
            this.btnDetaily.UseVisualStyleBackColor = false;
            this.btnDetaily.Click += new System.EventHandler(this.btnDetaily_Click);
            // 
            // groupDetaily
            // 
            this.groupDetaily.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDetaily.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDetaily.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDetaily.Controls.Add(this.comboStudent);
            this.groupDetaily.Controls.Add(this.labelStudent);
            this.groupDetaily.Controls.Add(this.comboUcitel);
            this.groupDetaily.Controls.Add(this.labelUcitel);
            this.groupDetaily.Controls.Add(this.labelDatumView);
            this.groupDetaily.Controls.Add(this.calendarDatum);
            this.groupDetaily.Controls.Add(this.calendarDatumView);
            this.groupDetaily.Controls.Add(this.labelDatum);
            this.groupDetaily.Controls.Add(this.comboPredmet);
            this.groupDetaily.Controls.Add(this.labelPredmet);
            this.groupDetaily.Location = new System.Drawing.Point(8, 112);
            this.groupDetaily.Name = "groupDetaily";
            this.groupDetaily.Size = new System.Drawing.Size(545, 181);
            this.groupDetaily.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupDetaily.Style.BackColorGradientAngle = 90;
            this.groupDetaily.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupDetaily.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDetaily.Style.BorderBottomWidth = 1;
            this.groupDetaily.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupDetaily.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDetaily.Style.BorderLeftWidth = 1;
            this.groupDetaily.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDetaily.Style.BorderRightWidth = 1;
            this.groupDetaily.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDetaily.Style.BorderTopWidth = 1;
            this.groupDetaily.Style.Class = "";
            this.groupDetaily.Style.CornerDiameter = 4;
            this.groupDetaily.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDetaily.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupDetaily.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupDetaily.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDetaily.StyleMouseDown.Class = "";
            this.groupDetaily.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDetaily.StyleMouseOver.Class = "";
            this.groupDetaily.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDetaily.TabIndex = 42;
            this.groupDetaily.Text = "Detaily";
            this.groupDetaily.Visible = false;
            // 
            // frmVcelicka
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(563, 333);
            this.Controls.Add(this.btnDetaily);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.groupVcelickaSprava);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.groupDetaily);
            this.Name = "frmVcelicka";
            this.Text = "Včelička / poznámka";
            ((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStudent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).EndInit();
            this.groupVcelickaSprava.ResumeLayout(false);
            this.groupVcelickaSprava.PerformLayout();
            this.groupDetaily.ResumeLayout(false);
            this.groupDetaily.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override void SetBindings()
		{
			// Lookup lists are loaded only while m_bWasInit is false, so binding again reuses the
			// filled combos.
			if (!m_bWasInit)
			{
				m_Form.m_DataManag.FillCombo("", "cbStudent", this.comboStudent);
				m_Form.m_DataManag.FillCombo("", "cbUcitel", this.comboUcitel);
                m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboPredmet);
			}

			BindText(editText, "p_text");

			BindCombo(this.comboStudent, "StudentID");
            BindCombo(this.comboUcitel, "UcitelID");
            BindCombo(this.comboPredmet, "PredmetID");

            BindCalendar(calendarDatum, m_DataRow, "p_datum", this.m_strTable);
            BindCalendar(calendarDatumView, m_DataRow, "p_datum_view", this.m_strTable);


			// Selects the picture whose VcelickaTyp.ID equals the stored p_typ; if no item
			// matches, no picture is selected.
			if (m_DataRow["p_typ"] != DBNull.Value)
			{
				// The cast requires p_typ to hold an int when it is not DBNull.
				int v = (int)m_DataRow["p_typ"];
				this.comboTyp.SelectedIndex = -1;
				for (int i = 0; i < this.comboTyp.Items.Count; i++)
				{
					if (((VcelickaTyp)((DevComponents.Editors.ComboItem)this.comboTyp.Items[i]).Tag).ID == v)
					{
						this.comboTyp.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				this.comboTyp.SelectedIndex = -1;
			}

			// sprava pre
            string strTitle = DataFormat.pref_vcelicky_pomenovanie.Split('|')[0];
			string strTitleAdresat;

			// meno, prezvisko a trieda dietata
			if (m_DataRow["StudentID"] is int && m_DataRow["YearID"] is int)
			{
				MainDataSet.StudentRow aStudentRow = m_Form.m_DataManag.FindStudentFromIDs(
					(int)m_DataRow["StudentID"],
					(int)m_DataRow["YearID"]
					);
				if (aStudentRow != null)
				{
					strTitleAdresat = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(aStudentRow);

                    strTitle = strTitle + " " + strTitleAdresat;
				}
			}

			// Title pieces accumulate in order: the first '|'-separated part of
			// pref_vcelicky_pomenovanie, a space and the student with class, then ", " and the
			// subject, then ", prečítané: " and the read date. Each piece is added only when its
			// value is present.
			if (m_DataRow["PredmetID"] is int)
			{
				MainDataSet.PredmetRow aPredOznamRow = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_DataRow["PredmetID"]);
				if (aPredOznamRow != null)
				{
                    strTitle = strTitle + ", " + m_Form.m_DataFormat.GetPredmetMeno(aPredOznamRow);
				}
			}

            if (m_DataRow["p_datum_view"] != DBNull.Value)
            {
                strTitle = strTitle + ", prečítané: " + DataProp.GetDatumPropertyValue(m_DataRow["p_datum_view"], "datum");
            }

			this.Text = strTitle;

		}

		/// <summary>
		/// comboTyp has no data binding to clear; p_typ is copied by hand in SetBindings and
		/// ValidateControlsEx.
		/// </summary>
		public override void ClearBindings()
		{
			editText.DataBindings.Clear();
			this.comboUcitel.DataBindings.Clear();
            this.comboPredmet.DataBindings.Clear();
			this.comboStudent.DataBindings.Clear();
            this.calendarDatum.DataBindings.Clear();
            this.calendarDatumView.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			// A new row gets a fresh ID, the current year, the logged-in user as author and the
			// current time as creation date.
			m_DataRow["VcelickaID"] = m_Form.m_DataManag.GetNewID();
			m_DataRow["YearID"] = m_Form.m_CurrentYear;
			m_DataRow["UcitelID"] = m_Form.m_UserRights.GetUserID();
			m_DataRow["p_datum"] = Tools.DateTimeDB(DateTime.Now);
		}

		public override bool ValidateControlsEx()
		{
			// The student is checked on the row, not the combo, so it relies on the combo binding
			// having pushed the selection.
			if (m_DataRow["StudentID"] == DBNull.Value)
			{
				evberaMessageBox.Show(this, "Treba vybrať zo zoznamu žiaka, ktorého sa záznam týka.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
				return false;
			}

			// p_typ is written here even if a later check rejects the dialog; 0 stands for no
			// picture.
			if (this.comboTyp.SelectedIndex >= 0)
			{
				m_DataRow["p_typ"] = ((VcelickaTyp)((DevComponents.Editors.ComboItem)this.comboTyp.SelectedItem).Tag).ID;
			}
			else
			{
				m_DataRow["p_typ"] = 0;
			}

			// text text
			bool bVytv = false;
			// Null, DBNull and whitespace-only text all count as empty.
			object editTextValue = m_DataRow["p_text"];
			if ((editTextValue == null) || (System.DBNull.Value.Equals(editTextValue)) || (((string)editTextValue).Trim().Equals(""))
				)
			{
				bVytv = true;
			}

			if (bVytv)
			{
                // With neither text nor picture the record is refused outright; with a picture
                // only, the user is asked.
                if (m_DataRow["p_typ"].ToString() == "0")
                {
                    evberaMessageBox.Show(this, "Zvoľte prosím aspoň obrázok, alebo zadajte text správy.", "evbeRa Agenda - Oznam");
                    return false;
                }
                else
                {
                    // Only Yes accepts; both No and Cancel return focus to the text box and keep
                    // the dialog open.
                    if (System.Windows.Forms.DialogResult.Yes != evberaMessageBox.Show(
                        this,
                        "Nezadali ste text správy, môže to tak ostať?",
                        "evbeRa Agenda - Otázka",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Asterisk
                        )
                        )
                    {
                        editText.Select();
                        return false;
                    }
                }
			}

			return true;
		}

		private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1419);
		}

		private void btnDetaily_Click(object sender, EventArgs e)
		{
			// Hiding the button keeps the height from being added twice, reversing the shrink done
			// in the constructor.
			this.btnDetaily.Visible = false;
            this.groupDetaily.Visible = true;
			this.Height += this.groupDetaily.Height;
		}
	}
}

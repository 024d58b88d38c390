/*
 * Edits one row of the SkladUcebnic table: a movement of a number of textbooks of one type on a
 * date, from a source (new in school, store, class, teacher) to a destination (discarded, store,
 * class, teacher). SetBindings fills the pick lists once per dialog, binds the simple fields to
 * m_DataRow and turns the stored p_odkial/p_kam codes into radio choices. The radio handlers then
 * enable and bind only the combo that belongs to the sending radio. ValidateControlsEx checks the
 * input, writes the codes 0–3 back and remembers the last choices, which SetIDs uses as defaults
 * for the next new row. Setting DovolitVymazat limits editing to the storno flag and the note.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmSkladUcebnic.
	/// </summary>
	public class frmSkladUcebnic : AgendaDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox editPopis;
		private System.Windows.Forms.NumericUpDown numPocetKusov;
		private System.Windows.Forms.Label label3;
        private MultiColumnCombo comboUcebnicaTyp;
		private System.Windows.Forms.GroupBox groupBoxOdkial;
		private System.Windows.Forms.GroupBox groupBoxKam;
		private System.Windows.Forms.RadioButton radioNakup;
		private System.Windows.Forms.RadioButton radioZoSkladu;
		private System.Windows.Forms.RadioButton radioZTriedy;
		private System.Windows.Forms.RadioButton radioDoSkladu;
		private System.Windows.Forms.RadioButton radioVyradene;
		private System.Windows.Forms.RadioButton radioDoTriedy;
		private System.Windows.Forms.Label label4;
		private Janus.Windows.CalendarCombo.CalendarCombo comboDatum;
		private System.Windows.Forms.Label labelDatumEvidovania;
		private System.Windows.Forms.CheckBox checkStorno;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only through DovolitVymazat. When true, the radio handlers keep the class and
		/// teacher combos disabled, and SetBindings shows the storno check box even for rows not
		/// yet cancelled.
		/// </summary>
		private bool m_bDovolitVymazat;
		private System.Windows.Forms.ComboBox comboZTriedy;
		private System.Windows.Forms.ComboBox comboDoTriedy;
		private System.Windows.Forms.LinkLabel linkPopis;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOdUcitela;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKuUcitelovi;
		private System.Windows.Forms.RadioButton radioOdUcitela;
		private System.Windows.Forms.RadioButton radioKuUcitelovi;

		/// <summary>
		/// m_bEnterAccepts is read once here, so OK becomes the Enter action only if that flag is
		/// already true when the dialog is constructed.
		/// </summary>
		public frmSkladUcebnic( MainForm aForm ) 
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_Form = aForm;
			m_strTable = "SkladUcebnic";
			CancelButton = btnCancel;
			if( m_bEnterAccepts ) {
				AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			//Disposing Calendar and MultiColumnCombo Controls
			if( disposing )
			{
				AgendaDialog.DisposeCalendar(comboDatum);
				AgendaDialog.DisposeCombo(comboUcebnicaTyp);
				
				//Disposing LinkLabel Events
				linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSkladUcebnic));
			Janus.Windows.GridEX.GridEXLayout comboUcebnicaTyp_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboOdUcitela_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comboKuUcitelovi_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.label1 = new System.Windows.Forms.Label();
			this.editPopis = new System.Windows.Forms.TextBox();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
			this.comboUcebnicaTyp = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.numPocetKusov = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.comboOdUcitela = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comboKuUcitelovi = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.groupBoxOdkial = new System.Windows.Forms.GroupBox();
			this.radioOdUcitela = new System.Windows.Forms.RadioButton();
			this.comboZTriedy = new System.Windows.Forms.ComboBox();
			this.radioZTriedy = new System.Windows.Forms.RadioButton();
			this.radioZoSkladu = new System.Windows.Forms.RadioButton();
			this.radioNakup = new System.Windows.Forms.RadioButton();
			this.groupBoxKam = new System.Windows.Forms.GroupBox();
			this.radioKuUcitelovi = new System.Windows.Forms.RadioButton();
			this.comboDoTriedy = new System.Windows.Forms.ComboBox();
			this.radioDoTriedy = new System.Windows.Forms.RadioButton();
			this.radioDoSkladu = new System.Windows.Forms.RadioButton();
			this.radioVyradene = new System.Windows.Forms.RadioButton();
			this.comboDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label4 = new System.Windows.Forms.Label();
			this.labelDatumEvidovania = new System.Windows.Forms.Label();
			this.checkStorno = new System.Windows.Forms.CheckBox();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.numPocetKusov)).BeginInit();
			this.groupBoxOdkial.SuspendLayout();
			this.groupBoxKam.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 344);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Poznámka:";
			// 
			// editPopis
			// 
			this.editPopis.Location = new System.Drawing.Point(144, 344);
			this.editPopis.Name = "editPopis";
			this.editPopis.Size = new System.Drawing.Size(360, 20);
			this.editPopis.TabIndex = 12;
			this.editPopis.Text = "";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(16, 371);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 14;
			this.btnOKAndNew.Text = "Ok a &Nový";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(336, 371);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(440, 371);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(232, 371);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 26;
			this.btnNext.Text = "Ď&alší";
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(128, 371);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 24;
			this.btnPrev.Text = "&Predch.";
			// 
			// comboUcebnicaTyp
			// 
			this.comboUcebnicaTyp.BackColor = System.Drawing.SystemColors.Window;
			this.comboUcebnicaTyp.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboUcebnicaTyp_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.comboUcebnicaTyp.DesignTimeLayout = comboUcebnicaTyp_DesignTimeLayout;
			this.comboUcebnicaTyp.DisplayMember = "";
			this.comboUcebnicaTyp.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboUcebnicaTyp.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.comboUcebnicaTyp.Location = new System.Drawing.Point(136, 16);
			this.comboUcebnicaTyp.Name = "comboUcebnicaTyp";
			this.comboUcebnicaTyp.Size = new System.Drawing.Size(240, 20);
			this.comboUcebnicaTyp.TabIndex = 2;
			this.comboUcebnicaTyp.ValueMember = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(40, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 30;
			this.label2.Text = "Učebnica:";
			// 
			// numPocetKusov
			// 
			this.numPocetKusov.Location = new System.Drawing.Point(136, 40);
			this.numPocetKusov.Maximum = new System.Decimal(new int[] {
																		  5000,
																		  0,
																		  0,
																		  0});
			this.numPocetKusov.Name = "numPocetKusov";
			this.numPocetKusov.Size = new System.Drawing.Size(72, 20);
			this.numPocetKusov.TabIndex = 4;
			this.numPocetKusov.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(40, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 32;
			this.label3.Text = "Počet kusov:";
			// 
			// comboOdUcitela
			// 
			this.comboOdUcitela.BackColor = System.Drawing.SystemColors.Window;
			this.comboOdUcitela.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboOdUcitela_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.comboOdUcitela.DesignTimeLayout = comboOdUcitela_DesignTimeLayout;
			this.comboOdUcitela.DisplayMember = "";
			this.comboOdUcitela.Enabled = false;
			this.comboOdUcitela.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboOdUcitela.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.comboOdUcitela.Location = new System.Drawing.Point(224, 96);
			this.comboOdUcitela.Name = "comboOdUcitela";
			this.comboOdUcitela.Size = new System.Drawing.Size(200, 20);
			this.comboOdUcitela.TabIndex = 33;
			this.comboOdUcitela.ValueMember = "";
			// 
			// comboKuUcitelovi
			// 
			this.comboKuUcitelovi.BackColor = System.Drawing.SystemColors.Window;
			this.comboKuUcitelovi.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboKuUcitelovi_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.comboKuUcitelovi.DesignTimeLayout = comboKuUcitelovi_DesignTimeLayout;
			this.comboKuUcitelovi.DisplayMember = "";
			this.comboKuUcitelovi.Enabled = false;
			this.comboKuUcitelovi.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboKuUcitelovi.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.comboKuUcitelovi.Location = new System.Drawing.Point(224, 96);
			this.comboKuUcitelovi.Name = "comboKuUcitelovi";
			this.comboKuUcitelovi.Size = new System.Drawing.Size(200, 20);
			this.comboKuUcitelovi.TabIndex = 34;
			this.comboKuUcitelovi.ValueMember = "";
			// 
			// groupBoxOdkial
			// 
			this.groupBoxOdkial.Controls.Add(this.radioOdUcitela);
			this.groupBoxOdkial.Controls.Add(this.comboZTriedy);
			this.groupBoxOdkial.Controls.Add(this.radioZTriedy);
			this.groupBoxOdkial.Controls.Add(this.radioZoSkladu);
			this.groupBoxOdkial.Controls.Add(this.radioNakup);
			this.groupBoxOdkial.Controls.Add(this.comboOdUcitela);
			this.groupBoxOdkial.Location = new System.Drawing.Point(40, 88);
			this.groupBoxOdkial.Name = "groupBoxOdkial";
			this.groupBoxOdkial.Size = new System.Drawing.Size(472, 120);
			this.groupBoxOdkial.TabIndex = 8;
			this.groupBoxOdkial.TabStop = false;
			this.groupBoxOdkial.Text = "Odkiaľ";
			// 
			// radioOdUcitela
			// 
			this.radioOdUcitela.Location = new System.Drawing.Point(24, 96);
			this.radioOdUcitela.Name = "radioOdUcitela";
			this.radioOdUcitela.Size = new System.Drawing.Size(192, 16);
			this.radioOdUcitela.TabIndex = 38;
			this.radioOdUcitela.Text = "Učebnice pochádzajú od učiteľa:";
			this.radioOdUcitela.CheckedChanged += new System.EventHandler(this.radioOdkial_CheckedChanged);
			// 
			// comboZTriedy
			// 
			this.comboZTriedy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboZTriedy.Enabled = false;
			this.comboZTriedy.Location = new System.Drawing.Point(224, 72);
			this.comboZTriedy.Name = "comboZTriedy";
			this.comboZTriedy.Size = new System.Drawing.Size(200, 21);
			this.comboZTriedy.TabIndex = 37;
			// 
			// radioZTriedy
			// 
			this.radioZTriedy.Location = new System.Drawing.Point(24, 72);
			this.radioZTriedy.Name = "radioZTriedy";
			this.radioZTriedy.Size = new System.Drawing.Size(184, 16);
			this.radioZTriedy.TabIndex = 36;
			this.radioZTriedy.Text = "Učebnice pochádzajú z triedy:";
			this.radioZTriedy.CheckedChanged += new System.EventHandler(this.radioOdkial_CheckedChanged);
			// 
			// radioZoSkladu
			// 
			this.radioZoSkladu.Location = new System.Drawing.Point(24, 48);
			this.radioZoSkladu.Name = "radioZoSkladu";
			this.radioZoSkladu.Size = new System.Drawing.Size(384, 16);
			this.radioZoSkladu.TabIndex = 35;
			this.radioZoSkladu.Text = "Učebnice vybrané zo skladu";
			this.radioZoSkladu.CheckedChanged += new System.EventHandler(this.radioOdkial_CheckedChanged);
			// 
			// radioNakup
			// 
			this.radioNakup.Checked = true;
			this.radioNakup.Location = new System.Drawing.Point(24, 24);
			this.radioNakup.Name = "radioNakup";
			this.radioNakup.Size = new System.Drawing.Size(384, 16);
			this.radioNakup.TabIndex = 34;
			this.radioNakup.TabStop = true;
			this.radioNakup.Text = "Nové učebnice v škole (napr. nákup)";
			this.radioNakup.CheckedChanged += new System.EventHandler(this.radioOdkial_CheckedChanged);
			// 
			// groupBoxKam
			// 
			this.groupBoxKam.Controls.Add(this.radioKuUcitelovi);
			this.groupBoxKam.Controls.Add(this.comboDoTriedy);
			this.groupBoxKam.Controls.Add(this.comboKuUcitelovi);
			this.groupBoxKam.Controls.Add(this.radioDoTriedy);
			this.groupBoxKam.Controls.Add(this.radioDoSkladu);
			this.groupBoxKam.Controls.Add(this.radioVyradene);
			this.groupBoxKam.Location = new System.Drawing.Point(40, 216);
			this.groupBoxKam.Name = "groupBoxKam";
			this.groupBoxKam.Size = new System.Drawing.Size(472, 120);
			this.groupBoxKam.TabIndex = 10;
			this.groupBoxKam.TabStop = false;
			this.groupBoxKam.Text = "Kam";
			// 
			// radioKuUcitelovi
			// 
			this.radioKuUcitelovi.Location = new System.Drawing.Point(16, 96);
			this.radioKuUcitelovi.Name = "radioKuUcitelovi";
			this.radioKuUcitelovi.Size = new System.Drawing.Size(192, 16);
			this.radioKuUcitelovi.TabIndex = 41;
			this.radioKuUcitelovi.Text = "Učebnice odovzdané učiteľovi:";
			this.radioKuUcitelovi.CheckedChanged += new System.EventHandler(this.radioKam_CheckedChanged);
			// 
			// comboDoTriedy
			// 
			this.comboDoTriedy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDoTriedy.Enabled = false;
			this.comboDoTriedy.Location = new System.Drawing.Point(224, 72);
			this.comboDoTriedy.Name = "comboDoTriedy";
			this.comboDoTriedy.Size = new System.Drawing.Size(200, 21);
			this.comboDoTriedy.TabIndex = 40;
			// 
			// radioDoTriedy
			// 
			this.radioDoTriedy.Location = new System.Drawing.Point(16, 72);
			this.radioDoTriedy.Name = "radioDoTriedy";
			this.radioDoTriedy.Size = new System.Drawing.Size(192, 16);
			this.radioDoTriedy.TabIndex = 39;
			this.radioDoTriedy.Text = "Učebnice odovzdané do triedy:";
			this.radioDoTriedy.CheckedChanged += new System.EventHandler(this.radioKam_CheckedChanged);
			// 
			// radioDoSkladu
			// 
			this.radioDoSkladu.Checked = true;
			this.radioDoSkladu.Location = new System.Drawing.Point(16, 48);
			this.radioDoSkladu.Name = "radioDoSkladu";
			this.radioDoSkladu.Size = new System.Drawing.Size(384, 16);
			this.radioDoSkladu.TabIndex = 38;
			this.radioDoSkladu.TabStop = true;
			this.radioDoSkladu.Text = "Učebnice sú odložené do skladu";
			this.radioDoSkladu.CheckedChanged += new System.EventHandler(this.radioKam_CheckedChanged);
			// 
			// radioVyradene
			// 
			this.radioVyradene.Location = new System.Drawing.Point(16, 24);
			this.radioVyradene.Name = "radioVyradene";
			this.radioVyradene.Size = new System.Drawing.Size(384, 16);
			this.radioVyradene.TabIndex = 37;
			this.radioVyradene.Text = "Vyradené učebnice (už nepatria do školy)";
			this.radioVyradene.CheckedChanged += new System.EventHandler(this.radioKam_CheckedChanged);
			// 
			// comboDatum
			// 
			this.comboDatum.BindableValue = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			// 
			// 
			// 
			this.comboDatum.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.comboDatum.DropDownCalendar.Name = "";
			this.comboDatum.DropDownCalendar.Size = new System.Drawing.Size(166, 169);
			this.comboDatum.DropDownCalendar.TabIndex = 0;
			this.comboDatum.Location = new System.Drawing.Point(136, 64);
			this.comboDatum.Name = "comboDatum";
			this.comboDatum.NullButtonText = "Žiaden";
			this.comboDatum.Size = new System.Drawing.Size(112, 20);
			this.comboDatum.TabIndex = 6;
			this.comboDatum.TodayButtonText = "Dnes";
			this.comboDatum.Value = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(40, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 40;
			this.label4.Text = "Dátum:";
			// 
			// labelDatumEvidovania
			// 
			this.labelDatumEvidovania.Location = new System.Drawing.Point(272, 72);
			this.labelDatumEvidovania.Name = "labelDatumEvidovania";
			this.labelDatumEvidovania.Size = new System.Drawing.Size(232, 16);
			this.labelDatumEvidovania.TabIndex = 41;
			this.labelDatumEvidovania.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkStorno
			// 
			this.checkStorno.Location = new System.Drawing.Point(344, 40);
			this.checkStorno.Name = "checkStorno";
			this.checkStorno.Size = new System.Drawing.Size(176, 24);
			this.checkStorno.TabIndex = 42;
			this.checkStorno.Text = "Storno - zrušená transakcia";
			this.checkStorno.Visible = false;
			// 
			// linkPopis
			// 
			this.linkPopis.Location = new System.Drawing.Point(456, 16);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 43;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// frmSkladUcebnic
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(546, 408);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.checkStorno);
			this.Controls.Add(this.labelDatumEvidovania);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboDatum);
			this.Controls.Add(this.editPopis);
			this.Controls.Add(this.groupBoxKam);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numPocetKusov);
			this.Controls.Add(this.comboUcebnicaTyp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxOdkial);
			this.Name = "frmSkladUcebnic";
			this.Text = "SkladUcebnic";
			((System.ComponentModel.ISupportInitialize)(this.numPocetKusov)).EndInit();
			this.groupBoxOdkial.ResumeLayout(false);
			this.groupBoxKam.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// ak sa ma mozc vymazat transakcia, nastav true
		public bool DovolitVymazat 
		{
			// Write-only. Setting true first disables all controls through DisableControls, then
			// re-enables only the storno check box and the note unless the form is read-only, and
			// hides OK-and-New. Setting false only stores the flag and re-enables nothing.
			set 
			{
				m_bDovolitVymazat = value;
				if( m_bDovolitVymazat ) 
				{
					DisableControls();
					if( !m_bReadOnly ) 
					{
						checkStorno.Enabled = true;
						editPopis.Enabled = true;
					}
					btnOKAndNew.Visible = false;
				}
			}
		}

		/// <summary>
		/// Fills a class combo with one item per distinct TriedaID. The hashtable holds each
		/// TriedaID once as a key, with the highest YearID seen; e.g. rows for TriedaID 5 with
		/// YearID 7 and 8 leave one key 5 with value 8. The keys are sorted by
		/// SkladUcebnic.utriedTriedy, and each item's text comes from the row FindTriedaMaxYearID
		/// returns.
		/// </summary>
		private void FillComboTrieda( ComboBox cb ) 
		{
			System.Collections.Hashtable hash = new System.Collections.Hashtable();
			foreach( MainDataSet.TriedaRow rowTr in m_Form.GetDataSet().Trieda.Rows) 
			{
				if( hash.ContainsKey(rowTr.TriedaID) ) 
				{
					if( (int)hash[rowTr.TriedaID] < rowTr.YearID ) 
					{
						hash[rowTr.TriedaID] = rowTr.YearID;
					}
				} 
				else 
				{
					hash.Add( rowTr.TriedaID, rowTr.YearID );
				}
			}

			// najprv zoradime triedy, potom z nich vytvorime pole objektov picbox a dame ich do comba
			int[] pole = new int[hash.Count];
			hash.Keys.CopyTo( pole, 0 );
			SkladUcebnic.utriedTriedy( m_Form, pole );

			// vytvor pole objektov
			MainTools.ComboItem[] pico = new MainTools.ComboItem[pole.Length];
			for(int j=0;j<pole.Length;j++) 
			{
				int ndx = pole[j];
				MainDataSet.TriedaRow rowT = m_Form.m_DataManag.FindTriedaMaxYearID( ndx );
				string meno = rowT["Meno"].ToString().Trim();
				if( rowT.YearID !=  m_Form.m_CurrentYear ) 
				{
					// A class whose latest YearID y is not the current year is shown as "Meno
					// (y/y+1)", so classes from past years stay distinguishable.
					meno = meno + " (" + rowT.YearID + "/" + (rowT.YearID+1) + ")";
				}
				pico[j] = new MainTools.ComboItem( ndx, meno );
			}
			// The item value is the TriedaID, which becomes SelectedValue and is what the bindings
			// in the radio handlers write to TriedaOdkial or TriedaKam.
			cb.DisplayMember = "mText";
			cb.ValueMember = "mValue";
			cb.DataSource = pico;
		}

		public override void SetBindings()
		{
			// Lookup lists are filled only on the first call per dialog instance; later calls only
			// rebind the controls to the current m_DataRow.
			if( !m_bWasInit ) 
			{
				m_Form.m_DataManag.FillCombo( "", "cbUcebnicaTyp", comboUcebnicaTyp );
				this.FillComboTrieda( comboZTriedy );
				this.FillComboTrieda( comboDoTriedy );
				m_Form.m_DataManag.FillCombo( "", "cbUcitel", comboOdUcitela );
				m_Form.m_DataManag.FillCombo( "", "cbUcitel", comboKuUcitelovi );
				m_bWasInit = true;
			}

			BindCombo( comboUcebnicaTyp, "UcebnicaTyp" );
			// A NULL count is replaced by 0 in the row before binding, so the NumericUpDown never
			// receives DBNull.
			if( m_DataRow["p_pocet"] == System.DBNull.Value ) m_DataRow["p_pocet"] = 0;
			BindNumericUpDown( numPocetKusov, "p_pocet" );
			BindText( editPopis, "p_popis" );
			BindCalendar( comboDatum, m_DataRow, "p_datum", "SkladUcebnic" );
			// prerekordovanie, t.j. z c niektorych moznosti udajov odkial-kam do pohodlnejsieho bindingu
			int odkial = MainTools.Tools.StrToInt(m_DataRow["p_odkial"].ToString(), 0);
			// StrToInt is given 0 (new in school) and 1 (to store) as fallbacks, matching the
			// radios checked in the designer. A code outside 0–3 checks no radio, leaving
			// whichever one was checked before.
			int kam = MainTools.Tools.StrToInt(m_DataRow["p_kam"].ToString(), 1);
			
			// Source codes: 0 new in school, 1 from store, 2 from class, 3 from teacher;
			// ValidateControlsEx writes the same codes back.
			if( odkial == 0 ) 
			{
				radioNakup.Checked = true;
			} 
			else if( odkial == 1 )
			{
				radioZoSkladu.Checked = true;
			}
			else if( odkial == 2 )
			{
				radioZTriedy.Checked = true;
			}
			else if( odkial == 3 )
			{
				radioOdUcitela.Checked = true;
			}
			
			// Destination codes: 0 discarded, 1 to store, 2 to class, 3 to teacher.
			if( kam == 0 ) 
			{
				radioVyradene.Checked = true;
			}
			else if( kam == 1 ) 
			{
				radioDoSkladu.Checked = true;
			}
			else if( kam == 2 ) 
			{
				radioDoTriedy.Checked = true;
			}
			else if( kam == 3 ) 
			{
				radioKuUcitelovi.Checked = true;
			}

			// A radio that was already checked raises no CheckedChanged, so the combo of the checked
			// radio is rebound to the current row here.
			if( radioZTriedy.Checked || radioOdUcitela.Checked ) 
			{
				// Passing the checked radio as sender makes the handler enable and bind that
				// radio's combo and unbind the other combo of the group.
				radioOdkial_CheckedChanged( radioZTriedy.Checked ? radioZTriedy : radioOdUcitela, EventArgs.Empty );
			}
			if( radioDoTriedy.Checked || radioKuUcitelovi.Checked ) 
			{
				radioKam_CheckedChanged( radioDoTriedy.Checked ? radioDoTriedy : radioKuUcitelovi, EventArgs.Empty );
			}

			// A row counts as cancelled only when p_storno is non-NULL and non-zero. An
			// uncancelled row shows the check box only in DovolitVymazat mode; a cancelled one
			// always shows it checked.
			if( m_DataRow["p_storno"] == System.DBNull.Value || (int)m_DataRow["p_storno"] == 0 ) 
			{
				checkStorno.Visible = m_bDovolitVymazat;
				checkStorno.Checked = false;
			}
			else 
			{
				checkStorno.Visible = true;
				checkStorno.Checked = true;
			}

			// nastav datum zaevidovania
			if( m_DataRow["p_datum_zadania"] != System.DBNull.Value ) 
			{
				DateTime dat = (DateTime)m_DataRow["p_datum_zadania"];
				// Formatted as day.month.year hour:minute, with only the minutes zero-padded; e.g.
				// hour 9, minute 5 gives "9:05".
				labelDatumEvidovania.Text = "Okamih zaevidovania: " + dat.Day + "." + dat.Month + "." + dat.Year + 
					" " + dat.Hour + ":" + dat.Minute.ToString().PadLeft(2,'0');
			}
			else 
			{
				labelDatumEvidovania.Text = "";
			}
		}

		/// <summary>
		/// Removes the bindings added by SetBindings and by the radio handlers, so the controls can
		/// be rebound to another row.
		/// </summary>
		public override void ClearBindings()
		{
			comboUcebnicaTyp.DataBindings.Clear();
			editPopis.DataBindings.Clear();
			numPocetKusov.DataBindings.Clear();
			comboDatum.DataBindings.Clear();
			comboZTriedy.DataBindings.Clear();
			comboDoTriedy.DataBindings.Clear();
			comboOdUcitela.DataBindings.Clear();
			comboKuUcitelovi.DataBindings.Clear();
		}

		/// <summary>
		/// Last source/destination codes and IDs accepted by ValidateControlsEx, reused by SetIDs
		/// as defaults for the next new row. An ID of 0 means none. These IDs can be teacher IDs,
		/// because the teacher combos bind to the same TriedaOdkial/TriedaKam columns. last_p_kam
		/// starts at 1 (store) to match the designer default.
		/// </summary>
		int last_p_odkial = 0;
		int last_trieda_odkial = 0;
		int last_trieda_kam = 0;
		int last_p_kam = 1;

		public override void SetIDs() 
		{
			// ziskaj max ID
			int maxID = 0;
			// The select sorted by SkladUcebnicID descending yields the highest ID first. The loop
			// reads only that row, so maxID is highest+1, or 0 for an empty table; e.g. IDs 3, 7,
			// 12 give 13.
			foreach( MainDataSet.SkladUcebnicRow row in m_Form.GetDataSet().SkladUcebnic.Select(null,"SkladUcebnicID desc") ) 
			{
				maxID = row.SkladUcebnicID + 1;
				break;
			}
			// kvoli zaevidovaniu do SPSETu si zober ID z funkcie
			maxID = Math.Max( maxID, m_Form.m_DataManag.GetNewID() );
			// maxID is now the larger of the local value and GetNewID; e.g. 13 locally and 20 from
			// GetNewID give 20.
			m_DataRow["SkladUcebnicID"] = maxID;

			// vychodzie hodnoty pre pole
			m_DataRow["p_pocet"] = 0;
			m_DataRow["p_datum"] = DateTime.Now;

			// default |Odkial|Kam|TrOdkial|TrKam 
			m_DataRow["p_odkial"] = last_p_odkial;
			m_DataRow["p_kam"] = last_p_kam;
			// A remembered ID of 0 is written as NULL, meaning no class or teacher.
			if( last_trieda_odkial == 0 ) 
			{
				m_DataRow["TriedaOdkial"] = System.DBNull.Value;
			} 
			else 
			{
				m_DataRow["TriedaOdkial"] = last_trieda_odkial;
			}
			if( last_trieda_kam == 0 ) 
			{
				m_DataRow["TriedaKam"] = System.DBNull.Value;
			} 
			else 
			{
				m_DataRow["TriedaKam"] = last_trieda_kam;
			}

			// zaevidovanie zadania transakcie
			m_DataRow["p_datum_zadania"] = MainTools.Tools.DateTimeDB( DateTime.Now );
		}

		/// <summary>
		/// At the first failed check, shows a message, focuses the offending control and returns
		/// false. Codes already written to the row in this call stay there.
		/// </summary>
		public override bool ValidateControlsEx()
		{
			// A cancelled transaction skips every other check and only sets p_storno to 1. The
			// remembered defaults are not updated in that case.
			if( checkStorno.Visible && checkStorno.Checked ) 
			{
				m_DataRow["p_storno"] = 1;
				return true;
			}

			// validacia a zaroven prerekordovanie hodnot pre vstupno-vystupne selecty, ktore 
			// nie je vhodne davat do case where :) binduje sa nato podla kritera
			if( comboUcebnicaTyp.Value == null || comboUcebnicaTyp.Value == System.DBNull.Value ) 
			{
				evberaMessageBox.Show(this,"Zadajte prosím typ učebnice, ktorej sa táto transakcia týka.","evbeRa Agenda - Oznam");
				comboUcebnicaTyp.Select();
				return false;
			}
			// A count of 0 is refused, so the accepted range is 1 to the designer maximum of 5000.
			if( numPocetKusov.Value == 0 ) 
			{
				evberaMessageBox.Show(this,"Zadajte prosím počet učebníc, ktorých sa táto transakcia týka.","evbeRa Agenda - Oznam");
				numPocetKusov.Select();
				return false;
			}

			if( radioNakup.Checked ) 
			{
				m_DataRow["p_odkial"] = 0;
			}
			else if( radioZoSkladu.Checked ) 
			{
				m_DataRow["p_odkial"] = 1;
			}
			else if( radioZTriedy.Checked ) 
			{
				// SelectedIndex < 0 covers an empty list or no selection. The selected TriedaID
				// must also still resolve through FindTriedaMaxYearID.
				if( comboZTriedy.SelectedIndex < 0 || 
					m_Form.m_DataManag.FindTriedaMaxYearID( (int)comboZTriedy.SelectedValue ) == null ) 
				{
					evberaMessageBox.Show(this,"Zadajte prosím triedu, z ktorej sa presúvajú učebnice.","evbeRa Agenda - Oznam");
					comboZTriedy.Select();
					return false;
				}
				m_DataRow["p_odkial"] = 2;
			}
			else if( radioOdUcitela.Checked ) 
			{
				// The teacher must be chosen and must exist in the Ucitel table.
				if( comboOdUcitela.Value == null || comboOdUcitela.Value == System.DBNull.Value || 
					m_Form.GetDataSet().Ucitel.FindByUcitelID((int)comboOdUcitela.Value) == null ) 
				{
					evberaMessageBox.Show(this,"Zadajte prosím učiteľa, od ktorého sa presúvajú učebnice.","evbeRa Agenda - Oznam");
					comboOdUcitela.Select();
					return false;
				}
				m_DataRow["p_odkial"] = 3;
			} 
			else 
			{
				evberaMessageBox.Show(this,"Vyberte, odkiaľ sa presúvajú učebnice.","evbeRa Agenda - Oznam");
				return false;
			}

			if( radioVyradene.Checked ) 
			{
				m_DataRow["p_kam"] = 0;
			}
			else if( radioDoSkladu.Checked ) 
			{
				m_DataRow["p_kam"] = 1;
			}
			else if( radioDoTriedy.Checked ) 
			{
				if( comboDoTriedy.SelectedIndex < 0 || 
					m_Form.m_DataManag.FindTriedaMaxYearID( (int)comboDoTriedy.SelectedValue ) == null ) 
				{
					evberaMessageBox.Show(this,"Zadajte prosím triedu, do ktorej sa presúvajú učebnice.","evbeRa Agenda - Oznam");
					comboDoTriedy.Select();
					return false;
				}
				m_DataRow["p_kam"] = 2;
			}
			else if( radioKuUcitelovi.Checked ) 
			{
				if( comboKuUcitelovi.Value == null || comboKuUcitelovi.Value == System.DBNull.Value || 
					m_Form.GetDataSet().Ucitel.FindByUcitelID((int)comboKuUcitelovi.Value) == null ) 
				{
					evberaMessageBox.Show(this,"Zadajte prosím učiteľa, ku ktorému sa presúvajú učebnice.","evbeRa Agenda - Oznam");
					comboKuUcitelovi.Select();
					return false;
				}
				m_DataRow["p_kam"] = 3;
			} 
			else 
			{
				evberaMessageBox.Show(this,"Vyberte, odkiaľ sa presúvajú učebnice.","evbeRa Agenda - Oznam");
				return false;
			}

			// The count is copied explicitly. p_storno becomes NULL rather than 0 when the
			// transaction is not cancelled.
			m_DataRow["p_pocet"] = numPocetKusov.Value;				
			m_DataRow["p_storno"] = ( checkStorno.Checked ) ? (object)1 : System.DBNull.Value;

			// Remembered for SetIDs. The class or teacher IDs are read from the row because the
			// combos write them there through their bindings.
			last_p_odkial = (int)m_DataRow["p_odkial"];
			last_p_kam = (int)m_DataRow["p_kam"];
			if( m_DataRow["TriedaOdkial"] == System.DBNull.Value ) 
			{
				last_trieda_odkial = 0;
			}
			else 
			{
				last_trieda_odkial = (int)m_DataRow["TriedaOdkial"];
			}
			if( m_DataRow["TriedaKam"] == System.DBNull.Value ) 
			{
				last_trieda_kam = 0;
			} 
			else 
			{
				last_trieda_kam = (int)m_DataRow["TriedaKam"];
			}
			return true;
		}

		/// <summary>
		/// Handles CheckedChanged of all four source radios and decides only by which radio sent
		/// the event, not by its Checked state. The sender's combo is enabled (unless read-only or
		/// in DovolitVymazat mode) and bound; the other combo is disabled and unbound.
		/// </summary>
		private void radioOdkial_CheckedChanged(object sender, System.EventArgs e)
		{
			// po zaskrtnuti moznosti sa sprava BindComboBox
			comboZTriedy.Enabled = ( sender == radioZTriedy && !m_bReadOnly && !m_bDovolitVymazat );
			comboOdUcitela.Enabled = ( sender == radioOdUcitela && !m_bReadOnly && !m_bDovolitVymazat );

			if( sender == radioZTriedy ) 
			{
				if( comboZTriedy.DataBindings.Count == 0 ) 
				{
					// The Count check prevents binding the same property twice, which WinForms
					// rejects with an exception.
					comboZTriedy.DataBindings.Add("SelectedValue", m_DataRow, "TriedaOdkial" );
				}
			} 
			else 
			{
				comboZTriedy.DataBindings.Clear();
			}

			if( sender == radioOdUcitela ) 
			{
				if( comboOdUcitela.DataBindings.Count == 0 ) 
				{
					// The teacher combo binds to the same TriedaOdkial column, so that column
					// holds a class ID or a teacher ID depending on p_odkial.
					BindCombo( comboOdUcitela, "TriedaOdkial" );
				}
			} 
			else 
			{
				comboOdUcitela.DataBindings.Clear();
			}
		}

		/// <summary>
		/// The destination group follows the same scheme as radioOdkial_CheckedChanged, with both
		/// combos bound to TriedaKam.
		/// </summary>
		private void radioKam_CheckedChanged(object sender, System.EventArgs e)
		{
			comboDoTriedy.Enabled = ( sender == radioDoTriedy && !m_bReadOnly && !m_bDovolitVymazat );
			comboKuUcitelovi.Enabled = ( sender == radioKuUcitelovi && !m_bReadOnly && !m_bDovolitVymazat );

			if( sender == radioDoTriedy ) 
			{
				if( comboDoTriedy.DataBindings.Count == 0 ) 
				{
					comboDoTriedy.DataBindings.Add("SelectedValue", m_DataRow, "TriedaKam" );
				}
			} 
			else 
			{
				comboDoTriedy.DataBindings.Clear();
			}

			if( sender == radioKuUcitelovi ) 
			{
				if( comboKuUcitelovi.DataBindings.Count == 0 ) 
				{
					BindCombo( comboKuUcitelovi, "TriedaKam" );
				}
			} 
			else 
			{
				comboKuUcitelovi.DataBindings.Clear();
			}
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens a help page through MainTools, passing a fixed page number.
			MainTools.Tools.UkazStrankuPomocSkolyOrg( 834 );
		}
	}
}

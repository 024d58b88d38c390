/*
 * Edits one row of the KomisionalnaSkuska table in a dialog built on AgendaDialog, binding text
 * boxes, a calendar and multi-column combos to the current data row. The constructor loads
 * supporting tables inside a paired open and close of the connection. SetBindings fills the combos
 * once and binds the controls, and ClearBindings removes those bindings. Changing the student,
 * subject or half-year recomputes a grade label from report-card data. ValidateControlsEx requires
 * a student and a subject, and refuses a second row with the same student, year, subject and
 * half-year key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Resources;
using Janus.Windows.UI.Dock;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace agenda2
{
    public class frmKomisionalnaSkuska : AgendaDialog 
    {
        private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox editDovod;
        private System.Windows.Forms.Label labelDovod;
        private Janus.Windows.CalendarCombo.CalendarCombo editDatum;
        private System.Windows.Forms.Label labelDatum;
        private System.Windows.Forms.GroupBox groupPolrok;
        private System.Windows.Forms.RadioButton radioPolrok1;
        private System.Windows.Forms.RadioButton radioPolrok2;
        private MultiColumnCombo comboPredmet;
        private System.Windows.Forms.Label labelPredmet;
        private System.Windows.Forms.Label labelKomisia;
        private MultiColumnCombo comboKomisia;
        private System.Windows.Forms.Label labelStudent;
        private MultiColumnCombo comboStudent;
        private System.Windows.Forms.TextBox editCisloListu;
        private System.Windows.Forms.GroupBox groupHodnotenie;
        private System.Windows.Forms.Label labelPisomna;
        private System.Windows.Forms.Label labelUstna;
        private System.Windows.Forms.Label labelPrakticka;
        private System.Windows.Forms.Label labelVysledneHodnotenie;
        private System.Windows.Forms.TextBox editPisomna;
        private System.Windows.Forms.TextBox editUstna;
        private System.Windows.Forms.TextBox editPrakticka;
        private System.Windows.Forms.TextBox editCelkoveHodnotenie;
        private System.Windows.Forms.Label labelVysvedcenieZnamka;
        private System.Windows.Forms.Label labelCisloRozhodnutia;
        private System.Windows.Forms.Label labelUcebna;
        private MultiColumnCombo comboUcebna;
        private LinkLabel linkPomoc;
        /// <summary>
        /// Key of the bound row in the form StudentID#YearID#PredmetID#polrok, for example
        /// "12#3#7#1". It is captured in SetBindings so that ValidateControlsEx can tell whether an
        /// existing row's key was changed.
        /// </summary>
        private string m_originalIndex = "";
        public frmKomisionalnaSkuska(MainForm aForm)
        {
            InitializeComponent();

            m_Form = aForm;
            m_strTable = "KomisionalnaSkuska";
            m_bAllowsCopy = true;
            CancelButton = btnCancel;
            // Enter triggers OK only when the base flag m_bEnterAccepts is set; otherwise only
            // Cancel gets a keyboard shortcut.
            if (m_bEnterAccepts)
            {
                AcceptButton = btnOK;
            }

            ApplyAgendaDialogStyle();

            editDatum.Value = DateTime.Now.Date;
            if (m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                labelStudent.Text = "Študent:";
            }
            // The value returned by SafeOpenConnection is passed to SafeCloseConnection, pairing
            // the two calls around the three fills.
            bool opened = m_Form.m_DataManag.SafeOpenConnection();
            m_Form.m_DataManag.FillVysvedcenie();
            m_Form.m_DataManag.FillStudentProperty();
            m_Form.m_DataManag.FillUcebna();
            m_Form.m_DataManag.SafeCloseConnection(opened);

            // Both radio buttons share one handler, so selecting either half-year refreshes the
            // grade label.
            radioPolrok1.CheckedChanged += new EventHandler(radioPolrok_CheckedChanged);
            radioPolrok2.CheckedChanged += new EventHandler(radioPolrok_CheckedChanged);
            // "Ok a Nová" stays visible only while the main form shows the grid of this table;
            // from any other view the button is hidden.
            if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID || m_Form.m_currentGrid != Const.CONST_GRID_KOMISIONALNA_SKUSKA)
            {
                btnOKAndNew.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Handlers attached in InitializeComponent and in the constructor are detached before
            // the components are disposed.
            if (disposing)
            {
                comboStudent.Validated -= new EventHandler(comboStudent_ValueChanged);
                comboPredmet.Validated -= new EventHandler(comboPredmet_ValueChanged);

                AgendaDialog.DisposeButton(btnCancel);
                AgendaDialog.DisposeButton(btnOK);
                AgendaDialog.DisposeButton(btnOKAndNew);
                AgendaDialog.DisposeCalendar(editDatum);
                AgendaDialog.DisposeCombo(comboStudent);
                AgendaDialog.DisposeCombo(comboPredmet);
                AgendaDialog.DisposeCombo(comboKomisia);

                linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
                radioPolrok1.CheckedChanged -= new EventHandler(radioPolrok_CheckedChanged);
                radioPolrok2.CheckedChanged -= new EventHandler(radioPolrok_CheckedChanged);

                comboUcebna.KeyDown -= new KeyEventHandler(combo_keyDown);
              
                if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKomisionalnaSkuska));
            Janus.Windows.GridEX.GridEXLayout comboPredmet_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboKomisia_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboStudent_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcebna_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editDovod = new System.Windows.Forms.TextBox();
            this.labelDovod = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.editDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelDatum = new System.Windows.Forms.Label();
            this.groupPolrok = new System.Windows.Forms.GroupBox();
            this.radioPolrok2 = new System.Windows.Forms.RadioButton();
            this.radioPolrok1 = new System.Windows.Forms.RadioButton();
            this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelPredmet = new System.Windows.Forms.Label();
            this.labelKomisia = new System.Windows.Forms.Label();
            this.comboKomisia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelStudent = new System.Windows.Forms.Label();
            this.comboStudent = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.editCisloListu = new System.Windows.Forms.TextBox();
            this.labelCisloRozhodnutia = new System.Windows.Forms.Label();
            this.groupHodnotenie = new System.Windows.Forms.GroupBox();
            this.labelPisomna = new System.Windows.Forms.Label();
            this.labelUstna = new System.Windows.Forms.Label();
            this.labelPrakticka = new System.Windows.Forms.Label();
            this.labelVysledneHodnotenie = new System.Windows.Forms.Label();
            this.editPisomna = new System.Windows.Forms.TextBox();
            this.editUstna = new System.Windows.Forms.TextBox();
            this.editPrakticka = new System.Windows.Forms.TextBox();
            this.editCelkoveHodnotenie = new System.Windows.Forms.TextBox();
            this.labelVysvedcenieZnamka = new System.Windows.Forms.Label();
            this.labelUcebna = new System.Windows.Forms.Label();
            this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.groupPolrok.SuspendLayout();
            this.groupHodnotenie.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(16, 350);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 50;
            this.btnOKAndNew.Text = "Ok a &Nová";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(368, 350);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 34;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(472, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 36;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // editDovod
            // 
            this.editDovod.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.editDovod.Location = new System.Drawing.Point(136, 120);
            this.editDovod.Name = "editDovod";
            this.editDovod.Size = new System.Drawing.Size(424, 20);
            this.editDovod.TabIndex = 12;
            this.editDovod.Text = "";
            // 
            // labelDovod
            // 
            this.labelDovod.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelDovod.Enabled = false;
            this.labelDovod.Location = new System.Drawing.Point(16, 120);
            this.labelDovod.Name = "labelDovod";
            this.labelDovod.Size = new System.Drawing.Size(88, 16);
            this.labelDovod.TabIndex = 13;
            this.labelDovod.Text = "Dôvod:";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(248, 350);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 81;
            this.btnNext.Text = "Ď&alšia";
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(144, 350);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 80;
            this.btnPrev.Text = "&Predch.";
            // 
            // linkPomoc
            // 
            this.linkPomoc.Location = new System.Drawing.Point(16, 320);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(56, 16);
            this.linkPomoc.TabIndex = 90;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // editDatum
            // 
            this.editDatum.BindableValue = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            this.editDatum.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.editDatum.DropDownCalendar.Name = "";
            this.editDatum.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
            this.editDatum.DropDownCalendar.TabIndex = 0;
            this.editDatum.Location = new System.Drawing.Point(16, 232);
            this.editDatum.Name = "editDatum";
            this.editDatum.Nullable = true;
            this.editDatum.NullButtonText = "Žiaden";
            this.editDatum.ShowNullButton = true;
            this.editDatum.Size = new System.Drawing.Size(112, 20);
            this.editDatum.TabIndex = 20;
            this.editDatum.TodayButtonText = "Dnes";
            this.editDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // labelDatum
            // 
            this.labelDatum.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelDatum.Enabled = false;
            this.labelDatum.Location = new System.Drawing.Point(16, 208);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new System.Drawing.Size(88, 16);
            this.labelDatum.TabIndex = 92;
            this.labelDatum.Text = "Dátum skúšky:";
            // 
            // groupPolrok
            // 
            this.groupPolrok.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.groupPolrok.Controls.Add(this.radioPolrok2);
            this.groupPolrok.Controls.Add(this.radioPolrok1);
            this.groupPolrok.Location = new System.Drawing.Point(368, 16);
            this.groupPolrok.Name = "groupPolrok";
            this.groupPolrok.Size = new System.Drawing.Size(192, 88);
            this.groupPolrok.TabIndex = 10;
            this.groupPolrok.TabStop = false;
            this.groupPolrok.Text = "Polrok";
            // 
            // radioPolrok2
            // 
            this.radioPolrok2.Location = new System.Drawing.Point(24, 48);
            this.radioPolrok2.Name = "radioPolrok2";
            this.radioPolrok2.TabIndex = 2;
            this.radioPolrok2.Text = "2. polrok";
            // 
            // radioPolrok1
            // 
            this.radioPolrok1.Location = new System.Drawing.Point(24, 24);
            this.radioPolrok1.Name = "radioPolrok1";
            this.radioPolrok1.TabIndex = 1;
            this.radioPolrok1.Text = "1. polrok";
            // 
            // comboPredmet
            // 
            this.comboPredmet.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.comboPredmet.BackColor = System.Drawing.SystemColors.Window;
            this.comboPredmet.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboPredmet_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.comboPredmet.DesignTimeLayout = comboPredmet_Layout_0;
            this.comboPredmet.DisplayMember = "";
            this.comboPredmet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboPredmet.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboPredmet.Location = new System.Drawing.Point(136, 48);
            this.comboPredmet.Name = "comboPredmet";
            this.comboPredmet.Size = new System.Drawing.Size(184, 20);
            this.comboPredmet.TabIndex = 4;
            this.comboPredmet.ValueMember = "";
            this.comboPredmet.Validated += new System.EventHandler(this.comboPredmet_ValueChanged);
            // 
            // labelPredmet
            // 
            this.labelPredmet.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelPredmet.Enabled = false;
            this.labelPredmet.Location = new System.Drawing.Point(16, 48);
            this.labelPredmet.Name = "labelPredmet";
            this.labelPredmet.Size = new System.Drawing.Size(88, 16);
            this.labelPredmet.TabIndex = 3;
            this.labelPredmet.Text = "Predmet:";
            // 
            // labelKomisia
            // 
            this.labelKomisia.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelKomisia.Enabled = false;
            this.labelKomisia.Location = new System.Drawing.Point(16, 80);
            this.labelKomisia.Name = "labelKomisia";
            this.labelKomisia.Size = new System.Drawing.Size(88, 16);
            this.labelKomisia.TabIndex = 5;
            this.labelKomisia.Text = "Komisia:";
            // 
            // comboKomisia
            // 
            this.comboKomisia.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.comboKomisia.BackColor = System.Drawing.SystemColors.Window;
            this.comboKomisia.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboKomisia_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.comboKomisia.DesignTimeLayout = comboKomisia_Layout_0;
            this.comboKomisia.DisplayMember = "";
            this.comboKomisia.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboKomisia.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboKomisia.Location = new System.Drawing.Point(136, 80);
            this.comboKomisia.Name = "comboKomisia";
            this.comboKomisia.Size = new System.Drawing.Size(184, 20);
            this.comboKomisia.TabIndex = 6;
            this.comboKomisia.ValueMember = "";
            // 
            // labelStudent
            // 
            this.labelStudent.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelStudent.Enabled = false;
            this.labelStudent.Location = new System.Drawing.Point(16, 16);
            this.labelStudent.Name = "labelStudent";
            this.labelStudent.Size = new System.Drawing.Size(88, 16);
            this.labelStudent.TabIndex = 1;
            this.labelStudent.Text = "Žiak:";
            // 
            // comboStudent
            // 
            this.comboStudent.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.comboStudent.BackColor = System.Drawing.SystemColors.Window;
            this.comboStudent.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboStudent_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.comboStudent.DesignTimeLayout = comboStudent_Layout_0;
            this.comboStudent.DisplayMember = "";
            this.comboStudent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboStudent.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboStudent.Location = new System.Drawing.Point(136, 16);
            this.comboStudent.Name = "comboStudent";
            this.comboStudent.Size = new System.Drawing.Size(184, 20);
            this.comboStudent.TabIndex = 2;
            this.comboStudent.ValueMember = "";
            this.comboStudent.Validated += new System.EventHandler(this.comboStudent_ValueChanged);
            // 
            // editCisloListu
            // 
            this.editCisloListu.Location = new System.Drawing.Point(136, 152);
            this.editCisloListu.Name = "editCisloListu";
            this.editCisloListu.Size = new System.Drawing.Size(96, 20);
            this.editCisloListu.TabIndex = 14;
            this.editCisloListu.Text = "";
            // 
            // labelCisloRozhodnutia
            // 
            this.labelCisloRozhodnutia.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelCisloRozhodnutia.Enabled = false;
            this.labelCisloRozhodnutia.Location = new System.Drawing.Point(16, 152);
            this.labelCisloRozhodnutia.Name = "labelCisloRozhodnutia";
            this.labelCisloRozhodnutia.Size = new System.Drawing.Size(120, 16);
            this.labelCisloRozhodnutia.TabIndex = 101;
            this.labelCisloRozhodnutia.Text = "Číslo rozhodnutia:";
            // 
            // groupHodnotenie
            // 
            this.groupHodnotenie.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.groupHodnotenie.Controls.Add(this.labelPisomna);
            this.groupHodnotenie.Controls.Add(this.labelUstna);
            this.groupHodnotenie.Controls.Add(this.labelPrakticka);
            this.groupHodnotenie.Controls.Add(this.labelVysledneHodnotenie);
            this.groupHodnotenie.Controls.Add(this.editPisomna);
            this.groupHodnotenie.Controls.Add(this.editUstna);
            this.groupHodnotenie.Controls.Add(this.editPrakticka);
            this.groupHodnotenie.Controls.Add(this.editCelkoveHodnotenie);
            this.groupHodnotenie.Location = new System.Drawing.Point(240, 192);
            this.groupHodnotenie.Name = "groupHodnotenie";
            this.groupHodnotenie.Size = new System.Drawing.Size(320, 144);
            this.groupHodnotenie.TabIndex = 30;
            this.groupHodnotenie.TabStop = false;
            this.groupHodnotenie.Text = "Hodnotenie";
            // 
            // labelPisomna
            // 
            this.labelPisomna.Location = new System.Drawing.Point(16, 24);
            this.labelPisomna.Name = "labelPisomna";
            this.labelPisomna.Size = new System.Drawing.Size(100, 16);
            this.labelPisomna.TabIndex = 0;
            this.labelPisomna.Text = "Písomná skúška:";
            // 
            // labelUstna
            // 
            this.labelUstna.Location = new System.Drawing.Point(16, 48);
            this.labelUstna.Name = "labelUstna";
            this.labelUstna.Size = new System.Drawing.Size(100, 16);
            this.labelUstna.TabIndex = 0;
            this.labelUstna.Text = "Ústna skúška:";
            // 
            // labelPrakticka
            // 
            this.labelPrakticka.Location = new System.Drawing.Point(16, 72);
            this.labelPrakticka.Name = "labelPrakticka";
            this.labelPrakticka.Size = new System.Drawing.Size(100, 16);
            this.labelPrakticka.TabIndex = 0;
            this.labelPrakticka.Text = "Praktická skúška:";
            // 
            // labelVysledneHodnotenie
            // 
            this.labelVysledneHodnotenie.Location = new System.Drawing.Point(16, 112);
            this.labelVysledneHodnotenie.Name = "labelVysledneHodnotenie";
            this.labelVysledneHodnotenie.Size = new System.Drawing.Size(120, 16);
            this.labelVysledneHodnotenie.TabIndex = 0;
            this.labelVysledneHodnotenie.Text = "Výsledné hodnotenie:";
            // 
            // editPisomna
            // 
            this.editPisomna.Location = new System.Drawing.Point(144, 21);
            this.editPisomna.Name = "editPisomna";
            this.editPisomna.Size = new System.Drawing.Size(32, 20);
            this.editPisomna.TabIndex = 2;
            this.editPisomna.Text = "";
            // 
            // editUstna
            // 
            this.editUstna.Location = new System.Drawing.Point(144, 45);
            this.editUstna.Name = "editUstna";
            this.editUstna.Size = new System.Drawing.Size(32, 20);
            this.editUstna.TabIndex = 4;
            this.editUstna.Text = "";
            // 
            // editPrakticka
            // 
            this.editPrakticka.Location = new System.Drawing.Point(144, 69);
            this.editPrakticka.Name = "editPrakticka";
            this.editPrakticka.Size = new System.Drawing.Size(32, 20);
            this.editPrakticka.TabIndex = 6;
            this.editPrakticka.Text = "";
            // 
            // editCelkoveHodnotenie
            // 
            this.editCelkoveHodnotenie.Location = new System.Drawing.Point(144, 109);
            this.editCelkoveHodnotenie.Name = "editCelkoveHodnotenie";
            this.editCelkoveHodnotenie.Size = new System.Drawing.Size(160, 20);
            this.editCelkoveHodnotenie.TabIndex = 10;
            this.editCelkoveHodnotenie.Text = "";
            // 
            // labelVysvedcenieZnamka
            // 
            this.labelVysvedcenieZnamka.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.labelVysvedcenieZnamka.Location = new System.Drawing.Point(256, 160);
            this.labelVysvedcenieZnamka.Name = "labelVysvedcenieZnamka";
            this.labelVysvedcenieZnamka.Size = new System.Drawing.Size(304, 23);
            this.labelVysvedcenieZnamka.TabIndex = 103;
            this.labelVysvedcenieZnamka.Text = "Známka z vysvedčenia: %d";
            this.labelVysvedcenieZnamka.Visible = false;
            // 
            // labelUcebna
            // 
            this.labelUcebna.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.labelUcebna.Enabled = false;
            this.labelUcebna.Location = new System.Drawing.Point(16, 264);
            this.labelUcebna.Name = "labelUcebna";
            this.labelUcebna.Size = new System.Drawing.Size(88, 16);
            this.labelUcebna.TabIndex = 104;
            this.labelUcebna.Text = "Učebňa:";
            // 
            // comboUcebna
            // 
            this.comboUcebna.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.comboUcebna.BackColor = System.Drawing.SystemColors.Window;
            this.comboUcebna.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboUcebna_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.comboUcebna.DesignTimeLayout = comboUcebna_Layout_0;
            this.comboUcebna.DisplayMember = "";
            this.comboUcebna.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboUcebna.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboUcebna.Location = new System.Drawing.Point(16, 288);
            this.comboUcebna.Name = "comboUcebna";
            this.comboUcebna.Size = new System.Drawing.Size(208, 20);
            this.comboUcebna.TabIndex = 22;
            this.comboUcebna.ValueMember = "";
            this.comboUcebna.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
            // 
            // frmKomisionalnaSkuska
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
            this.ClientSize = new System.Drawing.Size(578, 382);
            this.Controls.Add(this.comboUcebna);
            this.Controls.Add(this.labelUcebna);
            this.Controls.Add(this.labelVysvedcenieZnamka);
            this.Controls.Add(this.groupHodnotenie);
            this.Controls.Add(this.editCisloListu);
            this.Controls.Add(this.editDatum);
            this.Controls.Add(this.editDovod);
            this.Controls.Add(this.labelCisloRozhodnutia);
            this.Controls.Add(this.comboStudent);
            this.Controls.Add(this.labelStudent);
            this.Controls.Add(this.comboKomisia);
            this.Controls.Add(this.labelKomisia);
            this.Controls.Add(this.labelPredmet);
            this.Controls.Add(this.comboPredmet);
            this.Controls.Add(this.groupPolrok);
            this.Controls.Add(this.labelDatum);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.labelDovod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Name = "frmKomisionalnaSkuska";
            this.Text = "Komisionálna skúška";
            this.groupPolrok.ResumeLayout(false);
            this.groupHodnotenie.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void SetBindings()
        {
            // m_bWasInit makes the combos fill only on the first call, even though SetBindings
            // runs again for every row shown.
            if (!m_bWasInit)
            {
                m_Form.m_DataManag.FillCombo("", "cbStudent", comboStudent);
                m_Form.m_DataManag.FillCombo("", "cbPredmet", comboPredmet);
                m_Form.m_DataManag.FillCombo("", "cbUcebna", comboUcebna);
                // The Tag is set before FillCombo, which receives this combo, so the value is
                // already in place when the combo is filled.
                comboKomisia.Tag = "p_komisionalna=1";
                m_Form.m_DataManag.FillCombo("", "cbKomisiaZaverAbsolNazov", comboKomisia);
                m_bWasInit = true;
            }
            BindText(editDovod, "p_dovod");
            BindText(editCisloListu, "p_cislo_listu");
            BindText(editPisomna, "p_pisomna");
            BindText(editUstna, "p_ustna");
            BindText(editPrakticka, "p_prakticka");
            BindText(editCelkoveHodnotenie, "p_hodnotenie");
            BindCalendar(editDatum, m_DataRow, "p_datum", m_strTable);
            BindCombo(comboStudent, "StudentID");
            BindCombo(comboPredmet, "PredmetID");
            BindCombo(comboKomisia, "KomisiaID");
            BindCombo(comboUcebna, "UcebnaID");
            
            // The column is cast to int. A value of 1 checks the first radio and any other value
            // checks the second. Checking a radio raises CheckedChanged, which also refreshes the
            // grade label.
            if ((int)m_DataRow["polrok"] == 1)
            {
                radioPolrok1.Checked = true;
            }
            else
            {
                radioPolrok2.Checked = true;
            }
            UpdateZnamkaZVysvedcenia();
            // Built only after the radio state is set, using the same format as the key in
            // ValidateControlsEx, so an untouched row produces an identical string.
            m_originalIndex = m_DataRow["StudentID"].ToString() + "#" + m_DataRow["YearID"] + "#" + m_DataRow["PredmetID"] + "#" + m_DataRow["polrok"];
        }

        /// <summary>
        /// Removes bindings from the same eleven controls that SetBindings binds. A control left
        /// bound would keep writing into the previous row.
        /// </summary>
        public override void ClearBindings()
        {
            editDovod.DataBindings.Clear();
            editCisloListu.DataBindings.Clear();
            editDatum.DataBindings.Clear();
            comboStudent.DataBindings.Clear();
            comboKomisia.DataBindings.Clear();
            comboPredmet.DataBindings.Clear();
            comboUcebna.DataBindings.Clear();

            editPisomna.DataBindings.Clear();
            editUstna.DataBindings.Clear();
            editPrakticka.DataBindings.Clear();
            editCelkoveHodnotenie.DataBindings.Clear();
        }

        /// <summary>
        /// Looks up the report-card row for the student and year with Kopia 0. It then scans
        /// positions 1 to 50 of the compulsory subjects for the row's PredmetID and reads that
        /// subject's grade for the selected half-year.
        /// </summary>
        private void UpdateZnamkaZVysvedcenia()
        {
            bool found = false;
            // If the student, year or subject is still DBNull, no lookup is made and the label
            // ends up hidden.
            if ((m_DataRow["StudentID"] != DBNull.Value) && (m_DataRow["YearID"] != DBNull.Value) && (m_DataRow["PredmetID"] != DBNull.Value))
            {
                MainDataSet.VysvedcenieRow drVys = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)m_DataRow["StudentID"], (int)m_DataRow["YearID"], 0);
                if (drVys != null)
                {
                    VysvedcenieFullRow vys = new VysvedcenieFullRow(m_Form, drVys);
                    // The loop stops at the first position holding the subject. If that grade is
                    // empty, the loop still stops and the label stays hidden.
                    for (int i = 1; i <= 50; i++)
                    {
                        object PredmetID = vys.GetPredmetID(xTrPr.PredmetTyp.TypPovinny, i);
                        if (PredmetID != null && PredmetID is int && (int)PredmetID == (int)m_DataRow["PredmetID"])
                        {
                            object Znamka = vys.GetZnamka(xTrPr.PredmetTyp.TypPovinny, i, (radioPolrok1.Checked ? 1 : 2));
                            if (Znamka != null && Znamka.ToString().Length>0)
                            {
                                labelVysvedcenieZnamka.Text = "Známka z vysvedčenia: " + m_Form.m_DataFormat.GetZnamkaStyle(Znamka, "", "");
                                found = true;
                            }
                            break;
                        }
                    }                 
                }
            }
            // The label is shown only when a non-empty grade was found. Every other path hides it.
            labelVysvedcenieZnamka.Visible = found;
        }

        /// <summary>
        /// Sets defaults for a new row: the current year, a half-year chosen from today's month,
        /// and poradie 1.
        /// </summary>
        public override void SetIDs()
        {
            m_DataRow["YearID"] = m_Form.m_CurrentYear;
            // Months 5 through 10 give half-year 2 and all other months give 1. For example, June
            // gives 2, while November or March give 1.
            m_DataRow["polrok"] = (DateTime.Now.Month > 4 && DateTime.Now.Month < 11) ? 2 : 1;
            m_DataRow["poradie"] = 1;
        }
        
        public override bool ValidateControlsEx()
        {
            // Both null and DBNull count as no selection. Focus moves to the combo that still
            // needs a value.
            if (comboStudent.Value == DBNull.Value || comboStudent.Value == null)
            {
                evberaMessageBox.Show(this, "Vyberte študenta, ktorého sa týka komisionálna skúška.", "evbeRa Agenda - Oznam");
                comboStudent.Select();
                return false;
            }
            if (comboPredmet.Value == DBNull.Value || comboPredmet.Value == null)
            {
                evberaMessageBox.Show(this, "Vyberte predmet, ktorého sa týka komisionálna skúška.", "evbeRa Agenda - Oznam");
                comboPredmet.Select();
                return false;
            }

            // The half-year is written from the radio buttons before the key is built, so the
            // duplicate check and the saved row both use what the user selected.
            m_DataRow["polrok"] = (radioPolrok1.Checked ? 1 : 2);
            string index = m_DataRow["StudentID"].ToString() + "#" + m_DataRow["YearID"] + "#" + m_DataRow["PredmetID"] + "#" + m_DataRow["polrok"];
            // The check runs only for new rows or for rows whose key changed. Editing a row
            // without changing student, subject or half-year skips it, because the row would
            // otherwise find itself.
            if (m_bNew || index != m_originalIndex)
            {
                // The filter is assembled by concatenating the four values. Any matching row in
                // the table blocks saving and leaves the dialog open.
                MainDataSet.KomisionalnaSkuskaRow[] foundRows = (MainDataSet.KomisionalnaSkuskaRow[])m_Form.GetDataSet().KomisionalnaSkuska.Select("StudentID=" + m_DataRow["StudentID"] + " AND YearID=" + m_DataRow["YearID"] + " AND PredmetID=" + m_DataRow["PredmetID"] + " AND polrok=" + m_DataRow["polrok"]);
                if (foundRows.Length >= 1)
                {
                    evberaMessageBox.Show(this, "Pre zvoleného študenta, predmet a obdobie existuje už záznam o komisionálnej skúške.", "evbeRa Agenda - Oznam", MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1345);
        }

        private void radioPolrok_CheckedChanged(object sender, EventArgs e)
        {
            UpdateZnamkaZVysvedcenia();
        }

        private void comboPredmet_ValueChanged(object sender, EventArgs e)
        {
            UpdateZnamkaZVysvedcenia();
        }

        private void comboStudent_ValueChanged(object sender, EventArgs e)
        {
            UpdateZnamkaZVysvedcenia();
        }

        private void combo_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete clears the classroom: UcebnaID becomes DBNull and the combo shows blank. For
            // any other sender attr stays empty and the key passes through. e.Handled keeps the
            // combo from handling the key itself.
            if (e.KeyCode == Keys.Delete)
            {
                string attr = "";
                if (sender == comboUcebna) attr = "UcebnaID";
                if (attr != "")
                {
                    MultiColumnCombo combo = (MultiColumnCombo)sender;
                    m_DataRow[attr] = DBNull.Value;
                    combo.Value = "";
                    e.Handled = true;
                }
            }
        }

    }
}

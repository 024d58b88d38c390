/*
 * Edits one record of the "Ucebna" table in a dialog built on AgendaDialog. The constructor builds
 * the controls and sets the base-class state: the table name, copy support and the Cancel and
 * Accept buttons. SetBindings fills the lookup combos once, binds the text and number boxes to row
 * columns, and turns the stored codes for type, cleaning period and usage into combo and radio
 * selections. ValidateControlsEx does the reverse, writing those selections back into the row
 * before it is saved. Changing the type re-runs UpdateEnableFields, and Dispose detaches the
 * handlers that InitializeComponent attaches.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace agenda2
{
    public class frmUcebna : AgendaDialog {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox editNazov;
        private System.Windows.Forms.Button btnOKAndNew;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox editPopis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox editSkratka;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox editKapacita;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.TextBox editDvere;
        private System.Windows.Forms.TextBox editKlapka;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox editVelkostM2;
        private System.Windows.Forms.Label labelVelkostM2;
        private System.Windows.Forms.TextBox editVelkostM3;
        private System.Windows.Forms.Label labelVelkostM3;
        private System.Windows.Forms.Label labelUpratovaniePerioda;
        private System.Windows.Forms.ComboBox comboUpratovaniePerioda;
        private System.Windows.Forms.ComboBox comboTyp;
        private System.Windows.Forms.Label labelTyp;
        private System.Windows.Forms.RadioButton radioVyuzitieZiakmi;
        private System.Windows.Forms.GroupBox groupVyuzitie;
        private System.Windows.Forms.RadioButton radioVyuzitieIne;
        private System.Windows.Forms.RadioButton radioVyuzitieNevyuzivane;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboBudova;
        private System.Windows.Forms.Label labelBudova;
        private System.Windows.Forms.LinkLabel linkPopis;
        private System.Windows.Forms.Label labelKapacita;
        private System.Windows.Forms.CheckBox checkWWW;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmUcebna(MainForm aForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Kept for the base class and for SetBindings and SetIDs, which reach the data manager
            // through this form.
            m_Form = aForm;

            //
            // fin. tabulka, s ktorou je sprav 
            //
            m_strTable = "Ucebna";
            // Enables copying; GetCopyHodnoty decides which columns a copy takes over.
            m_bAllowsCopy = true;

            CancelButton = btnCancel;
            // Enter triggers OK only when the base flag allows it; Escape always maps to Cancel.
            if (m_bEnterAccepts)
                AcceptButton = btnOK;

            ApplyAgendaDialogStyle();

            // Replace changes every colon, so the designer text "Podlahová plocha:" becomes
            // "Podlahová plocha (v m²):"; a second colon in the text would get the unit as well.
            labelVelkostM2.Text = labelVelkostM2.Text.Replace(":", " (v m²):");
            labelVelkostM3.Text = labelVelkostM3.Text.Replace(":", " (v m³):");

            // Only the checkbox is disabled here; SetBindings still loads its value and
            // ValidateControlsEx still saves it.
            if (!MainForm.m_reg2009cached)
                checkWWW.Enabled = false;
		}


		/// <summary>
		/// Removes the handlers attached in InitializeComponent before the designer components and
		/// the base class are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                comboTyp.MeasureItem -= new MeasureItemEventHandler(comboTyp_MeasureItem);
                comboTyp.DrawItem -= new DrawItemEventHandler(comboTyp_DrawItem);
                comboTyp.SelectedIndexChanged -= new EventHandler(comboTyp_SelectedIndexChanged);

                linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);

                // One Validating handler serves three boxes, so each box needs its own detach.
                editKapacita.Validating -= new CancelEventHandler(editVelkost_Validating);
                editVelkostM2.Validating -= new CancelEventHandler(editVelkost_Validating);
                editVelkostM3.Validating -= new CancelEventHandler(editVelkost_Validating);

                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Builds the designer layout. btnCancel has CausesValidation off, so clicking it does not
		/// raise Validating on the box that has focus.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUcebna));
            Janus.Windows.GridEX.GridEXLayout comboBudova_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editPopis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelKapacita = new System.Windows.Forms.Label();
            this.editSkratka = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.editKapacita = new System.Windows.Forms.TextBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.editDvere = new System.Windows.Forms.TextBox();
            this.editKlapka = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.editVelkostM2 = new System.Windows.Forms.TextBox();
            this.labelVelkostM2 = new System.Windows.Forms.Label();
            this.editVelkostM3 = new System.Windows.Forms.TextBox();
            this.labelVelkostM3 = new System.Windows.Forms.Label();
            this.labelUpratovaniePerioda = new System.Windows.Forms.Label();
            this.comboUpratovaniePerioda = new System.Windows.Forms.ComboBox();
            this.labelTyp = new System.Windows.Forms.Label();
            this.comboTyp = new System.Windows.Forms.ComboBox();
            this.radioVyuzitieZiakmi = new System.Windows.Forms.RadioButton();
            this.groupVyuzitie = new System.Windows.Forms.GroupBox();
            this.radioVyuzitieNevyuzivane = new System.Windows.Forms.RadioButton();
            this.radioVyuzitieIne = new System.Windows.Forms.RadioButton();
            this.comboBudova = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelBudova = new System.Windows.Forms.Label();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.checkWWW = new System.Windows.Forms.CheckBox();
            this.groupVyuzitie.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Názov:";
            // 
            // editNazov
            // 
            this.editNazov.Location = new System.Drawing.Point(120, 64);
            this.editNazov.Name = "editNazov";
            this.editNazov.Size = new System.Drawing.Size(208, 20);
            this.editNazov.TabIndex = 8;
            this.editNazov.Text = "";
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 272);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 50;
            this.btnOKAndNew.Text = "Ok a &Nová";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(370, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 60;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(474, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 62;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // editPopis
            // 
            this.editPopis.Location = new System.Drawing.Point(120, 136);
            this.editPopis.Name = "editPopis";
            this.editPopis.Size = new System.Drawing.Size(440, 20);
            this.editPopis.TabIndex = 20;
            this.editPopis.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 14;
            this.label3.Text = "Popis:";
            // 
            // labelKapacita
            // 
            this.labelKapacita.Location = new System.Drawing.Point(24, 112);
            this.labelKapacita.Name = "labelKapacita";
            this.labelKapacita.Size = new System.Drawing.Size(88, 16);
            this.labelKapacita.TabIndex = 12;
            this.labelKapacita.Text = "Kapacita:";
            // 
            // editSkratka
            // 
            this.editSkratka.Location = new System.Drawing.Point(120, 88);
            this.editSkratka.Name = "editSkratka";
            this.editSkratka.Size = new System.Drawing.Size(80, 20);
            this.editSkratka.TabIndex = 10;
            this.editSkratka.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Skratka:";
            // 
            // editKapacita
            // 
            this.editKapacita.Location = new System.Drawing.Point(120, 112);
            this.editKapacita.Name = "editKapacita";
            this.editKapacita.Size = new System.Drawing.Size(80, 20);
            this.editKapacita.TabIndex = 12;
            this.editKapacita.Text = "";
            this.editKapacita.Validating += new CancelEventHandler(editVelkost_Validating);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(120, 272);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 52;
            this.btnPrev.Text = "&Predch.";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(224, 272);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 54;
            this.btnNext.Text = "Ď&alšia";
            // 
            // editDvere
            // 
            this.editDvere.Location = new System.Drawing.Point(120, 184);
            this.editDvere.Name = "editDvere";
            this.editDvere.Size = new System.Drawing.Size(80, 20);
            this.editDvere.TabIndex = 24;
            this.editDvere.Text = "";
            // 
            // editKlapka
            // 
            this.editKlapka.Location = new System.Drawing.Point(120, 160);
            this.editKlapka.Name = "editKlapka";
            this.editKlapka.Size = new System.Drawing.Size(208, 20);
            this.editKlapka.TabIndex = 22;
            this.editKlapka.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 22;
            this.label5.Text = "Klapka:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 16);
            this.label6.TabIndex = 21;
            this.label6.Text = "Číslo dverí:";
            // 
            // editVelkostM2
            // 
            this.editVelkostM2.Location = new System.Drawing.Point(480, 72);
            this.editVelkostM2.Name = "editVelkostM2";
            this.editVelkostM2.Size = new System.Drawing.Size(80, 20);
            this.editVelkostM2.TabIndex = 14;
            this.editVelkostM2.Text = "";
            this.editVelkostM2.Validating += new CancelEventHandler(editVelkost_Validating);
            // 
            // labelVelkostM2
            // 
            this.labelVelkostM2.Location = new System.Drawing.Point(336, 72);
            this.labelVelkostM2.Name = "labelVelkostM2";
            this.labelVelkostM2.Size = new System.Drawing.Size(144, 16);
            this.labelVelkostM2.TabIndex = 30;
            this.labelVelkostM2.Text = "Podlahová plocha:";
            // 
            // editVelkostM3
            // 
            this.editVelkostM3.Location = new System.Drawing.Point(480, 96);
            this.editVelkostM3.Name = "editVelkostM3";
            this.editVelkostM3.Size = new System.Drawing.Size(80, 20);
            this.editVelkostM3.TabIndex = 16;
            this.editVelkostM3.Text = "";
            this.editVelkostM3.Validating += new CancelEventHandler(editVelkost_Validating);
            // 
            // labelVelkostM3
            // 
            this.labelVelkostM3.Location = new System.Drawing.Point(336, 96);
            this.labelVelkostM3.Name = "labelVelkostM3";
            this.labelVelkostM3.Size = new System.Drawing.Size(144, 16);
            this.labelVelkostM3.TabIndex = 32;
            this.labelVelkostM3.Text = "Obostavaný objem:";
            // 
            // labelUpratovaniePerioda
            // 
            this.labelUpratovaniePerioda.Location = new System.Drawing.Point(24, 216);
            this.labelUpratovaniePerioda.Name = "labelUpratovaniePerioda";
            this.labelUpratovaniePerioda.Size = new System.Drawing.Size(128, 16);
            this.labelUpratovaniePerioda.TabIndex = 33;
            this.labelUpratovaniePerioda.Text = "Periodicita upratovania:";
            // 
            // comboUpratovaniePerioda
            // 
            this.comboUpratovaniePerioda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUpratovaniePerioda.Location = new System.Drawing.Point(168, 216);
            this.comboUpratovaniePerioda.Name = "comboUpratovaniePerioda";
            this.comboUpratovaniePerioda.Size = new System.Drawing.Size(152, 21);
            this.comboUpratovaniePerioda.TabIndex = 34;
            // 
            // labelTyp
            // 
            this.labelTyp.Location = new System.Drawing.Point(24, 40);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(88, 16);
            this.labelTyp.TabIndex = 35;
            this.labelTyp.Text = "Typ:";
            // 
            // comboTyp
            // 
            this.comboTyp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTyp.Location = new System.Drawing.Point(120, 40);
            this.comboTyp.MaxDropDownItems = 20;
            this.comboTyp.Name = "comboTyp";
            this.comboTyp.Size = new System.Drawing.Size(440, 21);
            this.comboTyp.TabIndex = 6;
            this.comboTyp.SelectedIndexChanged += new EventHandler(comboTyp_SelectedIndexChanged);
            this.comboTyp.MeasureItem += new MeasureItemEventHandler(comboTyp_MeasureItem);
            this.comboTyp.DrawItem += new DrawItemEventHandler(comboTyp_DrawItem);
            // 
            // radioVyuzitieZiakmi
            // 
            this.radioVyuzitieZiakmi.Checked = true;
            this.radioVyuzitieZiakmi.Location = new System.Drawing.Point(16, 16);
            this.radioVyuzitieZiakmi.Name = "radioVyuzitieZiakmi";
            this.radioVyuzitieZiakmi.Size = new System.Drawing.Size(176, 24);
            this.radioVyuzitieZiakmi.TabIndex = 37;
            this.radioVyuzitieZiakmi.TabStop = true;
            this.radioVyuzitieZiakmi.Text = "žiakmi školy";
            // 
            // groupVyuzitie
            // 
            this.groupVyuzitie.Controls.Add(this.radioVyuzitieNevyuzivane);
            this.groupVyuzitie.Controls.Add(this.radioVyuzitieIne);
            this.groupVyuzitie.Controls.Add(this.radioVyuzitieZiakmi);
            this.groupVyuzitie.Location = new System.Drawing.Point(344, 168);
            this.groupVyuzitie.Name = "groupVyuzitie";
            this.groupVyuzitie.Size = new System.Drawing.Size(200, 96);
            this.groupVyuzitie.TabIndex = 38;
            this.groupVyuzitie.TabStop = false;
            this.groupVyuzitie.Text = "Využitie";
            // 
            // radioVyuzitieNevyuzivane
            // 
            this.radioVyuzitieNevyuzivane.Location = new System.Drawing.Point(16, 64);
            this.radioVyuzitieNevyuzivane.Name = "radioVyuzitieNevyuzivane";
            this.radioVyuzitieNevyuzivane.Size = new System.Drawing.Size(176, 24);
            this.radioVyuzitieNevyuzivane.TabIndex = 39;
            this.radioVyuzitieNevyuzivane.Text = "nevyužívané";
            // 
            // radioVyuzitieIne
            // 
            this.radioVyuzitieIne.Location = new System.Drawing.Point(16, 40);
            this.radioVyuzitieIne.Name = "radioVyuzitieIne";
            this.radioVyuzitieIne.Size = new System.Drawing.Size(176, 24);
            this.radioVyuzitieIne.TabIndex = 38;
            this.radioVyuzitieIne.Text = "iné využitie";
            // 
            // comboBudova
            // 
            this.comboBudova.BackColor = System.Drawing.SystemColors.Window;
            this.comboBudova.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboBudova_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Groupby" +
                "BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.comboBudova.DesignTimeLayout = comboBudova_DesignTimeLayout;
            this.comboBudova.DisplayMember = "";
            this.comboBudova.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBudova.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboBudova.Location = new System.Drawing.Point(120, 16);
            this.comboBudova.Name = "comboBudova";
            this.comboBudova.Size = new System.Drawing.Size(208, 20);
            this.comboBudova.TabIndex = 4;
            this.comboBudova.ValueMember = "";
            // 
            // labelBudova
            // 
            this.labelBudova.Location = new System.Drawing.Point(24, 16);
            this.labelBudova.Name = "labelBudova";
            this.labelBudova.Size = new System.Drawing.Size(88, 16);
            this.labelBudova.TabIndex = 39;
            this.labelBudova.Text = "Budova:";
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.linkPopis.Location = new System.Drawing.Point(504, 16);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 100;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // checkWWW
            // 
            this.checkWWW.Location = new System.Drawing.Point(32, 248);
            this.checkWWW.Name = "checkWWW";
            this.checkWWW.Size = new System.Drawing.Size(256, 16);
            this.checkWWW.TabIndex = 101;
            this.checkWWW.Text = "Zobrazovať na www stránke školy";
            // 
            // frmUcebna
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(578, 304);
            this.Controls.Add(this.checkWWW);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.comboBudova);
            this.Controls.Add(this.labelBudova);
            this.Controls.Add(this.groupVyuzitie);
            this.Controls.Add(this.comboTyp);
            this.Controls.Add(this.labelTyp);
            this.Controls.Add(this.comboUpratovaniePerioda);
            this.Controls.Add(this.labelUpratovaniePerioda);
            this.Controls.Add(this.editVelkostM3);
            this.Controls.Add(this.editVelkostM2);
            this.Controls.Add(this.editDvere);
            this.Controls.Add(this.editKlapka);
            this.Controls.Add(this.editKapacita);
            this.Controls.Add(this.editSkratka);
            this.Controls.Add(this.editPopis);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.labelVelkostM3);
            this.Controls.Add(this.labelVelkostM2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelKapacita);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.label1);
            this.Name = "frmUcebna";
            this.Text = "Učebňa";
            this.groupVyuzitie.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void SetBindings() {
            // Fills the lookup combos only on the first call, so moving between records with
            // Prev/Next reuses the loaded items.
            if (!m_bWasInit) {
                m_Form.m_DataManag.FillCombo("", "cbBudova", comboBudova);

                UcebnaTyp.FillCombo(comboTyp);
                DataDef.FillUpratovaniePeriodaCombo(comboUpratovaniePerioda);

                m_bWasInit = true;
            }

            BindCombo(comboBudova, "BudovaID");

            BindText(editNazov, "p_nazov");
            BindText(editPopis, "p_popis");
            BindText(editSkratka, "p_skratka");
            BindNumber(editKapacita, "p_kapacita");

            BindText(editKlapka, "p_klapka");
            BindText(editDvere, "p_dvere");

            BindNumber(editVelkostM2, "p_velkost_m2");
            BindNumber(editVelkostM3, "p_velkost_m3");

            // Linear search by type ID. For example, a stored p_typ of 5 that matches the item at
            // index 3 selects index 3; an ID with no matching item leaves iIndex at -1, which
            // shows an empty combo.
            if (m_DataRow["p_typ"] != DBNull.Value) {
                int iSearchID = (int)m_DataRow["p_typ"];
                int iIndex = -1;
                for (int i = 0; i < comboTyp.Items.Count; i++) {
                    if (((UcebnaTyp)comboTyp.Items[i]).ID == iSearchID) {
                        iIndex = i;
                        break;
                    }
                }
                // Setting SelectedIndex raises SelectedIndexChanged only when the index changes.
                // UpdateEnableFields is therefore also called directly at the end of this method.
                comboTyp.SelectedIndex = iIndex;

            } else {
                comboTyp.SelectedIndex = -1;
            }

            // Matches the stored period against each ComboItem's mValue. With no match, or with
            // DBNull, the combo is left empty rather than keeping the previous record's choice.
            if (m_DataRow["p_upratovanie_perioda"] != DBNull.Value) {
                bool found = false;
                int nUPS = (int)m_DataRow["p_upratovanie_perioda"];
                foreach (MainTools.ComboItem ci in comboUpratovaniePerioda.Items) {
                    if (ci.mValue == nUPS) {
                        comboUpratovaniePerioda.SelectedItem = ci;
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    comboUpratovaniePerioda.SelectedIndex = -1;
                }
            } else {
                comboUpratovaniePerioda.SelectedIndex = -1;
            }

            // DBNull or an unknown usage code unchecks all three radios. ValidateControlsEx then
            // stores DBNull again, so the value survives a load and save unchanged.
            if (m_DataRow["p_vyuzitie"] == DBNull.Value) {
                radioVyuzitieZiakmi.Checked = radioVyuzitieIne.Checked = radioVyuzitieNevyuzivane.Checked  = false;
            } else {
                Const.UCEBNA_VYUZITIE vyuzitie = (Const.UCEBNA_VYUZITIE)(int)m_DataRow["p_vyuzitie"];
                if (vyuzitie == Const.UCEBNA_VYUZITIE.ZIAKMI_SKOLY) {
                   radioVyuzitieZiakmi.Checked = true;
                } else if (vyuzitie == Const.UCEBNA_VYUZITIE.INE_VYUZITIE) {
                   radioVyuzitieIne.Checked = true;
                } else if (vyuzitie == Const.UCEBNA_VYUZITIE.NEVYUZITE) {
                    radioVyuzitieNevyuzivane.Checked = true;
                } else {
                   radioVyuzitieZiakmi.Checked = radioVyuzitieIne.Checked = radioVyuzitieNevyuzivane.Checked = false;
                }
            }

            // public homepage section
            checkWWW.Checked = (m_DataRow["p_www_hide"].ToString() != "1");

            // Enables or disables the capacity and volume fields for the type just selected.
            UpdateEnableFields();
        }

        /// <summary>
        /// Clears only the Bind* bindings. The type and period combos, the radios and checkWWW are
        /// set by hand and are not bound.
        /// </summary>
        public override void ClearBindings() {
            comboBudova.DataBindings.Clear();
            editNazov.DataBindings.Clear();
            editPopis.DataBindings.Clear();
            editKapacita.DataBindings.Clear();
            editSkratka.DataBindings.Clear();

            editKlapka.DataBindings.Clear();
            editDvere.DataBindings.Clear();

            editVelkostM2.DataBindings.Clear();
            editVelkostM3.DataBindings.Clear();
        }

        /// <summary>
        /// Copies every column except the key and the identifying fields (name, abbreviation,
        /// extension, door number). A copy therefore keeps the building, type, sizes and usage.
        /// </summary>
        protected override Hashtable GetCopyHodnoty() {
            Hashtable hashCopyHodnoty = new Hashtable();
            foreach (DataColumn dataCol in m_DataRow.Row.Table.Columns) {
                switch (dataCol.ColumnName) {
                    case "UcebnaID":
                    case "p_nazov":
                    case "p_skratka":
                    case "p_klapka":
                    case "p_dvere":
                        break;
                    default:
                        hashCopyHodnoty[dataCol.ColumnName] = m_DataRow.Row[dataCol];
                        break;
                }
            }
            return hashCopyHodnoty;
        }

        public override void SetIDs() {
            // Gives a new row its key from the data manager.
            m_DataRow["UcebnaID"] = m_Form.m_DataManag.GetNewID();
        }

        /// <summary>
        /// Rejects the row only when both the name and the abbreviation are empty (count 2). For
        /// example, an empty name with abbreviation "U1" gives a count of 1 and passes.
        /// </summary>
        public override bool ValidateControlsEx() {
            bool bError = false;
            int nEmptyCount = 0;
            object o = m_DataRow["p_nazov"];
            if (o==null || o==DBNull.Value || ((string)o).Equals(""))
                nEmptyCount++;
            o = m_DataRow["p_skratka"];
            if (o==null || o==DBNull.Value || ((string)o).Equals(""))
                nEmptyCount++;

            if (nEmptyCount>1)
                bError = true;

            if (bError) {
                MainTools.evberaMessageBox.Show(this, "Názov alebo skratka učebne musia byť vyplnené.", "Skolska Agenda - Oznam");
                return false;
            }

            if (comboTyp.SelectedIndex < 0) {
                m_DataRow["p_typ"] = DBNull.Value;
            } else {
                UcebnaTyp l_zelectedTyp = (UcebnaTyp)comboTyp.SelectedItem;
                // Items that are not Selectable cannot be saved. The user is told to pick a
                // subcategory and focus returns to the combo.
                if (!l_zelectedTyp.Selectable) {
                    MainTools.evberaMessageBox.Show(this, "Vyberte typ učebne zo zoznamu.\n\nVybrať treba konkrétnu podkategóriu.", "Skolska Agenda - Oznam", MessageBoxIcon.Asterisk);
                    comboTyp.Select();
                    return false;
                }
                m_DataRow["p_typ"] = l_zelectedTyp.ID;
            }

            // No selection stores DBNull, which SetBindings loads back as an empty combo.
            if (comboUpratovaniePerioda.SelectedIndex < 0) {
                m_DataRow["p_upratovanie_perioda"] = DBNull.Value;
            } else {
                m_DataRow["p_upratovanie_perioda"] = ((MainTools.ComboItem)comboUpratovaniePerioda.SelectedItem).mValue;
            }

            // Turns the checked radio into its enum code. With no radio checked, DBNull is stored.
            if (radioVyuzitieZiakmi.Checked) {
                m_DataRow["p_vyuzitie"] = (int)Const.UCEBNA_VYUZITIE.ZIAKMI_SKOLY;
            } else if (radioVyuzitieIne.Checked) {
                m_DataRow["p_vyuzitie"] = (int)Const.UCEBNA_VYUZITIE.INE_VYUZITIE;
            } else if (radioVyuzitieNevyuzivane.Checked) {
                m_DataRow["p_vyuzitie"] = (int)Const.UCEBNA_VYUZITIE.NEVYUZITE;
            } else {
                m_DataRow["p_vyuzitie"] = DBNull.Value;
            }

            // Stores the inverse of the checkbox: checked saves 0 and unchecked saves 1. On load,
            // any value other than "1", including DBNull (whose ToString is empty), shows as
            // checked.
            m_DataRow["p_www_hide"] = checkWWW.Checked ? 0 : 1;

            return true;
        }

        /// <summary>
        /// With no type selected, both fields stay enabled. Disabling a field does not clear its
        /// value, so existing capacity or volume data is still saved.
        /// </summary>
        private void UpdateEnableFields() {
            int itemType = comboTyp.SelectedIndex;
            bool lKapacitaEnabled = true, lM3Enabled = true;
            if (itemType >= 0) {
                UcebnaTyp ut = (UcebnaTyp)comboTyp.SelectedItem;
                lKapacitaEnabled = ut.MaKapacitu;
                lM3Enabled = ut.MaVelkostM3;
            }
            labelKapacita.Enabled = lKapacitaEnabled;
            editKapacita.Enabled = lKapacitaEnabled;

            labelVelkostM3.Enabled = lM3Enabled;
            editVelkostM3.Enabled = lM3Enabled;
        }

        /// <summary>
        /// The combo is owner-drawn, so measuring and drawing are handed to UcebnaTyp.
        /// </summary>
        private void comboTyp_MeasureItem(object sender, MeasureItemEventArgs e) {
            UcebnaTyp.MeasureItem((ComboBox)sender, e);
        }

        private void comboTyp_DrawItem(object sender, DrawItemEventArgs e) {
            UcebnaTyp.DrawItem((ComboBox)sender, e);
        }

        private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(909);
        }

        /// <summary>
        /// Replaces the text with the evaluated result only when Evaluate returns a double. Any
        /// other result leaves the text as it is, and e.Cancel is never set, so focus can always
        /// move on. Capacity is truncated to a whole number (12.7 gives "12"). The sizes keep up to
        /// five decimals with trailing zeros dropped (2.50 gives "2.5"), formatted in the current
        /// culture.
        /// </summary>
        private void editVelkost_Validating(object sender, CancelEventArgs e) {
            TextBox edit = (TextBox)sender;
            object v = Evaluator.Evaluate(edit.Text);
            if (v!=null && v is double) {
                if (sender==editKapacita)
                    edit.Text = String.Format("{0:0}", (int)(double)v);
                else
                    edit.Text = String.Format("{0:0.#####}", v);
            }
        }

        /// <summary>
        /// Re-applies the field enabling whenever the user picks another type.
        /// </summary>
        private void comboTyp_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateEnableFields();
        }
    }
}

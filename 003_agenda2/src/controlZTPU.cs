/*
 * A WinForms user control that edits one selected cell of the main grid, identified by a class
 * (TriedaID) and optionally a subject (PredmetID), together with that cell's list of up to eight
 * ZTPUpolickoUcitel entries. Init loads a ZTPUpolicko into the description label, the buttons and
 * a cascade of eight comboUcitelia combos. SetPolickoValue fills one combo slot, reveals the next
 * empty slot, and resizes both the control and the main grid. The combo handlers edit m_policko's
 * list in place and set a modified flag that shows the save and cancel buttons. Save calls
 * m_policko.Save and refills the main grid, while cancel hands the cell back to
 * m_ZiakTriedaPredmetUcitel.UpdatePolicko.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace agenda2 {

		public class controlZTPU : System.Windows.Forms.UserControl
		{

			//UserControl overrides dispose to clean up the component list.
			[System.Diagnostics.DebuggerNonUserCode()]
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
            }

        private System.ComponentModel.Container components;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel2;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel3;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel4;
        private System.Windows.Forms.Label labelPopis;
        private System.Windows.Forms.Button btnPridatPredmetTriede;
        private System.Windows.Forms.Label labelUcitel1;
        private System.Windows.Forms.Label labelUcitel2;
        private System.Windows.Forms.Label labelUcitel3;
        private System.Windows.Forms.Label labelUcitel4;
        private System.Windows.Forms.Button btnZiaci;
        private System.Windows.Forms.Button btnSaveZmeny;
        private System.Windows.Forms.Button btnCancelZmeny;
        private System.Windows.Forms.LinkLabel linkPopis;
        public System.Windows.Forms.CheckBox checkSkratkyUcitelov;
        public System.Windows.Forms.CheckBox checkPoctyZiakovPredmet;
        public System.Windows.Forms.CheckBox checkPoctyZiakovSkupina;
        private System.Windows.Forms.GroupBox groupZobrazovat;
        public System.Windows.Forms.CheckBox checkPocetUcitelov;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel5;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel6;
        private System.Windows.Forms.Label labelUcitel5;
        private System.Windows.Forms.Label labelUcitel6;
        private System.Windows.Forms.GroupBox groupUsporiadaniePredmetov;
        public System.Windows.Forms.RadioButton radioPredmetyPodlaVysvedceni;
        public System.Windows.Forms.RadioButton radioPredmetyPodlaSkratky;
        private System.Windows.Forms.Label labelUcitel7;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel7;
        private System.Windows.Forms.Label labelUcitel8;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel8;

        #region Component Designer generated code

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
            private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout comboUcitel1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlZTPU));
            Janus.Windows.GridEX.GridEXLayout comboUcitel2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcitel3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcitel4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcitel5_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcitel6_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcitel7_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcitel8_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            comboUcitel1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboUcitel2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboUcitel3 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboUcitel4 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            labelPopis = new System.Windows.Forms.Label();
            btnPridatPredmetTriede = new System.Windows.Forms.Button();
            labelUcitel1 = new System.Windows.Forms.Label();
            labelUcitel2 = new System.Windows.Forms.Label();
            labelUcitel3 = new System.Windows.Forms.Label();
            labelUcitel4 = new System.Windows.Forms.Label();
            btnZiaci = new System.Windows.Forms.Button();
            btnSaveZmeny = new System.Windows.Forms.Button();
            btnCancelZmeny = new System.Windows.Forms.Button();
            linkPopis = new System.Windows.Forms.LinkLabel();
            checkSkratkyUcitelov = new System.Windows.Forms.CheckBox();
            checkPoctyZiakovPredmet = new System.Windows.Forms.CheckBox();
            checkPoctyZiakovSkupina = new System.Windows.Forms.CheckBox();
            groupZobrazovat = new System.Windows.Forms.GroupBox();
            checkPocetUcitelov = new System.Windows.Forms.CheckBox();
            comboUcitel5 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboUcitel6 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            labelUcitel5 = new System.Windows.Forms.Label();
            labelUcitel6 = new System.Windows.Forms.Label();
            groupUsporiadaniePredmetov = new System.Windows.Forms.GroupBox();
            radioPredmetyPodlaSkratky = new System.Windows.Forms.RadioButton();
            radioPredmetyPodlaVysvedceni = new System.Windows.Forms.RadioButton();
            labelUcitel7 = new System.Windows.Forms.Label();
            comboUcitel7 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            labelUcitel8 = new System.Windows.Forms.Label();
            comboUcitel8 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            ((System.ComponentModel.ISupportInitialize)comboUcitel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel4).BeginInit();
            groupZobrazovat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboUcitel5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel6).BeginInit();
            groupUsporiadaniePredmetov.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboUcitel7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel8).BeginInit();
            SuspendLayout();
            // 
            // comboUcitel1
            // 
            comboUcitel1_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel1_DesignTimeLayout.LayoutString");
            comboUcitel1.DesignTimeLayout = comboUcitel1_DesignTimeLayout;
            comboUcitel1.Location = new System.Drawing.Point(24, 40);
            comboUcitel1.Name = "comboUcitel1";
            comboUcitel1.SelectedIndex = -1;
            comboUcitel1.SelectedItem = null;
            comboUcitel1.Size = new System.Drawing.Size(144, 20);
            comboUcitel1.TabIndex = 1;
            comboUcitel1.Visible = false;
            // 
            // comboUcitel2
            // 
            comboUcitel2_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel2_DesignTimeLayout.LayoutString");
            comboUcitel2.DesignTimeLayout = comboUcitel2_DesignTimeLayout;
            comboUcitel2.Location = new System.Drawing.Point(24, 64);
            comboUcitel2.Name = "comboUcitel2";
            comboUcitel2.SelectedIndex = -1;
            comboUcitel2.SelectedItem = null;
            comboUcitel2.Size = new System.Drawing.Size(144, 20);
            comboUcitel2.TabIndex = 2;
            comboUcitel2.Visible = false;
            // 
            // comboUcitel3
            // 
            comboUcitel3_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel3_DesignTimeLayout.LayoutString");
            comboUcitel3.DesignTimeLayout = comboUcitel3_DesignTimeLayout;
            comboUcitel3.Location = new System.Drawing.Point(24, 88);
            comboUcitel3.Name = "comboUcitel3";
            comboUcitel3.SelectedIndex = -1;
            comboUcitel3.SelectedItem = null;
            comboUcitel3.Size = new System.Drawing.Size(144, 20);
            comboUcitel3.TabIndex = 3;
            comboUcitel3.Visible = false;
            // 
            // comboUcitel4
            // 
            comboUcitel4_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel4_DesignTimeLayout.LayoutString");
            comboUcitel4.DesignTimeLayout = comboUcitel4_DesignTimeLayout;
            comboUcitel4.Location = new System.Drawing.Point(24, 112);
            comboUcitel4.Name = "comboUcitel4";
            comboUcitel4.SelectedIndex = -1;
            comboUcitel4.SelectedItem = null;
            comboUcitel4.Size = new System.Drawing.Size(144, 20);
            comboUcitel4.TabIndex = 4;
            comboUcitel4.Visible = false;
            // 
            // labelPopis
            // 
            labelPopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            labelPopis.Location = new System.Drawing.Point(16, 16);
            labelPopis.Name = "labelPopis";
            labelPopis.Size = new System.Drawing.Size(608, 23);
            labelPopis.TabIndex = 4;
            labelPopis.Text = "Zvoľte políčko v tabuľke - triedu a predmet";
            // 
            // btnPridatPredmetTriede
            // 
            btnPridatPredmetTriede.Location = new System.Drawing.Point(16, 40);
            btnPridatPredmetTriede.Name = "btnPridatPredmetTriede";
            btnPridatPredmetTriede.Size = new System.Drawing.Size(160, 24);
            btnPridatPredmetTriede.TabIndex = 5;
            btnPridatPredmetTriede.Text = "Pridať predmet triede";
            btnPridatPredmetTriede.Visible = false;
            btnPridatPredmetTriede.Click += new System.EventHandler(this.btnPridatPredmetTriede_Click);
            // 
            // labelUcitel1
            // 
            labelUcitel1.Location = new System.Drawing.Point(184, 40);
            labelUcitel1.Name = "labelUcitel1";
            labelUcitel1.Size = new System.Drawing.Size(88, 20);
            labelUcitel1.TabIndex = 6;
            labelUcitel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUcitel2
            // 
            labelUcitel2.Location = new System.Drawing.Point(184, 64);
            labelUcitel2.Name = "labelUcitel2";
            labelUcitel2.Size = new System.Drawing.Size(88, 20);
            labelUcitel2.TabIndex = 7;
            labelUcitel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUcitel3
            // 
            labelUcitel3.Location = new System.Drawing.Point(184, 88);
            labelUcitel3.Name = "labelUcitel3";
            labelUcitel3.Size = new System.Drawing.Size(88, 20);
            labelUcitel3.TabIndex = 8;
            labelUcitel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUcitel4
            // 
            labelUcitel4.Location = new System.Drawing.Point(184, 112);
            labelUcitel4.Name = "labelUcitel4";
            labelUcitel4.Size = new System.Drawing.Size(88, 20);
            labelUcitel4.TabIndex = 9;
            labelUcitel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnZiaci
            // 
            btnZiaci.Location = new System.Drawing.Point(280, 104);
            btnZiaci.Name = "btnZiaci";
            btnZiaci.Size = new System.Drawing.Size(160, 24);
            btnZiaci.TabIndex = 10;
            btnZiaci.Text = "Príslušnosť žiakov";
            btnZiaci.Visible = false;
            btnZiaci.Click += new System.EventHandler(this.btnZiaci_Click);
            // 
            // btnSaveZmeny
            // 
            btnSaveZmeny.Location = new System.Drawing.Point(280, 40);
            btnSaveZmeny.Name = "btnSaveZmeny";
            btnSaveZmeny.Size = new System.Drawing.Size(160, 24);
            btnSaveZmeny.TabIndex = 11;
            btnSaveZmeny.Text = "Zapamätať zmeny";
            btnSaveZmeny.Visible = false;
            btnSaveZmeny.Click += new System.EventHandler(this.btnSaveZmeny_Click);
            // 
            // btnCancelZmeny
            // 
            btnCancelZmeny.Location = new System.Drawing.Point(280, 72);
            btnCancelZmeny.Name = "btnCancelZmeny";
            btnCancelZmeny.Size = new System.Drawing.Size(160, 24);
            btnCancelZmeny.TabIndex = 12;
            btnCancelZmeny.Text = "Zrušiť zmeny";
            btnCancelZmeny.Visible = false;
            btnCancelZmeny.Click += new System.EventHandler(this.btnCancelZmeny_Click);
            // 
            // linkPopis
            // 
            linkPopis.Location = new System.Drawing.Point(568, 16);
            linkPopis.Name = "linkPopis";
            linkPopis.Size = new System.Drawing.Size(56, 16);
            linkPopis.TabIndex = 45;
            linkPopis.TabStop = true;
            linkPopis.Text = "Pomoc?";
            linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
            // 
            // checkSkratkyUcitelov
            // 
            checkSkratkyUcitelov.Location = new System.Drawing.Point(16, 16);
            checkSkratkyUcitelov.Name = "checkSkratkyUcitelov";
            checkSkratkyUcitelov.Size = new System.Drawing.Size(144, 16);
            checkSkratkyUcitelov.TabIndex = 2;
            checkSkratkyUcitelov.Text = "Učiteľov";
            checkSkratkyUcitelov.CheckedChanged += new System.EventHandler(checkZobrazovat_CheckedChanged);
            // 
            // checkPoctyZiakovPredmet
            // 
            checkPoctyZiakovPredmet.Location = new System.Drawing.Point(16, 48);
            checkPoctyZiakovPredmet.Name = "checkPoctyZiakovPredmet";
            checkPoctyZiakovPredmet.Size = new System.Drawing.Size(144, 16);
            checkPoctyZiakovPredmet.TabIndex = 6;
            checkPoctyZiakovPredmet.Text = "Počty žiakov spolu";
            checkPoctyZiakovPredmet.CheckedChanged += new System.EventHandler(checkZobrazovat_CheckedChanged);
            // 
            // checkPoctyZiakovSkupina
            // 
            checkPoctyZiakovSkupina.Enabled = false;
            checkPoctyZiakovSkupina.Location = new System.Drawing.Point(16, 64);
            checkPoctyZiakovSkupina.Name = "checkPoctyZiakovSkupina";
            checkPoctyZiakovSkupina.Size = new System.Drawing.Size(144, 16);
            checkPoctyZiakovSkupina.TabIndex = 8;
            checkPoctyZiakovSkupina.Text = "Počty žiakov v skupine";
            checkPoctyZiakovSkupina.CheckedChanged += new System.EventHandler(checkZobrazovat_CheckedChanged);
            // 
            // groupZobrazovat
            // 
            groupZobrazovat.Controls.Add(checkPocetUcitelov);
            groupZobrazovat.Controls.Add(checkPoctyZiakovPredmet);
            groupZobrazovat.Controls.Add(checkPoctyZiakovSkupina);
            groupZobrazovat.Controls.Add(checkSkratkyUcitelov);
            groupZobrazovat.Location = new System.Drawing.Point(456, 40);
            groupZobrazovat.Name = "groupZobrazovat";
            groupZobrazovat.Size = new System.Drawing.Size(168, 88);
            groupZobrazovat.TabIndex = 49;
            groupZobrazovat.TabStop = false;
            groupZobrazovat.Text = "Zobrazovať v tabuľke";
            // 
            // checkPocetUcitelov
            // 
            checkPocetUcitelov.Location = new System.Drawing.Point(16, 32);
            checkPocetUcitelov.Name = "checkPocetUcitelov";
            checkPocetUcitelov.Size = new System.Drawing.Size(144, 16);
            checkPocetUcitelov.TabIndex = 4;
            checkPocetUcitelov.Text = "Počet učiteľov (>1)";
            checkPocetUcitelov.CheckedChanged += new System.EventHandler(checkZobrazovat_CheckedChanged);
            // 
            // comboUcitel5
            // 
            comboUcitel5_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel5_DesignTimeLayout.LayoutString");
            comboUcitel5.DesignTimeLayout = comboUcitel5_DesignTimeLayout;
            comboUcitel5.Location = new System.Drawing.Point(24, 136);
            comboUcitel5.Name = "comboUcitel5";
            comboUcitel5.SelectedIndex = -1;
            comboUcitel5.SelectedItem = null;
            comboUcitel5.Size = new System.Drawing.Size(144, 20);
            comboUcitel5.TabIndex = 5;
            comboUcitel5.Visible = false;
            // 
            // comboUcitel6
            // 
            comboUcitel6_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel6_DesignTimeLayout.LayoutString");
            comboUcitel6.DesignTimeLayout = comboUcitel6_DesignTimeLayout;
            comboUcitel6.Location = new System.Drawing.Point(24, 160);
            comboUcitel6.Name = "comboUcitel6";
            comboUcitel6.SelectedIndex = -1;
            comboUcitel6.SelectedItem = null;
            comboUcitel6.Size = new System.Drawing.Size(144, 20);
            comboUcitel6.TabIndex = 6;
            comboUcitel6.Visible = false;
            // 
            // labelUcitel5
            // 
            labelUcitel5.Location = new System.Drawing.Point(184, 136);
            labelUcitel5.Name = "labelUcitel5";
            labelUcitel5.Size = new System.Drawing.Size(88, 20);
            labelUcitel5.TabIndex = 52;
            labelUcitel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUcitel6
            // 
            labelUcitel6.Location = new System.Drawing.Point(184, 160);
            labelUcitel6.Name = "labelUcitel6";
            labelUcitel6.Size = new System.Drawing.Size(88, 20);
            labelUcitel6.TabIndex = 53;
            labelUcitel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupUsporiadaniePredmetov
            // 
            groupUsporiadaniePredmetov.Controls.Add(radioPredmetyPodlaSkratky);
            groupUsporiadaniePredmetov.Controls.Add(radioPredmetyPodlaVysvedceni);
            groupUsporiadaniePredmetov.Location = new System.Drawing.Point(632, 40);
            groupUsporiadaniePredmetov.Name = "groupUsporiadaniePredmetov";
            groupUsporiadaniePredmetov.Size = new System.Drawing.Size(168, 88);
            groupUsporiadaniePredmetov.TabIndex = 54;
            groupUsporiadaniePredmetov.TabStop = false;
            groupUsporiadaniePredmetov.Text = "Usporiadanie predmetov";
            // 
            // radioPredmetyPodlaSkratky
            // 
            radioPredmetyPodlaSkratky.Location = new System.Drawing.Point(8, 56);
            radioPredmetyPodlaSkratky.Name = "radioPredmetyPodlaSkratky";
            radioPredmetyPodlaSkratky.Size = new System.Drawing.Size(112, 16);
            radioPredmetyPodlaSkratky.TabIndex = 1;
            radioPredmetyPodlaSkratky.Text = "Podľa skratky";
            radioPredmetyPodlaSkratky.CheckedChanged += new System.EventHandler(radioPredmety_CheckedChanged);
            // 
            // radioPredmetyPodlaVysvedceni
            // 
            radioPredmetyPodlaVysvedceni.Checked = true;
            radioPredmetyPodlaVysvedceni.Location = new System.Drawing.Point(8, 24);
            radioPredmetyPodlaVysvedceni.Name = "radioPredmetyPodlaVysvedceni";
            radioPredmetyPodlaVysvedceni.Size = new System.Drawing.Size(152, 32);
            radioPredmetyPodlaVysvedceni.TabIndex = 0;
            radioPredmetyPodlaVysvedceni.TabStop = true;
            radioPredmetyPodlaVysvedceni.Text = "Podľa priemerného poradia na vysvedčení";
            radioPredmetyPodlaVysvedceni.CheckedChanged += new System.EventHandler(radioPredmety_CheckedChanged);
            // 
            // labelUcitel7
            // 
            labelUcitel7.Location = new System.Drawing.Point(184, 184);
            labelUcitel7.Name = "labelUcitel7";
            labelUcitel7.Size = new System.Drawing.Size(88, 20);
            labelUcitel7.TabIndex = 56;
            labelUcitel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboUcitel7
            // 
            comboUcitel7_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel7_DesignTimeLayout.LayoutString");
            comboUcitel7.DesignTimeLayout = comboUcitel7_DesignTimeLayout;
            comboUcitel7.Location = new System.Drawing.Point(24, 184);
            comboUcitel7.Name = "comboUcitel7";
            comboUcitel7.SelectedIndex = -1;
            comboUcitel7.SelectedItem = null;
            comboUcitel7.Size = new System.Drawing.Size(144, 20);
            comboUcitel7.TabIndex = 55;
            comboUcitel7.Visible = false;
            // 
            // labelUcitel8
            // 
            labelUcitel8.Location = new System.Drawing.Point(184, 208);
            labelUcitel8.Name = "labelUcitel8";
            labelUcitel8.Size = new System.Drawing.Size(88, 20);
            labelUcitel8.TabIndex = 58;
            labelUcitel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboUcitel8
            // 
            comboUcitel8_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel8_DesignTimeLayout.LayoutString");
            comboUcitel8.DesignTimeLayout = comboUcitel8_DesignTimeLayout;
            comboUcitel8.Location = new System.Drawing.Point(24, 208);
            comboUcitel8.Name = "comboUcitel8";
            comboUcitel8.SelectedIndex = -1;
            comboUcitel8.SelectedItem = null;
            comboUcitel8.Size = new System.Drawing.Size(144, 20);
            comboUcitel8.TabIndex = 57;
            comboUcitel8.Visible = false;
            // 
            // controlZTPU
            // 
            Controls.Add(labelUcitel8);
            Controls.Add(comboUcitel8);
            Controls.Add(labelUcitel7);
            Controls.Add(comboUcitel7);
            Controls.Add(groupUsporiadaniePredmetov);
            Controls.Add(labelUcitel6);
            Controls.Add(labelUcitel5);
            Controls.Add(comboUcitel6);
            Controls.Add(comboUcitel5);
            Controls.Add(groupZobrazovat);
            Controls.Add(linkPopis);
            Controls.Add(btnCancelZmeny);
            Controls.Add(btnSaveZmeny);
            Controls.Add(btnZiaci);
            Controls.Add(labelUcitel4);
            Controls.Add(labelUcitel3);
            Controls.Add(labelUcitel2);
            Controls.Add(labelUcitel1);
            Controls.Add(labelPopis);
            Controls.Add(comboUcitel4);
            Controls.Add(comboUcitel3);
            Controls.Add(comboUcitel2);
            Controls.Add(comboUcitel1);
            Controls.Add(btnPridatPredmetTriede);
            Name = "controlZTPU";
            Size = new System.Drawing.Size(808, 136);
            ((System.ComponentModel.ISupportInitialize)comboUcitel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel3).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel4).EndInit();
            groupZobrazovat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboUcitel5).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel6).EndInit();
            groupUsporiadaniePredmetov.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboUcitel7).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUcitel8).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// The cell currently shown. Init replaces it, and comboUcitel_ValueChanged edits its
        /// m_polickoUcitel list directly, so save and cancel both act on this object.
        /// </summary>
        ZTPUpolicko m_policko;
        MainForm m_Form; // parent form

        /// <summary>
        /// Parallel arrays: combo i and label i belong to the same slot, and slot i mirrors entry i
        /// of m_policko.m_polickoUcitel.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo[] comboUcitelia;
        private System.Windows.Forms.Label[] labelUcitelia;
        /// <summary>
        /// One flag per combo, so the list is loaded into each combo at most once over the
        /// control's lifetime.
        /// </summary>
        bool[] m_comboFilled;  // combo sa fillne len pri prvom zobrazeni

        public controlZTPU(MainForm aForm)
        {
            // This call is required for Windows.Forms Designer support
            //
            m_Form = aForm;
            // Must run before the arrays below are built, because they copy the designer-created
            // fields; built earlier, they would hold nulls.
            InitializeComponent();

            int i;
            comboUcitelia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo[] { comboUcitel1, comboUcitel2, comboUcitel3, comboUcitel4, 
                                                                                       comboUcitel5, comboUcitel6, comboUcitel7, comboUcitel8 };
            labelUcitelia = new Label[] { labelUcitel1, labelUcitel2, labelUcitel3, labelUcitel4,
                                          labelUcitel5, labelUcitel6, labelUcitel7, labelUcitel8 };

            m_comboFilled = new bool[comboUcitelia.Length];
            for ( i = 0; i < m_comboFilled.Length; i++ )
            {
                m_comboFilled[i] = false;
                // All eight combos share the same two handlers, which find their slot by comparing
                // sender against the array.
                comboUcitelia[i].ValueChanged += new EventHandler(this.comboUcitel_ValueChanged);
                comboUcitelia[i].KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboUcitel_KeyDown);
            }

            btnPridatPredmetTriede.BackColor = AgendaDialog.FarbaDialogButton;
            btnCancelZmeny.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            btnSaveZmeny.BackColor = btnCancelZmeny.BackColor;
            btnZiaci.BackColor = AgendaDialog.FarbaDialogButton;
            // The ordering radios can only be used when m_Form.IsRegistered(2010) returns true.
            groupUsporiadaniePredmetov.Enabled = m_Form.IsRegistered(2010);
        }
        /// <summary>
        /// Loads the combo's rows through m_DataManag.FillCombo the first time this slot is needed.
        /// Later calls return immediately.
        /// </summary>
        void FillComboUcitel(int index)
        {
            if (m_comboFilled[index])
                return;

            m_Form.m_DataManag.FillCombo("", "cbUcitel", comboUcitelia[index]);
            m_comboFilled[index] = true;
        }
        /// <summary>
        /// A null pu clears slot index and hides the next combo. A non-null pu fills the slot,
        /// shows it and shows the next combo, so one empty slot always follows the last filled one.
        /// In both cases the control's height is then recalculated.
        /// </summary>
        void SetPolickoValue(int index, ZTPUpolickoUcitel pu)
        {
            if (pu == null)
            {
                comboUcitelia[index].Value = null;
                labelUcitelia[index].Text = "";
                // The last slot has no successor to hide or show.
                if (index < comboUcitelia.Length - 1)
                    comboUcitelia[index + 1].Visible = false;
            }
            else
            {
                FillComboUcitel(index);
                comboUcitelia[index].Value = pu.UcitelID;
                // The pupil-count suffix depends on the count: 1 gives "1 žiak", 2 to 4 give for
                // example "3 žiaci", and 0 or 5 and more give for example "7 žiakov".
                string PocetZiakov = pu.PocetZiakov + " žiakov";
                if (pu.PocetZiakov == 1)
                    PocetZiakov = pu.PocetZiakov + " žiak";
                else if (pu.PocetZiakov > 1 && pu.PocetZiakov < 5)
                    PocetZiakov = pu.PocetZiakov + " žiaci";

                labelUcitelia[index].Text = PocetZiakov;
                comboUcitelia[index].Visible = true;

                if (index < comboUcitelia.Length - 1)
                {
                    FillComboUcitel(index + 1);
                    comboUcitelia[index + 1].Visible = true;
                }
            }
            int i;
            // Scans backwards to find the last visible combo. i ends at -1 when none is visible,
            // and then no resizing is done.
            for (i = comboUcitelia.Length - 1; i >= 0 && !comboUcitelia[i].Visible; i--) ;
            // ak je viditelny min 1 combo ucitel, potom control zoberie aspon 4 riadky
            if (i >= 0)
            {
                // The height is never below four combo rows. For example, with only combo 0
                // visible, E = 3, and comboUcitel4.Bottom is 112 + 20 = 132, so y = 136, which
                // matches the designer height. With all eight visible, y = 208 + 20 + 4 = 232.
                int E = Math.Max(i, 3);
                int y = comboUcitelia[E].Bottom + 4;
                // Differences of 3 pixels or less are ignored, which avoids resizing on tiny
                // changes.
                if (Math.Abs(y - Height) > 3)
                {
                    Height = y;
                    // Moves the main grid's top edge to this control's new bottom. dH is
                    // subtracted from the grid's height, so its bottom edge stays where it was. A
                    // negative dH moves the grid up and makes it taller.
                    int dH = Bottom - ((Control)m_Form.GetMainGrid()).Top;
                    if (dH != 0)
                    {
                        ((Control)m_Form.GetMainGrid()).Top += dH;
                        ((Control)m_Form.GetMainGrid()).Height -= dH;
                    }
                }
            }

        }
        /// <summary>
        /// A suppression counter. While it is above zero, comboUcitel_ValueChanged ignores events,
        /// so Value assignments made by code neither mark the cell modified nor edit its list.
        /// Every increment is paired with a decrement.
        /// </summary>
        int m_comboEventHandling;
        /// <summary>
        /// funkcia namapuje zobrazene data do prvkov dialogu podla aktualnych hodnot "polickovych" dat
        /// </summary>
        /// <param name="policko"></param>
        public void Init(ZTPUpolicko policko)
        {
            m_comboEventHandling++;

            int i;
            // Clearing slot i hides combo i + 1, so after this loop combos 1 to 7 are hidden and
            // combo 0 keeps its previous visibility. This runs before m_policko is replaced, and
            // suppression keeps it from touching the old cell's list.
            for (i = comboUcitelia.Length - 1; i >= 0; i--)
            {
                SetPolickoValue(i, null);
            }

            m_policko = policko;

			// labelPopis
            MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(m_policko.TriedaID,
				m_Form.m_CurrentYear);

            // If the class row is missing from the current year, the fallback text is shown
            // instead of a class name.
            if (tr != null)
                labelPopis.Text = "Trieda: " + m_Form.m_DataFormat.GetTriedaMeno(tr);
            else
                labelPopis.Text = "Nenájdená trieda"; // nemalo by sa nikdy stat

            // A PredmetID of zero or less means a class-only cell, which shows the class pupil
            // count instead of subject details.
            if (m_policko.PredmetID > 0)
            {
                MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(m_policko.PredmetID);
                if (m_policko.TriedaMaPredmet)
                {
                    labelPopis.Text += ", predmet: " + m_Form.m_DataFormat.GetPredmetMeno(pr);
                    // The subject's pupil count is appended only when it differs from the whole
                    // class count.
                    if (policko.PocetZiakovTriedy != policko.PocetZiakovPredmetu)
                        labelPopis.Text += ", počet žiakov: " + policko.PocetZiakovPredmetu;
                }
                else
                {
                    labelPopis.Text += " nemá predmet " + m_Form.m_DataFormat.GetPredmetMeno(pr) + " priradený.";
                }
            }
            else
                labelPopis.Text += ", počet žiakov: " + policko.PocetZiakovTriedy;

            // Both cases use the same button and the same click handler. For a class-only cell it
            // is always shown. For a subject cell it is shown only when the class lacks that
            // subject.
            if (m_policko.TriedaID > 0 && m_policko.PredmetID <= 0)
            {
                btnPridatPredmetTriede.Text = "Nastaviť predmety...";
                btnPridatPredmetTriede.Visible = true;
            }
            else
            {
                btnPridatPredmetTriede.Text = "Pridať predmet triede...";
                btnPridatPredmetTriede.Visible = !m_policko.TriedaMaPredmet && m_policko.PredmetID > 0;
            }

            // comboy - Učiteľ1 - Učiteľ8
            btnZiaci.Visible = m_policko.TriedaMaPredmet && m_policko.PredmetID > 0;
            btnZiaci.Enabled = true;
            // While the add button is showing, no combos are shown.
            if (btnPridatPredmetTriede.Visible)
            {
                for (i = 0; i < comboUcitelia.Length; i++)
                {
                    comboUcitelia[i].Visible = false;
                }
            }
            else
            {
                // Slot 0 is offered only when the class has the subject. Entries are then shown in
                // list order, and any beyond the eighth are not displayed.
                comboUcitelia[0].Visible = m_policko.TriedaMaPredmet && m_policko.PredmetID > 0;
                FillComboUcitel(0);
                i = 0;
                foreach (ZTPUpolickoUcitel pu in m_policko.m_polickoUcitel)
                {
                    if (i >= comboUcitelia.Length)
                        break;
                    SetPolickoValue(i, pu);
                    i++;
                }
            }
            // Init does not save the previous cell. It only resets the modified state and hides
            // the save and cancel buttons.
            ClearModifiedFlag();

            m_comboEventHandling--;
        }

        private void btnPridatPredmetTriede_Click(object sender, System.EventArgs e)
        {
            TriedaPredmety frm = new TriedaPredmety(m_Form);
            // The class-subject dialog is shown modally. The cell is refreshed only when the
            // dialog ends with OK.
            frm.Edit(m_Form, m_policko.TriedaID, true, true, null);
			DialogResult result = frm.DialogResult;
			frm.Dispose();  // Clean up.

            if (result == DialogResult.OK)
                m_Form.m_ZiakTriedaPredmetUcitel.UpdatePolicko(m_policko);
        }

        private void comboUcitel_ValueChanged(object sender, EventArgs e)
        {
            if (m_comboEventHandling > 0)
                return;

            // Every user change marks the cell modified, even one rejected below as a duplicate.
            SetModifiedFlag();

            for ( int i = 0; i < comboUcitelia.Length; i++ )
            {
                if (sender == comboUcitelia[i])
                {
                    // Clearing a slot removes its list entry, if one exists, and shifts the later
                    // combos and labels up by one under suppression. For example, slots holding A,
                    // B, C become B, C, empty after A is cleared.
                    if (comboUcitelia[i].Value == null)
                    {
                        labelUcitelia[i].Text = "";
                        m_comboEventHandling++;
                        if (m_policko.m_polickoUcitel.Count > i)
                            m_policko.m_polickoUcitel.RemoveAt(i);
                        int j;
                        for ( j = i; j < comboUcitelia.Length - 1; j++ )
                        {
                            comboUcitelia[j].Value = comboUcitelia[j + 1].Value;
                            labelUcitelia[j].Text = labelUcitelia[j + 1].Text;
                        }

                        comboUcitelia[comboUcitelia.Length - 1].Value = null;
                        labelUcitelia[comboUcitelia.Length - 1].Text = "";
                        m_comboEventHandling--;
                    }
                    else
                    {
                        // Every entry in the list, including the one at slot i, is compared with
                        // the chosen ID.
                        int ucitelID = (int)comboUcitelia[i].Value;
                        bool existuje = false;
                        int j;
                        for (j = 0; j < m_policko.m_polickoUcitel.Count; j++)
                        {
                            if (ucitelID == m_policko.PolickoUcitel(j).UcitelID)
                            {
                                evberaMessageBox.Show(this, "Učiteľ už má priradené právo na známky.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
                                // This assignment is not suppressed, so it re-enters this handler
                                // through the null branch above.
                                comboUcitelia[i].Value = null;
                                existuje = true;
                                break;
                            }
                        }
                        if (existuje)
                            break;

                        ZTPUpolickoUcitel pu = null;
                        // Choosing in the first empty slot appends a new entry; choosing in a
                        // filled slot rewrites that entry's UcitelID in place.
                        if (i >= m_policko.m_polickoUcitel.Count)
                        {
                            pu = new ZTPUpolickoUcitel(m_policko, ucitelID);
                            m_policko.m_polickoUcitel.Add(pu);
                        }
                        else
                        {
                            pu = m_policko.PolickoUcitel(i);
                            pu.UcitelID = ucitelID;
                        }
                        m_comboEventHandling++;
                        // Runs under suppression to refresh the label and reveal the next empty
                        // slot without re-entering this handler.
                        SetPolickoValue(i, pu);
                        m_comboEventHandling--;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing when there are no changes. The main grid is refilled only if Save returns
        /// true, but the modified flag is cleared either way.
        /// </summary>
        private void AcceptChanges()
        {
            if (!m_bModified)
                return;

            if (m_policko.Save())
                m_Form.m_ZiakTriedaPredmetUcitel.FillDataGridTriedy();

            ClearModifiedFlag();
        }
        /// <summary>
        /// SetModifiedFlag and ClearModifiedFlag both return early when the state already matches,
        /// so the button toggling and the UkazZiakov(null) call happen only on a transition.
        /// </summary>
        bool m_bModified;
        void ClearModifiedFlag()
        {
            if (!m_bModified)
                return;

            btnSaveZmeny.Visible = false;
            btnCancelZmeny.Visible = false;
            btnZiaci.Enabled = true;
            m_bModified = false;
        }
        void SetModifiedFlag()
        {
            if (m_bModified)
                return;

            btnSaveZmeny.Visible = true;
            btnCancelZmeny.Visible = true;
            // btnZiaci stays disabled while there are unsaved changes.
            btnZiaci.Enabled = false;
            m_bModified = true;
            m_Form.m_ZiakTriedaPredmetUcitel.UkazZiakov(null);
        }

        private void btnSaveZmeny_Click(object sender, EventArgs e)
        {
            AcceptChanges();
        }

        private void btnCancelZmeny_Click(object sender, EventArgs e)
        {
            // Cancel does not undo the in-memory list edits itself; it passes m_policko to
            // UpdatePolicko.
            m_Form.m_ZiakTriedaPredmetUcitel.UpdatePolicko(m_policko);
        }

        private void btnZiaci_Click(object sender, EventArgs e)
        {
            m_Form.m_ZiakTriedaPredmetUcitel.UkazZiakov(m_policko);
        }

        private void comboUcitel_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete sets the combo's Value to null, which goes through the removal branch of
            // comboUcitel_ValueChanged.
            if (e.KeyCode == Keys.Delete)
            {
                for (int i = 0; i < comboUcitelia.Length; i++)
                {
                    if (sender == comboUcitelia[i])
                        comboUcitelia[i].Value = null;
                }
            }
        }

        private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(868);
        }

        private void checkZobrazovat_CheckedChanged(object sender, EventArgs e)
        {
            m_Form.BeginWaitCursor();

            // checkPoctyZiakovSkupina can be used only while checkSkratkyUcitelov is checked.
            // Disabling it does not change its Checked value.
            checkPoctyZiakovSkupina.Enabled = checkSkratkyUcitelov.Checked;

            m_Form.m_ZiakTriedaPredmetUcitel.UpdateZobrazovatCheck();
            m_Form.EndWaitCursor();
        }

        private void radioPredmety_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the radio being unchecked and the one being checked,
            // so this guard refills the grid once per switch.
            if (sender is RadioButton && ((RadioButton)sender).Checked)
            {
                m_Form.m_ZiakTriedaPredmetUcitel.FillDataGridTriedy();
                m_Form.SetDefaultGridStyle(m_Form.GetMainGrid(), false);
            }
        }
    }
}

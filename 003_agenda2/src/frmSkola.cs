/*
 * A dialog that edits one school row of the Skoly table through the AgendaDialog base. The
 * constructor sets up buttons and styling. It reveals the school-code lookup for one school type
 * and locks the contact fields when a cached MainForm flag is false. SetBindings ties each text
 * box and lookup combo to a column of m_DataRow, and ClearBindings undoes those bindings control
 * by control. ValidateControlsEx checks the bound row before saving and writes the normalized
 * cymeza identifier back to the row. A Validated handler derives the WWW address from that
 * identifier.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace agenda2
{
    public class frmSkola : AgendaDialog
	{
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox editUlica;
        private System.Windows.Forms.TextBox editObec;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox editPSC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private FilterCombo filterDruhSkoly;
        private System.Windows.Forms.TextBox editICO;
        private FilterCombo filterKodSkolySVS;
        private System.Windows.Forms.Label labelKodSkolySVS;
        private System.Windows.Forms.Label labelMeno;
        private TextBox editMieste;
        private Label label15;
        private Label label7;
        private Label label14;
        private Label label9;
        private TextBox editEmail;
        private TextBox editTelefon;
        private TextBox editRiaditel;
        private Label label1;
        private TextBox editCymeza;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox editWWW;
        private LinkLabel linkPomocMultiSkola;
        private System.Windows.Forms.TextBox editKODSKO;
        private Label label10;

		private System.ComponentModel.Container components = null;

		public frmSkola( MainForm aForm )
        {
            InitializeComponent();

            m_Form = aForm;
            // This is the table name the base dialog uses for this record type.
            m_strTable = "Skoly";

            // Esc cancels, Return does OK if button handler exists
            CancelButton = btnCancel;
            if ( m_bEnterAccepts ) AcceptButton = btnOK;

            ApplyAgendaDialogStyle();

            // InitializeComponent creates the label and combo hidden, so they appear only when the
            // data manager reports this school type.
            if (m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                labelKodSkolySVS.Visible = true;
                filterKodSkolySVS.Visible = true;
            }

            if(!MainForm.m_reg2009cached)
            {
                // neregistrovana verzia
                editMieste.Enabled = false;
                // The fields stay disabled for the dialog's whole life, but SetBindings still
                // binds them, so existing values are still shown.
                editRiaditel.Enabled = false;
                editTelefon.Enabled = false;
                editEmail.Enabled = false;
                editCymeza.Enabled = false;
                editWWW.Enabled = false;
            }
        }
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Handlers attached in InitializeComponent are detached before the controls are
                // disposed.
                editCymeza.Validated -= new System.EventHandler(this.editCymeza_Validated);
                this.linkPomocMultiSkola.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocMultiSkola_LinkClicked);
                AgendaDialog.DisposeControls(Controls);

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSkola));
            labelMeno = new System.Windows.Forms.Label();
            editNazov = new System.Windows.Forms.TextBox();
            btnOKAndNew = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnPrev = new System.Windows.Forms.Button();
            btnNext = new System.Windows.Forms.Button();
            editUlica = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            editObec = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            editPSC = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            editICO = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            filterDruhSkoly = new FilterCombo();
            filterKodSkolySVS = new FilterCombo();
            labelKodSkolySVS = new System.Windows.Forms.Label();
            editMieste = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            editEmail = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            editTelefon = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            editRiaditel = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            editCymeza = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            editWWW = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            linkPomocMultiSkola = new System.Windows.Forms.LinkLabel();
            editKODSKO = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMeno
            // 
            labelMeno.Location = new System.Drawing.Point(24, 24);
            labelMeno.Name = "labelMeno";
            labelMeno.Size = new System.Drawing.Size(88, 16);
            labelMeno.TabIndex = 1;
            labelMeno.Text = "Názov, meno:";
            labelMeno.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editNazov
            // 
            editNazov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            editNazov.Location = new System.Drawing.Point(120, 24);
            editNazov.Name = "editNazov";
            editNazov.Size = new System.Drawing.Size(496, 20);
            editNazov.TabIndex = 2;
            // 
            // btnOKAndNew
            // 
            btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOKAndNew.Location = new System.Drawing.Point(8, 302);
            btnOKAndNew.Name = "btnOKAndNew";
            btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            btnOKAndNew.TabIndex = 35;
            btnOKAndNew.Text = "Ok a &Nový";
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOK.Location = new System.Drawing.Point(426, 302);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(96, 24);
            btnOK.TabIndex = 40;
            btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.Location = new System.Drawing.Point(530, 302);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(88, 24);
            btnCancel.TabIndex = 42;
            btnCancel.Text = "&Zrušiť";
            // 
            // btnPrev
            // 
            btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnPrev.Location = new System.Drawing.Point(120, 302);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new System.Drawing.Size(96, 24);
            btnPrev.TabIndex = 44;
            btnPrev.Text = "&Predch.";
            // 
            // btnNext
            // 
            btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNext.Location = new System.Drawing.Point(224, 302);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(96, 24);
            btnNext.TabIndex = 46;
            btnNext.Text = "Ď&alší";
            // 
            // editUlica
            // 
            editUlica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            editUlica.Location = new System.Drawing.Point(120, 48);
            editUlica.Name = "editUlica";
            editUlica.Size = new System.Drawing.Size(496, 20);
            editUlica.TabIndex = 4;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(24, 48);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(88, 16);
            label2.TabIndex = 22;
            label2.Text = "Ulica:";
            label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editObec
            // 
            editObec.Location = new System.Drawing.Point(120, 72);
            editObec.Name = "editObec";
            editObec.Size = new System.Drawing.Size(200, 20);
            editObec.TabIndex = 6;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(24, 72);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(88, 16);
            label3.TabIndex = 24;
            label3.Text = "Obec, miesto:";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editPSC
            // 
            editPSC.Location = new System.Drawing.Point(120, 96);
            editPSC.Name = "editPSC";
            editPSC.Size = new System.Drawing.Size(80, 20);
            editPSC.TabIndex = 10;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(24, 96);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(88, 16);
            label4.TabIndex = 26;
            label4.Text = "PSČ:";
            label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(24, 176);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(88, 16);
            label5.TabIndex = 28;
            label5.Text = "Druh školy:";
            label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editICO
            // 
            editICO.Location = new System.Drawing.Point(120, 120);
            editICO.Name = "editICO";
            editICO.Size = new System.Drawing.Size(80, 20);
            editICO.TabIndex = 12;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(24, 120);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(88, 16);
            label6.TabIndex = 29;
            label6.Text = "IČO:";
            label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // filterDruhSkoly
            // 
            filterDruhSkoly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            filterDruhSkoly.KodID = "";
            filterDruhSkoly.Location = new System.Drawing.Point(120, 176);
            filterDruhSkoly.Name = "filterDruhSkoly";
            filterDruhSkoly.Size = new System.Drawing.Size(128, 24);
            filterDruhSkoly.TabIndex = 14;
            // 
            // filterKodSkolySVS
            // 
            filterKodSkolySVS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            filterKodSkolySVS.KodID = "";
            filterKodSkolySVS.Location = new System.Drawing.Point(120, 208);
            filterKodSkolySVS.Name = "filterKodSkolySVS";
            filterKodSkolySVS.Size = new System.Drawing.Size(128, 24);
            filterKodSkolySVS.TabIndex = 16;
            filterKodSkolySVS.Visible = false;
            // 
            // labelKodSkolySVS
            // 
            labelKodSkolySVS.Location = new System.Drawing.Point(24, 208);
            labelKodSkolySVS.Name = "labelKodSkolySVS";
            labelKodSkolySVS.Size = new System.Drawing.Size(88, 17);
            labelKodSkolySVS.TabIndex = 244;
            labelKodSkolySVS.Text = "Kód školy ŠVS:";
            labelKodSkolySVS.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            labelKodSkolySVS.Visible = false;
            // 
            // editMieste
            // 
            editMieste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            editMieste.Location = new System.Drawing.Point(432, 72);
            editMieste.Name = "editMieste";
            editMieste.Size = new System.Drawing.Size(184, 20);
            editMieste.TabIndex = 8;
            // 
            // label15
            // 
            label15.Location = new System.Drawing.Point(328, 72);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(112, 16);
            label15.TabIndex = 248;
            label15.Text = "Miesto v 6. páde:";
            label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editEmail
            // 
            editEmail.Location = new System.Drawing.Point(432, 128);
            editEmail.Name = "editEmail";
            editEmail.Size = new System.Drawing.Size(184, 20);
            editEmail.TabIndex = 22;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(328, 128);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(96, 24);
            label7.TabIndex = 252;
            label7.Text = "E-mail školy:";
            // 
            // editTelefon
            // 
            editTelefon.Location = new System.Drawing.Point(120, 264);
            editTelefon.Name = "editTelefon";
            editTelefon.Size = new System.Drawing.Size(200, 20);
            editTelefon.TabIndex = 20;
            // 
            // label14
            // 
            label14.Location = new System.Drawing.Point(24, 264);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(96, 24);
            label14.TabIndex = 251;
            label14.Text = "Telefón:";
            // 
            // editRiaditel
            // 
            editRiaditel.Location = new System.Drawing.Point(120, 240);
            editRiaditel.Name = "editRiaditel";
            editRiaditel.Size = new System.Drawing.Size(200, 20);
            editRiaditel.TabIndex = 18;
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(24, 240);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(96, 24);
            label9.TabIndex = 250;
            label9.Text = "Riaditeľ školy:";
            // 
            // editCymeza
            // 
            editCymeza.Location = new System.Drawing.Point(432, 152);
            editCymeza.Name = "editCymeza";
            editCymeza.Size = new System.Drawing.Size(184, 20);
            editCymeza.TabIndex = 24;
            editCymeza.Validated += new System.EventHandler(this.editCymeza_Validated);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(328, 152);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(96, 24);
            label1.TabIndex = 254;
            label1.Text = "CymeZa:";
            // 
            // editWWW
            // 
            editWWW.Location = new System.Drawing.Point(432, 176);
            editWWW.Name = "editWWW";
            editWWW.Size = new System.Drawing.Size(184, 20);
            editWWW.TabIndex = 26;
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(328, 176);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(96, 24);
            label8.TabIndex = 256;
            label8.Text = "WWW stránka:";
            // 
            // linkPomocMultiSkola
            // 
            linkPomocMultiSkola.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            linkPomocMultiSkola.Location = new System.Drawing.Point(560, 272);
            linkPomocMultiSkola.Name = "linkPomocMultiSkola";
            linkPomocMultiSkola.Size = new System.Drawing.Size(53, 14);
            linkPomocMultiSkola.TabIndex = 257;
            linkPomocMultiSkola.TabStop = true;
            linkPomocMultiSkola.Text = "Pomoc?";
            linkPomocMultiSkola.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            linkPomocMultiSkola.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocMultiSkola_LinkClicked);
            // 
            // editKODSKO
            // 
            editKODSKO.Location = new System.Drawing.Point(120, 144);
            editKODSKO.Name = "editKODSKO";
            editKODSKO.Size = new System.Drawing.Size(80, 20);
            editKODSKO.TabIndex = 13;
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(24, 144);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(88, 16);
            label10.TabIndex = 259;
            label10.Text = "KODSKO:";
            label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // frmSkola
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            ClientSize = new System.Drawing.Size(634, 334);
            this.Controls.Add(editKODSKO);
            this.Controls.Add(label10);
            this.Controls.Add(linkPomocMultiSkola);
            this.Controls.Add(editWWW);
            this.Controls.Add(label8);
            this.Controls.Add(editCymeza);
            this.Controls.Add(label1);
            this.Controls.Add(editEmail);
            this.Controls.Add(label7);
            this.Controls.Add(editTelefon);
            this.Controls.Add(label14);
            this.Controls.Add(editRiaditel);
            this.Controls.Add(label9);
            this.Controls.Add(editMieste);
            this.Controls.Add(label15);
            this.Controls.Add(filterKodSkolySVS);
            this.Controls.Add(labelKodSkolySVS);
            this.Controls.Add(filterDruhSkoly);
            this.Controls.Add(editICO);
            this.Controls.Add(editPSC);
            this.Controls.Add(editObec);
            this.Controls.Add(editUlica);
            this.Controls.Add(editNazov);
            this.Controls.Add(label6);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(btnNext);
            this.Controls.Add(btnPrev);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnOKAndNew);
            this.Controls.Add(labelMeno);
            this.Name = "frmSkola";
            this.Text = "Škola";
            this.ResumeLayout(false);

        }

		public override void SetBindings() 
		{
			if ( !m_bWasInit ) 
			{
				m_bWasInit = true;
				// do init stuff
			}
            // The school-type combo reads the DRUHSK code list and stores its choice in the Druh
            // column.
            filterDruhSkoly.SetDataCiselnik("DRUHSK", m_DataRow, "Druh", "" );
            filterDruhSkoly.SetVzdyCiselnik();

            filterKodSkolySVS.SetDataCiselnik("kodyskol6", m_DataRow, "p_kod_skoly", "");
            filterKodSkolySVS.SetVzdyCiselnik();
            // This combo also accepts text outside its list, and its KodID is loaded straight from
            // p_kod_skoly so the row's existing value shows.
            filterKodSkolySVS.SetAllowsAnyText(true);
            filterKodSkolySVS.KodID = m_DataRow["p_kod_skoly"];

			// ClearBindings clears every control bound here, so a control added here needs a
			// matching Clear there.
			BindText( editNazov, "Nazov" );
            BindText( editUlica, "Ulica" );
            BindText( editPSC, "PSC" );
            BindText( editICO, "ICO" );
            BindText(editKODSKO, "KODSKO");
            BindText( editObec, "Obec" );
            BindText( editMieste, "p_mieste" );
            BindText( editRiaditel, "p_riaditel" );
            BindText( editTelefon, "p_telefon" );
            BindText( editEmail, "p_email" );
            BindText( editCymeza, "p_cymeza" );
            BindText( editWWW, "p_www" );
            
		}
		public override void ClearBindings() 
		{
			editNazov.DataBindings.Clear();
            editUlica.DataBindings.Clear();
            editPSC.DataBindings.Clear();
            editICO.DataBindings.Clear();
            editKODSKO.DataBindings.Clear();
            editObec.DataBindings.Clear();
            filterDruhSkoly.DataBindings.Clear();
            filterKodSkolySVS.DataBindings.Clear();
            
            editMieste.DataBindings.Clear();
            editRiaditel.DataBindings.Clear();
            editTelefon.DataBindings.Clear();
            editEmail.DataBindings.Clear();
            editCymeza.DataBindings.Clear();
            editWWW.DataBindings.Clear();
		}
        public override void SetIDs()
        {
            // The row gets a fresh SkolaID from the data manager's generator.
            m_DataRow["SkolaID"] = m_Form.m_DataManag.GetNewID();
        }
        public override bool ValidateControlsEx() 
        {
            // Name and town are checked together so that one message covers both, and null, DBNull
            // and an empty string all count as missing.
            bool bChyba = false;
            object val;

            val = m_DataRow["Nazov"];
            if (val == null || val == DBNull.Value ||
                String.Compare((string)val, "") == 0) 
            {
                bChyba = true;
            }
            val = m_DataRow["Obec"];
            if (val == null || val == DBNull.Value ||
                String.Compare((string)val, "") == 0) 
            {
                bChyba = true;
            }

            if(bChyba)
            {
                evberaMessageBox.Show(this,"Názov školy a Obec sú povinné údaje.","evbeRa Agenda - Oznam");
                return false;
            }

            val = m_DataRow["PSC"];
            // PSC and ICO are optional and are checked only when non-empty, and a failed check
            // returns false without any message from this method.
            if(val != null && val.ToString() != "")
            {
                string sPSC;
                sPSC = val.ToString();
                if(!DataCheck.OverPSC( sPSC , true ))
                {
                    return false;
                }
            }

            val = m_DataRow["ICO"];
            if(val != null && val.ToString() != "")
            {
                string sICO;
                sICO = val.ToString();
                if(!DataCheck.OverICO( sICO , true ))
                {
                    return false;
                }
            }

            // The school type is checked through its combo, not through the row.
            if (!filterDruhSkoly.ValidateFilterCombo(true))
            {
                return false;
            }

            // The text is normalized first, and an empty result skips validation, while a
            // non-empty invalid one shows a message, keeps focus on the field and blocks saving.
            string cymezaID = frmWWW_Export.OpravCymeZaIdentifikator(this.editCymeza.Text);
            if (cymezaID != "")
            {
                if (!frmWWW_Export.JePlatnyCymeZaIdentifikator(cymezaID))
                {
                    string strToDisplay = "Identifikátor cymeza stránok školy nie je správny.";
                    evberaMessageBox.Show(this, strToDisplay, "evbeRa Agenda - Oznam");
                    editCymeza.Focus();
                    return false;
                }
            }
            // The normalized value goes to both the box and the row, so when normalization yields
            // an empty string the stored identifier is cleared.
            m_DataRow["p_cymeza"] = editCymeza.Text = cymezaID;

            return true;
        }

        private void editCymeza_Validated(object sender, EventArgs e)
        {
            string cymezaID = frmWWW_Export.OpravCymeZaIdentifikator(this.editCymeza.Text);
            if (this.editWWW.Text == "")
            {
                if (frmWWW_Export.JePlatnyCymeZaIdentifikator(cymezaID))
                {
                    this.editWWW.Text = "http://" + cymezaID + ".cymeza.org/";
                    m_DataRow["p_www"] = this.editWWW.Text;
                }
            }
        }

        private void linkPomocMultiSkola_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This opens help through MainTools with the fixed topic number 1257.
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1257);
        }
    }
}

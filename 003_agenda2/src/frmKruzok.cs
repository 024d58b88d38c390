/*
 * Edits one row of the "Kruzok" table in a dialog built on AgendaDialog. SetBindings fills the
 * teacher and room combos once, then binds text boxes and combos to columns of m_DataRow. It also
 * copies the fee string and the flag columns into checkboxes and the fee control by hand.
 * ValidateControlsEx checks the name and the two leaders, then writes those checkboxes and the fee
 * string back into the row. SetIDs seeds the key, year and flag columns of a new row, and
 * ClearBindings removes the bindings that SetBindings added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Data;

namespace agenda2
{
	public class frmKruzok : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox editMeno;
        private System.Windows.Forms.Label label6;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label122;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboVeduci;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox editMenoALT;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox editVysved;
		private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox editPopis;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkKopirovatNaVysvedcenie;
		private System.Windows.Forms.CheckBox checkUsePoplatky;
		private System.Windows.Forms.CheckBox checkJeSkolskyKlub;
		private System.Windows.Forms.CheckBox checkWWW;
		private System.Windows.Forms.Label labelVeduci;
		private System.Windows.Forms.Label labelVeduci2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboVeduci2;
		private System.Windows.Forms.Label labelMiestnost;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna;
		private System.Windows.Forms.TextBox editTermin;
		private System.Windows.Forms.Label labelTermin;
		/// <summary>
		/// Fee editor whose Poplatky object is loaded from p_poplatky in SetBindings and turned
		/// back into a string in ValidateControlsEx.
		/// </summary>
		private controlPoplatky poplatky;

		/// <summary>
		/// Controls that depend on registration are only disabled here; they stay bound in
		/// SetBindings.
		/// </summary>
		public frmKruzok( MainForm aForm )
		{
			InitializeComponent();
			
			m_Form = aForm;
			m_strTable = "Kruzok";
					
			CancelButton = btnCancel;
			// Enter confirms the dialog only when m_bEnterAccepts is set; Escape always cancels.
			if ( m_bEnterAccepts ) 
			{
				AcceptButton = btnOK;
			}
            
            ApplyAgendaDialogStyle();
            // editMeno gets the required-field colour because ValidateControlsEx rejects an empty
            // p_name.
            editMeno.BackColor = PovinnePolickoFarba;
            checkKopirovatNaVysvedcenie.Enabled = m_Form.IsRegistered(2008);

            if (!MainForm.m_reg2009cached) checkWWW.Enabled = false;
            // If m_reg2010cached is false, the second leader, room and term fields are read-only,
            // but their bound values are still shown.
            if (!MainForm.m_reg2010cached) {
                comboVeduci2.Enabled = false;
                comboUcebna.Enabled = false;
                editTermin.Enabled = false;
            }
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Handlers wired in InitializeComponent are detached before the components are
				// disposed, and base.Dispose runs last.
				this.checkUsePoplatky.CheckedChanged -= new System.EventHandler(this.checkUsePoplatky_CheckedChanged);
                comboVeduci.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboVeduci_KeyDown);
                comboVeduci2.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboVeduci_KeyDown);
                comboUcebna.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboVeduci_KeyDown);
                AgendaDialog.DisposeCombo(comboVeduci);
                AgendaDialog.DisposeButton(btnOKAndNew);
                AgendaDialog.DisposeButton(btnOK);
                AgendaDialog.DisposeButton(btnCancel);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKruzok));
            Janus.Windows.GridEX.GridEXLayout comboVeduci_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboVeduci2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcebna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label122 = new System.Windows.Forms.Label();
            this.editMeno = new System.Windows.Forms.TextBox();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editPopis = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboVeduci = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelVeduci = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.editMenoALT = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.editVysved = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editSkratka = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkKopirovatNaVysvedcenie = new System.Windows.Forms.CheckBox();
            this.poplatky = new controlPoplatky();
            this.checkUsePoplatky = new System.Windows.Forms.CheckBox();
            this.checkJeSkolskyKlub = new System.Windows.Forms.CheckBox();
            this.checkWWW = new System.Windows.Forms.CheckBox();
            this.labelVeduci2 = new System.Windows.Forms.Label();
            this.comboVeduci2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelMiestnost = new System.Windows.Forms.Label();
            this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.editTermin = new System.Windows.Forms.TextBox();
            this.labelTermin = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.comboVeduci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVeduci2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).BeginInit();
            this.SuspendLayout();
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(16, 16);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(88, 16);
            this.label122.TabIndex = 1;
            this.label122.Text = "Názov:";
            // 
            // editMeno
            // 
            this.editMeno.Location = new System.Drawing.Point(112, 16);
            this.editMeno.Name = "editMeno";
            this.editMeno.Size = new System.Drawing.Size(264, 20);
            this.editMeno.TabIndex = 1;
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 430);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 20;
            this.btnOKAndNew.Text = "Ok a &Nový";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(352, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(456, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // editPopis
            // 
            this.editPopis.Location = new System.Drawing.Point(112, 40);
            this.editPopis.Name = "editPopis";
            this.editPopis.Size = new System.Drawing.Size(424, 20);
            this.editPopis.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 16);
            this.label6.TabIndex = 16;
            this.label6.Text = "Popis:";
            // 
            // comboVeduci
            // 
            comboVeduci_DesignTimeLayout.LayoutString = resources.GetString("comboVeduci_DesignTimeLayout.LayoutString");
            this.comboVeduci.DesignTimeLayout = comboVeduci_DesignTimeLayout;
            this.comboVeduci.Location = new System.Drawing.Point(112, 69);
            this.comboVeduci.Name = "comboVeduci";
            this.comboVeduci.SelectedIndex = -1;
            this.comboVeduci.SelectedItem = null;
            this.comboVeduci.Size = new System.Drawing.Size(168, 20);
            this.comboVeduci.TabIndex = 6;
            this.comboVeduci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboVeduci_KeyDown);
            // 
            // labelVeduci
            // 
            this.labelVeduci.Location = new System.Drawing.Point(16, 72);
            this.labelVeduci.Name = "labelVeduci";
            this.labelVeduci.Size = new System.Drawing.Size(88, 16);
            this.labelVeduci.TabIndex = 40;
            this.labelVeduci.Text = "Vedúci krúžku:";
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(120, 430);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 22;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(224, 430);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "Ď&alší";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 304);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 24);
            this.label2.TabIndex = 41;
            this.label2.Text = "Alternatívny názov (v inom jazyku):";
            // 
            // editMenoALT
            // 
            this.editMenoALT.Location = new System.Drawing.Point(216, 304);
            this.editMenoALT.Name = "editMenoALT";
            this.editMenoALT.Size = new System.Drawing.Size(296, 20);
            this.editMenoALT.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 328);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 24);
            this.label3.TabIndex = 43;
            this.label3.Text = "Názov na vysvedčení:";
            // 
            // editVysved
            // 
            this.editVysved.Location = new System.Drawing.Point(216, 328);
            this.editVysved.Name = "editVysved";
            this.editVysved.Size = new System.Drawing.Size(176, 20);
            this.editVysved.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 352);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(376, 48);
            this.label4.TabIndex = 45;
            this.label4.Text = "(Pozn. Názov na vysvedčení umožňuje hromadne preniesť iný reťazec na vysvedčenie - " +
                "napr. \"futbalovom\" namiesto \"futbalový krúžok\". Ak nie je zadaný, použije sa Názov.)";
            // 
            // editSkratka
            // 
            this.editSkratka.Location = new System.Drawing.Point(472, 16);
            this.editSkratka.Name = "editSkratka";
            this.editSkratka.Size = new System.Drawing.Size(64, 20);
            this.editSkratka.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(408, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 46;
            this.label5.Text = "Skratka:";
            // 
            // checkKopirovatNaVysvedcenie
            // 
            this.checkKopirovatNaVysvedcenie.Location = new System.Drawing.Point(400, 328);
            this.checkKopirovatNaVysvedcenie.Name = "checkKopirovatNaVysvedcenie";
            this.checkKopirovatNaVysvedcenie.Size = new System.Drawing.Size(136, 88);
            this.checkKopirovatNaVysvedcenie.TabIndex = 47;
            this.checkKopirovatNaVysvedcenie.Text = "Prenášať hromadnou operáciou na vysvedčenie, uvádzať v katalógovom liste";
            // 
            // poplatky
            // 
            this.poplatky.Location = new System.Drawing.Point(16, 152);
            this.poplatky.Name = "poplatky";
            this.poplatky.Size = new System.Drawing.Size(520, 136);
            this.poplatky.TabIndex = 48;
            // 
            // checkUsePoplatky
            // 
            this.checkUsePoplatky.Location = new System.Drawing.Point(24, 152);
            this.checkUsePoplatky.Name = "checkUsePoplatky";
            this.checkUsePoplatky.Size = new System.Drawing.Size(128, 16);
            this.checkUsePoplatky.TabIndex = 15;
            this.checkUsePoplatky.Text = "Používať poplatky";
            this.checkUsePoplatky.CheckedChanged += new System.EventHandler(this.checkUsePoplatky_CheckedChanged);
            // 
            // checkJeSkolskyKlub
            // 
            this.checkJeSkolskyKlub.Location = new System.Drawing.Point(376, 96);
            this.checkJeSkolskyKlub.Name = "checkJeSkolskyKlub";
            this.checkJeSkolskyKlub.Size = new System.Drawing.Size(128, 24);
            this.checkJeSkolskyKlub.TabIndex = 50;
            this.checkJeSkolskyKlub.Text = "Školský klub";
            // 
            // checkWWW
            // 
            this.checkWWW.Location = new System.Drawing.Point(24, 400);
            this.checkWWW.Name = "checkWWW";
            this.checkWWW.Size = new System.Drawing.Size(256, 16);
            this.checkWWW.TabIndex = 102;
            this.checkWWW.Text = "Zobrazovať na www stránke školy";
            // 
            // labelVeduci2
            // 
            this.labelVeduci2.Location = new System.Drawing.Point(280, 72);
            this.labelVeduci2.Name = "labelVeduci2";
            this.labelVeduci2.Size = new System.Drawing.Size(88, 16);
            this.labelVeduci2.TabIndex = 104;
            this.labelVeduci2.Text = "Druhý vedúci:";
            // 
            // comboVeduci2
            // 
            comboVeduci2_DesignTimeLayout.LayoutString = resources.GetString("comboVeduci2_DesignTimeLayout.LayoutString");
            this.comboVeduci2.DesignTimeLayout = comboVeduci2_DesignTimeLayout;
            this.comboVeduci2.Location = new System.Drawing.Point(368, 69);
            this.comboVeduci2.Name = "comboVeduci2";
            this.comboVeduci2.SelectedIndex = -1;
            this.comboVeduci2.SelectedItem = null;
            this.comboVeduci2.Size = new System.Drawing.Size(168, 20);
            this.comboVeduci2.TabIndex = 7;
            this.comboVeduci2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboVeduci_KeyDown);
            // 
            // labelMiestnost
            // 
            this.labelMiestnost.Location = new System.Drawing.Point(16, 96);
            this.labelMiestnost.Name = "labelMiestnost";
            this.labelMiestnost.Size = new System.Drawing.Size(88, 16);
            this.labelMiestnost.TabIndex = 106;
            this.labelMiestnost.Text = "Miestnosť:";
            // 
            // comboUcebna
            // 
            comboUcebna_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna_DesignTimeLayout.LayoutString");
            this.comboUcebna.DesignTimeLayout = comboUcebna_DesignTimeLayout;
            this.comboUcebna.Location = new System.Drawing.Point(112, 96);
            this.comboUcebna.Name = "comboUcebna";
            this.comboUcebna.SelectedIndex = -1;
            this.comboUcebna.SelectedItem = null;
            this.comboUcebna.Size = new System.Drawing.Size(168, 20);
            this.comboUcebna.TabIndex = 8;
            this.comboUcebna.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboVeduci_KeyDown);
            // 
            // editTermin
            // 
            this.editTermin.Location = new System.Drawing.Point(112, 120);
            this.editTermin.Name = "editTermin";
            this.editTermin.Size = new System.Drawing.Size(424, 20);
            this.editTermin.TabIndex = 10;
            // 
            // labelTermin
            // 
            this.labelTermin.Location = new System.Drawing.Point(16, 120);
            this.labelTermin.Name = "labelTermin";
            this.labelTermin.Size = new System.Drawing.Size(88, 16);
            this.labelTermin.TabIndex = 107;
            this.labelTermin.Text = "Termín:";
            // 
            // frmKruzok
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(554, 462);
            this.Controls.Add(this.editTermin);
            this.Controls.Add(this.labelTermin);
            this.Controls.Add(this.labelMiestnost);
            this.Controls.Add(this.comboUcebna);
            this.Controls.Add(this.labelVeduci2);
            this.Controls.Add(this.comboVeduci2);
            this.Controls.Add(this.checkWWW);
            this.Controls.Add(this.checkJeSkolskyKlub);
            this.Controls.Add(this.checkUsePoplatky);
            this.Controls.Add(this.poplatky);
            this.Controls.Add(this.checkKopirovatNaVysvedcenie);
            this.Controls.Add(this.editSkratka);
            this.Controls.Add(this.editVysved);
            this.Controls.Add(this.editMenoALT);
            this.Controls.Add(this.editPopis);
            this.Controls.Add(this.editMeno);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.labelVeduci);
            this.Controls.Add(this.comboVeduci);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.label122);
            this.Name = "frmKruzok";
            this.Text = "Kruzok";
            ((System.ComponentModel.ISupportInitialize)(this.comboVeduci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVeduci2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override void SetBindings() 
		{
			// m_bWasInit keeps the combos from being refilled when SetBindings runs again on a
			// later row.
			if (!m_bWasInit)
			{
				m_Form.m_DataManag.FillCombo( "", "cbUcitel", comboVeduci );
                m_Form.m_DataManag.FillCombo("", "cbUcitel", comboVeduci2);
                m_Form.m_DataManag.FillCombo("", "cbUcebna", comboUcebna);
                m_bWasInit = true;
			}

            BindText(editMeno, "p_name");
            BindText(editMenoALT, "p_nameALT");
            BindText(editSkratka, "p_skratka");
            BindText(editPopis, "p_popis");
            BindCombo(comboVeduci, "p_veduci");
            BindCombo(comboVeduci2, "p_veduci2");
            BindText(editVysved, "p_vysved");
            BindCombo(comboUcebna, "UcebnaID");
            BindText(editTermin, "p_termin");
			// A DBNull or empty p_poplatky leaves the box unchecked with an empty
			// KruzokPlatbaPoplatky. Otherwise the object is initialised from the typed KruzokRow.
			// In both cases the fee control gets an object, and UpdateUsePoplatky matches its
			// Enabled state to the checkbox.
			object p = m_DataRow["p_poplatky"];
			KruzokPlatbaPoplatky platby = new KruzokPlatbaPoplatky();
			if(p == System.DBNull.Value || p.ToString() == "")
			{
				checkUsePoplatky.Checked = false;
			}
			else
			{
				checkUsePoplatky.Checked = true;
				platby.Init(m_Form, (agenda2.MainDataSet.KruzokRow)m_DataRow.Row);
			}
			poplatky.Poplatky = platby;
			UpdateUsePoplatky();

            // DBNull.ToString() gives "", so a null p_je_skd reads as unchecked.
            checkJeSkolskyKlub.Checked = (m_DataRow["p_je_skd"].ToString() == "1");
            // These two checkboxes are inverted: a DBNull or 0 in p_nekopirovat_na_vysved shows as
            // checked, and checkWWW is checked unless p_www_hide is "1".
            checkKopirovatNaVysvedcenie.Checked = (m_DataRow["p_nekopirovat_na_vysved"] == System.DBNull.Value) || ((int)m_DataRow["p_nekopirovat_na_vysved"] == 0);
            checkWWW.Checked = (m_DataRow["p_www_hide"].ToString() != "1");
		}

        public override void ClearBindings()
        {
            // Clears the nine bindings made in SetBindings; the checkboxes are never bound and are
            // written back in ValidateControlsEx instead.
            editMeno.DataBindings.Clear();
            editMenoALT.DataBindings.Clear();
            editSkratka.DataBindings.Clear();
            editPopis.DataBindings.Clear();
            comboVeduci.DataBindings.Clear();
            comboVeduci2.DataBindings.Clear();
            editVysved.DataBindings.Clear();
            comboUcebna.DataBindings.Clear();
            editTermin.DataBindings.Clear();
		}

        public override void SetIDs()
        {
            m_DataRow["KruzokID"] = m_Form.m_DataManag.GetNewID();
            m_DataRow["YearID"] = m_Form.m_CurrentYear;
            // The zeroed flags make SetBindings show a new row as not a school club and visible on
            // the web.
            m_DataRow["p_je_skd"] = 0;
            m_DataRow["p_www_hide"] = 0;
        }

        public override bool ValidateControlsEx() 
		{
			bool bEmpty = false;
			// The name is read from the row, not from editMeno, so this check depends on the
			// binding having pushed the typed text into p_name.
			object objText = m_DataRow["p_name"];
			if (objText == null || objText.Equals(System.DBNull.Value) || ((string) objText).Equals(""))
			{
				bEmpty = true;
			}
			if (bEmpty)
			{
				talleNia.Show( this, "Názov krúžku je povinný údaj.", "Exsoft Agenda - Oznam" );
				editMeno.Select();
				return false;				
			}

			// Only flags two int values that are equal, for example 7 and 7; if either combo is
			// empty or not an int, the check passes.
			if (comboVeduci.Value!=System.DBNull.Value && comboVeduci2.Value!=null && comboVeduci.Value is int && comboVeduci2.Value is int && (int)comboVeduci.Value == (int)comboVeduci2.Value) {
				talleNia.Show(this, "Prvý a druhý vedúci je tá istá osoba.", "Exsoft Agenda - Oznam", MessageBoxIcon.Warning);
				comboVeduci2.Focus();
				return false;
			}

			// Unchecking fees stores DBNull and drops any earlier fee string. A null Poplatky
			// returns false with no message, and the flag columns below are then left unwritten.
			if(!checkUsePoplatky.Checked)
			{
				m_DataRow["p_poplatky"] = System.DBNull.Value;
			}
			else
			{
				KruzokPlatbaPoplatky platby = poplatky.Poplatky;
				if(platby == null) return false;
				m_DataRow["p_poplatky"] = platby.GetStringDoDatabazy();
			}
            // The flag columns are written only after every check has passed, using the same
            // inversion SetBindings reads with: checked gives 0 in p_nekopirovat_na_vysved and
            // p_www_hide.
            m_DataRow["p_nekopirovat_na_vysved"] = (checkKopirovatNaVysvedcenie.Checked ? 0 : 1);
            m_DataRow["p_je_skd"] = (checkJeSkolskyKlub.Checked ? 1 : 0);
            m_DataRow["p_www_hide"] = (checkWWW.Checked ? 0 : 1);

			return true;
		}
		
		/// <summary>
		/// Delete on any of the three combos sets its column to DBNull and blanks the shown value.
		/// Handled stops the key from being processed further; any other sender leaves col empty
		/// and nothing changes.
		/// </summary>
		private void comboVeduci_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				string col = "";
				if(sender==comboVeduci) col = "p_veduci";
				else if (sender == comboVeduci2) col = "p_veduci2";
                else if (sender == comboUcebna) col="UcebnaID";
				
				if(col!="")
				{
					MultiColumnCombo cs = (MultiColumnCombo)sender;
					m_DataRow[col] = System.DBNull.Value;
					cs.Value = "";
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Called from SetBindings and from the checkbox event, so the fee panel is enabled exactly
		/// when fees are in use.
		/// </summary>
		private void UpdateUsePoplatky()
		{
			poplatky.Enabled = checkUsePoplatky.Checked;
		}

		private void checkUsePoplatky_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateUsePoplatky();
		}
	}
}

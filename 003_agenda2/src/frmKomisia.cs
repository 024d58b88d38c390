/*
 * Provides the edit dialog for one row of the Komisia table: subject, name, description, chair, up
 * to fifteen examiners, a validity period, limits used by the schedule generator, and a list of
 * related subjects. The constructor loads the subject, classroom and teacher data and builds the
 * examiner controls. SetBindings then attaches each control to the current row, filling the value
 * lists only on the first call. ClearBindings detaches those bindings before another row is bound.
 * The examiner controls and the preparation checkbox are not data-bound: they are loaded in
 * SetBindings and written back only in ValidateControlsEx, after all checks pass.
 */
using MainTools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// A dialog for Komisia rows, built on AgendaDialog, which supplies m_DataRow, m_Form and the
	/// bind, copy and validate hooks overridden here.
	/// </summary>
	public class frmKomisia : AgendaDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.TextBox editPopis;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmet;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.TextBox editPredseda;
		private System.Windows.Forms.ComboBox comboUcebna;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboMaxZaDen;
		private System.Windows.Forms.ComboBox comboMaxVBloku;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.Label labelSkratka;
		private System.Windows.Forms.Label labelPocetZiakov;
		private System.Windows.Forms.GroupBox groupPlatnost;
		private System.Windows.Forms.Label labelUcebna;
		private System.Windows.Forms.Label labelMaxZiakovZaDen;
		private System.Windows.Forms.Label labelPredseda;
		private System.Windows.Forms.Label labelMaxZiakovVBloku;
		private System.Windows.Forms.GroupBox groupClenoviaKomisie;
		private System.Windows.Forms.Label labelPlatnostOd;
		private System.Windows.Forms.Label labelPlatnostDo;
		private System.Windows.Forms.ComboBox comboPlatnostOd;
		private System.Windows.Forms.ComboBox comboPlatnostDo;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.LinkLabel linkPopisPlatnost;
		private System.Windows.Forms.LinkLabel linkPopisGenerator;
		private System.Windows.Forms.Button btnSuvisiacePredmety;
		private System.Windows.Forms.Panel panelSkusajuci;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupGenerator;
		private System.Windows.Forms.Label labelPrestavka;
		private System.Windows.Forms.ComboBox comboCasNaVyhodnotenie;
		private System.Windows.Forms.CheckBox checkPripravaPocasVyhodnotenia;
		/// <summary>
		/// Holds the fifteen examiner controls from FillPanel; element i-1 maps to column
		/// p_skusajuci + i.
		/// </summary>
		private controlUcitelTextID[] skusajuci;

		public frmKomisia(MainForm aForm)
		{
			InitializeComponent();

			m_Form = aForm;

			m_strTable = "Komisia";

			m_bAllowsCopy = true;
			 
			this.CancelButton = btnCancel;
			if (m_bEnterAccepts)
			{
				this.AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();

			// Loads the data sets that the subject combo, the room names and the examiner controls
			// read from.
			m_Form.m_DataManag.FillPredmet();
			m_Form.m_DataManag.FillUcebna();
			m_Form.m_DataManag.FillUcitelia();

			// Creates fifteen examiner controls inside the scrolling panel.
			skusajuci = controlUcitelTextID.FillPanel(panelSkusajuci, 15);

			// Without the m_reg2008cached flag, the validity group is disabled and only examiners
			// 1 to 3 stay editable (array indexes 0 to 2).
			if (!MainForm.m_reg2008cached)
			{
				groupPlatnost.Text += " (od verzie 2008)";
				groupPlatnost.Enabled = false;
				for (int i = 4; i <= 15; i++)
					skusajuci[i - 1].Enabled = false;
			}
			else
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

			// Without m_reg2009cached, the evaluation-time combo and the preparation checkbox
			// cannot be changed.
			if (!MainForm.m_reg2009cached)
			{
				comboCasNaVyhodnotenie.Enabled = false;
				checkPripravaPocasVyhodnotenia.Enabled = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes the handlers that InitializeComponent attached to these controls.
				comboPredmet.ValueChanged -= new EventHandler(comboPredmet_ValueChanged);

				comboPlatnostOd.KeyDown -= new KeyEventHandler(combo_KeyDown);
				comboPlatnostDo.KeyDown -= new KeyEventHandler(combo_KeyDown);

				linkPopisGenerator.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopisGenerator_LinkClicked);
				linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
				linkPopisPlatnost.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopisPlatnost_LinkClicked);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKomisia));
            Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.editPopis = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.labelUcebna = new System.Windows.Forms.Label();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.labelNazov = new System.Windows.Forms.Label();
            this.labelMaxZiakovZaDen = new System.Windows.Forms.Label();
            this.labelPredseda = new System.Windows.Forms.Label();
            this.editPredseda = new System.Windows.Forms.TextBox();
            this.comboUcebna = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelMaxZiakovVBloku = new System.Windows.Forms.Label();
            this.comboMaxZaDen = new System.Windows.Forms.ComboBox();
            this.comboMaxVBloku = new System.Windows.Forms.ComboBox();
            this.editSkratka = new System.Windows.Forms.TextBox();
            this.labelSkratka = new System.Windows.Forms.Label();
            this.labelPocetZiakov = new System.Windows.Forms.Label();
            this.groupGenerator = new System.Windows.Forms.GroupBox();
            this.checkPripravaPocasVyhodnotenia = new System.Windows.Forms.CheckBox();
            this.labelPrestavka = new System.Windows.Forms.Label();
            this.comboCasNaVyhodnotenie = new System.Windows.Forms.ComboBox();
            this.groupClenoviaKomisie = new System.Windows.Forms.GroupBox();
            this.panelSkusajuci = new System.Windows.Forms.Panel();
            this.groupPlatnost = new System.Windows.Forms.GroupBox();
            this.comboPlatnostDo = new System.Windows.Forms.ComboBox();
            this.comboPlatnostOd = new System.Windows.Forms.ComboBox();
            this.labelPlatnostDo = new System.Windows.Forms.Label();
            this.labelPlatnostOd = new System.Windows.Forms.Label();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.linkPopisPlatnost = new System.Windows.Forms.LinkLabel();
            this.linkPopisGenerator = new System.Windows.Forms.LinkLabel();
            this.btnSuvisiacePredmety = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).BeginInit();
            this.groupGenerator.SuspendLayout();
            this.groupClenoviaKomisie.SuspendLayout();
            this.groupPlatnost.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Popis:";
            // 
            // editPopis
            // 
            this.editPopis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.editPopis.Location = new System.Drawing.Point(120, 72);
            this.editPopis.Name = "editPopis";
            this.editPopis.Size = new System.Drawing.Size(472, 20);
            this.editPopis.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Predmet:";
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOKAndNew.BackColor = Color.FromArgb(233, 238, 252);
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 458);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 30;
            this.btnOKAndNew.Text = "Ok a &Nová";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = Color.FromArgb(233, 238, 252);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(400, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = Color.FromArgb(233, 238, 252);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(504, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // comboPredmet
            // 
            comboPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboPredmet_DesignTimeLayout.LayoutString");
            this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
            this.comboPredmet.Location = new System.Drawing.Point(120, 16);
            this.comboPredmet.Name = "comboPredmet";
            this.comboPredmet.SelectedIndex = -1;
            this.comboPredmet.SelectedItem = null;
            this.comboPredmet.Size = new System.Drawing.Size(176, 20);
            this.comboPredmet.TabIndex = 2;
            this.comboPredmet.ValueChanged += new System.EventHandler(this.comboPredmet_ValueChanged);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnPrev.BackColor = Color.FromArgb(233, 238, 252);
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(128, 458);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 32;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnNext.BackColor = Color.FromArgb(233, 238, 252);
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(240, 458);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 34;
            this.btnNext.Text = "Ď&alšia";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // labelUcebna
            // 
            this.labelUcebna.Location = new System.Drawing.Point(24, 24);
            this.labelUcebna.Name = "labelUcebna";
            this.labelUcebna.Size = new System.Drawing.Size(88, 16);
            this.labelUcebna.TabIndex = 22;
            this.labelUcebna.Text = "Učebňa:";
            // 
            // editNazov
            // 
            this.editNazov.Location = new System.Drawing.Point(120, 48);
            this.editNazov.Name = "editNazov";
            this.editNazov.Size = new System.Drawing.Size(176, 20);
            this.editNazov.TabIndex = 4;
            // 
            // labelNazov
            // 
            this.labelNazov.Location = new System.Drawing.Point(24, 48);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(88, 16);
            this.labelNazov.TabIndex = 24;
            this.labelNazov.Text = "Názov:";
            // 
            // labelMaxZiakovZaDen
            // 
            this.labelMaxZiakovZaDen.Location = new System.Drawing.Point(24, 96);
            this.labelMaxZiakovZaDen.Name = "labelMaxZiakovZaDen";
            this.labelMaxZiakovZaDen.Size = new System.Drawing.Size(184, 24);
            this.labelMaxZiakovZaDen.TabIndex = 25;
            this.labelMaxZiakovZaDen.Text = "Maximálny počet žiakov za deň:";
            // 
            // labelPredseda
            // 
            this.labelPredseda.Location = new System.Drawing.Point(16, 16);
            this.labelPredseda.Name = "labelPredseda";
            this.labelPredseda.Size = new System.Drawing.Size(88, 16);
            this.labelPredseda.TabIndex = 27;
            this.labelPredseda.Text = "Predseda:";
            this.labelPredseda.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editPredseda
            // 
            this.editPredseda.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.editPredseda.Location = new System.Drawing.Point(112, 16);
            this.editPredseda.Name = "editPredseda";
            this.editPredseda.Size = new System.Drawing.Size(200, 20);
            this.editPredseda.TabIndex = 8;
            // 
            // comboUcebna
            // 
            this.comboUcebna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUcebna.Location = new System.Drawing.Point(112, 24);
            this.comboUcebna.Name = "comboUcebna";
            this.comboUcebna.Size = new System.Drawing.Size(176, 21);
            this.comboUcebna.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label7.Location = new System.Drawing.Point(24, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(536, 40);
            this.label7.TabIndex = 28;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // labelMaxZiakovVBloku
            // 
            this.labelMaxZiakovVBloku.Location = new System.Drawing.Point(24, 120);
            this.labelMaxZiakovVBloku.Name = "labelMaxZiakovVBloku";
            this.labelMaxZiakovVBloku.Size = new System.Drawing.Size(224, 24);
            this.labelMaxZiakovVBloku.TabIndex = 30;
            this.labelMaxZiakovVBloku.Text = "Maximálny počet žiakov v jednom bloku:";
            // 
            // comboMaxZaDen
            // 
            this.comboMaxZaDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaxZaDen.Location = new System.Drawing.Point(256, 96);
            this.comboMaxZaDen.Name = "comboMaxZaDen";
            this.comboMaxZaDen.Size = new System.Drawing.Size(176, 21);
            this.comboMaxZaDen.TabIndex = 16;
            // 
            // comboMaxVBloku
            // 
            this.comboMaxVBloku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaxVBloku.Location = new System.Drawing.Point(256, 120);
            this.comboMaxVBloku.Name = "comboMaxVBloku";
            this.comboMaxVBloku.Size = new System.Drawing.Size(176, 21);
            this.comboMaxVBloku.TabIndex = 18;
            // 
            // editSkratka
            // 
            this.editSkratka.Location = new System.Drawing.Point(416, 48);
            this.editSkratka.Name = "editSkratka";
            this.editSkratka.Size = new System.Drawing.Size(80, 20);
            this.editSkratka.TabIndex = 5;
            // 
            // labelSkratka
            // 
            this.labelSkratka.Location = new System.Drawing.Point(320, 48);
            this.labelSkratka.Name = "labelSkratka";
            this.labelSkratka.Size = new System.Drawing.Size(88, 16);
            this.labelSkratka.TabIndex = 36;
            this.labelSkratka.Text = "Skratka:";
            // 
            // labelPocetZiakov
            // 
            this.labelPocetZiakov.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelPocetZiakov.Location = new System.Drawing.Point(24, 426);
            this.labelPocetZiakov.Name = "labelPocetZiakov";
            this.labelPocetZiakov.Size = new System.Drawing.Size(568, 24);
            this.labelPocetZiakov.TabIndex = 37;
            // 
            // groupGenerator
            // 
            this.groupGenerator.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupGenerator.Controls.Add(this.checkPripravaPocasVyhodnotenia);
            this.groupGenerator.Controls.Add(this.labelPrestavka);
            this.groupGenerator.Controls.Add(this.comboCasNaVyhodnotenie);
            this.groupGenerator.Controls.Add(this.labelMaxZiakovZaDen);
            this.groupGenerator.Controls.Add(this.labelMaxZiakovVBloku);
            this.groupGenerator.Controls.Add(this.comboMaxZaDen);
            this.groupGenerator.Controls.Add(this.comboMaxVBloku);
            this.groupGenerator.Controls.Add(this.label7);
            this.groupGenerator.Controls.Add(this.labelUcebna);
            this.groupGenerator.Controls.Add(this.comboUcebna);
            this.groupGenerator.Location = new System.Drawing.Point(16, 216);
            this.groupGenerator.Name = "groupGenerator";
            this.groupGenerator.Size = new System.Drawing.Size(576, 208);
            this.groupGenerator.TabIndex = 10;
            this.groupGenerator.TabStop = false;
            this.groupGenerator.Text = "Generátor maturitného rozpisu";
            // 
            // checkPripravaPocasVyhodnotenia
            // 
            this.checkPripravaPocasVyhodnotenia.Location = new System.Drawing.Point(32, 168);
            this.checkPripravaPocasVyhodnotenia.Name = "checkPripravaPocasVyhodnotenia";
            this.checkPripravaPocasVyhodnotenia.Size = new System.Drawing.Size(520, 32);
            this.checkPripravaPocasVyhodnotenia.TabIndex = 33;
            this.checkPripravaPocasVyhodnotenia.Text = "Maturanti sa môžu pripravovať aj počas vyhodnotenia (napr. pripravujú sa v inej miestnosti, vhodné najmä pre bilingválne školy)";
            // 
            // labelPrestavka
            // 
            this.labelPrestavka.Location = new System.Drawing.Point(24, 144);
            this.labelPrestavka.Name = "labelPrestavka";
            this.labelPrestavka.Size = new System.Drawing.Size(224, 24);
            this.labelPrestavka.TabIndex = 32;
            this.labelPrestavka.Text = "Čas komisie na vyhodnotenie (v minútach):";
            // 
            // comboCasNaVyhodnotenie
            // 
            this.comboCasNaVyhodnotenie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCasNaVyhodnotenie.Location = new System.Drawing.Point(256, 144);
            this.comboCasNaVyhodnotenie.Name = "comboCasNaVyhodnotenie";
            this.comboCasNaVyhodnotenie.Size = new System.Drawing.Size(176, 21);
            this.comboCasNaVyhodnotenie.TabIndex = 31;
            // 
            // groupClenoviaKomisie
            // 
            this.groupClenoviaKomisie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupClenoviaKomisie.Controls.Add(this.panelSkusajuci);
            this.groupClenoviaKomisie.Controls.Add(this.editPredseda);
            this.groupClenoviaKomisie.Controls.Add(this.labelPredseda);
            this.groupClenoviaKomisie.Location = new System.Drawing.Point(16, 96);
            this.groupClenoviaKomisie.Name = "groupClenoviaKomisie";
            this.groupClenoviaKomisie.Size = new System.Drawing.Size(320, 114);
            this.groupClenoviaKomisie.TabIndex = 8;
            this.groupClenoviaKomisie.TabStop = false;
            this.groupClenoviaKomisie.Text = "Členovia komisie";
            // 
            // panelSkusajuci
            // 
            this.panelSkusajuci.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelSkusajuci.AutoScroll = true;
            this.panelSkusajuci.BackColor = Color.FromArgb(249, 249, 255);
            this.panelSkusajuci.Location = new System.Drawing.Point(8, 40);
            this.panelSkusajuci.Name = "panelSkusajuci";
            this.panelSkusajuci.Size = new System.Drawing.Size(310, 72);
            this.panelSkusajuci.TabIndex = 40;
            // 
            // groupPlatnost
            // 
            this.groupPlatnost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.groupPlatnost.Controls.Add(this.comboPlatnostDo);
            this.groupPlatnost.Controls.Add(this.comboPlatnostOd);
            this.groupPlatnost.Controls.Add(this.labelPlatnostDo);
            this.groupPlatnost.Controls.Add(this.labelPlatnostOd);
            this.groupPlatnost.Location = new System.Drawing.Point(352, 96);
            this.groupPlatnost.Name = "groupPlatnost";
            this.groupPlatnost.Size = new System.Drawing.Size(240, 114);
            this.groupPlatnost.TabIndex = 38;
            this.groupPlatnost.TabStop = false;
            this.groupPlatnost.Text = "Mandát";
            // 
            // comboPlatnostDo
            // 
            this.comboPlatnostDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPlatnostDo.Location = new System.Drawing.Point(88, 64);
            this.comboPlatnostDo.Name = "comboPlatnostDo";
            this.comboPlatnostDo.Size = new System.Drawing.Size(136, 21);
            this.comboPlatnostDo.TabIndex = 102;
            this.comboPlatnostDo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_KeyDown);
            // 
            // comboPlatnostOd
            // 
            this.comboPlatnostOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPlatnostOd.Location = new System.Drawing.Point(88, 32);
            this.comboPlatnostOd.Name = "comboPlatnostOd";
            this.comboPlatnostOd.Size = new System.Drawing.Size(136, 21);
            this.comboPlatnostOd.TabIndex = 100;
            this.comboPlatnostOd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_KeyDown);
            // 
            // labelPlatnostDo
            // 
            this.labelPlatnostDo.Location = new System.Drawing.Point(8, 64);
            this.labelPlatnostDo.Name = "labelPlatnostDo";
            this.labelPlatnostDo.Size = new System.Drawing.Size(72, 16);
            this.labelPlatnostDo.TabIndex = 1;
            this.labelPlatnostDo.Text = "Platnosť do:";
            this.labelPlatnostDo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelPlatnostOd
            // 
            this.labelPlatnostOd.Location = new System.Drawing.Point(8, 32);
            this.labelPlatnostOd.Name = "labelPlatnostOd";
            this.labelPlatnostOd.Size = new System.Drawing.Size(72, 16);
            this.labelPlatnostOd.TabIndex = 0;
            this.labelPlatnostOd.Text = "Platnosť od:";
            this.labelPlatnostOd.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPopis.Location = new System.Drawing.Point(544, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(48, 16);
            this.linkPopis.TabIndex = 102;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // linkPopisPlatnost
            // 
            this.linkPopisPlatnost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPopisPlatnost.Location = new System.Drawing.Point(536, 94);
            this.linkPopisPlatnost.Name = "linkPopisPlatnost";
            this.linkPopisPlatnost.Size = new System.Drawing.Size(48, 16);
            this.linkPopisPlatnost.TabIndex = 103;
            this.linkPopisPlatnost.TabStop = true;
            this.linkPopisPlatnost.Text = "Pomoc?";
            this.linkPopisPlatnost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopisPlatnost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisPlatnost_LinkClicked);
            // 
            // linkPopisGenerator
            // 
            this.linkPopisGenerator.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.linkPopisGenerator.Location = new System.Drawing.Point(536, 214);
            this.linkPopisGenerator.Name = "linkPopisGenerator";
            this.linkPopisGenerator.Size = new System.Drawing.Size(48, 16);
            this.linkPopisGenerator.TabIndex = 104;
            this.linkPopisGenerator.TabStop = true;
            this.linkPopisGenerator.Text = "Pomoc?";
            this.linkPopisGenerator.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopisGenerator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisGenerator_LinkClicked);
            // 
            // btnSuvisiacePredmety
            // 
            this.btnSuvisiacePredmety.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnSuvisiacePredmety.BackColor = Color.FromArgb(233, 238, 252);
            this.btnSuvisiacePredmety.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSuvisiacePredmety.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSuvisiacePredmety.Location = new System.Drawing.Point(312, 16);
            this.btnSuvisiacePredmety.Name = "btnSuvisiacePredmety";
            this.btnSuvisiacePredmety.Size = new System.Drawing.Size(224, 20);
            this.btnSuvisiacePredmety.TabIndex = 105;
            this.btnSuvisiacePredmety.Text = "Súvisiace predmety...";
            this.btnSuvisiacePredmety.UseVisualStyleBackColor = false;
            this.btnSuvisiacePredmety.Click += new System.EventHandler(this.btnSuvisiacePredmety_Click);
            // 
            // frmKomisia
            // 
            this.BackColor = Color.FromArgb(249, 249, 255);
            this.ClientSize = new System.Drawing.Size(610, 492);
            this.Controls.Add(this.btnSuvisiacePredmety);
            this.Controls.Add(this.linkPopisGenerator);
            this.Controls.Add(this.linkPopisPlatnost);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.groupPlatnost);
            this.Controls.Add(this.groupClenoviaKomisie);
            this.Controls.Add(this.groupGenerator);
            this.Controls.Add(this.labelPocetZiakov);
            this.Controls.Add(this.editSkratka);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.editPopis);
            this.Controls.Add(this.labelSkratka);
            this.Controls.Add(this.labelNazov);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.comboPredmet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(618, 466);
            this.Name = "frmKomisia";
            this.Text = "Maturitná komisia";
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).EndInit();
            this.groupGenerator.ResumeLayout(false);
            this.groupClenoviaKomisie.ResumeLayout(false);
            this.groupClenoviaKomisie.PerformLayout();
            this.groupPlatnost.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Rebuilds the classroom list from the subject's p_maturita_ucebne field, a
		/// semicolon-separated list of classroom IDs. Entry 0, with value 0, means any classroom.
		/// For example, " 3;7; " is trimmed to "3;7", which gives three entries: 0, 3 and 7.
		/// </summary>
		public void FillUcebne(object PredmetID)
		{
			string[] items = null;
			// A null, DBNull or non-int subject leaves items null, so only the "any classroom"
			// entry is offered.
			if (PredmetID != null && PredmetID != DBNull.Value && PredmetID is int)
			{
				int index = (int) PredmetID;

				MainDataSet.PredmetRow srcrow = m_Form.GetDataSet().Predmet.FindByPredmetID(index);
				if (srcrow != null)
					if (!srcrow.Isp_maturita_ucebneNull())
					{
						// Trimming outer spaces and semicolons stops a trailing separator from
						// producing an empty last piece.
						string joined = srcrow.p_maturita_ucebne.Trim(new char[] { ' ', ';' });
                        if (!string.IsNullOrEmpty(joined)) items = joined.Split(';');
					}
			}

			int count = 0;
			if (items != null) count = items.Length;

			MainTools.ComboItem[] ComboItems = new MainTools.ComboItem[1+count];
			ComboItems[0] = new MainTools.ComboItem(0, "Akákoľvek učebňa");

			for (int i = 0; i < count; i++)
			{
				// Each piece between semicolons is parsed as an integer classroom ID.
				int UcebnaID = int.Parse(items[i]);

                MainDataSet.UcebnaRow srcrow = m_Form.GetDataSet().Ucebna.FindByUcebnaID(UcebnaID);
				if (srcrow != null)
				{
					string name = srcrow["p_nazov"].ToString();
					// The abbreviation is appended in parentheses only when it is non-empty.
					if (srcrow["p_skratka"].ToString().Length > 0) name = name + " (" + srcrow["p_skratka"].ToString() + ")";
					ComboItems[1+i] = new MainTools.ComboItem(UcebnaID, name);
				}
				else
					ComboItems[1+i] = new MainTools.ComboItem(UcebnaID, "Neznáma (" + UcebnaID + ")"); // default if not found
			}

			comboUcebna.DataSource = ComboItems;
			comboUcebna.DisplayMember = "mText";
			comboUcebna.ValueMember = "mValue";
		}

		/// <summary>
		/// Offers 0, meaning the schedule default, followed by 1 to 30, making 31 entries; each
		/// value equals its index.
		/// </summary>
		private void FillMaxZiakov(System.Windows.Forms.ComboBox cb)
		{
			cb.BeginUpdate();

			MainTools.ComboItem[] ComboItems = new MainTools.ComboItem[31];
			ComboItems[0] = new MainTools.ComboItem(0, "Štandardne podľa rozpisu");
			for (int i = 1; i <= 30; i++)
				ComboItems[i] = new MainTools.ComboItem(i, "" + i);

			cb.DataSource = ComboItems;
			cb.DisplayMember = "mText";
			cb.ValueMember = "mValue";

			cb.EndUpdate();
		}

		/// <summary>
		/// Offers 0, meaning the schedule default, followed by 5 to 120 minutes in steps of five,
		/// making 25 entries.
		/// </summary>
		private void FillCasMinuty(System.Windows.Forms.ComboBox cb)
		{
			cb.BeginUpdate();

			MainTools.ComboItem[] ComboItems = new MainTools.ComboItem[1+24];
			ComboItems[0] = new MainTools.ComboItem(0, "Štandardne podľa rozpisu");
			for (int i = 1; i <= 24; i++)
				ComboItems[i] = new MainTools.ComboItem(5 * i, 5 * i + " minút");

			cb.DataSource = ComboItems;
			cb.DisplayMember = "mText";
			cb.ValueMember = "mValue";

			cb.EndUpdate();
		}

		public override void SetBindings()
		{
            // A null classroom becomes 0 so that the SelectedValue binding matches the "any
            // classroom" entry.
            if (m_DataRow["UcebnaID"] == DBNull.Value)
                m_DataRow["UcebnaID"] = 0;

			// The subject combo and the fixed number lists are filled once per dialog instance.
			// Later calls only rebind.
			if (!m_bWasInit)
			{
				comboPredmet.Tag = "p_maturitny_predmet=1";
				m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", comboPredmet);
				m_bWasInit = true;

				FillMaxZiakov(comboMaxZaDen);
				FillMaxZiakov(comboMaxVBloku);
				FillCasMinuty(comboCasNaVyhodnotenie);
			}

			BindText(editPopis, "Popis");

			// Nulls become 0 here as well, the value of each combo's default entry, so
			// SelectedValue finds a match.
			if (m_DataRow["MaxZiakovZaDen"] == DBNull.Value)
				m_DataRow["MaxZiakovZaDen"] = 0;
			
			if (m_DataRow["MaxZiakovVBloku"] == DBNull.Value)
				m_DataRow["MaxZiakovVBloku"] = 0;

			if (m_DataRow["VyhodnoteniePauza"] == DBNull.Value)
				m_DataRow["VyhodnoteniePauza"] = 0;
				
			comboMaxZaDen.DataBindings.Add("SelectedValue", m_DataRow, "MaxZiakovZaDen");
			comboMaxVBloku.DataBindings.Add("SelectedValue", m_DataRow, "MaxZiakovVBloku");
			comboCasNaVyhodnotenie.DataBindings.Add("SelectedValue", m_DataRow, "VyhodnoteniePauza");

			// The checkbox is set by hand from the stored integer: null or 0 means unchecked,
			// anything else means checked.
			if (m_DataRow["PripravaPocasVyhodnotenia"] == DBNull.Value || (int) m_DataRow["PripravaPocasVyhodnotenia"] == 0)
				checkPripravaPocasVyhodnotenia.Checked = false;
			else
				checkPripravaPocasVyhodnotenia.Checked = true;

			BindCombo(comboPredmet, "PredmetID");
			BindText(editNazov, "Nazov");
			BindText(editPredseda, "p_predseda");
			BindText(editSkratka, "p_skratka");

			for (int i = 1; (i <= 15); i++)
				skusajuci[i - 1].LoadData(m_Form, m_DataRow, "p_skusajuci" + i, "Skúšajúci " + i + ".:");

			// The classroom list must exist for the current subject before its SelectedValue
			// binding is added.
			FillUcebne(m_DataRow["PredmetID"]);
			comboUcebna.DataBindings.Add("SelectedValue", m_DataRow, "UcebnaID");

			// The month lists cover at least the year before through the year after m_CurrentYear,
			// widened to include any stored dates. For example, with a start date in year Y-3,
			// fromYear becomes Y-4 and toYear stays Y+1.
			int fromYear = (m_Form.m_CurrentYear - 1); // platnost od
			int toYear = (m_Form.m_CurrentYear + 1); // platnost do
			if (m_DataRow["p_platnost_od"] != System.DBNull.Value)
			{
				fromYear = System.Math.Min(fromYear, (((DateTime)m_DataRow["p_platnost_od"]).Year - 1));
				toYear = System.Math.Max(toYear, ((DateTime)m_DataRow["p_platnost_od"]).Year);
			}
			if (m_DataRow["p_platnost_do"] != System.DBNull.Value)
			{
				fromYear = System.Math.Min(fromYear, (((DateTime)m_DataRow["p_platnost_do"]).Year - 1));
				toYear = System.Math.Max(toYear, ((DateTime)m_DataRow["p_platnost_do"]).Year);
			}
			// The final true versus false argument is the only difference between the start-month
			// and end-month lists.
			m_Form.m_DataDef.FillDochadzkaMesiacCombo(comboPlatnostOd, fromYear, toYear, false); 
			m_Form.m_DataDef.FillDochadzkaMesiacCombo(comboPlatnostDo, fromYear, toYear, true);

			comboPlatnostOd.DataBindings.Add("SelectedValue", m_DataRow, "p_platnost_od");
			comboPlatnostDo.DataBindings.Add("SelectedValue", m_DataRow, "p_platnost_do");

            UpdateLabelPocetZiakov();
			UpdateBtnSuvisiacePredmety();
		}

		/// <summary>
		/// Removes every binding that SetBindings added. The examiner controls and the checkbox
		/// have none to clear.
		/// </summary>
		public override void ClearBindings()
		{
			editPopis.DataBindings.Clear();
			comboMaxZaDen.DataBindings.Clear();
			comboMaxVBloku.DataBindings.Clear();
			comboCasNaVyhodnotenie.DataBindings.Clear();
			comboUcebna.DataBindings.Clear();
			comboPredmet.DataBindings.Clear();
			editNazov.DataBindings.Clear();
			editPredseda.DataBindings.Clear();
			editSkratka.DataBindings.Clear();
			comboPlatnostOd.DataBindings.Clear();
			comboPlatnostDo.DataBindings.Clear();
		}

		/// <summary>
		/// Copies every column except the ID, the validity dates and the abbreviation, so the copy
		/// starts without these.
		/// </summary>
		protected override System.Collections.Hashtable GetCopyHodnoty()
		{
			System.Collections.Hashtable hodnoty = new System.Collections.Hashtable();

			foreach (DataColumn column in m_DataRow.Row.Table.Columns)
			{
				if (column.ColumnName == "KomisiaID" ||
					column.ColumnName == "p_platnost_od" ||
                    column.ColumnName == "p_platnost_do"||
                    column.ColumnName == "p_skratka")
				{
					continue;
				}
				
				hodnoty[column.ColumnName] = m_DataRow.Row[column];
			}

			return hodnoty;
		}

		/// <summary>
		/// Counts the current year's Maturita rows that use this committee in any of the seven
		/// slots 1 to 5, d1 or d2. The break counts each row once, even when several of its slots
		/// match.
		/// </summary>
		private void UpdateLabelPocetZiakov()
		{
			string[] stlpce = { "1", "2", "3", "4", "5", "d1", "d2"  };
            
			int pocet = 0;
			int rpocet = (int) m_DataRow["KomisiaID"];

			foreach (MainDataSet.MaturitaRow MaturitaRow in m_Form.GetDataSet().Maturita)
			{
                if (MaturitaRow.RowState == DataRowState.Deleted || MaturitaRow.IsYearIDNull() || MaturitaRow.YearID != m_Form.m_CurrentYear)
                    continue;

				for (int i = 0; i < stlpce.Length; i++)
				{
                    object komisia_id = MaturitaRow["p_komisia_" + stlpce[i]];
                    if (komisia_id == DBNull.Value || (int)komisia_id != rpocet) continue;

                    // an exam with a set time counts only if it falls into the following calendar year
                    object dttm = MaturitaRow["p_cas_" + stlpce[i]];
                    // A slot with a real time counts only if that time is in m_CurrentYear + 1. A
                    // null or MinValue time always counts.
                    if (dttm != DBNull.Value && (DateTime)dttm != DateTime.MinValue && ((DateTime)dttm).Year != (m_Form.m_CurrentYear + 1)) continue;
					
                    pocet++;
					break;
				}
			}

			// With no students the label is cleared, so a count from an earlier record does not
			// remain visible after moving to a record with none.
			if (pocet == 0)
			{
				labelPocetZiakov.Text = "";
				return;
			}

			labelPocetZiakov.Text = "Počet žiakov maturujúcich s touto komisiou: " + pocet;
		}

		public override void SetIDs()
		{
			// Assigns a new key from the data manager.
			m_DataRow["KomisiaID"] = m_Form.m_DataManag.GetNewID(); 
		}

		public override bool ValidateControlsEx()
		{
			object tempobj = m_DataRow["PredmetID"];
			if (tempobj == null || tempobj.Equals(System.DBNull.Value))
			{
				evberaMessageBox.Show(this, "Vyberte prosím predmet, ktorý bude skúšať maturitná komisia.", "Contoso Agenda - Oznam");
				return false;
			}

			tempobj = m_DataRow["Popis"];
			if ( tempobj == null || tempobj.Equals(System.DBNull.Value) || ((string)tempobj).Equals( "" ) )
			{
				evberaMessageBox.Show(this, "Popis maturitnej komisie je povinný údaj.", "Contoso Agenda - Oznam");
				return false;
			}

			// Checked only when both dates are set. Equal dates also fail, because the start must
			// be strictly earlier than the end.
			if (m_DataRow["p_platnost_od"] != System.DBNull.Value && m_DataRow["p_platnost_do"] != System.DBNull.Value)
			{
				if (((DateTime)( m_DataRow["p_platnost_od"])).CompareTo((DateTime)(m_DataRow["p_platnost_do"])) >= 0)
				{
					evberaMessageBox.Show(this, "Mandát maturitnej komisie musí trvať aspoň nejaký čas.", "Contoso Agenda - Oznam");
					comboPlatnostOd.Focus();
					return false;
				}
			}

			// The examiners and the checkbox are written to the row only after every check has
			// passed.
			foreach (controlUcitelTextID ucitelControl in skusajuci)
				ucitelControl.SaveData(m_DataRow);

			if (checkPripravaPocasVyhodnotenia.Checked)
				m_DataRow["PripravaPocasVyhodnotenia"] = 1;
			else
                m_DataRow["PripravaPocasVyhodnotenia"] = 0;

			return true;
		}

		private void comboPredmet_ValueChanged(object sender, System.EventArgs e)
		{
			// Changing the subject replaces the classroom list with that subject's classrooms.
			FillUcebne(comboPredmet.Value);
		}

		/// <summary>
		/// Delete clears the month selection, which leaves the validity date empty. Handled stops
		/// the key being processed further.
		/// </summary>
		private void combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				((ComboBox)sender).SelectedIndex = -1;
				((ComboBox)sender).SelectedIndex = -1;
				e.Handled = true;
			}
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(952);
		}

		private void linkPopisPlatnost_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1092);
		}

		private void linkPopisGenerator_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(418);
		}

		/// <summary>
		/// Requires the 2008 registration check and the MATURITA_VSETKO right before the
		/// related-subjects dialog opens.
		/// </summary>
		private void btnSuvisiacePredmety_Click(object sender, System.EventArgs e)
		{
			if (!m_Form.CheckRegistration2008(this))
				return;

			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO)) 
			{
				m_Form.m_UserRights.MessageBoxNoRight(this);
				return;
			}

            frmMaturitaSuvisiacePredmety frm = new frmMaturitaSuvisiacePredmety(m_Form, true);
		    System.Collections.ArrayList vals = new System.Collections.ArrayList();
			// All thirty slots are passed to the dialog, including empty DBNull ones.
			for (int i = 1; i <= 30; i++)
				vals.Add(m_DataRow["p_suvisiaci_predmet" + i]);
			frm.PredmetIDs = vals;

			DialogResult dr = frm.ShowDialog(this);
		    // The list is read back before the dialog is disposed, but it is applied only on OK.
		    vals = frm.PredmetIDs;

			frm.Dispose();

			if (dr == DialogResult.OK)
			{
				// The returned IDs fill slots from 1 onward in order, and any remaining slots are
				// set to DBNull. For example, two returned IDs fill slots 1 and 2, and slots 3 to
				// 30 are cleared.
				for (int i = 1; i <= 30; i++)
					if (i <= vals.Count)
						m_DataRow["p_suvisiaci_predmet" + i] = vals[i-1];
					else
						m_DataRow["p_suvisiaci_predmet" + i] = System.DBNull.Value;
			}

			// The caption is refreshed even after Cancel.
			UpdateBtnSuvisiacePredmety();
		}

		/// <summary>
		/// Lists the trimmed abbreviations of the related subjects that are set and found in the
		/// caption, separated by commas. For example, two found subjects with abbreviations MAT and
		/// FYZ give "Súvisiace predmety (MAT, FYZ)...". With none found, the caption has no
		/// parentheses.
		/// </summary>
		private void UpdateBtnSuvisiacePredmety()
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 1; i <= 30; i++)
			{
				if (m_DataRow["p_suvisiaci_predmet" + i] == DBNull.Value)
					continue;

				MainDataSet.PredmetRow predmet = m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_DataRow["p_suvisiaci_predmet" + i]);
				if (predmet == null)
					continue;

				if (sb.Length > 0)
					sb.Append(", ");

				sb.Append(predmet["p_skratka"].ToString().Trim());
			}

			btnSuvisiacePredmety.Text = "Súvisiace predmety" + (sb.Length > 0 ? " (" + sb.ToString() + ")" : "") + "...";
		}

	} // end of the class
}

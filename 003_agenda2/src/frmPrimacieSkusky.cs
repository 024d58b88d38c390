/*
 * Edits one record of the PrimacieSkusky table: a name, up to 30 criteria (each with a weight, a
 * highlight colour and an optional minimum), three term fields, an aids field and a department
 * combo. The constructor clones hidden designer controls into 30 rows inside a scrolling panel.
 * SetBindings then loads the current m_DataRow into those rows. ValidateControlsEx writes back the
 * weights and minima, which are not data-bound, while colours are written to the row at the moment
 * one is picked. The minimum controls are shown only while the checkbox is ticked.
 */
namespace agenda2
{
	using System;
	using System.Text;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using MainTools;
	using Janus.Windows.GridEX.EditControls;

	public class frmPrimacieSkusky : AgendaDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		
		private System.Windows.Forms.TextBox editTermin3;
		private System.Windows.Forms.TextBox editTermin2;
		private System.Windows.Forms.TextBox editTermin1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox editPomocky;
		private System.Windows.Forms.Label label10;

		///<summary>
		///  Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.TextBox editPrimacky;
		private System.Windows.Forms.Label labelKriterium;
		private System.Windows.Forms.Label labelVaha;
		private System.Windows.Forms.NumericUpDown numVaha;
		private System.Windows.Forms.Button btnFarba;
		/// <summary>
		/// Per-row controls built in the constructor; index i holds criterion i+1, and all four
		/// arrays have length 30 and share that indexing.
		/// </summary>
		private System.Windows.Forms.TextBox[] kriteria;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.NumericUpDown[] vahy;
		private System.Windows.Forms.NumericUpDown[] minima;
		private System.Windows.Forms.NumericUpDown numMinimum;
		private System.Windows.Forms.Label labelMinimumKriterium;
		private System.Windows.Forms.CheckBox checkMinimaUvazovat;
		private System.Windows.Forms.NumericUpDown numMinimumGlobalne;
		private System.Windows.Forms.Label labelMinimumGlobalne;
		private System.Windows.Forms.Label labelOdbor;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOdbor;
		private System.Windows.Forms.Button[] btnFarby;
		
		public frmPrimacieSkusky(MainForm aForm)
			: base()
		{
			// Required designer support

			InitializeComponent();

			m_Form = aForm;
			m_strTable = "PrimacieSkusky";

			this.CancelButton = btnCancel;
			if (m_bEnterAccepts)
				this.AcceptButton = btnOK;

			this.ApplyAgendaDialogStyle();
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MaximizeBox = true;

			// Each row copies the position, size and anchor of a hidden template control and is
			// shifted down by i * rozostup pixels. TabIndex i*10 + 1, 4, 5, 6 keeps each row's
			// controls adjacent in tab order, so row 3 (i = 2) sits 50 px below the templates with
			// tab indexes 21, 24, 25 and 26.
			kriteria = new TextBox[30];
			vahy = new NumericUpDown[30];
			btnFarby = new Button[30];
			minima = new NumericUpDown[30];
			int rozostup = 25;
			for ( int i = 0; i < 30; i++ )
			{
				Label label = new Label();
				label.Left = labelKriterium.Left;
				label.Top = labelKriterium.Top + i * rozostup;
				label.Size = labelKriterium.Size;
				// "%d" in a template text becomes the 1-based row number, e.g. "Kritérium 3:".
				label.Text = labelKriterium.Text.Replace( "%d", ( i + 1 ).ToString() );
				panel.Controls.Add( label );

				TextBox text = new TextBox();
				text.Left = editPrimacky.Left;
				text.Top = editPrimacky.Top + i * rozostup;
				text.Name = "editPrimacky" + (i+1);
				text.Size = editPrimacky.Size;
				text.Anchor = editPrimacky.Anchor;
				text.TabIndex = i * 10 + 1;
				text.Text = "";
				text.Visible = true;
				panel.Controls.Add( text );
				kriteria[i] = text;

				label = new Label();
				label.Left = labelVaha.Left;
				label.Top = labelVaha.Top + i * rozostup;
				label.Size = labelVaha.Size;
				label.Text = labelVaha.Text.Replace( "%d", ( i + 1 ).ToString() );
				label.Anchor = labelVaha.Anchor;
				label.TextAlign = labelVaha.TextAlign;
				panel.Controls.Add( label );

				NumericUpDown num = new NumericUpDown();
				// BeginInit/EndInit defer range checks, so Value is validated only after Maximum
				// and Minimum are copied from the template (-100 to 1000, default 100).
				num.BeginInit();
				num.Left = numVaha.Left;
				num.Top = numVaha.Top + i * rozostup;
				num.Maximum = numVaha.Maximum;
				num.Minimum = numVaha.Minimum;
				num.Size = numVaha.Size;
				num.TabIndex = i * 10 + 4;
				num.Value = numVaha.Value;
				num.Name = "numVaha" + (i+1);
				num.Visible = true;
				num.Anchor = numVaha.Anchor;
				panel.Controls.Add( num );
				num.EndInit();
				vahy[i] = num;

				Button button = new Button();
				button.Left = btnFarba.Left;
				button.Top = btnFarba.Top + i * rozostup;
				button.Text = btnFarba.Text.Replace( "%d", ( i + 1 ).ToString() );
				button.Size = btnFarba.Size;
				button.Anchor = btnFarba.Anchor;
				button.Visible = true;
				button.Click += new EventHandler( farba_Click );
				button.TabIndex = i * 10 + 5;
				panel.Controls.Add( button );
				btnFarby[i] = button;

				num = new NumericUpDown();
				num.BeginInit();
				num.Left = numMinimum.Left;
				num.Top = numMinimum.Top + i * rozostup;
				num.Maximum = numMinimum.Maximum;
				num.Minimum = numMinimum.Minimum;
				num.Size = numMinimum.Size;
				num.TabIndex = i * 10 + 6;
				num.Value = numMinimum.Value;
				num.Name = "numMinimum" + (i+1);
				// The minimum fields start hidden; checkMinimaUvazovat_CheckedChanged shows them.
				num.Visible = false;
				num.Anchor = numMinimum.Anchor;
				panel.Controls.Add( num );
				num.EndInit();
				minima[i] = num;
			}
		}

		///<summary>
		///  Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				this.linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler( this.linkPopis_LinkClicked );
				checkMinimaUvazovat.CheckedChanged -= new EventHandler( this.checkMinimaUvazovat_CheckedChanged );

				this.comboOdbor.KeyDown -= new KeyEventHandler( this.combo_keyDown );

				// The colour buttons were wired in code rather than by the designer, so each one
				// is unhooked here.
				foreach ( Button btnFarba in btnFarby )
				{
					btnFarba.Click -= new EventHandler( this.farba_Click );
				}

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		///<summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPrimacieSkusky));
			Janus.Windows.GridEX.GridEXLayout comboOdbor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.label1 = new System.Windows.Forms.Label();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.editPrimacky = new System.Windows.Forms.TextBox();
			this.labelKriterium = new System.Windows.Forms.Label();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.editTermin3 = new System.Windows.Forms.TextBox();
			this.editTermin2 = new System.Windows.Forms.TextBox();
			this.editTermin1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.editPomocky = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.panel = new System.Windows.Forms.Panel();
			this.numMinimum = new System.Windows.Forms.NumericUpDown();
			this.btnFarba = new System.Windows.Forms.Button();
			this.numVaha = new System.Windows.Forms.NumericUpDown();
			this.labelVaha = new System.Windows.Forms.Label();
			this.labelMinimumKriterium = new System.Windows.Forms.Label();
			this.checkMinimaUvazovat = new System.Windows.Forms.CheckBox();
			this.numMinimumGlobalne = new System.Windows.Forms.NumericUpDown();
			this.labelMinimumGlobalne = new System.Windows.Forms.Label();
			this.labelOdbor = new System.Windows.Forms.Label();
			this.comboOdbor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinimum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numVaha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinimumGlobalne)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Názov:";
			// 
			// editNazov
			// 
			this.editNazov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editNazov.Location = new System.Drawing.Point(120, 16);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(376, 20);
			this.editNazov.TabIndex = 2;
			this.editNazov.Text = "";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(16, 452);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 41;
			this.btnOKAndNew.Text = "Ok a &Nové";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(470, 452);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 44;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(574, 452);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 45;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// editPrimacky
			// 
			this.editPrimacky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editPrimacky.Location = new System.Drawing.Point(104, 8);
			this.editPrimacky.Name = "editPrimacky";
			this.editPrimacky.Size = new System.Drawing.Size(288, 20);
			this.editPrimacky.TabIndex = 11;
			this.editPrimacky.Text = "";
			this.editPrimacky.Visible = false;
			// 
			// labelKriterium
			// 
			this.labelKriterium.Location = new System.Drawing.Point(8, 11);
			this.labelKriterium.Name = "labelKriterium";
			this.labelKriterium.Size = new System.Drawing.Size(88, 16);
			this.labelKriterium.TabIndex = 10;
			this.labelKriterium.Text = "Kritérium %d:";
			this.labelKriterium.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelKriterium.Visible = false;
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(246, 452);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 42;
			this.btnPrev.Text = "&Predch.";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(350, 452);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 43;
			this.btnNext.Text = "Ď&alšie";
			// 
			// editTermin3
			// 
			this.editTermin3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editTermin3.Location = new System.Drawing.Point(120, 388);
			this.editTermin3.Name = "editTermin3";
			this.editTermin3.Size = new System.Drawing.Size(280, 20);
			this.editTermin3.TabIndex = 14;
			this.editTermin3.Text = "";
			// 
			// editTermin2
			// 
			this.editTermin2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editTermin2.Location = new System.Drawing.Point(120, 364);
			this.editTermin2.Name = "editTermin2";
			this.editTermin2.Size = new System.Drawing.Size(280, 20);
			this.editTermin2.TabIndex = 12;
			this.editTermin2.Text = "";
			// 
			// editTermin1
			// 
			this.editTermin1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editTermin1.Location = new System.Drawing.Point(120, 340);
			this.editTermin1.Name = "editTermin1";
			this.editTermin1.Size = new System.Drawing.Size(280, 20);
			this.editTermin1.TabIndex = 10;
			this.editTermin1.Text = "";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(24, 388);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 24;
			this.label2.Text = "Termín 3:";
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.Location = new System.Drawing.Point(24, 364);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 23;
			this.label8.Text = "Termín 2:";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.Location = new System.Drawing.Point(24, 340);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 16);
			this.label9.TabIndex = 22;
			this.label9.Text = "Termín 1:";
			// 
			// editPomocky
			// 
			this.editPomocky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editPomocky.Location = new System.Drawing.Point(120, 420);
			this.editPomocky.Name = "editPomocky";
			this.editPomocky.Size = new System.Drawing.Size(542, 20);
			this.editPomocky.TabIndex = 30;
			this.editPomocky.Text = "";
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.Location = new System.Drawing.Point(24, 420);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 16);
			this.label10.TabIndex = 26;
			this.label10.Text = "Pomôcky:";
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.linkPopis.Location = new System.Drawing.Point(616, 8);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 51;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// panel
			// 
			this.panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel.AutoScroll = true;
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel.Controls.Add(this.numMinimum);
			this.panel.Controls.Add(this.btnFarba);
			this.panel.Controls.Add(this.numVaha);
			this.panel.Controls.Add(this.labelVaha);
			this.panel.Controls.Add(this.labelKriterium);
			this.panel.Controls.Add(this.editPrimacky);
			this.panel.Location = new System.Drawing.Point(16, 64);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(646, 192);
			this.panel.TabIndex = 3;
			// 
			// numMinimum
			// 
			this.numMinimum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.numMinimum.Location = new System.Drawing.Point(576, 8);
			this.numMinimum.Name = "numMinimum";
			this.numMinimum.Size = new System.Drawing.Size(48, 20);
			this.numMinimum.TabIndex = 15;
			this.numMinimum.Visible = false;
			// 
			// btnFarba
			// 
			this.btnFarba.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnFarba.Location = new System.Drawing.Point(512, 8);
			this.btnFarba.Name = "btnFarba";
			this.btnFarba.Size = new System.Drawing.Size(48, 21);
			this.btnFarba.TabIndex = 14;
			this.btnFarba.Text = "Farba";
			this.btnFarba.Visible = false;
			// 
			// numVaha
			// 
			this.numVaha.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.numVaha.Location = new System.Drawing.Point(456, 8);
			this.numVaha.Maximum = new decimal(new int[] {
															 1000,
															 0,
															 0,
															 0});
			this.numVaha.Minimum = new decimal(new int[] {
															 100,
															 0,
															 0,
															 -2147483648});
			this.numVaha.Name = "numVaha";
			this.numVaha.Size = new System.Drawing.Size(48, 20);
			this.numVaha.TabIndex = 13;
			this.numVaha.Value = new decimal(new int[] {
														   100,
														   0,
														   0,
														   0});
			this.numVaha.Visible = false;
			// 
			// labelVaha
			// 
			this.labelVaha.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.labelVaha.Location = new System.Drawing.Point(400, 11);
			this.labelVaha.Name = "labelVaha";
			this.labelVaha.Size = new System.Drawing.Size(50, 16);
			this.labelVaha.TabIndex = 12;
			this.labelVaha.Text = "Váha:";
			this.labelVaha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelVaha.Visible = false;
			// 
			// labelMinimumKriterium
			// 
			this.labelMinimumKriterium.Location = new System.Drawing.Point(536, 40);
			this.labelMinimumKriterium.Name = "labelMinimumKriterium";
			this.labelMinimumKriterium.Size = new System.Drawing.Size(112, 16);
			this.labelMinimumKriterium.TabIndex = 52;
			this.labelMinimumKriterium.Text = "Minimum na prijatie:";
			this.labelMinimumKriterium.Visible = false;
			// 
			// checkMinimaUvazovat
			// 
			this.checkMinimaUvazovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkMinimaUvazovat.Location = new System.Drawing.Point(32, 272);
			this.checkMinimaUvazovat.Name = "checkMinimaUvazovat";
			this.checkMinimaUvazovat.Size = new System.Drawing.Size(376, 24);
			this.checkMinimaUvazovat.TabIndex = 8;
			this.checkMinimaUvazovat.Text = "Zadať minimálny počet bodov, určujúcich či bude uchádzač prijatý";
			this.checkMinimaUvazovat.CheckedChanged += new System.EventHandler(this.checkMinimaUvazovat_CheckedChanged);
			// 
			// numMinimumGlobalne
			// 
			this.numMinimumGlobalne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.numMinimumGlobalne.Location = new System.Drawing.Point(616, 280);
			this.numMinimumGlobalne.Maximum = new decimal(new int[] {
																		1000,
																		0,
																		0,
																		0});
			this.numMinimumGlobalne.Minimum = new decimal(new int[] {
																		100,
																		0,
																		0,
																		-2147483648});
			this.numMinimumGlobalne.Name = "numMinimumGlobalne";
			this.numMinimumGlobalne.Size = new System.Drawing.Size(48, 20);
			this.numMinimumGlobalne.TabIndex = 9;
			this.numMinimumGlobalne.Value = new decimal(new int[] {
																	  100,
																	  0,
																	  0,
																	  0});
			this.numMinimumGlobalne.Visible = false;
			// 
			// labelMinimumGlobalne
			// 
			this.labelMinimumGlobalne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelMinimumGlobalne.Location = new System.Drawing.Point(424, 272);
			this.labelMinimumGlobalne.Name = "labelMinimumGlobalne";
			this.labelMinimumGlobalne.Size = new System.Drawing.Size(176, 32);
			this.labelMinimumGlobalne.TabIndex = 55;
			this.labelMinimumGlobalne.Text = "Ak má uchádzač aspoň stanovený počet bodov, bude prijatý:";
			this.labelMinimumGlobalne.Visible = false;
			// 
			// labelOdbor
			// 
			this.labelOdbor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelOdbor.Location = new System.Drawing.Point(24, 304);
			this.labelOdbor.Name = "labelOdbor";
			this.labelOdbor.Size = new System.Drawing.Size(216, 16);
			this.labelOdbor.TabIndex = 56;
			this.labelOdbor.Text = "Po prijatí automaticky zaradiť na odbor:";
			// 
			// comboOdbor
			// 
			this.comboOdbor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboOdbor.BackColor = System.Drawing.SystemColors.Window;
			this.comboOdbor.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboOdbor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupBy" +
				"BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.comboOdbor.DesignTimeLayout = comboOdbor_DesignTimeLayout;
			this.comboOdbor.DisplayMember = "";
			this.comboOdbor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboOdbor.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.comboOdbor.Location = new System.Drawing.Point(256, 304);
			this.comboOdbor.Name = "comboOdbor";
			this.comboOdbor.Size = new System.Drawing.Size(144, 20);
			this.comboOdbor.TabIndex = 57;
			this.comboOdbor.ValueMember = "";
			this.comboOdbor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_keyDown);
			// 
			// frmPrimacieSkusky
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(680, 484);
			this.Controls.Add(this.comboOdbor);
			this.Controls.Add(this.labelOdbor);
			this.Controls.Add(this.labelMinimumGlobalne);
			this.Controls.Add(this.numMinimumGlobalne);
			this.Controls.Add(this.checkMinimaUvazovat);
			this.Controls.Add(this.labelMinimumKriterium);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.editPomocky);
			this.Controls.Add(this.editTermin3);
			this.Controls.Add(this.editTermin2);
			this.Controls.Add(this.editTermin1);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(684, 420);
			this.Name = "frmPrimacieSkusky";
			this.Text = "PrimacieSkusky";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMinimum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numVaha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinimumGlobalne)).EndInit();
			this.ResumeLayout(false);

		}		
		#endregion

		public override void SetBindings()
		{
			//define list of bindings
			if ( !m_bWasInit )
			{
				// The department list is loaded into the combo only on the first binding of this
				// dialog instance.
				m_Form.m_DataManag.FillCombo( "", "cbOdbor", comboOdbor );
				m_bWasInit = true;
			}

			BindText( editNazov, "p_Nazov" );

			int i;
			string fieldVaha;

			for ( i = 0; i < 30; i++ )
			{
				BindText( kriteria[i], "Primacky" + (i + 1) );
				fieldVaha = "p_vaha" + (i + 1);
				// A missing weight is written into the row as 100, so the record gains a value
				// even if it is never edited.
				if ( m_DataRow[fieldVaha] == DBNull.Value )
					m_DataRow[fieldVaha] = 100;
				vahy[i].Value = (int)m_DataRow[fieldVaha];
				// The stored colour string is converted to a colour, falling back to white.
				kriteria[i].BackColor = Tools.ColorFromString( m_DataRow["p_farba" + (i + 1)].ToString(), Color.White );
			}
			BindText( editTermin1, "Termin1" );
			BindText( editTermin2, "Termin2" );
			BindText( editTermin3, "Termin3" );
			BindText( editPomocky, "Pomocky" );
			BindCombo( comboOdbor, "OdborID" );
			// Setting Checked raises CheckedChanged, which updates the visibility of the minimum
			// controls to match the loaded record.
			checkMinimaUvazovat.Checked = m_DataRow["p_minimum"].ToString() != "" || m_DataRow["p_minimum_kategorie"].ToString() != "";
			if ( m_DataRow["p_minimum"] != DBNull.Value )
				numMinimumGlobalne.Value = (int)(double)m_DataRow["p_minimum"];
			else
				numMinimumGlobalne.Value = 0;
			// The per-criterion minima are read from one ';'-separated string. A missing or empty
			// position gives 0, so "5;;7" sets minima 5, 0 and 7 and leaves the rest at 0.
			string[] minimaKategorie = m_DataRow["p_minimum_kategorie"].ToString().Split( new char[]{ ';' } );
			for ( i = 0; i < minima.Length; i++ )
			{
				int cislo = 0;
				if ( minimaKategorie.Length > i )
				{
					if ( minimaKategorie[i].Length > 0 )
						cislo = Tools.StrToInt( minimaKategorie[i], 0 );
				}
				minima[i].Value = cislo;
			}
		}

		/// <summary>
		/// Only the text and combo bindings exist. Weights, colours and minima are copied by hand,
		/// so they have nothing to clear.
		/// </summary>
		public override void ClearBindings()
		{
			//clear all bindings
			editNazov.DataBindings.Clear();
			for ( int i = 0; i < 30; i++ )
			{
				kriteria[i].DataBindings.Clear();
			}
			editTermin1.DataBindings.Clear();
			editTermin2.DataBindings.Clear();
			editTermin3.DataBindings.Clear();
			editPomocky.DataBindings.Clear();
			comboOdbor.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			m_Form.m_DataManag.SetPrimacieSkuskyIDs( m_DataRow );
		}

		public override bool ValidateControlsEx()
		{
			// Weights are not data-bound, so they are copied into the row on every validation.
			for ( int i = 0; i < 30; i++ )
			{
				m_DataRow["p_vaha" + ( i + 1 )] = vahy[i].Value;
			}
			if ( checkMinimaUvazovat.Checked )
			{
				m_DataRow["p_minimum"] = (double)numMinimumGlobalne.Value;
				StringBuilder podmienka = new StringBuilder();
				// Builds the inverse of the format parsed in SetBindings. Every position gets a
				// ';' separator and only values above 0 are written, then trailing separators are
				// trimmed. Minima 5, 0, 7 with the rest 0 give "5;;7".
				for ( int i = 0; i < minima.Length; i++ )
				{
					if ( i > 0 )
					{
						podmienka.Append( ';' );
					}
					if ( minima[i].Value > 0 )
						podmienka.Append( minima[i].Value );
				}	
				string pom = podmienka.ToString();
				while ( pom.EndsWith( ";" ) )
				{
					pom = pom.Substring( 0, pom.Length - 1 );
				}
				m_DataRow["p_minimum_kategorie"] = pom;
			}
			else
			{
				// With the option off, both minimum fields are cleared to DBNull, and SetBindings
				// then reads the option as unchecked.
				m_DataRow["p_minimum"] = DBNull.Value;
				m_DataRow["p_minimum_kategorie"] = DBNull.Value;
			}
			return true;
		}

		private void linkPopis_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			Tools.UkazStrankuPomocSkolyOrg( 804 );
		}

		private void farba_Click( object sender, EventArgs e )
		{
			// The clicked button is found by reference and indexKriteria holds its 1-based
			// criterion number. 0 means the sender is not a row button, and the method returns.
			int indexKriteria = 0;
			for ( int i = 0; i < btnFarby.Length; i++ )
			{
				if ( btnFarby[i] == sender )
				{
					indexKriteria = i + 1;
					break;
				}
			}
			if ( indexKriteria <= 0 )
				return;

			ColorDialog dialog = new ColorDialog();

			dialog.Color = Tools.ColorFromString( m_DataRow["p_farba" + indexKriteria].ToString(), Color.White );

			if ( dialog.ShowDialog( this ) == DialogResult.OK )
			{
				// The colour goes straight into the row as a string and is shown as the
				// criterion's background; cancelling the dialog changes nothing.
				m_DataRow["p_farba" + indexKriteria] = Tools.ColorToHTML6( dialog.Color );
				kriteria[indexKriteria - 1].BackColor = dialog.Color;
			}
			dialog.Dispose();
		}

		private void checkMinimaUvazovat_CheckedChanged( object sender, EventArgs e )
		{
			// If the registration check fails, the checkbox state has already changed but the
			// visibility of the minimum controls is left as it was.
			if ( !m_Form.CheckRegistration2010( this ) )
				return;
			bool val = checkMinimaUvazovat.Checked;
			numMinimumGlobalne.Visible = val;
			labelMinimumGlobalne.Visible = val;
			labelMinimumKriterium.Visible = val;
			foreach ( NumericUpDown num in minima )
			{
				num.Visible = val;
			}
		}

		private void combo_keyDown( object sender, KeyEventArgs e )
		{
			// Delete clears the department to DBNull in the row and empties the combo, then marks
			// the key as handled.
			if ( e.KeyCode == Keys.Delete )
			{
				string field = "";
				if ( sender == this.comboOdbor )
					field = "OdborID";
				if ( field != "" )
				{
					MultiColumnCombo combo = (MultiColumnCombo)sender;
					m_DataRow[field] = DBNull.Value;
					combo.Value = "";
					e.Handled = true;
				}
			}
		}
	}
}

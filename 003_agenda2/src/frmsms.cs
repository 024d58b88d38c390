/*
 * Lets a user write one short text message and prepare it for every listed student, parent or
 * teacher who has a usable mobile number, then hands the prepared rows to a confirmation dialog.
 * On load, UpdateSpojenie asks the web service for the remaining credit and enables the controls
 * only when it gets a credit answer. UpdateGrid then builds a cached table in m_DS, once per
 * recipient kind, from the rows selected in the main form, and picks one "winning" number per row.
 * The user can switch a parent row's winner by double-click or space, and PripravSMSky later reads
 * those cached tables to build message rows. Send counts and last-sent dates per number, gathered
 * in the constructor, are shown beside each recipient.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;

using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Dialog form. The constructor reads the data set, data manager and user rights of aForm right
	/// away, so aForm must be a fully set up main form.
	/// </summary>
	public class frmSMS : System.Windows.Forms.Form
	{
        private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton radioUcitel;
        private System.Windows.Forms.RadioButton radioRodic;
        private System.Windows.Forms.RadioButton radioStudent;

		private Janus.Windows.GridEX.GridEX grid;
		private System.Windows.Forms.Button btnSpojenie;
		private System.Windows.Forms.Button btnOdoslat;
		private System.Windows.Forms.Button btnZavriet;
		private System.Windows.Forms.Label labelKredit;

		/// <summary>
		/// Owning main form; it supplies the data set, DB settings, user rights and the wait
		/// cursor.
		/// </summary>
		public MainForm m_Form;

        /// <summary>
        /// Recipient kind chosen by the radio buttons. Adresat returns NEZNAMY when no radio is
        /// checked, and UpdateGrid and PripravSMSky then stop.
        /// </summary>
        public enum TypAdresata
        {
            NEZNAMY = 0,
            STUDENT = 1,
            RODIC  = 2,
            UCITEL = 3
        };

        /// <summary>
        /// Values of the p_stav column of SMS rows. Only SMS_STAV_ODOSLANA rows count as history,
        /// and PripravSMSky creates new rows with SMS_STAV_ZIADEN.
        /// </summary>
        public const int SMS_STAV_ZIADEN    = 0;
        public const int SMS_STAV_PRIPRAVENA = 1;
        public const int SMS_STAV_ODOSLANA   = 2;

        /// <summary>
        /// Remaining message credit reported by the server. It stays 0 until UpdateSpojenie
        /// succeeds and is compared against the number of prepared messages.
        /// </summary>
        private int m_kredit = 0;
        /// <summary>
        /// True only when the last UpdateSpojenie got a credit answer; the text box is enabled only
        /// while it is set.
        /// </summary>
        private bool m_spojenie = false;
        /// <summary>
        /// Holds one cached DataTable per recipient kind, named by TabulkaPreAdresata, so switching
        /// radios keeps earlier manual winner choices.
        /// </summary>
        private DataSet m_DS = null;
        private System.Windows.Forms.TextBox textSMS;
        private System.Windows.Forms.Label labelPocetZnakov;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelPocetSMS;
        private System.Windows.Forms.PictureBox pictureBoxRodic;
        private System.Windows.Forms.PictureBox pictureBoxText;
        private System.Windows.Forms.PictureBox pictureBoxZoznam;
        private System.Windows.Forms.PictureBox pictureBoxStudent;
        private System.Windows.Forms.PictureBox pictureBoxUcitel;
        private System.Windows.Forms.LinkLabel linkPopis;
        private System.Windows.Forms.CheckBox checkZoznamAjBezMobilu;

        /// <summary>
        /// Marker that ValidateMobil returns for a number that is present but unusable. An empty
        /// string means no number at all, and the code checks both cases separately throughout.
        /// </summary>
        private const string INVALID_MOBIL = "???";

        /// <summary>
        /// Whether the user holds the ALL basic right. It is needed to list teachers and, in
        /// UpdateGrid, to list students whose class is missing or not found.
        /// </summary>
        private bool m_maPravoNaUcitelov = false;

        public static string m_cymeza_heslo = "";
        public static DateTime m_cymeza_heslo_cas = DateTime.MinValue;
        private string m_cymeza_domena = "";

        /// <summary>
        /// Set by PripravSMSky to the number of table rows without a valid winning number, so
        /// btnOdoslat_Click can tell "no valid numbers" apart from "no recipients".
        /// </summary>
        private int m_pocetBezMobilu = 0;

        /// <summary>
        /// Keyed by the 14-digit number as stored in SMS.p_mobil; the value is how many sent
        /// messages went to that number.
        /// </summary>
        private Hashtable m_cislo2pocet   = new Hashtable();
        /// <summary>
        /// Uses the same key; the value is the latest p_datum of a sent message to that number.
        /// </summary>
        private Hashtable m_cislo2naposledy = new Hashtable();

        /// <summary>
        /// Styles created on first use and shared by all grid rows; see the Get...FormatStyle
        /// methods.
        /// </summary>
        private Janus.Windows.GridEX.GridEXFormatStyle m_styleNemaMobil = null;
        private Janus.Windows.GridEX.GridEXFormatStyle m_styleCellSelected = null;
        private Janus.Windows.GridEX.GridEXFormatStyle m_styleCellUnselected = null;

        //-------------------------------------------------------------------------
		public frmSMS(MainForm aForm)
		{
            this.m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Inicializuj komponenty
            //
            this.pictureBoxUcitel.Top = this.pictureBoxRodic.Top;
            // All three recipient pictures sit at the same top, so whichever one UpdateGrid makes
            // visible appears in the same place.
            this.pictureBoxStudent.Top = this.pictureBoxRodic.Top;

            this.BackColor = AgendaDialog.FarbaDialogBackground;
            this.btnOdoslat.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnSpojenie.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnZavriet.BackColor = AgendaDialog.FarbaDialogButton;

            //
            // Nainicializuj dataset
            //
            m_DS = new DataSet("DS");

            //
            // Nainicializuj tabulku vzhľadu
            //
            this.grid.AlternatingColors = true;
            this.grid.AlternatingRowFormatStyle.Alpha = 120;
            this.grid.AlternatingRowFormatStyle.BackColor = Color.FromArgb(233, 238, 252);
            this.grid.AlternatingRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Gradient;

            this.grid.HeaderFormatStyle.BackColor = Color.FromArgb(123, 136, 189);
            this.grid.HeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.grid.HeaderFormatStyle.ForeColor = Color.Lavender;

            this.grid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.Header |
                                    Janus.Windows.GridEX.ThemedArea.TopHeaderPanel |
                                    Janus.Windows.GridEX.ThemedArea.BottomHeaderPanel |
                                    Janus.Windows.GridEX.ThemedArea.GroupByBoxPanel;

            // Handlers attached here are detached again in Dispose.
            this.grid.LoadingRow += this.grid_LoadingRow;
            this.grid.KeyPress += this.grid_KeyPress;
            this.grid.DoubleClick += this.grid_DoubleClick;

            // Loads SMS history so the loop below can count sent messages per number.
            m_Form.m_DataManag.FillSMS();

            // Builds per-number history from sent rows only. Example: three sent rows to one
            // number dated March, May and April give a count of 3 and a last date in May.
            foreach (MainDataSet.SMSRow drSMS in m_Form.GetDataSet().SMS)
            {
                if (drSMS.p_stav == SMS_STAV_ODOSLANA)
                {
                    if (!m_cislo2pocet.ContainsKey(drSMS.p_mobil))
                    {
                        m_cislo2pocet.Add(drSMS.p_mobil, 1);
                    }
                    else
                    {
                        m_cislo2pocet[drSMS.p_mobil] = (int)m_cislo2pocet[drSMS.p_mobil] + 1;
                    }

                    if (!m_cislo2naposledy.ContainsKey(drSMS.p_mobil))
                    {
                        m_cislo2naposledy.Add(drSMS.p_mobil, drSMS.p_datum);
                    }
                    else
                        if (((DateTime)m_cislo2naposledy[drSMS.p_mobil]).CompareTo(drSMS.p_datum) < 0)
                        {
                            m_cislo2naposledy[drSMS.p_mobil] = drSMS.p_datum;
                        }

                }
            }

            // Listing teachers needs this right; UpdateSpojenie later also requires a working
            // connection.
            m_maPravoNaUcitelov = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
            this.radioUcitel.Enabled = m_maPravoNaUcitelov;
        }

        //-------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
            // Detaches the handlers so the grid and the link keep no references to this form after
            // disposal.
            if ( disposing )
            {
                this.linkPopis.LinkClicked -= this.linkPopis_LinkClicked;
                    
                this.grid.LoadingRow -= this.grid_LoadingRow;

                this.grid.KeyPress -= this.grid_KeyPress;
                this.grid.DoubleClick -= this.grid_DoubleClick;

                if ( this.components != null )
                {
                    this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSMS));
            this.radioRodic = new System.Windows.Forms.RadioButton();
            this.radioUcitel = new System.Windows.Forms.RadioButton();
            this.grid = new Janus.Windows.GridEX.GridEX();
            this.btnSpojenie = new System.Windows.Forms.Button();
            this.btnOdoslat = new System.Windows.Forms.Button();
            this.btnZavriet = new System.Windows.Forms.Button();
            this.labelKredit = new System.Windows.Forms.Label();
            this.textSMS = new System.Windows.Forms.TextBox();
            this.labelPocetZnakov = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioStudent = new System.Windows.Forms.RadioButton();
            this.labelPocetSMS = new System.Windows.Forms.Label();
            this.pictureBoxText = new System.Windows.Forms.PictureBox();
            this.pictureBoxZoznam = new System.Windows.Forms.PictureBox();
            this.pictureBoxRodic = new System.Windows.Forms.PictureBox();
            this.pictureBoxStudent = new System.Windows.Forms.PictureBox();
            this.pictureBoxUcitel = new System.Windows.Forms.PictureBox();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.checkZoznamAjBezMobilu = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZoznam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRodic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStudent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUcitel)).BeginInit();
            this.SuspendLayout();
            // 
            // radioRodic
            // 
            this.radioRodic.Checked = true;
            this.radioRodic.Location = new System.Drawing.Point(112, 13);
            this.radioRodic.Name = "radioRodic";
            this.radioRodic.Size = new System.Drawing.Size(192, 16);
            this.radioRodic.TabIndex = 2;
            this.radioRodic.TabStop = true;
            this.radioRodic.Text = "Poslať SRS správu rodičom";
            this.radioRodic.CheckedChanged += new System.EventHandler(this.radioAdresat_CheckedChanged);
            // 
            // radioUcitel
            // 
            this.radioUcitel.Location = new System.Drawing.Point(112, 55);
            this.radioUcitel.Name = "radioUcitel";
            this.radioUcitel.Size = new System.Drawing.Size(192, 16);
            this.radioUcitel.TabIndex = 6;
            this.radioUcitel.Text = "Poslať SRS správu učiteľom";
            this.radioUcitel.CheckedChanged += new System.EventHandler(this.radioAdresat_CheckedChanged);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.grid.Location = new System.Drawing.Point(104, 80);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(600, 208);
            this.grid.TabIndex = 10;
            // 
            // btnSpojenie
            // 
            this.btnSpojenie.Location = new System.Drawing.Point(312, 8);
            this.btnSpojenie.Name = "btnSpojenie";
            this.btnSpojenie.Size = new System.Drawing.Size(184, 23);
            this.btnSpojenie.TabIndex = 0;
            this.btnSpojenie.Text = "Skontrolovať spojenie";
            this.btnSpojenie.Click += new System.EventHandler(this.btnSpojenie_Click);
            // 
            // btnOdoslat
            // 
            this.btnOdoslat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdoslat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOdoslat.Location = new System.Drawing.Point(104, 408);
            this.btnOdoslat.Name = "btnOdoslat";
            this.btnOdoslat.Size = new System.Drawing.Size(448, 24);
            this.btnOdoslat.TabIndex = 20;
            this.btnOdoslat.Text = "Pripraviť SRS správy na odoslanie...";
            this.btnOdoslat.Click += new System.EventHandler(this.btnOdoslat_Click);
            // 
            // btnZavriet
            // 
            this.btnZavriet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZavriet.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZavriet.Location = new System.Drawing.Point(568, 408);
            this.btnZavriet.Name = "btnZavriet";
            this.btnZavriet.Size = new System.Drawing.Size(136, 23);
            this.btnZavriet.TabIndex = 22;
            this.btnZavriet.Text = "&Zavrieť";
            this.btnZavriet.Click += new System.EventHandler(this.btnZavriet_Click);
            // 
            // labelKredit
            // 
            this.labelKredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.labelKredit.Location = new System.Drawing.Point(504, 32);
            this.labelKredit.Name = "labelKredit";
            this.labelKredit.Size = new System.Drawing.Size(200, 16);
            this.labelKredit.TabIndex = 95;
            this.labelKredit.Text = "Môžete poslať ešte: 0 SRS";
            this.labelKredit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textSMS
            // 
            this.textSMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.textSMS.Location = new System.Drawing.Point(104, 344);
            this.textSMS.Multiline = true;
            this.textSMS.Name = "textSMS";
            this.textSMS.Size = new System.Drawing.Size(600, 48);
            this.textSMS.TabIndex = 14;
            this.textSMS.TextChanged += new System.EventHandler(this.textSMS_TextChanged);
            // 
            // labelPocetZnakov
            // 
            this.labelPocetZnakov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPocetZnakov.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.labelPocetZnakov.Location = new System.Drawing.Point(576, 312);
            this.labelPocetZnakov.Name = "labelPocetZnakov";
            this.labelPocetZnakov.Size = new System.Drawing.Size(128, 24);
            this.labelPocetZnakov.TabIndex = 97;
            this.labelPocetZnakov.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.label1.Location = new System.Drawing.Point(104, 312);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 24);
            this.label1.TabIndex = 98;
            this.label1.Text = "Text správy:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // radioStudent
            // 
            this.radioStudent.Location = new System.Drawing.Point(112, 34);
            this.radioStudent.Name = "radioStudent";
            this.radioStudent.Size = new System.Drawing.Size(192, 16);
            this.radioStudent.TabIndex = 4;
            this.radioStudent.Text = "Poslať SRS správu žiakom";
            this.radioStudent.CheckedChanged += new System.EventHandler(this.radioAdresat_CheckedChanged);
            // 
            // labelPocetSMS
            // 
            this.labelPocetSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPocetSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.labelPocetSMS.Location = new System.Drawing.Point(504, 56);
            this.labelPocetSMS.Name = "labelPocetSMS";
            this.labelPocetSMS.Size = new System.Drawing.Size(200, 16);
            this.labelPocetSMS.TabIndex = 100;
            this.labelPocetSMS.Text = "Na odoslanie: 0 SRS";
            this.labelPocetSMS.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBoxText
            // 
            this.pictureBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxText.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxText.Image")));
            this.pictureBoxText.Location = new System.Drawing.Point(24, 328);
            this.pictureBoxText.Name = "pictureBoxText";
            this.pictureBoxText.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxText.TabIndex = 101;
            this.pictureBoxText.TabStop = false;
            // 
            // pictureBoxZoznam
            // 
            this.pictureBoxZoznam.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxZoznam.Image")));
            this.pictureBoxZoznam.Location = new System.Drawing.Point(24, 96);
            this.pictureBoxZoznam.Name = "pictureBoxZoznam";
            this.pictureBoxZoznam.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxZoznam.TabIndex = 102;
            this.pictureBoxZoznam.TabStop = false;
            // 
            // pictureBoxRodic
            // 
            this.pictureBoxRodic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRodic.Image")));
            this.pictureBoxRodic.Location = new System.Drawing.Point(24, 16);
            this.pictureBoxRodic.Name = "pictureBoxRodic";
            this.pictureBoxRodic.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxRodic.TabIndex = 103;
            this.pictureBoxRodic.TabStop = false;
            this.pictureBoxRodic.Visible = false;
            // 
            // pictureBoxStudent
            // 
            this.pictureBoxStudent.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxStudent.Image")));
            this.pictureBoxStudent.Location = new System.Drawing.Point(24, 176);
            this.pictureBoxStudent.Name = "pictureBoxStudent";
            this.pictureBoxStudent.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxStudent.TabIndex = 104;
            this.pictureBoxStudent.TabStop = false;
            this.pictureBoxStudent.Visible = false;
            // 
            // pictureBoxUcitel
            // 
            this.pictureBoxUcitel.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUcitel.Image")));
            this.pictureBoxUcitel.Location = new System.Drawing.Point(24, 248);
            this.pictureBoxUcitel.Name = "pictureBoxUcitel";
            this.pictureBoxUcitel.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxUcitel.TabIndex = 105;
            this.pictureBoxUcitel.TabStop = false;
            this.pictureBoxUcitel.Visible = false;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(648, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 30;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // checkZoznamAjBezMobilu
            // 
            this.checkZoznamAjBezMobilu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkZoznamAjBezMobilu.Location = new System.Drawing.Point(112, 293);
            this.checkZoznamAjBezMobilu.Name = "checkZoznamAjBezMobilu";
            this.checkZoznamAjBezMobilu.Size = new System.Drawing.Size(360, 16);
            this.checkZoznamAjBezMobilu.TabIndex = 11;
            this.checkZoznamAjBezMobilu.Text = "Zobraziť aj tých, ktorí nemajú zatiaľ zadané mobilné číslo";
            this.checkZoznamAjBezMobilu.CheckedChanged += new System.EventHandler(this.checkZoznamAjBezMobilu_CheckedChanged);
            // 
            // frmSMS
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnZavriet;
            this.ClientSize = new System.Drawing.Size(720, 438);
            this.Controls.Add(this.checkZoznamAjBezMobilu);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.pictureBoxStudent);
            this.Controls.Add(this.pictureBoxRodic);
            this.Controls.Add(this.pictureBoxZoznam);
            this.Controls.Add(this.pictureBoxText);
            this.Controls.Add(this.labelPocetSMS);
            this.Controls.Add(this.radioStudent);
            this.Controls.Add(this.labelPocetZnakov);
            this.Controls.Add(this.textSMS);
            this.Controls.Add(this.radioRodic);
            this.Controls.Add(this.labelKredit);
            this.Controls.Add(this.btnZavriet);
            this.Controls.Add(this.btnOdoslat);
            this.Controls.Add(this.btnSpojenie);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.radioUcitel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxUcitel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmSMS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Odosielanie SRS správ";
            this.Load += new System.EventHandler(this.frmSMS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZoznam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRodic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStudent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUcitel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion


		//-------------------------------------------------------------------------
        private void radioAdresat_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio being cleared and for the one being set.
            // Acting only on the checked one rebuilds the grid once per switch.
            if ((sender is RadioButton) && ((RadioButton)sender).Checked)
            {
                UpdateGrid();
            }
        }

        //-------------------------------------------------------------------------
        public TypAdresata Adresat
        {
            // Maps the checked radio to a recipient kind, testing student, then parent, then
            // teacher.
            get
            {
                if (radioStudent.Checked) 
                    return TypAdresata.STUDENT;
                else if (radioRodic.Checked) 
                    return TypAdresata.RODIC;
                else if (radioUcitel.Checked) 
                    return TypAdresata.UCITEL;
                else
                    return TypAdresata.NEZNAMY;
            }
        }

        //-------------------------------------------------------------------------
        public static string TabulkaPreAdresata(TypAdresata adr)
        {
            // Name of the cached table in m_DS for each recipient kind. It is null for NEZNAMY,
            // which callers treat as nothing to do.
            if (adr == TypAdresata.STUDENT)
                return "StudentSMS";
            else if (adr == TypAdresata.RODIC)
                return "RodicSMS";
            else if (adr == TypAdresata.UCITEL)
                return "UcitelSMS";
            else 
                return null;
        }



        //-------------------------------------------------------------------------
        public static string ValidateMobil(string str, bool desatCifier, bool sMedzerami)
        {
            // Normalizes a Slovak mobile number and returns "" for no number, INVALID_MOBIL for
            // unusable input, or else the 10-digit national form (desatCifier) or the 14-digit
            // 00421 form, grouped with spaces when sMedzerami is set. str must not be null.
            // Example: "0903 123 456" becomes "0903123456" and then "00421903123456"; (true,true)
            // returns "0903 123 456", (false,false) returns "00421903123456" and (false,true)
            // returns "00421 903 123 456". Callers feed the output back in to turn the display
            // form into the 14-digit key.
            int idx;
            
            idx = str.IndexOf(',');

            // Only the first of several numbers separated by a comma or semicolon is kept; a
            // separator at position 0 is not cut.
            if (idx > 0)
                str = str.Substring(0, idx);

            idx = str.IndexOf(';');

            if (idx > 0)
                str = str.Substring(0, idx);

            str = str.Replace(" ", "").Replace("/", "").Replace("-", "");

            if (str.Length == 0)
                return "";

            // This runs after the separators are removed but before any prefix is rewritten, so a
            // "+421..." input needs at least 10 characters including the plus.
            if (str.Length < 10)
            {
                return INVALID_MOBIL;
            }

            // Only the +421 international prefix is accepted. It becomes 00421 so that the digit
            // check below passes.
            if (str.StartsWith("+"))
            {
                if (!str.StartsWith("+421"))
                {
                    return INVALID_MOBIL;
                }
                else
                {
                    str = "00" + str.Substring(1);
                }
            }

            for (int i=0; i<str.Length; i++)
            {
                if (!Char.IsDigit(str, i))
                    return INVALID_MOBIL;
            }

            // National form must have exactly 10 digits. It becomes 00421 plus the number without
            // its leading zero, e.g. "0911222333" becomes "00421911222333".
            if (str.StartsWith("09"))
            {
                if (str.Length != 10)
                    return INVALID_MOBIL;

                str = "00421" + str.Substring(1);
            }

            if (str.StartsWith("00421"))
            {
                // After normalizing, the number must be 004219 followed by 8 more digits, 14
                // digits in all.
                if (!str.StartsWith("004219"))
                    return INVALID_MOBIL;

                if (str.Length != 14)
                    return INVALID_MOBIL;

                // Numbers starting with 00421900, 0042197 or 0042198 are rejected.
                if (
                    str.StartsWith("00421900")
                    || str.StartsWith("0042197")
                    || str.StartsWith("0042198")
                    )
                {
                    return INVALID_MOBIL;
                }

                // Drops "00421" and restores the leading zero: "00421903123456" becomes
                // "0903123456".
                if (desatCifier)
                {
                    str = "0" + str.Substring("00421".Length);

                    if (sMedzerami)
                    {
                        return str.Substring(0, 4) + " " + str.Substring(4, 3) + " " + str.Substring(7, 3);
                    }
                    else
                    {
                        return str;
                    }
                }
                else
                {
                    if (sMedzerami)
                    {
                        return str.Substring(0, 5) + " " + str.Substring(5, 3) + " " + str.Substring(8, 3) + " " + str.Substring(11, 3);
                    }
                    else
                    {
                        return str;
                    }
                }
            }


            // Any other start, such as a 10-digit number not beginning with 09, is rejected.
            return INVALID_MOBIL;
        }

        //-------------------------------------------------------------------------
        private void UpdateGrid()
        {
            // On first use, builds the table for the checked recipient kind and fills it from the
            // rows selected in the main form. On every call it rebinds the grid, applies the
            // filter and refreshes the count label. Later calls reuse the cached table, so winners
            // changed by double-click survive a switch of kind.
            TypAdresata adresat = this.Adresat;
            DataTable dataTable = null;
            string tableName    = null;
            
            tableName = TabulkaPreAdresata(adresat);

            if (tableName == null) 
                return;

            // Only the picture for the current kind stays visible.
            this.pictureBoxRodic.Visible = (adresat == TypAdresata.RODIC);
            this.pictureBoxUcitel.Visible = (adresat == TypAdresata.UCITEL);
            this.pictureBoxStudent.Visible = (adresat == TypAdresata.STUDENT);
            
            bool zoznamAjNiektori = checkZoznamAjBezMobilu.Checked;

            if (m_DS.Tables.Contains(tableName))
            {
                dataTable = m_DS.Tables[tableName];
            }
            else
            {

                // The columns are the names; IDs and class for students and parents;
                // p_vitazny_mobil, the number the message goes to (empty if none); the raw number
                // columns; and the history columns p_pocet and p_naposledy.
                dataTable = new DataTable(tableName);

                DataColumn c1 = new DataColumn("p_priezvisko");
                DataColumn c2 = new DataColumn("p_meno");
                
                dataTable.Columns.Add(c1);
                dataTable.Columns.Add(c2);

                if ((adresat == TypAdresata.STUDENT) || (adresat == TypAdresata.RODIC))
                {
                    DataColumn c3 = new DataColumn("StudentID", typeof(Int32));
                    DataColumn c4 = new DataColumn("TriedaMeno");

                    dataTable.Columns.Add(c3);
                    dataTable.Columns.Add(c4);
                }

                DataColumn c101 = new DataColumn("p_vitazny_mobil");

                dataTable.Columns.Add(c101);

                // stlpce specificke pre jednotliveho adresata
                if ((adresat == TypAdresata.STUDENT) || (adresat == TypAdresata.UCITEL))
                {
                    DataColumn c102 = new DataColumn("p_mobil");
                    dataTable.Columns.Add(c102);
                }                
                if (adresat == TypAdresata.RODIC)
                {
                    DataColumn c102 = new DataColumn("p_otec_mobil");
                    DataColumn c103 = new DataColumn("p_matka_mobil");

                    dataTable.Columns.Add(c102);
                    dataTable.Columns.Add(c103);
                }
                if (adresat == TypAdresata.UCITEL)
                {
                    DataColumn c4 = new DataColumn("UcitelID", typeof(Int32));
                    dataTable.Columns.Add(c4);
                }
                

                DataColumn cPocet = new DataColumn("p_pocet", typeof(Int32));
                DataColumn cNaposledy = new DataColumn("p_naposledy", typeof(DateTime));

                dataTable.Columns.Add(cPocet);
                dataTable.Columns.Add(cNaposledy);


                // The table is added before it is filled. If GetSelectedRows returns null, the
                // method returns and the table stays cached with no rows.
                m_DS.Tables.Add(dataTable);


                // Parents come from student rows, so both student kinds read the "Student"
                // selection.
                List<DataRow> list = frmHromadne.GetSelectedRows(m_Form, ((adresat == TypAdresata.STUDENT) || (adresat == TypAdresata.RODIC)) ? "Student" : "Ucitel", null);

                if (list == null)
                    return;

                //
                // Ak je vybraty student, tak doplnit rozne udaje...
                //
                if ((adresat == TypAdresata.STUDENT) || (adresat == TypAdresata.RODIC))
                {
                    bool maSuperUcitela = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);

                    foreach (MainDataSet.StudentRow drStudent in list)
                    {
                        DataRow dataRow;

                        dataRow = dataTable.NewRow();

                        // pomocne
                        dataRow["StudentID"] = drStudent.StudentID;

                        // povinne
                        dataRow[c1] = drStudent["p_priezvisko"];
                        dataRow[c2] = drStudent["p_meno"];

                        // A student is listed only if the user may write messages for its class. A
                        // student with no class, or whose class row is not found for its year, is
                        // listed only with the ALL right.
                        if (!drStudent.IsTriedaIDNull())
                        {
                            MainDataSet.TriedaRow drTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(drStudent.TriedaID, drStudent.YearID);
                            if (drTrieda != null)
                            {
                                if (!UserRights.IsWrite(this.m_Form.m_UserRights.GetRightTriedaSMS(drTrieda.TriedaID)))
                                    continue;

                                dataRow["TriedaMeno"] = drTrieda["Meno"].ToString().Trim();
                            }
                            else
                            {
                                if (!maSuperUcitela)
                                    continue;
                            }
                        }
                        else
                        {
                            if (!maSuperUcitela)
                                continue;
                        }


                        // For a student, a valid number in display form becomes the winner, and
                        // history is looked up by its 14-digit form.
                        if (adresat == TypAdresata.STUDENT)
                        {
                            string mobil = ValidateMobil(drStudent["p_mobil"].ToString(), true, true);
                            dataRow["p_mobil"] = mobil;

                            if ((mobil != INVALID_MOBIL) && (mobil != ""))
                            {
                                dataRow["p_vitazny_mobil"] = mobil;

                                string mobilBezMedzier = ValidateMobil(mobil, false, false);

                                if (m_cislo2pocet.ContainsKey(mobilBezMedzier))
                                    dataRow["p_pocet"] = (int)m_cislo2pocet[mobilBezMedzier];

                                if (m_cislo2naposledy.ContainsKey(mobilBezMedzier))
                                    dataRow["p_naposledy"] = (DateTime)m_cislo2naposledy[mobilBezMedzier];
                            }
                        }
                        else if (adresat == TypAdresata.RODIC) // ak ideme posielat na rodicov
                        {
                            // For parents, the father is the default winner when the student's
                            // guardian field names him. A higher send count to either parent
                            // overrides this, and a tie keeps the default. Example: 3 sent to the
                            // father and 1 to the mother make the father the winner even if the
                            // guardian is the mother.
                            bool otecJeVitaz = false;

                            otecJeVitaz = m_Form.m_DataManag.ZakZastupcaIsOtec(drStudent["p_zastupca"]);
                            
                            string mobilOtec = ValidateMobil(drStudent["p_otec_mobil"].ToString(), true, true);
                            string mobilMatka = ValidateMobil(drStudent["p_matka_mobil"].ToString(), true, true);

                            // 14-digit keys for the history lookup. "" and INVALID_MOBIL come out
                            // of this second pass unchanged and are guarded below.
                            string mobilOtecBezMedzier = ValidateMobil(mobilOtec, false, false);
                            string mobilMatkaBezMedzier = ValidateMobil(mobilMatka, false, false);

                            DateTime lastOtec = DateTime.MinValue; 
                            DateTime lastMatka = DateTime.MinValue;

                            int pocetOtec = 0;
                            if (mobilOtec != "" && mobilOtec != INVALID_MOBIL && m_cislo2pocet.ContainsKey(mobilOtecBezMedzier))
                            {
                                pocetOtec = (int)m_cislo2pocet[mobilOtecBezMedzier];
                                lastOtec = (DateTime)m_cislo2naposledy[mobilOtecBezMedzier];
                            }

                            int pocetMatka = 0;
                            if (mobilMatka != "" && mobilMatka != INVALID_MOBIL && m_cislo2pocet.ContainsKey(mobilMatkaBezMedzier))
                            {
                                pocetMatka = (int)m_cislo2pocet[mobilMatkaBezMedzier];
                                lastMatka = (DateTime)m_cislo2naposledy[mobilMatkaBezMedzier];
                            }

                            if (pocetOtec > pocetMatka) otecJeVitaz = true;
                            if (pocetOtec < pocetMatka) otecJeVitaz = false;

                            
                            dataRow["p_otec_mobil"] = mobilOtec;
                            dataRow["p_matka_mobil"] = mobilMatka;

                            // If the winner's number is empty or invalid, the other parent's valid
                            // number is used instead. If neither is valid, p_vitazny_mobil stays
                            // empty.
                            if (otecJeVitaz)
                            {
                                if (mobilOtec != INVALID_MOBIL && mobilOtec != "") dataRow["p_vitazny_mobil"] = mobilOtec;
                                else if (mobilMatka != INVALID_MOBIL && mobilMatka != "") dataRow["p_vitazny_mobil"] = mobilMatka;
                            }
                            else
                            {
                                if (mobilMatka != INVALID_MOBIL && mobilMatka != "") dataRow["p_vitazny_mobil"] = mobilMatka;
                                else if (mobilOtec != INVALID_MOBIL && mobilOtec != "") dataRow["p_vitazny_mobil"] = mobilOtec;
                            }

                            // pridaj pocet a naposledy
                            if (pocetOtec + pocetMatka > 0) dataRow["p_pocet"] = pocetOtec + pocetMatka;
                            // The row shows the two parents' combined count and the later of their
                            // two last-sent dates; MinValue marks a parent with no history.
                            if (lastOtec != DateTime.MinValue || lastMatka != DateTime.MinValue)
                            {
                                dataRow["p_naposledy"] = (lastOtec.CompareTo(lastMatka) > 0) ? lastOtec : lastMatka;
                            }
                        }



                        dataTable.Rows.Add(dataRow);
                    }
                }
                else if (adresat == TypAdresata.UCITEL)
                {
                    // Teachers have one number each and get no class check.
                    foreach (MainDataSet.UcitelRow drUcitel in list)
                    {
                        DataRow dataRow;

                        dataRow = dataTable.NewRow();

                        // pomocne
                        dataRow["UcitelID"] = drUcitel.UcitelID;

                        // povinne
                        dataRow[c1] = drUcitel["p_priezvisko"];
                        dataRow[c2] = drUcitel["p_meno"];

                        string mobil = ValidateMobil(drUcitel["p_mobil"].ToString(), true, true);
                        dataRow["p_mobil"] = mobil;

                        if ((mobil != INVALID_MOBIL) && (mobil != ""))
                        {
                            dataRow["p_vitazny_mobil"] = mobil;

                            string mobilBezMedzier = ValidateMobil(mobil, false, false);

                            if (m_cislo2pocet.ContainsKey(mobilBezMedzier))
                                dataRow["p_pocet"] = (int)m_cislo2pocet[mobilBezMedzier];

                            if (m_cislo2naposledy.ContainsKey(mobilBezMedzier))
                                dataRow["p_naposledy"] = (DateTime)m_cislo2naposledy[mobilBezMedzier];
                        }



                        dataTable.Rows.Add(dataRow);
                    }
                    
                }
            }
            
            // Rows hidden by the filter have no winning number, so this count equals the rows that
            // can be sent to. The label turns red when the count exceeds the credit, e.g. 12 rows
            // against a credit of 10.
            int pocetPriechodnych = 0;
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr["p_vitazny_mobil"].ToString() != "")
                    pocetPriechodnych++;
            }

            this.labelPocetSMS.Text = "Na odoslanie: " + pocetPriechodnych + " SRS";
            this.labelPocetSMS.ForeColor = ((pocetPriechodnych > m_kredit) ? System.Drawing.Color.Red : System.Drawing.Color.Black);

            
            // Clears the old bindings before binding to the current table.
            this.grid.DataBindings.Clear();

            this.grid.SetDataBinding(m_DS, tableName);

            this.grid.FrozenColumns = 0;
            this.grid.AutomaticSort = true;

            this.grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grid.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.grid.GroupByBoxVisible = false;
            this.grid.AllowColumnDrag = false;
            this.grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grid.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            
            // Must run after binding, since it rebuilds the columns from the bound table.
            AddCustomDataTableStyle();

            grid.FilterMode = Janus.Windows.GridEX.FilterMode.None;

            // Unless the box is checked, a NotIsEmpty filter on the hidden winner column hides
            // rows that have no winning number.
            if (zoznamAjNiektori)
            {
                grid.CurrentTable.FilterCondition = null;
            }
            else
            {
                grid.CurrentTable.FilterCondition = new Janus.Windows.GridEX.GridEXFilterCondition(
                            grid.CurrentTable.Columns["p_vitazny_mobil"], 
                            Janus.Windows.GridEX.ConditionOperator.NotIsEmpty, null);
            }


            if (this.grid.RowCount > 0)
            {

                this.grid.Row = 0;
            }
            
            // Typing is allowed only with a live connection and at least one visible row.
            textSMS.Enabled = m_spojenie && (grid.RowCount > 0); 
        }


        //-------------------------------------------------------------------------
        //
        // Pridanie nestandardnych stlpcov grida podla aktualneho Adresata
        //
        private void AddCustomDataTableStyle()
        {
            //
            // Odstran prediosle styly
            //

            grid.RetrieveStructure();


            //
            // Pridaj styly podla navrhu...
            //

            Janus.Windows.GridEX.GridEXColumn colMeno = null;
            // Both columns are kept so the sort keys below can order by surname, then first name;
            // every table UpdateGrid builds has both columns.
            Janus.Windows.GridEX.GridEXColumn colPriez = null;


            // Nastav hlavne zobrazenie tabulky
            foreach (Janus.Windows.GridEX.GridEXColumn col in grid.CurrentTable.Columns)
            {
                // IDs and the winning number are hidden; the winner shows only through cell
                // highlighting.
                if (col.DataMember == "TriedaID" || col.DataMember == "StudentID" || col.DataMember == "UcitelID" || col.DataMember == "p_vitazny_mobil")
                {
                    col.Visible = false;
                    continue;
                }

                if (col.DataMember == "TriedaMeno")
                {
                    col.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    col.Caption = "Trieda";
                    col.Width = 80;
                    continue;
                }

                if (col.DataMember == "TriedaPoradie")
                {
                    col.Visible = false;
                    continue;
                }
                
                if (col.DataMember == "p_pocet")
                {
                    col.Caption = "Počet";
                    col.Width = 40;
                    col.CellToolTip = Janus.Windows.GridEX.CellToolTip.Manual;
                    col.HeaderToolTip = "Počet doteraz odoslaných správ";
                    col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    continue;
                }
                if (col.DataMember == "p_naposledy")
                {
                    col.Caption = "Naposledy";
                    col.Width = 80;
                    col.CellToolTip = Janus.Windows.GridEX.CellToolTip.Manual;
                    col.HeaderToolTip = "Dátum a čas kedy bola správa naposledy odoslaná";
                    // "d" is the short date pattern, so the time of day is not shown.
                    col.FormatString = "d";
                    continue;
                }


                if (col.DataMember == "p_priezvisko")
                {
                    colPriez = col;

                    col.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    col.Caption = "Priezvisko";
                    // Narrower name columns for parents leave room for their two number columns.
                    col.Width = (Adresat == TypAdresata.RODIC) ? 100 : 120;
                    continue;
                }

                if (col.DataMember == "p_meno")
                {
                    colMeno = col;

                    col.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    col.Caption = "Meno";
                    col.Width = (Adresat == TypAdresata.RODIC) ? 100 : 120;
                    continue;
                }

                // Number columns are read-only; for parents, double-click switches the winner
                // instead of editing the number.
                if (col.DataMember == "p_matka_mobil" || col.DataMember == "p_otec_mobil" || col.DataMember == "p_mobil")
                {
                    col.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    col.CellToolTip = Janus.Windows.GridEX.CellToolTip.Manual;
                    
                    if (col.DataMember == "p_matka_mobil")
                    {
                        col.Caption = "Matka";
                        col.HeaderToolTip = "Matka - mobilné číslo\nDvojkliknite na číslo, ak chcete zmeniť adresáta (matka<->otec)";
                    }
                    else if (col.DataMember == "p_otec_mobil")
                    {
                        col.Caption = "Otec";
                        col.HeaderToolTip = "Otec - mobilné číslo\nDvojkliknite na číslo, ak chcete zmeniť adresáta (otec<->matka)";
                    }
                    else
                    {
                        col.Caption = "Mobil";
                        col.HeaderToolTip = @"Číslo mobilného telefónu";
                    }
                    
                    col.Width = 80;
                    
                    continue;
                }

            }

            Janus.Windows.GridEX.GridEXSortKey sortKey;

            // RetrieveStructure cleared earlier sort keys, so these keys are added fresh on each
            // rebuild.
            sortKey = new Janus.Windows.GridEX.GridEXSortKey(colPriez, Janus.Windows.GridEX.SortOrder.Ascending);
            this.grid.CurrentTable.SortKeys.Add(sortKey);

            sortKey = new Janus.Windows.GridEX.GridEXSortKey(colMeno, Janus.Windows.GridEX.SortOrder.Ascending);
            this.grid.CurrentTable.SortKeys.Add(sortKey);
        }

        //-------------------------------------------------------------------------
        private void UpdateSpojenie()
        {
            // Asks the server for the remaining credit, then updates the connection state and
            // which controls are enabled. Without a school id it offers help and closes the form.
            bool spojenie = false;
            int kredit = 0;

            //
            // Zisti az domenu, na ktorej ideme posielat SMSky
            //
            string skola = this.m_Form.m_DataManag.GetDBSetting("id_skoly");
            // An empty id_skoly setting means nothing can be sent, so the form closes.
            if (skola == "")
            {
                this.m_spojenie = false;

                DialogResult dlgr = evberaMessageBox.Show(this, "Na posielanie SRS správ potrebujte mať zriadenú CymeZa www stránku.\n\nMá sa zobraziť návod, ako takúto stránku vytvoriť?", "aSc Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dlgr == DialogResult.Yes)
                {
                    MainTools.Tools.UkazStranku("http://help.cymeza.org/text.php?id=420");
                }

                this.Close();
                return;
            }
            
            bool zlaProxy = false;

            // The wait cursor ends after the try block, so an exception caught below still
            // restores the cursor.
            this.m_Form.BeginWaitCursor();
                
            try
            {
                MainTools.Tools.SetupProxy();

                // Sends at most two requests. A REDIRECT answer stores the new school id and
                // retries with it, and any other answer ends the loop. A second REDIRECT is also
                // stored but leaves the form with no connection.
                for (int i = 0; i < 2; i++)
                {
                    string url    = WebSluzby.Adresa("http://" + skola + ".cymeza.org/agenda/sms");
                    string result = null;

                    ArrayList data = new ArrayList();

                    // Each entry is {value, field name, type tag, null}. The signature must be
                    // added last, since it covers only the entries already in the list.
                    data.Add(new object[] { MainTools.Tools.GetVersionNum(), "verzia", MainTools.TELVOTORTools.STRING, null });
                    data.Add(new object[] { "kredit", "akcia", MainTools.TELVOTORTools.STRING, null });

                    frmSMS.PridajPodpis(data);
                

                    result = MainTools.TELVOTORTools.UploadData(url, data, Encoding.UTF8, Encoding.UTF8);
                
                    if (result.StartsWith("REDIRECT "))
                    {
                        skola = result.Substring("REDIRECT ".Length);
                        // The new id is accepted only if it has 1 to 50 characters; otherwise the
                        // loop stops with no connection.
                        if ((skola.Length > 0) && (skola.Length <= 50))
                        {
                            this.m_Form.m_DataManag.SetDBSetting("id_skoly", skola);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (result.StartsWith("FAIL"))
                    {
                        // "FAIL NO POST" is reported afterwards as a proxy or firewall problem.
                        // Other FAIL text is shown as the server sent it, and the generic failure
                        // message below follows it.
                        if (result == "FAIL NO POST")
                        {
                            zlaProxy = true;
                        }
                        else if (result.Length > "FAIL".Length)
                        {
                            evberaMessageBox.Show(this, result.Substring("FAIL".Length).Trim(), "aSc Agenda - Oznam", MessageBoxIcon.Warning);
                        }
                        spojenie = false; 
                        break;
                    }
                    else if (result.StartsWith("KREDIT "))
                    {
                        // Expects "KREDIT n". A non-numeric n gives 0 credit but still counts as
                        // connected.
                        string[] arr = result.Split(' ');
                        kredit = MainTools.Tools.StrToInt(arr[1], 0);
                        spojenie = true;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from a null result, is logged and treated as no
                // connection.
                MainTools.Tools.EvidujCrash(ex, "SMS spojenie");
                spojenie = false;
            }
            

            this.m_spojenie = spojenie;
            this.m_kredit = kredit;


            // Stored even when the request fails; btnOdoslat_Click checks only that it is
            // non-empty.
            m_cymeza_domena = skola;

            this.grid.Enabled = spojenie;

            radioStudent.Enabled = spojenie;
            // The teacher radio needs both a connection and the ALL right.
            radioUcitel.Enabled = spojenie && m_maPravoNaUcitelov;
            radioRodic.Enabled = spojenie;
            btnOdoslat.Enabled = spojenie;
            textSMS.Enabled = (spojenie && (grid.RowCount > 0));
            // The reconnect button is shown only while disconnected.
            btnSpojenie.Visible = !spojenie;

            if (spojenie)
            {
                labelKredit.Text = "Môžete poslať ešte: " + kredit + " SRS";
            }
            else
            {
                labelKredit.Text = "";
            }

            m_Form.EndWaitCursor();

            
            // Shown once the cursor is restored: either the proxy hint or the generic connection
            // failure.
            if (!spojenie)
            {

                if (zlaProxy)
                {
                    evberaMessageBox.Show(this, "Na server sa nedajú odosielať údaje napriek tomu, že počítač má aktívne pripojenie na Internet. Pravdepodobne ide o príliš prísne nastavenie Vášho Proxy serveru alebo Firewallu.\n\nPoraďte sa o riešení problému s Vašim administrátorom počítačovej siete alebo s poskytovateľom Internetu.", "aSc Agenda - Oznam", MessageBoxIcon.Warning);
                }
                else
                {
                    evberaMessageBox.Show(this, "Spojenie so serverom sa nepodarilo nadviazať. Skontrolujte prosím Vaše pripojenie na Internet a skúste znovu.", "aSc Agenda - Oznam", MessageBoxIcon.Warning);
                }
            }
        }

        //-------------------------------------------------------------------------
        public static void PridajPodpis(ArrayList values)
        {
            // Signs a request by writing each entry's value (raw bytes for BYTES, UTF-8 for
            // STRING, nothing for other tags) followed by "|", then a fixed ASCII salt. The MD5
            // hash of all of it is encoded and appended as the field "podpis". Example: entries
            // with values "a" and "kredit" hash the bytes a|kredit| followed by the salt. Field
            // names are not hashed, only values and their order.
            MemoryStream ms = new MemoryStream();
            byte[] sep = ASCIIEncoding.ASCII.GetBytes("|");
            
            foreach (object[] arr in values)
            {
                if ((string)arr[2] == TELVOTORTools.BYTES)
                {
                    ms.Write((byte[])arr[0], 0, ((byte[])arr[0]).Length);
                }
                else if ((string)arr[2] == TELVOTORTools.STRING)
                {
                    string str = (string)arr[0];
                    byte[] data = UTF8Encoding.UTF8.GetBytes(str);
                    ms.Write(data, 0, data.Length);
                }
                ms.Write(sep, 0, sep.Length);
            }
            
            byte[] salt = ASCIIEncoding.ASCII.GetBytes("SIGNING_SALT_PLACEHOLDER");
            ms.Write(salt, 0, salt.Length);

            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            Byte[] hash = md5.ComputeHash(ms.ToArray());
            String heslo = DataManag.StringWebZakoduj(hash, false);

            values.Add(new object[] { heslo, "podpis", TELVOTORTools.STRING, null });
        }

		private void frmSMS_Load(object sender, System.EventArgs e)
		{
            // The connection is checked first, so the radios' enabled states are known before the
            // kind is chosen.
            UpdateSpojenie();

            if (m_Form.m_CurrentViewTable == "Ucitel" && this.radioUcitel.Enabled)
            {
                // Checking the radio raises CheckedChanged, which already runs UpdateGrid; the
                // call below then reuses the cached table.
                this.radioUcitel.Checked = true;
            }

            this.UpdateGrid();

            if (this.textSMS.Enabled)
            {
                // Focus goes to the text box only when typing is allowed.
                this.textSMS.Select();
            }
		}


		private void btnSpojenie_Click(object sender, System.EventArgs e)
		{
            // Retries the credit request; the button is visible only while disconnected.
            UpdateSpojenie();
		}


		private void btnZavriet_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

        //-------------------------------------------------------------------------
        private ArrayList PripravSMSky()
        {
            // Builds detached SMS rows for every row of the current cached table, including rows
            // hidden by the grid filter. Rows without a valid winning number are counted in
            // m_pocetBezMobilu. Returns null for NEZNAMY and otherwise a list that may be empty.
            m_pocetBezMobilu = 0;

            String header = SMSHeader(m_cymeza_domena);

            TypAdresata adresat = this.Adresat;

            if (adresat == TypAdresata.NEZNAMY) return null;

            string tableName    = TabulkaPreAdresata(adresat);

            ArrayList list = new ArrayList();

            int userId = m_Form.m_UserRights.GetUserID();

            
            foreach (DataRow dr in m_DS.Tables[tableName].Rows)
            {
                // An empty trimmed text skips every row; btnOdoslat_Click rejects that case before
                // it calls this method.
                string message = textSMS.Text.Trim();

                if (message.Length == 0) continue;

                string mobil   = dr["p_vitazny_mobil"].ToString();

                if ((mobil == "") || (mobil == INVALID_MOBIL))
                {
                    m_pocetBezMobilu++;
                    continue;
                }

                
                MainDataSet.SMSRow srSMS = m_Form.GetDataSet().SMS.NewSMSRow();

                if ((adresat == TypAdresata.STUDENT) || (adresat == TypAdresata.RODIC))
                {
                    srSMS.p_adresat_tabulka = "Student";
                }
                else if (adresat == TypAdresata.UCITEL)
                {
                    srSMS.p_adresat_tabulka = "Ucitel";
                }
                else
                {
                    continue;
                }
                
                // For a parent row, the sub-recipient is found by matching the winner text to the
                // father column first, so equal numbers for both parents give "otec". A row
                // matching neither parent is skipped.
                if (adresat == TypAdresata.RODIC)
                {
                    if (dr["p_vitazny_mobil"].ToString() == dr["p_otec_mobil"].ToString())
                    {
                        srSMS.p_subadresat = "otec";
                    }
                    else if (dr["p_vitazny_mobil"].ToString() == dr["p_matka_mobil"].ToString())
                    {
                        srSMS.p_subadresat = "matka";
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (adresat == TypAdresata.STUDENT)
                {
                    srSMS.p_subadresat = "ziak";
                }

                // Reads StudentID or UcitelID; the column name is built from the table name.
                srSMS.AdresatID = (int)dr[srSMS.p_adresat_tabulka + "ID"];
                srSMS.p_stav = SMS_STAV_ZIADEN;
                srSMS.OdosielatelID = userId;
                // Stored in 14-digit form, the same key the constructor counts history by.
                srSMS.p_mobil = ValidateMobil(mobil, false, false);

                String spraca = header+message;

                // Diacritics are removed from the header plus text before the result is cut to 160
                // characters.
                spraca = Tools.Oddiakritizuj(spraca);

                if (spraca.Length > 160)
                    spraca = spraca.Substring(0, 160);
                
                srSMS.p_text = spraca;
                
                list.Add(srSMS);
            }


            return list;


        }

        private void btnOdoslat_Click(object sender, System.EventArgs e)
		{
            // RowCount counts visible rows only, so a grid filtered down to nothing also stops
            // here.
            if (this.grid.RowCount == 0)
            {
                evberaMessageBox.Show(this, "Nemáte zvoleného ani jedného príjemcu správy.", "aSc Agenda - Oznam", MessageBoxIcon.Information);
                return;
            }

            if (this.m_cymeza_domena == "")
            {
                evberaMessageBox.Show(this, "Na odosielanie SRS správ potrebujete mať vytvorenú CymeZa www stránku.", "aSc Agenda - Oznam", MessageBoxIcon.Information);
                return;
            }


			if (this.textSMS.Text.Trim() == "")
			{
                evberaMessageBox.Show(this, "Nezadali ste žiaden text SRS správy. Prázdne SRS správy nemá zmysel posielať.", "aSc Agenda - Oznam", MessageBoxIcon.Information);
                this.textSMS.Select();
				return;
			}

            ArrayList list = PripravSMSky();

            if (list == null) return;

            if (list.Count == 0)
            {
                if (m_pocetBezMobilu > 0)
                {
                    evberaMessageBox.Show(this, "Ani jeden z adresátov nemá zadané správne číslo mobilného telefónu.", "aSc Agenda - Oznam", MessageBoxIcon.Information);
                }
                else
                {
                    evberaMessageBox.Show(this, "Nie je vybratý ani jeden adresát. Pred začatím komunikácie treba vybrať adresáta.", "aSc Agenda - Oznam", MessageBoxIcon.Information);
                }
                return;
            }

            // Example: 12 prepared messages against a credit of 10 send nothing and offer a help
            // page.
            if (list.Count > m_kredit)
            {
                DialogResult dlgr = evberaMessageBox.Show(this, "Na odoslanie ste prichystali viac SRS správ, ako je Váš momentálny kredit.\n\nMá sa zobraziť návod, ako zvýšiť Váš kredit?", "aSc Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dlgr == DialogResult.Yes)
                {
                    MainTools.Tools.UkazStrankuPomocSkolyOrg(984);
                }
                return;
            }

            frmSMSconfirm form = new frmSMSconfirm(this, list, m_cymeza_domena);
            // The confirmation dialog gets this form, the prepared rows and the domain. When it
            // returns OK, this form also closes with OK.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
		}

        /// <summary>
        /// Fixed prefix put before every message; its length sets how much text the user can type.
        /// </summary>
        public static string SMSHeader(string domena)
        {
            return @"CymeZa SRS, neodpovedajte: ";
        }


        private void textSMS_TextChanged(object sender, System.EventArgs e)
        {
            string domena = m_cymeza_domena == "" ? m_cymeza_domena : INVALID_MOBIL;
            String header = SMSHeader(domena);
            // Limit on the typed text so that header plus text fit in 160 characters; with the
            // current 27-character header, max is 133. Assigning the cut text raises TextChanged
            // again, and that pass finds the length equal to max and only updates the label.
            int max = 160 - header.Length;
            
            if (this.textSMS.Text.Length > max)
            {
                textSMS.Text = this.textSMS.Text.Substring(0, max);
            }

            this.labelPocetZnakov.Text = this.textSMS.Text.Length + " / " + max;

        }

        //-------------------------------------------------------------------------
        public GridEXFormatStyle GetNemaMobilFormatStyle()
        {
            // Created on first request and reused for all rows.
            if (m_styleNemaMobil != null) return m_styleNemaMobil;

            m_styleNemaMobil = new GridEXFormatStyle();
            m_styleNemaMobil.ForeColor = Color.LightGray;

            return m_styleNemaMobil;
        }

        //-------------------------------------------------------------------------
        public GridEXFormatStyle GetCellSelectedFormatStyle()
        {
            if (m_styleCellSelected != null) return m_styleCellSelected;

            m_styleCellSelected = new GridEXFormatStyle();
            m_styleCellSelected.BackColor = Color.FromArgb(200, 255, 225);

            return m_styleCellSelected;
        }

        //-------------------------------------------------------------------------
        public GridEXFormatStyle GetCellUnselectedFormatStyle()
        {
            if (m_styleCellUnselected != null) return m_styleCellUnselected;

            m_styleCellUnselected = new GridEXFormatStyle();
            m_styleCellUnselected.BackColor = Color.FromArgb(255, 255, 255);

            return m_styleCellUnselected;
        }

        /// <summary>
        /// Grays the whole row when there is no winning number. Otherwise it colors green every
        /// cell whose value equals the winner and resets other number columns to white, so that
        /// after a double-click the highlight moves from one parent to the other.
        /// </summary>
        private void gridRowFormatUpdate(GridEXRow ger)
        {
            string mobil = ger.Cells["p_vitazny_mobil"].Value.ToString();

            if (mobil == "")
            {
                ger.RowStyle = GetNemaMobilFormatStyle();
                return;
            }

            foreach (GridEXCell cell in ger.Cells)
            {
                if ((cell.Value != null) && (mobil == cell.Value.ToString()))
                {
                    cell.FormatStyle = GetCellSelectedFormatStyle();
                }
                else if (cell.Column.DataMember.EndsWith("mobil"))
                {
                    cell.FormatStyle = GetCellUnselectedFormatStyle();
                }
            }
        }

        private void grid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Formats only data records, since other row types have no number cells.
            if (e.Row.RowType == RowType.Record) gridRowFormatUpdate(e.Row);
        }

        private void grid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                // Space works like a double-click on the current cell; the sender and arguments
                // are not used.
                grid_DoubleClick(null, null);
            }
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            GridEXRow row = grid.GetRow();

            if ((row == null) || (row.DataRow == null)) return;

            // Edits go into the cached DataTable, which PripravSMSky reads.
            DataRow dataRow = ((DataRowView)row.DataRow).Row;

            GridEXColumn col = grid.CurrentColumn;

            if (col == null) return;

            if ((col.DataMember == "p_otec_mobil") || (col.DataMember == "p_matka_mobil"))
            {
                string text = row.Cells[col].Value.ToString();

                // Only a valid number can become the winner; empty cells and INVALID_MOBIL cells
                // are ignored.
                if (text != "" && text != INVALID_MOBIL)
                {
                    row.BeginEdit();
                    row.Cells["p_vitazny_mobil"].Value = text;
                    row.EndEdit();

                    // Restyles the row so the highlight moves to the chosen cell.
                    gridRowFormatUpdate(row);
                }
            }
        }

        private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(978);
        }

        private void checkZoznamAjBezMobilu_CheckedChanged(object sender, EventArgs e)
        {
            // Rebinds the grid so its filter follows the check box; the cached table is not
            // rebuilt.
            UpdateGrid();
        }

	}
}

/*
 * Shows one school record from the ZriadSkola table and holds the static routines that move school
 * data between a school's installation and the body that runs the schools. SetBindings fills the
 * controls, a boys/girls/rest pie chart, and a study-field list and chart from the current row and
 * its child tables. The update buttons go through the private AktualizovatSkolu, which saves
 * pending edits, drops the bindings, pulls new data and binds again. Data comes either from a
 * password-protected .azd file or from a web reply fetched with the school's p_cymeza identifier,
 * and both paths end in the XML parser overload. That parser replaces child-table rows section by
 * section and copies scalar fields onto the school row. ExportZriadovatelData builds the same XML
 * on the school side, encrypts it into a file, and also feeds the plain XML into the parser for
 * the local row.
 */
using MainTools;
using SoftwareFX.ChartFX.Lite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace agenda2
{
	/// <summary>
	/// Record dialog for the ZriadSkola table. m_Form, m_DataRow, m_strTable and the
	/// BindText/BindNumber helpers are inherited from AgendaDialog.
	/// </summary>
	public class frmZriadSkola : AgendaDialog
	{
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.TextBox editNazov;

		/// <summary>
		/// Hidden by the constructor for every school type except "8", together with the update and
		/// file-load buttons.
		/// </summary>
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

		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox editICO;
		/// <summary>
		/// Bound to p_cymeza. Its current text also builds the addresses loaded into the three
		/// browser tabs, so a typed but unsaved value is already used there.
		/// </summary>
		private System.Windows.Forms.TextBox editCymeZa;
		private System.Windows.Forms.Label labelIdentifikator;
		private System.Windows.Forms.TabControl tabSkola;
		private System.Windows.Forms.TabPage tabKontakt;
		private System.Windows.Forms.TabPage tabPocty;
		private System.Windows.Forms.TextBox editPocetZiakov;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox editPocetChlapcov;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox editPocetDievcat;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Shows p_synchronizacia, which the parser stamps only after a web update. An empty text
		/// means the row was never synchronised over the web.
		/// </summary>
		private System.Windows.Forms.Label labelAktualizacia;
		private System.Windows.Forms.Button btnAktualizovat;
		private System.Windows.Forms.Label labelHeslo;
		/// <summary>
		/// Bound to p_heslo. The web request sends it, and it is the first password tried when an
		/// .azd file is opened.
		/// </summary>
		private System.Windows.Forms.TextBox editHeslo;

		/// <summary>
		/// These three pages are removed or re-added by SetBindings depending on whether p_cymeza
		/// is empty, because their content is addressed through that identifier.
		/// </summary>
		private System.Windows.Forms.TabPage tabStranka;
		private System.Windows.Forms.TabPage tabSprava;
		private System.Windows.Forms.TabPage tabRozvrh;
		/// <summary>
		/// Pie chart with one series. Point 0 is boys, point 1 is girls, and an optional point 2 is
		/// the remainder.
		/// </summary>
		private SoftwareFX.ChartFX.Lite.Chart chartPocetZiakov;
		private System.Windows.Forms.TextBox editEmail;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox editPocetKruzkov;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox pictureSchool;
		/// <summary>
		/// Shows p_cas_upload, the time the school side produced its data, taken from the
		/// cas_upload element.
		/// </summary>
		private System.Windows.Forms.Label labelCasUpload;
		private System.Windows.Forms.TabPage tabOdbory;
		/// <summary>
		/// Filled with RTF built in SetBindings: one bold study-field heading per ZriadOdbor row,
		/// followed by its counts for years 1 to 5.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtOdbory;
		private SoftwareFX.ChartFX.Lite.Chart chartOdbory;
		private System.Windows.Forms.Button btnSubor;

		/// <summary>
		/// Designer container, disposed in Dispose after the control tree.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The caller passes the main form. Its data manager, data set and current year are used
		/// throughout via m_Form.
		/// </summary>
		public frmZriadSkola(MainForm aForm)
		{
			InitializeComponent();
			m_Form=aForm;
			m_strTable="ZriadSkola";
			CancelButton=btnCancel;
			// Enter confirms the dialog only when the inherited m_bEnterAccepts flag is set;
			// Escape always maps to btnCancel.
			if (m_bEnterAccepts) AcceptButton=btnOK;
			InitAgendaDialogButtons();

			// For any school type other than "8", the password becomes read-only and every control
			// that starts an update or a new record is hidden. The dialog then only displays data
			// that is already stored.
			if (m_Form.m_DataManag.GetSchoolType()!="8")
			{
				editHeslo.ReadOnly=true;
				btnOKAndNew.Visible=false;
				btnAktualizovat.Visible=false;
				btnSubor.Visible=false;
				labelAktualizacia.Visible=false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// DisposeControls walks this form's control tree before the designer components are
			// released, and only for an explicit Dispose call, not for finalization.
			if (disposing)
			{
				AgendaDialog.DisposeControls(this.Controls);
				if (components != null) components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZriadSkola));
            this.labelNazov = new System.Windows.Forms.Label();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.editUlica = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.editObec = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.editPSC = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editICO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.editCymeZa = new System.Windows.Forms.TextBox();
            this.labelIdentifikator = new System.Windows.Forms.Label();
            this.tabSkola = new System.Windows.Forms.TabControl();
            this.tabKontakt = new System.Windows.Forms.TabPage();
            this.pictureSchool = new System.Windows.Forms.PictureBox();
            this.editEmail = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPocty = new System.Windows.Forms.TabPage();
            this.editPocetKruzkov = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chartPocetZiakov = new SoftwareFX.ChartFX.Lite.Chart();
            this.editPocetDievcat = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.editPocetChlapcov = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.editPocetZiakov = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabOdbory = new System.Windows.Forms.TabPage();
            this.chartOdbory = new SoftwareFX.ChartFX.Lite.Chart();
            this.rtOdbory = new System.Windows.Forms.RichTextBox();
            this.tabStranka = new System.Windows.Forms.TabPage();
            this.tabSprava = new System.Windows.Forms.TabPage();
            this.tabRozvrh = new System.Windows.Forms.TabPage();
            this.labelAktualizacia = new System.Windows.Forms.Label();
            this.btnAktualizovat = new System.Windows.Forms.Button();
            this.labelHeslo = new System.Windows.Forms.Label();
            this.editHeslo = new System.Windows.Forms.TextBox();
            this.labelCasUpload = new System.Windows.Forms.Label();
            this.btnSubor = new System.Windows.Forms.Button();
            this.tabSkola.SuspendLayout();
            this.tabKontakt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSchool)).BeginInit();
            this.tabPocty.SuspendLayout();
            this.tabOdbory.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNazov
            // 
            this.labelNazov.Location = new System.Drawing.Point(24, 64);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(88, 16);
            this.labelNazov.TabIndex = 1;
            this.labelNazov.Text = "Názov školy:";
            this.labelNazov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editNazov
            // 
            this.editNazov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editNazov.Location = new System.Drawing.Point(120, 64);
            this.editNazov.Name = "editNazov";
            this.editNazov.ReadOnly = true;
            this.editNazov.Size = new System.Drawing.Size(526, 20);
            this.editNazov.TabIndex = 8;
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(16, 470);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 12;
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
            this.btnOK.Location = new System.Drawing.Point(454, 470);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 20;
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
            this.btnCancel.Location = new System.Drawing.Point(558, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(128, 470);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 13;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(232, 470);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = "Ď&alší";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // editUlica
            // 
            this.editUlica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editUlica.Location = new System.Drawing.Point(88, 24);
            this.editUlica.Name = "editUlica";
            this.editUlica.ReadOnly = true;
            this.editUlica.Size = new System.Drawing.Size(522, 20);
            this.editUlica.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = "Ulica:";
            // 
            // editObec
            // 
            this.editObec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editObec.Location = new System.Drawing.Point(88, 48);
            this.editObec.Name = "editObec";
            this.editObec.ReadOnly = true;
            this.editObec.Size = new System.Drawing.Size(522, 20);
            this.editObec.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 24;
            this.label3.Text = "Obec:";
            // 
            // editPSC
            // 
            this.editPSC.Location = new System.Drawing.Point(88, 72);
            this.editPSC.Name = "editPSC";
            this.editPSC.ReadOnly = true;
            this.editPSC.Size = new System.Drawing.Size(128, 20);
            this.editPSC.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 26;
            this.label4.Text = "PSČ:";
            // 
            // editICO
            // 
            this.editICO.Location = new System.Drawing.Point(88, 96);
            this.editICO.Name = "editICO";
            this.editICO.ReadOnly = true;
            this.editICO.Size = new System.Drawing.Size(128, 20);
            this.editICO.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 29;
            this.label6.Text = "IČO:";
            // 
            // editCymeZa
            // 
            this.editCymeZa.Location = new System.Drawing.Point(120, 16);
            this.editCymeZa.Name = "editCymeZa";
            this.editCymeZa.Size = new System.Drawing.Size(152, 20);
            this.editCymeZa.TabIndex = 4;
            // 
            // labelIdentifikator
            // 
            this.labelIdentifikator.Location = new System.Drawing.Point(24, 16);
            this.labelIdentifikator.Name = "labelIdentifikator";
            this.labelIdentifikator.Size = new System.Drawing.Size(88, 16);
            this.labelIdentifikator.TabIndex = 31;
            this.labelIdentifikator.Text = "Identifikátor:";
            this.labelIdentifikator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabSkola
            // 
            this.tabSkola.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSkola.Controls.Add(this.tabKontakt);
            this.tabSkola.Controls.Add(this.tabPocty);
            this.tabSkola.Controls.Add(this.tabOdbory);
            this.tabSkola.Controls.Add(this.tabStranka);
            this.tabSkola.Controls.Add(this.tabSprava);
            this.tabSkola.Controls.Add(this.tabRozvrh);
            this.tabSkola.Location = new System.Drawing.Point(16, 96);
            this.tabSkola.Name = "tabSkola";
            this.tabSkola.SelectedIndex = 0;
            this.tabSkola.Size = new System.Drawing.Size(632, 366);
            this.tabSkola.TabIndex = 10;
            this.tabSkola.SelectedIndexChanged += new System.EventHandler(this.tabSkola_SelectedIndexChanged);
            // 
            // tabKontakt
            // 
            this.tabKontakt.Controls.Add(this.pictureSchool);
            this.tabKontakt.Controls.Add(this.editEmail);
            this.tabKontakt.Controls.Add(this.label11);
            this.tabKontakt.Controls.Add(this.editICO);
            this.tabKontakt.Controls.Add(this.label3);
            this.tabKontakt.Controls.Add(this.editPSC);
            this.tabKontakt.Controls.Add(this.editObec);
            this.tabKontakt.Controls.Add(this.label4);
            this.tabKontakt.Controls.Add(this.label6);
            this.tabKontakt.Controls.Add(this.label2);
            this.tabKontakt.Controls.Add(this.editUlica);
            this.tabKontakt.Location = new System.Drawing.Point(4, 22);
            this.tabKontakt.Name = "tabKontakt";
            this.tabKontakt.Size = new System.Drawing.Size(624, 340);
            this.tabKontakt.TabIndex = 0;
            this.tabKontakt.Text = "Kontakt";
            // 
            // pictureSchool
            // 
            this.pictureSchool.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureSchool.Location = new System.Drawing.Point(288, 88);
            this.pictureSchool.Name = "pictureSchool";
            this.pictureSchool.Size = new System.Drawing.Size(320, 240);
            this.pictureSchool.TabIndex = 32;
            this.pictureSchool.TabStop = false;
            // 
            // editEmail
            // 
            this.editEmail.Location = new System.Drawing.Point(88, 120);
            this.editEmail.Name = "editEmail";
            this.editEmail.ReadOnly = true;
            this.editEmail.Size = new System.Drawing.Size(184, 20);
            this.editEmail.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 31;
            this.label11.Text = "E-mail:";
            // 
            // tabPocty
            // 
            this.tabPocty.Controls.Add(this.editPocetKruzkov);
            this.tabPocty.Controls.Add(this.label12);
            this.tabPocty.Controls.Add(this.chartPocetZiakov);
            this.tabPocty.Controls.Add(this.editPocetDievcat);
            this.tabPocty.Controls.Add(this.label9);
            this.tabPocty.Controls.Add(this.editPocetChlapcov);
            this.tabPocty.Controls.Add(this.label8);
            this.tabPocty.Controls.Add(this.editPocetZiakov);
            this.tabPocty.Controls.Add(this.label7);
            this.tabPocty.Location = new System.Drawing.Point(4, 22);
            this.tabPocty.Name = "tabPocty";
            this.tabPocty.Size = new System.Drawing.Size(624, 340);
            this.tabPocty.TabIndex = 1;
            this.tabPocty.Text = "Počty žiakov";
            // 
            // editPocetKruzkov
            // 
            this.editPocetKruzkov.Location = new System.Drawing.Point(120, 152);
            this.editPocetKruzkov.Name = "editPocetKruzkov";
            this.editPocetKruzkov.ReadOnly = true;
            this.editPocetKruzkov.Size = new System.Drawing.Size(112, 20);
            this.editPocetKruzkov.TabIndex = 42;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(24, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 24);
            this.label12.TabIndex = 43;
            this.label12.Text = "Počet krúžkov:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chartPocetZiakov
            // 
            this.chartPocetZiakov.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartPocetZiakov.Chart3D = true;
            this.chartPocetZiakov.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Pie;
            this.chartPocetZiakov.Location = new System.Drawing.Point(248, 16);
            this.chartPocetZiakov.MarkerShape = SoftwareFX.ChartFX.Lite.MarkerShape.None;
            this.chartPocetZiakov.Name = "chartPocetZiakov";
            this.chartPocetZiakov.NSeries = 0;
            this.chartPocetZiakov.NValues = 0;
            this.chartPocetZiakov.Size = new System.Drawing.Size(360, 312);
            this.chartPocetZiakov.TabIndex = 41;
            // 
            // editPocetDievcat
            // 
            this.editPocetDievcat.Location = new System.Drawing.Point(120, 88);
            this.editPocetDievcat.Name = "editPocetDievcat";
            this.editPocetDievcat.ReadOnly = true;
            this.editPocetDievcat.Size = new System.Drawing.Size(112, 20);
            this.editPocetDievcat.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(24, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 24);
            this.label9.TabIndex = 32;
            this.label9.Text = "Počet dievčat:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editPocetChlapcov
            // 
            this.editPocetChlapcov.Location = new System.Drawing.Point(120, 56);
            this.editPocetChlapcov.Name = "editPocetChlapcov";
            this.editPocetChlapcov.ReadOnly = true;
            this.editPocetChlapcov.Size = new System.Drawing.Size(112, 20);
            this.editPocetChlapcov.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(24, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 24);
            this.label8.TabIndex = 30;
            this.label8.Text = "Počet chlapcov:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editPocetZiakov
            // 
            this.editPocetZiakov.Location = new System.Drawing.Point(120, 24);
            this.editPocetZiakov.Name = "editPocetZiakov";
            this.editPocetZiakov.ReadOnly = true;
            this.editPocetZiakov.Size = new System.Drawing.Size(112, 20);
            this.editPocetZiakov.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(24, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 24);
            this.label7.TabIndex = 28;
            this.label7.Text = "Počet žiakov:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabOdbory
            // 
            this.tabOdbory.Controls.Add(this.chartOdbory);
            this.tabOdbory.Controls.Add(this.rtOdbory);
            this.tabOdbory.Location = new System.Drawing.Point(4, 22);
            this.tabOdbory.Name = "tabOdbory";
            this.tabOdbory.Size = new System.Drawing.Size(624, 340);
            this.tabOdbory.TabIndex = 5;
            this.tabOdbory.Text = "Odbory";
            // 
            // chartOdbory
            // 
            this.chartOdbory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartOdbory.Chart3D = true;
            this.chartOdbory.Gallery = SoftwareFX.ChartFX.Lite.Gallery.Pie;
            this.chartOdbory.Location = new System.Drawing.Point(256, 16);
            this.chartOdbory.MarkerShape = SoftwareFX.ChartFX.Lite.MarkerShape.None;
            this.chartOdbory.Name = "chartOdbory";
            this.chartOdbory.NSeries = 0;
            this.chartOdbory.NValues = 0;
            this.chartOdbory.Size = new System.Drawing.Size(360, 312);
            this.chartOdbory.TabIndex = 42;
            // 
            // rtOdbory
            // 
            this.rtOdbory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rtOdbory.BackColor = System.Drawing.SystemColors.Control;
            this.rtOdbory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtOdbory.Location = new System.Drawing.Point(8, 8);
            this.rtOdbory.Name = "rtOdbory";
            this.rtOdbory.Size = new System.Drawing.Size(240, 328);
            this.rtOdbory.TabIndex = 0;
            this.rtOdbory.Text = "";
            // 
            // tabStranka
            // 
            this.tabStranka.Location = new System.Drawing.Point(4, 22);
            this.tabStranka.Name = "tabStranka";
            this.tabStranka.Size = new System.Drawing.Size(624, 340);
            this.tabStranka.TabIndex = 2;
            this.tabStranka.Text = "WWW stránka";
            // 
            // tabSprava
            // 
            this.tabSprava.Location = new System.Drawing.Point(4, 22);
            this.tabSprava.Name = "tabSprava";
            this.tabSprava.Size = new System.Drawing.Size(624, 340);
            this.tabSprava.TabIndex = 3;
            this.tabSprava.Text = "Hodnotiaca správa";
            // 
            // tabRozvrh
            // 
            this.tabRozvrh.Location = new System.Drawing.Point(4, 22);
            this.tabRozvrh.Name = "tabRozvrh";
            this.tabRozvrh.Size = new System.Drawing.Size(624, 340);
            this.tabRozvrh.TabIndex = 4;
            this.tabRozvrh.Text = "Rozvrh";
            // 
            // labelAktualizacia
            // 
            this.labelAktualizacia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAktualizacia.Location = new System.Drawing.Point(440, 16);
            this.labelAktualizacia.Name = "labelAktualizacia";
            this.labelAktualizacia.Size = new System.Drawing.Size(208, 16);
            this.labelAktualizacia.TabIndex = 33;
            this.labelAktualizacia.Text = "Aktualizácia:";
            this.labelAktualizacia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAktualizovat
            // 
            this.btnAktualizovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAktualizovat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnAktualizovat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAktualizovat.Location = new System.Drawing.Point(502, 36);
            this.btnAktualizovat.Name = "btnAktualizovat";
            this.btnAktualizovat.Size = new System.Drawing.Size(144, 24);
            this.btnAktualizovat.TabIndex = 6;
            this.btnAktualizovat.Text = "Aktualizovať &teraz";
            this.btnAktualizovat.UseVisualStyleBackColor = false;
            this.btnAktualizovat.Click += new System.EventHandler(this.btnAktualizovat_Click);
            // 
            // labelHeslo
            // 
            this.labelHeslo.Location = new System.Drawing.Point(24, 40);
            this.labelHeslo.Name = "labelHeslo";
            this.labelHeslo.Size = new System.Drawing.Size(88, 16);
            this.labelHeslo.TabIndex = 35;
            this.labelHeslo.Text = "Heslo:";
            this.labelHeslo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editHeslo
            // 
            this.editHeslo.Location = new System.Drawing.Point(120, 40);
            this.editHeslo.Name = "editHeslo";
            this.editHeslo.PasswordChar = '*';
            this.editHeslo.Size = new System.Drawing.Size(152, 20);
            this.editHeslo.TabIndex = 5;
            // 
            // labelCasUpload
            // 
            this.labelCasUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCasUpload.Location = new System.Drawing.Point(280, 16);
            this.labelCasUpload.Name = "labelCasUpload";
            this.labelCasUpload.Size = new System.Drawing.Size(184, 16);
            this.labelCasUpload.TabIndex = 36;
            this.labelCasUpload.Text = "Platnosť:";
            this.labelCasUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSubor
            // 
            this.btnSubor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnSubor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSubor.Location = new System.Drawing.Point(352, 36);
            this.btnSubor.Name = "btnSubor";
            this.btnSubor.Size = new System.Drawing.Size(144, 24);
            this.btnSubor.TabIndex = 37;
            this.btnSubor.Text = "Načítať zo &súboru";
            this.btnSubor.UseVisualStyleBackColor = false;
            this.btnSubor.Click += new System.EventHandler(this.btnSubor_Click);
            // 
            // frmZriadSkola
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(664, 502);
            this.Controls.Add(this.btnSubor);
            this.Controls.Add(this.labelCasUpload);
            this.Controls.Add(this.labelHeslo);
            this.Controls.Add(this.editHeslo);
            this.Controls.Add(this.editCymeZa);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.btnAktualizovat);
            this.Controls.Add(this.labelAktualizacia);
            this.Controls.Add(this.tabSkola);
            this.Controls.Add(this.labelIdentifikator);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.labelNazov);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(672, 536);
            this.Name = "frmZriadSkola";
            this.Text = "Škola";
            this.tabSkola.ResumeLayout(false);
            this.tabKontakt.ResumeLayout(false);
            this.tabKontakt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSchool)).EndInit();
            this.tabPocty.ResumeLayout(false);
            this.tabPocty.PerformLayout();
            this.tabOdbory.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
#endregion

		/// <summary>
		/// Runs again after every update, following ClearBindings, so each step must tolerate
		/// repeated calls. Tabs are added or removed only when needed, and any previous picture is
		/// disposed before a new one is loaded.
		/// </summary>
		public override void SetBindings()
		{
			if (!m_bWasInit)
			{
				m_bWasInit=true;
			}

			BindText(editCymeZa,"p_cymeza");
			BindText(editHeslo,"p_heslo");

			// A stored sync time together with a non-empty identifier locks editCymeZa, so later
			// updates keep addressing the same school. Without a sync time the identifier stays
			// editable even when filled.
			if (m_DataRow["p_synchronizacia"]!=DBNull.Value)
			{
				DateTime dt=(DateTime)m_DataRow["p_synchronizacia"];
				labelAktualizacia.Text="Aktualizácia: "+dt.ToString();
				if (m_DataRow["p_cymeza"].ToString()!="") editCymeZa.ReadOnly=true;
				else editCymeZa.ReadOnly=false;
			}
			else
			{
				labelAktualizacia.Text="";			
				editCymeZa.ReadOnly=false;
			}	
			// DBNull leaves the label empty rather than showing a default date.
			if (m_DataRow["p_cas_upload"]!=DBNull.Value)
			{
				DateTime dt=(DateTime)m_DataRow["p_cas_upload"];
				labelCasUpload.Text="Platnosť: "+dt.ToString();
			}
			else
			{
				labelCasUpload.Text="";
			}	

			BindText(editNazov,"p_nazov");
			BindText(editUlica,"p_ulica");
			BindText(editPSC,"p_psc");
			BindText(editICO,"p_ico");
			BindText(editObec,"p_obec");
			BindText(editEmail,"p_email");
			BindNumber(editPocetZiakov,"p_pocet_ziakov");
			BindNumber(editPocetChlapcov,"p_pocet_chlapcov");
			BindNumber(editPocetDievcat,"p_pocet_dievcat");


			// The chart appears only when both boy and girl counts exist. With ziakov 30, chlapcov
			// 12 and dievcat 15, the remainder is 3, giving three slices labelled 40%, 50% and
			// 10%.
			if (m_DataRow["p_pocet_chlapcov"]==DBNull.Value || m_DataRow["p_pocet_dievcat"]==DBNull.Value) chartPocetZiakov.Visible=false;
			else
			{
				int p_pocet_ziakov=(int)m_DataRow["p_pocet_ziakov"];
				int p_pocet_chlapcov=(int)m_DataRow["p_pocet_chlapcov"];
				int p_pocet_dievcat=(int)m_DataRow["p_pocet_dievcat"];

				// A missing or zero total falls back to boys plus girls, with a floor of 1 to keep
				// the percentage divisions nonzero. For 12 and 15 the total becomes 27 and the
				// legends read 44.4% and 55.6%; when both are 0 the total is 1 and every legend
				// reads 0%.
				if (p_pocet_ziakov<=0)
				{
					p_pocet_ziakov=Math.Max(p_pocet_chlapcov+p_pocet_dievcat,1);
				}
				// A remainder of zero or less, for example when the stored total is smaller than
				// boys plus girls, drops the third slice and its legend.
				int zvysok=p_pocet_ziakov-p_pocet_chlapcov-p_pocet_dievcat;

				// OpenData declares one series with 2 or 3 points. Value is indexed [series,
				// point], and Legend indexes match the point numbers.
				chartPocetZiakov.OpenData(COD.Values,1,zvysok>0?3:2);
				chartPocetZiakov.Value[0, 0] = (double)p_pocet_chlapcov;
				chartPocetZiakov.Value[0, 1] = (double)p_pocet_dievcat;
				if (zvysok>0) chartPocetZiakov.Value[0, 2] = (double)zvysok;
				chartPocetZiakov.CloseData(COD.Values);
				// The "0.#" format keeps at most one decimal, so 40.0 prints as "40" and 44.444
				// prints as "44.4".
				chartPocetZiakov.Legend[0]="Chlapcov: "+String.Format("{0:0.#}",100.0*p_pocet_chlapcov/p_pocet_ziakov)+"%";
				chartPocetZiakov.Legend[1]="Dievčat: "+String.Format("{0:0.#}",100.0*p_pocet_dievcat/p_pocet_ziakov)+"%";
				if (zvysok>0) chartPocetZiakov.Legend[2]="Zvyšok: "+String.Format("{0:0.#}",100.0*zvysok/p_pocet_ziakov)+"%";
				chartPocetZiakov.LegendBox = true;
				chartPocetZiakov.Visible=true;
			}
			
			// The handler ignores its arguments. Calling it directly loads the browser content for
			// whichever tab is selected when the record changes.
			tabSkola_SelectedIndexChanged(null,null);

			// The Contains checks make repeated calls idempotent. A page that is re-added is
			// appended after the existing pages, so the tab order can differ from the designer
			// order.
			if (m_DataRow["p_cymeza"].ToString()=="") 
			{
				if (tabSkola.TabPages.Contains(tabStranka)) tabSkola.TabPages.Remove(tabStranka);
				if (tabSkola.TabPages.Contains(tabSprava)) tabSkola.TabPages.Remove(tabSprava);
				if (tabSkola.TabPages.Contains(tabRozvrh)) tabSkola.TabPages.Remove(tabRozvrh);
			}
			else
			{
				if (!tabSkola.TabPages.Contains(tabStranka)) tabSkola.TabPages.Add(tabStranka);
				if (!tabSkola.TabPages.Contains(tabSprava)) tabSkola.TabPages.Add(tabSprava);
				if (!tabSkola.TabPages.Contains(tabRozvrh)) tabSkola.TabPages.Add(tabRozvrh);
			}

			// A row without an ID, such as a new unsaved record, has no child rows, so the club
			// count, field list and field chart are cleared instead.
			if (m_DataRow["ZriadSkolaID"]!=DBNull.Value) 
			{
				// The filter string is built by concatenating the numeric ID. Only the count of
				// matching ZriadKruzok rows is shown, not their contents.
				int pocet=m_Form.GetDataSet().ZriadKruzok.Select("ZriadSkolaID="+m_DataRow["ZriadSkolaID"]).Length;
				editPocetKruzkov.Text=pocet.ToString();

				// Rows are sorted by p_nazov, so the RTF list, chart points and legends all follow
				// the same alphabetical order.
				MainDataSet.ZriadOdborRow[] rows=(MainDataSet.ZriadOdborRow[])m_Form.GetDataSet().ZriadOdbor.Select("ZriadSkolaID="+m_DataRow["ZriadSkolaID"],"p_nazov");
				if (rows.Length>0)
				{
					chartOdbory.OpenData(COD.Values,1,rows.Length);
				
					StringBuilder sb=new StringBuilder();
					// The \cpg852 control word declares the code page for the RTF text. The
					// assembled string passes through Tools.StringToRtfString before it reaches
					// the control.
					sb.Append(@"{\rtf1\cpg852 ");
					int i=0;
					foreach (MainDataSet.ZriadOdborRow row in rows)
					{
						// An empty or whitespace-only code is left out, so the heading shows just
						// the name with no empty parentheses.
						string kod=row["p_kod"].ToString().Trim();

						
						sb.Append(@"{\b "+row["p_nazov"].ToString());
						if (kod!="") sb.Append(" ("+kod+")");
						sb.Append(@"}\par ");
						sb.Append("1.: "+row["p_rocnik1"].ToString());
						sb.Append(", 2.: "+row["p_rocnik2"].ToString());
						sb.Append(", 3.: "+row["p_rocnik3"].ToString());
						sb.Append(", 4.: "+row["p_rocnik4"].ToString());
						sb.Append(", 5.: "+row["p_rocnik5"].ToString());
						sb.Append(@"\par \par ");

						// Chart point i and legend i come from the same row. The legend repeats
						// the raw count in the "0.#" format, for example "Name: 25".
						int p_pocet=row.p_pocet;
						chartOdbory.Value[0, i] = (double)p_pocet;
						chartOdbory.Legend[i]=row["p_nazov"].ToString()+": "+String.Format("{0:0.#}",(double)p_pocet);

						i++;
						
					}
					sb.Append("}");

					// Text is reset before Rtf is assigned, so content from the previously shown
					// school never remains.
					rtOdbory.Text="";
					rtOdbory.Rtf=Tools.StringToRtfString(sb.ToString());

					chartOdbory.CloseData(COD.Values);
					chartOdbory.LegendBox = true;
					chartOdbory.Visible=true;
				}
				else
				{
					rtOdbory.Text="";
					chartOdbory.Visible=false;
				}
			}
			else 
			{
				editPocetKruzkov.Text="";
				rtOdbory.Text="";
				chartOdbory.Visible=false;
			}	

			// The old image is disposed on each call, because SetBindings runs again after every
			// update.
			if (pictureSchool.Image!=null) 
			{
				pictureSchool.Image.Dispose();
				pictureSchool.Image=null;
			}
			// The picture path for index 0 is looked up by table name and row ID. This is the same
			// file that the parser's photo section may download or overwrite.
			string fname=Tools.GetTabulkaPicture("ZriadSkola",(int)m_DataRow["ZriadSkolaID"],0);
			if ((fname!="")&&File.Exists(fname))
			{
				// Copying into a new Bitmap and disposing the FromFile image releases the file
				// handle, so a later photo download can overwrite that file.
				using (Image img=Image.FromFile(fname)) pictureSchool.Image=new Bitmap(img);
			}	
		}

		/// <summary>
		/// Clears exactly the eleven bindings SetBindings creates. AktualizovatSkolu(bool) calls
		/// this before rewriting the row and calls SetBindings afterwards.
		/// </summary>
		public override void ClearBindings()
		{
			editCymeZa.DataBindings.Clear();
			editHeslo.DataBindings.Clear();
			editNazov.DataBindings.Clear();
			editUlica.DataBindings.Clear();
			editPSC.DataBindings.Clear();
			editICO.DataBindings.Clear();
			editObec.DataBindings.Clear();
			editEmail.DataBindings.Clear();
			editPocetZiakov.DataBindings.Clear();
			editPocetChlapcov.DataBindings.Clear();
			editPocetDievcat.DataBindings.Clear();
		}

		/// <summary>
		/// A new record takes a fresh ID from the data manager and is tied to the year currently
		/// open in the main form.
		/// </summary>
		public override void SetIDs()
		{
			m_DataRow["ZriadSkolaID"]=m_Form.m_DataManag.GetNewID();
			m_DataRow["YearID"]=m_Form.m_CurrentYear;
		}

		/// <summary>
		/// No checks beyond the base class; every input is accepted.
		/// </summary>
		public override bool ValidateControlsEx()
		{
			return true;
		}
		
		/// <summary>
		/// pouziCymeza true means fetch from the web by identifier, false means load an .azd file.
		/// The steps are: rights check, save pending edits, year confirmation, unbind, update,
		/// rebind.
		/// </summary>
		private void AktualizovatSkolu(bool pouziCymeza)
		{
			// Read rights on everything are required. Without them a message is shown and nothing
			// is saved or fetched.
			if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL)) 
			{
				m_Form.m_UserRights.MessageBoxNoRight(this);
				return;
			}

			// Pending edits, such as a newly typed identifier or password, are written into the
			// row first, because the update reads them from the row and not from the controls.
			if (!UpdateChanges()) return;

			// When the open year differs from the year the data manager computes, only an explicit
			// Yes continues; No and Cancel both abort.
			if (m_Form.m_CurrentYear != m_Form.m_DataManag.RecalcSchoolYearZriadovatel())
			{
				DialogResult result = evberaMessageBox.Show(this, "Aktualizujete údaje z neaktuálneho školského roku. Chcete pokračovať?", "evbeRa Agenda - Otázka",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if (result!=DialogResult.Yes) return;
			}

			// Bindings are removed before the row is rewritten, then restored by SetBindings so
			// the controls show the new values.
			ClearBindings();

			// m_DataRow is a view over the row; its Row is cast to the typed ZriadSkolaRow that
			// the static routines expect.
			AktualizovatSkoluSuborCiWeb(this,m_Form,(MainDataSet.ZriadSkolaRow)m_DataRow.Row,pouziCymeza);

			SetBindings();
		}

		/// <summary>
		/// Returns true only when data was actually parsed into zsr. The file branch returns false
		/// for a cancelled dialog, an unreadable file, or a password the user gave up on.
		/// </summary>
		private static bool AktualizovatSkoluSuborCiWeb(IWin32Window owner,MainForm m_Form, MainDataSet.ZriadSkolaRow zsr,bool pouziCymeza)
		{
			// File branch: a file dialog filtered to .azd, then decryption, then the shared parser
			// with zCymezaWebu false, so no sync time is stamped.
			if (!pouziCymeza)
			{
				OpenFileDialog od=new OpenFileDialog();
				od.Filter="AZD súbor - Agenda Zriaďovateľ Dáta (*.azd)|*.azd|Všetky súbory (*.*)|*.*";
				DialogResult result=od.ShowDialog(owner);
				if (result==DialogResult.OK)
				{
					string fname=od.FileName;

					// When reading fails, the error is logged and shown, data stays null, and
					// control falls through to return false.
					byte[] data=null;
					try
					{
						data=Tools.ReadFile(fname);
					}
					catch (Exception e)
					{
						Tools.EvidujCrash(e);

						evberaMessageBox.Show(owner,"Nepodarilo sa prečítať súbor."
							,"evbeRa Agenda - Chybové hlásenie");							

					}
					if (data!=null)
					{
						// The password stored on the row is tried first, so a previously accepted
						// password opens the next file without a prompt.
						string pass=zsr["p_heslo"].ToString();
						byte[] input=frmWWW_Export.tdunc(data,pass,true,true);
						// A null result means the data could not be opened with pass. The user is
						// asked again, with the prompt pre-filled with the last attempt, until
						// decryption succeeds or the user cancels.
						while (input==null)
						{
							InputBox dlg=new InputBox("Heslo na odkryptovanie súboru");
							dlg.SetPassword();
							DialogResult result2=dlg.Edit("Zadajte heslo na odkryptovanie súboru zo školy",pass);
							pass=dlg.m_Input;
							dlg.Dispose();
							// Cancelling the prompt leaves input null, which skips the parse and
							// returns false.
							if (result2!=DialogResult.OK) break;
							input=frmWWW_Export.tdunc(data,pass,true,true);
							// After another wrong password, OK loops back to the prompt and Cancel
							// gives up.
							if (input==null)
							{
								if (evberaMessageBox.Show(owner,"Súbor sa nepodarilo so zadaným heslom odkryptovať. Zvoľte prosím správne heslo."
									,"evbeRa Agenda - Oznam",MessageBoxButtons.OKCancel)==DialogResult.Cancel) break;
							}
						}						

						// The decrypted bytes are parsed with silent false, so a message element
						// from the sender is shown to the user.
						if (input!=null)
						{
							bool result2=AktualizovatSkolu(m_Form,zsr,false,input,pouziCymeza);
							if (result2)
							{
								// A different password that worked is saved only after a
								// successful parse, so the next file from the same school opens
								// with it directly.
								if (pass!=zsr["p_heslo"].ToString())
								{
									zsr.p_heslo=pass;
									m_Form.m_DataManag.UpdateDataRowSimple(zsr);
								}

								evberaMessageBox.Show(owner,"Aktualizácia úspešne prebehla."
									,"evbeRa Agenda - Oznam",MessageBoxButtons.OK,"ok",1500);							
							}
							else
							{
								evberaMessageBox.Show(owner,"Nepodarilo sa načítať údaje. Skontrolujte, či bol zvolený správny súbor, ktorý dodala škola."
									,"evbeRa Agenda - Chybové hlásenie");							
							}
							return result2;
						}
					}
				}
				// Reached by every file-branch path that did not parse data.
				return false;
			}

			// Web branch. The wait cursor covers the whole request and parse, and message elements
			// in the reply are shown because silent is false.
			m_Form.BeginWaitCursor();
			bool b=AktualizovatSkolu(m_Form,zsr,false);
			m_Form.EndWaitCursor();
			if (b)
			{
				evberaMessageBox.Show(owner,"Aktualizácia úspešne prebehla."
					,"evbeRa Agenda - Oznam",MessageBoxButtons.OK,"ok",1500);							
			}
			else
			{
				evberaMessageBox.Show(owner,"Nepodarilo sa prevziať údaje."
					,"evbeRa Agenda - Chybové hlásenie");							
			}
			return b;
		}

		/// <summary>
		/// Checks the control text rather than the row. The private method then saves that text
		/// into the row through UpdateChanges before fetching.
		/// </summary>
		private void btnAktualizovat_Click(object sender,System.EventArgs e)
		{
			// Without an identifier no web address can be built, so the user is told and nothing
			// is saved.
			if (editCymeZa.Text=="")
			{
				evberaMessageBox.Show(this,"Nie je možné automaticky aktualizovať údaje pre túto školu. Nie je zadaný cymeza identifikátor školy."
					,"evbeRa Agenda - Oznam");
				return;
			}

			AktualizovatSkolu(true);
		}

		/// <summary>
		/// Loading from a file needs administrator rights and the global file-transfer switch;
		/// either check shows its own message and stops.
		/// </summary>
		private void btnSubor_Click(object sender,System.EventArgs e)
		{
			if (!m_Form.CheckAdmin(this)) return;

			if (!CheckZriadovatelSuborEnabled(m_Form)) return;

			AktualizovatSkolu(false);
		}

		/// <summary>
		/// Web update for one school. Returns false for an empty identifier, a failed connection,
		/// or any exception; otherwise it returns the parser's result.
		/// </summary>
		public static bool AktualizovatSkolu(MainForm m_Form,MainDataSet.ZriadSkolaRow m_DataRow,bool silent)
		{
			Tools.debugWebConnection=true;
			try
			{
				// The register's cached school data is invalidated up front, because the parse
				// below may change it.
				if (m_Form.m_RegisterZiakov!=null) m_Form.m_RegisterZiakov.InvalidateZriadSkola();

				string cymeza=m_DataRow["p_cymeza"].ToString();

				// No request is attempted for a school without an identifier, which is how
				// AktualizujVsetky counts such rows as failures.
				if (cymeza=="") return false;

				Tools.EvidujRunLog("Začiatok aktualizácie školy: "+cymeza);

				ArrayList col=new ArrayList();
				// Each post field is an object array of value, field name, type constant and a
				// null last slot. The fields are program version, the stored password as "p", and
				// the open year as "y".
				col.Add(new object[]{Tools.GetVersionNum(),"verzia",TELVOTORTools.STRING,null});
				col.Add(new object[]{m_DataRow["p_heslo"].ToString(),"p",TELVOTORTools.STRING,null});
				// "u" carries the last known upload time, in datum_db format, only when one is
				// stored.
				if (!m_DataRow.Isp_cas_uploadNull()) col.Add(new object[]{DataProp.GetDatumPropertyValue(m_DataRow.p_cas_upload,"datum_db"),"u",TELVOTORTools.STRING,null});
				col.Add(new object[]{m_Form.m_CurrentYear+"","y",TELVOTORTools.STRING,null});
				// The list is replaced by its compressed form before sending.
				col=TELVOTORTools.CompressPostValues(col);

				// The address is built from the identifier as a subdomain and passed through
				// WebSluzby.Adresa before use.
				string request=WebSluzby.Adresa("https://"+cymeza+".cymeza.org/sprava/data");
				byte[] response=null;
				try
				{
					response=TELVOTORTools.UploadData(request,col,Encoding.UTF8);
				}
                catch (Exception e)
                {
					// On a connection failure the error is logged and the user may choose a second
					// transport. The default button is the second one, No.
					Tools.EvidujCrash(e,"AktualizovatSkolu");
                    if (DialogResult.Yes==evberaMessageBox.Show(m_Form,"So serverom sa nepodarilo spojiť. Stlačte Áno, ak chcete aby sa vyskúšal druhý spôsob komunikácie alebo Nie, ak chcete skúsiť neskôr."
                        ,"evbeRa Agenda - Oznam",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2))
                    {
                        // The fallback sends the same request and fields through
                        // Tools.PosliExplorerom. Its own failure is only logged, and no reply
                        // comes back here for parsing.
                        try
                        {
                            Tools.PosliExplorerom(request, col, true, false, Encoding.UTF8, "Komunikácia zriaďovateľa so školou");
                        }
                        catch (Exception e2)
                        {
                            Tools.EvidujCrash(e2, "posielanie explorerom");
                        }
                    }
                    // Every connection failure returns false, including after the fallback,
                    // because there is no response to parse.
                    return false;
				}

				// The web reply goes through the same parser as a decrypted file.
				// zCymezaWebu=true is what makes the sync time get stamped.
				return AktualizovatSkolu(m_Form,m_DataRow,silent,response,true);
			}
			catch (Exception e)
			{
				// Any other exception, for example from building the post fields, is logged and
				// reported as failure.
				Tools.EvidujCrash(e,"Aktualizuj skolu");
				return false;
			}
		}

		/// <summary>
		/// Parses a school XML payload into m_DataRow and its child tables. silent suppresses
		/// message display, and zCymezaWebu marks a web reply, which alone gets a sync time.
		/// Returns true after a full data update or an accepted message.
		/// </summary>
		public static bool AktualizovatSkolu(MainForm m_Form,MainDataSet.ZriadSkolaRow m_DataRow,bool silent,byte[] odpoved,bool zCymezaWebu)
		{
			try
			{
				// Invalidated again because this overload is also called directly by the file
				// import and the export loopback.
				if (m_Form.m_RegisterZiakov!=null) m_Form.m_RegisterZiakov.InvalidateZriadSkola();

				// The ID is read once and used as the foreign key for every child row inserted
				// below.
				int ZriadSkolaID=m_DataRow.ZriadSkolaID;
				string cymeza=m_DataRow["p_cymeza"].ToString();

				//ak su data gzip komprimovane
				if (odpoved!=null && odpoved.Length>4 && odpoved[0]=='G' && odpoved[1]=='Z' && odpoved[2]=='I' && odpoved[3]=='P')
				{
					// The first four bytes are an ASCII marker and are skipped; the rest is a gzip
					// stream.
					ICSharpCode.SharpZipLib.GZip.GZipInputStream inputS=new ICSharpCode.SharpZipLib.GZip.GZipInputStream(new MemoryStream(odpoved,4,odpoved.Length-4));
					MemoryStream outputS=new MemoryStream();
					// Reads 4096-byte chunks until Read returns 0. A 10000-byte payload arrives as
					// 4096, 4096 and 1808 bytes.
					while (true)
					{
						byte[] b=new byte[4096];
						int readed=inputS.Read(b,0,4096);
						if (readed<=0) break;
                        outputS.Write(b, 0, readed);
					}
					// From here on, odpoved holds the plain bytes, whether or not they were
					// compressed.
					odpoved=outputS.ToArray();
				}

				// The payload is decoded as UTF-8 XML.
				string str=Encoding.UTF8.GetString(odpoved);
				XmlDocument dom=new XmlDocument();

				XmlTextReader reader=new XmlTextReader(new StringReader(str));
				// With no XmlResolver, external references in the document are not fetched.
				reader.XmlResolver=null;
				// Only the first top-level node is read, and it becomes root.
				XmlNode root=dom.ReadNode(reader);

				//sprava pre ucitela
				if (root.Name=="message")
				{
					// The school identifier prefixes the text, so bulk runs can tell schools
					// apart; AktualizujVsetky passes silent true and suppresses it.
					if (!silent)
					{
						evberaMessageBox.Show("Škola: "+cymeza+" - "+root.InnerText);
					}

					// uloz tracks whether p_stav_priprav or p_verzia changed, so the row is
					// written only when needed.
					bool uloz=false;
					XmlAttribute msgidA=root.Attributes["msgid"];				
					if (msgidA!=null)
					{
						// A missing or non-numeric msgid yields -1 and is ignored. Any value of 0
						// or more is stored in p_stav_priprav when it differs or was null.
						int msgid=Tools.StrToInt(msgidA.InnerText,-1);
						if (msgid>=0)
						{
							// A null status counts as a change, so the first message always
							// records its msgid.
							if (m_DataRow.Isp_stav_pripravNull() || m_DataRow.p_stav_priprav!=msgid)
							{
								m_DataRow.p_stav_priprav=msgid;
								uloz=true;
							}
						}
					}

					XmlAttribute versionA=root.Attributes["verzia"];				
					// The version is stored only when the attribute is non-empty and differs from
					// p_verzia.
					if (versionA!=null && versionA.InnerText!=null && versionA.InnerText!="" && m_DataRow["p_verzia"].ToString()!=versionA.InnerText)
					{
						m_DataRow.p_verzia=versionA.InnerText;
						uloz=true;
					}
					// The row is saved only when a field changed; no child table is touched for a
					// message reply.
					if (uloz) m_Form.m_DataManag.UpdateDataRowSimple(m_DataRow);

					if (msgidA!=null && msgidA.InnerText=="1") return true; //len pri ok hlasenie vo vrati true
					return false;
				}

				// Every child of root is handled in document order. Unknown element names fall
				// through the switch and are skipped.
				XmlNode node=root.FirstChild;

				// This scratch row is never added to the table; it only collects scalar fields.
				// Columns left as DBNull are not copied later, so a field missing from the payload
				// keeps its old value.
				MainDataSet.ZriadSkolaRow zs_row=m_Form.GetDataSet().ZriadSkola.NewZriadSkolaRow();
				// One flag per child table. A flag is set only after its section finishes, and
				// only flagged tables are written to the database at the end.
				bool ZriadKruzok=false;
				bool ZriadObec=false;
				bool ZriadOdbor=false;
				bool ZriadStudent=false;
				bool ZriadUcebna=false;
				bool ZriadUcebnyPlan=false;
				bool ZriadRocnikStatistika=false;
				bool ZriadUcitel=false;


				while (node!=null)
				{
					// Each section has its own try, so one bad element is logged and parsing
					// continues with the next sibling. For example, a non-numeric pocet_ziakov
					// makes Int32.Parse throw and leaves that field unset.
					try
					{
					switch (node.Name)
					{
						case "nazov":
						{
							zs_row.p_nazov=node.InnerText.Trim();
							// A name longer than the column limit is cut: with a limit of 100, a
							// 130-character name keeps its first 100 characters. A limit of zero
							// or less means no cut.
							int max=m_Form.m_DataDef.GetStringMaxLength("ZriadSkola","p_nazov");
							if (max>0 && zs_row.p_nazov.Length>max) zs_row.p_nazov=zs_row.p_nazov.Substring(0,max);
							break;
						}
						case "email":
						{
							zs_row.p_email=node.InnerText.Trim();
							break;
						}
						case "ulica":
						{
							zs_row.p_ulica=node.InnerText.Trim();
							break;
						}
						case "psc":
						{
							zs_row.p_psc=node.InnerText.Trim();
							break;
						}
						case "obec":
						{
							zs_row.p_obec=node.InnerText.Trim();
							break;
						}
						case "ico":
						{
							zs_row.p_ico=node.InnerText.Trim();
							break;
						}
						case "pocet_ziakov":
						{
							// Int32.Parse throws on empty or non-numeric text; the catch below
							// skips only this field.
							zs_row.p_pocet_ziakov=Int32.Parse(node.InnerText.Trim());
							break;
						}
						case "pocet_chlapcov":
						{
							zs_row.p_pocet_chlapcov=Int32.Parse(node.InnerText.Trim());
							break;
						}
						case "pocet_dievcat":
						{
							zs_row.p_pocet_dievcat=Int32.Parse(node.InnerText.Trim());
							break;
						}
						case "cas_upload":
						{
							// The upload time is parsed with Tools.ParseDateTime. SetBindings
							// shows the stored value in labelCasUpload.
							zs_row.p_cas_upload=Tools.ParseDateTime(node.InnerText.Trim());
							break;
						}
						case "verzia":
						{
							zs_row.p_verzia=node.InnerText.Trim();
							break;
						}
						case "druh":
						{
							zs_row.p_druh_skoly=node.InnerText.Trim();
							break;
						}
						// Each list section replaces, rather than merges, all rows of this school
						// in its table. A section absent from the payload leaves that table
						// unchanged.
						case "kruzky":
						{
							//najskor odstrani vsetky existujuce krozky skoly
							DataRow[] rows=m_Form.GetDataSet().ZriadKruzok.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								// Only children with the expected element name become rows; any
								// other child is ignored.
								if (subNode.Name!="kruzok") continue;

								MainDataSet.ZriadKruzokRow zk_row=m_Form.GetDataSet().ZriadKruzok.NewZriadKruzokRow();
								zk_row.ZriadKruzokID=m_Form.m_DataManag.GetNewID();
								zk_row.YearID=m_Form.m_CurrentYear;
								zk_row.ZriadSkolaID=ZriadSkolaID;
								// meno and pocet are dereferenced without a null test, unlike the
								// optional elements elsewhere, which are tested first.
								zk_row.p_meno=XMLTools.GetSubNode(subNode,"meno").InnerText.Trim();
								zk_row.p_pocet=Int32.Parse(XMLTools.GetSubNode(subNode,"pocet").InnerText.Trim());
								m_Form.GetDataSet().ZriadKruzok.AddZriadKruzokRow(zk_row);
							}
							ZriadKruzok=true;
							break;
						}
						case "obce":
						{
							// Towns with pupil counts. The name is optional and defaults to empty,
							// while pocet_ziakov is required.
							DataRow[] rows=m_Form.GetDataSet().ZriadObec.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="obec") continue;

								MainDataSet.ZriadObecRow zo_row=m_Form.GetDataSet().ZriadObec.NewZriadObecRow();
								zo_row.ZriadObecID=m_Form.m_DataManag.GetNewID();
								zo_row.YearID=m_Form.m_CurrentYear;
								zo_row.ZriadSkolaID=ZriadSkolaID;
								XmlNode subsubNode=XMLTools.GetSubNode(subNode,"nazov");
								zo_row.p_obec=subsubNode!=null?subsubNode.InnerText.Trim():"";
								// -1 is the default for non-numeric text and means leave p_okres
								// unset. The export writes 0 for pupils with no district, and 0 is
								// stored as it is.
								int okr=Tools.StrToInt(XMLTools.GetSubNode(subNode,"okres").InnerText.Trim(),-1);
								if (okr!=-1) zo_row.p_okres=okr;

								zo_row.p_pocet_ziakov=Int32.Parse(XMLTools.GetSubNode(subNode,"pocet_ziakov").InnerText.Trim());
								m_Form.GetDataSet().ZriadObec.AddZriadObecRow(zo_row);
							}
							ZriadObec=true;
							break;
						}
						case "odbory":
						{
							// Study fields. These rows feed the list and pie chart in SetBindings,
							// which reads p_nazov, p_kod, p_pocet and p_rocnik1 to p_rocnik5.
							DataRow[] rows=m_Form.GetDataSet().ZriadOdbor.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="odbor") continue;

								MainDataSet.ZriadOdborRow zo_row=m_Form.GetDataSet().ZriadOdbor.NewZriadOdborRow();
								zo_row.ZriadOdborID=m_Form.m_DataManag.GetNewID();
								zo_row.YearID=m_Form.m_CurrentYear;
								zo_row.ZriadSkolaID=ZriadSkolaID;
								zo_row.p_nazov=XMLTools.GetSubNode(subNode,"meno").InnerText.Trim();
								zo_row.p_kod=XMLTools.GetSubNode(subNode,"kod").InnerText.Trim();
								// The total and the per-year counts default to 0 on bad text
								// instead of throwing, so one malformed number does not drop the
								// field. r1 to r5 map to years 1 to 5.
								zo_row.p_pocet=Tools.StrToInt(XMLTools.GetSubNode(subNode,"pocet").InnerText.Trim(),0);
								zo_row.p_rocnik1=Tools.StrToInt(XMLTools.GetSubNode(subNode,"r1").InnerText.Trim(),0);
								zo_row.p_rocnik2=Tools.StrToInt(XMLTools.GetSubNode(subNode,"r2").InnerText.Trim(),0);
								zo_row.p_rocnik3=Tools.StrToInt(XMLTools.GetSubNode(subNode,"r3").InnerText.Trim(),0);
								zo_row.p_rocnik4=Tools.StrToInt(XMLTools.GetSubNode(subNode,"r4").InnerText.Trim(),0);
								zo_row.p_rocnik5=Tools.StrToInt(XMLTools.GetSubNode(subNode,"r5").InnerText.Trim(),0);

								// The two specialisation elements are optional and left unset when
								// absent.
								XmlNode sub3Node=XMLTools.GetSubNode(subNode,"zameranie");
								if (sub3Node!=null) zo_row.p_zameranie=sub3Node.InnerText.Trim();
								sub3Node=XMLTools.GetSubNode(subNode,"zameranie_kod");
								if (sub3Node!=null) zo_row.p_zameranie_kod=sub3Node.InnerText.Trim();

								m_Form.GetDataSet().ZriadOdbor.AddZriadOdborRow(zo_row);
							}
							ZriadOdbor=true;
							break;
						}
						case "ucebne":
						{
							// Classrooms. The export writes DBNull values as empty strings, so an
							// empty kapacita leaves the column unset instead of storing 0.
							DataRow[] rows=m_Form.GetDataSet().ZriadUcebna.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="ucebna") continue;

								MainDataSet.ZriadUcebnaRow zu_row=m_Form.GetDataSet().ZriadUcebna.NewZriadUcebnaRow();
								zu_row.ZriadUcebnaID=m_Form.m_DataManag.GetNewID();
								zu_row.ZriadSkolaID=ZriadSkolaID;
								zu_row.YearID=m_Form.m_CurrentYear;
								zu_row.p_nazov=XMLTools.GetSubNode(subNode,"meno").InnerText.Trim();
								// The other size and usage elements are each optional, with 0 or
								// 0.0 used when the text does not parse.
								string kapacita=XMLTools.GetSubNode(subNode,"kapacita").InnerText.Trim();
								if (kapacita!="") zu_row.p_kapacita=Tools.StrToInt(kapacita,0);
								
								XmlNode sub2Node=XMLTools.GetSubNode(subNode,"typ");
								if (sub2Node!=null) zu_row.p_typ=Tools.StrToInt(sub2Node.InnerText.Trim(),0);
								sub2Node=XMLTools.GetSubNode(subNode,"m2");
								if (sub2Node!=null) zu_row.p_velkost_m2=Tools.StrToDouble(sub2Node.InnerText.Trim(),0.0);
								sub2Node=XMLTools.GetSubNode(subNode,"m3");
								if (sub2Node!=null) zu_row.p_velkost_m3=Tools.StrToDouble(sub2Node.InnerText.Trim(),0.0);
								sub2Node=XMLTools.GetSubNode(subNode,"vyuzitie");
								if (sub2Node!=null) zu_row.p_vyuzitie=Tools.StrToInt(sub2Node.InnerText.Trim(),0);

								m_Form.GetDataSet().ZriadUcebna.AddZriadUcebnaRow(zu_row);
							}
							ZriadUcebna=true;
							break;
						}
						case "ucebne_plany":
						{
							// Curriculum plans, one row per plan, holding the number of classes
							// and pupils as grouped by the export.
							DataRow[] rows=m_Form.GetDataSet().ZriadUcebnyPlan.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="plan") continue;

								MainDataSet.ZriadUcebnyPlanRow zu_row=m_Form.GetDataSet().ZriadUcebnyPlan.NewZriadUcebnyPlanRow();
								zu_row.ZriadUcebnyPlanID=m_Form.m_DataManag.GetNewID();
								zu_row.YearID=m_Form.m_CurrentYear;
								zu_row.ZriadSkolaID=ZriadSkolaID;
								XmlNode subsubNode=XMLTools.GetSubNode(subNode,"id");
								// A missing id, or one that does not parse, gives -1 and leaves
								// p_ucebny_plan unset.
								int ucebnyplan=subsubNode!=null?Tools.StrToInt(subsubNode.InnerText.Trim(),-1):-1;
								if (ucebnyplan!=-1) zu_row.p_ucebny_plan=ucebnyplan;

								// pocet_tried and pocet_ziakov are required and parsed strictly.
								zu_row.p_pocet_tried=Int32.Parse(XMLTools.GetSubNode(subNode,"pocet_tried").InnerText.Trim());
								zu_row.p_pocet_ziakov=Int32.Parse(XMLTools.GetSubNode(subNode,"pocet_ziakov").InnerText.Trim());
								m_Form.GetDataSet().ZriadUcebnyPlan.AddZriadUcebnyPlanRow(zu_row);
							}
							ZriadUcebnyPlan=true;
							break;
						}
						// The photo step has its own try, so a failed download is logged under its
						// own tag without affecting the other sections.
						case "photo":
						{
							try
							{
								string photo_url=XMLTools.GetSubNode(node,"url").InnerText.Trim();
								DateTime photo_dt=Tools.ParseDateTime(XMLTools.GetSubNode(node,"datetime").InnerText.Trim());
						
								string dirname=Tools.GetTabulkaPicturesDir("ZriadSkola");
								// The table-level picture folder is created before the per-school
								// folder inside it.
								if (!Directory.Exists(dirname)) Directory.CreateDirectory(dirname);
								dirname=Tools.GetTabulkaPicturesDir("ZriadSkola",ZriadSkolaID);
								if (!Directory.Exists(dirname)) Directory.CreateDirectory(dirname);

								string fname=Tools.GetTabulkaPicture("ZriadSkola",ZriadSkolaID,0);
								// A download happens when there is no local file, or when the
								// local file's last write time is earlier than the photo time sent
								// in the payload.
								bool download=false;
								if (fname=="" || !File.Exists(fname)) 
								{
									download=true;
								}
								if (!download)
								{
									DateTime dt=File.GetLastWriteTime(fname);
									// CompareTo is negative only when the local copy is older; an
									// equal or newer file is kept.
									if (dt.CompareTo(photo_dt)<0) download=true;
								}
							
								if (download)
								{
									// When no picture path exists yet, the file is named pic1.jpg
									// in the per-school folder, the same file SetBindings loads
									// afterwards.
									if (fname=="") fname=dirname+"pic1.jpg";

									// Proxy settings are applied before the WebClient is created,
									// and the downloaded bytes overwrite the file whole.
									Tools.SetupProxy();

									WebClient client=new WebClient();
									if (Tools.debugWebConnection) Tools.EvidujRunLog("Download pic: "+photo_url);
									byte[] data=client.DownloadData(photo_url);
									if (Tools.debugWebConnection) Tools.EvidujRunLog("Download pic OK: "+(data!=null?data.Length.ToString()+"b":"null"));
									Tools.WriteFile(fname,data);
								}
							}
							catch (Exception e)
							{
								Tools.EvidujCrash(e,"Photo zriad skola");
							}
							break;
						}
						case "rocniky":
						{
							// Per-year statistics, matched by element name instead of fixed tags.
							// This mirrors the export, which writes every RocnikStatistika column
							// under its own name.
							DataRow[] rows=m_Form.GetDataSet().ZriadRocnikStatistika.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="rocnik") continue;

								MainDataSet.ZriadRocnikStatistikaRow zs_row2=m_Form.GetDataSet().ZriadRocnikStatistika.NewZriadRocnikStatistikaRow();
								zs_row2.ZriadRocnikStatistikaID=m_Form.m_DataManag.GetNewID();
								zs_row2.ZriadSkolaID=ZriadSkolaID;
								zs_row2.YearID=m_Form.m_CurrentYear;

								foreach (XmlNode subsubNode in subNode.ChildNodes)
								{
									if (subsubNode.NodeType==XmlNodeType.Element)
									{
										string name=subsubNode.Name;
										// Elements with no matching column, or with empty text,
										// are skipped. Columns that are neither double nor int are
										// never written from here.
										if (zs_row2.Table.Columns.Contains(name))
										{
											string soNode=subsubNode.InnerText.Trim();
											if (soNode!="")
											{
												// For a double column, Tools.ParseDouble is used; an
												// int column with text 12 stores 12, and non-numeric
												// text throws into the section catch.
												if (zs_row2.Table.Columns[name].DataType==typeof(double))
												{
													zs_row2[name]=Tools.ParseDouble(soNode);
												}
												else if (zs_row2.Table.Columns[name].DataType==typeof(int))
												{
													zs_row2[name]=Int32.Parse(soNode);
												}
											}
										}
									}									
								}

								m_Form.GetDataSet().ZriadRocnikStatistika.AddZriadRocnikStatistikaRow(zs_row2);								
							}
							ZriadRocnikStatistika=true;
							break;
						}
						// Teachers carry no names here, only pay class and employee type.
						case "ucitelia":
						{
							DataRow[] rows=m_Form.GetDataSet().ZriadUcitel.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="ucitel") continue;

								MainDataSet.ZriadUcitelRow zu_row=m_Form.GetDataSet().ZriadUcitel.NewZriadUcitelRow();
								zu_row.ZriadUcitelID=m_Form.m_DataManag.GetNewID();
								zu_row.ZriadSkolaID=ZriadSkolaID;
								zu_row.YearID=m_Form.m_CurrentYear;
								
								XmlNode sub2Node=XMLTools.GetSubNode(subNode,"platova_trieda");
								if (sub2Node!=null) zu_row.p_platova_trieda=Tools.StrToInt(sub2Node.InnerText.Trim(),0);
								sub2Node=XMLTools.GetSubNode(subNode,"typ");
								if (sub2Node!=null) 
								{
									string typStr=sub2Node.InnerText.Trim();
									if (typStr!="")
									{
										int typ=Tools.StrToInt(typStr,0);
										// Only types from 1 to 11 are stored; 0, 12 or a
										// non-numeric value leave p_typ_zamestnanca unset.
										if (typ>0 && typ<12) zu_row.p_typ_zamestnanca=typ;
									}
								}

								m_Form.GetDataSet().ZriadUcitel.AddZriadUcitelRow(zu_row);
							}
							ZriadUcitel=true;
							break;
						}
						// Pupils. Surname and first name are required; birth date and year are
						// optional.
						case "ziaci":
						{
							DataRow[] rows=m_Form.GetDataSet().ZriadStudent.Select("ZriadSkolaID="+ZriadSkolaID);
							foreach (DataRow row in rows) row.Delete();

							//vloz nove
							foreach (XmlNode subNode in node.ChildNodes)
							{
								if (subNode.Name!="ziak") continue;

								MainDataSet.ZriadStudentRow zs_row2=m_Form.GetDataSet().ZriadStudent.NewZriadStudentRow();
								zs_row2.ZriadStudentID=m_Form.m_DataManag.GetNewID();
								zs_row2.ZriadSkolaID=ZriadSkolaID;
								zs_row2.YearID=m_Form.m_CurrentYear;
								// Both names are trimmed before storing.
								zs_row2.p_priezvisko=XMLTools.GetSubNode(subNode,"priezvisko").InnerText.Trim();
								zs_row2.p_meno=XMLTools.GetSubNode(subNode,"meno").InnerText.Trim();

								XmlNode sub2Node=XMLTools.GetSubNode(subNode,"narodeny");
								if (sub2Node!=null)
								{
									string nar=sub2Node.InnerText.Trim();
									zs_row2.p_datumNarodenia=Tools.ParseDateTime(nar);
								}

								sub2Node=XMLTools.GetSubNode(subNode,"rocnik");
								if (sub2Node!=null)
								{
									// A year that does not parse yields -1 and is dropped; 0 and
									// above are stored.
									int rocnik=Tools.StrToInt(sub2Node.InnerText,-1);
									if (rocnik>=0) zs_row2.p_rocnik=rocnik;
								}

								m_Form.GetDataSet().ZriadStudent.AddZriadStudentRow(zs_row2);
							}
							ZriadStudent=true;
							break;
						}
						// Register payloads are stored as files, not as rows. The base64 text is
						// decoded and written unchanged, so data that the export encrypted stays
						// encrypted on disk.
						case "rz":
						case "ru":
						case "rzn":
						case "run":
						{
							// An empty element writes nothing and leaves any earlier file in
							// place.
							if (node.FirstChild!=null && node.FirstChild.Value.Length>0)
							{
								byte[] b=Convert.FromBase64String(node.FirstChild.Value);

								string picDir=Tools.GetTabulkaPicturesDir("ZriadSkola");
								if (!Directory.Exists(picDir)) Directory.CreateDirectory(picDir);//zakladny adresar pre obrazky pre table
								picDir=Tools.GetTabulkaPicturesDir("ZriadSkola",ZriadSkolaID);
								if (!Directory.Exists(picDir)) Directory.CreateDirectory(picDir);//zakladny adresar pre obrazky pre konkretny riadok

								// The file name is the element name plus .dat, for example ru.dat
								// in the per-school picture folder.
								string filename=picDir+node.Name+".dat";
								Tools.WriteFile(filename,b);
							}
							break;
						}
					}
					}
					catch (Exception e)
					{
						// Logged without a tag; the loop then moves on to the next sibling.
						Tools.EvidujCrash(e);
					}

					node=node.NextSibling;
				}

				try
				{
                    // Counts the columns copied from the scratch row. The count decides whether a
                    // web sync time is stamped.
                    int updated = 0;
					foreach (DataColumn col in zs_row.Table.Columns)
					{
                        // Only non-null values are copied, by column name, onto the target row.
                        if (zs_row[col] == DBNull.Value) continue;
                        m_DataRow[col.ColumnName] = zs_row[col];
                        updated++;
                    }

                    // The sync time is stamped only for a web reply that carried at least one
                    // scalar field. File imports and the export loopback never stamp it.
                    if (updated > 0)
                    {
                        if (zCymezaWebu) m_DataRow["p_synchronizacia"] = Tools.DateTimeDB(DateTime.Now);
                    }

					// Set after the copy, so it overrides any p_stav_priprav value from a previous
					// message reply.
					m_DataRow["p_stav_priprav"]=1;
				}
				catch
				{
				}

				// The school row is saved first, then each child table whose section completed,
				// one Update call per flagged table.
				m_Form.m_DataManag.UpdateDataRowSimple(m_DataRow,"ZriadSkola");

				if (ZriadKruzok) m_Form.m_DataManag.Update("ZriadKruzok");
				if (ZriadObec) m_Form.m_DataManag.Update("ZriadObec");
				if (ZriadOdbor) m_Form.m_DataManag.Update("ZriadOdbor");
				if (ZriadStudent) m_Form.m_DataManag.Update("ZriadStudent");
				if (ZriadUcebna) m_Form.m_DataManag.Update("ZriadUcebna");
				if (ZriadUcebnyPlan) m_Form.m_DataManag.Update("ZriadUcebnyPlan");
				if (ZriadRocnikStatistika) m_Form.m_DataManag.Update("ZriadRocnikStatistika");
				if (ZriadUcitel) m_Form.m_DataManag.Update("ZriadUcitel");


				Tools.EvidujRunLog("Dokončená aktualizácia školy: "+cymeza);

				return true;
			}
			catch (Exception e)
			{
				Tools.EvidujCrash(e,"Aktualizuj skolu odpoved");
				return false;
			}
		}

		/// <summary>
		/// Web update of every school row. Returns true only if all rows succeed, and shows a
		/// summary unless silent is set.
		/// </summary>
		public static bool AktualizujVsetky(MainForm m_Form, bool silent)
		{
			Tools.debugWebConnection=true;
            // The school table is reloaded first, so the loop works on current rows.
            m_Form.m_DataManag.FillZriadSkolaPlus();
			m_Form.BeginWaitCursor();
			int i=0;
			int chyby=0;
			m_Form.mainProgress=new progress();
			// The progress maximum counts all rows, deleted ones included. Deleted rows still
			// advance the bar and are then skipped.
			m_Form.mainProgress.SetMax(m_Form.GetDataSet().ZriadSkola.Count);
			m_Form.mainProgress.Show();
			foreach (MainDataSet.ZriadSkolaRow zsr in m_Form.GetDataSet().ZriadSkola)
			{
				m_Form.mainProgress.MoveNext();
				if (zsr.RowState==DataRowState.Deleted) continue;

				// Each school is updated silently, so message replies do not interrupt the batch.
				// Rows without an identifier count as failures.
				bool b=AktualizovatSkolu(m_Form,zsr,true);
				if (!b) chyby++;
				else i++;
				
				System.Threading.Thread.Sleep(1000);//daj pauzu aby uploady boli s rozstupom
			}
			m_Form.mainProgress.Close();
			m_Form.EndWaitCursor();

			// With 5 rows, 1 deleted, 3 successes and 1 failure: i is 3 and chyby is 1, so both
			// summary lines appear and the method returns false.
			if (chyby==0)
			{
				if (!silent)
				{
					evberaMessageBox.Show(m_Form,"Podarilo sa aktualizovať údaje zo škôl. Počet: "+ i
						,"evbeRa Agenda - Oznam",MessageBoxButtons.OK,"ok");	
				}
				return true;				
			}
			else
			{
				if (!silent)
				{
					string str="";
					if (i>0) str+="Podarilo sa aktualizovať údaje iba z niektorých škôl. Počet: "+ i+"\n";
					str+="Nepodarilo sa prevziať údaje z niektorých škôl. Počet: "+ chyby;
					evberaMessageBox.Show(m_Form,str
						,"evbeRa Agenda - Chybové hlásenie");				
				}
				return false;
			}
		}


		/// <summary>
		/// Loads web content for the three identifier-based tabs when they are selected. The other
		/// tabs need nothing here.
		/// </summary>
		private void tabSkola_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no tab is selected.
			if (tabSkola.SelectedIndex<0) return;
			// Each page is passed to controlTabBrowser.VyriesTab with an address built from
			// editCymeZa's current text: the school site, its report page and its timetable.
			if (tabSkola.SelectedTab==tabStranka) 
			{
				controlTabBrowser.VyriesTab(tabStranka,"http://"+editCymeZa.Text+".cymeza.org/");
			}
			else if (tabSkola.SelectedTab==tabSprava)
			{
				controlTabBrowser.VyriesTab(tabSprava,"http://"+editCymeZa.Text+".cymeza.org/sprava/");
			}
			else if (tabSkola.SelectedTab==tabRozvrh)
			{
				controlTabBrowser.VyriesTab(tabRozvrh,"http://"+editCymeZa.Text+".cymeza.org/timetable/");
			}
		}

		/// <summary>
		/// School side. Gathers this installation's data into XML, encrypts it with the password
		/// set for this purpose, saves it as .azd, then parses the plain XML into a local
		/// ZriadSkola row.
		/// </summary>
		public static void ExportZriadovatelData(MainForm m_Form)
		{
			// Needs administrator rights and the global file-transfer switch.
			if (!m_Form.CheckAdmin(m_Form)) return;

			if (!CheckZriadovatelSuborEnabled(m_Form)) return;
							
			MsgHelp help=new MsgHelp("Z Vašej školskej evbeRaAgendy môžete pripraviť údaje, ktoré v zmysle aktuálnych právnych predpisov zhromažďuje, spracúva a vyhodnocuje Váš zriaďovateľ. Použitím tohto priameho prenosu dát ušetríte množstvo práce nielen sebe (s prípravou údajov), ale aj zriaďovateľovi (so spracovaním údajov).<br /><br />Vytvorí sa zašifrovaný súbor s údajmi o škole, ktorý si uložíte na prenosové médium (napr. USB kľúč) a následne ho odovzdáte zriaďovateľovi. Môžete mu samozrejme tento súboru poslať aj e-mailom. Zriaďovateľovi treba odovzdať aj heslo na odšifrovanie súboru. Jedinou úlohou zriaďovateľa je spustiť program <b>evbeRaAgenda pre zriaďovateľa</b> a stlačiť tlačidlo \"Súbor zo školy\", ktorým sa Vaše školské údaje načítajú.<br /><br />Základná verzia programu <b>evbeRaAgenda pre zriaďovateľa</b> je k dispozícii aj <b>zadarmo</b>.",1409);
			help.ShowDialog(m_Form);
			help.Dispose();

			// An empty password needs explicit confirmation; only Yes continues. The empty value
			// is then passed to the encryption calls below.
			string passw=m_Form.m_DataManag.GetAskValue("Zriaďovateľ heslo");
			if (passw=="")
			{
				DialogResult result = evberaMessageBox.Show(m_Form, "Zatiaľ nemáte nastavené heslo pre zriaďovateľa. Má generovanie súboru pokračovať aj bez hesla?\n\n(Heslo pre zriaďovateľa sa dá nastaviť v menu Nastavenie - Všeobecné údaje školy - záložka Zriaďovateľ)","evbeRa Agenda - Otázka",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if (result!=DialogResult.Yes) return;
			}

			// Element names written here are the ones the parser switches on, so renaming one on
			// either side drops that field silently.
			XmlDocument dom=new XmlDocument();
			XmlNode root=XMLTools.AddSubNode(dom,dom,"data");
			
			//cas uploadu
			XMLTools.AddSubNode(dom,root,"cas_upload").InnerText=DataProp.GetDatumPropertyValue(DateTime.Now,"datum_db");
			
			//zakladne kontaktne udaje skoly
			XMLTools.AddSubNode(dom,root,"nazov").InnerText=m_Form.m_DataManag.GetAskValue("Meno školy",false);
			XMLTools.AddSubNode(dom,root,"email").InnerText=m_Form.m_DataManag.GetAskValue("E-mail školy",false);
			XMLTools.AddSubNode(dom,root,"ulica").InnerText=m_Form.m_DataManag.GetAskValue("Ulica",false);
			XMLTools.AddSubNode(dom,root,"psc").InnerText=m_Form.m_DataManag.GetAskValue("PSC",false);
			XMLTools.AddSubNode(dom,root,"obec").InnerText=m_Form.m_DataManag.GetAskValue("Miesto",false);
			XMLTools.AddSubNode(dom,root,"ico").InnerText=m_Form.m_DataManag.GetAskValue("IČO Školy",false);
			XMLTools.AddSubNode(dom,root,"verzia").InnerText=Tools.GetVersionNum();
			
			// Everything between here and the finally works on the report data set filled by
			// FillReportTable. UseMainDataSet in the finally switches back even if building fails.
			m_Form.UsePrintDataSet();
			try
			{
				m_Form.m_DataProp.NewReport();
				// SafeOpenConnection reports whether it opened the connection, and that value is
				// passed to SafeCloseConnection.
				bool opened=m_Form.m_DataManag.SafeOpenConnection();
				m_Form.m_DataProp.FillReportTable("Student",false);
				m_Form.m_DataProp.FillReportTable("StudentExtra",false);
				m_Form.m_DataProp.FillReportTable("StudentGlobal",false);
				m_Form.m_DataProp.FillReportTable("Kruzok",false);
				m_Form.m_DataProp.FillReportTable("KruzokStudent",false);
				m_Form.m_DataProp.FillReportTable("Trieda",false);
				m_Form.m_DataProp.FillReportTable("Odbor",false);
				m_Form.m_DataProp.FillReportTable("Ucebna",false);
				m_Form.m_DataProp.FillReportTable("Pohlavie",false);
				m_Form.m_DataProp.FillReportTable("Stat",false);
				m_Form.m_DataManag.SafeCloseConnection(opened);
				
				//pocet ziakov
				int cnt=0;
				// Counts only pupils who are in a class, not external, and not filtered out by
				// FiltrujOdidenehoZiaka. A null TriedaID or a TriedaID of 0 is excluded.
				int chlapci=0;
				int dievcata=0;
				foreach (MainDataSet.StudentRow student_row in m_Form.GetDataSet().Student)
				{
					if (m_Form.FiltrujOdidenehoZiaka(student_row)) continue;
					if (!student_row.IsbExternyNull() && student_row.bExterny)  continue; //externisti a scholka neratat

					if (student_row.IsTriedaIDNull()) continue;//student bez tried sa ratat nebude										
					if (student_row.TriedaID==0)	continue;

					cnt++;
					// Sex 1 counts as a boy and 2 as a girl; any other or null value counts only
					// in the total. With 30 pupils, 12 boys and 15 girls, the receiving chart
					// shows a remainder of 3.
					if (!student_row.Isp_pohlavieNull())
					{
						if (student_row.p_pohlavie==1)
						{
							chlapci++;
						}
						else if (student_row.p_pohlavie==2)
						{
							dievcata++;
						}
					}
				}
				XMLTools.AddSubNode(dom,root,"pocet_ziakov").InnerText=cnt.ToString();
				XMLTools.AddSubNode(dom,root,"pocet_chlapcov").InnerText=chlapci.ToString();
				XMLTools.AddSubNode(dom,root,"pocet_dievcat").InnerText=dievcata.ToString();

				{
				// Each optional section is written only when ZriadovatelData.Get(key).GetOdosielat
				// allows it. An omitted section leaves that table untouched on the receiving side.
				if (ZriadovatelData.Get("kruzok").GetOdosielat(m_Form))
				{
					//s kruzkami
					XmlNode kruzky=XMLTools.AddSubNode(dom,root,"kruzky");
					foreach (MainDataSet.KruzokRow kruzok_row in m_Form.GetDataSet().Kruzok)
					{
						XmlNode kruzok=XMLTools.AddSubNode(dom,kruzky,"kruzok");
						XMLTools.AddSubNode(dom,kruzok,"meno").InnerText=kruzok_row["p_name"].ToString().Trim();
						// Members are counted from rows with p_platba 0 whose student can still be
						// found for that ID and year.
						MainDataSet.KruzokStudentRow[] rows=(MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select("KruzokID="+kruzok_row.KruzokID+" and p_platba=0");
						int poc=0;
						foreach (MainDataSet.KruzokStudentRow krow in rows)
						{
							if (m_Form.m_DataManag.FindStudentFromIDs(krow.StudentID,krow.YearID)==null) continue;
							poc++;
						}
						XMLTools.AddSubNode(dom,kruzok,"pocet").InnerText=poc.ToString();
					}
				}

				//odbory/zamerania
				if (ZriadovatelData.Get("odbor").GetOdosielat(m_Form))
				{
					// For each study field, pupils are matched by their own OdborID when it is
					// non-zero, or otherwise by their class's field.
					XmlNode odbory=XMLTools.AddSubNode(dom,root,"odbory");
					foreach(MainDataSet.OdborRow row in m_Form.GetDataSet().Odbor)
					{
						XmlNode odbor=XMLTools.AddSubNode(dom,odbory,"odbor");
						XMLTools.AddSubNode(dom,odbor,"meno").InnerText=row["Nazov"].ToString().Trim();
						XMLTools.AddSubNode(dom,odbor,"kod").InnerText=row["Kod"].ToString().Trim();
	
						int celkom=0;
						int[] rocniky=new int[6];
						for (int i=1;i<rocniky.Length;i++) rocniky[i]=0;

						foreach (MainDataSet.StudentRow student_row in m_Form.GetDataSet().Student)
						{
							if (!student_row.IsbExternyNull() && student_row.bExterny)  continue; //externisti sa neratat
							if (m_Form.FiltrujOdidenehoZiaka(student_row)) continue;

							MainDataSet.TriedaRow t=null;
							if (!student_row.IsTriedaIDNull()) t=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student_row.TriedaID,student_row.YearID);

							// This loop does not require a class. A pupil with no class and no
							// OdborID gets field 0 and matches no row.
							int od=0;
							if (!student_row.IsOdborIDNull() && student_row.OdborID!=0) od=student_row.OdborID;
							else if (t!=null && !t.IsOdborIDNull()) od=t.OdborID;
							if (od!=row.OdborID) continue;
							celkom++;

							// The year comes from the pupil when greater than 0, otherwise from
							// the class, otherwise it stays 0.
							int rocnik=0;
							if (!student_row.Isp_rocnikNull() && student_row.p_rocnik>0) rocnik=student_row.p_rocnik;
							else if (t!=null && !t.Isp_rocnikNull()) rocnik=t.p_rocnik;

							// Index 0 and out-of-range years count in the total only. A pupil in
							// year 7 raises pocet but no r element.
							if (rocnik>=0 && rocnik<rocniky.Length) rocniky[rocnik]++;
						}

						// Only r1 to r5 are written, matching the five year columns the parser
						// fills.
						for (int i=1;i<rocniky.Length;i++) XMLTools.AddSubNode(dom,odbor,"r"+i).InnerText=rocniky[i].ToString();
						XMLTools.AddSubNode(dom,odbor,"pocet").InnerText=celkom.ToString();
					}
				}

				//ucebne
				if (ZriadovatelData.Get("ucebna").GetOdosielat(m_Form))
				{
					// Raw column values are written with ToString, so DBNull becomes an empty
					// string. The parser treats that as unset for kapacita and as 0 for the
					// numeric fields.
					XmlNode ucebne=XMLTools.AddSubNode(dom,root,"ucebne");
					foreach(MainDataSet.UcebnaRow row in m_Form.GetDataSet().Ucebna)
					{
						XmlNode ucebna=XMLTools.AddSubNode(dom,ucebne,"ucebna");
						XMLTools.AddSubNode(dom,ucebna,"meno").InnerText=row["p_nazov"].ToString().Trim();						
						XMLTools.AddSubNode(dom,ucebna,"kapacita").InnerText=row["p_kapacita"].ToString();
						XMLTools.AddSubNode(dom,ucebna,"typ").InnerText=row["p_typ"].ToString();
						XMLTools.AddSubNode(dom,ucebna,"m2").InnerText=row["p_velkost_m2"].ToString();
						XMLTools.AddSubNode(dom,ucebna,"m3").InnerText=row["p_velkost_m3"].ToString();
						XMLTools.AddSubNode(dom,ucebna,"vyuzitie").InnerText=row["p_vyuzitie"].ToString();
					}
				}

				//rocniky
				{
					// Always written, with no send check. Rows come from the RocnikStatistika
					// report table filled just before.
					XmlNode rocniky=XMLTools.AddSubNode(dom,root,"rocniky");
					m_Form.m_DataProp.FillReportTable("RocnikStatistika",false);
					foreach (DataRow row in m_Form.GetDataSet().Tables["RocnikStatistika"].Rows)
					{
						XmlNode rocnik=XMLTools.AddSubNode(dom,rocniky,"rocnik");
						foreach (DataColumn col in m_Form.GetDataSet().Tables["RocnikStatistika"].Columns)
						{
							// Column names become element names; the parser copies them back into
							// matching columns of ZriadRocnikStatistika.
							XMLTools.AddSubNode(dom,rocnik,col.ColumnName).InnerText=row[col].ToString();
						}
					}
				}

				//ucitelia
				if (ZriadovatelData.Get("ucitel").GetOdosielat(m_Form))
				{
					// Teachers filtered out by FiltrujUcitela are skipped. typ and platova_trieda
					// are written only when not null.
					XmlNode ucitelia=XMLTools.AddSubNode(dom,root,"ucitelia");
					m_Form.m_DataProp.FillReportTable("Ucitel",false);
					foreach (MainDataSet.UcitelRow row in m_Form.GetDataSet().Ucitel)
					{
						if (m_Form.FiltrujUcitela(row)) continue;
						
						XmlNode ucitel=XMLTools.AddSubNode(dom,ucitelia,"ucitel");
						if (!row.IsTypZamestnancaNull())
						{
							XMLTools.AddSubNode(dom,ucitel,"typ").InnerText=row.TypZamestnanca.ToString();
						}
						if (!row.Isp_platova_triedaNull())
						{
							XMLTools.AddSubNode(dom,ucitel,"platova_trieda").InnerText=row.p_platova_trieda.ToString();
						}
					}
				}

				//obce s poctom ziakov
				if (ZriadovatelData.Get("obec").GetOdosielat(m_Form))
				{
					XmlNode obce=XMLTools.AddSubNode(dom,root,"obce");
					// Keys combine district and town as "district#town", so the same town name in
					// two districts counts separately. A null district becomes 0.
					Hashtable ob=new Hashtable();
					foreach (MainDataSet.StudentRow student_row in m_Form.GetDataSet().Student)
					{
						if (!student_row.IsbExternyNull() && student_row.bExterny)  continue; //externisti a scholka neratat
						if (m_Form.FiltrujOdidenehoZiaka(student_row)) continue;

						int okres=student_row.Isp_domov_okresNull()?0:student_row.p_domov_okres;
						string meno=student_row["p_domov_mesto"].ToString().Trim();
						string key=okres.ToString()+"#"+meno;

						if (ob.ContainsKey(key)) ob[key]=(int)ob[key]+1;
						else ob.Add(key,1);
					}
					foreach(string s in ob.Keys)
					{
						// The key is split back on '#' into district and town name for the
						// element.
						string[] parts=s.Split('#');
						if (parts.Length>=2)
						{
							XmlNode obec=XMLTools.AddSubNode(dom,obce,"obec");
							XMLTools.AddSubNode(dom,obec,"nazov").InnerText=parts[1];
							XMLTools.AddSubNode(dom,obec,"okres").InnerText=parts[0];
							XMLTools.AddSubNode(dom,obec,"pocet_ziakov").InnerText=((int)ob[s]).ToString();		
						}
					}
				}

				//ucebne plany
				if (ZriadovatelData.Get("ucebnyPlan").GetOdosielat(m_Form))
				{
					// The StudentProperty table is loaded first, because the per-pupil plan lookup
					// below reads it.
					m_Form.m_DataProp.FillReportTable("StudentProperty",false,true);

					XmlNode ucebnePlany=XMLTools.AddSubNode(dom,root,"ucebne_plany");
					Hashtable up=new Hashtable();
					foreach (MainDataSet.StudentRow student_row in m_Form.GetDataSet().Student)
					{
						if (!student_row.IsbExternyNull() && student_row.bExterny)  continue; //externisti a scholka neratat
						if (m_Form.FiltrujOdidenehoZiaka(student_row)) continue;
						if (student_row.IsTriedaIDNull()) continue;//student bez tried sa ratat nebude										
						if (student_row.TriedaID==0)	continue;

						MainDataSet.TriedaRow tr=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student_row.TriedaID,student_row.YearID);
						if (tr==null) continue;

						// A plan set on the pupil, stored as the UcebnyPlan property, wins. The
						// class plan is the fallback, and pupils with plan 0 are skipped.
						MainDataSet.StudentPropertyRow sp_row=m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(student_row.Kopia,"UcebnyPlan",student_row.StudentID,student_row.YearID);
						int ucebnyPlan=0;
						if (sp_row!=null && !sp_row.IsdataNull()) ucebnyPlan=Tools.StrToInt(sp_row.data,0);
						if (ucebnyPlan==0 && tr!=null && !tr.Isp_ucebny_planNull()) ucebnyPlan=tr.p_ucebny_plan;
						if (ucebnyPlan==0) continue;


						// up maps plan to a table of class ID to pupil count.
						Hashtable triedy=(Hashtable)up[ucebnyPlan];
						if (triedy==null) 
						{
							triedy=new Hashtable();
							up[ucebnyPlan]=triedy;
						}

						if (!triedy.ContainsKey(student_row.TriedaID)) triedy.Add(student_row.TriedaID,1);
						else triedy[student_row.TriedaID]=(int)triedy[student_row.TriedaID]+1;
					}
					foreach(int i in up.Keys)
					{
						XmlNode plan=XMLTools.AddSubNode(dom,ucebnePlany,"plan");
						XMLTools.AddSubNode(dom,plan,"id").InnerText=i.ToString();
						Hashtable triedy=(Hashtable)up[i];
						// pocet_tried is the number of distinct classes, and pocet_ziakov is their
						// sum. Classes 10 and 11 with 20 and 18 pupils on plan 5 give 2 and 38.
						XMLTools.AddSubNode(dom,plan,"pocet_tried").InnerText=triedy.Count.ToString();
						int cel=0;
						foreach (int j in triedy.Values)
						{
							cel+=j;
						}
						XMLTools.AddSubNode(dom,plan,"pocet_ziakov").InnerText=cel.ToString();
					}
				}


				//studenti
				if (ZriadovatelData.Get("student").GetOdosielat(m_Form))
				{
					// Pupils listed by name, using the same in-class filters as the total count.
					// Birth date uses the datum_db10 format.
					XmlNode ziaci=XMLTools.AddSubNode(dom,root,"ziaci");
					foreach (MainDataSet.StudentRow student_row in m_Form.GetDataSet().Student)
					{
						if (!student_row.IsbExternyNull() && student_row.bExterny)  continue; //externisti a scholka neratat
						if (m_Form.FiltrujOdidenehoZiaka(student_row)) continue;
						if (student_row.IsTriedaIDNull()) continue;//student bez tried sa ratat nebude										
						if (student_row.TriedaID==0)	continue;

						MainDataSet.TriedaRow tr=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student_row.TriedaID,student_row.YearID);
						if (tr==null) continue;

						XmlNode ziak=XMLTools.AddSubNode(dom,ziaci,"ziak");
						XMLTools.AddSubNode(dom,ziak,"priezvisko").InnerText=student_row["p_priezvisko"].ToString().Trim();						
						XMLTools.AddSubNode(dom,ziak,"meno").InnerText=student_row["p_meno"].ToString().Trim();
						if (!student_row.Isp_datumNarodeniaNull())
							XMLTools.AddSubNode(dom,ziak,"narodeny").InnerText=DataProp.GetDatumPropertyValue(
							student_row.p_datumNarodenia,"datum_db10");

						// -1 marks an unknown year, and the rocnik element is then omitted.
						int rocnik=-1;
						if (!student_row.Isp_rocnikNull() && student_row.p_rocnik>0) rocnik=student_row.p_rocnik;
						else if (tr!=null && !tr.Isp_rocnikNull()) rocnik=tr.p_rocnik;

						if (rocnik>=0)
						{
							XMLTools.AddSubNode(dom,ziak,"rocnik").InnerText=rocnik.ToString().Trim();
						}
					}
				}
				}
				//register
				{
				// The pupil register and the teacher register differ only in the first argument to
				// FillDataRegisterPreZriadovatela.
				if (ZriadovatelData.Get("register").GetOdosielat(m_Form))
				{
					string registerString=m_Form.m_RegisterZiakov.FillDataRegisterPreZriadovatela(true,false);
					byte[] registerStringB=Encoding.UTF8.GetBytes(registerString);
					// Each register is encrypted on its own with the same password before going
					// into the XML as base64.
					byte[] outData=frmWWW_Export.tdc(registerStringB,passw,true,false);
					// A null result from encryption leaves the element out.
					if (outData!=null)
					{
						string outString=Convert.ToBase64String(outData);
						XMLTools.AddSubNode(dom,root,"rz").InnerText=outString;
					}
				}

				// Teacher register, stored under ru; the parser writes it to ru.dat.
				if (ZriadovatelData.Get("registerUcitelov").GetOdosielat(m_Form))
				{
					string registerString=m_Form.m_RegisterZiakov.FillDataRegisterPreZriadovatela(false,false);
					byte[] registerStringB=Encoding.UTF8.GetBytes(registerString);
					byte[] outData=frmWWW_Export.tdc(registerStringB,passw,true,false);
					if (outData!=null)
					{
						string outString=Convert.ToBase64String(outData);
						XMLTools.AddSubNode(dom,root,"ru").InnerText=outString;
					}
				}
                }
			}
			finally
			{
				// Restores the main data set, which the code after the finally depends on.
				m_Form.UseMainDataSet();
			}

			{
				// The whole document is serialized without indentation, encoded as UTF-8 and
				// encrypted. The unencrypted bytes in xmlB are reused below for the local parse.
				string xml=XMLTools.XmlDocument2String(dom,System.Xml.Formatting.None);
				byte[] xmlB=Encoding.UTF8.GetBytes(xml);
				byte[] soXmlB=frmWWW_Export.tdc(xmlB,passw,true,true);
				// A null from encryption ends the export before the save dialog, with no message.
				if (soXmlB==null) return;
				
				SaveFileDialog od=new SaveFileDialog();
				od.AddExtension=true;
				od.DefaultExt="azd";
				od.Filter="AZD súbor - Agenda Zriaďovateľ Dáta (*.azd)|*.azd";
				// The suggested file name embeds today's date in the datum_db10 format.
				od.FileName="evbeRaAgenda_data_pre_zriadovatela_"+DataProp.GetDatumPropertyValue(DateTime.Now,"datum_db10")+".azd";
				od.Title="Súbor pre zriaďovateľa, ktorý sa má vytvoriť";
	
				DialogResult result=od.ShowDialog(m_Form);
				if (result==DialogResult.OK)
				{
					Tools.WriteFile(od.FileName,soXmlB);
							
					string s = "Súbor s údajmi pre zriaďovateľa bol pripravený a uložený: "+od.FileName+
						".<br /><br />Treba ho dopraviť Vášmu zriaďovateľovi, ktorý ho môže priamo načítať do svojej <b>evbeRaAgendy pre zriaďovateľa</b>.";
					// The password reminder is added only when a password is set.
					if (passw!="") s+=" Nezabudnite Vášmu zriaďovateľovi odovzdať aj heslo (ktoré máte zadané v menu Nastavenie - Všeobecné údaje - záložka Zriaďovateľ).";
					s+=
						"<br /><br />Jedinou úlohou zriaďovateľa je spustiť program <b>evbeRaAgenda pre zriaďovateľa</b> a stlačiť tlačidlo \"Súbor zo školy\" na hlavnej lište programu, ktorým sa Vaše školské údaje načítajú. Základná verzia programu <b>evbeRaAgenda pre zriaďovateľa</b> je k dispozícii aj <b>zadarmo</b>.";
					help=new MsgHelp(s,1409);
					help.ShowDialog(m_Form);
					help.Dispose();


					//aktualizuj priamo aj uzemnu jednotku v ramci zriaďovateľa
					try
					{
						// The id_skoly setting is this school's own identifier. The matching
						// ZriadSkola row is found, or created with a new ID and the current year.
						string cymeza=m_Form.m_DataManag.GetDBSetting("id_skoly");
						if (m_Form.m_RegisterZiakov!=null) m_Form.m_RegisterZiakov.InvalidateZriadSkola();
						m_Form.m_DataManag.FillZriadSkolaPlus();
						MainDataSet.ZriadSkolaRow zs_row=null;
						foreach (MainDataSet.ZriadSkolaRow row in m_Form.GetDataSet().ZriadSkola)
						{
							// Rows with a null identifier are skipped; the first match wins.
							if (!row.Isp_cymezaNull() && row.p_cymeza==cymeza)
							{
								zs_row=row;
								break;
							}
						}
						// A new row is created here when none matched; it is saved below.
						if (zs_row==null)
						{
							zs_row=m_Form.GetDataSet().ZriadSkola.NewZriadSkolaRow();
							zs_row.ZriadSkolaID=m_Form.m_DataManag.GetNewID();
							zs_row.YearID=m_Form.m_CurrentYear;
							m_Form.GetDataSet().ZriadSkola.AddZriadSkolaRow(zs_row);
						}
						zs_row.p_cymeza=cymeza;
						zs_row.p_heslo=passw;
						m_Form.m_DataManag.UpdateDataRowSimple(zs_row,"ZriadSkola");

						// The plain XML goes straight into the parser with silent set and
						// zCymezaWebu false, so no sync time is stamped. Any failure here is only
						// logged.
						AktualizovatSkolu(m_Form,zs_row,true,xmlB,false);
					}
					catch (Exception e)
					{
						Tools.EvidujCrash(e);
					}
				}
			}
		}

		/// <summary>
		/// Receiving side, opened from the main form. Creates a school record from an .azd file.
		/// </summary>
		public static void ImportZriadovatelData(MainForm m_Form)
		{
			if (!m_Form.CheckAdmin(m_Form)) return;

			if (!CheckZriadovatelSuborEnabled(m_Form)) return;

			// The empty row is saved first, so the parser has a ZriadSkolaID for the child rows it
			// inserts.
			MainDataSet.ZriadSkolaRow zs_row=m_Form.GetDataSet().ZriadSkola.NewZriadSkolaRow();
			zs_row.ZriadSkolaID=m_Form.m_DataManag.GetNewID();
			zs_row.YearID=m_Form.m_CurrentYear;
			m_Form.GetDataSet().ZriadSkola.AddZriadSkolaRow(zs_row);
			m_Form.m_DataManag.UpdateDataRowSimple(zs_row);

			// On cancel or any failure, the placeholder row is deleted and the deletion saved, so
			// no empty school is left behind.
			if (!AktualizovatSkoluSuborCiWeb(m_Form,m_Form,zs_row,false))
			{
				zs_row.Delete();
				m_Form.m_DataManag.UpdateDataRowSimple(zs_row);
			}
		}

		/// <summary>
		/// Checks the static m_povolitZriadovatelSubor switch. When it is off, a message is shown
		/// and false is returned, so both file export and file import stop.
		/// </summary>
		public static bool CheckZriadovatelSuborEnabled(MainForm m_Form)
		{
			if (!MainForm.m_povolitZriadovatelSubor)
			{
				evberaMessageBox.Show(m_Form, "Uvedená funkcia je zatiaľ iba v testovacej prevádzke. Pre oživenie funkcie kontaktujte prosím firmu evbeRa, prípadne aktualizujte program evbeRaAgenda.","evbeRa Agenda - Oznam");
				return false;
			}

			return true;
		}
	}
}

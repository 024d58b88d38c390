/*
 * Edits one row of the "Kniznica" table (a library book) in a dialog: text fields, three dates,
 * price, acquisition method, library type, a picture, and a loan section where the book is lent to
 * either a student or a teacher. SetBindings binds the controls to m_DataRow, ClearBindings
 * detaches them again, AddNew creates a fresh row and gives it a KniznicaID through SetIDs, and
 * ValidateControlsEx writes back the values that are not bound and records loan history in the
 * KnihaPozicka table. The m_valueChanging flag is shared by SetBindings and
 * comboStudentUcitel_ValueChanged, so the student and teacher combos do not clear each other while
 * bindings are being set up. Prices are shown in the preferred currency with three decimals but
 * stored after conversion with five.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace agenda2
{
	public class frmKniznica : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkPozicane;
		private System.Windows.Forms.Label label7;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatum;
		private System.Windows.Forms.TextBox editKategoria;
		private System.Windows.Forms.TextBox editAutor;
		private System.Windows.Forms.TextBox editPopis;
		private System.Windows.Forms.TextBox editCislo;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.TextBox editCena;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatumVyradenia;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox editVydavatelstvo;
		private System.Windows.Forms.Label label11;
		private System.ComponentModel.Container components = null;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatumZaevidovania;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBoxStudent;
		private System.Windows.Forms.ComboBox comboBoxUcitel;
		private System.Windows.Forms.Label labelISBN;
		private System.Windows.Forms.TextBox editISBN;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.Button btnFotka;
		private System.Windows.Forms.Label labelKategoria;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Label labelAutor;
		private System.Windows.Forms.Label labelPopis;
		private System.Windows.Forms.Label labelCislo;
		private System.Windows.Forms.Label labelCena;
		private System.Windows.Forms.Label labelVydavatelstvo;
		private System.Windows.Forms.Label labelMena;
		private System.Windows.Forms.Label labelSposobNadobudnutia;
		private System.Windows.Forms.ComboBox comboSposobNadobudnutia;
		private System.Windows.Forms.Label labelKniznicaTyp;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKniznicaTyp;

		/// <summary>
		/// While true, comboStudentUcitel_ValueChanged returns at once; SetBindings sets it around
		/// its combo assignments and the handler sets it while it clears the other combo.
		/// </summary>
		private bool m_valueChanging;

		/// <summary>
		/// Sets the table name "Kniznica" and allows copying; Enter triggers OK only when the base
		/// flag m_bEnterAccepts is set, and the currency label shows "Sk" or "€" according to the
		/// user's preference.
		/// </summary>
		public frmKniznica(MainForm aForm)
		{
			InitializeComponent();

			m_Form = aForm;
			m_strTable = "Kniznica";
			m_bAllowsCopy = true;

			CancelButton = btnCancel;
			if (m_bEnterAccepts)
			{
				AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();

			labelMena.Text = DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";

			m_Form.m_DataManag.FillComboSposobNadobudnutia(comboSposobNadobudnutia);
			// The acquisition combo is always filled but can be changed only when
			// MainForm.m_reg2012cached is true.
			if (!MainForm.m_reg2012cached)
			{
				comboSposobNadobudnutia.Enabled = false;
			}
		}

		/// <summary>
		/// Unhooks the handlers attached in InitializeComponent and releases the buttons, calendars
		/// and type combo through the AgendaDialog helpers before the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				comboSposobNadobudnutia.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboSposobNadobudnutia_KeyDown);
				checkPozicane.CheckedChanged -= new System.EventHandler(this.checkPozicane_CheckedChanged);
				comboBoxStudent.SelectedValueChanged -= new System.EventHandler(this.comboStudentUcitel_ValueChanged);
				comboBoxUcitel.SelectedValueChanged -= new System.EventHandler(this.comboStudentUcitel_ValueChanged);
				AgendaDialog.DisposeButton(btnCancel);
				AgendaDialog.DisposeButton(btnOK);
				AgendaDialog.DisposeButton(btnOKAndNew);
				AgendaDialog.DisposeCalendar(editDatum);
				AgendaDialog.DisposeCalendar(editDatumVyradenia);
				AgendaDialog.DisposeCalendar(editDatumZaevidovania);
				AgendaDialog.DisposeCombo(comboKniznicaTyp);
				linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKniznica));
			Janus.Windows.GridEX.GridEXLayout comboKniznicaTyp_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.editKategoria = new System.Windows.Forms.TextBox();
			this.labelKategoria = new System.Windows.Forms.Label();
			this.labelNazov = new System.Windows.Forms.Label();
			this.editAutor = new System.Windows.Forms.TextBox();
			this.labelAutor = new System.Windows.Forms.Label();
			this.editPopis = new System.Windows.Forms.TextBox();
			this.labelPopis = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBoxUcitel = new System.Windows.Forms.ComboBox();
			this.comboBoxStudent = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.editDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.checkPozicane = new System.Windows.Forms.CheckBox();
			this.labelCislo = new System.Windows.Forms.Label();
			this.editCislo = new System.Windows.Forms.TextBox();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.labelCena = new System.Windows.Forms.Label();
			this.editCena = new System.Windows.Forms.TextBox();
			this.editDatumVyradenia = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.editVydavatelstvo = new System.Windows.Forms.TextBox();
			this.labelVydavatelstvo = new System.Windows.Forms.Label();
			this.editDatumZaevidovania = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label12 = new System.Windows.Forms.Label();
			this.labelISBN = new System.Windows.Forms.Label();
			this.editISBN = new System.Windows.Forms.TextBox();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.btnFotka = new System.Windows.Forms.Button();
			this.labelMena = new System.Windows.Forms.Label();
			this.labelSposobNadobudnutia = new System.Windows.Forms.Label();
			this.comboSposobNadobudnutia = new System.Windows.Forms.ComboBox();
			this.labelKniznicaTyp = new System.Windows.Forms.Label();
			this.comboKniznicaTyp = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboKniznicaTyp)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = (System.Drawing.Image)resources.GetObject("btnOKAndNew.Image");
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(16, 325);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 30;
			this.btnOKAndNew.Text = "Ok a &Nová";
			this.btnOKAndNew.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = (System.Drawing.Image)resources.GetObject("btnOK.Image");
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(376, 325);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 34;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(480, 325);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 36;
			this.btnCancel.Text = "&Zrušiť";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(120, 16);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(272, 20);
			this.editNazov.TabIndex = 2;
			this.editNazov.Text = "editNazov";
			// 
			// editKategoria
			// 
			this.editKategoria.Location = new System.Drawing.Point(120, 40);
			this.editKategoria.Name = "editKategoria";
			this.editKategoria.Size = new System.Drawing.Size(272, 20);
			this.editKategoria.TabIndex = 4;
			this.editKategoria.Text = "editKategoria";
			// 
			// labelKategoria
			// 
			this.labelKategoria.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelKategoria.Enabled = false;
			this.labelKategoria.Location = new System.Drawing.Point(24, 43);
			this.labelKategoria.Name = "labelKategoria";
			this.labelKategoria.Size = new System.Drawing.Size(88, 16);
			this.labelKategoria.TabIndex = 3;
			this.labelKategoria.Text = "Kategória:";
			// 
			// labelNazov
			// 
			this.labelNazov.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelNazov.Enabled = false;
			this.labelNazov.Location = new System.Drawing.Point(24, 19);
			this.labelNazov.Name = "labelNazov";
			this.labelNazov.Size = new System.Drawing.Size(88, 16);
			this.labelNazov.TabIndex = 1;
			this.labelNazov.Text = "Názov:";
			// 
			// editAutor
			// 
			this.editAutor.Location = new System.Drawing.Point(120, 64);
			this.editAutor.Name = "editAutor";
			this.editAutor.Size = new System.Drawing.Size(272, 20);
			this.editAutor.TabIndex = 6;
			this.editAutor.Text = "editAutor";
			// 
			// labelAutor
			// 
			this.labelAutor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelAutor.Enabled = false;
			this.labelAutor.Location = new System.Drawing.Point(24, 67);
			this.labelAutor.Name = "labelAutor";
			this.labelAutor.Size = new System.Drawing.Size(88, 16);
			this.labelAutor.TabIndex = 13;
			this.labelAutor.Text = "Autor:";
			// 
			// editPopis
			// 
			this.editPopis.Location = new System.Drawing.Point(120, 88);
			this.editPopis.Name = "editPopis";
			this.editPopis.Size = new System.Drawing.Size(272, 20);
			this.editPopis.TabIndex = 8;
			this.editPopis.Text = "editPopis";
			// 
			// labelPopis
			// 
			this.labelPopis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelPopis.Enabled = false;
			this.labelPopis.Location = new System.Drawing.Point(24, 91);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new System.Drawing.Size(88, 16);
			this.labelPopis.TabIndex = 76;
			this.labelPopis.Text = "Popis:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBoxUcitel);
			this.groupBox1.Controls.Add(this.comboBoxStudent);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.editDatum);
			this.groupBox1.Location = new System.Drawing.Point(16, 168);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(312, 104);
			this.groupBox1.TabIndex = 77;
			this.groupBox1.TabStop = false;
			// 
			// comboBoxUcitel
			// 
			this.comboBoxUcitel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUcitel.Location = new System.Drawing.Point(136, 48);
			this.comboBoxUcitel.Name = "comboBoxUcitel";
			this.comboBoxUcitel.Size = new System.Drawing.Size(168, 21);
			this.comboBoxUcitel.TabIndex = 81;
			this.comboBoxUcitel.SelectedValueChanged += new System.EventHandler(this.comboStudentUcitel_ValueChanged);
			// 
			// comboBoxStudent
			// 
			this.comboBoxStudent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStudent.Location = new System.Drawing.Point(136, 24);
			this.comboBoxStudent.Name = "comboBoxStudent";
			this.comboBoxStudent.Size = new System.Drawing.Size(168, 21);
			this.comboBoxStudent.TabIndex = 80;
			this.comboBoxStudent.SelectedValueChanged += new System.EventHandler(this.comboStudentUcitel_ValueChanged);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.label11.Enabled = false;
			this.label11.Location = new System.Drawing.Point(8, 51);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 16);
			this.label11.TabIndex = 79;
			this.label11.Text = "Požičané učiteľovi:";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.label7.Enabled = false;
			this.label7.Location = new System.Drawing.Point(8, 27);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 16);
			this.label7.TabIndex = 77;
			this.label7.Text = "Požičané študentovi:";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.label5.Enabled = false;
			this.label5.Location = new System.Drawing.Point(8, 75);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 76;
			this.label5.Text = "Požičané dátum:";
			// 
			// editDatum
			// 
			this.editDatum.Location = new System.Drawing.Point(136, 72);
			this.editDatum.Name = "editDatum";
			this.editDatum.Size = new System.Drawing.Size(107, 20);
			this.editDatum.TabIndex = 75;
			this.editDatum.TodayButtonText = "Dnes";
			this.editDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// checkPozicane
			// 
			this.checkPozicane.Location = new System.Drawing.Point(32, 160);
			this.checkPozicane.Name = "checkPozicane";
			this.checkPozicane.Size = new System.Drawing.Size(176, 24);
			this.checkPozicane.TabIndex = 14;
			this.checkPozicane.Text = "Požičané";
			this.checkPozicane.CheckedChanged += new System.EventHandler(this.checkPozicane_CheckedChanged);
			// 
			// labelCislo
			// 
			this.labelCislo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelCislo.Enabled = false;
			this.labelCislo.Location = new System.Drawing.Point(24, 115);
			this.labelCislo.Name = "labelCislo";
			this.labelCislo.Size = new System.Drawing.Size(88, 16);
			this.labelCislo.TabIndex = 79;
			this.labelCislo.Text = "Číslo:";
			// 
			// editCislo
			// 
			this.editCislo.Location = new System.Drawing.Point(120, 112);
			this.editCislo.Name = "editCislo";
			this.editCislo.Size = new System.Drawing.Size(272, 20);
			this.editCislo.TabIndex = 10;
			this.editCislo.Text = "textBox1";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(248, 325);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 81;
			this.btnNext.Text = "Ď&alšia";
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(144, 325);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 80;
			this.btnPrev.Text = "&Predch.";
			this.btnPrev.UseVisualStyleBackColor = false;
			// 
			// labelCena
			// 
			this.labelCena.Location = new System.Drawing.Point(344, 203);
			this.labelCena.Name = "labelCena";
			this.labelCena.Size = new System.Drawing.Size(112, 16);
			this.labelCena.TabIndex = 82;
			this.labelCena.Text = "Cena:";
			// 
			// editCena
			// 
			this.editCena.Location = new System.Drawing.Point(464, 200);
			this.editCena.Name = "editCena";
			this.editCena.Size = new System.Drawing.Size(80, 20);
			this.editCena.TabIndex = 20;
			// 
			// editDatumVyradenia
			// 
			this.editDatumVyradenia.Location = new System.Drawing.Point(464, 273);
			this.editDatumVyradenia.Name = "editDatumVyradenia";
			this.editDatumVyradenia.Nullable = true;
			this.editDatumVyradenia.NullButtonText = "Nevyradené";
			this.editDatumVyradenia.ShowNullButton = true;
			this.editDatumVyradenia.Size = new System.Drawing.Size(107, 20);
			this.editDatumVyradenia.TabIndex = 26;
			this.editDatumVyradenia.TodayButtonText = "Dnes";
			this.editDatumVyradenia.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(344, 275);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 17);
			this.label9.TabIndex = 84;
			this.label9.Text = "Dátum vyradenia:";
			// 
			// editVydavatelstvo
			// 
			this.editVydavatelstvo.Location = new System.Drawing.Point(120, 136);
			this.editVydavatelstvo.Name = "editVydavatelstvo";
			this.editVydavatelstvo.Size = new System.Drawing.Size(272, 20);
			this.editVydavatelstvo.TabIndex = 12;
			this.editVydavatelstvo.Text = "textBox1";
			// 
			// labelVydavatelstvo
			// 
			this.labelVydavatelstvo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelVydavatelstvo.Enabled = false;
			this.labelVydavatelstvo.Location = new System.Drawing.Point(24, 139);
			this.labelVydavatelstvo.Name = "labelVydavatelstvo";
			this.labelVydavatelstvo.Size = new System.Drawing.Size(88, 16);
			this.labelVydavatelstvo.TabIndex = 86;
			this.labelVydavatelstvo.Text = "Vydavateľstvo:";
			// 
			// editDatumZaevidovania
			// 
			this.editDatumZaevidovania.Location = new System.Drawing.Point(464, 249);
			this.editDatumZaevidovania.Name = "editDatumZaevidovania";
			this.editDatumZaevidovania.Nullable = true;
			this.editDatumZaevidovania.NullButtonText = "Nikdy";
			this.editDatumZaevidovania.ShowNullButton = true;
			this.editDatumZaevidovania.Size = new System.Drawing.Size(107, 20);
			this.editDatumZaevidovania.TabIndex = 24;
			this.editDatumZaevidovania.TodayButtonText = "Dnes";
			this.editDatumZaevidovania.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(344, 251);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(120, 17);
			this.label12.TabIndex = 88;
			this.label12.Text = "Dátum zaevidovania:";
			// 
			// labelISBN
			// 
			this.labelISBN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelISBN.Enabled = false;
			this.labelISBN.Location = new System.Drawing.Point(344, 171);
			this.labelISBN.Name = "labelISBN";
			this.labelISBN.Size = new System.Drawing.Size(48, 16);
			this.labelISBN.TabIndex = 89;
			this.labelISBN.Text = "ISBN:";
			// 
			// editISBN
			// 
			this.editISBN.Location = new System.Drawing.Point(408, 168);
			this.editISBN.Name = "editISBN";
			this.editISBN.Size = new System.Drawing.Size(160, 20);
			this.editISBN.TabIndex = 19;
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPopis.Location = new System.Drawing.Point(13, 304);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(64, 16);
			this.linkPopis.TabIndex = 90;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// btnFotka
			// 
			this.btnFotka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFotka.Location = new System.Drawing.Point(408, 16);
			this.btnFotka.Name = "btnFotka";
			this.btnFotka.Size = new System.Drawing.Size(160, 144);
			this.btnFotka.TabIndex = 91;
			this.btnFotka.Click += new System.EventHandler(this.btnFotka_Click);
			// 
			// labelMena
			// 
			this.labelMena.Location = new System.Drawing.Point(552, 203);
			this.labelMena.Name = "labelMena";
			this.labelMena.Size = new System.Drawing.Size(24, 16);
			this.labelMena.TabIndex = 102;
			this.labelMena.Text = "Sk";
			// 
			// labelSposobNadobudnutia
			// 
			this.labelSposobNadobudnutia.Location = new System.Drawing.Point(344, 227);
			this.labelSposobNadobudnutia.Name = "labelSposobNadobudnutia";
			this.labelSposobNadobudnutia.Size = new System.Drawing.Size(120, 17);
			this.labelSposobNadobudnutia.TabIndex = 103;
			this.labelSposobNadobudnutia.Text = "Spôsob nadobudnutia:";
			// 
			// comboSposobNadobudnutia
			// 
			this.comboSposobNadobudnutia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSposobNadobudnutia.FormattingEnabled = true;
			this.comboSposobNadobudnutia.Location = new System.Drawing.Point(464, 224);
			this.comboSposobNadobudnutia.Name = "comboSposobNadobudnutia";
			this.comboSposobNadobudnutia.Size = new System.Drawing.Size(107, 21);
			this.comboSposobNadobudnutia.TabIndex = 22;
			this.comboSposobNadobudnutia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboSposobNadobudnutia_KeyDown);
			// 
			// labelKniznicaTyp
			// 
			this.labelKniznicaTyp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.labelKniznicaTyp.Enabled = false;
			this.labelKniznicaTyp.Location = new System.Drawing.Point(24, 282);
			this.labelKniznicaTyp.Name = "labelKniznicaTyp";
			this.labelKniznicaTyp.Size = new System.Drawing.Size(88, 16);
			this.labelKniznicaTyp.TabIndex = 104;
			this.labelKniznicaTyp.Text = "Knižnica:";
			// 
			// comboKniznicaTyp
			// 
			comboKniznicaTyp_DesignTimeLayout.LayoutString = resources.GetString("comboKniznicaTyp_DesignTimeLayout.LayoutString");
			this.comboKniznicaTyp.DesignTimeLayout = comboKniznicaTyp_DesignTimeLayout;
			this.comboKniznicaTyp.Location = new System.Drawing.Point(120, 279);
			this.comboKniznicaTyp.Name = "comboKniznicaTyp";
			this.comboKniznicaTyp.SelectedIndex = -1;
			this.comboKniznicaTyp.SelectedItem = null;
			this.comboKniznicaTyp.Size = new System.Drawing.Size(208, 20);
			this.comboKniznicaTyp.TabIndex = 15;
			// 
			// frmKniznica
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(586, 357);
			this.Controls.Add(this.comboKniznicaTyp);
			this.Controls.Add(this.labelKniznicaTyp);
			this.Controls.Add(this.comboSposobNadobudnutia);
			this.Controls.Add(this.labelSposobNadobudnutia);
			this.Controls.Add(this.labelMena);
			this.Controls.Add(this.btnFotka);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.editISBN);
			this.Controls.Add(this.editDatumZaevidovania);
			this.Controls.Add(this.editVydavatelstvo);
			this.Controls.Add(this.editCena);
			this.Controls.Add(this.editCislo);
			this.Controls.Add(this.editPopis);
			this.Controls.Add(this.editAutor);
			this.Controls.Add(this.editKategoria);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.editDatumVyradenia);
			this.Controls.Add(this.labelISBN);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.labelVydavatelstvo);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.labelCena);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.labelCislo);
			this.Controls.Add(this.checkPozicane);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.labelAutor);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.labelKategoria);
			this.Controls.Add(this.labelNazov);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmKniznica";
			this.Text = "Kniha";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboKniznicaTyp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public override void SetBindings() 
		{
			m_valueChanging = true;

			// The combo data sources and the library type list are loaded only on the first call;
			// later records reuse them.
			if( !m_bWasInit )
			{
				bool bAllStudents = false;
				// With the KNIZNICA basic right, bAllStudents is true and is passed with the
				// selected class to GetStudentiComboItems; otherwise false is passed.
				if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA))
				{
					bAllStudents = true;
				}
				MainTools.ComboItem[] items = m_Form.m_DataManag.GetStudentiComboItems(m_Form.GetSelectedTrieda(), bAllStudents);
				comboBoxStudent.DataSource = items;
				comboBoxStudent.DisplayMember = "mText";
				comboBoxStudent.ValueMember = "mValue";

				MainTools.ComboItem[] itemsUci = m_Form.m_DataManag.GetUciteliaComboItems();
				comboBoxUcitel.DataSource = itemsUci;
				comboBoxUcitel.DisplayMember = "mText";
				comboBoxUcitel.ValueMember = "mValue";

				m_Form.m_DataManag.FillCombo("", "cbKniznicaTyp", comboKniznicaTyp);

				m_bWasInit = true;
			}

			// Runs while m_valueChanging is true, so clearing these selections cannot trigger the
			// handler that wipes the other borrower column.
			comboBoxStudent.SelectedItem = null;
			comboBoxUcitel.SelectedItem = null;
            
			BindText(editNazov, "p_nazov");
			BindText(editKategoria, "p_kategoria");
			BindText(editAutor, "p_autor");
			BindText(editPopis, "p_popis"); 
			BindText(editISBN, "p_isbn"); 
			comboBoxStudent.DataBindings.Add("SelectedValue", m_DataRow, "StudentID");
			comboBoxUcitel.DataBindings.Add("SelectedValue", m_DataRow, "UcitelID");
			// Reset right after the two borrower combos are bound; from here on a user choice in
			// one combo clears the other.
			m_valueChanging = false;
			BindCalendar(editDatum, m_DataRow, "p_pozicanedatum", m_strTable);
			BindCheckBox(checkPozicane, m_DataRow, "p_pozicane", m_strTable);
			BindText(editCislo, "p_cislo");
			BindText(editVydavatelstvo, "p_vydavatelstvo");
			BindCalendar(editDatumVyradenia, m_DataRow, "p_vyradeniedatum", m_strTable);
			BindCalendar(editDatumZaevidovania, m_DataRow, "p_zaevidovaniedatum", m_strTable);
			BindCombo(comboKniznicaTyp, "p_kniznica_typ");
			// The price is not bound: it is shown through CenaZDB and parsed back in
			// ValidateControlsEx.
			editCena.Text = CenaZDB();
			// The loan group box is shown only for borrowed books; AddNew sets p_pozicane to
			// false, so new rows start with it hidden.
			if( !(bool)m_DataRow["p_pozicane"])
			{
				groupBox1.Visible=false;
			}
			else
			{
				groupBox1.Visible=true;
			}

			// A missing acquisition method shows as no selection (-1), matching what
			// ValidateControlsEx writes back as DBNull.
			if (m_DataRow["p_sposob_nadobudnutia"] == DBNull.Value)
			{
				comboSposobNadobudnutia.SelectedIndex = -1;
			}
			else
			{
				comboSposobNadobudnutia.SelectedValue = (int)m_DataRow["p_sposob_nadobudnutia"];
			}

            // Load book picture
            MainTools.Tools.ObrazokTabulkaInit(m_strTable, ((Int32)m_DataRow[m_strTable + "ID"]), btnFotka);
        }

		/// <summary>
		/// Returns "" for a DBNull price; otherwise it parses the stored value, converts it to the
		/// preferred currency and formats it with 3 decimals. ValidateControlsEx compares the
		/// edited text with this string, so an untouched price keeps its stored 5-decimal value
		/// instead of being rounded.
		/// </summary>
		private string CenaZDB()
		{
			if( m_DataRow["p_cena"] == DBNull.Value)
			{
				return "";
			}
			string cena = MainTools.Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(DataProp.CenaToDouble(m_DataRow["p_cena"].ToString()), true), 3);
			return cena;
		}

		/// <summary>
		/// The row comes from DataView.AddNew on the table, gets its defaults (not borrowed,
		/// registered and changed now) and then its KniznicaID from SetIDs.
		/// </summary>
		public override void AddNew()
		{
			DataView probaView = new DataView(m_Form.m_DataManag.GetDataTable(m_strTable));
			this.m_DataRow = probaView.AddNew();

			m_DataRow["p_pozicane"] = false;
			m_DataRow["p_zaevidovaniedatum"] = DateTime.Now;
			m_DataRow["p_zmena"] = MainTools.Tools.DateTimeDB(DateTime.Now);
			SetIDs();

		}

		/// <summary>
		/// Every bound control is cleared so the next SetBindings can add its bindings again;
		/// DataBindings.Add throws when a property is already bound. The picture that SetBindings
		/// loaded into btnFotka is disposed as well.
		/// </summary>
		public override void ClearBindings() 
		{

			editNazov.DataBindings.Clear();
			editNazov.DataBindings.Clear();
			editKategoria.DataBindings.Clear();
			editAutor.DataBindings.Clear();
			editPopis.DataBindings.Clear();	
			editISBN.DataBindings.Clear();	
			comboBoxStudent.DataBindings.Clear();
			comboBoxUcitel.DataBindings.Clear();		
			editDatum.DataBindings.Clear();
			checkPozicane.DataBindings.Clear();
			editCislo.DataBindings.Clear();
			editDatumVyradenia.DataBindings.Clear();
			editDatumZaevidovania.DataBindings.Clear();
			editVydavatelstvo.DataBindings.Clear();
			comboKniznicaTyp.DataBindings.Clear();

            if (btnFotka.Image != null)
            {
                btnFotka.Image.Dispose();
                btnFotka.Image = null;
            }
        }


		public override void SetIDs() 
		{
			// Find out next free ID for the table
			int nKniznicaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();

			// this solves a problem when a student was deleted, but remained in the project and added something new
			// then the same ID is found for the new record -> crash because of the added 'KniznicaID>=' condition
			if(m_Form.GetDataSet().Kniznica.FindByKniznicaID(nKniznicaID) != null)
			{
				// Rows with an ID at or above the proposal, highest first, so rows[0] holds the
				// largest one.
				DataRow[] rows = m_Form.GetDataSet().Kniznica.Select("KniznicaID>=" + nKniznicaID,"KniznicaID desc");
				// The highest KniznicaID at or above the proposed one is taken plus one only while
				// it stays below twice the proposal. Example: proposal 100 and highest 150 give
				// 151; highest 250 gives the first free ID from 100 upward.
				if(rows != null && (int)rows[0]["KniznicaID"] < (nKniznicaID*2))
				{
					nKniznicaID = (int)rows[0]["KniznicaID"]+1;
				}
				else
				{
					// Steps up one ID at a time until FindByKniznicaID finds no row.
					while(m_Form.GetDataSet().Kniznica.FindByKniznicaID(nKniznicaID) != null)
					{
						nKniznicaID++;
					}
				}
			}

			// p_zmena is refreshed together with the new ID.
			m_DataRow["KniznicaID"] = nKniznicaID;
			m_DataRow["p_zmena"] = MainTools.Tools.DateTimeDB(DateTime.Now);
		}

		/// <summary>
		/// Returns false only for an invalid price, after showing a message and focusing the price
		/// box. Otherwise it stores the price, the acquisition method and p_zmena in that order,
		/// then updates loan history.
		/// </summary>
		public override bool ValidateControlsEx() 
		{
			//uloz cenu
			string cena = editCena.Text.Trim();
			double nCena;
			// Empty text clears the price; text equal to CenaZDB() counts as unchanged and is not
			// written.
			if( cena == "")
			{
				m_DataRow["p_cena"] = DBNull.Value;
			}
			else if (cena != CenaZDB())
			{
				nCena = MainTools.Tools.StrToDouble(cena, -1); // -1 je nemozna cena
				// StrToDouble returns the fallback -1 for text it cannot parse, so "abc" gives -1
				// and the save is refused.
				if(nCena == -1)
				{
					MainTools.evberaMessageBox.Show((IWin32Window)this, "Zadali ste neplatnú cenu.", "Demosoft Agenda - Chybové hlásenie");
					editCena.Select();
					return false;
				}
				else
				{
					// The entered amount is in the preferred currency and is converted back to the
					// stored currency before saving.
					nCena = DataFormat.PrevodNaKoruny(nCena);
					m_DataRow["p_cena"] = MainTools.Tools.DoubleToStr(nCena,5); // 5 desatinnych miest kvoli prepoctu eura a skratke ked je prerusene
				}
			}

			if (comboSposobNadobudnutia.SelectedIndex >= 0)
			{
				m_DataRow["p_sposob_nadobudnutia"] = comboSposobNadobudnutia.SelectedValue;
			}
			else
			{
				m_DataRow["p_sposob_nadobudnutia"] = DBNull.Value;
			}

			// p_zmena is stamped only when IsDatabaseDataChanged reports a change.
			if (this.IsDatabaseDataChanged())
			{
				m_DataRow["p_zmena"] = MainTools.Tools.DateTimeDB(DateTime.Now);
			}

            // check for borrowed status, and update history

            MainDataSet.KnihaPozickaRow[] pRows =
                (MainDataSet.KnihaPozickaRow[])m_Form.GetDataSet().KnihaPozicka.Select("KniznicaID=" + (int)m_DataRow["KniznicaID"], "p_cas_pozicka desc");

            // The borrower is StudentID if set, else UcitelID; when neither is set, or the ID is
            // 0, no history row is touched.
            if (m_DataRow["p_pozicane"] != DBNull.Value && (bool)m_DataRow["p_pozicane"])
            {
                string table = null;
                int userId = 0;
                if (m_DataRow["StudentID"] != DBNull.Value)
                {
                    userId = (int)m_DataRow["StudentID"];
                    table = "Student";
                }
                else if (m_DataRow["UcitelID"] != DBNull.Value)
                {
                    userId = (int)m_DataRow["UcitelID"];
                    table = "Ucitel";
                }

                if (table != null  && userId != 0)
                {
                    // A loan without a date is recorded with the current time.
                    DateTime pozDateTime = (m_DataRow["p_pozicanedatum"] != DBNull.Value) ?
                        (DateTime)m_DataRow["p_pozicanedatum"] : MainTools.Tools.DateTimeDB(DateTime.Now);

                    MainDataSet.KnihaPozickaRow pozRow = (pRows.Length > 0) ? pRows[0] : null;

                    // The newest loan row is reused only when it names the same table and ID and is
                    // not yet returned, so
                    // re-saving an unchanged loan updates its date instead of adding a duplicate
                    // history row.
                    if (pozRow != null && pozRow["p_table"].ToString() == table && pozRow["p_id"].ToString() == userId.ToString() && pozRow["p_cas_vratenie"] == DBNull.Value)
                    {
                        // last borrowed again by the same user,
                        // only check for date update
                        if (pozRow.Isp_cas_pozickaNull() || pozRow.p_cas_pozicka != pozDateTime)
                        {
                            pozRow.p_cas_pozicka = pozDateTime;
                            m_Form.m_DataManag.UpdateDataRowSimple(pozRow);
                        }
                    }
                    else
                    {
                        // first entery or reborrowed
                        pozRow = m_Form.GetDataSet().KnihaPozicka.NewKnihaPozickaRow();
                        // The loan ID comes from the same generator that SetIDs uses; YearID ties
                        // the row to the current year.
                        pozRow.KnihaPozickaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
                        pozRow.YearID = m_Form.m_CurrentYear;
                        pozRow.KniznicaID = (int)m_DataRow["KniznicaID"];
                        pozRow.p_id = userId;
                        pozRow.p_table = table;
                        pozRow.p_cas_pozicka = pozDateTime;

                        m_Form.GetDataSet().KnihaPozicka.AddKnihaPozickaRow(pozRow);
                        m_Form.m_DataManag.UpdateDataRowSimple(pozRow);
                    }
                }
            }
            else if (pRows.Length > 0 && pRows[0]["p_cas_vratenie"] == DBNull.Value)
            {
                // not borrowed - set return time of the last loan
                MainDataSet.KnihaPozickaRow pozRow = pRows[0];
                // The book is no longer borrowed, so the newest loan that is still open is closed
                // with the current time; loans already closed are left alone.
                pozRow.p_cas_vratenie = MainTools.Tools.DateTimeDB(DateTime.Now);
                m_Form.m_DataManag.UpdateDataRowSimple(pozRow);
            }
            
			return true;
		}

		/// <summary>
		/// Unchecking clears the loan date and both borrowers, in the row and in the combos, and
		/// hides the loan box. Checking shows the box and fills today's date when the calendar is
		/// empty.
		/// </summary>
		private void checkPozicane_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!checkPozicane.Checked)
			{
				m_DataRow["p_pozicanedatum"] = DBNull.Value;
				m_DataRow["StudentID"] = DBNull.Value;
				comboBoxStudent.SelectedIndex = -1;
				m_DataRow["UcitelID"] = DBNull.Value;
				comboBoxUcitel.SelectedIndex = -1;
				groupBox1.Visible = false;
			}
			else
			{
				groupBox1.Visible = true;
				if( editDatum.IsNullDate )
				{
					DateTime e_dt = MainTools.Tools.DateTimeDB(DateTime.Now);
					m_DataRow["p_pozicanedatum"] = e_dt;
					editDatum.Value = e_dt;
				}
			}
		}

		/// <summary>
		/// Choosing a person in one combo clears the other combo and its column, so at most one
		/// borrower is stored. Example: picking a student nulls UcitelID and empties the teacher
		/// combo. Empty or null selections are ignored, and the flag stops the cleared combo's own
		/// change event from running this logic again.
		/// </summary>
		private void comboStudentUcitel_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_valueChanging)
			{
				return;
			}

			object sel = ((ComboBox)sender).SelectedValue;
			if(sel == null || sel == DBNull.Value || sel.ToString() == "")
			{
				return;
			}

			m_valueChanging = true;
			
			ComboBox exceptionCombo = (sender == comboBoxStudent) ? comboBoxUcitel : comboBoxStudent;
			string columnName = (sender == comboBoxStudent) ? "UcitelID" : "StudentID";
			Console.WriteLine("Vynuluj: " + columnName);
						
			exceptionCombo.SelectedItem = null;
			m_DataRow[columnName] = DBNull.Value;
			exceptionCombo.SelectedItem = null;
			
			m_valueChanging = false;
		}

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help page through MainTools using the fixed page number.
			MainTools.Tools.UkazStrankuPomocSkolyOrg(672);
        }

        private void btnFotka_Click(object sender, EventArgs e)
        {
            // Lets the user pick a picture for the current KniznicaID and shows it on the button.
            MainTools.Tools.ObrazokTabulkaVyber(this, "Kniznica", (int)m_DataRow["KniznicaID"], btnFotka);
        }

        private void comboSposobNadobudnutia_KeyDown(object sender, KeyEventArgs e)
        {
            // The combo is a DropDownList, so the user cannot type to clear it; Delete resets the
            // selection, and ValidateControlsEx then stores DBNull.
            if (e.KeyCode == Keys.Delete &&  (ComboBox)sender == comboSposobNadobudnutia)
            {
                comboSposobNadobudnutia.SelectedIndex = -1;
            }
        }
    }
}

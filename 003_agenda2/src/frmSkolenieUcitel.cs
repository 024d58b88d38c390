/*
 * Edits one teacher's education or training record in a modal dialog. It either creates a new
 * SkolenieUcitel row or changes an existing one found by its ID. The constructor fills the pickers
 * and loads the row's values into the controls, or blanks all dates for a new row. It applies the
 * category layout last and only then sets m_bStarted, so the recognition handler does not
 * auto-fill fields while values are loading. GetTypVzdelania decides the category, UpdateKategoria
 * shows the matching fields, and OK validates, copies the controls back into the row and hands it
 * to the data manager.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using Janus.Windows.CalendarCombo;
using MainTools;
using DevComponents.DotNetBar;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmSkolenieUcitel.
	/// </summary>
	public class frmSkolenieUcitel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private MainForm					m_Form =null;
		private int m_UcitelID;
		private int m_SkolenieID;
		private LinkLabel linkPomoc;
		private Label labelDatumZaciatok;
		private CalendarCombo datumZaciatok;
		private Label labelSkolenie;
		private CalendarCombo datumKoniec;
		private Label labelDatumKoniec;
		private CalendarCombo datumExpiracia;
		private Label labelDatumExpiracia;
		private MultiColumnCombo comboSkolenie;
		private TextBox editKredit;
		private Label labelKredit;
		private CalendarCombo datumPriznanie;
		private Label labelDatumPriznanie;
		private GroupBox groupUznanie;
		private CalendarCombo datumUznania;
		private Label labelDatumUznania;
		private TextBox editKreditUznany;
		private Label labelKreditUznany;
		private ComboBox comboUznanie;
		private MultiColumnCombo comboUcitel;
		private Label labelUcitel;
		private Button btnPridatSkolenie;
		private MainDataSet.SkolenieUcitelRow m_SkolenieUcitelRow;
		private TextBox editCisloDokladu;
		private Label labelCisloDokladu;
		private Label labelTypVzdelavania;
		private Bar barKategoria;
		private ButtonItem btnKategoriaDosiahnute;
		private ButtonItem btnKategoriaRozsirene;
		private ButtonItem btnKategoriaKontinualne;
		private TextBox editNazov;
		private Label labelInstitucia;
		private TextBox editInstitucia;
		private GroupBox groupDoklad;
		private ComboBox comboTypDokladu;
		private CalendarCombo datumDoklad;
		private Label labelDatumDokladu;
		private Label labelTypDokladu;
		private Label labelPopis;
		private TextBox editPopis;
		/// <summary>
		/// Stays false for the whole constructor. Setting comboUznanie.SelectedIndex there raises
		/// comboUznanie_SelectedIndexChanged, and this flag stops that handler from filling the
		/// credit and date fields during loading.
		/// </summary>
		private bool m_bStarted = false;
		/// <summary>
		/// A category forced by the caller. NENASTAVENE means the user may choose one; any other
		/// value wins in GetTypVzdelania and disables the other category buttons.
		/// </summary>
		private TypVzdelania m_fixedTyp;
		/// <summary>
		/// A category clicked by the user, remembered only when an existing row is being edited.
		/// </summary>
		private TypVzdelania m_zvolenyTyp = TypVzdelania.NENASTAVENE;
		/// <summary>
		/// The integer values are written as-is into p_typ_vzdelania and cast back from it, so
		/// renumbering them changes the meaning of stored rows.
		/// </summary>
		public enum TypVzdelania
		{
			NENASTAVENE =0, //ak nie je specifikovane
			DOSIAHNUTE =1,
			ROZSIRENIE =2,
			KONTINUALNE =3
		}

		public frmSkolenieUcitel(MainForm aForm, int SkolenieUcitelID, int SkolenieID, int UcitelID, TypVzdelania fixedTyp)
		{
			m_Form = aForm;
			m_fixedTyp = fixedTyp;
			m_SkolenieID = SkolenieID;
			m_UcitelID = UcitelID;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The title gets the teacher's full name only when the ID matches a row; for 0 or an
			// unknown ID the title stays unchanged.
			MainDataSet.UcitelRow uRow = m_Form.GetDataSet().Ucitel.FindByUcitelID(m_UcitelID);
			if (uRow != null)
			{
				this.Text = this.Text + " " + m_Form.m_DataFormat.GetUcitelNameTitulyFull(uRow);
			}

			m_Form.m_DataManag.FillCombo("UcitelID", "cbUcitel", comboUcitel);
			m_Form.m_DataManag.FillCombo("SkolenieID", "cbSkolenie", comboSkolenie);

			// The document-type list is filled only when the code list loads; otherwise the combo
			// stays empty and OK stores a null type.
			List<FCItem> typDokladu = FilterCombo.LoadDataCiselnik("doklad_typ");
			if (typDokladu != null)
			{
				m_Form.m_DataManag.FillComboFCItems(comboTypDokladu, typDokladu);
				DataManag.ComboFixDropDownWidth(comboTypDokladu);
			}

			// Dates start at today so a picker has a sensible value when the user switches it from
			// null; both branches below then blank or overwrite them.
			datumZaciatok.Value = System.DateTime.Now.Date;
			datumKoniec.Value = System.DateTime.Now.Date;
			datumExpiracia.Value = System.DateTime.Now.Date;
			datumPriznanie.Value = System.DateTime.Now.Date;
			datumUznania.Value = System.DateTime.Now.Date;
			datumDoklad.Value = System.DateTime.Now.Date;

			// A new row with no fixed category therefore opens as continuous education, because
			// GetTypVzdelania reads the checked button for rows without a stored category.
			btnKategoriaKontinualne.Checked = true;

			// A positive UcitelID locks the teacher picker. btnOK_Click then skips the teacher
			// check and keeps the stored UcitelID.
			comboUcitel.Value = UcitelID > 0 ? (object)UcitelID : (object)DBNull.Value;
			if (UcitelID > 0)
			{
				comboUcitel.Enabled = false;
			}

			comboSkolenie.Value = SkolenieID > 0 ? (object)SkolenieID : (object)DBNull.Value;

			comboUznanie.BeginUpdate();
			comboUznanie.Items.Clear();
			comboUznanie.Items.Add(new ComboItem(0, "Zatiaľ nebolo rozhodnuté o uznaní"));
			comboUznanie.Items.Add(new ComboItem(1, "Kredity sú uznané"));
			comboUznanie.Items.Add(new ComboItem(2, "Kredity boli neuznané"));
			comboUznanie.EndUpdate();

			m_SkolenieUcitelRow = m_Form.GetDataSet().SkolenieUcitel.FindBySkolenieUcitelID(SkolenieUcitelID);

			if (m_SkolenieUcitelRow != null)
			{
				if (m_SkolenieUcitelRow.Isp_zaciatokNull()) datumZaciatok.IsNullDate = true;
				else datumZaciatok.Value = m_SkolenieUcitelRow.p_zaciatok;

				if (m_SkolenieUcitelRow.Isp_koniecNull()) datumKoniec.IsNullDate = true;
				else datumKoniec.Value = m_SkolenieUcitelRow.p_koniec;

				if (m_SkolenieUcitelRow.Isp_expiraciaNull()) datumExpiracia.IsNullDate = true;
				else datumExpiracia.Value = m_SkolenieUcitelRow.p_expiracia;

				if (m_SkolenieUcitelRow.Isp_priznanieNull()) datumPriznanie.IsNullDate = true;
				else datumPriznanie.Value = m_SkolenieUcitelRow.p_priznanie;

				if (m_SkolenieUcitelRow.Isp_kreditNull()) editKredit.Text = "";
				else editKredit.Text = Tools.DoubleToStr(m_SkolenieUcitelRow.p_kredit, 2);

				editCisloDokladu.Text = m_SkolenieUcitelRow["p_cislo_dokladu"].ToString().Trim();

				// The index equals the stored p_uznanie only because the three items above are
				// added in the order of their values 0, 1 and 2.
				if (m_SkolenieUcitelRow.Isp_uznanieNull()) comboUznanie.SelectedIndex = 0;
				else comboUznanie.SelectedIndex = m_SkolenieUcitelRow.p_uznanie;

				if (m_SkolenieUcitelRow.Isp_uznanie_datumNull()) datumUznania.IsNullDate = true;
				else datumUznania.Value = m_SkolenieUcitelRow.p_uznanie_datum;

				// A stored recognised credit of null or 0.0 shows the awarded credit instead. For
				// example, awarded 2.50 and recognised 0 shows 2.50 in both boxes.
				if (m_SkolenieUcitelRow.Isp_uznanie_kreditNull() || m_SkolenieUcitelRow.p_uznanie_kredit == 0.0) editKreditUznany.Text = editKredit.Text;
				else editKreditUznany.Text = Tools.DoubleToStr(m_SkolenieUcitelRow.p_uznanie_kredit, 2);

				editNazov.Text = m_SkolenieUcitelRow["p_nazov"].ToString();
				editPopis.Text = m_SkolenieUcitelRow["p_popis"].ToString();

				editInstitucia.Text = m_SkolenieUcitelRow["p_institucia"].ToString();
				if (m_SkolenieUcitelRow.Isp_doklad_datumNull()) datumDoklad.IsNullDate = true;
				else datumDoklad.Value = m_SkolenieUcitelRow.p_doklad_datum;

				// The document type is matched by its stored value, not by position in the list.
				DataManag.ComboSelectValue(comboTypDokladu, m_SkolenieUcitelRow["p_doklad_typ"]);

			}
			else
			{
				datumZaciatok.IsNullDate = true;
				datumKoniec.IsNullDate = true;
				datumExpiracia.IsNullDate = true;
				datumPriznanie.IsNullDate = true;
				datumUznania.IsNullDate = true;
				datumDoklad.IsNullDate = true;
				comboUznanie.SelectedIndex = 0;
			}

			// The text limits come from the column definitions, so typed text cannot exceed what
			// the SkolenieUcitel columns hold.
			editCisloDokladu.MaxLength = m_Form.m_DataDef.GetStringMaxLength("SkolenieUcitel", "p_cislo_dokladu");
			editNazov.MaxLength = m_Form.m_DataDef.GetStringMaxLength("SkolenieUcitel", "p_nazov");

			// This runs after the row is loaded, because GetTypVzdelania reads the row's stored
			// category.
			UpdateKategoria();

			AgendaDialog.Panelize(this);
			
			m_bStarted = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The handlers are unhooked before the controls are disposed, so no handler runs
			// against a control that is being torn down.
			if (disposing)
			{
				linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				comboUznanie.SelectedIndexChanged -= new System.EventHandler(this.comboUznanie_SelectedIndexChanged);
				AgendaDialog.DisposeCalendar(datumZaciatok);
				AgendaDialog.DisposeCalendar(datumKoniec);
				AgendaDialog.DisposeCalendar(datumExpiracia);
				AgendaDialog.DisposeCalendar(datumPriznanie);
				AgendaDialog.DisposeCalendar(datumUznania);
				AgendaDialog.DisposeCombo(comboSkolenie);
				if (components != null)
				{
					components.Dispose();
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
			Janus.Windows.GridEX.GridEXLayout comboSkolenie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSkolenieUcitel));
			Janus.Windows.GridEX.GridEXLayout comboUcitel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.labelDatumZaciatok = new System.Windows.Forms.Label();
			this.datumZaciatok = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.labelSkolenie = new System.Windows.Forms.Label();
			this.comboSkolenie = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.datumKoniec = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelDatumKoniec = new System.Windows.Forms.Label();
			this.datumExpiracia = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelDatumExpiracia = new System.Windows.Forms.Label();
			this.editKredit = new System.Windows.Forms.TextBox();
			this.labelKredit = new System.Windows.Forms.Label();
			this.datumPriznanie = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelDatumPriznanie = new System.Windows.Forms.Label();
			this.groupUznanie = new System.Windows.Forms.GroupBox();
			this.comboUznanie = new System.Windows.Forms.ComboBox();
			this.datumUznania = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelDatumUznania = new System.Windows.Forms.Label();
			this.editKreditUznany = new System.Windows.Forms.TextBox();
			this.labelKreditUznany = new System.Windows.Forms.Label();
			this.comboUcitel = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelUcitel = new System.Windows.Forms.Label();
			this.btnPridatSkolenie = new System.Windows.Forms.Button();
			this.editCisloDokladu = new System.Windows.Forms.TextBox();
			this.labelCisloDokladu = new System.Windows.Forms.Label();
			this.labelTypVzdelavania = new System.Windows.Forms.Label();
			this.barKategoria = new DevComponents.DotNetBar.Bar();
			this.btnKategoriaDosiahnute = new DevComponents.DotNetBar.ButtonItem();
			this.btnKategoriaRozsirene = new DevComponents.DotNetBar.ButtonItem();
			this.btnKategoriaKontinualne = new DevComponents.DotNetBar.ButtonItem();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.labelInstitucia = new System.Windows.Forms.Label();
			this.editInstitucia = new System.Windows.Forms.TextBox();
			this.groupDoklad = new System.Windows.Forms.GroupBox();
			this.comboTypDokladu = new System.Windows.Forms.ComboBox();
			this.labelTypDokladu = new System.Windows.Forms.Label();
			this.labelDatumDokladu = new System.Windows.Forms.Label();
			this.datumDoklad = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelPopis = new System.Windows.Forms.Label();
			this.editPopis = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.comboSkolenie)).BeginInit();
			this.groupUznanie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barKategoria)).BeginInit();
			this.groupDoklad.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(385, 378);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 30;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(481, 378);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 32;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// labelDatumZaciatok
			// 
			this.labelDatumZaciatok.Location = new System.Drawing.Point(19, 214);
			this.labelDatumZaciatok.Name = "labelDatumZaciatok";
			this.labelDatumZaciatok.Size = new System.Drawing.Size(96, 16);
			this.labelDatumZaciatok.TabIndex = 247;
			this.labelDatumZaciatok.Text = "Dátum začatia:";
			this.labelDatumZaciatok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// datumZaciatok
			// 
			this.datumZaciatok.Location = new System.Drawing.Point(131, 214);
			this.datumZaciatok.Name = "datumZaciatok";
			this.datumZaciatok.Nullable = true;
			this.datumZaciatok.NullButtonText = "Žiaden";
			this.datumZaciatok.ShowNullButton = true;
			this.datumZaciatok.Size = new System.Drawing.Size(112, 20);
			this.datumZaciatok.TabIndex = 14;
			this.datumZaciatok.TodayButtonText = "Dnes";
			this.datumZaciatok.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomoc.Location = new System.Drawing.Point(500, 8);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(56, 23);
			this.linkPomoc.TabIndex = 100;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// labelSkolenie
			// 
			this.labelSkolenie.Location = new System.Drawing.Point(16, 63);
			this.labelSkolenie.Name = "labelSkolenie";
			this.labelSkolenie.Size = new System.Drawing.Size(96, 16);
			this.labelSkolenie.TabIndex = 262;
			this.labelSkolenie.Text = "Školenie, aktivita:";
			this.labelSkolenie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboSkolenie
			// 
			comboSkolenie_DesignTimeLayout.LayoutString = resources.GetString("comboSkolenie_DesignTimeLayout.LayoutString");
			this.comboSkolenie.DesignTimeLayout = comboSkolenie_DesignTimeLayout;
			this.comboSkolenie.Location = new System.Drawing.Point(128, 62);
			this.comboSkolenie.Name = "comboSkolenie";
			this.comboSkolenie.SelectedIndex = -1;
			this.comboSkolenie.SelectedItem = null;
			this.comboSkolenie.Size = new System.Drawing.Size(344, 20);
			this.comboSkolenie.TabIndex = 5;
			// 
			// datumKoniec
			// 
			this.datumKoniec.Location = new System.Drawing.Point(131, 245);
			this.datumKoniec.Name = "datumKoniec";
			this.datumKoniec.Nullable = true;
			this.datumKoniec.NullButtonText = "Žiaden";
			this.datumKoniec.ShowNullButton = true;
			this.datumKoniec.Size = new System.Drawing.Size(112, 20);
			this.datumKoniec.TabIndex = 16;
			this.datumKoniec.TodayButtonText = "Dnes";
			this.datumKoniec.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelDatumKoniec
			// 
			this.labelDatumKoniec.Location = new System.Drawing.Point(19, 245);
			this.labelDatumKoniec.Name = "labelDatumKoniec";
			this.labelDatumKoniec.Size = new System.Drawing.Size(96, 16);
			this.labelDatumKoniec.TabIndex = 264;
			this.labelDatumKoniec.Text = "Dátum konca:";
			this.labelDatumKoniec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// datumExpiracia
			// 
			this.datumExpiracia.Location = new System.Drawing.Point(447, 246);
			this.datumExpiracia.Name = "datumExpiracia";
			this.datumExpiracia.Nullable = true;
			this.datumExpiracia.NullButtonText = "Žiaden";
			this.datumExpiracia.ShowNullButton = true;
			this.datumExpiracia.Size = new System.Drawing.Size(112, 20);
			this.datumExpiracia.TabIndex = 20;
			this.datumExpiracia.TodayButtonText = "Dnes";
			this.datumExpiracia.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelDatumExpiracia
			// 
			this.labelDatumExpiracia.Location = new System.Drawing.Point(295, 246);
			this.labelDatumExpiracia.Name = "labelDatumExpiracia";
			this.labelDatumExpiracia.Size = new System.Drawing.Size(144, 16);
			this.labelDatumExpiracia.TabIndex = 266;
			this.labelDatumExpiracia.Text = "Dátum expirácie:";
			this.labelDatumExpiracia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editKredit
			// 
			this.editKredit.Location = new System.Drawing.Point(179, 277);
			this.editKredit.Name = "editKredit";
			this.editKredit.Size = new System.Drawing.Size(64, 20);
			this.editKredit.TabIndex = 10;
			// 
			// labelKredit
			// 
			this.labelKredit.Location = new System.Drawing.Point(16, 277);
			this.labelKredit.Name = "labelKredit";
			this.labelKredit.Size = new System.Drawing.Size(154, 16);
			this.labelKredit.TabIndex = 267;
			this.labelKredit.Text = "Počet priznaných kreditov:";
			this.labelKredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// datumPriznanie
			// 
			this.datumPriznanie.Location = new System.Drawing.Point(447, 215);
			this.datumPriznanie.Name = "datumPriznanie";
			this.datumPriznanie.Nullable = true;
			this.datumPriznanie.NullButtonText = "Žiaden";
			this.datumPriznanie.ShowNullButton = true;
			this.datumPriznanie.Size = new System.Drawing.Size(112, 20);
			this.datumPriznanie.TabIndex = 18;
			this.datumPriznanie.TodayButtonText = "Dnes";
			this.datumPriznanie.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelDatumPriznanie
			// 
			this.labelDatumPriznanie.Location = new System.Drawing.Point(295, 215);
			this.labelDatumPriznanie.Name = "labelDatumPriznanie";
			this.labelDatumPriznanie.Size = new System.Drawing.Size(144, 16);
			this.labelDatumPriznanie.TabIndex = 270;
			this.labelDatumPriznanie.Text = "Dátum priznania príplatku:";
			this.labelDatumPriznanie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupUznanie
			// 
			this.groupUznanie.Controls.Add(this.comboUznanie);
			this.groupUznanie.Controls.Add(this.datumUznania);
			this.groupUznanie.Controls.Add(this.labelDatumUznania);
			this.groupUznanie.Controls.Add(this.editKreditUznany);
			this.groupUznanie.Controls.Add(this.labelKreditUznany);
			this.groupUznanie.Location = new System.Drawing.Point(12, 303);
			this.groupUznanie.Name = "groupUznanie";
			this.groupUznanie.Size = new System.Drawing.Size(260, 99);
			this.groupUznanie.TabIndex = 271;
			this.groupUznanie.TabStop = false;
			this.groupUznanie.Text = "Uznanie kreditov";
			// 
			// comboUznanie
			// 
			this.comboUznanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUznanie.FormattingEnabled = true;
			this.comboUznanie.Location = new System.Drawing.Point(17, 16);
			this.comboUznanie.Name = "comboUznanie";
			this.comboUznanie.Size = new System.Drawing.Size(224, 21);
			this.comboUznanie.TabIndex = 272;
			this.comboUznanie.SelectedIndexChanged += new System.EventHandler(this.comboUznanie_SelectedIndexChanged);
			// 
			// datumUznania
			// 
			this.datumUznania.Location = new System.Drawing.Point(129, 45);
			this.datumUznania.Name = "datumUznania";
			this.datumUznania.Nullable = true;
			this.datumUznania.NullButtonText = "Žiaden";
			this.datumUznania.ShowNullButton = true;
			this.datumUznania.Size = new System.Drawing.Size(112, 20);
			this.datumUznania.TabIndex = 270;
			this.datumUznania.TodayButtonText = "Dnes";
			this.datumUznania.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelDatumUznania
			// 
			this.labelDatumUznania.Location = new System.Drawing.Point(14, 47);
			this.labelDatumUznania.Name = "labelDatumUznania";
			this.labelDatumUznania.Size = new System.Drawing.Size(96, 16);
			this.labelDatumUznania.TabIndex = 271;
			this.labelDatumUznania.Text = "Dátum uznania:";
			this.labelDatumUznania.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editKreditUznany
			// 
			this.editKreditUznany.Location = new System.Drawing.Point(174, 72);
			this.editKreditUznany.Name = "editKreditUznany";
			this.editKreditUznany.Size = new System.Drawing.Size(67, 20);
			this.editKreditUznany.TabIndex = 268;
			// 
			// labelKreditUznany
			// 
			this.labelKreditUznany.Location = new System.Drawing.Point(14, 73);
			this.labelKreditUznany.Name = "labelKreditUznany";
			this.labelKreditUznany.Size = new System.Drawing.Size(154, 16);
			this.labelKreditUznany.TabIndex = 269;
			this.labelKreditUznany.Text = "Počet uznaných kreditov:";
			this.labelKreditUznany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboUcitel
			// 
			comboUcitel_DesignTimeLayout.LayoutString = resources.GetString("comboUcitel_DesignTimeLayout.LayoutString");
			this.comboUcitel.DesignTimeLayout = comboUcitel_DesignTimeLayout;
			this.comboUcitel.Location = new System.Drawing.Point(128, 6);
			this.comboUcitel.Name = "comboUcitel";
			this.comboUcitel.SelectedIndex = -1;
			this.comboUcitel.SelectedItem = null;
			this.comboUcitel.Size = new System.Drawing.Size(344, 20);
			this.comboUcitel.TabIndex = 4;
			// 
			// labelUcitel
			// 
			this.labelUcitel.Location = new System.Drawing.Point(16, 7);
			this.labelUcitel.Name = "labelUcitel";
			this.labelUcitel.Size = new System.Drawing.Size(96, 16);
			this.labelUcitel.TabIndex = 273;
			this.labelUcitel.Text = "Pedagóg:";
			this.labelUcitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPridatSkolenie
			// 
			this.btnPridatSkolenie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPridatSkolenie.Location = new System.Drawing.Point(481, 60);
			this.btnPridatSkolenie.Name = "btnPridatSkolenie";
			this.btnPridatSkolenie.Size = new System.Drawing.Size(75, 23);
			this.btnPridatSkolenie.TabIndex = 100;
			this.btnPridatSkolenie.Text = "Pridať typ ...";
			this.btnPridatSkolenie.Click += new System.EventHandler(this.btnPridatSkolenie_Click);
			// 
			// editCisloDokladu
			// 
			this.editCisloDokladu.Location = new System.Drawing.Point(419, 61);
			this.editCisloDokladu.Name = "editCisloDokladu";
			this.editCisloDokladu.Size = new System.Drawing.Size(112, 20);
			this.editCisloDokladu.TabIndex = 8;
			// 
			// labelCisloDokladu
			// 
			this.labelCisloDokladu.Location = new System.Drawing.Point(398, 42);
			this.labelCisloDokladu.Name = "labelCisloDokladu";
			this.labelCisloDokladu.Size = new System.Drawing.Size(133, 16);
			this.labelCisloDokladu.TabIndex = 275;
			this.labelCisloDokladu.Text = "Číslo dokladu:";
			this.labelCisloDokladu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTypVzdelavania
			// 
			this.labelTypVzdelavania.Location = new System.Drawing.Point(16, 35);
			this.labelTypVzdelavania.Name = "labelTypVzdelavania";
			this.labelTypVzdelavania.Size = new System.Drawing.Size(96, 16);
			this.labelTypVzdelavania.TabIndex = 276;
			this.labelTypVzdelavania.Text = "Kategória:";
			this.labelTypVzdelavania.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// barKategoria
			// 
			this.barKategoria.AntiAlias = true;
			this.barKategoria.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.barKategoria.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnKategoriaDosiahnute,
            this.btnKategoriaRozsirene,
            this.btnKategoriaKontinualne});
			this.barKategoria.Location = new System.Drawing.Point(128, 32);
			this.barKategoria.Name = "barKategoria";
			this.barKategoria.Size = new System.Drawing.Size(428, 25);
			this.barKategoria.Stretch = true;
			this.barKategoria.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.barKategoria.TabIndex = 277;
			this.barKategoria.TabStop = false;
			// 
			// btnKategoriaDosiahnute
			// 
			this.btnKategoriaDosiahnute.Name = "btnKategoriaDosiahnute";
			this.btnKategoriaDosiahnute.Text = "Dosiahnuté vzdelanie";
			this.btnKategoriaDosiahnute.Click += new System.EventHandler(this.btnKategoria_Click);
			// 
			// btnKategoriaRozsirene
			// 
			this.btnKategoriaRozsirene.Name = "btnKategoriaRozsirene";
			this.btnKategoriaRozsirene.Text = "Rozšírenie vzdelania";
			this.btnKategoriaRozsirene.Click += new System.EventHandler(this.btnKategoria_Click);
			// 
			// btnKategoriaKontinualne
			// 
			this.btnKategoriaKontinualne.Name = "btnKategoriaKontinualne";
			this.btnKategoriaKontinualne.Text = "Kontinuálne vzdelávanie";
			this.btnKategoriaKontinualne.Click += new System.EventHandler(this.btnKategoria_Click);
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(128, 62);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(428, 20);
			this.editNazov.TabIndex = 278;
			// 
			// labelInstitucia
			// 
			this.labelInstitucia.Location = new System.Drawing.Point(6, 16);
			this.labelInstitucia.Name = "labelInstitucia";
			this.labelInstitucia.Size = new System.Drawing.Size(166, 19);
			this.labelInstitucia.TabIndex = 279;
			this.labelInstitucia.Text = "Inštitúcia, ktorá doklad vydala:";
			this.labelInstitucia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editInstitucia
			// 
			this.editInstitucia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editInstitucia.Location = new System.Drawing.Point(174, 16);
			this.editInstitucia.Name = "editInstitucia";
			this.editInstitucia.Size = new System.Drawing.Size(364, 20);
			this.editInstitucia.TabIndex = 2;
			// 
			// groupDoklad
			// 
			this.groupDoklad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupDoklad.Controls.Add(this.comboTypDokladu);
			this.groupDoklad.Controls.Add(this.datumDoklad);
			this.groupDoklad.Controls.Add(this.labelDatumDokladu);
			this.groupDoklad.Controls.Add(this.labelTypDokladu);
			this.groupDoklad.Controls.Add(this.labelInstitucia);
			this.groupDoklad.Controls.Add(this.editInstitucia);
			this.groupDoklad.Controls.Add(this.labelCisloDokladu);
			this.groupDoklad.Controls.Add(this.editCisloDokladu);
			this.groupDoklad.Location = new System.Drawing.Point(12, 111);
			this.groupDoklad.Name = "groupDoklad";
			this.groupDoklad.Size = new System.Drawing.Size(544, 90);
			this.groupDoklad.TabIndex = 281;
			this.groupDoklad.TabStop = false;
			this.groupDoklad.Text = "Doklad o vzdelaní";
			// 
			// comboTypDokladu
			// 
			this.comboTypDokladu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypDokladu.FormattingEnabled = true;
			this.comboTypDokladu.Location = new System.Drawing.Point(191, 60);
			this.comboTypDokladu.MaxDropDownItems = 30;
			this.comboTypDokladu.Name = "comboTypDokladu";
			this.comboTypDokladu.Size = new System.Drawing.Size(183, 21);
			this.comboTypDokladu.TabIndex = 6;
			// 
			// labelTypDokladu
			// 
			this.labelTypDokladu.Location = new System.Drawing.Point(163, 43);
			this.labelTypDokladu.Name = "labelTypDokladu";
			this.labelTypDokladu.Size = new System.Drawing.Size(198, 16);
			this.labelTypDokladu.TabIndex = 281;
			this.labelTypDokladu.Text = "Typ dokladu:";
			this.labelTypDokladu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDatumDokladu
			// 
			this.labelDatumDokladu.Location = new System.Drawing.Point(6, 43);
			this.labelDatumDokladu.Name = "labelDatumDokladu";
			this.labelDatumDokladu.Size = new System.Drawing.Size(144, 19);
			this.labelDatumDokladu.TabIndex = 282;
			this.labelDatumDokladu.Text = "Dátum vydania dokladu:";
			this.labelDatumDokladu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// datumDoklad
			// 
			this.datumDoklad.Location = new System.Drawing.Point(32, 61);
			this.datumDoklad.Name = "datumDoklad";
			this.datumDoklad.Nullable = true;
			this.datumDoklad.NullButtonText = "Žiaden";
			this.datumDoklad.ShowNullButton = true;
			this.datumDoklad.Size = new System.Drawing.Size(112, 20);
			this.datumDoklad.TabIndex = 4;
			this.datumDoklad.TodayButtonText = "Dnes";
			this.datumDoklad.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelPopis
			// 
			this.labelPopis.Location = new System.Drawing.Point(16, 89);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new System.Drawing.Size(96, 16);
			this.labelPopis.TabIndex = 282;
			this.labelPopis.Text = "Popis:";
			this.labelPopis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editPopis
			// 
			this.editPopis.Location = new System.Drawing.Point(128, 88);
			this.editPopis.Name = "editPopis";
			this.editPopis.Size = new System.Drawing.Size(428, 20);
			this.editPopis.TabIndex = 283;
			// 
			// frmSkolenieUcitel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(571, 410);
			this.Controls.Add(this.editPopis);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.barKategoria);
			this.Controls.Add(this.labelTypVzdelavania);
			this.Controls.Add(this.comboUcitel);
			this.Controls.Add(this.labelUcitel);
			this.Controls.Add(this.groupUznanie);
			this.Controls.Add(this.datumPriznanie);
			this.Controls.Add(this.editKredit);
			this.Controls.Add(this.datumExpiracia);
			this.Controls.Add(this.datumKoniec);
			this.Controls.Add(this.datumZaciatok);
			this.Controls.Add(this.labelDatumPriznanie);
			this.Controls.Add(this.labelKredit);
			this.Controls.Add(this.labelDatumExpiracia);
			this.Controls.Add(this.labelDatumKoniec);
			this.Controls.Add(this.comboSkolenie);
			this.Controls.Add(this.labelSkolenie);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.labelDatumZaciatok);
			this.Controls.Add(this.btnPridatSkolenie);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.groupDoklad);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSkolenieUcitel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vzdelanie, školenie, aktivita, vzdelávanie učiteľa";
			((System.ComponentModel.ISupportInitialize)(this.comboSkolenie)).EndInit();
			this.groupUznanie.ResumeLayout(false);
			this.groupUznanie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUcitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barKategoria)).EndInit();
			this.groupDoklad.ResumeLayout(false);
			this.groupDoklad.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region private functions
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A disabled picker means the caller fixed the teacher, so only an enabled picker is
			// checked and read.
			if (comboUcitel.Enabled)
			{
				if (comboUcitel.Value == null || comboUcitel.Value == DBNull.Value)
				{
					evberaMessageBox.Show(this, "Učiteľ je povinný údaj.", "evbeRa Agenda - Oznam");
					comboUcitel.Focus();
					return;
				}

				m_UcitelID = (int)comboUcitel.Value;
			}

			TypVzdelania typ = GetTypVzdelania();
			// A course is required only for continuous education; the other categories use the
			// free-text name, and their SkolenieID is stored as 0 below.
			if (typ == TypVzdelania.KONTINUALNE)
			{
				if (comboSkolenie.Value == null || comboSkolenie.Value == DBNull.Value)
				{
					evberaMessageBox.Show(this, "Školenie/aktivita je povinný údaj.", "evbeRa Agenda - Oznam");
					comboSkolenie.Focus();
					return;
				}

			}

			// A new row gets its ID from the data manager and is added to the table before its
			// fields are set. The fields below are then written the same way for new and existing
			// rows.
			if (m_SkolenieUcitelRow == null)
			{
				m_SkolenieUcitelRow = m_Form.GetDataSet().SkolenieUcitel.NewSkolenieUcitelRow();

				m_SkolenieUcitelRow.SkolenieUcitelID = m_Form.m_DataManag.GetNewID();
				m_SkolenieUcitelRow.UcitelID = m_UcitelID;
				m_Form.GetDataSet().SkolenieUcitel.AddSkolenieUcitelRow(m_SkolenieUcitelRow);
			}
			else
			{
				if (comboUcitel.Enabled) m_SkolenieUcitelRow.UcitelID = m_UcitelID;
			}

			// Any picker value that is not an int, including DBNull, is stored as SkolenieID 0.
			if (comboSkolenie.Value != null && comboSkolenie.Value is int)
			{
				m_SkolenieUcitelRow.SkolenieID = (int)comboSkolenie.Value;
			}
			else m_SkolenieUcitelRow.SkolenieID = 0;

			m_SkolenieUcitelRow.p_typ_vzdelania = (int)typ;
			m_SkolenieUcitelRow.p_nazov = editNazov.Text.Trim();
			m_SkolenieUcitelRow.p_popis = editPopis.Text.Trim();
			m_SkolenieUcitelRow.p_institucia = editInstitucia.Text.Trim();
			if (datumZaciatok.IsNullDate) m_SkolenieUcitelRow.Setp_zaciatokNull();
			else m_SkolenieUcitelRow.p_zaciatok = datumZaciatok.Value;
			
			if (datumKoniec.IsNullDate) m_SkolenieUcitelRow.Setp_koniecNull();
			else m_SkolenieUcitelRow.p_koniec = datumKoniec.Value;

			if (datumExpiracia.IsNullDate) m_SkolenieUcitelRow.Setp_expiraciaNull();
			else m_SkolenieUcitelRow.p_expiracia = datumExpiracia.Value;
			
			if (datumPriznanie.IsNullDate) m_SkolenieUcitelRow.Setp_priznanieNull();
			else m_SkolenieUcitelRow.p_priznanie =datumPriznanie.Value;
			
			// -1 marks text that could not be parsed. An empty or invalid credit is therefore
			// stored as null, and a typed value of exactly -1 is treated the same way.
			double kredit = Tools.StrToDouble(editKredit.Text, -1);
			if (kredit != -1) m_SkolenieUcitelRow.p_kredit = kredit;
			else m_SkolenieUcitelRow.Setp_kreditNull();
			
			// The stored value is the item's mValue rather than the list index.
			if (comboUznanie.SelectedIndex < 0) m_SkolenieUcitelRow.Setp_uznanieNull();
			else m_SkolenieUcitelRow.p_uznanie = ((ComboItem)comboUznanie.SelectedItem).mValue;

			if (datumUznania.IsNullDate) m_SkolenieUcitelRow.Setp_uznanie_datumNull();
			else m_SkolenieUcitelRow.p_uznanie_datum = datumUznania.Value;

			kredit = Tools.StrToDouble(editKreditUznany.Text, -1);
			if (kredit != -1) m_SkolenieUcitelRow.p_uznanie_kredit = kredit;
			else m_SkolenieUcitelRow.Setp_uznanie_kreditNull();

			m_SkolenieUcitelRow.p_cislo_dokladu = editCisloDokladu.Text.Trim();

			if (datumDoklad.IsNullDate) m_SkolenieUcitelRow.Setp_doklad_datumNull();
			else m_SkolenieUcitelRow.p_doklad_datum = datumDoklad.Value;

			// The type value is converted to int with 0 as the fallback; null or DBNull stores a
			// null type.
			object typDokladu = DataManag.ComboGetValue(comboTypDokladu);
			if ((typDokladu == null) || (typDokladu == DBNull.Value))
				m_SkolenieUcitelRow["p_doklad_typ"] = DBNull.Value;
			else
				m_SkolenieUcitelRow["p_doklad_typ"] = Tools.StrToInt(typDokladu, 0);

			// The row must be fully filled before this call; the dialog closes only after it
			// returns.
			m_Form.m_DataManag.UpdateDataRowSimple(m_SkolenieUcitelRow, "SkolenieUcitel");

			DialogResult = DialogResult.OK;
			Close();
		}

		private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1351);
		}

		/// <summary>
		/// 0 means undecided, 1 recognised and 2 not recognised. The date applies to both
		/// decisions, but recognised credits can be entered only for 1.
		/// </summary>
		private void comboUznanie_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = 0;

			if (comboUznanie.SelectedIndex >= 0)
			{
				index = ((ComboItem)comboUznanie.SelectedItem).mValue;
			}

			if (index == 2)
			{
				labelDatumUznania.Text = "Dátum neuznania:";
			}
			else
			{
				labelDatumUznania.Text = "Dátum uznania:";
			}

			datumUznania.Enabled = (index == 1) || (index == 2);
			editKreditUznany.Enabled = (index == 1);

			// During construction this block is skipped, so stored values are shown as loaded
			// instead of being replaced by defaults.
			if (m_bStarted)
			{
				// Choosing "recognised" with an empty box copies the awarded credits. For example,
				// awarded 3 gives recognised 3 until the user changes it.
				if ((index == 1) && (editKreditUznany.Text == ""))
				{
					editKreditUznany.Text = editKredit.Text;
				}

				if ((index == 1) || (index == 2))
				{
					// An empty decision date defaults to the current moment. Unlike the
					// constructor defaults, this value keeps the time of day.
					if (datumUznania.IsNullDate) datumUznania.Value = System.DateTime.Now;
				}
			}
		}

		private void btnPridatSkolenie_Click(object sender, EventArgs e)
		{
			// Only Yes opens the course editor; No and Cancel both leave the dialog unchanged.
			if (DialogResult.Yes == evberaMessageBox.Show(this, "Ak sa medzi doteraz zadanými školeniami/aktivitami nevyskytuje potrebný záznam, môžete si vytvoriť nový.\r\n\r\nMá sa pokračovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				frmSkolenie skolForm = new frmSkolenie(this.m_Form);
				if (skolForm.Edit(null, "Skolenie") == DialogResult.OK)
				{
					// The bindings are cleared before the combo is refilled so that the new course
					// appears in the list; the new course is then selected by its ID.
					comboSkolenie.DataBindings.Clear();
					m_SkolenieID = (int)skolForm.m_DataRow["SkolenieID"];
					m_Form.m_DataManag.FillCombo("SkolenieID", "cbSkolenie", comboSkolenie);
					comboSkolenie.Value = m_SkolenieID;
				}
				skolForm.Dispose();
			}
		}

		/// <summary>
		/// Returns the category by priority: first the caller's fixed type, then a type clicked
		/// while editing an existing row, then the row's stored type or the checked button. It can
		/// return NENASTAVENE only if none of these gives a value.
		/// </summary>
		private TypVzdelania GetTypVzdelania()
		{
			if (m_fixedTyp != TypVzdelania.NENASTAVENE)
			{
				return m_fixedTyp;
			}

			if (m_zvolenyTyp != TypVzdelania.NENASTAVENE)
			{
				return m_zvolenyTyp;
			}

			TypVzdelania typ = TypVzdelania.NENASTAVENE;
			// A stored category on an existing row wins over the category buttons; the buttons are
			// read only for a new row or a row whose category is null. This is why
			// btnKategoria_Click remembers the chosen category in m_zvolenyTyp, checked above.
			if (m_SkolenieUcitelRow == null || m_SkolenieUcitelRow.Isp_typ_vzdelaniaNull())
			{
				if (btnKategoriaDosiahnute.Checked) typ = TypVzdelania.DOSIAHNUTE;
				else if (btnKategoriaRozsirene.Checked) typ= TypVzdelania.ROZSIRENIE;
				else if (btnKategoriaKontinualne.Checked) typ = TypVzdelania.KONTINUALNE;
			}
			else
			{
				// The inner check always holds in this branch, since the outer condition has
				// already excluded a null category.
				if (!m_SkolenieUcitelRow.Isp_typ_vzdelaniaNull()) typ = (TypVzdelania)m_SkolenieUcitelRow.p_typ_vzdelania;
			}

			return typ;
		}

		private void UpdateKategoria()
		{
			TypVzdelania typ = GetTypVzdelania();

			UpdateKategoria(typ);
		}

		/// <summary>
		/// The three buttons act as a single choice: exactly one is checked for a real category and
		/// none for NENASTAVENE.
		/// </summary>
		private void UpdateKategoria(TypVzdelania typ)
		{
			btnKategoriaDosiahnute.Checked = (typ == TypVzdelania.DOSIAHNUTE);
			btnKategoriaRozsirene.Checked = (typ == TypVzdelania.ROZSIRENIE);
			btnKategoriaKontinualne.Checked = (typ == TypVzdelania.KONTINUALNE);

			// The course picker and the name box occupy the same place on the form, so exactly one
			// of them is visible. Continuous education shows the picker, the credit fields and the
			// recognition group.
			if (typ == TypVzdelania.KONTINUALNE)
			{
				labelSkolenie.Text = "Školenie, aktivita:";

				comboSkolenie.Visible = true;
				btnPridatSkolenie.Visible = true;
				editPopis.Visible = false;

				editInstitucia.Enabled = false;
				editNazov.Visible = false;

				groupUznanie.Visible = true;
				labelKredit.Visible = true;
				editKredit.Visible = true;
			}
			else
			{
				labelSkolenie.Text = "Názov:";
				editNazov.Visible = true;
				comboSkolenie.Visible = false;
				btnPridatSkolenie.Visible = false;
				editPopis.Visible = true;

				editInstitucia.Enabled = true;

				groupUznanie.Visible = false;
				labelKredit.Visible = false;
				editKredit.Visible = false;
			}

			// With a fixed category only its own button stays enabled. For example, a fixed
			// ROZSIRENIE disables the Dosiahnute and Kontinualne buttons.
			if (m_fixedTyp != TypVzdelania.NENASTAVENE)
			{
				if (m_fixedTyp != TypVzdelania.DOSIAHNUTE)
				{
					btnKategoriaDosiahnute.Enabled = false;
				}

				if (m_fixedTyp != TypVzdelania.ROZSIRENIE)
				{
					btnKategoriaRozsirene.Enabled = false;
				}

				if (m_fixedTyp != TypVzdelania.KONTINUALNE)
				{
					btnKategoriaKontinualne.Enabled = false;
				}
			}

			return;
		}

		private void btnKategoria_Click(object sender, EventArgs e)
		{
			TypVzdelania typ = TypVzdelania.NENASTAVENE;
			
			if (sender == btnKategoriaDosiahnute) typ = TypVzdelania.DOSIAHNUTE;
			else if (sender == btnKategoriaRozsirene) typ= TypVzdelania.ROZSIRENIE;
			else if (sender == btnKategoriaKontinualne) typ = TypVzdelania.KONTINUALNE;

			// For a new row nothing is remembered here. GetTypVzdelania reads the Checked state
			// that UpdateKategoria sets just below.
			if (typ != TypVzdelania.NENASTAVENE && m_SkolenieUcitelRow != null)
			{
				// The choice is remembered until OK, so GetTypVzdelania returns it on the next
				// call. The row itself is written only in btnOK_Click.
				m_zvolenyTyp = typ;
			}

			UpdateKategoria(typ);
		}
		#endregion
	}
}

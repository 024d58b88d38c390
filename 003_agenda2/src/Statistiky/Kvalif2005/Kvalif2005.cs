/*
 * Edits one teacher's qualification statistics record in a WinForms user control. The static
 * m_Fields table pairs controls with data columns and code lists, and KvalifTools uses it to bind,
 * mark and validate those fields. SetBindings must run before ValidateControlsEx, because it
 * stores the teacher form, the record row and the teacher row. It fills the career position
 * checklist on the first call only, then binds the fields and fills empty birth year, sex and nick
 * from the teacher row. When MainForm.m_povolitRIS is set, career positions are read as intervals
 * from the teacher's RIS row, shown as text and edited in a dialog; otherwise the checklist of
 * single letters is used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using MainTools;
using System.Data;

namespace agenda2.Statistiky.Kvalif2005
{
	public class Kvalif2005 : System.Windows.Forms.UserControl
	{
		public static bool showLabelCisla = true;
		/// <summary>
		/// Field table shared by KvalifTools.SetBindings, ClearBindings, UpdateZlta and
		/// ValidateControlsEx; each entry gives a number label, a control name matching a field
		/// below, a bool, a column of m_DataRow, whether it uses a code list and that list's name,
		/// plus an optional string such as "int1910-2005". There is no entry "07", because career
		/// position is handled separately by the checklist or the interval dialog.
		/// </summary>
		public static Field[] m_Fields = {
			// 01 až 20
			new Field("01", "editRokNarodenia", true, "p_rok_narodenia", false, "", "int1910-2005", ""),
			new Field("02", "editPOHLAV", true, "POHLAV", true, "POHLAV"),
			new Field("03", "editICZEMEO", true, "ICZEMEO", true, "ICZEMEO", "", "01"),
			new Field("04", "editNARODN", true, "NARODN", true, "NARODN"),
			new Field("05", "editKategoria", true, "p_kategoria", true, "kategoria"),
			new Field("06", "editKarierovyStupen", true, "p_karierovy_stupen", true, "karstup"),
			new Field("08", "editDRUHPP", true, "DRUHPP", true, "DRUHPP"),
			new Field("09", "editPRIEMUVAZ", true, "PRIEMUVAZ", false, "", "float0-50", ""),
			new Field("10", "editDOCHPR", true, "DOCHPR", true, "DOCHPR"),

			new Field("11", "editSTDVZD1", true, "STDVZD1", true, "STDVZD", "", "08"),
			new Field("12", "editODBVZD1", true, "ODBVZD1", true, "ODBVZD"),
			new Field("13", "editSTDVZD2", false, "STDVZD2", true, "STDVZD"),
			new Field("14", "editODBVZD2", false, "ODBVZD2", true, "ODBVZD"),
			new Field("15", "editSTDVZD3", false, "STDVZD3", true, "STDVZD"),
			new Field("16", "editODBVZD3", false, "ODBVZD3", true, "ODBVZD"),

			new Field("17", "editAPROBA1", true, "APROBA1", true, "APROBA"),
			new Field("18", "editAPROBA2", false, "APROBA2", true, "APROBA"),
			new Field("19", "editAPROBA3", false, "APROBA3", true, "APROBA"),
			new Field("20", "editAPROBA4", false, "APROBA4", true, "APROBA")
		};

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		public agenda2.FilterCombo editNARODN;
		public agenda2.FilterCombo editODBVZD1;
		private agenda2.FilterCombo editODBVZD2;
		private agenda2.FilterCombo editODBVZD3;
		private agenda2.FilterCombo editPOHLAV;
		public agenda2.FilterCombo editICZEMEO;
		private agenda2.FilterCombo editKLASPP;
		private agenda2.FilterCombo editFUNKPR;
		private agenda2.FilterCombo editDRUHPP;
		private agenda2.FilterCombo editDOCHPR;
		public agenda2.FilterCombo editSTDVZD1;
		private agenda2.FilterCombo editSTDVZD2;
		private agenda2.FilterCombo editSTDVZD3;
		private agenda2.FilterCombo editAPROBA1;
		private agenda2.FilterCombo editAPROBA2;
		private agenda2.FilterCombo editAPROBA3;
		private agenda2.FilterCombo editAPROBA4;
		private System.Windows.Forms.TextBox editPRIEMUVAZ;
		private System.Windows.Forms.TextBox editPRIEMMZDA;
		private System.Windows.Forms.TextBox editPRIEMMZDAP;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Janus.Windows.CalendarCombo.CalendarCombo comboKvalifDatNarodenia;
		/// <summary>
		/// Qualification row that the m_Fields controls and editNick are bound to; set by
		/// SetBindings.
		/// </summary>
		private System.Data.DataRow m_DataRow;
		/// <summary>
		/// Teacher row that supplies p_uvazok, the birth date, the sex and UcitelID.
		/// </summary>
		private System.Data.DataRowView m_DataRowUcitel;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.TextBox editPORADCISLO;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		public System.Windows.Forms.TextBox editNick;
		private System.Windows.Forms.TextBox editRokNarodenia;

		/// <summary>
		/// Set after the first SetBindings call has filled checkKarierovaPozicia, so that later
		/// calls for other records do not rebuild the list.
		/// </summary>
		public bool m_bWasInit = false;
		private System.Windows.Forms.CheckedListBox checkKarierovaPozicia;
		public agenda2.FilterCombo editKategoria;
		public agenda2.FilterCombo editKarierovyStupen;
		public DevComponents.DotNetBar.ButtonX buttonKarierovaPozica;
		private DevComponents.DotNetBar.Controls.TextBoxX textKarierovaPozicia;
		private MainForm m_Form;
		private Label labelTypPoberanehoDochodku;
		public DevComponents.DotNetBar.Controls.ComboBoxEx comboTypPoberanehoDochodku;
		/// <summary>
		/// Owning teacher form; its m_DataRowUcitelRIS holds the pension type and the
		/// interval-based career positions, and it may be null until a value needs to be saved.
		/// </summary>
		private frmUcitel m_frmUcitel;

		public Kvalif2005(MainForm aForm)
		{
			m_Form = aForm;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent, because it works on the controls that
			// InitializeComponent has just added.
			KvalifTools.PrepareLabels(this.Controls);

			// Links each field-of-study combo to the education-level combo of the same index, so
			// pairs 1, 2 and 3 work together.
			editODBVZD1.FilterComboFilterValue = editSTDVZD1;
			editODBVZD2.FilterComboFilterValue = editSTDVZD2;
			editODBVZD3.FilterComboFilterValue = editSTDVZD3;

            // UpdateKarierovaPozicia also hides this button when RIS is off; here it is hidden
            // before any record is bound.
            if (!MainForm.m_povolitRIS)
            {
                buttonKarierovaPozica.Visible = false;
            }
		}

		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                // Releases child controls and the calendar, then detaches the link and checklist
                // handlers that InitializeComponent attached.
                AgendaDialog.DisposeControls(this.Controls);
                AgendaDialog.DisposeCalendar(comboKvalifDatNarodenia);

                linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);

                checkKarierovaPozicia.ItemCheck -= new ItemCheckEventHandler(checkKarierovaPozicia_ItemCheck);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
		}

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.editPRIEMUVAZ = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.editPRIEMMZDA = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.editPRIEMMZDAP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboKvalifDatNarodenia = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label19 = new System.Windows.Forms.Label();
            this.editPORADCISLO = new System.Windows.Forms.TextBox();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.editNick = new System.Windows.Forms.TextBox();
            this.editRokNarodenia = new System.Windows.Forms.TextBox();
            this.checkKarierovaPozicia = new System.Windows.Forms.CheckedListBox();
            this.buttonKarierovaPozica = new DevComponents.DotNetBar.ButtonX();
            this.textKarierovaPozicia = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.editKarierovyStupen = new agenda2.FilterCombo();
            this.editKategoria = new agenda2.FilterCombo();
            this.editAPROBA4 = new agenda2.FilterCombo();
            this.editAPROBA3 = new agenda2.FilterCombo();
            this.editAPROBA2 = new agenda2.FilterCombo();
            this.editAPROBA1 = new agenda2.FilterCombo();
            this.editSTDVZD3 = new agenda2.FilterCombo();
            this.editSTDVZD2 = new agenda2.FilterCombo();
            this.editSTDVZD1 = new agenda2.FilterCombo();
            this.editDOCHPR = new agenda2.FilterCombo();
            this.editDRUHPP = new agenda2.FilterCombo();
            this.editFUNKPR = new agenda2.FilterCombo();
            this.editKLASPP = new agenda2.FilterCombo();
            this.editICZEMEO = new agenda2.FilterCombo();
            this.editPOHLAV = new agenda2.FilterCombo();
            this.editODBVZD3 = new agenda2.FilterCombo();
            this.editODBVZD2 = new agenda2.FilterCombo();
            this.editODBVZD1 = new agenda2.FilterCombo();
            this.editNARODN = new agenda2.FilterCombo();
            this.labelTypPoberanehoDochodku = new System.Windows.Forms.Label();
            this.comboTypPoberanehoDochodku = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "01 Rok narodenia";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "02 Pohlavie";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "03 Štátna príslušnosť";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "04 Národnosť";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(496, 288);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "05 Klasifikácia zamestnania";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(496, 312);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "06 Zaradenie zamestnanca";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(374, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "08 Druh pracov. pomeru";
            // 
            // editPRIEMUVAZ
            // 
            this.editPRIEMUVAZ.Location = new System.Drawing.Point(520, 31);
            this.editPRIEMUVAZ.Name = "editPRIEMUVAZ";
            this.editPRIEMUVAZ.Size = new System.Drawing.Size(40, 20);
            this.editPRIEMUVAZ.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(374, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(146, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "09 Priem. týžden. úväzok";
            // 
            // editPRIEMMZDA
            // 
            this.editPRIEMMZDA.Location = new System.Drawing.Point(600, 224);
            this.editPRIEMMZDA.Name = "editPRIEMMZDA";
            this.editPRIEMMZDA.Size = new System.Drawing.Size(56, 20);
            this.editPRIEMMZDA.TabIndex = 17;
            this.editPRIEMMZDA.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(536, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "09 Priemer. mes. mzda";
            this.label9.Visible = false;
            // 
            // editPRIEMMZDAP
            // 
            this.editPRIEMMZDAP.Location = new System.Drawing.Point(600, 264);
            this.editPRIEMMZDAP.Name = "editPRIEMMZDAP";
            this.editPRIEMMZDAP.Size = new System.Drawing.Size(56, 20);
            this.editPRIEMMZDAP.TabIndex = 19;
            this.editPRIEMMZDAP.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(536, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "10 Z toho pohyblivá zložka";
            this.label10.Visible = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(374, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(146, 16);
            this.label11.TabIndex = 20;
            this.label11.Text = "10 Prac. pomer dôchodcu";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(374, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(146, 16);
            this.label12.TabIndex = 22;
            this.label12.Text = "11 Stupeň vzdelania 1";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(374, 128);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(146, 16);
            this.label13.TabIndex = 24;
            this.label13.Text = "12 Odbor vzdelania 1";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(374, 184);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(146, 16);
            this.label14.TabIndex = 28;
            this.label14.Text = "14 Odbor vzdelania 2";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(374, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(146, 16);
            this.label15.TabIndex = 26;
            this.label15.Text = "13 Stupeň vzdelania 2";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(374, 240);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(146, 16);
            this.label16.TabIndex = 32;
            this.label16.Text = "16 Odbor vzdelania 3";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(374, 216);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(146, 16);
            this.label17.TabIndex = 30;
            this.label17.Text = "15 Stupeň vzdelania 3";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(374, 288);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(146, 88);
            this.label18.TabIndex = 34;
            this.label18.Text = "17-20 Aprobácie učiteľských a pedagogických študijných odborov 1 až 4";
            // 
            // comboKvalifDatNarodenia
            // 
            this.comboKvalifDatNarodenia.Location = new System.Drawing.Point(560, 176);
            this.comboKvalifDatNarodenia.Name = "comboKvalifDatNarodenia";
            this.comboKvalifDatNarodenia.NullButtonText = "Žiaden";
            this.comboKvalifDatNarodenia.Size = new System.Drawing.Size(104, 20);
            this.comboKvalifDatNarodenia.TabIndex = 1;
            this.comboKvalifDatNarodenia.TodayButtonText = "Dnes";
            this.comboKvalifDatNarodenia.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
            this.comboKvalifDatNarodenia.Visible = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(584, 120);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(440, 32);
            this.label19.TabIndex = 50;
            this.label19.Text = "00 Poradové číslo formulára - vyplňte, ak opisujete údaje z papiera (napr. v prípa" +
                "de zadávania údajov pre viac škôl), inak sa číslo pridelí automaticky pri odosie" +
                "laní údajov";
            this.label19.Visible = false;
            // 
            // editPORADCISLO
            // 
            this.editPORADCISLO.Location = new System.Drawing.Point(608, 144);
            this.editPORADCISLO.Name = "editPORADCISLO";
            this.editPORADCISLO.Size = new System.Drawing.Size(56, 20);
            this.editPORADCISLO.TabIndex = 45;
            this.editPORADCISLO.Visible = false;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(592, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(64, 16);
            this.linkPopis.TabIndex = 51;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 136);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(152, 16);
            this.label20.TabIndex = 52;
            this.label20.Text = "05 Kategória a podkategória";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 160);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(152, 16);
            this.label22.TabIndex = 53;
            this.label22.Text = "06 Kariérový stupeň";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 184);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(152, 16);
            this.label23.TabIndex = 54;
            this.label23.Text = "07 Kariérová pozícia";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(136, 16);
            this.label24.TabIndex = 55;
            this.label24.Text = "Unikátny identifikátor";
            // 
            // editNick
            // 
            this.editNick.Location = new System.Drawing.Point(160, 8);
            this.editNick.Name = "editNick";
            this.editNick.Size = new System.Drawing.Size(88, 20);
            this.editNick.TabIndex = 2;
            // 
            // editRokNarodenia
            // 
            this.editRokNarodenia.Location = new System.Drawing.Point(160, 40);
            this.editRokNarodenia.Name = "editRokNarodenia";
            this.editRokNarodenia.Size = new System.Drawing.Size(56, 20);
            this.editRokNarodenia.TabIndex = 4;
            // 
            // checkKarierovaPozicia
            // 
            this.checkKarierovaPozicia.Location = new System.Drawing.Point(160, 184);
            this.checkKarierovaPozicia.Name = "checkKarierovaPozicia";
            this.checkKarierovaPozicia.Size = new System.Drawing.Size(200, 199);
            this.checkKarierovaPozicia.TabIndex = 10;
            this.checkKarierovaPozicia.Visible = false;
            this.checkKarierovaPozicia.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkKarierovaPozicia_ItemCheck);
            // 
            // buttonKarierovaPozica
            // 
            this.buttonKarierovaPozica.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonKarierovaPozica.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonKarierovaPozica.Location = new System.Drawing.Point(160, 352);
            this.buttonKarierovaPozica.Name = "buttonKarierovaPozica";
            this.buttonKarierovaPozica.Size = new System.Drawing.Size(133, 23);
            this.buttonKarierovaPozica.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonKarierovaPozica.TabIndex = 10;
            this.buttonKarierovaPozica.Text = "Kariérová pozícia ...";
            this.buttonKarierovaPozica.Click += new System.EventHandler(this.buttonKarierovaPozica_Click);
            // 
            // textKarierovaPozicia
            // 
            // 
            // 
            // 
            this.textKarierovaPozicia.Border.Class = "TextBoxBorder";
            this.textKarierovaPozicia.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textKarierovaPozicia.Location = new System.Drawing.Point(160, 184);
            this.textKarierovaPozicia.Multiline = true;
            this.textKarierovaPozicia.Name = "textKarierovaPozicia";
            this.textKarierovaPozicia.ReadOnly = true;
            this.textKarierovaPozicia.Size = new System.Drawing.Size(200, 160);
            this.textKarierovaPozicia.TabIndex = 57;
            // 
            // editKarierovyStupen
            // 
            this.editKarierovyStupen.BackColor = System.Drawing.Color.Transparent;
            this.editKarierovyStupen.KodID = "";
            this.editKarierovyStupen.Location = new System.Drawing.Point(160, 160);
            this.editKarierovyStupen.Name = "editKarierovyStupen";
            this.editKarierovyStupen.Size = new System.Drawing.Size(112, 24);
            this.editKarierovyStupen.TabIndex = 9;
            // 
            // editKategoria
            // 
            this.editKategoria.BackColor = System.Drawing.Color.Transparent;
            this.editKategoria.KodID = "";
            this.editKategoria.Location = new System.Drawing.Point(160, 136);
            this.editKategoria.Name = "editKategoria";
            this.editKategoria.Size = new System.Drawing.Size(112, 24);
            this.editKategoria.TabIndex = 8;
            // 
            // editAPROBA4
            // 
            this.editAPROBA4.BackColor = System.Drawing.Color.Transparent;
            this.editAPROBA4.KodID = "";
            this.editAPROBA4.Location = new System.Drawing.Point(520, 352);
            this.editAPROBA4.Name = "editAPROBA4";
            this.editAPROBA4.Size = new System.Drawing.Size(88, 24);
            this.editAPROBA4.TabIndex = 41;
            // 
            // editAPROBA3
            // 
            this.editAPROBA3.BackColor = System.Drawing.Color.Transparent;
            this.editAPROBA3.KodID = "";
            this.editAPROBA3.Location = new System.Drawing.Point(520, 328);
            this.editAPROBA3.Name = "editAPROBA3";
            this.editAPROBA3.Size = new System.Drawing.Size(88, 24);
            this.editAPROBA3.TabIndex = 39;
            // 
            // editAPROBA2
            // 
            this.editAPROBA2.BackColor = System.Drawing.Color.Transparent;
            this.editAPROBA2.KodID = "";
            this.editAPROBA2.Location = new System.Drawing.Point(520, 304);
            this.editAPROBA2.Name = "editAPROBA2";
            this.editAPROBA2.Size = new System.Drawing.Size(88, 24);
            this.editAPROBA2.TabIndex = 37;
            // 
            // editAPROBA1
            // 
            this.editAPROBA1.BackColor = System.Drawing.Color.Transparent;
            this.editAPROBA1.KodID = "";
            this.editAPROBA1.Location = new System.Drawing.Point(520, 280);
            this.editAPROBA1.Name = "editAPROBA1";
            this.editAPROBA1.Size = new System.Drawing.Size(88, 24);
            this.editAPROBA1.TabIndex = 35;
            // 
            // editSTDVZD3
            // 
            this.editSTDVZD3.BackColor = System.Drawing.Color.Transparent;
            this.editSTDVZD3.KodID = "";
            this.editSTDVZD3.Location = new System.Drawing.Point(520, 216);
            this.editSTDVZD3.Name = "editSTDVZD3";
            this.editSTDVZD3.Size = new System.Drawing.Size(80, 24);
            this.editSTDVZD3.TabIndex = 31;
            // 
            // editSTDVZD2
            // 
            this.editSTDVZD2.BackColor = System.Drawing.Color.Transparent;
            this.editSTDVZD2.KodID = "";
            this.editSTDVZD2.Location = new System.Drawing.Point(520, 160);
            this.editSTDVZD2.Name = "editSTDVZD2";
            this.editSTDVZD2.Size = new System.Drawing.Size(80, 24);
            this.editSTDVZD2.TabIndex = 27;
            // 
            // editSTDVZD1
            // 
            this.editSTDVZD1.BackColor = System.Drawing.Color.Transparent;
            this.editSTDVZD1.KodID = "";
            this.editSTDVZD1.Location = new System.Drawing.Point(520, 104);
            this.editSTDVZD1.Name = "editSTDVZD1";
            this.editSTDVZD1.Size = new System.Drawing.Size(80, 24);
            this.editSTDVZD1.TabIndex = 23;
            // 
            // editDOCHPR
            // 
            this.editDOCHPR.BackColor = System.Drawing.Color.Transparent;
            this.editDOCHPR.KodID = "";
            this.editDOCHPR.Location = new System.Drawing.Point(520, 55);
            this.editDOCHPR.Name = "editDOCHPR";
            this.editDOCHPR.Size = new System.Drawing.Size(120, 24);
            this.editDOCHPR.TabIndex = 21;
            // 
            // editDRUHPP
            // 
            this.editDRUHPP.BackColor = System.Drawing.Color.Transparent;
            this.editDRUHPP.KodID = "";
            this.editDRUHPP.Location = new System.Drawing.Point(520, 8);
            this.editDRUHPP.Name = "editDRUHPP";
            this.editDRUHPP.Size = new System.Drawing.Size(88, 24);
            this.editDRUHPP.TabIndex = 13;
            // 
            // editFUNKPR
            // 
            this.editFUNKPR.BackColor = System.Drawing.Color.Transparent;
            this.editFUNKPR.KodID = "";
            this.editFUNKPR.Location = new System.Drawing.Point(560, 320);
            this.editFUNKPR.Name = "editFUNKPR";
            this.editFUNKPR.Size = new System.Drawing.Size(88, 24);
            this.editFUNKPR.TabIndex = 11;
            this.editFUNKPR.Visible = false;
            // 
            // editKLASPP
            // 
            this.editKLASPP.BackColor = System.Drawing.Color.Transparent;
            this.editKLASPP.KodID = "";
            this.editKLASPP.Location = new System.Drawing.Point(560, 296);
            this.editKLASPP.Name = "editKLASPP";
            this.editKLASPP.Size = new System.Drawing.Size(88, 24);
            this.editKLASPP.TabIndex = 9;
            this.editKLASPP.Visible = false;
            // 
            // editICZEMEO
            // 
            this.editICZEMEO.BackColor = System.Drawing.Color.Transparent;
            this.editICZEMEO.KodID = "";
            this.editICZEMEO.Location = new System.Drawing.Point(160, 88);
            this.editICZEMEO.Name = "editICZEMEO";
            this.editICZEMEO.Size = new System.Drawing.Size(88, 24);
            this.editICZEMEO.TabIndex = 6;
            // 
            // editPOHLAV
            // 
            this.editPOHLAV.BackColor = System.Drawing.Color.Transparent;
            this.editPOHLAV.KodID = "";
            this.editPOHLAV.Location = new System.Drawing.Point(160, 64);
            this.editPOHLAV.Name = "editPOHLAV";
            this.editPOHLAV.Size = new System.Drawing.Size(88, 24);
            this.editPOHLAV.TabIndex = 5;
            // 
            // editODBVZD3
            // 
            this.editODBVZD3.BackColor = System.Drawing.Color.Transparent;
            this.editODBVZD3.KodID = "";
            this.editODBVZD3.Location = new System.Drawing.Point(520, 240);
            this.editODBVZD3.Name = "editODBVZD3";
            this.editODBVZD3.Size = new System.Drawing.Size(216, 24);
            this.editODBVZD3.TabIndex = 33;
            // 
            // editODBVZD2
            // 
            this.editODBVZD2.BackColor = System.Drawing.Color.Transparent;
            this.editODBVZD2.KodID = "";
            this.editODBVZD2.Location = new System.Drawing.Point(520, 184);
            this.editODBVZD2.Name = "editODBVZD2";
            this.editODBVZD2.Size = new System.Drawing.Size(216, 24);
            this.editODBVZD2.TabIndex = 29;
            // 
            // editODBVZD1
            // 
            this.editODBVZD1.BackColor = System.Drawing.Color.Transparent;
            this.editODBVZD1.KodID = "";
            this.editODBVZD1.Location = new System.Drawing.Point(520, 128);
            this.editODBVZD1.Name = "editODBVZD1";
            this.editODBVZD1.Size = new System.Drawing.Size(216, 24);
            this.editODBVZD1.TabIndex = 25;
            // 
            // editNARODN
            // 
            this.editNARODN.BackColor = System.Drawing.Color.Transparent;
            this.editNARODN.KodID = "";
            this.editNARODN.Location = new System.Drawing.Point(160, 112);
            this.editNARODN.Name = "editNARODN";
            this.editNARODN.Size = new System.Drawing.Size(112, 24);
            this.editNARODN.TabIndex = 7;
            // 
            // labelTypPoberanehoDochodku
            // 
            this.labelTypPoberanehoDochodku.Location = new System.Drawing.Point(374, 81);
            this.labelTypPoberanehoDochodku.Name = "labelTypPoberanehoDochodku";
            this.labelTypPoberanehoDochodku.Size = new System.Drawing.Size(183, 16);
            this.labelTypPoberanehoDochodku.TabIndex = 58;
            this.labelTypPoberanehoDochodku.Text = "Typ poberaného dôchodku";
            // 
            // comboTypPoberanehoDochodku
            // 
            this.comboTypPoberanehoDochodku.DisplayMember = "Text";
            this.comboTypPoberanehoDochodku.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTypPoberanehoDochodku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTypPoberanehoDochodku.FormattingEnabled = true;
            this.comboTypPoberanehoDochodku.ItemHeight = 14;
            this.comboTypPoberanehoDochodku.Location = new System.Drawing.Point(520, 79);
            this.comboTypPoberanehoDochodku.Name = "comboTypPoberanehoDochodku";
            this.comboTypPoberanehoDochodku.Size = new System.Drawing.Size(129, 20);
            this.comboTypPoberanehoDochodku.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboTypPoberanehoDochodku.TabIndex = 1002;
            this.comboTypPoberanehoDochodku.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_KeyDown);
            // 
            // Kvalif2005
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.comboTypPoberanehoDochodku);
            this.Controls.Add(this.textKarierovaPozicia);
            this.Controls.Add(this.buttonKarierovaPozica);
            this.Controls.Add(this.editKarierovyStupen);
            this.Controls.Add(this.editKategoria);
            this.Controls.Add(this.checkKarierovaPozicia);
            this.Controls.Add(this.editRokNarodenia);
            this.Controls.Add(this.editNick);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.editPORADCISLO);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.comboKvalifDatNarodenia);
            this.Controls.Add(this.editAPROBA4);
            this.Controls.Add(this.editAPROBA3);
            this.Controls.Add(this.editAPROBA2);
            this.Controls.Add(this.editAPROBA1);
            this.Controls.Add(this.editSTDVZD3);
            this.Controls.Add(this.editSTDVZD2);
            this.Controls.Add(this.editSTDVZD1);
            this.Controls.Add(this.editDOCHPR);
            this.Controls.Add(this.editDRUHPP);
            this.Controls.Add(this.editFUNKPR);
            this.Controls.Add(this.editKLASPP);
            this.Controls.Add(this.editICZEMEO);
            this.Controls.Add(this.editPOHLAV);
            this.Controls.Add(this.editODBVZD3);
            this.Controls.Add(this.editODBVZD2);
            this.Controls.Add(this.editODBVZD1);
            this.Controls.Add(this.editNARODN);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.editPRIEMMZDAP);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.editPRIEMMZDA);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.editPRIEMUVAZ);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTypPoberanehoDochodku);
            this.Name = "Kvalif2005";
            this.Size = new System.Drawing.Size(672, 392);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public void SetFocus()
		{
			editNick.Focus();
		}

		/// <summary>
		/// Can be called again for each record; the caller must pass the rows that belong to the
		/// same teacher. Later steps write prefilled values straight into aDataRow, so binding only
		/// a record changes that row.
		/// </summary>
		public	void SetBindings(frmUcitel aUcitel, System.Data.DataRow aDataRow, DataRowView aDataRowUcitel)
		{
			m_frmUcitel = aUcitel;
			m_DataRow	= aDataRow;
			m_DataRowUcitel = aDataRowUcitel;

			if (!m_bWasInit)
			{
                ArrayList items = new ArrayList();
                items.Add(new ComboItem("A", "triedny učiteľ"));
                items.Add(new ComboItem("B", "výchovný poradca"));
                items.Add(new ComboItem("C", "kariérový poradca"));
                items.Add(new ComboItem("D", "uvádzajúci ped. zamestnanec"));
                items.Add(new ComboItem("E", "vedúci PK, MZ alebo ŠO"));
                items.Add(new ComboItem("F", "koordinátor informatizácie"));
                items.Add(new ComboItem("G", "iný zamestnanec"));
                items.Add(new ComboItem("H", "riaditeľ"));
                items.Add(new ComboItem("I", "zástupca riaditeľa"));
                items.Add(new ComboItem("J", "hlavný majster odb. výchovy"));
                items.Add(new ComboItem("K", "vedúci vychovávateľ"));
                items.Add(new ComboItem("L", "vedúci odborného útvaru"));
                items.Add(new ComboItem("M", "ďalší ped. zamestnanec"));
                foreach (ComboItem item in items)
                {
                    // Prefixes each label with its code, so "A" shows as "A - triedny učiteľ";
                    // mData stays the single letter that is matched against the stored column.
                    item.m_Text = item.mData+" - "+item.m_Text;
                }

                checkKarierovaPozicia.BeginUpdate();
                checkKarierovaPozicia.Items.Clear();
                foreach (ComboItem item in items)
                {
                    checkKarierovaPozicia.Items.Add(item);
                }
                checkKarierovaPozicia.EndUpdate();

				m_bWasInit = true;
			}

			// Binds all m_Fields controls before the prefill steps below, so values written to
			// m_DataRow afterwards appear through the bindings.
			KvalifTools.SetBindings(this, m_Fields, m_DataRow);

			// 07
			checkKarierovaPozicia.ClearSelected();
            {
                // Stored positions are a string of code letters; an item is checked when its
                // letter occurs anywhere in it, so "AC" checks A and C and leaves the rest
                // unchecked.
                string cetnost = m_DataRow["p_karierova_pozicia"].ToString().Trim();
                for (int c = 0; c < checkKarierovaPozicia.Items.Count; c++)
                {
                    string data = ((ComboItem)checkKarierovaPozicia.Items[c]).mData;
                    checkKarierovaPozicia.SetItemChecked(c, cetnost.IndexOf(data) >= 0);
                }

				AgendaDialog.BindTextKvalif(editNick, aDataRow, "p_nick");
				// The binding is added and Text is also set directly, so the box shows the current
				// p_uvazok at once.
				editPRIEMUVAZ.DataBindings.Add("Text", m_DataRowUcitel, "p_uvazok");
				editPRIEMUVAZ.Text = m_DataRowUcitel["p_uvazok"].ToString();

				// ak su udaje prazdne, tak ich v hlavnej tabulke neexistuju, vyplnime ich z tabulky Ucitel
				// 01, 02
				if (m_DataRow["p_rok_narodenia"].ToString() == "" && m_DataRowUcitel["p_narodeny_datum"] != System.DBNull.Value)
				{
					// Only the year is kept; a birth date in 1975 gives "1975", written to both
					// the text box and the row so the two agree.
					string roknarod = ((DateTime)m_DataRowUcitel["p_narodeny_datum"]).Year.ToString();
					editRokNarodenia.Text = roknarod;
					m_DataRow["p_rok_narodenia"]		= roknarod; 
				}
				if (m_DataRow["POHLAV"].ToString() == "" && m_DataRowUcitel["p_pohlavie"] != System.DBNull.Value)
				{
					// A stored sex of 1 becomes "M"; any other non-null value becomes "Z".
					m_DataRow["POHLAV"]		= (int)m_DataRowUcitel["p_pohlavie"]==1?"M":"Z";
				}
				if (m_DataRow["p_nick"].ToString() == "") 
				{
					// An empty nick defaults to the teacher's abbreviation in lower case, written
					// to both the row and the box.
					string skratka = this.m_Form.m_DataFormat.GetUcitelSkratka((MainDataSet.UcitelRow)aDataRowUcitel.Row).ToLower();
					m_DataRow["p_nick"] = skratka;
					editNick.Text = skratka;
				}
				
				// Runs after the prefills so that it sees the values just written;
				// UpdateKarierovaPozicia then refreshes the career position display for the
				// current RIS setting.
				KvalifTools.UpdateZlta(this, m_Fields);
                UpdateKarierovaPozicia();

                // typ poberaneho dochodku
                if (MainForm.m_povolitRIS)
                {
                    // If the code list cannot be loaded the combo stays empty, and
                    // ValidateControlsEx then skips the pension write-back because it checks
                    // Items.Count.
                    List<FCItem> list = FilterCombo.LoadDataCiselnik("typ_dochodku");
                    if (list != null)
                    {
                        this.m_Form.m_DataManag.FillComboFCItems(comboTypPoberanehoDochodku, list);
                        // Preselects the stored pension type only when a RIS row exists and holds
                        // a value; otherwise nothing is selected.
                        if (m_frmUcitel.m_DataRowUcitelRIS != null && !m_frmUcitel.m_DataRowUcitelRIS.Isp_typ_poberaneho_dochodkuNull())
                        {
                            DataManag.ComboSelectValue(comboTypPoberanehoDochodku, m_frmUcitel.m_DataRowUcitelRIS.p_typ_poberaneho_dochodku);
                        }
                    }
                }
                else
                {
                    comboTypPoberanehoDochodku.Visible = false;
                    labelTypPoberanehoDochodku.Visible = false;
                }
                
			}
		}

		public	void	ClearBindings()
		{
			// Unbinds the m_Fields controls; editNick is cleared separately because it is bound by
			// AgendaDialog and is not in m_Fields.
			KvalifTools.ClearBindings(this, m_Fields);
			editNick.DataBindings.Clear();
		}

		/// <summary>
		/// Returns false on the first failed check. With focus true it shows a message and moves
		/// focus; with focus false it fails silently. It also writes the pension type to the RIS
		/// row, so a successful call changes data.
		/// </summary>
		public	bool	ValidateControlsEx(bool focus)
		{	
			bool	valid = KvalifTools.ValidateControlsEx(focus, this, m_Fields);
			if (!valid) 
			{
				return false;
			}

			// Checked only when both wage boxes have text; both boxes are hidden in the designer.
			// With 800 and 900 the variable part exceeds the total and validation fails.
			if (editPRIEMMZDA.Text != "" && editPRIEMMZDAP.Text != "")
			{
				try
				{
					int mzda  = int.Parse(editPRIEMMZDA.Text);
					int mzdap = int.Parse(editPRIEMMZDAP.Text);
					if ( mzdap > mzda)
					{
						if (focus)
						{
							MessageBox.Show("Priemerná mzda nemôže byť nižšia ako pohyblivá zložka.", "evbeRa Agenda - Oznam");
							editPRIEMMZDA.Focus();
						}
						return false;
					}
				}
				catch (Exception )
				{
					if (focus)
					{
						MessageBox.Show("Nesprávne hodnoty mzdy", "evbeRa Agenda - Oznam");
						editPRIEMMZDA.Focus();
					}
					return false;
				}
			}

            // An empty selection clears any stored RIS value. A selected item's ID is parsed with
            // a default of 0, and the RIS row is created for this teacher through
            // PripravRiadokUcitelRIS if it does not exist yet.
            if (comboTypPoberanehoDochodku.Items.Count > 0)
            {
                string typp = null;
                if (comboTypPoberanehoDochodku.SelectedIndex >= 0)
                {
                    typp = ((FCItem)comboTypPoberanehoDochodku.SelectedItem).ID;
                }
                if (String.IsNullOrEmpty(typp))
                {
                    if (m_frmUcitel.m_DataRowUcitelRIS != null && !m_frmUcitel.m_DataRowUcitelRIS.Isp_typ_poberaneho_dochodkuNull())
                    {
                        m_frmUcitel.m_DataRowUcitelRIS.Setp_typ_poberaneho_dochodkuNull();
                    }
                }
                else
                {
                    int typ_poberaneho_dochodku = Tools.StrToInt(typp, 0);
                    if (m_frmUcitel.m_DataRowUcitelRIS == null)
                    {
                        m_frmUcitel.m_DataRowUcitelRIS = m_Form.m_DataManag.PripravRiadokUcitelRIS((int)m_DataRowUcitel["UcitelID"]);
                    }
                    m_frmUcitel.m_DataRowUcitelRIS.p_typ_poberaneho_dochodku = typ_poberaneho_dochodku;
                }
            }
			return true;
		}

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1167);
		}

		/// <summary>
		/// ItemCheck fires before the change takes effect, so CheckedItems.Count still excludes the
		/// item being checked. With three already checked, a fourth is turned back to Unchecked.
		/// The 0 test means the item was unchecked before.
		/// </summary>
		private void checkKarierovaPozicia_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if ((int)e.CurrentValue == 0 && e.NewValue == CheckState.Checked && this.checkKarierovaPozicia.CheckedItems.Count >= 3)
			{
				evberaMessageBox.Show(this, "Môžete zvoliť iba 3 kariérové pozície.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
				e.NewValue = CheckState.Unchecked;
			}
		}

        /// <summary>
        /// Returns null when RIS is off; UpdateKarierovaPozicia returns before it calls this method
        /// in that case.
        /// </summary>
        private AgendaIntervaly<AgendaIntervalKarierovaPozicia> GetKarierovaPozicia()
        {
            if (!MainForm.m_povolitRIS)
            {
                return null;
            }
            
            string ucitelris_p_karierova_pozicia = ""; 
            // A missing RIS row or a null column counts as an empty string, which makes the static
            // overload fall back to the letter column.
            if (m_frmUcitel.m_DataRowUcitelRIS != null && !m_frmUcitel.m_DataRowUcitelRIS.Isp_karierova_poziciaNull())
            {
                ucitelris_p_karierova_pozicia = m_frmUcitel.m_DataRowUcitelRIS.p_karierova_pozicia;
            }
            string ucitel_p_karierova_pozicia = m_DataRow["p_karierova_pozicia"].ToString().Trim();
            AgendaIntervaly<AgendaIntervalKarierovaPozicia> intervaly = GetKarierovaPozicia(ucitel_p_karierova_pozicia, ucitelris_p_karierova_pozicia);
            return intervaly;
        }

        public static AgendaIntervaly<AgendaIntervalKarierovaPozicia> GetKarierovaPozicia(string ucitel_p_karierova_pozicia, string ucitelris_p_karierova_pozicia)
        {
            string ucitelris_p_karierova_pozicia_all = ucitelris_p_karierova_pozicia;
            AgendaIntervaly<AgendaIntervalKarierovaPozicia> intervaly = new AgendaIntervaly<AgendaIntervalKarierovaPozicia>(ucitelris_p_karierova_pozicia_all);
            if (String.IsNullOrEmpty(ucitelris_p_karierova_pozicia_all))
            {
                string p_karierova_pozicia = ucitel_p_karierova_pozicia.Trim();
                if (p_karierova_pozicia.Length > 0)
                {
                    List<FCItem> karstup = FilterCombo.LoadDataCiselnik("karierova_pozicia");
                    if (karstup != null && karstup.Count > 0)
                    {
                        for (int j = 0; j < p_karierova_pozicia.Length; j++)
                        {
                            string kod_staraadmin = p_karierova_pozicia.Substring(j, 1);
                            int karierova_pozicia = 0;
                            foreach (FCItem fci in karstup)
                            {
                                if (fci.GetLineStr(2) == kod_staraadmin.ToUpper())
                                {
                                    karierova_pozicia = Tools.StrToInt(fci.ID, 0); 
                                    break;
                                }
                            }
                            if (karierova_pozicia != 0)
                            {
                                AgendaInterval<AgendaIntervalKarierovaPozicia> interval = new AgendaInterval<AgendaIntervalKarierovaPozicia>();
                                interval.Data = new AgendaIntervalKarierovaPozicia();
                                interval.Data.KarierovaPozicia = karierova_pozicia;
                                intervaly.PridajInterval(interval);
                            }
                        }
                    }
                }
            }

            return intervaly;
        }

        /// <summary>
        /// With RIS off, the editable checklist replaces the read-only text and the button.
        /// Otherwise each interval's presentation string goes on its own line, separated by CRLF.
        /// </summary>
        private void UpdateKarierovaPozicia()
        {
            if (!MainForm.m_povolitRIS)
            {
                textKarierovaPozicia.Visible = false;
                buttonKarierovaPozica.Visible = false;
                checkKarierovaPozicia.Visible = true;
                return;
            }
            StringBuilder sb = new StringBuilder();
            AgendaIntervaly<AgendaIntervalKarierovaPozicia> intervaly = this.GetKarierovaPozicia();
            foreach (AgendaInterval<AgendaIntervalKarierovaPozicia> interval in intervaly.GetIntervaly())
            {
                if (sb.Length > 0)
                {
                    sb.Append("\r\n");
                }
                sb.Append(interval.Data.GetPresentationString(m_Form));
            }
            this.textKarierovaPozicia.Text = sb.ToString();
        }

        private void buttonKarierovaPozica_Click(object sender, EventArgs e)
        {
            AgendaIntervaly<AgendaIntervalKarierovaPozicia> intervaly = this.GetKarierovaPozicia();

            frmPrerusenie frm = new frmPrerusenie(m_Form, typeof(AgendaIntervalKarierovaPozicia));
            frm.IntervalyKarierovaPozicia = intervaly;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                intervaly = frm.IntervalyKarierovaPozicia;
                string p_karierova_pozicia_all = intervaly.SaveToString();

                // The RIS row is prepared again through PripravRiadokUcitelRIS before the string
                // is stored, so saving works even when the teacher had no RIS row yet.
                m_frmUcitel.m_DataRowUcitelRIS = m_Form.m_DataManag.PripravRiadokUcitelRIS((int)m_frmUcitel.m_DataRow["UcitelID"]);

                m_frmUcitel.m_DataRowUcitelRIS.p_karierova_pozicia = p_karierova_pozicia_all;
                
                if (m_DataRow != null)
                {
                    // Clears the letter column, so that if the saved interval string is empty,
                    // GetKarierovaPozicia does not convert the old letters back into positions.
                    m_DataRow["p_karierova_pozicia"] = "";
                }

                UpdateKarierovaPozicia();
            }
        }

        /// <summary>
        /// Event keydown pre kontrolky typu combo, aby fungovalo klavesa delete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combo_KeyDown(object sender, KeyEventArgs e)
        {
            // Clearing the selection leaves SelectedIndex at -1, and ValidateControlsEx then
            // removes the stored pension type; Handled stops further processing of the key.
            if (e.KeyCode == Keys.Delete)
            {
                ComboBox combo = (ComboBox)sender;
                combo.SelectedIndex = -1;
                combo.SelectedItem = null;

                e.Handled = true;
            }
        }
	}
}

/*
 * A Windows Forms dialog that loads tabular text from the clipboard, a semicolon CSV file or the
 * first sheet of an XLS file into a preview ListView, lets the user map each preview column onto
 * an importable column of a chosen table, and writes the rows into the main form's data set. Bytes
 * are decoded and cut into lines, lines are split into fields, and the resulting grid is cached
 * and displayed by the three NacitajData overloads. The mapping lives in m_visStlpce, indexed by
 * preview column, with choices drawn from m_typyStlpcov; the table choice resets both, and the
 * mapping is written to a temp file on close and read back by Load_stlpce on the next open.
 * Importuj checks the required columns, matches each row to an existing record or creates one
 * according to the import mode, converts values by column format, fills related rows and saves the
 * changed tables. The import mode and the header option sit in static fields, so later instances
 * of the dialog start with the last choices.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using MainTools;
using System.Collections.Generic;
using NativeExcel;

namespace agenda2
{
	/// <summary>
	/// Import dialog bound to the MainForm passed to the constructor; its data manager, data
	/// definitions, data set and user console are used throughout.
	/// </summary>
	public class ImportClipboard : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button buttonReadClipboard;
		private System.Windows.Forms.ListView listData;
        private System.Windows.Forms.ComboBox cbTabulky;
        public MainForm m_Form;
		private System.Windows.Forms.Label labelVyberTabulka;

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Maps each preview column index to the ColumnDef it will be imported into; a null entry
        /// leaves that column out. Code that indexes it by column first grows it with nulls, so it
        /// is kept at least as long as the number of preview columns.
        /// </summary>
        public List<ColumnDef> m_visStlpce;
        /// <summary>
        /// Column definitions the user may pick for the selected table. It is rebuilt on every
        /// table change, and the column picker's m_selectedIndex is an index into this list.
        /// </summary>
        public List<ColumnDef> m_typyStlpcov;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelPoznamka;
        private System.Windows.Forms.LinkLabel linkPopis;
        private System.Windows.Forms.ComboBox comboKodovanie;
		private System.Windows.Forms.Label labelTypKodovania;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Encoding chosen in comboKodovanie, set by PripravKodovanie; null means text is used
        /// without conversion.
        /// </summary>
        private System.Text.Encoding kodovanie = null;
        private GroupBox groupSposobImportu;
        private RadioButton radioSposobVsetkoNove;
        private RadioButton radioSposobDovtipSa;
        private RadioButton radioSposobVsetkoUpdate;
        /// <summary>
        /// Table ID to display name, taken from the fourth column of the m_PohladyNames row whose
        /// second column equals the ID; only tables offered in cbTabulky are keys.
        /// </summary>
        private Hashtable povoleneTabulky;
        private Button buttonReadCSV;
        private CheckBox checkPrvyRiadok;
        /// <summary>
        /// Import mode shared by all instances: 0 until the first import, then 1 for all rows new,
        /// 2 for update matched rows and add the rest, 3 for update only.
        /// </summary>
        static private int m_sposob = 0;
        static private bool m_prvyRiadokHlavicka = false;
        private Button buttonReadXLS;
        /// <summary>
        /// When true, Student rows created by Importuj are marked bExterny and given
        /// PrimackyVysledok 1.
        /// </summary>
        bool m_importovaniZiaciSuPrijimackovi = false;
        /// <summary>
        /// Decoder used by PouziKodovanie to reread bytes produced by the chosen encoding.
        /// </summary>
        private static readonly System.Text.Encoding win1250 = System.Text.Encoding.GetEncoding("windows-1250");
		
		/// <summary>
		/// Last source, kept so a change of encoding or of the header checkbox can redisplay
		/// without rereading: raw bytes, the split grid, the unsplit lines, which of bytes or lines
		/// came last, and the separator used.
		/// </summary>
		private byte[] m_lastBytes;
		private List<List<string>> m_lastSuperData;
		private List<string> m_lastData = new List<string>();
		private bool m_lastWasBytes;
		private char m_lastSeparator = ';';
		
		/// <summary>
		/// True while the constructor runs, so checkPrvyRiadok_CheckedChanged does not redisplay
		/// data during setup.
		/// </summary>
		bool m_initializing = true;

		public ImportClipboard(MainForm aForm)
		{
			m_Form=aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            BackColor = AgendaDialog.FarbaDialogBackground;
            buttonOK.BackColor = AgendaDialog.FarbaDialogButton;
            buttonCancel.BackColor = AgendaDialog.FarbaDialogButton;
            buttonReadClipboard.BackColor = AgendaDialog.FarbaDialogButton;
            buttonReadCSV.BackColor = AgendaDialog.FarbaDialogButton;
            buttonReadXLS.BackColor = AgendaDialog.FarbaDialogButton;
		
            m_visStlpce = new List<ColumnDef>();
			
            // Tables offered for import depend on the school type: when GetSchoolType returns "8"
            // only ZriadSkola is offered.
            string[] tabulky = m_Form.m_DataManag.GetSchoolType()=="8"?
                new string[]{ "ZriadSkola"} : new string[]{ "Student", "Ucitel", "Trieda", "Predmet", "Ucebna", "Kruzok"};
			
			// A registered program with another school type also offers six more tables, appended
			// after the base list so the base tables keep their indexes.
			if(m_Form.IsRegistered() && m_Form.m_DataManag.GetSchoolType()!="8"){
				string[] ostatne = new string[]{"Firma", "Inventar", "InventarTyp", "Kniznica", "UcebnicaTyp", "ZamestnanecTyp"};
				string[] all = new string[tabulky.Length + ostatne.Length];
				
				Array.Copy(tabulky, 0, all, 0, tabulky.Length);
				Array.Copy(ostatne, 0, all, tabulky.Length, ostatne.Length);
				tabulky = all;
			}
			
			// A table with no matching row in m_PohladyNames is not added here, so its combo entry
			// gets a null display name.
			povoleneTabulky = new Hashtable();
			foreach(string povolena in tabulky){
				for(int a=0; a<m_Form.m_DataDef.m_PohladyNames.GetLength(0);a++){
					if(m_Form.m_DataDef.m_PohladyNames[a,1] == povolena){
						povoleneTabulky.Add(povolena,m_Form.m_DataDef.m_PohladyNames[a,3]);
						break;
					}
				}
			}
			
			cbTabulky.Items.Clear();
			foreach(string tabulka in tabulky){
				cbTabulky.Items.Add(new CBTypStr(tabulka, (string)povoleneTabulky[tabulka]));
			}
			
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
			// handler is called directly to build m_typyStlpcov for the first table.
			cbTabulky.SelectedIndex = 0;
			cbTabulky_SelectionChangeCommitted(this, null);

			// The clipboard is read first so the preview has columns; Load_stlpce then may change
			// the table and mapping from the saved file and reads the clipboard again.
			buttonReadClipboard_Click(this, null);
			Load_stlpce();

			// Filling the encoding combo sets its index to 0, which raises SelectedIndexChanged
			// and redisplays the last lines once more.
			FillComboKodovanie();
            // Restores the import mode chosen in an earlier instance; before any import the
            // match-or-add option stays selected.
            if (m_sposob > 0)
            {
                radioSposobVsetkoNove.Checked = m_sposob == 1;
                radioSposobDovtipSa.Checked = m_sposob == 2;
                radioSposobVsetkoUpdate.Checked = m_sposob == 3;
            }
            else
            {
                radioSposobDovtipSa.Checked = true;
            }

            // The checkbox change is ignored while m_initializing is true, so the cached grid is
            // redisplayed here by hand to apply the header row.
            if (m_prvyRiadokHlavicka)
            {
                checkPrvyRiadok.Checked = true;
                if (m_lastSuperData != null) NacitajData(m_lastSuperData);
            }


            // From here on, checkbox changes redisplay the preview.
            m_initializing = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Detaches the handlers added in InitializeComponent before the components are
                // disposed.
                buttonReadClipboard.Click -= new EventHandler(buttonReadClipboard_Click);
                listData.ColumnClick -= new System.Windows.Forms.ColumnClickEventHandler(this.listData_ColumnClick);
                cbTabulky.SelectionChangeCommitted -= new EventHandler(cbTabulky_SelectionChangeCommitted);
                buttonOK.Click -= new EventHandler(Importuj);
                linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
                comboKodovanie.SelectedIndexChanged -= new EventHandler(comboKodovanie_SelectedIndexChanged); ;
                buttonReadCSV.Click -= new EventHandler(this.buttonReadCSV_Click);
                this.Closing -= new System.ComponentModel.CancelEventHandler(this.ImportClipboard_Closing);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportClipboard));
            this.buttonReadClipboard = new System.Windows.Forms.Button();
            this.listData = new System.Windows.Forms.ListView();
            this.cbTabulky = new System.Windows.Forms.ComboBox();
            this.labelVyberTabulka = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPoznamka = new System.Windows.Forms.Label();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.comboKodovanie = new System.Windows.Forms.ComboBox();
            this.labelTypKodovania = new System.Windows.Forms.Label();
            this.groupSposobImportu = new System.Windows.Forms.GroupBox();
            this.radioSposobVsetkoUpdate = new System.Windows.Forms.RadioButton();
            this.radioSposobDovtipSa = new System.Windows.Forms.RadioButton();
            this.radioSposobVsetkoNove = new System.Windows.Forms.RadioButton();
            this.buttonReadCSV = new System.Windows.Forms.Button();
            this.checkPrvyRiadok = new System.Windows.Forms.CheckBox();
            this.buttonReadXLS = new System.Windows.Forms.Button();
            this.groupSposobImportu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonReadClipboard
            // 
            this.buttonReadClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReadClipboard.Location = new System.Drawing.Point(8, 272);
            this.buttonReadClipboard.Name = "buttonReadClipboard";
            this.buttonReadClipboard.Size = new System.Drawing.Size(144, 24);
            this.buttonReadClipboard.TabIndex = 0;
            this.buttonReadClipboard.Text = "&Načítať znova";
            this.buttonReadClipboard.Click += new EventHandler(this.buttonReadClipboard_Click);
            // 
            // listData
            // 
            this.listData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listData.FullRowSelect = true;
            this.listData.GridLines = true;
            this.listData.Location = new System.Drawing.Point(8, 64);
            this.listData.Name = "listData";
            this.listData.Size = new System.Drawing.Size(768, 200);
            this.listData.TabIndex = 1;
            this.listData.UseCompatibleStateImageBehavior = false;
            this.listData.View = System.Windows.Forms.View.Details;
            this.listData.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listData_ColumnClick);
            // 
            // cbTabulky
            // 
            this.cbTabulky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTabulky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTabulky.Location = new System.Drawing.Point(664, 8);
            this.cbTabulky.MaxDropDownItems = 30;
            this.cbTabulky.Name = "cbTabulky";
            this.cbTabulky.Size = new System.Drawing.Size(112, 21);
            this.cbTabulky.TabIndex = 2;
            this.cbTabulky.SelectionChangeCommitted += new EventHandler(this.cbTabulky_SelectionChangeCommitted);
            // 
            // labelVyberTabulka
            // 
            this.labelVyberTabulka.Location = new System.Drawing.Point(8, 8);
            this.labelVyberTabulka.Name = "labelVyberTabulka";
            this.labelVyberTabulka.Size = new System.Drawing.Size(376, 16);
            this.labelVyberTabulka.TabIndex = 3;
            this.labelVyberTabulka.Text = "Vyberte tabuľku, do ktorej chcete importovať dáta z clipboardu (schránky):";
            this.labelVyberTabulka.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(528, 400);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(152, 24);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "&Importuj tieto údaje";
            this.buttonOK.Click += new EventHandler(this.Importuj);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(696, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "&Zavrieť";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Momentálne máte v schránke (clipboarde) tieto dáta:";
            // 
            // labelPoznamka
            // 
            this.labelPoznamka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPoznamka.Location = new System.Drawing.Point(8, 432);
            this.labelPoznamka.Name = "labelPoznamka";
            this.labelPoznamka.Size = new System.Drawing.Size(760, 18);
            this.labelPoznamka.TabIndex = 7;
            this.labelPoznamka.Text = "Pozn.: Toto dialógové okno umožňuje import údajov z iných programov ako je napríkl" +
                "ad MS Excel, Access. ";
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPopis.Location = new System.Drawing.Point(8, 408);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(264, 16);
            this.linkPopis.TabIndex = 8;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Kliknite sem pre zobrazenie podrobného popisu.";
            this.linkPopis.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // comboKodovanie
            // 
            this.comboKodovanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboKodovanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKodovanie.Location = new System.Drawing.Point(664, 37);
            this.comboKodovanie.Name = "comboKodovanie";
            this.comboKodovanie.Size = new System.Drawing.Size(112, 21);
            this.comboKodovanie.TabIndex = 9;
            this.comboKodovanie.SelectedIndexChanged += new EventHandler(this.comboKodovanie_SelectedIndexChanged);
            // 
            // labelTypKodovania
            // 
            this.labelTypKodovania.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTypKodovania.Location = new System.Drawing.Point(568, 40);
            this.labelTypKodovania.Name = "labelTypKodovania";
            this.labelTypKodovania.Size = new System.Drawing.Size(88, 16);
            this.labelTypKodovania.TabIndex = 10;
            this.labelTypKodovania.Text = "Typ kódovania:";
            this.labelTypKodovania.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupSposobImportu
            // 
            this.groupSposobImportu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSposobImportu.Controls.Add(this.radioSposobVsetkoUpdate);
            this.groupSposobImportu.Controls.Add(this.radioSposobDovtipSa);
            this.groupSposobImportu.Controls.Add(this.radioSposobVsetkoNove);
            this.groupSposobImportu.Location = new System.Drawing.Point(8, 304);
            this.groupSposobImportu.Name = "groupSposobImportu";
            this.groupSposobImportu.Size = new System.Drawing.Size(768, 88);
            this.groupSposobImportu.TabIndex = 11;
            this.groupSposobImportu.TabStop = false;
            this.groupSposobImportu.Text = "Spôsob narábania s importovanými údajmi";
            // 
            // radioSposobVsetkoUpdate
            // 
            this.radioSposobVsetkoUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioSposobVsetkoUpdate.Location = new System.Drawing.Point(24, 64);
            this.radioSposobVsetkoUpdate.Name = "radioSposobVsetkoUpdate";
            this.radioSposobVsetkoUpdate.Size = new System.Drawing.Size(728, 16);
            this.radioSposobVsetkoUpdate.TabIndex = 2;
            this.radioSposobVsetkoUpdate.Text = "Doplnenie údajov - napr. dopisovanie trvalého bydliska do existujúceho zoznamu ži" +
                "akov";
            // 
            // radioSposobDovtipSa
            // 
            this.radioSposobDovtipSa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioSposobDovtipSa.Checked = true;
            this.radioSposobDovtipSa.Location = new System.Drawing.Point(24, 32);
            this.radioSposobDovtipSa.Name = "radioSposobDovtipSa";
            this.radioSposobDovtipSa.Size = new System.Drawing.Size(728, 32);
            this.radioSposobDovtipSa.TabIndex = 1;
            this.radioSposobDovtipSa.TabStop = true;
            this.radioSposobDovtipSa.Text = "Riadkom, ktoré sa podarí identifikovať (napr. podľa mena alebo rodného čísla), do" +
                "plniť údaje, ostatné riadky považovať za nové záznamy";
            // 
            // radioSposobVsetkoNove
            // 
            this.radioSposobVsetkoNove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioSposobVsetkoNove.Location = new System.Drawing.Point(24, 16);
            this.radioSposobVsetkoNove.Name = "radioSposobVsetkoNove";
            this.radioSposobVsetkoNove.Size = new System.Drawing.Size(728, 16);
            this.radioSposobVsetkoNove.TabIndex = 0;
            this.radioSposobVsetkoNove.Text = "Všetky riadky načítať ako nové údaje - napr. pri vkladaní zoznamu nových žiakov";
            // 
            // buttonReadCSV
            // 
            this.buttonReadCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReadCSV.Location = new System.Drawing.Point(158, 272);
            this.buttonReadCSV.Name = "buttonReadCSV";
            this.buttonReadCSV.Size = new System.Drawing.Size(144, 24);
            this.buttonReadCSV.TabIndex = 12;
            this.buttonReadCSV.Text = "Načítať &CSV súbor...";
            this.buttonReadCSV.Click += new EventHandler(this.buttonReadCSV_Click);
            // 
            // checkPrvyRiadok
            // 
            this.checkPrvyRiadok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkPrvyRiadok.Location = new System.Drawing.Point(540, 272);
            this.checkPrvyRiadok.Name = "checkPrvyRiadok";
            this.checkPrvyRiadok.Size = new System.Drawing.Size(232, 24);
            this.checkPrvyRiadok.TabIndex = 13;
            this.checkPrvyRiadok.Text = "Prvý riadok považovať za hlavičku";
            this.checkPrvyRiadok.CheckedChanged += new EventHandler(this.checkPrvyRiadok_CheckedChanged);
            // 
            // buttonReadXLS
            // 
            this.buttonReadXLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReadXLS.Location = new System.Drawing.Point(308, 272);
            this.buttonReadXLS.Name = "buttonReadXLS";
            this.buttonReadXLS.Size = new System.Drawing.Size(144, 24);
            this.buttonReadXLS.TabIndex = 14;
            this.buttonReadXLS.Text = "Načítať &XLS súbor...";
            this.buttonReadXLS.Click += new System.EventHandler(this.buttonReadCSV_Click);
            // 
            // ImportClipboard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(784, 452);
            this.Controls.Add(this.buttonReadXLS);
            this.Controls.Add(this.checkPrvyRiadok);
            this.Controls.Add(this.buttonReadCSV);
            this.Controls.Add(this.groupSposobImportu);
            this.Controls.Add(this.comboKodovanie);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.labelPoznamka);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelVyberTabulka);
            this.Controls.Add(this.cbTabulky);
            this.Controls.Add(this.listData);
            this.Controls.Add(this.buttonReadClipboard);
            this.Controls.Add(this.labelTypKodovania);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ImportClipboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import zo schránky - z clipboardu";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ImportClipboard_Closing);
            this.groupSposobImportu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Item order must match the case numbers in PripravKodovanie, which works from
		/// SelectedIndex alone.
		/// </summary>
		private void FillComboKodovanie(){
			comboKodovanie.Items.Add("Bez zmeny");
			comboKodovanie.Items.Add("Windows 1250");
			comboKodovanie.Items.Add("Sada 852");
			comboKodovanie.Items.Add("ISO 8859-2");
			comboKodovanie.Items.Add("Windows 1252");
			comboKodovanie.Items.Add("UTF-8");
			
			comboKodovanie.SelectedIndex = 0;
		}
		
		
		/// <summary>
		/// Translates the combo index into an Encoding in kodovanie; index 0 and any unknown index
		/// give null, meaning the text is taken as it is.
		/// </summary>
		private void PripravKodovanie()
		{
			kodovanie=null;
			
			switch(comboKodovanie.SelectedIndex){
				case 0:{ //bez zmeny
					kodovanie = null;
					break;
				}
				case 1:{ //win 1250
					kodovanie = System.Text.Encoding.GetEncoding("windows-1250");
					break;
				}
				case 2:{ //Sada 852
					kodovanie = System.Text.Encoding.GetEncoding(852);
					break;
				}
				case 3:{ //ISO 8859-2
					kodovanie = System.Text.Encoding.GetEncoding("iso_8859-2");
					break;
				}
				case 4:{ //Windows 1252
					kodovanie = System.Text.Encoding.GetEncoding("windows-1252"); 
					break;
				}
				case 5:{ //UTF-8 
					kodovanie = System.Text.Encoding.UTF8;
					break;
				}
				default: break;
			}
		}
		
		/// <summary>
		/// First removes one pair of double quotes wrapping the whole field when it is longer than
		/// two characters, so "\"ab\"" becomes ab while "\"\"" stays as is. With an encoding
		/// chosen, the string is then turned into bytes by that encoding and those bytes are read
		/// back as windows-1250 characters; with UTF-8 chosen, a character stored as two bytes
		/// comes back as two characters.
		/// </summary>
		private string PouziKodovanie(string str){
			if (str.Length > 2 && str.StartsWith("\"") && str.EndsWith("\"")) {
                str = str.Substring(1, str.Length - 2);
            }
			if(kodovanie==null){
				return str;
			}
			return win1250.GetString(kodovanie.GetBytes(str));
		}
		
        private void buttonReadClipboard_Click(object sender, System.EventArgs e)
		{
			// Sets kodovanie for the PouziKodovanie calls made while splitting the clipboard
			// lines.
			PripravKodovanie();
			
			IDataObject ido=Clipboard.GetDataObject();
			// Mono vráti pri prázdnej schránke null
			if (ido == null) {
				return;
			}
			// Only the "System.String" format is accepted; when the clipboard has no plain text
			// the preview is left unchanged.
			string[] formats = ido.GetFormats(true);
			
			string st=null;
			for(int a=0; a<formats.GetLength(0);a++){
				if (formats[a].Equals("System.String")){
					st=formats[a];
				}
			}
			if (st==null) {
				return;
			}
			
			object odata=ido.GetData(st);
			
			// The separator starts as a semicolon and plain text switches it to a tab, the layout
			// spreadsheet copies produce.
			char separator=';';
			List<string> data = new List<string>();
			TextReader dataSource = null;
			
			if (st.Equals("CSV")) { //pri Text file
				MemoryStream mstream=(MemoryStream)odata;
				StreamReader str=new StreamReader(mstream); 
				dataSource=str;
				separator=';';
			} else if (st.Equals("System.String")) {
				StringReader str=new StringReader((string)odata);
				dataSource=str;
				separator='\t';
			}
		
            //nacitaj data si do docasneho listu

			while(true){
				// Reading stops at the end of the text or at a line that is a single NUL
				// character; empty lines are kept here and skipped later during splitting.
				string line = dataSource.ReadLine();
				if(line == null || line.Equals("\0")){
					break;
				}
				data.Add(line);
			}
			
			dataSource.Close();
			
			// The flag is set after loading so a later encoding change reparses m_lastData instead
			// of the cached bytes.
			NacitajData(data,separator);
			m_lastWasBytes = false;
		}
		
		/// <summary>
		/// Decodes file bytes into text, windows-1250 when no encoding is chosen, splits it into
		/// trimmed non-empty lines and passes them on. Returns false only for null input, which
		/// still clears m_lastBytes.
		/// </summary>
		private bool NacitajData(byte[] bytes,char separator) {
			m_lastBytes = bytes;
			if(bytes == null){
				return false;
			}
			PripravKodovanie();
			
			string data = null;
			if(kodovanie == null){
				data = System.Text.Encoding.GetEncoding("windows-1250").GetString(bytes);
			}
			else
				data = kodovanie.GetString(bytes);
			// The chosen encoding has already been applied while decoding, so it is cleared to
			// keep PouziKodovanie from converting the fields a second time.
			kodovanie = null;
			
			List<string> lData = new List<string>();
			int dataLength = data.Length;
			int startIndex = 0;
			
			// The loop runs one step past the end so the last line is emitted even without a
			// trailing newline.
			for(int i=0; i<=dataLength; i++){
				// Both \r and \n end a line; the empty piece between the two characters of a CRLF
				// pair is dropped by the check below.
				if(i==dataLength || data[i] == '\n' || data[i] == '\r'){
					string parsedLine = data.Substring(startIndex, i - startIndex).Trim();
					if(parsedLine != ""){
						lData.Add(parsedLine);
					}
					startIndex = i + 1;
				}				
			}
			
			bool rv = NacitajData(lData, separator);
			m_lastWasBytes = true;
			return rv;
		}
		
		/// <summary>
		/// Splits each line at every occurrence of the separator, passes each field through
		/// PouziKodovanie and sends the grid on; the unsplit lines and separator are cached for
		/// redisplay.
		/// </summary>
		private bool NacitajData(List<string> data, char separator) {
			m_lastData = data;
			m_lastSeparator = separator;

			List<List<string>> lData = new List<List<string>>();
			
			for(int i=0; i<data.Count; i++){
				string parsedLine = data[i];

				// Empty lines produce no row, so row positions in the grid can differ from line
				// numbers in the source.
				if(parsedLine.Length == 0){
					continue;
				}
				string[] parsedData = parsedLine.Split(separator);
				if(parsedData == null || parsedData.GetLength(0)==0){
					continue;
				}

				List<string> dataLine = new List<string>();
				for(int j=0; j<parsedData.GetLength(0); j++) {
					dataLine.Add(PouziKodovanie((string)parsedData.GetValue(j)));
				}
				lData.Add(dataLine);
			}
			bool rv = NacitajData(lData);
			return rv;
		}
		
		/// <summary>
		/// Shows a grid of fields in the ListView and caches it for the header checkbox. The row
		/// with the most fields sets the width, plus one extra column: rows with 3 and 5 fields
		/// give 6 columns.
		/// </summary>
		private bool NacitajData(List<List<string>> data) {
			m_lastSuperData = data;

			int stlpce=0;
			for(int i=0; i<data.Count; i++){
				int ndata = data[i].Count;
				if(ndata > stlpce){
					stlpce = ndata;
				}
			}
			stlpce = stlpce + 1;
			
			listData.BeginUpdate();
			listData.Clear();
			
			//stlpce
			for(int i = 0; i<stlpce; i++)
			{
				// Mapping entries already present keep their captions, so reloading data keeps the
				// user's column choices.
				if(m_visStlpce.Count <= i){
					m_visStlpce.Add(null);
				}
				string strMeno;
				if(m_visStlpce[i] == null){
				   strMeno = "";
				}else{
				   strMeno = m_visStlpce[i].Caption;
				}
               listData.Columns.Add(strMeno ,100 ,HorizontalAlignment.Left);
			}
			
			// With the header option on, the first row is matched against column names to fill the
			// mapping and is left out of the preview, so it is never imported.
			int start = 0;
			if(checkPrvyRiadok.Checked)
			{
				if(data.Count>0){
					NastavHlavicku(data[0]);
				}
				start = 1;
			}
			
            // Rows are not padded: a short row has fewer subitems, which Importuj handles by
            // limiting each row to min(mapping length, subitem count).
            for (int n = start; n < data.Count; n++)
            {
                if (data[n] == null || data[n].Count == 0) continue;

                List<string> aparser = data[n];

                ListViewItem lvi = new ListViewItem();
                // Tag holds the row's position in the grid; the first field becomes the item text
                // and the rest become subitems.
                lvi.Tag = n;
                lvi.Text = aparser[0];
                for (int j = 1; j < aparser.Count; j++)
                {
                	lvi.SubItems.Add(aparser[j]);
                }
                listData.Items.Add(lvi);
            }
            listData.EndUpdate();
            
            return true;
        }

		/// <summary>
		/// Rebuilds the list of importable columns for the selected table and drops the whole
		/// current mapping, so every header becomes blank after a table change.
		/// </summary>
		private void cbTabulky_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if(cbTabulky.SelectedIndex < 0){
				return;
			}
			
			string tabulka = ((CBTypStr)cbTabulky.Items[cbTabulky.SelectedIndex]).ID;
			
			m_visStlpce = new List<ColumnDef>();
			m_typyStlpcov = new List<ColumnDef>();
				
			//stlpce
			int nStlpce = m_Form.m_DataDef.m_ColumnNamesDef.GetLength(0);
			// A column is offered only when its definition is marked importable and belongs to the
			// table, or, for Student, to StudentExtra or StudentGlobal.
			for(int i=0; i<nStlpce; i++)
			{
				ColumnDef stlpec = m_Form.m_DataDef.m_ColumnNamesDef[i];
				if(!stlpec.Importovat){
					continue;
				}
				
				if(!stlpec.Tabulka.Equals(tabulka) && !(tabulka == "Student" && (stlpec.Tabulka == "StudentExtra" || stlpec.Tabulka == "StudentGlobal"))) {
					continue;
				}
				
				// Key columns are never offered: those with format "ID" and the table's own key
				// named table name plus "ID", such as TriedaID in Trieda.
				if(stlpec.Format == "ID"){
					continue;
				}
				
				if(stlpec.Stlpec.Equals(stlpec.Tabulka+"ID")){
					continue;
				}
				
				m_typyStlpcov.Add(stlpec);
			}
            updateHeaders();
		}
        
        /// <summary>
        /// Writes each column caption from the mapping, blank for an unmapped column, growing the
        /// mapping with nulls to match the column count.
        /// </summary>
        private void updateHeaders() {
            for (int i = 0; i < listData.Columns.Count; i++) {
                if (m_visStlpce.Count <= i) {
                    m_visStlpce.Add(null);
                }
                if (m_visStlpce[i] != null) {
                    listData.Columns[i].Text = m_visStlpce[i].Caption;
                } else {
                    listData.Columns[i].Text = "";
                }
            }
        }

		/// <summary>
		/// Nothing happens when the table offers no importable columns; otherwise the column picker
		/// opens for the clicked column.
		/// </summary>
		private void listData_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(m_typyStlpcov == null || m_typyStlpcov.Count == 0){
				return;
			}
			
			ImportClipboardColumn dlg = new ImportClipboardColumn(this, e.Column);	
			DialogResult result = dlg.ShowDialog(this);
			if(result == DialogResult.OK){
				// zaloha keeps the clicked column's current definition for the swap below.
				ColumnDef zaloha = m_visStlpce[e.Column] != null ? m_visStlpce[e.Column] : null;
                
                ColumnDef novy = null;
                
                // The dialog's erase choice unmaps the column; an OK with no selection leaves the
                // mapping as it was.
                if (dlg.m_vymazat) novy = null;
                else {
                	if(dlg.m_selectedIndex == -1) {dlg.Dispose(); return;}
                    novy = m_typyStlpcov[dlg.m_selectedIndex];
                }
                
                // A definition is moved, not copied: if another column already has the new
                // definition, that column takes the clicked column's old definition, or goes blank
                // when there was none. With column 0 on p_meno and column 2 on p_priezvisko,
                // choosing p_meno for column 2 leaves column 2 on p_meno and column 0 on
                // p_priezvisko.
                for (int i = 0; i < m_visStlpce.Count; i++) {
                    if ((object)m_visStlpce[i] == (object)novy && novy != null) {
                        if (zaloha == null) { m_visStlpce[i] = null; if (listData.Columns.Count > i) listData.Columns[i].Text = ""; break; }

                        m_visStlpce[i] = zaloha;
                        if (listData.Columns.Count <= i) break;

                        listData.Columns[i].Text = zaloha.Caption;
                        break;
                    }
                }

                m_visStlpce[e.Column] = novy;
                listData.Columns[e.Column].Text = novy != null ? novy.Caption : "";
			}
			dlg.Dispose();
		}
		
		/// <summary>
		/// True when any mapped preview column targets the database column named meno.
		/// </summary>
		private bool VybratyStlpec(string meno)
		{
			int nStlpce = m_visStlpce.Count;
			for(int i=0; i<nStlpce; i++){
				if(m_visStlpce[i] != null){
					string stlpec = m_visStlpce[i].Stlpec;
					if(stlpec == meno){
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Counts preview columns that have a target column.
		/// </summary>
		private int nVybratychStlpcov()
		{
			int n = m_visStlpce.Count;
			int vybranych = 0;
			
			for(int i=0; i<n; i++){
				if(m_visStlpce[i] != null){
					vybranych++;
				}
			}
			
			return vybranych;
		}
		
		/// <summary>
		/// Reads the selected table ID, or null with no selection. Setting it selects the matching
		/// table and resets the column mapping through the selection handler; an unknown ID changes
		/// nothing.
		/// </summary>
		public string Tabulka 
		{
			get {
				if(cbTabulky.SelectedIndex < 0){
					return null;
				}
				string tabulka = ((CBTypStr)cbTabulky.Items[cbTabulky.SelectedIndex]).ID;
				return tabulka;
			}
			set {
				if(cbTabulky.Items.Count > 0) {
					for(int i=0; i < cbTabulky.Items.Count; i++) {
						string tabulka = ((CBTypStr)cbTabulky.Items[i]).ID;
						if(tabulka == value) {
							cbTabulky.SelectedIndex = i;
							cbTabulky_SelectionChangeCommitted(cbTabulky,null);
							return;
						}
					}
				}
			}
		}
		
        /// <summary>
        /// Imports every preview row into the selected table, then saves the data, closes the
        /// dialog and switches the main window to the list for that table.
        /// </summary>
        private void Importuj(object sender, System.EventArgs e)
		{
			// The user console collects messages about rows that could not be matched; it is
			// cleared so only messages from this import are shown at the end.
			m_Form.m_UserConsole.Clear();
			
			if(cbTabulky.SelectedIndex < 0){
				return;
			}
			
            // The mode and header option are stored in static fields so the next dialog starts
            // with them.
            if (radioSposobVsetkoNove.Checked) m_sposob = 1;
            else if (radioSposobDovtipSa.Checked) m_sposob = 2;
            else if (radioSposobVsetkoUpdate.Checked) m_sposob = 3;

            m_prvyRiadokHlavicka = checkPrvyRiadok.Checked;
            
            string tabulka = this.Tabulka;
            
            //Error Checking
            string chyba = null;
            int meno_index = -1;
			int mpriezvisko_index = -1;
            int mrodnec_index = -1;
            int mprukaz_index = -1;
            int mkarta_index = -1;
            string mVybraneMeno = "";
            int mVybraneMeno_index = -1;
            // For people tables, modes 1 and 2 need both name columns mapped; mode 3 also accepts
            // a birth number, card number or voucher number column as the identifier instead.
            if(tabulka == "Student" || tabulka == "Ucitel"){
            	if (m_sposob != 3) { //vsetko nove alebo doplnenie
                    if (!VybratyStlpec("p_meno") || !VybratyStlpec("p_priezvisko")) {
                        chyba = "Meno a priezvisko sú povinné údaje a musia byť medzi vybranými stĺpcami.";
                    }
                } else { //update
                    if (!VybratyStlpec("p_meno") || !VybratyStlpec("p_priezvisko")) {
                        if (!VybratyStlpec("p_rodne_cislo") && !VybratyStlpec("p_cislo_karty") && !VybratyStlpec("p_cisloVzdPoukazu")) {
                            chyba = "Meno a priezvisko (alebo rodné číslo, či iné jednoznačné identifikačné číslo) sú povinné údaje a musia byť medzi vybranými stĺpcami.";
                        }
                    }
                }
				// Records the preview column index of each identifying column, or -1 when it is
				// not mapped, for the matching step.
				int nAll = m_visStlpce.Count;
				for(int i=0; i<nAll; i++){
					if(m_visStlpce[i] != null){
						string meno = m_visStlpce[i].Stlpec;
						if(meno == "p_meno"){
							meno_index = i;
						}else if(meno == "p_priezvisko"){
							mpriezvisko_index = i;
						}else if(meno == "p_rodne_cislo"){
                            mrodnec_index = i;
                        } else if (meno == "p_cisloVzdPoukazu") {
                            mprukaz_index = i;
                        } else if (meno == "p_cislo_karty") {
                            mkarta_index = i;
                        }
					}
				}
                if (chyba != null && m_sposob == 3) { //update, ak mame 1 stlpec z tych moznych ID-ciek, netreba narzekat
                    if (mrodnec_index != -1) {
                        chyba = null;
                    } else if (mprukaz_index != -1) {
                        chyba = null;
                    } else if (mkarta_index != -1) {
                        chyba = null;
                    }
                }
			}else if(tabulka == "Trieda"){
				// Tables other than people each have one key column, held in mVybraneMeno, that
				// must be mapped and is used to find existing rows.
				mVybraneMeno = "Meno";
				if(!VybratyStlpec(mVybraneMeno)){
					chyba = "Meno triedy je povinný údaj a musí byť medzi vybranými stĺpcami.";
				}
			}else if(tabulka == "Predmet"){
				mVybraneMeno = "p_meno";
				if(!VybratyStlpec(mVybraneMeno)){
					chyba = "Meno predmetu je povinný údaj a musí byť medzi vybranými stĺpcami.";
				}
			}else if(tabulka == "Ucebna"){
				mVybraneMeno = "p_nazov";
				if(!VybratyStlpec(mVybraneMeno)){
					chyba = "Názov učebne je povinný údaj a musí byť medzi vybranými stĺpcami.";
				}
			}else if(tabulka == "Firma"){
				mVybraneMeno = "p_nazov";
				if(!VybratyStlpec(mVybraneMeno)){
					chyba = "Názov firmy je povinný údaj a musí byť medzi vybranými stĺpcami.";
				}
			}else if(tabulka == "Inventar" || tabulka == "InventarTyp" || tabulka == "ZamestnanecTyp"){
				// These tables have no key column, so any mapped column is enough and every row is
				// created new.
				if(nVybratychStlpcov() < 1){
					chyba = "Nevybrali ste žiaden stĺpec na načítanie.";
				}
			}else {
				// Any other table has no required column and no key, so in every mode its rows are
				// treated as unmatched.
				mVybraneMeno = "";
			}
			
            // Finds the preview column of the key, taking the first if the same target appears
            // more than once.
            if (mVybraneMeno != "") { //kvoli updatovaniu ziakov, predmetov ..
				int nAll = m_visStlpce.Count;
				for(int i=0; i<nAll; i++){
					if(m_visStlpce[i] != null){
						string meno = m_visStlpce[i].Stlpec;
						if(meno == mVybraneMeno){
							mVybraneMeno_index = i;
                            break;
						}
					}
				}
            }
			
			// On a failed check nothing has been loaded or changed and the dialog stays open.
			if(chyba != null){
				evberaMessageBox.Show(chyba, "Edukont Agenda - Oznam");
				return;
			}
			
			m_Form.mainProgress = new progress();
			m_Form.mainProgress.Show();
			m_Form.BeginWaitCursor();

			// Loads the target table before matching against it; Trieda is then loaded for every
			// table, which is why the loop below skips it.
			MainDataSet ds = m_Form.GetDataSet();
			switch(tabulka) {
				case "Student":
					m_Form.m_DataManag.FillStudentWithExtra();
					break;
				case "Ucitel":
					m_Form.m_DataManag.FillUcitelia();
					break;
				case "Trieda":
					m_Form.m_DataManag.FillTrieda();
					break;
				default:
					m_Form.m_DataManag.FillSimple(tabulka);
					break;
			}
			m_Form.m_DataManag.FillTrieda();
			
			// Loads lookup tables for mapped columns: format "cbX" needs table X for matching text
			// to IDs, CisloTlaciva_ formats need the print log, and a Kruzky column needs circles
			// and their memberships.
			m_Form.mainProgress.SetMax(listData.Items.Count);
            for (int n = 0; n < m_visStlpce.Count; n++) {
                if (m_visStlpce[n] != null) {
                    string format = m_visStlpce[n].Format;
                    if (format.StartsWith("cb")) {
                        string cbtabulka = format.Substring(2);
                        if (cbtabulka != "Trieda") {
                            m_Form.m_DataManag.FillSimple(cbtabulka);
                        }
                    } else if (format.StartsWith("CisloTlaciva_")) {
                        m_Form.m_DataManag.FillPrintLog();
                    } else if (m_visStlpce[n].Stlpec == "Kruzky") {
                        m_Form.m_DataManag.FillKruzkyStudenti();
                        m_Form.m_DataManag.FillKruzky();
                    }
                }
            }

            //### 2007-02-10 - rozdelenie udajov aj do stlpcov tabulky StudentExtra
            bool mZaznamBolPridanyStudentExtra = false;
            // Flags for which related tables received changes, so only those are saved after the
            // loop.
            bool mZaznamBolPridanyStudentGlobal = false;
            bool mZaznamBolPridanyPrintLog = false;
            bool mBolUpdateKruzkov = false;
            int importovanychNaKolko = 0;
            // Modes 1 and 2 may create rows and modes 2 and 3 look for existing ones; mode 2 does
            // both, so a matched row is updated and an unmatched one is added.
            bool bSpackaZapisu = (m_sposob == 1 || m_sposob == 2);
            bool bSpackaUpdate = (m_sposob == 2 || m_sposob == 3);
            // Only rows shown in the preview are imported, so a header row left out by the
            // checkbox is never written.
            foreach (ListViewItem listItem in listData.Items) {
                if (listItem.SubItems.Count == 0) {
                    continue;
                }
                
                DataRow aRow = null;
                bool bZapisat = true;

                MainDataSet.StudentExtraRow stdRow = null;
                MainDataSet.StudentGlobalRow studGlobalRow = null;
                // Limits each row to columns that are both mapped and present in the row, so a
                // short row never reads a missing subitem.
                int kolko = Math.Min(m_visStlpce.Count, listItem.SubItems.Count);

            	if (bSpackaUpdate) {
                    if(tabulka == "Student" || tabulka=="Ucitel"){
                        bool bPouziRodneCislo = false;
                        // Birth numbers are compared with slashes and spaces removed, so
                        // "010101/1234" and "0101011234" are equal, and only when at least 9
                        // characters remain; deleted rows are skipped.
                        if(mrodnec_index != -1 && mrodnec_index < kolko){
						    string Krodnec = listItem.SubItems[mrodnec_index].Text.Trim().Replace("/","").Replace(" ","");
                            if(Krodnec.Length >= 9) {
                                bPouziRodneCislo = true;
                                ArrayList viacNajdenych = new ArrayList();
							    foreach(DataRow drRow in ds.Tables[tabulka].Rows){
                                    if(drRow.RowState != DataRowState.Deleted){
    								    string KRC = drRow["p_rodne_cislo"].ToString().Trim().Replace("/","").Replace(" ","");
								        if(KRC == Krodnec){
									        viacNajdenych.Add(drRow);
								        }
                                    }
							    }
							    // No match means a new row and, because bPouziRodneCislo stays
							    // true, the name search below is skipped; one match updates that
							    // row; several matches are reported and the row is skipped.
							    if(viacNajdenych.Count == 0){
								    bZapisat = true;
                                    bPouziRodneCislo = true;
							    }else if(viacNajdenych.Count == 1){
								    aRow = (DataRow)viacNajdenych[0];
								    bZapisat = false;
							    }else{
								    m_Form.m_UserConsole.Add("Nejednoznačný žiak s rodným číslom " + Krodnec + ". (Existuje ich v databáze viacero.) Jeho údaje zadajte prosím ručne.");
								    continue;
							    }
                            }
                        }
                        // Voucher numbers are compared in upper case, only in mode 3 and only when
                        // at least 13 characters long; a single hit replaces any row found by
                        // birth number, and no hit leaves the earlier result.
                        if(mprukaz_index != -1 && mprukaz_index < kolko && m_sposob == 3){
                        	string Kprukaz = listItem.SubItems[mprukaz_index].Text.Trim().ToUpper();
                            if(Kprukaz.Length >= 13) {
                                ArrayList viacNajdenych = new ArrayList();
							    foreach(DataRow drRow in ds.Tables[tabulka].Rows){
                                    if(drRow.RowState != DataRowState.Deleted){
                                        string KPrP = drRow["p_cisloVzdPoukazu"].ToString().Trim().ToUpper();
                                        if(KPrP == Kprukaz){
									        viacNajdenych.Add(drRow);
                                             }
								        }
							    }
							    if(viacNajdenych.Count != 0){
								    if(viacNajdenych.Count == 1){
									    aRow = (DataRow)viacNajdenych[0];
									    bZapisat = false;
								    }else{
									    m_Form.m_UserConsole.Add("Nejednoznačný žiak s číslom vzdelávacieho poukazu " + Kprukaz + ". (Existuje ich v databáze viacero.) Jeho údaje zadajte prosím ručne.");
									    continue;
								    }
							    }
                            }
                        }
                        // Card numbers are compared in upper case, only in mode 3 and only when at
                        // least 5 characters long.
                        if(mkarta_index != -1 && mkarta_index < kolko && m_sposob == 3){
                        	string Kkarta = listItem.SubItems[mkarta_index].Text.Trim().ToUpper();
                            if(Kkarta.Length >= 5) {
                                ArrayList viacNajdenych = new ArrayList();
							    foreach(DataRow drRow in ds.Tables[tabulka].Rows){
                                    if(drRow.RowState != DataRowState.Deleted){
                                        DataRow drSource = drRow;
                                        // For students the card number is kept in StudentGlobal,
                                        // so it is read from the row with the same StudentID and
                                        // Kopia; rows without one are skipped.
                                        if(drRow is MainDataSet.StudentRow) drSource = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)drRow["StudentID"], (int)drRow["Kopia"]);
                                        if(drSource == null) continue;
                                        string KPrP = drSource["p_cislo_karty"].ToString().Trim().ToUpper();
                                        if(KPrP == Kkarta){
									        viacNajdenych.Add(drRow);
                                        }
								    }
							    }
							    if(viacNajdenych.Count != 0){
								    if(viacNajdenych.Count == 1){
									    aRow = (DataRow)viacNajdenych[0];
									    bZapisat = false;
								    }else{
									    m_Form.m_UserConsole.Add("Nejednoznačný žiak/učiteľ s identifikačným číslom " + Kkarta + ". (Existuje ich v databáze viacero.) Jeho údaje zadajte prosím ručne.");
									    continue;
								    }
							    }
                            }
                        }
                        // Name matching is the fallback when no identifier decided the row and no
                        // usable birth number was given.
                        if(aRow == null && !bPouziRodneCislo){
						    if(meno_index != -1 && meno_index < kolko && 
                               mpriezvisko_index != -1 && mpriezvisko_index < kolko){
							    // Single quotes are doubled because the values go inside a
							    // DataTable filter expression; "O'Neil" becomes O''Neil.
							    DataRow[] data = ds.Tables[tabulka].Select("p_meno='" + 
								    listItem.SubItems[meno_index].Text.Trim().Replace("'","''") + "' AND p_priezvisko='" +
								    listItem.SubItems[mpriezvisko_index].Text.Trim().Replace("'","''") + "'");
							    if(data.Length == 0){
								    bZapisat = true;
							    }else if(data.Length == 1){
								    aRow = data[0];
								    bZapisat = false;
							    }else {
								    m_Form.m_UserConsole.Add("Nejednoznačný žiak " + listItem.SubItems[meno_index].Text.Trim() + " " + 
                                        listItem.SubItems[mpriezvisko_index].Text.Trim() + 
                                        ". (Existuje ich v databáze viacero.) Jeho údaje zadajte prosím ručne alebo zvoľte aj rodné číslo kvôli identifikácii.");
								    continue;
							    }
						    }else{
							    // Without both name columns in this row, the row counts as
							    // unmatched.
							    bZapisat = true;
						    }
					    }
                    } else {
                        // Other tables match on their key column the same way: none found creates,
                        // one found updates, several are reported and skipped.
                        if (mVybraneMeno_index != -1 && mVybraneMeno_index < kolko) {
                            DataRow[] data = ds.Tables[tabulka].Select(mVybraneMeno + "='" +
                                listItem.SubItems[mVybraneMeno_index].Text.Trim().Replace("'","''") + "'");
                            if (data.Length == 0) {
                                bZapisat = true;
                            } else if (data.Length == 1) {
                                aRow = data[0];
                                bZapisat = false;
                            } else {
                                m_Form.m_UserConsole.Add("Nejednoznačný objekt " + listItem.SubItems[mVybraneMeno_index].Text.Trim() +
                                    ". (Existuje ich v databáze viacero.) Jeho údaje zadajte prosím ručne.");
                                continue;
                            }
                        } else {
                            bZapisat = true;
                        }
                    }
                }

                // An unmatched row in mode 3 is reported by its first field and skipped; otherwise
                // a detached new row is started and added to the table only after all its columns
                // are filled.
                if(bZapisat){
                    if (!bSpackaZapisu) {
	            		m_Form.m_UserConsole.Add("Neidentifikovaný objekt - nemožno aktualizovať: " +
	                        listItem.SubItems[0].Text.Trim() + ".");
	            		continue;
	            	}
                    aRow = ds.Tables[tabulka].NewRow();
                    aRow.BeginEdit();
                }

                // Set when a p_cislo_cipu column is mapped; its text is merged into the stored
                // value after the row is written instead of being written directly.
                bool mPouzityRodnecislo = false;
                string mPouzityRodnecislo_text = null;
                
                //ostatne stlpce
				for(int j=0; j < kolko; j++)
				{
					// Columns without a target are skipped; each value starts as text and may be
					// replaced by an ID, a parsed number or DBNull.
					if(m_visStlpce[j] == null){
						continue;
					}
					
					string data = listItem.SubItems[j].Text;
					object drData = data;
					string nazovStlpca = m_visStlpce[j].Stlpec;
					string format = m_visStlpce[j].Format;
					string ptabulka = m_visStlpce[j].Tabulka;
					string viacerehodnoty = m_visStlpce[j].Format;
					switch(nazovStlpca)
					{
                        case "p_cislo_cipu":
                            mPouzityRodnecislo = true;
                            mPouzityRodnecislo_text = data;
                            break;
                            
						// Class names go through GetTriedaID2, and -1 there hands the text to
						// importBA.VyriesTriedu.
						case "TriedaID":
							drData=m_Form.m_DataManag.GetTriedaID2(data);
							if((int)drData == -1){
								drData = importBA.VyriesTriedu(m_Form, data);
							}
							break;
						// District, sex, nationality, citizenship and branch names are turned into
						// IDs by lookups in the data manager; an empty nationality becomes DBNull.
						case "p_domov_okres":
						case "p_narodeny_okres":
							drData=m_Form.m_DataManag.GetOkresID(importBA.TranslateOkres(data));
							break;
						case "p_pohlavie":
							drData=m_Form.m_DataManag.GetPohlavieID(data);
							break;
						case "p_narodnost":
							if(data == ""){
								drData = System.DBNull.Value;
								break;
							}
							drData=m_Form.m_DataManag.GetNarodnostID(importBA.TranslateNarodnost(data));
							break;
						case "p_obcianstvo":
							drData=m_Form.m_DataManag.GetStatID(importBA.TranslateStat(data));
							break;
						case "OdborID":
							drData=m_Form.m_DataManag.GetOdborID(data);
							break;
						// For a Student with no sex set, a birth number with at least 9 characters
						// whose third character is 5 or 6 gives sex 2, any other gives 1;
						// "5556011234" gives 2. Any exception in this step is ignored and the
						// birth number text itself is still written below.
						case "p_rodne_cislo":
							try{
								if(tabulka.Equals("Student")){
									if(aRow["p_pohlavie"] == System.DBNull.Value){
										if(data.Length >= 9 && (data[2] == '5' || data[2] == '6')){
											aRow["p_pohlavie"] = 2;
										}else{
											aRow["p_pohlavie"] = 1;
										}
									}
								}
								if(tabulka.Equals("Student")){
									// The birth date is filled from the birth number only when
									// empty and when JeRodneCisloKorektne returns nonzero.
									if(aRow["p_datumNarodenia"] == System.DBNull.Value && m_Form.m_DataCheck.JeRodneCisloKorektne(data)!=0){
										aRow["p_datumNarodenia"] = m_Form.m_DataCheck.RodneCisloNaDatum(data);
									}
								}
							}catch{
								//nothing
							}
							break;
						default:
							// A "cbX" column is matched against every column value of every row in
							// table X, with four levels from best to worst: exact text, text with
							// spaces, commas and dots trimmed from both ends, the same
							// case-insensitive, and an edit distance of at most 1. If a match is
							// found the value becomes that row's ID, otherwise the raw text stays.
							if(format.StartsWith("cb") && data.Trim().Length > 0){
								char[] oreze = {',', '.', ' '};
								string orez = data.Trim().Trim(oreze);
								string lower = orez.ToLower();
								
								string validTable = format.Substring(2);
								int bestID = 0;
								int bestGuess = -1;
								// The ID column is table name plus "ID", except PrimackyVysledok,
								// whose ID column is VysledokID.
								string validVyraz = validTable+"ID";
								if(validTable == "PrimackyVysledok"){
									validVyraz = "VysledokID";
								}
								foreach(DataRow validRow in m_Form.GetDataSet().Tables[validTable].Rows) {
									for(int c = 0; c < validRow.Table.Columns.Count; c++){
										string ccolumn = validRow[c].ToString();
										if(ccolumn == data){
											bestID = (int)validRow[validVyraz];
											bestGuess = TotoZnamy;
											break;
										}else if(bestGuess == -1 || bestGuess > TrimZnamy){
											// Weaker levels are tried only while nothing better
											// has been found, and each match ends the scan of that
											// row; a later row replaces an earlier hit only at a
											// strictly better level, but an exact match always
											// replaces. For example " Praha." matching "Praha" in
											// one row is kept unless a later row holds exactly "
											// Praha.".
											string ccolumn_trim = ccolumn.Trim().Trim(oreze);
											if(ccolumn_trim == orez){
												bestID = (int)validRow[validVyraz];
												bestGuess = TrimZnamy;
												break;
											}
											if(bestGuess == -1 || bestGuess > PresneZnamyTrim){
												string ccolumn_lower = ccolumn_trim.ToLower();
												if(ccolumn_lower == lower){
													bestID = (int)validRow[validVyraz];
													bestGuess = PresneZnamyTrim;
													break;
												}
												if(bestGuess == -1 || bestGuess > PodobneZnamyTrim){
													if(MainTools.Tools.StringDistance(ccolumn_lower, lower)<=1){
														bestID = (int)validRow[validVyraz];
														bestGuess = PodobneZnamyTrim;
														break;
													}
												}
											}
										}
									}
									// An exact match cannot be improved on, so the remaining rows
									// are not scanned.
									if(bestGuess == 0){
										break;
									}
								}
								if(bestID != 0){
									drData = bestID;
								}
							}else if(nazovStlpca.StartsWith("CisloTlaciva_")){ //specialny pripad - import zaznamu z cisla tlaciva
								// Only for a matched existing row with a valid form number; the
								// form type is the column name after "CisloTlaciva_", turned into
								// the print log description by TlacivaSuce.
								if(DataFormat.IDTlacivaJePlatne(data) && !bZapisat){
									string typTlaciva = nazovStlpca.Substring("CisloTlaciva_".Length);
									string nazov = TlacivaSuce.GetNazovFromTyp(typTlaciva);
									
									string nnst = DataFormat.IDTlacivaNormalizuj(data);
									
									// Looks up the newest print log entry for this student, year
									// and form; if found, its number and date change only when the
									// number differs, otherwise a new entry is added with a fresh
									// ID.
									MainDataSet.PrintLogRow[] r=(MainDataSet.PrintLogRow[])m_Form.GetDataSet().PrintLog.Select("p_table='Student' and p_id="+
									(int)aRow["StudentID"] +" and YearID="+(int)aRow["YearID"] +" and p_popis='" + nazov + "'", "p_datum DESC");
									if(r!=null && r.Length>0){ //uz existuje, prepiseme mu ID listu
										if(r[0]["p_cislo_listu"].ToString() != nnst){
											r[0]["p_cislo_listu"]=nnst;
											r[0].p_datum = MainTools.Tools.DateTimeDB(DateTime.Now);
											mZaznamBolPridanyPrintLog = true;
										}
										
									}else{ //zapiseme, co sme nasli
										MainDataSet.PrintLogRow rRow=m_Form.GetDataSet().PrintLog.NewPrintLogRow();
										rRow.PrintID=m_Form.m_DataManag.GetNewID();
										
										rRow.YearID =(int)aRow["YearID"] ;
										rRow.p_table = "Student";
										rRow.p_id = (int)aRow["StudentID"];
										rRow.p_datum=MainTools.Tools.DateTimeDB(DateTime.Now);
										rRow.p_popis=nazov;
										rRow.p_cislo_listu = nnst;

										m_Form.GetDataSet().PrintLog.AddPrintLogRow(rRow);
										mZaznamBolPridanyPrintLog = true;
									}
								}
							}else if(tabulka == "Student" && nazovStlpca == "Kruzky" && !bZapisat){
								// Replaces the unpaid circle memberships of a matched student for
								// that student's year with the listed circles.
								int ayear = (int)aRow["YearID"];
								// Each token separated by comma, semicolon or slash is compared
								// case-insensitively with the circle's name, abbreviation or
								// numeric ID; the first circle that fits is taken, and duplicate
								// circles collapse in the hashtable.
								string[] kruzky = data.Split(new char[]{',',';','/'});
								Hashtable htKruzkyID = new Hashtable();
								foreach(string k2 in kruzky){
									string kk = k2.Trim().ToLower();
									if(kk == "") continue;
									foreach(MainDataSet.KruzokRow kRow in m_Form.GetDataSet().Kruzok){
										if(kRow.YearID != ayear) continue;
										bool ktajKuJeden = false;
										if(kRow["p_name"].ToString().Trim().ToLower() == kk){
											ktajKuJeden = true;
										}else if(kRow["p_skratka"].ToString().Trim().ToLower() == kk){
											ktajKuJeden = true;
										}else{
											string kid = kRow.KruzokID.ToString();
											if(kid == kk){
												ktajKuJeden = true;
											}
										}
										
										if(ktajKuJeden){
											if(htKruzkyID.ContainsKey(kRow.KruzokID)) break;
											htKruzkyID.Add(kRow.KruzokID, true);
											break;
										}
									}
								}
								int novyPocetStudentovKruzkov = htKruzkyID.Count;
								
								// Only memberships with p_platba 0 are touched; paid ones are
								// neither kept nor deleted by this step.
								MainDataSet.KruzokStudentRow[] kaRow =
                                                                (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select("StudentID=" + 
									(int)aRow["StudentID"] + " AND YearID=" + ayear + " and p_platba=0");
								// Listed circles that already have a membership are removed from
								// the set, unlisted memberships are deleted, and circles left in
								// the set get new rows with Kopia 0. With existing 12 and 15 and
								// the text "12, Chess", 15 is deleted and Chess is added.
								// bChodiNaKruzok is true when at least one listed circle was
								// recognized.
								foreach(MainDataSet.KruzokStudentRow r in kaRow){
									if(htKruzkyID.ContainsKey(r.KruzokID)){
										//pravu hasneme, je stale
										htKruzkyID.Remove(r.KruzokID);
									}else{
										//nema zmysel, vymazeme ju
										r.Delete();
										mBolUpdateKruzkov = true;
									}
								}
								//zostalo nam nieco v Hashtabuli - su to nove kruzky!
								foreach(int kk2 in htKruzkyID.Keys){
									MainDataSet.KruzokStudentRow kRow=m_Form.GetDataSet().KruzokStudent.NewKruzokStudentRow();
									kRow.KruzokID = kk2;
									kRow.YearID =ayear;
									kRow.StudentID =(int)aRow["StudentID"] ;
                                    kRow.p_platba = 0;
                                    kRow.Kopia = 0;
									m_Form.GetDataSet().KruzokStudent.AddKruzokStudentRow(kRow);
									mBolUpdateKruzkov = true;
								}
                                ((MainDataSet.StudentRow)aRow).bChodiNaKruzok = novyPocetStudentovKruzkov > 0;
                            }
							break;
					}
					
					// Values for non-text formats are parsed, and any parsing exception turns the
					// value into DBNull.
					if(!DataDef.IsFormatString(viacerehodnoty)){
						try{
							if(DataDef.IsFormatNumber(viacerehodnoty)){
								String st = drData.ToString();
								st = st.Trim();
								// Trailing dots are stripped before parsing an integer, so "3."
								// and "3.." both give 3.
								while(st.EndsWith(".")){
									st = st.Substring(0, st.Length - 1);
								}
								drData=int.Parse(st);
							}else if(DataDef.IsFormatDatum(viacerehodnoty)){
								// Dates are parsed by importBA.ParsujDatum.
								drData = importBA.ParsujDatum(drData.ToString());
								if(drData == System.DBNull.Value && drData.ToString().Trim() != ""){
									drData = DateTime.Parse(drData.ToString().Trim());
								}
							}else if(DataDef.IsFormatDouble(viacerehodnoty)){
								String st = drData.ToString();
								drData = MainTools.Tools.ParseDouble(st);
							}
						}catch{
							drData = System.DBNull.Value;
						}
					}
					
					// A price given as text is parsed to a double, with -1 meaning it could not be
					// parsed, and is multiplied by 30.126 when pref_radsej_koruny_ako_euro is
					// false. A value parsed from text goes back to text with 4 decimals.
					if(m_visStlpce[j].Stlpec == "p_cena" && drData != null){
						bool robilSom = false;
						if(drData is string){
							double rrr = MainTools.Tools.StrToDouble(drData, -1);
							if(rrr != -1){
								drData = rrr;
								robilSom = true;
							}
						}
						if(drData is double){
							if(DataFormat.pref_radsej_koruny_ako_euro == false){
								drData = (double)drData * 30.126;
							}
							if(robilSom){
								drData = MainTools.Tools.DoubleToStr((double)drData, 4);
							}
						}
					}

					// Most values go to the main row, but StudentExtra and StudentGlobal columns
					// go to a side row created once per preview row.
					DataRow xRow=aRow;
					
					// For an existing student the side row is found by StudentID, current year and
					// Kopia, or created and added. For a new student it stays detached until the
					// main row has its ID.
					if(ptabulka=="StudentExtra"){
						if (stdRow == null) {
							if (!bZapisat) {
								stdRow = ds.StudentExtra.FindByStudentIDYearIDKopia(
                                    (int)aRow["StudentID"], m_Form.m_CurrentYear, (int)aRow["Kopia"]);
							    if (stdRow == null) {
								    stdRow = ds.StudentExtra.NewStudentExtraRow();
								    stdRow.StudentID = (int)aRow["StudentID"];
								    stdRow.YearID = m_Form.m_CurrentYear;
                                    stdRow.Kopia = (int)aRow["Kopia"];
								    ds.StudentExtra.Rows.Add(stdRow);
							    }
                            } else {
                                stdRow = ds.StudentExtra.NewStudentExtraRow();
                            }
						}
						mZaznamBolPridanyStudentExtra = true;
						xRow = stdRow;
					}
					
					// StudentGlobal side rows work the same way, keyed only by StudentID and
					// Kopia.
					if(ptabulka=="StudentGlobal"){
						if (studGlobalRow == null) {
							if (!bZapisat) {
						        studGlobalRow = ds.StudentGlobal.FindByStudentIDKopia((int)aRow["StudentID"], (int)aRow["Kopia"]);
						        if (studGlobalRow == null) {
							        studGlobalRow = ds.StudentGlobal.NewStudentGlobalRow();
							        studGlobalRow.StudentID = (int)aRow["StudentID"];
                                    studGlobalRow.Kopia = (int)aRow["Kopia"];
							        ds.StudentGlobal.Rows.Add(studGlobalRow);
						        }
                            } else {
                                studGlobalRow = ds.StudentGlobal.NewStudentGlobalRow();
                            }
						}
						mZaznamBolPridanyStudentGlobal = true;
						xRow = studGlobalRow;
					}
					
                    // rozdiel urobeny pre p_cislo_cipu v pripade Ucitel a Student
                    if (nazovStlpca != "p_cislo_cipu") {
                        // Writes only when the target table has the column; an empty value becomes
                        // DBNull.
                        try {
                            if (xRow.Table.Columns.Contains(nazovStlpca)) {
                                // A value is stored only if its runtime type equals the column
                                // type, so text left in an integer column after a failed lookup
                                // leaves the field unchanged.
                                if (drData == null || drData.ToString() == "") xRow[nazovStlpca] = System.DBNull.Value;
                                else if (xRow.Table.Columns[nazovStlpca].DataType == drData.GetType()) xRow[nazovStlpca] = drData;
                            }
                        } catch {
                            xRow[nazovStlpca] = System.DBNull.Value;
                        }
					}
				}
				
                // New rows get the remaining fields only after their columns are filled: year for
                // Trieda, Student and Kruzok, change time for Kniznica, Kopia 0 for Student, and a
                // fresh ID. Because the ID is set only here, the print log and circle steps above
                // run for existing rows alone.
                if (bZapisat) {
                    if (tabulka.Equals("Trieda") || tabulka.Equals("Student") || tabulka.Equals("Kruzok")) aRow["YearID"] = m_Form.m_CurrentYear;
                    if (tabulka.Equals("Kniznica")) aRow["p_zmena"] = Tools.DateTimeDB(DateTime.Now);
                    if (tabulka == "Student") aRow["Kopia"] = 0;

                    // Kniznica takes its key from GetNewZnamkyUdalostID; every other table uses
                    // GetNewID.
                    if (tabulka == "Kniznica") {
                        aRow[tabulka + "ID"] = m_Form.m_DataManag.GetNewZnamkyUdalostID();
                    } else {
                        aRow[tabulka + "ID"] = m_Form.m_DataManag.GetNewID();
                    }

                    if (tabulka == "Student" && m_importovaniZiaciSuPrijimackovi ) {
                        MainDataSet.StudentRow sr = (MainDataSet.StudentRow)aRow;
                        sr.bExterny = true;
                        sr.PrimackyVysledok = 1;
                    }

                    // The row is added to its table after EndEdit; a new student then gets
                    // AddAllStudentDatas for the current year.
                    aRow.EndEdit();
                    ds.Tables[tabulka].Rows.Add(aRow);
                    if (tabulka == "Student") {
                        m_Form.m_DataManag.AddAllStudentDatas((int)aRow["StudentID"], m_Form.m_CurrentYear, (int)aRow["Kopia"], false);
                    }
                    // Side rows of a new student receive the new row's StudentID and Kopia, plus
                    // the year for StudentExtra, before being added, so they never exist without a
                    // main row.
                    if (stdRow != null) {
                        stdRow["StudentID"] = aRow["StudentID"];
                        stdRow["Kopia"] = aRow["Kopia"];
                        stdRow["YearID"] = m_Form.m_CurrentYear;
                        ds.StudentExtra.Rows.Add(stdRow);
                    }
                    if (studGlobalRow != null) {
                        studGlobalRow["StudentID"] = aRow["StudentID"];
                        studGlobalRow["Kopia"] = aRow["Kopia"];
                        ds.StudentGlobal.Rows.Add(studGlobalRow);
                    }
                }

                // The p_cislo_cipu text is merged by KartyCisla.UpdateCisloPreTyp with type 2,
                // into StudentGlobal for students (only when this row has a StudentGlobal side
                // row) and into the main row for teachers.
                if (tabulka == "Student" || tabulka == "Ucitel") {
                    if (mPouzityRodnecislo) {
                        if (tabulka == "Student" && studGlobalRow != null) {
                            studGlobalRow["p_cislo_cipu"] = KartyCisla.UpdateCisloPreTyp(studGlobalRow["p_cislo_cipu"].ToString(), mPouzityRodnecislo_text, 2, true);
                        } else if (tabulka == "Ucitel") {
                            aRow["p_cislo_cipu"] = KartyCisla.UpdateCisloPreTyp(aRow["p_cislo_cipu"].ToString(), mPouzityRodnecislo_text, 2, true);
                        }
                    }
                }
                
                m_Form.mainProgress.MoveNext();
                importovanychNaKolko++;
			}
			
			// Saves the main table, then for students the student data, StudentExtra,
			// StudentGlobal and KruzokStudent when they changed, and the print log when it
			// changed.
			m_Form.m_DataManag.Update(tabulka);
            if (tabulka == "Student") {
                m_Form.m_DataManag.UpdateAllStudentDatas();
                if (mZaznamBolPridanyStudentExtra) m_Form.m_DataManag.Update("StudentExtra");
                if (mZaznamBolPridanyStudentGlobal) m_Form.m_DataManag.Update("StudentGlobal");
                if (mBolUpdateKruzkov) m_Form.m_DataManag.Update("KruzokStudent");
            }
			
			if(mZaznamBolPridanyPrintLog){
				m_Form.m_DataManag.Update("PrintLog");
			}
			
			m_Form.EndWaitCursor();
			m_Form.mainProgress.Close();

			// The dialog is closed before the message list appears, so unmatched rows are reported
			// over the main window.
			DialogResult = DialogResult.OK;
			Close();
			
			if(m_Form.m_UserConsole.Count() > 0){
				m_Form.m_UserConsole.ShowModally("Zavrieť", false);
			}
			
			// Switches the main window to the list for the imported table, and to the home view
			// for tables without one.
			switch(tabulka) {
			case "Student": m_Form.MainBar_Select("ItemZoznam"); break;
			case "Ucitel": m_Form.MainBar_Select("ItemOtherUcitelia"); break;
			case "Trieda": m_Form.MainBar_Select("ItemTriedyZoznam"); break;
			case "Ucebna": m_Form.MainBar_Select("ItemUcebna"); break;
			case "Firma": m_Form.MainBar_Select("ItemPartneri"); break;
			case "Inventar": m_Form.MainBar_Select("ItemInventar"); break;
			case "InventarTyp": m_Form.MainBar_Select("ItemInventarTyp"); break;
			case "ZamestnanecTyp": m_Form.MainBar_Select("ItemZamestnanecTyp"); break;
			default: m_Form.menuPohladUvodny_Click(null, null); break;
			}
        }

        /// <summary>
        /// Opens the help page for this dialog through Tools.UkazStrankuPomocSkolyOrg.
        /// </summary>
        private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Tools.UkazStrankuPomocSkolyOrg(1129);
        }

        /// <summary>
        /// Reparses the last source with the new encoding: bytes are decoded again, and lines are
        /// split again with PouziKodovanie applying the encoding to each field.
        /// </summary>
        private void comboKodovanie_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PripravKodovanie();
            if(m_lastWasBytes){
            	NacitajData(m_lastBytes, m_lastSeparator);
            }else{
            	NacitajData(m_lastData, m_lastSeparator);
            }
        }
        
        /// <summary>
        /// Saves the table and column mapping to importClipboard.txt in the temp directory for
        /// Load_stlpce: the first line is the table ID (or the combo index if the ID is not an
        /// allowed table), then one line per preview column with the target column name or an empty
        /// line.
        /// </summary>
        private void ImportClipboard_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        	if(cbTabulky.SelectedIndex < 0){
				return;
			}
			
			string path = Tools.GetTempDir() + "\\importClipboard.txt";
			
			try{
				FileStream fsOut = new FileStream(path, FileMode.Create);
				StreamWriter ss = new StreamWriter(fsOut);
				
				bool nasiel = false;
				foreach(string ttt in povoleneTabulky.Keys){
					if(ttt==((CBTypStr)cbTabulky.SelectedItem).ID){
						nasiel=true;
						ss.WriteLine(ttt);
						break;
					}
				}
				
               // The index is written only when no allowed table matches; Load_stlpce accepts
               // either form.
               if(!nasiel) ss.WriteLine(cbTabulky.SelectedIndex);
				
				for(int i=0; i<m_visStlpce.Count; i++){
					if(m_visStlpce[i] != null){
						ss.WriteLine(m_visStlpce[i].Stlpec);
					}else{
						ss.WriteLine("");
					}
				}
				ss.Close();
			}catch(Exception ex){
				MainTools.Tools.EvidujCrash(ex);
			}
        }

        /// <summary>
        /// Replaces the preview columns with tab-separated names, each 30 pixels wide and
        /// right-aligned.
        /// </summary>
        private void NacitajHeaderZnamky(string strZnamky) {
            listData.Columns.Clear();
            string[] znamky = strZnamky.Split('\t');
            foreach (string stlpec in znamky) {
                listData.Columns.Add(stlpec, 30, HorizontalAlignment.Right);
            }
        }
     
        /// <summary>
        /// Restores the saved table and mapping when the file exists. Names not offered for the
        /// restored table become unmapped columns, and any read error is logged without stopping
        /// the dialog.
        /// </summary>
        private void Load_stlpce() 
        {
            string path = Tools.GetTempDir() + "\\importClipboard.txt";

            StreamReader sr = null;
            try{
	            if (File.Exists(path)) {
	                FileStream fsOut = new FileStream(path, FileMode.Open);
	                sr = new StreamReader(fsOut);
	                
	                int index = 0;
	                // An empty file makes this read throw, which the catch below logs.
	                string tt = sr.ReadLine().Trim();
	                
	                if(povoleneTabulky.ContainsKey(tt)){
	                	for(int tf=0; tf<cbTabulky.Items.Count; tf++){
	                		if(((CBTypStr)cbTabulky.Items[tf]).ID==tt){
	                			index=tf;
	                			break;
	                		}
	                	}
	                }else{
		                index = int.Parse(tt);
	                }
	                // Selects the saved table and rebuilds m_typyStlpcov so saved names can be
	                // found in it.
	                cbTabulky.SelectedIndex = index;
	                cbTabulky_SelectionChangeCommitted(null, null);
	                
	                m_visStlpce.Clear();
	                
	                // Saved lines map to preview columns in order; a blank line or unknown name
	                // leaves that column unmapped.
	                while (sr.Peek() != -1) {
	                    string rline = sr.ReadLine();
	
	                    bool vlozil=false;
	                    for(int h=0; h<m_typyStlpcov.Count; h++){
	                    	if(m_typyStlpcov[h].Stlpec == rline){
	                    		m_visStlpce.Add(m_typyStlpcov[h]);
	                    		vlozil=true;
	                    		break;
	                    	}
	                    }
	                    
	                    if(!vlozil){
	                    	m_visStlpce.Add(null);
	                    }
	                }
	                sr.Close();
	
	                updateHeaders();
	                // Rereads the clipboard so the preview uses the restored mapping.
	                buttonReadClipboard_Click(null, null);
	            }
            }catch(Exception ex){
            	MainTools.Tools.EvidujCrash(ex);
            }finally{
            	if(sr != null) sr.Close();
            }
        }
        
        /// <summary>
        /// Loads a file into the preview: extension "xls" reads the first worksheet, "csv" decodes
        /// the bytes as semicolon-separated text, and any other extension returns false. Missing,
        /// unreadable or empty files show a message and return false.
        /// </summary>
        public bool NacitajSubor(string subor, string koncovka) {
			byte[] bajty = null;
			try {
				if(File.Exists(subor) == false){
					evberaMessageBox.Show(this, "Nepodarilo sa nájsť súbor: " + subor, "Edukont Agenda - Chybové hlásenie");
					return false;
				}
				bajty = MainTools.Tools.ReadFile(subor);
			} catch (Exception exc) {
				MainTools.Tools.EvidujCrash(exc);
				evberaMessageBox.Show(this, "Nepodarilo sa načítať súbor.", "Edukont Agenda - Chybové hlásenie", MessageBoxIcon.Error);
				return false;
			}

			if (bajty == null || bajty.Length == 0) {
				evberaMessageBox.Show(this, "Prázdny súbor, nič sa nenačítalo.", "Edukont Agenda - Oznam");
				return false;
			}

			// The workbook is opened from memory, so the file is read once through Tools.ReadFile.
			if(koncovka == "xls"){ 
				try{
					//excel
					NativeExcel.IWorkbook wb = NativeExcel.Factory.OpenWorkbook(new MemoryStream(bajty));
					if(wb == null){
						evberaMessageBox.Show(this, "Nepodarilo sa otvoriť Excel súbor.", "Edukont Agenda - Oznam");
						return false;
					}
					
					if(wb.Worksheets.Count == 0){
						evberaMessageBox.Show(this, "Prázdny Excel súbor, nič sa nepodarilo načítať.", "Edukont Agenda - Oznam");
						return false;
					}

					List<List<string>> ltabulka = new List<List<string>>();
					
					//1. hárok
					IWorksheet sheet = null;
					foreach(NativeExcel.IWorksheet hh in wb.Worksheets){
						sheet = hh;
						break;
					}
					
					if(sheet == null){
						evberaMessageBox.Show(this, "Prázdny Excel súbor, nič sa nepodarilo načítať.", "Edukont Agenda - Oznam");
						return false;
					}
					
					// Cell indexes are 1-based. Each row is read until 20 empty cells in a row,
					// and the counter of empty rows is never reset, so reading stops after the
					// twentieth empty row in the sheet and empty rows are not added to the grid.
					int sr=0;
					int prazdneRiadky=0;
					while(prazdneRiadky<20){
						sr++;
						List<string> rowr = null;
						int sc=0;
						int nn=0;
						while(nn<20){
							sc++;
							object o=sheet.Cells[sr, sc].Value;
							if(o == null || o.ToString()==""){
								nn++;
								continue;
							}
							if(rowr==null){
								rowr = new List<string>();
							}
							// Empty cells between values become empty strings so later values keep
							// their column: A1 "x", B1 empty, C1 "y" gives x, empty, y. Trailing
							// empty cells are dropped.
							if(nn>0){
								for(; nn>0; nn--){
									rowr.Add("");
								}
							}
							rowr.Add(o.ToString());
						}
						if(rowr != null){
							ltabulka.Add(rowr);
						}else{
							prazdneRiadky++;
						}
					}
					// The sheet's grid goes straight to display, skipping encoding and line
					// splitting.
					return NacitajData(ltabulka);
				}catch(Exception eee){
					MainTools.Tools.EvidujRunLog(""+eee);
					evberaMessageBox.Show(this, "Súbor sa nepodarilo načítať. Pravdepodobne nejde o Excelovský súbor.", "Edukont Agenda - Oznam");
					return false;
				}
			} else if (koncovka == "csv") {
                return NacitajData(bajty, ';');
			}
			return false;
		}
		
		/// <summary>
		/// Handles both file buttons: the sender chooses the dialog filter and the extension passed
		/// to NacitajSubor.
		/// </summary>
		private void buttonReadCSV_Click(object sender, System.EventArgs e)
		{
			string po=null;
			try{
				OpenFileDialog od=new OpenFileDialog();
				od.Title="Vyberte súbor s dátami";
				string odf="CSV súbor (*.csv)|*.csv";
				if(sender==this.buttonReadXLS){
					odf="MS Excel súbor (*.xls)|*.xls";
				}
				od.Filter=odf;
				if(od.ShowDialog()==DialogResult.Cancel){
					return;
				}
				po=od.FileName;
			}catch(Exception err){
				MainTools.Tools.EvidujCrash(err);
				evberaMessageBox.Show(this, "Nepodarilo sa načítať súbor.", "Edukont Agenda - Chybové hlásenie", MessageBoxIcon.Error);
				return;
			}

			string koncovka=null;
			if(sender==this.buttonReadXLS){
				koncovka="xls";
			}else if(sender==this.buttonReadCSV){
				koncovka="csv";
			}

			NacitajSubor(po, koncovka);
		}
		
		/// <summary>
		/// Builds a spreadsheet cell name from a row and a 1-based column, with c at least 1: each
		/// step takes (c-1) mod 26 as a letter and divides by 26. Column 28 gives 27 mod 26 = B,
		/// then 1 gives A, so (3, 28) returns "AB3"; 26 gives "Z" and 27 gives "AA".
		/// </summary>
		public static string indexToPos(int r, int c){
			string[] charcisla = {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
			
			int sc=c;
			string nst="";
			
			while(true){
				sc--;
				nst = charcisla[sc % 26] + nst;
				sc=sc/26;
				if(sc<=0 && nst != ""){
					break;
				}
			}
			
			return nst + r;
		}
		
        /// <summary>
        /// Redisplays the cached grid so the first row is shown or treated as header; setup changes
        /// are ignored.
        /// </summary>
        private void checkPrvyRiadok_CheckedChanged(object sender, System.EventArgs e)
        {
			if(m_initializing){
				return;
			}
			if(m_lastSuperData != null) {
				NacitajData(m_lastSuperData);
				if(checkPrvyRiadok.Checked && m_lastSuperData.Count > 0){
					NastavHlavicku(m_lastSuperData[0]);
				}
	        }
        }
        
        /// <summary>
        /// Setting the checkbox raises its change handler when the value changes, which redisplays
        /// the preview.
        /// </summary>
        public void SetPrvyRiadokHlavicka(bool set){
			checkPrvyRiadok.Checked = set;
        }
        
		/// <summary>nastavi stlpce podla toho, co sa vie z hlavicky</summary>
		/// <param name="hlavicka">informacia z hlavicky.</param>
		private void NastavHlavicku(List<string> hlavicka){
			bool upravil = false;
			string tabulka = Tabulka;
			
			// Each non-empty header cell is matched in three passes: the column name without
			// regard to case, then fixed aliases for Student and Ucitel tables, then the column
			// caption. Cells that match nothing keep their current mapping.
			if(m_typyStlpcov!=null && m_typyStlpcov.Count>0){
				for(int j=0; j<hlavicka.Count; j++){
					string hs = hlavicka[j];
					if(hs != null && hs.Trim() != ""){
						hs = hs.Trim();
	                    
						ColumnDef stlpecTriedy=null;
	                    
						//PREVODOVA TABUTLKA NAZVOV
						hs=hs.ToLower();
						// Header text is lowercased and trimmed first, so "ROD_CISLO" for a
						// Student table reaches the alias for p_rodne_cislo.
						foreach(ColumnDef stlpec in m_typyStlpcov){
							if(stlpec.Stlpec.ToLower() == hs){
							    stlpecTriedy = stlpec;
								break;
							}
						}
	                    
						if(stlpecTriedy == null){
							foreach(ColumnDef stlpec in m_typyStlpcov){
								if(tabulka=="Student"){
									if(
									   (hs=="meno" && stlpec.Stlpec=="p_meno") ||
									   (hs=="krst_meno" && stlpec.Stlpec=="p_meno") ||
									   (hs=="priezvisko" && stlpec.Stlpec=="p_priezvisko") ||
									   (hs=="trieda" && stlpec.Stlpec=="TriedaID") ||
									   (hs=="trvykazcislo" && stlpec.Stlpec=="p_cislo_katalogu") ||
									   (hs=="formastudia" && stlpec.Stlpec=="p_forma") ||
									   (hs=="datumnast" && stlpec.Stlpec=="p_zaciatok_studia") ||
									   (hs=="datumukon" && stlpec.Stlpec=="p_koniec_studia") ||
									   (hs=="rocnik" && stlpec.Stlpec=="p_rocnik") ||
									   (hs=="rokdochadzky" && stlpec.Stlpec=="p_rok_dochadzky") ||
									   (hs=="rodnecislo" && stlpec.Stlpec=="p_rodne_cislo") ||
									   (hs=="rod_cislo" && stlpec.Stlpec=="p_rodne_cislo") ||
									   (hs=="datumnar" && stlpec.Stlpec=="p_datumNarodenia") ||
									   (hs=="dat_nar" && stlpec.Stlpec=="p_datumNarodenia") ||
									   (hs=="miestonar" && stlpec.Stlpec=="p_narodeny_miesto") ||
									   (hs=="miest_nar" && stlpec.Stlpec=="p_narodeny_miesto") ||
									   (hs=="pohlavie" && stlpec.Stlpec=="p_pohlavie") ||
									   (hs=="narodnost" && stlpec.Stlpec=="p_narodnost") ||
									   (hs=="priezviskorod" && stlpec.Stlpec=="p_rodne_priezvisko") ||
									   (hs=="opcislo" && stlpec.Stlpec=="p_cislo_op") ||
									   (hs=="pascislo" && stlpec.Stlpec=="p_cislo_pasu") ||
									   (hs=="telefon" && stlpec.Stlpec=="p_domov_telefon") ||
									   (hs=="mobil" && stlpec.Stlpec=="p_mobil") ||
									   (hs=="email" && stlpec.Stlpec=="p_mail") ||
									   (hs=="psc" && stlpec.Stlpec=="p_domov_psc") ||
									   (hs=="dod_posta" && stlpec.Stlpec=="p_domov_okres") ||
									   (hs=="k1_meno" && stlpec.Stlpec=="p_otec_meno") ||
									   (hs=="zz_meno" && stlpec.Stlpec=="p_otec_meno") ||
									   (hs=="k1_priezvisko" && stlpec.Stlpec=="p_otec_priezvisko") ||
									   (hs=="zz_priezv" && stlpec.Stlpec=="p_otec_priezvisko") ||
									   (hs=="k1_titulpred" && stlpec.Stlpec=="p_otec_titul_pred") ||
									   (hs=="zz_titul" && stlpec.Stlpec=="p_otec_titul_pred") ||
									   (hs=="k1_titulza" && stlpec.Stlpec=="p_otec_titul_po") ||
									   (hs=="k1_ulica" && stlpec.Stlpec=="p_otec_domov_ulica") ||
									   (hs=="k1_obec" && stlpec.Stlpec=="p_otec_domov_mesto") ||
									   (hs=="k1_psc" && stlpec.Stlpec=="p_otec_domov_psc") ||
									   (hs=="k1_telefon" && stlpec.Stlpec=="p_otec_domov_telefon") ||
									   (hs=="k1_mobil" && stlpec.Stlpec=="p_otec_mobil") ||
									   (hs=="k1_email" && stlpec.Stlpec=="p_otec_email") ||
									   (hs=="k1_telefonzam" && stlpec.Stlpec=="p_otec_prace_telefon") ||
									   (hs=="k2_meno" && stlpec.Stlpec=="p_matka_meno") ||
									   (hs=="k2_priezvisko" && stlpec.Stlpec=="p_matka_priezvisko") ||
									   (hs=="k2_titulpred" && stlpec.Stlpec=="p_matka_titul_pred") ||
									   (hs=="k2_titulza" && stlpec.Stlpec=="p_matka_titul_po") ||
									   (hs=="k2_ulica" && stlpec.Stlpec=="p_matka_domov_ulica") ||
									   (hs=="k2_obec" && stlpec.Stlpec=="p_matka_domov_mesto") ||
									   (hs=="k2_psc" && stlpec.Stlpec=="p_matka_domov_psc") ||
									   (hs=="k2_telefon" && stlpec.Stlpec=="p_matka_domov_telefon") ||
									   (hs=="k2_mobil" && stlpec.Stlpec=="p_matka_mobil") ||
									   (hs=="k2_email" && stlpec.Stlpec=="p_matka_email") ||
									   (hs=="k2_telefonzam" && stlpec.Stlpec=="p_matka_prace_telefon") ||
									   (false)){
	                                    stlpecTriedy = stlpec;
									    break;
								    }
								}
								if(tabulka=="Ucitel"){
									if(
									   (hs=="meno" && stlpec.Stlpec=="p_meno") ||
									   (hs=="priezvisko" && stlpec.Stlpec=="p_priezvisko") ||
									   (hs=="titulpred" && stlpec.Stlpec=="TitulID_pred") ||
									   (hs=="titulid_pred->p_skratka" && stlpec.Stlpec=="TitulID_pred") ||
									   (hs=="titulza" && stlpec.Stlpec=="TitulID_po") ||
									   (hs=="titulid_po->p_skratka" && stlpec.Stlpec=="TitulID_po") ||
									   (hs=="priezviskorod" && stlpec.Stlpec=="p_rodne_priezvisko") ||
									   (hs=="rodnecislo" && stlpec.Stlpec=="p_rodne_cislo") ||
									   (hs=="datumnar" && stlpec.Stlpec=="p_narodeny_datum") ||
									   (hs=="miestonar" && stlpec.Stlpec=="p_narodeny_miesto") ||
									   (hs=="pohlavie" && stlpec.Stlpec=="p_pohlavie") ||
									   (hs=="opcislo" && stlpec.Stlpec=="p_cislo_op") ||
									   (hs=="pascislo" && stlpec.Stlpec=="p_cislo_pasu") ||
									   (hs=="ulica" && stlpec.Stlpec=="p_domov_ulica") ||
									   (hs=="obec" && stlpec.Stlpec=="p_domov_mesto") ||
									   (hs=="psc" && stlpec.Stlpec=="p_domov_psc") ||
									   (hs=="telefondom" && stlpec.Stlpec=="p_domov_telefon") ||
									   (hs=="mobil" && stlpec.Stlpec=="p_mobil") ||
									   (hs=="zamestod" && stlpec.Stlpec=="p_zamestnany_od") ||
									   (hs=="praczmluvacislo" && stlpec.Stlpec=="p_prac_zmluva_cislo") ||
									   (hs=="praczmluvadatum" && stlpec.Stlpec=="p_prac_zmluva_datum") ||
									   (hs=="skratka" && stlpec.Stlpec=="p_skratka") ||
									   (hs=="email" && stlpec.Stlpec=="p_mail") ||
									   (hs=="uvazok" && stlpec.Stlpec=="p_uvazok") ||
									   (hs=="plattrieda" && stlpec.Stlpec=="p_platova_trieda") ||
									   (hs=="bezuhonnost" && stlpec.Stlpec=="p_bezuhonnost") ||
									   (hs=="kreditpocet" && stlpec.Stlpec=="p_kredit") ||
									   (hs=="kreditpriplatok" && stlpec.Stlpec=="p_kredit_pripl_vyska") ||
									   (hs=="kreditpripldatum" && stlpec.Stlpec=="p_kredit_pripl_datum") ||
									   (hs=="specpripldatum" && stlpec.Stlpec=="p_special_pripl_datum") ||
									   (hs=="prerusmaterska" && stlpec.Stlpec=="p_materska") ||
									   (hs=="prerusine" && stlpec.Stlpec=="p_prerusenie") ||
									   (hs=="zamestdo" && stlpec.Stlpec=="p_zamestnany_do") ||
									   (hs=="skoncdoklcislo" && stlpec.Stlpec=="p_vypoved_zmluva_cislo") ||
									   (hs=="skoncdokldatum" && stlpec.Stlpec=="p_vypoved_zmluva_datum") ||
									   (false)){
	                                    stlpecTriedy = stlpec;
									    break;
								    }
								}
							}
						}
						if (stlpecTriedy == null) {
							foreach(ColumnDef stlpec in m_typyStlpcov){
								if(stlpec.Caption.ToLower().Trim() == hs)	{
									stlpecTriedy = stlpec;
									break;
								}
							}
						}

						// Headers are redrawn only when some column actually received a different
						// definition.
						if(stlpecTriedy != null){
							if(m_visStlpce.Count <= j){
								m_visStlpce.Add(null);
							}
							if((object)m_visStlpce[j] != (object)stlpecTriedy){
								m_visStlpce[j] = stlpecTriedy;
								upravil = true;
							}
						}
					}
				}
			}
			if (upravil) updateHeaders();
		}

        /// <summary>
        /// Hides source selection, encoding, table choice, header option and notes, leaving the
        /// preview, import mode and OK/Cancel buttons.
        /// </summary>
        public void SchovajPreImportESkola()
        {
            this.labelVyberTabulka.Visible = false;
            this.buttonReadCSV.Visible = false;
            this.buttonReadXLS.Visible = false;
            this.buttonReadClipboard.Visible = false;
            this.comboKodovanie.Visible = false;
            this.cbTabulky.Visible = false;
            this.labelTypKodovania.Visible = false;
            this.checkPrvyRiadok.Visible = false;
            this.labelPoznamka.Visible = false;
        }
        /// <summary>
        /// Assigning this property turns on the flag read when Importuj creates Student rows.
        /// </summary>
        public bool ImportovaniZiaciSuPrijimackovi {
        	set{m_importovaniZiaciSuPrijimackovi = true;}
        }
        
        /// <summary>
        /// Match quality levels for "cb" lookups in Importuj; a lower number is a better match.
        /// </summary>
        const int TotoZnamy = 0;
        const int TrimZnamy = 1;
        const int PresneZnamyTrim = 2;
        const int PodobneZnamyTrim = 3;
	}
}

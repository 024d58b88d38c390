/*
 * Builds a CSV export from one of three sources: a predefined template, a saved column list, or a
 * new column list picked from the properties of a base table. Every source ends up as a template
 * string made of {for:Table;...} … {prop:path} … {endfor} tags. btnOK_Click runs that template
 * through HTML_Export.ExecuteString against the print data set and writes the result in the chosen
 * encoding. Saved column lists live in one DB setting, "ExportData", where entries are joined by
 * "{;;}" and each entry has the form name{;}baseTable{;}prop{;}prop…. Every run switches m_Form to
 * the print data set and calls NewReport before and after, then switches back to the main data
 * set, also when the run fails.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Text;
using MainTools;
using System.IO;

namespace agenda2
{
	/// <summary>
	/// Export dialog; it changes print flags and the active data set of the owning MainForm while
	/// an export runs.
	/// </summary>
	public class frmCSV_Export : System.Windows.Forms.Form
	{
		/// <summary>
		/// Upper limit on the selected column list; both add paths, list double-click and tree
		/// double-click, check it before adding.
		/// </summary>
		const int maxPocetPoloziek = 50;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBaseTable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton radioPredosle;
		private System.Windows.Forms.RadioButton radioNova;
		private System.Windows.Forms.ListBox listVybraneProperty;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton radioOficialne;
		private System.Windows.Forms.ComboBox comboOficialne;
		private System.Windows.Forms.ListBox listVsetkyProperty;
		private System.Windows.Forms.ComboBox comboPredosle;
		private System.Windows.Forms.TextBox textNovy;
		private System.Windows.Forms.Button btnZmazat;
		private System.Windows.Forms.ComboBox comboOddelovac;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TreeView treeVsetkyProperty;
		private System.Windows.Forms.CheckBox checkHeaders;
		private System.Windows.Forms.CheckBox checkOtvoritPoExporte;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboKodovanie;
		private System.Windows.Forms.Button btnOdober;
		private System.Windows.Forms.Button btnPridaj;

		/// <summary>
		/// Owning form; supplies the data manager, property source and user rights, and the dialog
		/// switches its data sets during export.
		/// </summary>
		MainForm m_Form;

		private System.Windows.Forms.RadioButton radioSelekciaVsetko;
		private System.Windows.Forms.RadioButton radioSelekciaVybrane;
		private System.Windows.Forms.GroupBox groupVyber;

		/// <summary>
		/// Fills the template, base-table, saved-export, separator and encoding combos, then
		/// applies rights. Setting SelectedIndex and Checked here already fires the change
		/// handlers, so UpdateSelekciaRadio and SetProperties run during construction.
		/// </summary>
		public frmCSV_Export(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();

			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnZmazat.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor = AgendaDialog.FarbaDialogBackground;

			string[] znamky;
			// For school type "8" only one predefined template is offered; for any other value
			// seven are offered, and btnOK_Click relies on their order.
			if (m_Form.m_DataManag.GetSchoolType() == "8")
			{
				// In each {for:...} tag the text after the semicolon is the same kind of
				// comma-separated property list that PrepareExportData builds as its order list.
				comboOficialne.Items.Add(new CBTypStr(
					"{for:ZriadSkola;p_cymeza}" + 
					"{prop:p_cymeza};" +
					"{prop:p_ico};" +
					"{prop:p_nazov};" +
					"{prop:p_ulica};" +
					"{prop:p_obec};" +
					"{prop:p_psc}\n" +
					"{endfor}",
					"Zoznam škôl s adresami"));
			}
			else
			{
				comboOficialne.Items.Add(new CBTypStr(
					"{for:Student;p_priezvisko,p_meno}" + 
					"{prop:p_priezvisko};" +
					"{prop:p_meno};" +
					"{prop:Trieda->Meno}\n" +
					"{endfor}", 
					"Zoznam žiakov s triedami (priezvisko, meno, trieda)"));
				comboOficialne.Items.Add(new CBTypStr(
					"{for:Ucitel;p_priezvisko,p_meno}" + 
					"{prop:p_priezvisko};" +
					"{prop:p_meno}\n" +
					"{endfor}", 
					"Zoznam učiteľov (priezvisko, meno)"));
				comboOficialne.Items.Add(new CBTypStr(
					"{for:Student;p_priezvisko,p_meno,p_rodne_cislo}" + 
					"{prop:p_cislo_karty};" +
					"{prop:p_priezvisko};" +
					"{prop:p_meno};" +
					"{prop:p_rodne_cislo};" +
					"{prop:Trieda->Meno};" +
					"{prop:OdborID->Nazov}\n" +
					"{endfor}", 
					"Zoznam žiakov pre študentské preukazy (číslo, priezvisko, meno, ...)"));
				comboOficialne.Items.Add(new CBTypStr(
					"{for:Ucitel;p_priezvisko,p_meno,p_rodne_cislo}" + 
					"{prop:p_cislo_karty};" +
					"{prop:p_priezvisko};" +
					"{prop:p_meno};" +
					"{prop:p_rodne_cislo};" +
					"{prop:TitulID_pred->p_skratka};" +
					"{prop:TitulID_po->p_skratka}\n" +
					"{endfor}", 
					"Zoznam učiteľov pre preukazy (číslo, priezvisko, meno, ...)"));
				// Short codes that are concatenated into grade property names below, 23 codes in
				// all.
				znamky = new string[] {
						"sp","sj","aj","nj","fj","rj","d","g","m","b",
						"f","ch","i","on","vv","hv","tv","etv","nbv","teh","thd","see","vum"
			     	};
				StringBuilder sb = new StringBuilder();
				// Report-card template: 12 fixed columns, then 2 half-years × 23 codes = 46
				// current-grade columns such as "znamka_teraz_sp_1". Then, for each of 3 earlier
				// years, one year column plus 23 columns such as "znamka_minule1_sp_2", which
				// makes 72 more, 130 columns in all.
				sb.Append("{for:VysvedceniaVsetkyRoky;Student->p_priezvisko,Student->p_meno,Student->p_rodne_cislo}");
				sb.Append("{prop:Student->p_rodne_cislo};{prop:Student->p_priezvisko};{prop:Student->p_meno};");
				sb.Append("{prop:Student->Trieda->Meno};{prop:Student->rocnik_cislom};{prop:Student->p_rok_dochadzky_cislo};");
				sb.Append("{prop:Student->Zast->meno};{prop:Student->Zast->priezvisko};{prop:Student->Zast->domov_ulica};");
				sb.Append("{prop:Student->Zast->domov_psc};{prop:Student->Zast->domov_mesto};");
				sb.Append("{prop:rocnik_teraz};");
				for (int polrok=1; polrok<=2; polrok++)
					foreach (string znamka in znamky)
						sb.Append("{prop:znamka_teraz_" + znamka + "_" + polrok + "};");
				for (int rocnik=1; rocnik<=3; rocnik++)
				{
					sb.Append("{prop:rocnik_minule" + rocnik + "};");
					foreach (string znamka in znamky)
						sb.Append("{prop:znamka_minule" + rocnik + "_" + znamka + "_2};");
				}
				// Every prop ends in ';', so each row ends with a trailing separator before the
				// newline.
				sb.Append("\n{endfor}");
				comboOficialne.Items.Add(new CBTypStr(
					sb.ToString(),
					"Zoznam žiakov a výsledkov napr. pre ProfOrient (r.č., priezvisko, meno, známky na vysv. aj z minulého roku, ...)"));

				// This template and the next one start with a literal header line, which is why
				// btnOK_Click adds no generated header for names containing "niektorých
				// zriaďovateľov".
				comboOficialne.Items.Add(new CBTypStr(
					"Priezvisko;Meno;Dátum narodenia;Trieda;Pohlavie;Ulica;Číslo;PSČ;Obec;Mestská časť;Kontakt\n" +
					"{for:Student;p_priezvisko,p_meno}" + 
					"{prop:p_priezvisko};" +
					"{prop:p_meno};" +
					"{prop:p_datumNarodenia};" +
					"{prop:Trieda->Meno};" +
					"{prop:p_pohlavie->MZ};" +
					"{prop:p_domov_ulica_bez_cisla};" +
					"{prop:p_domov_cislo_domu};" +
					"{prop:p_domov_psc};" +
					"{prop:p_domov_mesto};" +
					"{prop:RajonSkola->Cast};" +
					"{prop:Zast->plne_meno}\n" +
					"{endfor}", "Zoznam žiakov pre niektorých zriaďovateľov"));

				// nez holds a fixed text and prim holds each student's result. The
				// {if:nez=prim}{else}…{endif} writes a row only when the two differ. The two bare
				// ";" fill the Výchova and Cudzí jazyk columns with empty values.
				comboOficialne.Items.Add(new CBTypStr(
					"Priezvisko;Meno;Dátum narodenia;Rozhodnutie;Výchova;Cudzí jazyk;Pohlavie;Ulica;Číslo;PSČ;Obec;Mestská časť;Kontakt\n" +
					"{assign:nez}Nezúčastňuje sa{endassign}" +
					"{for:Student;p_priezvisko,p_meno}" +
					"{assign:prim}{prop:PrimackyVysledok->Vysledok}{endassign}" +
					"{if:nez=prim}{else}" +
					"{prop:p_priezvisko};" +
					"{prop:p_meno};" +
					"{prop:p_datumNarodenia};" +
					"{prop:PrimackyVysledok->Vysledok};" +
					";" +
					";" +
					"{prop:p_pohlavie->MZ};" +
					"{prop:p_domov_ulica_bez_cisla};" +
					"{prop:p_domov_cislo_domu};" +
					"{prop:p_domov_psc};" +
					"{prop:p_domov_mesto};" +
					"{prop:RajonSkola->Cast};" +
					"{prop:Zast->plne_meno}\n" +
					"{endif}" +
					"{endfor}", "Zoznam zapísaných žiakov pre niektorých zriaďovateľov"));
			}
			// Both branches add at least one template, so index 0 always exists.
			comboOficialne.SelectedIndex = 0;
			radioOficialne.Checked = true;

			// Parsed before the base-table combo is filled, because selecting a base table leads
			// through SetProperties to UpdateSelekciaRadio, which reads the selection data.
			m_Form.m_DataProp.ParseGridSelection();
			comboBaseTable.Items.Clear();
			// GetBaseTables returns comma-separated "text|data" pairs. The split stops at the
			// first '|', so the data part may contain further '|', but every entry needs at least
			// one.
			string[] bts = m_Form.m_DataProp.GetBaseTables().Split(',');
			foreach (string bt in bts)
			{
				string[] ss = bt.Split(new char[] {'|'}, 2);
				MainTools.ComboItem nic = new MainTools.ComboItem();
				nic.m_Text = ss[0];
				nic.m_Data = ss[1];
				comboBaseTable.Items.Add(nic);
			}
			// Fires comboBaseTable_SelectedIndexChanged, which builds the property tree for the
			// first table.
			comboBaseTable.SelectedIndex = 0;

			// Saved exports are read back in order. SaveDBPredosle ends every entry with "{;;}",
			// so the last piece is empty and is skipped.
			string dbString = m_Form.m_DataManag.GetDBSetting("ExportData", true);
			string[] ss2 = MainTools.Tools.Split(dbString, "{;;}");
			for (int i=0; i<ss2.Length; i++)
			{
				if (ss2[i]=="")	continue;
				AddPredosleData(ss2[i]);
			}

			// The separator applies only to saved and new column lists; predefined templates have
			// ';' written into them. "nič" joins columns with nothing.
			comboOddelovac.Items.Add(new CBTypStr(";", "bodkočiarka"));
			comboOddelovac.Items.Add(new CBTypStr(",", "čiarka"));
			comboOddelovac.Items.Add(new CBTypStr(" ", "medzera"));
			comboOddelovac.Items.Add(new CBTypStr("\t", "tabelátor"));
			comboOddelovac.Items.Add(new CBTypStr("", "nič"));
			comboOddelovac.SelectedIndex = 0;

			// btnOK_Click maps these by index: 0 is windows-1250 and 1 is UTF-8.
			comboKodovanie.Items.Add("Windows 1250");
			comboKodovanie.Items.Add("UTF-8");
			comboKodovanie.SelectedIndex = 0;

			// Without this flag the all/selected choice is locked, and btnOK_Click also ignores
			// the selected-items radio.
			if (!MainForm.m_reg2008cached)
				groupVyber.Enabled = false;

			if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
			{
				// surove data dovolujeme ziskat len pre admina
				radioOficialne.Enabled = false;
				radioPredosle.Enabled = false;
				radioNova.Checked = true;
			}
		}

		/// <summary>
		/// Shows the "selected items" radio only when the grid selection belongs to the current
		/// base table, and picks which radio is checked. With an empty table, with no default ID,
		/// or when the selected ID is neither the default nor valid for the view, only "Všetko"
		/// stays visible.
		/// </summary>
		private void UpdateSelekciaRadio()
		{
			string baseTable = this.BaseTable;
			if (baseTable == null || baseTable == "")
			{
				this.radioSelekciaVsetko.Checked = true;
				this.radioSelekciaVybrane.Visible = false;
				return;
			}
			// The base table is first mapped to its alternative view name, and the ID checks below
			// run against that name.
			baseTable = frmChooseReport.AlternativeBaseTable(m_Form, baseTable);
			bool nejeIdMoja = false;
			string defaultID = m_Form.m_DataDef.GetIDStrForPohlad(baseTable, false);
			if (defaultID == "")
				nejeIdMoja = true;
			if (defaultID != m_Form.m_DataProp.m_SelectedID && 
				!m_Form.m_DataDef.IsIDValidForPohlad(baseTable, m_Form.m_DataProp.m_SelectedID))
					nejeIdMoja = true;
			if (baseTable == "SkladUcebnic" || baseTable == "StavSkladuUcebnic") // nema oznacene s ID kniznice, lebo je to pomocna tab
				nejeIdMoja = true;
			// Slovak noun forms depend on the count: 1 gives "vybranú položku typu", 2–4 give
			// "vybrané položky typu", and 5 or more give "vybraných položiek typu". For example, 3
			// selected rows give "3 vybrané položky typu " followed by m_SelectedIDStrUser.
			if (!nejeIdMoja && m_Form.m_DataProp.m_SelectedIDs.Count > 0)
			{
				string predmet = "";
				if (m_Form.m_DataProp.m_SelectedIDs.Count == 1)
					predmet = "vybranú položku typu";
				else if (m_Form.m_DataProp.m_SelectedIDs.Count >= 2 && m_Form.m_DataProp.m_SelectedIDs.Count <= 4)
					predmet = "vybrané položky typu";
				else
					predmet = "vybraných položiek typu";
				string textZoznam = m_Form.m_DataProp.m_SelectedIDs.Count + " " + predmet + " " + m_Form.m_DataProp.m_SelectedIDStrUser;
				radioSelekciaVybrane.Text = textZoznam;
				if (m_Form.m_DataProp.m_SelectionPopis != "")
					radioSelekciaVybrane.Text += ": " + m_Form.m_DataProp.m_SelectionPopis;
				this.radioSelekciaVybrane.Visible = true;
				// A single selected row still defaults to exporting everything; the selection is
				// preselected only for two or more rows when the registration flag is set.
				if (m_Form.m_DataProp.m_SelectedIDs.Count == 1 || !MainForm.m_reg2008cached)
				{
					this.radioSelekciaVsetko.Checked = true;
				}
				else
				{
					this.radioSelekciaVybrane.Checked = true;
				}
			}
			else
			{
				this.radioSelekciaVybrane.Visible = false;
				this.radioSelekciaVsetko.Checked = true;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCSV_Export));
			this.comboPredosle = new System.Windows.Forms.ComboBox();
			this.radioPredosle = new System.Windows.Forms.RadioButton();
			this.radioNova = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBaseTable = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textNovy = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.listVsetkyProperty = new System.Windows.Forms.ListBox();
			this.listVybraneProperty = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radioOficialne = new System.Windows.Forms.RadioButton();
			this.comboOficialne = new System.Windows.Forms.ComboBox();
			this.btnZmazat = new System.Windows.Forms.Button();
			this.comboOddelovac = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.treeVsetkyProperty = new System.Windows.Forms.TreeView();
			this.checkHeaders = new System.Windows.Forms.CheckBox();
			this.checkOtvoritPoExporte = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboKodovanie = new System.Windows.Forms.ComboBox();
			this.btnOdober = new System.Windows.Forms.Button();
			this.btnPridaj = new System.Windows.Forms.Button();
			this.radioSelekciaVsetko = new System.Windows.Forms.RadioButton();
			this.radioSelekciaVybrane = new System.Windows.Forms.RadioButton();
			this.groupVyber = new System.Windows.Forms.GroupBox();
			this.groupVyber.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboPredosle
			// 
			this.comboPredosle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboPredosle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPredosle.Location = new System.Drawing.Point(168, 80);
			this.comboPredosle.Name = "comboPredosle";
			this.comboPredosle.Size = new System.Drawing.Size(424, 21);
			this.comboPredosle.TabIndex = 8;
			this.comboPredosle.SelectionChangeCommitted += new System.EventHandler(this.comboPredosle_SelectionChangeCommitted);
			// 
			// radioPredosle
			// 
			this.radioPredosle.Location = new System.Drawing.Point(16, 80);
			this.radioPredosle.Name = "radioPredosle";
			this.radioPredosle.Size = new System.Drawing.Size(152, 24);
			this.radioPredosle.TabIndex = 6;
			this.radioPredosle.Text = "&Predošlé exporty:";
			this.radioPredosle.CheckedChanged += new System.EventHandler(this.radioCheckedChanged);
			// 
			// radioNova
			// 
			this.radioNova.Location = new System.Drawing.Point(16, 104);
			this.radioNova.Name = "radioNova";
			this.radioNova.Size = new System.Drawing.Size(152, 24);
			this.radioNova.TabIndex = 12;
			this.radioNova.Text = "&Nová zostava na export:";
			this.radioNova.CheckedChanged += new System.EventHandler(this.radioCheckedChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(672, 48);
			this.label1.TabIndex = 3;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// comboBaseTable
			// 
			this.comboBaseTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBaseTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBaseTable.Location = new System.Drawing.Point(120, 136);
			this.comboBaseTable.MaxDropDownItems = 20;
			this.comboBaseTable.Name = "comboBaseTable";
			this.comboBaseTable.Size = new System.Drawing.Size(301, 21);
			this.comboBaseTable.TabIndex = 16;
			this.comboBaseTable.SelectedIndexChanged += new System.EventHandler(this.comboBaseTable_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "Základná tabuľka:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textNovy
			// 
			this.textNovy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textNovy.Location = new System.Drawing.Point(168, 104);
			this.textNovy.Name = "textNovy";
			this.textNovy.Size = new System.Drawing.Size(424, 20);
			this.textNovy.TabIndex = 14;
			this.textNovy.Text = "Nový zoznam";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(457, 416);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(135, 27);
			this.btnOK.TabIndex = 30;
			this.btnOK.Text = "&Exportovať";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(600, 416);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 27);
			this.btnCancel.TabIndex = 32;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// listVsetkyProperty
			// 
			this.listVsetkyProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listVsetkyProperty.HorizontalScrollbar = true;
			this.listVsetkyProperty.Location = new System.Drawing.Point(16, 168);
			this.listVsetkyProperty.Name = "listVsetkyProperty";
			this.listVsetkyProperty.Size = new System.Drawing.Size(405, 212);
			this.listVsetkyProperty.TabIndex = 18;
			this.listVsetkyProperty.Visible = false;
			this.listVsetkyProperty.DoubleClick += new System.EventHandler(this.listVsetkyProperty_DoubleClick);
			// 
			// listVybraneProperty
			// 
			this.listVybraneProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listVybraneProperty.HorizontalScrollbar = true;
			this.listVybraneProperty.Location = new System.Drawing.Point(457, 168);
			this.listVybraneProperty.Name = "listVybraneProperty";
			this.listVybraneProperty.Size = new System.Drawing.Size(231, 121);
			this.listVybraneProperty.TabIndex = 20;
			this.listVybraneProperty.DoubleClick += new System.EventHandler(this.listVybraneProperty_DoubleClick);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(454, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(234, 23);
			this.label3.TabIndex = 11;
			this.label3.Text = "Vybrané údaje:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// radioOficialne
			// 
			this.radioOficialne.Location = new System.Drawing.Point(16, 56);
			this.radioOficialne.Name = "radioOficialne";
			this.radioOficialne.Size = new System.Drawing.Size(152, 24);
			this.radioOficialne.TabIndex = 2;
			this.radioOficialne.Text = "Pred&definované exporty:";
			this.radioOficialne.CheckedChanged += new System.EventHandler(this.radioCheckedChanged);
			// 
			// comboOficialne
			// 
			this.comboOficialne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboOficialne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOficialne.DropDownWidth = 520;
			this.comboOficialne.Location = new System.Drawing.Point(168, 56);
			this.comboOficialne.Name = "comboOficialne";
			this.comboOficialne.Size = new System.Drawing.Size(520, 21);
			this.comboOficialne.TabIndex = 4;
			this.comboOficialne.SelectedIndexChanged += new System.EventHandler(this.comboOficialne_SelectedIndexChanged);
			// 
			// btnZmazat
			// 
			this.btnZmazat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZmazat.Location = new System.Drawing.Point(600, 80);
			this.btnZmazat.Name = "btnZmazat";
			this.btnZmazat.Size = new System.Drawing.Size(88, 24);
			this.btnZmazat.TabIndex = 10;
			this.btnZmazat.Text = "Z&mazať";
			this.btnZmazat.Click += new System.EventHandler(this.btnZmazat_Click);
			// 
			// comboOddelovac
			// 
			this.comboOddelovac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboOddelovac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOddelovac.Location = new System.Drawing.Point(566, 336);
			this.comboOddelovac.Name = "comboOddelovac";
			this.comboOddelovac.Size = new System.Drawing.Size(122, 21);
			this.comboOddelovac.TabIndex = 22;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(454, 336);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 16;
			this.label4.Text = "Oddeľovač:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// treeVsetkyProperty
			// 
			this.treeVsetkyProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.treeVsetkyProperty.Location = new System.Drawing.Point(16, 168);
			this.treeVsetkyProperty.Name = "treeVsetkyProperty";
			this.treeVsetkyProperty.Size = new System.Drawing.Size(405, 216);
			this.treeVsetkyProperty.TabIndex = 33;
			this.treeVsetkyProperty.DoubleClick += new System.EventHandler(this.treeVsetkyProperty_DoubleClick);
			// 
			// checkHeaders
			// 
			this.checkHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkHeaders.Checked = true;
			this.checkHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHeaders.Location = new System.Drawing.Point(457, 312);
			this.checkHeaders.Name = "checkHeaders";
			this.checkHeaders.Size = new System.Drawing.Size(231, 16);
			this.checkHeaders.TabIndex = 21;
			this.checkHeaders.Text = "Aj hlavičky stĺpcov";
			// 
			// checkOtvoritPoExporte
			// 
			this.checkOtvoritPoExporte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkOtvoritPoExporte.Checked = true;
			this.checkOtvoritPoExporte.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkOtvoritPoExporte.Location = new System.Drawing.Point(457, 387);
			this.checkOtvoritPoExporte.Name = "checkOtvoritPoExporte";
			this.checkOtvoritPoExporte.Size = new System.Drawing.Size(231, 18);
			this.checkOtvoritPoExporte.TabIndex = 24;
			this.checkOtvoritPoExporte.Text = "Otvoriť súbor po Exporte";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(454, 360);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 35;
			this.label5.Text = "Typ kódovania:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboKodovanie
			// 
			this.comboKodovanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboKodovanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKodovanie.Location = new System.Drawing.Point(566, 360);
			this.comboKodovanie.Name = "comboKodovanie";
			this.comboKodovanie.Size = new System.Drawing.Size(122, 21);
			this.comboKodovanie.TabIndex = 34;
			// 
			// btnOdober
			// 
			this.btnOdober.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOdober.Location = new System.Drawing.Point(427, 248);
			this.btnOdober.Name = "btnOdober";
			this.btnOdober.Size = new System.Drawing.Size(24, 23);
			this.btnOdober.TabIndex = 36;
			this.btnOdober.Text = "<";
			this.btnOdober.Click += new System.EventHandler(this.btnOdober_Click);
			// 
			// btnPridaj
			// 
			this.btnPridaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPridaj.Location = new System.Drawing.Point(427, 208);
			this.btnPridaj.Name = "btnPridaj";
			this.btnPridaj.Size = new System.Drawing.Size(24, 23);
			this.btnPridaj.TabIndex = 37;
			this.btnPridaj.Text = ">";
			this.btnPridaj.Click += new System.EventHandler(this.btnPridaj_Click);
			// 
			// radioSelekciaVsetko
			// 
			this.radioSelekciaVsetko.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioSelekciaVsetko.Checked = true;
			this.radioSelekciaVsetko.Location = new System.Drawing.Point(16, 16);
			this.radioSelekciaVsetko.Name = "radioSelekciaVsetko";
			this.radioSelekciaVsetko.Size = new System.Drawing.Size(381, 16);
			this.radioSelekciaVsetko.TabIndex = 38;
			this.radioSelekciaVsetko.TabStop = true;
			this.radioSelekciaVsetko.Text = "Všetko";
			// 
			// radioSelekciaVybrane
			// 
			this.radioSelekciaVybrane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioSelekciaVybrane.Location = new System.Drawing.Point(16, 32);
			this.radioSelekciaVybrane.Name = "radioSelekciaVybrane";
			this.radioSelekciaVybrane.Size = new System.Drawing.Size(381, 16);
			this.radioSelekciaVybrane.TabIndex = 39;
			this.radioSelekciaVybrane.Text = "Vybrané položky";
			// 
			// groupVyber
			// 
			this.groupVyber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupVyber.Controls.Add(this.radioSelekciaVybrane);
			this.groupVyber.Controls.Add(this.radioSelekciaVsetko);
			this.groupVyber.Location = new System.Drawing.Point(16, 392);
			this.groupVyber.Name = "groupVyber";
			this.groupVyber.Size = new System.Drawing.Size(405, 56);
			this.groupVyber.TabIndex = 40;
			this.groupVyber.TabStop = false;
			this.groupVyber.Text = "Výber";
			// 
			// frmCSV_Export
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(704, 454);
			this.Controls.Add(this.groupVyber);
			this.Controls.Add(this.btnPridaj);
			this.Controls.Add(this.btnOdober);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboKodovanie);
			this.Controls.Add(this.checkOtvoritPoExporte);
			this.Controls.Add(this.textNovy);
			this.Controls.Add(this.checkHeaders);
			this.Controls.Add(this.treeVsetkyProperty);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboOddelovac);
			this.Controls.Add(this.btnZmazat);
			this.Controls.Add(this.comboOficialne);
			this.Controls.Add(this.radioOficialne);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.listVybraneProperty);
			this.Controls.Add(this.listVsetkyProperty);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBaseTable);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioNova);
			this.Controls.Add(this.radioPredosle);
			this.Controls.Add(this.comboPredosle);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 400);
			this.Name = "frmCSV_Export";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Export dát do súboru pre MS Excel (CSV)";
			this.groupVyber.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Builds the template for the active source and rejects an empty choice. It then asks for
		/// a file, runs the template on the print data set, and writes the bytes. Any exception
		/// restores the main data set, logs the error and shows a message.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_Form.m_UserRights.IncrementActivity("n_export_excel");

			string data = "";
			// Used when no separator is selected.
			string separator = ";";
			if (comboOddelovac.SelectedIndex>=0)
				separator = ((CBTypStr)comboOddelovac.SelectedItem).ID;
			if (radioOficialne.Checked)
			{
				if (comboOficialne.SelectedIndex<0)
				{
					evberaMessageBox.Show(this, "Zvoľte najskôr, čo chcete exportovať!", "evbeRa Agenda - Oznam");
					return;
				}
				// Index 4 is the report-card template from the longer list; it is exported only
				// after the registration check passes.
				if (comboOficialne.SelectedIndex == 4 && !m_Form.CheckRegistration2008(this))
					return;
				CBTypStr ct = (CBTypStr)comboOficialne.SelectedItem;
				data = ct.ID;
				// ak mame z prvych dvoch mozni started so {for:triedy...,
				// pridame na zaciatok explicitne vypisane PRVY pridany prvok, aby
				// sa vypisali nadpisy v (lebo HTML_EXPORT si nadpisy nepamata)
				if (checkHeaders.Checked && !ct.Name.Contains("niektorých zriaďovateľov"))
				{	// ak je to Primacky (a je nadpis) tak kvoli problemom s reportami
					// netlacime ani hlavicku
					Regex rex = new Regex(@"(\{for:.*\}\{prop:)(.*)(\{endfor\})",
						RegexOptions.IgnoreCase);
					// Newlines are removed so '.' can match across the whole template. Because
					// group 1 is greedy, it ends at the last "}{prop:". For example,
					// "{for:Ucitel;p_priezvisko,p_meno}{prop:p_priezvisko};{prop:p_meno}{endfor}"
					// gives group 2 "p_priezvisko};{prop:p_meno}". Stripping the tags then gives
					// the header "p_priezvisko;p_meno".
					Match mat = rex.Match(data.Replace("\n", ""));
					if (mat.Success && mat.Groups.Count > 2)
					{
						string dodatok = "{prop:" + mat.Groups[2].Value; // textove hlavicky pre prvy prop
						dodatok = dodatok.Replace("{prop:", "").Replace("}", "");
						data = dodatok + "\n" + data;
					}
				}
			}
			else if (radioPredosle.Checked)
			{
				if (comboPredosle.SelectedIndex<0)
				{
					evberaMessageBox.Show(this, "Zvoľte najskôr, ktoré údaje z tých, čo ste už exportovali, chcete exportovať znovu.", "evbeRa Agenda - Oznam");
					comboPredosle.Focus();
					return;
				}
				// The item's data holds the whole saved entry, name included, which
				// PrepareExportData expects.
				string predosle = ((MainTools.ComboItem)comboPredosle.SelectedItem).m_Data;
				data = PrepareExportData(predosle, this.checkHeaders.Checked, separator);
			}
			else if (radioNova.Checked)
			{
				if (listVybraneProperty.Items.Count==0)
				{
					evberaMessageBox.Show(this, "Zvoľte najskôr, ktoré údaje chcete exportovať pre tabuľku " + this.BaseTable + ".", "evbeRa Agenda - Oznam");
					return;
				}
				// The getter assembles name{;}table{;}props from the text box, base table and
				// chosen list.
				string nove = this.ExportData;
				data = PrepareExportData(nove, this.checkHeaders.Checked, separator);
				// surove data dovolujeme ziskat len pre admina - tu len pridame do DefExportu
				// a to isto pre admina
				if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
				{
					// Each successful new export is appended and saved, so identical definitions
					// can appear more than once.
					this.AddPredosleData(nove);
					this.SaveDBPredosle();
				}
			}
			// Reached with empty data when none of the three radios is checked.
			if (data=="")
			{
				evberaMessageBox.Show(this, "Zvoľte najskôr, čo chcete exportovať!", "evbeRa Agenda - Oznam");
				return;
			}

			try
			{
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.AddExtension = true;
				sfd.Filter = "CSV súbor (*.csv)|*.csv";
				sfd.FileName = "export.csv";
				sfd.DefaultExt = "csv";
				if (sfd.ShowDialog()==DialogResult.OK)
				{
					// Print flags must be set before NewReport: all rows by default, or only the
					// grid selection when the selected-items radio is visible and checked.
					m_Form.UsePrintDataSet();
					m_Form.m_DataProp.m_bPrintAll = true;
					if (MainForm.m_reg2008cached)
						if (this.radioSelekciaVybrane.Visible && this.radioSelekciaVybrane.Checked)
						{	// vyberova verzia: podla (moznej) selekcie
							m_Form.m_DataProp.m_PrintTriedaOnly = -1;
							m_Form.m_DataProp.m_bPrintAll = false;
						}
					m_Form.m_DataProp.NewReport();

					HTML_Export hex = new HTML_Export(null, null, null, m_Form, null, null, null, new Hashtable());
					string celeData = hex.ExecuteString(data, "Student", 0, 0);
					// The second NewReport and the switch back to the main data set undo the print
					// state before the file is written.
					m_Form.m_DataProp.NewReport();
					m_Form.UseMainDataSet();

					System.Text.Encoding kodovanie = System.Text.Encoding.GetEncoding("windows-1250");
					if (comboKodovanie.SelectedIndex == 1) kodovanie = System.Text.Encoding.UTF8;
					Byte[] cString = kodovanie.GetBytes(celeData);
					// OpenFile creates or overwrites the chosen file, and the whole encoded text
					// is written in one block.
					Stream s = sfd.OpenFile();
					s.Write(cString, 0, cString.Length);
					s.Close();
					if (checkOtvoritPoExporte.Checked)
					{
						MainTools.Tools.OtvoritPoExporte(sfd.FileName);
					}
					else
						evberaMessageBox.Show(this, "Dáta boli úspešne exportované do súboru: " + 
							sfd.FileName + ".", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, 
							"ok");
					this.Close();
				}
			}
			catch (Exception ex)
			{
				m_Form.m_DataProp.NewReport();
				m_Form.UseMainDataSet();
				MainTools.Tools.EvidujCrash(ex);
				evberaMessageBox.Show(this, "Chyba pri exportovaní.", "evbeRa Agenda - Chybové hlásenie", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs a template without the dialog and returns the text, or null when execution throws;
		/// the exception is logged. The finally block always resets the report and returns to the
		/// main data set.
		/// </summary>
		public static string ExportDataToString(MainForm m_Form, string data, bool onlySelected)
		{
			string retval = null;
			try
			{
				m_Form.UsePrintDataSet();
				// With onlySelected the grid selection is parsed here and print-all is cleared;
				// otherwise every row is printed.
				if (onlySelected)
				{
					m_Form.m_DataProp.m_bPrintAll = false;
					m_Form.m_DataProp.m_PrintTriedaOnly = -1;
					m_Form.m_DataProp.ParseGridSelection();
				}
				else
					m_Form.m_DataProp.m_bPrintAll = true;
				m_Form.m_DataProp.NewReport();
				m_Form.m_DataProp.m_SelectedMaturitaOpravnaKtora = 2; // automaticka
				m_Form.m_DataProp.m_SelectedMaturitaOpravnaIbaOpravna = false;  // ak smeme

				HTML_Export hex = new HTML_Export(null, null, null, m_Form, null, null, null, new Hashtable());
				retval = hex.ExecuteString(data, "Student", 0, 0);
				// odstranime nasilne vlozene separatory
				if (retval.IndexOf("{;}") >= 0)
					retval = retval.Replace("{;}", "{/}");
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex, "ExportDataToString");
			}
			finally
			{
				m_Form.m_DataProp.NewReport();
				m_Form.UseMainDataSet();
			}
			return retval;
		}

		/// <summary>
		/// Always writes windows-1250 and overwrites the file. It returns false when the template
		/// run yields null or when writing throws.
		/// </summary>
		public static bool ExportDataToFile(MainForm m_Form, string filename, string data, bool onlySelected)
		{
			try
			{
				string celeData = ExportDataToString(m_Form, data, onlySelected);
				if (celeData == null) return false;
				System.Text.Encoding kodovanie = System.Text.Encoding.GetEncoding("windows-1250");
				StreamWriter sw = new StreamWriter(filename, false, kodovanie);
				sw.Write(celeData);
				sw.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The combo shows the first "{;}" field, the export name typed in textNovy, and keeps the
		/// full entry string for later reuse.
		/// </summary>
		private void AddPredosleData(string data)
		{
			string[] ss = MainTools.Tools.Split(data, "{;}");
			comboPredosle.Items.Add(new MainTools.ComboItem(data, ss[0]));
		}

		/// <summary>
		/// Shared by all three source radios. It enables only the controls of the checked source,
		/// and on switching to saved exports it selects and loads the first entry if none is
		/// selected.
		/// </summary>
		private void radioCheckedChanged(object sender, System.EventArgs e)
		{
			comboOficialne.Enabled = radioOficialne.Checked;
			comboPredosle.Enabled = radioPredosle.Checked;
			btnZmazat.Enabled = radioPredosle.Checked;

			textNovy.Enabled = radioNova.Checked;
			comboBaseTable.Enabled = radioNova.Checked;
			listVsetkyProperty.Enabled = radioNova.Checked;
			treeVsetkyProperty.Enabled = radioNova.Checked;
			listVybraneProperty.Enabled = radioNova.Checked;
			if (radioPredosle.Checked && comboPredosle.SelectedIndex<0 && comboPredosle.Items.Count>0)
			{
				comboPredosle.SelectedIndex = 0;
				comboPredosle_SelectionChangeCommitted(null, null);
			}
		}


		/// <summary>
		/// In predefined mode the table name is taken from the template's first "{for:X;" tag. For
		/// example, "{for:VysvedceniaVsetkyRoky;…" gives "VysvedceniaVsetkyRoky", and templates
		/// with a header line first still match because the regex is not anchored. Otherwise the
		/// table comes from the base-table combo, or "" when nothing is selected.
		/// </summary>
		public string BaseTable
		{
			get
			{
				if (this.radioOficialne.Checked && comboOficialne.SelectedIndex >= 0)
				{	// ak je oficialny tak z jeho dat
					string dt = ((CBTypStr)comboOficialne.SelectedItem).ID;
					Regex rex = new Regex(@"\{for:([^;]*);(.*)",
						RegexOptions.IgnoreCase);
					Match mat = rex.Match(dt);
					if (mat.Success && mat.Groups.Count > 1)
					{
						string bt = mat.Groups[1].Value;
						return bt;
					}
				}
				if (((MainTools.ComboItem)comboBaseTable.SelectedItem)==null)
					return "";
				return ((MainTools.ComboItem)comboBaseTable.SelectedItem).m_Data;
			}
			set
			{
				// Matches the trimmed name against item data. When nothing matches, the selection
				// is cleared to -1, which through SetProperties empties the lists.
				for (int i = 0; i < comboBaseTable.Items.Count; i++)
				{
					if (((MainTools.ComboItem)comboBaseTable.Items[i]).m_Data == value.Trim())
					{
						comboBaseTable.SelectedIndex = i;
						return ;
					}
				}
				comboBaseTable.SelectedIndex = -1;
			}
		}

		public string ExportData
		{
			get
			{
				// Result has the form name{;}baseTable{;}prop1{;}prop2…; with no chosen properties
				// it is just name{;}baseTable.
				string data = textNovy.Text;
				data += "{;}" + BaseTable;
				for (int i=0; i<listVybraneProperty.Items.Count; i++)
				{
					MainTools.ComboItem ci = (MainTools.ComboItem)listVybraneProperty.Items[i];
					data += "{;}" + ci.m_Data;
				}
				return data;
			}
			set
			{
				listVybraneProperty.Items.Clear();
				string[] ss = MainTools.Tools.Split(value, "{;}");
				textNovy.Text = ss[0];
				// This must come before the loop. Changing the table fires SetProperties, which
				// refills listVsetkyProperty, and only then can saved property names be looked up
				// there. Names not present for that table are silently dropped, and the value
				// needs at least two fields.
				BaseTable = ss[1];
				for (int i=2; i<ss.Length; i++)
				{
					for (int j=0; j<listVsetkyProperty.Items.Count; j++)
					{
						if (((MainTools.ComboItem)listVsetkyProperty.Items[j]).m_Data==ss[i])
						{
							listVybraneProperty.Items.Add(listVsetkyProperty.Items[j]);
						}
					}
				}
				UpdateSelekciaRadio();
			}
		}

		/// <summary>
		/// Turns a saved entry into a template. For example,
		/// "Žiaci{;}Student{;}p_meno{;}p_priezvisko" with ";" gives
		/// "{for:Student;p_meno,p_priezvisko}{prop:p_meno};{prop:p_priezvisko}\n{endfor}", plus the
		/// header "p_meno;p_priezvisko" when requested.
		/// </summary>
		public static string PrepareExportData(string exportData, bool includeHeader, string separator)
		{
			string[] ss = MainTools.Tools.Split(exportData, "{;}");
			string bt = ss[1];
			// "#order#" is a placeholder filled after the loop, once the full comma-separated
			// order list is known.
			string data = "{for:" + bt + ";#order#}";
			string order = "";
			for (int i=2; i<ss.Length; i++)
			{
				if (order!="")
				{
					order += ",";
					data += separator;
				}
				order += ss[i];
				data += "{prop:" + ss[i] + "}";
			}
			data += "\n{endfor}";
			data = data.Replace("#order#", order);
			if (includeHeader)
			{
				data = order.Replace(",", separator) + "\n" + data;
			}
			return data;
		}

		/// <summary>
		/// Makes sure tree nodes exist for every "-&gt;" prefix of path s0 and returns the node
		/// that is the direct parent. string2node maps each prefix to its node, and "" maps to the
		/// root. For example, "Trieda-&gt;Ucitel-&gt;Meno" creates "Trieda" under the root and then
		/// "Ucitel" under it, and returns the "Ucitel" node.
		/// </summary>
		private TreeNode MakeTreeSubNodes(string s0, string s1, Hashtable string2node)
		{
			int j0 = s0.LastIndexOf("->");
			int j1 = s1.LastIndexOf("->");
			string subPath = j0>=0 ? s0.Substring(0, j0) : "";
			string subPath1 = j1>=0 ? s1.Substring(0, j1) : "";
			if (string2node.ContainsKey(subPath))
				return (TreeNode)string2node[subPath];
			TreeNode parentNode = MakeTreeSubNodes(subPath, subPath1, string2node);
			TreeNode myNode = new TreeNode(subPath);
			// A node's label is only the last segment of its prefix: the text between the previous
			// "->" and j0, or the whole prefix when it has no "->".
			int k0 = j0>=0 ? s0.LastIndexOf("->", j0-1) : -1;
			myNode.Text = j0>=0 ? 
				k0>=0 ? s0.Substring(k0+2, j0-k0-2) :
				s0.Substring(0, j0) : s0;
			// An empty Tag marks an intermediate node as not exportable; SetProperties fills it in
			// if a property with exactly that path arrives later.
			myNode.Tag = "";
			string2node.Add(subPath, myNode);
			parentNode.Nodes.Add(myNode);
			return myNode;
		}

		/// <summary>
		/// Rebuilds the hidden property list and the visible tree for the current base table, and
		/// clears the chosen columns. GetPropertyNames returns comma-separated "path|data" pairs,
		/// and entries without '|' are skipped.
		/// </summary>
		private void SetProperties()
		{
			m_Form.m_DataProp.NewReport();
			UpdateSelekciaRadio();
			listVsetkyProperty.Items.Clear();
			listVybraneProperty.Items.Clear();
			treeVsetkyProperty.Nodes.Clear();
			if (BaseTable=="") return;

			TreeNode rootnode = treeVsetkyProperty.Nodes.Add("Dáta");
			Hashtable string2node = new Hashtable();   // zoznam dvojic retazec->TreeNode
			string2node.Add("", rootnode);

			string initStr =  m_Form.m_DataProp.GetPropertyNames(BaseTable);
			foreach (string pr in initStr.Split(','))
			{
				string[] ss = pr.Split(new char[] {'|'}, 2);
				if (ss.Length>=2)
				{
					MainTools.ComboItem ci = new MainTools.ComboItem();
					ci.m_Text = ss[0];
					ci.m_Data = ss[1];
					listVsetkyProperty.Items.Add(ci);
					// The path can already exist as an intermediate node created for a deeper
					// property; then only its Tag is set, so no duplicate node appears.
					if (string2node.ContainsKey(ss[0]))
					{	// prvok s tymto nazvom bol uz vytvoreny vo vnutri stromu!
						TreeNode son = (TreeNode)string2node[ss[0]];
						son.Tag = ss[0] + '|' + ss[1];
					}
					else
					{	// node este nebol vytvoreny - vytvorime a vsetkych rodicov
						TreeNode parentNode = MakeTreeSubNodes(ss[0], ss[1], string2node);
						TreeNode myNode = new TreeNode(ss[0]);
						int lll = ss[0].LastIndexOf("->");
						myNode.Text = lll>=0 ? ss[0].Substring(lll+2) : ss[0];
						myNode.Tag = ss[0] + '|' + ss[1];
						string2node.Add(ss[0], myNode);
						parentNode.Nodes.Add(myNode);
					}
				}
			}
			rootnode.Expand();

			listVybraneProperty.SelectedIndex = -1;
		}

		private void comboBaseTable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetProperties();
		}

		/// <summary>
		/// Adds the highlighted property to the chosen list, subject to the column limit;
		/// duplicates are not checked.
		/// </summary>
		private void listVsetkyProperty_DoubleClick(object sender, System.EventArgs e)
		{
			if (listVsetkyProperty.SelectedIndex >= 0)
			{
				if (listVybraneProperty.Items.Count >= maxPocetPoloziek)
				{
					evberaMessageBox.Show(this, "Nie je možné naraz exportovať viac ako " + maxPocetPoloziek + " stĺpcov tabuľky.",
						"evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				listVybraneProperty.Items.Add((MainTools.ComboItem)listVsetkyProperty.SelectedItem);
			}
		}

		private void listVybraneProperty_DoubleClick(object sender, System.EventArgs e)
		{
			if (listVybraneProperty.SelectedIndex>=0)
			{
				listVybraneProperty.Items.Remove(listVybraneProperty.SelectedItem);
			}
		}

		/// <summary>
		/// Also called with null arguments from radioCheckedChanged and btnZmazat_Click. After a
		/// deletion nothing may be selected, and then only the selection radios are refreshed.
		/// </summary>
		private void comboPredosle_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if (comboPredosle.SelectedIndex >=0)
				this.ExportData = ((MainTools.ComboItem)comboPredosle.SelectedItem).m_Data;
			UpdateSelekciaRadio();
		}

		private void btnZmazat_Click(object sender, System.EventArgs e)
		{
			if (comboPredosle.SelectedIndex>=0)
			{
				comboPredosle.Items.Remove(comboPredosle.SelectedItem);
				SaveDBPredosle();
				comboPredosle_SelectionChangeCommitted(null, null);
			}
		}

		/// <summary>
		/// Rewrites the whole setting from the combo's current items, each followed by "{;;}", in
		/// the format the constructor reads.
		/// </summary>
		private void SaveDBPredosle()
		{
			string dbString = "";
			for (int i=0; i<comboPredosle.Items.Count; i++)
			{
				dbString += ((MainTools.ComboItem)comboPredosle.Items[i]).m_Data + "{;;}";
			}
			m_Form.m_DataManag.SetDBSetting("ExportData", dbString, true, true);
		}

		private void treeVsetkyProperty_DoubleClick(object sender, System.EventArgs e)
		{
			// Only leaf nodes can be added. The root, which has a null Tag, and intermediate
			// nodes, which have an empty Tag, are rejected by the tag check below.
			if (treeVsetkyProperty.SelectedNode != null && treeVsetkyProperty.SelectedNode.FirstNode == null)
			{
				if (listVybraneProperty.Items.Count >= maxPocetPoloziek)
				{
					evberaMessageBox.Show(this, "Nie je možné naraz exportovať viac ako " + maxPocetPoloziek + " stĺpcov tabuľky.",
						"evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				string tag = (string)treeVsetkyProperty.SelectedNode.Tag;
				if (tag != null && tag != "")
				{	// neni to root ani [niektore] stredne vrcholy
					MainTools.ComboItem ci = new MainTools.ComboItem();
					// The Tag was stored as "path|data" in SetProperties and is split back into
					// display text and property data.
					string[] ss = tag.Split('|');
					ci.m_Text = ss[0];
					ci.m_Data = ss[1];
					listVybraneProperty.Items.Add(ci);
					listVybraneProperty.SelectedIndex = listVybraneProperty.Items.Count-1;
				}
			}
		}

		/// <summary>
		/// Reuses the double-click handler, so the '&lt;' button removes the highlighted chosen
		/// column.
		/// </summary>
		private void btnOdober_Click(object sender, System.EventArgs e)
		{
			listVybraneProperty_DoubleClick(null, null);
		}

		/// <summary>
		/// The '&gt;' button adds from the tree, not from the hidden list.
		/// </summary>
		private void btnPridaj_Click(object sender, System.EventArgs e)
		{
			treeVsetkyProperty_DoubleClick(null, null);
		}

		/// <summary>
		/// A different predefined template can change BaseTable, so the selection radios are
		/// recomputed.
		/// </summary>
		private void comboOficialne_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateSelekciaRadio();
		}
	}
}

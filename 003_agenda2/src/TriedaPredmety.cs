/*
 * Provides a modal Windows Forms dialog for editing the ordered list of subjects taught in a class
 * (Trieda) or a group (Skupina). Edit finds the current-year row, parses its p_Predmety string
 * into m_TrPr with InitFromString, draws the list with FillList and blocks in ShowDialog. The
 * buttons add, edit, delete and reorder entries of m_TrPr and then redraw; OK serializes m_TrPr
 * with SaveToString back into p_Predmety, unless saving was switched off. Deleting a subject or
 * changing its type can also delete or retag Znamky rows, and both copy buttons write p_Predmety
 * of other Trieda rows directly. The teacher-column settings are static, so they carry over to the
 * next instance of the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class TriedaPredmety : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Label labelZoznam;
		/// <summary>
		/// Owning main form; supplies the dataset, the data manager, the current year and the
		/// colors used by FillList.
		/// </summary>
		public MainForm m_Form;
		/// <summary>
		/// Working subject list that every button edits; it stays null until Edit runs, so FillList
		/// must not run before that.
		/// </summary>
		public TriedaPredmet m_TrPr;
		public MainDataSet.TriedaRow m_TriedaRow;
		public MainDataSet.SkupinaRow m_SkupinaRow;
		/// <summary>
		/// Whichever of m_TriedaRow or m_SkupinaRow applies; it stays null when Edit skips the
		/// lookup (no saving and ID 0).
		/// </summary>
		public DataRow m_row;
		/// <summary>
		/// Holds a class ID or a group ID, depending on m_TriedaCiSkupina; used for the Rights
		/// query and for matching students of marks.
		/// </summary>
		private int m_TriedaID;
		private System.Windows.Forms.ListView listPredmety;
		private System.Windows.Forms.Button btnZmazat;
		private System.Windows.Forms.Button btnHore;
		private System.Windows.Forms.Button btnPosunDole;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnCopyTo;
		private System.Windows.Forms.Button btnCopyFrom;
		private System.Windows.Forms.Button btnEdit;
		/// <summary>
		/// True for a class and false for a group; it hides the copy buttons, changes the dialog
		/// texts and picks the help page.
		/// </summary>
		private bool m_TriedaCiSkupina = true;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.CheckBox checkUcitelia;
		/// <summary>
		/// When false, OK only closes with DialogResult.OK and the caller reads the list through
		/// Data.
		/// </summary>
		private bool m_saveAndUpdateOnClose = true;
		/// <summary>
		/// Set by Edit only for a class whose p_typprospech is 16 or 17; it adds the Hodnotenie
		/// column.
		/// </summary>
		public bool pouzivaSaKombinovaneHodnotenie = false;
		/// <summary>
		/// Position of the last added or edited subject; -1 or 0 makes the next new subject go to
		/// the first free position, otherwise it gets this value plus one.
		/// </summary>
		private int LastPoradiePredmetu = -1;
		/// <summary>
		/// Blocks the checkbox and radio handlers while the constructor restores their saved
		/// states.
		/// </summary>
		private bool m_initializing;
		public bool pouzivajuSaOdbory = true;
		private System.Windows.Forms.GroupBox groupBoxUcitelia;
		private System.Windows.Forms.RadioButton radioUciteliaMena;
		private System.Windows.Forms.RadioButton radioUciteliaSkratky;
		private System.Windows.Forms.LinkLabel linkPomocUcitelia;
		/// <summary>
		/// Static, so the choice to show teachers survives between dialogs for the rest of the
		/// process.
		/// </summary>
		static private bool m_ajUcitelia = false;
		static private bool m_uciteliaSkratky = true;

		public TriedaPredmety(MainForm aForm)
		{
			// InitializeComponent wires CheckedChanged, so setting Checked below would call
			// FillList while m_TrPr is still null; this flag stops that.
			m_initializing = true;
			m_Form = aForm;

			// Required for Windows Form Designer support
			InitializeComponent();

			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnCopyTo.BackColor = AgendaDialog.FarbaDialogButton;
			btnCopyFrom.BackColor = AgendaDialog.FarbaDialogButton;
			btnHore.BackColor = AgendaDialog.FarbaDialogButton;
			btnNew.BackColor = AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnPosunDole.BackColor = AgendaDialog.FarbaDialogButton;
			btnZmazat.BackColor = AgendaDialog.FarbaDialogButton;
			btnEdit.BackColor = AgendaDialog.FarbaDialogButton;

			// zistime, ci su zadane nejake odbory
			m_Form.m_DataManag.FillSimple("Odbor");
			// The Odbor table is filled first so that the row count tells whether the Odbor column
			// is needed.
			pouzivajuSaOdbory = (m_Form.GetDataSet().Odbor.Rows.Count > 0);

			checkUcitelia.Checked = m_ajUcitelia;
			groupBoxUcitelia.Enabled = m_ajUcitelia;

			radioUciteliaSkratky.Checked = m_uciteliaSkratky;

			m_initializing = false;
		}

		/// <summary>
		/// Blocks until the dialog closes. A supplied trpr is used as the working list, otherwise
		/// an empty one is made; an unknown class shows an error and returns without opening the
		/// dialog.
		/// </summary>
		public void Edit(IWin32Window owner, int nTriedaID, bool triedaCiSkupina, bool saveAndUpdateOnClose, TriedaPredmet trpr)
		{
			m_TriedaID = nTriedaID;
			m_TriedaCiSkupina = triedaCiSkupina;
			m_saveAndUpdateOnClose = saveAndUpdateOnClose;

			if (trpr != null) m_TrPr = trpr;
			else m_TrPr = new TriedaPredmet(m_Form);

			// Row lookup is skipped only when nothing will be saved and no ID was given; then the
			// list starts empty.
			if (saveAndUpdateOnClose || nTriedaID != 0)
			{
				if (m_TriedaCiSkupina)
				{
					m_TriedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(nTriedaID, m_Form.m_CurrentYear);
					if (m_TriedaRow == null)
					{
						MainTools.evberaMessageBox.Show(owner, "Chyba: Nesprávna trieda", "Skolar Agenda - Chybové hlásenie");
						return;
					}
					m_row = m_TriedaRow;
				}
				else
				{
					// No null check here: a missing group leaves m_row null and only the label
					// omits the name.
					m_SkupinaRow =  m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(nTriedaID, m_Form.m_CurrentYear);
					m_row = m_SkupinaRow;
				}
			}

			if (!m_TriedaCiSkupina)
			{
				btnCopyFrom.Visible = false;
				btnCopyTo.Visible = false;
				checkUcitelia.Text = checkUcitelia.Text.Replace("triede", "skupine");
			}

			pouzivaSaKombinovaneHodnotenie = false;
			// Combined evaluation applies only to an existing class row with p_typprospech set;
			// groups always leave it false.
			if (nTriedaID != 0 && m_TriedaCiSkupina && m_TriedaRow != null && !m_TriedaRow.Isp_typprospechNull())
			{
				if (m_TriedaRow.p_typprospech == 16 || m_TriedaRow.p_typprospech == 17 )
					pouzivaSaKombinovaneHodnotenie = true;
			}

			string labelText = "Zadajte prosím, ktoré predmety sa učia v ";
			if (m_TriedaCiSkupina)
			{
				labelText += "triede ";
				// A class row without Meno falls back to p_skratka, and a missing row leaves only
				// "triede".
				if (m_TriedaRow == null) { }
				else if (!m_TriedaRow.IsMenoNull()) labelText += m_TriedaRow.Meno;
				else if (!m_TriedaRow.Isp_skratkaNull()) labelText += m_TriedaRow.p_skratka;
			}
			else
			{
				labelText += "skupine ";
				if (m_SkupinaRow != null) labelText += m_SkupinaRow["Meno"].ToString();

				Text = Text.Replace("triedy", "skupiny");
			}

			labelText += ":";

			labelZoznam.Text = labelText;

			// A null row gives an empty string, so InitFromString starts an empty list; it must
			// run before FillList.
			string sPredmety = (m_row == null) ? "" : m_row["p_Predmety"].ToString();

			listPredmety.FullRowSelect = true;
			m_TrPr.InitFromString(sPredmety);
			FillList();
			ShowDialog(owner);
		}

		/// <summary>
		/// Rebuilds the columns and items from m_TrPr after sorting it. Each item's Tag holds its
		/// index in the sorted list, which the other handlers use to map a selection back to
		/// m_TrPr.
		/// </summary>
		private void FillList()
		{
			int i;
			listPredmety.BeginUpdate();
			listPredmety.Items.Clear();
			listPredmety.View = System.Windows.Forms.View.Details;

			m_TrPr.Sort(false);

			listPredmety.Columns.Clear();
			listPredmety.Columns.Add("Poradie", 50, System.Windows.Forms.HorizontalAlignment.Left);
			listPredmety.Columns.Add("Predmet", 210, System.Windows.Forms.HorizontalAlignment.Left);
			listPredmety.Columns.Add("Skratka", 100, System.Windows.Forms.HorizontalAlignment.Left);
			// Optional columns are added in the same order as their subitems below, so each value
			// lands under its own header.
			if (m_ajUcitelia)
				listPredmety.Columns.Add("Učitelia", 100, System.Windows.Forms.HorizontalAlignment.Left);
			if (pouzivajuSaOdbory)
				listPredmety.Columns.Add("Odbor", 100, System.Windows.Forms.HorizontalAlignment.Left);
			if (pouzivaSaKombinovaneHodnotenie)
				listPredmety.Columns.Add("Hodnotenie", 100, System.Windows.Forms.HorizontalAlignment.Left);

			for (i=0; i<m_TrPr.GetCount(); i++)
			{
				xTrPr trpr = m_TrPr.Get(i);
				ListViewItem listitem;
				listitem = new ListViewItem();
				// The position column shows "3" for Od 3 with Do 0 or Do 3, "3-5" for Od 3 with Do
				// 5, and is blank for a subject placed at the first free position.
				if (trpr.NaPrvejVolnejPozicii)
					listitem.Text = "";
				else if (trpr.PoradieNaVysvedDo == 0 || trpr.PoradieNaVysvedOd == trpr.PoradieNaVysvedDo)
					listitem.Text = trpr.PoradieNaVysvedOd.ToString();
				else
					listitem.Text = trpr.PoradieNaVysvedOd.ToString() + "-" + trpr.PoradieNaVysvedDo.ToString();
				listitem.SubItems.Add(trpr.Name);
				listitem.SubItems.Add(trpr.Skratka);

				if (m_ajUcitelia)
				{
					string ucitelia = "";
					// Looks up Rights rows of type 7 for this class and subject; a teacher is
					// listed only when UcitelID is set and p_read_edit_flag is null or not 1.
					MainDataSet.RightsRow[] rows = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("TriedaID=" + m_TriedaID + " AND PredmetID=" + trpr.PredmetID + " AND RightTypeID=" + 7);
					foreach (MainDataSet.RightsRow row in rows)
					{
						if (!row.IsUcitelIDNull() && (row.Isp_read_edit_flagNull() || row.p_read_edit_flag != 1))
						{
							MainDataSet.UcitelRow ucitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(row.UcitelID);
							if (ucitel != null)
							{
								// Teachers are joined with commas, as short codes or full names
								// with titles according to m_uciteliaSkratky.
								if (ucitelia != "")
									ucitelia += ",";
								if (m_uciteliaSkratky)
									ucitelia += m_Form.m_DataFormat.GetUcitelSkratka(ucitel);
								else
									ucitelia += m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitel);
							}
						}
					}
					listitem.SubItems.Add(ucitelia);
				}

				if (pouzivajuSaOdbory)
					listitem.SubItems.Add(trpr.GetOdboryStringNaObrazovku(m_Form));

				if (pouzivaSaKombinovaneHodnotenie)
				{
					string hodnoteniestring = "";
					// Equal flags give one word; unequal ones name both parts, e.g. "1.slovne,
					// 2.klasifikácia".
					if (trpr.SlovneHodnotenie1 == trpr.SlovneHodnotenie2)
						hodnoteniestring = trpr.SlovneHodnotenie1 ? "slovne" : "klasifikácia";
					else
						hodnoteniestring = "1." + (trpr.SlovneHodnotenie1 ? "slovne" : "klasifikácia") + ", 2." + (trpr.SlovneHodnotenie2 ? "slovne" : "klasifikácia");
					listitem.SubItems.Add(hodnoteniestring);
				}

				// Tag is set after Sort, so it matches the order Get uses until the next FillList.
				listitem.Tag = i;
				// The background color follows the subject type; any other type keeps the default
				// color.
				switch (trpr.TypID)
				{
					case xTrPr.PredmetTyp.TypPovinny:
						listitem.BackColor = m_Form.m_ZnamkyDG.m_Color1;
						break;
					case xTrPr.PredmetTyp.TypVolitelny:
						listitem.BackColor = m_Form.m_ZnamkyDG.m_Color2;
						break;
					case xTrPr.PredmetTyp.TypNepovinny:
						listitem.BackColor = m_Form.m_ZnamkyDG.m_Color3;
						break;
				}
				listPredmety.Items.Add(listitem);
			}
			listPredmety.EndUpdate();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removes the handlers added in InitializeComponent before the components are
				// released.
				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				linkPomocUcitelia.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocUcitelia_LinkClicked);
				checkUcitelia.CheckedChanged -= new System.EventHandler(this.checkUcitelia_CheckedChanged);
				radioUciteliaMena.CheckedChanged -= new System.EventHandler(this.radioUcitelia_CheckedChanged);
				radioUciteliaSkratky.CheckedChanged -= new System.EventHandler(this.radioUcitelia_CheckedChanged);

				if (components != null) components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriedaPredmety));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.listPredmety = new System.Windows.Forms.ListView();
			this.btnNew = new System.Windows.Forms.Button();
			this.labelZoznam = new System.Windows.Forms.Label();
			this.btnZmazat = new System.Windows.Forms.Button();
			this.btnHore = new System.Windows.Forms.Button();
			this.btnPosunDole = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnCopyTo = new System.Windows.Forms.Button();
			this.btnCopyFrom = new System.Windows.Forms.Button();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.checkUcitelia = new System.Windows.Forms.CheckBox();
			this.groupBoxUcitelia = new System.Windows.Forms.GroupBox();
			this.radioUciteliaSkratky = new System.Windows.Forms.RadioButton();
			this.radioUciteliaMena = new System.Windows.Forms.RadioButton();
			this.linkPomocUcitelia = new System.Windows.Forms.LinkLabel();
			this.groupBoxUcitelia.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(192, 446);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 446);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// listPredmety
			// 
			this.listPredmety.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listPredmety.Location = new System.Drawing.Point(8, 24);
			this.listPredmety.Name = "listPredmety";
			this.listPredmety.Size = new System.Drawing.Size(496, 352);
			this.listPredmety.TabIndex = 3;
			this.listPredmety.UseCompatibleStateImageBehavior = false;
			this.listPredmety.DoubleClick += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(512, 24);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(96, 24);
			this.btnNew.TabIndex = 4;
			this.btnNew.Text = "Pridaj predmet";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// labelZoznam
			// 
			this.labelZoznam.Location = new System.Drawing.Point(8, 8);
			this.labelZoznam.Name = "labelZoznam";
			this.labelZoznam.Size = new System.Drawing.Size(488, 16);
			this.labelZoznam.TabIndex = 5;
			this.labelZoznam.Text = "Zadajte prosím, ktoré predmety sa učia v tejto triede:";
			// 
			// btnZmazat
			// 
			this.btnZmazat.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZmazat.Location = new System.Drawing.Point(512, 200);
			this.btnZmazat.Name = "btnZmazat";
			this.btnZmazat.Size = new System.Drawing.Size(96, 24);
			this.btnZmazat.TabIndex = 6;
			this.btnZmazat.Text = "Zmaž";
			this.btnZmazat.Click += new System.EventHandler(this.btnZmazat_Click);
			// 
			// btnHore
			// 
			this.btnHore.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHore.Location = new System.Drawing.Point(512, 120);
			this.btnHore.Name = "btnHore";
			this.btnHore.Size = new System.Drawing.Size(96, 24);
			this.btnHore.TabIndex = 7;
			this.btnHore.Text = "Posuň hore";
			this.btnHore.Click += new System.EventHandler(this.btnHore_Click);
			// 
			// btnPosunDole
			// 
			this.btnPosunDole.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPosunDole.Location = new System.Drawing.Point(512, 152);
			this.btnPosunDole.Name = "btnPosunDole";
			this.btnPosunDole.Size = new System.Drawing.Size(96, 24);
			this.btnPosunDole.TabIndex = 8;
			this.btnPosunDole.Text = "Posuň dole";
			this.btnPosunDole.Click += new System.EventHandler(this.btnPosunDole_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Location = new System.Drawing.Point(512, 56);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(96, 24);
			this.btnEdit.TabIndex = 9;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnCopyTo
			// 
			this.btnCopyTo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCopyTo.Location = new System.Drawing.Point(512, 312);
			this.btnCopyTo.Name = "btnCopyTo";
			this.btnCopyTo.Size = new System.Drawing.Size(96, 24);
			this.btnCopyTo.TabIndex = 10;
			this.btnCopyTo.Text = "Kopírovať do...";
			this.btnCopyTo.Click += new System.EventHandler(this.btnCopyTo_Click);
			// 
			// btnCopyFrom
			// 
			this.btnCopyFrom.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCopyFrom.Location = new System.Drawing.Point(512, 344);
			this.btnCopyFrom.Name = "btnCopyFrom";
			this.btnCopyFrom.Size = new System.Drawing.Size(96, 24);
			this.btnCopyFrom.TabIndex = 11;
			this.btnCopyFrom.Text = "Kopírovať z...";
			this.btnCopyFrom.Click += new System.EventHandler(this.btnCopyFrom_Click);
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPomoc.Location = new System.Drawing.Point(8, 446);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(100, 23);
			this.linkPomoc.TabIndex = 12;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// checkUcitelia
			// 
			this.checkUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkUcitelia.Location = new System.Drawing.Point(16, 382);
			this.checkUcitelia.Name = "checkUcitelia";
			this.checkUcitelia.Size = new System.Drawing.Size(255, 16);
			this.checkUcitelia.TabIndex = 13;
			this.checkUcitelia.Text = "Zobraziť učiteľov, ktorí učia predmet v triede";
			this.checkUcitelia.CheckedChanged += new System.EventHandler(this.checkUcitelia_CheckedChanged);
			// 
			// groupBoxUcitelia
			// 
			this.groupBoxUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxUcitelia.Controls.Add(this.radioUciteliaSkratky);
			this.groupBoxUcitelia.Controls.Add(this.radioUciteliaMena);
			this.groupBoxUcitelia.Location = new System.Drawing.Point(8, 384);
			this.groupBoxUcitelia.Name = "groupBoxUcitelia";
			this.groupBoxUcitelia.Size = new System.Drawing.Size(496, 56);
			this.groupBoxUcitelia.TabIndex = 14;
			this.groupBoxUcitelia.TabStop = false;
			// 
			// radioUciteliaSkratky
			// 
			this.radioUciteliaSkratky.Checked = true;
			this.radioUciteliaSkratky.Location = new System.Drawing.Point(24, 32);
			this.radioUciteliaSkratky.Name = "radioUciteliaSkratky";
			this.radioUciteliaSkratky.Size = new System.Drawing.Size(200, 16);
			this.radioUciteliaSkratky.TabIndex = 1;
			this.radioUciteliaSkratky.TabStop = true;
			this.radioUciteliaSkratky.Text = "uvádzať skratky";
			this.radioUciteliaSkratky.CheckedChanged += new System.EventHandler(this.radioUcitelia_CheckedChanged);
			// 
			// radioUciteliaMena
			// 
			this.radioUciteliaMena.Location = new System.Drawing.Point(24, 16);
			this.radioUciteliaMena.Name = "radioUciteliaMena";
			this.radioUciteliaMena.Size = new System.Drawing.Size(200, 16);
			this.radioUciteliaMena.TabIndex = 0;
			this.radioUciteliaMena.Text = "uvádzať plné mená učiteľov";
			this.radioUciteliaMena.CheckedChanged += new System.EventHandler(this.radioUcitelia_CheckedChanged);
			// 
			// linkPomocUcitelia
			// 
			this.linkPomocUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomocUcitelia.Location = new System.Drawing.Point(448, 384);
			this.linkPomocUcitelia.Name = "linkPomocUcitelia";
			this.linkPomocUcitelia.Size = new System.Drawing.Size(48, 16);
			this.linkPomocUcitelia.TabIndex = 2;
			this.linkPomocUcitelia.TabStop = true;
			this.linkPomocUcitelia.Text = "Pomoc?";
			this.linkPomocUcitelia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomocUcitelia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocUcitelia_LinkClicked);
			// 
			// TriedaPredmety
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(616, 476);
			this.Controls.Add(this.linkPomocUcitelia);
			this.Controls.Add(this.checkUcitelia);
			this.Controls.Add(this.groupBoxUcitelia);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.btnCopyFrom);
			this.Controls.Add(this.btnCopyTo);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnPosunDole);
			this.Controls.Add(this.btnHore);
			this.Controls.Add(this.btnZmazat);
			this.Controls.Add(this.labelZoznam);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.listPredmety);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "TriedaPredmety";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zoznam predmetov triedy";
			this.groupBoxUcitelia.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Repeats the add dialog as long as the edit form sets OKaDalsi after OK; Cancel or any
		/// result other than OK ends the loop.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			TriedaPredmetEdit edit;

			do
			{
				edit = new TriedaPredmetEdit(m_Form, this);
				// The window title is adjusted for groups only.
				if (!m_TriedaCiSkupina)
					edit.Text = edit.Text.Replace("tried", "skupin");
				// The class or group name is appended to the title; a null m_row leaves the title
				// unchanged.
				if (m_row != null) edit.Text = edit.Text + " " + m_row["Meno"].ToString();
				xTrPr trnew = new xTrPr();
				trnew.TypID = xTrPr.PredmetTyp.TypPovinny;
				// Example: after adding a subject at position 4 the next one starts at 5; at the
				// first pass (-1) it is placed at the first free position.
				if (LastPoradiePredmetu == -1 || LastPoradiePredmetu == 0)
					trnew.NaPrvejVolnejPozicii = true;
				else
					trnew.PoradieNaVysvedOd = LastPoradiePredmetu + 1;
				// The last argument is true here and false in btnEdit_Click.
				edit.Edit(trnew, m_Form, m_TrPr, true);
				if (!m_TriedaCiSkupina)
					edit.SchovajPreSkupinu();
				edit.ShowDialog(this);
				if (edit.DialogResult != System.Windows.Forms.DialogResult.OK) break;

				trnew = edit.m_TrPr;
				// The subject goes only into m_TrPr; the row is written when OK is pressed.
				m_TrPr.Add(trnew);
				FillList();

				LastPoradiePredmetu = trnew.PoradieNaVysvedOd;
			} while (edit.OKaDalsi);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// m_TrPr is not written to the row, but marks deleted in btnZmazat_Click and the save
			// in the type-change path of btnEdit_Click have already gone to the data manager.
			DialogResult = DialogResult.Cancel;
			Close();
		}


		/// <summary>
		/// The setter replaces the list and switches off saving on OK; Edit sets both again, so
		/// setting Data before Edit has no lasting effect.
		/// </summary>
		public TriedaPredmet Data
		{
			get
			{
				return m_TrPr;
			}
			set
			{
				m_TrPr = value;
				m_saveAndUpdateOnClose = false;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (m_saveAndUpdateOnClose)
			{
				// Relies on Edit having found m_row; only classes also get the save time in
				// p_predmety_ulozenie.
				string sPredmety = m_TrPr.SaveToString();
				m_row.BeginEdit();
				m_row["p_Predmety"] = sPredmety;
				if (m_TriedaCiSkupina)
					m_row["p_predmety_ulozenie"] = MainTools.Tools.DateTimeDB(DateTime.Now);
				m_row.EndEdit();
				m_Form.m_DataManag.UpdateDataRowSimple(m_row);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Returns current-year marks of PredmetID for students whose class is TriedaID. A mark is
		/// included only if each of Typ1 and Typ2 either equals TypID as an integer string or is
		/// empty while GetPredmetDruhyTyp returns TypNedefinovany.
		/// </summary>
		private System.Collections.Generic.List<MainDataSet.ZnamkyRow> ZiskajZnamkyNaZmazanie(int PredmetID, int TriedaID, xTrPr.PredmetTyp TypID)
		{
			xTrPr.PredmetTyp oldtyp = m_TrPr.GetPredmetDruhyTyp(PredmetID);

			string newtypstring = ((int)TypID).ToString();

			MainDataSet.ZnamkyRow[] rows;
			rows = (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select("PredmetID=" + PredmetID + " AND YearID=" + m_Form.m_CurrentYear);

			System.Collections.Generic.List<MainDataSet.ZnamkyRow> Result = new System.Collections.Generic.List<MainDataSet.ZnamkyRow>();

			foreach (MainDataSet.ZnamkyRow row in rows)
			{
				// Deleted or detached rows are skipped, because reading their columns would throw.
				if (row.RowState != System.Data.DataRowState.Deleted && row.RowState != System.Data.DataRowState.Detached)
				{
					MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentFromTriedaID(row.StudentID, m_Form.m_CurrentYear, TriedaID);
					if (student != null && !student.IsTriedaIDNull() && student.TriedaID == TriedaID)
					{
						string typ1 = row["Typ1"].ToString();
						string typ2 = row["Typ2"].ToString();

						// Example: Typ1 equals TypID and Typ2 is empty; the mark is included only
						// when oldtyp is TypNedefinovany, otherwise the empty Typ2 blocks it.
						bool vymaz = true;
						if (typ1 != newtypstring)
						{
							if (typ1 != "")
								vymaz = false;
							else
								if (oldtyp != xTrPr.PredmetTyp.TypNedefinovany)
									vymaz = false;
						}
						if (typ2 != newtypstring)
						{
							if (typ2 != "")
								vymaz = false;
							else
								if (oldtyp != xTrPr.PredmetTyp.TypNedefinovany)
									vymaz = false;
						}

						if (vymaz) Result.Add(row);
					}
				}
			}

			return Result;
		}

		/// <summary>
		/// Deletes the selected subject. If it has marks in this class, the user must confirm, and
		/// those marks are deleted and saved at once.
		/// </summary>
		private void btnZmazat_Click(object sender, System.EventArgs e)
		{
			int index = -1;
			if (listPredmety.SelectedItems.Count != 0)
				index = (int)(listPredmety.SelectedItems[0].Tag);

			if (index == -1)
			{
				MainTools.evberaMessageBox.Show(this, "Zvoľte prosím predmet, ktorý chcete vymazať zo zoznamu.", "Skolar Agenda - Oznam");
				return;
			}

			int predmetID = m_TrPr.Get(index).PredmetID;
			xTrPr.PredmetTyp typPreVymazRozsirena = m_TrPr.Get(index).TypID;
			string typPreVymaz = ((int)typPreVymazRozsirena).ToString();
			System.Collections.Generic.List<MainDataSet.ZnamkyRow> rows = ZiskajZnamkyNaZmazanie(predmetID, m_TriedaID, typPreVymazRozsirena);

			if (rows != null && rows.Count > 0)
			{
				DialogResult result = MainTools.evberaMessageBox.Show(this, "Spolu s predmetom zmažete aj všetky známky tohto predmetu v tejto triede. Chcete ho naozaj zmazať?", "Skolar Agenda - Otázka", MessageBoxButtons.YesNoCancel);
				// No and Cancel both keep the subject.
				if (result != DialogResult.Yes) return;

				// After FillZnamky the list is computed again, so the rows deleted are those in
				// the reloaded table.
				m_Form.m_DataManag.FillZnamky();
				rows = ZiskajZnamkyNaZmazanie(predmetID, m_TriedaID, typPreVymazRozsirena);
				if (rows != null && rows.Count > 0)
				{
					foreach (MainDataSet.ZnamkyRow row in rows)
					{
						row.Delete();
					}
					m_Form.m_DataManag.UpdateZnamky();
				}
			}

			// The subject is removed from m_TrPr even when it had no marks; the class row changes
			// only on OK.
			m_TrPr.Remove(index);
			FillList();
		}

		/// <summary>
		/// Also runs on double-click in the list. For a class with no row it logs a crash and
		/// returns without showing anything.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (m_TriedaCiSkupina && m_TriedaRow == null)
			{
				MainTools.Tools.EvidujCrash(null, "TriedaPredmety::m_TriedaRow is null!");
				return;
			}

			int index = -1;
			if (listPredmety.SelectedItems.Count != 0)
				index = (int)(listPredmety.SelectedItems[0].Tag);
			if (index == -1)
			{
				MainTools.evberaMessageBox.Show(this, "Zvoľte prosím predmet, ktorý chcete editovať.", "Skolar Agenda - Oznam");
				return;
			}
			TriedaPredmetEdit edit = new TriedaPredmetEdit(m_Form, this);
			if (m_row != null) edit.Text = edit.Text + " " + m_row["Meno"].ToString();
			xTrPr tr = m_TrPr.Get(index);
			int original_predmet_id = tr.PredmetID;
			xTrPr.PredmetTyp original_typ = tr.TypID;
			// The edit form works on tr, and the result is read back from edit.m_TrPr and stored
			// at the same index.
			edit.Edit(tr, m_Form, m_TrPr, false);
			if (!m_TriedaCiSkupina)
				edit.SchovajPreSkupinu();
			edit.ShowDialog(this);
			if (edit.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				tr = edit.m_TrPr;
				m_TrPr.Set(index, tr);
				// The question is asked only when the subject stays the same and its type changed,
				// because of the short-circuit &&.
				if (original_predmet_id == tr.PredmetID && original_typ != tr.TypID &&
					MainTools.evberaMessageBox.Show(this, "Zmenili ste typ predmetu. Majú sa aj doteraz zadané známky presunúť do nového typu predmetu?", "Skolar Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					m_Form.m_DataManag.FillStudents();
					m_Form.m_DataManag.FillZnamky();
					string tOldStr = ((int)original_typ).ToString();
					// Marks of the subject from all years are selected; each row is then checked
					// for the student's membership in this class or group in that mark's year.
					MainDataSet.ZnamkyRow[] znrows = (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select("PredmetID=" + tr.PredmetID);
					bool modified = false;
					foreach (MainDataSet.ZnamkyRow row in znrows)
					{
						// skontroluj, ci ide o tento predmet v tejto triede

						bool daSa = false;
						if (m_TriedaCiSkupina)
						{
							MainDataSet.StudentRow studRow = m_Form.m_DataManag.FindStudentFromTriedaID(row.StudentID, row.YearID, m_TriedaID);
							if (studRow != null && studRow["TriedaID"] != System.DBNull.Value && studRow.TriedaID == m_TriedaID)
								daSa = true;
						}
						else
						{
							MainDataSet.SkupinaStudentRow skupStudRow = m_Form.GetDataSet().SkupinaStudent.FindByStudentIDSkupinaIDYearID(row.StudentID, m_TriedaID, row.YearID);
							if (skupStudRow != null)
								daSa = true;
						}

						if (daSa)
						{
							// Typ1 and Typ2 are compared as text with the old type's integer
							// value.
							if (row["Typ1"].ToString() == tOldStr)
							{
								row["Typ1"] = tr.TypID;
								modified = true;
							}
							if (row["Typ2"].ToString() == tOldStr)
							{
								row["Typ2"] = tr.TypID;
								modified = true;
							}
						}
					}
					if (modified)
						m_Form.m_DataManag.Update("Znamky");

					// In this path the list is saved right away, not only on OK, so the stored
					// type matches the marks just retagged.
					string sPredmety = m_TrPr.SaveToString();
					if (m_TriedaCiSkupina)
					{
						m_TriedaRow["p_Predmety"] = sPredmety;
						m_TriedaRow["p_predmety_ulozenie"] = MainTools.Tools.DateTimeDB(DateTime.Now);
						m_Form.m_DataManag.Update("Trieda");
					}
					else if (m_SkupinaRow != null)
					{
						m_SkupinaRow["p_Predmety"] = sPredmety;
						m_Form.m_DataManag.Update("Skupina");
					}
				}
				FillList();

				// The edited position becomes the base for the next new subject.
				LastPoradiePredmetu = tr.PoradieNaVysvedOd;
			}
		}

		/// <summary>
		/// Swap with 0 moves the selected subject up. After FillList re-sorts, the item is found
		/// again by PredmetID; if that ID occurs twice, the first match is selected.
		/// </summary>
		private void btnHore_Click(object sender, System.EventArgs e)
		{
			int index = -1;
			if (listPredmety.SelectedItems.Count != 0)
				index = (int)(listPredmety.SelectedItems[0].Tag);

			if (index == -1)
			{
				System.Windows.Forms.MessageBox.Show("Zvoľte prosím predmet, ktorý chcete posunúť vyššie v zozname.", "Skolar Agenda - Oznam");
				return;
			}
			int predmetID = m_TrPr.Get(index).PredmetID;
			index = m_TrPr.Swap(0, index);
			FillList();
			listPredmety.Focus();
			for (int i=0; i<listPredmety.Items.Count; i++)
				if (m_TrPr.Get((int)listPredmety.Items[i].Tag).PredmetID == predmetID)
				{
					listPredmety.Items[i].Selected = true;
					return;
				}

		}

		/// <summary>
		/// Same as btnHore_Click but Swap with 1 moves the subject down.
		/// </summary>
		private void btnPosunDole_Click(object sender, System.EventArgs e)
		{
			int index = -1;
			if (listPredmety.SelectedItems.Count != 0)
				index = (int)(listPredmety.SelectedItems[0].Tag);

			if (index == -1)
			{
				System.Windows.Forms.MessageBox.Show("Zvoľte prosím predmet, ktorý chcete posunúť nižšie v zozname.", "Skolar Agenda - Oznam");
				return;
			}
			int predmetID = m_TrPr.Get(index).PredmetID;
			index = m_TrPr.Swap(1, index);
			FillList();
			listPredmety.Focus();
			for (int i=0; i<listPredmety.Items.Count; i++)
				if (m_TrPr.Get((int)listPredmety.Items[i].Tag).PredmetID == predmetID)
				{
					listPredmety.Items[i].Selected = true;
					return;
				}
		}

		/// <summary>
		/// Requires the ALL right and confirmation, then overwrites p_Predmety and the save time of
		/// each chosen class with the serialized list and saves the Trieda table.
		/// </summary>
		private void btnCopyTo_Click(object sender, System.EventArgs e)
		{
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_Form.m_UserRights.MessageBoxNoRight(this);
				return;
			}

			DialogResult result = MainTools.evberaMessageBox.Show(this, "Zoznam predmetov, ktorý vidíte na obrazovke, môžete skopírovať do inej triedy (alebo aj viacerých tried naraz). Touto operáciou sa samozrejme prepíše zoznam predmetov triedam, ktoré zvolíte. Postupujte preto opatrne, aby ste si omylom nezmazali predmety v iných triedach.\n\nChcete pokračovať?", "Skolar Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result != DialogResult.Yes) return;

			DataRowCollection triedy = m_Form.GetDataSet().Tables["Trieda"].Rows;
			int i;
			// Names are taken in table order, so each index returned by GetChecked addresses the
			// same row in triedy.
			string[] menatried = new string[triedy.Count];
			for (i=0; i<triedy.Count; i++)
			{
				menatried[i] = triedy[i]["Meno"].ToString();
			}

			frmChoose choose = new frmChoose();
			choose.Init(menatried, false);
			choose.Text = "Kopíruj predmety do vybraných tried";
			if (choose.ShowDialog() == DialogResult.Cancel) return;
			int[] chosen = choose.GetChecked();
			for (i=0; i<chosen.Length; i++)
			{
				triedy[chosen[i]]["p_Predmety"] = m_TrPr.SaveToString();
				triedy[chosen[i]]["p_predmety_ulozenie"] = MainTools.Tools.DateTimeDB(DateTime.Now);
			}
			m_Form.m_DataManag.Update("Trieda");
			// One class gives "triedy"; any other count, zero included, gives "tried".
			MainTools.evberaMessageBox.Show("Predmety boli skopírované do " + chosen.Length + " tried" + ((chosen.Length == 1) ? "y" : "") + ".", "Skolar Agenda - Oznam");
		}

		/// <summary>
		/// Replaces this class's subjects with those of one class from a nearby year. The list is
		/// saved and the dialog closes with OK; on an empty source list or Cancel it closes without
		/// changes.
		/// </summary>
		private void btnCopyFrom_Click(object sender, System.EventArgs e)
		{
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
			{
				m_Form.m_UserRights.MessageBoxNoRight(this);
				return;
			}

			DialogResult result = MainTools.evberaMessageBox.Show(this, "Chcete naozaj prepísať doteraz zadané predmety tejto triedy predmetmi z inej triedy?\n\n(Môžete si vybrať aj triedu z minulých školských rokov.)", "Skolar Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result != DialogResult.Yes) return;

			// nacitaj tabulku tried a najdi tie, ktore maju predmety zadane
			m_Form.m_DataManag.FillTriedaAllYears();
			// Subjects are loaded including expired ones, so that the expiry check below can find
			// every copied subject.
			m_Form.m_DataManag.FillPredmetAjVyprsane();
			int sysYear = m_Form.m_DataManag.RecalcSchoolYear();

			int CurrentYear = m_Form.m_CurrentYear;
			// Source years run from CurrentYear-3 to CurrentYear+1. When the computed school year
			// is ahead of CurrentYear the upper end widens to CurrentYear+10; for CurrentYear 10
			// that gives 7..11, or 7..20.
			int MaxYear = CurrentYear + 1;
			if (sysYear > CurrentYear)
				MaxYear = CurrentYear + 10;

			DataTable table = m_Form.GetDataSet().Tables["Trieda"];
			MainDataSet.TriedaRow[] newrows;
			// Only classes with a non-empty p_Predmety are offered, newest year first, and within
			// a year by p_order.
			newrows = (MainDataSet.TriedaRow[])table.Select("(YearID<=" + MaxYear + " and YearID>=" + (CurrentYear-3) + ") and (p_Predmety is not null) and (p_Predmety<>'')", "YearID desc, p_order asc");
			if (newrows.Length == 0)
			{
				MainTools.evberaMessageBox.Show(this, "Tento, a ani minulý školský rok ste nezadali predmety žiadnej triede, nemožno kopírovať.", "Skolar Agenda - Oznam");
				// FillTriedaAllYears loaded every year, so the Trieda table is reloaded before the
				// dialog closes.
				m_Form.m_DataManag.FillTrieda();
				this.Close();
				return;
			}
			string[] triedystring = new string[newrows.Length];
			MainDataSet.TriedaRow original = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(m_TriedaID, CurrentYear);
			for (int i=0; i<newrows.Length; i++)
			{
				MainDataSet.TriedaRow riadock = newrows[i];
				// The year string is added to the relative labels only when the computed school
				// year differs from CurrentYear.
				string zvysokString = (sysYear == CurrentYear) ? "" : " " + MainTools.Tools.GetYearString(riadock.YearID);
				string sString = newrows[i]["Meno"].ToString().Trim();

				// Years above CurrentYear+1 show the full school year; the others get a relative
				// label.
				if (riadock.YearID > CurrentYear + 1)
					sString += " (školský rok " + MainTools.Tools.GetYearString(riadock.YearID) + ")";
				else if (riadock.YearID == CurrentYear + 1)
					sString += " (budúci školský rok" + zvysokString + ")";
				else if (riadock.YearID == CurrentYear)
					sString += " (aktuálny školský rok" + zvysokString + ")";
				else if (riadock.YearID == CurrentYear - 1)
					sString += " (minulý školský rok" + zvysokString + ")";
				else if (riadock.YearID == CurrentYear - 2)
					sString += " (predminulý školský rok" + zvysokString + ")";
				else if (riadock.YearID == CurrentYear - 3)
					sString += " (pred tromi rokmi" + zvysokString + ")";

				triedystring[i] = sString;
			}

			frmChoose choose = new frmChoose();
			choose.Init(triedystring, true);
			choose.Text = "Kopíruj predmety z vybranej triedy";
			if (choose.ShowDialog() == DialogResult.Cancel)
			{
				m_Form.m_DataManag.FillTrieda();
				this.Close();
				return;
			}
			int[] chosen = choose.GetChecked();
			// Nothing is copied unless exactly one class was checked.
			if (chosen.Length == 1)
			{
				string predmetystring = newrows[chosen[0]]["p_Predmety"].ToString();
				original["p_Predmety"] = predmetystring;
				original.p_predmety_ulozenie = MainTools.Tools.DateTimeDB(DateTime.Now);
				m_TrPr.InitFromString(predmetystring);
				m_TriedaRow = original;
				m_Form.m_DataManag.Update("Trieda");

				// Subjects that expired before the class's year get their expiry cleared, so the
				// copied subjects are valid again.
				for (int i=0; i<m_TrPr.GetCount(); i++)
				{
					MainDataSet.PredmetRow predmetrow = m_Form.GetDataSet().Predmet.FindByPredmetID(m_TrPr.Get(i).PredmetID);
					if (predmetrow != null && !predmetrow.Isp_vyprsal_v_rokuNull() && predmetrow.p_vyprsal_v_roku < original.YearID)
					{
						predmetrow.Setp_vyprsal_v_rokuNull();
						m_Form.m_DataManag.UpdateDataRowSimple(predmetrow, "Predmet");
					}
				}

				FillList();

				m_Form.m_DataManag.FillTrieda();

				// The dialog closes with OK because the list has already been saved.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}


		/// <summary>
		/// Opens a different help page for a class and for a group.
		/// </summary>
		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (m_TriedaCiSkupina)
				MainTools.Tools.UkazStrankuPomocSkolyOrg(548);
			else
				MainTools.Tools.UkazStrankuPomocSkolyOrg(1601);
		}

		/// <summary>
		/// Turning the column on requires CheckRegistration2010. On failure the box is unchecked,
		/// which runs this handler again with Checked false, and that stores false and redraws.
		/// </summary>
		private void checkUcitelia_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_initializing) return;
			if (checkUcitelia.Checked && !m_Form.CheckRegistration2010(this))
			{
				checkUcitelia.Checked = false;
				return;
			}
			m_ajUcitelia = checkUcitelia.Checked;
			groupBoxUcitelia.Enabled = checkUcitelia.Checked;

			FillList();
		}

		/// <summary>
		/// Switching the option fires both radio buttons; only the one becoming checked goes on, so
		/// FillList runs once.
		/// </summary>
		private void radioUcitelia_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_initializing) return;
			if (!(sender is RadioButton)) return;
			RadioButton rd = (RadioButton)sender;
			if (!rd.Checked) return;

			m_uciteliaSkratky = radioUciteliaSkratky.Checked;

			FillList();
		}

		private void linkPomocUcitelia_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1308);
		}
	}
}

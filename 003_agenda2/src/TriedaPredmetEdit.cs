/*
 * Dialog that edits one subject entry of a class (an xTrPr) and writes the user's choices back
 * into that object when one of the two OK buttons is pressed. The constructor sets the position
 * limits and hides features the class does not use. The caller then invokes Edit, which records
 * the original subject ID and type, copies the per-odbor priorities into a working table and loads
 * the controls through SetBindings. Event handlers keep the controls consistent with each other,
 * and m_bBindingsSet keeps the semester confirmation quiet while values are being loaded.
 * btnOK_Click validates the input, rejects a subject/type pair the class already has, fills the
 * edited object and closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for TriedaPredmetEdit.
	/// </summary>
	public class TriedaPredmetEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnZrusit;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmetName;

		/// <summary>
		/// Source of the data manager, dataset, current year and registration checks; Edit replaces
		/// the instance passed to the constructor.
		/// </summary>
		public MainForm m_Form;
		/// <summary>
		/// The entry being edited; btnOK_Click writes into this object directly rather than into a
		/// copy.
		/// </summary>
		public xTrPr m_TrPr;
        /// <summary>
        /// The class's subject list, queried with Exists in btnOK_Click to refuse a subject that is
        /// already present in the chosen type.
        /// </summary>
        private TriedaPredmet m_TrPrList;
        private int m_OldPredmetID;                                 // aj pri kombinovaní rovnakých predmetov v iných typoch je potrebné 
        private xTrPr.PredmetTyp m_OldPredmetTyp;                   // vedieť v ktorom type predmetov bol predmet pôvodne
        public int m_PredmetID;
        private System.Windows.Forms.Label labelPopis;
        private System.Windows.Forms.Button btnOdbory;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.CheckedListBox listOdbory;
        private System.Windows.Forms.ListView listviewOdbory;
        /// <summary>
        /// Supplies the class row and the pouzivajuSaOdbory and pouzivaSaKombinovaneHodnotenie
        /// flags that decide which panels are shown and saved.
        /// </summary>
        private TriedaPredmety m_TriedaPredmety;
        private System.Windows.Forms.Label labelPriorita;
        private System.Windows.Forms.NumericUpDown numPriorita;
        /// <summary>
        /// Full designer width, taken before Edit narrows the form to 392; btnOdbory_Click restores
        /// it to reveal the odbor list on the right.
        /// </summary>
        private int m_originalWidth;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private System.Windows.Forms.LinkLabel linkPomocOdbory;
        private System.Windows.Forms.RadioButton radioHlavnyPredmet;
        private System.Windows.Forms.RadioButton radioObligatnyPredmet;
        private System.Windows.Forms.RadioButton radioPredmet;
        private System.Windows.Forms.Button btnOznacOdznac;
        private System.Windows.Forms.RadioButton radioPoziciaPrvaVolna;
        private System.Windows.Forms.RadioButton radioPoziciaKonkretna;
        private System.Windows.Forms.GroupBox groupPoradieNaVysvedceni;
        private System.Windows.Forms.GroupBox groupTyp;
        private System.Windows.Forms.RadioButton radioTypPovinny;
        private System.Windows.Forms.RadioButton radioTypVolitelny;

        /// <summary>
        /// Evaluates to 50, the upper bound later given to all three position spinners.
        /// </summary>
        private int poziciaMaximum = Math.Max(50, 34);
        private System.Windows.Forms.RadioButton radioTypNepovinny;
        private System.Windows.Forms.GroupBox groupPredmet;
        private System.Windows.Forms.NumericUpDown numPozicia;
        private System.Windows.Forms.RadioButton radioPoziciaInterval;
        private System.Windows.Forms.NumericUpDown numPoziciaOd;
        private System.Windows.Forms.Label labelPoziciaDo;
        private System.Windows.Forms.NumericUpDown numPoziciaDo;
        /// <summary>
        /// Working copy of odbor ID to priority, filled in Edit and changed by the priority
        /// spinner; it reaches m_TrPr only through AddOdbor in btnOK_Click.
        /// </summary>
        private Hashtable m_odbor2priorita;

        /// <summary>
        /// Stays false until SetBindings finishes, so radioPolrok_CheckedChanged ignores the radio
        /// changes made while loading values.
        /// </summary>
        private bool m_bBindingsSet = false;
        private System.Windows.Forms.GroupBox groupSposobHodnotenia;
        private System.Windows.Forms.RadioButton radioHodnotenieKlasifikacia1;
        private System.Windows.Forms.RadioButton radioHodnotenieSlovne1;
        private System.Windows.Forms.RadioButton radioHodnotenieKlasifikacia2;
        private System.Windows.Forms.RadioButton radioHodnotenieSlovne2;
        private System.Windows.Forms.GroupBox groupSposobHodnotenia2;
        private System.Windows.Forms.Label labelPolrok2;
        private System.Windows.Forms.Label labelPolrok1;
        private System.Windows.Forms.Button buttonPolrok12;
        private System.Windows.Forms.Button btnOKdalsi;
        /// <summary>
        /// Set only when the "O&amp;K a ďalší" button closed the dialog, so the caller can tell the
        /// two OK buttons apart.
        /// </summary>
        public bool OKaDalsi = false;
        private System.Windows.Forms.CheckBox checkSkolskyVzdelavaciProgram;
        private System.Windows.Forms.GroupBox groupPolroky;
        private System.Windows.Forms.RadioButton radioPolrok12;
        private System.Windows.Forms.RadioButton radioPolrok2;
        private System.Windows.Forms.RadioButton radioPolrok1;

		public TriedaPredmetEdit(MainForm aForm, TriedaPredmety aTriedaPredmety)
		{
			m_Form = aForm;
            m_TriedaPredmety = aTriedaPredmety;

            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
            btnOKdalsi.BackColor = AgendaDialog.FarbaDialogButton;
            btnZrusit.BackColor = AgendaDialog.FarbaDialogButton;
            BackColor = AgendaDialog.FarbaDialogBackground;
            btnOdbory.BackColor = AgendaDialog.FarbaDialogButton;
            btnOznacOdznac.BackColor = AgendaDialog.FarbaDialogButton;

            // When the school type is "7", or the class row's p_typprospech is 7, the maximum is
            // kept at 50 or more.
            if (m_Form.m_DataManag.GetSchoolType() == "7") {
                poziciaMaximum = Math.Max(poziciaMaximum, 50);
            } else if (m_TriedaPredmety.m_TriedaRow != null && !m_TriedaPredmety.m_TriedaRow.Isp_typprospechNull() &&
                m_TriedaPredmety.m_TriedaRow.p_typprospech == 7) {
                poziciaMaximum = Math.Max(poziciaMaximum, 50);
            }

            // The ranges must be set before FillComboPoradie assigns Value, because NumericUpDown
            // throws when Value is assigned outside Minimum..Maximum.
            numPozicia.Minimum = 1;
            numPozicia.Maximum = poziciaMaximum;
            numPoziciaOd.Minimum = 1;
            numPoziciaOd.Maximum = poziciaMaximum;
            numPoziciaDo.Minimum = 1;
            numPoziciaDo.Maximum = poziciaMaximum;
            
            m_originalWidth = Width;
            
            // The odbor panel can only be opened through this button, so hiding it keeps the odbor
            // list empty and btnOK_Click leaves the odbory untouched.
            if (!m_TriedaPredmety.pouzivajuSaOdbory) {
                btnOdbory.Visible = false;
            }
            if (m_TriedaPredmety.pouzivaSaKombinovaneHodnotenie) {
                groupSposobHodnotenia.Visible = true;

                // The evaluation group stays visible but locked, and btnOK_Click saves its values
                // only while the group is enabled.
                if (!MainForm.m_reg2009cached) {
                    groupSposobHodnotenia.Enabled = false;
                    groupSposobHodnotenia2.Enabled = false;
                    buttonPolrok12.Enabled = false;
                }
            }

        }


        /// <summary>
        /// Loads T into the controls and must run before the dialog is shown. The old ID and type
        /// are saved first because the duplicate check in btnOK_Click compares against them after
        /// the user edits the form. ajOKdalsiTlacidlo enables or disables the second OK button.
        /// </summary>
        public void Edit(xTrPr T, MainForm frm, TriedaPredmet TrPr, bool ajOKdalsiTlacidlo)
		{
			m_OldPredmetID = T.PredmetID;
            m_OldPredmetTyp = T.TypID;
			m_Form = frm;
            m_TrPrList = TrPr;
            m_TrPr = T;
            // Hashtable.Add throws on a repeated key, so each ID from GetOdboryIDs has to be
            // distinct; a null array leaves the table empty.
            m_odbor2priorita = new Hashtable();
            int[] odborIDs = m_TrPr.GetOdboryIDs();
            if (odborIDs != null) {
                foreach (int odborID in odborIDs) {
                    m_odbor2priorita.Add(odborID, m_TrPr.GetPrioritaOdboru(odborID));
                }
            }

			m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", comboPredmetName);
            
            // School types "5" and "7" offer the two special subject choices; SetBindings can also
            // reveal them if T already uses one of those IDs.
            if (m_Form.m_DataManag.GetSchoolType() == "5" || m_Form.m_DataManag.GetSchoolType() == "7") {
                radioHlavnyPredmet.Visible = true;
                radioObligatnyPredmet.Visible = true;
            }
            SetBindings();
            // For a secondary school with stored odbory, the odbor panel opens at once; otherwise
            // the form narrows to 392 so the right-hand panel is hidden.
            if (m_Form.m_DataManag.SchoolTypeJeStredna() && m_odbor2priorita.Count > 0) {
                btnOdbory_Click(btnOdbory, null);
            } else {
                this.Width = 392;                
            }
            comboPredmetName.Select();
            btnOKdalsi.Enabled = ajOKdalsiTlacidlo;
        }

        /// <summary>
        /// Chooses the position radio from m_TrPr. Only the compulsory type can have a fixed
        /// position or an interval. Stored positions above poziciaMaximum fall back to first free,
        /// so the spinners never receive an out-of-range value. Examples: Od=5 with Do=0 gives a
        /// fixed position of 5; Od=3 with Do=7 gives the interval 3–7.
        /// </summary>
        private void FillComboPoradie()
        {
            if (radioTypPovinny.Checked)
            {
                if (m_TrPr.NaPrvejVolnejPozicii || m_TrPr.PoradieNaVysvedOd > poziciaMaximum || m_TrPr.PoradieNaVysvedDo > poziciaMaximum)
                {
                    radioPoziciaPrvaVolna.Checked = true;
                    numPozicia.Value = 1;
                }
                else if (m_TrPr.PoradieNaVysvedDo <= 0)
                {
                    radioPoziciaKonkretna.Checked = true;
                    numPozicia.Value = m_TrPr.PoradieNaVysvedOd;
                }
                else
                {
                    radioPoziciaInterval.Checked = true;
                    // Setting numPozicia first triggers numPozicia_ValueChanged, which copies its
                    // value into both interval spinners; the next two lines then overwrite them
                    // with the real bounds.
                    numPozicia.Value = m_TrPr.PoradieNaVysvedOd;
                    numPoziciaOd.Value = m_TrPr.PoradieNaVysvedOd;
                    numPoziciaDo.Value = m_TrPr.PoradieNaVysvedDo;
                }
            }
            else
            {
                radioPoziciaPrvaVolna.Checked = true;
                numPozicia.Value = 1;
            }
        }

        /// <summary>
        /// Copies m_TrPr into the controls. The two-semester view must be prepared before the
        /// evaluation radios are set, because radioHodnotenieSlovne1_CheckedChanged copies semester
        /// 1 into semester 2 whenever that column is hidden.
        /// </summary>
        private void SetBindings()
		{
            if (m_TriedaPredmety.pouzivaSaKombinovaneHodnotenie) {
                if (m_TrPr.SlovneHodnotenie1 != m_TrPr.SlovneHodnotenie2) {
                    NachystajPolrok12();    // rozdielne sposoby hodnotenia v 1. a 2. polroku si v dialogu mozno pozrieť iba ak je tlačidlo "1./2." skryté a sú zobrazené prepínače pre oba polroky
                }
            } else {
                buttonPolrok12.Visible = false;
            }

            radioHodnotenieSlovne1.Checked = m_TrPr.SlovneHodnotenie1;
            radioHodnotenieKlasifikacia1.Checked = !m_TrPr.SlovneHodnotenie1;
            radioHodnotenieSlovne2.Checked = m_TrPr.SlovneHodnotenie2;
            radioHodnotenieKlasifikacia2.Checked = !m_TrPr.SlovneHodnotenie2;
            
            // An ID of 0 means no subject is chosen, so the combo is cleared. Any exception raised
            // while setting the radios or the combo value is swallowed, leaving those controls as
            // they were.
            if (m_TrPr.PredmetID != 0) 
            {
                try
                {
                    if (m_TrPr.PredmetID == Const.PREDMET_HLAVNY_ID)
                    {
                            radioHlavnyPredmet.Checked = true;
                            if (!radioHlavnyPredmet.Visible) {
                                radioHlavnyPredmet.Visible = true;
                            }
                            comboPredmetName.Value = System.DBNull.Value;
                    }
                    else if (m_TrPr.PredmetID == Const.PREDMET_OBLIGATNY_ID)
                    {
                            radioObligatnyPredmet.Checked = true;
                            if (!radioObligatnyPredmet.Visible) {
                                radioObligatnyPredmet.Visible = true;
                            }
                            comboPredmetName.Value = System.DBNull.Value; 
                    }
                    else
                    {
                            radioPredmet.Checked = true;
                            comboPredmetName.Value = m_TrPr.PredmetID; 
                    }
                }
                catch { }
            }
            else 
            {
                comboPredmetName.Value = DBNull.Value;
            }
            
            // TypNedefinovany leaves all three type radios unchecked, and btnOK_Click then refuses
            // to save until one is chosen.
            if (m_TrPr.TypID == xTrPr.PredmetTyp.TypPovinny) {
                radioTypPovinny.Checked = true;
            } else if (m_TrPr.TypID == xTrPr.PredmetTyp.TypVolitelny) {
                radioTypVolitelny.Checked = true;
            } else if (m_TrPr.TypID == xTrPr.PredmetTyp.TypNepovinny) {
                radioTypNepovinny.Checked = true;
            } 

            checkSkolskyVzdelavaciProgram.Checked = m_TrPr.SkolskyVzdelavaciProgram;

            // If the stored polrokOd/polrokDo pair matches none of 1–1, 2–2 or 1–2, no semester
            // radio is checked.
            radioPolrok1.Checked = m_TrPr.polrokOd == 1 && m_TrPr.polrokDo == 1;
            radioPolrok2.Checked = m_TrPr.polrokOd == 2 && m_TrPr.polrokDo == 2;
            radioPolrok12.Checked = m_TrPr.polrokOd == 1 && m_TrPr.polrokDo == 2;


            // These calls also run through radioTyp_CheckedChanged when a type radio changes. They
            // are repeated here so that the position controls are filled even when no type radio
            // changed.
            FillComboPoradie();
            UpdateGroupPozicia();
            
            // Set last, so that every radio change above reaches radioPolrok_CheckedChanged while
            // the flag is still false.
            m_bBindingsSet = true;
		}

        /// <summary>
        /// When disposing, detaches the listed handlers from the child controls before the designer
        /// container is disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                radioPolrok12.CheckedChanged -= new System.EventHandler(this.radioPolrok_CheckedChanged);
                radioPolrok1.CheckedChanged -= new System.EventHandler(this.radioPolrok_CheckedChanged);
                radioPolrok2.CheckedChanged -= new System.EventHandler(this.radioPolrok_CheckedChanged);
                listviewOdbory.SelectedIndexChanged -= new System.EventHandler(listviewOdbory_SelectedIndexChanged);
                listviewOdbory.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.listviewOdbory_ItemCheck);

				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);
				linkPomocOdbory.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkPomocOdbory_LinkClicked);

				numPriorita.ValueChanged -= new System.EventHandler(numPriorita_ValueChanged);
				numPriorita.Validated -= new System.EventHandler(numPriorita_Validated);

				this.Load -= new System.EventHandler(this.TriedaPredmetEdit_Load);
				this.Resize -= new System.EventHandler(this.TriedaPredmetEdit_Resize);

				radioTypPovinny.CheckedChanged -= new System.EventHandler(this.radioTyp_CheckedChanged);
				radioTypVolitelny.CheckedChanged -= new System.EventHandler(this.radioTyp_CheckedChanged);
				radioTypNepovinny.CheckedChanged -= new System.EventHandler(this.radioTyp_CheckedChanged);

				numPozicia.ValueChanged -= new System.EventHandler(numPozicia_ValueChanged);

                buttonPolrok12.Click -= new System.EventHandler(this.buttonPolrok12_Click);
                radioHodnotenieKlasifikacia1.CheckedChanged -= new System.EventHandler(this.radioHodnotenieSlovne1_CheckedChanged);
                radioHodnotenieSlovne1.CheckedChanged -= new System.EventHandler(this.radioHodnotenieSlovne1_CheckedChanged);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. btnOK and btnOKdalsi share btnOK_Click, which tells them apart by
		/// sender.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout comboPredmetName_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriedaPredmetEdit));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            this.comboPredmetName = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelPopis = new System.Windows.Forms.Label();
            this.btnOdbory = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.listOdbory = new System.Windows.Forms.CheckedListBox();
            this.listviewOdbory = new System.Windows.Forms.ListView();
            this.labelPriorita = new System.Windows.Forms.Label();
            this.numPriorita = new System.Windows.Forms.NumericUpDown();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.linkPomocOdbory = new System.Windows.Forms.LinkLabel();
            this.radioHlavnyPredmet = new System.Windows.Forms.RadioButton();
            this.radioObligatnyPredmet = new System.Windows.Forms.RadioButton();
            this.radioPredmet = new System.Windows.Forms.RadioButton();
            this.btnOznacOdznac = new System.Windows.Forms.Button();
            this.groupPoradieNaVysvedceni = new System.Windows.Forms.GroupBox();
            this.numPoziciaDo = new System.Windows.Forms.NumericUpDown();
            this.labelPoziciaDo = new System.Windows.Forms.Label();
            this.numPoziciaOd = new System.Windows.Forms.NumericUpDown();
            this.numPozicia = new System.Windows.Forms.NumericUpDown();
            this.radioPoziciaInterval = new System.Windows.Forms.RadioButton();
            this.radioPoziciaKonkretna = new System.Windows.Forms.RadioButton();
            this.radioPoziciaPrvaVolna = new System.Windows.Forms.RadioButton();
            this.groupTyp = new System.Windows.Forms.GroupBox();
            this.radioTypNepovinny = new System.Windows.Forms.RadioButton();
            this.radioTypVolitelny = new System.Windows.Forms.RadioButton();
            this.radioTypPovinny = new System.Windows.Forms.RadioButton();
            this.groupPredmet = new System.Windows.Forms.GroupBox();
            this.groupSposobHodnotenia = new System.Windows.Forms.GroupBox();
            this.groupSposobHodnotenia2 = new System.Windows.Forms.GroupBox();
            this.labelPolrok2 = new System.Windows.Forms.Label();
            this.radioHodnotenieKlasifikacia2 = new System.Windows.Forms.RadioButton();
            this.radioHodnotenieSlovne2 = new System.Windows.Forms.RadioButton();
            this.radioHodnotenieKlasifikacia1 = new System.Windows.Forms.RadioButton();
            this.radioHodnotenieSlovne1 = new System.Windows.Forms.RadioButton();
            this.labelPolrok1 = new System.Windows.Forms.Label();
            this.buttonPolrok12 = new System.Windows.Forms.Button();
            this.btnOKdalsi = new System.Windows.Forms.Button();
            this.checkSkolskyVzdelavaciProgram = new System.Windows.Forms.CheckBox();
            this.groupPolroky = new System.Windows.Forms.GroupBox();
            this.radioPolrok2 = new System.Windows.Forms.RadioButton();
            this.radioPolrok1 = new System.Windows.Forms.RadioButton();
            this.radioPolrok12 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriorita)).BeginInit();
            this.groupPoradieNaVysvedceni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPoziciaDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPoziciaOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPozicia)).BeginInit();
            this.groupTyp.SuspendLayout();
            this.groupPredmet.SuspendLayout();
            this.groupSposobHodnotenia.SuspendLayout();
            this.groupSposobHodnotenia2.SuspendLayout();
            this.groupPolroky.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(16, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 24);
            this.btnOK.TabIndex = 70;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrusit.Location = new System.Drawing.Point(202, 376);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(71, 24);
            this.btnZrusit.TabIndex = 80;
            this.btnZrusit.Text = "&Zrušiť";
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // comboPredmetName
            // 
            comboPredmetName_DesignTimeLayout.LayoutString = resources.GetString("comboPredmetName_DesignTimeLayout.LayoutString");
            this.comboPredmetName.DesignTimeLayout = comboPredmetName_DesignTimeLayout;
            this.comboPredmetName.Location = new System.Drawing.Point(152, 21);
            this.comboPredmetName.Name = "comboPredmetName";
            this.comboPredmetName.SelectedIndex = -1;
            this.comboPredmetName.SelectedItem = null;
            this.comboPredmetName.Size = new System.Drawing.Size(120, 20);
            this.comboPredmetName.TabIndex = 10;
            // 
            // labelPopis
            // 
            this.labelPopis.Location = new System.Drawing.Point(16, 372);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(360, 72);
            this.labelPopis.TabIndex = 70;
            this.labelPopis.Text = resources.GetString("labelPopis.Text");
            this.labelPopis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPopis.Visible = false;
            // 
            // btnOdbory
            // 
            this.btnOdbory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOdbory.Location = new System.Drawing.Point(295, 376);
            this.btnOdbory.Name = "btnOdbory";
            this.btnOdbory.Size = new System.Drawing.Size(71, 24);
            this.btnOdbory.TabIndex = 81;
            this.btnOdbory.Text = "Odbory &>>";
            this.btnOdbory.Click += new System.EventHandler(this.btnOdbory_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(384, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(240, 24);
            this.label5.TabIndex = 83;
            this.label5.Text = "Zoznam odborov, ktoré majú tento predmet:";
            // 
            // listOdbory
            // 
            this.listOdbory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listOdbory.Location = new System.Drawing.Point(384, 48);
            this.listOdbory.Name = "listOdbory";
            this.listOdbory.Size = new System.Drawing.Size(232, 199);
            this.listOdbory.TabIndex = 85;
            // 
            // listviewOdbory
            // 
            this.listviewOdbory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewOdbory.CheckBoxes = true;
            this.listviewOdbory.FullRowSelect = true;
            this.listviewOdbory.Location = new System.Drawing.Point(384, 40);
            this.listviewOdbory.MultiSelect = false;
            this.listviewOdbory.Name = "listviewOdbory";
            this.listviewOdbory.Size = new System.Drawing.Size(264, 336);
            this.listviewOdbory.TabIndex = 84;
            this.listviewOdbory.UseCompatibleStateImageBehavior = false;
            this.listviewOdbory.View = System.Windows.Forms.View.Details;
            this.listviewOdbory.SelectedIndexChanged += new System.EventHandler(this.listviewOdbory_SelectedIndexChanged);
            this.listviewOdbory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listviewOdbory_ItemCheck);
            // 
            // labelPriorita
            // 
            this.labelPriorita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPriorita.Location = new System.Drawing.Point(544, 384);
            this.labelPriorita.Name = "labelPriorita";
            this.labelPriorita.Size = new System.Drawing.Size(56, 24);
            this.labelPriorita.TabIndex = 85;
            this.labelPriorita.Text = "Priorita:";
            this.labelPriorita.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPriorita.Visible = false;
            // 
            // numPriorita
            // 
            this.numPriorita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numPriorita.Location = new System.Drawing.Point(608, 384);
            this.numPriorita.Name = "numPriorita";
            this.numPriorita.Size = new System.Drawing.Size(40, 20);
            this.numPriorita.TabIndex = 86;
            this.numPriorita.Visible = false;
            this.numPriorita.ValueChanged += new System.EventHandler(this.numPriorita_ValueChanged);
            this.numPriorita.Validated += new System.EventHandler(this.numPriorita_Validated);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Location = new System.Drawing.Point(304, 16);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(64, 23);
            this.linkPomoc.TabIndex = 87;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // linkPomocOdbory
            // 
            this.linkPomocOdbory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomocOdbory.Location = new System.Drawing.Point(384, 384);
            this.linkPomocOdbory.Name = "linkPomocOdbory";
            this.linkPomocOdbory.Size = new System.Drawing.Size(168, 23);
            this.linkPomocOdbory.TabIndex = 88;
            this.linkPomocOdbory.TabStop = true;
            this.linkPomocOdbory.Text = "Ako nastaviť odbory a prioritu?";
            this.linkPomocOdbory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPomocOdbory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocOdbory_LinkClicked);
            // 
            // radioHlavnyPredmet
            // 
            this.radioHlavnyPredmet.Location = new System.Drawing.Point(16, 40);
            this.radioHlavnyPredmet.Name = "radioHlavnyPredmet";
            this.radioHlavnyPredmet.Size = new System.Drawing.Size(128, 16);
            this.radioHlavnyPredmet.TabIndex = 4;
            this.radioHlavnyPredmet.Text = "Hlavný predmet";
            this.radioHlavnyPredmet.Visible = false;
            this.radioHlavnyPredmet.CheckedChanged += new System.EventHandler(this.predmet_CheckedChanged);
            // 
            // radioObligatnyPredmet
            // 
            this.radioObligatnyPredmet.Location = new System.Drawing.Point(16, 56);
            this.radioObligatnyPredmet.Name = "radioObligatnyPredmet";
            this.radioObligatnyPredmet.Size = new System.Drawing.Size(128, 16);
            this.radioObligatnyPredmet.TabIndex = 6;
            this.radioObligatnyPredmet.Text = "Obligátny nástroj";
            this.radioObligatnyPredmet.Visible = false;
            this.radioObligatnyPredmet.CheckedChanged += new System.EventHandler(this.predmet_CheckedChanged);
            // 
            // radioPredmet
            // 
            this.radioPredmet.Checked = true;
            this.radioPredmet.Location = new System.Drawing.Point(16, 24);
            this.radioPredmet.Name = "radioPredmet";
            this.radioPredmet.Size = new System.Drawing.Size(128, 16);
            this.radioPredmet.TabIndex = 2;
            this.radioPredmet.TabStop = true;
            this.radioPredmet.Text = "Vyberte predmet:";
            this.radioPredmet.CheckedChanged += new System.EventHandler(this.predmet_CheckedChanged);
            // 
            // btnOznacOdznac
            // 
            this.btnOznacOdznac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOznacOdznac.Location = new System.Drawing.Point(624, 8);
            this.btnOznacOdznac.Name = "btnOznacOdznac";
            this.btnOznacOdznac.Size = new System.Drawing.Size(24, 24);
            this.btnOznacOdznac.TabIndex = 89;
            this.btnOznacOdznac.Text = "&V";
            this.btnOznacOdznac.Visible = false;
            this.btnOznacOdznac.Click += new System.EventHandler(this.btnOznacOdznac_Click);
            // 
            // groupPoradieNaVysvedceni
            // 
            this.groupPoradieNaVysvedceni.Controls.Add(this.numPoziciaDo);
            this.groupPoradieNaVysvedceni.Controls.Add(this.labelPoziciaDo);
            this.groupPoradieNaVysvedceni.Controls.Add(this.numPoziciaOd);
            this.groupPoradieNaVysvedceni.Controls.Add(this.numPozicia);
            this.groupPoradieNaVysvedceni.Controls.Add(this.radioPoziciaInterval);
            this.groupPoradieNaVysvedceni.Controls.Add(this.radioPoziciaKonkretna);
            this.groupPoradieNaVysvedceni.Controls.Add(this.radioPoziciaPrvaVolna);
            this.groupPoradieNaVysvedceni.Location = new System.Drawing.Point(16, 288);
            this.groupPoradieNaVysvedceni.Name = "groupPoradieNaVysvedceni";
            this.groupPoradieNaVysvedceni.Size = new System.Drawing.Size(360, 81);
            this.groupPoradieNaVysvedceni.TabIndex = 10;
            this.groupPoradieNaVysvedceni.TabStop = false;
            this.groupPoradieNaVysvedceni.Text = "Poradie na vysvedčení";
            // 
            // numPoziciaDo
            // 
            this.numPoziciaDo.Location = new System.Drawing.Point(312, 55);
            this.numPoziciaDo.Name = "numPoziciaDo";
            this.numPoziciaDo.Size = new System.Drawing.Size(40, 20);
            this.numPoziciaDo.TabIndex = 67;
            this.numPoziciaDo.ValueChanged += new System.EventHandler(this.numPozicia_ValueChanged);
            // 
            // labelPoziciaDo
            // 
            this.labelPoziciaDo.Location = new System.Drawing.Point(288, 57);
            this.labelPoziciaDo.Name = "labelPoziciaDo";
            this.labelPoziciaDo.Size = new System.Drawing.Size(24, 16);
            this.labelPoziciaDo.TabIndex = 66;
            this.labelPoziciaDo.Text = "do:";
            this.labelPoziciaDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPoziciaOd
            // 
            this.numPoziciaOd.Location = new System.Drawing.Point(240, 55);
            this.numPoziciaOd.Name = "numPoziciaOd";
            this.numPoziciaOd.Size = new System.Drawing.Size(40, 20);
            this.numPoziciaOd.TabIndex = 65;
            this.numPoziciaOd.ValueChanged += new System.EventHandler(this.numPozicia_ValueChanged);
            // 
            // numPozicia
            // 
            this.numPozicia.Location = new System.Drawing.Point(152, 34);
            this.numPozicia.Name = "numPozicia";
            this.numPozicia.Size = new System.Drawing.Size(40, 20);
            this.numPozicia.TabIndex = 64;
            this.numPozicia.ValueChanged += new System.EventHandler(this.numPozicia_ValueChanged);
            // 
            // radioPoziciaInterval
            // 
            this.radioPoziciaInterval.Location = new System.Drawing.Point(16, 57);
            this.radioPoziciaInterval.Name = "radioPoziciaInterval";
            this.radioPoziciaInterval.Size = new System.Drawing.Size(216, 16);
            this.radioPoziciaInterval.TabIndex = 63;
            this.radioPoziciaInterval.Text = "Pozícia podľa konkrétneho žiaka - od:";
            this.radioPoziciaInterval.CheckedChanged += new System.EventHandler(this.radioPozicia_CheckedChanged);
            // 
            // radioPoziciaKonkretna
            // 
            this.radioPoziciaKonkretna.Location = new System.Drawing.Point(16, 38);
            this.radioPoziciaKonkretna.Name = "radioPoziciaKonkretna";
            this.radioPoziciaKonkretna.Size = new System.Drawing.Size(128, 16);
            this.radioPoziciaKonkretna.TabIndex = 62;
            this.radioPoziciaKonkretna.Text = "Vždy na pozícii:";
            this.radioPoziciaKonkretna.CheckedChanged += new System.EventHandler(this.radioPozicia_CheckedChanged);
            // 
            // radioPoziciaPrvaVolna
            // 
            this.radioPoziciaPrvaVolna.Location = new System.Drawing.Point(16, 19);
            this.radioPoziciaPrvaVolna.Name = "radioPoziciaPrvaVolna";
            this.radioPoziciaPrvaVolna.Size = new System.Drawing.Size(168, 16);
            this.radioPoziciaPrvaVolna.TabIndex = 61;
            this.radioPoziciaPrvaVolna.Text = "Na prvej voľnej pozícii";
            this.radioPoziciaPrvaVolna.CheckedChanged += new System.EventHandler(this.radioPozicia_CheckedChanged);
            // 
            // groupTyp
            // 
            this.groupTyp.Controls.Add(this.radioTypNepovinny);
            this.groupTyp.Controls.Add(this.radioTypVolitelny);
            this.groupTyp.Controls.Add(this.radioTypPovinny);
            this.groupTyp.Location = new System.Drawing.Point(16, 102);
            this.groupTyp.Name = "groupTyp";
            this.groupTyp.Size = new System.Drawing.Size(360, 80);
            this.groupTyp.TabIndex = 4;
            this.groupTyp.TabStop = false;
            this.groupTyp.Text = "Na vysvedčení tlačiť medzi";
            // 
            // radioTypNepovinny
            // 
            this.radioTypNepovinny.Location = new System.Drawing.Point(16, 54);
            this.radioTypNepovinny.Name = "radioTypNepovinny";
            this.radioTypNepovinny.Size = new System.Drawing.Size(152, 17);
            this.radioTypNepovinny.TabIndex = 42;
            this.radioTypNepovinny.Text = "nepovinnými predmetmi";
            this.radioTypNepovinny.CheckedChanged += new System.EventHandler(this.radioTyp_CheckedChanged);
            // 
            // radioTypVolitelny
            // 
            this.radioTypVolitelny.Location = new System.Drawing.Point(16, 37);
            this.radioTypVolitelny.Name = "radioTypVolitelny";
            this.radioTypVolitelny.Size = new System.Drawing.Size(152, 17);
            this.radioTypVolitelny.TabIndex = 41;
            this.radioTypVolitelny.Text = "voliteľnými predmetmi";
            this.radioTypVolitelny.CheckedChanged += new System.EventHandler(this.radioTyp_CheckedChanged);
            // 
            // radioTypPovinny
            // 
            this.radioTypPovinny.Location = new System.Drawing.Point(16, 20);
            this.radioTypPovinny.Name = "radioTypPovinny";
            this.radioTypPovinny.Size = new System.Drawing.Size(152, 17);
            this.radioTypPovinny.TabIndex = 0;
            this.radioTypPovinny.Text = "povinnými predmetmi";
            this.radioTypPovinny.CheckedChanged += new System.EventHandler(this.radioTyp_CheckedChanged);
            // 
            // groupPredmet
            // 
            this.groupPredmet.Controls.Add(this.radioObligatnyPredmet);
            this.groupPredmet.Controls.Add(this.radioPredmet);
            this.groupPredmet.Controls.Add(this.comboPredmetName);
            this.groupPredmet.Controls.Add(this.radioHlavnyPredmet);
            this.groupPredmet.Location = new System.Drawing.Point(16, 16);
            this.groupPredmet.Name = "groupPredmet";
            this.groupPredmet.Size = new System.Drawing.Size(360, 80);
            this.groupPredmet.TabIndex = 2;
            this.groupPredmet.TabStop = false;
            this.groupPredmet.Text = "Predmet";
            // 
            // groupSposobHodnotenia
            // 
            this.groupSposobHodnotenia.Controls.Add(this.groupSposobHodnotenia2);
            this.groupSposobHodnotenia.Controls.Add(this.radioHodnotenieKlasifikacia1);
            this.groupSposobHodnotenia.Controls.Add(this.radioHodnotenieSlovne1);
            this.groupSposobHodnotenia.Controls.Add(this.labelPolrok1);
            this.groupSposobHodnotenia.Location = new System.Drawing.Point(200, 102);
            this.groupSposobHodnotenia.Name = "groupSposobHodnotenia";
            this.groupSposobHodnotenia.Size = new System.Drawing.Size(176, 80);
            this.groupSposobHodnotenia.TabIndex = 5;
            this.groupSposobHodnotenia.TabStop = false;
            this.groupSposobHodnotenia.Text = "Spôsob hodnotenia";
            this.groupSposobHodnotenia.Visible = false;
            // 
            // groupSposobHodnotenia2
            // 
            this.groupSposobHodnotenia2.Controls.Add(this.labelPolrok2);
            this.groupSposobHodnotenia2.Controls.Add(this.radioHodnotenieKlasifikacia2);
            this.groupSposobHodnotenia2.Controls.Add(this.radioHodnotenieSlovne2);
            this.groupSposobHodnotenia2.Location = new System.Drawing.Point(112, 0);
            this.groupSposobHodnotenia2.Name = "groupSposobHodnotenia2";
            this.groupSposobHodnotenia2.Size = new System.Drawing.Size(64, 80);
            this.groupSposobHodnotenia2.TabIndex = 4;
            this.groupSposobHodnotenia2.TabStop = false;
            this.groupSposobHodnotenia2.Visible = false;
            // 
            // labelPolrok2
            // 
            this.labelPolrok2.Location = new System.Drawing.Point(8, 16);
            this.labelPolrok2.Name = "labelPolrok2";
            this.labelPolrok2.Size = new System.Drawing.Size(48, 16);
            this.labelPolrok2.TabIndex = 4;
            this.labelPolrok2.Text = "2.polrok";
            // 
            // radioHodnotenieKlasifikacia2
            // 
            this.radioHodnotenieKlasifikacia2.Location = new System.Drawing.Point(8, 56);
            this.radioHodnotenieKlasifikacia2.Name = "radioHodnotenieKlasifikacia2";
            this.radioHodnotenieKlasifikacia2.Size = new System.Drawing.Size(48, 16);
            this.radioHodnotenieKlasifikacia2.TabIndex = 3;
            this.radioHodnotenieKlasifikacia2.Text = "klas.";
            // 
            // radioHodnotenieSlovne2
            // 
            this.radioHodnotenieSlovne2.Location = new System.Drawing.Point(8, 40);
            this.radioHodnotenieSlovne2.Name = "radioHodnotenieSlovne2";
            this.radioHodnotenieSlovne2.Size = new System.Drawing.Size(48, 16);
            this.radioHodnotenieSlovne2.TabIndex = 2;
            this.radioHodnotenieSlovne2.Text = "slov.";
            // 
            // radioHodnotenieKlasifikacia1
            // 
            this.radioHodnotenieKlasifikacia1.Location = new System.Drawing.Point(16, 48);
            this.radioHodnotenieKlasifikacia1.Name = "radioHodnotenieKlasifikacia1";
            this.radioHodnotenieKlasifikacia1.Size = new System.Drawing.Size(88, 16);
            this.radioHodnotenieKlasifikacia1.TabIndex = 1;
            this.radioHodnotenieKlasifikacia1.Text = "klasifikáciou";
            this.radioHodnotenieKlasifikacia1.CheckedChanged += new System.EventHandler(this.radioHodnotenieSlovne1_CheckedChanged);
            // 
            // radioHodnotenieSlovne1
            // 
            this.radioHodnotenieSlovne1.Location = new System.Drawing.Point(16, 24);
            this.radioHodnotenieSlovne1.Name = "radioHodnotenieSlovne1";
            this.radioHodnotenieSlovne1.Size = new System.Drawing.Size(88, 16);
            this.radioHodnotenieSlovne1.TabIndex = 0;
            this.radioHodnotenieSlovne1.Text = "slovne";
            this.radioHodnotenieSlovne1.CheckedChanged += new System.EventHandler(this.radioHodnotenieSlovne1_CheckedChanged);
            // 
            // labelPolrok1
            // 
            this.labelPolrok1.Location = new System.Drawing.Point(16, 16);
            this.labelPolrok1.Name = "labelPolrok1";
            this.labelPolrok1.Size = new System.Drawing.Size(48, 16);
            this.labelPolrok1.TabIndex = 5;
            this.labelPolrok1.Text = "1.polrok";
            this.labelPolrok1.Visible = false;
            // 
            // buttonPolrok12
            // 
            this.buttonPolrok12.Location = new System.Drawing.Point(328, 110);
            this.buttonPolrok12.Name = "buttonPolrok12";
            this.buttonPolrok12.Size = new System.Drawing.Size(40, 23);
            this.buttonPolrok12.TabIndex = 90;
            this.buttonPolrok12.Text = "1./2.";
            this.buttonPolrok12.Click += new System.EventHandler(this.buttonPolrok12_Click);
            // 
            // btnOKdalsi
            // 
            this.btnOKdalsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKdalsi.Location = new System.Drawing.Point(109, 376);
            this.btnOKdalsi.Name = "btnOKdalsi";
            this.btnOKdalsi.Size = new System.Drawing.Size(71, 24);
            this.btnOKdalsi.TabIndex = 91;
            this.btnOKdalsi.Text = "O&K a ďalší";
            this.btnOKdalsi.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // checkSkolskyVzdelavaciProgram
            // 
            this.checkSkolskyVzdelavaciProgram.Location = new System.Drawing.Point(31, 269);
            this.checkSkolskyVzdelavaciProgram.Name = "checkSkolskyVzdelavaciProgram";
            this.checkSkolskyVzdelavaciProgram.Size = new System.Drawing.Size(345, 20);
            this.checkSkolskyVzdelavaciProgram.TabIndex = 7;
            this.checkSkolskyVzdelavaciProgram.Text = "Tlačiť na vysvedčení v časti Školský vzdelávací program";
            this.checkSkolskyVzdelavaciProgram.UseVisualStyleBackColor = true;
            // 
            // groupPolroky
            // 
            this.groupPolroky.Controls.Add(this.radioPolrok2);
            this.groupPolroky.Controls.Add(this.radioPolrok1);
            this.groupPolroky.Controls.Add(this.radioPolrok12);
            this.groupPolroky.Location = new System.Drawing.Point(16, 186);
            this.groupPolroky.Name = "groupPolroky";
            this.groupPolroky.Size = new System.Drawing.Size(360, 80);
            this.groupPolroky.TabIndex = 6;
            this.groupPolroky.TabStop = false;
            this.groupPolroky.Text = "Predmet sa vyučuje a hodnotí";
            // 
            // radioPolrok2
            // 
            this.radioPolrok2.Location = new System.Drawing.Point(16, 56);
            this.radioPolrok2.Name = "radioPolrok2";
            this.radioPolrok2.Size = new System.Drawing.Size(176, 17);
            this.radioPolrok2.TabIndex = 44;
            this.radioPolrok2.Text = "iba druhý polrok";
            this.radioPolrok2.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // radioPolrok1
            // 
            this.radioPolrok1.Location = new System.Drawing.Point(16, 37);
            this.radioPolrok1.Name = "radioPolrok1";
            this.radioPolrok1.Size = new System.Drawing.Size(176, 17);
            this.radioPolrok1.TabIndex = 43;
            this.radioPolrok1.Text = "iba prvý polrok";
            this.radioPolrok1.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // radioPolrok12
            // 
            this.radioPolrok12.Location = new System.Drawing.Point(16, 18);
            this.radioPolrok12.Name = "radioPolrok12";
            this.radioPolrok12.Size = new System.Drawing.Size(176, 17);
            this.radioPolrok12.TabIndex = 42;
            this.radioPolrok12.Text = "počas celého školského roku";
            this.radioPolrok12.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // TriedaPredmetEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 414);
            this.Controls.Add(this.groupPolroky);
            this.Controls.Add(this.checkSkolskyVzdelavaciProgram);
            this.Controls.Add(this.btnOKdalsi);
            this.Controls.Add(this.buttonPolrok12);
            this.Controls.Add(this.groupSposobHodnotenia);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.groupPredmet);
            this.Controls.Add(this.groupTyp);
            this.Controls.Add(this.groupPoradieNaVysvedceni);
            this.Controls.Add(this.btnOznacOdznac);
            this.Controls.Add(this.linkPomocOdbory);
            this.Controls.Add(this.numPriorita);
            this.Controls.Add(this.labelPriorita);
            this.Controls.Add(this.listviewOdbory);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnOdbory);
            this.Controls.Add(this.btnZrusit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelPopis);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(390, 300);
            this.Name = "TriedaPredmetEdit";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Predmety vybranej triedy";
            this.Load += new System.EventHandler(this.TriedaPredmetEdit_Load);
            this.Resize += new System.EventHandler(this.TriedaPredmetEdit_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriorita)).EndInit();
            this.groupPoradieNaVysvedceni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPoziciaDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPoziciaOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPozicia)).EndInit();
            this.groupTyp.ResumeLayout(false);
            this.groupPredmet.ResumeLayout(false);
            this.groupPredmet.PerformLayout();
            this.groupSposobHodnotenia.ResumeLayout(false);
            this.groupSposobHodnotenia2.ResumeLayout(false);
            this.groupPolroky.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Validates the form and writes it into m_TrPr. Each failed check shows a message and
        /// returns with the dialog still open; success sets DialogResult.OK and closes.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Only the second OK button requires CheckRegistration2011 to succeed.
            if (sender == btnOKdalsi && !m_Form.CheckRegistration2011(this)) {
                return;
            }
            int predmetID = 0;
            if (radioPredmet.Checked) {
                if (comboPredmetName.Value == null || comboPredmetName.Value.ToString() == "") {
                    evberaMessageBox.Show(this, "Nezvolili ste žiaden predmet.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                    return;
                }
                // The cast requires the combo's value member to be an int subject ID.
                predmetID = (int)comboPredmetName.Value;
            } else if (radioHlavnyPredmet.Checked) {
                predmetID = Const.PREDMET_HLAVNY_ID;
            } else if (radioObligatnyPredmet.Checked) {
                predmetID = Const.PREDMET_OBLIGATNY_ID;
            }
            // With no subject radio checked, predmetID stays 0 and the method returns without a
            // message.
            if (predmetID == 0) {
                return;
            }

            if (!radioTypPovinny.Checked && !radioTypVolitelny.Checked && !radioTypNepovinny.Checked)
            {
                evberaMessageBox.Show(this, "Nezvolili ste typ predmetu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }

            // The position and, a few lines below, the school-programme flag are written before
            // the duplicate checks, so they stay changed in m_TrPr even if a later check returns.
            if (radioPoziciaPrvaVolna.Checked) {
                m_TrPr.NaPrvejVolnejPozicii = true;
            } else if (radioPoziciaKonkretna.Checked) {
                m_TrPr.PoradieNaVysvedOd = (int)numPozicia.Value;
                m_TrPr.PoradieNaVysvedDo = 0;
            } else if (radioPoziciaInterval.Checked) {
                m_TrPr.PoradieNaVysvedOd = (int)numPoziciaOd.Value;
                m_TrPr.PoradieNaVysvedDo = (int)numPoziciaDo.Value;
            }
            
            xTrPr.PredmetTyp selTyp = xTrPr.PredmetTyp.TypNedefinovany;
            if (radioTypPovinny.Checked) {
                selTyp = xTrPr.PredmetTyp.TypPovinny;
            } else if (radioTypVolitelny.Checked) {
                selTyp = xTrPr.PredmetTyp.TypVolitelny;
            } else if (radioTypNepovinny.Checked) {
                selTyp = xTrPr.PredmetTyp.TypNepovinny;
            } else {
                selTyp = xTrPr.PredmetTyp.TypPovinny;
            }
            m_TrPr.SkolskyVzdelavaciProgram = checkSkolskyVzdelavaciProgram.Checked;

            if (predmetID == Const.PREDMET_SPRAVANIE_ID)
            {
                evberaMessageBox.Show(this, "Správanie sa pridáva do zoznamu " +
                    "predmetov automaticky, nie je potrebné ho pridávať ručne.",
                    "evbeRa Agenda - Oznam");

                return;
            }
            // A new subject must not already exist in the chosen type. Keeping the same subject
            // and changing only its type is checked too. Example: moving a subject from compulsory
            // to optional is refused when the class already lists it as optional.
            if (predmetID != m_OldPredmetID) {
                if ( m_TrPrList.Exists(predmetID, selTyp))
                {
                    evberaMessageBox.Show(this, "Tento predmet je už zadaný pre túto triedu. Trieda môže mať predmet na vysvedčení iba raz.",
                        "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                    return;
                }
            } else if (selTyp != m_OldPredmetTyp && m_TrPrList.Exists(predmetID, selTyp)) {
                evberaMessageBox.Show(this, "Tento predmet je už zadaný pre túto triedu vo zvolenom type. Zvoľte prosím iný typ predmetu (povinný, voliteľný, nepovinný).",
                    "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }
            m_TrPr.PredmetID = predmetID;
            m_TrPr.TypID = selTyp;

            // The list has items only after btnOdbory_Click has run, so odbory are rewritten only
            // when that panel was opened. ClearOdbory runs first, and odbory are added back only
            // in the cases tested below.
            if (m_TriedaPredmety.pouzivajuSaOdbory && listviewOdbory.Items.Count > 0) {
                m_TrPr.ClearOdbory();
                bool bSetOdbory = false;
                // If every odbor is checked and every priority in the working table is 0, nothing
                // is added back and m_TrPr keeps no odbory. Example: 3 of 3 checked with all
                // priorities 0 leaves it empty, while 2 of 3 checked adds those 2.
                if (listviewOdbory.Items.Count != listviewOdbory.CheckedItems.Count) {
                    bSetOdbory = true;
                } else {
                    foreach (int priorita in m_odbor2priorita.Values) {
                        if (priorita != 0) {
                            bSetOdbory = true;
                            break;
                        }
                    }
                }

                if (bSetOdbory) {
                    for (int i = 0; i < listviewOdbory.CheckedItems.Count; ++i) {
                        int odborID = (int)listviewOdbory.CheckedItems[i].Tag;
                        // An odbor that was never given a priority is stored with priority 0.
                        int priorita = m_odbor2priorita.ContainsKey(odborID) ? (int)m_odbor2priorita[odborID] : 0;
                        m_TrPr.AddOdbor(odborID, priorita);
                    }
                }
            }
            // The evaluation mode is saved only when the group is enabled, which the constructor
            // prevents when m_reg2009cached is false.
            if (groupSposobHodnotenia.Enabled && m_TriedaPredmety.pouzivaSaKombinovaneHodnotenie) {
                m_TrPr.SlovneHodnotenie1 = radioHodnotenieSlovne1.Checked;
                m_TrPr.SlovneHodnotenie2 = radioHodnotenieSlovne2.Checked;
            }

            if (groupPolroky.Enabled) {
                if (radioPolrok12.Checked) {
                    m_TrPr.polrokOd = 1;
                    m_TrPr.polrokDo = 2;
                } else if (radioPolrok1.Checked) {
                    m_TrPr.polrokOd = 1;
                    m_TrPr.polrokDo = 1;
                } else if (radioPolrok2.Checked) {
                    m_TrPr.polrokOd = 2;
                    m_TrPr.polrokDo = 2;
                }
            }
            if (sender == btnOKdalsi) {
                OKaDalsi = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

		private void btnZrusit_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

        /// <summary>
        /// Fills the right-hand panel with odbory and widens the form. An odbor is listed when
        /// m_TrPr lists it in MaOdborSpecialneZvoleny, when it is the class's own odbor, or when a
        /// student of the class in the current year has it. Without a class row, every odbor
        /// qualifies.
        /// </summary>
        private void btnOdbory_Click(object sender, System.EventArgs e)
        {
            btnOdbory.Visible = false;
            btnOznacOdznac.Visible = true;
            listviewOdbory.BeginUpdate();
            listviewOdbory.Columns.Clear();
            listviewOdbory.Columns.Add("Odbor a zameranie", 200, HorizontalAlignment.Left);
            listviewOdbory.Columns.Add("Priorita", 44, HorizontalAlignment.Right);
            listviewOdbory.Items.Clear();
            MainDataSet.StudentRow[] students = null;
            // Rows are sorted by Kod, p_zameranie_kod, Nazov and p_zameranie, and this order
            // carries through to the list.
            MainDataSet.OdborRow[] odbory = (MainDataSet.OdborRow[])m_Form.GetDataSet().Odbor.Select(null, "Kod,p_zameranie_kod,Nazov,p_zameranie");
            ArrayList odborList = new ArrayList();
            foreach (MainDataSet.OdborRow odbor in odbory) {
                bool uzObsahujeAspon1Zaka = false;
                if (m_TrPr.MaOdborSpecialneZvoleny(odbor.OdborID)) {
                    uzObsahujeAspon1Zaka = true;
                } else if (m_TriedaPredmety.m_TriedaRow != null) {
                    if (!m_TriedaPredmety.m_TriedaRow.IsOdborIDNull() && m_TriedaPredmety.m_TriedaRow.OdborID == odbor.OdborID) {
                        uzObsahujeAspon1Zaka = true;
                    } else {    // najprv sa kontroluje odbor triedy, až následne odbory žiakov
                        // The class's students are fetched once, on the first odbor that needs
                        // them, and reused for the rest.
                        if (students == null) {
                            students = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + m_TriedaPredmety.m_TriedaRow.TriedaID + " and YearID=" + m_Form.m_CurrentYear);
                        }
                        foreach (MainDataSet.StudentRow stu in students) {
                            if (!stu.IsOdborIDNull() && stu.OdborID == odbor.OdborID) {
                                uzObsahujeAspon1Zaka = true;
                                break;
                            }
                        }
                    }
                } else {
                    uzObsahujeAspon1Zaka = true;
                }
                if (uzObsahujeAspon1Zaka) {
                    odborList.Add(odbor);
                }
            }
            
            {
                // When no odbor qualifies, odbory still holds the full sorted array, so the list
                // then shows every odbor.
                if (odborList.Count > 0) {
                    odbory = new MainDataSet.OdborRow[odborList.Count];

                    for (int i = 0; i < odborList.Count; ++i) {
                       odbory[i] = (MainDataSet.OdborRow)odborList[i];
                    }
                }
                foreach (MainDataSet.OdborRow odbor in odbory) {
                    System.Windows.Forms.ListViewItem item;
                    item = listviewOdbory.Items.Add(m_Form.m_DataFormat.GetOdborZameranieString(odbor));
                    // Items are checked from the stored odbory, not from the working table. A
                    // priority of 0, or any unchecked item, shows an empty priority cell.
                    item.Checked = m_TrPr.MaOdbor(odbor.OdborID);
                    string priorita = item.Checked ? m_TrPr.GetPrioritaOdboru(odbor.OdborID).ToString() : "";
                    item.SubItems.Add(priorita == "0" ? "" : priorita);
                    // The Tag holds the OdborID that the priority handlers and btnOK_Click cast
                    // back to int.
                    item.Tag = odbor.OdborID;
                }
                listviewOdbory.EndUpdate();
                Width = m_originalWidth;
                labelPriorita.Visible = true;
                numPriorita.Visible = true;
                // Checking items above can raise ItemCheck, and through ukazujPrioritu that may
                // enable these controls, so they are disabled again until an item is selected.
                labelPriorita.Enabled = false;
                numPriorita.Enabled = false;
                TriedaPredmetEdit_Resize(null, null);
            }
        }

        /// <summary>
        /// Enables the priority controls and returns whether they are usable. This happens only
        /// when the subject is placed at the first free position and either an item is being
        /// checked (jeChecked) or the selected item is checked. A true result with jeChecked false
        /// therefore guarantees that SelectedItems[0] exists.
        /// </summary>
        private bool ukazujPrioritu(bool jeChecked)
        {
            bool bUkazujPrioritu = false;

            if (radioPoziciaPrvaVolna.Checked) 
            {
                if (jeChecked) {
                    bUkazujPrioritu = true;
                } else if (listviewOdbory.SelectedItems.Count > 0 && listviewOdbory.SelectedItems[0].Checked) {
                    bUkazujPrioritu = true;
                }
            }

            labelPriorita.Enabled = bUkazujPrioritu;
            numPriorita.Enabled = bUkazujPrioritu;
            return bUkazujPrioritu;
        }

        private void listviewOdbory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Loads the selected odbor's priority into the spinner. The ValueChanged event this
            // raises finds the same value and writes nothing.
            if (ukazujPrioritu(false)) {
                int odborID = (int)listviewOdbory.SelectedItems[0].Tag;
                int priorita = m_odbor2priorita.ContainsKey(odborID) ? (int)m_odbor2priorita[odborID] : 0;
                numPriorita.Value = priorita;
            }
        }

        /// <summary>
        /// Stores a changed priority in the working table and shows it in the second column. The
        /// Hashtable indexer either adds or replaces the entry.
        /// </summary>
        private void numPriorita_ValueChanged(object sender, System.EventArgs e)
        {
            if (ukazujPrioritu(false)) {
                int odborID = (int)listviewOdbory.SelectedItems[0].Tag;
                int priorita = m_odbor2priorita.ContainsKey(odborID) ? (int)m_odbor2priorita[odborID] : 0;
                int newVal = (int)numPriorita.Value;
                if (priorita != newVal) {
                    m_odbor2priorita[odborID] = newVal;
                    listviewOdbory.SelectedItems[0].SubItems[1].Text = newVal.ToString();
                }
            }
        }

        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens help page 580 through the shared helper; the odbor link below uses page 1028.
            MainTools.Tools.UkazStrankuPomocSkolyOrg(580);
        }

        private void linkPomocOdbory_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1028);
        }

        private void numPriorita_Validated(object sender, System.EventArgs e)
        {
            // Runs the value handler again once the spinner is validated, so the value is stored
            // in the working table again after validation.
            numPriorita_ValueChanged(sender, e);
        }

        private void predmet_CheckedChanged(object sender, System.EventArgs e)
        {
            // The combo is usable only for an ordinary subject; the two special choices ignore it.
            comboPredmetName.Enabled = radioPredmet.Checked;
        }

        private void btnOznacOdznac_Click(object sender, System.EventArgs e)
        {
            // Toggles all odbory when CheckRegistration2008 succeeds. If any item is unchecked,
            // all are checked; if all are checked, all are cleared. Example: 2 of 5 checked
            // becomes 5 of 5, and 5 of 5 becomes 0.
            if (!m_Form.CheckRegistration2008(this)) { return; }
            if (listviewOdbory.Items.Count != listviewOdbory.CheckedItems.Count) {
                foreach (ListViewItem item in listviewOdbory.Items) {
                    item.Checked = true;
                }
            } else {
                foreach (ListViewItem item in listviewOdbory.Items) {
                    item.Checked = false;
                }
            } 
        }

        private void TriedaPredmetEdit_Load(object sender, System.EventArgs e)
        {
            // With no subject chosen yet and m_reg2011cached set, the subject list drops open as
            // soon as the form loads.
            if (MainForm.m_reg2011cached) {
                if (comboPredmetName.Value == null || comboPredmetName.Value == System.DBNull.Value) {
                    if (!radioHlavnyPredmet.Checked && !radioObligatnyPredmet.Checked) {
                        comboPredmetName.DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the priority spinner 16 px from the right edge and 10 px from the bottom of the
        /// client area, with its label 10 px to its left. btnOdbory_Click also calls this directly
        /// after changing the width.
        /// </summary>
        private void TriedaPredmetEdit_Resize(object sender, System.EventArgs e)
        {
            numPriorita.Left = this.ClientSize.Width - 16 - numPriorita.Width;
            numPriorita.Top = this.ClientSize.Height - 10 - numPriorita.Height;
            labelPriorita.Left = numPriorita.Left - labelPriorita.Width - 10;
            labelPriorita.Top = numPriorita.Top;
        }

        private void radioTyp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires for both the radio being unchecked and the one being checked. FillComboPoradie
            // runs first so that a non-compulsory type resets the position to first free before
            // the enabled states are recalculated.
            FillComboPoradie();
            UpdateGroupPozicia();
        }

        /// <summary>
        /// A fixed position or an interval is offered only for the compulsory type, and the
        /// interval also requires m_reg2009cached. Each spinner is enabled only while its own radio
        /// is checked.
        /// </summary>
        private void UpdateGroupPozicia()
        {
            numPozicia.Enabled = radioPoziciaKonkretna.Checked;
            radioPoziciaKonkretna.Enabled = radioTypPovinny.Checked;
            radioPoziciaInterval.Enabled = radioTypPovinny.Checked && MainForm.m_reg2009cached;
            numPoziciaOd.Enabled = radioPoziciaInterval.Checked;
            numPoziciaDo.Enabled = radioPoziciaInterval.Checked;
        }

        private void radioPozicia_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateGroupPozicia();
        }

        /// <summary>
        /// Keeps the interval from exceeding its end. The single-position spinner copies its value
        /// into both bounds. Raising Od above Do pulls Do up, and lowering Do below Od pulls Od
        /// down. Example: with 4–6, setting Od to 8 gives 8–8.
        /// </summary>
        private void numPozicia_ValueChanged(object sender, System.EventArgs e)
        {
            if (sender == numPozicia) {
                numPoziciaOd.Value = numPoziciaDo.Value = numPozicia.Value;
            } else if (sender == numPoziciaOd) {
                if (numPoziciaDo.Value < numPoziciaOd.Value) {
                    numPoziciaDo.Value = numPoziciaOd.Value;
                }
            } else if (sender == numPoziciaDo) {
                if (numPoziciaDo.Value < numPoziciaOd.Value) {
                    numPoziciaOd.Value = numPoziciaDo.Value;
                }
            }
        }

        /// <summary>
        /// Switches to separate columns for the two semesters by showing the semester-2 group,
        /// lining the semester-1 radios up with its rows and hiding the 1./2. button.
        /// </summary>
        private void NachystajPolrok12()
        {
            buttonPolrok12.Visible = false;
            groupSposobHodnotenia2.Visible = true;
            radioHodnotenieSlovne1.Top = radioHodnotenieSlovne2.Top;
            radioHodnotenieKlasifikacia1.Top = radioHodnotenieKlasifikacia2.Top;
            labelPolrok1.Visible = true;
        }

        private void buttonPolrok12_Click(object sender, System.EventArgs e)
        {
            NachystajPolrok12();
        }

        private void radioHodnotenieSlovne1_CheckedChanged(object sender, System.EventArgs e)
        {
            // While the semester-2 column is hidden, semester 2 mirrors semester 1, so btnOK_Click
            // saves the same mode for both semesters.
            if (!groupSposobHodnotenia2.Visible) {
                radioHodnotenieSlovne2.Checked = radioHodnotenieSlovne1.Checked;
                radioHodnotenieKlasifikacia2.Checked = radioHodnotenieKlasifikacia1.Checked;
            }
        }

        private void listviewOdbory_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // Only checking an item is handled here, enabling the priority controls.
            if (e.NewValue == CheckState.Checked) {
                ukazujPrioritu(true);
            }
        }

        /// <summary>
        /// Reacts only after loading and only when a single-semester radio becomes checked. If
        /// CheckRegistration2012 fails, or the answer to the question is anything other than Yes,
        /// the choice reverts to the whole year. The reverting assignments re-enter this handler
        /// but take no action there, because radioPolrok12 is ignored and the unchecked radios fail
        /// the Checked test.
        /// </summary>
        private void radioPolrok_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bBindingsSet) return;
            if (sender == radioPolrok1 || sender == radioPolrok2) {
                if (((RadioButton)sender).Checked) {
                    if (!m_Form.CheckRegistration2012(this)) {
                        radioPolrok1.Checked = false;
                        radioPolrok2.Checked = false;
                        radioPolrok12.Checked = true;
                        return;
                    }
                    if (evberaMessageBox.Show(this, "Chcete naozaj nastaviť zvolenému predmetu, že je vyučovaný a hodnotený iba počas jedného polroku?", 
                        "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    {
                        radioPolrok1.Checked = false;
                        radioPolrok2.Checked = false;
                        radioPolrok12.Checked = true;
                    }
                }
            } 
        }

        /// <summary>
        /// Hides the position group, the special subject radios, the odbor button and help link,
        /// the school-programme checkbox, listOdbory and the priority spinner. Edit and SetBindings
        /// can make the special radios visible again, so this only holds if it is called after
        /// Edit.
        /// </summary>
        public void SchovajPreSkupinu() {
            groupPoradieNaVysvedceni.Visible = false;
            radioHlavnyPredmet.Visible = false;
            radioObligatnyPredmet.Visible = false;
            btnOdbory.Visible = false;
            checkSkolskyVzdelavaciProgram.Visible = false;
            linkPomocOdbory.Visible = false;
            listOdbory.Visible = false;
            numPriorita.Visible = false;
        }
	}
}

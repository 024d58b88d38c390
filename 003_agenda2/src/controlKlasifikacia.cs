/*
 * Collects the options for classification and attendance reports through one user control and
 * returns them to callers as properties. The report kind is chosen with one of eleven radio
 * buttons. The four half-year radios live in a different group box from the other seven. Because
 * WinForms only makes radio buttons exclusive within one container, the handlers clear the other
 * group by hand. Each change then ends in UpdatePolrokyCheckboxy, which enables the dependent
 * options from the current Klasifikacia. The list of chosen disciplinary-measure descriptions and
 * the sort-key table are static, so every instance of the control shares them.
 */
namespace agenda2
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MainTools;
	using System.Text;
	using System.Data;
	using Janus.Windows.GridEX.EditControls;
	using Janus.Windows.CalendarCombo;

	public class controlKlasifikacia : System.Windows.Forms.UserControl
	{
		public MainForm m_Form;
		private System.Windows.Forms.ComboBox comboObdobie;
		private System.Windows.Forms.Label labelObdobie;
		private System.Windows.Forms.RadioButton radioKlasifikaciaZiaci;
		private System.Windows.Forms.RadioButton radioKlasifikaciaPredmet;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmet;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOdbor;
		private System.Windows.Forms.CheckBox checkKlasifikaciaIbaOdbor;
		private System.Windows.Forms.CheckBox checkPocetZnamokVTriede;
		private System.Windows.Forms.CheckBox checkAjUcitelovNaPredmet;
		private System.Windows.Forms.GroupBox groupBoxReport2D;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioPolrok1;
		private System.Windows.Forms.RadioButton radioPolrok2;
		private System.Windows.Forms.RadioButton radioPolrok0;
		private System.Windows.Forms.RadioButton radioPolrok12;
		private System.Windows.Forms.CheckBox checkRocnik;
		private System.Windows.Forms.CheckBox checkVychovneOpatrenia;
		private System.Windows.Forms.CheckBox checkPodlaKatalogu;
		private System.Windows.Forms.CheckBox checkPercentaProspechu;
		private System.Windows.Forms.CheckBox checkInfoOkraj;
		private System.Windows.Forms.TextBox textInfoOkraj;
		private System.Windows.Forms.CheckBox checkDochadzkaPrax;
		private System.Windows.Forms.RadioButton radioKlasifikaciaTriedy;
		private System.Windows.Forms.RadioButton radioDochadzkaPredmetTriedy;
		private System.Windows.Forms.CheckBox checkIbaSkratkyPredmetov;
		private System.Windows.Forms.RadioButton radioDochadzkaTried;
		private System.Windows.Forms.CheckBox checkAjZnamkyIneMesiace;
        private Button btnVychovneOpatreniaDetail;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private ComboBox comboUsporiadatPodla;
        private Label labelUsporiadatPodla;
        private CheckBox checkPredmetyAbecedne;
        private RadioButton radioDochadzkaPredmetZiaci;
        private ComboBox comboPriebezneDetail;
        private RadioButton radioKlasifikaciaPriebezne;
        private LinkLabel linkPomoc;
        private CheckBox checkPriebezneAjUzavretaZnamka;

		public controlKlasifikacia(MainForm aForm)
		{

            // m_printLogPopisy is static, so only the first instance seeds these defaults. Later
            // instances keep whatever the Detail dialog or the ArchivPopisy setter stored.
            if (m_printLogPopisy == null)
            {
                string[] popisy = { "Pochvala riaditeľom",
                    "Pochvala triednym",
                    "Pokarhanie riaditeľom",
                    "Pokarhanie triednym",
                    "Napomienka" };
                // na zaciatku sa vyplnia default hodnoty
                m_printLogPopisy = new ArrayList();
                foreach (string p in popisy)
                {
                    m_printLogPopisy.Add(p);
                }
            }

			m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			comboObdobie.BeginUpdate();
            // Adds one item per row of m_Kategorie. ObdobieInt later searches column 1 of the same
            // array for the selected code.
            for (int i=0; i < ZnamkyDataGrid.m_Kategorie.GetLength(0); i++)
            {
                comboObdobie.Items.Add(new ComboItem(ZnamkyDataGrid.m_Kategorie[i, 1],
                    ZnamkyDataGrid.m_Kategorie[i, 0]));
            }
			comboObdobie.EndUpdate();

            comboUsporiadatPodla.BeginUpdate();
            // The items are added from this array rather than by enumerating the Hashtable,
            // because Hashtable order is unspecified. Index 0, the empty key, is the ordering by
            // class.
            string[] usporLabels = { "", "Prospech->{polrok}->priemer",
                "Dochadzka->ZamZiak_{polrok}", "Dochadzka->OspZiak_{polrok}", 
                "Dochadzka->NeospZiak_{polrok}" };
            foreach (string u in usporLabels)
            {
                comboUsporiadatPodla.Items.Add(new ComboItem(u, (string)UsporiadatPodlaHashtable()[u]));
            }
            comboUsporiadatPodla.EndUpdate();
            comboUsporiadatPodla.SelectedIndex = 0;

            comboPriebezneDetail.BeginUpdate();
            // Each item carries the enum value as an int, and PriebezneDetail casts it back.
            comboPriebezneDetail.Items.Add(new ComboItem((int)EnumPriebezne.ZnamkyPriemery, "Známky a priemery"));
            comboPriebezneDetail.Items.Add(new ComboItem((int)EnumPriebezne.Priemery, "Priemery"));
            comboPriebezneDetail.Items.Add(new ComboItem((int)EnumPriebezne.Znamky, "Známky"));
            comboPriebezneDetail.SelectedIndex = 0;
            comboPriebezneDetail.EndUpdate();

            // Checking radioKlasifikaciaZiaci fires its handler, which already runs
            // UpdatePolrokyCheckboxy once. Setting Obdobie fires
            // comboObdobie_SelectedIndexChanged. "V1" skips the registration check there.
            Klasifikacia = EnumKlasifikacia.Ziaci;
			Obdobie = "V1";

			m_Form.m_DataManag.FillCombo("", "cbPredmet", comboPredmet);
			m_Form.m_DataManag.FillCombo("", "cbOdbor", comboOdbor);
			// Both combos stay disabled until their radio button or check box turns them on.
			this.comboPredmet.Enabled = false;
			this.comboOdbor.Enabled = false;

            // Prefilled with a date value, but InfoOkraj only returns it after checkInfoOkraj is
            // checked.
            textInfoOkraj.Text = DataProp.GetDatumPropertyValue(DateTime.Now, "datum");

            checkDochadzkaPrax.Visible = m_Form.m_DataFormat.PouzivaSaPrax();
            
            DataFormat.InitPreferencie(m_Form);
            // The two per-subject attendance reports are hidden unless the preference is on.
            radioDochadzkaPredmetTriedy.Visible = DataFormat.pref_dochadzka_predmet_id;
            radioDochadzkaPredmetZiaci.Visible = DataFormat.pref_dochadzka_predmet_id;

            radioDochadzkaPredmetZiaci.Enabled = MainForm.m_reg2010cached;

            checkDochadzkaPrax.Visible = m_Form.m_DataFormat.PouzivaSaPrax();
            // Clearing the box keeps it from staying checked while hidden. The dochadzkaPrax
            // getter also returns false for a hidden box.
            if (!m_Form.m_DataFormat.PouzivaSaPrax())
            {
                checkDochadzkaPrax.Checked = false;
            }

            // Final recompute, after every radio and combo has its starting state.
            UpdatePolrokyCheckboxy();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches handlers before the base disposal, so no handler runs against controls
				// that are being torn down.
				comboObdobie.SelectedIndexChanged -= new EventHandler(comboObdobie_SelectedIndexChanged);

                radioKlasifikaciaZiaci.CheckedChanged -= new EventHandler(radioKlasifikaciaZiaci_CheckedChanged);
                radioKlasifikaciaPriebezne.CheckedChanged -= new EventHandler(radioKlasifikaciaPriebezne_CheckedChanged);
                radioKlasifikaciaTriedy.CheckedChanged -= new EventHandler(radioKlasifikaciaTriedy_CheckedChanged);

                checkVychovneOpatrenia.CheckedChanged -= new EventHandler(checkVychovneOpatrenia_CheckedChanged);

                linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);

				if( components != null )
				{
					// The two Janus combos are released through AgendaDialog.DisposeCombo, and
					// only in the same branch as components.
					AgendaDialog.DisposeCombo(comboPredmet);
					AgendaDialog.DisposeCombo(comboOdbor);
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlKlasifikacia));
            Janus.Windows.GridEX.GridEXLayout comboOdbor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.comboObdobie = new System.Windows.Forms.ComboBox();
            this.radioKlasifikaciaZiaci = new System.Windows.Forms.RadioButton();
            this.radioKlasifikaciaTriedy = new System.Windows.Forms.RadioButton();
            this.labelObdobie = new System.Windows.Forms.Label();
            this.radioKlasifikaciaPredmet = new System.Windows.Forms.RadioButton();
            this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.comboOdbor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.checkKlasifikaciaIbaOdbor = new System.Windows.Forms.CheckBox();
            this.checkPocetZnamokVTriede = new System.Windows.Forms.CheckBox();
            this.checkAjUcitelovNaPredmet = new System.Windows.Forms.CheckBox();
            this.groupBoxReport2D = new System.Windows.Forms.GroupBox();
            this.labelUsporiadatPodla = new System.Windows.Forms.Label();
            this.comboUsporiadatPodla = new System.Windows.Forms.ComboBox();
            this.btnVychovneOpatreniaDetail = new System.Windows.Forms.Button();
            this.checkDochadzkaPrax = new System.Windows.Forms.CheckBox();
            this.checkPercentaProspechu = new System.Windows.Forms.CheckBox();
            this.checkVychovneOpatrenia = new System.Windows.Forms.CheckBox();
            this.radioPolrok12 = new System.Windows.Forms.RadioButton();
            this.checkRocnik = new System.Windows.Forms.CheckBox();
            this.radioPolrok0 = new System.Windows.Forms.RadioButton();
            this.radioPolrok2 = new System.Windows.Forms.RadioButton();
            this.radioPolrok1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.radioDochadzkaPredmetZiaci = new System.Windows.Forms.RadioButton();
            this.checkPredmetyAbecedne = new System.Windows.Forms.CheckBox();
            this.checkAjZnamkyIneMesiace = new System.Windows.Forms.CheckBox();
            this.radioDochadzkaTried = new System.Windows.Forms.RadioButton();
            this.checkIbaSkratkyPredmetov = new System.Windows.Forms.CheckBox();
            this.radioDochadzkaPredmetTriedy = new System.Windows.Forms.RadioButton();
            this.textInfoOkraj = new System.Windows.Forms.TextBox();
            this.checkInfoOkraj = new System.Windows.Forms.CheckBox();
            this.checkPodlaKatalogu = new System.Windows.Forms.CheckBox();
            this.comboPriebezneDetail = new System.Windows.Forms.ComboBox();
            this.radioKlasifikaciaPriebezne = new System.Windows.Forms.RadioButton();
            this.checkPriebezneAjUzavretaZnamka = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOdbor)).BeginInit();
            this.groupBoxReport2D.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboObdobie
            // 
            this.comboObdobie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboObdobie.Location = new System.Drawing.Point(88, 21);
            this.comboObdobie.MaxDropDownItems = 20;
            this.comboObdobie.Name = "comboObdobie";
            this.comboObdobie.Size = new System.Drawing.Size(176, 21);
            this.comboObdobie.TabIndex = 0;
            this.comboObdobie.SelectedIndexChanged += new System.EventHandler(this.comboObdobie_SelectedIndexChanged);
            // 
            // radioKlasifikaciaZiaci
            // 
            this.radioKlasifikaciaZiaci.Location = new System.Drawing.Point(24, 47);
            this.radioKlasifikaciaZiaci.Name = "radioKlasifikaciaZiaci";
            this.radioKlasifikaciaZiaci.Size = new System.Drawing.Size(120, 16);
            this.radioKlasifikaciaZiaci.TabIndex = 1;
            this.radioKlasifikaciaZiaci.Text = "Klasifikácia žiakov";
            this.radioKlasifikaciaZiaci.CheckedChanged += new System.EventHandler(this.radioKlasifikaciaZiaci_CheckedChanged);
            // 
            // radioKlasifikaciaTriedy
            // 
            this.radioKlasifikaciaTriedy.Location = new System.Drawing.Point(24, 85);
            this.radioKlasifikaciaTriedy.Name = "radioKlasifikaciaTriedy";
            this.radioKlasifikaciaTriedy.Size = new System.Drawing.Size(120, 16);
            this.radioKlasifikaciaTriedy.TabIndex = 5;
            this.radioKlasifikaciaTriedy.Text = "Klasifikácia tried";
            this.radioKlasifikaciaTriedy.CheckedChanged += new System.EventHandler(this.radioKlasifikaciaTriedy_CheckedChanged);
            // 
            // labelObdobie
            // 
            this.labelObdobie.Location = new System.Drawing.Point(16, 20);
            this.labelObdobie.Name = "labelObdobie";
            this.labelObdobie.Size = new System.Drawing.Size(56, 20);
            this.labelObdobie.TabIndex = 3;
            this.labelObdobie.Text = "Obdobie:";
            this.labelObdobie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioKlasifikaciaPredmet
            // 
            this.radioKlasifikaciaPredmet.Location = new System.Drawing.Point(24, 104);
            this.radioKlasifikaciaPredmet.Name = "radioKlasifikaciaPredmet";
            this.radioKlasifikaciaPredmet.Size = new System.Drawing.Size(136, 16);
            this.radioKlasifikaciaPredmet.TabIndex = 10;
            this.radioKlasifikaciaPredmet.Text = "Klasifikácia predmetu";
            this.radioKlasifikaciaPredmet.CheckedChanged += new System.EventHandler(this.radioKlasifikaciaPredmet_CheckedChanged);
            // 
            // comboPredmet
            // 
            comboPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboPredmet_DesignTimeLayout.LayoutString");
            this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
            this.comboPredmet.Location = new System.Drawing.Point(191, 101);
            this.comboPredmet.Name = "comboPredmet";
            this.comboPredmet.SelectedIndex = -1;
            this.comboPredmet.SelectedItem = null;
            this.comboPredmet.Size = new System.Drawing.Size(136, 20);
            this.comboPredmet.TabIndex = 12;
            // 
            // comboOdbor
            // 
            this.comboOdbor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            comboOdbor_DesignTimeLayout.LayoutString = resources.GetString("comboOdbor_DesignTimeLayout.LayoutString");
            this.comboOdbor.DesignTimeLayout = comboOdbor_DesignTimeLayout;
            this.comboOdbor.Location = new System.Drawing.Point(216, 157);
            this.comboOdbor.Name = "comboOdbor";
            this.comboOdbor.SelectedIndex = -1;
            this.comboOdbor.SelectedItem = null;
            this.comboOdbor.Size = new System.Drawing.Size(272, 20);
            this.comboOdbor.TabIndex = 16;
            // 
            // checkKlasifikaciaIbaOdbor
            // 
            this.checkKlasifikaciaIbaOdbor.Location = new System.Drawing.Point(24, 157);
            this.checkKlasifikaciaIbaOdbor.Name = "checkKlasifikaciaIbaOdbor";
            this.checkKlasifikaciaIbaOdbor.Size = new System.Drawing.Size(184, 16);
            this.checkKlasifikaciaIbaOdbor.TabIndex = 15;
            this.checkKlasifikaciaIbaOdbor.Text = "Iba vybraný odbor a zameranie";
            this.checkKlasifikaciaIbaOdbor.CheckedChanged += new System.EventHandler(this.checkKlasifikaciaIbaOdbor_CheckedChanged);
            // 
            // checkPocetZnamokVTriede
            // 
            this.checkPocetZnamokVTriede.Enabled = false;
            this.checkPocetZnamokVTriede.Location = new System.Drawing.Point(152, 85);
            this.checkPocetZnamokVTriede.Name = "checkPocetZnamokVTriede";
            this.checkPocetZnamokVTriede.Size = new System.Drawing.Size(184, 16);
            this.checkPocetZnamokVTriede.TabIndex = 6;
            this.checkPocetZnamokVTriede.Text = "aj počty oznámkovaných žiakov";
            // 
            // checkAjUcitelovNaPredmet
            // 
            this.checkAjUcitelovNaPredmet.Enabled = false;
            this.checkAjUcitelovNaPredmet.Location = new System.Drawing.Point(56, 122);
            this.checkAjUcitelovNaPredmet.Name = "checkAjUcitelovNaPredmet";
            this.checkAjUcitelovNaPredmet.Size = new System.Drawing.Size(216, 32);
            this.checkAjUcitelovNaPredmet.TabIndex = 13;
            this.checkAjUcitelovNaPredmet.Text = "aj zoznam učiteľov, ktorí majú právo zadávať známky tohto predmetu";
            // 
            // groupBoxReport2D
            // 
            this.groupBoxReport2D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxReport2D.Controls.Add(this.labelUsporiadatPodla);
            this.groupBoxReport2D.Controls.Add(this.comboUsporiadatPodla);
            this.groupBoxReport2D.Controls.Add(this.btnVychovneOpatreniaDetail);
            this.groupBoxReport2D.Controls.Add(this.checkDochadzkaPrax);
            this.groupBoxReport2D.Controls.Add(this.checkPercentaProspechu);
            this.groupBoxReport2D.Controls.Add(this.checkVychovneOpatrenia);
            this.groupBoxReport2D.Controls.Add(this.radioPolrok12);
            this.groupBoxReport2D.Controls.Add(this.checkRocnik);
            this.groupBoxReport2D.Controls.Add(this.radioPolrok0);
            this.groupBoxReport2D.Controls.Add(this.radioPolrok2);
            this.groupBoxReport2D.Controls.Add(this.radioPolrok1);
            this.groupBoxReport2D.Location = new System.Drawing.Point(0, 261);
            this.groupBoxReport2D.Name = "groupBoxReport2D";
            this.groupBoxReport2D.Size = new System.Drawing.Size(504, 136);
            this.groupBoxReport2D.TabIndex = 18;
            this.groupBoxReport2D.TabStop = false;
            this.groupBoxReport2D.Text = "Prehľad prospechu, dochádzky, správania";
            // 
            // labelUsporiadatPodla
            // 
            this.labelUsporiadatPodla.Location = new System.Drawing.Point(216, 24);
            this.labelUsporiadatPodla.Name = "labelUsporiadatPodla";
            this.labelUsporiadatPodla.Size = new System.Drawing.Size(64, 16);
            this.labelUsporiadatPodla.TabIndex = 13;
            this.labelUsporiadatPodla.Text = "Usporiadať:";
            this.labelUsporiadatPodla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboUsporiadatPodla
            // 
            this.comboUsporiadatPodla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.comboUsporiadatPodla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUsporiadatPodla.DropDownWidth = 200;
            this.comboUsporiadatPodla.Location = new System.Drawing.Point(288, 21);
            this.comboUsporiadatPodla.Name = "comboUsporiadatPodla";
            this.comboUsporiadatPodla.Size = new System.Drawing.Size(209, 21);
            this.comboUsporiadatPodla.TabIndex = 12;
            // 
            // btnVychovneOpatreniaDetail
            // 
            this.btnVychovneOpatreniaDetail.Enabled = false;
            this.btnVychovneOpatreniaDetail.Location = new System.Drawing.Point(336, 96);
            this.btnVychovneOpatreniaDetail.Name = "btnVychovneOpatreniaDetail";
            this.btnVychovneOpatreniaDetail.Size = new System.Drawing.Size(75, 23);
            this.btnVychovneOpatreniaDetail.TabIndex = 11;
            this.btnVychovneOpatreniaDetail.Text = "Detail...";
            this.btnVychovneOpatreniaDetail.Click += new System.EventHandler(this.btnVychovneOpatreniaDetail_Click);
            // 
            // checkDochadzkaPrax
            // 
            this.checkDochadzkaPrax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.checkDochadzkaPrax.Location = new System.Drawing.Point(256, 48);
            this.checkDochadzkaPrax.Name = "checkDochadzkaPrax";
            this.checkDochadzkaPrax.Size = new System.Drawing.Size(240, 32);
            this.checkDochadzkaPrax.TabIndex = 10;
            this.checkDochadzkaPrax.Text = "členiť dochádzku aj na teóriu a prax";
            // 
            // checkPercentaProspechu
            // 
            this.checkPercentaProspechu.Location = new System.Drawing.Point(152, 114);
            this.checkPercentaProspechu.Name = "checkPercentaProspechu";
            this.checkPercentaProspechu.Size = new System.Drawing.Size(192, 16);
            this.checkPercentaProspechu.TabIndex = 9;
            this.checkPercentaProspechu.Text = "prospech aj percentuálne";
            // 
            // checkVychovneOpatrenia
            // 
            this.checkVychovneOpatrenia.Location = new System.Drawing.Point(152, 96);
            this.checkVychovneOpatrenia.Name = "checkVychovneOpatrenia";
            this.checkVychovneOpatrenia.Size = new System.Drawing.Size(192, 16);
            this.checkVychovneOpatrenia.TabIndex = 8;
            this.checkVychovneOpatrenia.Text = "aj počty výchovných opatrení";
            this.checkVychovneOpatrenia.CheckedChanged += new System.EventHandler(this.checkVychovneOpatrenia_CheckedChanged);
            // 
            // radioPolrok12
            // 
            this.radioPolrok12.Location = new System.Drawing.Point(24, 72);
            this.radioPolrok12.Name = "radioPolrok12";
            this.radioPolrok12.Size = new System.Drawing.Size(224, 16);
            this.radioPolrok12.TabIndex = 4;
            this.radioPolrok12.Text = "Celkovo (porovnanie prospechov)";
            this.radioPolrok12.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // checkRocnik
            // 
            this.checkRocnik.Location = new System.Drawing.Point(24, 96);
            this.checkRocnik.Name = "checkRocnik";
            this.checkRocnik.Size = new System.Drawing.Size(120, 16);
            this.checkRocnik.TabIndex = 7;
            this.checkRocnik.Text = "aj podľa ročníkov";
            // 
            // radioPolrok0
            // 
            this.radioPolrok0.Location = new System.Drawing.Point(24, 56);
            this.radioPolrok0.Name = "radioPolrok0";
            this.radioPolrok0.Size = new System.Drawing.Size(224, 16);
            this.radioPolrok0.TabIndex = 2;
            this.radioPolrok0.Text = "Celkovo (iba dochádzka z vysvedčení)";
            this.radioPolrok0.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // radioPolrok2
            // 
            this.radioPolrok2.Location = new System.Drawing.Point(24, 40);
            this.radioPolrok2.Name = "radioPolrok2";
            this.radioPolrok2.Size = new System.Drawing.Size(192, 16);
            this.radioPolrok2.TabIndex = 1;
            this.radioPolrok2.Text = "2. polrok";
            this.radioPolrok2.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // radioPolrok1
            // 
            this.radioPolrok1.Location = new System.Drawing.Point(24, 24);
            this.radioPolrok1.Name = "radioPolrok1";
            this.radioPolrok1.Size = new System.Drawing.Size(192, 16);
            this.radioPolrok1.TabIndex = 0;
            this.radioPolrok1.Text = "1. polrok";
            this.radioPolrok1.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkPriebezneAjUzavretaZnamka);
            this.groupBox1.Controls.Add(this.linkPomoc);
            this.groupBox1.Controls.Add(this.radioDochadzkaPredmetZiaci);
            this.groupBox1.Controls.Add(this.checkPredmetyAbecedne);
            this.groupBox1.Controls.Add(this.checkAjZnamkyIneMesiace);
            this.groupBox1.Controls.Add(this.radioDochadzkaTried);
            this.groupBox1.Controls.Add(this.checkIbaSkratkyPredmetov);
            this.groupBox1.Controls.Add(this.radioDochadzkaPredmetTriedy);
            this.groupBox1.Controls.Add(this.textInfoOkraj);
            this.groupBox1.Controls.Add(this.checkInfoOkraj);
            this.groupBox1.Controls.Add(this.checkPodlaKatalogu);
            this.groupBox1.Controls.Add(this.labelObdobie);
            this.groupBox1.Controls.Add(this.checkKlasifikaciaIbaOdbor);
            this.groupBox1.Controls.Add(this.comboOdbor);
            this.groupBox1.Controls.Add(this.comboPredmet);
            this.groupBox1.Controls.Add(this.radioKlasifikaciaPredmet);
            this.groupBox1.Controls.Add(this.checkPocetZnamokVTriede);
            this.groupBox1.Controls.Add(this.radioKlasifikaciaZiaci);
            this.groupBox1.Controls.Add(this.radioKlasifikaciaTriedy);
            this.groupBox1.Controls.Add(this.comboObdobie);
            this.groupBox1.Controls.Add(this.checkAjUcitelovNaPredmet);
            this.groupBox1.Controls.Add(this.comboPriebezneDetail);
            this.groupBox1.Controls.Add(this.radioKlasifikaciaPriebezne);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 256);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Klasifikácia";
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(450, 16);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 30;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // radioDochadzkaPredmetZiaci
            // 
            this.radioDochadzkaPredmetZiaci.Location = new System.Drawing.Point(24, 237);
            this.radioDochadzkaPredmetZiaci.Name = "radioDochadzkaPredmetZiaci";
            this.radioDochadzkaPredmetZiaci.Size = new System.Drawing.Size(216, 16);
            this.radioDochadzkaPredmetZiaci.TabIndex = 27;
            this.radioDochadzkaPredmetZiaci.Text = "Dochádzka žiakov po predmetoch";
            this.radioDochadzkaPredmetZiaci.CheckedChanged += new System.EventHandler(this.radioDochadzkaPredmetTriedy_CheckedChanged);
            // 
            // checkPredmetyAbecedne
            // 
            this.checkPredmetyAbecedne.Enabled = false;
            this.checkPredmetyAbecedne.Location = new System.Drawing.Point(344, 85);
            this.checkPredmetyAbecedne.Name = "checkPredmetyAbecedne";
            this.checkPredmetyAbecedne.Size = new System.Drawing.Size(128, 16);
            this.checkPredmetyAbecedne.TabIndex = 7;
            this.checkPredmetyAbecedne.Text = "predmety abecedne";
            // 
            // checkAjZnamkyIneMesiace
            // 
            this.checkAjZnamkyIneMesiace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.checkAjZnamkyIneMesiace.Checked = true;
            this.checkAjZnamkyIneMesiace.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkAjZnamkyIneMesiace.Enabled = false;
            this.checkAjZnamkyIneMesiace.Location = new System.Drawing.Point(264, 122);
            this.checkAjZnamkyIneMesiace.Name = "checkAjZnamkyIneMesiace";
            this.checkAjZnamkyIneMesiace.Size = new System.Drawing.Size(232, 32);
            this.checkAjZnamkyIneMesiace.TabIndex = 29;
            this.checkAjZnamkyIneMesiace.Text = "aj hodnotenia z ostatných mesiacov";
            this.checkAjZnamkyIneMesiace.ThreeState = true;
            // 
            // radioDochadzkaTried
            // 
            this.radioDochadzkaTried.Location = new System.Drawing.Point(24, 205);
            this.radioDochadzkaTried.Name = "radioDochadzkaTried";
            this.radioDochadzkaTried.Size = new System.Drawing.Size(144, 16);
            this.radioDochadzkaTried.TabIndex = 23;
            this.radioDochadzkaTried.Text = "Dochádzka tried";
            this.radioDochadzkaTried.CheckedChanged += new System.EventHandler(this.radioDochadzkaTried_CheckedChanged);
            // 
            // checkIbaSkratkyPredmetov
            // 
            this.checkIbaSkratkyPredmetov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIbaSkratkyPredmetov.Enabled = false;
            this.checkIbaSkratkyPredmetov.Location = new System.Drawing.Point(352, 232);
            this.checkIbaSkratkyPredmetov.Name = "checkIbaSkratkyPredmetov";
            this.checkIbaSkratkyPredmetov.Size = new System.Drawing.Size(136, 16);
            this.checkIbaSkratkyPredmetov.TabIndex = 28;
            this.checkIbaSkratkyPredmetov.Text = "iba skratky predmetov";
            // 
            // radioDochadzkaPredmetTriedy
            // 
            this.radioDochadzkaPredmetTriedy.Location = new System.Drawing.Point(24, 221);
            this.radioDochadzkaPredmetTriedy.Name = "radioDochadzkaPredmetTriedy";
            this.radioDochadzkaPredmetTriedy.Size = new System.Drawing.Size(216, 16);
            this.radioDochadzkaPredmetTriedy.TabIndex = 25;
            this.radioDochadzkaPredmetTriedy.Text = "Dochádzka v triedach po predmetoch";
            this.radioDochadzkaPredmetTriedy.CheckedChanged += new System.EventHandler(this.radioDochadzkaPredmetTriedy_CheckedChanged);
            // 
            // textInfoOkraj
            // 
            this.textInfoOkraj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textInfoOkraj.Enabled = false;
            this.textInfoOkraj.Location = new System.Drawing.Point(160, 181);
            this.textInfoOkraj.Name = "textInfoOkraj";
            this.textInfoOkraj.Size = new System.Drawing.Size(328, 20);
            this.textInfoOkraj.TabIndex = 20;
            // 
            // checkInfoOkraj
            // 
            this.checkInfoOkraj.Location = new System.Drawing.Point(24, 181);
            this.checkInfoOkraj.Name = "checkInfoOkraj";
            this.checkInfoOkraj.Size = new System.Drawing.Size(120, 16);
            this.checkInfoOkraj.TabIndex = 19;
            this.checkInfoOkraj.Text = "Informácia na okraj:";
            this.checkInfoOkraj.CheckedChanged += new System.EventHandler(this.checkInfoOkraj_CheckedChanged);
            // 
            // checkPodlaKatalogu
            // 
            this.checkPodlaKatalogu.Enabled = false;
            this.checkPodlaKatalogu.Location = new System.Drawing.Point(152, 47);
            this.checkPodlaKatalogu.Name = "checkPodlaKatalogu";
            this.checkPodlaKatalogu.Size = new System.Drawing.Size(216, 16);
            this.checkPodlaKatalogu.TabIndex = 2;
            this.checkPodlaKatalogu.Text = "usporiadať podľa katalógového čísla";
            // 
            // comboPriebezneDetail
            // 
            this.comboPriebezneDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPriebezneDetail.Enabled = false;
            this.comboPriebezneDetail.Location = new System.Drawing.Point(191, 63);
            this.comboPriebezneDetail.MaxDropDownItems = 20;
            this.comboPriebezneDetail.Name = "comboPriebezneDetail";
            this.comboPriebezneDetail.Size = new System.Drawing.Size(136, 21);
            this.comboPriebezneDetail.TabIndex = 4;
            // 
            // radioKlasifikaciaPriebezne
            // 
            this.radioKlasifikaciaPriebezne.Location = new System.Drawing.Point(24, 66);
            this.radioKlasifikaciaPriebezne.Name = "radioKlasifikaciaPriebezne";
            this.radioKlasifikaciaPriebezne.Size = new System.Drawing.Size(170, 16);
            this.radioKlasifikaciaPriebezne.TabIndex = 3;
            this.radioKlasifikaciaPriebezne.Text = "Priebežná klasifikácia žiakov";
            this.radioKlasifikaciaPriebezne.CheckedChanged += new System.EventHandler(this.radioKlasifikaciaPriebezne_CheckedChanged);
            // 
            // checkPriebezneAjUzavretaZnamka
            // 
            this.checkPriebezneAjUzavretaZnamka.Enabled = false;
            this.checkPriebezneAjUzavretaZnamka.Location = new System.Drawing.Point(344, 67);
            this.checkPriebezneAjUzavretaZnamka.Name = "checkPriebezneAjUzavretaZnamka";
            this.checkPriebezneAjUzavretaZnamka.Size = new System.Drawing.Size(128, 16);
            this.checkPriebezneAjUzavretaZnamka.TabIndex = 5;
            this.checkPriebezneAjUzavretaZnamka.Text = "aj uzavreté známky";
            // 
            // controlKlasifikacia
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxReport2D);
            this.Name = "controlKlasifikacia";
            this.Size = new System.Drawing.Size(504, 400);
            ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOdbor)).EndInit();
            this.groupBoxReport2D.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs both when the radio becomes checked and when it is cleared, so the dependent
		/// controls follow its Checked state either way. Other-month grades also need the cached
		/// 2008 registration flag.
		/// </summary>
		private void radioKlasifikaciaPredmet_CheckedChanged(object sender, System.EventArgs e)
		{
			this.comboPredmet.Enabled = radioKlasifikaciaPredmet.Checked;
			this.checkAjUcitelovNaPredmet.Enabled = radioKlasifikaciaPredmet.Checked;
			this.checkAjZnamkyIneMesiace.Enabled = radioKlasifikaciaPredmet.Checked
                && MainForm.m_reg2008cached;
			this.UncheckPolroky(sender, e);
		}

		private void checkKlasifikaciaIbaOdbor_CheckedChanged(object sender, System.EventArgs e)
		{
			this.comboOdbor.Enabled = checkKlasifikaciaIbaOdbor.Checked;
		}

		private void radioKlasifikaciaTriedy_CheckedChanged(object sender, System.EventArgs e)
		{
			this.checkPocetZnamokVTriede.Enabled = radioKlasifikaciaTriedy.Checked;
            // Three radios share this box. Each handler recomputes from all three, so the result
            // is right whichever of the uncheck/check events fires last.
            this.checkIbaSkratkyPredmetov.Enabled = radioKlasifikaciaTriedy.Checked
                || radioDochadzkaPredmetTriedy.Checked
                || radioDochadzkaPredmetZiaci.Checked;
			this.checkPredmetyAbecedne.Enabled = radioKlasifikaciaTriedy.Checked;
            this.UncheckPolroky(sender, e);
		}

		private void radioKlasifikaciaZiaci_CheckedChanged(object sender, System.EventArgs e)
		{
			this.checkPodlaKatalogu.Enabled = radioKlasifikaciaZiaci.Checked;
            this.UncheckPolroky(sender, e);
		}

        /// <summary>
        /// Also called with null arguments from comboObdobie_SelectedIndexChanged, so that a period
        /// change re-evaluates the closed-grade option. The option is offered only for periods V1
        /// and V2. Example: Priebezne with "P1" selected leaves it disabled.
        /// </summary>
        private void radioKlasifikaciaPriebezne_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboPriebezneDetail.Enabled = radioKlasifikaciaPriebezne.Checked;
            bool ajVzavretaZnamka = false;
            if (radioKlasifikaciaPriebezne.Checked)
            {
                if ((Obdobie == "V1") || (Obdobie == "V2"))
                {
                    ajVzavretaZnamka = true;
                }
            }
            this.checkPriebezneAjUzavretaZnamka.Enabled = ajVzavretaZnamka;
            this.UncheckPolroky(sender, e);
        }

		/// <summary>
		/// Clears all seven radios of the other group box. Each one cleared fires its own handler
		/// with Checked false, and those handlers then only recompute the enabled states.
		/// </summary>
		private void radioPolrok_CheckedChanged(object sender, System.EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				this.radioKlasifikaciaPredmet.Checked = false;
				this.radioKlasifikaciaTriedy.Checked = false;
				this.radioKlasifikaciaZiaci.Checked = false;
				this.radioKlasifikaciaPriebezne.Checked = false;

                this.radioDochadzkaPredmetTriedy.Checked = false;
                this.radioDochadzkaPredmetZiaci.Checked = false;
                this.radioDochadzkaTried.Checked = false;
			}
			UpdatePolrokyCheckboxy();
		}

		private void UncheckPolroky(System.Object sender, System.EventArgs e)
		{
			// Requires exactly RadioButton. A null sender, from the period-combo path, returns
			// before UpdatePolrokyCheckboxy.
			if ((sender == null) || (sender.GetType() != typeof(RadioButton)))
			{
				return;
			}
			
			if (((RadioButton)sender).Checked)
			{
				this.radioPolrok0.Checked = false;
				this.radioPolrok1.Checked = false;
				this.radioPolrok2.Checked = false;
				this.radioPolrok12.Checked = false;
			}

			UpdatePolrokyCheckboxy();
		}

		/// <summary>
		/// Derives every dependent enabled state from Klasifikacia alone. For example, with Triedy
		/// only checkRocnik of the report options is enabled. With the half-year report, the period
		/// combo is disabled because the half-year radios choose the period.
		/// </summary>
		private void UpdatePolrokyCheckboxy()
		{
			this.checkRocnik.Enabled = (this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie) || (this.Klasifikacia == EnumKlasifikacia.Triedy);
			this.checkPercentaProspechu.Enabled = (this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie);
			this.checkVychovneOpatrenia.Enabled = (this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie);
            this.checkDochadzkaPrax.Enabled = (this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie)
                || (this.Klasifikacia == EnumKlasifikacia.DochadzkaTriedy);
            bool dochadzka = (this.Klasifikacia == EnumKlasifikacia.DochadzkaTriedy)
                || (this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie);
            this.checkInfoOkraj.Enabled = !dochadzka;
			this.checkKlasifikaciaIbaOdbor.Enabled = true;
			this.labelObdobie.Enabled = this.comboObdobie.Enabled = !(this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie);

			// The sort choice needs the half-year report with half-year 1 or 2, plus the cached
			// 2008 flag. With "Celkovo" selected, the combo is disabled and UsporiadatPodla
			// returns "".
			this.labelUsporiadatPodla.Enabled = this.comboUsporiadatPodla.Enabled =
				(this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie)
				&& (this.radioPolrok1.Checked || this.radioPolrok2.Checked)
                && MainForm.m_reg2008cached;
				
		}

		private void checkInfoOkraj_CheckedChanged(object sender, System.EventArgs e)
		{
			this.textInfoOkraj.Enabled = checkInfoOkraj.Checked;
		}

		private void radioDochadzkaPredmetTriedy_CheckedChanged(object sender, System.EventArgs e)
		{
            this.checkIbaSkratkyPredmetov.Enabled = radioKlasifikaciaTriedy.Checked
                || radioDochadzkaPredmetTriedy.Checked
                || radioDochadzkaPredmetZiaci.Checked;
			this.UncheckPolroky(sender, e);
		}

		private void radioDochadzkaTried_CheckedChanged(object sender, System.EventArgs e)
		{
			this.UncheckPolroky(sender, e);
		}

		private void comboObdobie_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (this.comboObdobie.SelectedIndex >= 0)
            {
                // Without the 2011 registration, P periods fall back to their V counterpart: "P2"
                // becomes "V2". Setting Obdobie re-enters this handler, but the new code starts
                // with V, so it does not loop.
                if ((this.Obdobie == "P1") || (this.Obdobie == "P2"))
                {
                    if (!m_Form.CheckRegistration2011(this.TopLevelControl))
                    {
                        this.Obdobie = "V" + this.Obdobie.Substring(1);
                    }
                }
            }
            this.radioKlasifikaciaPriebezne_CheckedChanged(null, null);
		}

        private void checkVychovneOpatrenia_CheckedChanged(object sender, EventArgs e)
        {
            this.btnVychovneOpatreniaDetail.Enabled = this.checkVychovneOpatrenia.Checked;
        }

        private void btnVychovneOpatreniaDetail_Click(object sender, EventArgs e)
        {
            // The dialog opens only after the 2008 registration check passes.
            if (!m_Form.CheckRegistration2008(this.TopLevelControl))
            {
                return;
            }
            frmChoose frmDetail = new frmChoose();

            // nahodou by mohli vybrat este neexistujuci popis
            // preto sa spravi zoznam dostupnych popisov
            ComboItem[] list = new ComboItem[m_Form.m_DataDef.CBPrintLogPopisy.Length];
            Hashtable needChecked = new Hashtable();
            // Lists every description the definitions offer, using its position as the item value.
            // Stored names missing from the definitions are not listed, so they drop out when the
            // user confirms.
            for (int i = 0; i < list.Length; i++)
            {
                string s = m_Form.m_DataDef.CBPrintLogPopisy[i];
                bool c = m_printLogPopisy.Contains(s);
                if (c)
                {
                    needChecked.Add(i, true);
                }
                list[i] = new ComboItem(i, s);
            }
            frmDetail.Init(list, false, needChecked);
            if (DialogResult.OK == frmDetail.ShowDialog(this))
            {
                // The numbers from GetChecked index into list. This works because each item's
                // value equals its own position. Cancel leaves the shared list untouched.
                int[] newChecked = frmDetail.GetChecked();
                ArrayList archiv = new ArrayList();
                foreach (int p in newChecked)
                {
                    archiv.Add(list[p].mText);
                }
                m_printLogPopisy = archiv;
            }
            frmDetail.Dispose();

        }

        /// <summary>
        /// Shared by all instances. ArchivPopisy hands out and replaces this same reference without
        /// copying it.
        /// </summary>
        private static ArrayList m_printLogPopisy;

        public ArrayList ArchivPopisy
        {
            get
            {
                return m_printLogPopisy;
            }
            set
            {
                m_printLogPopisy = value;
            }
        }

        public string InfoOkraj
		{
			get
			{
				// Returns null when the option is off. Otherwise it returns the trimmed text,
				// which can be "".
				if (!this.checkInfoOkraj.Checked)
				{
					return null;
				}
				return this.textInfoOkraj.Text.Trim();
			}
		}

		/// <summary>
		/// The explicit numbers fix each member's integer value.
		/// </summary>
		public enum EnumKlasifikacia
		{
            Ziaci = 0,
            Priebezne = 1,
            Triedy = 2,
            Predmet = 3,
            ProspechDochadzkaSpravanie = 4,
            DochadzkaPredmetTriedy = 5,
            DochadzkaTriedy = 6,
            DochadzkaPredmetZiaci = 7
		}

		public EnumKlasifikacia Klasifikacia
		{
			get
			{
				// The first checked radio in this fixed order wins. When nothing is checked, the
				// result is Ziaci.
				if (radioKlasifikaciaTriedy.Checked)
				{
					return EnumKlasifikacia.Triedy;
				}
				else if (radioKlasifikaciaZiaci.Checked)
				{
					return EnumKlasifikacia.Ziaci;
				}
                else if (radioKlasifikaciaPriebezne.Checked)
                {
                    return EnumKlasifikacia.Priebezne;
                }
				else if (radioKlasifikaciaPredmet.Checked)
				{
					return EnumKlasifikacia.Predmet;
				}
				else if (radioDochadzkaPredmetTriedy.Checked)
                {
                    return EnumKlasifikacia.DochadzkaPredmetTriedy;
                }
                else if (radioDochadzkaPredmetZiaci.Checked)
                {
                    return EnumKlasifikacia.DochadzkaPredmetZiaci;
                }
                else if (radioDochadzkaTried.Checked)
                {
                    return EnumKlasifikacia.DochadzkaTriedy;
                }
                else if (radioPolrok0.Checked
                    || radioPolrok1.Checked
                    || radioPolrok2.Checked
                    || radioPolrok12.Checked)
				{
					return EnumKlasifikacia.ProspechDochadzkaSpravanie;
				}
				else
				{
					return EnumKlasifikacia.Ziaci;
				}
			}
			set
			{
				EnumKlasifikacia k = value;
				switch (k)
				{
					case EnumKlasifikacia.Triedy:
						this.radioKlasifikaciaTriedy.Checked = true;
						break;
					case EnumKlasifikacia.Ziaci:
						this.radioKlasifikaciaZiaci.Checked = true;
						break;
                    case EnumKlasifikacia.Priebezne:
                        this.radioKlasifikaciaPriebezne.Checked = true;
                        break;
					case EnumKlasifikacia.Predmet:
						this.radioKlasifikaciaPredmet.Checked = true;
						break;
					case EnumKlasifikacia.ProspechDochadzkaSpravanie:
						// defaultne sa nastavi polrok podla aktualneho mesiaca
						DateTime now = DateTime.Now;
						// Picks the half-year from the current month: February through July
						// selects the 2nd, and any other month selects the 1st. Example: March
						// gives radioPolrok2, and January or September gives radioPolrok1.
						if ((now.Month > 1) && (DateTime.Now.Month <= 7))
						{
							this.radioPolrok2.Checked = true;
						}
						else
						{
							radioPolrok1.Checked = true;
						}
						break;
                    case EnumKlasifikacia.DochadzkaPredmetTriedy:
                        this.radioDochadzkaPredmetTriedy.Checked = true;
                        break;
                    case EnumKlasifikacia.DochadzkaPredmetZiaci:
                        this.radioDochadzkaPredmetZiaci.Checked = true;
                        break;
                    case EnumKlasifikacia.DochadzkaTriedy:
                        this.radioDochadzkaTried.Checked = true;
                        break;
				}
			}
		}

		public bool AjPoctyZnamokVTriedach
		{
			get
			{
				return this.checkPocetZnamokVTriede.Checked;
			}
		}

		public bool AjUcitelovNaPredmet
		{
			get
			{
				return this.checkAjUcitelovNaPredmet.Checked;
			}
		}

		public bool AjHodnoteniaIneMesiace
		{
			get
			{
				// Indeterminate, the designer's starting state, means "decide from the period". It
				// yields true for V1, V2, KL1, KL2, P1 and P2, and false for any other code or for
				// no selection.
				if (this.checkAjZnamkyIneMesiace.CheckState == CheckState.Indeterminate)
				{
					string o = this.Obdobie;
					if ((o == "V1") || (o == "V2")
						|| (o == "KL1") || (o == "KL2")    
                        || (o == "P1") || (o == "P2") )
					{
						return true;
					}
					return false;
				}
				return this.checkAjZnamkyIneMesiace.Checked;
			}
		}

		public bool PriebezneAjUzavretaZnamka
		{
			get
			{
				return this.checkPriebezneAjUzavretaZnamka.Checked;
			}
		}


        public int ObdobieInt
		{
			get
			{
				string o = this.Obdobie;

				// Returns -1 when no period is selected.
				if ((o == null) || (o == ""))
				{
					return -1;
				}
                // P periods share the row of their V counterpart. Example: "P2" returns the index
                // of the "V2" row.
                if (o == "P1")
                {
                    o = "V1";
                }
                if (o == "P2")
                {
                    o = "V2";
                }
				for (int i=0; i < ZnamkyDataGrid.m_Kategorie.GetLength(0); i++)
				{
                    if (ZnamkyDataGrid.m_Kategorie[i, 1] == o)
					{
						return i;
					}
				}
				return -1;
			}
		}

		public string Obdobie
		{
			get
			{
				if (this.comboObdobie.SelectedIndex < 0)
				{
					return null;
                }
                return ((ComboItem)this.comboObdobie.SelectedItem).mData;
			}
			set
			{
                // Selects the first item whose data equals the value. An unknown value clears the
                // selection.
                for (int i = 0; i < this.comboObdobie.Items.Count; i++)
				{
                    if (((ComboItem)this.comboObdobie.Items[i]).mData == value)
					{
						this.comboObdobie.SelectedIndex = i;
						return;
					}
				}
				this.comboObdobie.SelectedIndex = -1;
			}
		}

		public int PredmetID
		{
			get
			{
				// Returns -1 outside the subject report or with no subject chosen. The setter
				// writes the combo regardless of mode.
				if (this.Klasifikacia == EnumKlasifikacia.Predmet)
				{
					if ((comboPredmet.Value == null) || (comboPredmet.Value == System.DBNull.Value))
					{
						return -1;
					}
					else
					{
						return (int)comboPredmet.Value;
					}
				}
				return -1;
			}
			set
			{
				comboPredmet.Value = value;
			}
		}


		public string Odbor
		{
			get
			{
				// The same selection as OdborID, but as text, with "" standing for "no field
				// filter".
				if (checkKlasifikaciaIbaOdbor.Checked)
				{
					if ((comboOdbor.Value == null) || (comboOdbor.Value == System.DBNull.Value))
					{
						return "";
					}
					else
					{
						return ((int)comboOdbor.Value).ToString();
					}
				}
				else
				{
					return "";
				}
			}
			set
			{
				// "" turns the filter off. Any other text goes through int.Parse, which throws on
				// null or non-numeric input. Checking the box fires its handler, which enables
				// comboOdbor.
				if (value == "")
				{
					this.checkKlasifikaciaIbaOdbor.Checked = false;
					comboOdbor.Value = null;
				}
				else
				{
					this.checkKlasifikaciaIbaOdbor.Checked = true;
					comboOdbor.Value = int.Parse(value);
				}
			}
		}

		public int OdborID
		{
			get
			{
				// Returns 0 when the filter is off or no value is chosen. Setting 0 turns the
				// filter off.
				if (checkKlasifikaciaIbaOdbor.Checked)
				{
					if ((comboOdbor.Value == null) || (comboOdbor.Value == System.DBNull.Value))
					{
						return 0;
					}
					else
					{
						return (int)comboOdbor.Value;
					}
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (value == 0)
				{
					this.checkKlasifikaciaIbaOdbor.Checked = false;
					comboOdbor.Value = null;
				}
				else
				{
					this.checkKlasifikaciaIbaOdbor.Checked = true;
					comboOdbor.Value = value;
				}
			}
		}

		public bool IbaSkratkyPredmetov
		{
			get
			{
				return this.checkIbaSkratkyPredmetov.Checked;
			}
			set
			{
				this.checkIbaSkratkyPredmetov.Checked = value;
			}
		}
        public bool PredmetyAbecedne
        {
            get
            {
                return this.checkPredmetyAbecedne.Checked;
            }
            set
            {
                this.checkPredmetyAbecedne.Checked = value;
            }
        }

		public int polrok
		{
			get
			{
                // Maps the half-year radios to 0, 1, 2 or 12. Any other report kind returns -1.
                if (this.Klasifikacia == EnumKlasifikacia.ProspechDochadzkaSpravanie)
                {
                    if (this.radioPolrok0.Checked)
                    {
                        return 0;
                    }
                    else if (this.radioPolrok1.Checked)
                    {
                        return 1;
                    }
                    else if (this.radioPolrok2.Checked)
                    {
                        return 2;
                    }
                    else if (this.radioPolrok12.Checked)
                    {
                        return 12;
                    }
                }
				return -1;
			}
		}

        /// <summary>
        /// Built on first call and then reused. The keys are the sort codes that UsporiadatPodla
        /// returns, and the values are the labels shown in the combo.
        /// </summary>
        public static Hashtable UsporiadatPodlaHashtable()
        {
            if (m_UsporiadatPodla != null)
            {
                return m_UsporiadatPodla;
            }
            m_UsporiadatPodla = new Hashtable();
            m_UsporiadatPodla.Add("", "podľa triedy");
            m_UsporiadatPodla.Add("Prospech->{polrok}->priemer", "podľa prospechu");
            m_UsporiadatPodla.Add("Dochadzka->ZamZiak_{polrok}", "podľa zameškaných hodín na žiaka");
            m_UsporiadatPodla.Add("Dochadzka->OspZiak_{polrok}", "podľa ospravedlnených hodín na žiaka");
            m_UsporiadatPodla.Add("Dochadzka->NeospZiak_{polrok}", "podľa neospravedlnených hodín na žiaka");
            return m_UsporiadatPodla;
        }

        private static Hashtable m_UsporiadatPodla;

        public string UsporiadatPodla
        {
            get
            {
                // Returns "" when the combo is disabled, so the default class ordering applies
                // whenever UpdatePolrokyCheckboxy has turned sorting off.
                if (!this.comboUsporiadatPodla.Enabled)
                {
                    return "";
                }
                if (this.comboUsporiadatPodla.SelectedIndex < 0) 
                {
                    return "";
                }
                
                return ((ComboItem)this.comboUsporiadatPodla.SelectedItem).m_Data;
            }
        }

		public bool rocnik
		{
			get
			{
				return this.checkRocnik.Checked;
			}
		}

		public bool podlaKatalogovehoCisla
		{
			get
			{
				return this.checkPodlaKatalogu.Checked;
			}
		}

		public bool vychovneOpatrenia
		{
			get
			{
				return this.checkVychovneOpatrenia.Checked;
			}
		}

		public bool percentualneProspech
		{
			get
			{
				return this.checkPercentaProspechu.Checked;
			}
		}

		public bool dochadzkaPrax
		{
			get
			{
                if (!this.checkDochadzkaPrax.Visible)
                {
                    return false;
                }
				return this.checkDochadzkaPrax.Checked;
			}
		}



        public enum EnumPriebezne
        {
            Znamky = 1,
            Priemery = 2,
            ZnamkyPriemery = 3
        }

        public EnumPriebezne PriebezneDetail
        {
            get
            {
                // With no selection, it returns 0, which is not a named member. Otherwise it
                // returns 1 to 3.
                if (this.comboPriebezneDetail.SelectedIndex < 0)
                {
                    return (EnumPriebezne)0;
                }
                return (EnumPriebezne)((ComboItem)this.comboPriebezneDetail.SelectedItem).mValue;
            }
        }

        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Tools.UkazStrankuPomocSkolyOrg(818);
        }
	}
}

/*
 * Runs a dialog for lending and returning library books to students and teachers: a person and a
 * book are chosen from filtered combo boxes or by a scanned code, and the two choices decide which
 * action buttons appear. Scanned codes come in as keystrokes buffered by keyPressHandlerCitackovy
 * and flushed by citackaTimer, as combo text that matches no list entry, or as codes polled from
 * m_Form.m_citacka by obrivexTimer; each of these paths ends in tryFindFromCitacka, which selects
 * a student, teacher or book. Lending and returning edit the Kniznica row, then add or close a
 * KnihaPozicka history row through m_Form.m_DataManag, and then refresh the display.
 * selectedPoziciavajuci and selectedKniha are the shared state that actualizeControls,
 * UpdateStatistika and both action handlers read, so the show methods must set them before calling
 * those.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.IO;
using System.Text;

using MainTools;
using Janus.Data;
using Janus.Windows.GridEX;

namespace agenda2
{
    /// <summary>
    /// The dialog keeps one selected person and one selected book; almost every handler ends by
    /// calling showPoziciavajuciInfo, showKnihaInfo or actualizeControls so the labels, buttons and
    /// statistics match those two fields.
    /// </summary>
    public class frmKniznicaPoziciavanie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shortest scanned code that is processed. The checks differ: citackaSpracuj and
        /// rucnyTimeTick accept 5 characters or more, while the combo key handlers and
        /// obrivexTimer_Tick need more than 5, so at least 6.
        /// </summary>
        private const int MIN_DLZKA_CIAROVY_KOD = 5;

        private System.Windows.Forms.Button btnPoziciavanie;
        private System.Windows.Forms.Button btnVracanie;
        private MainForm m_Form;
        private System.Windows.Forms.ComboBox cmbZiaci;
        private System.Windows.Forms.GroupBox groupBoxPoz;
        private System.Windows.Forms.GroupBox groupBoxKnizka;
        private System.Windows.Forms.Label lblPMeno;
        private System.Windows.Forms.Label lblPPriezvisko;
        private System.Windows.Forms.Label lblPTrieda;
        private System.Windows.Forms.Label lblPSMeno;
        private System.Windows.Forms.Label lblKSVypozicane;
        private System.Windows.Forms.Label lblKSAutor;
        private System.Windows.Forms.Label lblKSNazov;
        private System.Windows.Forms.Label lblKVypozicane;
        private System.Windows.Forms.Label lblKAutor;
        private System.Windows.Forms.Label lblKNazov;
        private System.Windows.Forms.Label lblPSPriezvisko;
        private System.Windows.Forms.Label lblPSTrieda;
        /// <summary>
        /// The book currently shown in the right group box, or null; showKnihaInfo sets it.
        /// </summary>
        private MainDataSet.KniznicaRow selectedKniha;
        /// <summary>
        /// Holds either a MainDataSet.StudentRow or a MainDataSet.UcitelRow, or null; the code
        /// branches on its runtime type to choose the ID column and table name.
        /// </summary>
        private System.Data.DataRow selectedPoziciavajuci;
        /// <summary>
        /// Its Interval is not set in InitializeComponent, so it keeps the WinForms default of 100
        /// ms. Each key press restarts it, so it fires only after 100 ms with no keys.
        /// </summary>
        private System.Windows.Forms.Timer citackaTimer;
        private System.Windows.Forms.ListView listViewPozicane;
        private System.Windows.Forms.Label lblVypozicane;
        private System.Windows.Forms.Label lblKVypozical;
        private System.Windows.Forms.ComboBox cmbKnizky;
        private System.Windows.Forms.Label lblKSVypozical;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.PictureBox pictBoxPoziciavajuci;
        private System.Windows.Forms.PictureBox pictBoxKniha;
        private System.Windows.Forms.LinkLabel linkPopis;
        /// <summary>
        /// Ticks 1000 ms after the last key press recorded by keyPressHandlerRucny.
        /// </summary>
        private System.Windows.Forms.Timer rucnyTimer;
        private System.Windows.Forms.Button btnTlacitKnihyZiaka;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Created with the default 100 ms interval; the constructor attaches its Tick handler and
        /// starts it only when Citacka.Init succeeds.
        /// </summary>
        private System.Windows.Forms.Timer obrivexTimer;
        private System.Windows.Forms.GroupBox groupAutomat;
        private System.Windows.Forms.RadioButton radioAutoPoziciavanie;
        private System.Windows.Forms.CheckBox checkAutomat;
        private System.Windows.Forms.RadioButton radioAutoVracanie;
        private System.Windows.Forms.GroupBox groupStatistika;
        private DevComponents.DotNetBar.LabelX labelStatistika;
        private System.Windows.Forms.CheckBox checkQuickMode;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Static, so its value outlives this dialog and is restored by the next instance. While
        /// true, loadKnihy leaves the book combo empty, so books can be picked only by code.
        /// </summary>
        private static bool m_quickMode;
        private int m_obrivexTimerRunning;
        private int m_obrivexTimerStep;

        /// <summary>
        /// Win32 Beep: frequency in hertz, duration in milliseconds. It sounds after a manual code
        /// entry matches a record.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "Beep")]
        private static extern bool Beep(int frequency, int duration);

        /// <summary>
        /// Controls exist only after InitializeComponent, so every control setting must follow it.
        /// </summary>
        public frmKniznicaPoziciavanie(MainForm aForm)
        {
            m_Form = aForm;
            InitializeComponent();

            this.BackColor = AgendaDialog.FarbaDialogBackground;

            listViewPozicane.Columns.Add("Dátum", 110, HorizontalAlignment.Left);
            listViewPozicane.Columns.Add("Názov", 120, HorizontalAlignment.Left);
            listViewPozicane.Columns.Add("Autor", 80, HorizontalAlignment.Left);
            listViewPozicane.View = View.Details;
            listViewPozicane.HeaderStyle = ColumnHeaderStyle.Clickable;

            btnPoziciavanie.BackColor = AgendaDialog.FarbaDialogButton;
            btnVracanie.BackColor = AgendaDialog.FarbaDialogButton;
            btnClear.BackColor = AgendaDialog.FarbaDialogButton;

            // Lays the controls out once before the first show; the handler never reads its
            // arguments, so passing nulls is fine.
            frmKniznicaPoziciavanie_Resize(null, null);

            // Setting Checked raises checkQuickMode_CheckedChanged, which re-runs the registration
            // check and may reset m_quickMode to false.
            if (m_quickMode)
            {
                checkQuickMode.Visible = m_quickMode;
                checkQuickMode.Checked = m_quickMode;
            }

            // Without a shared reader object, key presses on the dialog's controls are collected
            // and timed here; otherwise codes are polled from m_citacka by obrivexTimer.
            if (!Citacka.Init(m_Form))
            {
                Tools.EvidujRunLog("Aktivujem vlastný čítačka handler");

                activateCitackaHandler();
            }
            else
            {
                Tools.EvidujRunLog("Aktivujem m_citacka ClearKody");

                // Clears the shared reader's code store before the first obrivexTimer tick calls
                // PopKod.
                m_Form.m_citacka.ClearKody();
                obrivexTimer.Tick += new EventHandler(this.obrivexTimer_Tick);
                obrivexTimer.Start();
            }
        }

        /// <summary>
        /// Besides layout, this wires the combos' filtering KeyPress handlers; when
        /// activateCitackaHandler also runs, each combo has two KeyPress handlers, called in the
        /// order they were attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKniznicaPoziciavanie));
            this.btnPoziciavanie = new System.Windows.Forms.Button();
            this.btnVracanie = new System.Windows.Forms.Button();
            this.cmbZiaci = new System.Windows.Forms.ComboBox();
            this.groupBoxPoz = new System.Windows.Forms.GroupBox();
            this.btnTlacitKnihyZiaka = new System.Windows.Forms.Button();
            this.pictBoxPoziciavajuci = new System.Windows.Forms.PictureBox();
            this.lblVypozicane = new System.Windows.Forms.Label();
            this.listViewPozicane = new System.Windows.Forms.ListView();
            this.lblPSTrieda = new System.Windows.Forms.Label();
            this.lblPSPriezvisko = new System.Windows.Forms.Label();
            this.lblPSMeno = new System.Windows.Forms.Label();
            this.lblPTrieda = new System.Windows.Forms.Label();
            this.lblPPriezvisko = new System.Windows.Forms.Label();
            this.lblPMeno = new System.Windows.Forms.Label();
            this.groupBoxKnizka = new System.Windows.Forms.GroupBox();
            this.pictBoxKniha = new System.Windows.Forms.PictureBox();
            this.cmbKnizky = new System.Windows.Forms.ComboBox();
            this.lblKSVypozical = new System.Windows.Forms.Label();
            this.lblKVypozical = new System.Windows.Forms.Label();
            this.lblKSVypozicane = new System.Windows.Forms.Label();
            this.lblKSAutor = new System.Windows.Forms.Label();
            this.lblKSNazov = new System.Windows.Forms.Label();
            this.lblKVypozicane = new System.Windows.Forms.Label();
            this.lblKAutor = new System.Windows.Forms.Label();
            this.lblKNazov = new System.Windows.Forms.Label();
            this.citackaTimer = new System.Windows.Forms.Timer(this.components);
            this.btnClear = new System.Windows.Forms.Button();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.rucnyTimer = new System.Windows.Forms.Timer(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.obrivexTimer = new System.Windows.Forms.Timer(this.components);
            this.checkAutomat = new System.Windows.Forms.CheckBox();
            this.groupAutomat = new System.Windows.Forms.GroupBox();
            this.radioAutoVracanie = new System.Windows.Forms.RadioButton();
            this.radioAutoPoziciavanie = new System.Windows.Forms.RadioButton();
            this.groupStatistika = new System.Windows.Forms.GroupBox();
            this.labelStatistika = new DevComponents.DotNetBar.LabelX();
            this.checkQuickMode = new System.Windows.Forms.CheckBox();
            this.groupBoxPoz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxPoziciavajuci)).BeginInit();
            this.groupBoxKnizka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxKniha)).BeginInit();
            this.groupAutomat.SuspendLayout();
            this.groupStatistika.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPoziciavanie
            // 
            this.btnPoziciavanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPoziciavanie.Image = ((System.Drawing.Image)(resources.GetObject("btnPoziciavanie.Image")));
            this.btnPoziciavanie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPoziciavanie.Location = new System.Drawing.Point(381, 229);
            this.btnPoziciavanie.Name = "btnPoziciavanie";
            this.btnPoziciavanie.Size = new System.Drawing.Size(144, 40);
            this.btnPoziciavanie.TabIndex = 5;
            this.btnPoziciavanie.Text = "Požičaj knižku";
            this.btnPoziciavanie.Click += new System.EventHandler(this.btnPoziciavanie_Click);
            // 
            // btnVracanie
            // 
            this.btnVracanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVracanie.Image = ((System.Drawing.Image)(resources.GetObject("btnVracanie.Image")));
            this.btnVracanie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVracanie.Location = new System.Drawing.Point(549, 229);
            this.btnVracanie.Name = "btnVracanie";
            this.btnVracanie.Size = new System.Drawing.Size(144, 40);
            this.btnVracanie.TabIndex = 6;
            this.btnVracanie.Text = " Vrátenie knižky";
            this.btnVracanie.Click += new System.EventHandler(this.btnVracanie_Click);
            // 
            // cmbZiaci
            // 
            this.cmbZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbZiaci.Location = new System.Drawing.Point(16, 24);
            this.cmbZiaci.MaxDropDownItems = 20;
            this.cmbZiaci.Name = "cmbZiaci";
            this.cmbZiaci.Size = new System.Drawing.Size(296, 21);
            this.cmbZiaci.TabIndex = 12;
            this.cmbZiaci.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keypress_cmbZiaci);
            this.cmbZiaci.SelectedValueChanged += new System.EventHandler(this.changeZiaciValue);
            // 
            // groupBoxPoz
            // 
            this.groupBoxPoz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxPoz.Controls.Add(this.btnTlacitKnihyZiaka);
            this.groupBoxPoz.Controls.Add(this.pictBoxPoziciavajuci);
            this.groupBoxPoz.Controls.Add(this.lblVypozicane);
            this.groupBoxPoz.Controls.Add(this.listViewPozicane);
            this.groupBoxPoz.Controls.Add(this.lblPSTrieda);
            this.groupBoxPoz.Controls.Add(this.lblPSPriezvisko);
            this.groupBoxPoz.Controls.Add(this.lblPSMeno);
            this.groupBoxPoz.Controls.Add(this.lblPTrieda);
            this.groupBoxPoz.Controls.Add(this.lblPPriezvisko);
            this.groupBoxPoz.Controls.Add(this.lblPMeno);
            this.groupBoxPoz.Controls.Add(this.cmbZiaci);
            this.groupBoxPoz.Location = new System.Drawing.Point(16, 16);
            this.groupBoxPoz.Name = "groupBoxPoz";
            this.groupBoxPoz.Size = new System.Drawing.Size(328, 323);
            this.groupBoxPoz.TabIndex = 13;
            this.groupBoxPoz.TabStop = false;
            this.groupBoxPoz.Text = "Požičiavajúci";
            // 
            // btnTlacitKnihyZiaka
            // 
            this.btnTlacitKnihyZiaka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTlacitKnihyZiaka.Enabled = false;
            this.btnTlacitKnihyZiaka.Location = new System.Drawing.Point(16, 291);
            this.btnTlacitKnihyZiaka.Name = "btnTlacitKnihyZiaka";
            this.btnTlacitKnihyZiaka.Size = new System.Drawing.Size(296, 23);
            this.btnTlacitKnihyZiaka.TabIndex = 22;
            this.btnTlacitKnihyZiaka.Text = "Vytlačiť knižky";
            this.btnTlacitKnihyZiaka.Click += new System.EventHandler(this.btnTlacitKnihyZiaka_Click);
            // 
            // pictBoxPoziciavajuci
            // 
            this.pictBoxPoziciavajuci.Location = new System.Drawing.Point(224, 64);
            this.pictBoxPoziciavajuci.Name = "pictBoxPoziciavajuci";
            this.pictBoxPoziciavajuci.Size = new System.Drawing.Size(88, 88);
            this.pictBoxPoziciavajuci.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictBoxPoziciavajuci.TabIndex = 21;
            this.pictBoxPoziciavajuci.TabStop = false;
            // 
            // lblVypozicane
            // 
            this.lblVypozicane.Location = new System.Drawing.Point(16, 136);
            this.lblVypozicane.Name = "lblVypozicane";
            this.lblVypozicane.Size = new System.Drawing.Size(120, 16);
            this.lblVypozicane.TabIndex = 20;
            this.lblVypozicane.Text = "Vypožičané knižky:";
            // 
            // listViewPozicane
            // 
            this.listViewPozicane.AllowColumnReorder = true;
            this.listViewPozicane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPozicane.FullRowSelect = true;
            this.listViewPozicane.Location = new System.Drawing.Point(16, 160);
            this.listViewPozicane.Name = "listViewPozicane";
            this.listViewPozicane.Size = new System.Drawing.Size(296, 120);
            this.listViewPozicane.TabIndex = 19;
            this.listViewPozicane.UseCompatibleStateImageBehavior = false;
            this.listViewPozicane.View = System.Windows.Forms.View.Details;
            this.listViewPozicane.DoubleClick += new System.EventHandler(this.dclick_vypozicane);
            // 
            // lblPSTrieda
            // 
            this.lblPSTrieda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPSTrieda.Location = new System.Drawing.Point(80, 112);
            this.lblPSTrieda.Name = "lblPSTrieda";
            this.lblPSTrieda.Size = new System.Drawing.Size(136, 16);
            this.lblPSTrieda.TabIndex = 18;
            // 
            // lblPSPriezvisko
            // 
            this.lblPSPriezvisko.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPSPriezvisko.Location = new System.Drawing.Point(80, 88);
            this.lblPSPriezvisko.Name = "lblPSPriezvisko";
            this.lblPSPriezvisko.Size = new System.Drawing.Size(136, 16);
            this.lblPSPriezvisko.TabIndex = 17;
            // 
            // lblPSMeno
            // 
            this.lblPSMeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPSMeno.Location = new System.Drawing.Point(80, 64);
            this.lblPSMeno.Name = "lblPSMeno";
            this.lblPSMeno.Size = new System.Drawing.Size(136, 16);
            this.lblPSMeno.TabIndex = 16;
            // 
            // lblPTrieda
            // 
            this.lblPTrieda.Location = new System.Drawing.Point(16, 112);
            this.lblPTrieda.Name = "lblPTrieda";
            this.lblPTrieda.Size = new System.Drawing.Size(56, 16);
            this.lblPTrieda.TabIndex = 15;
            this.lblPTrieda.Text = "Trieda:";
            // 
            // lblPPriezvisko
            // 
            this.lblPPriezvisko.Location = new System.Drawing.Point(16, 88);
            this.lblPPriezvisko.Name = "lblPPriezvisko";
            this.lblPPriezvisko.Size = new System.Drawing.Size(64, 16);
            this.lblPPriezvisko.TabIndex = 14;
            this.lblPPriezvisko.Text = "Priezvisko:";
            // 
            // lblPMeno
            // 
            this.lblPMeno.Location = new System.Drawing.Point(16, 64);
            this.lblPMeno.Name = "lblPMeno";
            this.lblPMeno.Size = new System.Drawing.Size(56, 16);
            this.lblPMeno.TabIndex = 13;
            this.lblPMeno.Text = "Meno:";
            // 
            // groupBoxKnizka
            // 
            this.groupBoxKnizka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxKnizka.Controls.Add(this.pictBoxKniha);
            this.groupBoxKnizka.Controls.Add(this.cmbKnizky);
            this.groupBoxKnizka.Controls.Add(this.lblKSVypozical);
            this.groupBoxKnizka.Controls.Add(this.lblKVypozical);
            this.groupBoxKnizka.Controls.Add(this.lblKSVypozicane);
            this.groupBoxKnizka.Controls.Add(this.lblKSAutor);
            this.groupBoxKnizka.Controls.Add(this.lblKSNazov);
            this.groupBoxKnizka.Controls.Add(this.lblKVypozicane);
            this.groupBoxKnizka.Controls.Add(this.lblKAutor);
            this.groupBoxKnizka.Controls.Add(this.lblKNazov);
            this.groupBoxKnizka.Location = new System.Drawing.Point(360, 16);
            this.groupBoxKnizka.Name = "groupBoxKnizka";
            this.groupBoxKnizka.Size = new System.Drawing.Size(360, 184);
            this.groupBoxKnizka.TabIndex = 14;
            this.groupBoxKnizka.TabStop = false;
            this.groupBoxKnizka.Text = "Knižka";
            // 
            // pictBoxKniha
            // 
            this.pictBoxKniha.Location = new System.Drawing.Point(256, 64);
            this.pictBoxKniha.Name = "pictBoxKniha";
            this.pictBoxKniha.Size = new System.Drawing.Size(88, 88);
            this.pictBoxKniha.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictBoxKniha.TabIndex = 28;
            this.pictBoxKniha.TabStop = false;
            // 
            // cmbKnizky
            // 
            this.cmbKnizky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKnizky.Location = new System.Drawing.Point(16, 24);
            this.cmbKnizky.MaxDropDownItems = 20;
            this.cmbKnizky.Name = "cmbKnizky";
            this.cmbKnizky.Size = new System.Drawing.Size(328, 21);
            this.cmbKnizky.TabIndex = 27;
            this.cmbKnizky.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keypress_cmbknihy);
            this.cmbKnizky.SelectedValueChanged += new System.EventHandler(this.changeKnihyValue);
            // 
            // lblKSVypozical
            // 
            this.lblKSVypozical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKSVypozical.Location = new System.Drawing.Point(88, 136);
            this.lblKSVypozical.Name = "lblKSVypozical";
            this.lblKSVypozical.Size = new System.Drawing.Size(160, 16);
            this.lblKSVypozical.TabIndex = 26;
            this.lblKSVypozical.DoubleClick += new System.EventHandler(this.vypozical_doubleclick);
            // 
            // lblKVypozical
            // 
            this.lblKVypozical.Location = new System.Drawing.Point(16, 136);
            this.lblKVypozical.Name = "lblKVypozical";
            this.lblKVypozical.Size = new System.Drawing.Size(72, 16);
            this.lblKVypozical.TabIndex = 25;
            this.lblKVypozical.Text = "Vypožičal:";
            // 
            // lblKSVypozicane
            // 
            this.lblKSVypozicane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKSVypozicane.Location = new System.Drawing.Point(88, 112);
            this.lblKSVypozicane.Name = "lblKSVypozicane";
            this.lblKSVypozicane.Size = new System.Drawing.Size(160, 16);
            this.lblKSVypozicane.TabIndex = 24;
            // 
            // lblKSAutor
            // 
            this.lblKSAutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKSAutor.Location = new System.Drawing.Point(88, 88);
            this.lblKSAutor.Name = "lblKSAutor";
            this.lblKSAutor.Size = new System.Drawing.Size(160, 16);
            this.lblKSAutor.TabIndex = 23;
            // 
            // lblKSNazov
            // 
            this.lblKSNazov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKSNazov.Location = new System.Drawing.Point(88, 64);
            this.lblKSNazov.Name = "lblKSNazov";
            this.lblKSNazov.Size = new System.Drawing.Size(160, 16);
            this.lblKSNazov.TabIndex = 22;
            // 
            // lblKVypozicane
            // 
            this.lblKVypozicane.Location = new System.Drawing.Point(16, 112);
            this.lblKVypozicane.Name = "lblKVypozicane";
            this.lblKVypozicane.Size = new System.Drawing.Size(72, 16);
            this.lblKVypozicane.TabIndex = 21;
            this.lblKVypozicane.Text = "Vypožičané:";
            // 
            // lblKAutor
            // 
            this.lblKAutor.Location = new System.Drawing.Point(16, 88);
            this.lblKAutor.Name = "lblKAutor";
            this.lblKAutor.Size = new System.Drawing.Size(64, 16);
            this.lblKAutor.TabIndex = 20;
            this.lblKAutor.Text = "Autor:";
            // 
            // lblKNazov
            // 
            this.lblKNazov.Location = new System.Drawing.Point(16, 64);
            this.lblKNazov.Name = "lblKNazov";
            this.lblKNazov.Size = new System.Drawing.Size(56, 16);
            this.lblKNazov.TabIndex = 19;
            this.lblKNazov.Text = "Názov:";
            // 
            // citackaTimer
            // 
            this.citackaTimer.Tick += new System.EventHandler(this.citackaTimeTick);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(597, 283);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(96, 32);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "Vyčisti";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(517, 291);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 46;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // rucnyTimer
            // 
            this.rucnyTimer.Interval = 1000;
            this.rucnyTimer.Tick += new System.EventHandler(this.rucnyTimeTick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "Zrušiť";
            this.btnCancel.Visible = false;
            // 
            // checkAutomat
            // 
            this.checkAutomat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkAutomat.Location = new System.Drawing.Point(376, 342);
            this.checkAutomat.Name = "checkAutomat";
            this.checkAutomat.Size = new System.Drawing.Size(136, 16);
            this.checkAutomat.TabIndex = 48;
            this.checkAutomat.Text = "Automatický režim";
            this.checkAutomat.CheckedChanged += new System.EventHandler(this.checkAutomat_CheckedChanged);
            // 
            // groupAutomat
            // 
            this.groupAutomat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAutomat.Controls.Add(this.radioAutoVracanie);
            this.groupAutomat.Controls.Add(this.radioAutoPoziciavanie);
            this.groupAutomat.Enabled = false;
            this.groupAutomat.Location = new System.Drawing.Point(358, 345);
            this.groupAutomat.Name = "groupAutomat";
            this.groupAutomat.Size = new System.Drawing.Size(360, 72);
            this.groupAutomat.TabIndex = 49;
            this.groupAutomat.TabStop = false;
            this.groupAutomat.Visible = false;
            // 
            // radioAutoVracanie
            // 
            this.radioAutoVracanie.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioAutoVracanie.Location = new System.Drawing.Point(192, 19);
            this.radioAutoVracanie.Name = "radioAutoVracanie";
            this.radioAutoVracanie.Size = new System.Drawing.Size(144, 40);
            this.radioAutoVracanie.TabIndex = 1;
            this.radioAutoVracanie.Text = "Vrátenie";
            this.radioAutoVracanie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioAutoPoziciavanie
            // 
            this.radioAutoPoziciavanie.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioAutoPoziciavanie.Checked = true;
            this.radioAutoPoziciavanie.Location = new System.Drawing.Point(24, 19);
            this.radioAutoPoziciavanie.Name = "radioAutoPoziciavanie";
            this.radioAutoPoziciavanie.Size = new System.Drawing.Size(144, 40);
            this.radioAutoPoziciavanie.TabIndex = 0;
            this.radioAutoPoziciavanie.TabStop = true;
            this.radioAutoPoziciavanie.Text = "Požičiavanie";
            this.radioAutoPoziciavanie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupStatistika
            // 
            this.groupStatistika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupStatistika.Controls.Add(this.labelStatistika);
            this.groupStatistika.Location = new System.Drawing.Point(16, 345);
            this.groupStatistika.Name = "groupStatistika";
            this.groupStatistika.Size = new System.Drawing.Size(328, 72);
            this.groupStatistika.TabIndex = 50;
            this.groupStatistika.TabStop = false;
            this.groupStatistika.Text = "Štatistika";
            // 
            // labelStatistika
            // 
            this.labelStatistika.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatistika.BackgroundStyle.Class = "";
            this.labelStatistika.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStatistika.Location = new System.Drawing.Point(16, 19);
            this.labelStatistika.Name = "labelStatistika";
            this.labelStatistika.Size = new System.Drawing.Size(296, 47);
            this.labelStatistika.TabIndex = 0;
            // 
            // checkQuickMode
            // 
            this.checkQuickMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkQuickMode.AutoSize = true;
            this.checkQuickMode.Location = new System.Drawing.Point(605, 12);
            this.checkQuickMode.Name = "checkQuickMode";
            this.checkQuickMode.Size = new System.Drawing.Size(99, 17);
            this.checkQuickMode.TabIndex = 51;
            this.checkQuickMode.Text = "Zrýchlený režim";
            this.checkQuickMode.Visible = false;
            this.checkQuickMode.CheckedChanged += new System.EventHandler(this.checkQuickMode_CheckedChanged);
            // 
            // frmKniznicaPoziciavanie
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(730, 431);
            this.Controls.Add(this.checkQuickMode);
            this.Controls.Add(this.groupStatistika);
            this.Controls.Add(this.checkAutomat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.groupBoxKnizka);
            this.Controls.Add(this.groupBoxPoz);
            this.Controls.Add(this.btnVracanie);
            this.Controls.Add(this.btnPoziciavanie);
            this.Controls.Add(this.groupAutomat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(724, 372);
            this.Name = "frmKniznicaPoziciavanie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Knižnica - požičiavanie";
            this.Load += new System.EventHandler(this.frmKniznicaPoziciavanie_Load);
            this.Resize += new System.EventHandler(this.frmKniznicaPoziciavanie_Resize);
            this.groupBoxPoz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxPoziciavajuci)).EndInit();
            this.groupBoxKnizka.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxKniha)).EndInit();
            this.groupAutomat.ResumeLayout(false);
            this.groupStatistika.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Splits the client width into two equal group boxes with 12-pixel margins. Worked example
        /// for the designer width of 730: groupBoxPoz width = (730 - 36) / 2 = 347, groupBoxKnizka
        /// left = 347 + 24 = 371 and width = 730 - 12 - 371 = 347.
        /// </summary>
        private void frmKniznicaPoziciavanie_Resize(object sender, EventArgs e)
        {
            int BORDER = 12;

            groupBoxPoz.Location = new Point(BORDER, BORDER);
            groupBoxPoz.Width = (this.ClientRectangle.Width - 3 * BORDER) / 2;

            groupBoxKnizka.Location = new Point(groupBoxPoz.Width + 2 * BORDER, BORDER);
            groupBoxKnizka.Width = ClientSize.Width - BORDER - groupBoxKnizka.Left; 

            checkQuickMode.Top = groupBoxKnizka.Top - 4;

            groupStatistika.Left = groupBoxPoz.Left; 
            groupStatistika.Width = groupBoxPoz.Width; 

            // The lend button sits under the book group's left edge and the return button under
            // its right edge, both 24 pixels below it.
            btnPoziciavanie.Location = new Point(
                groupBoxKnizka.Left + BORDER, groupBoxKnizka.Top + groupBoxKnizka.Height + 2*BORDER
                );
            btnVracanie.Location = new Point(
                groupBoxKnizka.Left + groupBoxKnizka.Width - btnVracanie.Width - BORDER, groupBoxKnizka.Top + groupBoxKnizka.Height + 2 * BORDER
                );
            
            // The loan list takes the lower half of the person group, and the picture box grows to
            // fill the space above it; cmbZiaci.Left (16) is the margin.
            listViewPozicane.Top = groupBoxPoz.ClientSize.Height / 2;
            listViewPozicane.Size = new Size(
                groupBoxPoz.ClientSize.Width - 2 * listViewPozicane.Left,
                btnTlacitKnihyZiaka.Top - listViewPozicane.Top - listViewPozicane.Left
                );

            lblVypozicane.Top = listViewPozicane.Top - 6 - lblVypozicane.Height;

            pictBoxPoziciavajuci.Size = new Size(
                groupBoxPoz.ClientSize.Width - pictBoxPoziciavajuci.Left - cmbZiaci.Left,
                groupBoxPoz.ClientSize.Height/2 - pictBoxPoziciavajuci.Top - cmbZiaci.Left
                );
            // The book picture fills the rest of the book group, again with cmbKnizky.Left as the
            // margin.
            pictBoxKniha.Size = new Size(groupBoxKnizka.ClientSize.Width - pictBoxKniha.Left - cmbKnizky.Left, groupBoxKnizka.ClientSize.Height - pictBoxKniha.Top - cmbKnizky.Left);

            groupAutomat.Width = groupBoxKnizka.Width;
            groupAutomat.Left = groupBoxKnizka.Left;
            checkAutomat.Left = groupAutomat.Left + 16;

            // fitImage scales to the current box size, so a picture already shown is fitted again
            // after a resize. For a person the whole info is reloaded, since that reloads the
            // picture.
            if (pictBoxPoziciavajuci.Image != null)
            {
                showPoziciavajuciInfo(selectedPoziciavajuci);
            }

            if (pictBoxKniha.Image != null && selectedKniha != null)
            {
                fitImage(pictBoxKniha,
                    MainTools.Tools.getObrazokTabulkaInit("Kniznica", selectedKniha.KniznicaID));
            }

        }

        /// <summary>
        /// Tables must be filled before the combos read them: students (with extra data) before
        /// loadZiakov, and Kniznica and KnihaPozicka before loadKnihy and UpdateStatistika.
        /// </summary>
        private void frmKniznicaPoziciavanie_Load(object sender, System.EventArgs e)
        {
            m_Form.m_DataManag.FillStudentWithExtra();
            loadZiakov("");

            m_Form.m_DataManag.FillSimple("Kniznica");
            m_Form.m_DataManag.FillSimple("KnihaPozicka");
            loadKnihy("");

            actualizeControls();

            UpdateStatistika();
        }

        /// <summary>
        /// Combo entry pairing a display string with its data row; the ComboBox shows ToString(),
        /// which prefers text, then val, then an empty string.
        /// </summary>
        public class ComboItem
        {
            public object val;
            public string text;
            public string id;

            public override string ToString()
            {
                if (text != null)
                {
                    return text;
                }
                else if (val != null)
                {
                    return val.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Rebuilds the person combo from a case-insensitive substring filter. Students come first,
        /// sorted by surname and first name, then teachers in the same order with " (učiteľ)"
        /// appended. For example the filter "  3A " becomes "3a" and keeps every entry whose
        /// lowercased display text contains "3a".
        /// </summary>
        private void loadZiakov(string text)
        {
            text = text.Trim().ToLower();

            int selS = 0;
            int selL = 0;
            string selT = "";
            // Items.Clear can reset the combo's text and caret, so they are saved here and written
            // back after the rebuild. Any failure while reading them is ignored and empty defaults
            // are used.
            try
            {
                selS = cmbZiaci.SelectionStart;
                selL = cmbZiaci.SelectionLength;
                selT = cmbZiaci.Text;
            }
            catch
            {
            }


            cmbZiaci.BeginUpdate();
            cmbZiaci.Items.Clear();

            MainDataSet.StudentRow[] rows;

            rows = (MainDataSet.StudentRow[])(m_Form.GetDataSet().Student.Select(null, "p_priezvisko, p_meno"));

            foreach (MainDataSet.StudentRow sr in rows)
            {
                string meno = sr["p_meno"].ToString();
                string priezvisko = sr["p_priezvisko"].ToString();
                string trieda = "";
                // The class name is looked up by the student's own YearID. With no TriedaID or no
                // matching Trieda row the entry ends in ", " with nothing after it.
                if (sr.IsTriedaIDNull() == false)
                {
                    MainDataSet.TriedaRow t = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
                    if (t != null)
                    {
                        trieda = t["Meno"].ToString();
                    }
                }

                string combostr = priezvisko + " " + meno + ", " + trieda;
                if (text == "" || (combostr.ToLower().IndexOf(text) >= 0))
                {
                    ComboItem cmbi = new ComboItem();
                    cmbi.text = combostr;
                    cmbi.val = sr;
                    cmbZiaci.Items.Add(cmbi);
                }
            }

            {
                // ... + zoznam ucitelov na koniec
                MainDataSet.UcitelRow[] urows = (MainDataSet.UcitelRow[])(m_Form.GetDataSet().Ucitel.Select(null, "p_priezvisko, p_meno"));
                foreach (MainDataSet.UcitelRow ur in urows)
                {
                    string vypis = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur) + " (učiteľ)";
                    if (text == "" || (vypis.ToLower().IndexOf(text) >= 0))
                    {
                        ComboItem cmbi = new ComboItem();
                        cmbi.text = vypis;
                        cmbi.val = ur;
                        cmbZiaci.Items.Add(cmbi);
                    }
                }
            }
            cmbZiaci.EndUpdate();
            // Restoring the text and selection lets typing continue where it was while the list
            // under it is replaced.
            cmbZiaci.Text = selT;
            cmbZiaci.SelectionStart = selS;
            cmbZiaci.SelectionLength = selL;
        }

        /// <summary>
        /// Same save, filter and restore pattern as loadZiakov, but books are listed in table order
        /// and shown as "title (Autor: author)".
        /// </summary>
        private void loadKnihy(string text)
        {
            text = text.Trim().ToLower();

            int selS = 0;
            int selL = 0;
            string selT = "";
            try
            {
                selS = cmbKnizky.SelectionStart;
                selL = cmbKnizky.SelectionLength;
                selT = cmbKnizky.Text;
            }
            catch(Exception ex1)
            {
                MainTools.Tools.EvidujRunLog(ex1.ToString());
            }

            cmbKnizky.BeginUpdate();
            cmbKnizky.Items.Clear();

            // In quick mode the list stays empty, so keypress_cmbknihy finds no items and passes
            // the typed text on as a possible barcode.
            if (!m_quickMode)
            {
                foreach (MainDataSet.KniznicaRow kr in m_Form.GetDataSet().Kniznica)
                {
                    string nazov = kr["p_nazov"].ToString();
                    string autor = kr["p_autor"].ToString();
                    string combostr = nazov + " (Autor: " + autor + ")";
                    if (text == "" || (combostr.ToLower().IndexOf(text) >= 0))
                    {
                        ComboItem cmbi = new ComboItem();
                        cmbi.val = kr;
                        cmbi.text = combostr;
                        cmbKnizky.Items.Add(cmbi);
                    }
                }
            }
            cmbKnizky.EndUpdate();
            cmbKnizky.Text = selT;
            cmbKnizky.SelectionStart = selS;
            cmbKnizky.SelectionLength = selL;
        }

        /// <summary>
        /// Tries the code as a student card, then as a teacher card, then as a book barcode; the
        /// first hit is shown and the rest are not tried. Showing a book can set off an automatic
        /// loan or return in showKnihaInfo.
        /// </summary>
        private bool tryFindFromCitacka(string text)
        {
            MainDataSet.StudentRow sr = getStudentForCisloKarty(text);
            if (sr != null)
            {
                showPoziciavajuciInfo(sr);
                return true;
            }

            MainDataSet.UcitelRow ur = getUcitelForCisloKarty(text);
            if (ur != null)
            {
                showPoziciavajuciInfo(ur);
                return true;
            }

            MainDataSet.KniznicaRow kr = getKnihaForCiarovyKod(text);
            if (kr != null)
            {
                showKnihaInfo(kr);
                return true;
            }

            return false;
        }

        // V slovencine treba stlacit shift + klave vpravo v hornej lavej casti klavesnice
        static string getCisloSlovencina(string text)
        {
            // Replaces each character of from with the digit at the same position, e.g. "ľšč"
            // becomes "234". Digits and unlisted characters are left alone, and the match is
            // case-sensitive.
            string from = "é+ľščťžýáí";
            string to = "0123456789";

            for (int i = 0; i < from.Length; i++)
            {
                text = text.Replace(from[i], to[i]);
            }

            return text;
        }

        /// <summary>
        /// Same index-for-index replacement for shifted number-row symbols, e.g. "!@#" becomes
        /// "123".
        /// </summary>
        static string getCisloAnglictina(string text)
        {
            string from = ")!@#$%^&*(";
            string to = "0123456789";

            for (int i = 0; i < from.Length; i++)
            {
                text = text.Replace(from[i], to[i]);
            }

            return text;
        }        

		/// <summary>
		/// Attaches one buffering handler to the dialog and most of its controls, so scanner
		/// keystrokes are collected wherever the focus is.
		/// </summary>
		private void activateCitackaHandler()
		{
			cmbZiaci.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			cmbKnizky.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			this.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			btnPoziciavanie.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			btnVracanie.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			btnClear.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			listViewPozicane.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			pictBoxPoziciavajuci.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
			pictBoxKniha.KeyPress += new KeyPressEventHandler(keyPressHandlerCitackovy);
		}

		private void activateRucnyHandler()
		{
			cmbZiaci.KeyPress += new KeyPressEventHandler(keyPressHandlerRucny);
			cmbKnizky.KeyPress += new KeyPressEventHandler(keyPressHandlerRucny);
		}



		/// <summary>
		/// Walks StudentGlobal in table order. It first compares p_cislo_karty exactly, then asks
		/// KartyCisla built from p_cislo_cipu whether it matches. A hit counts only if a Student
		/// row exists for m_CurrentYear with the same Kopia; otherwise the scan goes on to the next
		/// global record.
		/// </summary>
		public MainDataSet.StudentRow getStudentForCisloKarty(string s)
		{
            foreach (MainDataSet.StudentGlobalRow sgr in m_Form.GetDataSet().StudentGlobal)
            {
				if (!sgr.Isp_cislo_kartyNull() && sgr.p_cislo_karty.Equals(s))
                {
					MainDataSet.StudentRow sr2 = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(sgr.StudentID, m_Form.m_CurrentYear, sgr.Kopia);
					if (sr2 != null) 
						return sr2;
				}
				// nenasiel sa zaznam, hladajme v cipoch
				if (!sgr.Isp_cislo_cipuNull() && sgr.p_cislo_cipu != "")
                {
					KartyCisla kcc = new KartyCisla(sgr.p_cislo_cipu, false);
					if (kcc.Piplo(s)) 
					{
						MainDataSet.StudentRow sr2 = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(sgr.StudentID, m_Form.m_CurrentYear, sgr.Kopia);
						if (sr2 != null) 	// pozri ci ten zaznam je ok, a nie je nova kopia pre iny rok
							return sr2;
					}
				}
			}
			return null;
		}

        /// <summary>
        /// Teachers have no year copies, so the first row whose p_cislo_karty equals the code, or
        /// whose p_cislo_cipu check matches, is returned.
        /// </summary>
        public MainDataSet.UcitelRow getUcitelForCisloKarty(string s)
        {
            foreach (MainDataSet.UcitelRow ur in m_Form.GetDataSet().Ucitel)
            {
                if ((ur.Isp_cislo_kartyNull() == false) && (ur.p_cislo_karty == s))
                {
                    return ur;
                }
                if ((ur.Isp_cislo_cipuNull() == false) && (ur.p_cislo_cipu != ""))
                {
                    KartyCisla kc = new KartyCisla(ur.p_cislo_cipu,false);
                    if (kc.Piplo(s)) return ur;
                }
            }
            return null;
        }

		/// <summary>
		/// Passing null clears the person side. Otherwise it fills the labels, the picture and the
		/// list of books currently held by that person. selectedPoziciavajuci is set before
		/// actualizeControls runs, and UpdateStatistika runs last because it reads the name labels
		/// filled here.
		/// </summary>
		public void showPoziciavajuciInfo(DataRow poz)
		{
            btnTlacitKnihyZiaka.Enabled = false;

			selectedPoziciavajuci = poz;

			lblPSMeno.Text = "";
			lblPSPriezvisko.Text = "";
			lblPSTrieda.Text = "";
			listViewPozicane.Items.Clear();
			actualizeControls();
			if (poz == null)
			{
				pictBoxPoziciavajuci.Image = null;
			}

			if (poz == null) 
            {
                this.UpdateStatistika();
                return;
            }

			Object detMeno = poz["p_meno"];
			Object detPriezvisko = poz["p_priezvisko"];
			if (!(detMeno is DBNull))
			{
				lblPSMeno.Text = detMeno.ToString();
			} 
			if (!(detPriezvisko is DBNull))
			{
				lblPSPriezvisko.Text = detPriezvisko.ToString();
			} 

			string aktTrieda = "";
			string poziciavajuciTable = "Student";
			if (poz is MainDataSet.StudentRow)
			{
				MainDataSet.StudentRow sr = (MainDataSet.StudentRow)poz;
				if (sr.IsTriedaIDNull() == false)
				{
					MainDataSet.TriedaRow t = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
					if (t != null)
					{
						aktTrieda = t["Meno"].ToString();
					}
				}
			}
			else 
			{
				poziciavajuciTable = "Ucitel";
				aktTrieda = "Učiteľ";
			}
			lblPSTrieda.Text = aktTrieda;

			fitImage(pictBoxPoziciavajuci, 
				MainTools.Tools.getObrazokTabulkaInit(poziciavajuciTable,(int)poz[poziciavajuciTable+"ID"]));

			listViewPozicane.BeginUpdate();
			listViewPozicane.Items.Clear();
			string sFilter = "";
			if (poz is MainDataSet.StudentRow)
			{
				sFilter = "StudentID=" + ((MainDataSet.StudentRow)poz).StudentID;
			}

			if (poz is MainDataSet.UcitelRow)
			{
				sFilter = "UcitelID=" + ((MainDataSet.UcitelRow)poz).UcitelID;
			}

			// Held books are the Kniznica rows whose borrower column equals this person's ID, e.g.
			// "StudentID=12". Rows with a DBNull title are skipped, and each item's Tag keeps
			// KniznicaID for dclick_vypozicane.
			MainDataSet.KniznicaRow[] pozicaneRows = (MainDataSet.KniznicaRow[])(m_Form.GetDataSet().Kniznica.Select(sFilter));
			for (int i = 0; i < pozicaneRows.Length; i++)
			{
				Object objNazov = pozicaneRows[i]["p_nazov"];
				if (!(objNazov is DBNull))
				{
					Object objDatum = pozicaneRows[i]["p_pozicanedatum"];
					if (objDatum is DBNull)
						objDatum = "";
					ListViewItem lvi = new ListViewItem(objDatum.ToString());
					Object objAutor = pozicaneRows[i]["p_autor"];
					if (objAutor is DBNull)
						objAutor = "";
					lvi.SubItems.Add(objNazov.ToString());
					lvi.SubItems.Add(objAutor.ToString());
					lvi.Tag = pozicaneRows[i].KniznicaID;
					listViewPozicane.Items.Add(lvi);
				}
			}
			listViewPozicane.EndUpdate();

            // Printing is offered only when the person holds at least one book.
            btnTlacitKnihyZiaka.Enabled = (listViewPozicane.Items.Count > 0);

            this.UpdateStatistika();
		}

		/// <summary>
		/// Exact string match on p_ciarovy_kod; the first match in table order wins.
		/// </summary>
		public MainDataSet.KniznicaRow getKnihaForCiarovyKod(string s)
		{
			foreach (MainDataSet.KniznicaRow kr in m_Form.GetDataSet().Kniznica)
			{
				if ((kr.Isp_ciarovy_kodNull() == false) && (kr.p_ciarovy_kod == s))
				{
					return kr;
				}
			}
			return null;
		}

		/// <summary>
		/// Passing null clears the book side. actualizeControls runs before the labels are filled
		/// so button visibility already matches the new selection, and the automatic block at the
		/// end relies on that visibility.
		/// </summary>
		public void showKnihaInfo(MainDataSet.KniznicaRow kniha)
		{
			selectedKniha = kniha;
			lblKSNazov.Text = "";
			lblKSAutor.Text = "";
			lblKSVypozicane.Text = "";
			lblKSVypozical.Text = "";
			actualizeControls();
			if (kniha == null)
			{
				pictBoxKniha.Image = null;
			}

			if (kniha == null)
				return;

			Object objNazov = kniha["p_nazov"];
			Object objAutor = kniha["p_autor"];
			if (!(objNazov is DBNull))
			{
				lblKSNazov.Text = objNazov.ToString();
			} 
			if (!(objAutor is DBNull))
			{
				lblKSAutor.Text = objAutor.ToString();
			} 
			// Rows with p_pozicane true also show the loan date and, through getKtoMaVypozicane,
			// the holder's display text.
			if ((bool)kniha.p_pozicane)
			{
				Object objDtm = kniha["p_pozicanedatum"];
				if (objDtm is DBNull)
					objDtm = "";
				lblKSVypozicane.Text = "áno (" + objDtm.ToString() + ")";
				lblKSVypozical.Text = getKtoMaVypozicane(kniha);
			}

			fitImage(pictBoxKniha,
				MainTools.Tools.getObrazokTabulkaInit("Kniznica",kniha.KniznicaID));

			// vypozicania...
			if (kniha != null && checkAutomat.Checked)
			{
				if (radioAutoPoziciavanie.Checked && btnPoziciavanie.Visible && btnPoziciavanie.Enabled)
				{
					this.btnPoziciavanie_Click(null, null);
				}
				else if (radioAutoVracanie.Checked && btnVracanie.Visible && btnVracanie.Enabled)
				{
					this.btnVracanie_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Returns "Surname Name, Class" for a student holder or the teacher's full name with "
		/// (učiteľ)", and "" when neither can be found. When StudentID is set but matches no
		/// Student row, it returns "" without checking UcitelID.
		/// </summary>
		private string getKtoMaVypozicane(MainDataSet.KniznicaRow kniha)
		{
			if (kniha.IsStudentIDNull() == false)
			{
				MainDataSet.StudentRow[] sRows = (MainDataSet.StudentRow[])(m_Form.GetDataSet().Student.Select());
				for (int i = 0; i < sRows.Length; i++)
				{
					if (sRows[i].StudentID.Equals(kniha.StudentID))
					{
						// naslo sa
						string meno = "";
						string priezvisko = "";
						if (sRows[i].Isp_menoNull() == false)
							meno = sRows[i].p_meno;
						if (sRows[i].Isp_priezviskoNull() == false)
							priezvisko = sRows[i].p_priezvisko;
						string trieda = "";
						if (sRows[i].IsTriedaIDNull() == false)
						{
							MainDataSet.TriedaRow t = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sRows[i].TriedaID, sRows[i].YearID);
							if (t != null)
							{
								trieda = t["Meno"].ToString();
							}
						}
						return priezvisko + " " + meno + ", " + trieda;
					}
				}
				return "";
			}
			if (kniha.IsUcitelIDNull() == false)
			{
				MainDataSet.UcitelRow u = m_Form.GetDataSet().Ucitel.FindByUcitelID(kniha.UcitelID);
				if (u != null)
				{
					string vypis = m_Form.m_DataFormat.GetUcitelNameTitulyFull(u) + " (učiteľ)";
					return vypis;
				}
			}
			return "";
		}

		/// <summary>
		/// Checks that both sides are selected and the book is free, then marks the Kniznica row as
		/// lent to exactly one borrower type (the other ID is nulled), stamps the date and saves
		/// it. After that it refreshes the view and adds a KnihaPozicka history row.
		/// </summary>
		private void btnPoziciavanie_Click(object sender, System.EventArgs e)
		{
			if (selectedPoziciavajuci == null)
			{
				evberaMessageBox.Show("Nie je vybraný žiak alebo učiteľ.");
				return;
			}
			if (selectedKniha == null)
			{
				evberaMessageBox.Show("Nie je vybraná kniha.");
				return;
			}
			if ((bool)selectedKniha.p_pozicane)
			{
				evberaMessageBox.Show("Kniha už je požičaná !");
				return;
			}

			m_Form.BeginWaitCursor();

			// zapisanie knihy ako pozicane
			selectedKniha.p_pozicane = true;
			int idVypozicatela = 0;
			// The book ID is captured now because showKnihaInfo(null) below clears selectedKniha
			// before the history row is written.
			int idKnihy = selectedKniha.KniznicaID;
			string tablaVypozicatela = null;
			if (selectedPoziciavajuci is MainDataSet.StudentRow)
			{
				selectedKniha.StudentID = ((MainDataSet.StudentRow)selectedPoziciavajuci).StudentID;
				selectedKniha.SetUcitelIDNull();
				idVypozicatela = selectedKniha.StudentID;
				tablaVypozicatela = "Student";
			}
			if (selectedPoziciavajuci is MainDataSet.UcitelRow)
			{
				selectedKniha.UcitelID = ((MainDataSet.UcitelRow)selectedPoziciavajuci).UcitelID;
				selectedKniha.SetStudentIDNull();
				idVypozicatela = selectedKniha.UcitelID;
				tablaVypozicatela = "Ucitel";
			}
			selectedKniha.p_pozicanedatum = MainTools.Tools.DateTimeDB(DateTime.Now);
			m_Form.m_DataManag.UpdateDataRowSimple(selectedKniha, "Kniznica");
			
			// aktualizacia zobrazenia ziakov a knihy			
			showPoziciavajuciInfo(selectedPoziciavajuci);
			// Clearing the book and reloading the full list readies the dialog for the next book
			// for the same person.
			showKnihaInfo(null);  // vyberme inu knihu
			cmbKnizky.Text = "";
			cmbKnizky.SelectedIndex = -1;
			loadKnihy("");
			actualizeControls();

			// No history row is written if the borrower type could not be told or its ID is 0.
			if (tablaVypozicatela != null && idVypozicatela != 0)
			{
				// Zapis info o pozicke
				MainDataSet.KnihaPozickaRow knihaPoz = m_Form.GetDataSet().KnihaPozicka.NewKnihaPozickaRow();
				// The history row's key comes from GetNewZnamkyUdalostID.
				knihaPoz.KnihaPozickaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
				knihaPoz.YearID = m_Form.m_CurrentYear;
				knihaPoz.KniznicaID = idKnihy;
				knihaPoz.p_id = idVypozicatela;
				knihaPoz.p_table = tablaVypozicatela;
				knihaPoz.p_cas_pozicka = MainTools.Tools.DateTimeDB(DateTime.Now);
				m_Form.GetDataSet().KnihaPozicka.AddKnihaPozickaRow(knihaPoz);
				m_Form.m_DataManag.UpdateDataRowSimple(knihaPoz);
			}
			
            UpdateStatistika();

			m_Form.EndWaitCursor();
		}

		/// <summary>
		/// True only when the selected person is the recorded holder of kr, compared by UcitelID or
		/// StudentID according to the person's row type; false when no person is selected.
		/// </summary>
		private bool MaKnizkuSelektnutyClovek(MainDataSet.KniznicaRow kr)
		{
			if (selectedPoziciavajuci == null)
			{
				return false;
			}
			if (selectedPoziciavajuci is MainDataSet.UcitelRow)
			{
				if (kr.IsUcitelIDNull() == false)
				{
					if (kr.UcitelID == (int)selectedPoziciavajuci["UcitelID"])
					{
						return true;
					}
				}
			}
			else if (selectedPoziciavajuci is MainDataSet.StudentRow)
			{
				if (kr.IsStudentIDNull() == false)
				{
					if (kr.StudentID == (int)selectedPoziciavajuci["StudentID"])
					{
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Returns a lent book. It closes the newest open history row, or writes a closed one if
		/// there is none, then clears the holder and date on the Kniznica row and saves it.
		/// </summary>
		private void btnVracanie_Click(object sender, System.EventArgs e)
		{
			if (selectedKniha == null)
			{
				evberaMessageBox.Show(this,"Nie je vybraná kniha.","evbeRa Agenda - Oznam");
				return;
			}

			if (selectedKniha.Isp_pozicaneNull() || selectedKniha.p_pozicane == false)
			{
				evberaMessageBox.Show(this,"Tato kniha figuruje v agende ako nepožičaná !","evbeRa Agenda - Oznam");
				return;
			}

			m_Form.BeginWaitCursor();


			// Must be read before the holder IDs are cleared below; it decides whether the book is
			// deselected afterwards.
			bool boloStopoveLenJednoPozicane = MaKnizkuSelektnutyClovek(selectedKniha);

			// Open loans are rows with no return time, newest first by p_cas_pozicka, e.g.
			// "KniznicaID=42 and p_cas_vratenie is null"; only ross[0] gets a return time.
			MainDataSet.KnihaPozickaRow[] ross = (MainDataSet.KnihaPozickaRow[])(m_Form.GetDataSet().KnihaPozicka.Select("KniznicaID=" + selectedKniha.KniznicaID + " and p_cas_vratenie is null", "p_cas_pozicka DESC"));
			if (ross.Length > 0)
			{
				MainDataSet.KnihaPozickaRow kp = ross[0];
				kp.p_cas_vratenie = MainTools.Tools.DateTimeDB(DateTime.Now);
				m_Form.m_DataManag.UpdateDataRowSimple(kp);
			}
			else 
			{
				// Treba zapisat info o vratenej pozicke, pretoze tato nema zaznam
				int idVypozicatela = 0;
				string tablaVypozicatela = null;
				// A history row is built from the book itself only when exactly one of StudentID
				// and UcitelID is set; if both or neither are set, nothing is written.
				if (selectedKniha.IsUcitelIDNull() && selectedKniha.IsStudentIDNull() == false)
				{
					idVypozicatela = selectedKniha.StudentID;
					tablaVypozicatela = "Student";
				}
				else if (selectedKniha.IsUcitelIDNull() == false && selectedKniha.IsStudentIDNull()) 
				{
					idVypozicatela = selectedKniha.UcitelID;
					tablaVypozicatela = "Ucitel";
				}

				if (tablaVypozicatela != null)
				{
					MainDataSet.KnihaPozickaRow knihaPoz = m_Form.GetDataSet().KnihaPozicka.NewKnihaPozickaRow();
					knihaPoz.KnihaPozickaID = m_Form.m_DataManag.GetNewZnamkyUdalostID();
					knihaPoz.YearID = m_Form.m_CurrentYear;
					knihaPoz.KniznicaID = selectedKniha.KniznicaID;
					knihaPoz.p_id = idVypozicatela;
					knihaPoz.p_table = tablaVypozicatela;
					// Copied through the indexer so a DBNull loan date carries over as null.
					knihaPoz["p_cas_pozicka"] = selectedKniha["p_pozicanedatum"];
					knihaPoz.p_cas_vratenie = MainTools.Tools.DateTimeDB(DateTime.Now);
					m_Form.GetDataSet().KnihaPozicka.AddKnihaPozickaRow(knihaPoz);
					m_Form.m_DataManag.UpdateDataRowSimple(knihaPoz);
				}
			}
				
			selectedKniha.p_pozicane = false;
			selectedKniha.SetStudentIDNull();
			selectedKniha.SetUcitelIDNull();
			selectedKniha.Setp_pozicanedatumNull();
			m_Form.m_DataManag.UpdateDataRowSimple(selectedKniha, "Kniznica");

			// aktualizacia zobrazenia ziakov a knihy			
			showPoziciavajuciInfo(selectedPoziciavajuci);
			// When the selected person held the book, it is deselected so the next one can be
			// scanned; otherwise the book stays shown, now as not lent.
			if (boloStopoveLenJednoPozicane)
			{
				showKnihaInfo(null);  // vyberme inu knihu
				cmbKnizky.Text = "";
				cmbKnizky.SelectedIndex = -1;
				loadKnihy("");
			}
			else
			{
				showKnihaInfo(selectedKniha);
			}
			actualizeControls();

            this.UpdateStatistika();

			m_Form.EndWaitCursor();
		}

		/// <summary>
		/// Non-ComboItem selections, such as free text, leave the current person unchanged.
		/// </summary>
		private void changeZiaciValue(object sender, System.EventArgs e)
		{
			Object it = cmbZiaci.SelectedItem;
			if (it is ComboItem)
			{
				ComboItem cmb = (ComboItem) it;
				if ((cmb.val is MainDataSet.StudentRow) || (cmb.val is MainDataSet.UcitelRow))
				{
					DataRow dr = (DataRow) cmb.val;
					showPoziciavajuciInfo(dr);
				}
			}
		}

		/// <summary>
		/// Every ComboItem in the book combo comes from loadKnihy and holds a KniznicaRow, so the
		/// cast holds.
		/// </summary>
		private void changeKnihyValue(object sender, System.EventArgs e)
		{
			Object it = cmbKnizky.SelectedItem;
			if (it is ComboItem)
			{
				ComboItem cmb = (ComboItem) it;
				showKnihaInfo((MainDataSet.KniznicaRow) cmb.val);
			}
		}

		/// <summary>
		/// Clears both selections first, then empties each combo and reloads it unfiltered.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			showPoziciavajuciInfo(null);
			cmbZiaci.Text = "";
			cmbZiaci.SelectedIndex = -1;
			loadZiakov("");

			showKnihaInfo(null);
			cmbKnizky.Text = "";
			cmbKnizky.SelectedIndex = -1;
			loadKnihy("");
		}

		/// <summary>
		/// Runs only when a book is shown with a holder. After a Yes it searches all Student rows,
		/// then all Teacher rows, for the book's holder ID and shows the first match.
		/// </summary>
		private void vypozical_doubleclick(object sender, System.EventArgs e)
		{
			if ((selectedKniha == null) || lblKSVypozical.Text == "")
			{
				return;
			}

			DialogResult ans = evberaMessageBox.Show(this, "Chcete zobraziť informácie o danej osobe?", "Vypožičaná kniha", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (ans == DialogResult.Yes)
			{
				MainDataSet.StudentRow[] sRows = (MainDataSet.StudentRow[])(m_Form.GetDataSet().Student.Select());
				for (int i = 0; i < sRows.Length; i++)
				{
					int sid = sRows[i].StudentID;
					if (!selectedKniha.IsStudentIDNull() && sid.Equals(selectedKniha.StudentID))
					{
						// naslo sa
						showPoziciavajuciInfo(sRows[i]);
						return;
					}
				}

				MainDataSet.UcitelRow[] uRows = (MainDataSet.UcitelRow[])(m_Form.GetDataSet().Ucitel.Select());
				for (int i = 0; i < uRows.Length; i++)
				{
					if (!selectedKniha.IsUcitelIDNull() && uRows[i].UcitelID.Equals(selectedKniha.UcitelID))
					{
						// naslo sa
						showPoziciavajuciInfo(uRows[i]);
						return;
					}
				}

				evberaMessageBox.Show(this,"Uvedenú osobu som nenašiel v zozname.","evbeRa Agenda - Oznam");
			}
		}

		/// <summary>
		/// Sets the UI rules: lend is visible only when a person is selected and the book is free;
		/// return is visible whenever the book is lent; the person combo and loan list are disabled
		/// while a lent book's holder is not the selected person (or no person is selected); the
		/// person labels turn grey while a lent book is shown.
		/// </summary>
		private void actualizeControls()
		{
			bool vypozicania = false;
			if (selectedPoziciavajuci != null && selectedKniha != null)
			{
				// ak kniha nie je pozicana, mozem ju pozicat
				vypozicania = !(bool)selectedKniha.p_pozicane;
			} 

			bool vracania = false;
			bool knihuMaVypSelpozic = false;
			if (selectedKniha != null && (bool)selectedKniha.p_pozicane)
			{
				// ak je pozicana, budem ju vracat...
				vracania = true;
				knihuMaVypSelpozic =  MaKnizkuSelektnutyClovek(selectedKniha);
			}

			btnPoziciavanie.Visible = vypozicania;
			btnVracanie.Visible = vracania;
			cmbZiaci.Enabled = ((vracania == false) || (vracania && knihuMaVypSelpozic));
			listViewPozicane.Enabled = ((vracania == false) || (vracania && knihuMaVypSelpozic));
			Color poziciavajuciColor = Color.Black;
			if (vracania)
			{
				poziciavajuciColor = Color.Gray;
			}
			lblPSMeno.ForeColor = poziciavajuciColor;
			lblPSPriezvisko.ForeColor = poziciavajuciColor;
			lblPSTrieda.ForeColor = poziciavajuciColor;

            btnClear.Visible = (selectedKniha != null || selectedPoziciavajuci != null);
		}

		/// <summary>
		/// Characters collected from consecutive key presses and the control that received them;
		/// they form one candidate code.
		/// </summary>
		private Object citackaObjekt;
		private string citackaText;

		/// <summary>
		/// Restarting the timer on each key means it fires only once keys stop for the interval. A
		/// key on a different control starts a new buffer, so codes are never mixed across
		/// controls.
		/// </summary>
		private void keyPressHandlerCitackovy(object sender, KeyPressEventArgs e)
		{
			citackaTimer.Stop();

			if (sender != citackaObjekt || citackaText == null)
			{
				citackaObjekt = sender;
				citackaText = "";
			}

			citackaText += e.KeyChar;
			citackaTimer.Start();
		}

		private void citackaTimeTick(object sender, System.EventArgs e)
		{
			citackaSpracuj(true);
		}

		/// <summary>
		/// ajNenajdenyKod true means the code is final (the timer fired): the timer is stopped, an
		/// unknown code is reported and the buffer is emptied. False comes from the combo key
		/// handlers, which act only on a hit and keep the buffer.
		/// </summary>
		private void citackaSpracuj(bool ajNenajdenyKod)
		{
			if (ajNenajdenyKod)
			{
				citackaTimer.Stop();
			}

			// Shorter input is treated as normal typing and ignored, though a final call still
			// empties the buffer.
			if (citackaText != null && citackaText.Length >= MIN_DLZKA_CIAROVY_KOD)
			{
				// Trim drops the line end a scanner sends, then the raw, Slovak-layout and
				// shifted-symbol forms are tried in that order.
				string finalText = citackaText.Trim();  // zozerieme \n\r
				bool citackaFound = tryFindFromCitacka(finalText);
				if (!citackaFound)
				{
					citackaFound = tryFindFromCitacka(getCisloSlovencina(finalText));
				}
				if (!citackaFound)
				{
					citackaFound = tryFindFromCitacka(getCisloAnglictina(finalText));
				}

				// STUDENT
				if (citackaObjekt == cmbZiaci)
				{
					if (citackaFound || ajNenajdenyKod)
					{
						try
						{
							// A hit found while typing clears the whole combo text; otherwise the
							// scanned characters are cut out of it.
							if (!ajNenajdenyKod && citackaFound != false)
							{
								cmbZiaci.Text = "";
								loadZiakov("");
							}
							else
							{
								// Removes the code just before the caret. Example: text
								// "abc12345", caret 8, code "12345": Substring(3, 5) is "12345",
								// so the text becomes "abc", the caret moves to 3 and the list is
								// filtered by "abc". If the caret is too close to the start,
								// Substring throws and the empty catch skips the cleanup.
								int pos = cmbZiaci.SelectionStart;
								string prefix = cmbZiaci.Text.Substring(pos - finalText.Length, finalText.Length);
								if (prefix.Equals(finalText))
								{
									cmbZiaci.Text = cmbZiaci.Text.Substring(0, pos - finalText.Length) + 
										cmbZiaci.Text.Substring(pos);

									cmbZiaci.SelectionStart = pos - finalText.Length;
									cmbZiaci.SelectionLength = 0;
									loadZiakov(cmbZiaci.Text);
								}
							}

						}
						catch
						{
						}
					}
				}

				// kniha
				if (citackaObjekt == cmbKnizky)
				{
					if (citackaFound || ajNenajdenyKod)
					{
						try
						{
							if (!ajNenajdenyKod && citackaFound != false)
							{
								cmbKnizky.Text = "";
								loadKnihy("");
							}
							else
							{
								int pos = cmbKnizky.SelectionStart;
								string prefix = cmbKnizky.Text.Substring(pos - finalText.Length, finalText.Length);
								if (prefix.Equals(finalText))
								{
									cmbKnizky.Text = cmbKnizky.Text.Substring(0, pos - finalText.Length) + 
										cmbKnizky.Text.Substring(pos);

									cmbKnizky.SelectionStart = pos - finalText.Length;
									cmbKnizky.SelectionLength = 0;
									loadKnihy(cmbKnizky.Text);
								}
							}

						}
						catch
						{
						}
					}
				}

				// Unknown codes are reported only on the final call, so a code still being typed
				// raises no message.
				if (!citackaFound)
				{
					if (ajNenajdenyKod)
					{
						evberaMessageBox.Show(this, "Načítaný neplatný kód: " + finalText, "evbeRa Agenda - Oznam");
					}
				}
			}
			if (ajNenajdenyKod)
			{
				citackaText = "";
			}
		}

		/// <summary>
		/// The combo that last got a key under keyPressHandlerRucny, or null.
		/// </summary>
		private object rucneZadanieZdroj;

		/// <summary>
		/// Each key restarts the 1000 ms timer, so the text is checked one second after typing
		/// stops.
		/// </summary>
		private void keyPressHandlerRucny(object sender, KeyPressEventArgs e)
		{
			rucnyTimer.Stop();

			if ((sender is ComboBox) == true)
			{
				rucneZadanieZdroj = sender;
			}
			else 
			{
				rucneZadanieZdroj = null;
			}

			rucnyTimer.Start();
		}

		/// <summary>
		/// Treats the whole text of the combo last typed into as an exact card number or barcode,
		/// with only the Slovak-layout mapping as a fallback. On a hit it selects the record, beeps
		/// and empties the combo.
		/// </summary>
		private void rucnyTimeTick(object sender, System.EventArgs e)
		{
			rucnyTimer.Stop();

			if (rucneZadanieZdroj == cmbZiaci && cmbZiaci.Text.Length >= MIN_DLZKA_CIAROVY_KOD)
			{
				// presne cislo karty
				string cisloKarty = cmbZiaci.Text;
				MainDataSet.StudentRow sr = getStudentForCisloKarty(cisloKarty);
				if (sr == null)
				{
					sr = getStudentForCisloKarty(getCisloSlovencina(cisloKarty));
				}
				if (sr != null)
				{
                    this.showPoziciavajuciInfo(sr);
					Beep(2000, 150);
					cmbZiaci.Text = "";
					loadZiakov("");
				}
				else 
				{
					MainDataSet.UcitelRow ur = getUcitelForCisloKarty(cisloKarty);
					if (ur == null)
					{
						ur = getUcitelForCisloKarty(getCisloSlovencina(cisloKarty));
					}
					if (ur != null)
					{
						this.showPoziciavajuciInfo(ur);
						Beep(2000, 150);
						cmbZiaci.Text = "";
						loadZiakov("");
					}
				}
			}
			else if (rucneZadanieZdroj == cmbKnizky && cmbKnizky.Text.Length >= 5)
			{
				// presny ciarovy kod
				string ciarovyKod = cmbKnizky.Text;
				MainDataSet.KniznicaRow kr = getKnihaForCiarovyKod(ciarovyKod);
				if (kr == null)
				{
					kr = getKnihaForCiarovyKod(getCisloSlovencina(ciarovyKod));
				}
				if (kr != null)
				{
					this.showKnihaInfo(kr);
					Beep(2000, 150);
					cmbKnizky.Text = "";
					loadKnihy("");
				}
			}
		}

		/// <summary>
		/// Requires IsRegistered(2008) and exactly one selected item; Tag is the KniznicaID stored
		/// by showPoziciavajuciInfo. Going through showKnihaInfo means automatic mode can act on
		/// this book just as if it had been scanned.
		/// </summary>
		private void dclick_vypozicane(object sender, System.EventArgs e)
		{
            if (m_Form.IsRegistered(2008) && listViewPozicane.SelectedItems.Count == 1)
            {
                int kid = (int)listViewPozicane.SelectedItems[0].Tag;
                MainDataSet.KniznicaRow kr = m_Form.GetDataSet().Kniznica.FindByKniznicaID(kid);
                if (kr != null)
                {
                    this.selectedKniha = kr;
                    showKnihaInfo(this.selectedKniha);
                }
            }
		}

		/// <summary>
		/// KeyPress is raised before the edit control changes its text, so this predicts the text
		/// after the key. Letters, digits, separators and symbols replace the selection at the
		/// caret; other punctuation is not inserted. Example: "abcd" with selection start 1, length
		/// 2 and key 'x' gives "axd"; backspace (8) at caret 2 with no selection gives "acd".
		/// </summary>
		private string keypress_cmbVolaco(ComboBox cmb, KeyPressEventArgs e)
		{
			string s = cmb.Text;
			int selS = cmb.SelectionStart;
			int selL = cmb.SelectionLength;

			if (Char.IsLetterOrDigit(e.KeyChar) || Char.IsSeparator(e.KeyChar) || Char.IsSymbol(e.KeyChar))
			{
				s = s.Substring(0, selS) + e.KeyChar + s.Substring(selS + selL);
			}
			if (e.KeyChar == 8 && s.Length > 0 && selS > 0)
			{
				if (selL > 0)
				{
					s = s.Substring(0, selS) + s.Substring(selS+selL);
				}
				else
				{
					s = s.Substring(0, selS - 1) + s.Substring(selS+selL);
				}
			}

			return s;
		}


		/// <summary>
		/// Filters by the predicted text. If nothing matches and the current text (without this
		/// key) is over 5 characters and not already tried, it is tried once as a code without
		/// reporting a miss; any exception falls back to the unfiltered list.
		/// </summary>
		private void keypress_cmbZiaci(object sender, KeyPressEventArgs e)
		{
			try
			{
				string prec; 
				prec = keypress_cmbVolaco(cmbZiaci, e);
				loadZiakov(prec);

				string finalText = cmbZiaci.Text;
				if (cmbZiaci.Items.Count == 0 && finalText.Length > MIN_DLZKA_CIAROVY_KOD && citackaText != finalText)
				{
					citackaText = finalText;
					citackaObjekt = cmbZiaci;
					citackaSpracuj(false);
				}
			}
			catch
			{
				loadZiakov("");
			}
		}

		/// <summary>
		/// Same as keypress_cmbZiaci for the book combo; in quick mode the list is always empty, so
		/// any text over 5 characters gets tried as a barcode.
		/// </summary>
		private void keypress_cmbknihy(object sender, KeyPressEventArgs e)
		{
			try
			{
				string prec; 
				prec = keypress_cmbVolaco(cmbKnizky, e);
				loadKnihy(prec);
				string finalText = cmbKnizky.Text;
				if (cmbKnizky.Items.Count == 0 && finalText.Length > MIN_DLZKA_CIAROVY_KOD && citackaText != finalText)
				{
					citackaText = finalText;
					citackaObjekt = cmbKnizky;
					citackaSpracuj(false);
				}
			}
			catch
			{
				loadKnihy("");
			}
		}

        /// <summary>
        /// Widens the side's value labels up to the box's right edge when there is no picture, or
        /// up to 5 px left of the box when there is one. It shows the image unchanged if it fits,
        /// or else scales it by the smaller of the width and height ratios.
        /// </summary>
        private void fitImage(PictureBox box, Image i)
		{
            // ak je biela medzera vpravo tak, zvacsime label
            int maxWidth = (i == null) ? box.Right : box.Left-5;
            if (box == pictBoxKniha)
			{
                lblKSAutor.Width = maxWidth - lblKSAutor.Left;
                lblKSNazov.Width = maxWidth - lblKSNazov.Left;
                lblKSVypozical.Width = maxWidth - lblKSVypozical.Left;
                lblKSVypozicane.Width = maxWidth - lblKSVypozicane.Left;
			}
            else if (box == pictBoxPoziciavajuci)
            {
                lblPSMeno.Width = maxWidth - lblPSMeno.Left;
                lblPSPriezvisko.Width = maxWidth - lblPSPriezvisko.Left;
                lblPSTrieda.Width = maxWidth - lblPSTrieda.Left;
            }
 
            if (i == null)
			{
				box.Image = null;
				return;
			}
			if (i.Width <= box.ClientSize.Width && i.Height <= box.ClientSize.Height)
			{
				box.Image = i;
				return;	
			}

			// ak je obrazok vacsi, potrebujeme zmensit
			double dx, dy, d;
			// Example: box 88x88 and image 176x120 give dx 0.5 and dy about 0.73, so d is 0.5 and
			// the bitmap is 88x60.
			dx = (double) box.ClientSize.Width / (double) i.Width;
			dy = (double) box.ClientSize.Height / (double) i.Height;
			d = Math.Min(dx, dy);

			Image scaledImg;
			scaledImg = new Bitmap(i, new Size((int) (i.Width * d), (int) (i.Height * d)));
			Image old = box.Image;
			box.Image = scaledImg; 
			// After scaling, the source image and the box's previous image are both disposed; an
			// image that fits is assigned as is, and the previous image is not disposed.
			i.Dispose();
			if (old != null) old.Dispose();
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(905);
		}

		/// <summary>
		/// Prints a person's loans. Teachers use the period report (tlacObdobie); a student opens a
		/// direct preview only when MainForm.m_reg2008cached is true, and every other case goes
		/// through the main window's print path. The default report for the "Kniznica" print tab is
		/// stored only if that tab has none yet.
		/// </summary>
		private void btnTlacitKnihyZiaka_Click(object sender, System.EventArgs e)
		{
            if (!m_Form.CheckRegistration2008(this))
            {
                return;
            }
			if (selectedPoziciavajuci == null) return;

			bool isStudent = (selectedPoziciavajuci is MainDataSet.StudentRow);
            bool tlacObdobie = false;
			int poziciavajuciID = (int)(isStudent ? selectedPoziciavajuci["StudentID"] : selectedPoziciavajuci["UcitelID"]);
            if (!isStudent)
            {
                tlacObdobie = true;
            }

            bool zobrazitZostavu = false;
            if (!MainForm.m_reg2008cached || !isStudent || tlacObdobie)
            {
                zobrazitZostavu = true;
            }
            m_Form.m_lastSelectedPrintTab = "Kniznica";
            if (!m_Form.m_lastPrintTab2Zostava.ContainsKey(m_Form.m_lastSelectedPrintTab))
            {
                if (tlacObdobie)
                {
                    m_Form.m_lastPrintTab2Zostava[ m_Form.m_lastSelectedPrintTab ] = "evbera_kn_pozicane_datum.xml";
                }
                else
                {
                    m_Form.m_lastPrintTab2Zostava[ m_Form.m_lastSelectedPrintTab ] = "evbera_kn_poz_student_cena.xml";
                }
            }
            
            // Main-window path: closes this dialog, switches the main view, then selects the
            // matching grid rows before PrintFull. For a student it stops at the first match; for
            // a teacher it selects every row with that ID.
            if (zobrazitZostavu)
            {
                this.Close();
                m_Form.HT.SetSelectedTrieda(-1);
                if (tlacObdobie)
                {
                    m_Form.MainBar_Select("ItemKniznica");
                }
                else if (isStudent)
                {
                    m_Form.MainBar_Select("ItemZoznam");
                }
                else
                {
                    m_Form.MainBar_Select("ItemOtherUcitelia");
                }

                m_Form.HT.SetSelectedTrieda(-1);
                m_Form.GetMainGrid().SelectedItems.Clear();
                GridEXRow[] rows = m_Form.GetMainGrid().GetRows();
                foreach (GridEXRow r in rows)
                {
                    if (r.RowType == RowType.Record)
                    {
                        System.Data.DataRowView driv = (DataRowView)r.DataRow;
                        if (driv[isStudent ? "StudentID" : "UcitelID"] != null && driv[isStudent ? "StudentID" : "UcitelID"] != System.DBNull.Value)
                        {
                            int rid = (int)driv[isStudent ? "StudentID" : "UcitelID"];
                            if (rid == poziciavajuciID)
                            {
                                m_Form.GetMainGrid().SelectedItems.Add(r.Position);
                                if (!tlacObdobie) break;
                            }
                        }
                    }
                }                
                m_Form.PrintFull(false);
                return;
			}

            // The report file is the report directory, then the print tab name, then the stored
            // file name; if it cannot be loaded, the main-window print runs instead.
            System.IO.FileInfo fi = new System.IO.FileInfo(Tools.GetRepDir() + "\\" + m_Form.m_lastSelectedPrintTab + "\\" + m_Form.m_lastPrintTab2Zostava[ m_Form.m_lastSelectedPrintTab ]);
            PrintReport pr = PrintReport.LoadReport(fi);
            if (pr == null)
            {
                m_Form.PrintFull(false);
                this.Close();
                return;
            }
            // UsePrintDataSet must be paired with UseMainDataSet; the finally switches back even
            // when filling or previewing throws.
            m_Form.UsePrintDataSet();		// prepni DataSet
            try
            {
                frmChooseReport.InitReportDataProp(m_Form, pr);
                // Restricts the report to one ID from the right table, across all classes (-1) and
                // not all records.
                m_Form.m_DataProp.m_SelectedIDs = new ArrayList();
                m_Form.m_DataProp.m_SelectedID = (isStudent ? "StudentID" : "UcitelID");
                m_Form.m_DataProp.m_SelectedIDs.Add(poziciavajuciID);
                m_Form.m_DataProp.m_SelectedTable = (isStudent ? "Student" : "Ucitel");

                m_Form.m_DataProp.m_PrintTriedaOnly = -1;
                m_Form.m_DataProp.m_bPrintAll = false;

                m_Form.m_DataProp.FillReportTable(pr.BaseTable, true);

                frmPreview prev = new frmPreview(m_Form, null, fi, pr, true, null);
                prev.LoadReport(false);
                prev.SetEditMode(false);
                prev.ShowDialog(this);
                prev.Dispose();
                prev = null;
            }
            finally
            {
                m_Form.UseMainDataSet();     // prepni spat na povodny DataSet
            }
        }

        private void obrivexTimer_Tick(object sender, EventArgs e)
        {
            // m_obrivexTimerRunning counts ticks currently inside this handler and m_obrivexTimerStep
            // counts all ticks; both only feed the run log.
            m_obrivexTimerRunning++;
            m_obrivexTimerStep++;
            string kod = null;
            try
            {
                // Only one code is taken per tick. A failure in PopKod is logged and leaves kod
                // null, so the tick does nothing more and the counter is still decremented below.
                kod = m_Form.m_citacka.PopKod();
            }
            catch (Exception ex1)
            {
                MainTools.Tools.EvidujRunLog(ex1.ToString());
            }
            if (kod != null && kod.Length > MIN_DLZKA_CIAROVY_KOD)
            {
                try
                {
                    MainTools.Tools.EvidujRunLog("PopKod: " + kod + " running: " + m_obrivexTimerRunning + " (" + m_obrivexTimerStep + ")");

                    // Both combo texts are cleared before the lookup, and unlike citackaSpracuj no
                    // keyboard-layout remapping is tried here.
                    cmbZiaci.Text = "";
                    cmbKnizky.Text = "";
                    bool citackaFound = tryFindFromCitacka(kod);
                    if (!citackaFound)
                    {
                        string msg = "Neplatný kód: " + kod + ".";
                        MainTools.Tools.EvidujRunLog(msg);
                        // The trailing 800 is passed to evberaMessageBox with the message so a
                        // bad scan does not block the next ones for long.
                        evberaMessageBox.Show(this, msg, "evbeRa Agenda - Oznam",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 800);
                    }
                }
                catch (Exception ex1)
                {
                    MainTools.Tools.EvidujRunLog("obrivexTimer_Tick: " + ex1.ToString());
                }
            }            
            m_obrivexTimerRunning--;
        }

        /// <summary>
        /// Stops the polling timer before the components (which own all three timers) are disposed;
        /// a failure there is only logged and does not stop disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
			        if (obrivexTimer != null && obrivexTimer.Enabled == true)
			        {
				        obrivexTimer.Stop();
			        }
                }
                catch (Exception ex1)
                {
                    MainTools.Tools.EvidujRunLog(ex1.ToString());
                }

                linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
                checkAutomat.CheckedChanged -= new EventHandler(this.checkAutomat_CheckedChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turning automatic mode on needs CheckRegistration2011; on refusal the box is unchecked
        /// again, which re-enters this handler with Checked false and hides the group.
        /// </summary>
        private void checkAutomat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkAutomat.Checked && !m_Form.CheckRegistration2011(this))
            {
                this.checkAutomat.Checked = false;
                return;
            }

            groupAutomat.Enabled = checkAutomat.Checked;
            groupAutomat.Visible = checkAutomat.Checked;
        }

        /// <summary>
        /// Builds the label text with &lt;b&gt; and &lt;br/&gt; markup: total books, lent books
        /// and, for a selected person, how many they hold. Over 1000 books the quick-mode checkbox
        /// becomes visible and stays so for this dialog.
        /// </summary>
        private void UpdateStatistika()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Knižnica - počet kníh: <b>" + m_Form.GetDataSet().Kniznica.Rows.Count + "</b>");
            if (m_Form.GetDataSet().Kniznica.Rows.Count > 1000)
            {
                checkQuickMode.Visible = true;
            }
            
            MainDataSet.KniznicaRow[] krow = (MainDataSet.KniznicaRow[])m_Form.GetDataSet().Kniznica.Select("p_pozicane=true");
            sb.Append("<br/>z toho požičaných kníh: <b>" + krow.Length + "</b>");

            if (selectedPoziciavajuci != null)
            {
                string poziciavajuciMeno = null;
                if (selectedPoziciavajuci is MainDataSet.UcitelRow)
                {
                    krow = (MainDataSet.KniznicaRow[])m_Form.GetDataSet().Kniznica.Select("p_pozicane=true and UcitelID=" + selectedPoziciavajuci["UcitelID"]);
                    poziciavajuciMeno = "Učiteľ";
                }
                else if (selectedPoziciavajuci is MainDataSet.StudentRow)
                {
                    krow = (MainDataSet.KniznicaRow[])m_Form.GetDataSet().Kniznica.Select("p_pozicane=true and StudentID=" + selectedPoziciavajuci["StudentID"]);
                    // A student's name comes from the labels, so this is correct only after
                    // showPoziciavajuciInfo has filled them.
                    poziciavajuciMeno = this.lblPSMeno.Text + " " + this.lblPSPriezvisko.Text;
                }
                if (poziciavajuciMeno != null)
                {
                    sb.Append("<br/>" + poziciavajuciMeno + " - počet požičaných kníh: <b>" + krow.Length + "</b>");
                }
            }

            this.labelStatistika.Text = sb.ToString();
        }

        /// <summary>
        /// Stores the choice in the static flag only after the registration check passes. The combo
        /// is not reloaded here; the change takes effect at the next loadKnihy call.
        /// </summary>
        private void checkQuickMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Form.CheckRegistration2011(this))
            {
                m_quickMode = false;
                return;
            }
            if (m_quickMode != checkQuickMode.Checked)
            {
                m_quickMode = checkQuickMode.Checked;
            }
        }
    }
}

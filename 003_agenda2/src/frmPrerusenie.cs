/*
 * Dialog for editing an ordered list of dated intervals, whose captions, help page and overlap
 * rule depend on the interval type passed to the constructor. The intervals can be travel costs,
 * career positions, study interruptions or a generic kind. Each interval is shown as one
 * controlPrerusenieInterval row, kept in m_controls and numbered from 1 in list order. The typed
 * Intervaly properties load rows from a collection and read them back. Deleting a row rebuilds all
 * rows so their numbers stay consecutive. OK closes the dialog only after every row validates and
 * any overlap the user is asked about is accepted.
 */
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace agenda2
{    

    /// <summary>
    /// The hidden, public controls inside groupPrerusenia (the calendars, editDovod, the combos and
    /// btnDel) are created invisible at design time. The visible content is the column labels,
    /// btnDalsie and the interval rows.
    /// </summary>
    public class frmPrerusenie : Form
    {
        /// <summary>
        /// Holds designer components for disposal. It stays null here because InitializeComponent
        /// never assigns it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LabelX labelDovod;
        private LabelX labelKoniec;
        private LabelX labelZaciatok;
        public Janus.Windows.CalendarCombo.CalendarCombo calendarOd;
        public Janus.Windows.CalendarCombo.CalendarCombo calendarDo;
        public DevComponents.DotNetBar.Controls.TextBoxX editDovod;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnDel;
        private DevComponents.DotNetBar.ButtonX btnDalsie;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPrerusenia;
        private LinkLabel linkPomoc;
        private LabelX labelSposobDopravy;
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo comboDovodPrerusenia;
        public DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxSposobDopravy;
        public DevComponents.DotNetBar.Controls.ComboBoxEx comboTyp;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer-built layout. The Cancel button carries DialogResult.Cancel, so clicking it
        /// closes the dialog without running any validation. The OK button sets its result only in
        /// code, in btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout comboDovodPrerusenia_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrerusenie));
            this.calendarOd = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.groupPrerusenia = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboTyp = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxSposobDopravy = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelSposobDopravy = new DevComponents.DotNetBar.LabelX();
            this.btnDalsie = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.editDovod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelDovod = new DevComponents.DotNetBar.LabelX();
            this.labelKoniec = new DevComponents.DotNetBar.LabelX();
            this.labelZaciatok = new DevComponents.DotNetBar.LabelX();
            this.calendarDo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.comboDovodPrerusenia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.groupPrerusenia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDovodPrerusenia)).BeginInit();
            this.SuspendLayout();
            // 
            // calendarOd
            // 
            this.calendarOd.Location = new System.Drawing.Point(18, 38);
            this.calendarOd.Name = "calendarOd";
            this.calendarOd.ShowNullButton = true;
            this.calendarOd.Size = new System.Drawing.Size(117, 20);
            this.calendarOd.TabIndex = 0;
            this.calendarOd.Visible = false;
            // 
            // groupPrerusenia
            // 
            this.groupPrerusenia.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.groupPrerusenia.AutoScroll = true;
            this.groupPrerusenia.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPrerusenia.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPrerusenia.Controls.Add(this.comboTyp);
            this.groupPrerusenia.Controls.Add(this.comboBoxSposobDopravy);
            this.groupPrerusenia.Controls.Add(this.labelSposobDopravy);
            this.groupPrerusenia.Controls.Add(this.btnDalsie);
            this.groupPrerusenia.Controls.Add(this.btnDel);
            this.groupPrerusenia.Controls.Add(this.editDovod);
            this.groupPrerusenia.Controls.Add(this.labelDovod);
            this.groupPrerusenia.Controls.Add(this.labelKoniec);
            this.groupPrerusenia.Controls.Add(this.labelZaciatok);
            this.groupPrerusenia.Controls.Add(this.calendarDo);
            this.groupPrerusenia.Controls.Add(this.calendarOd);
            this.groupPrerusenia.Controls.Add(this.comboDovodPrerusenia);
            this.groupPrerusenia.Location = new System.Drawing.Point(12, 12);
            this.groupPrerusenia.Name = "groupPrerusenia";
            this.groupPrerusenia.Size = new System.Drawing.Size(587, 214);
            // 
            // 
            // 
            this.groupPrerusenia.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPrerusenia.Style.BackColorGradientAngle = 90;
            this.groupPrerusenia.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPrerusenia.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrerusenia.Style.BorderBottomWidth = 1;
            this.groupPrerusenia.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPrerusenia.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrerusenia.Style.BorderLeftWidth = 1;
            this.groupPrerusenia.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrerusenia.Style.BorderRightWidth = 1;
            this.groupPrerusenia.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrerusenia.Style.BorderTopWidth = 1;
            this.groupPrerusenia.Style.CornerDiameter = 4;
            this.groupPrerusenia.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPrerusenia.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPrerusenia.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPrerusenia.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPrerusenia.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPrerusenia.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPrerusenia.TabIndex = 1;
            this.groupPrerusenia.Text = "Prerušenie štúdia";
            // 
            // comboTyp
            // 
            this.comboTyp.DisplayMember = "Text";
            this.comboTyp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTyp.FormattingEnabled = true;
            this.comboTyp.ItemHeight = 14;
            this.comboTyp.Location = new System.Drawing.Point(285, 38);
            this.comboTyp.Name = "comboTyp";
            this.comboTyp.Size = new System.Drawing.Size(118, 20);
            this.comboTyp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboTyp.TabIndex = 11;
            this.comboTyp.Visible = false;
            // 
            // comboBoxSposobDopravy
            // 
            this.comboBoxSposobDopravy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSposobDopravy.DisplayMember = "Text";
            this.comboBoxSposobDopravy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSposobDopravy.FormattingEnabled = true;
            this.comboBoxSposobDopravy.ItemHeight = 14;
            this.comboBoxSposobDopravy.Location = new System.Drawing.Point(407, 38);
            this.comboBoxSposobDopravy.Name = "comboBoxSposobDopravy";
            this.comboBoxSposobDopravy.Size = new System.Drawing.Size(111, 20);
            this.comboBoxSposobDopravy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxSposobDopravy.TabIndex = 9;
            this.comboBoxSposobDopravy.Visible = false;
            // 
            // labelSposobDopravy
            // 
            this.labelSposobDopravy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSposobDopravy.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSposobDopravy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSposobDopravy.Location = new System.Drawing.Point(419, 9);
            this.labelSposobDopravy.Name = "labelSposobDopravy";
            this.labelSposobDopravy.Size = new System.Drawing.Size(99, 23);
            this.labelSposobDopravy.TabIndex = 8;
            this.labelSposobDopravy.Text = "Spôsob dopravy";
            // 
            // btnDalsie
            // 
            this.btnDalsie.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDalsie.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDalsie.Location = new System.Drawing.Point(18, 72);
            this.btnDalsie.Name = "btnDalsie";
            this.btnDalsie.Size = new System.Drawing.Size(253, 23);
            this.btnDalsie.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDalsie.TabIndex = 7;
            this.btnDalsie.Text = "Pridať ďalšie prerušenie štúdia ...";
            this.btnDalsie.Click += new System.EventHandler(this.btnDalsie_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDel.Location = new System.Drawing.Point(530, 38);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(23, 20);
            this.btnDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDel.TabIndex = 6;
            this.btnDel.Text = "X";
            this.btnDel.Visible = false;
            // 
            // editDovod
            // 
            this.editDovod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.editDovod.Border.Class = "TextBoxBorder";
            this.editDovod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editDovod.Location = new System.Drawing.Point(293, 38);
            this.editDovod.Name = "editDovod";
            this.editDovod.Size = new System.Drawing.Size(106, 20);
            this.editDovod.TabIndex = 5;
            this.editDovod.Visible = false;
            // 
            // labelDovod
            // 
            this.labelDovod.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDovod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDovod.Location = new System.Drawing.Point(293, 9);
            this.labelDovod.Name = "labelDovod";
            this.labelDovod.Size = new System.Drawing.Size(145, 23);
            this.labelDovod.TabIndex = 4;
            this.labelDovod.Text = "Dôvod";
            // 
            // labelKoniec
            // 
            this.labelKoniec.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKoniec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKoniec.Location = new System.Drawing.Point(154, 9);
            this.labelKoniec.Name = "labelKoniec";
            this.labelKoniec.Size = new System.Drawing.Size(75, 23);
            this.labelKoniec.TabIndex = 3;
            this.labelKoniec.Text = "Koniec";
            // 
            // labelZaciatok
            // 
            this.labelZaciatok.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelZaciatok.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelZaciatok.Location = new System.Drawing.Point(18, 9);
            this.labelZaciatok.Name = "labelZaciatok";
            this.labelZaciatok.Size = new System.Drawing.Size(75, 23);
            this.labelZaciatok.TabIndex = 2;
            this.labelZaciatok.Text = "Začiatok";
            // 
            // calendarDo
            // 
            this.calendarDo.Location = new System.Drawing.Point(154, 38);
            this.calendarDo.Name = "calendarDo";
            this.calendarDo.ShowNullButton = true;
            this.calendarDo.Size = new System.Drawing.Size(117, 20);
            this.calendarDo.TabIndex = 1;
            this.calendarDo.Visible = false;
            // 
            // comboDovodPrerusenia
            // 
            this.comboDovodPrerusenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            comboDovodPrerusenia_DesignTimeLayout.LayoutString = resources.GetString("comboDovodPrerusenia_DesignTimeLayout.LayoutString");
            this.comboDovodPrerusenia.DesignTimeLayout = comboDovodPrerusenia_DesignTimeLayout;
            this.comboDovodPrerusenia.Location = new System.Drawing.Point(405, 38);
            this.comboDovodPrerusenia.Name = "comboDovodPrerusenia";
            this.comboDovodPrerusenia.SelectedIndex = -1;
            this.comboDovodPrerusenia.SelectedItem = null;
            this.comboDovodPrerusenia.Size = new System.Drawing.Size(113, 20);
            this.comboDovodPrerusenia.TabIndex = 10;
            this.comboDovodPrerusenia.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(438, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(524, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(9, 246);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 8;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // frmPrerusenie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(611, 271);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupPrerusenia);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "frmPrerusenie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prerušenie štúdia";
            this.groupPrerusenia.ResumeLayout(false);
            this.groupPrerusenia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDovodPrerusenia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Interval rows in display order. After any load or rebuild, the row at index i was
        /// created with number i + 1, and btnDel_Click relies on that mapping.
        /// </summary>
        List<controlPrerusenieInterval> m_controls = new List<controlPrerusenieInterval>();

        public MainForm m_Form = null;
        /// <summary>
        /// The interval type chosen at construction. It decides the captions, the add-button text,
        /// the help page and whether overlapping intervals are queried. Any type other than the
        /// three checked below keeps the designer captions.
        /// </summary>
        public Type m_intervalTyp = null;

        //------------------------------------------
        public frmPrerusenie(MainForm aForm, Type intervalTyp)
        {
            m_Form = aForm;
            m_intervalTyp = intervalTyp;
            //--
            InitializeComponent();
            //--
            this.BackColor = AgendaDialog.FarbaDialogBackground;
            //--
            if (m_intervalTyp == typeof(AgendaIntervalCestovnyListok))
            {
                this.Text = this.groupPrerusenia.Text = "Denné cestovné náklady žiaka";
                this.btnDalsie.Text = "Pridať ďalšiu cenu (po zmene cenníka) ...";
                this.labelDovod.Text = "Denné cestovné (tam+späť)";
            }
            else // ak kariera
                if (m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
                {
                    this.Text = this.groupPrerusenia.Text = "Kariérová pozícia zamestnanca";
                    this.btnDalsie.Text = "Pridať ďalšiu kariérovú pozíciu ...";
                    this.labelDovod.Text = "Typ pozície";
                    this.labelSposobDopravy.Text = "Kariérová pozícia";
                    // Adding Left to the existing Top|Right anchor makes this combo stretch
                    // horizontally when the form is resized.
                    this.comboBoxSposobDopravy.Anchor = this.comboBoxSposobDopravy.Anchor | AnchorStyles.Left;
                    //--
                    int w = 800;
                    // Widens the form only if it is narrower than 800 pixels. A wider form is left
                    // unchanged.
                    if (this.Width < w)
                    {
                        this.Width = w;
                    }
                }
                else // ak prerusenia studia
                    if (m_intervalTyp == typeof(AgendaIntervalPrerusenieStudia))
                    {
                        this.labelSposobDopravy.Text = "Typ dôvodu";
                    }
            //--
            AgendaDialog.Panelize(this);
        }

        //------------------------------------------
        private void ClearIntervalControls()
        {
            // Each row is disposed with this form as its argument before the list is emptied. This
            // ensures a reload does not leave rows from the previous collection behind.
            foreach (controlPrerusenieInterval control in m_controls)
            {
                control.Dispose(this);
            }
            m_controls.Clear();
        }

        //-------------------------------
        public AgendaIntervaly<AgendaIntervalData> Intervaly
        {
            get
            {
                // Builds a fresh collection on every read by asking each row for its data in list
                // order. With no rows, it returns an empty collection.
                AgendaIntervaly<AgendaIntervalData> intervaly = new AgendaIntervaly<AgendaIntervalData>("");
                foreach (controlPrerusenieInterval control in m_controls)
                {
                    AgendaInterval<AgendaIntervalData> prerusenieInterval = control.GetData<AgendaIntervalData>();
                    intervaly.PridajInterval(prerusenieInterval);
                }
                return intervaly;
            }
            set
            {
                // Rows are cleared before the new ones are created, so numbering restarts at 1.
                // For three intervals, the rows get numbers 1, 2 and 3.
                ClearIntervalControls();
                foreach (AgendaInterval<AgendaIntervalData> prerusenieInterval in value.GetIntervaly())
                {
                    controlPrerusenieInterval control =
                        new controlPrerusenieInterval(this, m_controls.Count + 1);
                    control.SetData<AgendaIntervalData>(prerusenieInterval);
                    m_controls.Add(control);
                }
                // Called last so the add button and column labels are placed after the final row
                // exists.
                UpracDalsiButton();
            }
        }

        //-------------------------------
        public AgendaIntervaly<AgendaIntervalPrerusenieStudia> IntervalyPreruseniaStudia
        {
            // Same build-from-rows logic as Intervaly, but typed for study interruptions.
            // btnDel_Click uses this getter and setter together to renumber rows.
            get
            {
                AgendaIntervaly<AgendaIntervalPrerusenieStudia> intervaly = new AgendaIntervaly<AgendaIntervalPrerusenieStudia>("");
                foreach (controlPrerusenieInterval control in m_controls)
                {
                    AgendaInterval<AgendaIntervalPrerusenieStudia> prerusenieInterval = control.GetData<AgendaIntervalPrerusenieStudia>();
                    intervaly.PridajInterval(prerusenieInterval);
                }
                return intervaly;
            }
            set
            {
                ClearIntervalControls();
                //--
                foreach (AgendaInterval<AgendaIntervalPrerusenieStudia> prerusenieInterval in value.GetIntervaly())
                {
                    controlPrerusenieInterval control =
                        new controlPrerusenieInterval(this, m_controls.Count + 1);
                    control.SetData<AgendaIntervalPrerusenieStudia>(prerusenieInterval);
                    m_controls.Add(control);
                }
                UpracDalsiButton();
            }
        }

        //-------------------------------
        public AgendaIntervaly<AgendaIntervalCestovnyListok> IntervalyCestovnyListok
        {
            // Same pattern as Intervaly, typed for travel-cost intervals.
            get
            {
                AgendaIntervaly<AgendaIntervalCestovnyListok> intervaly = new AgendaIntervaly<AgendaIntervalCestovnyListok>("");
                foreach (controlPrerusenieInterval control in m_controls)
                {
                    AgendaInterval<AgendaIntervalCestovnyListok> prerusenieInterval = control.GetData<AgendaIntervalCestovnyListok>();
                    intervaly.PridajInterval(prerusenieInterval);
                }
                return intervaly;
            }
            set
            {
                ClearIntervalControls();
                foreach (AgendaInterval<AgendaIntervalCestovnyListok> prerusenieInterval in value.GetIntervaly())
                {
                    controlPrerusenieInterval control =
                        new controlPrerusenieInterval(this, m_controls.Count + 1);
                    control.SetData<AgendaIntervalCestovnyListok>(prerusenieInterval);
                    m_controls.Add(control);
                }
                UpracDalsiButton();
            }
        }

        //-------------------------------
        public AgendaIntervaly<AgendaIntervalKarierovaPozicia> IntervalyKarierovaPozicia
        {
            // Same pattern as Intervaly, typed for career positions. Despite the variable name,
            // each element is a career-position interval.
            get
            {
                AgendaIntervaly<AgendaIntervalKarierovaPozicia> intervaly = new AgendaIntervaly<AgendaIntervalKarierovaPozicia>("");
                foreach (controlPrerusenieInterval control in m_controls)
                {
                    AgendaInterval<AgendaIntervalKarierovaPozicia> cestovnyListokInterval = control.GetData<AgendaIntervalKarierovaPozicia>();
                    intervaly.PridajInterval(cestovnyListokInterval);
                }
                return intervaly;
            }
            set
            {
                ClearIntervalControls();
                foreach (AgendaInterval<AgendaIntervalKarierovaPozicia> cestovnyListokInterval in value.GetIntervaly())
                {
                    controlPrerusenieInterval control =
                        new controlPrerusenieInterval(this, m_controls.Count + 1);
                    control.SetData<AgendaIntervalKarierovaPozicia>(cestovnyListokInterval);
                    m_controls.Add(control);
                }
                UpracDalsiButton();
            }
        }

        //---------------------------------------------------------
        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a different help page for each of the three known types. For any other type,
            // the link does nothing.
            if (m_intervalTyp == typeof(AgendaIntervalCestovnyListok))
            // ak cestovne listky
            {
                MainTools.Tools.UkazStrankuPomocSkolyOrg(1625);
            }
            else // ak prerusenia studia
                if (m_intervalTyp == typeof(AgendaIntervalPrerusenieStudia))
                {
                    MainTools.Tools.UkazStrankuPomocSkolyOrg(1579);
                }
                else // ak kariera
                    if (m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
                    {
                        MainTools.Tools.UkazStrankuPomocSkolyOrg(1276);
                    }
        }

        //---------------------------------------------------------
        private void btnDalsie_Click(object sender, EventArgs e)
        {
            // A new row gets the next number after the existing ones. For example, with two rows
            // present it becomes row 3, matching its future index 2.
            controlPrerusenieInterval control = new controlPrerusenieInterval(this, m_controls.Count + 1);
            m_controls.Add(control);
            // Moves the add button below the new row and shows the column labels.
            UpracDalsiButton();
        }

        //---------------------------------------------------------
        public void btnDel_Click(object sender, EventArgs e)
        {
            String otazkaText = "Naozaj chcete vymazať ";
            // Only career positions get their own wording. Every other type asks about "this
            // interval".
            if (m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
            {
                otazkaText += "túto kariérovú pozíciu";
            }
            else
            {
                otazkaText += "tento interval";
            }
            otazkaText += "?";
            // Only an explicit Yes deletes. No and Cancel both leave the rows untouched.
            if (MainTools.evberaMessageBox.Show(this,
                otazkaText,
                "Fabrikam Agenda - Otázka",
                System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // The row number is taken from the clicked button's name after the "btnDel"
                // prefix. For example, "btnDel3" yields 3, which maps to index 2. A result of 0 or
                // less removes nothing.
                int nr = MainTools.Tools.StrToInt(((ButtonX)sender).Name.Substring("btnDel".Length), 0);
                if (nr > 0)
                {
                    nr--;
                    m_controls[nr].Dispose(this);
                    // After removal, rows that followed the deleted one keep their old, now
                    // too-high numbers. That is why a rebuild follows.
                    m_controls.RemoveAt(nr);
                    //--
                    if (m_intervalTyp == typeof(AgendaIntervalCestovnyListok))
                    // ak cestovne listky
                    {
                        // The getter runs first and reads data from the surviving rows. The setter
                        // then disposes them and recreates them numbered 1..n. Reversing that
                        // order would lose the data.
                        this.IntervalyCestovnyListok = this.IntervalyCestovnyListok;
                    }
                    else // ak prerusenia studia
                        if (m_intervalTyp == typeof(AgendaIntervalPrerusenieStudia))
                        {
                            this.IntervalyPreruseniaStudia = this.IntervalyPreruseniaStudia;
                        }
                        else // ak kariera
                            if (m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
                            {
                                this.IntervalyKarierovaPozicia = this.IntervalyKarierovaPozicia;
                            }
                            else
                            {
                                // Covers any type not named above, using the untyped collection.
                                this.Intervaly = this.Intervaly;
                            }
                }
            }
        }

        //---------------------------------------------------------
        private void UpracDalsiButton()
        {
            // The pixel gap between the last row, or the Dovod label, and the add button.
            int space = 16;
            bool visible = false;
            if (m_controls.Count > 0)
            {
                // Places the button below the last row. For example, if that row's Bottom is 62,
                // the button's Top becomes 78.
                btnDalsie.Top = m_controls[m_controls.Count - 1].Bottom + space;
                if (m_intervalTyp == typeof(AgendaIntervalCestovnyListok))
                {
                    btnDalsie.Text = "Pridať ďalšiu cenu (po zmene cenníka) ...";
                }
                else
                    if (m_intervalTyp == typeof(AgendaIntervalPrerusenieStudia))
                    {
                        btnDalsie.Text = "Pridať ďalšie prerušenie štúdia ...";
                    }
                    else
                        if (m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
                        {
                            btnDalsie.Text = "Pridať ďalšiu kariérovú pozíciu ...";
                        }
                // Column labels appear only while at least one row exists.
                visible = true;
            }
            else
            {
                // With no rows, the button takes the first row's place under the header labels.
                // Its text switches to the "add first" wording.
                btnDalsie.Top = labelDovod.Bottom + space;
                if (m_intervalTyp == typeof(AgendaIntervalCestovnyListok))
                {
                    btnDalsie.Text = "Pridať cenu ...";
                }
                else
                    if (m_intervalTyp == typeof(AgendaIntervalPrerusenieStudia))
                    {
                        btnDalsie.Text = "Pridať prerušenie štúdia ...";
                    }
                    else
                        if (m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
                        {
                            btnDalsie.Text = "Pridať kariérovú pozíciu ...";
                        }
            }
            // The same flag drives all four header labels, so they are hidden together when the
            // list is empty.
            labelZaciatok.Visible = visible;
            labelDovod.Visible = visible;
            labelKoniec.Visible = visible;
            labelSposobDopravy.Visible = visible;
        }

        //---------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stops at the first row that fails validation and leaves the dialog open. Any
            // feedback is left to that row's Validate.
            foreach (controlPrerusenieInterval item in m_controls)
            {
                if (!item.Validate(this))
                {
                    return;
                }
            }
            // Compares each unordered pair once. For three rows, the pairs are (0,1), (0,2) and
            // (1,2).
            for (int n1 = 0; n1 < m_controls.Count - 1; n1++)
            {
                for (int n2 = n1 + 1; n2 < m_controls.Count; n2++)
                {
                    // Rows are read as the untyped interval data whatever m_intervalTyp is, since
                    // only the time span matters for the overlap test.
                    AgendaInterval<AgendaIntervalData> interval1 = m_controls[n1].GetData<AgendaIntervalData>();
                    AgendaInterval<AgendaIntervalData> interval2 = m_controls[n2].GetData<AgendaIntervalData>();
                    // Career positions are never queried about overlap, so they may overlap
                    // freely.
                    if (interval1.PrekryvaSa(interval2) && m_intervalTyp != typeof(AgendaIntervalKarierovaPozicia))
                    {
                        // The second button (No) is the default, so pressing Enter rejects the
                        // overlap. Each overlapping pair is asked about separately.
                        DialogResult q = MainTools.evberaMessageBox.Show(this,
                            "Zvolené časové intervaly sa prekrývajú. Je to v poriadku?",
                            "Fabrikam Agenda - Otázka",
                            System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        // Any answer other than Yes aborts OK and keeps the dialog open for
                        // editing.
                        if (q != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }
            // Reached only when every row validated and every queried overlap was accepted.
            // Setting DialogResult before Close lets the caller see OK.
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}

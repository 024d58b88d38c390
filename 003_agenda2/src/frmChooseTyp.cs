/*
 * Dialog that lets the user choose between a school agenda and a zriadovatel agenda, and then a
 * school type or a zriadovatel type within it. The constructor reads the stored type from
 * m_Form.m_DataManag, shows the matching group through UpdateUI, pairs each radio button with its
 * description label by index, and discards the main form's m_controlRegisterZiakov and
 * m_controlRegisterUcitelov controls. The caller sets SchoolType to preselect radios and reads it
 * back after the dialog closes. Reading it in zriadovatel mode can also store the chosen
 * zriadovatel type as a DB setting. The hover, check and label-click handlers all use the shared
 * radios and labels arrays to recolor and select pairs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;
using DevComponents.Editors;
using DevComponents.DotNetBar;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmChooseTyp.
	/// </summary>
	public class frmChooseTyp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label4;
        public RadioButton radioButtonZakladnaSkola;
        public RadioButton radioButtonPoskytovatel;
        public RadioButton radioButtonStrednaSkola;
        public RadioButton radioButtonZakladnaUmelecka;
        public RadioButton radioButtonMaterskaSkola;
        public RadioButton radioButtonStrednaUmelecka;
		private System.Windows.Forms.Label labelZakladnaSkola;
		private System.Windows.Forms.Label labelStrednaSkola;
		private System.Windows.Forms.Label labelPoskytovatel;
		private System.Windows.Forms.Label labelZakladnaUmelecka;
		private System.Windows.Forms.Label labelMaterskaSkola;
		private System.Windows.Forms.Label labelStrednaUmelecka;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Parallel to labels: radios[i] and labels[i] form one pair, so both arrays must keep the
		/// same length and order. Every handler finds a pair by this index.
		/// </summary>
		private RadioButton[] radios;
		private Label[] labels;
		/// <summary>
		/// Text colors for a pair. A checked pair always gets colorChecked, whether or not it is
		/// hovered. Otherwise the hovered pair gets colorMouseOver and all others get colorDefault.
		/// </summary>
		private Color colorDefault = Color.Black;
		private Color colorMouseOver = Color.FromArgb(50, 50, 250);
		private Color colorChecked = Color.FromArgb(0, 150, 50);

		/// <summary>
		/// When true, groupTypSkoly is shown and SchoolType returns a school code. When false,
		/// groupTypZriadovatela is shown and SchoolType returns "8".
		/// </summary>
		private bool m_bSkolskaAgenda= true;
        private MainForm m_Form;
        private DevComponents.DotNetBar.Controls.GroupPanel groupSuperTyp;
        private ButtonX btnAgendaZriadovatel;
        private ButtonX btnAgendaSkola;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTypSkoly;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTypZriadovatela;
        private DevComponents.DotNetBar.LabelX labelZriadovatelMain;
        private ButtonX OK;
        private ButtonX btnCancel;
        public RadioButton radioButtonZriadovatelStatny;
        public RadioButton radioButtonZriadovatelCirkevny;
        public RadioButton radioButtonZriadovatelSukromny;
        private Label labelZriadovatelStatny;
        private Label labelZriadovatelSukromny;
        private Label labelZriadovatelCirkevny;
        private LinkLabel linkPomocZriadovatel;
        private Label labelJazykova;
        public RadioButton radioButtonJazykova;

		public frmChooseTyp(MainForm m_Form)
		{
            this.m_Form = m_Form;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Any stored type other than "8" opens the dialog in school mode.
            m_bSkolskaAgenda = (m_Form.m_DataManag.GetSchoolType() != "8");
            UpdateUI();

            // attach events
            radios = new RadioButton[] { radioButtonZakladnaSkola , radioButtonStrednaSkola, radioButtonPoskytovatel,
                                         radioButtonMaterskaSkola, radioButtonZakladnaUmelecka, radioButtonStrednaUmelecka, radioButtonJazykova,
                                         radioButtonZriadovatelStatny, radioButtonZriadovatelSukromny, radioButtonZriadovatelCirkevny };
            labels = new Label[] { labelZakladnaSkola, labelStrednaSkola, labelPoskytovatel, 
                                       labelMaterskaSkola, labelZakladnaUmelecka, labelStrednaUmelecka, labelJazykova,
                                       labelZriadovatelStatny, labelZriadovatelSukromny, labelZriadovatelCirkevny};

            // Radios inside one GroupPanel uncheck each other, so the school group and the
            // zriadovatel group each keep their own checked radio at the same time.
            foreach (RadioButton radio in radios)
            {
                radio.MouseEnter += new EventHandler(radio_MouseEnter);
                radio.MouseLeave += new EventHandler(radio_MouseLeave);
                radio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            }

            foreach (Label label in labels)
            {
                label.MouseEnter += new EventHandler(radio_MouseEnter);
                label.MouseLeave += new EventHandler(radio_MouseLeave);
                // Clicking a description label selects the radio it is paired with.
                label.Click += new EventHandler(label_Click);
            }
            // invalidat register ziakov
            RegisterZiakovPismeno.InvalidateZoznam();
            // Each register's static list is invalidated first. Then its control is passed to
            // m_Form.HAO.DisposeMainGridTopControl and the field is set to null.
            if (m_Form.m_controlRegisterZiakov != null)
            {
                m_Form.HAO.DisposeMainGridTopControl(m_Form.m_controlRegisterZiakov);
                m_Form.m_controlRegisterZiakov = null;
            }
            // invalidat register ucitelov
            RegisterUcitelovPismeno.InvalidateZoznam();
            if (m_Form.m_controlRegisterUcitelov != null)
            {
                m_Form.HAO.DisposeMainGridTopControl(m_Form.m_controlRegisterUcitelov);
                m_Form.m_controlRegisterUcitelov = null;
            }      
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                foreach (RadioButton radio in radios)
                {
                    // A new delegate with the same target and method compares equal, so -= removes
                    // the handler attached in the constructor.
                    radio.MouseEnter -= new EventHandler(radio_MouseEnter);
                    radio.MouseLeave -= new EventHandler(radio_MouseLeave);
                    radio.CheckedChanged -= new EventHandler(radio_CheckedChanged);
                }

                foreach (Label label in labels)
                {
                    label.MouseEnter -= new EventHandler(radio_MouseEnter);
                    label.MouseLeave -= new EventHandler(radio_MouseLeave);
                    label.Click -= new EventHandler(label_Click);
                }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChooseTyp));
            this.radioButtonZakladnaSkola = new System.Windows.Forms.RadioButton();
            this.radioButtonPoskytovatel = new System.Windows.Forms.RadioButton();
            this.radioButtonStrednaSkola = new System.Windows.Forms.RadioButton();
            this.labelZakladnaSkola = new System.Windows.Forms.Label();
            this.labelStrednaSkola = new System.Windows.Forms.Label();
            this.labelPoskytovatel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelZakladnaUmelecka = new System.Windows.Forms.Label();
            this.radioButtonZakladnaUmelecka = new System.Windows.Forms.RadioButton();
            this.labelMaterskaSkola = new System.Windows.Forms.Label();
            this.radioButtonMaterskaSkola = new System.Windows.Forms.RadioButton();
            this.labelStrednaUmelecka = new System.Windows.Forms.Label();
            this.radioButtonStrednaUmelecka = new System.Windows.Forms.RadioButton();
            this.groupSuperTyp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnAgendaZriadovatel = new DevComponents.DotNetBar.ButtonX();
            this.btnAgendaSkola = new DevComponents.DotNetBar.ButtonX();
            this.groupTypSkoly = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelJazykova = new System.Windows.Forms.Label();
            this.radioButtonJazykova = new System.Windows.Forms.RadioButton();
            this.groupTypZriadovatela = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.linkPomocZriadovatel = new System.Windows.Forms.LinkLabel();
            this.radioButtonZriadovatelStatny = new System.Windows.Forms.RadioButton();
            this.radioButtonZriadovatelCirkevny = new System.Windows.Forms.RadioButton();
            this.radioButtonZriadovatelSukromny = new System.Windows.Forms.RadioButton();
            this.labelZriadovatelStatny = new System.Windows.Forms.Label();
            this.labelZriadovatelSukromny = new System.Windows.Forms.Label();
            this.labelZriadovatelCirkevny = new System.Windows.Forms.Label();
            this.labelZriadovatelMain = new DevComponents.DotNetBar.LabelX();
            this.OK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupSuperTyp.SuspendLayout();
            this.groupTypSkoly.SuspendLayout();
            this.groupTypZriadovatela.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonZakladnaSkola
            // 
            this.radioButtonZakladnaSkola.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonZakladnaSkola.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonZakladnaSkola.Location = new System.Drawing.Point(15, 20);
            this.radioButtonZakladnaSkola.Name = "radioButtonZakladnaSkola";
            this.radioButtonZakladnaSkola.Size = new System.Drawing.Size(584, 18);
            this.radioButtonZakladnaSkola.TabIndex = 0;
            this.radioButtonZakladnaSkola.Text = "Základná škola";
            this.radioButtonZakladnaSkola.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonZakladnaSkola.UseVisualStyleBackColor = false;
            // 
            // radioButtonPoskytovatel
            // 
            this.radioButtonPoskytovatel.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPoskytovatel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonPoskytovatel.Location = new System.Drawing.Point(15, 116);
            this.radioButtonPoskytovatel.Name = "radioButtonPoskytovatel";
            this.radioButtonPoskytovatel.Size = new System.Drawing.Size(584, 18);
            this.radioButtonPoskytovatel.TabIndex = 2;
            this.radioButtonPoskytovatel.Text = "Iba poskytovateľ záujmového vzdelávania";
            this.radioButtonPoskytovatel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonPoskytovatel.UseVisualStyleBackColor = false;
            // 
            // radioButtonStrednaSkola
            // 
            this.radioButtonStrednaSkola.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonStrednaSkola.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonStrednaSkola.Location = new System.Drawing.Point(15, 68);
            this.radioButtonStrednaSkola.Name = "radioButtonStrednaSkola";
            this.radioButtonStrednaSkola.Size = new System.Drawing.Size(584, 18);
            this.radioButtonStrednaSkola.TabIndex = 1;
            this.radioButtonStrednaSkola.Text = "Gymnázium a ostatné stredné školy";
            this.radioButtonStrednaSkola.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonStrednaSkola.UseVisualStyleBackColor = false;
            // 
            // labelZakladnaSkola
            // 
            this.labelZakladnaSkola.BackColor = System.Drawing.Color.Transparent;
            this.labelZakladnaSkola.Location = new System.Drawing.Point(31, 36);
            this.labelZakladnaSkola.Name = "labelZakladnaSkola";
            this.labelZakladnaSkola.Size = new System.Drawing.Size(576, 32);
            this.labelZakladnaSkola.TabIndex = 5;
            this.labelZakladnaSkola.Text = "Základné školy evidujú žiakov, učiteľov, triedy, učebne, známky a prospech žiakov" +
                ", môžu konať prijímacie skúšky, môžu byť aj poskytovateľom záujmového vzdelávan" +
                "ia.";
            // 
            // labelStrednaSkola
            // 
            this.labelStrednaSkola.BackColor = System.Drawing.Color.Transparent;
            this.labelStrednaSkola.Location = new System.Drawing.Point(31, 84);
            this.labelStrednaSkola.Name = "labelStrednaSkola";
            this.labelStrednaSkola.Size = new System.Drawing.Size(568, 32);
            this.labelStrednaSkola.TabIndex = 6;
            this.labelStrednaSkola.Text = "Stredné školy evidujú žiakov, učiteľov, triedy, učebne, známky a prospech žiakov" +
                ", prijímacie skúšky, konajú maturitné skúšky, môžu byť aj poskytovateľom záujmov" +
                "ého vzdelávania.";
            // 
            // labelPoskytovatel
            // 
            this.labelPoskytovatel.BackColor = System.Drawing.Color.Transparent;
            this.labelPoskytovatel.Location = new System.Drawing.Point(31, 132);
            this.labelPoskytovatel.Name = "labelPoskytovatel";
            this.labelPoskytovatel.Size = new System.Drawing.Size(568, 32);
            this.labelPoskytovatel.TabIndex = 7;
            this.labelPoskytovatel.Text = "Poskytovateľ robí evidenciu základných údajov o žiakoch. Eviduje prijaté vzdeláva" +
                "cie poukazy, ale nevytvára vysvedčenia a ani neeviduje známky, nekoná prijímacie" +
                " skúšky.";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(8, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(568, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Vyberte si typ školy alebo zariadenia, ktorý najviac vystihuje Vašu inštitúciu";
            // 
            // labelZakladnaUmelecka
            // 
            this.labelZakladnaUmelecka.BackColor = System.Drawing.Color.Transparent;
            this.labelZakladnaUmelecka.Location = new System.Drawing.Point(31, 180);
            this.labelZakladnaUmelecka.Name = "labelZakladnaUmelecka";
            this.labelZakladnaUmelecka.Size = new System.Drawing.Size(568, 30);
            this.labelZakladnaUmelecka.TabIndex = 13;
            this.labelZakladnaUmelecka.Text = "Program sa prispôsobí potrebám umeleckej školy, ktorá má špeciálne nároky napr. " +
                "na tlač vysvedčení, a pod. Jeden žiak môže byť vo viacerých triedach.";
            // 
            // radioButtonZakladnaUmelecka
            // 
            this.radioButtonZakladnaUmelecka.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonZakladnaUmelecka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonZakladnaUmelecka.Location = new System.Drawing.Point(15, 164);
            this.radioButtonZakladnaUmelecka.Name = "radioButtonZakladnaUmelecka";
            this.radioButtonZakladnaUmelecka.Size = new System.Drawing.Size(584, 18);
            this.radioButtonZakladnaUmelecka.TabIndex = 12;
            this.radioButtonZakladnaUmelecka.Text = "Základná umelecká škola";
            this.radioButtonZakladnaUmelecka.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonZakladnaUmelecka.UseVisualStyleBackColor = false;
            // 
            // labelMaterskaSkola
            // 
            this.labelMaterskaSkola.BackColor = System.Drawing.Color.Transparent;
            this.labelMaterskaSkola.Location = new System.Drawing.Point(31, 222);
            this.labelMaterskaSkola.Name = "labelMaterskaSkola";
            this.labelMaterskaSkola.Size = new System.Drawing.Size(568, 24);
            this.labelMaterskaSkola.TabIndex = 15;
            this.labelMaterskaSkola.Text = "Materské školy umožňujú tlačiť osvedčenia, evidujú navyše štatistiku drobných ú" +
                "razov.";
            // 
            // radioButtonMaterskaSkola
            // 
            this.radioButtonMaterskaSkola.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonMaterskaSkola.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonMaterskaSkola.Location = new System.Drawing.Point(15, 206);
            this.radioButtonMaterskaSkola.Name = "radioButtonMaterskaSkola";
            this.radioButtonMaterskaSkola.Size = new System.Drawing.Size(584, 18);
            this.radioButtonMaterskaSkola.TabIndex = 14;
            this.radioButtonMaterskaSkola.Text = "Materská škola";
            this.radioButtonMaterskaSkola.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonMaterskaSkola.UseVisualStyleBackColor = false;
            // 
            // labelStrednaUmelecka
            // 
            this.labelStrednaUmelecka.BackColor = System.Drawing.Color.Transparent;
            this.labelStrednaUmelecka.Location = new System.Drawing.Point(31, 260);
            this.labelStrednaUmelecka.Name = "labelStrednaUmelecka";
            this.labelStrednaUmelecka.Size = new System.Drawing.Size(568, 24);
            this.labelStrednaUmelecka.TabIndex = 17;
            this.labelStrednaUmelecka.Text = "Podobná ako gymnázium, resp. SŠ, navyše má hlavný predmet, výpočet prospechu, a" +
                " pod.";
            // 
            // radioButtonStrednaUmelecka
            // 
            this.radioButtonStrednaUmelecka.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonStrednaUmelecka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonStrednaUmelecka.Location = new System.Drawing.Point(15, 244);
            this.radioButtonStrednaUmelecka.Name = "radioButtonStrednaUmelecka";
            this.radioButtonStrednaUmelecka.Size = new System.Drawing.Size(584, 18);
            this.radioButtonStrednaUmelecka.TabIndex = 16;
            this.radioButtonStrednaUmelecka.Text = "Stredná umelecká škola alebo konzervatórium";
            this.radioButtonStrednaUmelecka.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonStrednaUmelecka.UseVisualStyleBackColor = false;
            // 
            // groupSuperTyp
            // 
            this.groupSuperTyp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSuperTyp.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupSuperTyp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupSuperTyp.Controls.Add(this.btnAgendaZriadovatel);
            this.groupSuperTyp.Controls.Add(this.btnAgendaSkola);
            this.groupSuperTyp.Location = new System.Drawing.Point(12, 11);
            this.groupSuperTyp.Name = "groupSuperTyp";
            this.groupSuperTyp.Size = new System.Drawing.Size(610, 85);
            // 
            // 
            // 
            this.groupSuperTyp.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupSuperTyp.Style.BackColorGradientAngle = 90;
            this.groupSuperTyp.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupSuperTyp.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSuperTyp.Style.BorderBottomWidth = 1;
            this.groupSuperTyp.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupSuperTyp.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSuperTyp.Style.BorderLeftWidth = 1;
            this.groupSuperTyp.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSuperTyp.Style.BorderRightWidth = 1;
            this.groupSuperTyp.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSuperTyp.Style.BorderTopWidth = 1;
            this.groupSuperTyp.Style.Class = "";
            this.groupSuperTyp.Style.CornerDiameter = 4;
            this.groupSuperTyp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupSuperTyp.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupSuperTyp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupSuperTyp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupSuperTyp.StyleMouseDown.Class = "";
            this.groupSuperTyp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupSuperTyp.StyleMouseOver.Class = "";
            this.groupSuperTyp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupSuperTyp.TabIndex = 20;
            this.groupSuperTyp.Text = "Verzia programu evbeRaAgenda";
            // 
            // btnAgendaZriadovatel
            // 
            this.btnAgendaZriadovatel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAgendaZriadovatel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAgendaZriadovatel.FocusCuesEnabled = false;
            this.btnAgendaZriadovatel.Location = new System.Drawing.Point(313, 16);
            this.btnAgendaZriadovatel.Name = "btnAgendaZriadovatel";
            this.btnAgendaZriadovatel.Size = new System.Drawing.Size(271, 32);
            this.btnAgendaZriadovatel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAgendaZriadovatel.TabIndex = 1;
            this.btnAgendaZriadovatel.Text = "evbeRaAgenda pre zriaďovateľa";
            this.btnAgendaZriadovatel.Click += new System.EventHandler(this.btnAgendaSkola_Click);
            // 
            // btnAgendaSkola
            // 
            this.btnAgendaSkola.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAgendaSkola.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAgendaSkola.FocusCuesEnabled = false;
            this.btnAgendaSkola.Location = new System.Drawing.Point(20, 16);
            this.btnAgendaSkola.Name = "btnAgendaSkola";
            this.btnAgendaSkola.Size = new System.Drawing.Size(271, 32);
            this.btnAgendaSkola.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAgendaSkola.TabIndex = 0;
            this.btnAgendaSkola.Text = "evbeRaAgenda pre školu alebo školské zariadenie";
            this.btnAgendaSkola.Click += new System.EventHandler(this.btnAgendaSkola_Click);
            // 
            // groupTypSkoly
            // 
            this.groupTypSkoly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTypSkoly.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupTypSkoly.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupTypSkoly.Controls.Add(this.labelJazykova);
            this.groupTypSkoly.Controls.Add(this.radioButtonJazykova);
            this.groupTypSkoly.Controls.Add(this.radioButtonZakladnaSkola);
            this.groupTypSkoly.Controls.Add(this.radioButtonPoskytovatel);
            this.groupTypSkoly.Controls.Add(this.radioButtonStrednaSkola);
            this.groupTypSkoly.Controls.Add(this.labelZakladnaSkola);
            this.groupTypSkoly.Controls.Add(this.labelStrednaUmelecka);
            this.groupTypSkoly.Controls.Add(this.label4);
            this.groupTypSkoly.Controls.Add(this.labelStrednaSkola);
            this.groupTypSkoly.Controls.Add(this.radioButtonStrednaUmelecka);
            this.groupTypSkoly.Controls.Add(this.labelPoskytovatel);
            this.groupTypSkoly.Controls.Add(this.labelMaterskaSkola);
            this.groupTypSkoly.Controls.Add(this.radioButtonZakladnaUmelecka);
            this.groupTypSkoly.Controls.Add(this.radioButtonMaterskaSkola);
            this.groupTypSkoly.Controls.Add(this.labelZakladnaUmelecka);
            this.groupTypSkoly.Location = new System.Drawing.Point(12, 106);
            this.groupTypSkoly.Name = "groupTypSkoly";
            this.groupTypSkoly.Size = new System.Drawing.Size(610, 336);
            // 
            // 
            // 
            this.groupTypSkoly.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupTypSkoly.Style.BackColorGradientAngle = 90;
            this.groupTypSkoly.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupTypSkoly.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypSkoly.Style.BorderBottomWidth = 1;
            this.groupTypSkoly.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupTypSkoly.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypSkoly.Style.BorderLeftWidth = 1;
            this.groupTypSkoly.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypSkoly.Style.BorderRightWidth = 1;
            this.groupTypSkoly.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypSkoly.Style.BorderTopWidth = 1;
            this.groupTypSkoly.Style.Class = "";
            this.groupTypSkoly.Style.CornerDiameter = 4;
            this.groupTypSkoly.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupTypSkoly.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupTypSkoly.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupTypSkoly.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupTypSkoly.Style.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            // 
            // 
            // 
            this.groupTypSkoly.StyleMouseDown.Class = "";
            this.groupTypSkoly.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupTypSkoly.StyleMouseOver.Class = "";
            this.groupTypSkoly.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTypSkoly.TabIndex = 21;
            this.groupTypSkoly.Text = "Typ školy / zariadenia";
            // 
            // labelJazykova
            // 
            this.labelJazykova.BackColor = System.Drawing.Color.Transparent;
            this.labelJazykova.Location = new System.Drawing.Point(31, 294);
            this.labelJazykova.Name = "labelJazykova";
            this.labelJazykova.Size = new System.Drawing.Size(568, 24);
            this.labelJazykova.TabIndex = 19;
            this.labelJazykova.Text = "Jazykové školy tlačia certifikáty namiesto vysvedčení, používajú priebežné hodno" +
                "tenie, evidujú platby a poplatky.";
            // 
            // radioButtonJazykova
            // 
            this.radioButtonJazykova.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonJazykova.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonJazykova.Location = new System.Drawing.Point(15, 278);
            this.radioButtonJazykova.Name = "radioButtonJazykova";
            this.radioButtonJazykova.Size = new System.Drawing.Size(584, 18);
            this.radioButtonJazykova.TabIndex = 18;
            this.radioButtonJazykova.Text = "Jazyková škola";
            this.radioButtonJazykova.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonJazykova.UseVisualStyleBackColor = false;
            // 
            // groupTypZriadovatela
            // 
            this.groupTypZriadovatela.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTypZriadovatela.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupTypZriadovatela.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupTypZriadovatela.Controls.Add(this.linkPomocZriadovatel);
            this.groupTypZriadovatela.Controls.Add(this.radioButtonZriadovatelStatny);
            this.groupTypZriadovatela.Controls.Add(this.radioButtonZriadovatelCirkevny);
            this.groupTypZriadovatela.Controls.Add(this.radioButtonZriadovatelSukromny);
            this.groupTypZriadovatela.Controls.Add(this.labelZriadovatelStatny);
            this.groupTypZriadovatela.Controls.Add(this.labelZriadovatelSukromny);
            this.groupTypZriadovatela.Controls.Add(this.labelZriadovatelCirkevny);
            this.groupTypZriadovatela.Controls.Add(this.labelZriadovatelMain);
            this.groupTypZriadovatela.Location = new System.Drawing.Point(12, 106);
            this.groupTypZriadovatela.Name = "groupTypZriadovatela";
            this.groupTypZriadovatela.Size = new System.Drawing.Size(610, 336);
            // 
            // 
            // 
            this.groupTypZriadovatela.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupTypZriadovatela.Style.BackColorGradientAngle = 90;
            this.groupTypZriadovatela.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupTypZriadovatela.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypZriadovatela.Style.BorderBottomWidth = 1;
            this.groupTypZriadovatela.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupTypZriadovatela.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypZriadovatela.Style.BorderLeftWidth = 1;
            this.groupTypZriadovatela.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypZriadovatela.Style.BorderRightWidth = 1;
            this.groupTypZriadovatela.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTypZriadovatela.Style.BorderTopWidth = 1;
            this.groupTypZriadovatela.Style.Class = "";
            this.groupTypZriadovatela.Style.CornerDiameter = 4;
            this.groupTypZriadovatela.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupTypZriadovatela.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupTypZriadovatela.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupTypZriadovatela.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupTypZriadovatela.StyleMouseDown.Class = "";
            this.groupTypZriadovatela.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupTypZriadovatela.StyleMouseOver.Class = "";
            this.groupTypZriadovatela.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTypZriadovatela.TabIndex = 22;
            this.groupTypZriadovatela.Text = "Typ zriaďovateľa";
            // 
            // linkPomocZriadovatel
            // 
            this.linkPomocZriadovatel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomocZriadovatel.AutoSize = true;
            this.linkPomocZriadovatel.BackColor = System.Drawing.Color.Transparent;
            this.linkPomocZriadovatel.Location = new System.Drawing.Point(538, 277);
            this.linkPomocZriadovatel.Name = "linkPomocZriadovatel";
            this.linkPomocZriadovatel.Size = new System.Drawing.Size(46, 13);
            this.linkPomocZriadovatel.TabIndex = 14;
            this.linkPomocZriadovatel.TabStop = true;
            this.linkPomocZriadovatel.Text = "Pomoc?";
            this.linkPomocZriadovatel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocZriadovatel_LinkClicked);
            // 
            // radioButtonZriadovatelStatny
            // 
            this.radioButtonZriadovatelStatny.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonZriadovatelStatny.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonZriadovatelStatny.Location = new System.Drawing.Point(7, 75);
            this.radioButtonZriadovatelStatny.Name = "radioButtonZriadovatelStatny";
            this.radioButtonZriadovatelStatny.Size = new System.Drawing.Size(584, 18);
            this.radioButtonZriadovatelStatny.TabIndex = 8;
            this.radioButtonZriadovatelStatny.Text = "Štátny zriaďovateľ";
            this.radioButtonZriadovatelStatny.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonZriadovatelStatny.UseVisualStyleBackColor = false;
            // 
            // radioButtonZriadovatelCirkevny
            // 
            this.radioButtonZriadovatelCirkevny.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonZriadovatelCirkevny.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonZriadovatelCirkevny.Location = new System.Drawing.Point(7, 171);
            this.radioButtonZriadovatelCirkevny.Name = "radioButtonZriadovatelCirkevny";
            this.radioButtonZriadovatelCirkevny.Size = new System.Drawing.Size(584, 18);
            this.radioButtonZriadovatelCirkevny.TabIndex = 10;
            this.radioButtonZriadovatelCirkevny.Text = "Cirkevný zriaďovateľ";
            this.radioButtonZriadovatelCirkevny.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonZriadovatelCirkevny.UseVisualStyleBackColor = false;
            // 
            // radioButtonZriadovatelSukromny
            // 
            this.radioButtonZriadovatelSukromny.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonZriadovatelSukromny.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonZriadovatelSukromny.Location = new System.Drawing.Point(7, 123);
            this.radioButtonZriadovatelSukromny.Name = "radioButtonZriadovatelSukromny";
            this.radioButtonZriadovatelSukromny.Size = new System.Drawing.Size(584, 18);
            this.radioButtonZriadovatelSukromny.TabIndex = 9;
            this.radioButtonZriadovatelSukromny.Text = "Súkromný zriaďovateľ";
            this.radioButtonZriadovatelSukromny.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonZriadovatelSukromny.UseVisualStyleBackColor = false;
            // 
            // labelZriadovatelStatny
            // 
            this.labelZriadovatelStatny.BackColor = System.Drawing.Color.Transparent;
            this.labelZriadovatelStatny.Location = new System.Drawing.Point(23, 91);
            this.labelZriadovatelStatny.Name = "labelZriadovatelStatny";
            this.labelZriadovatelStatny.Size = new System.Drawing.Size(576, 22);
            this.labelZriadovatelStatny.TabIndex = 11;
            this.labelZriadovatelStatny.Text = "Obec, mesto, kraj, miestny školský úrad, zružený školský úrad, krajský školský ú" +
                "rad, a pod.";
            this.labelZriadovatelStatny.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZriadovatelSukromny
            // 
            this.labelZriadovatelSukromny.BackColor = System.Drawing.Color.Transparent;
            this.labelZriadovatelSukromny.Location = new System.Drawing.Point(23, 139);
            this.labelZriadovatelSukromny.Name = "labelZriadovatelSukromny";
            this.labelZriadovatelSukromny.Size = new System.Drawing.Size(568, 22);
            this.labelZriadovatelSukromny.TabIndex = 12;
            this.labelZriadovatelSukromny.Text = "Súkromná firma, nadácia, združenie";
            this.labelZriadovatelSukromny.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZriadovatelCirkevny
            // 
            this.labelZriadovatelCirkevny.BackColor = System.Drawing.Color.Transparent;
            this.labelZriadovatelCirkevny.Location = new System.Drawing.Point(23, 187);
            this.labelZriadovatelCirkevny.Name = "labelZriadovatelCirkevny";
            this.labelZriadovatelCirkevny.Size = new System.Drawing.Size(568, 23);
            this.labelZriadovatelCirkevny.TabIndex = 13;
            this.labelZriadovatelCirkevny.Text = "Štátom uznaná registrovaná cirkev, náboženské spoločenstvo";
            this.labelZriadovatelCirkevny.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZriadovatelMain
            // 
            this.labelZriadovatelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZriadovatelMain.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelZriadovatelMain.BackgroundStyle.Class = "";
            this.labelZriadovatelMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelZriadovatelMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelZriadovatelMain.Location = new System.Drawing.Point(20, 1);
            this.labelZriadovatelMain.Name = "labelZriadovatelMain";
            this.labelZriadovatelMain.Size = new System.Drawing.Size(526, 59);
            this.labelZriadovatelMain.TabIndex = 0;
            this.labelZriadovatelMain.Text = resources.GetString("labelZriadovatelMain.Text");
            this.labelZriadovatelMain.WordWrap = true;
            // 
            // OK
            // 
            this.OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(186, 452);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(128, 23);
            this.OK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.OK.TabIndex = 23;
            this.OK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // frmChooseTyp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(634, 484);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupSuperTyp);
            this.Controls.Add(this.groupTypSkoly);
            this.Controls.Add(this.groupTypZriadovatela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseTyp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Typ školy / zariadenia";
            this.groupSuperTyp.ResumeLayout(false);
            this.groupTypSkoly.ResumeLayout(false);
            this.groupTypZriadovatela.ResumeLayout(false);
            this.groupTypZriadovatela.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        #region Property implementation

        /// <summary>
        /// Recolors every pair, not just the hovered one. Example: hovering labelStrednaSkola while
        /// radioButtonZakladnaSkola is checked gives pair 1 colorMouseOver, gives pair 0
        /// colorChecked, and gives the rest colorDefault.
        /// </summary>
        private void radio_MouseEnter(object sender, EventArgs e)
        {
            for (int i = 0; i < radios.Length; i++)
            {
                if (sender == radios[i] || sender == labels[i])
                {
                    labels[i].ForeColor = radios[i].Checked ? colorChecked : colorMouseOver;
                }
                else
                {
                    labels[i].ForeColor = radios[i].Checked ? colorChecked : colorDefault;
                }
                // The radio copies its label's color so the pair looks like one item.
                radios[i].ForeColor = labels[i].ForeColor;
            }

        }

        /// <summary>
        /// Resets only the sender's pair. Other pairs keep the colors set by the last enter or
        /// check change.
        /// </summary>
        private void radio_MouseLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < radios.Length; i++)
            {
                if (sender == radios[i] || sender == labels[i])
                {
                    labels[i].ForeColor = radios[i].Checked ? colorChecked : colorDefault;
                    radios[i].ForeColor = labels[i].ForeColor;
                }
            }

        }

        /// <summary>
        /// Checking a radio unchecks its sibling, and both radios fire this event. Recoloring all
        /// pairs here moves colorChecked from the old pair to the new one.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            radio_MouseEnter(sender, e);
        }

        private void label_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < labels.Length; i++)
            {
                if (sender == labels[i])
                {
                    radios[i].Checked = true;
                    // Stops at the first match, since each label appears once in labels.
                    return;
                }
            }
        }

        public string SchoolType
        {
            get
            {
                // In school mode, returns the code of the first checked radio in this fixed order.
                // If none is checked, which happens after the setter receives "4", control falls
                // through to the final return of "".
                if (m_bSkolskaAgenda)
                {
                    if (radioButtonZakladnaSkola.Checked) return "1";
                    if (radioButtonStrednaSkola.Checked) return "2";
                    if (radioButtonPoskytovatel.Checked) return "3";
                    if (radioButtonZakladnaUmelecka.Checked) return "5";
                    if (radioButtonMaterskaSkola.Checked) return "6";
                    if (radioButtonStrednaUmelecka.Checked) return "7";
                    if (radioButtonJazykova.Checked) return "12";
                }
                else
                {
                    // Zero means no zriadovatel radio is checked. In that case nothing is stored,
                    // but "8" is still returned.
                    int nZriadovatel = 0;
                    if (radioButtonZriadovatelStatny.Checked) nZriadovatel = 1;
                    if (radioButtonZriadovatelSukromny.Checked) nZriadovatel = 2;
                    if (radioButtonZriadovatelCirkevny.Checked) nZriadovatel = 3;
                    // Writes the preference only when a radio is checked and its number differs
                    // from DataFormat.pref_zriadovatel_typ, so repeated reads with the same choice
                    // store nothing. Example: with pref 1 and radioButtonZriadovatelSukromny
                    // checked, nZriadovatel is 2, and "2" is saved under pref_zriadovatel_typ.
                    if (nZriadovatel != 0 && nZriadovatel != DataFormat.pref_zriadovatel_typ)
                    {
                        DataFormat.pref_zriadovatel_typ = nZriadovatel;
                        m_Form.m_DataManag.SetDBSetting("pref_zriadovatel_typ", DataFormat.pref_zriadovatel_typ.ToString(), false, true);
                    }

                    return "8";//zriadovatela
                }

                return "";
            }
            set
            {
                // Sets m_bSkolskaAgenda and checks the matching radio. "4" and "8" only set the
                // mode, and an unlisted value changes neither. UpdateUI is not called here, so the
                // visible group follows the constructor's reading until a mode button is clicked.
                string typSkoly = value;
                switch (typSkoly)
                {
                    case "1":
                        m_bSkolskaAgenda = true;
                        radioButtonZakladnaSkola.Checked = true;
                        break;
                    case "2":
                        m_bSkolskaAgenda = true;
                        radioButtonStrednaSkola.Checked = true;
                        break;
                    case "3":
                        m_bSkolskaAgenda = true;
                        radioButtonPoskytovatel.Checked = true;
                        break;
                    case "4":
                        m_bSkolskaAgenda = true;
                        break;
                    case "8":
                        m_bSkolskaAgenda = false;
                        break;
                    case "5":
                        m_bSkolskaAgenda = true;
                        radioButtonZakladnaUmelecka.Checked = true;
                        break;
                    case "6":
                        m_bSkolskaAgenda = true;
                        radioButtonMaterskaSkola.Checked = true;
                        break;
                    case "7":
                        m_bSkolskaAgenda = true;
                        radioButtonStrednaUmelecka.Checked = true;
                        break;
                    case "12":
                        m_bSkolskaAgenda = true;
                        radioButtonJazykova.Checked = true;
                        break;
                }

                // Runs for every value, whatever the type. It preselects the zriadovatel radio
                // from the stored preference, and values other than 1, 2 or 3 check none.
                switch (DataFormat.pref_zriadovatel_typ)
                {
                    case 1:
                        radioButtonZriadovatelStatny.Checked = true;
                        break;
                    case 2:
                        radioButtonZriadovatelSukromny.Checked = true;
                        break;
                    case 3:
                        radioButtonZriadovatelCirkevny.Checked = true;
                            break;
                }

            }
        }

        /// <summary>
        /// prepne verziu formularu, UI
        /// </summary>
        private void UpdateUI()
        {
            // One flag drives both mode buttons and both groups, so exactly one button is checked
            // and one group is visible.
            btnAgendaSkola.Checked = m_bSkolskaAgenda;
            btnAgendaZriadovatel.Checked = !m_bSkolskaAgenda;

            // Both groups have the same location and size, so toggling visibility swaps them in
            // place.
            this.groupTypSkoly.Visible = m_bSkolskaAgenda;
            this.groupTypZriadovatela.Visible = !m_bSkolskaAgenda;

        }

        #endregion

        #region GUI events handlers

        private void btnAgendaSkola_Click(object sender, EventArgs e)
        {
            // Both mode buttons share this handler, and the sender decides the mode.
            m_bSkolskaAgenda = (sender == btnAgendaSkola);
            UpdateUI();
        }


        #endregion

        private void linkPomocZriadovatel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the fixed number 931 to MainTools.Tools.UkazStrankuPomocSkolyOrg when the
            // link is clicked.
            MainTools.Tools.UkazStrankuPomocSkolyOrg(931);
        }

	}
}

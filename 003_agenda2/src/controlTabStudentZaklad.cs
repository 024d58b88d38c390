/*
 * A WinForms user control for the basic-data tab of a student card: birth number, birth date and
 * place, sex, nationality, citizenship, identity documents, Odbor, attendance year and grade,
 * education voucher, notes, groups and a photo. The owning frmStudent supplies the current row
 * (frm.m_DataRow) and the binding helpers. SetBindings fills the lookup combos on its first call
 * and binds controls on every call, ClearBindings removes those bindings, and ValidateControlsEx
 * checks input and writes the unbound values back before a save. The birth number drives birth
 * date and sex through RecalculateDatumNarodenia, and the ZusStupen stage with the extended-study
 * checkbox decides how many grades CorrectRocnikItems offers. The photo lives as a JPEG file plus
 * a thumbnail named by StudentID, not in the data row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace agenda2
{
    /// <summary>
    /// Zobrazenie formulara zakladnych udajov studenta
    /// </summary>
    public class controlTabStudentZaklad : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the control; every other field control is a child of this panel, not of
        /// the user control itself.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panel;
        private System.Windows.Forms.Label labelObligatnyNastroj;
        /// <summary>
        /// Hidden by the designer; SetBindings shows it and binds it to p_obligatny_nastroj of the
        /// StudentExtra row only for school type "5". Delete clears that field through
        /// titul_keyDown.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboObligatnyNastroj;
        /// <summary>
        /// Holds MainTools.ComboItem entries whose mValue is the stage number. It is not
        /// data-bound: the ZusStupen property reads and writes it together with checkZusRozsirene,
        /// and ValidateControlsEx copies the result into p_zus_stupen.
        /// </summary>
        private System.Windows.Forms.ComboBox comboZusStupen;
        private System.Windows.Forms.Label labelZusStupen;
        /// <summary>
        /// Its items are rebuilt by CorrectRocnikItems as CBRokDochadzky entries, with item 0
        /// ("Podľa triedy") meaning value 0; it is bound to p_rocnik by SelectedValue.
        /// </summary>
        private System.Windows.Forms.ComboBox comboRocnik;
        private System.Windows.Forms.Label labelRocnik;

        /// <summary>
        /// Read-only; UkazZameranie fills it from the Odbor row selected in comboOdbor.
        /// </summary>
        private System.Windows.Forms.TextBox textZameranie;
        private System.Windows.Forms.Label labelHlavnyPredmet;
        /// <summary>
        /// Bound to p_hlavny_predmet of the StudentExtra row, not of frm.m_DataRow; shown for
        /// school types "5" and "7" or once it is already visible.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboHlavnyPredmet;
        private System.Windows.Forms.Label labelOdbor;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOdbor;
        /// <summary>
        /// The designer text is only a placeholder; the binding to p_poznamka replaces it.
        /// </summary>
        private System.Windows.Forms.TextBox editPoznamka;
        private System.Windows.Forms.Label labelPoznamky;
        /// <summary>
        /// Bound to p_TypUplatnuje; its visibility follows checkUplatnujePoukazMain, and the
        /// constructor hides it so it starts hidden.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboTypUplatnuje;
        #region UI designer vars
        private System.Windows.Forms.Label labelRokDochadzky;
        /// <summary>
        /// Bound directly by SelectedValue to p_rok_dochadzky; a null value in the row is replaced
        /// with 0 so the binding has a value to select.
        /// </summary>
        private System.Windows.Forms.ComboBox comboRokDochadzky;
        /// <summary>
        /// Shown only while the voucher number field is locked; clicking it can unlock the field
        /// and then hides itself.
        /// </summary>
        public System.Windows.Forms.Button btnCisloPoukazuZmenitMain;
        private System.Windows.Forms.Label labelCisloVzdelavaciehoPoukazu;
        /// <summary>
        /// Read-only for every school type except "3" and "5" until btnCisloPoukazuZmenitMain
        /// unlocks it.
        /// </summary>
        public System.Windows.Forms.TextBox editCisloPoukazuMain;
        /// <summary>
        /// Bound to bUplatnujePoukaz; its CheckedChanged toggles ComboTypUplatnuje and tells the
        /// clubs tab to refresh its controls.
        /// </summary>
        public System.Windows.Forms.CheckBox checkUplatnujePoukazMain;
        /// <summary>
        /// Displays the 150-pixel thumbnail; Click loads and stores a new photo, Delete removes the
        /// stored files. The control owns the displayed Image and disposes it whenever it is
        /// replaced.
        /// </summary>
        public System.Windows.Forms.Button btnFotka;
        private System.Windows.Forms.Label labelObcianstvo;
        private System.Windows.Forms.Label labelPohlavie;
        private System.Windows.Forms.Label labelNarodnost;
        private System.Windows.Forms.Label labelOkres;
        private System.Windows.Forms.TextBox editMiestoNarodenia;
        private System.Windows.Forms.Label labelMiestoNarodenia;
        private System.Windows.Forms.TextBox editPoistenie;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox editCisloOP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox editCisloPasu;
        private System.Windows.Forms.Label labelCisloPasu;
        /// <summary>
        /// Bound to p_rodne_cislo. The designer text "original" is a sentinel that
        /// RecalculateDatumNarodenia skips until the binding replaces it; TextChanged inserts the
        /// slash and Validating recomputes birth date and sex.
        /// </summary>
        private System.Windows.Forms.TextBox editRodneCislo;
        private System.Windows.Forms.Label labelRodneCislo;
        private System.Windows.Forms.TextBox editRodnePriezvisko;
        private System.Windows.Forms.Label labelRodnePriezvisko;
        private System.Windows.Forms.Label labelDatumNarodenia;
        /// <summary>
        /// Bound to p_datumNarodenia; RecalculateDatumNarodenia also sets its Value when the birth
        /// number yields a valid date.
        /// </summary>
        private Janus.Windows.CalendarCombo.CalendarCombo comboDatumNarodenia;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboObcianstvo;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboNarodnost;
        /// <summary>
        /// Public; bound to p_pohlavie and set to 1 or 2 from the month digits of the birth number.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPohlavie;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOkresNarodenia;
        /// <summary>
        /// Filled by SetBindings with markup text listing the student's groups and, when exactly
        /// one teacher right matches, the teacher's name.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelSkupiny;
        /// <summary>
        /// Its Checked state turns a base stage into the extended-study stage number in the
        /// ZusStupen getter; the setter sets it from a stored stage.
        /// </summary>
        private System.Windows.Forms.CheckBox checkZusRozsirene;
        /// <summary>
        /// Not data-bound; SetBindings selects the stored p_pocet_rokov_casti with
        /// DataManag.ComboSelectValue and ValidateControlsEx reads it back, writing DBNull when
        /// nothing is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox comboPocetRokovCasti;
        private System.Windows.Forms.Label labelPocetRokovCasti;
        #endregion
        
        /// <summary>
        /// Cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // On the disposing path, handlers are detached first, then the lookup combos and the
            // calendar go through the AgendaDialog helpers, then the photo; components and the
            // base class follow on both paths.
            if ( disposing )
            {
                // events
                btnCisloPoukazuZmenitMain.Click -= new System.EventHandler(btnCisloPoukazuZmenitMain_Click);
                btnFotka.Click -= new System.EventHandler(this.btnFotka_Click);
                btnFotka.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                editRodneCislo.Validating -= new System.ComponentModel.CancelEventHandler(this.editRodneCislo_Validating);
                editRodneCislo.TextChanged -= new System.EventHandler(this.editRodneCislo_TextChanged);
                editRodnePriezvisko.TextChanged -= new System.EventHandler(this.edit_TextChanged);
                editMiestoNarodenia.TextChanged -= new System.EventHandler(this.edit_TextChanged);
                comboHlavnyPredmet.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboNarodnost.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboObcianstvo.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboObligatnyNastroj.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboOdbor.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboOdbor.ValueChanged -= new System.EventHandler(this.comboOdbor_ValueChanged);
                comboOkresNarodenia.KeyDown -= new System.Windows.Forms.KeyEventHandler(titul_keyDown);
                comboZusStupen.SelectedIndexChanged -= new System.EventHandler(this.comboZusStupen_SelectedIndexChanged);
                checkUplatnujePoukazMain.CheckedChanged -= new System.EventHandler(checkUplatnujePoukazMain_CheckedChanged);
                checkZusRozsirene.CheckedChanged -= new System.EventHandler(this.checkZusRozsirene_CheckedChanged);

                // tieto cmb's viazanych na DB ideme disposnut tu, aby chalani v TL to vedeli sluzit
                AgendaDialog.DisposeCombo(comboHlavnyPredmet);
                AgendaDialog.DisposeCombo(comboNarodnost);
                AgendaDialog.DisposeCombo(comboObcianstvo);
                AgendaDialog.DisposeCombo(comboObligatnyNastroj);
                AgendaDialog.DisposeCombo(comboOdbor);
                AgendaDialog.DisposeCombo(comboOkresNarodenia);
                AgendaDialog.DisposeCombo(comboPohlavie);
                AgendaDialog.DisposeCalendar(comboDatumNarodenia);
            
                // The displayed photo belongs to this control, because SetImage and btnFotka_Click
                // dispose the previous image each time they replace it, so the last one is
                // released here and the reference cleared.
                if (btnFotka.Image != null)
                {
                    btnFotka.Image.Dispose();
                    btnFotka.Image = null;
                }
            }
            
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates, places and wires every child control. The Obligátny nástroj, Hlavný predmet,
        /// Stupeň, extended-study and Počet rokov časti controls start hidden; SetBindings reveals
        /// them depending on frm.m_SchoolType. Tab order follows the TabIndex values set here, and
        /// each multi-column combo receives its column layout from the resources before EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout comboObligatnyNastroj_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabStudentZaklad));
            Janus.Windows.GridEX.GridEXLayout comboHlavnyPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboOdbor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout ComboTypUplatnuje_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboObcianstvo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboNarodnost_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboPohlavie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboOkresNarodenia_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            panel = new DevComponents.DotNetBar.PanelEx();
            labelObligatnyNastroj = new System.Windows.Forms.Label();
            comboObligatnyNastroj = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboZusStupen = new System.Windows.Forms.ComboBox();
            labelZusStupen = new System.Windows.Forms.Label();
            comboRocnik = new System.Windows.Forms.ComboBox();
            labelRocnik = new System.Windows.Forms.Label();
            textZameranie = new System.Windows.Forms.TextBox();
            labelHlavnyPredmet = new System.Windows.Forms.Label();
            comboHlavnyPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            labelOdbor = new System.Windows.Forms.Label();
            comboOdbor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            editPoznamka = new System.Windows.Forms.TextBox();
            labelPoznamky = new System.Windows.Forms.Label();
            ComboTypUplatnuje = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            labelRokDochadzky = new System.Windows.Forms.Label();
            comboRokDochadzky = new System.Windows.Forms.ComboBox();
            btnCisloPoukazuZmenitMain = new System.Windows.Forms.Button();
            labelCisloVzdelavaciehoPoukazu = new System.Windows.Forms.Label();
            editCisloPoukazuMain = new System.Windows.Forms.TextBox();
            checkUplatnujePoukazMain = new System.Windows.Forms.CheckBox();
            btnFotka = new System.Windows.Forms.Button();
            labelObcianstvo = new System.Windows.Forms.Label();
            labelPohlavie = new System.Windows.Forms.Label();
            labelNarodnost = new System.Windows.Forms.Label();
            labelOkres = new System.Windows.Forms.Label();
            editMiestoNarodenia = new System.Windows.Forms.TextBox();
            labelMiestoNarodenia = new System.Windows.Forms.Label();
            editPoistenie = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            editCisloOP = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            editCisloPasu = new System.Windows.Forms.TextBox();
            labelCisloPasu = new System.Windows.Forms.Label();
            editRodneCislo = new System.Windows.Forms.TextBox();
            labelRodneCislo = new System.Windows.Forms.Label();
            editRodnePriezvisko = new System.Windows.Forms.TextBox();
            labelRodnePriezvisko = new System.Windows.Forms.Label();
            labelDatumNarodenia = new System.Windows.Forms.Label();
            comboDatumNarodenia = new Janus.Windows.CalendarCombo.CalendarCombo();
            comboObcianstvo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboNarodnost = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboPohlavie = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            comboOkresNarodenia = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            labelSkupiny = new DevComponents.DotNetBar.LabelX();
            checkZusRozsirene = new System.Windows.Forms.CheckBox();
            comboPocetRokovCasti = new System.Windows.Forms.ComboBox();
            labelPocetRokovCasti = new System.Windows.Forms.Label();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboObligatnyNastroj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboHlavnyPredmet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboOdbor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ComboTypUplatnuje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboObcianstvo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboNarodnost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboPohlavie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboOkresNarodenia)).BeginInit();
            SuspendLayout();
            // 
            // panel
            // 
            panel.CanvasColor = System.Drawing.SystemColors.Control;
            panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            panel.Controls.Add(comboPocetRokovCasti);
            panel.Controls.Add(labelPocetRokovCasti);
            panel.Controls.Add(this.labelObligatnyNastroj);
            panel.Controls.Add(this.comboObligatnyNastroj);
            panel.Controls.Add(this.comboZusStupen);
            panel.Controls.Add(this.labelZusStupen);
            panel.Controls.Add(this.comboRocnik);
            panel.Controls.Add(this.labelRocnik);
            panel.Controls.Add(this.textZameranie);
            panel.Controls.Add(this.labelHlavnyPredmet);
            panel.Controls.Add(this.comboHlavnyPredmet);
            panel.Controls.Add(this.labelOdbor);
            panel.Controls.Add(this.comboOdbor);
            panel.Controls.Add(this.editPoznamka);
            panel.Controls.Add(this.labelPoznamky);
            panel.Controls.Add(this.ComboTypUplatnuje);
            panel.Controls.Add(this.labelRokDochadzky);
            panel.Controls.Add(this.comboRokDochadzky);
            panel.Controls.Add(this.btnCisloPoukazuZmenitMain);
            panel.Controls.Add(this.labelCisloVzdelavaciehoPoukazu);
            panel.Controls.Add(this.editCisloPoukazuMain);
            panel.Controls.Add(this.checkUplatnujePoukazMain);
            panel.Controls.Add(this.btnFotka);
            panel.Controls.Add(this.labelObcianstvo);
            panel.Controls.Add(this.labelPohlavie);
            panel.Controls.Add(this.labelNarodnost);
            panel.Controls.Add(this.labelOkres);
            panel.Controls.Add(this.editMiestoNarodenia);
            panel.Controls.Add(this.labelMiestoNarodenia);
            panel.Controls.Add(this.editPoistenie);
            panel.Controls.Add(this.label10);
            panel.Controls.Add(this.editCisloOP);
            panel.Controls.Add(this.label8);
            panel.Controls.Add(this.editCisloPasu);
            panel.Controls.Add(this.labelCisloPasu);
            panel.Controls.Add(this.editRodneCislo);
            panel.Controls.Add(this.labelRodneCislo);
            panel.Controls.Add(this.editRodnePriezvisko);
            panel.Controls.Add(this.labelRodnePriezvisko);
            panel.Controls.Add(this.labelDatumNarodenia);
            panel.Controls.Add(this.comboDatumNarodenia);
            panel.Controls.Add(this.comboObcianstvo);
            panel.Controls.Add(this.comboNarodnost);
            panel.Controls.Add(this.comboPohlavie);
            panel.Controls.Add(this.comboOkresNarodenia);
            panel.Controls.Add(this.labelSkupiny);
            panel.Controls.Add(checkZusRozsirene);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Location = new System.Drawing.Point(0, 0);
            panel.Name = "panel";
            panel.Size = new System.Drawing.Size(837, 401);
            panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panel.Style.GradientAngle = 90;
            panel.TabIndex = 0;
            // 
            // labelObligatnyNastroj
            // 
            this.labelObligatnyNastroj.Location = new System.Drawing.Point(238, 176);
            this.labelObligatnyNastroj.Name = "labelObligatnyNastroj";
            this.labelObligatnyNastroj.Size = new System.Drawing.Size(104, 16);
            this.labelObligatnyNastroj.TabIndex = 100;
            this.labelObligatnyNastroj.Text = "Obligátny nástroj:";
            this.labelObligatnyNastroj.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelObligatnyNastroj.Visible = false;
            // 
            // comboObligatnyNastroj
            // 
            comboObligatnyNastroj_DesignTimeLayout.LayoutString = resources.GetString("comboObligatnyNastroj_DesignTimeLayout.LayoutString");
            this.comboObligatnyNastroj.DesignTimeLayout = comboObligatnyNastroj_DesignTimeLayout;
            this.comboObligatnyNastroj.Location = new System.Drawing.Point(342, 176);
            this.comboObligatnyNastroj.Name = "comboObligatnyNastroj";
            this.comboObligatnyNastroj.SelectedIndex = -1;
            this.comboObligatnyNastroj.SelectedItem = null;
            this.comboObligatnyNastroj.Size = new System.Drawing.Size(112, 20);
            this.comboObligatnyNastroj.TabIndex = 85;
            this.comboObligatnyNastroj.Visible = false;
            this.comboObligatnyNastroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // comboZusStupen
            // 
            this.comboZusStupen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboZusStupen.DropDownWidth = 180;
            this.comboZusStupen.Location = new System.Drawing.Point(342, 224);
            this.comboZusStupen.MaxDropDownItems = 11;
            this.comboZusStupen.Name = "comboZusStupen";
            this.comboZusStupen.Size = new System.Drawing.Size(112, 21);
            this.comboZusStupen.TabIndex = 81;
            this.comboZusStupen.Visible = false;
            this.comboZusStupen.SelectedIndexChanged += new System.EventHandler(this.comboZusStupen_SelectedIndexChanged);
            // 
            // labelZusStupen
            // 
            this.labelZusStupen.Location = new System.Drawing.Point(238, 224);
            this.labelZusStupen.Name = "labelZusStupen";
            this.labelZusStupen.Size = new System.Drawing.Size(96, 16);
            this.labelZusStupen.TabIndex = 96;
            this.labelZusStupen.Text = "Stupeň:";
            this.labelZusStupen.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelZusStupen.Visible = false;
            // 
            // comboRocnik
            // 
            this.comboRocnik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRocnik.Location = new System.Drawing.Point(102, 224);
            this.comboRocnik.MaxDropDownItems = 11;
            this.comboRocnik.Name = "comboRocnik";
            this.comboRocnik.Size = new System.Drawing.Size(112, 21);
            this.comboRocnik.TabIndex = 80;
            // 
            // labelRocnik
            // 
            this.labelRocnik.Location = new System.Drawing.Point(6, 224);
            this.labelRocnik.Name = "labelRocnik";
            this.labelRocnik.Size = new System.Drawing.Size(88, 16);
            this.labelRocnik.TabIndex = 95;
            this.labelRocnik.Text = "Ročník:";
            this.labelRocnik.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textZameranie
            // 
            this.textZameranie.Location = new System.Drawing.Point(230, 272);
            this.textZameranie.Name = "textZameranie";
            this.textZameranie.ReadOnly = true;
            this.textZameranie.Size = new System.Drawing.Size(224, 20);
            this.textZameranie.TabIndex = 94;
            // 
            // labelHlavnyPredmet
            // 
            this.labelHlavnyPredmet.Location = new System.Drawing.Point(238, 200);
            this.labelHlavnyPredmet.Name = "labelHlavnyPredmet";
            this.labelHlavnyPredmet.Size = new System.Drawing.Size(104, 16);
            this.labelHlavnyPredmet.TabIndex = 92;
            this.labelHlavnyPredmet.Text = "Hlavný predmet:";
            this.labelHlavnyPredmet.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelHlavnyPredmet.Visible = false;
            // 
            // comboHlavnyPredmet
            // 
            comboHlavnyPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboHlavnyPredmet_DesignTimeLayout.LayoutString");
            this.comboHlavnyPredmet.DesignTimeLayout = comboHlavnyPredmet_DesignTimeLayout;
            this.comboHlavnyPredmet.Location = new System.Drawing.Point(342, 200);
            this.comboHlavnyPredmet.Name = "comboHlavnyPredmet";
            this.comboHlavnyPredmet.SelectedIndex = -1;
            this.comboHlavnyPredmet.SelectedItem = null;
            this.comboHlavnyPredmet.Size = new System.Drawing.Size(112, 20);
            this.comboHlavnyPredmet.TabIndex = 86;
            this.comboHlavnyPredmet.Visible = false;
            this.comboHlavnyPredmet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // labelOdbor
            // 
            this.labelOdbor.Location = new System.Drawing.Point(6, 272);
            this.labelOdbor.Name = "labelOdbor";
            this.labelOdbor.Size = new System.Drawing.Size(88, 16);
            this.labelOdbor.TabIndex = 89;
            this.labelOdbor.Text = "Odbor:";
            this.labelOdbor.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboOdbor
            // 
            comboOdbor_DesignTimeLayout.LayoutString = resources.GetString("comboOdbor_DesignTimeLayout.LayoutString");
            this.comboOdbor.DesignTimeLayout = comboOdbor_DesignTimeLayout;
            this.comboOdbor.Location = new System.Drawing.Point(102, 272);
            this.comboOdbor.Name = "comboOdbor";
            this.comboOdbor.SelectedIndex = -1;
            this.comboOdbor.SelectedItem = null;
            this.comboOdbor.Size = new System.Drawing.Size(112, 20);
            this.comboOdbor.TabIndex = 83;
            this.comboOdbor.ValueChanged += new System.EventHandler(this.comboOdbor_ValueChanged);
            this.comboOdbor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // editPoznamka
            // 
            this.editPoznamka.AcceptsReturn = true;
            this.editPoznamka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editPoznamka.Location = new System.Drawing.Point(6, 320);
            this.editPoznamka.Multiline = true;
            this.editPoznamka.Name = "editPoznamka";
            this.editPoznamka.Size = new System.Drawing.Size(824, 72);
            this.editPoznamka.TabIndex = 97;
            this.editPoznamka.Text = "Poznamka";
            // 
            // labelPoznamky
            // 
            this.labelPoznamky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPoznamky.Location = new System.Drawing.Point(6, 304);
            this.labelPoznamky.Name = "labelPoznamky";
            this.labelPoznamky.Size = new System.Drawing.Size(88, 16);
            this.labelPoznamky.TabIndex = 87;
            this.labelPoznamky.Text = "Poznámky:";
            // 
            // ComboTypUplatnuje
            // 
            this.ComboTypUplatnuje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ComboTypUplatnuje_DesignTimeLayout.LayoutString = resources.GetString("ComboTypUplatnuje_DesignTimeLayout.LayoutString");
            this.ComboTypUplatnuje.DesignTimeLayout = ComboTypUplatnuje_DesignTimeLayout;
            this.ComboTypUplatnuje.Location = new System.Drawing.Point(750, 272);
            this.ComboTypUplatnuje.Name = "ComboTypUplatnuje";
            this.ComboTypUplatnuje.SelectedIndex = -1;
            this.ComboTypUplatnuje.SelectedItem = null;
            this.ComboTypUplatnuje.Size = new System.Drawing.Size(64, 20);
            this.ComboTypUplatnuje.TabIndex = 93;
            // 
            // labelRokDochadzky
            // 
            this.labelRokDochadzky.Location = new System.Drawing.Point(6, 200);
            this.labelRokDochadzky.Name = "labelRokDochadzky";
            this.labelRokDochadzky.Size = new System.Drawing.Size(88, 16);
            this.labelRokDochadzky.TabIndex = 84;
            this.labelRokDochadzky.Text = "Rok dochádzky:";
            this.labelRokDochadzky.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboRokDochadzky
            // 
            this.comboRokDochadzky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRokDochadzky.Location = new System.Drawing.Point(102, 200);
            this.comboRokDochadzky.MaxDropDownItems = 11;
            this.comboRokDochadzky.Name = "comboRokDochadzky";
            this.comboRokDochadzky.Size = new System.Drawing.Size(112, 21);
            this.comboRokDochadzky.TabIndex = 79;
            // 
            // btnCisloPoukazuZmenitMain
            // 
            this.btnCisloPoukazuZmenitMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCisloPoukazuZmenitMain.Location = new System.Drawing.Point(598, 240);
            this.btnCisloPoukazuZmenitMain.Name = "btnCisloPoukazuZmenitMain";
            this.btnCisloPoukazuZmenitMain.Size = new System.Drawing.Size(120, 20);
            this.btnCisloPoukazuZmenitMain.TabIndex = 90;
            this.btnCisloPoukazuZmenitMain.Text = "Zmeniť číslo poukazu";
            this.btnCisloPoukazuZmenitMain.Click += new System.EventHandler(this.btnCisloPoukazuZmenitMain_Click);
            // 
            // labelCisloVzdelavaciehoPoukazu
            // 
            this.labelCisloVzdelavaciehoPoukazu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCisloVzdelavaciehoPoukazu.Location = new System.Drawing.Point(598, 200);
            this.labelCisloVzdelavaciehoPoukazu.Name = "labelCisloVzdelavaciehoPoukazu";
            this.labelCisloVzdelavaciehoPoukazu.Size = new System.Drawing.Size(160, 16);
            this.labelCisloVzdelavaciehoPoukazu.TabIndex = 82;
            this.labelCisloVzdelavaciehoPoukazu.Text = "Číslo vzdelávacieho poukazu:";
            // 
            // editCisloPoukazuMain
            // 
            this.editCisloPoukazuMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editCisloPoukazuMain.Location = new System.Drawing.Point(598, 216);
            this.editCisloPoukazuMain.Name = "editCisloPoukazuMain";
            this.editCisloPoukazuMain.Size = new System.Drawing.Size(224, 20);
            this.editCisloPoukazuMain.TabIndex = 88;
            // 
            // checkUplatnujePoukazMain
            // 
            this.checkUplatnujePoukazMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkUplatnujePoukazMain.Location = new System.Drawing.Point(598, 264);
            this.checkUplatnujePoukazMain.Name = "checkUplatnujePoukazMain";
            this.checkUplatnujePoukazMain.Size = new System.Drawing.Size(152, 32);
            this.checkUplatnujePoukazMain.TabIndex = 91;
            this.checkUplatnujePoukazMain.Text = "Uplatňuje si vzdelávací poukaz na našej škole";
            this.checkUplatnujePoukazMain.CheckedChanged += new System.EventHandler(this.checkUplatnujePoukazMain_CheckedChanged);
            // 
            // btnFotka
            // 
            this.btnFotka.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFotka.Location = new System.Drawing.Point(476, 8);
            this.btnFotka.Name = "btnFotka";
            this.btnFotka.Size = new System.Drawing.Size(346, 184);
            this.btnFotka.TabIndex = 98;
            this.btnFotka.Click += new System.EventHandler(this.btnFotka_Click);
            this.btnFotka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // labelObcianstvo
            // 
            this.labelObcianstvo.Location = new System.Drawing.Point(6, 152);
            this.labelObcianstvo.Name = "labelObcianstvo";
            this.labelObcianstvo.Size = new System.Drawing.Size(88, 16);
            this.labelObcianstvo.TabIndex = 78;
            this.labelObcianstvo.Text = "Občianstvo:";
            this.labelObcianstvo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelPohlavie
            // 
            this.labelPohlavie.Location = new System.Drawing.Point(238, 128);
            this.labelPohlavie.Name = "labelPohlavie";
            this.labelPohlavie.Size = new System.Drawing.Size(104, 16);
            this.labelPohlavie.TabIndex = 76;
            this.labelPohlavie.Text = "Pohlavie:";
            this.labelPohlavie.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelNarodnost
            // 
            this.labelNarodnost.Location = new System.Drawing.Point(6, 128);
            this.labelNarodnost.Name = "labelNarodnost";
            this.labelNarodnost.Size = new System.Drawing.Size(88, 16);
            this.labelNarodnost.TabIndex = 74;
            this.labelNarodnost.Text = "Národnosť:";
            this.labelNarodnost.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelOkres
            // 
            this.labelOkres.Location = new System.Drawing.Point(6, 88);
            this.labelOkres.Name = "labelOkres";
            this.labelOkres.Size = new System.Drawing.Size(88, 16);
            this.labelOkres.TabIndex = 72;
            this.labelOkres.Text = "Okres:";
            this.labelOkres.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editMiestoNarodenia
            // 
            this.editMiestoNarodenia.Location = new System.Drawing.Point(102, 64);
            this.editMiestoNarodenia.Name = "editMiestoNarodenia";
            this.editMiestoNarodenia.Size = new System.Drawing.Size(112, 20);
            this.editMiestoNarodenia.TabIndex = 61;
            this.editMiestoNarodenia.TextChanged += new System.EventHandler(this.edit_TextChanged);
            // 
            // labelMiestoNarodenia
            // 
            this.labelMiestoNarodenia.Location = new System.Drawing.Point(6, 64);
            this.labelMiestoNarodenia.Name = "labelMiestoNarodenia";
            this.labelMiestoNarodenia.Size = new System.Drawing.Size(96, 16);
            this.labelMiestoNarodenia.TabIndex = 70;
            this.labelMiestoNarodenia.Text = "Miesto narodenia:";
            this.labelMiestoNarodenia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editPoistenie
            // 
            this.editPoistenie.Location = new System.Drawing.Point(342, 64);
            this.editPoistenie.Name = "editPoistenie";
            this.editPoistenie.Size = new System.Drawing.Size(112, 20);
            this.editPoistenie.TabIndex = 73;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(238, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 16);
            this.label10.TabIndex = 68;
            this.label10.Text = "Poistenie:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editCisloOP
            // 
            this.editCisloOP.Location = new System.Drawing.Point(342, 40);
            this.editCisloOP.Name = "editCisloOP";
            this.editCisloOP.Size = new System.Drawing.Size(112, 20);
            this.editCisloOP.TabIndex = 71;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(238, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 16);
            this.label8.TabIndex = 66;
            this.label8.Text = "Číslo OP:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editCisloPasu
            // 
            this.editCisloPasu.Location = new System.Drawing.Point(342, 88);
            this.editCisloPasu.Name = "editCisloPasu";
            this.editCisloPasu.Size = new System.Drawing.Size(112, 20);
            this.editCisloPasu.TabIndex = 75;
            // 
            // labelCisloPasu
            // 
            this.labelCisloPasu.Location = new System.Drawing.Point(238, 88);
            this.labelCisloPasu.Name = "labelCisloPasu";
            this.labelCisloPasu.Size = new System.Drawing.Size(104, 16);
            this.labelCisloPasu.TabIndex = 64;
            this.labelCisloPasu.Text = "Číslo pasu:";
            this.labelCisloPasu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editRodneCislo
            // 
            this.editRodneCislo.Location = new System.Drawing.Point(102, 8);
            this.editRodneCislo.Name = "editRodneCislo";
            this.editRodneCislo.Size = new System.Drawing.Size(112, 20);
            this.editRodneCislo.TabIndex = 58;
            this.editRodneCislo.Text = "original";
            this.editRodneCislo.TextChanged += new System.EventHandler(this.editRodneCislo_TextChanged);
            this.editRodneCislo.Validating += new System.ComponentModel.CancelEventHandler(this.editRodneCislo_Validating);
            // 
            // labelRodneCislo
            // 
            this.labelRodneCislo.Location = new System.Drawing.Point(6, 8);
            this.labelRodneCislo.Name = "labelRodneCislo";
            this.labelRodneCislo.Size = new System.Drawing.Size(88, 16);
            this.labelRodneCislo.TabIndex = 62;
            this.labelRodneCislo.Text = "Rodné číslo:";
            this.labelRodneCislo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // editRodnePriezvisko
            // 
            this.editRodnePriezvisko.Location = new System.Drawing.Point(342, 8);
            this.editRodnePriezvisko.Name = "editRodnePriezvisko";
            this.editRodnePriezvisko.Size = new System.Drawing.Size(112, 20);
            this.editRodnePriezvisko.TabIndex = 69;
            this.editRodnePriezvisko.TextChanged += new System.EventHandler(this.edit_TextChanged);
            // 
            // labelRodnePriezvisko
            // 
            this.labelRodnePriezvisko.Location = new System.Drawing.Point(238, 8);
            this.labelRodnePriezvisko.Name = "labelRodnePriezvisko";
            this.labelRodnePriezvisko.Size = new System.Drawing.Size(96, 16);
            this.labelRodnePriezvisko.TabIndex = 60;
            this.labelRodnePriezvisko.Text = "Rodné priezvisko:";
            this.labelRodnePriezvisko.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDatumNarodenia
            // 
            this.labelDatumNarodenia.Location = new System.Drawing.Point(6, 40);
            this.labelDatumNarodenia.Name = "labelDatumNarodenia";
            this.labelDatumNarodenia.Size = new System.Drawing.Size(96, 16);
            this.labelDatumNarodenia.TabIndex = 57;
            this.labelDatumNarodenia.Text = "Dátum narodenia:";
            this.labelDatumNarodenia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboDatumNarodenia
            // 
            this.comboDatumNarodenia.Location = new System.Drawing.Point(102, 40);
            this.comboDatumNarodenia.Name = "comboDatumNarodenia";
            this.comboDatumNarodenia.NullButtonText = "Žiaden";
            this.comboDatumNarodenia.Size = new System.Drawing.Size(112, 20);
            this.comboDatumNarodenia.TabIndex = 59;
            this.comboDatumNarodenia.TodayButtonText = "Dnes";
            this.comboDatumNarodenia.Value = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            // 
            // comboObcianstvo
            // 
            comboObcianstvo_DesignTimeLayout.LayoutString = resources.GetString("comboObcianstvo_DesignTimeLayout.LayoutString");
            this.comboObcianstvo.DesignTimeLayout = comboObcianstvo_DesignTimeLayout;
            this.comboObcianstvo.Location = new System.Drawing.Point(102, 152);
            this.comboObcianstvo.Name = "comboObcianstvo";
            this.comboObcianstvo.SelectedIndex = -1;
            this.comboObcianstvo.SelectedItem = null;
            this.comboObcianstvo.Size = new System.Drawing.Size(112, 20);
            this.comboObcianstvo.TabIndex = 67;
            this.comboObcianstvo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // comboNarodnost
            // 
            comboNarodnost_DesignTimeLayout.LayoutString = resources.GetString("comboNarodnost_DesignTimeLayout.LayoutString");
            this.comboNarodnost.DesignTimeLayout = comboNarodnost_DesignTimeLayout;
            this.comboNarodnost.Location = new System.Drawing.Point(102, 128);
            this.comboNarodnost.Name = "comboNarodnost";
            this.comboNarodnost.SelectedIndex = -1;
            this.comboNarodnost.SelectedItem = null;
            this.comboNarodnost.Size = new System.Drawing.Size(112, 20);
            this.comboNarodnost.TabIndex = 65;
            this.comboNarodnost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // comboPohlavie
            // 
            comboPohlavie_DesignTimeLayout.LayoutString = resources.GetString("comboPohlavie_DesignTimeLayout.LayoutString");
            this.comboPohlavie.DesignTimeLayout = comboPohlavie_DesignTimeLayout;
            this.comboPohlavie.Location = new System.Drawing.Point(342, 128);
            this.comboPohlavie.Name = "comboPohlavie";
            this.comboPohlavie.SelectedIndex = -1;
            this.comboPohlavie.SelectedItem = null;
            this.comboPohlavie.Size = new System.Drawing.Size(112, 20);
            this.comboPohlavie.TabIndex = 77;
            // 
            // comboOkresNarodenia
            // 
            comboOkresNarodenia_DesignTimeLayout.LayoutString = resources.GetString("comboOkresNarodenia_DesignTimeLayout.LayoutString");
            this.comboOkresNarodenia.DesignTimeLayout = comboOkresNarodenia_DesignTimeLayout;
            this.comboOkresNarodenia.Location = new System.Drawing.Point(102, 88);
            this.comboOkresNarodenia.Name = "comboOkresNarodenia";
            this.comboOkresNarodenia.SelectedIndex = -1;
            this.comboOkresNarodenia.SelectedItem = null;
            this.comboOkresNarodenia.Size = new System.Drawing.Size(112, 20);
            this.comboOkresNarodenia.TabIndex = 63;
            this.comboOkresNarodenia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titul_keyDown);
            // 
            // labelSkupiny
            // 
            this.labelSkupiny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelSkupiny.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSkupiny.Location = new System.Drawing.Point(463, 200);
            this.labelSkupiny.Name = "labelSkupiny";
            this.labelSkupiny.Size = new System.Drawing.Size(129, 92);
            this.labelSkupiny.TabIndex = 101;
            this.labelSkupiny.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelSkupiny.WordWrap = true;
            // 
            // checkZusRozsirene
            // 
            this.checkZusRozsirene.Location = new System.Drawing.Point(342, 248);
            this.checkZusRozsirene.Name = "checkZusRozsirene";
            this.checkZusRozsirene.Size = new System.Drawing.Size(128, 16);
            this.checkZusRozsirene.TabIndex = 99;
            this.checkZusRozsirene.Text = "Rozšírené štúdium";
            this.checkZusRozsirene.Visible = false;
            this.checkZusRozsirene.CheckedChanged += new System.EventHandler(this.checkZusRozsirene_CheckedChanged);
            // 
            // comboPocetRokovCasti
            // 
            this.comboPocetRokovCasti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPocetRokovCasti.Location = new System.Drawing.Point(146, 248);
            this.comboPocetRokovCasti.MaxDropDownItems = 11;
            this.comboPocetRokovCasti.Name = "comboPocetRokovCasti";
            this.comboPocetRokovCasti.Size = new System.Drawing.Size(68, 21);
            this.comboPocetRokovCasti.TabIndex = 81;
            this.comboPocetRokovCasti.Visible = false;
            // 
            // labelPocetRokovCasti
            // 
            this.labelPocetRokovCasti.Location = new System.Drawing.Point(6, 249);
            this.labelPocetRokovCasti.Name = "labelPocetRokovCasti";
            this.labelPocetRokovCasti.Size = new System.Drawing.Size(134, 16);
            this.labelPocetRokovCasti.TabIndex = 103;
            this.labelPocetRokovCasti.Text = "Počet rokov časti štúdia:";
            this.labelPocetRokovCasti.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelPocetRokovCasti.Visible = false;
            // 
            // controlTabStudentZaklad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(panel);
            this.Name = "controlTabStudentZaklad";
            this.Size = new System.Drawing.Size(837, 401);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboObligatnyNastroj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboHlavnyPredmet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboOdbor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ComboTypUplatnuje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboObcianstvo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboNarodnost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboPohlavie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboOkresNarodenia)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Ctor
        /// </summary>
        public controlTabStudentZaklad(MainForm aForm, frmStudent frm)
        {
            // Both references are stored before InitializeComponent, because the handlers wired
            // there (CorrectRocnikItems, UkazZameranie and others) read frm.m_DataRow and m_Form
            // as soon as they run.
            m_Form = aForm;
            this.frm = frm;

            InitializeComponent();

            // Marks the birth number as a required field with the shared required-field colour.
            editRodneCislo.BackColor = AgendaDialog.PovinnePolickoFarba;

            // kvoli prvej otvorenej karte nech sa skryju menu
            ComboTypUplatnuje.Visible = false;
        }

        /// <summary>
        /// Keeps the slash after the sixth digit while typing or pasting. Typing 123456 appends "/"
        /// and selects it, so the next digit replaces the slash; "1234561" then matches the second
        /// pattern and becomes "123456/1" with the caret at the end. Pasting "1234567890" becomes
        /// "123456/7890". Each Text assignment raises this handler again, but the result contains a
        /// slash and matches neither pattern, so the recursion stops after one level.
        /// </summary>
        private void editRodneCislo_TextChanged(object sender, System.EventArgs e)
        {
            // pridame lomitko za 6tym cislom
            if (Regex.IsMatch(editRodneCislo.Text, "^[0-9]{6}$"))
            {
                // Selecting the slash means the next keystroke overwrites it, which hands the text
                // to the 7 to 10 digit rule below.
                editRodneCislo.Text += "/";
                editRodneCislo.Select(6, 1);
            }
            // cislo bez lomitka doplnime o lomitko
            if (Regex.IsMatch(editRodneCislo.Text, "^[0-9]{7,10}$"))
            {

                // Splits after the sixth digit and puts the caret at the end so typing continues
                // after the inserted slash.
                editRodneCislo.Text = editRodneCislo.Text.Substring(0, 6) + "/" +
                    editRodneCislo.Text.Substring(6);
                editRodneCislo.Select(editRodneCislo.TextLength, 0);
            }
        }
        
        /// <summary>
        /// Runs whenever focus leaves the birth number. It only marks the number as changed, so
        /// ValidateControlsEx runs the duplicate check, and silently recomputes birth date and sex;
        /// it never sets e.Cancel, so focus always moves on.
        /// </summary>
        private void editRodneCislo_Validating(object sender, CancelEventArgs e)
        {
            m_bMeniloSaRodneCislo = true;
            RecalculateDatumNarodenia(false);
        }

        /// <summary>
        /// Derives birth date and sex from the first six characters (YYMMDD) and writes both to the
        /// combos and the row. Returns true when the number is acceptable or the user chose to keep
        /// it, false when it is wrong and either no message is shown or the user declined. With
        /// bShowMessage false, as from Validating, the result is ignored by the caller.
        /// </summary>
        private bool RecalculateDatumNarodenia(bool bShowMessage)
        {
            bool bWrongRC = false;

            // The designer placeholder is still in the box before SetBindings binds it, so there
            // is nothing to parse yet.
            if (editRodneCislo.Text == "original")
                return true;

            // Spaces, dots and commas are removed, so "123456 / 7890" becomes "123456/7890".
            // Writing the cleaned text back raises TextChanged, which may still insert the slash
            // for a bare run of digits.
            string strRodneCislo = editRodneCislo.Text.Trim().Replace(" ", "").Replace(".", "").Replace(",", "");
            if (editRodneCislo.Text != strRodneCislo)
                editRodneCislo.Text = strRodneCislo;
            
            // Fewer than six characters cannot hold YYMMDD; the number is treated as wrong but
            // still goes to the message below.
            if (strRodneCislo.Length < 6)
                bWrongRC = true;

            if (!bWrongRC)
            {
                // Characters 0-1 are the year, 2-3 the month and 4-5 the day. A non-digit in any
                // pair makes int.Parse throw, which the catch turns into a wrong number.
                string strDen = strRodneCislo.Substring(4, 2);
                string strRok = strRodneCislo.Substring(0, 2);
                string strMesiac = strRodneCislo.Substring(2, 2);

                int nDen = 0;
                int nRok = 0;
                int nMesiac = 0;
                try
                {
                    nDen = int.Parse(strDen);
                    nRok = int.Parse(strRok);
                    nMesiac = int.Parse(strMesiac);

                    // Two-digit years start in the 1900s and move forward a century when that does
                    // not pass next year. For "05", 1905 becomes 2005 once m_CurrentYear is at
                    // least 2004; for "98", 1998 stays until m_CurrentYear reaches 2097.
                    nRok += 1900;
                    if (nRok + 100 <= m_Form.m_CurrentYear + 1)
                        nRok += 100; // liceum: rok sa meni stolocii! v r. 2000 sa zobrazi ako 1900
                }
                catch
                {
                    bWrongRC = true;
                }

                if (!bWrongRC)
                {
                    int nPohlavie = 1; // muz
                    // A month above 50 marks a female number: month digits 55 give sex 2 and month
                    // 5, while 05 gives sex 1 and month 5.
                    if (nMesiac > 50)
                    {
                        nPohlavie = 2; // zena
                        nMesiac = nMesiac - 50;
                    }

                    try
                    {
                        // The DateTime constructor throws for impossible values such as day 31 in
                        // a 30-day month or month 13, and the catch below counts that as a wrong
                        // number, leaving the previous date and sex unchanged.
                        DateTime dtDatumNarodenia = new DateTime(nRok, nMesiac, nDen);
                        // The chained assignments set the combo first and write the same value
                        // into the row, so the displayed and stored values agree even before the
                        // binding pushes.
                        frm.m_DataRow["p_datumNarodenia"] = comboDatumNarodenia.Value = dtDatumNarodenia;
                        frm.m_DataRow["p_pohlavie"] = comboPohlavie.Value = nPohlavie;
                    }
                    catch
                    {
                        // datum nemusi byt korektny
                        bWrongRC = true;
                    }
                }
            }
            
            // Even a parsable date fails here unless JeRodneCisloKorektne returns 2; any other
            // result counts as a wrong number. The date and sex written above stay in the row
            // either way.
            if (bWrongRC ||
                m_Form.m_DataCheck.JeRodneCisloKorektne(editRodneCislo.Text) != 2)
            {
                if (bShowMessage == true)
                {
                    string strMessage = "Zadali ste nesprávne rodné číslo.\n\nPoznámka 1. Vami zadané rodné číslo pravdepodobne nie je platné.";
                    // The second hint depends on the school type: one type allows a plain
                    // identifier of up to 10 digits, the others expect the YYMMDD/0000 form.
                    if (m_Form.m_DataManag.SchoolTypeJeStredna())
                        strMessage += "\n\nPoznámka 2. Ak žiak nemá rodné číslo (napríklad ak pochádza zo zahraničia), použite prosím jeho unikátny identifikátor - číslo max. 10 cifier.";
                    else
                        strMessage += "\n\nPoznámka 2. Ak žiak nemá rodné číslo (napríklad ak pochádza zo zahraničia), použite prosím formát RRMMDD/0000, teda ako normálne rodné číslo, len končiace štyrmi nulami (dievčenské rodné čísla majú prvú cifru mesiaca o 5 vyššiu).";

                    strMessage += "\n\nChcete nechať rodné číslo takto zadané?";
                    DialogResult dlgResult = evberaMessageBox.Show(this,
                            strMessage, "evbeRa Agenda - Oznam", 
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    // No and Cancel both mean the user wants to correct it: the basic tab is
                    // selected and the birth number focused, and false stops the caller. Yes keeps
                    // the number as typed and returns true.
                    if (dlgResult != DialogResult.Yes)
                    {
                        // chceme opravit, preto skocime do correct tab-u
                        frm.TrySelectTab("tabZakladne");
                        editRodneCislo.Select();
                        return false;
                    }

                    return true;
                }

                // nebudeme mozete pokracovat
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared TextChanged handler for the birth surname and birthplace boxes. When the text is
        /// exactly one character, it is upper-cased and the caret placed after it, so only the
        /// first letter typed is capitalised; longer text, including pasted text, is left alone.
        /// </summary>
        private void edit_TextChanged(object sender, System.EventArgs e)
        {
            TextBox edit = (TextBox) sender;
            if (edit.Text.Length == 1)
            {
                edit.Text = edit.Text.ToUpper();
                edit.Select(1, 0);
            }
        }

        #region dataManag

        /// <summary>
        /// Called for every student shown in the card. The first call fills lookup combos; every
        /// call binds controls to frm.m_DataRow, shows the type-dependent controls, fills defaults
        /// and the groups label, and refreshes grade items, photo and the Zameranie text. Since
        /// adding a second binding for the same property throws in WinForms, ClearBindings has to
        /// run before this is called again on the same control.
        /// </summary>
        public void SetBindings(bool enableMainFields)
        {
            // A freshly shown student has no pending birth-number change, so the duplicate check
            // in ValidateControlsEx waits until Validating sets the flag again.
            m_bMeniloSaRodneCislo = false;
            
            // Lookup data is filled once per control instance; later calls reuse the filled
            // combos.
            if (m_bWasInit == false)
            {
                m_Form.m_DataManag.FillCombo("", "cbOkres", comboOkresNarodenia);
                m_Form.m_DataManag.FillCombo("", "cbNarodnost", comboNarodnost);
                m_Form.m_DataManag.FillCombo("", "cbStat", comboObcianstvo);
                m_Form.m_DataManag.FillCombo("", "cbOdbor", comboOdbor);
                m_Form.m_DataManag.FillCombo("", "cbPohlavie", comboPohlavie);
                m_Form.m_DataManag.FillComboRokDochadzky(comboRokDochadzky);
                m_Form.m_DataManag.FillComboRocnik(comboRocnik);
                m_Form.m_DataManag.FillComboTypUplatnuje(ComboTypUplatnuje);
                // takmer vzdy ho budeme zobrazovat...
                m_Form.m_DataManag.FillCombo("", "cbPredmet", comboHlavnyPredmet);
                // School type "5" also fills the Obligátny nástroj combo from the same subject
                // lookup and loads the student-subject data.
                if (frm.m_SchoolType == "5")
                {
                    // hlavny predmet v ucebnom styly PREDUMELECKY_ODBOR sme pouzili ako obligatorny nastroj
                    m_Form.m_DataManag.FillCombo("", "cbPredmet", comboObligatnyNastroj);

                    m_Form.m_DataManag.FillStudentPredmet();
                }

                m_Form.m_DataDef.FillZusStupenCombo(comboZusStupen, false);
                m_Form.m_DataDef.FillPocetRokovCastiCombo(comboPocetRokovCasti);

                m_bWasInit = true;
            }
                
            // Each helper binds one control to the named column of frm.m_DataRow; the calendar
            // call passes the row explicitly.
            frm.BindCalendar(comboDatumNarodenia, frm.m_DataRow, "p_datumNarodenia", "");
            frm.BindText(editRodnePriezvisko, "p_rodne_priezvisko");
            frm.BindText(editRodneCislo, "p_rodne_cislo");
            frm.BindText(editCisloOP, "p_cislo_op");
            frm.BindText(editCisloPasu, "p_cislo_pasu");
            frm.BindText(editPoistenie, "p_poistenie");
            frm.BindText(editMiestoNarodenia, "p_narodeny_miesto");
            frm.BindCombo(comboOkresNarodenia, "p_narodeny_okres");
            frm.BindCombo(comboPohlavie, "p_pohlavie");
            frm.BindCombo(comboNarodnost, "p_narodnost");
            frm.BindCombo(comboObcianstvo, "p_obcianstvo");
            frm.BindCombo(comboOdbor, "OdborID");
            frm.BindText(editPoznamka, "p_poznamka");
            frm.BindText(editCisloPoukazuMain, "p_cisloVzdPoukazu");
            frm.BindCheckBox(checkUplatnujePoukazMain, frm.m_DataRow, "bUplatnujePoukaz", frm.m_strTable);
            frm.BindCombo(ComboTypUplatnuje, "p_TypUplatnuje");

            // The voucher number is locked except for school types "3" and "5"; the lock is shown
            // by the read-only box and the visible change button.
            bool bZamknutCisloPoukazu = true;

            if (frm.m_SchoolType == "3" || frm.m_SchoolType == "5")
                bZamknutCisloPoukazu = false;

            btnCisloPoukazuZmenitMain.Visible = bZamknutCisloPoukazu;
            editCisloPoukazuMain.ReadOnly = bZamknutCisloPoukazu;
            
            // Null values are replaced with 0 after binding, so the combo selects its value-0 item
            // instead of staying blank.
            comboRokDochadzky.DataBindings.Add("SelectedValue", frm.m_DataRow, "p_rok_dochadzky");
            if (frm.m_DataRow["p_rok_dochadzky"] == DBNull.Value)
                frm.m_DataRow["p_rok_dochadzky"] = 0;

            // The grade items are rebuilt before binding so that the stored p_rocnik exists among
            // the items when SelectedValue is bound; without it a value above the current item
            // count would not select.
            CorrectRocnikItems();
            comboRocnik.DataBindings.Add("SelectedValue", frm.m_DataRow, "p_rocnik");
            if (frm.m_DataRow["p_rocnik"] == DBNull.Value)
                frm.m_DataRow["p_rocnik"] = 0;

            // Only when main fields are enabled and citizenship is empty: the first time, the Stat
            // table is searched for the row whose p_skratka is "SR" and its ID cached in
            // m_Form.m_lastStudentObcianstvo, where -1 means not yet found. If no row matches, the
            // cache stays -1 and the field stays empty.
            if (enableMainFields == true && frm.m_DataRow["p_obcianstvo"] == System.DBNull.Value)
            {
                if (m_Form.m_lastStudentObcianstvo == -1)
                {
                    for (int i = 0; i < m_Form.GetDataSet().Stat.Count; i++)
                    {
                        MainDataSet.StatRow stat = m_Form.GetDataSet().Stat[i];
                        if (stat["p_skratka"].ToString() == "SR")
                        {
                            m_Form.m_lastStudentObcianstvo = stat.StatID;
                            break;
                        }
                    }
                }

                if (m_Form.m_lastStudentObcianstvo != -1)
                {
                    frm.m_DataRow["p_obcianstvo"] = m_Form.m_lastStudentObcianstvo;
                }
            }

            // Same defaulting for nationality: the Narodnost row named "slovenská" is looked up
            // once, its ID cached in m_Form.m_lastStudentNarodnost, and written only into an empty
            // field.
            if (enableMainFields == true && frm.m_DataRow["p_narodnost"] == System.DBNull.Value)
            {
                if (m_Form.m_lastStudentNarodnost == -1)
                {
                    for (int i = 0; i < m_Form.GetDataSet().Narodnost.Count; i++)
                    {
                        MainDataSet.NarodnostRow obj = m_Form.GetDataSet().Narodnost[i];
                        if (obj.p_nazov.ToString() == "slovenská")
                        {
                            m_Form.m_lastStudentNarodnost = obj.NarodnostID;
                            break;
                        }
                    }
                }

                if (m_Form.m_lastStudentNarodnost != -1)
                {
                    frm.m_DataRow["p_narodnost"] = m_Form.m_lastStudentNarodnost;
                }
            }

            // An empty provider type takes the type last saved by ValidateControlsEx, when one has
            // been stored.
            if (frm.m_DataRow["p_TypUplatnuje"].ToString() == ""
                    && m_Form.m_DataManag.GetLastPoskytovatelTyp() != "")
            {
                frm.m_DataRow["p_TypUplatnuje"] = m_Form.m_DataManag.GetLastPoskytovatelTyp();
            }

            // PrepareStudentExtraRow is called before binding because these combos bind to
            // frm.m_DataRowStudentExtra, not to the main row.
            if (comboHlavnyPredmet.Visible || frm.m_SchoolType == "7"
                 || frm.m_SchoolType == "5")
            {
                frm.PrepareStudentExtraRow();
                frm.BindCombo(this.comboHlavnyPredmet, frm.m_DataRowStudentExtra, "p_hlavny_predmet", "StudentExtra");
                labelHlavnyPredmet.Visible = true;
                comboHlavnyPredmet.Visible = true;
            }

            // Visible is tested too, so once shown for one student the combo stays shown and bound
            // for later students of the same control.
            if (comboObligatnyNastroj.Visible || frm.m_SchoolType == "5")
            {
                frm.PrepareStudentExtraRow();
                frm.BindCombo(this.comboObligatnyNastroj, frm.m_DataRowStudentExtra, "p_obligatny_nastroj", "StudentExtra");
                labelObligatnyNastroj.Visible = true;
                comboObligatnyNastroj.Visible = true;
            }

            // Both lookup tables are reloaded before the query so the label reflects their current
            // contents.
            if (m_Form.m_DataFormat.PouzivajuSaSkupiny() == true)
            {
                // zaroven naplnime string label-a skupiny

                // ak by sa niekedy robila cinnost 602 - skupina ako ciselnikova tabulka, tak odtialto vyhodit aj FillSimpleCiselnikovaTabulka
                m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Skupina");
                    
                m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("SkupinaStudent");

                StringBuilder sb = new StringBuilder();

                // najdemom vsetky studentove v skupine
                MainDataSet.SkupinaStudentRow[] arrSkupinaStudent = (MainDataSet.SkupinaStudentRow[]) m_Form.GetDataSet().SkupinaStudent.Select("StudentID=" 
                    + frm.m_DataRow["StudentID"].ToString() + " AND YearID=" + frm.m_DataRow["YearID"].ToString());
                // Each membership of this student in this year adds the group name, separated by
                // ", ", followed by the teacher name in parentheses when the Rights query finds
                // exactly one row; zero or several matches add no teacher.
                foreach (MainDataSet.SkupinaStudentRow ss in arrSkupinaStudent)
                {
                    MainDataSet.SkupinaRow rSkupina = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(ss.SkupinaID, ss.YearID);
                    if (rSkupina != null)
                    {
                        if (sb.Length > 0)
                            sb.Append(", ");
                        sb.Append(rSkupina["Meno"].ToString());

                        // m_TriedaCU
                        MainDataSet.RightsRow[] arrTriedaCu = (MainDataSet.RightsRow[]) m_Form.GetDataSet().Rights.
                            Select("RightTypeID=7 AND TriedaID=" + rSkupina.SkupinaID);
                        
                        if (arrTriedaCu.Length == 1)
                        {
                            MainDataSet.UcitelRow rUcitel = m_Form.GetDataSet().Ucitel.FindByUcitelID(arrTriedaCu[0].UcitelID);
                            if (rUcitel != null)
                            {
                                sb.Append("(" + m_Form.m_DataFormat.GetUcitelNameTitulyFull(rUcitel) + ")");
                            }
                        }
                    }
                }
                
                // With no groups the label is emptied but still shown; otherwise a bold heading
                // precedes the list.
                if (sb.Length == 0)
                    labelSkupiny.Text = "";
                else
                    labelSkupiny.Text = "<b>Skupiny</b><br />" + sb.ToString();
                labelSkupiny.Visible = true;
            }
            
            // Recomputed again after the type-dependent controls above have been set up.
            CorrectRocnikItems();

            if (comboZusStupen.Visible || frm.m_SchoolType == "5")
            {
                // Assigning through the ZusStupen setter splits a stored extended stage back into
                // a base stage plus a checked box, selects the matching item and refreshes the
                // grade items; a null stage counts as 0, which clears the selection.
                this.ZusStupen = (frm.m_DataRow["p_zus_stupen"] == DBNull.Value) ? 0 : (int)frm.m_DataRow["p_zus_stupen"];
                comboZusStupen.Visible = true;
                labelZusStupen.Visible = true;
                checkZusRozsirene.Visible = true;
                // toto by sa malo aj inde zobrazovat, ak je jazyk2+zus
                labelPocetRokovCasti.Visible = true;
                comboPocetRokovCasti.Visible = true;

                // The combo is not bound, so the stored value is selected by hand and read back in
                // ValidateControlsEx.
                DataManag.ComboSelectValue(comboPocetRokovCasti, frm.m_DataRow["p_pocet_rokov_casti"]);
            }

            SetImage();
            UkazZameranie();
        }

        /// <summary>
        /// Removes every binding that SetBindings can add, including the combos it fills by hand,
        /// so the control can be rebound to another row without duplicate-binding errors.
        /// </summary>
        public void ClearBindings()
        {
            comboDatumNarodenia.DataBindings.Clear();
            editRodnePriezvisko.DataBindings.Clear();
            editRodneCislo.DataBindings.Clear();
            editCisloOP.DataBindings.Clear();
            editCisloPasu.DataBindings.Clear();
            editPoistenie.DataBindings.Clear();
            editMiestoNarodenia.DataBindings.Clear();
            comboOkresNarodenia.DataBindings.Clear();
            comboPohlavie.DataBindings.Clear();
            comboNarodnost.DataBindings.Clear();
            comboObcianstvo.DataBindings.Clear();
            comboOdbor.DataBindings.Clear();
            editPoznamka.DataBindings.Clear();
            editCisloPoukazuMain.DataBindings.Clear();
            checkUplatnujePoukazMain.DataBindings.Clear();
            comboRokDochadzky.DataBindings.Clear();
            comboRocnik.DataBindings.Clear();
            comboZusStupen.DataBindings.Clear();
            comboPocetRokovCasti.DataBindings.Clear();
            ComboTypUplatnuje.DataBindings.Clear();
            comboHlavnyPredmet.DataBindings.Clear();
            comboObligatnyNastroj.DataBindings.Clear();
        }

        #endregion

        #region ValidateControls


        /// <summary>
        /// Runs before saving. Returns false to stop the save when the user declines any of the
        /// questions or the provider type is missing; on success it also stores or clears the
        /// provider type and copies the unbound ZusStupen stage and Počet rokov časti values into
        /// the row.
        /// </summary>
        public bool ValidateControlsEx()
        {
            bool bEmptyRC = false;
            bool bForceNemameRC = false;

            // rodne cislo:
            object oRC = frm.m_DataRow["p_rodne_cislo"];
            // The row value is tested rather than the text box, so empty, null and DBNull all
            // count as a missing birth number.
            if (oRC == null || DBNull.Value.Equals(oRC) || ((string)oRC).Equals(""))
                bEmptyRC = true;
            
            // Only a new student is asked about a missing number; an existing student without one
            // passes silently. Answering Yes also skips the duplicate check below.
            if (bEmptyRC == true && frm.m_bNew == true)
            {
                DialogResult dlgResult = evberaMessageBox.Show(this,
                    "Nezadali ste rodné číslo.\n\nPozn. Možete ho zadať aj neskôr.\n\nChcete uložiť tohto žiaka aj bez rodného čísla?", "evbeRa Agenda - Chybové hlásenie",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dlgResult != DialogResult.Yes)
                    return false;

                bForceNemameRC = true; // nebudeme sa pytat potom uz na duplicitu  RC
            }

            if (bForceNemameRC == false)
            {
                // Existing students are checked only after Validating has flagged a change to the
                // birth number since SetBindings.
                if (frm.m_bNew == true || m_bMeniloSaRodneCislo == true)
                {
                    if (CheckRodneCislo() == false)
                        return false;
                }
            }

            // uplatnuje poukaz, ale nema cislo poukazu?
            if (checkUplatnujePoukazMain.Checked && editCisloPoukazuMain.Text == "")
            {
                DateTime dt = DateTime.Now;

                // Both voucher checks apply only from August (month 8) to December; earlier in the
                // year a checked box without number or provider type is accepted.
                if (dt.Month >= 8) // od augusta do decembra
                {
                    DialogResult dlgResult = evberaMessageBox.Show(this,
                        "Žiak si uplatňuje poukaz, ale nemá zadané číslo poukazu.\n\nAk ide o žiaka Vašej školy, ktorému vydávate poukaz, tak mu prosím vygenerujte číslo. Ak ide o žiaka z inej školy zadajte mu číslo poukazu, ktorý Vám doniesol.\n\nChcete uložiť žiaka aj bez čísla poukazu?", "evbeRa Agenda - Chybové hlásenie",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (dlgResult != DialogResult.Yes)
                        return false;
                }
            }

            // uplatnujePoukaz ale nie je vybrany typ uplatnuje?
            if (checkUplatnujePoukazMain.Checked && (ComboTypUplatnuje.Value == DBNull.Value || ComboTypUplatnuje.Value == null))
            {
                DateTime dt = DateTime.Now;

                // This one cannot be overridden: the user is sent back to the basic tab and the
                // save stops.
                if (dt.Month >= 8) // od augusta do decembra
                {
                    evberaMessageBox.Show(this,
                        "Je potrebné uviesť aj kategóriu poskytovateľa, nakoľko na Vašej škole môže pôsobiť viacero poskytovateľov.\n\nTyp poskytovateľa vyberiete v políčku napravo od zaklikávača uplatňovania poukazu v záložke Základné údaje.", "evbeRa Agenda - Chybové hlásenie",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    frm.TrySelectTab("tabZakladne");
                    return false;
                }
            }

            // uloz posledne pouzity typ poskytovatela poukazu
            if (checkUplatnujePoukazMain.Checked)
            {
                if (ComboTypUplatnuje.Value != DBNull.Value && ComboTypUplatnuje.Value != null)
                    m_Form.m_DataManag.SetLastPoskytovatelTyp(ComboTypUplatnuje.Value.ToString());
            }
            else // ak nie je zaklikanyne uplatnuje poukaz vycisti cmb
            {
                // Unchecking the voucher box clears the provider type in both the row and the
                // combo, so a hidden combo never keeps a stale type.
                frm.m_DataRow["p_TypUplatnuje"] = System.DBNull.Value;
                ComboTypUplatnuje.Value = null;
            }

            // The stage is written from the ZusStupen getter, so an extended-study checkbox stores
            // 3, 4, 9 or 10 instead of the selected base stage.
            if (comboZusStupen.Visible || frm.m_SchoolType == "5")
            {
                frm.m_DataRow["p_zus_stupen"] = ZusStupen;
                object oValue = DataManag.ComboGetValue(this.comboPocetRokovCasti);
                frm.m_DataRow["p_pocet_rokov_casti"] = (oValue == null) ? System.DBNull.Value : oValue;
            }
            
            return true;
        }

        /// <summary>
        /// Re-runs the birth-number parsing with messages, then looks for another student with the
        /// same number. Returns false when the user declines to keep a wrong or duplicate number.
        /// </summary>
        private bool CheckRodneCislo()
        {
            // prepocitame datum narodenia a pohlavie
            bool bCorrect = RecalculateDatumNarodenia(true);
            if (bCorrect == false)
                return false;
            
            // skontrolujeme ci uz nebod zaznam
            if (bCorrect == true)
            {
                // The edited student's ID is read so its own rows, which can exist for several
                // years, are not reported as duplicates.
                int studentID = (int) frm.m_DataRow["StudentID"];
                int yearID = (int) frm.m_DataRow["YearID"];

                string strRodneCislo = editRodneCislo.Text;
                // Numbers are compared without the slash at index 6, so "123456/7890" and
                // "1234567890" match.
                if (strRodneCislo.Length > 6 && strRodneCislo[6] == '/') {
                    strRodneCislo = strRodneCislo.Substring(0, 6) + strRodneCislo.Substring(7);
                }

                int numStudents = m_Form.GetDataSet().Student.Rows.Count;
                bool bFoundStudentWithSameRC = false;
                for (int i = 0; i < numStudents; i++)
                {
                    MainDataSet.StudentRow sr = m_Form.GetDataSet().Student[i];
                    // A row with the same StudentID is the student being edited, in this or
                    // another year, and is skipped.
                    if (sr.StudentID != studentID) {
                        if (sr.Isp_rodne_cisloNull() == false) {
                            string strCheckRodneCislo = sr.p_rodne_cislo;
                            // Stored numbers get the same slash removal before comparison.
                            if (strCheckRodneCislo.Length > 6 && strCheckRodneCislo[6] == '/') {
                                strCheckRodneCislo = strCheckRodneCislo.Substring(0, 6) + strCheckRodneCislo.Substring(7);
                            }
                            if (sr.Isp_rodne_cisloNull() == false && strCheckRodneCislo == strRodneCislo) {
                                bFoundStudentWithSameRC = true;
                                break;
                            }
                        }
                    }
                }

                if (bFoundStudentWithSameRC == true)
                {
                    // PadRight(10) guarantees at least 10 characters, so Substring(6) cannot throw
                    // when the user has kept a number shorter than six characters; "1234561" is
                    // shown as "123456/1" followed by padding.
                    DialogResult dlgResult = evberaMessageBox.Show(
                        "Študent s rodným číslom " + strRodneCislo.PadRight(10, ' ').Substring(0, 6) + "/" + strRodneCislo.PadRight(10, ' ').Substring(6) + " už existuje. Skontrolujte prosím zoznamy študentov.\n\nChcete nechať rodné číslo takto zadané?", "evbeRa Agenda - Oznam",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                    if (dlgResult != DialogResult.Yes)
                        return false;
                }
            }

            return true;
        }
        #endregion

        #region zmazana cela obrazovka
        /// <summary>
        /// Handles Delete for the photo button and the lookup combos wired to it. On the photo it
        /// empties the button, deletes the picture and thumbnail files and reloads; on a combo it
        /// writes DBNull to the matching field and clears the combo. Other keys, and senders
        /// without a mapped field, are ignored.
        /// </summary>
        private void titul_keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The photo branch returns early, so the combo mapping below never sees the
                // button.
                if (sender == btnFotka)
                {
                    try
                    {
                        this.SetImage(null);

                        // Files are named from StudentID, so the same names used by btnFotka_Click
                        // are deleted; a missing file is skipped, and any failure is logged and
                        // reported without rethrowing.
                        int nStudentID = (int)frm.m_DataRow["StudentID"];
                        string strFile = MainTools.Tools.GetStudentPictureName(nStudentID);
                        if (System.IO.File.Exists(strFile))
                            System.IO.File.Delete(strFile);

                        strFile = MainTools.Tools.GetStudentThumbName(nStudentID);
                        if (System.IO.File.Exists(strFile))
                            System.IO.File.Delete(strFile);

                        SetImage();
                    }
                    catch(Exception ex)
                    {
                        evberaMessageBox.Show(this,
                            "Fotografiu sa nepodarilo vymazať", "evbeRa Agenda - Oznam");
                        MainTools.Tools.EvidujCrash(ex);
                    }

                    // pretoze inak prebity na inu kartu, karta nia je prazdna ???
                    e.Handled = true;
                    return;
                }

                // Most combos clear a field of frm.m_DataRow; the two StudentExtra combos switch
                // to frm.m_DataRowStudentExtra instead.
                string strField = "";
                DataRowView dataRow = frm.m_DataRow;
                if (sender == comboOkresNarodenia)
                    strField = "p_narodeny_okres";
                else if (sender == comboNarodnost)
                    strField = "p_narodnost";
                else if (sender == comboObcianstvo)
                    strField = "p_obcianstvo";
                else if (sender == comboOdbor)
                    strField = "OdborID";
                else if (sender == comboObligatnyNastroj)
                {
                    dataRow = frm.m_DataRowStudentExtra;
                    strField = "p_obligatny_nastroj";
                }
                else if (sender == comboHlavnyPredmet)
                {
                    dataRow = frm.m_DataRowStudentExtra;
                    strField = "p_hlavny_predmet";
                }


                if (strField != "")
                {
                    Janus.Windows.GridEX.EditControls.MultiColumnCombo combo = (Janus.Windows.GridEX.EditControls.MultiColumnCombo) sender;

                    // The StudentExtra row can still be null when it was never prepared, in which
                    // case only the combo is cleared.
                    if (dataRow != null)
                    {
                        dataRow[strField] = System.DBNull.Value;
                    }

                    combo.Value = null;
                    e.Handled = true;
                }
            }
        }
        #endregion
        #region handlers

        /// <summary>
        /// Shows the Zameranie text of the Odbor selected in comboOdbor, trimmed; it stays empty
        /// while the combo is unbound, when nothing is selected or when the ID has no Odbor row.
        /// </summary>
        private void UkazZameranie()
        {
            string strZameranie = "";
            // ValueChanged also fires while InitializeComponent and ClearBindings run, before any
            // binding exists; the check leaves the text empty in those states.
            if (comboOdbor.DataBindings.Count > 0)
            {
              if (comboOdbor.Value != null &&
                 comboOdbor.Value.ToString() != "")
              {
                int odborID = (int)comboOdbor.Value;

                MainDataSet.OdborRow odborRow = m_Form.GetDataSet().Odbor.FindByOdborID(odborID);
                if (odborRow != null)
                {
                    strZameranie = m_Form.m_DataFormat.GetOdborZameranieString(odborRow);
                }
              }
            }
            textZameranie.Text = strZameranie.Trim();
        }
        #endregion

        /// <summary>
        /// A different Odbor changes the Zameranie text, and the grade items are rechecked against
        /// the current row.
        /// </summary>
        private void comboOdbor_ValueChanged(object sender, System.EventArgs e)
        {
            UkazZameranie();

            CorrectRocnikItems();
        }

        /// <summary>
        /// Reads the stage combined with the checkbox and writes it back through the setter, which
        /// syncs the checkbox state and grade items with the new selection.
        /// </summary>
        private void comboZusStupen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ZusStupen = ZusStupen;
        }

        /// <summary>
        /// Combines the selected base stage with checkZusRozsirene into one stored number, and the
        /// setter splits a stored number back into both. With the box checked, base 1, 2, 7 and 8
        /// become 3, 4, 9 and 10; other stages are returned unchanged. No selection gives 0.
        /// </summary>
        private int ZusStupen
        {
            get
            {
                if (comboZusStupen.SelectedIndex < 0)
                    return 0;

                int nStupen = ((MainTools.ComboItem)comboZusStupen.SelectedItem).mValue;

                // pre rozsirene studium sa pouziva ine cislo stupna
                if (checkZusRozsirene.Checked == true)
                {
                    if (nStupen == 1)
                        nStupen = 3;

                    else if (nStupen == 7)
                        nStupen = 9;

                    else if (nStupen == 8)
                        nStupen = 10;

                    else if (nStupen == 2)
                        nStupen = 4;
                }

                return nStupen;
            }

            // Stages 5, 6, 11 and 12 disable the checkbox and are selected as they are. Base
            // stages 1, 2, 7 and 8 enable it unchecked; 3, 4, 9 and 10 enable it checked and are
            // mapped to 1, 2, 7 and 8 before selecting. Any other value, including 0, clears the
            // selection.
            set
            {
                int nStupen = value;
                
                switch (nStupen)
                {
                    case 5:
                    case 6:
                    case 11:
                    case 12:
                        checkZusRozsirene.Enabled = false;                        
                        break;

                    default:
                        if (nStupen == 1 || nStupen == 2
                         || nStupen == 7 || nStupen == 8)
                        {
                            // Changing Checked raises checkZusRozsirene_CheckedChanged, which
                            // rebuilds grade items while the combo still shows the old stage; the
                            // CorrectRocnikItems call at the end repeats it with the new
                            // selection.
                            checkZusRozsirene.Visible = true;
                            checkZusRozsirene.Enabled = true;
                            checkZusRozsirene.Checked = false;
                        }
                        else if (nStupen == 3 || nStupen == 4
                         || nStupen == 9 || nStupen == 10) // rozsirene studium
                        {
                            checkZusRozsirene.Visible = true;
                            checkZusRozsirene.Enabled = true;
                            checkZusRozsirene.Checked = true;

                            if (nStupen == 3)
                                nStupen = 1;
                            else if (nStupen == 9)
                                nStupen = 7;
                            else if (nStupen == 10)
                                nStupen = 8;
                            else if (nStupen == 4)
                                nStupen = 2;
                        }
                        else
                        {
                            // Only the Enabled state changes here; the checkbox keeps whatever
                            // Checked value it had.
                            checkZusRozsirene.Enabled = false;
                            comboZusStupen.SelectedIndex = -1;
                            nStupen = 0;
                        }
                        break;
                }
                    
                // Items are matched by mValue rather than by index, so the selection works
                // regardless of item order; a value with no item leaves the selection as it was.
                if (nStupen != 0)
                {
                    // mam to v ComboItem.Value, takze najdeme item, ktory ma Value zadane
                    foreach (MainTools.ComboItem cbItem in comboZusStupen.Items)
                    {
                        if (cbItem.mValue == nStupen)
                        {
                            comboZusStupen.SelectedItem = cbItem;
                            break;
                        }
                    }
                    CorrectRocnikItems();
                }
            }
        }
        
        // vola sa pri roznych rozych ukonoch, nie je to prave optimalne riesenie.. ale staci - neskor ho mozno upravime
        private void CorrectRocnikItems()
        {
            // Default grade count outside school type "5", or for a stage not listed below.
            int nCount = 15;
            // The stored grade is read before the items are replaced, so it can be restored
            // afterwards.
            int nOldValue = (int)(frm.m_DataRow["p_rocnik"] == System.DBNull.Value ? 0 : frm.m_DataRow["p_rocnik"]);

            string strKruh5ItemSuspInt = null;
            string strKruh5ItemSuspExt = null;

            // For school type "5" the count follows the combined stage: 1/3 give 9 grades, 2/4, 6
            // and 7/9 give 4, 8/10 give 5, 5 gives 2 and 12 gives 1. For 5 and 12 the first grades
            // get named labels instead of numbers.
            if (frm.m_SchoolType == "5")
            {
                int nStupen = this.ZusStupen;

                if (nStupen == 2 || nStupen == 4)
                {
                    nCount = 4;
                }

                else if (nStupen == 7 || nStupen == 9)
                {
                    nCount = 4;
                }

                else if (nStupen == 8 || nStupen == 10)
                {
                    nCount = 5;
                }

                else if (nStupen == 1 || nStupen == 3)
                {
                    nCount = 9;
                }

                else if (nStupen == 6)
                {
                    nCount = 4;
                }

                else if (nStupen == 5)
                {
                    nCount = 2;
                    strKruh5ItemSuspInt = "Prípravné štúdium 1";
                    strKruh5ItemSuspExt = "Prípravné štúdium 2";
                }

                else if (nStupen == 12)
                {
                    nCount = 1;
                    strKruh5ItemSuspInt = "Prípravné štúdium 1";
                }
            }

            // ak ma student vyssi rocnik, nech sa da zobrazit
            if (nOldValue > nCount)
                nCount = nOldValue;

            // Items are rebuilt only when the count changes, counting the extra "Podľa triedy"
            // item: stage 8 needs 6 items (0 to 5), while a stored grade of 7 raises it to 8 items
            // so that grade can still be shown.
            if (comboRocnik.Items.Count != nCount + 1)
            {
                // Index 0 is always "Podľa triedy" with value 0; indexes 1 to nCount carry their
                // own number as value.
                CBRokDochadzky[] arrRokDochadzky = new CBRokDochadzky[nCount + 1];
                arrRokDochadzky[0] = new CBRokDochadzky("Podľa triedy", 0);
                for (int i = 1; i <= nCount; i++)
                {
                    string strName = i.ToString();
                    if (i == 1 && strKruh5ItemSuspInt != null)
                        strName = strKruh5ItemSuspInt;
                    else if (i == 2 && strKruh5ItemSuspExt != null)
                        strName = strKruh5ItemSuspExt;

                    arrRokDochadzky[i] = new CBRokDochadzky(strName, i);
                }

                comboRocnik.BeginUpdate();
                comboRocnik.DataSource = arrRokDochadzky;
                comboRocnik.DisplayMember = "LongName";
                comboRocnik.ValueMember = "RokID";
                comboRocnik.EndUpdate();
                // Assigning a new DataSource resets the selection, so the previous grade is
                // reselected by value.
                comboRocnik.SelectedValue = nOldValue;
            }
        }

        /// <summary>
        /// The extended-study state changes the combined stage and therefore the number of grades.
        /// </summary>
        private void checkZusRozsirene_CheckedChanged(object sender, System.EventArgs e)
        {
            CorrectRocnikItems();
        }

        /// <summary>
        /// Loads the stored photo for the current StudentID; any exception leaves the button
        /// without an image.
        /// </summary>
        private void SetImage()
        {
            Image originalImage = null;
            try
            {
                originalImage = MainTools.Tools.LoadStudentImage((int)frm.m_DataRow["StudentID"]);
            }
            catch (Exception)
            {
                // nemame fotku z ktorou by sa vychadzalo
            }
            SetImage(originalImage);
        }

        /// <summary>
        /// Disposes the image currently shown before replacing it; passing null just empties the
        /// button.
        /// </summary>
        private void SetImage(Image i)
        {
            if (btnFotka.Image != null)
                btnFotka.Image.Dispose();
            btnFotka.Image = i;
        }

        /// <summary>
        /// Ensures the data and picture directories exist, lets the user pick an image, shows a
        /// 150-pixel thumbnail on the button and saves both the full image and the thumbnail as
        /// quality-90 JPEG files named by StudentID. GDI+ failures (ExternalException) and other
        /// exceptions are logged and sent; IOException shows a message.
        /// </summary>
        private void btnFotka_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Directory creation failures, usually missing rights, stop the handler with a
                // message before any file dialog opens.
                string dir = MainTools.Tools.GetDataDir();
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);

                dir = MainTools.Tools.GetStudentsPicturesDir();
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
            }
            catch (System.Exception someEx)
            {
                MainTools.Tools.EvidujCrash(someEx);
                evberaMessageBox.Show( this,
                    "Chyba pri prístupe k adresáru fotografii. Pravdepodobne nemáte dostatočné práva.\n\n" + someEx.Message, "evbeRa Agenda - " +
                    "Chybové hlásenie", MessageBoxIcon.Error);
                return;
            }

            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                // The first filter lists png as well as its three named formats; the second shows
                // all files, which is why the extension is checked again below.
                openFileDialog1.Filter = "Obrázky (*.bmp;*.jpg;*.gif)|*.bmp;*.jpg;*.gif;*.png|" +
                                         "Všetky súbory (*.*)|*.*";

                DialogResult result = openFileDialog1.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    string fileName = openFileDialog1.FileName;

                    // The text after the last dot, lower-cased, is looked up in the comma list; a
                    // name without a dot yields an empty extension.
                    int nPos = fileName.LastIndexOf('.');
                    string strFileExtension = nPos >= 0 ? fileName.Substring(nPos + 1) : "";
                    strFileExtension = strFileExtension.ToLower();

                    // Whatever format is loaded, it is re-encoded as JPEG when saved below.
                    if ("jpg,jpeg,jpe,gif,bmp,png".IndexOf(strFileExtension) < 0)
                    {
                        evberaMessageBox.Show(this,
                            "Neznámy formát obrázku.", "evbeRa Agenda - " +
                            "Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The loaded image is the source for both saved files; the inner try makes
                    // sure it is disposed on every exit, including the early returns.
                    Image originalImage = System.Drawing.Image.FromFile(fileName);
                    try
                    {
                    MainTools.Tools.EvidujRunLog("Fotka načítaná: " + fileName);

                    // The thumbnail is not disposed here: it becomes the button image and is also
                    // the source of the saved thumbnail file.
                    Image new100ThumbImage = MainTools.Tools.GetThumbnail(originalImage, 150);
                    MainTools.Tools.EvidujRunLog("Fotka thumbnail 150: " + fileName);

                    // The button keeps the 150-pixel thumbnail. originalImage is disposed when
                    // this block is left, after both files are saved or on any failure.
                    if (btnFotka.Image != null)
                        btnFotka.Image.Dispose();
                    btnFotka.Image = new100ThumbImage;

                    // One encoder parameter sets JPEG quality to 90 for both saved files.
                    System.Drawing.Imaging.EncoderParameters encParam = new System.Drawing.Imaging.EncoderParameters(1);
                    System.Drawing.Imaging.Encoder encQuality = System.Drawing.Imaging.Encoder.Quality;
                    encParam.Param[0] = new System.Drawing.Imaging.EncoderParameter(encQuality, 90L);

                    // get encoders
                    System.Drawing.Imaging.ImageCodecInfo[] encinfo =
                        System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

                    if (encinfo == null || encinfo.Length == 0)
                    {
                        MainTools.Tools.EvidujCrash(null, "No image encoders");
                        evberaMessageBox.Show( this, 
                            "Neviem vytvoriť súbor s obrázkom. V systéme Windows nie sú " +
                            "zaregistrované kódovače obrazu (image-encoders).", "evbeRa Agenda - Oznam");
                        return;
                    }
                    MainTools.Tools.EvidujRunLog("Fotka encoders: " + encinfo.Length);

                    System.Drawing.Imaging.ImageCodecInfo codecInfo = null;

                    // The JPEG codec is picked by its FormatDescription; without it nothing is
                    // saved, although the button already shows the new thumbnail.
                    for(int j = 0; j < encinfo.Length; ++j)
                    {
                        if (encinfo[j].FormatDescription == "JPEG")
                        {
                            codecInfo = encinfo[j];
                            break;
                        }
                    }

                    if (codecInfo == null)
                    {
                        MainTools.Tools.EvidujCrash(null, "No JPEG encoder");
                        evberaMessageBox.Show( this, 
                            "Neviem vytvoriť súbor s obrázkom. Kódovač obrazu JPEG nebol nájdený.", "evbeRa Agenda - Oznam");
                        return;
                    }

                    // zapiseme obrazok na disk
                    int nStudentID = (int)frm.m_DataRow["StudentID"];
                    // An existing picture is deleted first, then the full-size image is written
                    // under the same name.
                    string strFile = MainTools.Tools.GetStudentPictureName(nStudentID);

                    if (System.IO.File.Exists(strFile))
                        System.IO.File.Delete(strFile);

                    MainTools.Tools.EvidujRunLog("Zapisujem obrazok...");
                    originalImage.Save(strFile, codecInfo, encParam);

                    // zapiseme thumbnail na disk
                    strFile = MainTools.Tools.GetStudentThumbName(nStudentID);


                    // The main grid's photo cell for this student has its image disposed and
                    // cleared before the thumbnail file is replaced, so the cell no longer holds
                    // the old image.
                    Janus.Windows.GridEX.GridEXRow gridRow = m_Form.GetMainGrid().GetRow(frm.m_DataRow.Row);
                    if (gridRow != null && gridRow.Cells["p_Foto"].Image != null)
                    {
                        gridRow.Cells["p_Foto"].Image.Dispose();
                        gridRow.Cells["p_Foto"].Image = null;
                    }

                    // The thumbnail file is replaced the same way as the full picture.
                    if (System.IO.File.Exists(strFile))
                        System.IO.File.Delete(strFile);

                    MainTools.Tools.EvidujRunLog("Zapisujem thumbnail...");
                    new100ThumbImage.Save(strFile, codecInfo, encParam);
                    }
                    finally
                    {
                        originalImage.Dispose();
                    }
                }
            }
            catch (System.Runtime.InteropServices.ExternalException exExt)
            {
                // GDI+ reports its failures as ExternalException; these are logged and sent
                // without a message to the user.
                MainTools.Tools.EvidujCrash(exExt);
                MainTools.Tools.PosliNamCrashe(m_Form, false, exExt);
            }
            catch(System.IO.IOException es)
            {
                // File access errors are logged and shown to the user with a restart hint.
                MainTools.Tools.EvidujCrash(es);
			    evberaMessageBox.Show(
                    "Nepodarilo sa uložiť fotografiu.\n\n" +
                    "(Ak chyba nastáva opakovane, treba reštartnúť evbeRaAgendu a hneď po spustení otvoriť kartu žiaka zo zoznamu žiakov - " +
                    "nie zo zoznamu kariet.)", 
                    "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Exclamation);
            }
            catch (System.Exception anyException)
            {
                // Any other failure is logged under a "Student-fotka" tag and sent.
                MainTools.Tools.EvidujCrash(anyException, "Student-fotka");
                MainTools.Tools.PosliNamCrashe(m_Form, false, anyException);
            }
        }
        #region cisloPoukazu_click
        /// <summary>
        /// Unlocks the voucher number for manual editing. When checkExterny on the owning form is
        /// unchecked the user must confirm first, and No returns false with the field still locked;
        /// otherwise the field becomes editable and the unlock button is hidden.
        /// </summary>
        bool cisloPoukazuZmenit_Click()
        {
            if (frm.checkExterny.Checked == false)
            {
                if (evberaMessageBox.Show(
                    "Čísla vzdelávacích poukazov sa generujú automaticky." + 
                    " Treba zvoliť povel: Nástroje / Generuj čísla poukazov..." + 
                    "\nČíslo má zmysel zadávať iba pre žiakov, ktorí nie sú z našej školy. Ich" +
                    " vzdelávacie poukazy však nebude možné vytlačiť." +
                    "\nMám povoliť manuálnu zmenu tohto čísla?", "evbeRa Agenda - Otázka", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                    return false;
            }

            editCisloPoukazuMain.ReadOnly = false;
            btnCisloPoukazuZmenitMain.Hide();
            return true;
        }
        #endregion

        /// <summary>
        /// After a successful unlock the caret goes straight into the voucher number box.
        /// </summary>
        private void btnCisloPoukazuZmenitMain_Click(object sender, System.EventArgs e)
        {
            if (cisloPoukazuZmenit_Click())
                editCisloPoukazuMain.Focus();
        }

        private void checkUplatnujePoukazMain_CheckedChanged(object sender, System.EventArgs e)
        {
            // The clubs tab may not exist yet, so it is refreshed only when created.
            if (frm.m_controlTabKruzky != null)
                frm.m_controlTabKruzky.EnableKruzkyControls();
            // The provider type is relevant only for a student who claims the voucher, so the
            // combo is shown exactly while the box is checked.
            ComboTypUplatnuje.Visible = checkUplatnujePoukazMain.Checked;
        }


        /// <summary>
        /// Set by the birth number's Validating handler, cleared by SetBindings and read by
        /// ValidateControlsEx to decide whether an existing student's number is checked for
        /// duplicates.
        /// </summary>
        public bool m_bMeniloSaRodneCislo = false;
 
        /// <summary>
        /// The main form; supplies data managers, the data set, the current year and the cached
        /// default citizenship, nationality and provider type.
        /// </summary>
        private MainForm m_Form = null;
        private frmStudent frm = null;

        /// <summary>
        /// Guards the one-time filling of lookup combos in SetBindings; it is never reset, so the
        /// combos stay filled for the life of the control.
        /// </summary>
        private bool m_bWasInit = false;
    }
}

/*
 * Dialog for entering a sibling, either as an enrolled student picked from a combo or as a free
 * entry of name, age and sex. The constructor fills the student and sex combos through the main
 * form's data manager, then syncs which controls are enabled. Picking a student copies their name,
 * age and sex from the dataset, and leaving the name box guesses the sex from the name. The Data
 * property converts between the controls and a Surodenec, turning age into a school year of birth
 * and back via RecalcSchoolYear. The OK button checks the input before closing with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
    /// <summary>
    ///  Dialóg pre zadanie súrodenca (brat alebo sestra)
    /// </summary>
    public class frmSurodenec : Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelMain;
        private DevComponents.DotNetBar.Controls.CheckBoxX radioZiakSkoly;
        private DevComponents.DotNetBar.Controls.TextBoxX editMeno;
        private DevComponents.DotNetBar.LabelX labelMeno;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.CheckBoxX radioZiakMimoSkoly;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxStudent;
        private DevComponents.DotNetBar.LabelX labelVek;
        private DevComponents.Editors.IntegerInput numVek;
        private LinkLabel linkPomoc;
        private DevComponents.DotNetBar.LabelX labelPohlavie;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPohlavie;
        /// <summary>
        /// Main form that supplies user rights, the data manager, the start page, the dataset and
        /// the current year; it is set before InitializeComponent runs.
        /// </summary>
        private MainForm m_Form;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout comboPohlavie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSurodenec));
            this.panelMain = new DevComponents.DotNetBar.PanelEx();
            this.labelVek = new DevComponents.DotNetBar.LabelX();
            this.numVek = new DevComponents.Editors.IntegerInput();
            this.comboBoxStudent = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.editMeno = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelMeno = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.radioZiakMimoSkoly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioZiakSkoly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.linkPomoc = new LinkLabel();
            this.comboPohlavie = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelPohlavie = new DevComponents.DotNetBar.LabelX();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize)(this.numVek)).BeginInit();
            ((ISupportInitialize)(this.comboPohlavie)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.CanvasColor = SystemColors.Control;
            this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMain.Controls.Add(this.labelPohlavie);
            this.panelMain.Controls.Add(this.comboPohlavie);
            this.panelMain.Controls.Add(this.linkPomoc);
            this.panelMain.Controls.Add(this.labelVek);
            this.panelMain.Controls.Add(this.numVek);
            this.panelMain.Controls.Add(this.comboBoxStudent);
            this.panelMain.Controls.Add(this.editMeno);
            this.panelMain.Controls.Add(this.labelMeno);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.btnOK);
            this.panelMain.Controls.Add(this.radioZiakMimoSkoly);
            this.panelMain.Controls.Add(this.radioZiakSkoly);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(404, 241);
            this.panelMain.Style.Alignment = StringAlignment.Center;
            this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMain.Style.GradientAngle = 90;
            this.panelMain.TabIndex = 2;
            // 
            // labelVek
            // 
            this.labelVek.BackgroundStyle.Class = "";
            this.labelVek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelVek.Location = new Point(63, 164);
            this.labelVek.Name = "labelVek";
            this.labelVek.Size = new Size(49, 23);
            this.labelVek.TabIndex = 8;
            this.labelVek.Text = "Vek:";
            // 
            // numVek
            // 
            this.numVek.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numVek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numVek.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numVek.Location = new Point(118, 164);
            this.numVek.MaxValue = 100;
            this.numVek.MinValue = 0;
            this.numVek.Name = "numVek";
            this.numVek.ShowUpDown = true;
            this.numVek.Size = new Size(81, 20);
            this.numVek.TabIndex = 8;
            // 
            // comboBoxStudent
            // 
            this.comboBoxStudent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxStudent.DisplayMember = "Text";
            this.comboBoxStudent.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxStudent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStudent.FormattingEnabled = true;
            this.comboBoxStudent.ItemHeight = 14;
            this.comboBoxStudent.Location = new Point(75, 63);
            this.comboBoxStudent.MaxDropDownItems = 20;
            this.comboBoxStudent.Name = "comboBoxStudent";
            this.comboBoxStudent.Size = new Size(317, 20);
            this.comboBoxStudent.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxStudent.TabIndex = 2;
            this.comboBoxStudent.SelectionChangeCommitted += new EventHandler(this.comboBoxStudent_SelectionChangeCommitted);
            // 
            // editMeno
            // 
            this.editMeno.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.editMeno.Border.Class = "TextBoxBorder";
            this.editMeno.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editMeno.Location = new Point(118, 135);
            this.editMeno.Name = "editMeno";
            this.editMeno.Size = new Size(274, 20);
            this.editMeno.TabIndex = 6;
            this.editMeno.Validating += new CancelEventHandler(this.editMeno_Validating);
            // 
            // labelMeno
            // 
            this.labelMeno.BackgroundStyle.Class = "";
            this.labelMeno.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMeno.Location = new Point(63, 134);
            this.labelMeno.Name = "labelMeno";
            this.labelMeno.Size = new Size(49, 23);
            this.labelMeno.TabIndex = 4;
            this.labelMeno.Text = "Meno:";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(317, 208);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(229, 208);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // radioZiakMimoSkoly
            // 
            this.radioZiakMimoSkoly.BackgroundStyle.Class = "";
            this.radioZiakMimoSkoly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioZiakMimoSkoly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioZiakMimoSkoly.Location = new Point(26, 103);
            this.radioZiakMimoSkoly.Name = "radioZiakMimoSkoly";
            this.radioZiakMimoSkoly.Size = new Size(312, 23);
            this.radioZiakMimoSkoly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioZiakMimoSkoly.TabIndex = 4;
            this.radioZiakMimoSkoly.Text = "Nie je žiakom školy, nie je evidovaný v zoznamoch";
            this.radioZiakMimoSkoly.CheckedChanged += new EventHandler(this.radioZiakSkoly_CheckedChanged);
            // 
            // radioZiakSkoly
            // 
            this.radioZiakSkoly.BackgroundStyle.Class = "";
            this.radioZiakSkoly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioZiakSkoly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioZiakSkoly.Checked = true;
            this.radioZiakSkoly.CheckState = CheckState.Checked;
            this.radioZiakSkoly.CheckValue = "Y";
            this.radioZiakSkoly.Location = new Point(26, 31);
            this.radioZiakSkoly.Name = "radioZiakSkoly";
            this.radioZiakSkoly.Size = new Size(278, 23);
            this.radioZiakSkoly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioZiakSkoly.TabIndex = 0;
            this.radioZiakSkoly.Text = "Žiak našej školy (máme ho v evidencii)";
            this.radioZiakSkoly.CheckedChanged += new EventHandler(this.radioZiakSkoly_CheckedChanged);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new Point(348, 10);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new Size(46, 13);
            this.linkPomoc.TabIndex = 20;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // comboPohlavie
            // 
            comboPohlavie_DesignTimeLayout.LayoutString = resources.GetString("comboPohlavie_DesignTimeLayout.LayoutString");
            this.comboPohlavie.DesignTimeLayout = comboPohlavie_DesignTimeLayout;
            this.comboPohlavie.Location = new Point(301, 164);
            this.comboPohlavie.Name = "comboPohlavie";
            this.comboPohlavie.SelectedIndex = -1;
            this.comboPohlavie.SelectedItem = null;
            this.comboPohlavie.Size = new Size(91, 20);
            this.comboPohlavie.TabIndex = 10;
            // 
            // labelPohlavie
            // 
            this.labelPohlavie.BackgroundStyle.Class = "";
            this.labelPohlavie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPohlavie.Location = new Point(220, 164);
            this.labelPohlavie.Name = "labelPohlavie";
            this.labelPohlavie.Size = new Size(75, 23);
            this.labelPohlavie.TabIndex = 24;
            this.labelPohlavie.Text = "Pohlavie:";
            // 
            // frmSurodenec
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(404, 241);
            this.Controls.Add(this.panelMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 260);
            this.Name = "frmSurodenec";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Brat / sestra";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((ISupportInitialize)(this.numVek)).EndInit();
            ((ISupportInitialize)(this.comboPohlavie)).EndInit();
            this.ResumeLayout(false);
        }

        #region Konštruktory

        public frmSurodenec(MainForm aForm)
        {
            m_Form = aForm;
            InitializeComponent();
            // The full student list is requested only when the user has the STUDENTI_UDAJE basic
            // right.
            bool vsetciStudenti = false;
            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE))
            {
                vsetciStudenti = true;
            }
            MainTools.ComboItem[] studenti = m_Form.m_DataManag.GetStudentiComboItems(-1, vsetciStudenti);
            comboBoxStudent.DataSource = studenti;
            // These override the designer's "Text", so the combo shows mText and SelectedValue
            // yields mValue, which Data and the selection handler read.
            comboBoxStudent.DisplayMember = "mText";
            comboBoxStudent.ValueMember = "mValue";
            // Nothing is preselected; btnOK_Click rejects index -1 while the school radio is
            // checked.
            comboBoxStudent.SelectedIndex = -1;
            m_Form.m_DataManag.FillCombo("", "cbPohlavie", comboPohlavie);
            // The designer checks radioZiakSkoly before attaching its handler, so the initial
            // enabled state is applied here by hand.
            radioZiakSkoly_CheckedChanged(null, null);
        }

        #endregion

        /// <summary>
        /// Both radios share this handler: for an enrolled student only the combo is enabled,
        /// otherwise name, age and sex are.
        /// </summary>
        private void radioZiakSkoly_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxStudent.Enabled = radioZiakSkoly.Checked;
            editMeno.Enabled = radioZiakMimoSkoly.Checked;
            numVek.Enabled = radioZiakMimoSkoly.Checked;
            comboPohlavie.Enabled = radioZiakMimoSkoly.Checked;
        }

        private void editMeno_Validating(object sender, CancelEventArgs e)
        {
            // pohlavie sa odhadne podľa mena, ak ešte nie je zadané
            if (comboPohlavie.Value == null || comboPohlavie.Value == DBNull.Value)
            {
                string celeMeno = editMeno.Text.Trim();
                // Splitting on single spaces turns "Anna  Nováková" into "Anna", "", "Nováková";
                // the empty part is skipped and the first part rated 1 or 2 sets the sex.
                string[] casti = celeMeno.Split(new char[] { ' ' });
                foreach (string cast in casti)
                {
                    if (cast != "")
                    {
                        int pohlavie = m_Form.m_StartPage.GetPohlaviePodlaMena(cast);
                        if (pohlavie == 1 || pohlavie == 2)
                        {
                            comboPohlavie.Value = pohlavie;
                            return;
                        }
                    }
                }
            }
        }

        #region Get a Set metódy

        public Surodenec Data
        {
            get
            {
                // Zero stands for no enrolled student.
                int studentID = 0;
                if (radioZiakSkoly.Checked && comboBoxStudent.SelectedIndex >= 0)
                {
                    studentID = ((MainTools.ComboItem)comboBoxStudent.SelectedItem).mValue;
                }
                int skolskyRokNarodenia = 0;
                if (numVek.ValueObject != null && numVek.ValueObject is int)
                {
                    // Age becomes a school year of birth: if RecalcSchoolYear returns Y and the
                    // age is 8, the stored value is Y − 8.
                    skolskyRokNarodenia = m_Form.m_DataManag.RecalcSchoolYear() - numVek.Value;
                }
                int pohlavie = 0;
                if (comboPohlavie.Value is int)
                {
                    pohlavie = (int)comboPohlavie.Value;
                }
                Surodenec surodenec = new Surodenec(studentID, editMeno.Text, skolskyRokNarodenia, pohlavie);
                return surodenec;
            }
            set
            {
                radioZiakSkoly.Checked = value.JeZoSkoly;
                radioZiakMimoSkoly.Checked = !value.JeZoSkoly;
                comboBoxStudent.SelectedValue = value.StudentID;
                editMeno.Text = value.Meno;
                if (value.Pohlavie == 0)
                {
                    comboPohlavie.Value = DBNull.Value;
                }
                else
                {
                    comboPohlavie.Value = value.Pohlavie;
                }
                // Zero means the birth year is unknown, so the age box is cleared.
                if (value.SkolskyRokNarodenia == 0)
                {
                    numVek.ValueObject = null;
                }
                else
                {
                    // Math.Max clamps the age to 0 when the stored year is later than the current
                    // school year.
                    numVek.Value = Math.Max(0, m_Form.m_DataManag.RecalcSchoolYear() - value.SkolskyRokNarodenia);
                }
                // Re-syncs the enabled controls with the radio state just assigned.
                radioZiakSkoly_CheckedChanged(null, null);
            }
        }

        #endregion

        /// <summary>
        /// School mode needs a selected student; the other mode refuses only when name, sex and age
        /// are all empty, so any one of them is enough.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (radioZiakSkoly.Checked)
            {
                if (comboBoxStudent.SelectedIndex < 0)
                {
                    evberaMessageBox.Show(this, "Nezvolili ste žiadneho žiaka.", "evbeRa Agenda - Oznam");
                    comboBoxStudent.Focus();
                    return;
                }
            }
            else if (radioZiakMimoSkoly.Checked && editMeno.Text == "")
            {
                if (comboPohlavie.Value == null || comboPohlavie.Value == DBNull.Value)
                {
                    if (numVek.ValueObject == null)
                    {
                        evberaMessageBox.Show(this, "Nezadali ste žiadne informácie o súrodencovi.", "evbeRa Agenda - Oznam");
                        editMeno.Focus();
                        return;
                    }
                }
            }
            // btnOK has no DialogResult in the designer, so this is the only place OK is returned.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1587);
        }

        private void comboBoxStudent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxStudent.SelectedValue != null)
            {
                // Looks up the row for the selected ID in the current year; if none is found, the
                // fields stay unchanged.
                MainDataSet.StudentRow student = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia((int)comboBoxStudent.SelectedValue, m_Form.m_CurrentYear, 0);
                if (student != null)
                {
                    // Trim drops the stray space when one name part is empty.
                    editMeno.Text = (student["p_meno"].ToString() + " " + student["p_priezvisko"].ToString()).Trim();
                    if (student.Isp_datumNarodeniaNull())
                    {
                        // A missing birth date clears the age box.
                        numVek.ValueObject = DBNull.Value;
                    }
                    else
                    {
                        // Whole years from days / 365.25, truncated: 3000 days gives 8.21, stored
                        // as 8.
                        numVek.Value = (int)(DateTime.Now.Subtract(student.p_datumNarodenia).TotalDays / 365.25);
                    }
                    comboPohlavie.Value = student["p_pohlavie"];
                }
            }
        }
    }
}

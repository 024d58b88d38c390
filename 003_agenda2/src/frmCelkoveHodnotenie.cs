/*
 * Dialog that lets the user pin a student's overall grade or leave it computed automatically.
 * SetRod fills the combo, and refilling clears the selection, so callers should set the gender
 * before assigning CelkoveHodnotenie. The setter records the starting value and selects the
 * matching item. On OK, a changed non-empty choice must be confirmed before the dialog closes with
 * OK.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace agenda2
{
    public class frmCelkoveHodnotenie : Form
    {
        /// <summary>
        /// Value last passed to the setter; it stays null if the setter is never called, so any
        /// non-empty choice then counts as a change.
        /// </summary>
        private string m_originalCelkoveHodnotenie;
        private System.ComponentModel.IContainer components;
        private PanelEx panel;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        private LinkLabel linkPomoc;
        private LabelX labelStav;
        private LabelX labelZvoleneHodnotenie;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboProspech;

        public frmCelkoveHodnotenie()
        {
            InitializeComponent();
            // Fills the combo so the dialog works even if the caller never sets the gender.
            this.SetRod(1);
        }

        public void SetTextRod(string text, int pohlavie)
        {
            labelStav.Text = text;
            this.SetRod(pohlavie);
        }

        public void SetRod(int pohlavie)
        {
            comboProspech.BeginUpdate();
            comboProspech.Items.Clear();
            // Index 0 carries empty data, which the getter returns to mean no fixed grade; the
            // setter falls back to this item.
            comboProspech.Items.Add(new MainTools.ComboItem("", "automaticky vypočítané podľa typu prospechu"));
            string[] pole = { "prospel s vyznamenaním", "prospel veľmi dobre", "prospel", "neprospel", "neklasifikovaný" };
            // Only pohlavie 2 switches to feminine forms; every other value keeps the masculine
            // list.
            if (pohlavie == 2) pole = new string[] { "prospela s vyznamenaním", "prospela veľmi dobre", "prospela", "neprospela", "neklasifikovaná" };
            foreach (string text in pole)
            {
                comboProspech.Items.Add(new MainTools.ComboItem(text, text));
            }
            comboProspech.EndUpdate();
        }

        public string CelkoveHodnotenie
        {
            get
            {
                // No selection yields the same empty string as the automatic item.
                if (comboProspech.SelectedIndex < 0) return "";
                return ((MainTools.ComboItem)comboProspech.SelectedItem).mData;
            }

            set
            {
                // A null value throws at the Replace call below.
                string grade = value;
                // pamataj na povodne hodnotenie, aby sa dalo zistit, ci bolo zmenene
                m_originalCelkoveHodnotenie = grade;

                // preved hodnotenie aj do druheho pohlavia
                string otherGenderGrade = grade.Replace("prospela", "prospel");
                // Example: "prospela" becomes "prospel"; "neprospel" is unchanged by the first
                // Replace, so it becomes "neprospela".
                if (otherGenderGrade == grade && !(otherGenderGrade.Contains("prospela")))
                {
                    otherGenderGrade = otherGenderGrade.Replace("prospel", "prospela");
                }
                // These forms contain no "prospel", so the swap is written out.
                if (grade == "neklasifikovaný") otherGenderGrade = "neklasifikovaná";
                else if (grade == "neklasifikovaná") otherGenderGrade = "neklasifikovaný";
                // An unmatched value, including empty, leaves index 0, the automatic item.
                int index = 0;
                for (int i = 0; i < comboProspech.Items.Count; i++)
                {
                    MainTools.ComboItem item = (MainTools.ComboItem)comboProspech.Items[i];
                    // porovnajme pre oba rody
                    if (item.mData == grade || item.m_Data == otherGenderGrade)
                    {
                        index = i;
                        break;
                    }
                }

                comboProspech.SelectedIndex = index;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string celkoveHodnotenie = CelkoveHodnotenie;

            // ak sa zmenilo, musi to zauvazit aj relevantne polia
            if (m_originalCelkoveHodnotenie != celkoveHodnotenie && celkoveHodnotenie != "")
            {
                DialogResult result = evberaMessageBox.Show(this, "Keďže máte \"natvrdo\" nastavené celkové hodnotenie, nebude sa používať celkové hodnotenie vypočítané z prospechu žiaka. Chcete naozaj uložiť toto nastavenie?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // No or Cancel keeps the dialog open so the user can choose again.
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // btnOK has no DialogResult of its own, so OK is set only here.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1607);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel is the form's CancelButton with result Cancel, so Esc or Zrušiť closes without
        /// the confirmation.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new PanelEx();
            this.linkPomoc = new LinkLabel();
            this.labelStav = new LabelX();
            this.labelZvoleneHodnotenie = new LabelX();
            this.comboProspech = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnCancel = new ButtonX();
            this.btnOK = new ButtonX();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panel.Controls.Add(this.linkPomoc);
            this.panel.Controls.Add(this.labelStav);
            this.panel.Controls.Add(this.labelZvoleneHodnotenie);
            this.panel.Controls.Add(this.comboProspech);
            this.panel.Controls.Add(this.btnCancel);
            this.panel.Controls.Add(this.btnOK);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(514, 148);
            this.panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panel.Style.Border = eBorderType.SingleLine;
            this.panel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panel.Style.GradientAngle = 90;
            this.panel.TabIndex = 0;
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(16, 124);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 5;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // labelStav
            // 
            this.labelStav.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelStav.BackgroundStyle.Class = "";
            this.labelStav.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelStav.Location = new System.Drawing.Point(19, 21);
            this.labelStav.Name = "labelStav";
            this.labelStav.Size = new System.Drawing.Size(483, 46);
            this.labelStav.TabIndex = 4;
            this.labelStav.Text = "Celkové hodnotenie";
            this.labelStav.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelStav.WordWrap = true;
            // 
            // labelZvoleneHodnotenie
            // 
            this.labelZvoleneHodnotenie.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelZvoleneHodnotenie.BackgroundStyle.Class = "";
            this.labelZvoleneHodnotenie.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelZvoleneHodnotenie.Location = new System.Drawing.Point(19, 73);
            this.labelZvoleneHodnotenie.Name = "labelZvoleneHodnotenie";
            this.labelZvoleneHodnotenie.Size = new System.Drawing.Size(175, 23);
            this.labelZvoleneHodnotenie.TabIndex = 3;
            this.labelZvoleneHodnotenie.Text = "Zadané celkové hodnotenie: ";
            // 
            // comboProspech
            // 
            this.comboProspech.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.comboProspech.DisplayMember = "Text";
            this.comboProspech.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboProspech.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboProspech.FormattingEnabled = true;
            this.comboProspech.ItemHeight = 14;
            this.comboProspech.Location = new System.Drawing.Point(200, 76);
            this.comboProspech.Name = "comboProspech";
            this.comboProspech.Size = new System.Drawing.Size(302, 20);
            this.comboProspech.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboProspech.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(427, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(340, 114);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmCelkoveHodnotenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(514, 148);
            this.Controls.Add(this.panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 184);
            this.Name = "frmCelkoveHodnotenie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Celkové hodnotenie";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

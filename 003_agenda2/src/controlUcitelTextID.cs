/*
 * User control that pairs a teacher picker with a free-text teacher field and an optional label,
 * bound to two columns of a row: a text column and the same name plus "_ucitel", which holds the
 * teacher id. LoadData sets the form and the column name, so it must run before SaveData or the
 * change handlers use them. Choosing a teacher fills the text with that teacher's full name and
 * locks it; clearing the choice unlocks it.
 */
namespace agenda2 {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using Janus.Windows.GridEX;

    public class controlUcitelTextID : System.Windows.Forms.UserControl {
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcitel;
        private System.Windows.Forms.TextBox textUcitel;
        private System.ComponentModel.Container components = null;
        private MainForm m_Form = null;
        private string m_columnText = null;
        private System.Windows.Forms.Label labelUcitel;
        /// <summary>
        /// Set after the first combo fill, so loading the control again does not refill the combo.
        /// </summary>
        private bool m_filled = false;

        public controlUcitelTextID() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Unhooks the handlers added in InitializeComponent before the combo is released.
                this.Resize -= new System.EventHandler(this.controlUcitelTextID_Resize);
                comboUcitel.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboUcitel_KeyDown);
                comboUcitel.ValueChanged -= new EventHandler(comboUcitel_ValueChanged);
                AgendaDialog.DisposeCombo(comboUcitel);
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout comboUcitel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.comboUcitel = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.textUcitel = new System.Windows.Forms.TextBox();
            this.labelUcitel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboUcitel
            // 	
            this.comboUcitel.BackColor = System.Drawing.SystemColors.Window;
            this.comboUcitel.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboUcitel_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.comboUcitel.DesignTimeLayout = comboUcitel_DesignTimeLayout;
            this.comboUcitel.DisplayMember = "";
            this.comboUcitel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboUcitel.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboUcitel.Location = new System.Drawing.Point(24, 0);
            this.comboUcitel.Name = "comboUcitel";
            this.comboUcitel.Size = new System.Drawing.Size(128, 20);
            this.comboUcitel.TabIndex = 48;
            this.comboUcitel.ValueMember = "";
            this.comboUcitel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboUcitel_KeyDown);
            this.comboUcitel.ValueChanged += new EventHandler(comboUcitel_ValueChanged);
            // 
            // textUcitel
            // 
            this.textUcitel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textUcitel.Location = new System.Drawing.Point(160, 0);
            this.textUcitel.Name = "textUcitel";
            this.textUcitel.Size = new System.Drawing.Size(152, 20);
            this.textUcitel.TabIndex = 49;
            this.textUcitel.Text = "";
            // 
            // labelUcitel
            // 
            this.labelUcitel.AutoSize = true;
            this.labelUcitel.Location = new System.Drawing.Point(0, 0);
            this.labelUcitel.Name = "labelUcitel";
            this.labelUcitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUcitel.Size = new System.Drawing.Size(0, 16);
            this.labelUcitel.TabIndex = 50;
            // 
            // controlUcitelTextID
            // 
            this.Controls.Add(this.labelUcitel);
            this.Controls.Add(this.textUcitel);
            this.Controls.Add(this.comboUcitel);
            this.Name = "controlUcitelTextID";
            this.Size = new System.Drawing.Size(312, 20);
            this.Resize += new System.EventHandler(this.controlUcitelTextID_Resize);
            this.ResumeLayout(false);
        }
        #endregion

        public void LoadData(MainForm aForm, DataRowView drv, string columnText, string label) {
            m_Form = aForm;
            m_columnText = columnText;
            if (!m_filled) {
                m_Form.m_DataManag.FillCombo("", "cbUcitel", comboUcitel);
                m_filled = true;
            }
            labelUcitel.Text = label;
            // The value is set before UpdateTextUcitel, so when a teacher id is present the stored
            // text is replaced by the current full name. The resize call then lays the parts out
            // around the new label width.
            comboUcitel.Value = drv[m_columnText + "_ucitel"];
            textUcitel.Text = drv[m_columnText].ToString();
            UpdateTextUcitel();
            controlUcitelTextID_Resize(null, null);
        }

        private void UpdateTextUcitel() {
            // Only an int value counts as a chosen teacher; the "" set by the Delete key, or a
            // DBNull, leaves the text editable.
            if (comboUcitel.Value != null && (comboUcitel.Value is int)) {
                int ucitel_id = (int)comboUcitel.Value;
                MainDataSet.UcitelRow ucitelRow = m_Form.m_DataManag.FindUcitel(ucitel_id);
                if (ucitelRow != null) {
                    string celeMeno = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitelRow);
                    if (celeMeno != null && celeMeno != "") {
                        textUcitel.Text = celeMeno.Trim();
                    }
                }
                textUcitel.Enabled = false;
            } else {
                textUcitel.Enabled = true;
            }
            // When MainForm.m_reg2008cached is false, the picker is disabled whatever its value.
            if (!MainForm.m_reg2008cached) {
                comboUcitel.Enabled = false;
            }
        }

        public void SaveData(DataRowView drv) {
            drv[m_columnText] = textUcitel.Text;
            // A null, DBNull or empty value stores DBNull in the id column; the text column is
            // always written.
            if (comboUcitel.Value == null || comboUcitel.Value == DBNull.Value || comboUcitel.Value.ToString() == "") {
                drv[m_columnText + "_ucitel"] = DBNull.Value;
            } else {
                drv[m_columnText + "_ucitel"] = comboUcitel.Value;
            }
        }

        private void comboUcitel_KeyDown(object sender, KeyEventArgs e) {
            // Delete clears both fields and is marked handled, so the combo does not process the
            // key itself.
            if (e.KeyCode == Keys.Delete) {
                comboUcitel.Value = "";
                textUcitel.Text = "";
                UpdateTextUcitel();
                e.Handled = true;
            }
        }
        private void comboUcitel_ValueChanged(object sender, EventArgs e) {
            this.UpdateTextUcitel();
        }

        /// <summary>
        /// Stacks pocet controls 4 pixels apart: at the default height of 20, the tops are 0, 24
        /// and 48. Each one still needs LoadData.
        /// </summary>
        public static controlUcitelTextID[] FillPanel(Panel panel, int pocet) {
            controlUcitelTextID[] vystup = new controlUcitelTextID[pocet];
            for (int i = 0; i < vystup.Length; i++) {
                vystup[i] = new controlUcitelTextID();
                vystup[i].Name = "controlUcitel" + (i + 1);
                vystup[i].Top = vystup[i].Height * i + i * 4;
                vystup[i].Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                vystup[i].Width = panel.Width - 4;
                vystup[i].TabIndex = i;
                panel.Controls.Add(vystup[i]);
            }
            return vystup;
        }

        private void controlUcitelTextID_Resize(object sender, EventArgs e) {
            int offset = 8;
            int labelWidth = 0;
            int labelOffset = 0;
            if (labelUcitel.Text == "") {
                labelUcitel.Visible = false;
            } else {
                labelUcitel.Visible = true;
                labelWidth = labelUcitel.Width;
                labelOffset = labelWidth + offset;
            }
            // The picker takes half the width minus the gaps, clamped to 50–150 pixels. For
            // example, with width 312 and a label 40 wide, labelOffset is 48, so the picker is
            // 156-8-48 = 100 wide at x 48 and the text box is 312-8-100-48 = 156 wide at x 156.
            comboUcitel.Width = Math.Max(50, Math.Min(this.Width / 2 - offset - labelOffset, 150));
            comboUcitel.Left = labelOffset;
            textUcitel.Width = this.Width - offset - comboUcitel.Width - labelOffset;
            textUcitel.Left = comboUcitel.Right + offset;
        }
    }
}

/*
 * Builds the per-command input controls of a bulk-command dialog on the host form frm and lays
 * them out there. Each Init method creates its control only when the field holding it is null,
 * copies colours and layout from the form's own comboData or txtData, places it beside labelData,
 * and adds it to frm.Controls. The first input control is stored in control1. The Extra variants
 * put a second control in control2 and split the row between the two, so a primary Init must have
 * set control1 beforehand. RemoveAllCombos takes the controls off the form by name, and Dispose
 * clears the fields so the next Init builds new ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
using System.Data.SqlClient;

namespace agenda2
{
    public partial class HromadnyPrikaz
    {
        /// <summary>
        /// WinForms list and combo controls display an item's ToString, so such a control holding
        /// this object shows title.
        /// </summary>
        public override string ToString()
        {
            return title;
        }

        /// <summary>
        /// Places c 10px right of labelData, at labelData's Top, and stretches it to 16px from the
        /// client area's right edge; e.g. labelData.Right=100 and ClientSize.Width=500 give
        /// Left=110, Width=374. With extra set, c is anchored only bottom-right, so it keeps its
        /// width and follows the right edge as the form resizes; otherwise the left anchor makes it
        /// grow with the form.
        /// </summary>
        private void InitControl(Control c, bool extra)
        {
            c.Left = frm.labelData.Right + 10;
            c.Top = frm.labelData.Top;
            if (extra)
                c.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            else
                c.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            c.Width = frm.ClientSize.Width - c.Left - 16;
        }

        private void InitJanusCombo()
        {
            // The combo is built once and reused on later calls, keeping its contents; only
            // position and form membership are redone each time.
            if (comboData == null)
            {
                comboData = new MultiColumnCombo();
                comboData.BackColor = frm.comboData.BackColor;
                comboData.ControlStyle.ButtonAppearance = frm.comboData.ControlStyle.ButtonAppearance;
                comboData.DesignTimeLayout = frm.comboData.DesignTimeLayout;
                comboData.ForeColor = frm.comboData.ForeColor;
                comboData.ImageVerticalAlignment = frm.comboData.ImageVerticalAlignment;
                comboData.Name = "comboData";
                comboData.TabIndex = frm.comboData.TabIndex;
                // control1 is assigned only when the combo is created; a later call that reuses
                // the combo leaves control1 as it is.
                control1 = comboData;
            }
            InitControl(comboData, false);
            frm.Controls.Add(comboData);
        }

        private void InitJanusExtraCombo()
        {
            if (comboExtraData == null)
            {
                comboExtraData = new MultiColumnCombo();
                comboExtraData.BackColor = frm.comboData.BackColor;
                comboExtraData.ControlStyle.ButtonAppearance = frm.comboData.ControlStyle.ButtonAppearance;
                comboExtraData.DesignTimeLayout = frm.comboData.DesignTimeLayout;
                comboExtraData.ForeColor = frm.comboData.ForeColor;
                comboExtraData.ImageVerticalAlignment = frm.comboData.ImageVerticalAlignment;
                comboExtraData.Name = "comboExtraData";
                // One past the primary control's TabIndex, so tabbing moves from the first combo
                // to this one.
                comboExtraData.TabIndex = frm.comboData.TabIndex + 1;
            }

            InitControl(comboExtraData, true);
            control2 = comboExtraData;

            // Both controls were just given the same span by InitControl, so w is the full row
            // width. With Left=110 and Right=484, w=374: each gets 182, and
            // control2.Left=110+182+10=302, which ends at 484 again with a 10px gap between them.
            int w = control2.Right - control1.Left;
            control1.Width = w / 2 - 5;
            control2.Width = w / 2 - 5;
            control2.Left = control1.Right + 10;
            control2.Top = control1.Top;

            frm.Controls.Add(comboExtraData);
        }


        private void InitDateCombo(bool ajCas)
        {
            if (dateCombo == null)
            {
                dateCombo = new CalendarCombo();
                dateCombo.BackColor = frm.comboData.BackColor;
                dateCombo.Name = "dateCombo";
                dateCombo.TabIndex = frm.comboData.TabIndex;
                dateCombo.Nullable = true;
                dateCombo.ShowNullButton = true;
                dateCombo.NullButtonText = "Žiaden";
                dateCombo.TodayButtonText = "Dnes";
                // With ajCas the starting value is the current moment passed through
                // MainTools.Tools.DateTimeDB; without it, today's date at midnight.
                dateCombo.Value = ajCas ? MainTools.Tools.DateTimeDB(DateTime.Now) : DateTime.Now.Date;

                control1 = dateCombo;
            }
            // The format is reset on every call, not only at creation. ShortTime is used only when
            // ajCas is true and MainForm.m_reg2008cached is set; any other case shows the long
            // date.
            if (ajCas && MainForm.m_reg2008cached)
                dateCombo.DateFormat = DateFormat.ShortTime;
            else
                dateCombo.DateFormat = DateFormat.Long;
            InitControl(dateCombo, false);
            frm.Controls.Add(dateCombo);
        }


        private void InitCombo()
        {
            if (comboData2 == null)
            {
                comboData2 = new ComboBox();
                comboData2.DropDownStyle = ComboBoxStyle.DropDownList;
                comboData2.BackColor = frm.comboData.BackColor;
                comboData2.ForeColor = frm.comboData.ForeColor;
                comboData2.Name = "comboData2";
                comboData2.TabIndex = frm.comboData.TabIndex;
                control1 = comboData2;

                // The handler is attached only at creation, so reusing the combo never subscribes
                // it twice; Dispose detaches it.
                comboData2.SelectionChangeCommitted += new System.EventHandler(this.comboData2_SelectionChangeCommitted);
            }            

            // DropDownStyle is applied again on every call, so a reused combo is back in
            // DropDownList mode.
            comboData2.DropDownStyle = ComboBoxStyle.DropDownList;
            InitControl(comboData2, false);
            frm.Controls.Add(comboData2);            
        }

        private void InitCheckBox()
        {
            if (checkBoxData == null)
            {
                checkBoxData = new CheckBox();                
                checkBoxData.Name = "checkBoxData";
                checkBoxData.TabIndex = frm.comboData.TabIndex;
                control1 = checkBoxData;
            }

            InitControl(checkBoxData, false);
            frm.Controls.Add(checkBoxData);
        }

        private void InitListView()
        {
            if (listViewData == null)
            {
                listViewData = new ListView();
                listViewData.FullRowSelect = true;
                listViewData.Name = "listViewData";
                listViewData.TabIndex = frm.comboData.TabIndex;
                control1 = listViewData;
            }

            InitControl(listViewData, false);
            frm.Controls.Add(listViewData);
        }

        private void InitButton() {
            if (buttonData == null) {
                buttonData = new Button();
                buttonData.Name = "buttonData";
                buttonData.BackColor = AgendaDialog.FarbaDialogButton;
                buttonData.TabIndex = frm.comboData.TabIndex;
                // Subscribed once when the button is created; the button's Tag then carries the
                // edited data between clicks.
                buttonData.Click += new EventHandler(buttonData_Click);
                control1 = buttonData;
            }

            InitControl(buttonData, false);
            frm.Controls.Add(buttonData);
        }

        void buttonData_Click(object sender, EventArgs e) {
            // Only these two command names react to the click; for any other name the button does
            // nothing.
            if ((name == "NastavCestovne") || (name == "PridajCestovne")) {
                AgendaIntervaly<AgendaIntervalCestovnyListok> ili = null;
                // The is test also rejects a null Tag, so a missing or foreign Tag starts the
                // editor with an empty interval collection.
                if ((buttonData.Tag != null) && (buttonData.Tag is AgendaIntervaly<AgendaIntervalCestovnyListok>))
                    ili = (AgendaIntervaly<AgendaIntervalCestovnyListok>)buttonData.Tag;
                else
                    ili = new AgendaIntervaly<AgendaIntervalCestovnyListok>("");

                frmPrerusenie frmP = new frmPrerusenie(frm.m_Form, typeof(AgendaIntervalCestovnyListok));
                frmP.IntervalyCestovnyListok = ili;
                // Only OK writes back: Tag keeps the edited intervals for the next click and the
                // button text shows their summary. Cancel leaves both Tag and Text unchanged.
                if (frmP.ShowDialog(frm) == DialogResult.OK) {
                    ili = frmP.IntervalyCestovnyListok;
                    buttonData.Tag = ili;
                    buttonData.Text = "Cestovné ... (" + ili.GetPresentationString(frm.m_Form) + ")";
                }
            }
        }

        private void InitExtraCombo()
        {
            if (comboExtraData2 == null)
            {
                comboExtraData2 = new ComboBox();
                comboExtraData2.DropDownStyle = ComboBoxStyle.DropDownList;
                comboExtraData2.BackColor = frm.comboData.BackColor;
                comboExtraData2.ForeColor = frm.comboData.ForeColor;
                comboExtraData2.Name = "comboExtraData2";
                comboExtraData2.TabIndex = frm.comboData.TabIndex;
            }            

            InitControl(comboExtraData2, true);
            control2 = comboExtraData2;

            // Same half-and-half split as in InitJanusExtraCombo, pairing this combo with whatever
            // control1 currently holds.
            int w = control2.Right - control1.Left;
            control1.Width = w / 2 - 5;
            control2.Width = w / 2 - 5;
            control2.Left = control1.Right + 10;
            control2.Top = control1.Top;

            frm.Controls.Add(comboExtraData2);            
        }

        private void InitExtraText()
        {
            if (txtExtraData == null)
            {
                txtExtraData = new TextBox();
                // Styled after the form's text box, not its combo, although it takes the combo's
                // TabIndex.
                txtExtraData.BackColor = frm.txtData.BackColor;
                txtExtraData.ForeColor = frm.txtData.ForeColor;
                txtExtraData.Name = "txtExtraData";
                txtExtraData.TabIndex = frm.comboData.TabIndex;
            }

            InitControl(txtExtraData, true);
            control2 = txtExtraData;

            int w = control2.Right - control1.Left;
            control1.Width = w / 2 - 5;
            control2.Width = w / 2 - 5;
            control2.Left = control1.Right + 10;
            control2.Top = control1.Top;

            frm.Controls.Add(txtExtraData);
        }

        public void RemoveAllCombos()
        {
            // Removing a control shifts the ones after it down by one, so i-- makes the loop test
            // the same index again and no control is skipped. Controls are matched only by Name.
            for (int i = 0; i < frm.Controls.Count; i++)
            {
                Control c = frm.Controls[i];
                string name = c.Name;
                if (name == "comboData2" || name == "comboData" || name == "dateCombo" || name == "comboExtraData2" || name == "listViewData" || name == "comboExtraData" || name == "txtExtraData" || name == "buttonData" || name == "checkBoxData")
                {
                    frm.Controls.Remove(c);
                    i--;
                }
            }
        }

        /// <summary>
        /// Clears the control fields so the next Init builds fresh controls; it does not take them
        /// off frm, which RemoveAllCombos does. The two Janus combos are handed to
        /// AgendaDialog.DisposeCombo first.
        /// </summary>
        public void Dispose()
        {
            if (comboData != null)
            {
                AgendaDialog.DisposeCombo(comboData);
                comboData = null;
            }
            if (comboExtraData != null)
            {
                AgendaDialog.DisposeCombo(comboExtraData);
                comboExtraData = null;
            }
            if (comboData2 != null)
            {
                // Removing a new delegate works because delegates compare equal by target and
                // method, so this detaches the handler attached in InitCombo.
                comboData2.SelectionChangeCommitted -= new System.EventHandler(this.comboData2_SelectionChangeCommitted);
                comboData2 = null;                
            }
            if (dateCombo != null)
            {
                dateCombo = null;
            }
            if (comboExtraData2 != null)
            {
                comboExtraData2 = null;
            }
            if (listViewData != null)
            {
                listViewData = null;
            }
            if (txtExtraData != null)
            {
                txtExtraData = null;
            }
        }
    }
}

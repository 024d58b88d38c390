/*
 * A user control with four buttons for the maturita grid of the main form. It keeps the MainForm
 * passed to its constructor and routes every action through it. The filter button opens a modal
 * filter dialog, then reloads and redraws the main grid and counts the rows that the dialog's
 * static row test matches. The mark button uses the same static flag and row test to select those
 * rows. The other two buttons call MainForm methods directly. All buttons start hidden, and the
 * mark button also starts disabled.
 */
namespace agenda2
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;

    #endregion

    /// <summary>
    /// Panel pre maturitnu agendu
    /// </summary>
    public class controlPanelMaturita : System.Windows.Forms.UserControl
    {
        public Button btnMaturitnyFilterOznac;
        public Button buttonKalendarMaturity;
        public Button buttonGenerujRozpisMaturit;
        public Button btnMaturitnyFilter;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Supplies the tooltip, the current grid id, the main grid and the schedule actions; it
        /// must be non-null because the constructor uses it at once.
        /// </summary>
        private MainForm m_Form;

        public controlPanelMaturita(MainForm aForm)
        {
            m_Form = aForm;

            // Must run before the handlers and tooltips are attached, because the buttons are
            // created here; attaching first would hit null fields.
            InitializeComponent();
            btnMaturitnyFilter.Click += new System.EventHandler(this.btnMaturitnyFilter_Click);
            buttonGenerujRozpisMaturit.Click += new System.EventHandler(this.buttonGenerujRozpisMaturit_Click);
            buttonKalendarMaturity.Click += new System.EventHandler(this.buttonKalendarMaturity_Click);
            btnMaturitnyFilterOznac.Click += new System.EventHandler(this.btnMaturitnyFilterOznac_Click);
            
            // tooltipy     
            m_Form.mainTooltip.SetToolTip(this.buttonGenerujRozpisMaturit, "Generovať rozpis skúšania ústnej formy maturitnej skúšky.");
            m_Form.mainTooltip.SetToolTip(this.buttonKalendarMaturity,
                "Ukázať prehľad maturitného rozpisu" + "\n\n" +
                "(Pre tlač rozpisu zvoľte tlačidlo Tlačiť, vyberte Maturity)"
                );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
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

        private void InitializeComponent()
        {
            this.btnMaturitnyFilterOznac = new System.Windows.Forms.Button();
            this.buttonKalendarMaturity = new System.Windows.Forms.Button();
            this.buttonGenerujRozpisMaturit = new System.Windows.Forms.Button();
            this.btnMaturitnyFilter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMaturitnyFilterOznac
            // 
            this.btnMaturitnyFilterOznac.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnMaturitnyFilterOznac.Enabled = false;
            this.btnMaturitnyFilterOznac.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMaturitnyFilterOznac.Location = new System.Drawing.Point(144, 0);
            this.btnMaturitnyFilterOznac.Name = "btnMaturitnyFilterOznac";
            this.btnMaturitnyFilterOznac.Size = new System.Drawing.Size(139, 23);
            this.btnMaturitnyFilterOznac.TabIndex = 61;
            this.btnMaturitnyFilterOznac.Text = "Označiť podľa filtra";
            this.btnMaturitnyFilterOznac.Visible = false;
            // 
            // buttonKalendarMaturity
            // 
            this.buttonKalendarMaturity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.buttonKalendarMaturity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonKalendarMaturity.Location = new System.Drawing.Point(432, 0);
            this.buttonKalendarMaturity.Name = "buttonKalendarMaturity";
            this.buttonKalendarMaturity.Size = new System.Drawing.Size(139, 23);
            this.buttonKalendarMaturity.TabIndex = 62;
            this.buttonKalendarMaturity.Text = "Kalendár maturít";
            this.buttonKalendarMaturity.Visible = false;
            // 
            // buttonGenerujRozpisMaturit
            // 
            this.buttonGenerujRozpisMaturit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.buttonGenerujRozpisMaturit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGenerujRozpisMaturit.Location = new System.Drawing.Point(288, 0);
            this.buttonGenerujRozpisMaturit.Name = "buttonGenerujRozpisMaturit";
            this.buttonGenerujRozpisMaturit.Size = new System.Drawing.Size(139, 23);
            this.buttonGenerujRozpisMaturit.TabIndex = 63;
            this.buttonGenerujRozpisMaturit.Text = "Generovať rozpis maturít";
            this.buttonGenerujRozpisMaturit.Visible = false;
            // 
            // btnMaturitnyFilter
            // 
            this.btnMaturitnyFilter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnMaturitnyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMaturitnyFilter.Location = new System.Drawing.Point(0, 0);
            this.btnMaturitnyFilter.Name = "btnMaturitnyFilter";
            this.btnMaturitnyFilter.Size = new System.Drawing.Size(139, 23);
            this.btnMaturitnyFilter.TabIndex = 64;
            this.btnMaturitnyFilter.Text = "Maturitný filter";
            this.btnMaturitnyFilter.Visible = false;
            // 
            // controlPanelMaturita
            // 
            this.Controls.Add(this.btnMaturitnyFilter);
            this.Controls.Add(this.buttonGenerujRozpisMaturit);
            this.Controls.Add(this.buttonKalendarMaturity);
            this.Controls.Add(this.btnMaturitnyFilterOznac);
            this.Name = "controlPanelMaturita";
            this.Size = new System.Drawing.Size(576, 24);
            this.ResumeLayout(false);
        }
        #endregion

        private void btnMaturitnyFilter_Click(object sender, System.EventArgs e)
        {
            // Clicks are ignored unless the main form is showing the maturita grid.
            if (m_Form.m_currentGrid != Const.CONST_GRID_MATURITA) return;

            frmMaturitnyFilter dlg = new frmMaturitnyFilter(m_Form);
            DialogResult dr = dlg.ShowDialog(this);
            // The result is already captured, so the modal dialog is disposed right away; a form
            // shown with ShowDialog is not disposed when it closes.
            dlg.Dispose();

            // Only Cancel stops here; any other dialog result goes on to reload the grid.
            if (dr == DialogResult.Cancel) return;

            m_Form.GetMainGrid().Refetch();
            m_Form.HT.UpdateTriedyFilter();

            m_Form.GetMainGrid().Refresh();
            // Ties the mark button to the static flag the dialog sets, so marking is only possible
            // while a filter is active.
            btnMaturitnyFilterOznac.Enabled = frmMaturitnyFilter.maturitaFilterAktivny;

            if (frmMaturitnyFilter.maturitaFilterAktivny)
            {
                btnMaturitnyFilter.Text = "Maturitný filter - aktívny";
 
                // Counts the rows that isRowFiltered accepts; for example, 120 rows with 7 matches
                // gives pocet 7, and the message reports 7.
                int n = m_Form.GetMainGrid().RowCount;
                int pocet = 0;
                for (int i = 0; i < n; i++)
                {
                    Janus.Windows.GridEX.GridEXRow myRow = m_Form.GetMainGrid().GetRow(i);
                    bool boloVyfiltrovane = frmMaturitnyFilter.isRowFiltered(m_Form, myRow);
                    if (boloVyfiltrovane)
                    {
                        pocet++;
                    }
                }

                if (pocet == 0)
                {
                    evberaMessageBox.Show(this, "Nenašiel sa ani jeden záznam.", 
                        "evbeRa Agenda - Oznam", MessageBoxButtons.OK);
                }
                else
                {
                    evberaMessageBox.Show(this, "Počet nájdených záznamov: " + pocet
                        + ". Sú zvýraznené zelenou farbou." + "\n\n"
                        + "Môžete si ich teraz napríklad označiť tlačidlom \"Označiť podľa filtra\" " 
                        + "a tlačiť zostavy iba pre označené záznamy.",
                        "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                btnMaturitnyFilter.Text = "Maturitný filter";
            }

        }

        private void btnMaturitnyFilterOznac_Click(object sender, System.EventArgs e)
        {
            if (m_Form.m_currentGrid != Const.CONST_GRID_MATURITA) return;
            if (!frmMaturitnyFilter.maturitaFilterAktivny) return;

            int n = m_Form.GetMainGrid().RowCount;
            // Clearing first makes the final selection exactly the matching row indices, with no
            // rows left over from an earlier selection.
            m_Form.GetMainGrid().SelectedItems.Clear();
            for (int i = 0; i < n; i++)
            {
                Janus.Windows.GridEX.GridEXRow myRow = m_Form.GetMainGrid().GetRow(i);

                if (frmMaturitnyFilter.isRowFiltered(m_Form, myRow))
                {
                    m_Form.GetMainGrid().SelectedItems.Add(i);
                }                
            }
            m_Form.GetMainGrid().Focus();
        }

        private void buttonGenerujRozpisMaturit_Click(object sender, EventArgs e)
        {
            m_Form.GenerujMaturitaRozpis();
        }

        private void buttonKalendarMaturity_Click(object sender, EventArgs e)
        {
            m_Form.MaturitaKalendar();
        }

    }
}

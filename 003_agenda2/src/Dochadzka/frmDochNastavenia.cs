/*
 * Settings dialog for attendance: the user picks which attendance system is active, edits that
 * system's own settings in a panel swapped into the Nastavenia group box, and sets the daily
 * overview time window and the presence-evaluation method. The constructor loads the stored values
 * into the widgets. Nothing is persisted until Close is clicked. Close compares the stored values
 * with the widgets and, after confirmation, saves each cached per-system panel, then the global
 * settings, then the active system. The active-system choice is kept as a pending value in
 * m_ActualSystem and is applied only at that point.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using agenda2;

using MainTools;
using agenda2.Dochadzka;

namespace agenda2.Dochadzka
{
	public class frmDochNastavenia : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sentinel id for the "Žiadny" combo entry; it is also returned whenever the combo has no
        /// selection.
        /// </summary>
        protected const int ZIADNY_SYSTEM = -1;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblActualDochSystem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboDochSystem;
        private System.Windows.Forms.Button btnSetActive;
        private System.Windows.Forms.GroupBox boxNastavenia;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClose;


        protected MainForm m_MainForm;
        protected DochManagement m_DochManag;
        /// <summary>
        /// Pending active system id: set by FillComboSystems and btnSetActive_Click, compared in
        /// IsChanged, and written back only in btnClose_Click.
        /// </summary>
        protected int m_ActualSystem;
        /// <summary>
        /// Cache of per-system settings panels keyed by system id, filled lazily by
        /// GetControlForDochSystem; it is what IsChanged, SaveChanges and Dispose iterate over.
        /// </summary>
        protected System.Collections.Hashtable m_DochSystemControls;
        private System.Windows.Forms.TabControl mainTab;
        private System.Windows.Forms.TabPage tabDochSystem;
        private System.Windows.Forms.TabPage tabPrehlad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker timeDayFrom;
        private System.Windows.Forms.DateTimePicker timeDayTo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioPritVyskyt;
        private System.Windows.Forms.RadioButton radioPritPrvyPosl;
        private System.Windows.Forms.RadioButton radioPritIntervaly;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmDochNastavenia(MainForm mForm)
		{
			InitializeComponent();
            m_MainForm = mForm;
            m_DochManag = m_MainForm.GetDochManagement();
            // Must exist before the next two calls, because ComboDochSystemChanged creates and
            // caches a panel through GetControlForDochSystem.
            m_DochSystemControls = new System.Collections.Hashtable();
            FillComboSystems();
            // Called directly with null arguments so a panel is shown even when the SelectedIndex
            // assignment in FillComboSystems raised no event (no match, or index already 0).
            ComboDochSystemChanged(null, null);
            FillTabDennyPrehlad();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Cached panels that are not currently in boxNastavenia are outside the form's
                // control tree, so they are disposed here explicitly.
                foreach (controlDochNastZiadny control in m_DochSystemControls.Values)
                {
                    control.Dispose();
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblActualDochSystem = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboDochSystem = new System.Windows.Forms.ComboBox();
            this.btnSetActive = new System.Windows.Forms.Button();
            this.boxNastavenia = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.tabDochSystem = new System.Windows.Forms.TabPage();
            this.tabPrehlad = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.timeDayFrom = new System.Windows.Forms.DateTimePicker();
            this.timeDayTo = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioPritVyskyt = new System.Windows.Forms.RadioButton();
            this.radioPritPrvyPosl = new System.Windows.Forms.RadioButton();
            this.radioPritIntervaly = new System.Windows.Forms.RadioButton();
            this.mainTab.SuspendLayout();
            this.tabDochSystem.SuspendLayout();
            this.tabPrehlad.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Používaný doch. systém:";
            // 
            // lblActualDochSystem
            // 
            this.lblActualDochSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblActualDochSystem.Location = new System.Drawing.Point(152, 16);
            this.lblActualDochSystem.Name = "lblActualDochSystem";
            this.lblActualDochSystem.Size = new System.Drawing.Size(264, 23);
            this.lblActualDochSystem.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Doch. systém:";
            // 
            // comboDochSystem
            // 
            this.comboDochSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDochSystem.Location = new System.Drawing.Point(112, 48);
            this.comboDochSystem.Name = "comboDochSystem";
            this.comboDochSystem.Size = new System.Drawing.Size(208, 21);
            this.comboDochSystem.TabIndex = 3;
            this.comboDochSystem.SelectedIndexChanged += new System.EventHandler(this.ComboDochSystemChanged);
            // 
            // btnSetActive
            // 
            this.btnSetActive.Location = new System.Drawing.Point(328, 48);
            this.btnSetActive.Name = "btnSetActive";
            this.btnSetActive.Size = new System.Drawing.Size(88, 23);
            this.btnSetActive.TabIndex = 4;
            this.btnSetActive.Text = "Nastav aktívny";
            this.btnSetActive.Click += new System.EventHandler(this.btnSetActive_Click);
            // 
            // boxNastavenia
            // 
            this.boxNastavenia.Location = new System.Drawing.Point(8, 80);
            this.boxNastavenia.Name = "boxNastavenia";
            this.boxNastavenia.Size = new System.Drawing.Size(416, 336);
            this.boxNastavenia.TabIndex = 5;
            this.boxNastavenia.TabStop = false;
            this.boxNastavenia.Text = "Nastavenia";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(272, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(368, 464);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Zatvoriť";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.tabDochSystem);
            this.mainTab.Controls.Add(this.tabPrehlad);
            this.mainTab.Location = new System.Drawing.Point(8, 8);
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(440, 448);
            this.mainTab.TabIndex = 8;
            // 
            // tabDochSystem
            // 
            this.tabDochSystem.Controls.Add(this.btnSetActive);
            this.tabDochSystem.Controls.Add(this.boxNastavenia);
            this.tabDochSystem.Controls.Add(this.label1);
            this.tabDochSystem.Controls.Add(this.lblActualDochSystem);
            this.tabDochSystem.Controls.Add(this.label2);
            this.tabDochSystem.Controls.Add(this.comboDochSystem);
            this.tabDochSystem.Location = new System.Drawing.Point(4, 22);
            this.tabDochSystem.Name = "tabDochSystem";
            this.tabDochSystem.Size = new System.Drawing.Size(432, 422);
            this.tabDochSystem.TabIndex = 0;
            this.tabDochSystem.Text = "Doch. systém";
            // 
            // tabPrehlad
            // 
            this.tabPrehlad.Controls.Add(this.radioPritIntervaly);
            this.tabPrehlad.Controls.Add(this.radioPritPrvyPosl);
            this.tabPrehlad.Controls.Add(this.radioPritVyskyt);
            this.tabPrehlad.Controls.Add(this.label6);
            this.tabPrehlad.Controls.Add(this.label5);
            this.tabPrehlad.Controls.Add(this.label4);
            this.tabPrehlad.Controls.Add(this.timeDayTo);
            this.tabPrehlad.Controls.Add(this.timeDayFrom);
            this.tabPrehlad.Controls.Add(this.label3);
            this.tabPrehlad.Location = new System.Drawing.Point(4, 22);
            this.tabPrehlad.Name = "tabPrehlad";
            this.tabPrehlad.Size = new System.Drawing.Size(432, 422);
            this.tabPrehlad.TabIndex = 1;
            this.tabPrehlad.Text = "Denný prehľad";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(320, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Pri dennom prehľade zobrazovať časový usek:";
            // 
            // timeDayFrom
            // 
            this.timeDayFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeDayFrom.Location = new System.Drawing.Point(72, 36);
            this.timeDayFrom.Name = "timeDayFrom";
            this.timeDayFrom.ShowUpDown = true;
            this.timeDayFrom.Size = new System.Drawing.Size(72, 20);
            this.timeDayFrom.TabIndex = 1;
            this.timeDayFrom.Value = new System.DateTime(2007, 2, 16, 6, 0, 0, 0);
            // 
            // timeDayTo
            // 
            this.timeDayTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeDayTo.Location = new System.Drawing.Point(184, 36);
            this.timeDayTo.Name = "timeDayTo";
            this.timeDayTo.ShowUpDown = true;
            this.timeDayTo.Size = new System.Drawing.Size(72, 20);
            this.timeDayTo.TabIndex = 2;
            this.timeDayTo.Value = new System.DateTime(2007, 2, 16, 18, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(16, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(320, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Pri vyhodnocovaní dennej prítomnosti použiť metodu:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(40, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Od:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(152, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Do:";
            // 
            // radioPritVyskyt
            // 
            this.radioPritVyskyt.Location = new System.Drawing.Point(40, 112);
            this.radioPritVyskyt.Name = "radioPritVyskyt";
            this.radioPritVyskyt.Size = new System.Drawing.Size(208, 16);
            this.radioPritVyskyt.TabIndex = 6;
            this.radioPritVyskyt.Text = "Prvý ľubovolný výskyt";
            // 
            // radioPritPrvyPosl
            // 
            this.radioPritPrvyPosl.Location = new System.Drawing.Point(40, 136);
            this.radioPritPrvyPosl.Name = "radioPritPrvyPosl";
            this.radioPritPrvyPosl.Size = new System.Drawing.Size(208, 16);
            this.radioPritPrvyPosl.TabIndex = 8;
            this.radioPritPrvyPosl.Text = "Prvý Príchod a posledný Odchod";
            // 
            // radioPritIntervaly
            // 
            this.radioPritIntervaly.Checked = true;
            this.radioPritIntervaly.Location = new System.Drawing.Point(40, 160);
            this.radioPritIntervaly.Name = "radioPritIntervaly";
            this.radioPritIntervaly.Size = new System.Drawing.Size(208, 16);
            this.radioPritIntervaly.TabIndex = 9;
            this.radioPritIntervaly.TabStop = true;
            this.radioPritIntervaly.Text = "Intervaly príchodov a odchodov";
            // 
            // frmDochNastavenia
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(458, 495);
            this.Controls.Add(this.mainTab);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDochNastavenia";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dochádzka nastavenia";
            this.mainTab.ResumeLayout(false);
            this.tabDochSystem.ResumeLayout(false);
            this.tabPrehlad.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        protected void FillComboSystems()
        {
            comboDochSystem.BeginUpdate();
            comboDochSystem.Items.Add(new ComboItem(ZIADNY_SYSTEM, "Žiadny"));
            // The sentinel item is always at index 0, ahead of the systems supplied by
            // DochManagement.
            comboDochSystem.Items.AddRange(m_DochManag.CBDochSystems);
            comboDochSystem.EndUpdate();
            // If the stored system id matches no combo item, nothing is selected and
            // m_ActualSystem stays ZIADNY_SYSTEM.
            m_ActualSystem = ZIADNY_SYSTEM;
            // The first item whose id equals the stored id is selected, and its text becomes the
            // "currently used" label.
            int actual = m_DochManag.GetActualDochSystem();
            for (int i = 0; i < comboDochSystem.Items.Count; i++)
            {
                ComboItem item = (ComboItem)comboDochSystem.Items[i];
                if (item.mValue == actual)
                {
                    comboDochSystem.SelectedIndex = i;
                    m_ActualSystem = item.mValue;
                    lblActualDochSystem.Text = item.mText;
                    break;
                }
            }
        }

        /// <summary>
        /// Same sentinel fallback as FillComboSystems, so "no selection" and "Žiadny selected" give
        /// the same id.
        /// </summary>
        protected int GetSelectedSystem()
        {
            if (comboDochSystem.SelectedItem != null)
            {
                return ((ComboItem)comboDochSystem.SelectedItem).mValue;
            }
            else
            {
                return ZIADNY_SYSTEM;
            }

        }

        /// <summary>
        /// Returns true on the first difference found: pending active system, any cached panel,
        /// either time, then the radio method.
        /// </summary>
        protected bool IsChanged()
        {
            if (m_DochManag.GetActualDochSystem() != m_ActualSystem)
            {
                return true;
            }
            // Only panels that were actually shown are in the cache, so settings of systems never
            // opened are never reported as changed.
            foreach (controlDochNastZiadny control in m_DochSystemControls.Values)
            {
                if (control.IsChanged())
                {
                    return true;
                }
            }
            if (m_DochManag.m_DennyPrehlad_Start != timeDayFrom.Value)
            {
                return true;
            }
            if (m_DochManag.m_DennyPrehlad_End != timeDayTo.Value)
            {
                return true;
            }
            // Maps the radios to stored codes: Vyskyt is 3, PrvyPosl is 2, and anything else
            // (Intervaly) is 1; the same mapping is used in btnClose_Click and
            // FillTabDennyPrehlad.
            int radioPritIndx = radioPritVyskyt.Checked ? 3 : radioPritPrvyPosl.Checked ? 2 : 1;
            if (m_DochManag.m_TypVyhodnoteniaPritomnosti != radioPritIndx)
            {
                return true;
            }
            return false;
        }


		private void btnClose_Click(object sender, System.EventArgs e)
		{
            if (IsChanged())
            {
                string message = "Nové nastavenia sa uložia. Pokračovať?";
                DialogResult result = evberaMessageBox.Show(message, "Uložiť zmeny",
                                                         System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                         System.Windows.Forms.MessageBoxIcon.Question);
                // Cancel returns without closing, so the dialog stays open with the edits intact.
                if (result == DialogResult.Cancel) return;

                // Save order is per-system panels, then the time window and method, then the
                // active system.
                foreach (controlDochNastZiadny control in m_DochSystemControls.Values)
                {
                    control.SaveChanges();
                }
                // Times are stored as full "yyyy-MM-dd HH:mm:ss" strings, date part included, even
                // though the pickers show only the time.
                SaveGlobalSetting("daystart", timeDayFrom.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                SaveGlobalSetting("dayend", timeDayTo.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                int radioPritIndx = radioPritVyskyt.Checked ? 3 : radioPritPrvyPosl.Checked ? 2 : 1;
                SaveGlobalSetting("typpritomnosti", Convert.ToString(radioPritIndx));

                m_DochManag.SetActualDochSystem(m_ActualSystem);
            }
			// Closing ends the modal dialog and enables the main window again (disposing leaves it
			// disabled under Mono); returning without it on Cancel keeps the dialog open.
			Close();
		}

        /// <summary>
        /// Discards edits simply by closing; cancelling the confirmation keeps the dialog open.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (IsChanged())
            {
                string message = "Zmeny nastavení sa neuložia. Pokračovať?";
                DialogResult result = evberaMessageBox.Show(message, "Zrušiť zmeny",
                                                         System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                         System.Windows.Forms.MessageBoxIcon.Question);
                if (result == DialogResult.Cancel) return;
            }
            Close();
        }

		/// <summary>
		/// Only changes the pending system and its label; the change is persisted by btnClose_Click
		/// and is reported by IsChanged until then.
		/// </summary>
		private void btnSetActive_Click(object sender, System.EventArgs e)
		{
            if (comboDochSystem.SelectedItem == null) return;
            ComboItem item = (ComboItem)comboDochSystem.SelectedItem;
            if (item.mValue != m_ActualSystem)
            {
                m_ActualSystem = item.mValue;
                lblActualDochSystem.Text = item.mText;
            }
		}

        /// <summary>
        /// With no selection, the sentinel id is used, which falls to the default branch in
        /// GetControlForDochSystem.
        /// </summary>
        private void ComboDochSystemChanged(object sender, System.EventArgs e)
        {
            if (comboDochSystem.SelectedItem == null)
            {
                ShowControlNastavenia(ZIADNY_SYSTEM);
                return;
            }
            ComboItem item = (ComboItem)comboDochSystem.SelectedItem;
            ShowControlNastavenia(item.mValue);
        }

        /// <summary>
        /// Creates a panel at most once per id and reuses it afterwards, so edits made in a panel
        /// survive switching the combo back and forth.
        /// </summary>
        protected controlDochNastZiadny GetControlForDochSystem(int dochSystemID)
        {
            // A Hashtable indexer returns null for a missing key, which marks the id as not yet
            // created.
            controlDochNastZiadny control = (controlDochNastZiadny)m_DochSystemControls[dochSystemID];
            if (control == null)
            {
                switch (dochSystemID)
                {
                    case 3:
                        control = new controlDochNastEMSQL();
                        break;
                    case 1:
                        control = new controlDochNastRandom();
                        break;
                    // Id 2, the sentinel -1 and any unknown id all get a plain
                    // controlDochNastZiadny, but each id gets its own cached instance.
                    case 2:
                    default:
                        control = new controlDochNastZiadny();
                        break;
                }
                // Initialised from DochManagement before caching, so IsChanged has a baseline to
                // compare against.
                control.InitControl(m_DochManag);
                m_DochSystemControls.Add(dochSystemID, control);
            }
            return control;
        }

        protected void ShowControlNastavenia(int dochSystemID)
        {
            int resizeToFit = 10;
            int titleSize = 20;
            controlDochNastZiadny control = GetControlForDochSystem(dochSystemID);
            Rectangle innerSize = boxNastavenia.ClientRectangle;
            control.Location = new Point(resizeToFit, titleSize);
            // Leaves a 10 px margin on the left, right and bottom and 20 px at the top for the
            // group title. For a 416×336 client area the panel is 396×306 at (10,20).
            control.Size = new Size(innerSize.Width - 2 * resizeToFit, innerSize.Height - resizeToFit - titleSize);
            control.ResizeMe();
            control.ShowControl();
            // Clear only detaches the previous panel; it stays cached for IsChanged, saving and
            // Dispose.
            boxNastavenia.Controls.Clear();
            boxNastavenia.Controls.Add(control);
        }

        /// <summary>
        /// Loads the stored window and method into the second tab. A code other than 1–3 leaves the
        /// designer default, Intervaly, checked.
        /// </summary>
        protected void FillTabDennyPrehlad()
        {
            timeDayFrom.Value = m_DochManag.m_DennyPrehlad_Start;
            timeDayTo.Value = m_DochManag.m_DennyPrehlad_End;
            try
            {
                switch (m_DochManag.m_TypVyhodnoteniaPritomnosti)
                {
                    case 3:
                        radioPritVyskyt.Checked = true;
                        break;
                    case 2:
                        radioPritPrvyPosl.Checked = true;
                        break;
                    case 1:
                        radioPritIntervaly.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch 
            {
            }
        }

		private string LoadGlobalSetting(string name)
		{
			return m_DochManag.LoadSetting(-5, name);
		}

        /// <summary>
        /// Writes under the same fixed id that LoadGlobalSetting reads from.
        /// </summary>
        private void SaveGlobalSetting(string name, string val)
        {
			m_DochManag.SaveSetting(-5, name, val);
        }
    }
}

/*
 * A dialog that either saves the rows currently selected in the main grid as a named, optionally
 * private selection in the Vyber table, or lets the user pick, delete or re-apply a previously
 * saved selection for the same table. The caller constructs it, calls Init, and shows it only if
 * Init returns true. The radio and combo handlers rebuild m_ids from either the grid or a stored
 * comma-separated ID string, and ShowVyber lists those IDs. Saving or marking stores the chosen
 * Vyber row in m_urobVyber and closes with OK. The caller then calls UrobVyber to select the
 * matching rows in the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using MainTools;

namespace agenda2
{
    public class frmVyber : Form
    {
        private System.Windows.Forms.RadioButton radioPredosle;
        private System.Windows.Forms.RadioButton radioNovy;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.LinkLabel linkPopis;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Label labelTabulka;
        private System.Windows.Forms.ListView listVyber;
        private MainForm m_Form;
        /// <summary>
        /// True while Init fills the controls, so that radio_CheckedChanged and
        /// comboPredosle_SelectedIndexChanged skip reloading IDs and the list during setup.
        /// </summary>
        private bool m_initializing;
        private string m_tabulka;
        /// <summary>
        /// Key column of m_tabulka, taken from column 2 of m_PohladyNames; used both to read IDs
        /// from grid rows and to filter the table by ID.
        /// </summary>
        private string m_stlpecID;
        private System.Windows.Forms.ComboBox comboPredosle;
        private System.Windows.Forms.TextBox textNovy;
        private System.Windows.Forms.Button btnNovyUlozit;
        private System.Windows.Forms.Button btnPredoslyOznacit;
        private System.Windows.Forms.CheckBox checkNovyTajny;
        /// <summary>
        /// Distinct row IDs of the current selection, in order; filled by IDckaZGridu or
        /// IDckaZComboBoxu.
        /// </summary>
        private ArrayList m_ids;
        private System.Windows.Forms.Button btnPredoslyVymazat;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Static, so it is shared by every instance; the next dialog preselects this selection in
        /// the combo. It stays 0 until a selection is saved or marked.
        /// </summary>
        public static int m_lastVyberID = 0;
        /// <summary>
        /// Selection to apply after the dialog closes with OK; while it is null, UrobVyber does
        /// nothing and returns false.
        /// </summary>
        private MainDataSet.VyberRow m_urobVyber = null;
        /// <summary>
        /// Cleared after a new selection is saved, because the save already shows its own message,
        /// so UrobVyber then skips its summary.
        /// </summary>
        private bool m_urobVyberMessage = true;

        /// <summary>
        /// aForm supplies the data manager, data set, user rights and grid used by every other
        /// method; Init must run before the dialog is shown.
        /// </summary>
        public frmVyber(MainForm aForm) 
        {
            m_Form = aForm;

            InitializeComponent();

            this.BackColor = AgendaDialog.FarbaDialogBackground;
            btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            btnNovyUlozit.BackColor = AgendaDialog.FarbaDialogButton;
            btnPredoslyOznacit.BackColor = AgendaDialog.FarbaDialogButton;
            btnPredoslyVymazat.BackColor = AgendaDialog.FarbaDialogButton;
        }

        /// <summary>
        /// Returns false, and the dialog should not be shown, when the current view table is not
        /// listed in m_PohladyNames, or when there are neither visible saved selections nor
        /// selected grid records.
        /// </summary>
        public bool Init() 
        {
            m_initializing = true;

            // Refreshes the Vyber table before it is read below.
            m_Form.m_DataManag.FillSimple("Vyber");

            m_tabulka = m_Form.m_CurrentViewTable;

            bool found = false;
            // Each row of m_PohladyNames holds the table name in column 1, its ID column in column
            // 2 and a display name in column 3.
            for (int i = 0; i < m_Form.m_DataDef.m_PohladyNames.GetLength(0); i++)
            {
                if (m_Form.m_DataDef.m_PohladyNames[i, 1] == m_tabulka) 
                {
                    m_stlpecID = m_Form.m_DataDef.m_PohladyNames[i, 2];
                    labelTabulka.Text = "Tabuľka: " + m_Form.m_DataDef.m_PohladyNames[i, 3];
                    found = true;
                    break;
                }
            }
            if (!found) 
            {
                return false;
            }

            //naplnenie comboboxu s predoslymi
            int userID = m_Form.m_UserRights.GetUserID();
            // Saved selections for this table, ordered by p_vznik.
            System.Data.DataRow[] drows = m_Form.GetDataSet().Vyber.Select("p_tabulka='"+m_tabulka+"'","p_vznik");
            int comboIndex = 0;
            foreach (System.Data.DataRow dr in drows)
            {
                MainDataSet.VyberRow row = (MainDataSet.VyberRow) dr;
                // Shows the user's own selections plus those whose p_tajne is not "1", so other
                // users' private selections stay hidden.
                if ((row.p_user == userID)||(row["p_tajne"].ToString() != "1")) 
                {
                    // The index is read before Add, so it equals the position the item is about to
                    // take; if the match is the third item listed, Count is 2 and comboIndex
                    // becomes 2.
                    if (row.VyberID == m_lastVyberID) comboIndex = this.comboPredosle.Items.Count;
                    comboPredosle.Items.Add(new ComboItem(row.VyberID, row["p_nazov"].ToString()));
                }
            }
            if (comboPredosle.Items.Count > 0)
            {
                // This raises SelectedIndexChanged, but the handler returns early because
                // m_initializing is still true.
                this.comboPredosle.SelectedIndex = comboIndex;
            }
            else 
            {
                radioPredosle.Enabled = false;
            }

            //naplnenie listu s vyberom z gridu
            IDckaZGridu();
            
            // With no record rows selected in the grid, a new selection cannot be created.
            if (m_ids.Count == 0) 
            {
                radioNovy.Enabled = false;
            }
            
            // Cleared before a radio is checked, so the Checked change below runs
            // radio_CheckedChanged fully, which loads m_ids and fills the list.
            m_initializing = false;

            if (!radioNovy.Enabled) 
            {
                if (!radioPredosle.Enabled) 
                {
                    evberaMessageBox.Show("Nemáte vybrané žiadne položky, nemožno vytvoriť výber.",
                        "evbeRa Agenda - Oznam",MessageBoxIcon.Information);
                    return false;
                }
                else 
                {
                    radioPredosle.Checked = true;
                }
            }
            else
            {
                // The new option is chosen when no saved selections exist or more than one grid
                // row is selected. For example, one selected row and three saved selections lead
                // to the previous option.
                if ((!radioPredosle.Enabled)||(m_ids.Count > 1)) 
                {
                    radioNovy.Checked = true;
                }
                else 
                {
                    radioPredosle.Checked = true;
                }
            }

            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Detaches the link handler before the designer components are disposed.
                linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);

                if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVyber));
            this.radioPredosle = new System.Windows.Forms.RadioButton();
            this.radioNovy = new System.Windows.Forms.RadioButton();
            this.comboPredosle = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listVyber = new System.Windows.Forms.ListView();
            this.textNovy = new System.Windows.Forms.TextBox();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.labelTabulka = new System.Windows.Forms.Label();
            this.btnNovyUlozit = new System.Windows.Forms.Button();
            this.btnPredoslyOznacit = new System.Windows.Forms.Button();
            this.checkNovyTajny = new System.Windows.Forms.CheckBox();
            this.btnPredoslyVymazat = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioPredosle
            // 
            this.radioPredosle.Location = new System.Drawing.Point(32, 16);
            this.radioPredosle.Name = "radioPredosle";
            this.radioPredosle.Size = new System.Drawing.Size(216, 16);
            this.radioPredosle.TabIndex = 0;
            this.radioPredosle.Text = "Použiť niektorý z predošlých výberov";
            this.radioPredosle.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioNovy
            // 
            this.radioNovy.Location = new System.Drawing.Point(32, 104);
            this.radioNovy.Name = "radioNovy";
            this.radioNovy.Size = new System.Drawing.Size(216, 16);
            this.radioNovy.TabIndex = 1;
            this.radioNovy.Text = "Vytvoriť a zapamätať nový výber";
            this.radioNovy.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // comboPredosle
            // 
            this.comboPredosle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.comboPredosle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPredosle.Location = new System.Drawing.Point(16, 19);
            this.comboPredosle.Name = "comboPredosle";
            this.comboPredosle.Size = new System.Drawing.Size(528, 21);
            this.comboPredosle.TabIndex = 2;
            this.comboPredosle.SelectedIndexChanged += new System.EventHandler(this.comboPredosle_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(504, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Zavrieť";
            this.btnCancel.Visible = false;
            // 
            // listVyber
            // 
            this.listVyber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.listVyber.Location = new System.Drawing.Point(16, 216);
            this.listVyber.MultiSelect = false;
            this.listVyber.Name = "listVyber";
            this.listVyber.Size = new System.Drawing.Size(560, 136);
            this.listVyber.TabIndex = 4;
            this.listVyber.View = System.Windows.Forms.View.List;
            // 
            // textNovy
            // 
            this.textNovy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.textNovy.Location = new System.Drawing.Point(16, 19);
            this.textNovy.Name = "textNovy";
            this.textNovy.Size = new System.Drawing.Size(528, 20);
            this.textNovy.TabIndex = 5;
            this.textNovy.Text = "";
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(520, 192);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 45;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // labelTabulka
            // 
            this.labelTabulka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.labelTabulka.Location = new System.Drawing.Point(24, 192);
            this.labelTabulka.Name = "labelTabulka";
            this.labelTabulka.Size = new System.Drawing.Size(232, 23);
            this.labelTabulka.TabIndex = 46;
            this.labelTabulka.Text = "Tabuľka";
            this.labelTabulka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNovyUlozit
            // 
            this.btnNovyUlozit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNovyUlozit.Location = new System.Drawing.Point(368, 48);
            this.btnNovyUlozit.Name = "btnNovyUlozit";
            this.btnNovyUlozit.Size = new System.Drawing.Size(176, 23);
            this.btnNovyUlozit.TabIndex = 47;
            this.btnNovyUlozit.Text = "Uložiť nový výber";
            this.btnNovyUlozit.Click += new System.EventHandler(this.btnNovyUlozit_Click);
            // 
            // btnPredoslyOznacit
            // 
            this.btnPredoslyOznacit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPredoslyOznacit.Location = new System.Drawing.Point(184, 48);
            this.btnPredoslyOznacit.Name = "btnPredoslyOznacit";
            this.btnPredoslyOznacit.Size = new System.Drawing.Size(176, 23);
            this.btnPredoslyOznacit.TabIndex = 48;
            this.btnPredoslyOznacit.Text = "Označiť výber v tabuľke";
            this.btnPredoslyOznacit.Click += new System.EventHandler(this.btnPredoslyOznacit_Click);
            // 
            // checkNovyTajny
            // 
            this.checkNovyTajny.Checked = true;
            this.checkNovyTajny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkNovyTajny.Location = new System.Drawing.Point(24, 48);
            this.checkNovyTajny.Name = "checkNovyTajny";
            this.checkNovyTajny.Size = new System.Drawing.Size(304, 24);
            this.checkNovyTajny.TabIndex = 49;
            this.checkNovyTajny.Text = "Tajný výber (nezobrazuje sa ostatným používateľom)";
            // 
            // btnPredoslyVymazat
            // 
            this.btnPredoslyVymazat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPredoslyVymazat.Location = new System.Drawing.Point(368, 48);
            this.btnPredoslyVymazat.Name = "btnPredoslyVymazat";
            this.btnPredoslyVymazat.Size = new System.Drawing.Size(176, 23);
            this.btnPredoslyVymazat.TabIndex = 50;
            this.btnPredoslyVymazat.Text = "Vymazať zo zoznamu výberov";
            this.btnPredoslyVymazat.Click += new System.EventHandler(this.btnPredoslyVymazat_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.comboPredosle,
                                                                                    this.btnPredoslyVymazat,
                                                                                    this.btnPredoslyOznacit});
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 80);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "          .";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.btnNovyUlozit,
                                                                                    this.textNovy,
                                                                                    this.checkNovyTajny});
            this.groupBox2.Location = new System.Drawing.Point(16, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 80);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "          .";
            // 
            // frmVyber
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btnCancel,
                                                                          this.radioNovy,
                                                                          this.groupBox2,
                                                                          this.radioPredosle,
                                                                          this.groupBox1,
                                                                          this.labelTabulka,
                                                                          this.linkPopis,
                                                                          this.listVyber});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 350);
            this.Name = "frmVyber";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Výber položiek zoznamu";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Walks the grid's selected items and skips non-record rows such as group headers. The
        /// hashtable drops duplicate IDs while keeping first-seen order. The key column must hold
        /// an int, otherwise the cast throws.
        /// </summary>
        private void IDckaZGridu() 
        {
            m_ids = new ArrayList();
            Hashtable hash = new Hashtable();
            foreach (Janus.Windows.GridEX.GridEXSelectedItem rr in m_Form.GetMainGrid().SelectedItems)
            {
                if (rr.RowType != Janus.Windows.GridEX.RowType.Record) continue;
                GridEXRow r = rr.GetRow();
                System.Data.DataRowView drv = (System.Data.DataRowView) r.DataRow;
                int id = (int) drv.Row[m_stlpecID];
                if (!hash.ContainsKey(id)) 
                {
                    hash.Add(id,true);
                    m_ids.Add(id);
                }
            }
        }


        /// <summary>
        /// Requires a selected combo item. Splits the stored p_ids on commas, so "5,12,7" gives [5,
        /// 12, 7]; a part that is not a number makes Int32.Parse throw.
        /// </summary>
        private void IDckaZComboBoxu()
        {
            ComboItem item = (ComboItem) this.comboPredosle.SelectedItem;
            int vyberID = item.m_Value;
            MainDataSet.VyberRow vyberRow = m_Form.GetDataSet().Vyber.FindByVyberID(vyberID);
            m_ids = new ArrayList();
            string sids = vyberRow.p_ids;
            string[] sids2 = sids.Split(new char[]{','});
            foreach (string s in sids2)
            {
                int id = Int32.Parse(s);
                m_ids.Add(id);
            }
        }


        /// <summary>
        /// Looks up each ID in m_tabulka by its key column and lists that row's description. It
        /// falls back to "(id)" when the row is missing or the description is empty, so ID 42 shows
        /// as "(42)". The label then shows the item count for the table.
        /// </summary>
        private void ShowVyber()
        {
            listVyber.Items.Clear();

            foreach (int id in m_ids)
            {
                System.Data.DataRow[] drows = m_Form.GetDataSet().Tables[m_tabulka].Select(m_stlpecID+"="+id);
                string text = "";
                if (drows != null && drows.Length >= 1)
                {
                    text = Tools.GetRowPopis(m_Form,m_tabulka,drows[0]);
                }

                if (text == "") 
                {
                    text = "(" + id + ")";
                }
                listVyber.Items.Add(text);
            }

            labelTabulka.Text = HromadnyPrikaz.TextOznacenychPoloziek(m_tabulka,listVyber.Items.Count);


        }

        #region event-handlers

        private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Tools.UkazStrankuPomocSkolyOrg(854);
        }

        /// <summary>
        /// Both radios share this handler, and it fires for the one that unchecks as well as the
        /// one that checks. It always updates which controls are enabled, and it reloads IDs and
        /// the list only after Init.
        /// </summary>
        private void radio_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboPredosle.Enabled = this.radioPredosle.Checked;
            this.btnPredoslyOznacit.Enabled = this.radioPredosle.Checked;
            this.btnPredoslyVymazat.Enabled = this.radioPredosle.Checked;
            this.textNovy.Enabled = this.radioNovy.Checked;
            this.btnNovyUlozit.Enabled = this.radioNovy.Checked;
            this.checkNovyTajny.Enabled = this.radioNovy.Checked;
            if (this.m_initializing) return;
            if (this.radioNovy.Checked) 
            {
                IDckaZGridu();
            }
            else if (this.radioPredosle.Checked) 
            {
                IDckaZComboBoxu();
            }
            ShowVyber();
        }

        /// <summary>
        /// Needs at least one ID and a non-blank name; with a single ID, any answer other than Yes
        /// cancels the save.
        /// </summary>
        private void btnNovyUlozit_Click(object sender, System.EventArgs e)
        {
            if (this.m_ids.Count <= 0) return;
            if (this.textNovy.Text.Trim().Length == 0) 
            {
                evberaMessageBox.Show(this,"Najskôr si pomenujte svoj výber, aby ste sa k nemu vedeli neskôr jednoducho vrátiť.", 
                    "evbeRa Agenda - Oznam",MessageBoxIcon.Information);
                this.textNovy.Focus();
                return;
            }

            if (m_ids.Count == 1) 
            {
                if (evberaMessageBox.Show(this, "Vo výbere máte iba jednu položku. Má sa tento výber napriek tomu uložiť?",
                    "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }

            // Joins the IDs in order, so [5, 12, 7] becomes "5,12,7", the format that
            // IDckaZComboBoxu and UrobVyber split.
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (int id in m_ids)
            {
                if (s.Length != 0) s.Append(",");
                s.Append(id.ToString());
            }

            MainDataSet.VyberRow row = this.m_Form.GetDataSet().Vyber.NewVyberRow();
            // The key comes from the data manager, and Update below writes the row at once, before
            // the dialog closes.
            row.VyberID = m_Form.m_DataManag.GetNewID();
            row.p_vznik = Tools.DateTimeDB(DateTime.Now);
            row.p_user = m_Form.m_UserRights.GetUserID();
            row.p_tabulka = m_tabulka;
            row.p_nazov = this.textNovy.Text.Trim();
            row.p_tajne = this.checkNovyTajny.Checked?1:0;
            row.p_ids = s.ToString();

            this.m_Form.GetDataSet().Vyber.AddVyberRow(row);
            this.m_Form.m_DataManag.Update("Vyber");

            // Makes the new selection the default for the next dialog and the one UrobVyber
            // applies, without its extra message.
            m_lastVyberID = row.VyberID;
            this.m_urobVyber = row;
            this.m_urobVyberMessage = false;

            string mess = "Výber bol uložený pod menom: \"" + row.p_nazov + "\".";
            mess += "\n\nPod týmto menom si ho môžete kedykoľvek obnoviť.";
            if (this.checkNovyTajny.Checked) 
            {
                mess += "\n(Výber nebude prístupný iným používateľom.)";
            }
            evberaMessageBox.Show(this, mess, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Ignored during Init; afterwards, it reloads m_ids and the list for the newly chosen
        /// saved selection.
        /// </summary>
        private void comboPredosle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.m_initializing) return;
            IDckaZComboBoxu();
            this.ShowVyber();
        }

        /// <summary>
        /// Does nothing without a combo selection. Otherwise it remembers the chosen selection as
        /// the default and closes with OK so the caller can apply it through UrobVyber.
        /// </summary>
        private void btnPredoslyOznacit_Click(object sender, System.EventArgs e)
        {
            if (this.comboPredosle.SelectedIndex < 0) return;
            m_lastVyberID = (int) ((ComboItem) comboPredosle.SelectedItem).m_Value;
            MainDataSet.VyberRow row = this.m_Form.GetDataSet().Vyber.FindByVyberID(m_lastVyberID);
            this.m_urobVyber = row;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Expands groups so that record rows get row indices, then maps each ID to its first row
        /// index in the grid. It clears the grid selection, selects the stored IDs that are present
        /// and makes the first one found the current row. It returns true even if none of the IDs
        /// is found.
        /// </summary>
        public bool UrobVyber() 
        {
            if (this.m_urobVyber == null) return false;

            string s = this.m_urobVyber.p_ids;
            string[] ids = s.Split(new char[]{','});
            this.m_Form.GetMainGrid().ExpandGroups();
            int rowsCount = this.m_Form.GetMainGrid().RowCount;
            Hashtable hash = new Hashtable();
            for (int i=0; i<rowsCount; i++) 
            {
                GridEXRow r = this.m_Form.GetMainGrid().GetRow(i);
                if (r.RowType != Janus.Windows.GridEX.RowType.Record) continue;
                System.Data.DataRowView drv = (System.Data.DataRowView) r.DataRow;
                int id = (int) drv.Row[m_stlpecID];
                if (!hash.ContainsKey(id)) 
                {
                    hash.Add(id,i);
                }
            }

            this.m_Form.GetMainGrid().SelectedItems.Clear();
            int selectedCount = 0;
            int selectedLine = -1;
            foreach (string idstring in ids) 
            {
                int id = Int32.Parse(idstring);
                if (hash.ContainsKey(id)) 
                {
                    int r = (int) hash[id];
                    this.m_Form.GetMainGrid().SelectedItems.Add(r);
                    if (selectedLine == -1) 
                    {
                        selectedLine = r;
                        this.m_Form.GetMainGrid().Row = selectedLine;
                    }
                    selectedCount++;
                }
            }
            this.m_Form.GetMainGrid().Focus();

            if (this.m_urobVyberMessage) 
            {
                string mess = "Výber: \"" + this.m_urobVyber.p_nazov + "\".";
                mess += ("\n" + HromadnyPrikaz.TextOznacenychPoloziek(m_tabulka,selectedCount));
                // The count text may end with a colon, which is replaced by a period here.
                if (mess.EndsWith(":")) mess = mess.Substring(0,mess.Length-1) + ".";
                // Reports stored IDs that are not in the grid; with 5 stored and 3 found, it adds
                // 2.
                if (ids.Length > selectedCount) 
                {
                    mess += "\nPočet položiek, ktoré nie sú v zobrazenej tabuľke: " + (ids.Length-selectedCount) + ".";
                }
                evberaMessageBox.Show(this.m_Form, mess, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
            }

            return true;
        }

        /// <summary>
        /// Only the selection's owner, or a user whose ID is -1, may delete it, and only after
        /// answering Yes. The row is deleted and written at once.
        /// </summary>
        private void btnPredoslyVymazat_Click(object sender, System.EventArgs e)
        {
            if (this.comboPredosle.SelectedIndex < 0) return;

            ComboItem item = (ComboItem) this.comboPredosle.SelectedItem;
            int vyberID = item.m_Value;
            MainDataSet.VyberRow vyberRow = m_Form.GetDataSet().Vyber.FindByVyberID(vyberID);
            if (vyberRow.p_user != m_Form.m_UserRights.GetUserID() && m_Form.m_UserRights.GetUserID() != -1)
            {
                evberaMessageBox.Show(this, "Tento výber nemôžete vymazať, pretože ho vytvoril iný používateľ.",
                    "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
                return;
            }

            if (System.Windows.Forms.DialogResult.Yes != 
                evberaMessageBox.Show(this, "Naozaj chcete vymazať tento výber položiek?", "evbeRa Agenda - Otázka",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) return;

            vyberRow.Delete();
            m_Form.m_DataManag.Update("Vyber");

            // The selected item is removed by its index before the selection changes.
            this.comboPredosle.Items.RemoveAt(this.comboPredosle.SelectedIndex);

            // With no saved selections left, the dialog switches to the new option, which reloads
            // the list from the grid, and disables the previous option.
            if (this.comboPredosle.Items.Count == 0) 
            {
                this.radioNovy.Checked = true;
                this.radioPredosle.Enabled = false;
            } 
            else 
            {
                // Selecting index 0 raises SelectedIndexChanged, which reloads the list. If the
                // deleted selection was the remembered default, the first remaining one takes its
                // place.
                this.comboPredosle.SelectedIndex = 0;
                if (vyberID == m_lastVyberID) 
                {
                    m_lastVyberID = (int) ((ComboItem) comboPredosle.Items[0]).m_Value;
                }
            }
        }




        #endregion
		
    }
}

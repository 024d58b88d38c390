/*
 * Shows the client computers registered against the shared database and lets an administrator
 * block them from it or allow them back. The constructor sets colours and columns, loads teachers
 * when the database is available, and fills the list. UpdateZoznamKlientov is the single refresh
 * path: it reads the block state and client list from MultiUser, builds one row per client and
 * writes the status and timestamp labels. Both disconnect buttons share one handler that uses the
 * sender to choose its text and action, writes through an Odstavka object with UlozSubor, and then
 * refreshes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;

namespace agenda2
{
    public class frmZoznamKlientov : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView listKlienti;
        private System.Windows.Forms.Label labelPopis;
        private System.ComponentModel.Container components;
        private MainForm m_Form;
        private System.Windows.Forms.Button btnAktualizovat;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// When true, the teacher table is loaded and client user IDs are resolved through it; when
        /// false, the name stored with the client record is shown instead.
        /// </summary>
        private bool m_bUzZijeDatabaza;
        /// <summary>
        /// Extra status line shown under the list when it loads. It is set only by
        /// ChcemKonvertovatDatabazu.
        /// </summary>
        private String m_message;
        private System.Windows.Forms.Label labelPlatnost;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private System.Windows.Forms.Button btnOdpojit;
        private System.Windows.Forms.Button btnOdpojitVybranych;
        private System.Windows.Forms.Button btnPripojit;
        /// <summary>
        /// Chooses ZoznamZaregistrovanychAktivnych over ZoznamZaregistrovanych. It starts false,
        /// and only ChcemKonvertovatDatabazu sets it.
        /// </summary>
        private bool m_bUkazovatIbaAktivnych;

        public frmZoznamKlientov(MainForm aForm, bool uzZijeDatabaza)
        {
            m_Form = aForm;
            m_bUzZijeDatabaza = uzZijeDatabaza;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            btnAktualizovat.BackColor = AgendaDialog.FarbaDialogButton;
            btnOdpojit.BackColor = AgendaDialog.FarbaDialogButton;
            btnPripojit.BackColor = AgendaDialog.FarbaDialogButton;
            btnOdpojitVybranych.BackColor = AgendaDialog.FarbaDialogButton;
            btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            this.BackColor = AgendaDialog.FarbaDialogBackground;

            listKlienti.Clear();
            listKlienti.Columns.Add("Čas", 100, HorizontalAlignment.Left);
            listKlienti.Columns.Add("Počítač", 110, HorizontalAlignment.Left);
            listKlienti.Columns.Add("Používateľ", 170, HorizontalAlignment.Left);

            // Teachers must be loaded before the first refresh, because each row looks up its user
            // with FindByUcitelID.
            if (m_bUzZijeDatabaza)
            {
                m_Form.m_DataManag.FillUcitelia();
            }

            UpdateZoznamKlientov();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZoznamKlientov));
            this.listKlienti = new System.Windows.Forms.ListView();
            this.labelPopis = new System.Windows.Forms.Label();
            this.btnAktualizovat = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelPlatnost = new System.Windows.Forms.Label();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.btnOdpojit = new System.Windows.Forms.Button();
            this.btnOdpojitVybranych = new System.Windows.Forms.Button();
            this.btnPripojit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listKlienti
            // 
            this.listKlienti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listKlienti.CheckBoxes = true;
            this.listKlienti.FullRowSelect = true;
            this.listKlienti.Location = new System.Drawing.Point(16, 64);
            this.listKlienti.MultiSelect = false;
            this.listKlienti.Name = "listKlienti";
            this.listKlienti.Size = new System.Drawing.Size(496, 217);
            this.listKlienti.TabIndex = 27;
            this.listKlienti.UseCompatibleStateImageBehavior = false;
            this.listKlienti.View = System.Windows.Forms.View.Details;
            this.listKlienti.Visible = false;
            this.listKlienti.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listKlienti_ItemChecked);
            // 
            // labelPopis
            // 
            this.labelPopis.Location = new System.Drawing.Point(16, 13);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(496, 44);
            this.labelPopis.TabIndex = 28;
            // 
            // btnAktualizovat
            // 
            this.btnAktualizovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAktualizovat.Location = new System.Drawing.Point(274, 344);
            this.btnAktualizovat.Name = "btnAktualizovat";
            this.btnAktualizovat.Size = new System.Drawing.Size(160, 23);
            this.btnAktualizovat.TabIndex = 29;
            this.btnAktualizovat.Text = "&Aktualizovať zoznam";
            this.btnAktualizovat.Click += new System.EventHandler(this.btnAktualizovat_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(440, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "&Zavrieť";
            // 
            // labelPlatnost
            // 
            this.labelPlatnost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPlatnost.Location = new System.Drawing.Point(16, 290);
            this.labelPlatnost.Name = "labelPlatnost";
            this.labelPlatnost.Size = new System.Drawing.Size(496, 24);
            this.labelPlatnost.TabIndex = 31;
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(16, 349);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 32;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // btnOdpojit
            // 
            this.btnOdpojit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdpojit.Location = new System.Drawing.Point(108, 344);
            this.btnOdpojit.Name = "btnOdpojit";
            this.btnOdpojit.Size = new System.Drawing.Size(160, 23);
            this.btnOdpojit.TabIndex = 33;
            this.btnOdpojit.Text = "&Odpojiť všetkých klientov";
            this.btnOdpojit.Click += new System.EventHandler(this.btnOdpojit_Click);
            // 
            // btnOdpojitVybranych
            // 
            this.btnOdpojitVybranych.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdpojitVybranych.Location = new System.Drawing.Point(108, 317);
            this.btnOdpojitVybranych.Name = "btnOdpojitVybranych";
            this.btnOdpojitVybranych.Size = new System.Drawing.Size(160, 23);
            this.btnOdpojitVybranych.TabIndex = 34;
            this.btnOdpojitVybranych.Text = "&Odpojiť vybraných klientov";
            this.btnOdpojitVybranych.Visible = false;
            this.btnOdpojitVybranych.Click += new System.EventHandler(this.btnOdpojit_Click);
            // 
            // btnPripojit
            // 
            this.btnPripojit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPripojit.Location = new System.Drawing.Point(274, 317);
            this.btnPripojit.Name = "btnPripojit";
            this.btnPripojit.Size = new System.Drawing.Size(160, 23);
            this.btnPripojit.TabIndex = 35;
            this.btnPripojit.Text = "&Umožniť pripojenie klientov";
            this.btnPripojit.Visible = false;
            this.btnPripojit.Click += new System.EventHandler(this.btnPripojit_Click);
            // 
            // frmZoznamKlientov
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(528, 376);
            this.Controls.Add(this.btnPripojit);
            this.Controls.Add(this.btnOdpojitVybranych);
            this.Controls.Add(this.btnOdpojit);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.labelPlatnost);
            this.Controls.Add(this.btnAktualizovat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelPopis);
            this.Controls.Add(this.listKlienti);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmZoznamKlientov";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zoznam klientov";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void UpdateZoznamKlientov()
        {
            Odstavka odstavka = MultiUser.GetOdstavkaInfo();
            // The reconnect button appears only while Odstavka reports blocked stations, and every
            // refresh recomputes this.
            btnPripojit.Visible = odstavka.ExistujuOdstaveni();

            listKlienti.Items.Clear();
            // A null result means the client data could not be read. It is handled below by hiding
            // the list.
            List<DatabazovyKlient> zoznam = m_bUkazovatIbaAktivnych ? MultiUser.ZoznamZaregistrovanychAktivnych() : MultiUser.ZoznamZaregistrovanych();
            String poz = "";
            if (odstavka.ExistujuOdstaveni())
            {
                poz = "Niektoré klientske stanice majú zamedzený prístup k databáze.";
            }
            // On failure, the outage notice, if any, is joined by a line break to the failure
            // line. m_message and the computer count are not shown in this case.
            if (zoznam == null)
            {
                listKlienti.Visible = false;
                if (poz != "")
                {
                    poz += "\r\n";
                }
                poz += "Nepodarilo sa zistiť údaje o prihlásených klientských počítačoch evbeRaAgendy.";
            }
            else
            {
                listKlienti.BeginUpdate();
                foreach (DatabazovyKlient kli in zoznam)
                {
                    // The first column is the client's date and time, each formatted by DataProp
                    // and joined by a space.
                    String rr = DataProp.GetDatumPropertyValue(kli.m_cas, "datum");
                    rr = rr + " " + DataProp.GetDatumPropertyValue(kli.m_cas, "cas");
                    ListViewItem lItem = listKlienti.Items.Add(rr);
                    lItem.SubItems.Add(kli.m_pocitac);
                    String ucitel = "neprihlásený";
                    // User column precedence: ID -1 shows "Administrátor". Otherwise, with the
                    // database loaded, the found teacher's full name or "nenájdený" is shown.
                    // Without it, the stored name or "neevidovaný" is shown.
                    if (kli.m_pouzivatel == -1)
                    {
                        ucitel = "Administrátor";
                    }
                    else if (m_bUzZijeDatabaza)
                    {
                        MainDataSet.UcitelRow uc = m_Form.GetDataSet().Ucitel.FindByUcitelID(kli.m_pouzivatel);
                        if (uc == null)
                        {
                            ucitel = "nenájdený";
                        }
                        else
                        {
                            ucitel = m_Form.m_DataFormat.GetUcitelNameTitulyFull(uc);
                        }
                    }
                    else
                    {
                        if (kli.m_pouzivatelMeno != "")
                        {
                            ucitel = kli.m_pouzivatelMeno;
                        }
                        else
                        {
                            ucitel = "neevidovaný";
                        }
                    }
                    lItem.SubItems.Add(ucitel);
                    // The client object is kept in Tag so the disconnect-selected action can read
                    // its m_pocitac.
                    lItem.Tag = kli;
                }
                listKlienti.EndUpdate();

                // Status lines are joined with CRLF in this order: outage notice, m_message,
                // count. For example, an outage, no message and 3 clients give "...prístup k
                // databáze." followed by "Prihlásených počítačov: 3".
                if ((m_message != null) && (m_message != ""))
                {
                    if (poz != "") poz += "\r\n";
                    poz += m_message;
                }
                if (poz != "") poz += "\r\n";
                poz += "Prihlásených počítačov: " + listKlienti.Items.Count;
                listKlienti.Visible = true;

            }
            labelPopis.Text = poz;
            // Records when the list was last refreshed, formatted by DataProp.
            labelPlatnost.Text = "Platnosť k: " + DataProp.GetDatumPropertyValue(DateTime.Now, "cas_His");
        }

        private void btnAktualizovat_Click(object sender, System.EventArgs e)
        {
            m_Form.BeginWaitCursor();
            UpdateZoznamKlientov();
            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// Switches to active clients only, adds the conversion notice and refreshes at once, so
        /// later refreshes keep both settings.
        /// </summary>
        public void ChcemKonvertovatDatabazu()
        {
            m_bUkazovatIbaAktivnych = true;
            m_message = "Aby mohla prebehnúť konverzia databázy, môže byť prihlásený iba jeden počítač.";
            UpdateZoznamKlientov();
        }

        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1415);
        }

        /// <summary>
        /// Registration and admin rights are checked before any question is shown. The handler
        /// serves both disconnect buttons and uses the sender to choose its message and action.
        /// </summary>
        private void btnOdpojit_Click(object sender, System.EventArgs e)
        {
            if (!m_Form.CheckRegistrationAndAdmin(2011, this))
            {
                return;
            }

            String msg = "";
            if (sender == btnOdpojitVybranych)
            {
                msg = "Odpojením vybraných počítačov zabezpečíte, že nebudú môcť pristupovať do centrálnej databázy programu evbeRaAgenda. " +
                      "Program evbeRaAgenda teda až po zrušenie tohto odpojenia nebude možné na vybraných počítačoch spustiť.";
            }
            else if (sender == btnOdpojit)
            {
                msg = "Odpojením všetkých počítačov zabezpečíte, že nebudú môcť pristupovať do centrálnej databázy programu evbeRaAgenda. " +
                      "Program evbeRaAgenda teda až po zrušenie tohto odpojenia nebude možné spustiť na všetkých počítačoch okrem tohto.";
            }
            msg += "\r\n\r\nMá sa pokračovať?";

            DialogResult dr = evberaMessageBox.Show(this, msg, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Any answer other than Yes, including No, Cancel or closing the box, returns without
            // changing the block state.
            if (dr != DialogResult.Yes)
            {
                return;
            }

            Odstavka odstavka = MultiUser.GetOdstavkaInfo();
            if (sender == btnOdpojitVybranych)
            {
                // Each checked row's computer name is passed to Odstav, and the file is saved once
                // after the loop. If no rows are checked, the save writes the state unchanged.
                foreach (ListViewItem lItem in listKlienti.Items)
                {
                    if (lItem.Checked)
                    {
                        odstavka.Odstav(((DatabazovyKlient)lItem.Tag).m_pocitac);
                    }
                }
                odstavka.UlozSubor();
            }
            else if (sender == btnOdpojit)
            {
                // The all-clients button passes "*" instead of a computer name, then saves.
                odstavka.Odstav("*");
                odstavka.UlozSubor();
            }

            UpdateZoznamKlientov();
        }

        /// <summary>
        /// This handler only ever shows the disconnect-selected button. Unchecking items or
        /// refreshing the list does not hide it again.
        /// </summary>
        private void listKlienti_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                btnOdpojitVybranych.Visible = true;
            }
        }

        /// <summary>
        /// Needs only admin rights. Reset clears the block state, which is then saved, and the
        /// refresh hides the reconnect button once ExistujuOdstaveni reports none.
        /// </summary>
        private void btnPripojit_Click(object sender, EventArgs e)
        {
            if (!m_Form.CheckAdmin(this))
            {
                return;
            }

            Odstavka odstavka = MultiUser.GetOdstavkaInfo();
            odstavka.Reset();
            odstavka.UlozSubor();

            UpdateZoznamKlientov();
        }
    }
}

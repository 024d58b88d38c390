/*
 * Provides an edit dialog for one department record, working on the inherited m_DataRow through
 * the AgendaDialog overrides. SetBindings fills the teacher combo once, binds the name,
 * abbreviation and teacher fields, and then rebuilds a summary text. The summary lists subjects
 * whose OddelenieID points at this record, and students who have at least one main subject in such
 * a subject. SetIDs assigns a fresh OddelenieID, and ValidateControlsEx refuses an empty name.
 * Pressing Delete in the combo clears the teacher link directly in the row.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;

namespace agenda2
{
    public class frmOddelenie : AgendaDialog
	{
        private System.Windows.Forms.Label labelNazov;
        private System.Windows.Forms.Label labelSkratka;
        private System.Windows.Forms.TextBox editNazov;
        private System.Windows.Forms.Button btnOKAndNew;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.TextBox editSkratka;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private DevComponents.DotNetBar.LabelX labelStatistika;
        private Label labelVeduci;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboVeduci;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public frmOddelenie(MainForm aForm)
		{
            // Required designer support

            InitializeComponent();

            m_Form = aForm;
            m_strTable = "Oddelenie";				

			CancelButton = btnCancel;

			// Escape always maps to Cancel, but Enter confirms only when m_bEnterAccepts is set.
			if (m_bEnterAccepts)
				AcceptButton = btnOK;
            ApplyAgendaDialogStyle();
            AgendaDialog.Panelize(this);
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
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOddelenie));
            Janus.Windows.GridEX.GridEXLayout comboVeduci_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.labelNazov = new System.Windows.Forms.Label();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.editSkratka = new System.Windows.Forms.TextBox();
            this.labelSkratka = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.labelStatistika = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.labelVeduci = new System.Windows.Forms.Label();
            this.comboVeduci = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            ((System.ComponentModel.ISupportInitialize)(this.comboVeduci)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNazov
            // 
            this.labelNazov.BackColor = System.Drawing.Color.Transparent;
            this.labelNazov.Location = new System.Drawing.Point(12, 20);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(65, 16);
            this.labelNazov.TabIndex = 1;
            this.labelNazov.Text = "Názov:";
            // 
            // editNazov
            // 
            this.editNazov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editNazov.Location = new System.Drawing.Point(87, 17);
            this.editNazov.Name = "editNazov";
            this.editNazov.Size = new System.Drawing.Size(444, 20);
            this.editNazov.TabIndex = 2;
            // 
            // editSkratka
            // 
            this.editSkratka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editSkratka.Location = new System.Drawing.Point(87, 43);
            this.editSkratka.MaxLength = 30;
            this.editSkratka.Name = "editSkratka";
            this.editSkratka.Size = new System.Drawing.Size(109, 20);
            this.editSkratka.TabIndex = 4;
            // 
            // labelSkratka
            // 
            this.labelSkratka.BackColor = System.Drawing.Color.Transparent;
            this.labelSkratka.Location = new System.Drawing.Point(12, 46);
            this.labelSkratka.Name = "labelSkratka";
            this.labelSkratka.Size = new System.Drawing.Size(65, 16);
            this.labelSkratka.TabIndex = 3;
            this.labelSkratka.Text = "Skratka:";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(236, 223);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 21;
            this.btnNext.Text = "Ď&alšie";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(132, 223);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 20;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.BackColor = System.Drawing.Color.Transparent;
            this.linkPomoc.Location = new System.Drawing.Point(485, 46);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 5;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // labelStatistika
            // 
            this.labelStatistika.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatistika.BackColor = System.Drawing.Color.Transparent;
            this.labelStatistika.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStatistika.Location = new System.Drawing.Point(15, 115);
            this.labelStatistika.Name = "labelStatistika";
            this.labelStatistika.Size = new System.Drawing.Size(516, 102);
            this.labelStatistika.TabIndex = 0;
            this.labelStatistika.Text = "Počet žiakov: 0.";
            this.labelStatistika.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelStatistika.WordWrap = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(443, 223);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(339, 223);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(15, 223);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 7;
            this.btnOKAndNew.Text = "Ok a &Nové";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            // 
            // labelVeduci
            // 
            this.labelVeduci.BackColor = System.Drawing.Color.Transparent;
            this.labelVeduci.Location = new System.Drawing.Point(12, 72);
            this.labelVeduci.Name = "labelVeduci";
            this.labelVeduci.Size = new System.Drawing.Size(65, 16);
            this.labelVeduci.TabIndex = 6;
            this.labelVeduci.Text = "Vedúci:";
            // 
            // comboVeduci
            // 
            comboVeduci_DesignTimeLayout.LayoutString = resources.GetString("comboVeduci_DesignTimeLayout.LayoutString");
            this.comboVeduci.DesignTimeLayout = comboVeduci_DesignTimeLayout;
            this.comboVeduci.Location = new System.Drawing.Point(87, 70);
            this.comboVeduci.Name = "comboVeduci";
            this.comboVeduci.SelectedIndex = -1;
            this.comboVeduci.SelectedItem = null;
            this.comboVeduci.Size = new System.Drawing.Size(176, 20);
            this.comboVeduci.TabIndex = 6;
            this.comboVeduci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.combo_KeyDown);
            // 
            // frmOddelenie
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(547, 260);
            this.Controls.Add(this.comboVeduci);
            this.Controls.Add(this.labelStatistika);
            this.Controls.Add(this.labelVeduci);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.labelNazov);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.labelSkratka);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.editSkratka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(542, 180);
            this.Name = "frmOddelenie";
            this.Text = "Oddelenie";
            ((System.ComponentModel.ISupportInitialize)(this.comboVeduci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        override public void SetBindings()
        {
            // The combo is filled only on the first call, because m_bWasInit stays true
            // afterwards. Filling comes before BindCombo so the bound UcitelID has items to match.
            if (!m_bWasInit)
            {
                m_Form.m_DataManag.FillCombo("", "cbUcitel", this.comboVeduci);
                m_bWasInit = true;
            }
            BindText(editNazov, "p_nazov");
            BindText(editSkratka, "p_skratka");
            BindCombo(comboVeduci, "UcitelID");

            // The summary is rebuilt on every rebinding, so it follows whichever row is currently
            // bound.
            UpdateStatistika();
        }
        override public void ClearBindings()
        {
            editNazov.DataBindings.Clear();
            editSkratka.DataBindings.Clear();
            comboVeduci.DataBindings.Clear();
        }
        /// <summary>
        /// Only OddelenieID is written here; the value comes from GetNewID on the shared data
        /// manager.
        /// </summary>
        override public void SetIDs()
        {
            // pri novom zázname nastavím ID
            m_DataRow["OddelenieID"] = m_Form.m_DataManag.GetNewID();
        }

        override public bool ValidateControlsEx()
        {
            bool bError = false;

            object objNazov = m_DataRow["p_nazov"];
            // Null, DBNull and "" all count as missing, but a name of only spaces passes. The cast
            // assumes the column holds a string.
            if (objNazov == null || objNazov.Equals(DBNull.Value) || ((string)objNazov).Equals(""))
            {
                bError = true;
            }

            if (bError)
            {
                MainTools.evberaMessageBox.Show(this, "Názov oddelenia je povinný údaj.", "Školská Agenda - Oznam", MessageBoxIcon.Information);
                // Focus moves back to the name box, and returning false reports the failure to the
                // caller.
                editNazov.Select();
                return false;
            }
            return true;
        }
        private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(1649);
        }
        public void UpdateStatistika()
        {
            // pocet predmetov oddelenia
            StringBuilder sbPredmety = new StringBuilder();
            // The cast requires OddelenieID to already hold an int, as it does once SetIDs has run
            // for a new row.
            int nOddelenieID = (int)m_DataRow["OddelenieID"];

            // The ID is concatenated into a DataTable filter, and the matching subjects come back
            // sorted by p_meno.
            MainDataSet.PredmetRow[] rowsPredOddelenia = (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select("OddelenieID=" + nOddelenieID, "p_meno ASC");
            if (rowsPredOddelenia.Length > 0)
            {
                if (rowsPredOddelenia.Length == 1)
                    sbPredmety.Append("Predmet v oddelení: ");
                else
                    sbPredmety.Append("Predmety v oddelení: ");
                bool bFirst = true;
                foreach (MainDataSet.PredmetRow r in rowsPredOddelenia)
                {
                    if (bFirst)
                        bFirst = false;
                    else
                        sbPredmety.Append(", ");
                    // Names are trimmed and comma-joined; for example, subjects "Klavír " and
                    // "Husle" give "Predmety v oddelení: Husle, Klavír".
                    sbPredmety.Append(r["p_meno"].ToString().Trim());
                }
                // zalomenie riadka
                sbPredmety.Append("\r\n");
            }
            else
            {
                sbPredmety.Append(
                    "Toto oddelenie zatiaľ nemá priradený žiaden predmet. Ak chcete prideliť niektorý predmet k oddeleniu, urobte to v karte predmetu, v záložke Rozšírené údaje.\r\n");
            }


            // pocet zakov v oddeleni
            StringBuilder sbStudenti = new StringBuilder();
            int nPocetStudVOdd = 0;
            // Every student is scanned, ordered by surname and then first name, so the output list
            // follows that order.
            foreach (System.Data.DataRow rStud in m_Form.GetDataSet().Student.Select(null, "p_priezvisko, p_meno"))
            {
                MainDataSet.StudentRow rStud2 = (MainDataSet.StudentRow)rStud;
                MainDataSet.StudentExtraRow rStudExtra = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(rStud2.StudentID, rStud2.YearID, rStud2.Kopia);
                // A student is skipped if there is no StudentExtra row for its StudentID, YearID
                // and Kopia, or if FiltrujOdidenehoZiaka returns true.
                if (rStudExtra != null && !m_Form.FiltrujOdidenehoZiaka(rStud2))
                {
                    HlavnePredmety hp = new HlavnePredmety(rStudExtra);
                    if (hp.m_hlavnePredmety.Count > 0)
                    {

                        bool bZapisany = false;
                        // The break stops at the first matching main subject, so each student is
                        // counted once. Subjects that are missing or have a null OddelenieID never
                        // match.
                        foreach (HlavnyPredmet hlPred in hp.m_hlavnePredmety)
                        {
                            MainDataSet.PredmetRow rPredmet = m_Form.GetDataSet().Predmet.FindByPredmetID(hlPred.PredmetID);

                            if (rPredmet != null)
                            {
                                if (!rPredmet.IsOddelenieIDNull())
                                {
                                    if (rPredmet.OddelenieID == nOddelenieID)
                                    {
                                        bZapisany = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (bZapisany)
                        {
                            // A separator goes before every name except the first, so there is no
                            // leading comma.
                            if (sbStudenti.Length > 0)
                                sbStudenti.Append(", ");
                            sbStudenti.Append(m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(rStud2));
                            nPocetStudVOdd++;
                        }
                    }

                }
            }

            if (nPocetStudVOdd > 0)
            {
                if (nPocetStudVOdd == 1)
                    sbPredmety.Append("Študent v oddelení: ");
                else
                    sbPredmety.Append("Študenti v oddelení: ");
                // The student part is appended to the same builder as the subject part, so both
                // end up in a single label text.
                sbPredmety.Append(sbStudenti.ToString());
                sbPredmety.Append("\r\n");
            }
            else
            {
                sbPredmety.Append(
                    "Toto oddelenie zatiaľ nemá študentov. Študenti sa automaticky dostanú do oddelenia, ak majú zvolený hlavný predmet z tohto oddelenia.\r\n");
            }


            // Trim removes the trailing CRLF added after the last section.
            this.labelStatistika.Text = sbPredmety.ToString().Trim();
        }
        private void combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Delete key is handled, and only for comboVeduci; any other sender returns
            // without changes.
            if (e.KeyCode == Keys.Delete)
            {
                string sField = "";
                if (sender == this.comboVeduci)
                    sField = "UcitelID"; 
                else 
                    return;

                Janus.Windows.GridEX.EditControls.MultiColumnCombo co = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
                // The row is set to DBNull directly and the combo is blanked by hand. Handled
                // keeps the key from being processed any further.
                m_DataRow[sField] = System.DBNull.Value;
                co.Value = "";
                e.Handled = true;
            } 
        }
    }
}    

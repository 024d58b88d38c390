/*
 * A dialog for editing a student's subject list: up to 50 rows, each with a subject, weekly hours
 * and total hours, plus a closing comment. The constructor builds the row controls in code inside
 * a scrollable panel, and the Data property converts between those controls and a
 * PlanVzdelavaciStudent object in both directions. SetPopis sets the title, heading and help page.
 * SetStudentRow shows a reset button that deletes the student's stored plan property and reloads
 * the rows through Data.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class frmPlanVzdelavaciStudent : System.Windows.Forms.Form
	{
		//nastavenia
		const int maxPocet=50;	//maximalny pocet prespravovani

		//data
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo[] predmety;
		/// <summary>
		/// A positive value makes the help link open that page; SetPopis overwrites it.
		/// </summary>
		private int m_iPomocID=1259;
		private System.Windows.Forms.Panel panelPredmety;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.Label labelNadpis;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label[] poradia;
		private System.Windows.Forms.TextBox[] hodinyTyzdenne;
		private System.Windows.Forms.TextBox[] hodinyCelkovo;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.TextBox editKomentar;
		private System.Windows.Forms.Button btnReset;
		/// <summary>
		/// Set only by SetStudentRow; while null, clicking reset just hides the button.
		/// </summary>
		private MainDataSet.StudentRow m_sr=null;



		public frmPlanVzdelavaciStudent(MainForm m_Form, bool fillPredmet)
		{
			//
			// Required for Windows Form Designer support
			//
			this.m_Form = m_Form;
			InitializeComponent();
			if (fillPredmet)
			{
				// Runs before the row loop calls FillCombo for each subject combo.
				m_Form.m_DataManag.FillPredmet();
			}
            this.BackColor = AgendaDialog.FarbaDialogBackground;

			//create control arrays
			predmety = new Janus.Windows.GridEX.EditControls.MultiColumnCombo[maxPocet];
			hodinyTyzdenne = new TextBox[maxPocet];
			hodinyCelkovo = new TextBox[maxPocet];
			poradia = new Label[maxPocet];

			//init controls
			for (int i=0;i<predmety.Length;i++)
			{
				//Poradie
				Label lp = new Label();
				lp.Left = 10;
				lp.Name = "controlPoradie"+(i+1);
				// Rows sit 24 pixels apart: row 0 at 0, row 1 at 24, row 49 at 1176. That is far
				// past the panel's 272 height, so the panel's AutoScroll makes them reachable.
				lp.Top = 20*i+i*4;
				lp.Anchor = AnchorStyles.Left | AnchorStyles.Top;
				lp.Width = 30;
				// The label and combo share 10*i, and the hour boxes take 10*i+1 and 10*i+2, so
				// tabbing moves across a row before the next one (row 2: 20, 21, 22).
				lp.TabIndex = 10*i;
				lp.TextAlign = ContentAlignment.MiddleRight;
				lp.Text = (i+1)+".";
				this.panelPredmety.Controls.Add(lp);
				poradia[i] = lp;

				//Predmet
				Janus.Windows.GridEX.EditControls.MultiColumnCombo cp = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
				cp.Left = lp.Right+10;
				cp.Name = "controlPredmet"+(i+1);
				cp.Top = lp.Top;
				cp.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
				// Subtracting 160 leaves room for the number label and both 40-wide hour boxes. At
				// panel width 334 the combo spans 50 to 224 and the boxes 234–274 and 284–324.
				cp.Width = panelPredmety.Width-40-80-40;
				cp.TabIndex = 10*i;
				this.panelPredmety.Controls.Add(cp);
                cp.KeyDown +=new KeyEventHandler(comboPredmet_KeyDown);
				m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", cp);
				predmety[i] = cp;

				//Hod/Tyzden
				TextBox htyzden = new TextBox();
				htyzden.Left = cp.Right+10;
				htyzden.Name = "controlHodinTyzdenne"+(i+1);
				htyzden.Top = lp.Top;
				htyzden.Anchor = AnchorStyles.Right | AnchorStyles.Top;
				htyzden.Width = 40;
				htyzden.TabIndex = 10*i+1;
				this.panelPredmety.Controls.Add(htyzden);
				hodinyTyzdenne[i] = htyzden;
				// Only the weekly box is watched, so typing in it can prefill the total box.
				htyzden.Validated+=new EventHandler(hodinTyzdenne_Validated);

				//Hod/Celkom
				TextBox hcelkom = new TextBox();
				hcelkom.Left = htyzden.Right+10;
				hcelkom.Name = "controlHodinCelkovo"+(i+1);
				hcelkom.Top = lp.Top;
				hcelkom.Anchor = AnchorStyles.Right | AnchorStyles.Top;
				hcelkom.Width = 40;
				hcelkom.TabIndex = 10*i+2;
				this.panelPredmety.Controls.Add(hcelkom);
				hodinyCelkovo[i] = hcelkom;
			}
		}

		public void SetStudentRow(MainDataSet.StudentRow sr)
		{
			m_sr = sr;
			btnReset.Visible = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the handlers attached in InitializeComponent and the constructor before
				// the base disposal.
				linkPopis.LinkClicked-=new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
                foreach (Janus.Windows.GridEX.EditControls.MultiColumnCombo d in this.predmety)
                {
                    d.KeyDown -= new KeyEventHandler(comboPredmet_KeyDown);
                    AgendaDialog.DisposeCombo(d);
                }
                foreach (TextBox t in this.hodinyTyzdenne)
                {
                    t.Validated-=new EventHandler(hodinTyzdenne_Validated);
                }
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlanVzdelavaciStudent));
            this.panelPredmety = new System.Windows.Forms.Panel();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.labelNadpis = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.editKomentar = new System.Windows.Forms.TextBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panelPredmety
            // 
            this.panelPredmety.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPredmety.AutoScroll = true;
            this.panelPredmety.Location = new System.Drawing.Point(0, 48);
            this.panelPredmety.Name = "panelPredmety";
            this.panelPredmety.Size = new System.Drawing.Size(334, 272);
            this.panelPredmety.TabIndex = 109;
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(278, 11);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(48, 16);
            this.linkPopis.TabIndex = 108;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // labelNadpis
            // 
            this.labelNadpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNadpis.Location = new System.Drawing.Point(16, 19);
            this.labelNadpis.Name = "labelNadpis";
            this.labelNadpis.Size = new System.Drawing.Size(270, 29);
            this.labelNadpis.TabIndex = 107;
            this.labelNadpis.Text = "Zoznam predmetov, počet hodín týždenne za celé štúdium, počet hodín celkovo:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(230, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 106;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(118, 401);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 105;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label.Location = new System.Drawing.Point(8, 328);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(318, 16);
            this.label.TabIndex = 110;
            this.label.Text = "Komentár na konci (napr. o posilnení predmetov):";
            // 
            // editKomentar
            // 
            this.editKomentar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.editKomentar.Location = new System.Drawing.Point(8, 344);
            this.editKomentar.Multiline = true;
            this.editKomentar.Name = "editKomentar";
            this.editKomentar.Size = new System.Drawing.Size(318, 48);
            this.editKomentar.TabIndex = 111;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.Location = new System.Drawing.Point(8, 401);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(96, 24);
            this.btnReset.TabIndex = 112;
            this.btnReset.Text = "Obnoviť";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmPlanVzdelavaciStudent
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(334, 436);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.editKomentar);
            this.Controls.Add(this.label);
            this.Controls.Add(this.panelPredmety);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.labelNadpis);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 280);
            this.Name = "frmPlanVzdelavaciStudent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zoznam predmetov a hodinové dotácie";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void comboPredmet_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Delete)
			{
				Janus.Windows.GridEX.EditControls.MultiColumnCombo cp = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
				// Clearing the subject makes the Data getter skip this row.
				cp.Value = null;
				e.Handled=true;
			}
		}

		public void SetPopis(string title, string nadpis, int pomocid)
		{
			this.Text = title;
			this.labelNadpis.Text = nadpis;
			// A non-positive id hides the link; linkPopis_LinkClicked checks the same bound.
			if (pomocid<=0)
			{
				this.linkPopis.Visible = false;
			}
			this.m_iPomocID=pomocid;
		}

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (m_iPomocID>0) MainTools.Tools.UkazStrankuPomocSkolyOrg(m_iPomocID);
		}


		public PlanVzdelavaciStudent Data
		{
			get
			{
				PlanVzdelavaciStudent psw= new PlanVzdelavaciStudent();
				psw.m_predmety = new ArrayList();

				//navratova hodnota su vlastne vyplnene a neprazdne datarow objekta
				for (int i=0; i<predmety.Length; i++)
				{
					// Rows with no subject are dropped along with any hours typed in them, and
					// gaps close up. With rows 1 and 3 filled the list has two entries, which the
					// setter later puts back into rows 0 and 1.
					if (predmety[i].Value!=null && predmety[i].Value!=System.DBNull.Value)
					{
						PlanVzdelavaciStudentPredmet a = new PlanVzdelavaciStudentPredmet();
						a.PredmetID = (int)(predmety[i].Value);
						a.pocet_hodin = MainTools.Tools.StrToDouble(hodinyTyzdenne[i].Text, 0.0);
						// An empty total box leaves pocet_hodin_celkovo at whatever the new object
						// holds instead of parsing "".
						if (hodinyCelkovo[i].Text!="")
						{
							a.pocet_hodin_celkovo = MainTools.Tools.StrToDouble(hodinyCelkovo[i].Text, 0.0);
						}
						psw.m_predmety.Add(a);
					}
				}
				psw.m_komentar = this.editKomentar.Text;

				return psw;
			}

			set
			{
				for (int i=0; i<predmety.Length; i++)
				{
					// Entry i fills row i. Rows past the end of the list, or null entries, get
					// their subject and hour boxes cleared.
					if (value==null || value.m_predmety==null || value.m_predmety.Count<=i || value.m_predmety[i]==null || value.m_predmety[i]==System.DBNull.Value)
					{
						// Rows past the end of the list are cleared too, so old values from an
						// earlier load don't remain.
						predmety[i].Value=null;
						hodinyTyzdenne[i].Text="";
						hodinyCelkovo[i].Text="";
					}
					else
					{
						PlanVzdelavaciStudentPredmet a = (PlanVzdelavaciStudentPredmet)value.m_predmety[i];
						predmety[i].Value=a.PredmetID;
						hodinyTyzdenne[i].Text = MainTools.Tools.DoubleToStr(a.pocet_hodin, 1);
						hodinyCelkovo[i].Text = MainTools.Tools.DoubleToStr(a.pocet_hodin_celkovo, 1);
					}
				}
				// A null object or null comment clears the comment box.
				if (value!=null && value.m_komentar!=null)
				{
					editKomentar.Text=value.m_komentar;
				}
				else
				{
					editKomentar.Text="";
				}
			}
		}


		//------------------- CONTROLEVENT --------------------
		private void hodinTyzdenne_Validated(object sender, EventArgs e)
		{
			for (int i=0;i<hodinyTyzdenne.Length; i++)
			{
				if (hodinyTyzdenne[i]==sender)
				{
					Double hheplus = MainTools.Tools.StrToDouble(hodinyTyzdenne[i].Text, 0.0);
					// Prefills the total only when it is empty, so a typed total is never
					// overwritten; weekly 2.5 gives 2.5*32 = 80.
					if (hheplus>0.0 && hodinyCelkovo[i].Text=="")
					{
						hodinyCelkovo[i].Text=MainTools.Tools.DoubleToStr(hheplus*32,1);
					}
					// Each box is in the array once, so the search stops at the match.
					break;
				}
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			if (m_sr==null) 
			{
				btnReset.Visible=false;
				return;
			}
			// Only Yes proceeds; No and Cancel both leave the data untouched, and the second
			// button is the default.
			if (evberaMessageBox.Show(this,"Chcete naozaj vynulovať údaje zadané pre tohto študenta?\r\n\r\n(Ak má študent pridelený vzdelávací plán, alebo je v triede, ktorá má pridelený vzdelávací plán, údaje sa hneď nanovo vypočítajú.)","evbeRa Agenda - Otázka",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)==DialogResult.Yes)
			{
				// Looks up the student's stored plan by copy, property name, student ID and year
				// 0.
				MainDataSet.StudentPropertyRow psr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(m_sr.Kopia, "PlanVzdelavaciStudent", m_sr.StudentID, 0);

				// A row already marked Deleted is skipped so Delete is not called on it again.
				if (psr!=null && psr.RowState!=System.Data.DataRowState.Deleted)
				{
					psr.Delete();
					// The deletion is written at once, before the dialog's OK or Cancel.
					m_Form.m_DataManag.UpdateDataRowSimple(psr);
				}

				// Reloads the plan from the student row. A null result becomes an empty plan, so
				// the setter clears every row and the comment.
				PlanVzdelavaciStudent psw = PlanVzdelavaciStudent.Load(m_Form, m_sr);
				if (psw==null) psw = new PlanVzdelavaciStudent();
				Data = psw;
			}
		}
	}
}

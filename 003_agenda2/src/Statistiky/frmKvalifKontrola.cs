/*
 * Dialog that lists every teacher with the result of a completeness check on their qualification
 * records. It then lets the user choose between sending over the Internet and saving to diskette.
 * FillList fills the list in three passes: incomplete teachers, then complete ones, then staff
 * with TypZamestnanca "1", shown as non-pedagogical. This groups the rows even though sorting is
 * off. If any teacher is incomplete, or there are no teachers, both action buttons are disabled.
 * The caller reads DialogResult OK together with m_bUlozitNaDisketu to learn the choice.
 * IsUcitelKvalifKorektna is public and static and returns a comma-separated list of problems,
 * empty when the teacher passes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using agenda2.Statistiky.Kvalif2005;

namespace agenda2.Statistiky
{
	public class frmKvalifKontrola : System.Windows.Forms.Form
	{
	

		private System.Windows.Forms.Button btnOdoslat;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListView listUcitelia;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.Button btnUlozit;
		private MainForm m_Form;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Valid only after an OK result: true means save to diskette, false means send over the
		/// Internet.
		/// </summary>
		public bool m_bUlozitNaDisketu;

		public frmKvalifKontrola(MainForm aForm)
		{
			InitializeComponent();
			m_Form = aForm;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.BackColor = agenda2.AgendaDialog.FarbaDialogBackground;
			btnClose.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
			btnOdoslat.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
			btnUlozit.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
			this.CancelButton = this.btnClose;
			FillList();
		}

		private void FillList()
		{
			bool bOmmitNotComplete = false;
			listUcitelia.View = System.Windows.Forms.View.Details; 
			listUcitelia.Sorting = System.Windows.Forms.SortOrder.None;
			listUcitelia.FullRowSelect = true;

			bool bOthers = false;
			// The school column is added only when some teacher has a SkolaID. In that case each
			// item's Text is the school and the name moves to the first subitem, keeping subitems
			// aligned with the columns.
			System.Data.DataRow[] others = m_Form.GetDataSet().Ucitel.Select("SkolaID is not null");
			if(others.GetLength(0) > 0)
			{
				bOthers = true;
				listUcitelia.Columns.Add("Škola", 200, System.Windows.Forms.HorizontalAlignment.Left);
			}
			listUcitelia.Columns.Add("Meno",130, System.Windows.Forms.HorizontalAlignment.Left);
			listUcitelia.Columns.Add("Kontrola",750, System.Windows.Forms.HorizontalAlignment.Left);

			// 0 = vsetci, co nie su v poriadku
			// 1 = vsetci, co su v poriadku
			// 2 = nepedagogicki pracovnici
			int pocet = 3;
			// Each pass reruns the same ordered select and skips rows that belong to another pass.
			// The check therefore runs twice for each pedagogical teacher.
			for(int p=0; p<pocet; p++)
			{
				foreach(MainDataSet.UcitelRow r in m_Form.GetDataSet().Ucitel.Select("", "p_priezvisko,p_meno"))
				{
					System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
					string odbor = m_Form.m_DataFormat.GetOtherSkolaName(r["SkolaID"]);
					string meno = m_Form.m_DataFormat.GetUcitelNameTitulyFull(r);
					string kontrola = "";
					if(p==2)
					{
						if(r["TypZamestnanca"].ToString() != "1") continue;
						kontrola = "Nepedagogický pracovník";
					}
					else
					{
						if(r["TypZamestnanca"].ToString() == "1") continue;
						string s;
						// A non-empty result means missing data. Pass 1 skips it, and pass 0 shows
						// it tinted and blocks sending.
						if((s = IsUcitelKvalifKorektna(m_Form, r)).Length > 0)
						{
							kontrola = "Chýbajúce údaje: " + s;
							if(p==1) continue;
							lvi.BackColor = Color.FromArgb(255,245,245);
							bOmmitNotComplete = true;
						}
						else
						{
							kontrola = "OK";
							if(p==0) continue;
							lvi.BackColor = Color.FromArgb(240,240,255);
						}
					}
					if(bOthers)
					{
						lvi.Text = odbor;
						lvi.SubItems.Add(meno);
					}
					else
					{
						lvi.Text = meno;
					}
					lvi.SubItems.Add(kontrola);
					listUcitelia.Items.Add(lvi);
				}
			}
			if(bOmmitNotComplete)
			{
				lblError.Text = "Niektorí učitelia nemajú vyplnené údaje. Nie je možné odoslať štatistiky.";
			}
			if(listUcitelia.Items.Count == 0)
			{
				// An empty list replaces any earlier error text and also blocks both actions.
				lblError.Text = "Nemáte zatiaľ zadaných učiteľov. Nie je možné odoslať štatistiky.";
				bOmmitNotComplete = true;
			}
			if(bOmmitNotComplete) 
			{
				btnOdoslat.Enabled = false;
				btnUlozit.Enabled = false;
			}

		}

		/// <summary>
		/// Appends the number of each mandatory field whose column is blank after trimming. For
		/// example, blank fields 5 and 7 give "5, 7, ", and the caller trims the trailing
		/// separator.
		/// </summary>
		private static string KontrolujCast(System.Data.DataRow r, Field[] fields)
		{
			string message = "";
			foreach(Field f in fields)
			{
				if(f.m_bPovinne && r[f.m_DBColumn].ToString().Trim().Length == 0)
				{
					message += f.m_Cislo + ", ";
				}
			}
			return message;
		}

		public static string IsUcitelKvalifKorektna(MainForm m_Form, System.Data.DataRow r)
		{
			string message = "";
			MainDataSet.KvalifBRow foundRowB = m_Form.GetDataSet().KvalifB.FindByUcitelID((int)r["UcitelID"]);
			MainDataSet.KvalifCRow foundRowC = m_Form.GetDataSet().KvalifC.FindByUcitelID((int)r["UcitelID"]);

			if(foundRowB == null)
			{
				message += "Celá časť B (Ak nechcete odosielať údaje zaškrtnite, že ide o nepedagogického zamestnanca v karte učiteľa 'Základné údaje'.), ";
			}
			else
			{
				string cast = "";
				cast += KontrolujCast(foundRowB, Kvalif2005.Kvalif2005.m_Fields);
				cast += KontrolujCast(foundRowB, Kvalif2005_2.m_Fields);
				// Reports an education level given without its field for slots 1 to 3. The break
				// stops after the first such slot, so the message appears once.
				for(int i=1;i<=3;i++)
					if(foundRowB["STDVZD" + i.ToString()].ToString() != "" &&
						foundRowB["ODBVZD" + i.ToString()].ToString() == "")
				{
					cast += "stupeň vzdelania uvedený bez odboru(políčka 12-17, ";
					break;
				}
				for(int i=1;i<=4;i++)
					if(foundRowB["JAZMZN" + i.ToString()].ToString() != "" &&
						foundRowB["JAZNAL" + i.ToString()].ToString() == "")
					{
						cast += "znalosť jazyka uvedená bez stupňa znalosti, ";
						break;
					}

				if(cast != "") message += "Časť B: " + cast;
			}
			bool bNiektorySkoleni = true;
			if(foundRowC != null)
			{
				// Each of the eight subject slots spans these six columns. A slot with some cells
				// filled and others empty is reported as incomplete. bNiektorySkoleni stays true
				// only if every cell of every slot is empty.
				string[] pozname = new string[]{"VPREDM", "POCHPR", "JAZMZNP", "POVSTP", "ZIAKODBOR", "ODVYUC"};
				for(int i=1;i<=8;i++)
				{
					bool bch = false;
					bool bco = false;
					foreach(string s in pozname)
					{
						if(foundRowC[s + i.ToString()].ToString() == "") { bch = true; }
						if(foundRowC[s + i.ToString()].ToString() != "") 
						{
							bco = true;
							bNiektorySkoleni = false;
						}
					}
					if(bch)
					{
						if(bco)
						{
							message += "Nekompletný predmet " + i.ToString() + ", ";
						}
					}
				}
			}
			if(foundRowC == null || bNiektorySkoleni) // nevyplnil nic
			{
				if(foundRowB != null)
				{
					// With no part C data, part C is required unless KLASPP is one of the listed
					// codes or PRIEMUVAZ is missing, blank or "0". For example, KLASPP "10"
					// passes, while KLASPP "30" with PRIEMUVAZ "22" is reported.
					if(!((!foundRowB.IsKLASPPNull() && (foundRowB.KLASPP=="93" || foundRowB.KLASPP=="90" 
						|| foundRowB.KLASPP=="12" || foundRowB.KLASPP=="15" || foundRowB.KLASPP=="17" 
						|| foundRowB.KLASPP=="23" || foundRowB.KLASPP=="27" || foundRowB.KLASPP=="10")) 
						|| (foundRowB.IsPRIEMUVAZNull() || foundRowB.PRIEMUVAZ.Trim() == "" || foundRowB.PRIEMUVAZ.Trim() == "0")))
					{
						message += "Časť C (Vyučovací proces), ";
					}
				}
			}
			else if(foundRowB != null && foundRowC != null)
			{
				// Stays -1 when p_uvazok is DBNull, so any computed sum then mismatches.
				double dUvazok = -1;
				if(r["p_uvazok"] != System.DBNull.Value) 
				{
					dUvazok = MainTools.Tools.StrToDouble(r["p_uvazok"].ToString());
					// The check writes p_uvazok back into the part B row, so calling it changes
					// the dataset.
					foundRowB.PRIEMUVAZ = r["p_uvazok"].ToString();
				}
				double dSum = 0;
				for(int i=1;i<=8;i++)
				{
					double value;
					// Slot values that StrToDouble returns as -1 are left out of the sum. For
					// example, 10.5 and 11.5 sum to 22 and match a load of 22, compared exactly as
					// doubles.
					if((value = MainTools.Tools.StrToDouble(foundRowC["POCHPR" + i.ToString()].ToString())) != -1)
					{
						dSum += value;
					}
				}
				if(dSum != dUvazok)
				{
					message += "Súčet hodín v časti C ("+dSum+") nezodpovedá zadanému úväzku ("+dUvazok+") - políčko 08, ";
				}
			}

			// Removes the last ", " separator, so a teacher with no problems gets an empty string.
			if(message.EndsWith(", "))
				message = message.Substring(0,message.Length - 2);

			return message;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// Detaches the handler that InitializeComponent attached to the help link.
				linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);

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
			this.btnOdoslat = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.listUcitelia = new System.Windows.Forms.ListView();
			this.lblError = new System.Windows.Forms.Label();
			this.btnUlozit = new System.Windows.Forms.Button();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOdoslat
			// 
			this.btnOdoslat.Location = new System.Drawing.Point(272, 264);
			this.btnOdoslat.Name = "btnOdoslat";
			this.btnOdoslat.Size = new System.Drawing.Size(208, 24);
			this.btnOdoslat.TabIndex = 0;
			this.btnOdoslat.Text = "&Odoslať údaje cez Internet na ÚIPŠ";
			this.btnOdoslat.Click += new System.EventHandler(this.btnOdoslat_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(424, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(112, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Zavrieť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// listUcitelia
			// 
			this.listUcitelia.Location = new System.Drawing.Point(16, 8);
			this.listUcitelia.Name = "listUcitelia";
			this.listUcitelia.Size = new System.Drawing.Size(520, 224);
			this.listUcitelia.TabIndex = 5;
			// 
			// lblError
			// 
			this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblError.Location = new System.Drawing.Point(24, 240);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(504, 16);
			this.lblError.TabIndex = 3;
			// 
			// btnUlozit
			// 
			this.btnUlozit.Location = new System.Drawing.Point(272, 296);
			this.btnUlozit.Name = "btnUlozit";
			this.btnUlozit.Size = new System.Drawing.Size(208, 24);
			this.btnUlozit.TabIndex = 2;
			this.btnUlozit.Text = "&Uložiť údaje na disketu";
			this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
			// 
			// linkPopis
			// 
			this.linkPopis.Location = new System.Drawing.Point(16, 360);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(64, 16);
			this.linkPopis.TabIndex = 52;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 264);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 23);
			this.label1.TabIndex = 53;
			this.label1.Text = "Ak je počítač pripojený na Internet:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(40, 296);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(216, 23);
			this.label2.TabIndex = 54;
			this.label2.Text = "Ak nie je počítač pripojený na Internet:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmKvalifKontrola
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(552, 382);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.btnUlozit);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.listUcitelia);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOdoslat);
			this.Name = "frmKvalifKontrola";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Kontrola odosielaných údajov:";
			this.ResumeLayout(false);

		}

		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Cancel tells the caller that neither action was chosen.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void btnOdoslat_Click(object sender, System.EventArgs e)
		{
			// Set before Close so the flag is ready when ShowDialog returns OK.
			m_bUlozitNaDisketu = false;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void btnUlozit_Click(object sender, System.EventArgs e)
		{
			m_bUlozitNaDisketu = true;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1167);
		}
	}
}

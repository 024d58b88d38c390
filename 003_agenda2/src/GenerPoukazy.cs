/*
 * Shows a dialog listing the classes from GetTriedyZoznam(true), with their student voucher-number
 * state, and lets the user generate or clear per-student voucher numbers (p_cisloVzdPoukazu). On
 * construction it first fills in missing class codes (p_cislo) and then builds the list. Each
 * row's Tag holds the class ID, negated when any of the three data checks fail. The selection
 * handler and every generate or clear action read that sign together with the count subitems.
 * After a generate or clear, the Student table is saved, the list is rebuilt and the selection
 * handler is re-run so the buttons match the new counts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class GenerPoukazy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView listTriedy;
		private System.Windows.Forms.Button btnGeneruj;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Owning main form; supplies the dataset, data manager, data checks, user console and
		/// m_CurrentYear, so it is stored before anything else uses it.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.Label lblICO;
		private System.Windows.Forms.Button btnChyby;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnZmazPoukazy;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button buttonGenerateAll;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GenerPoukazy(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			m_Form=aForm;

			InitializeComponent();

			// Clear also drops any designer columns, so all columns are defined here. Subitem
			// order matters: index 3 holds the count of students without a number, which the
			// selection handler and GenerujCislaPoukazovAll parse.
			listTriedy.Clear();
			listTriedy.Columns.Add("Trieda", 100, HorizontalAlignment.Left);
			listTriedy.Columns.Add("Kód triedy", 60, HorizontalAlignment.Left);
			listTriedy.Columns.Add("Žiakov", 50, HorizontalAlignment.Left);
			listTriedy.Columns.Add("Bez č.poukazu", 90, HorizontalAlignment.Left);
			listTriedy.Columns.Add("Vlastné číslovanie", 300, HorizontalAlignment.Left);
			listTriedy.View=View.Details;
			listTriedy.FullRowSelect=true;
			listTriedy.SmallImageList=m_Form.m_ImageListSmall;

			lblICO.Text=m_Form.m_DataManag.GetAskValue("IČO Školy");

			// Must run before FillListTriedy so newly assigned codes appear in the code column and
			// are seen by the checks.
			FixTriedyKody();
			FillListTriedy();
			if (listTriedy.Items.Count > 0)
			{
				// Selecting the first row raises SelectedIndexChanged, which sets the initial
				// button state.
				listTriedy.Items[0].Selected=true;
			}

			buttonGenerateAll.BackColor=AgendaDialog.FarbaDialogButton;
			btnClose.BackColor=AgendaDialog.FarbaDialogButton;
		}

		/// <summary>
		/// Gives every current-year class with an empty p_cislo a code of at most four uppercase
		/// letters and digits, unique among the year's codes, and saves Trieda only if at least one
		/// row changed.
		/// </summary>
		private void FixTriedyKody()
		{
			m_Form.m_DataManag.FillTrieda();

			//	skontroluj, aby bol zaplneny p_cislo
			System.Collections.Generic.Dictionary<string, int> cislaTried=new System.Collections.Generic.Dictionary<string, int>();
			string cis;
			foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
			{
				if (tr.YearID!=m_Form.m_CurrentYear) continue;
				if (!tr.Isp_cisloNull())
				{
					cis=tr.p_cislo.Trim();
					if (cis!="")
					{
						cislaTried[cis]=tr.TriedaID;
					}
				}
			}

			int nZmenene=0;
			foreach (MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
			{
				if (tr.YearID!=m_Form.m_CurrentYear) continue;
				if (tr.Isp_cisloNull() || tr.p_cislo.Trim()=="")
				{
					// nazev starts null, so the abbreviation is always tried first and the full
					// name only when the abbreviation is null or blank.
					string nazev=null;
					// ak ma skratku, pouzi tu ako aj predtym
					if (nazev==null)
					{
						if (!tr.Isp_skratkaNull() && tr.p_skratka.Trim()!="")
						{
							nazev=tr.p_skratka;
                        }
					}
					// pouzi cele meno triedy, odstran medzery
					if (nazev==null)
					{
						if (!tr.IsMenoNull() && tr.Meno.Trim()!="")
						{
							nazev=tr.Meno;
						}
					}
					
					if (nazev!=null)
					{
						// Example: if Oddiakritizuj and ToUpper give "1.A TRIEDA", the filter
						// below keeps "1ATRIEDA" and the cut to four characters gives "1ATR".
						nazev=MainTools.Tools.Oddiakritizuj(nazev.Trim()).ToUpper();
						// vezmi velke a cisla, ostatne preskoc
						System.Text.StringBuilder sb=new System.Text.StringBuilder();
						for (int ch=0; ch<nazev.Length; ch++)
						{
							char c=nazev[ch];
							if ((c>='A' && c<='Z') || (c>='0' && c<='9'))
							{
								sb.Append(c);
							}
						}
						nazev=sb.ToString();
						if (nazev.Length>4)
						{
							nazev=nazev.Substring(0,4);
						}
						// A code that ends up empty or already taken is not altered in any way;
						// the class simply stays without a code.
						if (nazev!="" && !cislaTried.ContainsKey(nazev))
						{
							tr.p_cislo=nazev;
							nZmenene++;
							// Registering the new code at once stops a later class in this same
							// pass from getting the same code.
							cislaTried[nazev]=tr.TriedaID;
						}
					}
				}
			}
			if (nZmenene>0)
			{
				m_Form.m_DataManag.Update("Trieda");
			}
		}

		/// <summary>
		/// Rebuilds the class list from freshly reloaded Trieda and Student data, marking each row
		/// red when a check fails or green when generation is possible but some students lack a
		/// number.
		/// </summary>
		public void FillListTriedy()
		{
			// Stays hidden until the selection handler shows it for a failing class.
			btnChyby.Visible=false;

			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillStudents();
			listTriedy.Items.Clear();
			ListViewItem it;
			DataRow[] rows=m_Form.m_DataManag.GetTriedyZoznam(true);
			foreach (DataRow row in rows)
			{
				MainDataSet.TriedaRow tr=(MainDataSet.TriedaRow)row;
				bool vsetkoOK=true;
				it=new ListViewItem();
				it.Text=tr["Meno"].ToString();
				it.ImageIndex=MainForm.GetImageIndex("Trieda");
				it.SubItems.Add(tr["p_cislo"].ToString());
				it.SubItems.Add(m_Form.m_DataManag.GetTriedaPocetZiakov((int)tr["TriedaID"], true).ToString());

				// The checks run with false here and only their result is used; btnChyby_Click
				// runs the same three with true and then shows m_UserConsole.
				if (!m_Form.m_DataCheck.KontrolujTrieduCislo(tr, false))
				{
					vsetkoOK=false;
				}
				if (!m_Form.m_DataCheck.KontrolujTrieduZiaciKatCislo(tr, false))
				{
					vsetkoOK=false;
				}
				if (!m_Form.m_DataCheck.KontrolujTrieduZiaciRodneCislo(tr, false))
				{
					vsetkoOK=false;
				}

				// teraz spocitaj prazdne cislo poukazov
				MainDataSet.StudentRow[] stv=(MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = "+tr["TriedaID"]);
				int nPrazdne=0;
				int nMaju=0;
				string dopln="";
				for (int i=0; i<stv.GetLength(0); i++)
				{
					// Students matched by FiltrujOdidenehoZiaka are left out of both counts and
					// the mismatch list.
					if (m_Form.FiltrujOdidenehoZiaka(stv[i])) continue;
					if (stv[i]["p_cisloVzdPoukazu"]==DBNull.Value || stv[i]["p_cisloVzdPoukazu"].ToString()=="")
					{
						nPrazdne++;
					}
					else
					{
						nMaju++;
					}
					// A stored number that is non-empty and differs, after upper-casing, from the
					// freshly generated one is listed as "Name (NUMBER)", entries joined by "; ".
					string cpovol=m_Form.m_DataManag.GenerCisloPoukazu(stv[i]);
					if (stv[i]["p_cisloVzdPoukazu"].ToString().ToUpper()!=cpovol && stv[i]["p_cisloVzdPoukazu"].ToString()!="")
					{
						if (dopln!="") dopln+="; ";
						dopln+=m_Form.m_DataFormat.GetStudentNameFull(stv[i])+" ("+stv[i]["p_cisloVzdPoukazu"].ToString().ToUpper()+")";
					}
				}
				it.SubItems.Add(nPrazdne.ToString());
				it.SubItems.Add(dopln);

				// Tag encoding: a failing class with ID 7 gets Tag -7 and a passing one gets 7.
				// The selection handler treats Tag <= 0 as failing.
				if (!vsetkoOK)
				{
					it.BackColor=Color.FromArgb(255, 192, 192);
					it.Tag=-1*(int)tr["TriedaID"];
				}
				else
				{
					it.Tag=tr["TriedaID"];
					if (nPrazdne > 0)
					{
						it.BackColor=Color.FromArgb(192, 255, 192);
					}
				}

				// This sixth subitem has no column, so it is not displayed, but
				// listTriedy_SelectedIndexChanged reads it at index 5 to decide whether the clear
				// button is offered.
				it.SubItems.Add(nMaju.ToString());

				listTriedy.Items.Add(it);
			}
						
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GenerPoukazy));
			this.label1 = new System.Windows.Forms.Label();
			this.lblICO = new System.Windows.Forms.Label();
			this.listTriedy = new System.Windows.Forms.ListView();
			this.btnGeneruj = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnChyby = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnZmazPoukazy = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.buttonGenerateAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "IČO školy:";
			// 
			// lblICO
			// 
			this.lblICO.Location = new System.Drawing.Point(88, 16);
			this.lblICO.Name = "lblICO";
			this.lblICO.Size = new System.Drawing.Size(104, 16);
			this.lblICO.TabIndex = 1;
			this.lblICO.Text = "lblICO";
			// 
			// listTriedy
			// 
			this.listTriedy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listTriedy.HideSelection = false;
			this.listTriedy.Location = new System.Drawing.Point(8, 40);
			this.listTriedy.MultiSelect = false;
			this.listTriedy.Name = "listTriedy";
			this.listTriedy.Size = new System.Drawing.Size(656, 248);
			this.listTriedy.TabIndex = 2;
			this.listTriedy.SelectedIndexChanged += new System.EventHandler(this.listTriedy_SelectedIndexChanged);
			// 
			// btnGeneruj
			// 
			this.btnGeneruj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGeneruj.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.btnGeneruj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGeneruj.Location = new System.Drawing.Point(432, 8);
			this.btnGeneruj.Name = "btnGeneruj";
			this.btnGeneruj.Size = new System.Drawing.Size(224, 24);
			this.btnGeneruj.TabIndex = 3;
			this.btnGeneruj.Text = "Generuj čísla poukazov";
			this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(592, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Zavrieť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnChyby
			// 
			this.btnChyby.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChyby.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnChyby.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChyby.Location = new System.Drawing.Point(208, 8);
			this.btnChyby.Name = "btnChyby";
			this.btnChyby.Size = new System.Drawing.Size(216, 24);
			this.btnChyby.TabIndex = 5;
			this.btnChyby.Text = "Ukáž chyby v tejto triede";
			this.btnChyby.Click += new System.EventHandler(this.btnChyby_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.label2.Location = new System.Drawing.Point(8, 299);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Červenou farbou";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label3.Location = new System.Drawing.Point(8, 320);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Zelenou farbou";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.label4.Location = new System.Drawing.Point(96, 299);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(568, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "sú zobrazené triedy, kde nie je možné generovať čísla poukazov. Kliknite na triedu" +
				" a stlačte tlačidlo \'Ukáž chyby\'.";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.label5.Location = new System.Drawing.Point(96, 320);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(568, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "sú označené tie triedy, kde generovanie je možné, ale niektorí žiaci ešte nemajú" +
				" číslo poukazu pridelené.";
			// 
			// btnZmazPoukazy
			// 
			this.btnZmazPoukazy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZmazPoukazy.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.btnZmazPoukazy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnZmazPoukazy.Location = new System.Drawing.Point(432, 8);
			this.btnZmazPoukazy.Name = "btnZmazPoukazy";
			this.btnZmazPoukazy.Size = new System.Drawing.Size(224, 24);
			this.btnZmazPoukazy.TabIndex = 10;
			this.btnZmazPoukazy.Text = "Zmaž čísla poukazov";
			this.btnZmazPoukazy.Click += new System.EventHandler(this.btnZmazPoukazy_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabel1.Location = new System.Drawing.Point(312, 344);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(272, 24);
			this.linkLabel1.TabIndex = 11;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Pomoc?";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// buttonGenerateAll
			// 
			this.buttonGenerateAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonGenerateAll.Location = new System.Drawing.Point(40, 344);
			this.buttonGenerateAll.Name = "buttonGenerateAll";
			this.buttonGenerateAll.Size = new System.Drawing.Size(224, 24);
			this.buttonGenerateAll.TabIndex = 12;
			this.buttonGenerateAll.Text = "Generuj čísla poukazov pre všetky triedy";
			this.buttonGenerateAll.Visible = false;
			this.buttonGenerateAll.Click += new System.EventHandler(this.button1_Click);
			// 
			// GenerPoukazy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(674, 376);
			this.Controls.Add(this.buttonGenerateAll);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.btnZmazPoukazy);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnChyby);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnGeneruj);
			this.Controls.Add(this.listTriedy);
			this.Controls.Add(this.lblICO);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(680, 408);
			this.Name = "GenerPoukazy";
			this.ShowInTaskbar = false;
			this.Text = "Generuj čísla poukazov";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Also called with null arguments after generating or clearing, to re-sync the buttons
		/// with the rebuilt list.
		/// </summary>
		private void listTriedy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listTriedy.SelectedItems.Count!=1)
			{
				btnChyby.Visible=false;
				btnZmazPoukazy.Visible=false;
				btnGeneruj.Visible=true;
				btnGeneruj.Text="Generuj čísla poukazov";
				return;
			}
			int poc=Int32.Parse(listTriedy.SelectedItems[0].SubItems[3].Text);
			int mnohoMajuPoukazy=Int32.Parse(listTriedy.SelectedItems[0].SubItems[5].Text);
			int ID=Math.Abs((int)listTriedy.SelectedItems[0].Tag);
			DataRow[] rows=m_Form.GetDataSet().Trieda.Select("TriedaID = "+ID);
			// Failing class: the errors button is shown, generating is hidden, and clearing is
			// offered only if some students already have numbers.
			if ((int)listTriedy.SelectedItems[0].Tag <= 0)
			{
				btnChyby.Visible=true;
				btnChyby.Text="Ukáž chyby v triede "+rows[0]["Meno"];
				btnZmazPoukazy.Visible=(mnohoMajuPoukazy>0);
				btnZmazPoukazy.Left=btnGeneruj.Left;
				btnGeneruj.Visible=false;
				if (btnZmazPoukazy.Visible)
				{
					btnZmazPoukazy.Left=btnGeneruj.Left;
				}
			}
			else
			{
				btnChyby.Visible=false;
				btnZmazPoukazy.Visible=(mnohoMajuPoukazy>0);
				// Generating is offered only when some students still lack a number. btnGeneruj
				// and btnZmazPoukazy share a designer position, so when both are visible the clear
				// button moves to btnChyby's slot.
				btnGeneruj.Visible=(poc>0);
				if (btnGeneruj.Visible && btnZmazPoukazy.Visible)
				{
					btnZmazPoukazy.Left=btnChyby.Left;
				}
				btnGeneruj.Text="Generuj čísla poukazov triedy "+rows[0]["Meno"];
			}
			btnZmazPoukazy.Text="Zmaž čísla poukazov triede "+rows[0]["Meno"];
		}

		private void btnChyby_Click(object sender, System.EventArgs e)
		{
			// The errors button is shown only for failing rows, whose Tag is negative, so negating
			// it gives the class ID.
			int ID=-1 * (int)listTriedy.SelectedItems[0].Tag;
			DataRow tr=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(ID, m_Form.m_CurrentYear);

			m_Form.m_UserConsole.Clear();
			m_Form.m_DataCheck.KontrolujTrieduCislo((MainDataSet.TriedaRow)tr, true);
			m_Form.m_DataCheck.KontrolujTrieduZiaciKatCislo((MainDataSet.TriedaRow)tr, true);
			m_Form.m_DataCheck.KontrolujTrieduZiaciRodneCislo((MainDataSet.TriedaRow)tr, true);
			m_Form.m_UserConsole.Show();
		}

		private void btnGeneruj_Click(object sender, System.EventArgs e)
		{
			if (listTriedy.SelectedItems.Count==0)
			{
				MainTools.evberaMessageBox.Show(this, "Zvoľte prosím triedu, pre ktorú chcete generovať.", "Edusoft Agenda - Oznam");
				return;
			}

			int ID=(int)listTriedy.SelectedItems[0].Tag;
			// Failing classes return silently; the button is hidden for them anyway.
			if (ID < 0) return;
			MainDataSet.TriedaRow tr=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(ID, m_Form.m_CurrentYear);

			string nazov=tr["Meno"].ToString();
			DialogResult dr=MainTools.evberaMessageBox.Show(this, "Naozaj chcete vygenerovať čísla poukazov pre triedu "+nazov+"?", "Edusoft Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr!=DialogResult.Yes) return;
			GenerujCislaPoukazov(tr);
		}

		/// <summary>
		/// Assigns numbers only to students whose number is empty and who pass the ZOZNAM_ZIAKOV
		/// filter. Existing numbers are kept, then Student is saved, and a message reports how many
		/// numbers were assigned.
		/// </summary>
		private void GenerujCislaPoukazov(MainDataSet.TriedaRow tr)
		{
			m_Form.BeginWaitCursor();
			string nazov=tr["Meno"].ToString().Trim();
			MainDataSet.StudentRow[] deti=(MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = "+tr.TriedaID);
			int nGENEROVANE=0;
			for (int i=0; i<deti.GetLength(0); i++)
			{
				// This filter differs from the FiltrujOdidenehoZiaka call used for the counts in
				// FillListTriedy.
				if (deti[i]["p_cisloVzdPoukazu"].ToString()=="" && !m_Form.FiltrujOdidenehoZiakaStudentIDYearIDKopia(deti[i].StudentID, deti[i].YearID, deti[i].Kopia, PrerusenieParameter.ZOZNAM_ZIAKOV))
				{
					deti[i]["p_cisloVzdPoukazu"]=m_Form.m_DataManag.GenerCisloPoukazu(deti[i]);
					nGENEROVANE++;
				}
			}
			m_Form.m_DataManag.Update("Student");
			// aby sme nevygenerovali poukazy znova!
			FillListTriedy();
			listTriedy_SelectedIndexChanged(null, null);
			m_Form.EndWaitCursor();
			
			if (nGENEROVANE > 0)
			{
				MainTools.evberaMessageBox.Show(this, "Čísla vzdelávacích poukazov boli úspešne vygenerované a priradené žiakom triedy "+nazov+". Počet: "+nGENEROVANE, "Edusoft Agenda - Oznam");
			}
			else
			{
				MainTools.evberaMessageBox.Show(this, "V triede "+nazov+" nebolo vygenerované ani jedno číslo vzdelávacieho poukazu.", "Edusoft Agenda - Oznam");
			}
		}
		/// <summary>
		/// Hands each passing row with at least one student lacking a number to
		/// GenerujCislaPoukazov. nGENEROVANE counts classes, not students, and each class shows its
		/// own result message.
		/// </summary>
		private void GenerujCislaPoukazovAll()
		{
			int nGENEROVANE=0;
			foreach (ListViewItem itm in listTriedy.Items)
			{
				int ID=Math.Abs((int)itm.Tag);
				MainDataSet.TriedaRow tr=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(ID, m_Form.m_CurrentYear);
				if (tr!=null && (int)itm.Tag > 0 && MainTools.Tools.StrToInt(itm.SubItems[3].Text) > 0)
				{
					nGENEROVANE++;
					GenerujCislaPoukazov(tr);
				}
			}
			if (nGENEROVANE==0)
			{
				MainTools.evberaMessageBox.Show(this, "Poukazy nebolo možné vygenerovať ani pre jednu triedu.", "Edusoft Agenda - Oznam");
			}
		}

		private void btnZmazPoukazy_Click(object sender, System.EventArgs e)
		{
			if (listTriedy.SelectedItems.Count==0) return;

			// Unlike generating, clearing also works for failing classes, so the sign is dropped.
			int ID=(int)listTriedy.SelectedItems[0].Tag;
			if (ID < 0) ID=-ID;
			DataRow tr=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(ID, m_Form.m_CurrentYear);

			DialogResult dr=MainTools.evberaMessageBox.Show(this, "Chcete naozaj vymazať čísla poukazov všetkých žiakov triedy "+tr["Meno"]+"?\n\nUpozornenie: Táto operácia má zmysel iba ak ste vzdelávacie poukazy tejto triedy zatiaľ nevytlačili. Inak riskujete, že neskôr vygenerované čísla sa nebudú zhodovať so skutočným stavom poukazov, ktoré ste rozdali svojich žiakom.", "Edusoft Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Both No and Cancel abort.
			if (dr!=DialogResult.Yes) return;

			m_Form.BeginWaitCursor();
			
			// Every student of the class is cleared, without the leaving-student filter. The empty
			// string written here is counted as empty by FillListTriedy and GenerujCislaPoukazov.
			DataRow[] rows=m_Form.GetDataSet().Student.Select("TriedaID = "+tr["TriedaID"]);
			for (int i=0; i<rows.GetLength(0); i++)
			{
				if (rows[i]["p_cisloVzdPoukazu"].ToString()!="")
				{
					rows[i]["p_cisloVzdPoukazu"]="";
				}
			}
			m_Form.m_DataManag.Update("Student");
			FillListTriedy();
			listTriedy_SelectedIndexChanged(null, null);
			m_Form.EndWaitCursor();
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1135);
		}

		/// <summary>
		/// Wired to buttonGenerateAll in InitializeComponent.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			GenerujCislaPoukazovAll();
		}
	}
}

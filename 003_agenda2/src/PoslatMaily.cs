/*
 * Shows a list of the Trieda rows the current user may read data for or write mail for, and sends
 * or prints e-mails for the selected rows. The list shows, for each row, how many students have a
 * parent e-mail out of all its students, and the last send date from MailLog. The send handler
 * gathers the selected rows, opens the MailDetails dialog and asks for confirmation. It then loads
 * the e-mail tables, calls SendMailsTrieda once per row and adds up the per-row counters. At the
 * end it shows a summary and refills the list. All data access goes through the MainForm passed to
 * the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using agenda2.Maily;

using MainTools;

namespace agenda2
{
	public class PoslatMaily : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listTriedy;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Owning form that supplies the data manager, dataset, user rights, image list, console
		/// and mail sender; the constructor dereferences it at once.
		/// </summary>
		private MainForm	m_Form = null;
		private System.Windows.Forms.Button btnPosli;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PoslatMaily(MainForm aForm)
		{
			m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The MailLog table must be filled before FillListTriedy, which looks up MailLog rows
			// for the last-sent column.
			m_Form.m_DataManag.FillMailLog();

			// ListView.Clear removes columns as well as items, so the three columns are added
			// again after it.
			listTriedy.Clear();
			listTriedy.Columns.Add("Trieda", 100, HorizontalAlignment.Left);
			listTriedy.Columns.Add("Žiakov s mailom", 90, HorizontalAlignment.Left);
			listTriedy.Columns.Add("Posledne poslané", 130, HorizontalAlignment.Left);

			listTriedy.View = View.Details;
			listTriedy.FullRowSelect = true;
			listTriedy.SmallImageList = m_Form.m_ImageListSmall;
			FillListTriedy();
		}

		/// <summary>
		/// Naplnanie zoznamu tried.
		/// </summary>
		public void FillListTriedy()
		{
			// The tables are reloaded on every call because this method also runs after sending,
			// when counts and send dates may have changed.
			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillStudents();
			m_Form.m_DataManag.FillPredmet();
			listTriedy.Items.Clear();

			for(int i=0; i<m_Form.GetDataSet().Trieda.Count; i++)
			{
				MainDataSet.TriedaRow r = m_Form.GetDataSet().Trieda[i];
				// Zobrazit triedu, ku ktorej ma pravo citania udajov alebo zapisu mailov
				if ( UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje(r.TriedaID)) ||
					UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaMail(r.TriedaID)))
				{
					// Zobrazit v zozname
					ListViewItem lvi = new ListViewItem();
					lvi.Text = r["Meno"].ToString();
					lvi.ImageIndex = MainForm.GetImageIndex(("Trieda"));

					// The TriedaID is stored as a boxed int; btnGeneruj_Click casts Tag back with
					// (int), so it must stay an int.
					lvi.Tag = r.TriedaID;

					// Pocet ziakov s mailom
					lvi.SubItems.Add(m_Form.m_DataManag.GetTriedaPocetZiakovSMailomRodica(r.TriedaID,true).ToString() + "/" + m_Form.m_DataManag.GetTriedaPocetZiakov(r.TriedaID,true).ToString());

					// Posledne poslane
					MainDataSet.MailLogRow lr = m_Form.GetDataSet().MailLog.FindByObjektIDTypID(r.TriedaID,2);
					// With no MailLog row of type 2 for this TriedaID, no third subitem is added
					// and the column stays blank.
					if (lr != null)
					{
						// Day and month are not zero-padded, so day 5 of month 3 shows as "5.3"
						// followed by a space and the year.
						lvi.SubItems.Add(lr.p_lastSend.Day + "." + lr.p_lastSend.Month + " " + lr.p_lastSend.Year);
					}

					listTriedy.Items.Add(lvi);
				}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PoslatMaily));
			this.listTriedy = new System.Windows.Forms.ListView();
			this.btnPosli = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listTriedy
			// 
			this.listTriedy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listTriedy.HideSelection = false;
			this.listTriedy.Location = new System.Drawing.Point(8, 40);
			this.listTriedy.Name = "listTriedy";
			this.listTriedy.Size = new System.Drawing.Size(606, 230);
			this.listTriedy.TabIndex = 2;
			// 
			// btnPosli
			// 
			this.btnPosli.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPosli.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.btnPosli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPosli.Location = new System.Drawing.Point(430, 8);
			this.btnPosli.Name = "btnPosli";
			this.btnPosli.Size = new System.Drawing.Size(184, 24);
			this.btnPosli.TabIndex = 3;
			this.btnPosli.Text = "&Poslať alebo vytlačiť e-maily";
			this.btnPosli.Click += new System.EventHandler(this.btnGeneruj_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(542, 318);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Zavrieť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(8, 286);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(606, 24);
			this.label1.TabIndex = 5;
			this.label1.Text = "Pozn: Vyberte jednu alebo viac tried";
			// 
			// PoslatMaily
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(624, 350);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnPosli);
			this.Controls.Add(this.listTriedy);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "PoslatMaily";
			this.ShowInTaskbar = false;
			this.Text = "Odosielanie e-mailov rodičom alebo žiakom";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnGeneruj_Click(object sender, System.EventArgs e)
		{
			if (listTriedy.SelectedItems.Count == 0)
			{
				evberaMessageBox.Show(this,"Zvoľte prosím triedu(triedy), pre ktorú chcete poslať e-maily.","evbeRa Agenda - Oznam");
				return;
			}

			// Only the first selected item's Tag is checked here; a negative ID ends the handler
			// without any message.
			int iTriedaID = (int)listTriedy.SelectedItems[0].Tag;
			if (iTriedaID < 0)
				return;

			// Nastavenia a header...
			string sTrieda = "";
			MainDataSet.TriedaRow tr = null;
			for(int t=0;t<listTriedy.SelectedItems.Count;t++)
			{
				iTriedaID = (int)listTriedy.SelectedItems[t].Tag;
				tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(iTriedaID, m_Form.m_CurrentYear);
				// Names are joined with " / ", so selected rows named A and B give "A / B" for the
				// dialog.
				if (sTrieda != "")
					sTrieda +=" / ";
				sTrieda += tr["Meno"].ToString().Trim();
			}
		    
			// The dialog's m_settings and m_prilohy are read during sending, so md is disposed
			// only on each exit path and after the summary.
			agenda2.Maily.MailDetails md = new Maily.MailDetails(m_Form, sTrieda, true);
			DialogResult dr = md.ShowDialog();
			if (dr != DialogResult.OK)
			{
				md.Dispose();
				return;
			}

			DialogResult dr1 = evberaMessageBox.Show(this,"Naozaj chcete poslať alebo vytlačiť e-maily týmto triedam?","evbeRa Agenda - Otázka",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if (dr1 != DialogResult.Yes)
			{
				md.Dispose();
				return;
			}

			int iTotalYesMails = 0;
			int iTotalNoMails = 0;
			int iTotalNoEmails = 0;
			int iTotalMailsToPrint = 0;

			// The console is cleared so it holds only this run's messages; it is shown below only
			// if any were added.
			m_Form.m_UserConsole.Clear();
			bool check=m_Form.m_MailKontakt.FillEmailTabulky();

			if (!check)
			{
				m_Form.EndWaitCursor();
				evberaMessageBox.Show(this,"Nepodarilo sa žiaľ prečítať všetky údaje z databázy. Nemožno pokračovať v odosielaní e-mailov.","evbeRa Agenda - Chybové hlásenie",MessageBoxButtons.OK,MessageBoxIcon.Error);
				md.Dispose();
				return;
			}

			for(int t=0;t<listTriedy.SelectedItems.Count;t++)
			{
				int iYesMails = 0;
				int iNoMails = 0;
				int iNoEmails = 0;
				int iMailsToPrint = 0;
				iTriedaID = (int)listTriedy.SelectedItems[t].Tag;
				tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(iTriedaID, m_Form.m_CurrentYear);
				// Each call returns its four counters through out parameters, and they are added
				// to the totals below.
				m_Form.m_MailKontakt.SendMailsTrieda(tr, md.m_settings, m_Form.m_DataManag.GetAskValue( "Mail autentifikácia"), out iYesMails, out iNoMails, out iNoEmails,out iMailsToPrint, md.m_prilohy);
				iTotalYesMails += iYesMails;
				iTotalNoMails += iNoMails;
				iTotalMailsToPrint += iMailsToPrint;
				iTotalNoEmails += iNoEmails;
			}
			if (m_Form.m_UserConsole.Count() > 0)
				m_Form.m_UserConsole.Show();

			// The combined print HTML is shown once, after all rows, and only when printing all
			// pages at once was chosen.
			if ((md.m_settings.m_iTlacitVsetkyStranyNaraz>0)&&(md.m_settings.m_htmlVytlacokNaraz !=null ))
			{
				MainTools.Tools.ShowHTML(md.m_settings.m_htmlVytlacokNaraz.ToString());
			}

			string sMessage = "";
			// With no successful mails the message starts with the nothing-sent line. For example,
			// 0 sent and 3 failed gives that line followed by the line for 3 failed e-mails.
			if (iTotalYesMails > 0)
			{
				if(md.m_settings.PosielaSa())
					sMessage = sMessage + "Úspešne bolo odoslaných " + iTotalYesMails + " e-mailov." + "\n";

				if(md.m_settings.TlaciSa() && iTotalMailsToPrint>0)
					sMessage = sMessage + "Na tlač bolo pripravených " + iTotalMailsToPrint + " správ." + "\n";
			}
			else
				sMessage = "Ani jedna správa sa neposlala / nevytlačila." + "\n";
			if (iTotalNoMails > 0)
				sMessage = sMessage + "Nepodarilo sa odoslať " + iTotalNoMails + " e-mailov." + "\n";
			if (iTotalNoEmails > 0)
				sMessage = sMessage + "Zvyšných " + iTotalNoEmails + " žiakov nemá zadané e-mailové adresy rodičov." + "\n";

			MessageBox.Show(this,sMessage,"evbeRa Agenda - Oznam",MessageBoxButtons.OK,MessageBoxIcon.Information);
			md.Dispose();

			// The list is refilled so the e-mail counts and last-sent dates reflect this run.
			FillListTriedy();
		}
	}
}

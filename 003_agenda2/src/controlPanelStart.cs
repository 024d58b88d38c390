/*
 * Builds the start page of the main window: a fill panel on the left holds a link, a strip panel,
 * the clock, a read-only database status box and a message box, and an explorer bar 280 pixels
 * wide is docked on the right. The resize handler lays out the left side. UpdateObsah fills the
 * message box with active messages for the school type, or asks the form's tip of the day to move
 * on when there are none. A click in the message box goes to that tip object, and the link of a
 * shown message takes priority over the event data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Uvodna stranka hlavneho okna: vlavo stav databazy, tip dna alebo aktualne spravy a hodinky,
	/// vpravo panel StartPage (meniny, narodeniny, udalosti).
	/// </summary>
	public class controlPanelStart : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;

		public Panel panelStart;
		public ExplorerBar StartPanelBar;
		public LinkLabel linkAgenda;
		public Panel metroTilePanel;
		public Hodinky hodinky;
		public RichTextBox rtbStavDatabazy;
		public RichTextBoxOdkaz rtbTipDna;
		public TipDnaMsgs m_tipDnaMsgs;

		/// <summary>
		/// Odkaz zobrazenej spravy (ak ho ma).
		/// </summary>
		private string m_odkazSpravy = null;

		public controlPanelStart(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panelStart = new Panel();
			this.StartPanelBar = new ExplorerBar();
			this.linkAgenda = new LinkLabel();
			this.metroTilePanel = new Panel();
			this.hodinky = new Hodinky();
			this.rtbStavDatabazy = new RichTextBox();
			this.rtbTipDna = new RichTextBoxOdkaz();
			this.SuspendLayout();
			// 
			// StartPanelBar
			// 
			this.StartPanelBar.Dock = DockStyle.Right;
			this.StartPanelBar.Name = "StartPanelBar";
			this.StartPanelBar.Width = 280;
			// 
			// panelStart
			// 
			this.panelStart.Dock = DockStyle.Fill;
			this.panelStart.Name = "panelStart";
			this.panelStart.Resize += new EventHandler(this.panelStart_Resize);
			// 
			// linkAgenda
			// 
			this.linkAgenda.Location = new Point(16, 12);
			this.linkAgenda.Name = "linkAgenda";
			this.linkAgenda.Size = new Size(300, 20);
			this.linkAgenda.Text = "evbeRa Agenda na Internete";
			this.linkAgenda.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkAgenda_LinkClicked);
			// 
			// hodinky
			// 
			this.hodinky.Name = "hodinky";
			this.hodinky.Size = new Size(96, 96);
			// 
			// metroTilePanel
			// 
			this.metroTilePanel.Location = new Point(16, 40);
			this.metroTilePanel.Name = "metroTilePanel";
			this.metroTilePanel.Size = new Size(300, 8);
			// 
			// rtbStavDatabazy
			// 
			this.rtbStavDatabazy.BackColor = Color.White;
			this.rtbStavDatabazy.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbStavDatabazy.Location = new Point(16, 56);
			this.rtbStavDatabazy.Name = "rtbStavDatabazy";
			this.rtbStavDatabazy.ReadOnly = true;
			this.rtbStavDatabazy.Size = new Size(300, 160);
			// 
			// rtbTipDna
			// 
			this.rtbTipDna.Location = new Point(16, 224);
			this.rtbTipDna.Name = "rtbTipDna";
			this.rtbTipDna.Size = new Size(300, 160);
			this.rtbTipDna.LinkClicked += new LinkClickedEventHandler(this.rtbTipDna_LinkClicked);

			this.panelStart.Controls.Add(this.linkAgenda);
			this.panelStart.Controls.Add(this.metroTilePanel);
			this.panelStart.Controls.Add(this.hodinky);
			this.panelStart.Controls.Add(this.rtbStavDatabazy);
			this.panelStart.Controls.Add(this.rtbTipDna);
			// 
			// controlPanelStart
			// 
			this.BackColor = Color.White;
			this.Controls.Add(this.panelStart);
			this.Controls.Add(this.StartPanelBar);
			this.Name = "controlPanelStart";
			this.Size = new Size(800, 500);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Texty sa roztiahnu na sirku panelu, hodinky su v pravom hornom rohu.
		/// </summary>
		private void panelStart_Resize(object sender, EventArgs e)
		{
			// Text width is the client width minus 32 of margins, the clock width and a 16 gap,
			// never below 200; with client width 800 and the 96-wide clock: 800-32-96-16 = 656.
			int sirka = Math.Max(200, panelStart.ClientSize.Width - 32 - hodinky.Width - 16);
			hodinky.Location = new Point(panelStart.ClientSize.Width - hodinky.Width - 16, 12);
			metroTilePanel.Width = sirka;
			rtbStavDatabazy.Width = sirka;
			rtbTipDna.Width = sirka;
			// Both text boxes share the height left after 72 pixels; a client height of 500 gives
			// (500-72)/2 = 214 each, and the minimum is 100.
			int vyska = Math.Max(100, (panelStart.ClientSize.Height - 72) / 2);
			rtbStavDatabazy.Height = vyska;
			// Must follow the status box height change, because the tip box is placed 8 pixels
			// below its new bottom.
			rtbTipDna.Top = rtbStavDatabazy.Bottom + 8;
			rtbTipDna.Height = vyska;
		}

		/// <summary>
		/// Obnovi spravy na uvodnej stranke: aktivne spravy pre tento typ skoly maju prednost pred
		/// tipom dna.
		/// </summary>
		public void UpdateObsah()
		{
			if (m_tipDnaMsgs == null)
				m_tipDnaMsgs = new TipDnaMsgs();
			m_tipDnaMsgs.NacitajLocalMsgs();
			List<TipDnaMsg> spravy = m_tipDnaMsgs.GetMsgs(true, m_Form.m_DataManag.GetSchoolType());
			// Reset so the click handler never follows a link left from an earlier call when no
			// current message has one.
			m_odkazSpravy = null;
			if (spravy.Count > 0)
			{
				StringBuilder sb = new StringBuilder();
				TipDnaMsg sOdkazom = null;
				foreach (TipDnaMsg sprava in spravy)
				{
					// Messages are separated by a blank line, and a message with a heading puts it
					// on its own line above the text.
					if (sb.Length > 0)
						sb.Append("\n\n");
					if (!string.IsNullOrEmpty(sprava.nadpis))
						sb.Append(sprava.nadpis).Append("\n");
					sb.Append(sprava.text);
					// Only the first message with a link gets it; links of later messages are not
					// shown.
					if (sOdkazom == null && !string.IsNullOrEmpty(sprava.linka))
						sOdkazom = sprava;
				}
				rtbTipDna.Text = "";
				rtbTipDna.Rtf = TipDna.VytvorTipRTF(sb.ToString(), false);
				if (sOdkazom != null)
				{
					m_odkazSpravy = sOdkazom.linka;
					// The link is appended at the end of the text, with a default caption when the
					// message gives none.
					rtbTipDna.InsertLink(string.IsNullOrEmpty(sOdkazom.linka_text) ? "Kliknite sem pre viac informácií" : sOdkazom.linka_text, rtbTipDna.TextLength);
				}
				rtbTipDna.Visible = true;
			}
			else if (m_Form.m_TipDna != null)
			{
				// bez sprav sa ukaze tip dna
				m_Form.m_TipDna.Dalsi();
			}
		}

		/// <summary>
		/// Nanovo nacita udaje uvodnej stranky (po obnove zalohy, publikovani a pod.).
		/// </summary>
		public void StiahniAgendaInfo(bool ajStranku)
		{
			// The page is shown again only when asked for and the start page is the current view;
			// the messages are reloaded in every case.
			if (ajStranku && m_Form.m_StartPage != null && m_Form.m_currentlyShowing == Const.CONST_SHOWING_START)
				m_Form.m_StartPage.Show();
			UpdateObsah();
		}

		/// <summary>
		/// Tip dna sa na uvodnej stranke ukazuje len pre skoly (nie pre zriadovatela).
		/// </summary>
		public static void ShowTipDna(MainForm aForm, bool ukazat)
		{
			if (aForm.m_controlPanelStart != null)
				aForm.m_controlPanelStart.rtbTipDna.Visible = ukazat;
		}

		private void rtbTipDna_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// A link stored by UpdateObsah wins, and then the event data is not passed on.
			if (m_odkazSpravy != null)
			{
				if (m_Form.m_TipDna != null)
					m_Form.m_TipDna.Klik(m_odkazSpravy);
				return;
			}
			if (m_Form.m_TipDna != null)
				m_Form.m_TipDna.Klik(e);
		}

		private void linkAgenda_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			m_Form.menuAgendaInternet_Click();
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Www stránka zobrazená v záložke (TabPage). Kde prehliadač nejde vytvoriť, záložka ukáže odkaz, ktorý
	/// stránku otvorí v predvolenom prehliadači.
	/// </summary>
	public class controlTabBrowser : System.Windows.Forms.UserControl
	{
		private WebBrowser m_browser;
		private LinkLabel m_link;
		private string m_url = null;

		public controlTabBrowser()
		{
			this.Dock = DockStyle.Fill;
			try
			{
				m_browser = new WebBrowser();
				m_browser.Dock = DockStyle.Fill;
				m_browser.ScriptErrorsSuppressed = true;
				this.Controls.Add(m_browser);
			}
			catch (Exception)
			{
				// prehliadac nie je k dispozicii - len odkaz
				m_browser = null;
				m_link = new LinkLabel();
				m_link.Location = new Point(12, 12);
				m_link.AutoSize = true;
				m_link.LinkClicked += new LinkLabelLinkClickedEventHandler(this.m_link_LinkClicked);
				this.Controls.Add(m_link);
			}
		}

		/// <summary>
		/// Zobrazí adresu url v záložke tab; prehliadač sa do záložky vloží pri prvom zobrazení a tá istá
		/// adresa sa znova nenačítava.
		/// </summary>
		public static void VyriesTab(TabPage tab, string url)
		{
			controlTabBrowser ctb = null;
			foreach (Control c in tab.Controls)
			{
				if (c is controlTabBrowser)
				{
					ctb = (controlTabBrowser)c;
					break;
				}
			}
			if (ctb == null)
			{
				ctb = new controlTabBrowser();
				tab.Controls.Add(ctb);
			}
			ctb.Zobraz(url);
		}

		public void Zobraz(string url)
		{
			if (url == m_url)
				return;
			m_url = url;
			if (m_browser != null)
			{
				try
				{
					m_browser.Navigate(url);
					return;
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujCrash(ex);
				}
			}
			if (m_link == null)
			{
				m_link = new LinkLabel();
				m_link.Location = new Point(12, 12);
				m_link.AutoSize = true;
				m_link.LinkClicked += new LinkLabelLinkClickedEventHandler(this.m_link_LinkClicked);
				this.Controls.Add(m_link);
				m_link.BringToFront();
			}
			m_link.Text = "Otvoriť stránku v prehliadači: " + url;
		}

		private void m_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (m_url != null)
				MainTools.Tools.UkazStranku(m_url);
		}
	}
}

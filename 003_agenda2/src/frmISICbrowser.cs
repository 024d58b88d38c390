/*
 * Window that shows a given page in an embedded ActiveX web browser, with "embed=true" added to
 * the query. InitURL must be called after construction to start navigation. If navigation fails, a
 * "show in browser" button opens the unmodified URL externally and closes this window. The button
 * is hidden by default. It appears when the mouse enters the label placed under it and hides again
 * on leave, except after a failure.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NativeExcel;
using agenda2;
using MainTools;

namespace agenda2
{
	public class frmISICbrowser : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Button btnClose;
		private AxSHDocVw.AxWebBrowser webBrowser;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnPopUp;
		private MainForm m_Form;
		private System.Windows.Forms.Label labelPopUp;
        /// <summary>
        /// URL as passed to InitURL, before the embed parameter is appended; this is what is opened
        /// externally.
        /// </summary>
        private string m_url = null;
        /// <summary>
        /// Once set, the pop-up button stays visible even when the mouse leaves it.
        /// </summary>
        private bool browserFailed = false;
		

		public frmISICbrowser(MainForm aForm)
		{
			m_Form = aForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            webBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(webBrowser_NavigateError);
		}

        /// <summary>
        /// Status 421 opens the page externally and closes this window at once; any other error
        /// only reveals the button.
        /// </summary>
        private void webBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
        {
            if ((e.statusCode != null) && (e.statusCode.ToString() == "421"))
            {
                btnPopUp_Click(null, null);
            }
            else
            {
                btnPopUp.Visible = true;
            }
        }

        public void InitURL(string url)
		{
            m_url = url;
			try
			{
                // Appends embed=true as a new or extra query parameter: "a" becomes
                // "a?embed=true", and "a?x=1" becomes "a?x=1&embed=true".
                if (url.IndexOf("?") < 0)
                {
                    url += "?";
                }
                else
                {
                    url += "&";
                }
                url += "embed=true";
				// Navigate takes ref object parameters, so these placeholders are needed even
				// though no flags, frame, post data or headers are used.
				object flags = 0;
				object targetFrameName = 0;
				object postData = 0; 
				object headers = 0;
				webBrowser.Navigate(url, ref flags, ref targetFrameName, ref postData, ref headers);
				this.WindowState = FormWindowState.Maximized;
			}
			catch (Exception excpt)
			{
                MainTools.Tools.EvidujCrash(excpt);
				evberaMessageBox.Show(this, "Zlyhalo otvorenie okna systémového prehliadača. Skúste kliknúť v rohu tlačidlo Zobraziť v prehliadači.", "evbeRa Agenda - Chybové hlásenie");
                browserFailed = true;
                btnPopUp.Visible = true;
			}
			// Lays the browser out explicitly, also on the failure path.
			PrintTELVOTOR_Resize(null, null);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                this.Resize -= new System.EventHandler(this.PrintTELVOTOR_Resize);
                this.Closing -= new System.ComponentModel.CancelEventHandler(this.PrintTELVOTOR_Closing);
                if (webBrowser != null)
                {
                    webBrowser.NavigateError -= new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(webBrowser_NavigateError);
                }



				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmISICbrowser));
			this.webBrowser = new AxSHDocVw.AxWebBrowser();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnPopUp = new System.Windows.Forms.Button();
			this.labelPopUp = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Enabled = true;
			this.webBrowser.Location = new System.Drawing.Point(24, 24);
			this.webBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowser.OcxState")));
			this.webBrowser.Size = new System.Drawing.Size(488, 304);
			this.webBrowser.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(720, 488);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(152, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Zavrieť";
			// 
			// btnPopUp
			// 
			this.btnPopUp.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnPopUp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnPopUp.Location = new System.Drawing.Point(12, 488);
			this.btnPopUp.Name = "btnPopUp";
			this.btnPopUp.Size = new System.Drawing.Size(152, 24);
			this.btnPopUp.TabIndex = 3;
			this.btnPopUp.Text = "Zobraziť v prehliadači";
			this.btnPopUp.Visible = false;
			this.btnPopUp.MouseLeave += new System.EventHandler(this.btnPopUp_MouseLeave);
			this.btnPopUp.Click += new System.EventHandler(this.btnPopUp_Click);
			// 
			// labelPopUp
			// 
			this.labelPopUp.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelPopUp.Location = new System.Drawing.Point(12, 488);
			this.labelPopUp.Name = "labelPopUp";
			this.labelPopUp.Size = new System.Drawing.Size(152, 24);
			this.labelPopUp.TabIndex = 4;
			this.labelPopUp.MouseEnter += new System.EventHandler(this.labelPopUp_MouseEnter);
			// 
			// frmISICbrowser
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(884, 524);
			this.Controls.Add(this.btnPopUp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.labelPopUp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "frmISICbrowser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "evbeRaAgenda - práca s ISIC ITIC kartami a licenciami";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PrintTELVOTOR_Closing);
			this.Resize += new System.EventHandler(this.PrintTELVOTOR_Resize);
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Browser fills from 5 px at the left and top to 20 px short of the form's outer width and
		/// 5 px above the Close button; an 884 px wide form gives a 859 px browser.
		/// </summary>
		private void PrintTELVOTOR_Resize(object sender, System.EventArgs e)
		{
			webBrowser.Left = 5;
			webBrowser.Width = this.Width - 20 - webBrowser.Left;
			webBrowser.Top = 5;
			webBrowser.Height = (btnClose.Top - 5) - webBrowser.Top;
		}
		private void PrintTELVOTOR_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

        /// <summary>
        /// The label at the same spot re-shows the button on MouseEnter, so the button acts as a
        /// hover reveal.
        /// </summary>
        private void btnPopUp_MouseLeave(object sender, EventArgs e)
        {
            if (!browserFailed) btnPopUp.Visible = false;
        }

        /// <summary>
        /// Also called from webBrowser_NavigateError with null arguments; with no URL stored,
        /// nothing happens here.
        /// </summary>
        private void btnPopUp_Click(object sender, EventArgs e)
        {
            if (m_url != null)
            {
                MainTools.Tools.UkazStranku(m_url);
                this.Close();
            }
        }

        private void labelPopUp_MouseEnter(object sender, EventArgs e)
        {
            btnPopUp.Visible = true;
        }
	}
}

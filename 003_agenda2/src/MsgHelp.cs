/*
 * Shows a help dialog with a description text and a link, sizing the form to fit the text. Both
 * constructors store the text and the link, then call MyInit, which measures the text and fills
 * the controls. Clicking the link either ends the dialog with DialogResult.Retry or passes the
 * link to Tools.ShowNavod. The same space-and-no-"http" test chooses between those two paths in
 * both MyInit and the click handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	// Form, ktorý má ukázať alternatívny návod z popisov do stránky agendy "O-Pomoc"
	public class MsgHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.LinkLabel linkPopis;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public string m_strPopis;
		private DevComponents.DotNetBar.LabelX lblPopis;
		public string m_strLink;

		/// <summary>
		/// Both fields must be set before MyInit, because MyInit reads them.
		/// </summary>
		public MsgHelp(string strPopis, string strLink) {
			m_strPopis = strPopis;
			m_strLink = strLink;
			MyInit();
		}

		private void MyInit() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Nastav farbu buttonov
			this.button1.BackColor = AgendaDialog.FarbaDialogButton;

			// Vypočítaj veľkosť okna podľa toho, koľko zabralo lblPopis
			Graphics a = MainForm.mainGraphics;
			// Without the shared Graphics the form keeps the height set in InitializeComponent.
			if (a != null) {
				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Near;
				sf.Alignment = StringAlignment.Center;
				int nSirkaLabel = lblPopis.Width;
				// "<br />" becomes a newline so the measured height counts those line breaks, and
				// the width is capped at the label width so long lines wrap.
				SizeF sz = a.MeasureString(m_strPopis.Replace("<br />", "\n"), lblPopis.Font, nSirkaLabel, sf);
				sf.Dispose();
				int nHeightLabel = (int)sz.Height+5;
				int nChangeHeight = nHeightLabel - lblPopis.Height;
				// The form only grows and never shrinks. Example: a measured height of 150 gives
				// 155, minus a label height of 104 gives 51, so the form grows by 51 and the
				// top/bottom-anchored label stretches with it.
				if (nChangeHeight > 0) {
					this.Height += nChangeHeight;
				}
			}
				
			this.lblPopis.Text = m_strPopis;
			// A link with a space that does not start with "http" replaces the default link text;
			// linkPopis_LinkClicked uses the same test to close the dialog with Retry.
			if (m_strLink.Contains(" ") && ! m_strLink.StartsWith("http")) {
				this.linkPopis.Text = m_strLink;
			}
		}

		public MsgHelp(string strPopis, int pomocSkolyOrgID) {
			m_strPopis = strPopis;
			// The link is derived from the ID rather than passed in.
			m_strLink = MainTools.Tools.LinkStrankyPomocSkolyOrg(pomocSkolyOrgID);
			MyInit();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// Removes the click handler that InitializeComponent attached.
				linkPopis.LinkClicked -=new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
				if(components != null) {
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgHelp));
			this.button1 = new System.Windows.Forms.Button();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.lblPopis = new DevComponents.DotNetBar.LabelX();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(168, 160);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(136, 24);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPopis.Location = new System.Drawing.Point(19, 128);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(435, 24);
			this.linkPopis.TabIndex = 2;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pre zobrazenie podrobného návodu kliknite sem.";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// lblPopis
			// 
			this.lblPopis.AccessibleName = "";
			this.lblPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			this.lblPopis.BackgroundStyle.Class = "";
            this.lblPopis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPopis.Location = new System.Drawing.Point(19, 16);
			this.lblPopis.Name = "lblPopis";
			this.lblPopis.Size = new System.Drawing.Size(435, 104);
			this.lblPopis.TabIndex = 3;
			this.lblPopis.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblPopis.WordWrap = true;
			// 
			// MsgHelp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(466, 192);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.lblPopis);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 200);
			this.Name = "MsgHelp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Oznam";
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Ak je link na interný návod ukončíme dialóg s DialogResult=Retry a v MainForm::Messages dôjde к otvoreniu navigátora
			//	O-pomoc - Návod
			if (m_strLink.Contains(" ") && ! m_strLink.StartsWith("http")) {
				DialogResult = DialogResult.Retry;
				this.Close();
				return;
			}

			// For any other link the dialog stays open after the link is handed off.
			MainTools.Tools.ShowNavod(m_strLink);
		}

		/// <summary>
		/// Hides Form.Show. The form is disposed once the modal call returns, and its DialogResult
		/// is not returned, so a Retry from the link is not visible to callers of this method.
		/// </summary>
		public static new void Show(IWin32Window owner, string text, int pomocSkolyOrgID) {
			MsgHelp mf = new MsgHelp(text, pomocSkolyOrgID);
			mf.ShowDialog(owner);
			mf.Dispose();
		}
	}

}

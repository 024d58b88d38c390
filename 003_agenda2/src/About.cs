/*
 * Shows a modal About dialog with the program's version, licence level and runtime details. The
 * caller constructs it with the main form and then calls Edit, which fills every label from Tools
 * and the main form's controls before blocking in ShowDialog. The OK button closes it, the link
 * opens the agenda web page, and the splash button shows the splash form modally.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxDBREPORTSLib;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main form, read by Edit for registration state, the grid version and the ribbon version.
		/// </summary>
		MainForm m_Form;
		private System.Windows.Forms.Label lblVerzia;
		private System.Windows.Forms.Label lblReports;
		/// <summary>
		/// Hidden report control, kept on the form only so that Edit can read its version.
		/// </summary>
		private AxDBReports repctrl1;
		private System.Windows.Forms.Label lblJanusVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel linkAgenda;
		private global::System.Windows.Forms.Label labelEvberaAgenda;
		private global::System.Windows.Forms.Label labelDotNetVersion;
		private global::System.Windows.Forms.Label labelSystem;
		private global::System.Windows.Forms.Label labelAdresar;
		private global::System.Windows.Forms.Button btnSplash;
		private global::System.Windows.Forms.Label labelWindows;
		private global::System.Windows.Forms.Label lblDotNetBarVersion;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About(MainForm aFrom)
		{
			//
			// Required for Windows Form Designer support
			//
			m_Form = aFrom;
			InitializeComponent();
			// Replaces the link text set by the designer, so the designer value is never shown.
			linkAgenda.Text = "www.portal.example";
		}

		/// <summary>
		/// Callers should use this instead of ShowDialog, because the version labels keep their
		/// designer placeholders until it runs.
		/// </summary>
		public void Edit()
		{
			string msg = labelEvberaAgenda.Text+" "+Tools.GetVersionNum();
			msg += "\r\n";
			// A positive result names the extended version, for example 3 gives the number 3 on
			// the second line. Otherwise registration picks the fixed extended line over the basic
			// one.
			int verzia = MainForm.GetBestVerzia();
			if (verzia > 0)
				msg += "Rozšírená verzia "+verzia.ToString();
			else
				if (m_Form.IsRegistered())
				msg += "Rozšírená verzia 2007";
			else
				msg +="Základná verzia";
			// Appends to the label's current text, so the product name comes first.
			labelEvberaAgenda.Text = msg;
			lblVerzia.Text = "evbeRaAgenda: "+Tools.GetVersion();
			lblReports.Text = "Tlačový modul: "+repctrl1.GetVersion();
			lblJanusVersion.Text = "Janus version: "+m_Form.GetMainGrid().ProductVersion;
			labelDotNetVersion.Text = ".Net version: "+Tools.GetEnvironmentVersion();
			lblDotNetBarVersion.Text = "DotNetBar version: "+m_Form.ribbonControl.ProductVersion;
			
			System.IO.FileInfo myFile = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
			labelAdresar.Text = "Hlavný adresár: "+myFile.DirectoryName;
			labelWindows.Text = "Systém: "+System.Environment.OSVersion.ToString();
			// Blocks until the dialog closes.
			ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removes the link handler before the components are disposed.
				this.linkAgenda.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAgenda_LinkClicked);
				if (components != null) 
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
			global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(About));
			this.lblVerzia = new System.Windows.Forms.Label();
			this.labelEvberaAgenda = new System.Windows.Forms.Label();
			this.repctrl1 = new AxDBReports();
			this.lblReports = new System.Windows.Forms.Label();
			this.lblJanusVersion = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.labelSystem = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.linkAgenda = new System.Windows.Forms.LinkLabel();
			this.labelDotNetVersion = new System.Windows.Forms.Label();
			this.labelAdresar = new System.Windows.Forms.Label();
			this.btnSplash = new System.Windows.Forms.Button();
			this.labelWindows = new System.Windows.Forms.Label();
			this.lblDotNetBarVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.repctrl1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblVerzia
			// 
			this.lblVerzia.Location = new System.Drawing.Point(16, 240);
			this.lblVerzia.Name = "lblVerzia";
			this.lblVerzia.Size = new System.Drawing.Size(304, 16);
			this.lblVerzia.TabIndex = 0;
			this.lblVerzia.Text = "Verzia ";
			// 
			// labelEvberaAgenda
			// 
			this.labelEvberaAgenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelEvberaAgenda.Location = new System.Drawing.Point(8, 16);
			this.labelEvberaAgenda.Name = "labelEvberaAgenda";
			this.labelEvberaAgenda.Size = new System.Drawing.Size(328, 32);
			this.labelEvberaAgenda.TabIndex = 1;
			this.labelEvberaAgenda.Text = "evbeRa Agenda";
			this.labelEvberaAgenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// repctrl1
			// 
			this.repctrl1.Enabled = true;
			this.repctrl1.Location = new System.Drawing.Point(200, 216);
			this.repctrl1.Name = "repctrl1";
			this.repctrl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("repctrl1.OcxState")));
			this.repctrl1.Size = new System.Drawing.Size(120, 24);
			this.repctrl1.TabIndex = 2;
			this.repctrl1.Visible = false;
			// 
			// lblReports
			// 
			this.lblReports.Location = new System.Drawing.Point(16, 256);
			this.lblReports.Name = "lblReports";
			this.lblReports.Size = new System.Drawing.Size(304, 32);
			this.lblReports.TabIndex = 3;
			this.lblReports.Text = "Verzia ";
			// 
			// lblJanusVersion
			// 
			this.lblJanusVersion.Location = new System.Drawing.Point(16, 296);
			this.lblJanusVersion.Name = "lblJanusVersion";
			this.lblJanusVersion.Size = new System.Drawing.Size(304, 16);
			this.lblJanusVersion.TabIndex = 4;
			this.lblJanusVersion.Text = "label1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(344, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Ďakujeme, že ste sa rozhodli používať náš program. ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(144, 352);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(280, 56);
			this.label3.TabIndex = 7;
			this.label3.Text = "Tešíme sa na Vaše otázky, pripomienky a návrhy. Zašlite nám ich na adresu support@" +
				"vendor.example alebo nás kontaktujte na telefónnych číslach 01/0000 0000, 0000 0001, 000" +
				"0 0002.";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSystem
			// 
			this.labelSystem.Location = new System.Drawing.Point(16, 176);
			this.labelSystem.Name = "labelSystem";
			this.labelSystem.Size = new System.Drawing.Size(200, 16);
			this.labelSystem.TabIndex = 8;
			this.labelSystem.Text = "Systémové údaje:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 168);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(312, 8);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// linkAgenda
			// 
			this.linkAgenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.linkAgenda.Location = new System.Drawing.Point(8, 56);
			this.linkAgenda.Name = "linkAgenda";
			this.linkAgenda.Size = new System.Drawing.Size(328, 16);
			this.linkAgenda.TabIndex = 10;
			this.linkAgenda.TabStop = true;
			this.linkAgenda.Text = "planner.portal.example";
			this.linkAgenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkAgenda.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAgenda_LinkClicked);
			// 
			// labelDotNetVersion
			// 
			this.labelDotNetVersion.Location = new System.Drawing.Point(16, 328);
			this.labelDotNetVersion.Name = "labelDotNetVersion";
			this.labelDotNetVersion.Size = new System.Drawing.Size(304, 16);
			this.labelDotNetVersion.TabIndex = 12;
			this.labelDotNetVersion.Text = "label1";
			// 
			// labelAdresar
			// 
			this.labelAdresar.Location = new System.Drawing.Point(16, 219);
			this.labelAdresar.Name = "labelAdresar";
			this.labelAdresar.Size = new System.Drawing.Size(312, 16);
			this.labelAdresar.TabIndex = 13;
			this.labelAdresar.Text = "Adresar";
			// 
			// btnSplash
			// 
			this.btnSplash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSplash.Location = new System.Drawing.Point(16, 352);
			this.btnSplash.Name = "btnSplash";
			this.btnSplash.Size = new System.Drawing.Size(64, 24);
			this.btnSplash.TabIndex = 14;
			this.btnSplash.Text = "Obrázok";
			this.btnSplash.Click += new System.EventHandler(this.btnSplash_Click);
			// 
			// labelWindows
			// 
			this.labelWindows.Location = new System.Drawing.Point(16, 200);
			this.labelWindows.Name = "labelWindows";
			this.labelWindows.Size = new System.Drawing.Size(312, 16);
			this.labelWindows.TabIndex = 15;
			this.labelWindows.Text = "System";
			// 
			// lblDotNetBarVersion
			// 
			this.lblDotNetBarVersion.Location = new System.Drawing.Point(16, 312);
			this.lblDotNetBarVersion.Name = "lblDotNetBarVersion";
			this.lblDotNetBarVersion.Size = new System.Drawing.Size(303, 16);
			this.lblDotNetBarVersion.TabIndex = 16;
			this.lblDotNetBarVersion.Text = "label1";
			// 
			// About
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(338, 382);
			this.Controls.Add(this.lblDotNetBarVersion);
			this.Controls.Add(this.labelWindows);
			this.Controls.Add(this.btnSplash);
			this.Controls.Add(this.labelAdresar);
			this.Controls.Add(this.labelDotNetVersion);
			this.Controls.Add(this.linkAgenda);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelSystem);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblJanusVersion);
			this.Controls.Add(this.lblReports);
			this.Controls.Add(this.repctrl1);
			this.Controls.Add(this.labelEvberaAgenda);
			this.Controls.Add(this.lblVerzia);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "evbeRa Agenda";
			((System.ComponentModel.ISupportInitialize)(this.repctrl1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void linkAgenda_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.ShowAgendaWeb();
		}

		private void btnSplash_Click(object sender, System.EventArgs e)
		{
			// Disposes the splash form once its modal dialog returns.
			using (splash f = new splash())
				f.ShowDialog();
		}
}
}

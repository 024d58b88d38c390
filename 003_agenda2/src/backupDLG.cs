/*
 * A small fixed-size dialog for backups, working through the MainForm passed to its constructor.
 * Creating a backup shows a wait cursor, asks the form's database object for a backup, records the
 * next backup through the user-rights object, checks the resulting zip and offers to copy it to
 * another folder. Restoring opens a separate modal dialog, and the link opens a help page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace agenda2
{
	/// <summary>
	/// Summary description for backupDLG.
	/// </summary>
	public class backupDLG : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCreate;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button btnObnov;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.LinkLabel linkPopis;
		private MainForm m_Form;
		
		public backupDLG(MainForm aForm)
		{
			InitializeComponent();
			m_Form = aForm;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(backupDLG));
			this.btnCreate = new System.Windows.Forms.Button();
			this.btnObnov = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();

			btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCreate.Location = new System.Drawing.Point(24, 16);
			btnCreate.Name = "btnCreate";
			btnCreate.Size = new System.Drawing.Size(208, 32);
			btnCreate.TabIndex = 0;
			btnCreate.Text = "Vytvor zálohu";
			btnCreate.Click += new System.EventHandler(btnCreate_Click);
			this.btnObnov.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnObnov.Location = new System.Drawing.Point(24, 56);
			this.btnObnov.Name = "btnObnov";
			this.btnObnov.Size = new System.Drawing.Size(208, 32);
			this.btnObnov.TabIndex = 1;
			this.btnObnov.Text = "Obnov zo zálohy...";
			this.btnObnov.Click += new System.EventHandler(this.btnObnov_Click);
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(72, 136);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(112, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Zavrieť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.linkPopis.Location = new System.Drawing.Point(72, 104);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(112, 16);
			this.linkPopis.TabIndex = 30;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(258, 176);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnObnov);
			this.Controls.Add(this.btnCreate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "backupDLG";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Záloha";
			this.ResumeLayout(false);
		}

		private void btnCreate_Click(object sender, System.EventArgs e)
		{		
			m_Form.BeginWaitCursor();
			// Backup returns either the path of the new archive or the string "Fail"; on "Fail"
			// the handler only restores the cursor and shows no message.
			string res = m_Form.m_db.Backup("Používateľom vytvorená");
			if (res == "Fail")
			{
				m_Form.EndWaitCursor();
				return;
			}

			// This runs for any result other than "Fail", before the zip is checked.
			m_Form.m_UserRights.SetNextBackupDatabase();

			m_Form.EndWaitCursor();
			DialogResult diagres;
			// If CheckZipFile rejects the archive, a warning is shown and no copy is offered.
			if (MainTools.Tools.CheckZipFile(res))
				diagres = evberaMessageBox.Show(this, "Záloha bola úspešne vytvorená. Chcete uložiť zálohu aj na disketu, USB kľúč alebo iný počítač?", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			else
			{
				diagres = evberaMessageBox.Show(this, "Nepodarilo sa vytvoriť zálohu alebo je záloha poškodená.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			if (diagres == DialogResult.Yes)
			{
				FileInfo file = new FileInfo(res);
				SaveFileDialog diag = new SaveFileDialog();
				diag.Filter = "Dátové súbory (*.zip)|*.zip";
				diag.FileName = file.Name;
				if (diag.ShowDialog() == DialogResult.OK)
				{
					string filename = diag.FileName;
					// Only the folder of the chosen path is used, so the copy keeps the archive's
					// own name: choosing D:\x\my.zip for backup.zip writes D:\x\backup.zip and
					// overwrites any existing file.
					filename = filename.Substring(0, filename.LastIndexOf("\\"));
					string filepath = filename + "\\" + file.Name;
					try
					{
						file.CopyTo(filepath, true);
						evberaMessageBox.Show(this, "Zálohu sa podarilo uložiť: " + filepath, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
					}
					catch
					{
						evberaMessageBox.Show(this, "Nepodarilo sa uložiť zálohu: " + filepath, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnObnov_Click(object sender, System.EventArgs e)
		{
			// The restore dialog is modal and disposed by the using block.
			using (backupChooseDB diag = new backupChooseDB(m_Form))
				diag.ShowDialog();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1145);
		}
	}
}

/*
 * Lets the user restore the database from a backup file. The form lists backup files whose names
 * parse as dates, newest first. The restore button passes the selected item's path to
 * Tools.ObnovDatabazu. The second button does the same for a zip file picked in a file dialog, but
 * only if its name matches a date pattern. Both paths hand the main form to the restore routine.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using reporter;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for backupChooseDB.
	/// </summary>
	public class backupChooseDB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listDB;
		private System.Windows.Forms.Button buttonObnov;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button buttonObnovZDiskety;
		private System.Windows.Forms.LinkLabel linkLabelPomoc;
		/// <summary>
		/// Main form, needed by FillList for date formatting and by both restore paths.
		/// </summary>
		private MainForm	m_Form;

		public backupChooseDB(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must be set before FillList, because FillList formats dates through
			// m_Form.m_DataFormat.
			m_Form = aForm;
			FillList();
		}

		/// <summary>
		/// Can be called again to rebuild the list, since it clears the columns and items first.
		/// </summary>
		public void FillList()
		{
            listDB.Columns.Clear();
            listDB.Items.Clear();
            listDB.View = System.Windows.Forms.View.Details;
			listDB.Columns.Add("Súbor", 200, System.Windows.Forms.HorizontalAlignment.Left);
			listDB.Columns.Add("Dátum", 200, System.Windows.Forms.HorizontalAlignment.Left);
            listDB.FullRowSelect = true;
            // Sorts descending by file name. For zero-padded names such as four digits followed by
            // underscore-separated two-digit fields, this puts the newest backup first.
            listDB.Sorting = System.Windows.Forms.SortOrder.Descending;
            listDB.Sort();
            listDB.HideSelection = false;
            System.IO.DirectoryInfo myInfo = new System.IO.DirectoryInfo(Tools.GetDBBackupDirectory());
            System.IO.FileInfo[] myFiles = myInfo.GetFiles();

			for (int i=0; i< myFiles.GetLength(0); i++)
			{
				System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem();
                lvItem.Text = myFiles[i].Name;
                string name = myFiles[i].Name;
				// Only the part before the first dot is parsed, so "x.y.zip" is parsed as "x". A
				// name with no dot is not listed.
				int aIndex = name.IndexOf(".");
				if (aIndex >=0)
				{
					name = name.Substring(0, aIndex); // orezes .zip
					DateTime 	ADatum = Tools.ParseDateTime(name);
					// Files whose names don't parse are skipped, so the list holds only dated
					// backups.
					if ((ADatum != DateTime.MinValue) && (ADatum.Year != 1234))
					{
						lvItem.SubItems.Add("Záloha z: "+m_Form.m_DataFormat.GetDatumTimeFormatSimple(ADatum));
						// The full path is kept in Tag and read back by buttonObnov_Click.
						lvItem.Tag = myFiles[i].FullName;
						listDB.Items.Add(lvItem);
					}
				}
			}
			listDB.Sort();
			// Clearing the items dropped any selection, so restore stays disabled until
			// listDB_SelectedIndexChanged sees a new one.
			buttonObnov.Enabled =false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.linkLabelPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPomoc_LinkClicked);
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(backupChooseDB));
            this.listDB = new System.Windows.Forms.ListView();
            this.buttonObnov = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.buttonObnovZDiskety = new System.Windows.Forms.Button();
            this.linkLabelPomoc = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // listDB
            // 
            this.listDB.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right;
            this.listDB.Location = new System.Drawing.Point(8, 8);
            this.listDB.Name = "listDB";
            this.listDB.Size = new System.Drawing.Size(432, 248);
            this.listDB.TabIndex = 0;
            this.listDB.SelectedIndexChanged += new System.EventHandler(this.listDB_SelectedIndexChanged);
            // 
            // buttonObnov
            // 
            this.buttonObnov.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonObnov.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonObnov.Location = new System.Drawing.Point(448, 8);
            this.buttonObnov.Name = "buttonObnov";
            this.buttonObnov.Size = new System.Drawing.Size(112, 72);
            this.buttonObnov.TabIndex = 1;
            this.buttonObnov.Text = "Obnov zo zálohy";
            this.buttonObnov.Click += new System.EventHandler(this.buttonObnov_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(448, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(112, 24);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Zavrieť";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // buttonObnovZDiskety
            // 
            this.buttonObnovZDiskety.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonObnovZDiskety.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonObnovZDiskety.Location = new System.Drawing.Point(448, 88);
            this.buttonObnovZDiskety.Name = "buttonObnovZDiskety";
            this.buttonObnovZDiskety.Size = new System.Drawing.Size(112, 48);
            this.buttonObnovZDiskety.TabIndex = 4;
            this.buttonObnovZDiskety.Text = "Z diskety alebo USB kľúča...";
            this.buttonObnovZDiskety.Click += new System.EventHandler(this.buttonObnovZDiskety_Click);
            // 
            // linkLabelPomoc
            // 
            this.linkLabelPomoc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.linkLabelPomoc.Location = new System.Drawing.Point(464, 200);
            this.linkLabelPomoc.Name = "linkLabelPomoc";
            this.linkLabelPomoc.Size = new System.Drawing.Size(96, 16);
            this.linkLabelPomoc.TabIndex = 5;
            this.linkLabelPomoc.TabStop = true;
            this.linkLabelPomoc.Text = "Pomoc?";
            this.linkLabelPomoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabelPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPomoc_LinkClicked);
            // 
            // backupChooseDB
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(570, 264);
            this.Controls.Add(this.linkLabelPomoc);
            this.Controls.Add(this.buttonObnovZDiskety);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.buttonObnov);
            this.Controls.Add(this.listDB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 300);
            this.Name = "backupChooseDB";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obnov zo zálohy";
            this.ResumeLayout(false);

        }
		#endregion

		private void buttonObnov_Click(object sender, System.EventArgs e)
		{
			// Reads SelectedItems[0] directly, which relies on the button being enabled only while
			// an item is selected.
			Tools.ObnovDatabazu(listDB.SelectedItems[0].Tag.ToString(), m_Form);
		}

		private void listDB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			buttonObnov.Enabled = listDB.SelectedItems.Count > 0;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonObnovZDiskety_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog m_OpenFileDialog = new OpenFileDialog();
			m_OpenFileDialog.Filter = "Dátové súbory (*.zip)|*.zip";

			if(m_OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
			{
			    // The pattern is not anchored and may match anywhere in the full path. It needs
			    // four digits, five groups of an underscore and two digits, then any character
			    // before "zip".
			    if (System.Text.RegularExpressions.Regex.IsMatch(m_OpenFileDialog.FileName, @"[0-9]{4}(_[0-9]{2}){5}.zip", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				{
					Tools.ObnovDatabazu(m_OpenFileDialog.FileName, m_Form);
				}
				else
				{
					evberaMessageBox.Show(this,"Zlý súbor.","evbeRa Agenda - Chybové hlásenie");
				}
			}	
		}

		private void linkLabelPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1145);
		}
	}
}

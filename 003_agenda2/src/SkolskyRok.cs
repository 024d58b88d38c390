/*
 * Shows a modal year picker. Load fills the list with years around the preset YearID, always
 * reaching at least three years either side of the current year, and selects the preset year.
 * After the dialog closes, YearID reads the choice back from the list text. Set YearID before
 * showing the form, because Load builds the list from m_Rok.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class SkolskyRok : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labelPopis;

		/// <summary>
		/// Last known year. The getter keeps it when the list text does not parse, so an unparsable
		/// entry leaves the previous year in place.
		/// </summary>
		private int m_Rok;
		private System.Windows.Forms.ListBox listRok;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SkolskyRok()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			AcceptButton = btnOK;
			CancelButton = btnCancel;

			//Styling
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
		}

		public void SetLabel(string label)
		{
            this.Text = label;
			labelPopis.Text = label;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                this.Load -= new System.EventHandler(this.SkolskyRok_Load);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkolskyRok));
            this.labelPopis = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listRok = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labelPopis
            // 
            this.labelPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPopis.Location = new System.Drawing.Point(8, 24);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(224, 16);
            this.labelPopis.TabIndex = 1;
            this.labelPopis.Text = "Zvoľte aktuálny školský rok:";
            this.labelPopis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(24, 184);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(128, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // listRok
            // 
            this.listRok.Location = new System.Drawing.Point(24, 56);
            this.listRok.Name = "listRok";
            this.listRok.Size = new System.Drawing.Size(192, 108);
            this.listRok.TabIndex = 0;
            this.listRok.DoubleClick += new System.EventHandler(this.listRok_DoubleClick);
            // 
            // SkolskyRok
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(240, 222);
            this.Controls.Add(this.listRok);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelPopis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SkolskyRok";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zvoľte aktuálny školský rok";
            this.Load += new System.EventHandler(this.SkolskyRok_Load);
            this.ResumeLayout(false);

		}
		#endregion

		public int YearID
		{
			get
			{
				// ked nebude mozne parsovat retazec, vracia sa -1 ako chybovy kod
				int i = MainTools.Tools.GetYearFromStr(listRok.Text);
				if (i != -1) m_Rok = i;
				return m_Rok;
			}
			set
			{
				m_Rok = value;
				listRok.Text = MainTools.Tools.GetYearString(m_Rok);
			}
		}

		private void SkolskyRok_Load(object sender, System.EventArgs e)
		{
			listRok.Items.Clear();
			int selected = -1;

			int minYear = m_Rok-10;
			int maxYear = m_Rok+10;

			// Widens the range so it covers the current year minus three to plus three; e.g. with
			// current year Y and m_Rok = Y+15, minYear drops from Y+5 to Y-3, while maxYear stays
			// at Y+25.
			if (minYear > System.DateTime.Now.Year-3) minYear = System.DateTime.Now.Year-3; /* bol problem s arom podalebo prazdnin */
			if (maxYear < System.DateTime.Now.Year+3) maxYear = System.DateTime.Now.Year+3;

			for (int i=minYear;i<=maxYear;i++)
			{
				string yearStr = MainTools.Tools.GetYearString(i);
				listRok.Items.Add(yearStr);
				if (i == m_Rok) selected = listRok.Items.Count-1;
			}

			if (selected == -1)
			{
				listRok.Text = MainTools.Tools.GetYearString(m_Rok);
			}
			else
			{
				// Selecting three items below and then three above first makes the list scroll, so
				// the final selection shows with neighbouring years around it rather than at an
				// edge.
				if (selected > 3)
				{
					listRok.SelectedIndex = selected-3;
				}

				if (selected < listRok.Items.Count-3)
				{
					listRok.SelectedIndex = selected+3;
				}

				listRok.SelectedIndex = selected;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void listRok_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click accepts only when exactly one item is selected, so a click on empty
			// list space does not close the dialog.
			if (listRok.SelectedItems.Count == 1) btnOK_Click(sender, e);
		}
	}
}

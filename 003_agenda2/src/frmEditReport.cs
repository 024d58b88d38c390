/*
 * A modal dialog for editing a PrintReport: its Nazov, Popis, an optional PrintLogPopis and up to
 * four Podklady entries. The PrintReport setter loads the object into the controls and decides
 * which optional controls to show. The getter writes the edited text back into that same object
 * and returns it, so callers assign the report, show the dialog, then read the property. The
 * blue-frame checkbox mirrors the static frmPreview.m_bTlacModreRamceky flag, and Ctrl+M toggles
 * it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace agenda2
{
	public class frmEditReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.TextBox EditPopis;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Label labelPopis;
		private System.Windows.Forms.Label labelArchiv;
		System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox comboPrintLogPopis;
		public PrintReport m_printReport;
		private System.Windows.Forms.CheckBox checkTlacModreRamceky;
		private System.Windows.Forms.TextBox editPodklad1;
		private System.Windows.Forms.Label labelPodklady;
		private System.Windows.Forms.TextBox editPodklad2;
		/// <summary>
		/// Set to true by the PrintReport setter when the report has a non-empty PrintLogPopis;
		/// only then does the getter copy the combo text back.
		/// </summary>
		public bool m_bAjArchiv = false;
		string m_DokumentID;
		private System.Windows.Forms.TextBox editPodklad4;
		private System.Windows.Forms.TextBox editPodklad3;
		bool m_bRozmenitGenerickeTlacivoEdit;

		public frmEditReport(PrintReport pr, string DokumentID, bool bRozmenitGenerickeTlacivoEdit)
		{
			// These two fields are stored before PrintReport is assigned below, because the setter
			// reads them.
			m_DokumentID = DokumentID;
			m_bRozmenitGenerickeTlacivoEdit = bRozmenitGenerickeTlacivoEdit;

			InitializeComponent();
			
			this.BackColor			= AgendaDialog.FarbaDialogBackground;
			btnClose.BackColor		= AgendaDialog.FarbaDialogButton;
			btnOK.BackColor			= AgendaDialog.FarbaDialogButton;

			// The checkbox is hidden by the designer and appears only if the shared flag is
			// already on; assigning Checked here raises CheckedChanged, which writes the same
			// value back.
			checkTlacModreRamceky.Checked = frmPreview.m_bTlacModreRamceky;
			if(checkTlacModreRamceky.Checked)
			{
				checkTlacModreRamceky.Visible = true;
			}

			this.PrintReport		= pr;
			if(MainForm.m_povolitScanReport)
			{
				labelPodklady.Visible	= true;
				editPodklad1.Visible	= true;
				editPodklad2.Visible	= true;
				FormBorderStyle			= System.Windows.Forms.FormBorderStyle.Sizable;
				editPodklad3.Visible	= true;
				editPodklad4.Visible	= true;
				// Grows the form so the bottom of editPodklad4 plus 5 px fits in the client area.
				// At designer sizes the client height goes from 134 to 198 + 5 = 203, so the form
				// is 69 px taller.
				this.Height				= Math.Max(this.Height, this.Height - this.ClientSize.Height + this.editPodklad4.Bottom + 5);
			}

			AgendaDialog.Panelize(this);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Unhooks the handlers attached in InitializeComponent before the components are
				// released.
				this.checkTlacModreRamceky.CheckedChanged -= new EventHandler(checkTlacModreRamceky_CheckedChanged);
				this.KeyUp -= new KeyEventHandler(frmEditReport_KeyUp);

				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditReport));
            this.labelNazov = new System.Windows.Forms.Label();
            this.labelPopis = new System.Windows.Forms.Label();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.EditPopis = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelArchiv = new System.Windows.Forms.Label();
            this.comboPrintLogPopis = new System.Windows.Forms.ComboBox();
            this.checkTlacModreRamceky = new System.Windows.Forms.CheckBox();
            this.editPodklad1 = new System.Windows.Forms.TextBox();
            this.editPodklad2 = new System.Windows.Forms.TextBox();
            this.labelPodklady = new System.Windows.Forms.Label();
            this.editPodklad4 = new System.Windows.Forms.TextBox();
            this.editPodklad3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelNazov
            // 
            this.labelNazov.Location = new System.Drawing.Point(24, 32);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(48, 16);
            this.labelNazov.TabIndex = 0;
            this.labelNazov.Text = "Názov:";
            // 
            // labelPopis
            // 
            this.labelPopis.Location = new System.Drawing.Point(24, 56);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(40, 16);
            this.labelPopis.TabIndex = 1;
            this.labelPopis.Text = "Popis:";
            // 
            // editNazov
            // 
            this.editNazov.Location = new System.Drawing.Point(80, 32);
            this.editNazov.Name = "editNazov";
            this.editNazov.Size = new System.Drawing.Size(192, 20);
            this.editNazov.TabIndex = 2;
            // 
            // EditPopis
            // 
            this.EditPopis.Location = new System.Drawing.Point(80, 56);
            this.EditPopis.Name = "EditPopis";
            this.EditPopis.Size = new System.Drawing.Size(384, 20);
            this.EditPopis.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(288, 102);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(384, 102);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Zrušiť";
            // 
            // labelArchiv
            // 
            this.labelArchiv.Location = new System.Drawing.Point(24, 80);
            this.labelArchiv.Name = "labelArchiv";
            this.labelArchiv.Size = new System.Drawing.Size(40, 16);
            this.labelArchiv.TabIndex = 6;
            this.labelArchiv.Text = "Archív:";
            this.labelArchiv.Visible = false;
            // 
            // comboPrintLogPopis
            // 
            this.comboPrintLogPopis.DropDownWidth = 300;
            this.comboPrintLogPopis.Location = new System.Drawing.Point(80, 80);
            this.comboPrintLogPopis.MaxDropDownItems = 20;
            this.comboPrintLogPopis.Name = "comboPrintLogPopis";
            this.comboPrintLogPopis.Size = new System.Drawing.Size(192, 21);
            this.comboPrintLogPopis.TabIndex = 20;
            this.comboPrintLogPopis.Text = "Pochvala";
            this.comboPrintLogPopis.Visible = false;
            // 
            // checkTlacModreRamceky
            // 
            this.checkTlacModreRamceky.Location = new System.Drawing.Point(312, 32);
            this.checkTlacModreRamceky.Name = "checkTlacModreRamceky";
            this.checkTlacModreRamceky.Size = new System.Drawing.Size(152, 16);
            this.checkTlacModreRamceky.TabIndex = 21;
            this.checkTlacModreRamceky.Text = "Tlačiť modré rámčeky";
            this.checkTlacModreRamceky.Visible = false;
            this.checkTlacModreRamceky.CheckedChanged += new System.EventHandler(this.checkTlacModreRamceky_CheckedChanged);
            // 
            // editPodklad1
            // 
            this.editPodklad1.Location = new System.Drawing.Point(80, 104);
            this.editPodklad1.Name = "editPodklad1";
            this.editPodklad1.Size = new System.Drawing.Size(192, 20);
            this.editPodklad1.TabIndex = 22;
            this.editPodklad1.Visible = false;
            // 
            // editPodklad2
            // 
            this.editPodklad2.Location = new System.Drawing.Point(80, 128);
            this.editPodklad2.Name = "editPodklad2";
            this.editPodklad2.Size = new System.Drawing.Size(192, 20);
            this.editPodklad2.TabIndex = 23;
            this.editPodklad2.Visible = false;
            // 
            // labelPodklady
            // 
            this.labelPodklady.Location = new System.Drawing.Point(24, 104);
            this.labelPodklady.Name = "labelPodklady";
            this.labelPodklady.Size = new System.Drawing.Size(56, 16);
            this.labelPodklady.TabIndex = 24;
            this.labelPodklady.Text = "Podklady:";
            this.labelPodklady.Visible = false;
            // 
            // editPodklad4
            // 
            this.editPodklad4.Location = new System.Drawing.Point(80, 178);
            this.editPodklad4.Name = "editPodklad4";
            this.editPodklad4.Size = new System.Drawing.Size(192, 20);
            this.editPodklad4.TabIndex = 26;
            this.editPodklad4.Visible = false;
            // 
            // editPodklad3
            // 
            this.editPodklad3.Location = new System.Drawing.Point(80, 154);
            this.editPodklad3.Name = "editPodklad3";
            this.editPodklad3.Size = new System.Drawing.Size(192, 20);
            this.editPodklad3.TabIndex = 25;
            this.editPodklad3.Visible = false;
            // 
            // frmEditReport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(482, 134);
            this.Controls.Add(this.editPodklad4);
            this.Controls.Add(this.editPodklad3);
            this.Controls.Add(this.labelPodklady);
            this.Controls.Add(this.editPodklad2);
            this.Controls.Add(this.editPodklad1);
            this.Controls.Add(this.checkTlacModreRamceky);
            this.Controls.Add(this.comboPrintLogPopis);
            this.Controls.Add(this.labelArchiv);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.EditPopis);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.labelPopis);
            this.Controls.Add(this.labelNazov);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editovanie základných údajov o zostave";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEditReport_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void checkTlacModreRamceky_CheckedChanged(object sender, EventArgs e)
		{
			frmPreview.m_bTlacModreRamceky = checkTlacModreRamceky.Checked;	
			// A hidden checkbox turned on with Ctrl+M becomes visible; nothing here hides it
			// again.
			if(checkTlacModreRamceky.Checked && !checkTlacModreRamceky.Visible)                      
			{
				checkTlacModreRamceky.Visible = true;
			}
		}

		public PrintReport PrintReport
		{
			get
			{				
				m_printReport.Nazov			= editNazov.Text;
				m_printReport.Popis			= EditPopis.Text;
				
				if(m_bAjArchiv)
					m_printReport.PrintLogPopis = comboPrintLogPopis.Text;

				if(MainForm.m_povolitScanReport)
				{
					string [] podklady = null;
					// The array length is set by the last non-blank box, and blank boxes before it
					// stay as empty strings. If only box 3 is filled, the result is {"", "", "x"};
					// if all four are blank, it is null.
					if(this.editPodklad4.Text.Trim() != "")	
						podklady = new string[4];
					else if(this.editPodklad3.Text.Trim() != "")	
						podklady = new string[3];
					else if(this.editPodklad2.Text.Trim() != "")
						podklady = new string[2];
					else if(this.editPodklad1.Text.Trim() != "")
						podklady = new string[1];

					if(podklady != null && podklady.Length >= 1)
						podklady[0] = this.editPodklad1.Text.Trim();
					if(podklady != null && podklady.Length >= 2)
						podklady[1] = this.editPodklad2.Text.Trim();
					if(podklady != null && podklady.Length >= 3)
						podklady[2] = this.editPodklad3.Text.Trim();
					if(podklady != null && podklady.Length >= 4)
						podklady[3] = this.editPodklad4.Text.Trim();

					// Podklady is replaced only when m_povolitScanReport is set; otherwise the
					// report's existing value is left untouched.
					m_printReport.Podklady		= podklady;
				}

				return m_printReport;
			
			}
			set
			{
				m_printReport		= value;

				editNazov.Text		= m_printReport.Nazov;
				// The box shows the text after ReplacePopisStr, and the getter stores the box
				// text, so the transformed Popis is what gets saved.
				EditPopis.Text		= frmChooseReport.ReplacePopisStr(m_printReport.Popis);
				
				if(m_printReport.PrintLogPopis != "")
				{
					frmPrintLog.FillPrintLogPopisyCombo(comboPrintLogPopis, false);
				
					m_bAjArchiv					= true;

					comboPrintLogPopis.Visible	= true;
					labelArchiv.Visible			= true;

					comboPrintLogPopis.Text		= m_printReport.PrintLogPopis;
				}
				
				// A null or short Podklady array leaves the remaining boxes empty.
				editPodklad1.Text	= (m_printReport.Podklady == null || m_printReport.Podklady.Length < 1) ? "" : m_printReport.Podklady[0];
				editPodklad2.Text	= (m_printReport.Podklady == null || m_printReport.Podklady.Length < 2) ? "" : m_printReport.Podklady[1];
				editPodklad3.Text	= (m_printReport.Podklady == null || m_printReport.Podklady.Length < 3) ? "" : m_printReport.Podklady[2];
				editPodklad4.Text	= (m_printReport.Podklady == null || m_printReport.Podklady.Length < 4) ? "" : m_printReport.Podklady[3];

				if(m_printReport.NaTlacivo && MainForm.m_povolitScanReport)
				{
					labelPodklady.Visible	= true;
					editPodklad1.Visible	= true;
					editPodklad2.Visible	= true;
					editPodklad3.Visible	= true;					
					editPodklad4.Visible	= true;
				}

				// For a "Vysved" report with a document ID, the first two boxes are overwritten
				// with generated names. For example, "D7" gives "D7_1.emf" and "D7_2.emf". Boxes 3
				// and 4 keep their loaded values.
				if(	MainForm.m_povolitScanReport && 
					m_DokumentID != null &&
					m_DokumentID != "" 	 &&
					m_printReport.Tab == "Vysved" && 
					m_bRozmenitGenerickeTlacivoEdit	)
				{
					editPodklad1.Text	= m_DokumentID + "_1.emf";
					editPodklad2.Text	= m_DokumentID + "_2.emf";
				}
			}
		}

		private void frmEditReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Ctrl+M reaches this handler even while a text box has focus;
			// Shift or Alt held with it are ignored.
			if(e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.M)	// zmena invertu modreho ramceka pri tlaci			
				this.checkTlacModreRamceky.Checked = !this.checkTlacModreRamceky.Checked;
		}
	}
}

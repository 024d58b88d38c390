/*
 * Shows the lines of a fixed log file in a resizable list with a close button. The constructor
 * lays out the controls once, each Resize lays them out again, and Load fills the list from the
 * file.
 */
using System;
using System.IO;
using System.ComponentModel;  
using System.Windows.Forms;

namespace agenda2.Dochadzka
{
	public class FormDochadzka : System.Windows.Forms.Form
	{
    
		private System.Windows.Forms.ListBox lstBoxMain;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;

		public FormDochadzka()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ResizeMe () ; 
		}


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


		private void InitializeComponent()
		{
			this.lstBoxMain = new System.Windows.Forms.ListBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstBoxMain
			// 
			this.lstBoxMain.Location = new System.Drawing.Point(8, 8);
			this.lstBoxMain.MultiColumn = true;
			this.lstBoxMain.Name = "lstBoxMain";
			this.lstBoxMain.Size = new System.Drawing.Size(120, 95);
			this.lstBoxMain.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(200, 240);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Zatvoriť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FormDochadzka
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lstBoxMain);
			this.Name = "FormDochadzka";
			this.Text = "Super Mega Karolova Dochadzka";
			this.Resize += new System.EventHandler(this.FormDochadzka_Resize);
			this.Load += new System.EventHandler(this.FormDochadzka_Load);
			this.ResumeLayout(false);

		}
		

		private void FormDochadzka_Load(object sender, System.EventArgs e)
		{
			LoadDochadzka() ; 
		}

		/// <summary>
		/// Stretches the list over the client area and pins the button to the bottom-right corner,
		/// with a 5-pixel gap. For the 292x273 client area and a default 75x23 button, the list
		/// becomes 282x235 at (5,5) and the button sits at (212,245). It reads btnClose, so it must
		/// run after InitializeComponent.
		/// </summary>
		private void ResizeMe ()
		{
			const int border = 5 ;  
			lstBoxMain.Location = new System.Drawing.Point(border, border);
			lstBoxMain.Size = new System.Drawing.Size( ClientSize.Width - 2 * border , ClientSize.Height - btnClose.Height - 3 * border);
			btnClose.Location = new System.Drawing.Point( ClientSize.Width - btnClose.Width - border , ClientSize.Height - btnClose.Height - border); 
 
		}

		private void FormDochadzka_Resize(object sender, System.EventArgs e)
		{
			ResizeMe() ; 
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Missing files and read errors are reported in a message box rather than thrown. Blank or
		/// whitespace-only lines are skipped.
		/// </summary>
		public void LoadDochadzka() 
		{
		
			try 
			{
				string lofLogFileName = @"c:\doch.log"; 
				if ( !System.IO.File.Exists ( lofLogFileName ) )
				{
					MessageBox.Show( "Neexistuje log " + lofLogFileName ) ; 
					return ; 
				}
				using ( StreamReader logFile = new StreamReader(lofLogFileName ) )
				{
				string line ; 

				while ( ( line = logFile.ReadLine ()  ) != null)
				{
					if ( !line.Trim().Equals("") )
						lstBoxMain.Items.Add ( line ) ; 
				}

				logFile.Close();
				}
				lstBoxMain.Refresh();
			}
			catch ( System.Exception er )
			{
                MessageBox.Show ( er.ToString() ) ; 
			}
		}
	}
}

/*
 * A fixed dialog for entering how many pupils did not complete the required hours of interest
 * education in the previous school year. It saves that count through the main form's data manager
 * under a key tied to that year, then closes with OK. The constructor builds the key and preloads
 * the stored value. It also fills the year and hour placeholders in the label. The count is
 * checked only when OK is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for PoukazyVseob.
	/// </summary>
	public class PoukazyVseob : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox editPocet;
		private DevComponents.DotNetBar.ButtonX btnOK;
		MainForm m_Form;

		private System.Windows.Forms.Label labelInfo;
		private System.ComponentModel.Container components = null;
		private string nesplniliAskValue = "";

		public PoukazyVseob(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			int lYearID = m_Form.m_CurrentYear;
			// The key includes the previous year, so each school year keeps its own count, and the
			// same key is reused on save.
			nesplniliAskValue = "Poukazy nesplnili " + Tools.GetYearString(lYearID - 1);
			editPocet.Text = m_Form.m_DataManag.GetAskValue(nesplniliAskValue);

			int lMinutes = 60;
			string lText = labelInfo.Text;
			// Example: lYearID 5 turns the placeholders into "4/5" and "60".
			lText = lText.Replace("{YearID-1}",(lYearID-1).ToString());
			lText = lText.Replace("{YearID}",lYearID.ToString());
			lText = lText.Replace("{hodin}",lMinutes.ToString());
			labelInfo.Text = lText;

			AgendaDialog.Panelize(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.labelInfo = new System.Windows.Forms.Label();
			this.editPocet = new System.Windows.Forms.TextBox();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(40, 24);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(296, 48);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "Počet žiakov, ktorí nesplnili podmienku nariadenia vlády č.2/2004 a v školskom ro" +
				"ku {YearID-1}/{YearID} neabsolvovali {hodin} hodín záujmového vzdelávania:";
			// 
			// editPocet
			// 
			this.editPocet.Location = new System.Drawing.Point(72, 80);
			this.editPocet.Name = "editPocet";
			this.editPocet.Size = new System.Drawing.Size(233, 20);
			this.editPocet.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Location = new System.Drawing.Point(120, 136);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(141, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// PoukazyVseob
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(376, 174);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.editPocet);
			this.Controls.Add(this.labelInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PoukazyVseob";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Poukazy";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string lText = editPocet.Text;
			int lCount = Tools.StrToInt(lText);
			// A count outside 0 to 2000 clears the box, refocuses it and keeps the dialog open
			// without saving.
			if (lCount < 0 || lCount > 2000)
			{
				evberaMessageBox.Show(this,"Zadajte prosím číslo od 0 - 2000");
				editPocet.Text = "";
				editPocet.Select();
				return;			
			}

			// The raw typed text is stored, not the parsed number.
			m_Form.m_DataManag.SetAskValue(nesplniliAskValue,lText);
			DialogResult = DialogResult.OK;
			Close();		
		}



	}
}

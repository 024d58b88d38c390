/*
 * Builds a fixed white window with the program title and a version label filled from
 * MainTools.Tools.GetVersionNum. The public btnOK returns DialogResult.OK and is the AcceptButton,
 * so Enter also closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Uvodne okno programu s nazvom a verziou. Pri starte sa ukaze bez tlacidla OK a zavrie ho
	/// hlavne okno; z okna O programe sa ukaze modalne s tlacidlom OK.
	/// </summary>
	public class splash : System.Windows.Forms.Form
	{
		public Button btnOK;
		private Label labelNazov;
		private Label labelVerzia;

		public splash()
		{
			InitializeComponent();
			labelVerzia.Text = "verzia " + MainTools.Tools.GetVersionNum();
		}

		private void InitializeComponent()
		{
			this.labelNazov = new Label();
			this.labelVerzia = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			// 
			// labelNazov
			// 
			this.labelNazov.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
			this.labelNazov.ForeColor = Color.FromArgb(30, 60, 130);
			this.labelNazov.Location = new Point(20, 40);
			this.labelNazov.Name = "labelNazov";
			this.labelNazov.Size = new Size(380, 40);
			this.labelNazov.Text = "evbeRa Agenda";
			this.labelNazov.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelVerzia
			// 
			this.labelVerzia.Location = new Point(20, 90);
			this.labelVerzia.Name = "labelVerzia";
			this.labelVerzia.Size = new Size(380, 20);
			this.labelVerzia.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(170, 140);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Text = "OK";
			// 
			// splash
			// 
			this.AcceptButton = this.btnOK;
			this.BackColor = Color.White;
			this.ClientSize = new Size(420, 180);
			this.Controls.Add(this.labelNazov);
			this.Controls.Add(this.labelVerzia);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "splash";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "evbeRa Agenda";
			this.ResumeLayout(false);
		}
	}
}

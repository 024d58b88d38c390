/*
 * Shows a fixed dialog where the user edits the names of one table's numbered user columns. The
 * constructor sets the row count from the table name, loads each current name from the main form's
 * data manager, hides the unused rows and shrinks the form to fit. OK writes back only the names
 * that differ from the stored ones. It saves settings and rebuilds the table's column definitions
 * only if at least one name changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmNameUserCols.
	/// </summary>
	public class frmNameUserCols : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.TextBox txtUser5;
		private System.Windows.Forms.TextBox txtUser4;
		private System.Windows.Forms.TextBox txtUser3;
		private System.Windows.Forms.TextBox txtUser2;
		private System.Windows.Forms.TextBox txtUser1;
		private System.Windows.Forms.Label label_u5;
		private System.Windows.Forms.Label label_u4;
		private System.Windows.Forms.Label label_u3;
		private System.Windows.Forms.Label label_u2;
		private System.Windows.Forms.Label label_u1;
		private System.Windows.Forms.TextBox txtUser10;
		private System.Windows.Forms.TextBox txtUser9;
		private System.Windows.Forms.TextBox txtUser8;
		private System.Windows.Forms.TextBox txtUser7;
		private System.Windows.Forms.TextBox txtUser6;
		private System.Windows.Forms.Label label_u10;
		private System.Windows.Forms.Label label_u9;
		private System.Windows.Forms.Label label_u8;
		private System.Windows.Forms.Label label_u7;
		private System.Windows.Forms.Label label_u6;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox[] txtUsers;
        private System.Windows.Forms.Label[] labels;
		private string m_tabulka;
		/// <summary>
		/// Stays 10 when the table name matches no case in the constructor's switch.
		/// </summary>
		private int nPoloziek = 10;
		private MainForm m_Form; 
		public frmNameUserCols(MainForm aForm, string tabulka)
		{
			m_Form = aForm;
			m_tabulka = tabulka;
			InitializeComponent();
			// The space separates the title from the table word added below. For an unknown table
			// only the space is appended.
			this.Text += " ";
			switch (tabulka)
			{
				case "Student":
				case "StudentExtra":
					this.Text += "žiakov";
					nPoloziek = 10;
					break;
				case "Ucitel":
					this.Text += "učiteľov";
					nPoloziek = 5;
					break;
				case "Trieda":
					this.Text += "tried";
					nPoloziek = 5;
					break;
			}

            // Built after InitializeComponent, because the controls are null until then. Index i
            // holds row i+1.
            txtUsers = new TextBox[10] { txtUser1, txtUser2, txtUser3, txtUser4, txtUser5, txtUser6, txtUser7, txtUser8, txtUser9, txtUser10 };
            labels = new Label[10] { label_u1, label_u2, label_u3, label_u4, label_u5, label_u6, label_u7, label_u8, label_u9, label_u10 };

			for (int i = 0; i < nPoloziek; i++)
			{
				labels[i].Text = "Položka č." + (i + 1) + ":";
			}
			for (int i = 0; i < nPoloziek; i++)
			{
				// Column numbers are 1-based, so row i reads column i+1.
				txtUsers[i].Text = m_Form.m_DataManag.GetUserColumnName(tabulka, i + 1);
			}
			for (int i = nPoloziek; i < txtUsers.Length; i++)
			{
				labels[i].Visible = false;
				txtUsers[i].Visible = false;
			}
			if (nPoloziek < 10)
			{
				// The designer spaces rows 24 apart (176 minus 152). For 5 items, hh = 24 * 5 =
				// 120, so the buttons move from 296 up to 176 and the form loses 120.
				int hh = (label_u7.Top - label_u6.Top) * (10 - nPoloziek);
				btnOK.Top -= hh;
				btnCancel.Top -= hh;
				this.Height -= hh;
			}
			this.btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			this.btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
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
			this.txtUser5 = new System.Windows.Forms.TextBox();
			this.txtUser4 = new System.Windows.Forms.TextBox();
			this.txtUser3 = new System.Windows.Forms.TextBox();
			this.txtUser2 = new System.Windows.Forms.TextBox();
			this.txtUser1 = new System.Windows.Forms.TextBox();
			this.label_u5 = new System.Windows.Forms.Label();
			this.label_u4 = new System.Windows.Forms.Label();
			this.label_u3 = new System.Windows.Forms.Label();
			this.label_u2 = new System.Windows.Forms.Label();
			this.label_u1 = new System.Windows.Forms.Label();
			this.txtUser10 = new System.Windows.Forms.TextBox();
			this.txtUser9 = new System.Windows.Forms.TextBox();
			this.txtUser8 = new System.Windows.Forms.TextBox();
			this.txtUser7 = new System.Windows.Forms.TextBox();
			this.txtUser6 = new System.Windows.Forms.TextBox();
			this.label_u10 = new System.Windows.Forms.Label();
			this.label_u9 = new System.Windows.Forms.Label();
			this.label_u8 = new System.Windows.Forms.Label();
			this.label_u7 = new System.Windows.Forms.Label();
			this.label_u6 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtUser5
			// 
			this.txtUser5.Location = new System.Drawing.Point(200, 128);
			this.txtUser5.Name = "txtUser5";
			this.txtUser5.Size = new System.Drawing.Size(200, 20);
			this.txtUser5.TabIndex = 25;
			this.txtUser5.Text = "textBox1";
			// 
			// txtUser4
			// 
			this.txtUser4.Location = new System.Drawing.Point(200, 104);
			this.txtUser4.Name = "txtUser4";
			this.txtUser4.Size = new System.Drawing.Size(200, 20);
			this.txtUser4.TabIndex = 24;
			this.txtUser4.Text = "textBox1";
			// 
			// txtUser3
			// 
			this.txtUser3.Location = new System.Drawing.Point(200, 80);
			this.txtUser3.Name = "txtUser3";
			this.txtUser3.Size = new System.Drawing.Size(200, 20);
			this.txtUser3.TabIndex = 23;
			this.txtUser3.Text = "textBox1";
			// 
			// txtUser2
			// 
			this.txtUser2.Location = new System.Drawing.Point(200, 56);
			this.txtUser2.Name = "txtUser2";
			this.txtUser2.Size = new System.Drawing.Size(200, 20);
			this.txtUser2.TabIndex = 22;
			this.txtUser2.Text = "textBox1";
			// 
			// txtUser1
			// 
			this.txtUser1.Location = new System.Drawing.Point(200, 32);
			this.txtUser1.Name = "txtUser1";
			this.txtUser1.Size = new System.Drawing.Size(200, 20);
			this.txtUser1.TabIndex = 21;
			this.txtUser1.Text = "textBox1";
			// 
			// label_u5
			// 
			this.label_u5.Location = new System.Drawing.Point(64, 128);
			this.label_u5.Name = "label_u5";
			this.label_u5.Size = new System.Drawing.Size(136, 24);
			this.label_u5.TabIndex = 20;
			this.label_u5.Text = "label2";
			// 
			// label_u4
			// 
			this.label_u4.Location = new System.Drawing.Point(64, 104);
			this.label_u4.Name = "label_u4";
			this.label_u4.Size = new System.Drawing.Size(136, 24);
			this.label_u4.TabIndex = 19;
			this.label_u4.Text = "label2";
			// 
			// label_u3
			// 
			this.label_u3.Location = new System.Drawing.Point(64, 80);
			this.label_u3.Name = "label_u3";
			this.label_u3.Size = new System.Drawing.Size(136, 24);
			this.label_u3.TabIndex = 18;
			this.label_u3.Text = "label2";
			// 
			// label_u2
			// 
			this.label_u2.Location = new System.Drawing.Point(64, 56);
			this.label_u2.Name = "label_u2";
			this.label_u2.Size = new System.Drawing.Size(136, 24);
			this.label_u2.TabIndex = 17;
			this.label_u2.Text = "label2";
			// 
			// label_u1
			// 
			this.label_u1.Location = new System.Drawing.Point(64, 32);
			this.label_u1.Name = "label_u1";
			this.label_u1.Size = new System.Drawing.Size(136, 24);
			this.label_u1.TabIndex = 16;
			this.label_u1.Text = "label2";
			// 
			// txtUser10
			// 
			this.txtUser10.Location = new System.Drawing.Point(200, 248);
			this.txtUser10.Name = "txtUser10";
			this.txtUser10.Size = new System.Drawing.Size(200, 20);
			this.txtUser10.TabIndex = 35;
			this.txtUser10.Text = "textBox1";
			// 
			// txtUser9
			// 
			this.txtUser9.Location = new System.Drawing.Point(200, 224);
			this.txtUser9.Name = "txtUser9";
			this.txtUser9.Size = new System.Drawing.Size(200, 20);
			this.txtUser9.TabIndex = 34;
			this.txtUser9.Text = "textBox1";
			// 
			// txtUser8
			// 
			this.txtUser8.Location = new System.Drawing.Point(200, 200);
			this.txtUser8.Name = "txtUser8";
			this.txtUser8.Size = new System.Drawing.Size(200, 20);
			this.txtUser8.TabIndex = 33;
			this.txtUser8.Text = "textBox1";
			// 
			// txtUser7
			// 
			this.txtUser7.Location = new System.Drawing.Point(200, 176);
			this.txtUser7.Name = "txtUser7";
			this.txtUser7.Size = new System.Drawing.Size(200, 20);
			this.txtUser7.TabIndex = 32;
			this.txtUser7.Text = "textBox8";
			// 
			// txtUser6
			// 
			this.txtUser6.Location = new System.Drawing.Point(200, 152);
			this.txtUser6.Name = "txtUser6";
			this.txtUser6.Size = new System.Drawing.Size(200, 20);
			this.txtUser6.TabIndex = 31;
			this.txtUser6.Text = "textBox1";
			// 
			// label_u10
			// 
			this.label_u10.Location = new System.Drawing.Point(64, 248);
			this.label_u10.Name = "label_u10";
			this.label_u10.Size = new System.Drawing.Size(136, 24);
			this.label_u10.TabIndex = 30;
			this.label_u10.Text = "label2";
			// 
			// label_u9
			// 
			this.label_u9.Location = new System.Drawing.Point(64, 224);
			this.label_u9.Name = "label_u9";
			this.label_u9.Size = new System.Drawing.Size(136, 24);
			this.label_u9.TabIndex = 29;
			this.label_u9.Text = "label2";
			// 
			// label_u8
			// 
			this.label_u8.Location = new System.Drawing.Point(64, 200);
			this.label_u8.Name = "label_u8";
			this.label_u8.Size = new System.Drawing.Size(136, 24);
			this.label_u8.TabIndex = 28;
			this.label_u8.Text = "label2";
			// 
			// label_u7
			// 
			this.label_u7.Location = new System.Drawing.Point(64, 176);
			this.label_u7.Name = "label_u7";
			this.label_u7.Size = new System.Drawing.Size(136, 24);
			this.label_u7.TabIndex = 27;
			this.label_u7.Text = "label9";
			// 
			// label_u6
			// 
			this.label_u6.Location = new System.Drawing.Point(64, 152);
			this.label_u6.Name = "label_u6";
			this.label_u6.Size = new System.Drawing.Size(136, 24);
			this.label_u6.TabIndex = 26;
			this.label_u6.Text = "label2";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(184, 296);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 23);
			this.btnOK.TabIndex = 36;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(304, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 23);
			this.btnCancel.TabIndex = 37;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// frmNameUserCols
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 334);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtUser10);
			this.Controls.Add(this.txtUser9);
			this.Controls.Add(this.txtUser8);
			this.Controls.Add(this.txtUser7);
			this.Controls.Add(this.txtUser6);
			this.Controls.Add(this.label_u10);
			this.Controls.Add(this.label_u9);
			this.Controls.Add(this.label_u8);
			this.Controls.Add(this.label_u7);
			this.Controls.Add(this.label_u6);
			this.Controls.Add(this.txtUser5);
			this.Controls.Add(this.txtUser4);
			this.Controls.Add(this.txtUser3);
			this.Controls.Add(this.txtUser2);
			this.Controls.Add(this.txtUser1);
			this.Controls.Add(this.label_u5);
			this.Controls.Add(this.label_u4);
			this.Controls.Add(this.label_u3);
			this.Controls.Add(this.label_u2);
			this.Controls.Add(this.label_u1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNameUserCols";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pomenovanie užívateľských hodnôt tabuľky";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool zmena = false;
			for (int i = 0; i < nPoloziek; i++)
			{
				// Compares against the stored value at click time, not the text loaded when the
				// dialog opened.
				string old = m_Form.m_DataManag.GetUserColumnName(m_tabulka, i + 1);
				if (txtUsers[i].Text != old)
				{
					zmena = true;
					m_Form.m_DataManag.SetUserColumnName(m_tabulka, i + 1, txtUsers[i].Text);
				}
			}
			if (zmena)
			{
				// Runs only when something changed, so an unchanged OK writes nothing.
				m_Form.m_DataManag.SaveDBSettings();
				m_Form.m_DataManag.InitializeUserColumnsDef(m_tabulka);
			}
			// Cancel closes through the DialogResult set in the designer, so it writes nothing.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

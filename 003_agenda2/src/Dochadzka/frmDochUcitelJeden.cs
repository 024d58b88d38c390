/*
 * Lets the user pick a time range plus one arrival and one departure time and shows them in a
 * DochDenCiaraGrafika control. Resizing the form stretches that control and moves the end-time
 * picker so both follow the form's width. The Refresh button clears the control, passes it the
 * four picker values and the two checkbox flags, then repaints it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace agenda2.Dochadzka
{
	/// <summary>
	/// Summary description for frmDochUcitelJeden.
	/// </summary>
	public class frmDochUcitelJeden : System.Windows.Forms.Form
	{
		private DochDenCiaraGrafika dochDenCiaraGrafika1;
		private System.Windows.Forms.DateTimePicker tPick1;
		private System.Windows.Forms.DateTimePicker tPick2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.DateTimePicker tPick3;
		private System.Windows.Forms.DateTimePicker tPick4;
		private System.Windows.Forms.CheckBox boxHourLines;
		private System.Windows.Forms.CheckBox boxHodinhy;

		private System.ComponentModel.Container components = null;

		public frmDochUcitelJeden()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.dochDenCiaraGrafika1 = new DochDenCiaraGrafika();
			this.tPick1 = new System.Windows.Forms.DateTimePicker();
			this.tPick2 = new System.Windows.Forms.DateTimePicker();
			this.tPick3 = new System.Windows.Forms.DateTimePicker();
			this.tPick4 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.boxHourLines = new System.Windows.Forms.CheckBox();
			this.boxHodinhy = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// dochDenCiaraGrafika1
			// 
			this.dochDenCiaraGrafika1.Location = new System.Drawing.Point(8, 64);
			this.dochDenCiaraGrafika1.Name = "dochDenCiaraGrafika1";
			this.dochDenCiaraGrafika1.Size = new System.Drawing.Size(432, 40);
			this.dochDenCiaraGrafika1.TabIndex = 0;
			// 
			// tPick1
			// 
			this.tPick1.CustomFormat = "HH:mm:ss";
			this.tPick1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tPick1.Location = new System.Drawing.Point(8, 32);
			this.tPick1.Name = "tPick1";
			this.tPick1.Size = new System.Drawing.Size(80, 20);
			this.tPick1.TabIndex = 1;
			this.tPick1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// tPick2
			// 
			this.tPick2.CustomFormat = "HH:mm:ss";
			this.tPick2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tPick2.Location = new System.Drawing.Point(360, 32);
			this.tPick2.Name = "tPick2";
			this.tPick2.Size = new System.Drawing.Size(80, 20);
			this.tPick2.TabIndex = 2;
			// 
			// tPick3
			// 
			this.tPick3.CustomFormat = "HH:mm:ss";
			this.tPick3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tPick3.Location = new System.Drawing.Point(88, 136);
			this.tPick3.Name = "tPick3";
			this.tPick3.Size = new System.Drawing.Size(80, 20);
			this.tPick3.TabIndex = 3;
			// 
			// tPick4
			// 
			this.tPick4.CustomFormat = "HH:mm:ss";
			this.tPick4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tPick4.Location = new System.Drawing.Point(88, 160);
			this.tPick4.Name = "tPick4";
			this.tPick4.Size = new System.Drawing.Size(80, 20);
			this.tPick4.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 5;
			this.label1.Text = "Prichod:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 160);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 6;
			this.label2.Text = "Odchod:";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(88, 216);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.TabIndex = 7;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// boxHourLines
			// 
			this.boxHourLines.Location = new System.Drawing.Point(192, 136);
			this.boxHourLines.Name = "boxHourLines";
			this.boxHourLines.TabIndex = 8;
			this.boxHourLines.Text = "Hodinove ciary";
			// 
			// boxHodinhy
			// 
			this.boxHodinhy.Location = new System.Drawing.Point(192, 160);
			this.boxHodinhy.Name = "boxHodinhy";
			this.boxHodinhy.TabIndex = 9;
			this.boxHodinhy.Text = "Hodiny texty";
			// 
			// frmDochUcitelJeden
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 261);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.boxHodinhy,
																		  this.boxHourLines,
																		  this.btnRefresh,
																		  this.label2,
																		  this.label1,
																		  this.tPick4,
																		  this.tPick3,
																		  this.tPick2,
																		  this.tPick1,
																		  this.dochDenCiaraGrafika1});
			this.Name = "frmDochUcitelJeden";
			this.Text = "frmDochUcitelJeden";
			this.Resize += new System.EventHandler(this.frmDochUcitelJeden_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmDochUcitelJeden_Resize(object sender, System.EventArgs e)
		{
			// Keeps equal left and right margins, e.g. a client width of 448 with Left 8 gives
			// 432, the designer's size.
			dochDenCiaraGrafika1.Width = ClientRectangle.Width - 2*dochDenCiaraGrafika1.Left;
			// Gives tPick2 the same right margin as tPick1's left one: 448 - 80 - 8 = 360,
			// matching its designer location.
			tPick2.Left = ClientSize.Width - tPick2.Width - tPick1.Left;
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Runs before the set and add calls so each click starts from a cleared control.
			dochDenCiaraGrafika1.clear();
			dochDenCiaraGrafika1.setBegin(tPick1.Value);
			dochDenCiaraGrafika1.setEnd(tPick2.Value);
			dochDenCiaraGrafika1.addPrichod(tPick3.Value);
			dochDenCiaraGrafika1.addOdchod(tPick4.Value);
			dochDenCiaraGrafika1.m_showHourLines = boxHourLines.Checked;
			dochDenCiaraGrafika1.m_showHourTexts = boxHodinhy.Checked;
			// Comes last so the repaint uses the new times and flags.
			dochDenCiaraGrafika1.Refresh();
		}
	}
}

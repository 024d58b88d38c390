/*
 * Provides the edit dialog for rows of the "Stat" table on top of AgendaDialog. The constructor
 * stores the owning MainForm and the table name that the base class works with. SetBindings and
 * ClearBindings attach and detach the three text boxes to the columns p_nazov, p_nazovALT and
 * p_skratka of the current row. SetIDs takes StatID from the data manager, and ValidateControlsEx
 * accepts the row only when p_nazov holds text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class frmStat : AgendaDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.TextBox editNazovALT;
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.Container components = null;

		public frmStat(MainForm aForm)
		{
			InitializeComponent();
			
			m_Form = aForm;
			m_strTable = "Stat";
			this.CancelButton = btnCancel;
			// Escape always maps to btnCancel, but Enter triggers btnOK only when the base flag
			// m_bEnterAccepts is set.
			if(m_bEnterAccepts)
				this.AcceptButton = btnOK;

			ApplyAgendaDialogStyle();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStat));
			this.label1 = new System.Windows.Forms.Label();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.editSkratka = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.editNazovALT = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Názov:";
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(120, 48);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(208, 20);
			this.editNazov.TabIndex = 2;
			this.editNazov.Text = "editNazov";
			// 
			// editSkratka
			// 
			this.editSkratka.Location = new System.Drawing.Point(120, 72);
			this.editSkratka.Name = "editSkratka";
			this.editSkratka.Size = new System.Drawing.Size(80, 20);
			this.editSkratka.TabIndex = 4;
			this.editSkratka.Text = "editSkratka";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Skratka:";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 192);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 7;
			this.btnOKAndNew.Text = "Ok a &Nový";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(352, 192);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(456, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(224, 192);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 12;
			this.btnNext.Text = "Ď&alší";
			// 
			// btnPrev
			// 
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(120, 192);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 11;
			this.btnPrev.Text = "&Predch.";
			// 
			// editNazovALT
			// 
			this.editNazovALT.Location = new System.Drawing.Point(120, 112);
			this.editNazovALT.Name = "editNazovALT";
			this.editNazovALT.Size = new System.Drawing.Size(208, 20);
			this.editNazovALT.TabIndex = 24;
			this.editNazovALT.Text = "textBox1";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 32);
			this.label3.TabIndex = 23;
			this.label3.Text = "Alternatívny názov:";
			// 
			// frmStat
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(560, 229);
			this.Controls.Add(this.editNazovALT);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.editSkratka);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "frmStat";
			this.Text = "Stat";
			this.ResumeLayout(false);

		}
		#endregion

		public override void SetBindings()
		{
			if(!m_bWasInit)
			{
				m_bWasInit = true;
			}
			BindText(editNazov, "p_nazov");
			BindText(editNazovALT, "p_nazovALT");
			BindText(editSkratka, "p_skratka");
		}

		public override void ClearBindings()
		{
			editNazov.DataBindings.Clear();
			editNazovALT.DataBindings.Clear();
			editSkratka.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			// The key comes from the shared data manager, not from anything typed in this dialog.
			m_DataRow["StatID"] = m_Form.m_DataManag.GetNewID();
		}

		public override bool ValidateControlsEx()
		{
			bool bValidNazov = false;

			// Null, DBNull and the exact empty string all block saving with a message, while text
			// of only spaces passes.
			object objNazov = m_DataRow["p_nazov"];
			if(objNazov == null || Convert.IsDBNull( objNazov ) || ((string)objNazov).Equals(""))
				bValidNazov = true;
			
			if (bValidNazov)
			{
				MessageBox.Show( "Názov štátu je povinný údaj.", "evbeRa Agenda - Oznam" );
				return false;
			}
			return true;
		}
	}
}

/*
 * Dialog for one row of the Cinnost table. Text boxes are data-bound to the name, abbreviation,
 * description and rating columns, while the category combo is filled from the main form's
 * CBTypyCinnosti list and kept in step by hand. SetBindings selects the item whose text equals the
 * row's p_Typ. Both OK buttons first write the selected item's text back to p_Typ and refuse to
 * continue when nothing is selected. ValidateControlsEx requires a non-empty name, and SetIDs
 * gives a new row an ID from the data manager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class frmCinnost : AgendaDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox editNazov;
    private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.TextBox editOhodnotenie;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox comboKategoria;
    private System.Windows.Forms.TextBox editPopis;
	private System.Windows.Forms.Label label5;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.Button btnPrev;
    private System.Windows.Forms.Button btnNext;
    private System.ComponentModel.Container components = null;

		public frmCinnost( MainForm aForm )
		{
			InitializeComponent();
			m_Form = aForm;
			m_strTable = "Cinnost";
			this.CancelButton = this.btnCancel;

			// Enter confirms the dialog only when the base class enables it; Escape always maps to
			// Zrušiť.
			if( m_bEnterAccepts )
			{
				this.AcceptButton = this.btnOK;
			}

			ApplyAgendaDialogStyle();
      // Marks the name box as the required field with the shared colour.
      editNazov.BackColor = PovinnePolickoFarba;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        // Detaches the handler wired in InitializeComponent before the components are released.
        linkLabel1.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCinnost));
            this.label1 = new System.Windows.Forms.Label();
            this.editNazov = new System.Windows.Forms.TextBox();
            this.editSkratka = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editOhodnotenie = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboKategoria = new System.Windows.Forms.ComboBox();
            this.editPopis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Názov:";
            // 
            // editNazov
            // 
            this.editNazov.Location = new System.Drawing.Point(120, 32);
            this.editNazov.Name = "editNazov";
            this.editNazov.Size = new System.Drawing.Size(400, 20);
            this.editNazov.TabIndex = 10;
            this.editNazov.Text = "editNazov";
            // 
            // editSkratka
            // 
            this.editSkratka.Location = new System.Drawing.Point(120, 88);
            this.editSkratka.Name = "editSkratka";
            this.editSkratka.Size = new System.Drawing.Size(56, 20);
            this.editSkratka.TabIndex = 30;
            this.editSkratka.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 88);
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
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 216);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 60;
            this.btnOKAndNew.Text = "Ok a &Nová";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(328, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 70;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(432, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 80;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // editOhodnotenie
            // 
            this.editOhodnotenie.Location = new System.Drawing.Point(120, 112);
            this.editOhodnotenie.Name = "editOhodnotenie";
            this.editOhodnotenie.Size = new System.Drawing.Size(56, 20);
            this.editOhodnotenie.TabIndex = 40;
            this.editOhodnotenie.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "Ohodnotenie:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "Kategória:";
            // 
            // comboKategoria
            // 
            this.comboKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKategoria.Location = new System.Drawing.Point(120, 56);
            this.comboKategoria.Name = "comboKategoria";
            this.comboKategoria.Size = new System.Drawing.Size(400, 21);
            this.comboKategoria.TabIndex = 20;
            // 
            // editPopis
            // 
            this.editPopis.Location = new System.Drawing.Point(120, 136);
            this.editPopis.Multiline = true;
            this.editPopis.Name = "editPopis";
            this.editPopis.Size = new System.Drawing.Size(400, 48);
            this.editPopis.TabIndex = 50;
            this.editPopis.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 30;
            this.label5.Text = "Popis činnosti:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.Location = new System.Drawing.Point(34, 192);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(96, 16);
            this.linkLabel1.TabIndex = 90;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Pomoc?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(120, 216);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 61;
            this.btnPrev.Text = "&Predch.";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(224, 216);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 62;
            this.btnNext.Text = "Ď&alšia";
            // 
            // frmCinnost
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(538, 256);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.editPopis);
            this.Controls.Add(this.editOhodnotenie);
            this.Controls.Add(this.editSkratka);
            this.Controls.Add(this.editNazov);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboKategoria);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCinnost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Činnosť";
            this.ResumeLayout(false);

        }
		#endregion

		public override void SetBindings()
		{
      // The combo items are added only on the first call, so rebinding to another row doesn't
      // duplicate them.
      if(!m_bWasInit)
      {
        for(int i = 0; i < m_Form.m_DataDef.CBTypyCinnosti.GetLength(0); i++)
        {
          MainTools.ComboItem item = new MainTools.ComboItem();
          item.m_Text = m_Form.m_DataDef.CBTypyCinnosti[i].Name;
          this.comboKategoria.Items.Add(item);
        }
        m_bWasInit = true;
      }
      this.BindText(this.editNazov, "p_Meno");
      this.BindText(this.editSkratka, "p_Skratka");
      this.BindText(this.editPopis, "p_popis");
      this.BindNumber(this.editOhodnotenie, "p_narocnost");
      // Matching is by category text. If several items match, the later one wins, and if none
      // match nothing is selected.
      comboKategoria.SelectedIndex = -1;
      for(int i = 0; i < this.comboKategoria.Items.Count; i++)
      {
        MainTools.ComboItem item = (MainTools.ComboItem)this.comboKategoria.Items[i];
        if(item.m_Text == m_DataRow["p_Typ"].ToString())
        {
          comboKategoria.SelectedItem = comboKategoria.Items[i];
        }
      }
		}

		/// <summary>
		/// The category combo is not bound, so it has nothing to clear here.
		/// </summary>
		public override void ClearBindings()
		{
      this.editNazov.DataBindings.Clear();
      this.editSkratka.DataBindings.Clear();
      this.editPopis.DataBindings.Clear();
      this.editOhodnotenie.DataBindings.Clear();
    }
    protected override void btnOKAndNew_Click(object sender, System.EventArgs e)
    {
      // The category is written to the row before the base OK-and-new handling runs, so a missing
      // category stops the save before anything else happens.
      if(!SaveKategoria())
      {
        return;
      }
      OnOKAndNew();
    }

    private bool SaveKategoria()
    {
      if(comboKategoria.SelectedItem != null)
      {
        MainTools.ComboItem item = (MainTools.ComboItem)comboKategoria.SelectedItem;
        m_DataRow["p_Typ"] = item.m_Text;
        return true;
      }
      else
      {
        System.Windows.Forms.MessageBox.Show("Zvoľte prosím aj kategóriu pre túto činnosť", "evbeRa Agenda - Oznam");
        return false;
      }
    }

    protected override void btnOK_Click(object sender, System.EventArgs e)
    {
      if(!SaveKategoria())
      {
        return;
      }
      OnOK(true);
    }	
		public override void SetIDs()
		{
			m_DataRow["CinnostID"] = m_Form.m_DataManag.GetNewID();
		}

    public override bool ValidateControlsEx()
    {
      bool bErr = false;
      object val;

      val = this.m_DataRow["p_Meno"];
      // Rejects null, DBNull and an empty string; a name made only of spaces passes, and the cast
      // assumes the column holds strings.
      if( val == null || val.Equals(System.DBNull.Value) || ((string)val).Equals("") ) bErr = true;
      
      if (bErr)
      {
        MessageBox.Show("Názov činnosti je povinný údaj.", "evbeRa Agenda - Oznam");
        return false;
      }

      return true;
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      MainTools.Tools.UkazStrankuPomocSkolyOrg(1149);
    }    
	}
}

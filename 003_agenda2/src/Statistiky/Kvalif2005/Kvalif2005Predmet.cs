/*
 * Edits one numbered row of a subject-qualification statistics form: five code combos and an hours
 * text box, bound to a data row through KvalifTools using the shared m_Fields table.
 * ValidateControlsEx checks each combo, then the hours value, then requires the row to be either
 * fully filled or fully empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainTools;

namespace agenda2.Statistiky.Kvalif2005
{
	public class Kvalif2005Predmet : System.Windows.Forms.UserControl
	{
    //<Fields>
    public static Field[] m_Fields=new Field[] {
      new Field("48","editVPREDM"   ,true,"VPREDM1"   ,true,"VPREDM"),
      new Field("49","editPOCHPR"   ,true,"POCHPR1"   ,false,"","float0-50",""),
      new Field("50","editJAZMZNP"  ,true,"JAZMZNP1"  ,true,"JAZMZNP"),
      new Field("51","editPOVSTP"   ,true,"POVSTP1"   ,true,"POVSTP"),
      new Field("52","editZDRUHSK"  ,true,"ZIAKODBOR1",true,"ZDRUHSK"),
      new Field("53","editODVYUC"   ,true,"ODVYUC1"   ,true,"ODVYUC") };
    //</Fields>
		private FilterCombo editVPREDM;
		private FilterCombo editJAZMZNP;
		private System.Windows.Forms.TextBox editPOCHPR;
		private FilterCombo editPOVSTP;
		private FilterCombo editODVYUC;
		private System.Windows.Forms.Label labelPoradie;
		private FilterCombo editZDRUHSK;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The row number, kept so ClearBindings can address the same fields that SetBindings
		/// bound.
		/// </summary>
		private int poradie;


		public Kvalif2005Predmet()
		{
			InitializeComponent();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				AgendaDialog.DisposeControls(Controls);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.editVPREDM = new agenda2.FilterCombo();
			this.editJAZMZNP = new agenda2.FilterCombo();
			this.editPOCHPR = new System.Windows.Forms.TextBox();
			this.editPOVSTP = new agenda2.FilterCombo();
			this.editODVYUC = new agenda2.FilterCombo();
			this.labelPoradie = new System.Windows.Forms.Label();
			this.editZDRUHSK = new agenda2.FilterCombo();
			this.SuspendLayout();
			// 
			// editVPREDM
			// 
			this.editVPREDM.BackColor = System.Drawing.Color.Transparent;
			this.editVPREDM.KodID = "";
			this.editVPREDM.Location = new System.Drawing.Point(32, 0);
			this.editVPREDM.Name = "editVPREDM";
			this.editVPREDM.Size = new System.Drawing.Size(48, 24);
			this.editVPREDM.TabIndex = 0;
			// 
			// editJAZMZNP
			// 
			this.editJAZMZNP.BackColor = System.Drawing.Color.Transparent;
			this.editJAZMZNP.KodID = "";
			this.editJAZMZNP.Location = new System.Drawing.Point(176, 0);
			this.editJAZMZNP.Name = "editJAZMZNP";
			this.editJAZMZNP.Size = new System.Drawing.Size(112, 24);
			this.editJAZMZNP.TabIndex = 2;
			// 
			// editPOCHPR
			// 
			this.editPOCHPR.Location = new System.Drawing.Point(96, 0);
			this.editPOCHPR.Name = "editPOCHPR";
			this.editPOCHPR.Size = new System.Drawing.Size(56, 20);
			this.editPOCHPR.TabIndex = 1;
			// 
			// editPOVSTP
			// 
			this.editPOVSTP.BackColor = System.Drawing.Color.Transparent;
			this.editPOVSTP.KodID = "";
			this.editPOVSTP.Location = new System.Drawing.Point(280, 0);
			this.editPOVSTP.Name = "editPOVSTP";
			this.editPOVSTP.Size = new System.Drawing.Size(48, 24);
			this.editPOVSTP.TabIndex = 3;
			// 
			// editODVYUC
			// 
			this.editODVYUC.BackColor = System.Drawing.Color.Transparent;
			this.editODVYUC.KodID = "";
			this.editODVYUC.Location = new System.Drawing.Point(456, 0);
			this.editODVYUC.Name = "editODVYUC";
			this.editODVYUC.Size = new System.Drawing.Size(72, 24);
			this.editODVYUC.TabIndex = 5;
			// 
			// labelPoradie
			// 
			this.labelPoradie.Location = new System.Drawing.Point(0, 0);
			this.labelPoradie.Name = "labelPoradie";
			this.labelPoradie.Size = new System.Drawing.Size(32, 24);
			this.labelPoradie.TabIndex = 7;
			this.labelPoradie.Text = "1.";
			this.labelPoradie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// editZDRUHSK
			// 
			this.editZDRUHSK.BackColor = System.Drawing.Color.Transparent;
			this.editZDRUHSK.KodID = "";
			this.editZDRUHSK.Location = new System.Drawing.Point(360, 0);
			this.editZDRUHSK.Name = "editZDRUHSK";
			this.editZDRUHSK.Size = new System.Drawing.Size(80, 24);
			this.editZDRUHSK.TabIndex = 4;
			// 
			// Kvalif2005Predmet
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.editZDRUHSK);
			this.Controls.Add(this.labelPoradie);
			this.Controls.Add(this.editODVYUC);
			this.Controls.Add(this.editPOVSTP);
			this.Controls.Add(this.editPOCHPR);
			this.Controls.Add(this.editJAZMZNP);
			this.Controls.Add(this.editVPREDM);
			this.Name = "Kvalif2005Predmet";
			this.Size = new System.Drawing.Size(560, 56);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

    public void SetBindings(System.Data.DataRow m_DataRow,int poradie)
    {
      this.poradie=poradie;
      // Row 3 shows "3.", the same text the partial-row message quotes.
      labelPoradie.Text=poradie.ToString()+".";
      KvalifTools.SetBindings(this,m_Fields,m_DataRow,poradie);
    }
    public void SetFocus()
    {
      editVPREDM.Focus();
    }
    public void ClearBindings()
    {
      KvalifTools.ClearBindings(this,m_Fields,poradie);
    }


    /// <summary>
    /// With focus true, a failure moves focus and shows a message; with focus false, the check is
    /// silent and only returns the result.
    /// </summary>
    public bool ValidateControlsEx(bool focus)
    {
      if (!editVPREDM.ValidateFilterCombo(focus)) return false;
      if (!editJAZMZNP.ValidateFilterCombo(focus)) return false;
      if (!editPOVSTP.ValidateFilterCombo(focus)) return false;
      if (!editZDRUHSK.ValidateFilterCombo(focus)) return false;
      if (!editODVYUC.ValidateFilterCombo(focus)) return false;

     	// textbox - pocet hodin
			string id=editPOCHPR.Text.ToString();
			if (id!="")
			{
				// MinValue marks a failed parse, because the exception is swallowed. Accepted
				// hours lie strictly between 0 and 50: 0.5 passes, while 0 and 50 fail.
				double parsedId=Double.MinValue;
				try
				{
					parsedId=Tools.ParseDouble(id);
				}
				catch {}
				if (parsedId==Double.MinValue)
				{
					if (focus)
					{
						editPOCHPR.Focus();
						evberaMessageBox.Show("Zadajte počet hodín predmetu","evbeRa Agenda - Oznam");
					}
					return false;
				}
				if (parsedId<=0)
				{
					if (focus)
					{
						editPOCHPR.Focus();
						evberaMessageBox.Show("Zadajte počet hodín väčší ako 0","evbeRa Agenda - Oznam");
					}
					return false;
				}
				if (parsedId>=50)
				{
					if (focus)
					{
						editPOCHPR.Focus();
						evberaMessageBox.Show("Zadajte počet hodín menší ako 50","evbeRa Agenda - Oznam");
					}
					return false;
				}
			}
      // Despite its name, allEmpty becomes true when any field is empty, and oneNotEmpty when any
      // field is filled. Together they mark a partial row: subject and hours set with the rest
      // empty makes both true, so the row is rejected. A fully empty row passes because
      // oneNotEmpty stays false.
      bool allEmpty=false;
      bool oneNotEmpty=false;
      if (editVPREDM.KodID.ToString()=="" ||
          editJAZMZNP.KodID.ToString()=="" ||
          editPOVSTP.KodID.ToString()=="" ||
          editZDRUHSK.KodID.ToString()=="" ||
          editODVYUC.KodID.ToString()=="" ||
          (editPOCHPR.Text.ToString()=="")) { allEmpty=true; }
      if (editVPREDM.KodID.ToString()!="" ||
          editJAZMZNP.KodID.ToString()!="" ||
          editPOVSTP.KodID.ToString()!="" ||
          editZDRUHSK.KodID.ToString()!="" ||
          editODVYUC.KodID.ToString()!="" ||
          (editPOCHPR.Text.ToString()!="")) { oneNotEmpty=true; }
      if (allEmpty)
        if (oneNotEmpty)
        {
				  if (focus)
				  {
            // The flag is shared across rows; once it is set, later partial rows skip the message
            // but still move focus.
            if (!KvalifTools.MessageAlreadyShown)
            {
              KvalifTools.MessageAlreadyShown=true;
					    evberaMessageBox.Show("Predmet "+
                                 labelPoradie.Text.ToString()+
                                 " je zadaný iba čiastočne. Zadajte celý riadok alebo vymažte položky.",
                                 "evbeRa Agenda - Oznam");
            }
					  this.Focus();
            // Focus goes to the first empty field in on-screen order: subject, hours, language,
            // then the remaining combos.
            if (editVPREDM.KodID.ToString()=="") editVPREDM.Focus();
            else
            if (editPOCHPR.Text=="") editPOCHPR.Focus();
            else
            if (editJAZMZNP.KodID.ToString()=="") editJAZMZNP.Focus();
            else
            if (editPOVSTP.KodID.ToString()=="") editPOVSTP.Focus();
            else
            if (editZDRUHSK.KodID.ToString()=="") editZDRUHSK.Focus();
            else
            if (editODVYUC.KodID.ToString()=="") editODVYUC.Focus();

          	return false;
				  }
				  return false;
        }
      return true;
    }

	}
}

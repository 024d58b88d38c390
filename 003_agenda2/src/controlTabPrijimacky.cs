/*
 * A user-control tab on the student form that shows one multi-column combo bound to the
 * "PrimackyVysledok" field. It takes its MainForm from the frmStudent passed in. ShowTabPrimacky
 * calls BindPrijimacky, which drops any earlier binding, fills the combo through the main form's
 * data manager the first time only, then binds the combo through frmStudent.BindCombo.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlTabPrijimacky.
	/// </summary>
	public class controlTabPrijimacky : System.Windows.Forms.UserControl
	{
		MainForm m_Form;
		frmStudent m_frmStudent;

		/// <summary>
		/// Set by BindPrijimacky and reset by ClearPrijimackyBindings, so a rebind first removes
		/// the old binding instead of adding a second one.
		/// </summary>
		public bool m_bPrijimackyBinded = false;
		/// <summary>
		/// Nothing in this control resets this flag, so the combo is filled once per instance.
		/// </summary>
		public bool m_bPrijimackyFilled = false;

		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPrimackyVysledok;
		private System.Windows.Forms.TextBox editKod;
		private System.Windows.Forms.Label labelKodZiaka;
		private System.Windows.Forms.Label labelKodZiakaVysvetlenie;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public controlTabPrijimacky(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;
			this.InitializeComponent();

      // The code label, its explanation and its textbox start hidden, and nothing here shows them.
      labelKodZiaka.Visible=false;
      labelKodZiakaVysvetlenie.Visible=false;
      editKod.Visible=false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
        AgendaDialog.DisposeCombo(comboPrimackyVysledok);    // vynulovat Combo		
      }
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      Janus.Windows.GridEX.GridEXLayout comboPrimackyVysledok_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.label1 = new System.Windows.Forms.Label();
      this.comboPrimackyVysledok = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.labelKodZiaka = new System.Windows.Forms.Label();
      this.editKod = new System.Windows.Forms.TextBox();
      this.labelKodZiakaVysvetlenie = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(24, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(456, 24);
      this.label1.TabIndex = 0;
      this.label1.Text = "Zvoľte prosím, či sa žiak zúčastňuje prijímačiek v tomto školskom roku:";
      // 
      // comboPrimackyVysledok
      // 
      this.comboPrimackyVysledok.BackColor = System.Drawing.SystemColors.Window;
      this.comboPrimackyVysledok.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      comboPrimackyVysledok_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
        " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
        "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
        "ridEXLayoutData>";
      this.comboPrimackyVysledok.DesignTimeLayout = comboPrimackyVysledok_DesignTimeLayout;
      this.comboPrimackyVysledok.DisplayMember = "";
      this.comboPrimackyVysledok.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboPrimackyVysledok.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
      this.comboPrimackyVysledok.Location = new System.Drawing.Point(24, 48);
      this.comboPrimackyVysledok.Name = "comboPrimackyVysledok";
      this.comboPrimackyVysledok.Size = new System.Drawing.Size(456, 20);
      this.comboPrimackyVysledok.TabIndex = 66;
      this.comboPrimackyVysledok.ValueMember = "";
      // 
      // labelKodZiaka
      // 
      this.labelKodZiaka.Location = new System.Drawing.Point(24, 112);
      this.labelKodZiaka.Name = "labelKodZiaka";
      this.labelKodZiaka.Size = new System.Drawing.Size(272, 24);
      this.labelKodZiaka.TabIndex = 67;
      this.labelKodZiaka.Text = "Kód žiaka, ktorý sa zverejňuje namiesto mena:";
      // 
      // editKod
      // 
      this.editKod.Location = new System.Drawing.Point(304, 112);
      this.editKod.Name = "editKod";
      this.editKod.Size = new System.Drawing.Size(176, 20);
      this.editKod.TabIndex = 68;
      this.editKod.Text = "";
      // 
      // labelKodZiakaVysvetlenie
      // 
      this.labelKodZiakaVysvetlenie.Location = new System.Drawing.Point(24, 144);
      this.labelKodZiakaVysvetlenie.Name = "labelKodZiakaVysvetlenie";
      this.labelKodZiakaVysvetlenie.Size = new System.Drawing.Size(456, 48);
      this.labelKodZiakaVysvetlenie.TabIndex = 69;
      this.labelKodZiakaVysvetlenie.Text = "(Kód žiaka sa generuje automaticky, nemusíte ho teda zadávať alebo meniť. V prípa" +
        "de, že používate vlastné kódovanie, napíšte sem svoj kód.)";
      // 
      // controlTabPrijimacky
      // 
      this.Controls.Add(this.labelKodZiakaVysvetlenie);
      this.Controls.Add(this.editKod);
      this.Controls.Add(this.labelKodZiaka);
      this.Controls.Add(this.comboPrimackyVysledok);
      this.Controls.Add(this.label1);
      this.Name = "controlTabPrijimacky";
      this.Size = new System.Drawing.Size(776, 440);
      this.ResumeLayout(false);

    }
		#endregion

    public void BindPrijimacky()
    {
      // Without this step, every showing of the tab would add another binding to the same combo
      // property.
      if (m_bPrijimackyBinded)
      {
        ClearPrijimackyBindings();
      }
      
      if (m_bPrijimackyFilled == false)
        m_Form.m_DataManag.FillCombo("", "cbPrimackyVysledok", comboPrimackyVysledok);

      m_frmStudent.BindCombo(comboPrimackyVysledok, "PrimackyVysledok");
      
      m_bPrijimackyFilled = true;
      m_bPrijimackyBinded = true;
    }

    public void ClearPrijimackyBindings()
    {
      comboPrimackyVysledok.DataBindings.Clear();
      editKod.DataBindings.Clear();

      m_bPrijimackyBinded = false;
    }

    /// <summary>
    /// Runs the full bind sequence each time, so the combo always reflects the current data source.
    /// </summary>
    public void ShowTabPrimacky()
    {
      BindPrijimacky();
    }
	}
}

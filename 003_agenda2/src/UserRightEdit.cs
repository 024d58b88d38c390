/*
 * Runs a dialog where the user picks one right type from a list and, for types that need it, a
 * value in one of the scope combos; the choice is written into a rights row supplied by the
 * caller. The caller builds it with the main form, then calls Edit(row), which loads lookup tables
 * through m_Form.m_DataManag, refills the list and hides every scope control. Selecting a list
 * item shows only the controls that type needs, and each combo is filled at most once per Edit. OK
 * checks the required combos, writes the IDs and the read/edit flag into m_Row, and closes with
 * DialogResult.OK. The static FillRightsList overloads fill other list views and combo boxes from
 * the same UserRights.RightsList.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
    /// <summary>
    /// After the form closes, callers read DialogResult and the changed m_Row.
    /// </summary>
    public class UserRightEdit : System.Windows.Forms.Form
    {
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Label label1;
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Supplies m_DataManag for loading and filling combos, m_DataFormat for the
      /// PouzivajuSaSkupiny test, m_CurrentYear for combo tags, and the small image list.
      /// </summary>
      private MainForm m_Form = null;
      private System.Windows.Forms.ListView listPrava;
      /// <summary>
      /// Set by Edit and changed in place by btnOK_Click. It is public so the caller can read the
      /// result; it must be set through Edit before OK is clicked.
      /// </summary>
      public agenda2.MainDataSet.RightsRow m_Row = null;
      private System.Windows.Forms.Label lblTrieda;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTrieda;
      /// <summary>
      /// Each flag records whether its combo was filled since the last Edit. Edit clears them all,
      /// so the next selection refills from the tables Edit just loaded.
      /// </summary>
      private bool m_KruzokFilled = false;
      private bool m_TriedaFilled = false;
      private bool m_PredmetFilled = false;
      /// <summary>
      /// Kept apart from m_TriedaFilled because comboTrieda2 may be filled from cbTriedoSkupina
      /// instead of cbTrieda.
      /// </summary>
      private bool m_TriedaFilled2 = false;
      private bool m_VzdelavaciPlanFilled = false;
      private bool m_UcebnaFilled = false;
      private System.Windows.Forms.Label lblPredmet;
      private System.Windows.Forms.Label lblTrieda2;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTrieda2;
      private System.Windows.Forms.Label lblKruzok;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboKruzok;
      private System.Windows.Forms.RadioButton radioReadOnly;
      private System.Windows.Forms.RadioButton radioReadWrite;
      private System.Windows.Forms.Label lblVzdelavaciPlan;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboVzdelavaciPlan;
      private System.Windows.Forms.Label lblUcebna;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPredmet;

      public UserRightEdit(MainForm aForm)
      {
        // Stored before InitializeComponent. It is only used later, in Edit and the event
        // handlers.
        m_Form = aForm;
      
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
          if( components != null )
            components.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRightEdit));
      Janus.Windows.GridEX.GridEXLayout comboKruzok_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboTrieda_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboPredmet_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboTrieda2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboVzdelavaciPlan_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout comboUcebna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.lblKruzok = new System.Windows.Forms.Label();
      this.comboKruzok = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.listPrava = new System.Windows.Forms.ListView();
      this.lblTrieda = new System.Windows.Forms.Label();
      this.comboTrieda = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.lblPredmet = new System.Windows.Forms.Label();
      this.lblTrieda2 = new System.Windows.Forms.Label();
      this.comboTrieda2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.radioReadOnly = new System.Windows.Forms.RadioButton();
      this.radioReadWrite = new System.Windows.Forms.RadioButton();
      this.lblVzdelavaciPlan = new System.Windows.Forms.Label();
      this.comboVzdelavaciPlan = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.lblUcebna = new System.Windows.Forms.Label();
      this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      ((System.ComponentModel.ISupportInitialize)(this.comboKruzok)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTrieda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTrieda2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboVzdelavaciPlan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(352, 288);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(88, 24);
      this.btnCancel.TabIndex = 32;
      this.btnCancel.Text = "Zrušiť";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.Location = new System.Drawing.Point(248, 288);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(96, 24);
      this.btnOK.TabIndex = 30;
      this.btnOK.Text = "Pridaj";
      this.btnOK.UseVisualStyleBackColor = false;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(16, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(240, 16);
      this.label1.TabIndex = 13;
      this.label1.Text = "Zvoľte právo, ktoré chcete učiteľovi pridať:";
      // 
      // lblKruzok
      // 
      this.lblKruzok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblKruzok.Location = new System.Drawing.Point(16, 224);
      this.lblKruzok.Name = "lblKruzok";
      this.lblKruzok.Size = new System.Drawing.Size(64, 16);
      this.lblKruzok.TabIndex = 15;
      this.lblKruzok.Text = "Krúžok:";
      // 
      // comboKruzok
      // 
      this.comboKruzok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.comboKruzok.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
      comboKruzok_DesignTimeLayout.LayoutString = resources.GetString("comboKruzok_DesignTimeLayout.LayoutString");
      this.comboKruzok.DesignTimeLayout = comboKruzok_DesignTimeLayout;
      this.comboKruzok.Location = new System.Drawing.Point(80, 224);
      this.comboKruzok.Name = "comboKruzok";
      this.comboKruzok.SelectedIndex = -1;
      this.comboKruzok.SelectedItem = null;
      this.comboKruzok.Size = new System.Drawing.Size(144, 20);
      this.comboKruzok.TabIndex = 16;
      // 
      // listPrava
      // 
      this.listPrava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listPrava.Location = new System.Drawing.Point(16, 32);
      this.listPrava.MultiSelect = false;
      this.listPrava.Name = "listPrava";
      this.listPrava.Size = new System.Drawing.Size(416, 184);
      this.listPrava.TabIndex = 17;
      this.listPrava.UseCompatibleStateImageBehavior = false;
      this.listPrava.SelectedIndexChanged += new System.EventHandler(this.listPrava_SelectedIndexChanged);
      // 
      // lblTrieda
      // 
      this.lblTrieda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTrieda.Location = new System.Drawing.Point(16, 224);
      this.lblTrieda.Name = "lblTrieda";
      this.lblTrieda.Size = new System.Drawing.Size(64, 16);
      this.lblTrieda.TabIndex = 18;
      this.lblTrieda.Text = "Trieda:";
      // 
      // comboTrieda
      // 
      this.comboTrieda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.comboTrieda.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
      comboTrieda_DesignTimeLayout.LayoutString = resources.GetString("comboTrieda_DesignTimeLayout.LayoutString");
      this.comboTrieda.DesignTimeLayout = comboTrieda_DesignTimeLayout;
      this.comboTrieda.Location = new System.Drawing.Point(80, 224);
      this.comboTrieda.Name = "comboTrieda";
      this.comboTrieda.SelectedIndex = -1;
      this.comboTrieda.SelectedItem = null;
      this.comboTrieda.Size = new System.Drawing.Size(144, 20);
      this.comboTrieda.TabIndex = 19;
      // 
      // comboPredmet
      // 
      this.comboPredmet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboPredmet.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
      comboPredmet_DesignTimeLayout.LayoutString = resources.GetString("comboPredmet_DesignTimeLayout.LayoutString");
      this.comboPredmet.DesignTimeLayout = comboPredmet_DesignTimeLayout;
      this.comboPredmet.Location = new System.Drawing.Point(80, 224);
      this.comboPredmet.Name = "comboPredmet";
      this.comboPredmet.SelectedIndex = -1;
      this.comboPredmet.SelectedItem = null;
      this.comboPredmet.Size = new System.Drawing.Size(144, 20);
      this.comboPredmet.TabIndex = 20;
      // 
      // lblPredmet
      // 
      this.lblPredmet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblPredmet.Location = new System.Drawing.Point(16, 224);
      this.lblPredmet.Name = "lblPredmet";
      this.lblPredmet.Size = new System.Drawing.Size(64, 16);
      this.lblPredmet.TabIndex = 18;
      this.lblPredmet.Text = "Predmet:";
      // 
      // lblTrieda2
      // 
      this.lblTrieda2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTrieda2.Location = new System.Drawing.Point(16, 256);
      this.lblTrieda2.Name = "lblTrieda2";
      this.lblTrieda2.Size = new System.Drawing.Size(93, 16);
      this.lblTrieda2.TabIndex = 21;
      this.lblTrieda2.Text = "Trieda:";
      // 
      // comboTrieda2
      // 
      this.comboTrieda2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.comboTrieda2.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
      comboTrieda2_DesignTimeLayout.LayoutString = resources.GetString("comboTrieda2_DesignTimeLayout.LayoutString");
      this.comboTrieda2.DesignTimeLayout = comboTrieda2_DesignTimeLayout;
      this.comboTrieda2.Location = new System.Drawing.Point(80, 256);
      this.comboTrieda2.Name = "comboTrieda2";
      this.comboTrieda2.SelectedIndex = -1;
      this.comboTrieda2.SelectedItem = null;
      this.comboTrieda2.Size = new System.Drawing.Size(144, 20);
      this.comboTrieda2.TabIndex = 22;
      // 
      // radioReadOnly
      // 
      this.radioReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.radioReadOnly.Location = new System.Drawing.Point(328, 224);
      this.radioReadOnly.Name = "radioReadOnly";
      this.radioReadOnly.Size = new System.Drawing.Size(104, 24);
      this.radioReadOnly.TabIndex = 23;
      this.radioReadOnly.Text = "iba vidieť";
      // 
      // radioReadWrite
      // 
      this.radioReadWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.radioReadWrite.Checked = true;
      this.radioReadWrite.Location = new System.Drawing.Point(328, 248);
      this.radioReadWrite.Name = "radioReadWrite";
      this.radioReadWrite.Size = new System.Drawing.Size(104, 24);
      this.radioReadWrite.TabIndex = 24;
      this.radioReadWrite.TabStop = true;
      this.radioReadWrite.Text = "aj meniť údaje";
      // 
      // lblVzdelavaciPlan
      // 
      this.lblVzdelavaciPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblVzdelavaciPlan.Location = new System.Drawing.Point(16, 256);
      this.lblVzdelavaciPlan.Name = "lblVzdelavaciPlan";
      this.lblVzdelavaciPlan.Size = new System.Drawing.Size(64, 16);
      this.lblVzdelavaciPlan.TabIndex = 33;
      this.lblVzdelavaciPlan.Text = "Vzd. prog.:";
      this.lblVzdelavaciPlan.Visible = false;
      // 
      // comboVzdelavaciPlan
      // 
      this.comboVzdelavaciPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboVzdelavaciPlan.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
      comboVzdelavaciPlan_DesignTimeLayout.LayoutString = resources.GetString("comboVzdelavaciPlan_DesignTimeLayout.LayoutString");
      this.comboVzdelavaciPlan.DesignTimeLayout = comboVzdelavaciPlan_DesignTimeLayout;
      this.comboVzdelavaciPlan.Location = new System.Drawing.Point(80, 256);
      this.comboVzdelavaciPlan.Name = "comboVzdelavaciPlan";
      this.comboVzdelavaciPlan.SelectedIndex = -1;
      this.comboVzdelavaciPlan.SelectedItem = null;
      this.comboVzdelavaciPlan.Size = new System.Drawing.Size(225, 20);
      this.comboVzdelavaciPlan.TabIndex = 34;
      this.comboVzdelavaciPlan.Visible = false;
      // 
      // lblUcebna
      // 
      this.lblUcebna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblUcebna.Location = new System.Drawing.Point(16, 224);
      this.lblUcebna.Name = "lblUcebna";
      this.lblUcebna.Size = new System.Drawing.Size(64, 16);
      this.lblUcebna.TabIndex = 35;
      this.lblUcebna.Text = "Učebňa:";
      // 
      // comboUcebna
      // 
      this.comboUcebna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.comboUcebna.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
      comboUcebna_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna_DesignTimeLayout.LayoutString");
      this.comboUcebna.DesignTimeLayout = comboUcebna_DesignTimeLayout;
      this.comboUcebna.Location = new System.Drawing.Point(80, 224);
      this.comboUcebna.Name = "comboUcebna";
      this.comboUcebna.SelectedIndex = -1;
      this.comboUcebna.SelectedItem = null;
      this.comboUcebna.Size = new System.Drawing.Size(144, 20);
      this.comboUcebna.TabIndex = 36;
      // 
      // UserRightEdit
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
      this.ClientSize = new System.Drawing.Size(450, 320);
      this.ControlBox = false;
      this.Controls.Add(this.comboUcebna);
      this.Controls.Add(this.lblUcebna);
      this.Controls.Add(this.comboVzdelavaciPlan);
      this.Controls.Add(this.radioReadWrite);
      this.Controls.Add(this.radioReadOnly);
      this.Controls.Add(this.comboTrieda2);
      this.Controls.Add(this.lblPredmet);
      this.Controls.Add(this.comboPredmet);
      this.Controls.Add(this.comboTrieda);
      this.Controls.Add(this.lblTrieda);
      this.Controls.Add(this.listPrava);
      this.Controls.Add(this.comboKruzok);
      this.Controls.Add(this.lblKruzok);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblVzdelavaciPlan);
      this.Controls.Add(this.lblTrieda2);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(200, 100);
      this.Name = "UserRightEdit";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Pridaj používateľské právo";
      ((System.ComponentModel.ISupportInitialize)(this.comboKruzok)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTrieda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPredmet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboTrieda2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboVzdelavaciPlan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Must run before the dialog is shown, because it binds m_Row and rebuilds the list that all
    /// later handlers read.
    /// </summary>
    public void Edit(MainDataSet.RightsRow r)
    {
      m_KruzokFilled = false;
      m_TriedaFilled = false;
      m_PredmetFilled = false;
      m_TriedaFilled2 = false;
      m_VzdelavaciPlanFilled = false;
      m_UcebnaFilled = false;

      // The value SafeOpenConnection returns is handed back to SafeCloseConnection, so the loads
      // below run between one matched open and close.
      bool mysqlOpen = m_Form.m_DataManag.SafeOpenConnection();
      m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
      m_Form.m_DataManag.FillTrieda();
      // The same test later decides whether comboTrieda2 is filled from cbTriedoSkupina and
      // whether its label and messages mention groups.
      if (m_Form.m_DataFormat.PouzivajuSaSkupiny())
      {
        m_Form.m_DataManag.Fill("TriedoSkupina");
      }
      m_Form.m_DataManag.SafeCloseConnection(mysqlOpen);
      
      m_Row = r;
      // Rebuilding the list leaves no item selected, so HideAll below matches the empty selection.
      FillRightsList();
    
      // Skry komponenty
      HideAll();
    }

    public void FillRightsList()
    {
      FillRightsList(m_Form, listPrava);
    }
    
    /// <summary>
    /// Builds a one-column details view with one item per entry of UserRights.RightsList, in array
    /// order. Each item's Tag holds the RightTypeID. btnOK_Click and listPrava_SelectedIndexChanged
    /// cast that Tag back to UserRights.RightTypes, so it must stay the enum value.
    /// </summary>
    public static void FillRightsList(MainForm m_Form, System.Windows.Forms.ListView listPrava)
    {
      listPrava.BeginUpdate();
      listPrava.Clear();
      listPrava.Columns.Clear();
      listPrava.Columns.Add("Názov", 300, System.Windows.Forms.HorizontalAlignment.Left);
      listPrava.View = System.Windows.Forms.View.Details;
      listPrava.FullRowSelect = true;
      listPrava.SmallImageList = m_Form.m_ImageListSmall;
      
      for (Int32 i = 0; i < UserRights.RightsList.GetLength(0); i++)
      {
        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
        // Style and icon are chosen by the item's index i in RightsList, so the list order must
        // match that array.
        UserRights.SetListViewItemStyle(i, item);
        item.Text = UserRights.RightsList[i].Text;
        item.Tag = UserRights.RightsList[i].RightTypeID;
        listPrava.Items.Add(item);
      }
      listPrava.EndUpdate();
    }

    /// <summary>
    /// Combo box version with no filter: each entry becomes a MainTools.ComboItem holding the
    /// right's ID as int and its text.
    /// </summary>
    public static void FillRightsList(MainForm m_Form, System.Windows.Forms.ComboBox listPrava)
    {
      listPrava.BeginUpdate();
      listPrava.Items.Clear();

      for (Int32 i = 0; i < UserRights.RightsList.GetLength(0); i++)
      {
        listPrava.Items.Add(new MainTools.ComboItem((int)UserRights.RightsList[i].RightTypeID, UserRights.RightsList[i].Text));
      }
      listPrava.EndUpdate();
    }

    /// <summary>
    /// Keeps only rights that have TykaSaTriedy and have neither TykaSaPredmetu nor TykaSaIneho. A
    /// right with both TykaSaTriedy and TykaSaPredmetu set is skipped.
    /// </summary>
    public static void FillRightsListIbaTrieda(MainForm m_Form, System.Windows.Forms.ComboBox listPrava)
    {
      listPrava.BeginUpdate();
      listPrava.Items.Clear();

      for (Int32 i = 0; i < UserRights.RightsList.GetLength(0); i++)
      {
        UserRight nextRight = UserRights.RightsList[i];
        if (nextRight.TykaSaTriedy && !nextRight.TykaSaPredmetu && !nextRight.TykaSaIneho)
        {
          listPrava.Items.Add(new MainTools.ComboItem((int)nextRight.RightTypeID, nextRight.Text));
        }
      }
      listPrava.EndUpdate();
    }

    /// <summary>
    /// Keeps only rights with all three flags false.
    /// </summary>
    public static void FillRightsListIbaCiste(MainForm m_Form, System.Windows.Forms.ComboBox listPrava)
    {
      listPrava.BeginUpdate();
      listPrava.Items.Clear();

      for (Int32 i = 0; i < UserRights.RightsList.GetLength(0); i++)
      {
        UserRight nextRight = UserRights.RightsList[i];
        if (!nextRight.TykaSaTriedy && !nextRight.TykaSaPredmetu && !nextRight.TykaSaIneho)
        {
          listPrava.Items.Add(new MainTools.ComboItem((int)nextRight.RightTypeID, nextRight.Text));
        }
      }
      listPrava.EndUpdate();
    }
    
    /// <summary>
    /// Each failed check shows a message, focuses the missing combo and returns while the dialog
    /// stays open. The user can then fix the input and click OK again.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
        if (listPrava.SelectedItems.Count == 0)
        {
          MainTools.evberaMessageBox.Show(this, "Zvoľte prosím typ práva.", "aSc Agenda - Oznam");
          return;
        }
        
        UserRights.RightTypes rightType = (UserRights.RightTypes)listPrava.SelectedItems[0].Tag;
        // RightTypeID, and p_RightType when a deprecated string exists, are written before the
        // per-type checks. A failed check therefore returns with these columns already changed in
        // m_Row.
        m_Row["RightTypeID"] = (int)rightType;
        // The right type is looked up in the map from GetRightTypeIDToUserRight. p_RightType is
        // written only when the right has a DeprecatedRightTypeString.
        String depRight = ((UserRight)UserRights.GetRightTypeIDToUserRight()[rightType]).DeprecatedRightTypeString;
        if (depRight != null)
        {
          m_Row["p_RightType"] = depRight;
        }
        // Types with no case here write no ID column. Columns that m_Row already holds are left as
        // they were.
        switch (rightType)
        {
          case UserRights.RightTypes.KRUZOK_POPLATKY:
            if (comboKruzok.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte krúžok.", "aSc Agenda - Oznam");
              comboKruzok.Focus();
              return;
            }
            m_Row["IneID"] = comboKruzok.Value;
            break;

          case UserRights.RightTypes.INVENTAR_KABINET:
            if (comboUcebna.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte učebňu alebo kabinet.", "aSc Agenda - Oznam");
              comboUcebna.Focus();
              return;
            }
            m_Row["IneID"] = comboUcebna.Value;
            break;

          case UserRights.RightTypes.TRIEDA_UDAJE:
          case UserRights.RightTypes.TRIEDA_ZNAMKY:
          case UserRights.RightTypes.TRIEDA_VSETKO:
          case UserRights.RightTypes.TRIEDA_DOCHADZKA:
          case UserRights.RightTypes.SMS_TRIEDA:
          case UserRights.RightTypes.MAIL_TRIEDA:
          case UserRights.RightTypes.PRISTUPOVY_SYSTEM_TRIEDA:
          case UserRights.RightTypes.TRIEDA_DOCHADZKA_PRAX:
          case UserRights.RightTypes.PLATBY_TRIEDA:
            if (comboTrieda.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte triedu.", "aSc Agenda - Oznam");
              comboTrieda.Focus();
              return;
            }
            m_Row["TriedaID"] = comboTrieda.Value;
            break;

          case UserRights.RightTypes.PREDMET_ZNAMKY:
          case UserRights.RightTypes.PREDMET_WWW_STRANKA:
          case UserRights.RightTypes.MATURITA_ZNAMKY_PREDMET:
            if (comboPredmet.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte predmet.", "aSc Agenda - Oznam");
              comboPredmet.Focus();
              return;
            }
            m_Row["PredmetID"] = comboPredmet.Value;
            break;
            
          // Needs both a subject in comboPredmet and a value in comboTrieda2. When groups are in
          // use, the message asks for a class or a group.
          case UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY:
            if (comboPredmet.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte predmet.", "aSc Agenda - Oznam");
              comboPredmet.Focus();
              return;
            }
            if (comboTrieda2.Value == null)
            {
              String id = "Zadajte triedu.";
              if (m_Form.m_DataFormat.PouzivajuSaSkupiny())
              {
                id = "Zadajte triedu alebo skupinu.";
              }
              MainTools.evberaMessageBox.Show(this, id, "aSc Agenda - Oznam");
              comboTrieda2.Focus();
              return;
            }
            m_Row["PredmetID"] = comboPredmet.Value;
            m_Row["TriedaID"] = comboTrieda2.Value;
            break;

          case UserRights.RightTypes.VZDELAVACI_PLAN:
            // The plan is optional here. A null selection becomes DBNull.Value, which clears IneID
            // instead of failing.
            m_Row["IneID"] = comboVzdelavaciPlan.Value ?? DBNull.Value;
            break;

          // Writes PredmetID and IneID only after both combos have a value.
          case UserRights.RightTypes.VZDELAVACI_PLAN_PREDMET:
            if (comboPredmet.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte predmet.", "aSc Agenda - Oznam");
              comboPredmet.Focus();
              return;
            }
            if (comboVzdelavaciPlan.Value == null)
            {
              MainTools.evberaMessageBox.Show(this, "Zadajte vzdelávací program.", "aSc Agenda - Oznam");
              comboVzdelavaciPlan.Focus();
              return;
            }
            m_Row["PredmetID"] = comboPredmet.Value;
            m_Row["IneID"] = comboVzdelavaciPlan.Value;
            break;
        }
        
        // Read-only gives 1 and read-write gives 0. The designer checks radioReadWrite, so 0 is
        // the default.
        if (radioReadOnly.Checked)
        {
          m_Row.p_read_edit_flag = 1;
        }
        else
        {
          m_Row.p_read_edit_flag = 0;
        }
        
        // Setting DialogResult before Close is what tells the caller that m_Row was filled.
        DialogResult = DialogResult.OK;

        Close();
    }

    /// <summary>
    /// Several label and combo pairs share the same place: Kruzok, Ucebna, Trieda and Predmet
    /// combos all sit at (80, 224). Every pair must be hidden before one is shown, or they would
    /// stack on top of each other.
    /// </summary>
    private void HideAll()
    {
      comboKruzok.Visible = false;
      lblKruzok.Visible = false;
      comboUcebna.Visible = false;
      lblUcebna.Visible = false;
      comboTrieda.Visible = false;
      lblTrieda.Visible = false;
      comboPredmet.Visible = false;
      lblPredmet.Visible = false;
      comboTrieda2.Visible = false;
      lblTrieda2.Visible = false;
      comboVzdelavaciPlan.Visible = false;
      lblVzdelavaciPlan.Visible = false;
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Handles both selecting and clearing the selection. With nothing selected, every scope
    /// control stays hidden.
    /// </summary>
    private void listPrava_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      HideAll();

      if (listPrava.SelectedItems.Count == 0) return;

      UserRights.RightTypes rightType = (UserRights.RightTypes)listPrava.SelectedItems[0].Tag;
      
      // Zobraz prislunu combobox
      switch (rightType)
      {
        case UserRights.RightTypes.KRUZOK_POPLATKY:
          lblKruzok.Visible = true;
          comboKruzok.Visible = true;
          if (!m_KruzokFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbKruzok", comboKruzok);
            m_KruzokFilled = true;
          }
          break;

        case UserRights.RightTypes.INVENTAR_KABINET:
          lblUcebna.Visible = true;
          comboUcebna.Visible = true;
          if (!m_UcebnaFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbUcebna", comboUcebna);
            m_UcebnaFilled = true;
          }
          break;

        case UserRights.RightTypes.TRIEDA_UDAJE:
        case UserRights.RightTypes.TRIEDA_ZNAMKY:
        case UserRights.RightTypes.TRIEDA_VSETKO:
        case UserRights.RightTypes.TRIEDA_DOCHADZKA:
        case UserRights.RightTypes.SMS_TRIEDA:
        case UserRights.RightTypes.MAIL_TRIEDA:
        case UserRights.RightTypes.PRISTUPOVY_SYSTEM_TRIEDA:
        case UserRights.RightTypes.TRIEDA_DOCHADZKA_PRAX:
        case UserRights.RightTypes.PLATBY_TRIEDA:
          lblTrieda.Visible = true;
          comboTrieda.Visible = true;
          if (!m_TriedaFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbTrieda", comboTrieda);
            // For example, a current year of 5 gives the tag "YearID=5". The tag is set only on
            // the first fill after Edit.
            comboTrieda.Tag = "YearID=" + m_Form.m_CurrentYear;
            m_TriedaFilled = true;
          }
          break;

        case UserRights.RightTypes.PREDMET_ZNAMKY:
        case UserRights.RightTypes.PREDMET_WWW_STRANKA:
        case UserRights.RightTypes.MATURITA_ZNAMKY_PREDMET:
          lblPredmet.Visible = true;
          comboPredmet.Visible = true;
          if (!m_PredmetFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", comboPredmet);
            m_PredmetFilled = true;
          }
          break;
        
        case UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY:
          lblPredmet.Visible = true;
          comboPredmet.Visible = true;
          lblTrieda2.Visible = true;
          // The Text check makes the relabel happen once per form instance. Edit does not reset
          // it. The wider label is 93 pixels, so comboTrieda2 moves from 80 to lblTrieda2.Right,
          // which is 16 + 93 = 109, to avoid overlap.
          if (m_Form.m_DataFormat.PouzivajuSaSkupiny() && lblTrieda2.Text == "Trieda:")
          {
            lblTrieda2.Text = "Trieda/skupina:";
            comboTrieda2.Left = lblTrieda2.Right;
          }
          comboTrieda2.Visible = true;
          if (!m_PredmetFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", comboPredmet);
            m_PredmetFilled = true;
          }
          if (!m_TriedaFilled2)
          {
            // With groups in use, comboTrieda2 is filled from cbTriedoSkupina and tagged with the
            // year. Without groups it is filled from cbTrieda and gets no tag.
            if (m_Form.m_DataFormat.PouzivajuSaSkupiny())
            {
              m_Form.m_DataManag.FillCombo("", "cbTriedoSkupina", comboTrieda2);
              comboTrieda2.Tag = "YearID=" + m_Form.m_CurrentYear;
            }
            else
            {
              m_Form.m_DataManag.FillCombo("", "cbTrieda", comboTrieda2);
            }
            m_TriedaFilled2 = true;
          }
          break;

        case UserRights.RightTypes.VZDELAVACI_PLAN:
          lblVzdelavaciPlan.Visible = true;
          comboVzdelavaciPlan.Visible = true;
          if (!m_VzdelavaciPlanFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbPlanVzdelavaci", comboVzdelavaciPlan);
            m_VzdelavaciPlanFilled = true;
          }
          break;

        // Shows the Predmet pair at y=224 and the plan pair at y=256. Both combos share the fill
        // flags with the other cases, so each is filled at most once per Edit.
        case UserRights.RightTypes.VZDELAVACI_PLAN_PREDMET:
          lblPredmet.Visible = true;
          comboPredmet.Visible = true;
          lblVzdelavaciPlan.Visible = true;
          comboVzdelavaciPlan.Visible = true;
          if (!m_PredmetFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbPredmetSkratka", comboPredmet);
            m_PredmetFilled = true;
          }
          if (!m_VzdelavaciPlanFilled)
          {
            m_Form.m_DataManag.FillCombo("", "cbPlanVzdelavaci", comboVzdelavaciPlan);
            m_VzdelavaciPlanFilled = true;
          }
          break;
      }
    }

  }
}

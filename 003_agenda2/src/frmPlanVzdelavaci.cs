/*
 * Edits one PlanVzdelavaci data row. SetBindings moves the row's values into the controls: it
 * binds the name and master-plan combo and sets the year count, the web checkbox and the ISCED
 * list by hand. ValidateControlsEx checks those values and writes them back. Picking a master plan
 * copies its year count and ISCED levels into the form and locks both controls. FixEnabledFields
 * also locks editing for official plans or in read-only mode. The detail and thematic-unit buttons
 * first run OnOK(false), then pass the plan ID to the main form, select a main-bar item and close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
public class frmPlanVzdelavaci : AgendaDialog
{
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.Container components = null;
  private System.Windows.Forms.TextBox editNazov;
  private System.Windows.Forms.Button btnOKAndNew;
  private System.Windows.Forms.Button btnOK;
  private System.Windows.Forms.Button btnCancel;
  private System.Windows.Forms.Button btnNext;
  private System.Windows.Forms.Button btnPrev;
  private System.Windows.Forms.LinkLabel linkPopis;
  private System.Windows.Forms.Label labelNazov;
  private System.Windows.Forms.Label labelOdvodeny;
  private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboMasterPlan;
  private System.Windows.Forms.Button btnDetail;
  private System.Windows.Forms.Label labelRokov;
  private System.Windows.Forms.NumericUpDown numPocetRokov;
  private System.Windows.Forms.CheckBox checkWWW;
  private CheckedListBox checkISCED;
  private Button btnTematickeCelky;

public frmPlanVzdelavaci(MainForm aForm)
{
  InitializeComponent();

  m_Form = aForm;
  m_strTable = "PlanVzdelavaci";

  this.CancelButton = btnCancel;
  if (m_bEnterAccepts) 
    this.AcceptButton = btnOK;
      
  ApplyAgendaDialogStyle();

  // tematicke celky editovat len ak je to povolene, podla toho, co je v dvojke zaskrtnute
  btnTematickeCelky.Visible = MainForm.m_povolitTematickyCelok;
}

/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose( bool disposing )
{
  if( disposing )
  {
    linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
    btnDetail.Click -= new EventHandler(this.btnDetail_Click);
    btnTematickeCelky.Click -= new EventHandler(this.btnTematickeCelky_Click);
    comboMasterPlan.ValueChanged -= new EventHandler(this.comboMasterPlan_ValueChanged);

    AgendaDialog.DisposeCombo(comboMasterPlan);

    if( components != null ) 
      components.Dispose();
  }

  base.Dispose( disposing );
}
private void InitializeComponent()
{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlanVzdelavaci));
      Janus.Windows.GridEX.GridEXLayout comboMasterPlan_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.labelNazov = new System.Windows.Forms.Label();
      this.editNazov = new System.Windows.Forms.TextBox();
      this.btnOKAndNew = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.btnPrev = new System.Windows.Forms.Button();
      this.linkPopis = new System.Windows.Forms.LinkLabel();
      this.labelOdvodeny = new System.Windows.Forms.Label();
      this.comboMasterPlan = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.btnDetail = new System.Windows.Forms.Button();
      this.labelRokov = new System.Windows.Forms.Label();
      this.numPocetRokov = new System.Windows.Forms.NumericUpDown();
      this.checkWWW = new System.Windows.Forms.CheckBox();
      this.checkISCED = new System.Windows.Forms.CheckedListBox();
      this.btnTematickeCelky = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.comboMasterPlan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPocetRokov)).BeginInit();
      this.SuspendLayout();
      // 
      // labelNazov
      // 
      this.labelNazov.Location = new System.Drawing.Point(16, 24);
      this.labelNazov.Name = "labelNazov";
      this.labelNazov.Size = new System.Drawing.Size(64, 16);
      this.labelNazov.TabIndex = 1;
      this.labelNazov.Text = "Názov:";
      // 
      // editNazov
      // 
      this.editNazov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.editNazov.Location = new System.Drawing.Point(80, 20);
      this.editNazov.Name = "editNazov";
      this.editNazov.Size = new System.Drawing.Size(472, 20);
      this.editNazov.TabIndex = 6;
      // 
      // btnOKAndNew
      // 
      this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
      this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOKAndNew.Location = new System.Drawing.Point(8, 225);
      this.btnOKAndNew.Name = "btnOKAndNew";
      this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
      this.btnOKAndNew.TabIndex = 40;
      this.btnOKAndNew.Text = "Ok a &Nový";
      this.btnOKAndNew.UseVisualStyleBackColor = false;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.Location = new System.Drawing.Point(424, 225);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(96, 24);
      this.btnOK.TabIndex = 42;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = false;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(528, 225);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(88, 24);
      this.btnCancel.TabIndex = 44;
      this.btnCancel.Text = "&Zrušiť";
      this.btnCancel.UseVisualStyleBackColor = false;
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNext.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNext.Location = new System.Drawing.Point(248, 225);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(96, 24);
      this.btnNext.TabIndex = 48;
      this.btnNext.Text = "Ď&alší";
      this.btnNext.UseVisualStyleBackColor = false;
      // 
      // btnPrev
      // 
      this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPrev.Location = new System.Drawing.Point(144, 225);
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Size = new System.Drawing.Size(96, 24);
      this.btnPrev.TabIndex = 46;
      this.btnPrev.Text = "&Predch.";
      this.btnPrev.UseVisualStyleBackColor = false;
      // 
      // linkPopis
      // 
      this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.linkPopis.Location = new System.Drawing.Point(552, 16);
      this.linkPopis.Name = "linkPopis";
      this.linkPopis.Size = new System.Drawing.Size(56, 16);
      this.linkPopis.TabIndex = 50;
      this.linkPopis.TabStop = true;
      this.linkPopis.Text = "Pomoc?";
      this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.linkPopis.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
      // 
      // labelOdvodeny
      // 
      this.labelOdvodeny.Location = new System.Drawing.Point(16, 51);
      this.labelOdvodeny.Name = "labelOdvodeny";
      this.labelOdvodeny.Size = new System.Drawing.Size(128, 16);
      this.labelOdvodeny.TabIndex = 51;
      this.labelOdvodeny.Text = "Odvodený z programu:";
      // 
      // comboMasterPlan
      // 
      this.comboMasterPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      comboMasterPlan_DesignTimeLayout.LayoutString = resources.GetString("comboMasterPlan_DesignTimeLayout.LayoutString");
      this.comboMasterPlan.DesignTimeLayout = comboMasterPlan_DesignTimeLayout;
      this.comboMasterPlan.Location = new System.Drawing.Point(152, 48);
      this.comboMasterPlan.Name = "comboMasterPlan";
      this.comboMasterPlan.SelectedIndex = -1;
      this.comboMasterPlan.SelectedItem = null;
      this.comboMasterPlan.Size = new System.Drawing.Size(400, 20);
      this.comboMasterPlan.TabIndex = 8;
      this.comboMasterPlan.ValueChanged += new EventHandler(this.comboMasterPlan_ValueChanged);
      this.comboMasterPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboMasterPlan_KeyDown);
      // 
      // btnDetail
      // 
      this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.btnDetail.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDetail.Location = new System.Drawing.Point(8, 158);
      this.btnDetail.Name = "btnDetail";
      this.btnDetail.Size = new System.Drawing.Size(608, 24);
      this.btnDetail.TabIndex = 12;
      this.btnDetail.Text = "&Editovať detailný rozpis hodinových dotácií predmetov...";
      this.btnDetail.UseVisualStyleBackColor = false;
      this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
      // 
      // labelRokov
      // 
      this.labelRokov.Location = new System.Drawing.Point(16, 80);
      this.labelRokov.Name = "labelRokov";
      this.labelRokov.Size = new System.Drawing.Size(128, 16);
      this.labelRokov.TabIndex = 54;
      this.labelRokov.Text = "Počet rokov štúdia:";
      // 
      // numPocetRokov
      // 
      this.numPocetRokov.Location = new System.Drawing.Point(152, 78);
      this.numPocetRokov.Maximum = new decimal(new Int32[] {
            20,
            0,
            0,
            0});
      this.numPocetRokov.Minimum = new decimal(new Int32[] {
            1,
            0,
            0,
            0});
      this.numPocetRokov.Name = "numPocetRokov";
      this.numPocetRokov.Size = new System.Drawing.Size(40, 20);
      this.numPocetRokov.TabIndex = 10;
      this.numPocetRokov.Value = new decimal(new Int32[] {
            4,
            0,
            0,
            0});
      // 
      // checkWWW
      // 
      this.checkWWW.Location = new System.Drawing.Point(24, 112);
      this.checkWWW.Name = "checkWWW";
      this.checkWWW.Size = new System.Drawing.Size(256, 16);
      this.checkWWW.TabIndex = 102;
      this.checkWWW.Text = "Zobrazovať na www stránke školy";
      // 
      // checkISCED
      // 
      this.checkISCED.FormattingEnabled = true;
      this.checkISCED.Location = new System.Drawing.Point(401, 80);
      this.checkISCED.Name = "checkISCED";
      this.checkISCED.Size = new System.Drawing.Size(151, 64);
      this.checkISCED.TabIndex = 103;
      // 
      // btnTematickeCelky
      // 
      this.btnTematickeCelky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.btnTematickeCelky.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(233)))), ((Int32)(((Byte)(238)))), ((Int32)(((Byte)(252)))));
      this.btnTematickeCelky.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnTematickeCelky.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnTematickeCelky.Location = new System.Drawing.Point(8, 188);
      this.btnTematickeCelky.Name = "btnTematickeCelky";
      this.btnTematickeCelky.Size = new System.Drawing.Size(608, 24);
      this.btnTematickeCelky.TabIndex = 104;
      this.btnTematickeCelky.Text = "Editovať detailne obsah učiva - &tematické celky...";
      this.btnTematickeCelky.UseVisualStyleBackColor = false;
      this.btnTematickeCelky.Click += new System.EventHandler(this.btnTematickeCelky_Click);
      // 
      // frmPlanVzdelavaci
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(249)))), ((Int32)(((Byte)(249)))), ((Int32)(((Byte)(255)))));
      this.ClientSize = new System.Drawing.Size(626, 260);
      this.Controls.Add(this.btnTematickeCelky);
      this.Controls.Add(this.checkISCED);
      this.Controls.Add(this.checkWWW);
      this.Controls.Add(this.numPocetRokov);
      this.Controls.Add(this.labelRokov);
      this.Controls.Add(this.btnDetail);
      this.Controls.Add(this.comboMasterPlan);
      this.Controls.Add(this.labelOdvodeny);
      this.Controls.Add(this.linkPopis);
      this.Controls.Add(this.editNazov);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.btnNext);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnOKAndNew);
      this.Controls.Add(this.labelNazov);
      this.MinimumSize = new System.Drawing.Size(560, 160);
      this.Name = "frmPlanVzdelavaci";
      this.Text = "Vzdelávací program";
      ((System.ComponentModel.ISupportInitialize)(this.comboMasterPlan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPocetRokov)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  
// virtual
public override void SetBindings()
{
  // The combo list is filled only on the first call; later calls reuse it and only rebind.
  if (!m_bWasInit)
  {
    m_Form.m_DataManag.FillCombo("", "cbPlanVzdelavaci", comboMasterPlan);
    m_bWasInit = true;
  }

  BindText(editNazov,   "p_nazov");
  BindCombo(comboMasterPlan,  "p_master_plan");

  // A null column falls back to 4, which is inside the control's 1..20 range.
  int pocetRokov = 4;
  if (m_DataRow["p_pocet_rokov"]!=DBNull.Value)
    pocetRokov = (int)m_DataRow["p_pocet_rokov"];

  numPocetRokov.Value = pocetRokov;

  if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)  
    btnOKAndNew.Visible = false;
  
  // Only the text "1" counts as hidden, so a null column (empty string) leaves the box checked.
  checkWWW.Checked = m_DataRow["p_www_hide"].ToString() != "1";  
  InitISCEDControl(m_DataRow["p_isced"].ToString());

  // Runs after all values are loaded, because it reads the combo value that was just bound.
  FixEnabledFields();
}

/// <summary>
/// Rebuilds the five fixed levels and checks each one whose digit appears in the stored text. For
/// example, "2,3" checks ISCED 2 and ISCED 3.
/// </summary>
private void InitISCEDControl(string p_isced)
{
  checkISCED.BeginUpdate();
  checkISCED.Items.Clear();
  checkISCED.Items.Add(new MainTools.ComboItem("1", "ISCED 1"), p_isced.Contains("1"));
  checkISCED.Items.Add(new MainTools.ComboItem("2", "ISCED 2"), p_isced.Contains("2"));
  checkISCED.Items.Add(new MainTools.ComboItem("3", "ISCED 3"), p_isced.Contains("3"));
  checkISCED.Items.Add(new MainTools.ComboItem("4", "ISCED 4"), p_isced.Contains("4"));
  checkISCED.Items.Add(new MainTools.ComboItem("5", "ISCED 5"), p_isced.Contains("5"));    
  checkISCED.EndUpdate();
}

/// <summary>
/// Only the two data-bound controls need clearing, since the other fields are copied by hand in
/// SetBindings and ValidateControlsEx.
/// </summary>
public override void ClearBindings()
{
  editNazov.DataBindings.Clear();
  comboMasterPlan.DataBindings.Clear();
}

public override void SetIDs()
{
  m_DataRow["PlanVzdelavaciID"] = m_Form.m_DataManag.GetNewID();
}

// virtual
public override bool ValidateControlsEx()
{
  int pocetRokov = (int)numPocetRokov.Value;

  // The year count is checked only when it is unset or changed. Counts 4 to 9 pass silently. Any
  // other count, such as 3, asks the user, and any answer but Yes returns false and leaves the
  // column unchanged.
  if (m_DataRow["p_pocet_rokov"]==DBNull.Value || (int)m_DataRow["p_pocet_rokov"] != pocetRokov )
  {
    if (pocetRokov!= 4 && pocetRokov != 5 && pocetRokov!=6 && pocetRokov!=7 && pocetRokov!=8 && pocetRokov!=9 &&
      DialogResult.Yes != talleNia.Show(this, "Zvolili ste neštandardný počet rokov štúdia. Chcete naozaj tvoriť učebný plán pre " +
      pocetRokov +  "-ročné štúdium?", "welnoZo - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))  
      return false;

    m_DataRow["p_pocet_rokov"] = pocetRokov;
  }
  if (m_DataRow["p_master_plan"] != DBNull.Value)
  {
    // A plan whose master is its own ID is rejected before anything else is written.
    if ((int)m_DataRow["p_master_plan"] == (int) m_DataRow["PlanVzdelavaciID"])
    {
      talleNia.Show(this, "Vzdelávací plán nemôže byť odvodený sám zo seba. Vyberte prosím niektorý z rámcových vzdelávacích programov, alebo iný vzdelávací program.", "welnoZo - Oznam");
      return false;
    }
  }

  // Joins the checked items' data in list order with commas, for example "1,3". With nothing
  // checked the result is an empty string.
  string p_isced = "";
  foreach(MainTools.ComboItem item in checkISCED.CheckedItems)
  {
    if (p_isced.Length > 0) p_isced += ",";
    p_isced += item.mData;
  }
  m_DataRow["p_isced"] = p_isced;
  // The change timestamp is refreshed on every successful validation, even when nothing was
  // edited.
  m_DataRow["p_zmena"] = MainTools.Tools.DateTimeDB(DateTime.Now);
  // This is the inverse of SetBindings: unchecked is stored as 1 (hidden) and checked as 0.
  m_DataRow["p_www_hide"] = (bool)checkWWW.Checked ? 0 : 1;

  return true;
}

private void FixEnabledFields()
{
  // update availability of control fields
  bool bOfficial = (m_DataRow != null && PlanVzdelavaci.JeOficialny((int) m_DataRow["PlanVzdelavaciID"]));

  // An int value means a master plan is chosen. The year count and ISCED then come from it, so
  // they stay locked whatever the official or read-only state.
  if (comboMasterPlan.Value != DBNull.Value && comboMasterPlan.Value is int)
  {
    this.numPocetRokov.Enabled = false;
    this.checkISCED.Enabled = false;
  }
  else
  {
    this.numPocetRokov.Enabled = !bOfficial && !m_bReadOnly;
    this.checkISCED.Enabled = !bOfficial && !m_bReadOnly;
  }

  this.editNazov.Enabled    = !bOfficial && !m_bReadOnly;
  this.comboMasterPlan.Enabled = !bOfficial && !m_bReadOnly;
}

// pomoc
private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
  MainTools.Tools.UkazStrankuPomocSkolyOrg(1178);
}

private void btnDetail_Click(object sender, EventArgs e)
{
  // If OnOK(false) returns false, the dialog stays open and the main form is not touched.
  if (!OnOK(false)) return;

  m_Form.PlanVzdelavaciID = (int)m_DataRow["PlanVzdelavaciID"];
  m_Form.HLP.MainBarSelectItem("ItemPlanVzdelavaciDetail");
  
  this.Close();
}

private void comboMasterPlan_ValueChanged(object sender, EventArgs e)
{
  // Only a year count that is not null is copied from the master row, but its ISCED text is always
  // copied, even when empty.
  if (comboMasterPlan.Value!=DBNull.Value && comboMasterPlan.Value is int)
  {
    MainDataSet.PlanVzdelavaciRow masterProgramRow = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID((int) comboMasterPlan.Value);
    if (masterProgramRow!=null)    
    {
      if (!masterProgramRow.Isp_pocet_rokovNull())
        numPocetRokov.Value = masterProgramRow.p_pocet_rokov;      
      InitISCEDControl(masterProgramRow["p_isced"].ToString());
    }
  }
  FixEnabledFields();
}

private void comboMasterPlan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
  // Delete removes the master link: it nulls the row column, empties the combo and marks the key
  // handled.
  if (e.KeyCode == Keys.Delete)
  {
    string field = "";

    if (sender == comboMasterPlan)
      field = "p_master_plan";

    if (field != "")
    {
      Janus.Windows.GridEX.EditControls.MultiColumnCombo combo = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender;
      m_DataRow[field] = DBNull.Value;
      combo.Value = "";
      e.Handled = true;
    }
  }
}


private void btnTematickeCelky_Click(object sender, EventArgs e)
{
  // Follows the same save, pass ID and close sequence as btnDetail_Click, but selects the
  // thematic-unit item.
  if (!OnOK(false)) return;

  m_Form.PlanVzdelavaciID = (int)m_DataRow["PlanVzdelavaciID"];
  m_Form.HLP.MainBarSelectItem("ItemTematickyCelok");

  this.Close();
}

}
}

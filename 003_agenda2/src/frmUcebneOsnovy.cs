/*
 * Edit dialog for a UcebneOsnovy row, which needs a subject and can be narrowed by an optional
 * year and an optional class. SetBindings fills the combos on its first call and loads the row
 * into the controls. ValidateControlsEx writes the year and class back to the row from the
 * checkbox state. The detail button links or creates a Dokument row, commits this dialog through
 * OnOK and opens the document editor. After that editor closes, this dialog closes too.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
  public class frmUcebneOsnovy : AgendaDialog
  {
    private Button btnOKAndNew;
    private Button btnOK;
    private Button btnCancel;
    private Button btnNext;
    private Button btnPrev;
    private LinkLabel linkPopis;
    private Button btnDetail;
    private Label labelPlanPredmet;
    private MultiColumnCombo comboPlanPredmet;
    private NumericUpDown numRocnik;
    private CheckBox checkRocnik;
    private CheckBox checkTrieda;
    private MultiColumnCombo comboTrieda;
    private MultiColumnCombo comboPredmet;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public frmUcebneOsnovy(MainForm aForm)
    {
      InitializeComponent();	
      m_Form = aForm;
      m_strTable = "UcebneOsnovy";

      CancelButton = btnCancel;
      if (m_bEnterAccepts)
        AcceptButton = btnOK;

      ApplyAgendaDialogStyle();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // Unhooks the handlers that InitializeComponent attached before the combos and components
        // are disposed.
        linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
        btnDetail.Click -= new EventHandler(this.btnDetail_Click);

        DisposeCombo(comboPlanPredmet);
        DisposeCombo(comboTrieda);
        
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUcebneOsnovy));
      Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
      this.btnOKAndNew = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.btnPrev = new System.Windows.Forms.Button();
      this.linkPopis = new System.Windows.Forms.LinkLabel();
      this.labelPlanPredmet = new System.Windows.Forms.Label();
      this.comboPlanPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.btnDetail = new System.Windows.Forms.Button();
      this.numRocnik = new System.Windows.Forms.NumericUpDown();
      this.checkRocnik = new System.Windows.Forms.CheckBox();
      this.checkTrieda = new System.Windows.Forms.CheckBox();
      this.comboTrieda = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.comboPredmet = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      ((System.ComponentModel.ISupportInitialize)(this.numRocnik)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOKAndNew
      // 
      this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
      this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
      this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOKAndNew.Location = new System.Drawing.Point(8, 168);
      this.btnOKAndNew.Name = "btnOKAndNew";
      this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
      this.btnOKAndNew.TabIndex = 40;
      this.btnOKAndNew.Text = "Ok a &Nový";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.Location = new System.Drawing.Point(376, 168);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(96, 24);
      this.btnOK.TabIndex = 42;
      this.btnOK.Text = "&OK";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(480, 168);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(88, 24);
      this.btnCancel.TabIndex = 44;
      this.btnCancel.Text = "&Zrušiť";
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
      this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNext.Location = new System.Drawing.Point(248, 168);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(96, 24);
      this.btnNext.TabIndex = 48;
      this.btnNext.Text = "Ď&alší";
      // 
      // btnPrev
      // 
      this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
      this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPrev.Location = new System.Drawing.Point(144, 168);
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Size = new System.Drawing.Size(96, 24);
      this.btnPrev.TabIndex = 46;
      this.btnPrev.Text = "&Predch.";
      // 
      // linkPopis
      // 
      this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.linkPopis.Location = new System.Drawing.Point(504, 16);
      this.linkPopis.Name = "linkPopis";
      this.linkPopis.Size = new System.Drawing.Size(56, 16);
      this.linkPopis.TabIndex = 50;
      this.linkPopis.TabStop = true;
      this.linkPopis.Text = "Pomoc?";
      this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
      // 
      // labelPlanPredmet
      // 
      this.labelPlanPredmet.Location = new System.Drawing.Point(24, 16);
      this.labelPlanPredmet.Name = "labelPlanPredmet";
      this.labelPlanPredmet.Size = new System.Drawing.Size(80, 16);
      this.labelPlanPredmet.TabIndex = 51;
      this.labelPlanPredmet.Text = "Predmet:";
      // 
      // comboPlanPredmet
      // 
      this.comboPlanPredmet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboPlanPredmet.BackColor = System.Drawing.SystemColors.Window;
      this.comboPlanPredmet.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
      gridEXLayout3.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
          " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
          "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
          "ridEXLayoutData>";
      this.comboPlanPredmet.DesignTimeLayout = gridEXLayout3;
      this.comboPlanPredmet.DisplayMember = "";
      this.comboPlanPredmet.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboPlanPredmet.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
      this.comboPlanPredmet.Location = new System.Drawing.Point(112, 40);
      this.comboPlanPredmet.Name = "comboPlanPredmet";
      this.comboPlanPredmet.Size = new System.Drawing.Size(392, 20);
      this.comboPlanPredmet.TabIndex = 8;
      this.comboPlanPredmet.ValueMember = "";
      this.comboPlanPredmet.Visible = false;
      // 
      // btnDetail
      // 
      this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
      this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDetail.Location = new System.Drawing.Point(8, 128);
      this.btnDetail.Name = "btnDetail";
      this.btnDetail.Size = new System.Drawing.Size(560, 24);
      this.btnDetail.TabIndex = 20;
      this.btnDetail.Text = "&Editovať učebné osnovy...";
      this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
      // 
      // numRocnik
      // 
      this.numRocnik.Location = new System.Drawing.Point(208, 64);
      this.numRocnik.Maximum = new decimal(new int[] {
      20,
      0,
      0,
      0});
      this.numRocnik.Name = "numRocnik";
      this.numRocnik.Size = new System.Drawing.Size(40, 20);
      this.numRocnik.TabIndex = 12;
      this.numRocnik.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});
      // 
      // checkRocnik
      // 
      this.checkRocnik.Location = new System.Drawing.Point(40, 64);
      this.checkRocnik.Name = "checkRocnik";
      this.checkRocnik.Size = new System.Drawing.Size(160, 16);
      this.checkRocnik.TabIndex = 10;
      this.checkRocnik.Text = "Iba pre vybraný ročník:";
      this.checkRocnik.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
      // 
      // checkTrieda
      // 
      this.checkTrieda.Location = new System.Drawing.Point(40, 88);
      this.checkTrieda.Name = "checkTrieda";
      this.checkTrieda.Size = new System.Drawing.Size(160, 16);
      this.checkTrieda.TabIndex = 14;
      this.checkTrieda.Text = "Iba pre vybranú triedu:";
      this.checkTrieda.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
      // 
      // comboTrieda
      // 
      this.comboTrieda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboTrieda.BackColor = System.Drawing.SystemColors.Window;
      this.comboTrieda.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
      gridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
          " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
          "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
          "ridEXLayoutData>";
      this.comboTrieda.DesignTimeLayout = gridEXLayout1;
      this.comboTrieda.DisplayMember = "";
      this.comboTrieda.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboTrieda.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
      this.comboTrieda.Location = new System.Drawing.Point(208, 88);
      this.comboTrieda.Name = "comboTrieda";
      this.comboTrieda.Size = new System.Drawing.Size(104, 20);
      this.comboTrieda.TabIndex = 16;
      this.comboTrieda.ValueMember = "";
      // 
      // comboPredmet
      // 
      this.comboPredmet.BackColor = System.Drawing.SystemColors.Window;
      this.comboPredmet.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
      gridEXLayout2.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
          " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
          "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
          "ridEXLayoutData>";
      this.comboPredmet.DesignTimeLayout = gridEXLayout2;
      this.comboPredmet.DisplayMember = "";
      this.comboPredmet.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboPredmet.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
      this.comboPredmet.Location = new System.Drawing.Point(112, 16);
      this.comboPredmet.Name = "comboPredmet";
      this.comboPredmet.Size = new System.Drawing.Size(152, 20);
      this.comboPredmet.TabIndex = 6;
      this.comboPredmet.ValueMember = "";
      // 
      // frmUcebneOsnovy
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
      this.ClientSize = new System.Drawing.Size(578, 208);
      this.Controls.Add(this.comboPredmet);
      this.Controls.Add(this.comboTrieda);
      this.Controls.Add(this.checkTrieda);
      this.Controls.Add(this.checkRocnik);
      this.Controls.Add(this.numRocnik);
      this.Controls.Add(this.btnDetail);
      this.Controls.Add(this.comboPlanPredmet);
      this.Controls.Add(this.labelPlanPredmet);
      this.Controls.Add(this.linkPopis);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.btnNext);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnOKAndNew);
      this.MinimumSize = new System.Drawing.Size(560, 160);
      this.Name = "frmUcebneOsnovy";
      this.Text = "Učebné osnovy";
      ((System.ComponentModel.ISupportInitialize)(this.numRocnik)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    public override void SetBindings()
    {
      // Combo lists load only once, and m_bWasInit is set afterwards, so later SetBindings calls
      // reuse the lists already filled.
      if (!m_bWasInit)
      {
        m_Form.m_DataManag.FillCombo("", "cbPlanPredmet", comboPlanPredmet);
        m_Form.m_DataManag.FillCombo("", "cbPredmet", comboPredmet);
        m_Form.m_DataManag.FillCombo("", "cbTrieda", comboTrieda);

        m_bWasInit = true;
      }
              
      BindCombo(comboPredmet, "PredmetID");
      BindCombo(comboPlanPredmet, "PlanPredmetID");

      // A null p_rocnik unchecks the year filter, and numRocnik keeps whatever it showed before (1
      // at first). The cast needs the column to hold a boxed int.
      if (m_DataRow["p_rocnik"] != DBNull.Value)
      {
        checkRocnik.Checked = true;
        numRocnik.Value = (int)m_DataRow["p_rocnik"];
      }
      else
        checkRocnik.Checked = false;
      
      comboTrieda.Value = m_DataRow["TriedaID"];
      checkTrieda.Checked = (m_DataRow["TriedaID"] != DBNull.Value);

      // OK-and-New is hidden unless the main form is showing its grid.
      if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        btnOKAndNew.Visible = false;

      FixEnabledFields();
    }

    public override void ClearBindings()
    {
      comboPredmet.DataBindings.Clear();
      comboPlanPredmet.DataBindings.Clear();
    }

    public override void SetIDs()
    {
      m_DataRow["UcebneOsnovyID"] = m_Form.m_DataManag.GetNewID();
    }

    public override bool ValidateControlsEx() 
    {
      if (m_DataRow["PredmetID"] == DBNull.Value)
      {
        evberaMessageBox.Show(this, "Treba zadať predmet, ktorého učebné osnovy chcete spracovať.", "evbeRa Agenda - Oznam");
        comboPredmet.Select();
        return false;
      }

      // Unchecked filters store DBNull, so a value left in numRocnik is not saved. For example,
      // with checkRocnik off and numRocnik at 5, p_rocnik becomes DBNull.
      if (checkRocnik.Checked)
        m_DataRow["p_rocnik"] = numRocnik.Value;
      else
        m_DataRow["p_rocnik"] = DBNull.Value;


      // A checked class filter with no class chosen leaves Value not an int, so TriedaID is stored
      // as DBNull.
      if (checkTrieda.Checked && comboTrieda.Value is int)
        m_DataRow["TriedaID"] = (int)comboTrieda.Value;
      else
        m_DataRow["TriedaID"] = DBNull.Value;

      return true;
    }

    /// <summary>
    /// Value controls are enabled only while their checkbox is ticked and the dialog is not
    /// read-only.
    /// </summary>
    private void FixEnabledFields()
    {
      checkRocnik.Enabled = !m_bReadOnly;
      checkTrieda.Enabled = !m_bReadOnly;
      numRocnik.Enabled = (checkRocnik.Checked && !m_bReadOnly);
      comboTrieda.Enabled = (checkTrieda.Checked && !m_bReadOnly);
    }

    private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      MainTools.Tools.UkazStrankuPomocSkolyOrg(1195);
    }

    private void btnDetail_Click(object sender, EventArgs e)
    {
      MainDataSet.DokumentRow dokumentRow = null;
      // A DokumentID that is not found in the table leaves dokumentRow null, so it falls through
      // to creating a new document.
      if (m_DataRow["DokumentID"] != DBNull.Value)
        dokumentRow = m_Form.GetDataSet().Dokument.FindByDokumentID((int)m_DataRow["DokumentID"]);

      if (dokumentRow == null)
      {
        // The new Dokument gets an ID and is saved straight away, before the row is linked to it.
        dokumentRow = m_Form.GetDataSet().Dokument.NewDokumentRow();
        dokumentRow.DokumentID = m_Form.m_DataManag.GetNewID();
        m_Form.GetDataSet().Dokument.AddDokumentRow(dokumentRow);
        m_Form.m_DataManag.Update("Dokument");
      }

      if (m_DataRow["DokumentID"] == DBNull.Value || (int)m_DataRow["DokumentID"] != dokumentRow.DokumentID)
        m_DataRow["DokumentID"] = dokumentRow.DokumentID;

      // The row must pass OnOK first. If that fails, the method returns and this dialog stays open
      // without the document editor.
      if (!OnOK(false))
        return;

      // prechadzame na dokument
      frmDokument Form = new frmDokument(m_Form);
      Form.Dokument = dokumentRow;

      DialogResult vysledok = Form.ShowDialog(this);

      // Dokument is saved again only when the editor returns OK and reports changes.
      if (vysledok == DialogResult.OK)
      {
        dokumentRow = Form.Dokument;

        if (Form.IsChanged())
        {
          m_Form.m_DataManag.Update("Dokument");
        }
      }

      Form.Dispose();

      // This dialog closes after the document editor, whatever that editor returned.
      Close();
    }

    private void check_CheckedChanged(object sender, EventArgs e)
    {
      FixEnabledFields();
    }

  }
}

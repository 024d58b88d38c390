/*
 * Provides a dialog that imports data exported from eŠkola Excel files: students and teachers
 * through the shared clipboard-import dialog, and grades through its own parser. The file picker
 * guesses which of the three path boxes to fill from the clicked button or the file name. A load
 * button reads the chosen file into memory, then sends it either to ImportZnamky or to an
 * ImportClipboard dialog. ImportZnamky walks every worksheet, creating or updating classes,
 * students, report cards, subjects and grades in the main form's data set. It then saves each
 * touched table and recomputes report cards for each touched class. Chosen paths are kept in
 * static fields, so they survive between openings of the dialog.
 */
namespace agenda2 {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using System.IO;
  using System.Data;

  /// <summary>
  /// Modal import window; it works on the main form's data set and data manager through m_Form.
  /// </summary>
  public class frmImportESkola : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private DevComponents.DotNetBar.ButtonX btnSubor;
    private DevComponents.DotNetBar.ButtonX btnOK;
    private DevComponents.DotNetBar.ButtonX btnCancel;
    private System.Windows.Forms.LinkLabel linkPomoc;
    private DevComponents.DotNetBar.PanelEx panelMain;
    private DevComponents.DotNetBar.LabelX labelUcitelia;
    private DevComponents.DotNetBar.LabelX labelZiaci;
    private DevComponents.DotNetBar.Controls.TextBoxX textZiaci;
    private DevComponents.DotNetBar.ButtonX btnZiaci;
    private DevComponents.DotNetBar.Controls.TextBoxX textUcitelia;
    private DevComponents.DotNetBar.ButtonX btnUcitelia;
    private DevComponents.DotNetBar.LabelX labelNavod;
    private System.Windows.Forms.PictureBox pictZiaci;
    private System.Windows.Forms.PictureBox pictUcitelia;
    private System.Windows.Forms.PictureBox pictZnamky;
    private DevComponents.DotNetBar.Controls.TextBoxX textZnamky;
    private DevComponents.DotNetBar.ButtonX btnZnamky;
    private DevComponents.DotNetBar.LabelX labelZnamky;
    /// <summary>
    /// Main form supplying the data set, data manager, user console and current year; set once in
    /// the constructor.
    /// </summary>
    private MainForm m_Form;
    /// <summary>
    /// The three static paths are shared by every instance, so a reopened dialog shows the files
    /// last picked; they are rewritten only after a file is chosen in btnSubor_Click.
    /// </summary>
    private static string m_lastSuborZiaci = null;
    private static string m_lastSuborUcitelia = null;
    private static string m_lastSuborZnamky = null;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportESkola));
      this.btnSubor = new DevComponents.DotNetBar.ButtonX();
      this.btnOK = new DevComponents.DotNetBar.ButtonX();
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.linkPomoc = new System.Windows.Forms.LinkLabel();
      this.panelMain = new DevComponents.DotNetBar.PanelEx();
      this.pictZnamky = new System.Windows.Forms.PictureBox();
      this.textZnamky = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnZnamky = new DevComponents.DotNetBar.ButtonX();
      this.labelZnamky = new DevComponents.DotNetBar.LabelX();
      this.pictUcitelia = new System.Windows.Forms.PictureBox();
      this.pictZiaci = new System.Windows.Forms.PictureBox();
      this.labelNavod = new DevComponents.DotNetBar.LabelX();
      this.textUcitelia = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnUcitelia = new DevComponents.DotNetBar.ButtonX();
      this.labelUcitelia = new DevComponents.DotNetBar.LabelX();
      this.labelZiaci = new DevComponents.DotNetBar.LabelX();
      this.textZiaci = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnZiaci = new DevComponents.DotNetBar.ButtonX();
      this.panelMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictZnamky)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictUcitelia)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictZiaci)).BeginInit();
      this.SuspendLayout();
      // 
      // btnSubor
      // 
      this.btnSubor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnSubor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
      this.btnSubor.Location = new System.Drawing.Point(103, 102);
      this.btnSubor.Name = "btnSubor";
      this.btnSubor.Size = new System.Drawing.Size(130, 23);
      this.btnSubor.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnSubor.TabIndex = 0;
      this.btnSubor.Text = "Nájsť súbor ...";
      this.btnSubor.Click += new System.EventHandler(this.btnSubor_Click);
      // 
      // btnOK
      // 
      this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(364, 269);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(98, 23);
      this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "&OK";
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(474, 269);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(98, 23);
      this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "&Zrušiť";
      // 
      // linkPomoc
      // 
      this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.linkPomoc.AutoSize = true;
      this.linkPomoc.Location = new System.Drawing.Point(526, 9);
      this.linkPomoc.Name = "linkPomoc";
      this.linkPomoc.Size = new System.Drawing.Size(46, 13);
      this.linkPomoc.TabIndex = 3;
      this.linkPomoc.TabStop = true;
      this.linkPomoc.Text = "Pomoc?";
      this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
      // 
      // panelMain
      // 
      this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.panelMain.Controls.Add(this.btnSubor);
      this.panelMain.Controls.Add(this.pictZnamky);
      this.panelMain.Controls.Add(this.textZnamky);
      this.panelMain.Controls.Add(this.btnZnamky);
      this.panelMain.Controls.Add(this.labelZnamky);
      this.panelMain.Controls.Add(this.pictUcitelia);
      this.panelMain.Controls.Add(this.pictZiaci);
      this.panelMain.Controls.Add(this.labelNavod);
      this.panelMain.Controls.Add(this.textUcitelia);
      this.panelMain.Controls.Add(this.btnUcitelia);
      this.panelMain.Controls.Add(this.labelUcitelia);
      this.panelMain.Controls.Add(this.labelZiaci);
      this.panelMain.Controls.Add(this.textZiaci);
      this.panelMain.Controls.Add(this.btnZiaci);
      this.panelMain.Controls.Add(this.btnCancel);
      this.panelMain.Controls.Add(this.btnOK);
      this.panelMain.Controls.Add(this.linkPomoc);
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 0);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new System.Drawing.Size(584, 304);
      // 
      // 
      // 
      this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelMain.Style.GradientAngle = 90;
      this.panelMain.TabIndex = 4;
      // 
      // pictZnamky
      // 
      this.pictZnamky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictZnamky.Image = ((System.Drawing.Image)(resources.GetObject("pictZnamky.Image")));
      this.pictZnamky.Location = new System.Drawing.Point(445, 219);
      this.pictZnamky.Name = "pictZnamky";
      this.pictZnamky.Size = new System.Drawing.Size(32, 32);
      this.pictZnamky.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictZnamky.TabIndex = 15;
      this.pictZnamky.TabStop = false;
      this.pictZnamky.Visible = false;
      // 
      // textZnamky
      // 
      this.textZnamky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.textZnamky.Border.Class = "TextBoxBorder";
      this.textZnamky.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.textZnamky.Location = new System.Drawing.Point(103, 225);
      this.textZnamky.Name = "textZnamky";
      this.textZnamky.ReadOnly = true;
      this.textZnamky.Size = new System.Drawing.Size(329, 20);
      this.textZnamky.TabIndex = 14;
      // 
      // btnZnamky
      // 
      this.btnZnamky.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnZnamky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZnamky.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
      this.btnZnamky.Location = new System.Drawing.Point(494, 222);
      this.btnZnamky.Name = "btnZnamky";
      this.btnZnamky.Size = new System.Drawing.Size(75, 23);
      this.btnZnamky.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnZnamky.TabIndex = 13;
      this.btnZnamky.Text = "Načítať ...";
      this.btnZnamky.Click += new System.EventHandler(this.btnZiaciUcitelia_Click);
      // 
      // labelZnamky
      // 
      // 
      // 
      // 
      this.labelZnamky.BackgroundStyle.Class = "";
      this.labelZnamky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelZnamky.Location = new System.Drawing.Point(19, 222);
      this.labelZnamky.Name = "labelZnamky";
      this.labelZnamky.Size = new System.Drawing.Size(59, 23);
      this.labelZnamky.TabIndex = 12;
      this.labelZnamky.Text = "Známky:";
      // 
      // pictUcitelia
      // 
      this.pictUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictUcitelia.Image = ((System.Drawing.Image)(resources.GetObject("pictUcitelia.Image")));
      this.pictUcitelia.Location = new System.Drawing.Point(445, 178);
      this.pictUcitelia.Name = "pictUcitelia";
      this.pictUcitelia.Size = new System.Drawing.Size(32, 32);
      this.pictUcitelia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictUcitelia.TabIndex = 11;
      this.pictUcitelia.TabStop = false;
      this.pictUcitelia.Visible = false;
      // 
      // pictZiaci
      // 
      this.pictZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictZiaci.Image = ((System.Drawing.Image)(resources.GetObject("pictZiaci.Image")));
      this.pictZiaci.Location = new System.Drawing.Point(445, 137);
      this.pictZiaci.Name = "pictZiaci";
      this.pictZiaci.Size = new System.Drawing.Size(32, 32);
      this.pictZiaci.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictZiaci.TabIndex = 10;
      this.pictZiaci.TabStop = false;
      this.pictZiaci.Visible = false;
      // 
      // labelNavod
      // 
      this.labelNavod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.labelNavod.BackgroundStyle.Class = "";
      this.labelNavod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelNavod.Location = new System.Drawing.Point(19, 12);
      this.labelNavod.Name = "labelNavod";
      this.labelNavod.Size = new System.Drawing.Size(501, 91);
      this.labelNavod.TabIndex = 9;
      this.labelNavod.Text = resources.GetString("labelNavod.Text");
      // 
      // textUcitelia
      // 
      this.textUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.textUcitelia.Border.Class = "TextBoxBorder";
      this.textUcitelia.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.textUcitelia.Location = new System.Drawing.Point(103, 184);
      this.textUcitelia.Name = "textUcitelia";
      this.textUcitelia.ReadOnly = true;
      this.textUcitelia.Size = new System.Drawing.Size(329, 20);
      this.textUcitelia.TabIndex = 8;
      // 
      // btnUcitelia
      // 
      this.btnUcitelia.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUcitelia.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
      this.btnUcitelia.Location = new System.Drawing.Point(494, 181);
      this.btnUcitelia.Name = "btnUcitelia";
      this.btnUcitelia.Size = new System.Drawing.Size(75, 23);
      this.btnUcitelia.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnUcitelia.TabIndex = 7;
      this.btnUcitelia.Text = "Načítať ...";
      this.btnUcitelia.Click += new System.EventHandler(this.btnZiaciUcitelia_Click);
      // 
      // labelUcitelia
      // 
      // 
      // 
      // 
      this.labelUcitelia.BackgroundStyle.Class = "";
      this.labelUcitelia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelUcitelia.Location = new System.Drawing.Point(19, 181);
      this.labelUcitelia.Name = "labelUcitelia";
      this.labelUcitelia.Size = new System.Drawing.Size(59, 23);
      this.labelUcitelia.TabIndex = 6;
      this.labelUcitelia.Text = "Učitelia:";
      // 
      // labelZiaci
      // 
      // 
      // 
      // 
      this.labelZiaci.BackgroundStyle.Class = "";
      this.labelZiaci.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelZiaci.Location = new System.Drawing.Point(19, 141);
      this.labelZiaci.Name = "labelZiaci";
      this.labelZiaci.Size = new System.Drawing.Size(59, 23);
      this.labelZiaci.TabIndex = 6;
      this.labelZiaci.Text = "Žiaci:";
      // 
      // textZiaci
      // 
      this.textZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.textZiaci.Border.Class = "TextBoxBorder";
      this.textZiaci.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.textZiaci.Location = new System.Drawing.Point(103, 144);
      this.textZiaci.Name = "textZiaci";
      this.textZiaci.ReadOnly = true;
      this.textZiaci.Size = new System.Drawing.Size(329, 20);
      this.textZiaci.TabIndex = 5;
      // 
      // btnZiaci
      // 
      this.btnZiaci.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZiaci.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
      this.btnZiaci.Location = new System.Drawing.Point(494, 141);
      this.btnZiaci.Name = "btnZiaci";
      this.btnZiaci.Size = new System.Drawing.Size(75, 23);
      this.btnZiaci.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnZiaci.TabIndex = 4;
      this.btnZiaci.Text = "Načítať ...";
      this.btnZiaci.Click += new System.EventHandler(this.btnZiaciUcitelia_Click);
      // 
      // frmImportESkola
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(584, 304);
      this.Controls.Add(this.panelMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(400, 340);
      this.Name = "frmImportESkola";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Import z programu eŠkola";
      this.panelMain.ResumeLayout(false);
      this.panelMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictZnamky)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictUcitelia)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictZiaci)).EndInit();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// m_Form is stored before the controls are built, and the saved paths are copied in afterwards
    /// so they land in controls that already exist.
    /// </summary>
    public frmImportESkola(MainForm aForm) {
      m_Form = aForm;
      InitializeComponent();

      // A null path means nothing was chosen yet, so the text box keeps its designer default.
      if (m_lastSuborZiaci != null)
        textZiaci.Text = m_lastSuborZiaci;
      if (m_lastSuborUcitelia != null)
        textUcitelia.Text = m_lastSuborUcitelia;
      if (m_lastSuborZnamky != null)
        textZnamky.Text = m_lastSuborZnamky;
    }

    /// <summary>
    /// Opens the help page for this import; the number passed is the page identifier the helper
    /// expects.
    /// </summary>
    private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      MainTools.Tools.UkazStrankuPomocSkolyOrg(1563);
    }

    // ========================================================================
    public static void ImportESkola(MainForm m_Form) {
      // Shows the dialog modally, disposes it, then returns the main window to its start page
      // whatever the dialog result was.
      frmImportESkola frm = new frmImportESkola(m_Form);
      frm.ShowDialog(m_Form);
      frm.Dispose();
      m_Form.ShowStartPage();
    }
    // ========================================================================
    private void btnSubor_Click(object sender, System.EventArgs e) {
      // Called from the "Nájsť súbor" button and, with the load button as sender, from
      // btnZiaciUcitelia_Click when that button's path box is empty.
      OpenFileDialog fileDialog = new OpenFileDialog();
      fileDialog.Title = "Vyberte súbor s údajmi z programu eŠkola";
      fileDialog.Filter = "MS Excel súbory (*.xls)|*.xls|Všetky súbory (*.*)|*.*";

      // dialog
      DialogResult result = fileDialog.ShowDialog(this);
      string filename = null;
      if (result == DialogResult.OK)
        filename = fileDialog.FileName;
      fileDialog.Dispose();

      // analyzuj sme subor a predpokladaj cim by mal byt vyplneny
      if (filename != null) {
        // The lower-cased copy is used only for name matching and for building the paired file
        // name; the original casing is what goes into the clicked box.
        string filename2 = filename.ToLower();
        bool isZnamky = false;
        bool isZiaci = true;

        // The sender decides the target box directly, so a load button fills its own box; only the
        // general button falls through to guessing from the file name.
        if (sender == btnZnamky)
          isZnamky = true;
        else if (sender == btnZiaci)
          isZiaci = true;
        else if (sender == btnUcitelia)
          isZiaci = false;
        else {
          // default - analyza subora
          bool isZnamkyKlas = filename2.Contains("klasif");
          // Guess by name fragments, e.g. "ziaci.xls" contains "zia" (students), "zamestnanci.xls"
          // contains "zamest" (teachers), "klasifikacia.xls" contains "klasif" (grades).
          bool isZiaciText = filename2.Contains("zia");
          bool isUcitelia = filename2.Contains("zamest");
          // "iteli" is tried only when none of the other fragments matched, e.g. "ucitelia.xls" is
          // then treated as a teachers file.
          if (!isUcitelia && !isZiaciText && !isZnamkyKlas)
            isUcitelia |= filename2.Contains("iteli");

          // Teachers win only on an unambiguous match; a name that also hits a student or grade
          // fragment stays with students.
          if (isUcitelia && !isZiaciText && !isZnamkyKlas)
            isZiaci = false;

          // Grades are chosen only when the name matched "klasif" and no student or teacher
          // fragment; every other case keeps the students default.
          if (!isUcitelia && !isZiaciText) {
            if (isZnamkyKlas)
              isZnamky = true;
          }
        }

        // vyplnime textove okno
        if (isZnamky) {
          textZnamky.Text = filename;
          pictZnamky.Visible = false;
        } else if (isZiaci) {
          textZiaci.Text = filename;
          // fix for eSkola automatic export for 2 files ucitelia + ziaci
          if (filename2.EndsWith("ziaci.xls") && textUcitelia.Text == "") {
            // When a students file named "...ziaci.xls" is chosen and the teachers box is empty,
            // the sibling "...zamestnanci.xls" in the same folder is filled in if it exists; the
            // filled path is the lower-cased form.
            string pFilenameUc = filename2.Replace("ziaci.xls", "zamestnanci.xls");
            if (File.Exists(pFilenameUc))
              textUcitelia.Text = pFilenameUc;
          }
        } else {
          textUcitelia.Text = filename;
          // fix for eSkola automatic export for 2 files ucitelia + ziaci
          if (filename2.EndsWith("zamestnanci.xls") && textZiaci.Text == "") {
            string pFilenameUc = filename2.Replace("zamestnanci.xls", "ziaci.xls");
            if (File.Exists(pFilenameUc))
              textZiaci.Text = pFilenameUc;
          }
        }

        // All three boxes are saved, not just the one changed, since the paired-file step can fill
        // a second box.
        m_lastSuborUcitelia = textUcitelia.Text;
        m_lastSuborZiaci = textZiaci.Text;
        m_lastSuborZnamky = textZnamky.Text;
      }
    }
    // ========================================================================
    private void btnZiaciUcitelia_Click(object sender, EventArgs e) {
      // Shared handler for the three load buttons; students is the default, so any sender other
      // than the grades or teachers button reads the students box.
      bool isZnamky = false;
      bool isZiaci = true;
      if (sender == btnZnamky)
        isZnamky = true;
      else if (sender == btnUcitelia)
        isZiaci = false;

      // cita sa subor
      string filename = "";
      if (isZnamky)
        filename = textZnamky.Text;
      else if (isZiaci)
        filename = textZiaci.Text;
      else
        filename = textUcitelia.Text;
      // An empty box first opens the picker with this same sender, so the picker fills exactly
      // this box, and then the box is read again.
      if (filename == null || filename.Trim() == "") {
        // If the picker is cancelled the box stays empty and the next check ends the handler
        // quietly.
        btnSubor_Click(sender, e);
        if (isZnamky)
          filename = textZnamky.Text;
        else if (isZiaci)
          filename = textZiaci.Text;
        else
          filename = textUcitelia.Text;
      }
      if (filename == null || filename.Trim() == "")
        return;


      // A missing file is reported and nothing else happens, so no import step runs on a bad path.
      if (!File.Exists(filename)) {
        evberaMessageBox.Show(this, "Nepodarilo sa nájsť súbor " + filename + ".", "evbeRa Agenda - Oznam");
        return;
      }

      // The whole file is read into memory up front; read errors are logged in the run log and
      // shown as a short message instead of escaping the handler.
      byte[] fileData = null;
      try {
        fileData = MainTools.Tools.ReadFile(filename);
      } catch (Exception e2) {
        MainTools.Tools.EvidujRunLog(e2.ToString());
        evberaMessageBox.Show(this, "Nepodarilo sa prečítať súbor " + filename + ".", "evbeRa Agenda - Oznam");
        return;
      }

      // znamky
      if (isZnamky) {
        // The grade import shows its tick icon whenever ImportZnamky returns true, which happens
        // after any run that finishes without an exception.
        if (ImportZnamky(fileData))
          pictZnamky.Visible = true;
        return;
      }

      // ziaci a ucitelia
      ImportClipboard clip = new ImportClipboard(m_Form);
      // Students and teachers go through the generic clipboard import: it is prepared for eŠkola,
      // pointed at the "Student" or "Ucitel" table, told that the first row is a header, and shown
      // only if the file loads.
      clip.SchovajPreImportESkola();
      clip.Tabulka = (isZiaci ? "Student" : "Ucitel");
      clip.SetPrvyRiadokHlavicka(true);
      if (clip.NacitajSubor(filename, "xls")) {
        DialogResult res = clip.ShowDialog(this);
        if (DialogResult.OK == res)
          if (isZiaci)
            pictZiaci.Visible = true;
          else
            pictUcitelia.Visible = true;
      }
      clip.Dispose();
    }
    // ========================================================================
    private bool ImportZnamky(byte[] bytes) {
      // The current year is remembered so it can be restored after report cards are recomputed
      // under the imported year further below.
      int year = m_Form.m_CurrentYear;
      bool ret = false;
      try {
        // nahraj potrebne tabulky
        bool conn = m_Form.m_DataManag.SafeOpenConnection();
        // Every table the import looks up or changes is loaded for all years inside one open
        // connection, so lookups by other years and by expired subjects work in memory.
        m_Form.m_DataManag.FillPredmetAjVyprsane();
        m_Form.m_DataManag.FillStudentsAllYears();
        m_Form.m_DataManag.FillTriedaAllYears();
        m_Form.m_DataManag.FillZnamkyAllYears();
        m_Form.m_DataManag.FillVysvedcenieAllYears();
        m_Form.m_DataManag.FillUcitelia();
        m_Form.m_DataManag.SafeCloseConnection(conn);
        // The console collects per-sheet and per-row notes; its count decides at the end whether a
        // details link is offered.
        m_Form.m_UserConsole.Clear();

        // priprav si doplnene tabulky - len pre ich update
        Dictionary<string, bool> uopTableNames = new Dictionary<string, bool>();

        // otvor subor
        NativeExcel.IWorkbook workbook = NativeExcel.Factory.OpenWorkbook(new MemoryStream(bytes));
        // A workbook with no sheets returns false before the wait cursor is set, so no cursor
        // reset is needed on this path.
        if (workbook.Worksheets.Count == 0) {
          evberaMessageBox.Show(this, "Prázdny Excel súbor, nič sa nepodarilo načítať.", "evbeRa Agenda - Oznam");
          return false;
        }
        // The wait cursor is ended both after saving and in the catch block.
        m_Form.BeginWaitCursor();
        // Classes whose data came from any sheet; their report cards are recomputed after saving.
        Dictionary<int, bool> updatedClassIDs = new Dictionary<int, bool>();
        // Year of the last sheet that was fully processed; zero means no sheet got that far and
        // the recompute step is skipped.
        int lastYear = 0;

        // spracuj vsetky zosity
        int iSheetNoAll = 0;
        // Each sheet holds one class for one half-year; a sheet that fails any header check is
        // logged with its position and skipped, and the rest continue.
        foreach (object oSheet in workbook.Worksheets) {
          NativeExcel.IWorksheet sheet = (NativeExcel.IWorksheet)oSheet;
          if (sheet == null)
            continue;
          iSheetNoAll++;

          object objNazov = null;
          string nazov = null;
          int polrok = 0;// 1 2
          // Cell (1,1) is the sheet title carrying the half-year and school year.
          objNazov = sheet.Cells[1, 1].Value;
          if (objNazov == null) {
            m_Form.m_UserConsole.Add("Nerozpoznaný " + iSheetNoAll + ". list v súbore Excel");
            continue;
          }
          // Spaces are removed before matching, e.g. "II. polrok 2016 / 2017" becomes
          // "ii.polrok2016/2017", giving half-year 2 and school year 2016.
          nazov = objNazov.ToString().ToLower().Trim().Replace(" ", "");
          // "ii.polrok" must be tested first, because it also contains "i.polrok".
          if (nazov.Contains("ii.polrok"))
            polrok = 2;
          else if (nazov.Contains("i.polrok"))
            polrok = 1;
          if (polrok == 0) {
            m_Form.m_UserConsole.Add("Nerozpoznaný polrok na " + iSheetNoAll + ". liste");
            continue;
          }


          // The school year is stored by its start year, which is also the YearID used in every
          // lookup below.
          int skolrok = 0;  // 2016
          // Only start years from 1990 to the current year are recognized, and the first match
          // wins. A sheet outside that range is logged and skipped.
          for (int i = 1990; i <= DateTime.Now.Year; i++) {
            if (nazov.Contains(i + "/" + (i + 1))) {
              skolrok = i;
              break;
            }
          }
          if (skolrok == 0) {
            m_Form.m_UserConsole.Add("Nerozpoznaný školský rok na " + iSheetNoAll + ". liste");
            continue;
          }

          m_Form.m_UserConsole.Add("Načítavajú sa údaje do školského roku " + skolrok + "/" + (skolrok + 1) + " do " + polrok + ". polroku...");

          // Cell (1,2) holds the class name; an empty value becomes "" so the emptiness test
          // covers a missing cell too.
          objNazov = sheet.Cells[1, 2].Value;
          if (objNazov == null)
            objNazov = "";
          string triedaName = objNazov.ToString().Trim();
          if (triedaName == "") {
            m_Form.m_UserConsole.Add("Nerozpoznaná trieda na " + iSheetNoAll + ". liste");
            continue;
          }

          // vyhladaj triedu, ak neexistuje - vytvor novu ... aktualizuj jej udaje
          MainDataSet.TriedaRow rowTrieda = null;
          // The class is matched by exact name within the sheet's year; single quotes are doubled
          // to keep the DataTable filter valid.
          MainDataSet.TriedaRow[] triedyArr = (MainDataSet.TriedaRow[])m_Form.GetDataSet().Trieda.Select("Meno='" + triedaName.Replace("'", "''") + "' and YearID=" + skolrok);
          if (triedyArr.Length > 0) {
            rowTrieda = triedyArr[0];
            m_Form.m_UserConsole.Add("Trieda " + triedaName + " bola nájdená v zozname tried.");
          } else {
            rowTrieda = m_Form.GetDataSet().Trieda.NewTriedaRow();
            rowTrieda.TriedaID = m_Form.m_DataManag.GetNewID();
            rowTrieda.YearID = skolrok;
            rowTrieda.Meno = triedaName;
            m_Form.GetDataSet().Trieda.AddTriedaRow(rowTrieda);
            uopTableNames["Trieda"] = true;
            m_Form.m_UserConsole.Add("Vytvorená nová trieda " + triedaName + ".");
          }
          // A missing abbreviation is filled with the class name only when that name is at most
          // five characters long.
          if (rowTrieda.Isp_skratkaNull() || rowTrieda.p_skratka.Trim() == "")
            if (triedaName.Length <= 5) {
              rowTrieda.p_skratka = triedaName;
              uopTableNames["Trieda"] = true;
            }
          // The grade level is read from the text before the first dot, e.g. "5.A" gives 5; a name
          // with no dot is parsed whole, so "Prima" gives -1 and nothing is set.
          if (rowTrieda.Isp_rocnikNull()) {
            string sRocn = triedaName;
            int index = sRocn.IndexOf('.');
            if (index > 0)
              sRocn = triedaName.Substring(0, index);
            int rocnik = MainTools.Tools.StrToInt(sRocn, -1);
            if (rocnik >= 0) {
              rowTrieda.p_rocnik = rocnik;
              uopTableNames["Trieda"] = true;
              if (rowTrieda.Isp_rok_dochadzkyNull())
                rowTrieda.p_rok_dochadzky = rowTrieda.p_rocnik;
            }
          }
          // The class teacher is looked up only when the class has none, so an existing assignment
          // is never replaced.
          if (rowTrieda.IsUcitelID_triedyNull()) {
            // vyhladaj triedneho
            objNazov = sheet.Cells[1, 14].Value;
            if (objNazov != null) {
              nazov = objNazov.ToString().Trim();
              // "triedny:" and "triedna:" have the same length, so one Substring removes either
              // prefix.
              if (nazov.ToLower().StartsWith("triedny:") || nazov.ToLower().StartsWith("triedna:")) {
                // The rest is compared lower-cased against each teacher's full name with and
                // without titles; the first match is taken.
                nazov = nazov.Substring("triedny:".Length).Trim().ToLower();
                foreach (MainDataSet.UcitelRow ucRow in m_Form.GetDataSet().Ucitel) {
                  string ucNazov1 = m_Form.m_DataFormat.GetUcitelNameFull(ucRow);
                  string ucNazov2 = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucRow);
                  if (ucNazov1.ToLower() == nazov || ucNazov2.ToLower() == nazov) {
                    rowTrieda.UcitelID_triedy = ucRow.UcitelID;
                    uopTableNames["Trieda"] = true;
                    break;
                  }
                }
              }
            }
          }

          // sharnem, ze je potreba aktualizovat rad tejto tried
          updatedClassIDs[rowTrieda.TriedaID] = true;

          // zisti cisla stlpcov znamok, OH, NOH, SPR
          int stlpObed = 0;
          // Column numbers stay 0 when a header is missing, and each later use checks for a value
          // above 0.
          int stlpObedNo = 0;
          int stlpCis = 0;
          int stlpSpr = 0;
          // Maps column number to subject abbreviation for the headers judged to be subjects; keys
          // are unique because each column is visited once.
          Dictionary<int, string> zoznamPredStlpcov = new Dictionary<int, string>();
          // Headers are read from row 2, columns 2 to 100.
          for (int i = 2; i <= 100; i++) { // MaxColumns
            objNazov = sheet.Cells[2, i].Value;
            if (objNazov == null)
              continue;
            nazov = objNazov.ToString().Trim();
            if (nazov == "")  // prazdne bunky hlavicky
              continue;
            bool jePred = false;
            // Each header is compared lower-cased with leading and trailing asterisks removed;
            // "noh" and "spr" also need the third raw character lower-case, otherwise the header
            // falls through to the subject tests.
            if (nazov.ToLower().Trim(new char[] { '*' }) == "číslo v tv")
              stlpCis = i;
            else if (nazov.ToLower().Trim(new char[] { '*' }) == "oh")
              stlpObed = i;
            else if (nazov.ToLower().Trim(new char[] { '*' }) == "noh" && nazov[2] == 'h')
              stlpObedNo = i;
            else if (nazov.ToLower().Trim(new char[] { '*' }) == "spr" && nazov[2] == 'r')
              stlpSpr = i;
            else if (nazov.ToLower().Trim(new char[] { '*' }).EndsWith("z") && char.IsUpper(nazov[0])) {
              // zverene skratky
            } else if (nazov.ToLower().Trim(new char[] { '*' }).Length >= 3) {
              // Headers of three or more characters become subjects if marked with an asterisk, or
              // if they do not end in "+" or "-" and are not "O+N"; shorter headers and
              // uppercase-led headers ending in "z" are ignored.
              if (nazov.StartsWith("*"))
                jePred = true;
              else if (!nazov.EndsWith("+") && !nazov.EndsWith("-") && nazov != "O+N")
                jePred = true;
            }
            // The asterisk is dropped from the stored name, e.g. "*MAT" is kept as "MAT".
            if (jePred)
              zoznamPredStlpcov.Add(i, nazov.Trim(new char[] { '*' }));
          } // for cez hlavicky

          // najdi vsetky riadky s udajmi o ziakoch
          Dictionary<int, MainDataSet.StudentRow> nadenyZiaci = new Dictionary<int, MainDataSet.StudentRow>();
          // Student rows are scanned from row 3 up to row 99; both the student scan and the grade
          // loop use this bound.
          int iRowMaxCheck = 100;
          for (int i = 3; i < iRowMaxCheck; i++) {
            objNazov = sheet.Cells[i, 1].Value;
            if (objNazov == null)
              continue;
            // One pass of Replace turns each pair of spaces into one before the name is split.
            nazov = objNazov.ToString().Trim().Replace("  ", " ");
            if (nazov == "")
              continue;
            string nazovLower = nazov.ToLower();
            // Header and summary rows are skipped, and a "priemer" row ends the student list for
            // this sheet.
            if (nazovLower.StartsWith("priezvisko ") || nazovLower.StartsWith("počet ") || nazovLower.StartsWith("vo+"))
              continue;
            else if (nazovLower == "priemer")
              break;

            // najdi meno a priezvisko
            string priezv = null;
            string meno = null;
            // The text is split at the first space: surname before it, given names after, e.g.
            // "Novák Ján Peter" gives "Novák" and "Ján Peter"; a single word is logged and
            // skipped.
            int index = nazov.IndexOf(' ');
            if (index > 0) {
              priezv = nazov.Substring(0, index).Trim();
              meno = nazov.Substring(index + 1).Trim();
            }
            if (priezv == null || meno == null) {
              m_Form.m_UserConsole.Add("Nerozpoznané meno a priezvisko žiaka na " + iSheetNoAll + ". liste: ");
              continue;
            }

            // najdi ziaka
            MainDataSet.StudentRow[] rowStudentArr = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("YearID=" + skolrok + " and p_priezvisko='" + priezv.Replace("'", "''") + "' and p_meno='" + meno.Replace("'", "''") + "'");
            // An exact name match is used only when it is unique in that year.
            MainDataSet.StudentRow rowStudent = null;
            if (rowStudentArr != null && rowStudentArr.Length == 1) {
              rowStudent = rowStudentArr[0];
            }

            // ak nebol najdeny - hladaj dalej - osetrenie rozdvojenia mena ziaka...
            if (rowStudent == null) {
              // Fallback for names split differently: students already in this class are compared
              // by "surname given-name" against the whole cell text.
              rowStudentArr = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("YearID=" + skolrok + " and TriedaID=" + rowTrieda.TriedaID);
              foreach (MainDataSet.StudentRow r in rowStudentArr)
                if (r["p_priezvisko"].ToString().Trim() + " " + r["p_meno"].ToString().Trim() == nazov) {
                  rowStudent = r;
                  break;
                }
            }

            // nezaradovat takeho, ktory je prebrani inokde
            if (rowStudent == null || !rowStudent.IsTriedaIDNull() && rowStudent.TriedaID != rowTrieda.TriedaID) {
              // A new student row is made when no match exists or when the match belongs to
              // another class in this year.
              int newStudentID = 0;

              // skus najst v inom roku, podla mena
              rowStudentArr = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("YearID<>" + skolrok + " and p_priezvisko='" + priezv.Replace("'", "''") + "' and p_meno='" + meno.Replace("'", "''") + "'");
              // Rows with this name in other years are grouped by year; the name is treated as one
              // person only if no year holds it twice, and then the StudentID of the last row seen
              // is reused.
              Dictionary<int, int> rokGroup = new Dictionary<int, int>();
              int found1st = 0;
              bool foundOne = true;
              foreach (MainDataSet.StudentRow r in rowStudentArr) {
                found1st = r.StudentID;
                if (!rokGroup.ContainsKey(r.YearID))
                  rokGroup.Add(r.YearID, r.StudentID);
                else {
                  foundOne = false;
                  break;
                }
              }
              // A StudentID of 0 means nothing was found to reuse.
              if (foundOne && found1st != 0)
                newStudentID = found1st;

              // ak nebol, alebo som bol ja v v tomto roku, alebo uz existuje -> generuj nove ID
              if (newStudentID == 0 || rowStudent != null || m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(newStudentID, skolrok, 0) != null)
                newStudentID = m_Form.m_DataManag.GetNewID();

              // A fresh ID is used when nothing was reusable, when a same-named student sits in
              // another class this year, or when the reused ID already has a copy-0 row in this
              // year.
              rowStudent = m_Form.GetDataSet().Student.NewStudentRow();
              rowStudent.StudentID = newStudentID;
              rowStudent.Kopia = 0;
              rowStudent.YearID = skolrok;
              rowStudent.p_meno = meno;
              rowStudent.p_priezvisko = priezv;
              m_Form.GetDataSet().Student.AddStudentRow(rowStudent);
              uopTableNames["Student"] = true;
              m_Form.m_UserConsole.Add("Vytvorený nový žiak " + nazov + " v triede " + triedaName + ".");
            }

            // namapuj mu novu triedu
            if (rowStudent.IsTriedaIDNull()) {
              rowStudent.TriedaID = rowTrieda.TriedaID;
              uopTableNames["Student"] = true;
            }

            // nastav mu rod - mlad.ov, mlad.ka ak je priezvisko/meno jasne, inak skus zistit pohlavie podla databazy
            if (rowStudent.Isp_pohlavieNull()) {
              // Gender is set only when empty: a surname ending in "á" gives 2, one ending in "ý"
              // gives 1, otherwise the given name is looked up and 0 means unknown.
              if (priezv.EndsWith("á")) {
                rowStudent.p_pohlavie = 2;
                uopTableNames["Student"] = true;
              } else if (priezv.EndsWith("ý")) {
                rowStudent.p_pohlavie = 1;
                uopTableNames["Student"] = true;
              } else {
                int pohlavior = m_Form.m_StartPage.GetPohlaviePodlaMena(meno);
                if (pohlavior != 0) {
                  rowStudent.p_pohlavie = pohlavior;
                  uopTableNames["Student"] = true;
                }
              }
            }

            // nastav cislo v tv
            if (stlpCis > 0) {
              objNazov = sheet.Cells[i, stlpCis].Value;
              if (objNazov != null) {
                int cisloV = MainTools.Tools.StrToInt(objNazov.ToString(), -1);
                // Only positive catalogue numbers are stored, and only when they differ, so
                // unchanged rows do not mark the table for saving.
                if (cisloV > 0)
                  if (rowStudent.Isp_cislo_kataloguNull() || rowStudent.p_cislo_katalogu != cisloV) {
                    rowStudent.p_cislo_katalogu = cisloV;
                    uopTableNames["Student"] = true;
                  }
              }
            }

            // najdi vysvedcenie alebo vytvor nove
            MainDataSet.VysvedcenieRow rowVysvedcenie = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(rowStudent.StudentID, rowStudent.YearID, rowStudent.Kopia);
            // Each student has one report card per year and copy; it is created if missing so the
            // absence hours have a row to go into.
            if (rowVysvedcenie == null) {
              rowVysvedcenie = m_Form.GetDataSet().Vysvedcenie.NewVysvedcenieRow();
              rowVysvedcenie.StudentID = rowStudent.StudentID;
              rowVysvedcenie.Kopia = rowStudent.Kopia;
              rowVysvedcenie.YearID = rowStudent.YearID;
              m_Form.GetDataSet().Vysvedcenie.AddVysvedcenieRow(rowVysvedcenie);
              uopTableNames["Vysvedcenie"] = true;
            }
            if (rowVysvedcenie != null) {
              // OH
              if (stlpObed > 0) {
                objNazov = sheet.Cells[i, stlpObed].Value;
                if (objNazov != null) {
                  double obedDbl = MainTools.Tools.StrToDouble(objNazov.ToString(), -1);
                  if (obedDbl >= 0) {
                    // Hours go into the column for the sheet's half-year, e.g.
                    // "p_ospravedlnene_2"; a value that cannot be parsed becomes -1 and is
                    // skipped, and equal values leave the row unchanged.
                    if (rowVysvedcenie["p_ospravedlnene_" + polrok] == System.DBNull.Value || (double)rowVysvedcenie["p_ospravedlnene_" + polrok] != obedDbl) {
                      rowVysvedcenie["p_ospravedlnene_" + polrok] = obedDbl;
                      uopTableNames["Vysvedcenie"] = true;
                    }
                  }
                }
              }
              // noh
              if (stlpObedNo > 0) {
                objNazov = sheet.Cells[i, stlpObedNo].Value;
                if (objNazov != null) {
                  double obedDbl = MainTools.Tools.StrToDouble(objNazov.ToString(), -1);
                  if (obedDbl >= 0) {
                    if (rowVysvedcenie["p_neospravedlnene_" + polrok] == System.DBNull.Value || (double)rowVysvedcenie["p_neospravedlnene_" + polrok] != obedDbl) {
                      rowVysvedcenie["p_neospravedlnene_" + polrok] = obedDbl;
                      uopTableNames["Vysvedcenie"] = true;
                    }
                  }
                }
              }
            }

            // update z stlpca - predmet
            nadenyZiaci.Add(i, rowStudent);
          } // for cez riadky

          // najprv si vyhladaj vsetky predmety
          Dictionary<int, int> zoznamPredTest = new Dictionary<int, int>();
          // A subject column is used only when at least one student cell in it holds a single
          // character, i.e. looks like a grade.
          foreach (int stlp in zoznamPredStlpcov.Keys) {
            int testPocet = 0;
            foreach (int riadok in nadenyZiaci.Keys) {
              objNazov = sheet.Cells[riadok, stlp].Value;
              if (objNazov != null) {
                nazov = objNazov.ToString().Trim();
                if (nazov.Length == 1)
                  testPocet++;
              }
            }
            if (testPocet > 0) {
              string predNazov = zoznamPredStlpcov[stlp];
              // Subjects are matched by abbreviation, newest PredmetID first; if none match, the
              // official name for the abbreviation is tried, and a new subject is created only
              // when such a name exists.
              MainDataSet.PredmetRow[] rowPredArr = (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select("p_skratka='" + predNazov.Replace("'", "''") + "'", "PredmetID DESC");
              MainDataSet.PredmetRow rowPred = null;
              if (rowPredArr.Length > 0)
                rowPred = rowPredArr[0];
              if (rowPred == null) {
                string nazov2 = Predmet.GetOficialnyNazov(predNazov);
                if (nazov2 != null && nazov2 != "") {
                  rowPredArr = (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select("p_meno='" + nazov2.Replace("'", "''") + "'", "PredmetID DESC");
                  if (rowPredArr.Length > 0)
                    rowPred = rowPredArr[0];
                  else {
                    rowPred = m_Form.GetDataSet().Predmet.NewPredmetRow();
                    rowPred.PredmetID = m_Form.m_DataManag.GetNewID();
                    m_Form.GetDataSet().Predmet.AddPredmetRow(rowPred);
                    uopTableNames["Predmet"] = true;
                    rowPred.p_skratka = predNazov;
                    rowPred.p_meno = nazov2;
                    m_Form.m_UserConsole.Add("Vytvorený nový predmet " + nazov2 + " podľa skratky " + predNazov + ".");
                  }
                }
              }
              // When several subjects match and the chosen one expired before this school year,
              // the first one still valid in this year replaces it.
              if (rowPredArr.Length > 1 && rowPred != null && !rowPred.Isp_vyprsal_v_rokuNull() && rowPred.p_vyprsal_v_roku < skolrok)
                foreach (MainDataSet.PredmetRow r in rowPredArr)
                  if (r.Isp_vyprsal_v_rokuNull() || r.p_vyprsal_v_roku >= skolrok) {
                    rowPred = r;
                    break;
                  }
              if (rowPred != null) {
                zoznamPredTest[stlp] = rowPred.PredmetID;

                if (rowTrieda != null) {
                  // si tato trieda zakazdym vyuci aj tento predmet
                  TriedaPredmet pSked = new TriedaPredmet(m_Form);
                  // The class's subject list is stored as a string; it is parsed, the subject is
                  // added as compulsory if absent, and written back only in that case.
                  pSked.InitFromString(rowTrieda.Isp_PredmetyNull() ? "" : rowTrieda.p_Predmety);
                  xTrPr predmetInfo = pSked.GetPredmetVyskyt(rowPred.PredmetID, 1);
                  if (predmetInfo == null) {
                    // pridaj si povinny predmet
                    predmetInfo = new xTrPr();
                    predmetInfo.TypID = xTrPr.PredmetTyp.TypPovinny;
                    predmetInfo.PredmetID = rowPred.PredmetID;
                    pSked.Add(predmetInfo);
                    rowTrieda.p_Predmety = pSked.SaveToString();
                    uopTableNames["Trieda"] = true;
                  }
                }
              } else
                m_Form.m_UserConsole.Add("Predmet " + predNazov + " sa nepodarilo identifikovať.");
            }
          }

          // Behaviour is mapped to its fixed subject ID without the single-character test the
          // other subject columns need.
          if (stlpSpr > 0)
            zoznamPredTest[stlpSpr] = Const.PREDMET_SPRAVANIE_ID;

          // zacni nacitavat znamky a spravanie
          if (zoznamPredTest.Count > 0)
            for (int riadok = 3; riadok < iRowMaxCheck; riadok++) {
              // Row numbers absent from the student map were skipped or not matched, so they carry
              // no grades.
              if (nadenyZiaci.ContainsKey(riadok)) {
                MainDataSet.StudentRow rowSt = nadenyZiaci[riadok];
                m_Form.m_UserConsole.Add("Načítavajú sa známky žiaka " + rowSt["p_priezvisko"].ToString() + " " + rowSt["p_meno"].ToString() + "...");
                // pridaj si znamku - ak este neexistuje
                foreach (int stlp in zoznamPredTest.Keys) {
                  objNazov = sheet.Cells[riadok, stlp].Value;
                  if (objNazov != null) {
                    string znamka = objNazov.ToString().Trim().ToLower();
                    // Only "1" to "5" and "a" (from "A", lowered) are accepted; any other cell
                    // text is ignored and leaves the stored grade alone.
                    if (znamka == "1" || znamka == "2" || znamka == "3" || znamka == "4" || znamka == "5" || znamka == "a") {
                      int predID = zoznamPredTest[stlp];
                      // pridaj ziakovi znamku
                      MainDataSet.ZnamkyRow rowZnamka = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predID, rowSt.StudentID, rowSt.YearID);
                      if (rowZnamka == null) {
                        // znamka novy zaznam
                        rowZnamka = m_Form.GetDataSet().Znamky.NewZnamkyRow();
                        rowZnamka.StudentID = rowSt.StudentID;
                        rowZnamka.YearID = rowSt.YearID;
                        rowZnamka.PredmetID = predID;
                        m_Form.GetDataSet().Znamky.AddZnamkyRow(rowZnamka);
                        uopTableNames["Znamky"] = true;
                      }
                      // The grade goes into "V1" or "V2" by half-year, and is written only when it
                      // differs, so re-importing the same file changes nothing.
                      if (rowZnamka["V" + polrok].ToString() != znamka) {
                        rowZnamka["V" + polrok] = znamka;
                        uopTableNames["Znamky"] = true;
                      }
                    }
                  }
                }
              }
            }
          // Set only for sheets that passed every header check; a later processed sheet overwrites
          // it.
          lastYear = skolrok;
        }

        // uloz
        foreach (string key in uopTableNames.Keys)
          m_Form.m_DataManag.Update(key);

        m_Form.EndWaitCursor();
        // Recompute runs only when something changed; m_CurrentYear is switched to lastYear during
        // it and put back afterwards.
        if (uopTableNames.Count > 0 && lastYear > 0) {
          string aktualTime = m_Form.m_DataFormat.GetDatumTimeFormatSimple(DateTime.Now);
          // Each touched class's report cards are recomputed, and its row under lastYear, if
          // found, is stamped with the time and program version.
          m_Form.m_CurrentYear = lastYear;
          // p_VysvedUpdate update vsetkymi triedami
          foreach (int isID in updatedClassIDs.Keys) {
            // vsetky riadky zaeviduj do triedy
            m_Form.m_DataManag.PrepocitajVsetkyVysvedcenia(isID, false, false);

            // trieda - update
            MainDataSet.TriedaRow rowT = (MainDataSet.TriedaRow)m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(isID, lastYear);
            if (rowT != null) {
              rowT["p_VysvedUpdate"] = aktualTime;
              rowT["p_VysvedUpdateVerzia"] = MainTools.Tools.GetVersionNum();
              m_Form.m_DataManag.UpdateDataRowSimple(rowT);
            }
          }
          m_Form.m_CurrentYear = year;
        }

        // vyhod hlasku
        string msgText = null;
        if (uopTableNames.Count > 0)
          msgText = "Údaje sa podarilo načítať.\r\n\r\nNezabudnite následne načítať aj údaje za iný polrok, prípadne iný školský rok. Taktiež prosím skontrolujte, či boli údaje správne interpretované.";
        else
          msgText = "Z vybraného súboru nebol načítaný žiaden údaj.";
        // When the console holds notes a message with a details link is shown; Retry from it opens
        // and saves the console log.
        if (m_Form.m_UserConsole.Count() > 0) {
          MsgHelp msgHelp = new MsgHelp(msgText, "Pre zobrazenie detailov kliknite sem.");
          if (msgHelp.ShowDialog(this) == DialogResult.Retry)
            m_Form.m_UserConsole.ShowAndSaveDialog("Stav načítania");
        } else
          evberaMessageBox.Show(this, msgText, "evbeRa Agenda - Oznam");
        // True here only means the import finished without an exception, even if nothing was read.
        ret = true;
      } catch (Exception e) {
        m_Form.EndWaitCursor();
        MainTools.Tools.EvidujRunLog(e.ToString());
        evberaMessageBox.Show(this, "Súbor sa nepodarilo načítať. Pravdepodobne nejde o Excelovský súbor.", "evbeRa Agenda - Oznam");
        ret = false;
      }
      return ret;
    }
    // ========================================================================
  }

}

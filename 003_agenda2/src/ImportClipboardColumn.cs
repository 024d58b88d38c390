/*
 * A modal dialog for choosing which importable column a clipboard column maps to, or for marking
 * that column as not imported. The constructor fills the list only from the ImportClipboard column
 * definitions flagged Importovat, and preselects the one that is the same object as the visible
 * column at position selected. The result is left in the public fields m_selectedIndex and
 * m_vymazat.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace agenda2
{
  public class ImportClipboardColumn : Form
  {
    private ImportClipboard m_importClipboard;
    private Button buttonOK;
    private Button buttonCancel;
    private System.ComponentModel.Container components = null;
    private Label labelVyber;
    private ListBox listStlpec;
    private Button buttonVymazat;
    private bool m_initialized;
    public bool m_vymazat;
    /// <summary>
    /// Indexes the list's shown items, not m_typyStlpcov, because non-importable definitions are
    /// skipped; -1 means nothing was chosen.
    /// </summary>
    public int m_selectedIndex = -1;

    public ImportClipboardColumn(ImportClipboard importClipboard, int selected)
    {
      this.InitializeComponent();
      this.m_importClipboard = importClipboard;
      this.listStlpec.BeginUpdate();
      this.listStlpec.Items.Clear();
      for (int index = 0; index < this.m_importClipboard.m_typyStlpcov.Count; ++index)
      {
        ColumnDef typyStlpcov = this.m_importClipboard.m_typyStlpcov[index];
        if (typyStlpcov.Importovat)
        {
          string caption = typyStlpcov.Caption;
          // Only the displayed text changes; the definition keeps its caption.
          if (caption == "TriedaID")
            caption = "Trieda";
          this.listStlpec.Items.Add(caption);
          // Reference comparison; if no importable definition matches, nothing is preselected and
          // OK does nothing until the user picks an item.
          if (this.m_importClipboard.m_typyStlpcov[index] == this.m_importClipboard.m_visStlpce[selected])
            this.listStlpec.SelectedIndex = this.listStlpec.Items.Count - 1;
        }
      }
      this.listStlpec.EndUpdate();
      this.BackColor = AgendaDialog.FarbaDialogBackground;
      this.buttonOK.BackColor = AgendaDialog.FarbaDialogButton;
      this.buttonCancel.BackColor = AgendaDialog.FarbaDialogButton;
      this.buttonVymazat.BackColor = AgendaDialog.FarbaDialogButton;
      this.listStlpec.Focus();
      this.m_initialized = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.listStlpec.DoubleClick -= new EventHandler(this.listStlpec_DoubleClick);
        this.buttonVymazat.Click -= new EventHandler(this.buttonVymazat_Click);
        if (this.components != null)
          this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof (ImportClipboardColumn));
      this.labelVyber = new Label();
      this.buttonOK = new Button();
      this.buttonCancel = new Button();
      this.listStlpec = new ListBox();
      this.buttonVymazat = new Button();
      this.SuspendLayout();
      this.labelVyber.Location = new System.Drawing.Point(16, 16);
      this.labelVyber.Name = "labelVyber";
      this.labelVyber.Size = new Size(104, 16);
      this.labelVyber.TabIndex = 1;
      this.labelVyber.Text = "Výber stĺpca:";
      this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonOK.DialogResult = DialogResult.None;
      this.buttonOK.Location = new System.Drawing.Point(116, 256);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new Size(80, 24);
      this.buttonOK.TabIndex = 2;
      this.buttonOK.Text = "OK";
      this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
      this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(212, 256);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new Size(80, 24);
      this.buttonCancel.TabIndex = 3;
      this.buttonCancel.Text = "Zrušiť";
      this.listStlpec.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.listStlpec.Location = new System.Drawing.Point(16, 40);
      this.listStlpec.Name = "listStlpec";
      this.listStlpec.Size = new Size(276, 199);
      this.listStlpec.TabIndex = 0;
      this.listStlpec.DoubleClick += new EventHandler(this.listStlpec_DoubleClick);
      this.buttonVymazat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonVymazat.Location = new System.Drawing.Point(16, 256);
      this.buttonVymazat.Name = "buttonVymazat";
      this.buttonVymazat.Size = new Size(88, 24);
      this.buttonVymazat.TabIndex = 4;
      this.buttonVymazat.Text = "Neimportovať";
      this.buttonVymazat.Click += new EventHandler(this.buttonVymazat_Click);
      this.AutoScaleBaseSize = new Size(5, 13);
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new Size(304, 286);
      this.Controls.Add(this.buttonVymazat);
      this.Controls.Add(this.listStlpec);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.labelVyber);
      this.Icon = (Icon) resourceManager.GetObject("$this.Icon");
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new Size(320, 322);
      this.Name = nameof (ImportClipboardColumn);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Stĺpec";
      this.ResumeLayout(false);
    }

    /// <summary>
    /// buttonOK has DialogResult None, so OK and double-click close the form only through here, and
    /// only when an item is selected.
    /// </summary>
    private void Submit()
    {
      if (!this.m_initialized)
        return;
      this.m_selectedIndex = this.listStlpec.SelectedIndex;
      if (this.m_selectedIndex == -1)
        return;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void ImportClipboardColumn_Load(object sender, EventArgs e)
    {
      _ = MainForm.m_reg2010cached;
      this.m_initialized = true;
    }

    private void buttonOK_Click(object sender, EventArgs e) => this.Submit();

    private void listStlpec_DoubleClick(object sender, EventArgs e) => this.Submit();

    /// <summary>
    /// Also returns OK with m_selectedIndex left at -1, so only m_vymazat tells this choice apart
    /// from a selection.
    /// </summary>
    private void buttonVymazat_Click(object sender, EventArgs e)
    {
      this.m_vymazat = true;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }
  }
}

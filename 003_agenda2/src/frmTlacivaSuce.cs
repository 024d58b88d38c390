/*
 * Dialog with two drop-down lists, one for the half-year and one for the year-end report, whose
 * state travels through the p_tlaciva_suce string. Setting the property parses the string into a
 * TlacivaSuce object and resets both lists; reading it serializes that object. OK closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
	{
	/// <summary>
	/// Summary description for frmTlacivaSuce.
	/// </summary>
	public class frmTlacivaSuce : System.Windows.Forms.Form
	  {
	  private System.Windows.Forms.Label labelVysv1;
	  private System.Windows.Forms.ComboBox comboVysv1;
	  private System.Windows.Forms.Button btnOK;
	  private System.Windows.Forms.Button btnCancel;
	  private System.Windows.Forms.ComboBox comboVysv2;
	  private System.Windows.Forms.Label labelVysv2;
	  private System.ComponentModel.Container components;

    private TlacivaSuce m_tlaciva_suce;
    private MainForm m_Form;

    public frmTlacivaSuce(MainForm aForm)
      {
      m_Form = aForm;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Applied after InitializeComponent so the shared dialog colors override the designer
      // values.
      this.BackColor = AgendaDialog.FarbaDialogBackground;
      this.btnOK.BackColor = AgendaDialog.FarbaDialogButton;
      this.btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
      }

	  /// <summary>
	  /// Clean up any resources being used.
	  /// </summary>
	  protected override void Dispose( bool disposing )
	    {
	    if( disposing )
	      {
        this.btnOK.Click -= new System.EventHandler(this.btnOK_Click);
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTlacivaSuce));
      this.labelVysv1 = new System.Windows.Forms.Label();
      this.comboVysv1 = new System.Windows.Forms.ComboBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.comboVysv2 = new System.Windows.Forms.ComboBox();
      this.labelVysv2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelVysv1
      // 
      this.labelVysv1.Location = new System.Drawing.Point(16, 16);
      this.labelVysv1.Name = "labelVysv1";
      this.labelVysv1.Size = new System.Drawing.Size(144, 23);
      this.labelVysv1.TabIndex = 0;
      this.labelVysv1.Text = "Vysvedčenie polročné:";
      this.labelVysv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboVysv1
      // 
      this.comboVysv1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboVysv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboVysv1.Location = new System.Drawing.Point(168, 16);
      this.comboVysv1.Name = "comboVysv1";
      this.comboVysv1.Size = new System.Drawing.Size(320, 21);
      this.comboVysv1.TabIndex = 1;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(312, 128);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(80, 23);
      this.btnOK.TabIndex = 33;
      this.btnOK.Text = "&OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(408, 128);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 34;
      this.btnCancel.Text = "&Zrušiť";
      // 
      // comboVysv2
      // 
      this.comboVysv2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboVysv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboVysv2.Location = new System.Drawing.Point(168, 48);
      this.comboVysv2.Name = "comboVysv2";
      this.comboVysv2.Size = new System.Drawing.Size(320, 21);
      this.comboVysv2.TabIndex = 36;
      // 
      // labelVysv2
      // 
      this.labelVysv2.Location = new System.Drawing.Point(16, 48);
      this.labelVysv2.Name = "labelVysv2";
      this.labelVysv2.Size = new System.Drawing.Size(144, 23);
      this.labelVysv2.TabIndex = 35;
      this.labelVysv2.Text = "Vysvedčenie koncoročné:";
      this.labelVysv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // frmTlacivaSuce
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(506, 166);
      this.Controls.Add(this.comboVysv2);
      this.Controls.Add(this.labelVysv2);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.comboVysv1);
      this.Controls.Add(this.labelVysv1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmTlacivaSuce";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Vhodné tlačivá";
      this.ResumeLayout(false);

      }
	  #endregion

    /// <summary>
    /// The getter builds a TlacivaSuce from null when the setter was never used; it serializes that
    /// object, not the combos' selections, so it returns what the setter parsed.
    /// </summary>
    public string p_tlaciva_suce {
      get {
        if (m_tlaciva_suce == null)
          {
          m_tlaciva_suce = new TlacivaSuce(null);
          }

        return m_tlaciva_suce.GetSaveString();
        }
      set {
        m_tlaciva_suce = new TlacivaSuce(value);

        NaplnCombo(this.comboVysv1, m_tlaciva_suce.GetSuceTlacivo("vysv1"));
        NaplnCombo(this.comboVysv2, m_tlaciva_suce.GetSuceTlacivo("vysv2"));
        }
      }

    /// <summary>
    /// Only clears the selection, so both lists start with no item chosen.
    /// </summary>
    private void NaplnCombo(ComboBox combo, string tlacivo)
      {
      combo.SelectedIndex = -1;
      }

    private void btnOK_Click(object sender, System.EventArgs e)
      {
      this.DialogResult = DialogResult.OK;
      this.Close();
      }
  }
}

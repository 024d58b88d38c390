/*
 * Shows ten free-text fields for a student and binds each one to a column of the student's extra
 * data row. Each field's label comes from a user-defined column name. The labels are filled when
 * the control is built. The bindings are made lazily on ShowTabUser, and the m_bindingsSet flag
 * stops them being made twice. They are removed by ClearUserBindings or on dispose. The button
 * opens a naming dialog and refreshes the labels when it returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
  public class controlTabUser : System.Windows.Forms.UserControl
  {
    #region "design"

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label_u1;
    private System.Windows.Forms.Label label_u2;
    private System.Windows.Forms.Label label_u3;
    private System.Windows.Forms.Label label_u4;
    private System.Windows.Forms.Label label_u5;
    private System.Windows.Forms.Label label_u10;
    private System.Windows.Forms.Label label_u9;
    private System.Windows.Forms.Label label_u8;
    private System.Windows.Forms.Label label_u7;
    private System.Windows.Forms.Label label_u6;
    private System.Windows.Forms.Button btnPomenovatHodnoty;
    private System.Windows.Forms.TextBox txtUser1;
    private System.Windows.Forms.TextBox txtUser2;
    private System.Windows.Forms.TextBox txtUser3;
    private System.Windows.Forms.TextBox txtUser4;
    private System.Windows.Forms.TextBox txtUser5;
    private System.Windows.Forms.TextBox txtUser10;
    private System.Windows.Forms.TextBox txtUser9;
    private System.Windows.Forms.TextBox txtUser8;
    private System.Windows.Forms.TextBox txtUser7;
    private System.Windows.Forms.TextBox txtUser6;
    private System.ComponentModel.Container components = null;
    
    #endregion
  
    private MainForm m_Form;
    private frmStudent m_frmStudent;
    /// <summary>
    /// Index i here pairs with labels[i] and with column "p_user" + (i + 1).
    /// </summary>
    private System.Windows.Forms.TextBox[] txtUsers;
    /// <summary>
    /// True while the text boxes hold bindings, so SetUserBindings runs only once until
    /// ClearUserBindings resets it.
    /// </summary>
    private bool m_bindingsSet;
    private System.Windows.Forms.Label[] labels;

    public controlTabUser(frmStudent aFrmStudent) 
    {
      m_frmStudent = aFrmStudent;
      m_Form = m_frmStudent.m_Form;

      InitializeComponent();
      // The arrays must be built after InitializeComponent, because the controls are null before
      // it. They must also be built before updateNames, which reads labels.
      txtUsers = new TextBox[] {txtUser1, txtUser2, txtUser3, txtUser4, txtUser5, txtUser6, txtUser7, txtUser8, txtUser9, txtUser10};
      labels = new Label[] {label_u1, label_u2, label_u3, label_u4, label_u5, label_u6, label_u7, label_u8, label_u9, label_u10};
      updateNames();

    }

    protected override void Dispose(bool disposing)
    {
      if( disposing )
      {
        ClearUserBindings();
        if (components != null)
        {
          components.Dispose();
        }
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
      this.label1 = new System.Windows.Forms.Label();
      this.label_u1 = new System.Windows.Forms.Label();
      this.label_u2 = new System.Windows.Forms.Label();
      this.label_u3 = new System.Windows.Forms.Label();
      this.label_u4 = new System.Windows.Forms.Label();
      this.label_u5 = new System.Windows.Forms.Label();
      this.label_u10 = new System.Windows.Forms.Label();
      this.label_u9 = new System.Windows.Forms.Label();
      this.label_u8 = new System.Windows.Forms.Label();
      this.label_u7 = new System.Windows.Forms.Label();
      this.label_u6 = new System.Windows.Forms.Label();
      this.txtUser1 = new System.Windows.Forms.TextBox();
      this.txtUser2 = new System.Windows.Forms.TextBox();
      this.txtUser3 = new System.Windows.Forms.TextBox();
      this.txtUser4 = new System.Windows.Forms.TextBox();
      this.txtUser5 = new System.Windows.Forms.TextBox();
      this.txtUser10 = new System.Windows.Forms.TextBox();
      this.txtUser9 = new System.Windows.Forms.TextBox();
      this.txtUser8 = new System.Windows.Forms.TextBox();
      this.txtUser7 = new System.Windows.Forms.TextBox();
      this.txtUser6 = new System.Windows.Forms.TextBox();
      this.btnPomenovatHodnoty = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.Location = new System.Drawing.Point(16, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(559, 48);
      this.label1.TabIndex = 0;
      this.label1.Text = "UŽÍVATEĽSKÉ VOĽNÉ HODNOTY PRE ŠTUDENTA:";
      // 
      // label_u1
      // 
      this.label_u1.Location = new System.Drawing.Point(40, 64);
      this.label_u1.Name = "label_u1";
      this.label_u1.Size = new System.Drawing.Size(136, 24);
      this.label_u1.TabIndex = 1;
      this.label_u1.Text = "label2";
      // 
      // label_u2
      // 
      this.label_u2.Location = new System.Drawing.Point(40, 88);
      this.label_u2.Name = "label_u2";
      this.label_u2.Size = new System.Drawing.Size(136, 24);
      this.label_u2.TabIndex = 2;
      this.label_u2.Text = "label2";
      // 
      // label_u3
      // 
      this.label_u3.Location = new System.Drawing.Point(40, 112);
      this.label_u3.Name = "label_u3";
      this.label_u3.Size = new System.Drawing.Size(136, 24);
      this.label_u3.TabIndex = 3;
      this.label_u3.Text = "label2";
      // 
      // label_u4
      // 
      this.label_u4.Location = new System.Drawing.Point(40, 136);
      this.label_u4.Name = "label_u4";
      this.label_u4.Size = new System.Drawing.Size(136, 24);
      this.label_u4.TabIndex = 4;
      this.label_u4.Text = "label2";
      // 
      // label_u5
      // 
      this.label_u5.Location = new System.Drawing.Point(40, 160);
      this.label_u5.Name = "label_u5";
      this.label_u5.Size = new System.Drawing.Size(136, 24);
      this.label_u5.TabIndex = 5;
      this.label_u5.Text = "label2";
      // 
      // label_u10
      // 
      this.label_u10.Location = new System.Drawing.Point(40, 280);
      this.label_u10.Name = "label_u10";
      this.label_u10.Size = new System.Drawing.Size(136, 24);
      this.label_u10.TabIndex = 10;
      this.label_u10.Text = "label2";
      // 
      // label_u9
      // 
      this.label_u9.Location = new System.Drawing.Point(40, 256);
      this.label_u9.Name = "label_u9";
      this.label_u9.Size = new System.Drawing.Size(136, 24);
      this.label_u9.TabIndex = 9;
      this.label_u9.Text = "label2";
      // 
      // label_u8
      // 
      this.label_u8.Location = new System.Drawing.Point(40, 232);
      this.label_u8.Name = "label_u8";
      this.label_u8.Size = new System.Drawing.Size(136, 24);
      this.label_u8.TabIndex = 8;
      this.label_u8.Text = "label2";
      // 
      // label_u7
      // 
      this.label_u7.Location = new System.Drawing.Point(40, 208);
      this.label_u7.Name = "label_u7";
      this.label_u7.Size = new System.Drawing.Size(136, 24);
      this.label_u7.TabIndex = 7;
      this.label_u7.Text = "label9";
      // 
      // label_u6
      // 
      this.label_u6.Location = new System.Drawing.Point(40, 184);
      this.label_u6.Name = "label_u6";
      this.label_u6.Size = new System.Drawing.Size(136, 24);
      this.label_u6.TabIndex = 6;
      this.label_u6.Text = "label2";
      // 
      // txtUser1
      // 
      this.txtUser1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser1.Location = new System.Drawing.Point(176, 64);
      this.txtUser1.Name = "txtUser1";
      this.txtUser1.Size = new System.Drawing.Size(399, 20);
      this.txtUser1.TabIndex = 11;
      this.txtUser1.Text = "textBox1";
      // 
      // txtUser2
      // 
      this.txtUser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser2.Location = new System.Drawing.Point(176, 88);
      this.txtUser2.Name = "txtUser2";
      this.txtUser2.Size = new System.Drawing.Size(399, 20);
      this.txtUser2.TabIndex = 12;
      this.txtUser2.Text = "textBox1";
      // 
      // txtUser3
      // 
      this.txtUser3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser3.Location = new System.Drawing.Point(176, 112);
      this.txtUser3.Name = "txtUser3";
      this.txtUser3.Size = new System.Drawing.Size(399, 20);
      this.txtUser3.TabIndex = 13;
      this.txtUser3.Text = "textBox1";
      // 
      // txtUser4
      // 
      this.txtUser4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser4.Location = new System.Drawing.Point(176, 136);
      this.txtUser4.Name = "txtUser4";
      this.txtUser4.Size = new System.Drawing.Size(399, 20);
      this.txtUser4.TabIndex = 14;
      this.txtUser4.Text = "textBox1";
      // 
      // txtUser5
      // 
      this.txtUser5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser5.Location = new System.Drawing.Point(176, 160);
      this.txtUser5.Name = "txtUser5";
      this.txtUser5.Size = new System.Drawing.Size(399, 20);
      this.txtUser5.TabIndex = 15;
      this.txtUser5.Text = "textBox1";
      // 
      // txtUser10
      // 
      this.txtUser10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser10.Location = new System.Drawing.Point(176, 280);
      this.txtUser10.Name = "txtUser10";
      this.txtUser10.Size = new System.Drawing.Size(399, 20);
      this.txtUser10.TabIndex = 20;
      this.txtUser10.Text = "textBox1";
      // 
      // txtUser9
      // 
      this.txtUser9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser9.Location = new System.Drawing.Point(176, 256);
      this.txtUser9.Name = "txtUser9";
      this.txtUser9.Size = new System.Drawing.Size(399, 20);
      this.txtUser9.TabIndex = 19;
      this.txtUser9.Text = "textBox1";
      // 
      // txtUser8
      // 
      this.txtUser8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser8.Location = new System.Drawing.Point(176, 232);
      this.txtUser8.Name = "txtUser8";
      this.txtUser8.Size = new System.Drawing.Size(399, 20);
      this.txtUser8.TabIndex = 18;
      this.txtUser8.Text = "textBox1";
      // 
      // txtUser7
      // 
      this.txtUser7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser7.Location = new System.Drawing.Point(176, 208);
      this.txtUser7.Name = "txtUser7";
      this.txtUser7.Size = new System.Drawing.Size(399, 20);
      this.txtUser7.TabIndex = 17;
      this.txtUser7.Text = "textBox8";
      // 
      // txtUser6
      // 
      this.txtUser6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUser6.Location = new System.Drawing.Point(176, 184);
      this.txtUser6.Name = "txtUser6";
      this.txtUser6.Size = new System.Drawing.Size(399, 20);
      this.txtUser6.TabIndex = 16;
      this.txtUser6.Text = "textBox1";
      // 
      // btnPomenovatHodnoty
      // 
      this.btnPomenovatHodnoty.Location = new System.Drawing.Point(32, 320);
      this.btnPomenovatHodnoty.Name = "btnPomenovatHodnoty";
      this.btnPomenovatHodnoty.Size = new System.Drawing.Size(200, 23);
      this.btnPomenovatHodnoty.TabIndex = 21;
      this.btnPomenovatHodnoty.Text = "Pomenovať jednotlivé polia";
      this.btnPomenovatHodnoty.Click += new System.EventHandler(this.btnPomenovatHodnoty_Click);
      // 
      // controlTabUser
      // 
      this.Controls.Add(this.btnPomenovatHodnoty);
      this.Controls.Add(this.txtUser10);
      this.Controls.Add(this.txtUser9);
      this.Controls.Add(this.txtUser8);
      this.Controls.Add(this.txtUser7);
      this.Controls.Add(this.txtUser6);
      this.Controls.Add(this.txtUser5);
      this.Controls.Add(this.txtUser4);
      this.Controls.Add(this.txtUser3);
      this.Controls.Add(this.txtUser2);
      this.Controls.Add(this.txtUser1);
      this.Controls.Add(this.label_u10);
      this.Controls.Add(this.label_u9);
      this.Controls.Add(this.label_u8);
      this.Controls.Add(this.label_u7);
      this.Controls.Add(this.label_u6);
      this.Controls.Add(this.label_u5);
      this.Controls.Add(this.label_u4);
      this.Controls.Add(this.label_u3);
      this.Controls.Add(this.label_u2);
      this.Controls.Add(this.label_u1);
      this.Controls.Add(this.label1);
      this.Name = "controlTabUser";
      this.Size = new System.Drawing.Size(587, 368);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private void SetUserBindings()
    {
      if (m_bindingsSet)
        return;
      // The extra row is prepared first because the BindText calls below bind to
      // m_DataRowStudentExtra.
      m_frmStudent.PrepareStudentExtraRow();
      for(int i =0 ; i < txtUsers.Length; i++)
      {
        // For i = 0, txtUser1 is bound to column "p_user1".
        m_frmStudent.BindText(txtUsers[i], m_frmStudent.m_DataRowStudentExtra, "p_user" + (i + 1), "StudentExtra");
      }
      m_bindingsSet = true;
    }

    public void  ClearUserBindings()
    {
      for(int i =0 ; i < txtUsers.Length; i++)
      {
        txtUsers[i].DataBindings.Clear();
      }
      // Resetting the flag makes the next ShowTabUser bind again.
      m_bindingsSet = false;
    }

    public void ShowTabUser()
    {
      if (!m_bindingsSet)
        SetUserBindings();
    }


    private void updateNames()
    {
      // The loop counts from 1, so i = 3 asks for column name 3 and writes to labels[2].
      for (int i = 1; i <= labels.Length;i++)
      {
        string aTxt = m_Form.m_DataManag.GetUserColumnName("StudentExtra", i);
        // If no name is set, the label falls back to a numbered caption such as "Položka č.3:".
        if (aTxt == "")
          aTxt = "Položka č." + i + ":";
        else
          aTxt += ":";
        labels[i - 1].Text = aTxt;
      }
    }

    private void btnPomenovatHodnoty_Click(object sender, System.EventArgs e)
    {
      // In read-only mode the button does nothing.
      if (m_frmStudent.m_bReadOnly)
        return;

      frmNameUserCols frm = new frmNameUserCols(m_Form, "StudentExtra");
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        updateNames();
      }
      // The dialog is disposed whatever it returned.
      frm.Dispose();
    }

  }
}

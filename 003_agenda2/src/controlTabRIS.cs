/*
 * A tab-page user control of the frmUcitel dialog that shows and edits one UcitelRIS row for the
 * dialog's record, keyed by the UcitelID of m_DataRow. It has a percentage text box and four
 * combos filled from code lists. ShowTab loads the data on first display through SetBindings,
 * which looks the row up only if the dialog has none cached in m_DataRowUcitelRIS.
 * ValidateControlsEx writes the edits back into that shared row and creates it through
 * PripravRiadokUcitelRIS only when there is a value to store. ClearBindings drops the cached row
 * so the next ShowTab reloads everything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MainTools;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace agenda2
{
  public class controlTabRIS : UserControl
  {
    /// <summary>
    /// Taken from the dialog; supplies the data manager and the dataset that holds the UcitelRIS
    /// table.
    /// </summary>
    MainForm m_Form;
    frmUcitel m_frmUcitel;
    /// <summary>
    /// True once SetBindings has finished; ClearBindings sets it back to false, so the next ShowTab
    /// reloads the tab.
    /// </summary>
    bool m_bindingsSet;

    GroupPanel groupSpecifickeVlastnosti;
    TextBoxX editPercentualnyPokles;
    LabelX labelPercentualnyPokles;
    LabelX labelIKTKompetencie;
    ComboBoxEx comboIKTKompetencie;
    ComboBoxEx comboKZAM;
    LabelX labelKZAM;
    ComboBoxEx comboISCO;
    LabelX labelISCO;
    ComboBoxEx comboOblastPosobnosti;
    LabelX labelOblastPosobnosti;

    // Required designer variable.
    private System.ComponentModel.Container components = null;

    public controlTabRIS( frmUcitel aAgendaDialog )
    {
      m_frmUcitel = aAgendaDialog;
      // form the agendaDialog obtain the owner MainForm
      m_Form = m_frmUcitel.m_Form;
      InitializeComponent();

      // Sizes the control to the client area of the first tab page of the first TabControl found
      // on the dialog, and anchors it on all sides so it follows resizing. If the dialog has no
      // TabControl, the designer size of 720x400 stays.
      foreach ( Control ctrl in aAgendaDialog.Controls )
      {
        if ( ctrl is System.Windows.Forms.TabControl )
        {
          Size = ( ctrl as System.Windows.Forms.TabControl ).TabPages[ 0 ].ClientSize;
          Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
          break;
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        // Also clears the row cached on the dialog.
        ClearBindings();

        if ( components != null )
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
      this.groupSpecifickeVlastnosti = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.comboKZAM = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.labelKZAM = new DevComponents.DotNetBar.LabelX();
      this.comboISCO = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.labelISCO = new DevComponents.DotNetBar.LabelX();
      this.comboIKTKompetencie = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.labelIKTKompetencie = new DevComponents.DotNetBar.LabelX();
      this.labelPercentualnyPokles = new DevComponents.DotNetBar.LabelX();
      this.editPercentualnyPokles = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.comboOblastPosobnosti = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.labelOblastPosobnosti = new DevComponents.DotNetBar.LabelX();
      this.groupSpecifickeVlastnosti.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupSpecifickeVlastnosti
      // 
      this.groupSpecifickeVlastnosti.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.groupSpecifickeVlastnosti.CanvasColor = System.Drawing.SystemColors.Control;
      this.groupSpecifickeVlastnosti.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.groupSpecifickeVlastnosti.Controls.Add( this.comboOblastPosobnosti );
      this.groupSpecifickeVlastnosti.Controls.Add( this.labelOblastPosobnosti );
      this.groupSpecifickeVlastnosti.Controls.Add( this.comboKZAM );
      this.groupSpecifickeVlastnosti.Controls.Add( this.labelKZAM );
      this.groupSpecifickeVlastnosti.Controls.Add( this.comboISCO );
      this.groupSpecifickeVlastnosti.Controls.Add( this.labelISCO );
      this.groupSpecifickeVlastnosti.Controls.Add( this.comboIKTKompetencie );
      this.groupSpecifickeVlastnosti.Controls.Add( this.labelIKTKompetencie );
      this.groupSpecifickeVlastnosti.Controls.Add( this.labelPercentualnyPokles );
      this.groupSpecifickeVlastnosti.Controls.Add( this.editPercentualnyPokles );
      this.groupSpecifickeVlastnosti.Location = new System.Drawing.Point( 3, 3 );
      this.groupSpecifickeVlastnosti.Name = "groupSpecifickeVlastnosti";
      this.groupSpecifickeVlastnosti.Size = new System.Drawing.Size( 714, 182 );
      this.groupSpecifickeVlastnosti.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.groupSpecifickeVlastnosti.Style.BackColorGradientAngle = 90;
      this.groupSpecifickeVlastnosti.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.groupSpecifickeVlastnosti.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupSpecifickeVlastnosti.Style.BorderBottomWidth = 1;
      this.groupSpecifickeVlastnosti.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.groupSpecifickeVlastnosti.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupSpecifickeVlastnosti.Style.BorderLeftWidth = 1;
      this.groupSpecifickeVlastnosti.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupSpecifickeVlastnosti.Style.BorderRightWidth = 1;
      this.groupSpecifickeVlastnosti.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupSpecifickeVlastnosti.Style.BorderTopWidth = 1;
      this.groupSpecifickeVlastnosti.Style.CornerDiameter = 4;
      this.groupSpecifickeVlastnosti.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
      this.groupSpecifickeVlastnosti.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.groupSpecifickeVlastnosti.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.groupSpecifickeVlastnosti.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.groupSpecifickeVlastnosti.TabIndex = 0;
      this.groupSpecifickeVlastnosti.Text = "Špecifické údaje zamestnanca";
      // 
      // comboKZAM
      // 
      this.comboKZAM.DisplayMember = "Text";
      this.comboKZAM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboKZAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboKZAM.FormattingEnabled = true;
      this.comboKZAM.ItemHeight = 14;
      this.comboKZAM.Location = new System.Drawing.Point( 352, 99 );
      this.comboKZAM.Name = "comboKZAM";
      this.comboKZAM.Size = new System.Drawing.Size( 306, 20 );
      this.comboKZAM.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.comboKZAM.TabIndex = 1005;
      this.comboKZAM.KeyDown += new System.Windows.Forms.KeyEventHandler( combo_KeyDown );
      // 
      // labelKZAM
      // 
      this.labelKZAM.BackColor = System.Drawing.Color.Transparent;
      // 
      // 
      // 
      this.labelKZAM.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelKZAM.Location = new System.Drawing.Point( 11, 96 );
      this.labelKZAM.Name = "labelKZAM";
      this.labelKZAM.Size = new System.Drawing.Size( 335, 23 );
      this.labelKZAM.TabIndex = 1004;
      this.labelKZAM.Text = "KZAM:";
      // 
      // comboISCO
      // 
      this.comboISCO.DisplayMember = "Text";
      this.comboISCO.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboISCO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboISCO.FormattingEnabled = true;
      this.comboISCO.ItemHeight = 14;
      this.comboISCO.Location = new System.Drawing.Point( 352, 73 );
      this.comboISCO.Name = "comboISCO";
      this.comboISCO.Size = new System.Drawing.Size( 306, 20 );
      this.comboISCO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.comboISCO.TabIndex = 1003;
      this.comboISCO.KeyDown += new System.Windows.Forms.KeyEventHandler( combo_KeyDown );
      // 
      // labelISCO
      // 
      this.labelISCO.BackColor = System.Drawing.Color.Transparent;
      // 
      // 
      // 
      this.labelISCO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelISCO.Location = new System.Drawing.Point( 11, 70 );
      this.labelISCO.Name = "labelISCO";
      this.labelISCO.Size = new System.Drawing.Size( 335, 23 );
      this.labelISCO.TabIndex = 1002;
      this.labelISCO.Text = "ISCO:";
      // 
      // comboIKTKompetencie
      // 
      this.comboIKTKompetencie.DisplayMember = "Text";
      this.comboIKTKompetencie.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboIKTKompetencie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboIKTKompetencie.FormattingEnabled = true;
      this.comboIKTKompetencie.ItemHeight = 14;
      this.comboIKTKompetencie.Location = new System.Drawing.Point( 352, 47 );
      this.comboIKTKompetencie.Name = "comboIKTKompetencie";
      this.comboIKTKompetencie.Size = new System.Drawing.Size( 158, 20 );
      this.comboIKTKompetencie.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.comboIKTKompetencie.TabIndex = 1001;
      this.comboIKTKompetencie.KeyDown += new System.Windows.Forms.KeyEventHandler( combo_KeyDown );
      // 
      // labelIKTKompetencie
      // 
      this.labelIKTKompetencie.BackColor = System.Drawing.Color.Transparent;
      // 
      // 
      // 
      this.labelIKTKompetencie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelIKTKompetencie.Location = new System.Drawing.Point( 11, 44 );
      this.labelIKTKompetencie.Name = "labelIKTKompetencie";
      this.labelIKTKompetencie.Size = new System.Drawing.Size( 335, 23 );
      this.labelIKTKompetencie.TabIndex = 2;
      this.labelIKTKompetencie.Text = "IKT kompetencie zamestnanca:";
      // 
      // labelPercentualnyPokles
      // 
      this.labelPercentualnyPokles.BackColor = System.Drawing.Color.Transparent;
      // 
      // 
      // 
      this.labelPercentualnyPokles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelPercentualnyPokles.Location = new System.Drawing.Point( 11, 19 );
      this.labelPercentualnyPokles.Name = "labelPercentualnyPokles";
      this.labelPercentualnyPokles.Size = new System.Drawing.Size( 335, 23 );
      this.labelPercentualnyPokles.TabIndex = 1;
      this.labelPercentualnyPokles.Text = "Percentuálny pokles schopnosti vykonávať zárobkovú činnosť:";
      // 
      // editPercentualnyPokles
      // 
      // 
      // 
      // 
      this.editPercentualnyPokles.Border.Class = "TextBoxBorder";
      this.editPercentualnyPokles.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.editPercentualnyPokles.Location = new System.Drawing.Point( 352, 21 );
      this.editPercentualnyPokles.Name = "editPercentualnyPokles";
      this.editPercentualnyPokles.Size = new System.Drawing.Size( 84, 20 );
      this.editPercentualnyPokles.TabIndex = 0;
      // 
      // comboOblastPosobnosti
      // 
      this.comboOblastPosobnosti.DisplayMember = "Text";
      this.comboOblastPosobnosti.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboOblastPosobnosti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboOblastPosobnosti.FormattingEnabled = true;
      this.comboOblastPosobnosti.ItemHeight = 14;
      this.comboOblastPosobnosti.Location = new System.Drawing.Point( 352, 125 );
      this.comboOblastPosobnosti.Name = "comboOblastPosobnosti";
      this.comboOblastPosobnosti.Size = new System.Drawing.Size( 306, 20 );
      this.comboOblastPosobnosti.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.comboOblastPosobnosti.TabIndex = 1007;
      this.comboOblastPosobnosti.KeyDown += new System.Windows.Forms.KeyEventHandler( combo_KeyDown );
      // 
      // labelOblastPosobnosti
      // 
      this.labelOblastPosobnosti.BackColor = System.Drawing.Color.Transparent;
      // 
      // 
      // 
      this.labelOblastPosobnosti.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelOblastPosobnosti.Location = new System.Drawing.Point( 11, 122 );
      this.labelOblastPosobnosti.Name = "labelOblastPosobnosti";
      this.labelOblastPosobnosti.Size = new System.Drawing.Size( 335, 23 );
      this.labelOblastPosobnosti.TabIndex = 1006;
      this.labelOblastPosobnosti.Text = "Oblasť pôsobnosti:";
      // 
      // controlTabRIS
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add( this.groupSpecifickeVlastnosti );
      this.Name = "controlTabRIS";
      this.Size = new System.Drawing.Size( 720, 400 );
      this.groupSpecifickeVlastnosti.ResumeLayout( false );
      this.ResumeLayout( false );

    }
    #endregion


    #region Data binding
    void SetBindings()
    {
      // ak su bindings uz setovane, nastava error InvalidOperationException
      if ( m_bindingsSet )
      {
        return;
      }

      // A direct cast, so it throws if UcitelID is DBNull or not an int.
      int id = (int)m_frmUcitel.m_DataRow[ "UcitelID" ];

      // nacitame zaznam UcitelRIS
      if ( m_frmUcitel.m_DataRowUcitelRIS == null )
      {
        // FindByUcitelID returns null when the table has no row for this id. Then r stays null and
        // every field is shown empty.
        m_Form.m_DataManag.FillSimple( "UcitelRIS" );
        m_frmUcitel.m_DataRowUcitelRIS = m_Form.GetDataSet().UcitelRIS.FindByUcitelID( id );
      }
      MainDataSet.UcitelRISRow r = m_frmUcitel.m_DataRowUcitelRIS;

      // percento pokles
      editPercentualnyPokles.Text = ( r == null || r.Isp_percent_poklesNull() ) ? "" : r.p_percent_pokles.ToString();

      // cmboboxy
      List<FCItem> list = FilterCombo.LoadDataCiselnik( "iktkompetencie" );
      // If the list is null the combo stays empty, and ValidateCombo later skips it because it has
      // no items.
      if ( list != null )
      {
        m_Form.m_DataManag.FillComboFCItems( comboIKTKompetencie, list );
        if ( r != null && !r.Isp_ikt_kompetencieNull() )
        {
          DataManag.ComboSelectValue( comboIKTKompetencie, r.p_ikt_kompetencie );
        }
      }

      list = FilterCombo.LoadDataCiselnik( "isco" );
      if ( list != null )
      {
        m_Form.m_DataManag.FillComboFCItems( comboISCO, list );
        DataManag.ComboFixDropDownWidth( comboISCO );
        if ( r != null && !r.Isp_iscoNull() )
        {
          DataManag.ComboSelectValue( comboISCO, r.p_isco );
        }
      }

      list = FilterCombo.LoadDataCiselnik( "kzam" );
      if ( list != null )
      {
        m_Form.m_DataManag.FillComboFCItems( comboKZAM, list );
        DataManag.ComboFixDropDownWidth( comboKZAM );
        if ( r != null && !r.Isp_kzamNull() )
        {
          DataManag.ComboSelectValue( comboKZAM, r.p_kzam );
        }
      }

      list = FilterCombo.LoadDataCiselnik( "oblast_posobnosti" );
      if ( list != null )
      {
        m_Form.m_DataManag.FillComboFCItems( comboOblastPosobnosti, list );
        DataManag.ComboFixDropDownWidth( comboOblastPosobnosti );
        if ( r != null && !r.Isp_oblast_posobnostiNull() )
        {
          DataManag.ComboSelectValue( comboOblastPosobnosti, r.p_oblast_posobnosti );
        }
      }

      // Set only after every field is filled. If an exception is thrown earlier, the flag stays
      // false and the next ShowTab tries again.
      m_bindingsSet = true;
    }

    public void ClearBindings()
    {
      // musi sa zistovat znovy, lebo mohlo doslo k zmene v Ucitel
      m_frmUcitel.m_DataRowUcitelRIS = null;

      m_bindingsSet = false;
    }
    #endregion


    #region Validacia udajov + save
    /// <summary>
    /// Returns false only when the percentage is invalid. In that case none of the combos have been
    /// written yet.
    /// </summary>
    public bool ValidateControlsEx()
    {
      int UcitelID = (int)m_frmUcitel.m_DataRow[ "UcitelID" ];
      MainDataSet.UcitelRISRow urr = m_frmUcitel.m_DataRowUcitelRIS;

      // % pokles
      if ( editPercentualnyPokles.Text.Trim() == "" )
      {
        if ( urr != null )
        {
          if ( !urr.Isp_percent_poklesNull() )
          {
            urr.Setp_percent_poklesNull();
          }
        }
      }
      else
      {
        // Any negative result is rejected, including -1, which is passed as the second argument.
        // No upper limit is checked, so 150 is accepted.
        int percent = Tools.StrToInt( editPercentualnyPokles.Text, -1 );
        if ( percent < 0 )
        {
          evberaMessageBox.Show( m_frmUcitel, "Očakáva sa číselná hodnota.", "Zelvo Agenda - Chybové hlásenie", MessageBoxIcon.Exclamation );
          editPercentualnyPokles.Focus();
          return false;
        }

        if ( urr == null )
        {
          // A row is created only when a value must be stored. Blank input with no existing row
          // leaves no row at all.
          urr = m_frmUcitel.m_DataRowUcitelRIS = m_Form.m_DataManag.PripravRiadokUcitelRIS( UcitelID );
        }
        urr.p_percent_pokles = percent;
      }

      // combos
      ValidateCombo( comboIKTKompetencie, "p_ikt_kompetencie", UcitelID, ref urr );
      ValidateCombo( comboISCO, "p_isco", UcitelID, ref urr );
      ValidateCombo( comboKZAM, "p_kzam", UcitelID, ref urr );
      ValidateCombo( comboOblastPosobnosti, "p_oblast_posobnosti", UcitelID, ref urr );

      return true;
    }

    void ValidateCombo( ComboBoxEx combo, string stlpec, int UcitelID, ref MainDataSet.UcitelRISRow urr )
    {
      // A combo with no items is skipped and its column keeps whatever value it had.
      if ( combo.Items.Count > 0 )
      {
        string id = null;
        if ( combo.SelectedIndex >= 0 )
        {
          id = ( (FCItem)combo.SelectedItem ).ID;
        }

        if ( string.IsNullOrEmpty( id ) )
        {
          // combo je prazdny (bez vyberu)
          if ( urr != null && urr[ stlpec ] != DBNull.Value )
          {
            // Writes only when the column currently holds a value.
            urr[ stlpec ] = DBNull.Value;
          }
        }
        else
        {
          // v comboboxe je nejaka hodnota
          int val = Tools.StrToInt( id, 0 );

          if ( urr == null )
          {
            urr = m_frmUcitel.m_DataRowUcitelRIS = m_Form.m_DataManag.PripravRiadokUcitelRIS( UcitelID );
          }

          urr[ stlpec ] = val;
        }
      }
    }
    #endregion


    #region Eventy
    /// <summary>
    /// Calls SetBindings only while m_bindingsSet is false, so repeated calls do nothing until
    /// ClearBindings runs.
    /// </summary>
    public void ShowTab()
    {
      // setovanie binding sa zisti pri kliknuti na tab-page
      if ( !m_bindingsSet )
      {
        SetBindings();
      }
    }

    private void combo_KeyDown( object sender, KeyEventArgs e )
    {
      // Delete clears the selection. ValidateCombo then sees no ID and stores DBNull, and Handled
      // stops the key from being processed further.
      if ( e.KeyCode == Keys.Delete )
      {
        ComboBox combo = (ComboBox)sender;
        combo.SelectedIndex = -1;
        combo.SelectedItem = null;
        e.Handled = true;
      }
    }
    #endregion
  }
}

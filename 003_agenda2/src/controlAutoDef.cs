/*
 * Builds a form at run time from a list of ColumnDef entries. Each AddControl call picks an editor
 * by the column's format, stacks it with an optional caption down a scrolling panel, and records
 * it in m_controls. SetDataRow copies a DataRow's values into those editors, and
 * ValidateControlsEx reads them back, checking numbers and, when asked, writing into the same row.
 * The Resize handler re-stacks the list top to bottom and shares spare panel height among entries
 * flagged resizable. Init must come before AddControl, because combos and nested controls read the
 * MainForm, and SetDataRow must come before a saving validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainTools;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
  public class controlAutoDef : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    PanelEx panel;
    MainForm m_Form;
    /// <summary>
    /// Top coordinate for the next control added; AddControl advances it by the control's height
    /// plus medzera, and Resize rebuilds it starting from medzera.
    /// </summary>
    private int yPos;
    private int medzera = 8;
    private int labelWidth = 150;

    /// <summary>
    /// Pairs a column definition with its editor and optional caption so that loading, saving and
    /// re-layout can all walk one list.
    /// </summary>
    public class ADControl
    {
      public ColumnDef m_cd;
      public Control m_ctrl;
      public Control m_label;
      public bool m_resizable;
      private int m_minimumHeight = 0;
      public ADControl(ColumnDef cd, Control ctrl, Control label, bool resizable)
      {
        this.m_cd = cd;
        this.m_ctrl = ctrl;
        this.m_label = label;
        this.m_resizable = resizable;
      }
      /// <summary>
      /// Height the layout treats as the floor: an explicit value above zero wins, then the
      /// control's MinimumSize height, then its current height.
      /// </summary>
      public int MinimumHeight
      {
        get
        {
          if(m_minimumHeight > 0)
          {
            return m_minimumHeight;
          }
          Size s = m_ctrl.MinimumSize;
          if(s.Height > 0)
          {
            return m_ctrl.MinimumSize.Height;
          }
          return m_ctrl.Height;
        }
        set
        {
          m_minimumHeight = value;
        }
      }
    }

    /// <summary>
    /// Kept in the order controls were added, which is also their top-to-bottom order on the panel.
    /// </summary>
    List<ADControl> m_controls;


		public controlAutoDef()
		{
      InitializeComponent();
      yPos = medzera;
      m_controls = new List<ADControl>();
    }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        AgendaDialog.DisposeControls(this.Controls);
      }
      if( disposing && (components != null) )
      {
        components.Dispose();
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
      this.panel = new DevComponents.DotNetBar.PanelEx();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.AutoScroll = true;
      this.panel.CanvasColor = System.Drawing.SystemColors.Control;
      this.panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel.Location = new System.Drawing.Point(0, 0);
      this.panel.Name = "panel";
      this.panel.Size = new System.Drawing.Size(370, 170);
      this.panel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panel.Style.GradientAngle = 90;
      this.panel.TabIndex = 0;
      // 
      // controlAutoDef
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel);
      this.Name = "controlAutoDef";
      this.Size = new System.Drawing.Size(370, 170);
      this.Resize += new System.EventHandler(this.controlAutoDef_Resize);
      this.ResumeLayout(false);

    }
    #endregion

    public void Init(MainForm aForm)
    {
      this.m_Form = aForm;
    }

    DataRow m_dr;
    /// <summary>
    /// Columns the row's table lacks are skipped, leaving their editors unchanged. A null or DBNull
    /// value clears a combo or date, while text boxes receive the value's ToString, which is empty
    /// for DBNull.
    /// </summary>
    public void SetDataRow(DataRow dr)
    {
      m_dr = dr;
      ColumnDef cd;
      object val;
      for(int i = 0; i < m_controls.Count; i++)
      {
        ADControl adc = m_controls[i];
        cd = adc.m_cd;
        if(dr.Table.Columns.Contains(cd.Stlpec))
        {
          val = dr[cd.Stlpec];
          if(DataDef.IsFormatCombo(cd.Format))
          {
            if(val == null || val == System.DBNull.Value)
            {
              ((MultiColumnCombo)adc.m_ctrl).SelectedIndex = -1;
            }
            else
            {
              ((MultiColumnCombo)adc.m_ctrl).Value = val;
            }
          }
          else if(DataDef.IsFormatString(cd.Format))
          {
            ((TextBoxX)adc.m_ctrl).Text = val.ToString();
          }
          else if(DataDef.IsFormatNumber(cd.Format))
          {
            ((TextBoxX)adc.m_ctrl).Text = val.ToString();
          }
          else if(DataDef.IsFormatDatum(cd.Format))
          {
            if(val == null || val == System.DBNull.Value)
            {
              ((Janus.Windows.CalendarCombo.CalendarCombo)adc.m_ctrl).IsNullDate = true;
            }
            else
            {
              ((Janus.Windows.CalendarCombo.CalendarCombo)adc.m_ctrl).Value = (DateTime)val;
            }
          }
        }
      }
    }

    public void AddControl(ColumnDef cd)
    {
      Control ctrl = null;
      bool bShowLabel = true;
      bool bResizable = false;
      bool bCustomControl = false;
      // The combo's lookup table is filled into the main form's data set before items are loaded.
      // Its width is raised to at least the first column width, and a width of 200 or more makes
      // the combo stretch across the panel.
      if(DataDef.IsFormatCombo(cd.Format))
      {
        ComboDef comboDef = DataDef.GetComboDef(cd.Format);
        if(comboDef != null)
        {
          TableColumnDef tcd = DataDef.GetTableColumnDef(comboDef.m_Table);
          tcd.FillDataSetCiselnik(this.m_Form.GetDataSet());
          MultiColumnCombo mcc = new MultiColumnCombo();
          ctrl = mcc;
          m_Form.m_DataManag.FillCombo(cd.Stlpec, cd.Format, mcc);
          int w = comboDef.m_ColW[0];
          if(mcc.Width < w)
          {
            mcc.Width = w;
          }
          if(mcc.Width >= 200)
          {
            bResizable = true;
          }
        }
      }
      else if(DataDef.IsFormatDatum(cd.Format))
      {
        Janus.Windows.CalendarCombo.CalendarCombo dte = new Janus.Windows.CalendarCombo.CalendarCombo();
        dte.TodayButtonText = "Dnes";
        if(DataDef.IsFormatDatumBezCasu(cd.Format))
        {
          dte.Width = 120;
        }
        ctrl = dte;
      }
      else if(DataDef.IsFormatNumber(cd.Format) || DataDef.IsFormatString(cd.Format))
      {
        TextBoxX txt = new TextBoxX();
        txt.Border.Class = "TextBoxBorder";
        txt.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // Only number boxes stretch horizontally; string boxes keep their default width.
        if(DataDef.IsFormatNumber(cd.Format))
        {
          bResizable = true;
        }
        ctrl = txt;
      }
      else
      {
        // Any other format is looked up as a table name. A table flagged AutomatickaTabulka is
        // edited by a nested controlAutoDefMulti, which shows no caption. Otherwise ctrl stays
        // null and the column gets no control at all.
        TableColumnDef tcd = DataDef.GetTableColumnDef(cd.Format);
        if(tcd != null && tcd.AutomatickaTabulka)
        {
          //Specialny Custom Control
          controlAutoDefMulti adMulti = new controlAutoDefMulti();
          adMulti.Init(m_Form, tcd, cd);
          ctrl = adMulti;
          bShowLabel = false;
          bResizable = true;
          bCustomControl = true;          
        }
      }

      if(ctrl != null)
      {
        //Done reading, now drawing...
        int x = medzera;
        LabelX label = null;
        if(bShowLabel)
        {
          label = new LabelX();
          label.Name = "label" + cd.Stlpec;
          label.Text = cd.Caption + ":";
          label.Left = medzera;
          label.Top = this.yPos;
          label.Width = labelWidth;
          label.Height = ctrl.Height;
          label.TextAlignment = StringAlignment.Near;
          label.TextLineAlignment = StringAlignment.Center;
          panel.Controls.Add(label);
          label.Visible = true;
          label.BringToFront();
          x = label.Right + medzera;
        }
        ctrl.Name = "ctrl" + cd.Stlpec;
        ctrl.Left = x;
        ctrl.Top = this.yPos;
        this.yPos += ctrl.Height + medzera;
        if(bResizable)
        {
          // Fills the rest of the row: with labelWidth 150 and medzera 8, a client width of 370
          // gives 370 − 2·8 − (150 + 8) = 196.
          ctrl.Width = this.panel.ClientSize.Width - 2 * medzera - ((label == null) ? 0 : (label.Width + medzera));
          ctrl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        }
        panel.Controls.Add(ctrl);
        ctrl.Visible = true;
        ctrl.BringToFront();
        // The resizable flag stored here is bCustomControl, so only nested controls grow
        // vertically in the resize handler; bResizable affects width alone.
        ADControl adc = new ADControl(cd, ctrl, label, bCustomControl);
        // Pins the layout floor to the height at creation. Otherwise MinimumHeight would fall back
        // to the current height, which includes growth from the previous resize, and each resize
        // would add to it again.
        if(ctrl.MinimumSize.Height == 0)
        {
          adc.MinimumHeight = ctrl.Height;
        }
        m_controls.Add(adc);
      }
    }

    /// <summary>
    /// With ajSave false it only checks that number boxes parse; with true it also writes every
    /// editor's value into the row given to SetDataRow. Controls are matched by type, so a nested
    /// controlAutoDefMulti is neither checked nor saved here.
    /// </summary>
    public bool ValidateControlsEx(bool ajSave)
    {
      for(int i = 0; i < m_controls.Count; i++)
      {
        ADControl adc = m_controls[i];
        ColumnDef cd = adc.m_cd;
        //Combo
        if(adc.m_ctrl is MultiColumnCombo)
        {
          object val = ((MultiColumnCombo)adc.m_ctrl).Value;
          if(ajSave)
          {
            m_dr[cd.Stlpec] = (val == null) ? (object)System.DBNull.Value : val;
          }
        }
        else if(adc.m_ctrl is TextBoxX)
        {
          string sVal = ((TextBoxX)adc.m_ctrl).Text;
          if(DataDef.IsFormatString(cd.Format))
          {
            if(ajSave)
            {
              m_dr[cd.Stlpec] = sVal;
            }
          }
          else if(DataDef.IsFormatNumber(cd.Format))
          {
            // Blank or whitespace-only number text is stored as DBNull rather than rejected.
            if(sVal.Trim() == "")
            {
              if(ajSave)
              {
                m_dr[cd.Stlpec] = System.DBNull.Value;
              }
            }
            else
            {
              // Any result equal to the -12345 passed in counts as not numeric: the user is told,
              // the box is focused and the loop stops, so later controls are neither checked nor
              // written.
              int val = Tools.StrToInt(sVal, -12345);
              if(val == -12345)
              {
                evberaMessageBox.Show(this, "Zadajte prosím číselnú hodnotu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
                adc.m_ctrl.Focus();
                return false;
              }
              if(ajSave)
              {
                m_dr[cd.Stlpec] = val;
              }
            }
          }
        }
        else if(adc.m_ctrl is Janus.Windows.CalendarCombo.CalendarCombo)
        {
          Janus.Windows.CalendarCombo.CalendarCombo dte = (Janus.Windows.CalendarCombo.CalendarCombo)adc.m_ctrl;
          if(ajSave)
          {
            m_dr[cd.Stlpec] = dte.IsNullDate ? (object)System.DBNull.Value : (object)dte.Value;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Example: minimum heights 20, 20 and 40, with only the last resizable, give 20 + 8 + 20 + 8 +
    /// 40 + 16 = 112. A panel height of 200 then adds (200 − 112) / 1 = 88, so that control becomes
    /// 128 high. Integer division drops any remainder, and a panel shorter than required adds
    /// nothing rather than shrinking.
    /// </summary>
    private void controlAutoDef_Resize(object sender, System.EventArgs e)
    {
      int nHeight = this.panel.ClientSize.Height;
      int reqHeight = 0;
      int nResizable = 0;
      int i;
      //1) find required height
      for(i = 0; i < m_controls.Count; i++)
      {
        ADControl adc = m_controls[i];
        if(i > 0) reqHeight += medzera;
        reqHeight += adc.MinimumHeight;
        if(adc.m_resizable)
        {
          nResizable++;
        }
      }
      reqHeight += 2 * medzera; //medzery
      //2) find, what we have to add/subtract for resizable ones
      int addForResizable = 0;
      if(nResizable > 0 && nHeight > reqHeight)
      {
        addForResizable = (nHeight - reqHeight) / nResizable;
      }

      //3) Do resize
      this.yPos = medzera;
      for(i = 0; i < m_controls.Count; i++)
      {
        ADControl adc = m_controls[i];
        adc.m_ctrl.Top = yPos;
        if(adc.m_resizable)
        {
          // Height is set from the floor each time, not added to the current height, so repeated
          // resizes don't accumulate.
          adc.m_ctrl.Height = adc.MinimumHeight + addForResizable;          
        }
        if(adc.m_label != null)
        {
          adc.m_label.Top = yPos;
        }
        yPos += adc.m_ctrl.Height;
        yPos += medzera;
      }
    }
  }
}

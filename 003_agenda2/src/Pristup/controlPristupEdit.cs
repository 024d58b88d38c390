/*
 * Edits one person's weekly access rights per terminal as a 7×24 grid of clickable hour cells,
 * where red means denied and light green means allowed. StartEditPristup sets the person, fills
 * the terminal combo on the first call and loads the selected terminal's profile. Each loaded
 * profile is kept in m_PristupTerminalOld, and a clone of it in m_PristupTerminalNew, both keyed
 * by the combo item. Switching terminals, EndEditPristup and IsPristupChanged first write the grid
 * back into the New table; the last two then compare New against Old per terminal. The copy
 * buttons push the edited profile to other teachers or to the students of chosen classes, or pull
 * one teacher's stored profile into the grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainTools;

namespace agenda2.Pristup
{
	public class controlPristupEdit : System.Windows.Forms.UserControl
	{
    /// <summary>
    /// Set by the form constructor or by StartEditPristup; the parameterless constructor leaves it
    /// null until StartEditPristup runs.
    /// </summary>
    private MainForm m_Form=null;
    /// <summary>
    /// The 168 hour cells in day-major order, so index = day*24+hour (Tuesday 08:00 is 1*24+8 =
    /// 32); this index is the hour value passed to PristupProfil.
    /// </summary>
    protected ArrayList m_ListLabels=null;

    /// <summary>
    /// Baseline profiles as loaded, keyed by terminal ComboItem; a key exists only for terminals
    /// shown since the last StartEditPristup.
    /// </summary>
    protected Hashtable m_PristupTerminalOld=null;
    /// <summary>
    /// Edited profiles, one per key in the Old table; the shown terminal's entry lags the grid
    /// until it is flushed.
    /// </summary>
    protected Hashtable m_PristupTerminalNew=null;

    protected ComboItem m_SelTerminal=null;

  	/// <summary>
  	/// The cell BackColor is the only record of each hour's state, so every read of the grid
  	/// compares against these two colors.
  	/// </summary>
  	protected Color COLOR_DISABLE=Color.Red;
  	protected Color COLOR_ENABLE=Color.LightGreen;

    protected int m_Osoba_Id;

    /// <summary>
    /// The combo is filled only on the first StartEditPristup; later calls reuse its items and its
    /// selection.
    /// </summary>
    protected bool m_IsFirst=true;

    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.ComboBox cmdDevices;
    private System.Windows.Forms.Button btnExportXml;
    private System.Windows.Forms.Button btnCopyTo;
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.SaveFileDialog dlgSaveXML;
    private System.Windows.Forms.Button btnCopyFrom;

		public controlPristupEdit()
		{
			InitializeComponent();
			PlaceLabels();
		}


    public controlPristupEdit(MainForm mForm)
    {
      InitializeComponent();
      m_Form=mForm;
      PlaceLabels();
    }

		/// <summary>
		/// Delegates compare equal by target and method, so the freshly created handler removes the
		/// one each label got in PlaceLabels.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			  cmdDevices.SelectedIndexChanged -= new System.EventHandler(this.cmdDevices_SelectedIndexChanged);
			  EventHandler eLabelHourClick=new EventHandler(this.lblHour_Click);
				int count=m_ListLabels.Count;
				for(int i=0;i<count;i++)
				{
				  ((Label)m_ListLabels[i]).Click -= eLabelHourClick;
				}

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
    this.lblTitle = new System.Windows.Forms.Label();
    this.cmdDevices = new System.Windows.Forms.ComboBox();
    this.btnExportXml = new System.Windows.Forms.Button();
    this.btnCopyTo = new System.Windows.Forms.Button();
    this.btnCopyFrom = new System.Windows.Forms.Button();
    this.dlgSaveXML = new System.Windows.Forms.SaveFileDialog();
    this.SuspendLayout();
    // 
    // lblTitle
    // 
    this.lblTitle.Location = new System.Drawing.Point(8, 16);
    this.lblTitle.Name = "lblTitle";
    this.lblTitle.Size = new System.Drawing.Size(182, 16);
    this.lblTitle.TabIndex = 0;
    this.lblTitle.Text = "Nastavenie prístupov pre terminál:";
    // 
    // cmdDevices
    // 
    this.cmdDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cmdDevices.Location = new System.Drawing.Point(192, 10);
    this.cmdDevices.Name = "cmdDevices";
    this.cmdDevices.Size = new System.Drawing.Size(224, 21);
    this.cmdDevices.TabIndex = 1;
    this.cmdDevices.SelectedIndexChanged += new System.EventHandler(this.cmdDevices_SelectedIndexChanged);
    // 
    // btnExportXml
    // 
    this.btnExportXml.Enabled = false;
    this.btnExportXml.Location = new System.Drawing.Point(448, 8);
    this.btnExportXml.Name = "btnExportXml";
    this.btnExportXml.TabIndex = 2;
    this.btnExportXml.Text = "Export XML";
    this.btnExportXml.Click += new System.EventHandler(this.btnExportXml_Click);
    // 
    // btnCopyTo
    // 
    this.btnCopyTo.Enabled = false;
    this.btnCopyTo.Location = new System.Drawing.Point(8, 248);
    this.btnCopyTo.Name = "btnCopyTo";
    this.btnCopyTo.Size = new System.Drawing.Size(96, 23);
    this.btnCopyTo.TabIndex = 3;
    this.btnCopyTo.Text = "Kopírovať do...";
    this.btnCopyTo.Click += new System.EventHandler(this.btnCopyTo_Click);
    // 
    // btnCopyFrom
    // 
    this.btnCopyFrom.Enabled = false;
    this.btnCopyFrom.Location = new System.Drawing.Point(8, 280);
    this.btnCopyFrom.Name = "btnCopyFrom";
    this.btnCopyFrom.Size = new System.Drawing.Size(96, 23);
    this.btnCopyFrom.TabIndex = 4;
    this.btnCopyFrom.Text = "Kopírovať z...";
    this.btnCopyFrom.Click += new System.EventHandler(this.btnCopyFrom_Click);
    // 
    // dlgSaveXML
    // 
    this.dlgSaveXML.Filter = "XML files|*.xml|All files|*.*";
    this.dlgSaveXML.Title = "Export prístupových práv do XML";
    // 
    // controlPristupEdit
    // 
    this.Controls.Add(this.btnCopyFrom);
    this.Controls.Add(this.btnCopyTo);
    this.Controls.Add(this.btnExportXml);
    this.Controls.Add(this.cmdDevices);
    this.Controls.Add(this.lblTitle);
    this.Name = "controlPristupEdit";
    this.Size = new System.Drawing.Size(600, 328);
    this.ResumeLayout(false);

  }
		#endregion

    /// <summary>
    /// Each cell is 18×20 with a 1 px gap, starting at (70,80): day 2, hour 5 lands at
    /// x=70+5*19=165, y=80+2*21=122. The hour header row sits at y=80-1-20=59, and the 60-wide day
    /// names sit at x=70-1-60=9.
    /// </summary>
    protected void PlaceLabels()
    {
      m_ListLabels=new ArrayList();
      int lW=1;
      int wHW=18;
      int wHH=20;
      int xStart=70;
      int yStart=80;

      for(int day=0;day<7;day++)
      {
        int yPos=yStart+day*(wHH+lW);
        for(int hour=0;hour<24;hour++)
        {

          // create label
          Label lbl=new Label();
          lbl.BackColor=COLOR_DISABLE;
          lbl.Size=new Size(wHW,wHH);
          int xPos=xStart+hour*(wHW+lW);
          lbl.Location=new Point(xPos,yPos);
          lbl.Name="lbl_"+day+"_"+hour;
          lbl.Click+=new EventHandler(this.lblHour_Click);
          this.Controls.Add(lbl);

          m_ListLabels.Add(lbl);


        } // for hours

      } // for days

      // create labels - hours
      for(int hour=0;hour<24;hour++)
      {
        Label lblLegendHour=new Label();
        lblLegendHour.TextAlign=ContentAlignment.MiddleCenter;
        lblLegendHour.Text=""+hour;
        lblLegendHour.Size=new Size(wHW,wHH);
        int xPos=xStart+hour*(wHW+lW);
        int yPos=yStart-lW-wHH;
        lblLegendHour.Location=new Point(xPos,yPos);
        lblLegendHour.Name="lblLegendHour_"+hour;
        this.Controls.Add(lblLegendHour);
      } // for hours

      string[] days={"Pondelok","Utorok","Streda","Štvrtok","Piatok","Sobota","Nedela"};
      int wLD=60;
      for(int day=0;day<7;day++)
      {
        Label lbl=new Label();
        lbl.TextAlign=ContentAlignment.MiddleLeft;
        lbl.Text=(string)days[day];
        lbl.Size=new Size(wLD,wHH);
        int yPos=yStart+day*(wHH+lW);
        int xPos=xStart-lW-wLD;
        lbl.Location=new Point(xPos,yPos);
        lbl.Name="lblLegendDay_"+day;
        this.Controls.Add(lbl);
      }

    }

    private void lblHour_Click(object sender, EventArgs e)
    {
      Label lbl=(Label)sender;
      // A red cell turns green; a cell of any other color turns red.
      if (this.COLOR_DISABLE.Equals(lbl.BackColor))
      {
        lbl.BackColor=COLOR_ENABLE;
      }
      else
      {
        lbl.BackColor=COLOR_DISABLE;
      }
    }

    /// <summary>
    /// Paints every cell from the profile, asking about each cell index as an hour with 0 minutes.
    /// </summary>
    protected void ApplyPristupProfil(PristupProfil pristup)
    {
      int count=m_ListLabels.Count;
      for(int loop=0;loop<count;loop++)
      {
        Label lbl=(Label)m_ListLabels[loop];
        if (pristup.IsPovolene(loop,0))
        {
          lbl.BackColor=COLOR_ENABLE;
        }
        else
        {
          lbl.BackColor=COLOR_DISABLE;
        }
      } // for labels
    }

    /// <summary>
    /// Encodes runs of green cells as intervals over cell indices 0..167, with the end index
    /// exclusive. Cells 8–10 green and 11 red give (8,0,11,0). Runs cross day borders: Monday 23
    /// and Tuesday 0 green give one interval 23..25.
    /// </summary>
    protected PristupProfil GetPristupProfilFromLabels()
    {
      PristupProfil pristup=new PristupProfil();
      pristup.m_Id=-1;
      PristupInterval inter=null;
      int count=m_ListLabels.Count;

      for(int loop=0;loop<count;loop++)
      {
        Label lbl=(Label)m_ListLabels[loop];
        if (inter==null)
        {
          if (COLOR_ENABLE.Equals(lbl.BackColor))
          {
            // The end is provisional; the red cell that closes the run sets the real end.
            inter=new PristupInterval(loop,0,loop+1,0);
          }
        }
        else
        {
          if (COLOR_DISABLE.Equals(lbl.BackColor))
          {
            inter.m_End_Hour=loop;
            pristup.AddPovolene(inter);
            inter=null;
          }
        }

      } // for labels

      // A run still open at the last cell ends at count, which is 168.
      if (inter!=null)
      {
        inter.m_End_Hour=count;
        pristup.AddPovolene(inter);
      }

      return pristup;
    }

    /// <summary>
    /// The previous terminal's grid is saved into the New table before its labels are repainted; if
    /// the order were reversed, those edits would be lost. The save happens only for a terminal
    /// already loaded into Old.
    /// </summary>
    private void cmdDevices_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (m_SelTerminal!=null && m_PristupTerminalOld.ContainsKey(m_SelTerminal))
      {
        m_PristupTerminalNew[m_SelTerminal]=GetPristupProfilFromLabels();
      }



      // When nothing is selected, the method returns after the save, and m_SelTerminal still names
      // the previous terminal.
      if (cmdDevices.SelectedItem==null) return;
      ComboItem selTerminal=(ComboItem)cmdDevices.SelectedItem;
      int osoba_id=GetOsobaID();


      m_SelTerminal=selTerminal;

      PristupProfil pristup;
      // On a first visit the stored profile is fetched, or the default if there is none. Old keeps
      // that object and New gets a clone, so edits leave the baseline alone. On a revisit the New
      // copy is shown, which keeps unsaved edits.
      if (!m_PristupTerminalNew.ContainsKey(selTerminal))
      {
        pristup=m_Form.GetPristupManagement().GetPristupProfil(osoba_id,selTerminal.mValue);
        if (pristup==null) pristup=m_Form.GetPristupManagement().GetPristupProfilDefault();
        m_PristupTerminalOld.Add(selTerminal,pristup);
        m_PristupTerminalNew.Add(selTerminal,pristup.Clone());
      }
      PristupProfil old=(PristupProfil)m_PristupTerminalNew[selTerminal];

      ApplyPristupProfil(old);



    }



    protected int GetOsobaID()
    {
      return m_Osoba_Id;
    }

    /// <summary>
    /// A person found in the Ucitel table counts as a teacher; anyone else takes the class and
    /// student paths.
    /// </summary>
    protected bool IsUcitel()
    {
      return (m_Form.GetDataSet().Ucitel.FindByUcitelID(m_Osoba_Id)!=null);

    }

    /// <summary>
    /// Reloads the Terminal table and lists only access-control terminals of the current access
    /// system; each item holds the TerminalID and the name.
    /// </summary>
    protected void FillComboDevices()
    {
      cmdDevices.BeginUpdate();
      cmdDevices.Items.Clear();

      int enumPristupSys=m_Form.GetPristupManagement().GetActualPristupSystem();

      string where_term="DochSystemID="+enumPristupSys+" AND p_typ="+((int)TerminalTypes.AccessControle);

      m_Form.m_DataManag.Fill("Terminal");
      MainDataSet.TerminalRow[] rows_terminal=(MainDataSet.TerminalRow[])m_Form.GetDataSet().Terminal.Select(where_term);
      foreach(MainDataSet.TerminalRow row_term in rows_terminal)
      {
        ComboItem item=new ComboItem(row_term.TerminalID,row_term.p_nazov);
        cmdDevices.Items.Add(item);
      }

      cmdDevices.EndUpdate();
    }

    /// <summary>
    /// Resets all cells to red and starts empty Old and New tables for the new person.
    /// </summary>
    public void StartEditPristup(MainForm mForm,int osoba_id)
    {
      m_Form=mForm;
      m_Osoba_Id=osoba_id;


      btnExportXml.Enabled=true;
      btnCopyTo.Enabled=true;
      btnCopyFrom.Enabled=true;
      // The copy-from button is shown only for teachers.
      btnCopyFrom.Visible=IsUcitel();

      int count=m_ListLabels.Count;
      for(int loop=0;loop<count;loop++)
      {
        Label lbl=(Label)m_ListLabels[loop];
        lbl.BackColor=COLOR_DISABLE;
      }


      m_PristupTerminalOld=new Hashtable();
      m_PristupTerminalNew=new Hashtable();

      // On the first call, setting index 0 raises SelectedIndexChanged, which loads the profile.
      // On later calls the selection does not change, so no event fires and the else branch loads
      // the profile directly.
      if (m_IsFirst)
      {
        FillComboDevices();
        if (cmdDevices.Items.Count>0)
        {
          cmdDevices.SelectedIndex=0;
        }
        m_IsFirst=false;
      }
      else
      {
        if (cmdDevices.SelectedIndex>=0)
        {
          ComboItem selTerminal=(ComboItem)cmdDevices.SelectedItem;
          m_SelTerminal=selTerminal;
          osoba_id=GetOsobaID();
          PristupProfil pristup=m_Form.GetPristupManagement().GetPristupProfil(osoba_id,selTerminal.mValue);
          if (pristup==null)
          {
            pristup=m_Form.GetPristupManagement().GetPristupProfilDefault();
          }
          m_PristupTerminalOld.Add(selTerminal,pristup);
          m_PristupTerminalNew.Add(selTerminal,pristup.Clone());

          ApplyPristupProfil(pristup);

        }
      }


      // These reset the enabled states set above, based on whether a terminal was actually loaded.
      btnCopyFrom.Enabled=(m_SelTerminal!=null);
      btnCopyTo.Enabled=(m_SelTerminal!=null);
      btnExportXml.Enabled=(cmdDevices.Items.Count>0);


    }

    /// <summary>
    /// Saves the grid into New, then for each loaded terminal stores the New profile only if it
    /// differs from Old, after copying the original m_Id onto it.
    /// </summary>
    public void EndEditPristup()
    {
      if (this.m_SelTerminal!=null && m_PristupTerminalOld.ContainsKey(m_SelTerminal))
      {
        m_PristupTerminalNew[m_SelTerminal]=GetPristupProfilFromLabels();
      }

      int count=cmdDevices.Items.Count;
      int osoba_id=GetOsobaID();
      for(int loop=0;loop<count;loop++)
      {
        ComboItem item=(ComboItem)cmdDevices.Items[loop];
        if (m_PristupTerminalOld.ContainsKey(item))
        {
          PristupProfil pristup_orig=(PristupProfil)m_PristupTerminalOld[item];
          PristupProfil pristup_new=(PristupProfil)m_PristupTerminalNew[item];
          if (pristup_new.Equals(pristup_orig)==false)
          {
            pristup_new.m_Id=pristup_orig.m_Id;
            m_Form.GetPristupManagement().SetPristupProfil(osoba_id,item.mValue,pristup_new);
          }
        }

      } // for devices
    }

    public void CancelEditPristup()
    {

    }

    /// <summary>
    /// Like EndEditPristup, this first saves the grid into New as a side effect, then returns true
    /// at the first loaded terminal whose New profile differs from Old.
    /// </summary>
    public bool IsPristupChanged()
    {
      if (this.m_SelTerminal!=null && m_PristupTerminalOld.ContainsKey(m_SelTerminal))
      {
        m_PristupTerminalNew[m_SelTerminal]=GetPristupProfilFromLabels();
      }

      int count=cmdDevices.Items.Count;

      for(int loop=0;loop<count;loop++)
      {
        ComboItem item=(ComboItem)cmdDevices.Items[loop];
        if (m_PristupTerminalOld.ContainsKey(item))
        {
          PristupProfil pristup_orig=(PristupProfil)m_PristupTerminalOld[item];
          PristupProfil pristup_new=(PristupProfil)m_PristupTerminalNew[item];
          if (pristup_new.Equals(pristup_orig)==false)
          {
            return true;
          }
        }
      } // for devices


      return false;

    }

    private void btnExportXml_Click(object sender, System.EventArgs e)
    {
      ExportPristupEMTestSQL();
    }

    private void btnCopyTo_Click(object sender, System.EventArgs e)
    {
      if (m_SelTerminal==null || this.cmdDevices.SelectedIndex<0)
      {
        evberaMessageBox.Show("Pre kopírovanie prístupových nastavení musíte mať vybraný terminál");
        return;
      }


      // The copy uses stored data, so pending edits must be saved first; Cancel aborts the whole
      // copy.
      if (this.IsPristupChanged())
      {
        DialogResult dsr=evberaMessageBox.Show("Najprv treba uložiť nastavenie prístupu pred kopirovním. Uložiť zmenený prístup?","evbeRa Agenda - Oznam",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
        if (dsr==DialogResult.Cancel) return;
        this.EndEditPristup();
      }




      if (IsUcitel())
      {
        CopyToUcitel();
      }
      else
      {
        CopyToTriedy();
      }
    }



    private void btnCopyFrom_Click(object sender, System.EventArgs e)
    {
      if (m_SelTerminal==null || this.cmdDevices.SelectedIndex<0)
      {
        evberaMessageBox.Show("Pre kopírovanie prístupových nastavení musíte mať vybraný terminál");
        return;
      }
      if (IsUcitel())
      {
        CopyFromUcitel();
      }
      else
      {
        CopyFromZiak();
      }

    }

    /// <summary>
    /// Each checked index maps back into rows_trieda, so checking classes 3 and 7 builds
    /// "(TriedaID=3 OR TriedaID=7)" as the student filter.
    /// </summary>
    protected void CopyToTriedy()
    {
      MainDataSet.TriedaRow[] rows_trieda=(MainDataSet.TriedaRow[])m_Form.GetDataSet().Trieda.Select();
      string[] ids=new string[rows_trieda.Length];
      for(int loop=0;loop<rows_trieda.Length;loop++)
      {
        ids[loop]=m_Form.m_DataFormat.GetTriedaMeno(rows_trieda[loop]);
      }

      frmChoose fChoose=new frmChoose();
      fChoose.Init(ids,false);
      fChoose.Text="Kopíruj nastavenie prístupu pre nasledovné triedy";
      if (fChoose.ShowDialog()==DialogResult.Cancel) return;
      int[] selChecked=fChoose.GetChecked();
      if (selChecked.Length<1) return;


      string where="";
      for(int loop=0;loop<selChecked.Length;loop++)
      {
        if (loop>0)
        {
          where+=" OR ";
        }
        where+="TriedaID="+rows_trieda[selChecked[loop]].TriedaID;
      }

      where="("+where+")";

      // Each student of the chosen classes gets its own unsaved copy of this profile.
      ComboItem selTerminal=(ComboItem)cmdDevices.SelectedItem;
      // This is the New profile, which holds the grid because IsPristupChanged saved it just
      // before.
      PristupProfil pristup=(PristupProfil)m_PristupTerminalNew[selTerminal];

      MainDataSet.StudentRow[] rows_student=(MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(where);
      for(int loop=0;loop<rows_student.Length;loop++)
      {
        PristupProfil kopia=(PristupProfil)pristup.Clone();
        // Every copy gets m_Id -1, the same marker GetPristupProfilFromLabels gives a new profile.
        kopia.m_Id=-1;
        this.m_Form.GetPristupManagement().SetPristupProfil(rows_student[loop].StudentID,selTerminal.mValue,kopia);
      }


    }

    /// <summary>
    /// Offers every teacher except the current person; an empty selection simply saves nothing.
    /// </summary>
    protected void CopyToUcitel()
    {
      MainDataSet.UcitelRow[] rows_ucitel=(MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select("UcitelID<>"+this.GetOsobaID());
      string[] ids=new string[rows_ucitel.Length];
      for(int loop=0;loop<rows_ucitel.Length;loop++)
      {
        ids[loop]=m_Form.m_DataFormat.GetUcitelNameTitulyFull(rows_ucitel[loop]);
      }

      frmChoose fChoose=new frmChoose();
      fChoose.Init(ids,false);
      fChoose.Text="Kopíruj nastavenie prístupu pre nasledovných učiteľov";
      if (fChoose.ShowDialog()==DialogResult.Cancel) return;

      ComboItem selTerminal=(ComboItem)cmdDevices.SelectedItem;
      PristupProfil pristup=(PristupProfil)m_PristupTerminalNew[selTerminal];



      int[] sel=fChoose.GetChecked();
      for(int loop=0;loop<sel.Length;loop++)
      {
        PristupProfil kopia=(PristupProfil)pristup.Clone();
        kopia.m_Id=-1;
        this.m_Form.GetPristupManagement().SetPristupProfil(rows_ucitel[sel[loop]].UcitelID,selTerminal.mValue,kopia);
      }


    }

    protected void CopyFromZiak()
    {

    }

    /// <summary>
    /// Takes the first checked teacher's stored profile for this terminal, not that teacher's
    /// unsaved edits, and falls back to the default. It replaces only the New entry and repaints
    /// the grid, so the change counts as pending until EndEditPristup.
    /// </summary>
    protected void CopyFromUcitel()
    {
      MainDataSet.UcitelRow[] rows_ucitel=(MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select("UcitelID<>"+this.GetOsobaID());
      string[] ids=new string[rows_ucitel.Length];
      for(int loop=0;loop<rows_ucitel.Length;loop++)
      {
        ids[loop]=m_Form.m_DataFormat.GetUcitelNameTitulyFull(rows_ucitel[loop]);
      }

      frmChoose fChoose=new frmChoose();
      fChoose.Init(ids,true);
      fChoose.Text="Kopíruj nastavenie prístupu od daného učiteľa";
      if (fChoose.ShowDialog()==DialogResult.Cancel) return;
      int[] selChecked=fChoose.GetChecked();
      if (selChecked.Length<1) return;
      ComboItem selTerminal=(ComboItem)cmdDevices.SelectedItem;

      PristupProfil pristup=this.m_Form.GetPristupManagement().GetPristupProfil(rows_ucitel[selChecked[0]].UcitelID,selTerminal.m_Value);
      if (pristup==null)
      {
        pristup=this.m_Form.GetPristupManagement().GetPristupProfilDefault();
      }

      m_PristupTerminalNew[m_SelTerminal]=pristup;
      ApplyPristupProfil(pristup);

    }

    /// <summary>
    /// Writes the export under the database directory in pristup\pristupexport.xml, creating the
    /// folder if it is missing. The second Exists check reports a folder that could not be created.
    /// The export flags select teachers for a teacher and students otherwise.
    /// </summary>
    protected void ExportPristupEMTestSQL()
    {
      string dir=MainTools.Tools.GetDBDirectoryMU()+"pristup";
      string dir_file=dir+"\\"+"pristupexport.xml";


      if (!System.IO.Directory.Exists(dir))
      {
        System.IO.Directory.CreateDirectory(dir);
      }
      if (!System.IO.Directory.Exists(dir))
      {
        evberaMessageBox.Show("Pristup adresar problem: "+dir);
        return;
      }


      bool isUcitel=IsUcitel();
      string xml=this.m_Form.GetPristupManagement().GetXMLExport2(!isUcitel,isUcitel);

      // This constructor overwrites any earlier export file.
      System.IO.StreamWriter sw=new System.IO.StreamWriter(dir_file);
      sw.Write(xml);
      sw.Flush();
      sw.Close();


      int system_id=this.m_Form.GetPristupManagement().GetActualPristupSystem();

      // The file has already been written by the time this check fails and shows the message.
      if (system_id!=(int)PristupControlerSettingTable.PRISTUP_EMTEST)
      {
        evberaMessageBox.Show("Export je určený pre prístupový system EMTest. Zmente nastavenie využívaného dochádzkového systému.");
        return;
      }


      string server=this.m_Form.GetDochManagement().LoadSetting(system_id,"server");
      // A missing or empty server setting falls back to "(local)".
      if (server==null || server.Length==0) server="(local)";

      string program=MainTools.Tools.GetBaseDir()+"\\EMDPS_TCPIP_EXT.dll";

    }

  }
}

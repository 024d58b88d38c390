/*
 * Edits one attendance record from the Dochadzka table for a single student: excused and unexcused
 * absence totals, late arrivals, a note, and, when the data format uses practice, a split of each
 * total into theory and practice. The period type, date and subject are held by the embedded
 * ctrlDoch control, and the Typ, Datum and PredmetID properties read and write them there.
 * SetBindings binds the row to the controls and derives theory as total minus practice. The
 * Validating handlers keep total equal to theory plus practice by writing into m_DataRow directly.
 * ValidateControlsEx copies the period into the row and checks the user's rights, CheckCiUzNieje
 * refuses duplicates, and OK-and-new carries the period and the excused total over to the next
 * entry.
 */
namespace agenda2
{
  using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using MainTools;

	public class frmDochadzka : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox Osprav;
		private System.Windows.Forms.TextBox Neosprav;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox Poznamka;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox editNeskore;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.ComboBox comboBoxStudent;
		private System.Windows.Forms.TextBox TeoriaNeosp;
		private System.Windows.Forms.TextBox TeoriaOspr;
		private System.Windows.Forms.Label labelTeoria;
		private System.Windows.Forms.Label labelPrax;
		private System.Windows.Forms.TextBox PraxNeosp;
    private System.Windows.Forms.TextBox PraxOspr;
    private System.Windows.Forms.Label labelSpolu;
    /// <summary>
    /// Owns the period type, date and subject; this form keeps no separate copy of them.
    /// </summary>
    private controlDochadzkaDatumPredmet ctrlDoch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    public frmDochadzka(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      m_Form = aForm;
      m_strTable = "Dochadzka";

      CancelButton = btnCancel;
      if (m_bEnterAccepts)
        AcceptButton = btnOK;

      ApplyAgendaDialogStyle();

      // When practice is not used, the split controls are only hidden; PraxOspr and PraxNeosp are
      // still bound in SetBindings.
      if (!m_Form.m_DataFormat.PouzivaSaPrax())
      {
        labelSpolu.Visible = false;
        labelTeoria.Visible = false;
        labelPrax.Visible = false;
        TeoriaNeosp.Visible = false;
        TeoriaOspr.Visible = false;
        PraxNeosp.Visible = false;
        PraxOspr.Visible = false;
      }

      // Init runs before Typ, Datum and PredmetID are assigned below. Without
      // m_controlDochadzkaZiakov, the designer values stay in place, such as Typ 1 and PredmetID
      // 0.
      ctrlDoch.Init(m_Form, m_bReadOnly, true);

      if (m_Form.m_controlDochadzkaZiakov != null)
      {
        Typ = m_Form.m_controlDochadzkaZiakov.Typ;
        Datum = m_Form.m_controlDochadzkaZiakov.Datum;
        PredmetID = m_Form.m_controlDochadzkaZiakov.PredmetID;
      }
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDochadzka));
      this.btnOKAndNew = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.Osprav = new System.Windows.Forms.TextBox();
      this.Neosprav = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.Poznamka = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.editNeskore = new System.Windows.Forms.TextBox();
      this.btnPrev = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.comboBoxStudent = new System.Windows.Forms.ComboBox();
      this.TeoriaNeosp = new System.Windows.Forms.TextBox();
      this.TeoriaOspr = new System.Windows.Forms.TextBox();
      this.labelSpolu = new System.Windows.Forms.Label();
      this.labelTeoria = new System.Windows.Forms.Label();
      this.labelPrax = new System.Windows.Forms.Label();
      this.PraxNeosp = new System.Windows.Forms.TextBox();
      this.PraxOspr = new System.Windows.Forms.TextBox();
      this.ctrlDoch = new controlDochadzkaDatumPredmet();
      this.SuspendLayout();
      // 
      // btnOKAndNew
      // 
      this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
      this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOKAndNew.Location = new System.Drawing.Point(16, 296);
      this.btnOKAndNew.Name = "btnOKAndNew";
      this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
      this.btnOKAndNew.TabIndex = 37;
      this.btnOKAndNew.Text = "Ok a &Nový";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.Location = new System.Drawing.Point(336, 296);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(96, 24);
      this.btnOK.TabIndex = 40;
      this.btnOK.Text = "&OK";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(440, 296);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(88, 24);
      this.btnCancel.TabIndex = 41;
      this.btnCancel.Text = "&Zrušiť";
      // 
      // Osprav
      // 
      this.Osprav.Location = new System.Drawing.Point(160, 176);
      this.Osprav.Name = "Osprav";
      this.Osprav.Size = new System.Drawing.Size(40, 20);
      this.Osprav.TabIndex = 3;
      this.Osprav.Text = "";
      this.Osprav.Validating += new System.ComponentModel.CancelEventHandler(this.My_Validating);
      // 
      // Neosprav
      // 
      this.Neosprav.Location = new System.Drawing.Point(160, 200);
      this.Neosprav.Name = "Neosprav";
      this.Neosprav.Size = new System.Drawing.Size(40, 20);
      this.Neosprav.TabIndex = 4;
      this.Neosprav.Text = "";
      this.Neosprav.Validating += new System.ComponentModel.CancelEventHandler(this.My_Validating);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(16, 128);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(104, 16);
      this.label1.TabIndex = 14;
      this.label1.Text = "Chýbajúci študent:";
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(16, 176);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(128, 16);
      this.label3.TabIndex = 16;
      this.label3.Text = "Chýbal ospravedlnené:";
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(16, 200);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(136, 16);
      this.label4.TabIndex = 17;
      this.label4.Text = "Chýbal neospravedlnené:";
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(16, 264);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(136, 16);
      this.label5.TabIndex = 19;
      this.label5.Text = "Poznámka:";
      // 
      // Poznamka
      // 
      this.Poznamka.Location = new System.Drawing.Point(160, 264);
      this.Poznamka.Name = "Poznamka";
      this.Poznamka.Size = new System.Drawing.Size(368, 20);
      this.Poznamka.TabIndex = 30;
      this.Poznamka.Text = "";
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(16, 224);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(136, 16);
      this.label6.TabIndex = 21;
      this.label6.Text = "Neskoré príchody:";
      // 
      // editNeskore
      // 
      this.editNeskore.Location = new System.Drawing.Point(160, 224);
      this.editNeskore.Name = "editNeskore";
      this.editNeskore.Size = new System.Drawing.Size(40, 20);
      this.editNeskore.TabIndex = 5;
      this.editNeskore.Text = "";
      // 
      // btnPrev
      // 
      this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPrev.Location = new System.Drawing.Point(128, 296);
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Size = new System.Drawing.Size(96, 24);
      this.btnPrev.TabIndex = 38;
      this.btnPrev.Text = "&Predch.";
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNext.Location = new System.Drawing.Point(232, 296);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(96, 24);
      this.btnNext.TabIndex = 39;
      this.btnNext.Text = "Ď&alší";
      // 
      // comboBoxStudent
      // 
      this.comboBoxStudent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxStudent.Location = new System.Drawing.Point(160, 128);
      this.comboBoxStudent.MaxDropDownItems = 40;
      this.comboBoxStudent.Name = "comboBoxStudent";
      this.comboBoxStudent.Size = new System.Drawing.Size(368, 21);
      this.comboBoxStudent.TabIndex = 2;
      this.comboBoxStudent.SelectedIndexChanged += new System.EventHandler(this.comboBoxStudent_SelectedIndexChanged);
      // 
      // TeoriaNeosp
      // 
      this.TeoriaNeosp.Location = new System.Drawing.Point(232, 200);
      this.TeoriaNeosp.Name = "TeoriaNeosp";
      this.TeoriaNeosp.Size = new System.Drawing.Size(40, 20);
      this.TeoriaNeosp.TabIndex = 11;
      this.TeoriaNeosp.Text = "";
      this.TeoriaNeosp.Validating += new System.ComponentModel.CancelEventHandler(this.My_Validating);
      // 
      // TeoriaOspr
      // 
      this.TeoriaOspr.Location = new System.Drawing.Point(232, 176);
      this.TeoriaOspr.Name = "TeoriaOspr";
      this.TeoriaOspr.Size = new System.Drawing.Size(40, 20);
      this.TeoriaOspr.TabIndex = 10;
      this.TeoriaOspr.Text = "";
      this.TeoriaOspr.Validating += new System.ComponentModel.CancelEventHandler(this.My_Validating);
      // 
      // labelSpolu
      // 
      this.labelSpolu.Location = new System.Drawing.Point(160, 160);
      this.labelSpolu.Name = "labelSpolu";
      this.labelSpolu.Size = new System.Drawing.Size(48, 16);
      this.labelSpolu.TabIndex = 25;
      this.labelSpolu.Text = "Spolu:";
      // 
      // labelTeoria
      // 
      this.labelTeoria.Location = new System.Drawing.Point(232, 160);
      this.labelTeoria.Name = "labelTeoria";
      this.labelTeoria.Size = new System.Drawing.Size(48, 16);
      this.labelTeoria.TabIndex = 26;
      this.labelTeoria.Text = "Teória:";
      // 
      // labelPrax
      // 
      this.labelPrax.Location = new System.Drawing.Point(304, 160);
      this.labelPrax.Name = "labelPrax";
      this.labelPrax.Size = new System.Drawing.Size(48, 16);
      this.labelPrax.TabIndex = 27;
      this.labelPrax.Text = "Prax:";
      // 
      // PraxNeosp
      // 
      this.PraxNeosp.Location = new System.Drawing.Point(304, 200);
      this.PraxNeosp.Name = "PraxNeosp";
      this.PraxNeosp.Size = new System.Drawing.Size(40, 20);
      this.PraxNeosp.TabIndex = 21;
      this.PraxNeosp.Text = "";
      this.PraxNeosp.Validating += new System.ComponentModel.CancelEventHandler(this.My_Validating);
      // 
      // PraxOspr
      // 
      this.PraxOspr.Location = new System.Drawing.Point(304, 176);
      this.PraxOspr.Name = "PraxOspr";
      this.PraxOspr.Size = new System.Drawing.Size(40, 20);
      this.PraxOspr.TabIndex = 20;
      this.PraxOspr.Text = "";
      this.PraxOspr.Validating += new System.ComponentModel.CancelEventHandler(this.My_Validating);
      // 
      // ctrlDoch
      // 
      this.ctrlDoch.Datum = new System.DateTime(2003, 6, 17, 0, 0, 0, 0);
      this.ctrlDoch.Location = new System.Drawing.Point(32, 16);
      this.ctrlDoch.Name = "ctrlDoch";
      this.ctrlDoch.PredmetID = 0;
      this.ctrlDoch.Size = new System.Drawing.Size(488, 104);
      this.ctrlDoch.TabIndex = 47;
      this.ctrlDoch.Typ = 1;
      // 
      // frmDochadzka
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
      this.ClientSize = new System.Drawing.Size(546, 328);
      this.Controls.Add(this.ctrlDoch);
      this.Controls.Add(this.PraxNeosp);
      this.Controls.Add(this.PraxOspr);
      this.Controls.Add(this.TeoriaNeosp);
      this.Controls.Add(this.TeoriaOspr);
      this.Controls.Add(this.editNeskore);
      this.Controls.Add(this.Poznamka);
      this.Controls.Add(this.Neosprav);
      this.Controls.Add(this.Osprav);
      this.Controls.Add(this.labelPrax);
      this.Controls.Add(this.labelTeoria);
      this.Controls.Add(this.labelSpolu);
      this.Controls.Add(this.comboBoxStudent);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.btnNext);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnOKAndNew);
      this.Name = "frmDochadzka";
      this.Text = "Dochádzka";
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Also called again by btnOKAndNew_Click after ClearBindings, so filling the student combo is
    /// guarded by m_bWasInit and runs once per form.
    /// </summary>
    public override void SetBindings()
    {
 
      // 
      // START: Kontrola prav - aby nemal v aplikacii mozno robit to, co nema
      //
      // Studenta nie je mozne menit !!! - ak sa zmeni student, tak uz to nebudu moje zaznamy
      // znamky, kontrola prav ... s tym sa rata, preto je to takto
      if ((!m_bNew) || (m_bReadOnly))
      {
        comboBoxStudent.Enabled = false;
        ctrlDoch.Enabled = false;
      }
      //
      // END: Kontrola prav - aby nemal v aplikacii mozno robit to, co nema
      // 

      if (!m_bWasInit)
      {
        m_bWasInit = true;

        ComboItem[] v = m_Form.m_DataManag.GetStudentiComboItems(m_Form.GetSelectedTrieda(), !m_bReadOnly);
        comboBoxStudent.Items.AddRange(v);

        // bindovanie comba
        comboBoxStudent.DataSource = v;
        comboBoxStudent.DisplayMember = "mText";
        comboBoxStudent.ValueMember = "mValue";
      }

      BindNumber(Osprav, "Ospr");
      BindNumber(Neosprav, "Neosp");
      BindNumber(editNeskore, "Neskore");
      BindNumber(PraxOspr, "PraxOspr");
      BindNumber(PraxNeosp, "PraxNeosp");

      BindText(Poznamka, "Poznamka");

      // Binds the selected combo value, the mValue of a ComboItem, to the StudentID column.
      comboBoxStudent.DataBindings.Add("SelectedValue", m_DataRow, "StudentID");

      // Theory has no column and is derived here as total minus practice, for example Ospr 6 and
      // PraxOspr 2 give "4". If either value is empty the field is blank. The casts require the
      // columns to hold doubles.
      if ((m_DataRow["Ospr"].ToString()!="") && (m_DataRow["PraxOspr"].ToString()!="")) {
        double r = (Double)m_DataRow["Ospr"] - (Double)m_DataRow["PraxOspr"];
        TeoriaOspr.Text = ""+r;
      } else {
        TeoriaOspr.Text = "";
      }
      if ((m_DataRow["Neosp"].ToString()!="") && (m_DataRow["PraxNeosp"].ToString()!="")) {
        double r = (Double)m_DataRow["Neosp"] - (Double)m_DataRow["PraxNeosp"];
        TeoriaNeosp.Text = ""+r;
      } else {
        TeoriaNeosp.Text = "";
      }

      // These casts need Typ, Datum and PredmetID to be non-null in the row when SetBindings runs.
      int typ = (int) m_DataRow["Typ"];
      Typ = typ;
      DateTime dat = (DateTime)m_DataRow["Datum"];
      Datum = dat;
      int pr = (int)m_DataRow["PredmetID"];
      PredmetID = pr;
    }

    /// <summary>
    /// TeoriaOspr and TeoriaNeosp are never bound, so they are not cleared here; SetBindings
    /// rewrites their text.
    /// </summary>
    public override void ClearBindings()
    {
      Osprav.DataBindings.Clear();
      Neosprav.DataBindings.Clear();
      Poznamka.DataBindings.Clear();
      editNeskore.DataBindings.Clear();
      comboBoxStudent.DataBindings.Clear();
      PraxNeosp.DataBindings.Clear();
      PraxOspr.DataBindings.Clear();
    }

    /// <summary>
    /// Period and excused total are read before OnOKAndNew and written into m_DataRow after it
    /// succeeds. The next entry starts with the same period and excused count, while late arrivals
    /// are set to null.
    /// </summary>
    protected override void btnOKAndNew_Click(object sender, System.EventArgs e)
    {
      int typ = Typ;
      DateTime dat = Datum;
      int pr = PredmetID;

      // An empty Ospr becomes 0 here, not null.
      double ospravedlnenych = Tools.StrToDouble(m_DataRow["Ospr"].ToString(), 0);

      if (OnOKAndNew())
      {
        ClearBindings();

        m_DataRow["Typ"] = typ;
        // A MinValue date means no period was chosen, and it is not copied.
        if (dat != DateTime.MinValue)
          m_DataRow["Datum"] = dat;
        m_DataRow["PredmetID"] = pr;
        m_DataRow["Ospr"] = ospravedlnenych; // chceme to pripisat

        m_DataRow["Neskore"] = DBNull.Value;
        SetBindings();
        // SetBindings disables the combo when m_bNew is false or m_bReadOnly is set; here it is
        // enabled unconditionally so the next student can be picked.
        comboBoxStudent.Enabled = true;
        comboBoxStudent.Focus();
      }
    }

    /// <summary>
    /// Returns false and shows a notice when a row already exists with the same date, subject,
    /// student and type in the current year. The StudentID cast requires a student to be set.
    /// </summary>
    public override bool CheckCiUzNieje()
    {
      bool exists = false;

      MainDataSet.DochadzkaRow rr = m_Form.GetDataSet().Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(Datum, PredmetID, (int)m_DataRow["StudentID"], Typ, m_Form.m_CurrentYear);
      if (rr != null)
        exists = true;

      if (exists)
      {
        evberaMessageBox.Show(this, "Vybraný študent už má zadané údaje na zvolené obdobie.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
        return false;
      }
      return true;
    }

    /// <summary>
    /// YearID is always overwritten with the current year. The period columns are filled only when
    /// null, so values set by ValidateControlsEx or OK-and-new are kept.
    /// </summary>
    public override void SetIDs()
    {
      m_DataRow["YearID"] = m_Form.m_CurrentYear;
      if (m_DataRow["Typ"] == DBNull.Value)
        m_DataRow["Typ"] = Typ;
      if (m_DataRow["Datum"] == DBNull.Value)
        m_DataRow["Datum"] = Datum;
      if (m_DataRow["PredmetID"] == DBNull.Value)
        m_DataRow["PredmetID"] = PredmetID;
    }

    public override bool ValidateControlsEx()
    {
      // datum
      DateTime dat = Datum;
      // Steps run in this order: period, then copying the period into the row, then the student,
      // then rights.
      if (dat == DateTime.MinValue)
      {
        evberaMessageBox.Show(this, "Pre dochádzku je potrebné zadať časové obdobie.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
        return false;
      }

      m_DataRow["Typ"] = Typ;
      m_DataRow["Datum"] = dat;
      m_DataRow["PredmetID"] = PredmetID;

      int studentID = -1;
      try
      {
        // The cast fails when StudentID is DBNull, and any failure is treated as no student
        // selected.
        studentID = (int)m_DataRow["StudentID"];
      }
      catch
      {
        evberaMessageBox.Show(this, "Je potrebné zadať Študenta.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
        comboBoxStudent.Select();
        return false;
      }

      // implementacia pravidiel
      bool canWrite = false;
      MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(studentID, (int)m_DataRow["YearID"]);

      // PredmetID 0 is attendance without a subject. A student with no class, or one not found for
      // the year, needs the basic DOCHADZKA right. A student with a class needs write access to
      // that class's attendance.
      if (PredmetID==0)
      {
        // 1) vie pisat do dochadzky tej triedy v ktorej je student zapisany - 
        //    dochadzka ziakov je len pre triednych - aktualne
        if (sr != null)
        {
          if (sr.IsTriedaIDNull())
          {
            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA))
              canWrite = true;
          }
          else if (UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaDochadzka(sr.TriedaID)))
            canWrite = true;
        }
        else
        {
          if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA))
            canWrite = true;
        }

        if (!canWrite)
        {
          evberaMessageBox.Show(this, "Nemáte právo zadávať dochádzku vybraného žiaka.", "evbeRa Agenda - Oznam");
          return false;
        }
      }
      else
      {
        // 2) vie pisat zaznam z daneho predmetu ak ma pravo na dany predmet a triedu studenta

        if ((sr != null) && (!sr.IsTriedaIDNull()) && (m_Form.m_UserRights.HasRightZnamkyTriedaPredmet(sr.TriedaID, PredmetID)))
          canWrite = true;
        // canWrite stays false when the student is not found or has no class, so such a record is
        // refused for any subject.
        if (!canWrite)
        {
          evberaMessageBox.Show(this, "Nemáte právo zadávať dochádzku vybraného žiaka z vybraného predmetu.", "evbeRa Agenda - Oznam");
          return false;
        }
      }
      
      return true;
    }

    public int Typ
    {
      get { return ctrlDoch.Typ; }
      set { ctrlDoch.Typ = value; }
    }

    public DateTime Datum
    {
      get { return ctrlDoch.Datum; }
      set { ctrlDoch.Datum = value; }
    }

    public int PredmetID
    {
      get { return ctrlDoch.PredmetID; }
      set { ctrlDoch.PredmetID = value; }
    }

    #region spravanie sa controlov

    /// <summary>
    /// Keeps total = theory + practice after theory changes. With total 6 and theory 8, theory is
    /// clamped to 6 and practice becomes 0. With no total, practice 2 and theory 3 give total 5.
    /// With both empty, total takes the theory value. Exceptions are swallowed.
    /// </summary>
    private void TeoriaValiduj(TextBox editSpolu, string spoluColumn, TextBox editTeoria, TextBox editPrax, string praxColumn)
    {
      try
      {
        double teor = Tools.StrToDouble(editTeoria.Text.Trim(), 0);

        if (editSpolu.Text.Trim()!="")
        {
          double spolu = Tools.StrToDouble(editSpolu.Text.Trim(), 0);
          if (teor>spolu)
          {
            // nemozno mat viac nez je spolu, zmensim hodnotu teorie
            teor = spolu;
            editTeoria.Text = ""+spolu;
          }
          // zmena hodnoty teorie zmeni praxu
          editPrax.Text = ""+(spolu-teor);
          // Theory has no column, so the derived practice is written to the row as well as to the
          // text box.
          m_DataRow[praxColumn] = (spolu-teor);
        }
        else
        // spolu neni zadane - zmena teorie zmeni spolu
        if (editPrax.Text.Trim()!="")
        {
          double prax = Tools.StrToDouble(editPrax.Text.Trim(), 0);
          editSpolu.Text = ""+(prax+teor);
          m_DataRow[spoluColumn] = (prax+teor);
        } else {
          // spolu aj kolonka je prazdna - da sa do spolu a teor
          editSpolu.Text = "" + teor;
          m_DataRow[spoluColumn] = teor;
        }
      }
      catch {}
    }

    /// <summary>
    /// Mirror of TeoriaValiduj for practice changes. With total 6 and practice 4, theory shows 2.
    /// Unlike TeoriaValiduj, praxColumn is written here only when the value is clamped to the
    /// total.
    /// </summary>
    private void PraxValiduj(TextBox editSpolu, string spoluColumn, TextBox editTeoria, TextBox editPrax, string praxColumn)
    {
      try
      {
        double prax = Tools.StrToDouble(editPrax.Text.Trim(), 0);
        

        if (editSpolu.Text.Trim()!="")
        {
          double spolu = Tools.StrToDouble(editSpolu.Text.Trim(),0);

          if (prax > spolu)
          {
            // nemozno mat viac nez je spolu, zmensim hodnotu praxe
            prax = spolu;
            editPrax.Text = ""+spolu;
            m_DataRow[praxColumn] = spolu;
          }
          // zmena hodnoty praxe zmeni teoriu
          editTeoria.Text = ""+(spolu-prax);
        }
        else
        // spolu neni zadane - zmena praxe zmeni spolu
        if (editTeoria.Text.Trim()!="")
        {
          double teor = Tools.StrToDouble(editTeoria.Text.Trim(),0);
          editSpolu.Text = ""+(prax+teor);
          m_DataRow[spoluColumn] = (prax+teor);
        } else {
          // spolu aj teoria su prazdne - prax ide do spolu aj kolonky
          editSpolu.Text = "" + prax;
          m_DataRow[spoluColumn] = prax;
        }
      }
      catch {}
    }

    /// <summary>
    /// Dispatches by sender, pairing each split field with its total column and practice column.
    /// </summary>
    private void My_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // zmena teorie ospr - zmeni atomaticky prax ospr
      if (sender == PraxOspr)
      {
        PraxValiduj(Osprav, "Ospr", TeoriaOspr, PraxOspr, "PraxOspr");
      }
      else
      if (sender == PraxNeosp)
      {
        PraxValiduj(Neosprav, "Neosp", TeoriaNeosp, PraxNeosp, "PraxNeosp");
      }
      else
      if (sender == TeoriaOspr)
      {
        TeoriaValiduj(Osprav, "Ospr", TeoriaOspr, PraxOspr, "PraxOspr");
      }
      else
      if (sender == TeoriaNeosp)
      {
        TeoriaValiduj(Neosprav, "Neosp", TeoriaNeosp, PraxNeosp, "PraxNeosp");
      }
      else
      // ak sa zmeni spolu - zmazu sa udaje teorie a praxe
      if (sender == Osprav)
      {
        // A changed total invalidates the old split, so theory and practice are blanked and the
        // practice column is set to null. If the text still equals the row value, nothing changes.
        if (Osprav.Text != m_DataRow["Ospr"].ToString())
        {
          TeoriaOspr.Text = "";
          PraxOspr.Text = "";
          m_DataRow["PraxOspr"] = DBNull.Value;
        }
      }
      else
      if (sender == Neosprav)
      {
        if (Neosprav.Text != m_DataRow["Neosp"].ToString())
        {
          TeoriaNeosp.Text = "";
          PraxNeosp.Text = "";
          m_DataRow["PraxNeosp"] = DBNull.Value;
        }

      }
    }

    #endregion

    /// <summary>
    /// Finds the class of the chosen student for the row's year and passes it to ctrlDoch. It
    /// passes -1 when no student is selected, the student is not found, or the student has no
    /// class.
    /// </summary>
    private void comboBoxStudent_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int triedaID = -1;
      if (comboBoxStudent.SelectedIndex >= 0)
      {
        int studentID = ((ComboItem)comboBoxStudent.SelectedItem).mValue;
        MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(studentID, (int)m_DataRow["YearID"]);
        if ((sr != null) && (!sr.IsTriedaIDNull()))
          triedaID = sr.TriedaID;
      }
      ctrlDoch.UpdateTriedaRights(triedaID);
    }
	}
}

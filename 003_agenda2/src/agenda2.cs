/*
 * Three pieces work here. A user control hosts one editor and starts it for the owning student's
 * ID the first time its tab is shown. A dialog edits one payment-definition row, with name,
 * abbreviation, fee schedule and a once-or-per-class flag, and a static routine copies last school
 * year's definitions into the current year. Platby keeps an ordered set of payment IDs, each
 * tagged with an origin, read from and written to semicolon-separated strings.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Text;
using System.Net.Sockets;
using System.Net.Mail;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using agenda2.Pristup;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Microsoft.Win32;
using NativeExcel;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using Janus.Windows.ExplorerBar;
#endregion

namespace agenda2
{	
	/// <summary>
	/// Wraps a single pristupEditor built in InitializeComponent. Every public method forwards to
	/// it, so the editor exists from construction on.
	/// </summary>
	public class controlTabPristup : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private frmStudent m_frmStudent;
		protected bool m_IsInit;
		private agenda2.Pristup.controlPristupEdit pristupEditor;
		private System.ComponentModel.Container components = null;

	  public controlTabPristup(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			// The main form is taken from the owning student form, so that form's m_Form must
			// already be set when this control is built.
			m_Form = m_frmStudent.m_Form;
			m_IsInit = false;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				pristupEditor.Dispose();

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pristupEditor = new agenda2.Pristup.controlPristupEdit();
            this.SuspendLayout();
            // 
            // pristupEditor
            // 
            this.pristupEditor.Location = new System.Drawing.Point(8, 8);
            this.pristupEditor.Name = "pristupEditor";
            this.pristupEditor.Size = new System.Drawing.Size(600, 352);
            this.pristupEditor.TabIndex = 3;
            this.Controls.Add(this.pristupEditor);
            // 
            // controlTabPristup
            // 
            this.Name = "controlTabPristup";
            this.Size = new System.Drawing.Size(704, 424);
            this.ResumeLayout(false);

		}
		#endregion

	  public void ShowTabPristup()
		{
			// Only the first call starts the editor with the student's ID. Later calls leave the
			// loaded state and any edits in place. The cast needs StudentID to hold a non-null
			// int.
			if (! m_IsInit)
			  pristupEditor.StartEditPristup(m_Form, (int)m_frmStudent.m_DataRow["StudentID"]);

			m_IsInit = true;
		}


	  public void EndEditPristup()
		{
		  pristupEditor.EndEditPristup();
		}
	  public void CancelEditPristup()
		{
		}

		public bool IsPristupChanged()
		{
		  return pristupEditor.IsPristupChanged();
		}
	}

	//=============================================================================
	public class frmPlatba : AgendaDialog
	{
    private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox editMeno;
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label label122;
    private System.Windows.Forms.Button btnPrev;
    private System.Windows.Forms.Button btnNext;
    private System.Windows.Forms.TextBox editSkratka;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.LinkLabel linkPopis;
    private controlPoplatky poplatky;
    private System.Windows.Forms.GroupBox groupMozeBytViackrat;
    private System.Windows.Forms.RadioButton radioNemozeBytViackrat;
    private System.Windows.Forms.RadioButton radioMozeBytViackrat;

    public KruzokPlatbaPoplatky m_Poplatky;

		//------------------------------------------------
		public frmPlatba(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Form = aForm;
			m_strTable = "Platba";
			CancelButton = btnCancel;
      if (m_bEnterAccepts)
			    AcceptButton = btnOK;

      // aplikuj na formular standardy pre farby buttonov a pisma 
      ApplyAgendaDialogStyle();
      // Colours the name box as a required field, and ValidateControlsEx enforces that rule.
      editMeno.BackColor = PovinnePolickoFarba;
		}


		//--------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);

        AgendaDialog.DisposeButton(btnOKAndNew);
				AgendaDialog.DisposeButton(btnOK);
				AgendaDialog.DisposeButton(btnCancel);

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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPlatba));
      this.label122 = new System.Windows.Forms.Label();
      this.editMeno = new System.Windows.Forms.TextBox();
      this.btnOKAndNew = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnPrev = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.editSkratka = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.linkPopis = new System.Windows.Forms.LinkLabel();
      this.poplatky = new agenda2.controlPoplatky();
      this.groupMozeBytViackrat = new System.Windows.Forms.GroupBox();
      this.radioNemozeBytViackrat = new System.Windows.Forms.RadioButton();
      this.radioMozeBytViackrat = new System.Windows.Forms.RadioButton();
      this.groupMozeBytViackrat.SuspendLayout();
      this.SuspendLayout();
      // 
      // label122
      // 
      this.label122.Location = new System.Drawing.Point(16, 16);
      this.label122.Name = "label122";
      this.label122.Size = new System.Drawing.Size(88, 16);
      this.label122.TabIndex = 1;
      this.label122.Text = "Názov:";
      this.label122.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // editMeno
      // 
      this.editMeno.Location = new System.Drawing.Point(96, 16);
      this.editMeno.Name = "editMeno";
      this.editMeno.Size = new System.Drawing.Size(208, 20);
      this.editMeno.TabIndex = 1;
      this.editMeno.Text = "";
      // 
      // btnOKAndNew
      // 
      this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
      this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOKAndNew.Location = new System.Drawing.Point(8, 288);
      this.btnOKAndNew.Name = "btnOKAndNew";
      this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
      this.btnOKAndNew.TabIndex = 20;
      this.btnOKAndNew.Text = "Ok a &Nový";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.Location = new System.Drawing.Point(328, 288);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(96, 24);
      this.btnOK.TabIndex = 27;
      this.btnOK.Text = "&OK";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(432, 288);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(88, 24);
      this.btnCancel.TabIndex = 28;
      this.btnCancel.Text = "&Zrušiť";
      // 
      // btnPrev
      // 
      this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPrev.Location = new System.Drawing.Point(120, 288);
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Size = new System.Drawing.Size(96, 24);
      this.btnPrev.TabIndex = 22;
      this.btnPrev.Text = "&Predch.";
      this.btnPrev.Visible = false;
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
      this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNext.Location = new System.Drawing.Point(224, 288);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(96, 24);
      this.btnNext.TabIndex = 24;
      this.btnNext.Text = "Ď&alšie";
      this.btnNext.Visible = false;
      // 
      // editSkratka
      // 
      this.editSkratka.Location = new System.Drawing.Point(384, 16);
      this.editSkratka.Name = "editSkratka";
      this.editSkratka.Size = new System.Drawing.Size(64, 20);
      this.editSkratka.TabIndex = 2;
      this.editSkratka.Text = "";
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(320, 16);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(56, 16);
      this.label5.TabIndex = 46;
      this.label5.Text = "Skratka:";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // linkPopis
      // 
      this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.linkPopis.Location = new System.Drawing.Point(456, 8);
      this.linkPopis.Name = "linkPopis";
      this.linkPopis.Size = new System.Drawing.Size(56, 16);
      this.linkPopis.TabIndex = 101;
      this.linkPopis.TabStop = true;
      this.linkPopis.Text = "Pomoc?";
      this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
      // 
      // poplatky
      // 
      this.poplatky.Location = new System.Drawing.Point(16, 56);
      this.poplatky.Name = "poplatky";
      this.poplatky.Size = new System.Drawing.Size(496, 136);
      this.poplatky.TabIndex = 102;
      // 
      // groupMozeBytViackrat
      // 
      this.groupMozeBytViackrat.Controls.Add(this.radioMozeBytViackrat);
      this.groupMozeBytViackrat.Controls.Add(this.radioNemozeBytViackrat);
      this.groupMozeBytViackrat.Location = new System.Drawing.Point(16, 208);
      this.groupMozeBytViackrat.Name = "groupMozeBytViackrat";
      this.groupMozeBytViackrat.Size = new System.Drawing.Size(496, 64);
      this.groupMozeBytViackrat.TabIndex = 103;
      this.groupMozeBytViackrat.TabStop = false;
      this.groupMozeBytViackrat.Text = "Platby pre žiakov, čo navštevujú viacero tried (napríklad ZUŠ)";
      // 
      // radioNemozeBytViackrat
      // 
      this.radioNemozeBytViackrat.Checked = true;
      this.radioNemozeBytViackrat.Location = new System.Drawing.Point(24, 19);
      this.radioNemozeBytViackrat.Name = "radioNemozeBytViackrat";
      this.radioNemozeBytViackrat.Size = new System.Drawing.Size(456, 16);
      this.radioNemozeBytViackrat.TabIndex = 0;
      this.radioNemozeBytViackrat.TabStop = true;
      this.radioNemozeBytViackrat.Text = "Žiak túto platbu platí iba raz, aj ak patrí do viacerých tried";
      // 
      // radioMozeBytViackrat
      // 
      this.radioMozeBytViackrat.Location = new System.Drawing.Point(24, 40);
      this.radioMozeBytViackrat.Name = "radioMozeBytViackrat";
      this.radioMozeBytViackrat.Size = new System.Drawing.Size(456, 16);
      this.radioMozeBytViackrat.TabIndex = 1;
      this.radioMozeBytViackrat.Text = "Žiak túto platbu platí viac krát, ak patrí do viacerých tried";
      // 
      // frmPlatba
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
      this.ClientSize = new System.Drawing.Size(530, 320);
      this.Controls.Add(this.groupMozeBytViackrat);
      this.Controls.Add(this.poplatky);
      this.Controls.Add(this.linkPopis);
      this.Controls.Add(this.editSkratka);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.editMeno);
      this.Controls.Add(this.btnNext);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnOKAndNew);
      this.Controls.Add(this.label122);
      this.Name = "frmPlatba";
      this.Text = "Platba";
      this.groupMozeBytViackrat.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion


		//--------------------------------------------------
		public override void SetBindings()
		{
			// prepoj datove polozky s ovladacimi prvkami
			// napr. BindText(editCislo, "Cislo");

			BindText(editMeno, "p_meno");
      BindText(editSkratka, "p_skratka");

      object s = m_DataRow["p_poplatky"];
      // The fee schedule is built from the whole typed Platba row rather than data-bound. Its
      // string form goes back to p_poplatky only in ValidateControlsEx.
      KruzokPlatbaPoplatky p = new KruzokPlatbaPoplatky();
      p.Init(m_Form, (MainDataSet.PlatbaRow)m_DataRow.Row);
      poplatky.Poplatky = p;

      // Both DBNull and 0 mean false, and any other int means true. A non-null value of another
      // type makes the cast throw.
      bool mozeBytViackrat = ((m_DataRow["p_moze_byt_viackrat"] != DBNull.Value) && ((int)m_DataRow["p_moze_byt_viackrat"] != 0));
      radioMozeBytViackrat.Checked = mozeBytViackrat;
      radioNemozeBytViackrat.Checked = ! mozeBytViackrat;
		}

		//--------------------------------------------------
		public override void ClearBindings()
		{
			// odviaz vsetky ovladacie prvky z datoveho zdroja

			editMeno.DataBindings.Clear();
      // Only the two text boxes are data-bound, so only they are unbound here. The fee control and
      // radio buttons reach the row in ValidateControlsEx.
      editSkratka.DataBindings.Clear();
		}

		//------------------------------------------------------
		public override void SetIDs()
		{
      // A new row gets a fresh ID from the data manager and the current school year. The flag
      // starts at 0, matching the radio button the designer checks by default.
      m_DataRow["PlatbaID"] = m_Form.m_DataManag.GetNewID();
      m_DataRow["YearID"] = m_Form.m_CurrentYear;

      m_DataRow["p_moze_byt_viackrat"] = 0;
		}

		//-------------------------------------------------
		public override bool ValidateControlsEx()
		{
			bool bNazovPrazdny = false;

			Object objNazov = m_DataRow["p_meno"];
			// Null, DBNull and exactly "" block saving with a message. A name made only of spaces
			// passes this check.
			if ((objNazov == null) || 
				(objNazov == DBNull.Value) ||
				objNazov.Equals(""))
			{
				bNazovPrazdny = true;
			}

			if (bNazovPrazdny)
			{
				evberaMessageBox.Show(this, "Názov platby je povinný údaj.", "evbeRa Agenda - Oznam", MessageBoxIcon.Asterisk);
				return false;
			}

			// With no fee schedule in the control, validation fails without any message.
			KruzokPlatbaPoplatky p = poplatky.Poplatky;
			if (p == null)
				return false;

			m_DataRow["p_poplatky"] = p.GetStringDoDatabazy();

      // The radio choice is stored back as 1 or 0, the same encoding SetBindings reads.
      m_DataRow["p_moze_byt_viackrat"] = radioMozeBytViackrat.Checked ? 1 : 0;

			return true;
		}

    private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      MainTools.Tools.UkazStrankuPomocSkolyOrg(1048);
    }


    //--------------------------------------------------
    public static void KopirujPlatbyZMinulehoRoku(MainForm m_Form)
    {
      // Any answer but Yes, Cancel included, returns before any data is loaded.
      if (System.Windows.Forms.DialogResult.Yes != evberaMessageBox.Show(m_Form, "Predpisy platieb z minulého roku sa nastavia aj na tento školský rok. Má sa pokračovať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
        return;

      //platby pre vsetky roky musia byt nacitane
      m_Form.m_DataManag.FillPlatbaAllYears();

      // vyber platby minuleho sk roku
      MainDataSet.PlatbaRow[] rows = (MainDataSet.PlatbaRow[])m_Form.GetDataSet().Platba.Select("YearID=" + (m_Form.m_CurrentYear - 1));

      // The filter above is built from the year number, so a current year of 2010 selects
      // "YearID=2009". With no such rows, current-year data is reloaded because FillPlatbaAllYears
      // replaced it.
      if (rows.Length == 0)
      {
        evberaMessageBox.Show(m_Form, "Minulý školský rok (" + DataManag.FormatYearText(m_Form.m_CurrentYear - 1) + ") nie je evidovaný žiaden platobný predpis.", "evbeRa Agenda - Oznam");
        m_Form.m_DataManag.FillPlatba(); // nech su normalne klasicke data za aktualny rok 
        return;
      }

      int pocetNoviek = 0;
      int pocetExistujucich = 0;

      bool bCommitChanges = false;
		
      foreach (MainDataSet.PlatbaRow oldRow in rows)
      {
        // over sa ze nejestuje v tomto roku
        MainDataSet.PlatbaRow newRow = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(oldRow.PlatbaID, m_Form.m_CurrentYear);
        // A row counts as already copied when its PlatbaID exists in the current year. Running
        // this again copies only the missing rows. The clone keeps PlatbaID and changes only
        // YearID.
        if (newRow == null)
        {
          newRow = m_Form.GetDataSet().Platba.NewPlatbaRow();
          newRow.ItemArray = (object[])oldRow.ItemArray.Clone();
          newRow.YearID = m_Form.m_CurrentYear;
          m_Form.GetDataSet().Platba.AddPlatbaRow(newRow);
          pocetNoviek++;
          bCommitChanges = true;
        }
        else
          pocetExistujucich++;
      }
	  
      // The server is updated only when at least one row was added.
      if (bCommitChanges)
        m_Form.m_DataManag.Update("Platba");

      // aktualizuj data zo servra
      m_Form.m_DataManag.FillPlatba();

      string text = "";
      // The new-row count takes priority. With 3 copied and 5 already present, only the 3 copied
      // are reported.
      if (pocetNoviek > 0)
        text = "Skopírovaných z minulého školského roku bolo " + pocetNoviek + " predpisov platieb.";
      else if (pocetExistujucich > 0)
        text = "Už dávnejšie bolo prevedených " + pocetExistujucich + " predpisov platieb. Teraz nebola vykonaná žiadna zmena.";
      else
        text = "Žiaden predpis platby nebol skopírovaný.";

      evberaMessageBox.Show(m_Form, text, "evbeRa Agenda - Oznam"); 

      m_Form.m_DataManag.FillPlatba(); // nech su normalne klasicke data za aktualny rok 
    }

	}

  //==============================================================

  public class Platby
  {
    /// <summary>
    /// Nespecifikovany is also what GetPovodca returns for an ID that is not stored.
    /// </summary>
    public enum PovodcaPlatby { Nespecifikovany = 0, Student = 1, Trieda = 2 }

    /// <summary>
    /// Keeps insertion order, which SaveString and GetPlatbyIDs follow.
    /// </summary>
    private List<int> m_platby = new List<int>();
    /// <summary>
    /// Maps each stored ID to its origin and doubles as the membership test. It must hold exactly
    /// the IDs in m_platby.
    /// </summary>
    private Hashtable m_platbyPovodca = new Hashtable();


    public Platby()
    {
    }

    /// <summary>
    /// Trims the input, splits on ';' and skips empty pieces, pieces StrToInt turns into 0, and IDs
    /// already held, even from earlier loads. For example, "5;;7;5" adds 5 then 7, both with the
    /// given origin. A null string throws at Trim.
    /// </summary>
    public void LoadString(string p_platby, PovodcaPlatby povodca)
    {
      string rs = p_platby.Trim();
      string[] stringy = rs.Split(';');
      foreach (string s in stringy)
      {
        if (s == "")
          continue;
        
        int platbaID = MainTools.Tools.StrToInt(s, 0);
        if (platbaID == 0)
          continue;

        if (m_platbyPovodca.ContainsKey(platbaID))  // vyhod duplikaty
          continue;

        m_platby.Add(platbaID);
        m_platbyPovodca.Add(platbaID, povodca);
      }
    }

    /// <summary>
    /// Writes only IDs with the given origin. The separator is added whenever output exists, even
    /// before a skipped ID. Saving Student from [5 Student, 7 Trieda, 9 Student] gives "5;;9", and
    /// LoadString skips the empty piece. Saving from [7 Trieda, 5 Student] gives "5".
    /// </summary>
    public string SaveString(PovodcaPlatby povodca)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      PovodcaPlatby actual;
      foreach (int platbaID in m_platby)
      {
        if (sb.Length > 0)
          sb.Append(";");

        actual = (PovodcaPlatby)m_platbyPovodca[platbaID];
        if(actual == povodca)
          sb.Append(platbaID);
      }
      return sb.ToString(); 
    }

    /// <summary>
    /// For a known ID only its origin is replaced and its position is kept. A new ID is appended at
    /// the end.
    /// </summary>
    public void PridajPlatbu(int PlatbaID, PovodcaPlatby povodca)
    {
      if (m_platbyPovodca.ContainsKey(PlatbaID))
      {
        if (povodca != (PovodcaPlatby)m_platbyPovodca[PlatbaID])
          m_platbyPovodca[PlatbaID] = povodca;

        return;
      }
      // doplnit
      m_platby.Add(PlatbaID);
      m_platbyPovodca.Add(PlatbaID, povodca);
    }

    public bool MaPlatbu(int PlatbaID)
    {
      return m_platbyPovodca.ContainsKey(PlatbaID);
    }

    /// <summary>
    /// Removes the ID from both collections, so order and origin stay in step. Unknown IDs are
    /// ignored.
    /// </summary>
    public void VymazPlatbu(int PlatbaID)
    {
      if (! m_platbyPovodca.ContainsKey(PlatbaID))
        return;

      m_platby.Remove(PlatbaID);
      m_platbyPovodca.Remove(PlatbaID);
    }

    /// <summary>
    /// Returns the internal list itself, so changes made by the caller skip the origin map.
    /// </summary>
    public List<int> GetPlatbyIDs()
    {
      return m_platby;
    }

    public PovodcaPlatby GetPovodca(int PlatbaID)
    {
      if (! m_platbyPovodca.ContainsKey(PlatbaID))
        return Platby.PovodcaPlatby.Nespecifikovany;

      return (PovodcaPlatby)m_platbyPovodca[PlatbaID];
    }

    /// <summary>
    /// Does nothing if the table is empty or holds no rows for the current year. Otherwise it drops
    /// every ID that has no row for that year.
    /// </summary>
    public void CheckKonzistentnost(MainForm m_Form)
    {
      if (m_Form.GetDataSet().Platba.Count == 0)
        return;

      MainDataSet.PlatbaRow[] rows = (MainDataSet.PlatbaRow[])m_Form.GetDataSet().Platba.Select("YearID=" + m_Form.m_CurrentYear);
      if ((rows == null) || (rows.Length == 0))
        return;

      int i = 0;
      while(i < m_platby.Count)
      {
        int platbaID = (int)m_platby[i];
        MainDataSet.PlatbaRow row = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(platbaID, m_Form.m_CurrentYear);
        // over sa ze jestuje v tomto roku
        if (row == null)
        {
          // The index is not advanced here, because removal shifts the next ID into position i.
          VymazPlatbu(platbaID);
          continue;
        }
        i++;
      }

    }

    /// <summary>
    /// Scans all stored origins and returns true as soon as one matches.
    /// </summary>
    public bool PouzivaPovodcu(PovodcaPlatby povodca)
    {
      foreach (PovodcaPlatby actual in m_platbyPovodca.Values)
      {
        if (actual == povodca)
          return true;
      }
      return false;
    }

  } // class Platby


} // namespace agenda2

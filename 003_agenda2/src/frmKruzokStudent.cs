/*
 * Edits one KruzokStudent data row, which pairs a student with a kruzok for a year. The
 * constructor sets the Cancel and OK buttons, shows the fee group only when
 * MainForm.m_oslobodenyPoplatkyVKruzkoch is set, and enables the half-year group only when
 * IsRegistered(2008) returns true. SetBindings fills the two combos, binds them to m_DataRow and
 * loads the checkboxes from the row. SetIDs writes default values into the row. ValidateControlsEx
 * checks the row and writes the checkbox states back into it, and CheckCiUzNieje rejects a pairing
 * that already exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;

namespace agenda2
{
	public class frmKruzokStudent : AgendaDialog
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboStudent;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo ComboKruzok;
        private System.Windows.Forms.CheckBox checkOslobodenyPoplatky;
        private System.Windows.Forms.GroupBox groupPoplatky;
        private System.Windows.Forms.CheckBox checkPolrok1;
        private System.Windows.Forms.CheckBox checkPolrok2;
		private System.Windows.Forms.GroupBox groupStudentKruzok;
		private System.Windows.Forms.GroupBox groupPolroky;
		private System.ComponentModel.IContainer components;

		public frmKruzokStudent(MainForm aForm)
		{
			InitializeComponent();
			m_Form = aForm;
			m_strTable = "KruzokStudent";
            CancelButton = btnCancel;
            // Enter triggers OK only when m_bEnterAccepts is set; otherwise AcceptButton stays
            // unassigned.
            if (m_bEnterAccepts)
            {
                AcceptButton = btnOK;
            }
            ApplyAgendaDialogStyle();

            this.groupPoplatky.Visible = MainForm.m_oslobodenyPoplatkyVKruzkoch;
            this.groupPolroky.Enabled = m_Form.IsRegistered(2008);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKruzokStudent));
			Janus.Windows.GridEX.GridEXLayout ComboStudent_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout ComboKruzok_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.ComboStudent = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.ComboKruzok = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.checkOslobodenyPoplatky = new System.Windows.Forms.CheckBox();
			this.groupPoplatky = new System.Windows.Forms.GroupBox();
			this.checkPolrok1 = new System.Windows.Forms.CheckBox();
			this.checkPolrok2 = new System.Windows.Forms.CheckBox();
			this.groupStudentKruzok = new System.Windows.Forms.GroupBox();
			this.groupPolroky = new System.Windows.Forms.GroupBox();
			this.groupPoplatky.SuspendLayout();
			this.groupStudentKruzok.SuspendLayout();
			this.groupPolroky.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(274, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(170, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 16;
			this.btnOK.Text = "OK";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(16, 232);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 15;
			this.btnOKAndNew.Text = "Ok a Nový";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "Študent:";
			// 
			// ComboStudent
			// 
			this.ComboStudent.BackColor = System.Drawing.SystemColors.Window;
			this.ComboStudent.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			ComboStudent_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
				"ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
				"GridEXLayoutData>";
			this.ComboStudent.DesignTimeLayout = ComboStudent_Layout_0;
			this.ComboStudent.DisplayMember = "";
			this.ComboStudent.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ComboStudent.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.ComboStudent.Location = new System.Drawing.Point(136, 24);
			this.ComboStudent.Name = "ComboStudent";
			this.ComboStudent.Size = new System.Drawing.Size(176, 20);
			this.ComboStudent.TabIndex = 2;
			this.ComboStudent.ValueMember = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 16);
			this.label2.TabIndex = 18;
			this.label2.Text = "Krúžok:";
			// 
			// ComboKruzok
			// 
			this.ComboKruzok.BackColor = System.Drawing.SystemColors.Window;
			this.ComboKruzok.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			ComboKruzok_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
				"ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
				"GridEXLayoutData>";
			this.ComboKruzok.DesignTimeLayout = ComboKruzok_Layout_0;
			this.ComboKruzok.DisplayMember = "";
			this.ComboKruzok.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ComboKruzok.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.ComboKruzok.Location = new System.Drawing.Point(136, 56);
			this.ComboKruzok.Name = "ComboKruzok";
			this.ComboKruzok.Size = new System.Drawing.Size(176, 20);
			this.ComboKruzok.TabIndex = 4;
			this.ComboKruzok.ValueMember = "";
			// 
			// checkOslobodenyPoplatky
			// 
			this.checkOslobodenyPoplatky.Location = new System.Drawing.Point(24, 16);
			this.checkOslobodenyPoplatky.Name = "checkOslobodenyPoplatky";
			this.checkOslobodenyPoplatky.Size = new System.Drawing.Size(192, 24);
			this.checkOslobodenyPoplatky.TabIndex = 19;
			this.checkOslobodenyPoplatky.Text = "Oslobodený od poplatkov";
			// 
			// groupPoplatky
			// 
			this.groupPoplatky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			    | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPoplatky.Controls.Add(this.checkOslobodenyPoplatky);
			this.groupPoplatky.Location = new System.Drawing.Point(24, 168);
			this.groupPoplatky.Name = "groupPoplatky";
			this.groupPoplatky.Size = new System.Drawing.Size(336, 48);
			this.groupPoplatky.TabIndex = 6;
			this.groupPoplatky.TabStop = false;
			this.groupPoplatky.Text = "Poplatky";
			// 
			// checkPolrok1
			// 
			this.checkPolrok1.Location = new System.Drawing.Point(24, 16);
			this.checkPolrok1.Name = "checkPolrok1";
			this.checkPolrok1.TabIndex = 21;
			this.checkPolrok1.Text = "1. polrok";
			// 
			// checkPolrok2
			// 
			this.checkPolrok2.Location = new System.Drawing.Point(176, 16);
			this.checkPolrok2.Name = "checkPolrok2";
			this.checkPolrok2.TabIndex = 22;
			this.checkPolrok2.Text = "2. polrok";
			// 
			// groupStudentKruzok
			// 
			this.groupStudentKruzok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			    | System.Windows.Forms.AnchorStyles.Right)));
			this.groupStudentKruzok.Controls.Add(this.label1);
			this.groupStudentKruzok.Controls.Add(this.label2);
			this.groupStudentKruzok.Controls.Add(this.ComboStudent);
			this.groupStudentKruzok.Controls.Add(this.ComboKruzok);
			this.groupStudentKruzok.Location = new System.Drawing.Point(24, 16);
			this.groupStudentKruzok.Name = "groupStudentKruzok";
			this.groupStudentKruzok.Size = new System.Drawing.Size(336, 88);
			this.groupStudentKruzok.TabIndex = 2;
			this.groupStudentKruzok.TabStop = false;
			// 
			// groupPolroky
			// 
			this.groupPolroky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			    | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPolroky.Controls.Add(this.checkPolrok1);
			this.groupPolroky.Controls.Add(this.checkPolrok2);
			this.groupPolroky.Location = new System.Drawing.Point(24, 112);
			this.groupPolroky.Name = "groupPolroky";
			this.groupPolroky.Size = new System.Drawing.Size(336, 48);
			this.groupPolroky.TabIndex = 4;
			this.groupPolroky.TabStop = false;
			this.groupPolroky.Text = "Kedy študent navštevuje krúžok";
			// 
			// frmKruzokStudent
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(378, 264);
			this.Controls.Add(this.groupPolroky);
			this.Controls.Add(this.groupStudentKruzok);
			this.Controls.Add(this.groupPoplatky);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmKruzokStudent";
			this.Text = "Študent v krúžku";
			this.groupPoplatky.ResumeLayout(false);
			this.groupStudentKruzok.ResumeLayout(false);
			this.groupPolroky.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public	override void SetBindings()
		{
			// The combos are filled only on the first call, so later calls just rebind them to the
			// current m_DataRow.
			if(!m_bWasInit)
			{
				m_bWasInit=true;
				m_Form.m_DataManag.FillCombo("StudentID","cbStudent",ComboStudent);
				m_Form.m_DataManag.FillCombo("KruzokID","cbKruzok",ComboKruzok);
			}
			BindCombo(ComboStudent,m_DataRow,"StudentID","KruzokStudent");
			BindCombo(ComboKruzok,m_DataRow,"KruzokID","KruzokStudent");

			// DBNull or 0 leaves the box unchecked; any positive value checks it.
			checkOslobodenyPoplatky.Checked = m_DataRow["p_oslobodeny_poplatky"]!=System.DBNull.Value && (int)m_DataRow["p_oslobodeny_poplatky"]>0;
            // DBNull counts as attending, so only a stored Nie value clears the box; the same rule
            // applies to the second half-year.
            checkPolrok1.Checked = m_DataRow["p_navstevuje_polrok1"]==System.DBNull.Value || (int)m_DataRow["p_navstevuje_polrok1"]!=(int)DataVzdelanie.ENavstevuje.Nie;
            checkPolrok2.Checked = m_DataRow["p_navstevuje_polrok2"]==System.DBNull.Value || (int)m_DataRow["p_navstevuje_polrok2"]!=(int)DataVzdelanie.ENavstevuje.Nie;

		}

		public override void ClearBindings()
		{
			ComboStudent.DataBindings.Clear();
			ComboKruzok.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			// KruzokID defaults to the kruzok currently selected in the main form.
			m_DataRow["YearID"]=m_Form.m_CurrentYear;
			m_DataRow["KruzokID"]=m_Form.GetSelectedKruzok();
			m_DataRow["p_platba"]=0;
			m_DataRow["Kopia"]=0;
			// The loop runs for i from 1 to 12, setting mesiac1 through mesiac12 to -1.
			for (int i=1;i<13;i++)
			{
				m_DataRow["mesiac"+i]=-1;
			}
            m_DataRow["p_navstevuje_polrok1"] = (int)DataVzdelanie.ENavstevuje.Ano;
            m_DataRow["p_navstevuje_polrok2"] = (int)DataVzdelanie.ENavstevuje.Ano;
		}

		public override bool CheckCiUzNieje()
		{
			int i=0;
			// Kopia is fixed at 0 through i, so only the Kopia 0 row for the same kruzok, student
			// and year counts as a duplicate.
			MainDataSet.KruzokStudentRow row=m_Form.GetDataSet().KruzokStudent.FindByKruzokIDStudentIDYearIDKopia((int)m_DataRow["KruzokID"],(int)m_DataRow["StudentID"],(int)m_DataRow["YearID"],i);
			if(row!=null)
			{
				evberaMessageBox.Show(this,"Tento študent už má zadané údaje pre vybraný krúžok.","evbeRa Agenda - Oznam",MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		public override bool ValidateControlsEx()
		{
			try
			{
				// The casts throw when StudentID or KruzokID is DBNull, which is how an empty
				// combo is detected; the values themselves are not used.
				int y=(int)m_DataRow["StudentID"];
				int i=(int)m_DataRow["KruzokID"];
			}
			catch(Exception)
			{
                evberaMessageBox.Show(this, "Je potrebné zadať Študenta a Krúžok.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return false;
			}
            if (!checkPolrok1.Checked && !checkPolrok2.Checked)
            {
                evberaMessageBox.Show(this, "Nemá zmysel nastavovať žiakovi, že navštevuje krúžok, ak ho nenavštevuje ani jeden polrok.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
                return false;
            }
			// The checkbox states are written only after both checks pass, so a failed validation
			// leaves these columns unchanged.
			m_DataRow["p_oslobodeny_poplatky"]=checkOslobodenyPoplatky.Checked ? 1 : 0;
            m_DataRow["p_navstevuje_polrok1"] = checkPolrok1.Checked ? (int)DataVzdelanie.ENavstevuje.Ano : (int)DataVzdelanie.ENavstevuje.Nie;
            m_DataRow["p_navstevuje_polrok2"] = checkPolrok2.Checked ? (int)DataVzdelanie.ENavstevuje.Ano : (int)DataVzdelanie.ENavstevuje.Nie;
			return true;
		}

		/// <summary>
		/// Locks the student and kruzok and hides OK and New, leaving only the fee and half-year
		/// flags editable.
		/// </summary>
		public void IbaEditMode()
		{
			ComboStudent.Enabled=false;
			ComboKruzok.Enabled=false;
			btnOKAndNew.Visible=false;
		}
	}
}

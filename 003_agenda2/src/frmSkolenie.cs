/*
 * Dialog for one row of the Skolenie table, built on AgendaDialog. The constructor sets the table
 * name and the accept and cancel buttons. SetBindings fills the two lookup combos once and binds
 * the name, credit, firm and type fields to m_DataRow, and ClearBindings removes those bindings.
 * SetIDs stamps a new SkolenieID, and ValidateControlsEx rejects a row without a name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using MainTools;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.CalendarCombo;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmSkolenie.
	/// </summary>
	public class frmSkolenie : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboFirma;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Label labelFirma;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Label labelKredit;
		private System.Windows.Forms.TextBox editKredit;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.Label labelTyp;
		private System.Windows.Forms.ComboBox comboTyp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSkolenie(MainForm aForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Form = aForm;
			m_strTable = "Skolenie";
			this.CancelButton = this.btnCancel;
			if (this.m_bEnterAccepts)
				this.AcceptButton = this.btnOK;

			this.ApplyAgendaDialogStyle();

			// The OK-and-new button stays visible only when the main form's current grid is
			// gexSkolenie.
			if (m_Form.m_currentGrid != GridEXType.gexSkolenie)
				this.btnOKAndNew.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				DisposeCombo( comboFirma );
				// Detaches the link handler that InitializeComponent attached, before the
				// components are disposed.
				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSkolenie));
			Janus.Windows.GridEX.GridEXLayout comboFirma_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.labelNazov = new System.Windows.Forms.Label();
			this.comboFirma = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelFirma = new System.Windows.Forms.Label();
			this.labelKredit = new System.Windows.Forms.Label();
			this.editKredit = new System.Windows.Forms.TextBox();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.labelTyp = new System.Windows.Forms.Label();
			this.comboTyp = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 158);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 20;
			this.btnOKAndNew.Text = "Ok a &Nový";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(328, 158);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(432, 158);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(120, 158);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 30;
			this.btnPrev.Text = "&Predch.";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(224, 158);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 32;
			this.btnNext.Text = "Ď&alší";
			// 
			// editNazov
			// 
			this.editNazov.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.editNazov.Location = new System.Drawing.Point(72, 16);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(440, 20);
			this.editNazov.TabIndex = 6;
			this.editNazov.Text = "";
			// 
			// labelNazov
			// 
			this.labelNazov.Location = new System.Drawing.Point(16, 16);
			this.labelNazov.Name = "labelNazov";
			this.labelNazov.Size = new System.Drawing.Size(56, 16);
			this.labelNazov.TabIndex = 19;
			this.labelNazov.Text = "Názov:";
			// 
			// comboFirma
			// 
			this.comboFirma.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.comboFirma.BackColor = System.Drawing.SystemColors.Window;
			this.comboFirma.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboFirma_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupBy" +
				"BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.comboFirma.DesignTimeLayout = comboFirma_DesignTimeLayout;
			this.comboFirma.DisplayMember = "";
			this.comboFirma.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboFirma.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.comboFirma.Location = new System.Drawing.Point(144, 72);
			this.comboFirma.Name = "comboFirma";
			this.comboFirma.Size = new System.Drawing.Size(368, 20);
			this.comboFirma.TabIndex = 12;
			this.comboFirma.ValueMember = "";
			// 
			// labelFirma
			// 
			this.labelFirma.Location = new System.Drawing.Point(16, 72);
			this.labelFirma.Name = "labelFirma";
			this.labelFirma.Size = new System.Drawing.Size(120, 23);
			this.labelFirma.TabIndex = 24;
			this.labelFirma.Text = "Školiace stredisko:";
			// 
			// labelKredit
			// 
			this.labelKredit.Location = new System.Drawing.Point(16, 104);
			this.labelKredit.Name = "labelKredit";
			this.labelKredit.Size = new System.Drawing.Size(120, 23);
			this.labelKredit.TabIndex = 33;
			this.labelKredit.Text = "Počet kreditov:";
			// 
			// editKredit
			// 
			this.editKredit.Location = new System.Drawing.Point(144, 104);
			this.editKredit.Name = "editKredit";
			this.editKredit.Size = new System.Drawing.Size(64, 20);
			this.editKredit.TabIndex = 34;
			this.editKredit.Text = "";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.linkPomoc.Location = new System.Drawing.Point(8, 136);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(56, 16);
			this.linkPomoc.TabIndex = 262;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// labelTyp
			// 
			this.labelTyp.Location = new System.Drawing.Point(224, 104);
			this.labelTyp.Name = "labelTyp";
			this.labelTyp.Size = new System.Drawing.Size(96, 23);
			this.labelTyp.TabIndex = 263;
			this.labelTyp.Text = "Typ vzdelávania:";
			// 
			// comboTyp
			// 
			this.comboTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTyp.Location = new System.Drawing.Point(328, 104);
			this.comboTyp.Name = "comboTyp";
			this.comboTyp.Size = new System.Drawing.Size(184, 21);
			this.comboTyp.TabIndex = 264;
			// 
			// frmSkolenie
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(530, 190);
			this.Controls.Add(this.comboTyp);
			this.Controls.Add(this.labelTyp);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.editKredit);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.labelKredit);
			this.Controls.Add(this.labelFirma);
			this.Controls.Add(this.comboFirma);
			this.Controls.Add(this.labelNazov);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Name = "frmSkolenie";
			this.Text = "Školenie";
			this.ResumeLayout(false);

		}
		#endregion

		public override void SetBindings()
		{
			// m_bWasInit keeps the combos from being refilled on later calls. The bindings below
			// are added on every call, so ClearBindings must run before binding again, because
			// WinForms rejects a second binding to the same property.
			if (!m_bWasInit)
			{
				m_Form.m_DataManag.FillCombo("", "cbFirma", comboFirma);
				// Tag holds a filter string built from the integer value of
				// FirmaTyp.SkolialneStredisko.
				comboFirma.Tag = "firma_typ=" + (int)FirmaTyp.SkolialneStredisko;

				m_Form.m_DataManag.FillComboTypVzdelavania(this.comboTyp);

				m_bWasInit = true;
			}
			BindText(editNazov, "p_nazov");
			BindNumber(editKredit, "p_kredit");
			BindCombo(comboFirma, "FirmaID");

			// Drops any previous selection before SelectedValue is bound to p_typ.
			comboTyp.SelectedIndex = -1;
			comboTyp.DataBindings.Add("SelectedValue", m_DataRow, "p_typ");
		}

		public override void ClearBindings()
		{
			editNazov.DataBindings.Clear();
			editKredit.DataBindings.Clear();
			comboFirma.DataBindings.Clear();

			comboTyp.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			m_DataRow["SkolenieID"] = m_Form.m_DataManag.GetNewID();
		}

		public override bool ValidateControlsEx()
		{
			bool bChybajuceUdaje = false;
			
			// skontroluj nazov
			object val = m_DataRow["p_nazov"];
			// Null, DBNull and an empty string all count as missing; a name made only of spaces
			// passes.
			if (val == null || val.Equals(DBNull.Value) || ((string)val).Equals(""))
				bChybajuceUdaje = true;

			if (bChybajuceUdaje)
			{
				evberaMessageBox.Show(this, "Názov školenia je povinný údaj.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return false;
			}

			return true;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1351);
		}
	}
}

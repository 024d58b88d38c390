/*
 * Edits one record of the "Trieda" table (the base dialog's m_DataRow) in a tabbed dialog with
 * basic, extended, user-defined and payment pages. SetBindings fills the lookup combos once, binds
 * most controls to the row and computes the student counts. Checkboxes and plain combos that are
 * not bound are copied into the row by hand in ValidateControlsEx. ClearBindings detaches the
 * bindings before another record is shown. The payments assigned to the class are kept as a
 * serialized string in p_platby, changed through Platby and listed with collected totals. The
 * payment data is loaded only when its tab is first opened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainTools;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
	/// <summary>
	/// Class editor dialog; relies on the base class for m_Form, m_DataRow, m_strTable, m_bWasInit,
	/// m_bReadOnly and the Bind helpers, and overrides its SetBindings / ClearBindings / SetIDs /
	/// ValidateControlsEx hooks.
	/// </summary>
	public class frmTrieda : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox editMeno;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTriedy;
		private System.Windows.Forms.Label labelTriedny;
		private System.Windows.Forms.Label labelZastupca;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboZastupca;
		private System.Windows.Forms.TextBox editForma;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox editSkratka;
		private System.Windows.Forms.TextBox editRocnik;
		private System.Windows.Forms.Label label7;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboUcebna;
		private System.Windows.Forms.Label labelUcebna;
		private System.Windows.Forms.TextBox editCislo;
		private System.Windows.Forms.Label labelKodTriedy;
		private System.Windows.Forms.ComboBox comboProspech;
		private System.Windows.Forms.Label labelTypProspechu;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboRokDochadzky;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.TextBox editMenoVysved;
		private System.Windows.Forms.Label labelNazovVysved;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// Public, unlike the other controls; SetBindings sets it up as a code-list picker over
		/// p_stupen_vzdelania instead of a normal binding.
		/// </summary>
		public FilterCombo editStupenVzdelania;
		private System.Windows.Forms.Label labelStupenVzdelania;
		private System.Windows.Forms.TextBox editFormaALT;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtUser5;
		private System.Windows.Forms.TextBox txtUser4;
		private System.Windows.Forms.TextBox txtUser3;
		private System.Windows.Forms.TextBox txtUser2;
		private System.Windows.Forms.TextBox txtUser1;
		private System.Windows.Forms.Label label_u5;
		private System.Windows.Forms.Label label_u4;
		private System.Windows.Forms.Label label_u3;
		private System.Windows.Forms.Label label_u2;
		private System.Windows.Forms.Label label_u1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button btnPomenovatHodnoty;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Five user-defined text boxes in order, so index i maps to column "p_user" + (i+1); built
		/// in the constructor and used by SetBindings and ClearBindings.
		/// </summary>
		private System.Windows.Forms.TextBox [] txtUsers;
		private System.Windows.Forms.CheckBox checkOsemrocne;
		private System.Windows.Forms.Label labelPocetZiakov;
		private System.Windows.Forms.TextBox editMenoALT;
		private System.Windows.Forms.Label labelNazovALT;
		private System.Windows.Forms.Label label22;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboOdbor;
		private System.Windows.Forms.TextBox textZameranie;
		private System.Windows.Forms.Label labelUcebnyPlan;
		private System.Windows.Forms.ComboBox comboUcebnyPlan;
		private System.Windows.Forms.ListView listPlatby;
		private System.Windows.Forms.Button btnPlatbaVymaz;
		private System.Windows.Forms.Label labelZoznamPlatieb;
		private System.Windows.Forms.GroupBox groupPlatbaNova;
		private System.Windows.Forms.Button btnPlatbaNova;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPlatba;
		private System.Windows.Forms.LinkLabel linkPomocPlatby;
		private System.Windows.Forms.GroupBox groupPlatbaVymazat;
		private System.Windows.Forms.TextBox editPocetHodin2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox editPocetHodin1;
		private System.Windows.Forms.TextBox editOrder;
		private System.Windows.Forms.Label labelPocetVyucovacichHodin;
		private System.Windows.Forms.CheckBox checkSpecialna;
		private System.Windows.Forms.CheckBox checkWWW;
		private System.Windows.Forms.Label labelNazov;
		private System.Windows.Forms.Label labelSkratka;
		private System.Windows.Forms.Label labelPoradoveCislo;
		private System.Windows.Forms.Label labelVyucovaciJazyk;
		private System.Windows.Forms.ComboBox comboVyucovaciJazyk;
		private System.Windows.Forms.ComboBox comboDruhStudia;
		private System.Windows.Forms.Label labelDruhStudia;

        private DevComponents.DotNetBar.SuperTabControl superTab;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelZakladne;
        private DevComponents.DotNetBar.SuperTabItem superTabZakladne;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelRozsirene;
        private DevComponents.DotNetBar.SuperTabItem superTabRozsirene;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelPlatby;
        private DevComponents.DotNetBar.SuperTabItem superTabPlatby;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelIne;
        private DevComponents.DotNetBar.SuperTabItem superTabIne;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTriedny2;
        private System.Windows.Forms.Label labelTriedny2;

        /// <summary>
        /// Set after the payment tables and comboPlatba have been filled once, so later visits to
        /// the payments tab only rebuild the list.
        /// </summary>
        private bool m_bWasPlatbaInit;
        /// <summary>
        /// Captions for the five user fields, parallel to txtUsers; updateNames writes index i from
        /// user column i+1.
        /// </summary>
        private Label[] labels;

		/// <summary>
		/// Order matters here: both arrays must exist before updateNames runs and before the base
		/// class calls SetBindings, which loops over txtUsers.
		/// </summary>
		public frmTrieda(MainForm aForm)
		{
			InitializeComponent();	
	
			m_Form = aForm;
			m_strTable = "Trieda";

            CancelButton = btnCancel;
			if (m_bEnterAccepts)
			{
				AcceptButton = btnOK;
			}

			ApplyAgendaDialogStyle();

		    // The payments tab is hidden unless the 2008 registration check passes and the user
		    // has at least read access to PLATBY_VSETKY; the add/remove handlers check the full
		    // right again on their own.
		    if (!m_Form.IsRegistered(2008) || 
                !UserRights.IsRead(m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.PLATBY_VSETKY)))
		    {
                superTabPlatby.Visible = false;
		    }
            superTab.SelectedTab = superTabZakladne;

		    // Only Meno is always marked with the required-field colour; code and year get it for
		    // school types other than "5" and "3", which matches the checks in ValidateControlsEx.
		    editMeno.BackColor = AgendaDialog.PovinnePolickoFarba;
		    string schooltype = m_Form.m_DataManag.GetSchoolType();			
			if (schooltype != "5" && schooltype != "3")
			{
                editCislo.BackColor = AgendaDialog.PovinnePolickoFarba;
                editRocnik.BackColor = AgendaDialog.PovinnePolickoFarba;
			}

            txtUsers = new TextBox[] { txtUser1, txtUser2, txtUser3, txtUser4, txtUser5 };
            labels = new Label[] { label_u1, label_u2, label_u3, label_u4, label_u5 };

            updateNames();

	    	// Without the cached 2009 registration flag the special-class and web checkboxes stay
	    	// read-only, though SetBindings still shows their stored values.
	    	if (!MainForm.m_reg2009cached)
		    {
                checkSpecialna.Enabled = false;
				checkWWW.Enabled = false;
			}
			// Runs last, after all visibility and colour changes above.
			Panelize(this);
    	}

		/// <summary>
		/// Detaches every handler wired in InitializeComponent before disposing, then releases four
		/// of the Janus combos through DisposeCombo and empties the tooltip before the components
		/// container and base dispose run.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                btnPlatbaNova.Click -= new System.EventHandler(this.btnPlatbaNova_Click); 
                btnPlatbaVymaz.Click -= new System.EventHandler(this.btnPlatbaVymaz_Click);
                btnPomenovatHodnoty.Click -= new System.EventHandler(this.btnPomenovatHodnoty_Click);
                if (comboOdbor != null) comboOdbor.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
                if (comboOdbor != null) comboOdbor.ValueChanged -= new System.EventHandler(this.comboOdbor_ValueChanged);
                if (comboTriedy != null) comboTriedy.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
                if (comboTriedy != null) comboTriedy.ValueChanged -= new System.EventHandler(this.comboTriedy_ValueChanged);
                if (comboTriedny2 != null) comboTriedny2.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
                if (comboUcebna != null) comboUcebna.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
                if (comboZastupca != null) comboZastupca.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
                if (comboUcebnyPlan != null) comboUcebnyPlan.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
                this.editCislo.TextChanged -= new System.EventHandler(this.editCislo_TextChanged);
                if (linkPomocPlatby != null) linkPomocPlatby.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocPlatby_LinkClicked);
                if (linkPopis != null) linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);

                DisposeCombo(comboOdbor);
                DisposeCombo(comboTriedy);
                DisposeCombo(comboUcebna);
                DisposeCombo(comboZastupca);

				this.Load -= new System.EventHandler(this.frmTrieda_Load);
				if(components != null)
					components.Dispose();
				if (toolTip1 != null) 
				{
					this.toolTip1.RemoveAll();
					this.toolTip1.Dispose();
					this.toolTip1 = null;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTrieda));
            Janus.Windows.GridEX.GridEXLayout comboTriedy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboZastupca_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboUcebna_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboTriedny2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboOdbor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboPlatba_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.labelNazov = new System.Windows.Forms.Label();
            this.editMeno = new System.Windows.Forms.TextBox();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comboTriedy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelTriedny = new System.Windows.Forms.Label();
            this.labelZastupca = new System.Windows.Forms.Label();
            this.comboZastupca = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.editForma = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.editSkratka = new System.Windows.Forms.TextBox();
            this.labelSkratka = new System.Windows.Forms.Label();
            this.editRocnik = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelUcebna = new System.Windows.Forms.Label();
            this.comboUcebna = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.editCislo = new System.Windows.Forms.TextBox();
            this.labelKodTriedy = new System.Windows.Forms.Label();
            this.labelTypProspechu = new System.Windows.Forms.Label();
            this.comboProspech = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboRokDochadzky = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.editMenoVysved = new System.Windows.Forms.TextBox();
            this.labelNazovVysved = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.editFormaALT = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.labelTriedny2 = new System.Windows.Forms.Label();
            this.comboTriedny2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelUcebnyPlan = new System.Windows.Forms.Label();
            this.comboUcebnyPlan = new System.Windows.Forms.ComboBox();
            this.textZameranie = new System.Windows.Forms.TextBox();
            this.comboOdbor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label22 = new System.Windows.Forms.Label();
            this.editMenoALT = new System.Windows.Forms.TextBox();
            this.labelNazovALT = new System.Windows.Forms.Label();
            this.checkOsemrocne = new System.Windows.Forms.CheckBox();
            this.editStupenVzdelania = new FilterCombo();
            this.labelStupenVzdelania = new System.Windows.Forms.Label();
            this.labelDruhStudia = new System.Windows.Forms.Label();
            this.comboDruhStudia = new System.Windows.Forms.ComboBox();
            this.labelVyucovaciJazyk = new System.Windows.Forms.Label();
            this.comboVyucovaciJazyk = new System.Windows.Forms.ComboBox();
            this.checkWWW = new System.Windows.Forms.CheckBox();
            this.checkSpecialna = new System.Windows.Forms.CheckBox();
            this.editOrder = new System.Windows.Forms.TextBox();
            this.labelPoradoveCislo = new System.Windows.Forms.Label();
            this.editPocetHodin2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.editPocetHodin1 = new System.Windows.Forms.TextBox();
            this.labelPocetVyucovacichHodin = new System.Windows.Forms.Label();
            this.btnPomenovatHodnoty = new System.Windows.Forms.Button();
            this.txtUser5 = new System.Windows.Forms.TextBox();
            this.txtUser4 = new System.Windows.Forms.TextBox();
            this.txtUser3 = new System.Windows.Forms.TextBox();
            this.txtUser2 = new System.Windows.Forms.TextBox();
            this.txtUser1 = new System.Windows.Forms.TextBox();
            this.label_u5 = new System.Windows.Forms.Label();
            this.label_u4 = new System.Windows.Forms.Label();
            this.label_u3 = new System.Windows.Forms.Label();
            this.label_u2 = new System.Windows.Forms.Label();
            this.label_u1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupPlatbaVymazat = new System.Windows.Forms.GroupBox();
            this.btnPlatbaVymaz = new System.Windows.Forms.Button();
            this.groupPlatbaNova = new System.Windows.Forms.GroupBox();
            this.btnPlatbaNova = new System.Windows.Forms.Button();
            this.comboPlatba = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.linkPomocPlatby = new System.Windows.Forms.LinkLabel();
            this.labelZoznamPlatieb = new System.Windows.Forms.Label();
            this.listPlatby = new System.Windows.Forms.ListView();
            this.labelPocetZiakov = new System.Windows.Forms.Label();
            this.superTab = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanelZakladne = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabZakladne = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelPlatby = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabPlatby = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelIne = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabIne = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelRozsirene = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabRozsirene = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.comboTriedy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZastupca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTriedny2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOdbor)).BeginInit();
            this.groupPlatbaVymazat.SuspendLayout();
            this.groupPlatbaNova.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPlatba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTab)).BeginInit();
            this.superTab.SuspendLayout();
            this.superTabControlPanelZakladne.SuspendLayout();
            this.superTabControlPanelPlatby.SuspendLayout();
            this.superTabControlPanelIne.SuspendLayout();
            this.superTabControlPanelRozsirene.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNazov
            // 
            this.labelNazov.Location = new System.Drawing.Point(24, 16);
            this.labelNazov.Name = "labelNazov";
            this.labelNazov.Size = new System.Drawing.Size(88, 16);
            this.labelNazov.TabIndex = 1;
            this.labelNazov.Text = "Názov:";
            // 
            // editMeno
            // 
            this.editMeno.Location = new System.Drawing.Point(120, 16);
            this.editMeno.Name = "editMeno";
            this.editMeno.Size = new System.Drawing.Size(208, 20);
            this.editMeno.TabIndex = 2;
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = (System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image"));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(8, 464);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 20;
            this.btnOKAndNew.Text = "Ok a &Nová";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = (System.Drawing.Image)(resources.GetObject("btnOK.Image"));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(343, 464);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = (System.Drawing.Image)(resources.GetObject("btnCancel.Image"));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(447, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // comboTriedy
            // 
            comboTriedy_DesignTimeLayout.LayoutString = resources.GetString("comboTriedy_DesignTimeLayout.LayoutString");
            this.comboTriedy.DesignTimeLayout = comboTriedy_DesignTimeLayout;
            this.comboTriedy.Location = new System.Drawing.Point(117, 192);
            this.comboTriedy.Name = "comboTriedy";
            this.comboTriedy.SelectedIndex = -1;
            this.comboTriedy.SelectedItem = null;
            this.comboTriedy.Size = new System.Drawing.Size(176, 20);
            this.comboTriedy.TabIndex = 20;
            this.comboTriedy.ValueChanged += new System.EventHandler(this.comboTriedy_ValueChanged);
            this.comboTriedy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
            // 
            // labelTriedny
            // 
            this.labelTriedny.BackColor = System.Drawing.Color.Transparent;
            this.labelTriedny.Location = new System.Drawing.Point(13, 192);
            this.labelTriedny.Name = "labelTriedny";
            this.labelTriedny.Size = new System.Drawing.Size(88, 16);
            this.labelTriedny.TabIndex = 11;
            this.labelTriedny.Text = "Triedny:";
            // 
            // labelZastupca
            // 
            this.labelZastupca.BackColor = System.Drawing.Color.Transparent;
            this.labelZastupca.Location = new System.Drawing.Point(13, 216);
            this.labelZastupca.Name = "labelZastupca";
            this.labelZastupca.Size = new System.Drawing.Size(88, 16);
            this.labelZastupca.TabIndex = 13;
            this.labelZastupca.Text = "Zástupca:";
            // 
            // comboZastupca
            // 
            comboZastupca_DesignTimeLayout.LayoutString = resources.GetString("comboZastupca_DesignTimeLayout.LayoutString");
            this.comboZastupca.DesignTimeLayout = comboZastupca_DesignTimeLayout;
            this.comboZastupca.Location = new System.Drawing.Point(117, 216);
            this.comboZastupca.Name = "comboZastupca";
            this.comboZastupca.SelectedIndex = -1;
            this.comboZastupca.SelectedItem = null;
            this.comboZastupca.Size = new System.Drawing.Size(176, 20);
            this.comboZastupca.TabIndex = 22;
            this.comboZastupca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
            // 
            // editForma
            // 
            this.editForma.Location = new System.Drawing.Point(117, 165);
            this.editForma.Name = "editForma";
            this.editForma.Size = new System.Drawing.Size(136, 20);
            this.editForma.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(13, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "Forma:";
            // 
            // editSkratka
            // 
            this.editSkratka.Location = new System.Drawing.Point(120, 40);
            this.editSkratka.Name = "editSkratka";
            this.editSkratka.Size = new System.Drawing.Size(56, 20);
            this.editSkratka.TabIndex = 4;
            // 
            // labelSkratka
            // 
            this.labelSkratka.Location = new System.Drawing.Point(24, 40);
            this.labelSkratka.Name = "labelSkratka";
            this.labelSkratka.Size = new System.Drawing.Size(88, 16);
            this.labelSkratka.TabIndex = 16;
            this.labelSkratka.Text = "Skratka:";
            // 
            // editRocnik
            // 
            this.editRocnik.Location = new System.Drawing.Point(117, 48);
            this.editRocnik.Name = "editRocnik";
            this.editRocnik.Size = new System.Drawing.Size(40, 20);
            this.editRocnik.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(13, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 18;
            this.label7.Text = "Ročník:";
            // 
            // labelUcebna
            // 
            this.labelUcebna.BackColor = System.Drawing.Color.Transparent;
            this.labelUcebna.Location = new System.Drawing.Point(13, 240);
            this.labelUcebna.Name = "labelUcebna";
            this.labelUcebna.Size = new System.Drawing.Size(88, 16);
            this.labelUcebna.TabIndex = 21;
            this.labelUcebna.Text = "Učebňa:";
            // 
            // comboUcebna
            // 
            comboUcebna_DesignTimeLayout.LayoutString = resources.GetString("comboUcebna_DesignTimeLayout.LayoutString");
            this.comboUcebna.DesignTimeLayout = comboUcebna_DesignTimeLayout;
            this.comboUcebna.Location = new System.Drawing.Point(117, 240);
            this.comboUcebna.Name = "comboUcebna";
            this.comboUcebna.SelectedIndex = -1;
            this.comboUcebna.SelectedItem = null;
            this.comboUcebna.Size = new System.Drawing.Size(176, 20);
            this.comboUcebna.TabIndex = 24;
            this.comboUcebna.KeyDown += new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
            // 
            // editCislo
            // 
            this.editCislo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.editCislo.Location = new System.Drawing.Point(117, 16);
            this.editCislo.Name = "editCislo";
            this.editCislo.Size = new System.Drawing.Size(56, 20);
            this.editCislo.TabIndex = 6;
            this.editCislo.TextChanged += new System.EventHandler(this.editCislo_TextChanged);
            // 
            // labelKodTriedy
            // 
            this.labelKodTriedy.BackColor = System.Drawing.Color.Transparent;
            this.labelKodTriedy.Location = new System.Drawing.Point(13, 16);
            this.labelKodTriedy.Name = "labelKodTriedy";
            this.labelKodTriedy.Size = new System.Drawing.Size(88, 16);
            this.labelKodTriedy.TabIndex = 22;
            this.labelKodTriedy.Text = "Kód triedy:";
            // 
            // labelTypProspechu
            // 
            this.labelTypProspechu.BackColor = System.Drawing.Color.Transparent;
            this.labelTypProspechu.Location = new System.Drawing.Point(13, 272);
            this.labelTypProspechu.Name = "labelTypProspechu";
            this.labelTypProspechu.Size = new System.Drawing.Size(88, 16);
            this.labelTypProspechu.TabIndex = 25;
            this.labelTypProspechu.Text = "Typ prospechu:";
            // 
            // comboProspech
            // 
            this.comboProspech.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboProspech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProspech.DropDownWidth = 480;
            this.comboProspech.Location = new System.Drawing.Point(117, 272);
            this.comboProspech.MaxDropDownItems = 20;
            this.comboProspech.Name = "comboProspech";
            this.comboProspech.Size = new System.Drawing.Size(383, 21);
            this.comboProspech.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(13, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 16);
            this.label12.TabIndex = 28;
            this.label12.Text = "Rok dochádzky:";
            // 
            // comboRokDochadzky
            // 
            this.comboRokDochadzky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRokDochadzky.Location = new System.Drawing.Point(117, 80);
            this.comboRokDochadzky.MaxDropDownItems = 11;
            this.comboRokDochadzky.Name = "comboRokDochadzky";
            this.comboRokDochadzky.Size = new System.Drawing.Size(136, 21);
            this.comboRokDochadzky.TabIndex = 10;
            // 
            // linkPopis
            // 
            this.linkPopis.BackColor = System.Drawing.Color.Transparent;
            this.linkPopis.Location = new System.Drawing.Point(429, 328);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(64, 16);
            this.linkPopis.TabIndex = 29;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(128, 464);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 22;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(238)), ((System.Byte)(252)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(232, 464);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "Ď&alšia";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // editMenoVysved
            // 
            this.editMenoVysved.Location = new System.Drawing.Point(117, 304);
            this.editMenoVysved.Name = "editMenoVysved";
            this.editMenoVysved.Size = new System.Drawing.Size(208, 20);
            this.editMenoVysved.TabIndex = 30;
            // 
            // labelNazovVysved
            // 
            this.labelNazovVysved.BackColor = System.Drawing.Color.Transparent;
            this.labelNazovVysved.Location = new System.Drawing.Point(13, 296);
            this.labelNazovVysved.Name = "labelNazovVysved";
            this.labelNazovVysved.Size = new System.Drawing.Size(96, 32);
            this.labelNazovVysved.TabIndex = 30;
            this.labelNazovVysved.Text = "Názov triedy na vysvedčení:";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(333, 296);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(176, 24);
            this.label13.TabIndex = 32;
            this.label13.Text = "Ak nevyplníte, použije sa Názov";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editFormaALT
            // 
            this.editFormaALT.Location = new System.Drawing.Point(365, 165);
            this.editFormaALT.Name = "editFormaALT";
            this.editFormaALT.Size = new System.Drawing.Size(136, 20);
            this.editFormaALT.TabIndex = 18;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(269, 165);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 16);
            this.label15.TabIndex = 36;
            this.label15.Text = "Forma alt.:";
            // 
            // labelTriedny2
            // 
            this.labelTriedny2.BackColor = System.Drawing.Color.Transparent;
            this.labelTriedny2.Location = new System.Drawing.Point(325, 192);
            this.labelTriedny2.Name = "labelTriedny2";
            this.labelTriedny2.Size = new System.Drawing.Size(184, 16);
            this.labelTriedny2.TabIndex = 49;
            this.labelTriedny2.Text = "2. Triedny:";
            this.labelTriedny2.Visible = false;
            // 
            // comboTriedny2
            // 
            comboTriedny2_DesignTimeLayout.LayoutString = resources.GetString("comboTriedny2_DesignTimeLayout.LayoutString");
            this.comboTriedny2.DesignTimeLayout = comboTriedny2_DesignTimeLayout;
            this.comboTriedny2.Location = new System.Drawing.Point(325, 216);
            this.comboTriedny2.Name = "comboTriedny2";
            this.comboTriedny2.SelectedIndex = -1;
            this.comboTriedny2.SelectedItem = null;
            this.comboTriedny2.Size = new System.Drawing.Size(176, 20);
            this.comboTriedny2.TabIndex = 21;
            this.comboTriedny2.Visible = false;
            this.comboTriedny2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
            // 
            // labelUcebnyPlan
            // 
            this.labelUcebnyPlan.BackColor = System.Drawing.Color.Transparent;
            this.labelUcebnyPlan.Location = new System.Drawing.Point(13, 136);
            this.labelUcebnyPlan.Name = "labelUcebnyPlan";
            this.labelUcebnyPlan.Size = new System.Drawing.Size(88, 16);
            this.labelUcebnyPlan.TabIndex = 47;
            this.labelUcebnyPlan.Text = "Učebný plán:";
            // 
            // comboUcebnyPlan
            // 
            this.comboUcebnyPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUcebnyPlan.DropDownWidth = 500;
            this.comboUcebnyPlan.Location = new System.Drawing.Point(117, 136);
            this.comboUcebnyPlan.MaxDropDownItems = 20;
            this.comboUcebnyPlan.Name = "comboUcebnyPlan";
            this.comboUcebnyPlan.Size = new System.Drawing.Size(384, 21);
            this.comboUcebnyPlan.TabIndex = 15;
            this.comboUcebnyPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
            // 
            // textZameranie
            // 
            this.textZameranie.Location = new System.Drawing.Point(269, 112);
            this.textZameranie.Name = "textZameranie";
            this.textZameranie.ReadOnly = true;
            this.textZameranie.Size = new System.Drawing.Size(232, 20);
            this.textZameranie.TabIndex = 14;
            // 
            // comboOdbor
            // 
            comboOdbor_DesignTimeLayout.LayoutString = resources.GetString("comboOdbor_DesignTimeLayout.LayoutString");
            this.comboOdbor.DesignTimeLayout = comboOdbor_DesignTimeLayout;
            this.comboOdbor.Location = new System.Drawing.Point(117, 112);
            this.comboOdbor.Name = "comboOdbor";
            this.comboOdbor.SelectedIndex = -1;
            this.comboOdbor.SelectedItem = null;
            this.comboOdbor.Size = new System.Drawing.Size(136, 20);
            this.comboOdbor.TabIndex = 12;
            this.comboOdbor.ValueChanged += new System.EventHandler(this.comboOdbor_ValueChanged);
            this.comboOdbor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.triedaCombo_keyDown);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(13, 112);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(104, 16);
            this.label22.TabIndex = 45;
            this.label22.Text = "Odbor a zameranie:";
            // 
            // editMenoALT
            // 
            this.editMenoALT.Location = new System.Drawing.Point(117, 328);
            this.editMenoALT.Name = "editMenoALT";
            this.editMenoALT.Size = new System.Drawing.Size(208, 20);
            this.editMenoALT.TabIndex = 31;
            // 
            // labelNazovALT
            // 
            this.labelNazovALT.BackColor = System.Drawing.Color.Transparent;
            this.labelNazovALT.Location = new System.Drawing.Point(13, 328);
            this.labelNazovALT.Name = "labelNazovALT";
            this.labelNazovALT.Size = new System.Drawing.Size(88, 16);
            this.labelNazovALT.TabIndex = 44;
            this.labelNazovALT.Text = "Názov alt.:";
            // 
            // checkOsemrocne
            // 
            this.checkOsemrocne.BackColor = System.Drawing.Color.Transparent;
            this.checkOsemrocne.Location = new System.Drawing.Point(181, 48);
            this.checkOsemrocne.Name = "checkOsemrocne";
            this.checkOsemrocne.Size = new System.Drawing.Size(144, 24);
            this.checkOsemrocne.TabIndex = 9;
            this.checkOsemrocne.Text = "Osemročné štúdium";
            this.checkOsemrocne.UseVisualStyleBackColor = false;
            // 
            // editStupenVzdelania
            // 
            this.editStupenVzdelania.BackColor = System.Drawing.Color.Transparent;
            this.editStupenVzdelania.KodID = "";
            this.editStupenVzdelania.Location = new System.Drawing.Point(130, 119);
            this.editStupenVzdelania.Name = "editStupenVzdelania";
            this.editStupenVzdelania.Size = new System.Drawing.Size(120, 24);
            this.editStupenVzdelania.TabIndex = 9;
            // 
            // labelStupenVzdelania
            // 
            this.labelStupenVzdelania.BackColor = System.Drawing.Color.Transparent;
            this.labelStupenVzdelania.Location = new System.Drawing.Point(18, 119);
            this.labelStupenVzdelania.Name = "labelStupenVzdelania";
            this.labelStupenVzdelania.Size = new System.Drawing.Size(96, 16);
            this.labelStupenVzdelania.TabIndex = 1002;
            this.labelStupenVzdelania.Text = "Stupeň vzdelania:";
            // 
            // labelDruhStudia
            // 
            this.labelDruhStudia.BackColor = System.Drawing.Color.Transparent;
            this.labelDruhStudia.Location = new System.Drawing.Point(18, 87);
            this.labelDruhStudia.Name = "labelDruhStudia";
            this.labelDruhStudia.Size = new System.Drawing.Size(100, 16);
            this.labelDruhStudia.TabIndex = 56;
            this.labelDruhStudia.Text = "Druh štúdia:";
            // 
            // comboDruhStudia
            // 
            this.comboDruhStudia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDruhStudia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDruhStudia.Location = new System.Drawing.Point(129, 83);
            this.comboDruhStudia.MaxDropDownItems = 20;
            this.comboDruhStudia.Name = "comboDruhStudia";
            this.comboDruhStudia.Size = new System.Drawing.Size(368, 21);
            this.comboDruhStudia.TabIndex = 8;
            // 
            // labelVyucovaciJazyk
            // 
            this.labelVyucovaciJazyk.BackColor = System.Drawing.Color.Transparent;
            this.labelVyucovaciJazyk.Location = new System.Drawing.Point(18, 183);
            this.labelVyucovaciJazyk.Name = "labelVyucovaciJazyk";
            this.labelVyucovaciJazyk.Size = new System.Drawing.Size(112, 24);
            this.labelVyucovaciJazyk.TabIndex = 54;
            this.labelVyucovaciJazyk.Text = "Vyučovací jazyk:";
            this.labelVyucovaciJazyk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboVyucovaciJazyk
            // 
            this.comboVyucovaciJazyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVyucovaciJazyk.Location = new System.Drawing.Point(130, 183);
            this.comboVyucovaciJazyk.MaxDropDownItems = 15;
            this.comboVyucovaciJazyk.Name = "comboVyucovaciJazyk";
            this.comboVyucovaciJazyk.Size = new System.Drawing.Size(208, 21);
            this.comboVyucovaciJazyk.TabIndex = 12;
            // 
            // checkWWW
            // 
            this.checkWWW.BackColor = System.Drawing.Color.Transparent;
            this.checkWWW.Location = new System.Drawing.Point(26, 151);
            this.checkWWW.Name = "checkWWW";
            this.checkWWW.Size = new System.Drawing.Size(256, 24);
            this.checkWWW.TabIndex = 10;
            this.checkWWW.Text = "Zobrazovať na www stránke školy";
            this.checkWWW.UseVisualStyleBackColor = false;
            // 
            // checkSpecialna
            // 
            this.checkSpecialna.BackColor = System.Drawing.Color.Transparent;
            this.checkSpecialna.Location = new System.Drawing.Point(26, 47);
            this.checkSpecialna.Name = "checkSpecialna";
            this.checkSpecialna.Size = new System.Drawing.Size(256, 24);
            this.checkSpecialna.TabIndex = 6;
            this.checkSpecialna.Text = "Trieda je špeciálna";
            this.checkSpecialna.UseVisualStyleBackColor = false;
            // 
            // editOrder
            // 
            this.editOrder.Location = new System.Drawing.Point(362, 23);
            this.editOrder.Name = "editOrder";
            this.editOrder.Size = new System.Drawing.Size(48, 20);
            this.editOrder.TabIndex = 4;
            // 
            // labelPoradoveCislo
            // 
            this.labelPoradoveCislo.BackColor = System.Drawing.Color.Transparent;
            this.labelPoradoveCislo.Location = new System.Drawing.Point(18, 23);
            this.labelPoradoveCislo.Name = "labelPoradoveCislo";
            this.labelPoradoveCislo.Size = new System.Drawing.Size(336, 24);
            this.labelPoradoveCislo.TabIndex = 49;
            this.labelPoradoveCislo.Text = "Poradové číslo (pre účely usporiadania tried v zoznamoch):";
            // 
            // editPocetHodin2
            // 
            this.editPocetHodin2.Location = new System.Drawing.Point(218, 231);
            this.editPocetHodin2.Name = "editPocetHodin2";
            this.editPocetHodin2.Size = new System.Drawing.Size(48, 20);
            this.editPocetHodin2.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(218, 215);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 16);
            this.label20.TabIndex = 47;
            this.label20.Text = "2. polrok";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(162, 215);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 16);
            this.label19.TabIndex = 46;
            this.label19.Text = "1. polrok";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editPocetHodin1
            // 
            this.editPocetHodin1.Location = new System.Drawing.Point(162, 231);
            this.editPocetHodin1.Name = "editPocetHodin1";
            this.editPocetHodin1.Size = new System.Drawing.Size(48, 20);
            this.editPocetHodin1.TabIndex = 14;
            // 
            // labelPocetVyucovacichHodin
            // 
            this.labelPocetVyucovacichHodin.BackColor = System.Drawing.Color.Transparent;
            this.labelPocetVyucovacichHodin.Location = new System.Drawing.Point(18, 231);
            this.labelPocetVyucovacichHodin.Name = "labelPocetVyucovacichHodin";
            this.labelPocetVyucovacichHodin.Size = new System.Drawing.Size(136, 16);
            this.labelPocetVyucovacichHodin.TabIndex = 44;
            this.labelPocetVyucovacichHodin.Text = "Počet vyučovacích hodín:";
            this.labelPocetVyucovacichHodin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPomenovatHodnoty
            // 
            this.btnPomenovatHodnoty.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPomenovatHodnoty.Location = new System.Drawing.Point(21, 349);
            this.btnPomenovatHodnoty.Name = "btnPomenovatHodnoty";
            this.btnPomenovatHodnoty.Size = new System.Drawing.Size(200, 23);
            this.btnPomenovatHodnoty.TabIndex = 27;
            this.btnPomenovatHodnoty.Text = "Pomenovať jednotlivé polia";
            this.btnPomenovatHodnoty.Click += new System.EventHandler(this.btnPomenovatHodnoty_Click);
            // 
            // txtUser5
            // 
            this.txtUser5.Location = new System.Drawing.Point(173, 196);
            this.txtUser5.Name = "txtUser5";
            this.txtUser5.Size = new System.Drawing.Size(296, 20);
            this.txtUser5.TabIndex = 26;
            this.txtUser5.Text = "textBox1";
            // 
            // txtUser4
            // 
            this.txtUser4.Location = new System.Drawing.Point(173, 172);
            this.txtUser4.Name = "txtUser4";
            this.txtUser4.Size = new System.Drawing.Size(296, 20);
            this.txtUser4.TabIndex = 25;
            this.txtUser4.Text = "textBox1";
            // 
            // txtUser3
            // 
            this.txtUser3.Location = new System.Drawing.Point(173, 148);
            this.txtUser3.Name = "txtUser3";
            this.txtUser3.Size = new System.Drawing.Size(296, 20);
            this.txtUser3.TabIndex = 24;
            this.txtUser3.Text = "textBox1";
            // 
            // txtUser2
            // 
            this.txtUser2.Location = new System.Drawing.Point(173, 124);
            this.txtUser2.Name = "txtUser2";
            this.txtUser2.Size = new System.Drawing.Size(296, 20);
            this.txtUser2.TabIndex = 23;
            this.txtUser2.Text = "textBox1";
            // 
            // txtUser1
            // 
            this.txtUser1.Location = new System.Drawing.Point(173, 100);
            this.txtUser1.Name = "txtUser1";
            this.txtUser1.Size = new System.Drawing.Size(296, 20);
            this.txtUser1.TabIndex = 22;
            this.txtUser1.Text = "textBox1";
            // 
            // label_u5
            // 
            this.label_u5.BackColor = System.Drawing.Color.Transparent;
            this.label_u5.Location = new System.Drawing.Point(29, 196);
            this.label_u5.Name = "label_u5";
            this.label_u5.Size = new System.Drawing.Size(136, 24);
            this.label_u5.TabIndex = 21;
            this.label_u5.Text = "label2";
            // 
            // label_u4
            // 
            this.label_u4.BackColor = System.Drawing.Color.Transparent;
            this.label_u4.Location = new System.Drawing.Point(29, 172);
            this.label_u4.Name = "label_u4";
            this.label_u4.Size = new System.Drawing.Size(136, 24);
            this.label_u4.TabIndex = 20;
            this.label_u4.Text = "label2";
            // 
            // label_u3
            // 
            this.label_u3.BackColor = System.Drawing.Color.Transparent;
            this.label_u3.Location = new System.Drawing.Point(29, 148);
            this.label_u3.Name = "label_u3";
            this.label_u3.Size = new System.Drawing.Size(136, 24);
            this.label_u3.TabIndex = 19;
            this.label_u3.Text = "label2";
            // 
            // label_u2
            // 
            this.label_u2.BackColor = System.Drawing.Color.Transparent;
            this.label_u2.Location = new System.Drawing.Point(29, 124);
            this.label_u2.Name = "label_u2";
            this.label_u2.Size = new System.Drawing.Size(136, 24);
            this.label_u2.TabIndex = 18;
            this.label_u2.Text = "label2";
            // 
            // label_u1
            // 
            this.label_u1.BackColor = System.Drawing.Color.Transparent;
            this.label_u1.Location = new System.Drawing.Point(29, 100);
            this.label_u1.Name = "label_u1";
            this.label_u1.Size = new System.Drawing.Size(136, 24);
            this.label_u1.TabIndex = 17;
            this.label_u1.Text = "label2";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(21, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(456, 56);
            this.label16.TabIndex = 16;
            this.label16.Text = resources.GetString("label16.Text");
            // 
            // groupPlatbaVymazat
            // 
            this.groupPlatbaVymazat.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupPlatbaVymazat.BackColor = System.Drawing.Color.Transparent;
            this.groupPlatbaVymazat.Controls.Add(this.btnPlatbaVymaz);
            this.groupPlatbaVymazat.Location = new System.Drawing.Point(332, 121);
            this.groupPlatbaVymazat.Name = "groupPlatbaVymazat";
            this.groupPlatbaVymazat.Size = new System.Drawing.Size(178, 53);
            this.groupPlatbaVymazat.TabIndex = 20;
            this.groupPlatbaVymazat.TabStop = false;
            this.groupPlatbaVymazat.Text = "Zrušiť platbu";
            // 
            // btnPlatbaVymaz
            // 
            this.btnPlatbaVymaz.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPlatbaVymaz.Location = new System.Drawing.Point(15, 21);
            this.btnPlatbaVymaz.Name = "btnPlatbaVymaz";
            this.btnPlatbaVymaz.Size = new System.Drawing.Size(152, 23);
            this.btnPlatbaVymaz.TabIndex = 2;
            this.btnPlatbaVymaz.Text = "Vymazať platbu z triedy";
            this.btnPlatbaVymaz.Click += new System.EventHandler(this.btnPlatbaVymaz_Click);
            // 
            // groupPlatbaNova
            // 
            this.groupPlatbaNova.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupPlatbaNova.BackColor = System.Drawing.Color.Transparent;
            this.groupPlatbaNova.Controls.Add(this.btnPlatbaNova);
            this.groupPlatbaNova.Controls.Add(this.comboPlatba);
            this.groupPlatbaNova.Location = new System.Drawing.Point(332, 35);
            this.groupPlatbaNova.Name = "groupPlatbaNova";
            this.groupPlatbaNova.Size = new System.Drawing.Size(178, 80);
            this.groupPlatbaNova.TabIndex = 10;
            this.groupPlatbaNova.TabStop = false;
            this.groupPlatbaNova.Text = "Pridať platbu";
            // 
            // btnPlatbaNova
            // 
            this.btnPlatbaNova.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPlatbaNova.Location = new System.Drawing.Point(15, 47);
            this.btnPlatbaNova.Name = "btnPlatbaNova";
            this.btnPlatbaNova.Size = new System.Drawing.Size(152, 23);
            this.btnPlatbaNova.TabIndex = 1;
            this.btnPlatbaNova.Text = "Nová platba v triede";
            this.btnPlatbaNova.Click += new System.EventHandler(this.btnPlatbaNova_Click);
            // 
            // comboPlatba
            // 
            this.comboPlatba.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            comboPlatba_DesignTimeLayout.LayoutString = resources.GetString("comboPlatba_DesignTimeLayout.LayoutString");
            this.comboPlatba.DesignTimeLayout = comboPlatba_DesignTimeLayout;
            this.comboPlatba.Location = new System.Drawing.Point(15, 20);
            this.comboPlatba.Name = "comboPlatba";
            this.comboPlatba.SelectedIndex = -1;
            this.comboPlatba.SelectedItem = null;
            this.comboPlatba.Size = new System.Drawing.Size(152, 20);
            this.comboPlatba.TabIndex = 21;
            // 
            // linkPomocPlatby
            // 
            this.linkPomocPlatby.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.linkPomocPlatby.Location = new System.Drawing.Point(427, 356);
            this.linkPomocPlatby.Name = "linkPomocPlatby";
            this.linkPomocPlatby.Size = new System.Drawing.Size(72, 16);
            this.linkPomocPlatby.TabIndex = 100;
            this.linkPomocPlatby.TabStop = true;
            this.linkPomocPlatby.Text = "Pomoc?";
            this.linkPomocPlatby.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.linkPomocPlatby.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocPlatby_LinkClicked);
            // 
            // labelZoznamPlatieb
            // 
            this.labelZoznamPlatieb.BackColor = System.Drawing.Color.Transparent;
            this.labelZoznamPlatieb.Location = new System.Drawing.Point(12, 11);
            this.labelZoznamPlatieb.Name = "labelZoznamPlatieb";
            this.labelZoznamPlatieb.Size = new System.Drawing.Size(248, 23);
            this.labelZoznamPlatieb.TabIndex = 3;
            this.labelZoznamPlatieb.Text = "Zoznam platieb:";
            // 
            // listPlatby
            // 
            this.listPlatby.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.listPlatby.FullRowSelect = true;
            this.listPlatby.Location = new System.Drawing.Point(12, 35);
            this.listPlatby.MultiSelect = false;
            this.listPlatby.Name = "listPlatby";
            this.listPlatby.Size = new System.Drawing.Size(307, 312);
            this.listPlatby.TabIndex = 0;
            this.listPlatby.UseCompatibleStateImageBehavior = false;
            this.listPlatby.View = System.Windows.Forms.View.Details;
            // 
            // labelPocetZiakov
            // 
            this.labelPocetZiakov.BackColor = System.Drawing.Color.Transparent;
            this.labelPocetZiakov.Location = new System.Drawing.Point(368, 16);
            this.labelPocetZiakov.Name = "labelPocetZiakov";
            this.labelPocetZiakov.Size = new System.Drawing.Size(137, 51);
            this.labelPocetZiakov.TabIndex = 39;
            this.labelPocetZiakov.Text = "Počet žiakov:";
            // 
            // superTab
            // 
            this.superTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.superTab.ControlBox.CloseBox.Name = "";
            this.superTab.ControlBox.MenuBox.Name = "";
            this.superTab.ControlBox.Name = "";
            this.superTab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTab.ControlBox.MenuBox,
            this.superTab.ControlBox.CloseBox});
            this.superTab.ControlBox.Visible = false;
            this.superTab.Controls.Add(this.superTabControlPanelRozsirene);
            this.superTab.Controls.Add(this.superTabControlPanelZakladne);
            this.superTab.Controls.Add(this.superTabControlPanelPlatby);
            this.superTab.Controls.Add(this.superTabControlPanelIne);
            this.superTab.Location = new System.Drawing.Point(8, 68);
            this.superTab.Name = "superTab";
            this.superTab.ReorderTabsEnabled = false;
            this.superTab.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTab.SelectedTabIndex = 0;
            this.superTab.Size = new System.Drawing.Size(527, 384);
            this.superTab.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.superTab.TabIndex = 40;
            this.superTab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabZakladne,
            this.superTabRozsirene,
            this.superTabIne,
            this.superTabPlatby});
            this.superTab.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.superTab.Text = "superTabControl1";
            this.superTab.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTab_SelectedTabChanged);
            // 
            // superTabControlPanelZakladne
            // 
            this.superTabControlPanelZakladne.Controls.Add(this.labelTriedny2);
            this.superTabControlPanelZakladne.Controls.Add(this.labelKodTriedy);
            this.superTabControlPanelZakladne.Controls.Add(this.comboTriedny2);
            this.superTabControlPanelZakladne.Controls.Add(this.comboRokDochadzky);
            this.superTabControlPanelZakladne.Controls.Add(this.labelUcebnyPlan);
            this.superTabControlPanelZakladne.Controls.Add(this.labelTypProspechu);
            this.superTabControlPanelZakladne.Controls.Add(this.comboUcebnyPlan);
            this.superTabControlPanelZakladne.Controls.Add(this.label15);
            this.superTabControlPanelZakladne.Controls.Add(this.textZameranie);
            this.superTabControlPanelZakladne.Controls.Add(this.label12);
            this.superTabControlPanelZakladne.Controls.Add(this.comboOdbor);
            this.superTabControlPanelZakladne.Controls.Add(this.editFormaALT);
            this.superTabControlPanelZakladne.Controls.Add(this.label22);
            this.superTabControlPanelZakladne.Controls.Add(this.label13);
            this.superTabControlPanelZakladne.Controls.Add(this.editMenoALT);
            this.superTabControlPanelZakladne.Controls.Add(this.labelNazovVysved);
            this.superTabControlPanelZakladne.Controls.Add(this.labelNazovALT);
            this.superTabControlPanelZakladne.Controls.Add(this.editMenoVysved);
            this.superTabControlPanelZakladne.Controls.Add(this.checkOsemrocne);
            this.superTabControlPanelZakladne.Controls.Add(this.linkPopis);
            this.superTabControlPanelZakladne.Controls.Add(this.comboProspech);
            this.superTabControlPanelZakladne.Controls.Add(this.labelUcebna);
            this.superTabControlPanelZakladne.Controls.Add(this.label7);
            this.superTabControlPanelZakladne.Controls.Add(this.label5);
            this.superTabControlPanelZakladne.Controls.Add(this.editRocnik);
            this.superTabControlPanelZakladne.Controls.Add(this.comboZastupca);
            this.superTabControlPanelZakladne.Controls.Add(this.labelZastupca);
            this.superTabControlPanelZakladne.Controls.Add(this.editForma);
            this.superTabControlPanelZakladne.Controls.Add(this.labelTriedny);
            this.superTabControlPanelZakladne.Controls.Add(this.comboUcebna);
            this.superTabControlPanelZakladne.Controls.Add(this.comboTriedy);
            this.superTabControlPanelZakladne.Controls.Add(this.editCislo);
            this.superTabControlPanelZakladne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelZakladne.Location = new System.Drawing.Point(0, 23);
            this.superTabControlPanelZakladne.Name = "superTabControlPanelZakladne";
            this.superTabControlPanelZakladne.Size = new System.Drawing.Size(527, 361);
            this.superTabControlPanelZakladne.TabIndex = 1;
            this.superTabControlPanelZakladne.TabItem = this.superTabZakladne;
            // 
            // superTabZakladne
            // 
            this.superTabZakladne.AttachedControl = this.superTabControlPanelZakladne;
            this.superTabZakladne.GlobalItem = false;
            this.superTabZakladne.Name = "superTabZakladne";
            this.superTabZakladne.Text = "Základné údaje";
            // 
            // superTabControlPanelPlatby
            // 
            this.superTabControlPanelPlatby.Controls.Add(this.groupPlatbaVymazat);
            this.superTabControlPanelPlatby.Controls.Add(this.labelZoznamPlatieb);
            this.superTabControlPanelPlatby.Controls.Add(this.groupPlatbaNova);
            this.superTabControlPanelPlatby.Controls.Add(this.listPlatby);
            this.superTabControlPanelPlatby.Controls.Add(this.linkPomocPlatby);
            this.superTabControlPanelPlatby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelPlatby.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelPlatby.Name = "superTabControlPanelPlatby";
            this.superTabControlPanelPlatby.Size = new System.Drawing.Size(527, 384);
            this.superTabControlPanelPlatby.TabIndex = 0;
            this.superTabControlPanelPlatby.TabItem = this.superTabPlatby;
            // 
            // superTabPlatby
            // 
            this.superTabPlatby.AttachedControl = this.superTabControlPanelPlatby;
            this.superTabPlatby.GlobalItem = false;
            this.superTabPlatby.Name = "superTabPlatby";
            this.superTabPlatby.Text = "Platby";
            // 
            // superTabControlPanelIne
            // 
            this.superTabControlPanelIne.Controls.Add(this.btnPomenovatHodnoty);
            this.superTabControlPanelIne.Controls.Add(this.label16);
            this.superTabControlPanelIne.Controls.Add(this.txtUser5);
            this.superTabControlPanelIne.Controls.Add(this.label_u1);
            this.superTabControlPanelIne.Controls.Add(this.txtUser4);
            this.superTabControlPanelIne.Controls.Add(this.label_u2);
            this.superTabControlPanelIne.Controls.Add(this.txtUser3);
            this.superTabControlPanelIne.Controls.Add(this.label_u3);
            this.superTabControlPanelIne.Controls.Add(this.txtUser2);
            this.superTabControlPanelIne.Controls.Add(this.label_u4);
            this.superTabControlPanelIne.Controls.Add(this.txtUser1);
            this.superTabControlPanelIne.Controls.Add(this.label_u5);
            this.superTabControlPanelIne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelIne.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelIne.Name = "superTabControlPanelIne";
            this.superTabControlPanelIne.Size = new System.Drawing.Size(527, 384);
            this.superTabControlPanelIne.TabIndex = 0;
            this.superTabControlPanelIne.TabItem = this.superTabIne;
            // 
            // superTabIne
            // 
            this.superTabIne.AttachedControl = this.superTabControlPanelIne;
            this.superTabIne.GlobalItem = false;
            this.superTabIne.Name = "superTabIne";
            this.superTabIne.Text = "Iné";
            // 
            // superTabControlPanelRozsirene
            // 
            this.superTabControlPanelRozsirene.Controls.Add(this.editStupenVzdelania);
            this.superTabControlPanelRozsirene.Controls.Add(this.labelPoradoveCislo);
            this.superTabControlPanelRozsirene.Controls.Add(this.labelPocetVyucovacichHodin);
            this.superTabControlPanelRozsirene.Controls.Add(this.labelStupenVzdelania);
            this.superTabControlPanelRozsirene.Controls.Add(this.editPocetHodin1);
            this.superTabControlPanelRozsirene.Controls.Add(this.labelDruhStudia);
            this.superTabControlPanelRozsirene.Controls.Add(this.label19);
            this.superTabControlPanelRozsirene.Controls.Add(this.comboDruhStudia);
            this.superTabControlPanelRozsirene.Controls.Add(this.label20);
            this.superTabControlPanelRozsirene.Controls.Add(this.labelVyucovaciJazyk);
            this.superTabControlPanelRozsirene.Controls.Add(this.editPocetHodin2);
            this.superTabControlPanelRozsirene.Controls.Add(this.comboVyucovaciJazyk);
            this.superTabControlPanelRozsirene.Controls.Add(this.editOrder);
            this.superTabControlPanelRozsirene.Controls.Add(this.checkWWW);
            this.superTabControlPanelRozsirene.Controls.Add(this.checkSpecialna);
            this.superTabControlPanelRozsirene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelRozsirene.Location = new System.Drawing.Point(0, 23);
            this.superTabControlPanelRozsirene.Name = "superTabControlPanelRozsirene";
            this.superTabControlPanelRozsirene.Size = new System.Drawing.Size(527, 361);
            this.superTabControlPanelRozsirene.TabIndex = 0;
            this.superTabControlPanelRozsirene.TabItem = this.superTabRozsirene;
            // 
            // superTabRozsirene
            // 
            this.superTabRozsirene.AttachedControl = this.superTabControlPanelRozsirene;
            this.superTabRozsirene.GlobalItem = false;
            this.superTabRozsirene.Name = "superTabRozsirene";
            this.superTabRozsirene.Text = "Rozšírené údaje";
            // 
            // frmTrieda
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(545, 496);
            this.Controls.Add(this.labelPocetZiakov);
            this.Controls.Add(this.superTab);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.editSkratka);
            this.Controls.Add(this.editMeno);
            this.Controls.Add(this.labelSkratka);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.labelNazov);
            this.Name = "frmTrieda";
            this.Text = "Trieda";
            this.Load += new System.EventHandler(this.frmTrieda_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboTriedy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZastupca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUcebna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTriedny2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOdbor)).EndInit();
            this.groupPlatbaVymazat.ResumeLayout(false);
            this.groupPlatbaNova.ResumeLayout(false);
            this.groupPlatbaNova.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPlatba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTab)).EndInit();
            this.superTab.ResumeLayout(false);
            this.superTabControlPanelZakladne.ResumeLayout(false);
            this.superTabControlPanelZakladne.PerformLayout();
            this.superTabControlPanelPlatby.ResumeLayout(false);
            this.superTabControlPanelIne.ResumeLayout(false);
            this.superTabControlPanelIne.PerformLayout();
            this.superTabControlPanelRozsirene.ResumeLayout(false);
            this.superTabControlPanelRozsirene.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Navigation
		/// <summary>
		/// The combo sources are filled only on the first call (guarded by m_bWasInit), before any
		/// binding, so each bound SelectedValue or Value can find its row. Later calls, when the
		/// dialog moves to another record, only rebind.
		/// </summary>
		public override void SetBindings()
		{
			if (!m_bWasInit)
			{
                m_Form.m_DataManag.FillCombo("", "cbUcitel", comboTriedy);
                m_Form.m_DataManag.FillCombo("", "cbUcitel", comboTriedny2);
                m_Form.m_DataManag.FillCombo("", "cbUcitel", comboZastupca);
                m_Form.m_DataManag.FillCombo("", "cbUcebna", comboUcebna);
                m_Form.m_DataManag.FillCombo("", "cbOdbor", comboOdbor);
				m_Form.m_DataManag.FillComboTypProspechu(comboProspech);
				m_Form.m_DataManag.FillComboRokDochadzkyTriedy(comboRokDochadzky);

                UcebnyPlan.FillCombo(m_Form, comboUcebnyPlan);
                Jazyk.FillCombo(comboVyucovaciJazyk, false, false, true);
                DruhStudia.FillCombo(comboDruhStudia);
				m_bWasInit = true;
			}

			BindText(editMeno, "Meno");
			BindText(editMenoVysved, "p_nazov_naVysved");
			BindText(editForma, "Forma");
			BindText(editFormaALT, "FormaALT");
			BindCombo(comboTriedy, "UcitelID_triedy");
            BindCombo(comboTriedny2, "UcitelID_triedny2");
			BindCombo(comboZastupca, "UcitelID_zastupca");
			BindNumber(editRocnik, "p_rocnik");
			BindCombo(comboUcebna, "UcebnaID");
			BindCombo(comboOdbor, "OdborID");
			// Plain ComboBoxes are bound through SelectedValue directly, not through BindCombo,
			// which this class uses only for the Janus multi-column combos.
			comboProspech.DataBindings.Add("SelectedValue", m_DataRow, "p_typprospech");
			BindText(editSkratka, "p_skratka");
			BindText(editCislo, "p_cislo");
			comboRokDochadzky.DataBindings.Add("SelectedValue", m_DataRow, "p_rok_dochadzky");

			for (int i = 0; i < txtUsers.Length; i++)
			{
				BindText(txtUsers[i], "p_user" + (i+1));
			}

			BindNumber(editOrder, "p_order");
			BindNumber(editPocetHodin1, "p_pocet_hodin1");
			BindNumber(editPocetHodin2, "p_pocet_hodin2");
			
			BindText(editMenoALT, "MenoALT");

			// Not data-bound; a null or zero p_osemrocna leaves it unchecked. ValidateControlsEx
			// writes the checkbox back as 1 or 0.
			checkOsemrocne.Checked = (m_DataRow["p_osemrocna"] != DBNull.Value) && ((int)m_DataRow["p_osemrocna"] != 0);

			// Counts the students of this class in the whole Student table, leaving out those
			// filtered as departed for the student list. p_pohlavie 1 goes to pocet1, any other
			// value to pocet2 and null to pocet3.
			int triedaid = (int)m_DataRow["TriedaID"];
			
			int pocet = 0;
			int pocet1 = 0, pocet2 = 0, pocet3 = 0;

			foreach (MainDataSet.StudentRow row in m_Form.GetDataSet().Student)
			{
				if (!row.IsTriedaIDNull() && row.TriedaID == triedaid && !m_Form.FiltrujOdidenehoZiaka(row, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
				{
					pocet++;
					if (row.Isp_pohlavieNull())
						pocet3++;
					else if (row.p_pohlavie == 1)
						pocet1++;
					else
						pocet2++;
				}
			}

			// Example: three students with p_pohlavie 1 and two with 2 give "Počet žiakov: 5",
			// then lines with 3 and 2. The null-gender line is added only when at least one of the
			// other two counts is non-zero, so if every student lacks p_pohlavie only the total is
			// shown.
			String lt = "Počet žiakov: "+pocet+"\n";
			if (pocet1 > 0)
				lt += "z toho chlapcov: " + pocet1 + "\n";
			if (pocet2 > 0)
				lt += "z toho dievčat: " + pocet2 + "\n";
			if (pocet3 > 0)
				if (pocet1 > 0 || pocet2 > 0)
					lt += "iných: " + pocet3 + "\n";
			labelPocetZiakov.Text = lt;

		    // Called after the OdborID binding so that the read-only field matches the newly bound
		    // field of study.
		    UkazZameranie();

			// Finds the list index of the stored plan ID by a linear search over the UcebnyPlan
			// items. An ID that is not in the list leaves best at -1, so nothing is selected and
			// the next validation would store null.
			if (m_DataRow["p_ucebny_plan"] != DBNull.Value)
			{
				int ID = (int) m_DataRow["p_ucebny_plan"];
				int best = -1;
				for (int i = 0; i < comboUcebnyPlan.Items.Count; i++)
				{
					if (((UcebnyPlan)comboUcebnyPlan.Items[i]).ID == ID)
					{
						best = i;
						break;
					}
				}
				comboUcebnyPlan.SelectedIndex = best;
			} 
			else
			{
				comboUcebnyPlan.SelectedIndex = -1;
			}

			checkSpecialna.Checked = m_DataRow["p_specialna"].ToString() == "1";
            // Inverted on purpose: the column stores "hide", the checkbox means "show", so null or
            // 0 shows it as checked.
            checkWWW.Checked = m_DataRow["p_www_hide"].ToString() != "1";
			// Null language or study type selects value 0 in the combo.
			int znj = m_DataRow["p_vyucovaci_jazyk"] == DBNull.Value ? 0 : (int) m_DataRow["p_vyucovaci_jazyk"];
			this.comboVyucovaciJazyk.SelectedValue = znj;
			int sdn = m_DataRow["p_druh_studia"] == DBNull.Value ? 0 : (int) m_DataRow["p_druh_studia"];
			this.comboDruhStudia.SelectedValue = sdn;
			
            // The code-list control is given the row and column first, then limited to list values
            // only, and only then gets the current KodID.
            editStupenVzdelania.SetDataCiselnik("stupen", m_DataRow, "p_stupen_vzdelania", "");
            editStupenVzdelania.SetVzdyCiselnik();
			editStupenVzdelania.SetAllowsAnyText(false);
			editStupenVzdelania.KodID = m_DataRow["p_stupen_vzdelania"];

            // Calling the tab handler directly refreshes the payment list when the payments tab is
            // already open while moving to another record.
            superTab_SelectedTabChanged(null, null);
            UpdateTriednyVisibility();

		}

		/// <summary>
		/// Removes the bindings added by SetBindings so the controls can be rebound to the next
		/// row. Values set by direct assignment (checkboxes, plan, language, study type) are simply
		/// overwritten on the next SetBindings.
		/// </summary>
		public override void ClearBindings()
		{		
			editMeno.DataBindings.Clear();
			editMenoVysved.DataBindings.Clear();
			editForma.DataBindings.Clear();
			editFormaALT.DataBindings.Clear();
			comboTriedy.DataBindings.Clear();
            comboTriedny2.DataBindings.Clear();
            comboZastupca.DataBindings.Clear();
			editRocnik.DataBindings.Clear();
			comboUcebna.DataBindings.Clear();
			comboOdbor.DataBindings.Clear();
			editSkratka.DataBindings.Clear();
			editCislo.DataBindings.Clear();
			comboProspech.DataBindings.Clear();
			comboRokDochadzky.DataBindings.Clear();

			for (int i = 0; i < txtUsers.Length; i++)
			{
				txtUsers[i].DataBindings.Clear();
			}
			
			editOrder.DataBindings.Clear();
			editPocetHodin1.DataBindings.Clear();
			editPocetHodin2.DataBindings.Clear();
			editMenoALT.DataBindings.Clear();
			comboDruhStudia.DataBindings.Clear();
			comboVyucovaciJazyk.DataBindings.Clear();
            editStupenVzdelania.DataBindings.Clear();
		}
		#endregion

		#region Standard things: IDs, validations

		/// <summary>
		/// Called for a new record: gives it a fresh TriedaID and the current year, and presets
		/// p_typprospech for the listed school types. Any other type leaves the column as it is.
		/// </summary>
		public override void SetIDs()
		{
			m_DataRow["TriedaID"] = m_Form.m_DataManag.GetNewID();
			m_DataRow["YearID"] = m_Form.m_CurrentYear;

			switch (m_Form.m_DataManag.GetSchoolType())
			{
				case "5": m_DataRow["p_typprospech"] = 15; break;
				case "7": m_DataRow["p_typprospech"] = 7; break;
				case "2": m_DataRow["p_typprospech"] = 2; break;
				case "6": m_DataRow["p_typprospech"] = 4; break;
				case "1": m_DataRow["p_typprospech"] = 11; break;
			}
		}

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure with a message and focus on
		/// the field. The unbound values are written into the row only after all checks pass.
		/// </summary>
		public override bool ValidateControlsEx()
		{
			bool invalid = false;
			object obj = m_DataRow["Meno"];
			// Empty string and DBNull both count as missing.
			if (obj == null || DBNull.Value.Equals(obj) || ((String)obj).Equals(""))
				invalid = true;

			if (invalid)
			{
				evberaMessageBox.Show(this, "Názov triedy je povinný údaj.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				editMeno.Select();
				return false;
			}


			// Year and class code are required only for school types other than "5" and "3", the
			// same types coloured in the constructor. The basic tab is selected first so the
			// focused field is visible.
			String schooltype = m_Form.m_DataManag.GetSchoolType();			
			if (schooltype != "5" && schooltype != "3")
			{
				obj = m_DataRow["p_rocnik"];
				if (obj == null || obj == DBNull.Value)
				{
					evberaMessageBox.Show(this, "Ročník je povinný údaj. Zadajte prosím ročník číslom.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
					if (superTab.SelectedTab != superTabZakladne)
					    superTab.SelectedTab = superTabZakladne;
					editRocnik.Select();
					return false;
				}		
			}

			if (schooltype != "5" && schooltype != "3")
			{
				obj = m_DataRow["p_cislo"];
				if (obj == null || DBNull.Value.Equals(obj) || ((String)obj).Equals(""))
				{
					evberaMessageBox.Show(this, "Kód triedy je povinný údaj.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
                    if (superTab.SelectedTab != superTabZakladne)
                        superTab.SelectedTab = superTabZakladne;
                    editCislo.Select();
					return false;
				}		
			}

			// The text box value is uppercased and written back before checking, so lower-case
			// letters pass. Every character outside A–Z and 0–9 is collected once: "1.a.b" becomes
			// "1.A.B" and yields "." a single time. Accented letters fall outside A–Z and are
			// rejected.
			String cislo = editCislo.Text;
			cislo = cislo.ToUpper();
			editCislo.Text = cislo;
			string spatne = "";
			for (int i=0; i<cislo.Length; i++)
			{
				if (!((cislo[i] >= 'A' && cislo[i] <= 'Z') || (cislo[i] >= '0' && cislo[i] <= '9') || (spatne.IndexOf(cislo[i]) >= 0)))
					spatne += cislo[i];
			}
			if (spatne.Length > 0)
			{
				evberaMessageBox.Show("Kód triedy nesmie obsahovať tieto znaky: " + spatne, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				editCislo.Focus();
				return false;
			}

			// An empty code passes here and skips the uniqueness check below.
			if (cislo.Length > 5)
			{
                evberaMessageBox.Show("Kód triedy nesmie mať viac ako päť znakov.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// Compares against every Trieda row except this one. Stored codes are compared
			// exactly, so they match only when stored in the same upper-case form.
			if (cislo.Length > 0)
			{
				int count = m_Form.GetDataSet().Trieda.Rows.Count;
				for (int i=0; i < count; i++)
				{
					MainDataSet.TriedaRow row = m_Form.GetDataSet().Trieda[i];
					if (row.TriedaID != (int)m_DataRow["TriedaID"] && 
						!row.Isp_cisloNull() && 
						row.p_cislo == cislo)
					{
						String meno = row.IsMenoNull() ? "iná trieda" : "trieda " + row.Meno;
						evberaMessageBox.Show("Takýto kód triedy už má " + meno + ". Zvoľte prosím iný kód.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			
			m_DataRow["p_osemrocna"] = checkOsemrocne.Checked ? 1 : 0;

			// No selection stores null. A group heading (Selectable false) is rejected so that a
			// concrete plan variant is stored.
			if (comboUcebnyPlan.SelectedIndex < 0)
			{
				m_DataRow["p_ucebny_plan"] = System.DBNull.Value;
			} else
			{
				UcebnyPlan plan = (UcebnyPlan)comboUcebnyPlan.SelectedItem;
				if (!plan.Selectable)
				{
					evberaMessageBox.Show(this, "Vyberte učebný plán zo zoznamu.\n\nVybrať treba konkrétny variant učebného plánu. Ak Vám v zozname chýba Váš učebný plán, dajte nám vedieť. (menu Pomoc - Otázky? Návrhy?)", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
					comboUcebnyPlan.Select();
					return false;
				}
				m_DataRow["p_ucebny_plan"] = plan.ID;
			}

            m_DataRow["p_specialna"] = checkSpecialna.Checked ? 1 : 0;
            m_DataRow["p_www_hide"] = checkWWW.Checked ? 0 : 1;
			// Disabled combos leave the stored language and study type untouched. The casts assume
			// a SelectedValue is present whenever the combo is enabled.
			if (comboVyucovaciJazyk.Enabled)
				m_DataRow["p_vyucovaci_jazyk"] = (int) comboVyucovaciJazyk.SelectedValue;
			if (comboDruhStudia.Enabled)
				m_DataRow["p_druh_studia"] = (int) comboDruhStudia.SelectedValue;

			return true;
		}
		#endregion

		/// <summary>
		/// Shared Delete-key handler. The plan combo only loses its selection, and the row is
		/// updated at validation. The multi-column combos write DBNull to their column at once and
		/// blank the displayed value, because deleting the text alone would not clear the bound
		/// value. Handled stops the control's own Delete processing.
		/// </summary>
		private void triedaCombo_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode ==  System.Windows.Forms.Keys.Delete)
			{
				if (sender == comboUcebnyPlan)
				{
					comboUcebnyPlan.SelectedIndex = -1;
					e.Handled = true;
					return;
				}

				String tabColumn = "";
				if (sender == comboTriedy)
					tabColumn = "UcitelID_triedy";
                else if (sender == comboTriedny2)
                    tabColumn = "UcitelID_triedny2";
				else if (sender == comboZastupca)
					tabColumn = "UcitelID_zastupca";
				else if (sender == comboUcebna)
					tabColumn = "UcebnaID";
			    else if (sender == comboOdbor)
			        tabColumn = "OdborID";
				if (tabColumn != "")
				{
					MultiColumnCombo combo = (MultiColumnCombo)sender;
					m_DataRow[tabColumn] = DBNull.Value;
					combo.Value = "";
					e.Handled = true;
				}
			}
		}

		private void frmTrieda_Load(object sender, System.EventArgs e)
		{
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1052);
		}

		/// <summary>
		/// Assigning Text moves the caret, so its position is saved and restored to let typing
		/// continue where it was while the code is kept upper-case.
		/// </summary>
		private void editCislo_TextChanged(object sender, System.EventArgs e)
		{
			int pos = editCislo.SelectionStart;
			editCislo.Text = editCislo.Text.ToUpper();
			editCislo.SelectionStart = pos;
		}

		/// <summary>
		/// Caption i comes from user column i+1 of "Trieda". An unnamed column falls back to a
		/// numbered caption, e.g. "Položka č.1:" for the first.
		/// </summary>
		private void updateNames()
		{
			for (int i=0; i < labels.Length; i++)
			{
				String name = m_Form.m_DataManag.GetUserColumnName("Trieda", i+1);
				if (name == "")
                    name = "Položka č."+(i+1)+":";
                else
                    name = name + ":";
				labels[i].Text = name;
			}
		}

		/// <summary>
		/// Blocked in read-only mode. The captions are reread only if the naming dialog closes with
		/// OK, and the dialog is disposed either way.
		/// </summary>
		private void btnPomenovatHodnoty_Click(object sender, System.EventArgs e)
		{
            if (m_bReadOnly) return;

            frmNameUserCols dlg = new frmNameUserCols(m_Form, "Trieda");
            if (dlg.ShowDialog(this) == DialogResult.OK)
				updateNames();
			dlg.Dispose();
		}

		/// <summary>
		/// Shows the field-of-study text only when comboOdbor is already bound and holds a
		/// non-empty value. Before SetBindings binds it, or after Delete blanks it, the text is
		/// cleared.
		/// </summary>
		private void UkazZameranie()
		{
			String text = "";
			if (comboOdbor.DataBindings.Count > 0 && comboOdbor.Value != null && comboOdbor.Value.ToString() != "")
			{
				int odborid = (int) comboOdbor.Value;
				MainDataSet.OdborRow row = m_Form.GetDataSet().Odbor.FindByOdborID(odborid);
				if (row != null)
				{
					text = m_Form.m_DataFormat.GetOdborZameranieString(row);
				}
			}
		    textZameranie.Text = text.Trim();
		}

		private void comboOdbor_ValueChanged(object sender, System.EventArgs e)
		{
			UkazZameranie();
		}

		#region Platby

		/// <summary>
		/// Needs the full PLATBY_VSETKY right and a chosen payment type. The p_platby string is
		/// parsed, the ID is rejected if already present, added, checked with CheckKonzistentnost
		/// and serialized back into the row, then the list is rebuilt.
		/// </summary>
		private void btnPlatbaNova_Click(object sender, System.EventArgs e)
		{
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY))
            {
                m_Form.m_UserRights.MessageBoxNoRight(this);
                return;
            }

            if (comboPlatba.Value == null || comboPlatba.Value == DBNull.Value)
			{
				evberaMessageBox.Show(this, "Najskôr zvoľte typ platby či poplatku, ktorý chcete pridať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return;
			}
			int platbaID = (int)comboPlatba.Value;

			Platby platby = new Platby();
			platby.LoadString(m_DataRow["p_platby"].ToString(), Platby.PovodcaPlatby.Trieda);        

			if (platby.MaPlatbu(platbaID))
			{
				evberaMessageBox.Show(this, "Trieda už má túto platbu priradenú, nemožno ju použiť znovu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				return;
			}
			platby.PridajPlatbu(platbaID, Platby.PovodcaPlatby.Trieda);

			platby.CheckKonzistentnost(m_Form);

			
			m_DataRow["p_platby"] = platby.SaveString(Platby.PovodcaPlatby.Trieda);  
			PlatbaRecalcList();          
		}

		/// <summary>
		/// Rebuilds the list from the row's p_platby string. IDs with no Platba row for the
		/// record's year are skipped. Columns are cleared and added again around the items inside
		/// BeginUpdate/EndUpdate.
		/// </summary>
		private void PlatbaRecalcList()
		{
			this.listPlatby.BeginUpdate();
			this.listPlatby.Columns.Clear();
			this.listPlatby.Items.Clear();

			Platby platby = new Platby();
			platby.LoadString(m_DataRow["p_platby"].ToString(), Platby.PovodcaPlatby.Trieda);
			platby.CheckKonzistentnost(m_Form);
			foreach(int platbaID in platby.GetPlatbyIDs())
			{
				MainDataSet.PlatbaRow row = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(platbaID, (int)m_DataRow["YearID"]);
				if (row != null)
				{
					// Payments that may occur more than once identify the student by a copy
					// number. Other payments identify the student by this class's TriedaID.
					bool kopie = ((!row.Isp_moze_byt_viackratNull()) && (row.p_moze_byt_viackrat != 0));
					ListViewItem item = this.listPlatby.Items.Add(row["p_meno"].ToString());
					item.SubItems.Add(row["p_skratka"].ToString());
					item.Tag = platbaID;
					// Only KruzokStudent records for this payment with p_platba = 1 are summed,
					// and only for students whose class is this one. Each of mesiac1..mesiac12
					// adds only positive values: 10, -5 and null give 10.
					MainDataSet.KruzokStudentRow[] zoz = (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select("KruzokID="+platbaID+" and p_platba=1");
					double soucet = 0.0;
					foreach (MainDataSet.KruzokStudentRow zaznamPlatba in zoz)
					{
						MainDataSet.StudentRow studRow = null;
						if (kopie)
						{
							studRow = m_Form.m_DataManag.FindStudentFromStudentIDYearIDKopia(zaznamPlatba.StudentID, zaznamPlatba.YearID, zaznamPlatba.Kopia);
						} else
						{
							studRow = m_Form.m_DataManag.FindStudentFromTriedaID(zaznamPlatba.StudentID, zaznamPlatba.YearID, (int) m_DataRow["TriedaID"]);
						}
						if (studRow != null)
						{
							if (!studRow.IsTriedaIDNull() && studRow.TriedaID ==  (int)m_DataRow["TriedaID"])
							{
								for (int q=1; q <= 12; q++)
								{
									if (zaznamPlatba["mesiac"+q] != System.DBNull.Value)
									{
										double vys = (double)zaznamPlatba["mesiac"+q];
										if (vys > 0.0)
											soucet += vys;
									}
								}
							}
						}
					}
					// The total is converted to the preferred currency, and the symbol follows the
					// same preference flag.
					item.SubItems.Add(Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(soucet, true), 3)+" "+
					    ((!DataFormat.pref_radsej_koruny_ako_euro)? "€" : "Sk"));
				}
			}

			this.listPlatby.Columns.Add("Názov", 120, HorizontalAlignment.Left);
			this.listPlatby.Columns.Add("Skratka", 60, HorizontalAlignment.Left);
			this.listPlatby.Columns.Add("Vyzbierané", 70, HorizontalAlignment.Right);
			this.listPlatby.EndUpdate();
		}

		/// <summary>
		/// The selected item's Tag holds the payment ID set in PlatbaRecalcList. Only an explicit
		/// Yes continues; No and Cancel both leave the data unchanged. The removal then goes
		/// through the same parse, check, save and refresh steps as adding.
		/// </summary>
		private void btnPlatbaVymaz_Click(object sender, System.EventArgs e)
		{
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY))
            {
                m_Form.m_UserRights.MessageBoxNoRight(this);
                return;
            }

            if (listPlatby.SelectedItems.Count == 0)
			{
				evberaMessageBox.Show(this, "Najskôr označte platbu na vymazanie v zozname.", "evbeRa Agenda - Oznam");
				return;
			}

			int platbaID = (int) listPlatby.SelectedItems[0].Tag;
			MainDataSet.PlatbaRow row = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID( platbaID, (int)m_DataRow["YearID"]);
							
			if (DialogResult.Yes != evberaMessageBox.Show(this, "Chcete naozaj vymazať všetky údaje o platbe "+row["p_meno"].ToString()+" v triede?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				return;
			}

			Platby platby = new Platby();
			platby.LoadString(m_DataRow["p_platby"].ToString(), Platby.PovodcaPlatby.Trieda);
			platby.VymazPlatbu(platbaID);
			platby.CheckKonzistentnost(m_Form);
			m_DataRow["p_platby"] = platby.SaveString(Platby.PovodcaPlatby.Trieda);          
			PlatbaRecalcList();
		}

		private void linkPomocPlatby_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1048);
		}

        private void comboTriedy_ValueChanged(object sender, EventArgs e)
        {
            UpdateTriednyVisibility();
        }

        /// <summary>
        /// The second class-teacher combo is hidden only when both teacher combos are empty, so
        /// selecting either one shows it. It stays disabled without the cached 2010 registration
        /// flag or in read-only mode. Its caption depends on whether the school type is "6".
        /// </summary>
        private void UpdateTriednyVisibility()
        {
            bool ajPrve = true;
            if (comboTriedny2.Value == null || comboTriedny2.Value == DBNull.Value)
            {
                if (comboTriedy.Value == null || comboTriedy.Value == DBNull.Value)
                    ajPrve = false;
            }
            if (m_Form.m_DataManag.GetSchoolType() == "6")
                labelTriedny2.Text = "2. triedny učiteľ:";
            else
                labelTriedny2.Text = "Triedny učiteľ v 1. polroku:";
            labelTriedny2.Visible = ajPrve;
            comboTriedny2.Visible = ajPrve;
            comboTriedny2.Enabled = (MainForm.m_reg2010cached && !m_bReadOnly);
        }

		#endregion

        /// <summary>
        /// Invoked by the tab control and directly from SetBindings with null arguments. The
        /// payment and student-circle tables and comboPlatba are loaded on the first visit to the
        /// payments tab, and the list is rebuilt on every visit.
        /// </summary>
        private void superTab_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (superTab.SelectedTab != null && superTab.SelectedTab.Name == "superTabPlatby")
            {
                if (!m_bWasPlatbaInit)
                {
                    m_Form.m_DataManag.FillKruzkyStudenti();
                    m_Form.m_DataManag.FillPlatba();
                    m_Form.m_DataManag.FillCombo("", "cbPlatba", comboPlatba);

                    m_bWasPlatbaInit = true;
                }

                PlatbaRecalcList();
            }
        }

	}
}

/*
 * A header control that sits above the main grid of a register view, built either for the
 * IdeOZiakov register or for the staff register, and in founder views also for choosing a school.
 * The lettered entries from m_Form.m_RegisterZiakov.Pismena fill a checkbox list, and the date,
 * search box, filter and register combos are read back through public properties. Each change is
 * handed to m_Form.m_RegisterZiakov, which refills the grid and saves settings. m_bInitialized and
 * m_Form.m_DoFillDataGridRegister_Counter together mute the event handlers while the control or
 * the grid is being rebuilt. Dragging the bottom strip resizes the control and moves the main grid
 * below it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.SqlClient;

namespace agenda2
{
	public class controlRegisterZiakov : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;

		public System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.Panel panelStlpce;
		private System.Windows.Forms.Label labelPismeno;
		private System.Windows.Forms.CheckBox checkPismeno;
		private Janus.Windows.CalendarCombo.CalendarCombo comboDatum;
		private System.Windows.Forms.Label labelPlatnost;
		private System.Windows.Forms.ListView listPismena;
		private System.Windows.Forms.LinkLabel linkPopis;
		public System.Windows.Forms.CheckBox checkEditovat;
		/// <summary>
		/// Gate read by every event handler: Init sets it false while it rebuilds the list and sets
		/// it back to true at the end, so checks and selections raised by that rebuild do not
		/// trigger grid refills.
		/// </summary>
		private bool m_bInitialized = false;

		public System.Windows.Forms.Label labelPocet;

		/// <summary>
		/// Sub-item indexes of the "Zadané" and "Doplniť" columns, which exist only outside founder
		/// views; UpdatePocty writes through these indexes.
		/// </summary>
		private int m_stlpecVyplnenych = 1;
		private int m_stlpecNevyplnenych = 2;
		private System.Windows.Forms.Button btnOdoslat;
		private System.Windows.Forms.Panel panelResize;
		private System.Windows.Forms.TextBox textHladaj;
		private System.Windows.Forms.Label labelHladaj;
		private System.Windows.Forms.ComboBox comboSkola;
		private System.Windows.Forms.Label labelPopis;
		private System.Windows.Forms.ComboBox comboFilterPedagogicky;
	  private ComboBox comboStaryNovy;
	  private bool m_ideOZiakov;
	  /// <summary>
	  /// Value of NovyRegister the list columns were last built for; Init compares the two to
	  /// decide whether it must rebuild the columns.
	  /// </summary>
	  private bool m_initializedRegisterNovy;

		public controlRegisterZiakov(MainForm aForm, bool ideOZiakov)
		{
			m_ideOZiakov = ideOZiakov;
			m_Form = aForm;
			InitializeComponent();

		  // comboStaryNovy must be filled before Init, because NovyRegister reads its selected
		  // item. Setting SelectedIndex raises SelectedIndexChanged, but that handler returns at
		  // once because m_bInitialized is still false.
		  comboStaryNovy.BeginUpdate();
      comboStaryNovy.Items.Clear();
      comboStaryNovy.Items.Add(new MainTools.ComboItem("stary", "Starý register (do 31.12.2011)"));
      comboStaryNovy.Items.Add(new MainTools.ComboItem("novy", "Nový register (od 1.1.2012)"));
      comboStaryNovy.SelectedIndex = 0;
		  comboStaryNovy.EndUpdate();

			if (IdeOZiakov)
			{
				RegisterZiakovPismeno.Init(m_Form);
			}
			else 
			{
				RegisterUcitelovPismeno.Init(m_Form);
        comboFilterPedagogicky.BeginUpdate();
        comboFilterPedagogicky.Items.Clear();
        comboFilterPedagogicky.Items.Add(new MainTools.ComboItem("p", "Iba pedagogickí zamestnanci"));
        comboFilterPedagogicky.Items.Add(new MainTools.ComboItem("n", "Iba nepedagogickí zamestnanci"));
        comboFilterPedagogicky.Items.Add(new MainTools.ComboItem("pn", "Všetci zamestnanci"));
        comboFilterPedagogicky.SelectedIndex = 0;
        comboFilterPedagogicky.EndUpdate();

        if (!MainForm.m_reg2012cached)
        {
          // Without the cached 2012 register the filter stays visible but cannot be changed, so
          // PedagogickiZamestanci keeps returning the first entry, "p".
          comboFilterPedagogicky.Enabled = false;
        }

        comboFilterPedagogicky.Visible = true;
			  if (MainForm.m_povolitRIS)
			  {
          comboStaryNovy.Visible = true;
			  }
			}

      DataFormat.InitPreferencie(m_Form);
      // This assignment raises comboDatum_ValueChanged, which does nothing here because
      // m_bInitialized is still false.
      comboDatum.Value = DataFormat.pref_datum_register;

			checkEditovat.BackColor = AgendaDialog.FarbaDialogButton;
			labelPocet.BackColor = AgendaDialog.FarbaDialogButton;
			btnOdoslat.BackColor = AgendaDialog.FarbaDialogButton;

			listPismena.MultiSelect = false;

			m_bInitialized = true;
			Init();
		}

		/// <summary>
		/// Reloads the letter definitions for the active register and updates visibility for the
		/// founder or school view. The column list is rebuilt only when the column count or the
		/// old/new register choice has changed, so calling it repeatedly keeps the user's column
		/// widths.
		/// </summary>
		public void Init()
		{
			m_bInitialized = false;

			if (IdeOZiakov)
			{
				RegisterZiakovPismeno.Init(m_Form);
			}
      else if (NovyRegister)
      {
          NovyRegisterUcitelovPismeno.Init(m_Form);
      }
			else 
			{
				RegisterUcitelovPismeno.Init(m_Form);
			}

			bool jeZriadovatelsky = (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV);
			comboDatum.Visible = !jeZriadovatelsky;
			labelPlatnost.Visible = !jeZriadovatelsky;
			comboSkola.Visible = jeZriadovatelsky;

			int pocetZobrazenychStlpcov = 4;

			if (!jeZriadovatelsky) 
			{
				
				DateTime selectedDatum = comboDatum.Value;
				// Keeps the date inside the school year of m_Form.m_CurrentYear (Y). A value
				// before 1 July of Y, or after 1 September of Y+1, is reset to 15 September of Y.
				if (selectedDatum.CompareTo(new DateTime(m_Form.m_CurrentYear, 7,  1)) < 0 || 
					comboDatum.Value.CompareTo(new DateTime(m_Form.m_CurrentYear + 1, 9,  1)) > 0) 
				{
					comboDatum.Value = new DateTime(m_Form.m_CurrentYear, 9,  15);
				}
			}

			if (jeZriadovatelsky) 
			{
				pocetZobrazenychStlpcov = 2;
				FillComboSkola();
			}

			if (MainForm.m_povolitRIS && !IdeOZiakov)
			{
				comboStaryNovy.Visible = true;
			}
			else
			{
				comboStaryNovy.Visible = false;
			}

			// Founder views show 2 columns (letter and description). Other views show 4, with the
			// "Zadané" and "Doplniť" count columns in between.
			if (pocetZobrazenychStlpcov != listPismena.Columns.Count || NovyRegister != m_initializedRegisterNovy)
			{
				listPismena.BeginUpdate();
				// On the first build, -1 and -2 are the ListView codes for sizing a column to its
				// content or to its header. Later rebuilds keep the previous widths of the first
				// and last columns and give the count columns a fixed 50.
				int width0 = -1;
				int widthX = -2;
				int widthPopis = -1;
				if (listPismena.Columns.Count > 0)
				{
					width0     = listPismena.Columns[0].Width;
					widthPopis = listPismena.Columns[listPismena.Columns.Count - 1].Width;
					widthX     = 50;
				}
				
				listPismena.Columns.Clear();

				listPismena.Columns.Add("", width0, HorizontalAlignment.Right);
				if (!jeZriadovatelsky) 
				{
					listPismena.Columns.Add("Zadané", widthX, HorizontalAlignment.Right);
					listPismena.Columns.Add("Doplniť", widthX, HorizontalAlignment.Right);
				}
				
				if (IdeOZiakov) 
				{
					listPismena.Columns.Add("Školský zákon č.245/2008, §158, odsek 1", widthPopis, HorizontalAlignment.Left);
				}
        else if (NovyRegister)
        {
          listPismena.Columns.Add("Zákon o pedagogických zamestnancoch č.317/2009, §58, odsek 3", widthPopis, HorizontalAlignment.Left);
        }
				else 
				{
					listPismena.Columns.Add("Zákon o pedagogických zamestnancoch č.317/2009, §59, odsek 1", widthPopis, HorizontalAlignment.Left);
				}
				
				listPismena.Items.Clear();
				foreach(RegisterPismeno pismeno in m_Form.m_RegisterZiakov.Pismena(IdeOZiakov, NovyRegister)) 
				{
					ListViewItem itm = new ListViewItem();
					itm.UseItemStyleForSubItems = false;
					// Each row shows its letter followed by ")", for example "b)". Tag holds the
					// RegisterPismeno object, and every other handler reads the row's entry back
					// by casting Tag.
					itm.Text = pismeno.Pismeno.ToString() + ")";
					if (!jeZriadovatelsky) 
					{
						itm.SubItems.Add(pismeno.Vyplnenych.ToString());
						itm.SubItems.Add(pismeno.Nevyplnenych.ToString());
					}
					itm.SubItems.Add(pismeno.Info);
					// Letters with no grid columns are greyed out on the whole row;
					// listPismena_ItemCheck refuses to check them.
					if (pismeno.Stlpce.Count == 0) 
					{
						itm.UseItemStyleForSubItems = true;
						itm.ForeColor = Color.LightGray;
					}
					itm.Checked = pismeno.Checked;

                    // In founder views, letter "c" of the pupil register and letter "d" of the
                    // staff register are always shown unchecked, whatever is stored;
                    // listPismena_ItemCheck keeps them that way.
                    if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV && pismeno.Pismeno == "c") 
                    {
                        itm.Checked = false;
                    }
                    else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV && pismeno.Pismeno == "d") 
                    {
                        itm.Checked = false;
                    }

					itm.Tag = pismeno;
					listPismena.Items.Add(itm);
				}
				listPismena.EndUpdate();
			}

			if (IdeOZiakov)
			{
				labelHeader.Text = "Register detí, žiakov a poslucháčov";
				m_Form.MC.SetToolTip(this.labelHeader, "Register detí, žiakov a poslucháčov podľa školského zákona");
			}
			else 
			{
				labelHeader.Text = "Register učiteľov a zamestnancov";
				m_Form.MC.SetToolTip(this.labelHeader, "Register pedagogických zamestnancov, odborných zamestnancov a ďalších zamestnancov škôl a školských zariadení");
			}
		
			m_Form.MC.SetToolTip(this.labelPocet, "Počet záznamov v registri");

		  m_initializedRegisterNovy = NovyRegister;

			m_bInitialized = true;
		}

		protected bool IdeOZiakov
		{
			get { return m_ideOZiakov; }
		}

	  /// <summary>
	  /// True only when the old/new combo exists, has a selection, and that item's mData is "novy".
	  /// Returns false before the combo is created and whenever nothing is selected.
	  /// </summary>
	  public bool NovyRegister
	  {
      get
      {
        if (comboStaryNovy == null)
        {
          return false;
        }
        if (comboStaryNovy.SelectedIndex >= 0 &&
          ((MainTools.ComboItem)comboStaryNovy.SelectedItem).mData == "novy")
        {
          return true;
        }
        return false;
      }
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

		#region Component Designer generated code

    private void InitializeComponent()
    {
      this.linkPopis = new System.Windows.Forms.LinkLabel();
      this.labelHeader = new System.Windows.Forms.Label();
      this.panelStlpce = new System.Windows.Forms.Panel();
      this.checkPismeno = new System.Windows.Forms.CheckBox();
      this.labelPismeno = new System.Windows.Forms.Label();
      this.comboDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.labelPlatnost = new System.Windows.Forms.Label();
      this.listPismena = new System.Windows.Forms.ListView();
      this.checkEditovat = new System.Windows.Forms.CheckBox();
      this.labelPocet = new System.Windows.Forms.Label();
      this.btnOdoslat = new System.Windows.Forms.Button();
      this.panelResize = new System.Windows.Forms.Panel();
      this.textHladaj = new System.Windows.Forms.TextBox();
      this.labelHladaj = new System.Windows.Forms.Label();
      this.comboSkola = new System.Windows.Forms.ComboBox();
      this.labelPopis = new System.Windows.Forms.Label();
      this.comboFilterPedagogicky = new System.Windows.Forms.ComboBox();
      this.comboStaryNovy = new System.Windows.Forms.ComboBox();
      this.panelStlpce.SuspendLayout();
      this.SuspendLayout();
      // 
      // linkPopis
      // 
      this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.linkPopis.Location = new System.Drawing.Point(230, 112);
      this.linkPopis.Name = "linkPopis";
      this.linkPopis.Size = new System.Drawing.Size(56, 16);
      this.linkPopis.TabIndex = 45;
      this.linkPopis.TabStop = true;
      this.linkPopis.Text = "Pomoc?";
      this.linkPopis.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
      // 
      // labelHeader
      // 
      this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelHeader.Location = new System.Drawing.Point(16, 8);
      this.labelHeader.Name = "labelHeader";
      this.labelHeader.Size = new System.Drawing.Size(280, 24);
      this.labelHeader.TabIndex = 51;
      this.labelHeader.Text = "Register detí, žiakov a poslucháčov";
      // 
      // panelStlpce
      // 
      this.panelStlpce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelStlpce.AutoScroll = true;
      this.panelStlpce.Controls.Add(this.checkPismeno);
      this.panelStlpce.Controls.Add(this.labelPismeno);
      this.panelStlpce.Location = new System.Drawing.Point(592, 0);
      this.panelStlpce.Name = "panelStlpce";
      this.panelStlpce.Size = new System.Drawing.Size(72, 136);
      this.panelStlpce.TabIndex = 52;
      this.panelStlpce.Visible = false;
      // 
      // checkPismeno
      // 
      this.checkPismeno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.checkPismeno.Location = new System.Drawing.Point(27, 4);
      this.checkPismeno.Name = "checkPismeno";
      this.checkPismeno.Size = new System.Drawing.Size(44, 16);
      this.checkPismeno.TabIndex = 1;
      this.checkPismeno.Text = "meno a priezvisko";
      this.checkPismeno.Visible = false;
      // 
      // labelPismeno
      // 
      this.labelPismeno.Location = new System.Drawing.Point(8, 4);
      this.labelPismeno.Name = "labelPismeno";
      this.labelPismeno.Size = new System.Drawing.Size(18, 15);
      this.labelPismeno.TabIndex = 0;
      this.labelPismeno.Text = "a)";
      this.labelPismeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelPismeno.Visible = false;
      // 
      // comboDatum
      // 
      this.comboDatum.Location = new System.Drawing.Point(120, 36);
      this.comboDatum.Name = "comboDatum";
      this.comboDatum.NullButtonText = "Kedykoľvek";
      this.comboDatum.Size = new System.Drawing.Size(104, 20);
      this.comboDatum.TabIndex = 53;
      this.comboDatum.TodayButtonText = "Dnes";
      this.comboDatum.Value = new System.DateTime(2005, 8, 29, 0, 0, 0, 0);
      this.comboDatum.ValueChanged += new System.EventHandler(this.comboDatum_ValueChanged);
      // 
      // labelPlatnost
      // 
      this.labelPlatnost.Location = new System.Drawing.Point(17, 39);
      this.labelPlatnost.Name = "labelPlatnost";
      this.labelPlatnost.Size = new System.Drawing.Size(100, 16);
      this.labelPlatnost.TabIndex = 54;
      this.labelPlatnost.Text = "Platnosť ku dňu:";
      this.labelPlatnost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // listPismena
      // 
      this.listPismena.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listPismena.CheckBoxes = true;
      this.listPismena.FullRowSelect = true;
      this.listPismena.Location = new System.Drawing.Point(292, 4);
      this.listPismena.MultiSelect = false;
      this.listPismena.Name = "listPismena";
      this.listPismena.Size = new System.Drawing.Size(368, 128);
      this.listPismena.TabIndex = 56;
      this.listPismena.UseCompatibleStateImageBehavior = false;
      this.listPismena.View = System.Windows.Forms.View.Details;
      this.listPismena.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listPismena_ItemCheck);
      this.listPismena.SelectedIndexChanged += new System.EventHandler(this.listPismena_SelectedIndexChanged);
      // 
      // checkEditovat
      // 
      this.checkEditovat.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkEditovat.Location = new System.Drawing.Point(19, 88);
      this.checkEditovat.Name = "checkEditovat";
      this.checkEditovat.Size = new System.Drawing.Size(109, 23);
      this.checkEditovat.TabIndex = 57;
      this.checkEditovat.Text = "Editovať priamo";
      this.checkEditovat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.checkEditovat.Visible = false;
      this.checkEditovat.CheckedChanged += new System.EventHandler(this.checkEditovat_CheckedChanged);
      // 
      // labelPocet
      // 
      this.labelPocet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.labelPocet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelPocet.Location = new System.Drawing.Point(240, 37);
      this.labelPocet.Name = "labelPocet";
      this.labelPocet.Size = new System.Drawing.Size(40, 19);
      this.labelPocet.TabIndex = 58;
      this.labelPocet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnOdoslat
      // 
      this.btnOdoslat.Location = new System.Drawing.Point(144, 88);
      this.btnOdoslat.Name = "btnOdoslat";
      this.btnOdoslat.Size = new System.Drawing.Size(136, 23);
      this.btnOdoslat.TabIndex = 59;
      this.btnOdoslat.Text = "Odoslať zriaďovateľovi";
      this.btnOdoslat.Visible = false;
      this.btnOdoslat.Click += new System.EventHandler(this.btnOdoslat_Click);
      // 
      // panelResize
      // 
      this.panelResize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelResize.BackColor = System.Drawing.SystemColors.InactiveBorder;
      this.panelResize.Cursor = System.Windows.Forms.Cursors.HSplit;
      this.panelResize.ForeColor = System.Drawing.SystemColors.Control;
      this.panelResize.Location = new System.Drawing.Point(0, 132);
      this.panelResize.Name = "panelResize";
      this.panelResize.Size = new System.Drawing.Size(664, 4);
      this.panelResize.TabIndex = 60;
      this.panelResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelResize_MouseDown);
      this.panelResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelResize_MouseMove);
      this.panelResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelResize_MouseUp);
      // 
      // textHladaj
      // 
      this.textHladaj.Location = new System.Drawing.Point(120, 60);
      this.textHladaj.Name = "textHladaj";
      this.textHladaj.Size = new System.Drawing.Size(103, 20);
      this.textHladaj.TabIndex = 61;
      this.textHladaj.TextChanged += new System.EventHandler(this.textHladaj_TextChanged);
      this.textHladaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textHladaj_KeyUp);
      // 
      // labelHladaj
      // 
      this.labelHladaj.Location = new System.Drawing.Point(17, 64);
      this.labelHladaj.Name = "labelHladaj";
      this.labelHladaj.Size = new System.Drawing.Size(88, 16);
      this.labelHladaj.TabIndex = 62;
      this.labelHladaj.Text = "Hľadaj:";
      this.labelHladaj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboSkola
      // 
      this.comboSkola.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboSkola.DropDownWidth = 320;
      this.comboSkola.Location = new System.Drawing.Point(20, 36);
      this.comboSkola.Name = "comboSkola";
      this.comboSkola.Size = new System.Drawing.Size(204, 21);
      this.comboSkola.TabIndex = 63;
      this.comboSkola.Visible = false;
      this.comboSkola.SelectedIndexChanged += new System.EventHandler(this.comboSkola_SelectedIndexChanged);
      // 
      // labelPopis
      // 
      this.labelPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.labelPopis.ForeColor = System.Drawing.Color.Gray;
      this.labelPopis.Location = new System.Drawing.Point(16, 88);
      this.labelPopis.Name = "labelPopis";
      this.labelPopis.Size = new System.Drawing.Size(264, 23);
      this.labelPopis.TabIndex = 64;
      this.labelPopis.Visible = false;
      // 
      // comboFilterPedagogicky
      // 
      this.comboFilterPedagogicky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboFilterPedagogicky.DropDownWidth = 204;
      this.comboFilterPedagogicky.Location = new System.Drawing.Point(20, 84);
      this.comboFilterPedagogicky.Name = "comboFilterPedagogicky";
      this.comboFilterPedagogicky.Size = new System.Drawing.Size(204, 21);
      this.comboFilterPedagogicky.TabIndex = 65;
      this.comboFilterPedagogicky.Visible = false;
      this.comboFilterPedagogicky.SelectedIndexChanged += new System.EventHandler(this.comboFilterPedagogicky_SelectedIndexChanged);
      // 
      // comboStaryNovy
      // 
      this.comboStaryNovy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboStaryNovy.DropDownWidth = 204;
      this.comboStaryNovy.Location = new System.Drawing.Point(20, 109);
      this.comboStaryNovy.Name = "comboStaryNovy";
      this.comboStaryNovy.Size = new System.Drawing.Size(204, 21);
      this.comboStaryNovy.TabIndex = 66;
      this.comboStaryNovy.Visible = false;
      this.comboStaryNovy.SelectedIndexChanged += new System.EventHandler(this.comboStaryNovy_SelectedIndexChanged);
      // 
      // controlRegisterZiakov
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.comboStaryNovy);
      this.Controls.Add(this.comboFilterPedagogicky);
      this.Controls.Add(this.labelHladaj);
      this.Controls.Add(this.textHladaj);
      this.Controls.Add(this.panelResize);
      this.Controls.Add(this.btnOdoslat);
      this.Controls.Add(this.labelPocet);
      this.Controls.Add(this.checkEditovat);
      this.Controls.Add(this.listPismena);
      this.Controls.Add(this.labelPlatnost);
      this.Controls.Add(this.comboDatum);
      this.Controls.Add(this.panelStlpce);
      this.Controls.Add(this.labelHeader);
      this.Controls.Add(this.linkPopis);
      this.Controls.Add(this.comboSkola);
      this.Controls.Add(this.labelPopis);
      this.Name = "controlRegisterZiakov";
      this.Size = new System.Drawing.Size(664, 136);
      this.panelStlpce.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion

		/// <summary>
		/// Opens a help page whose number depends on which of the four register views is showing;
		/// any other view opens nothing.
		/// </summary>
		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV) 
			{
				MainTools.Tools.UkazStrankuPomocSkolyOrg(1213);
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV) 
			{
				MainTools.Tools.UkazStrankuPomocSkolyOrg(1181);
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV) 
			{
                MainTools.Tools.UkazStrankuPomocSkolyOrg(1278);
			}
			else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV) 
			{
                MainTools.Tools.UkazStrankuPomocSkolyOrg(1276);
			}
		}

		/// <summary>
		/// Changing the date refills the grid unless the control is initialising or a grid fill is
		/// already in progress.
		/// </summary>
		private void comboDatum_ValueChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
			{
				return;
			}
			m_Form.m_RegisterZiakov.FillDataGridRegister();
		}

    /// <summary>
    /// Copies the stored Checked flag of each register letter onto the matching list row, matched
    /// by letter. Setting item.Checked raises ItemCheck, so m_bInitialized is cleared for the loop
    /// and then restored to its earlier value; this stops the handler from writing back, refilling
    /// or saving.
    /// </summary>
    public void listPismenaCheckNacitaj() 
    {
      bool initialized = m_bInitialized;
      m_bInitialized = false;
      foreach (RegisterPismeno pismeno in m_Form.m_RegisterZiakov.Pismena(IdeOZiakov, NovyRegister)) 
      {
        foreach (ListViewItem item in listPismena.Items)
        {
          if (((RegisterPismeno)item.Tag).Pismeno == pismeno.Pismeno) 
          {
            item.Checked = pismeno.Checked;
            break;
          }
        }
      }
      m_bInitialized = initialized;
    }

		/// <summary>
		/// Enforces the check rules before accepting a change. Letter "a" cannot be unchecked. In
		/// founder views, pupil letter "c" and staff letter "d" cannot be checked, and the user is
		/// shown a message. Letters with no columns cannot be checked. Rejections simply overwrite
		/// e.NewValue.
		/// </summary>
		private void listPismena_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
			{
				return;
			}
			ListViewItem itm = listPismena.Items[e.Index];
			RegisterPismeno pismeno = (RegisterPismeno)itm.Tag;
			if (pismeno.Pismeno == "a" && e.NewValue == CheckState.Unchecked) {
				e.NewValue = CheckState.Checked;
				return;
			}
			if (pismeno.Pismeno == "c" && e.NewValue == CheckState.Checked && 
			    m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV) 
			{
				e.NewValue = CheckState.Unchecked;
				evberaMessageBox.Show(this, "Rodné číslo sa z bezpečnostných dôvodov nikdy cez Internet neprenáša.", "evbeRa Agenda - Oznam");
				return;
			}
            if (pismeno.Pismeno == "d" && e.NewValue == CheckState.Checked &&
                m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                e.NewValue = CheckState.Unchecked;
                evberaMessageBox.Show(this, "Rodné číslo sa z bezpečnostných dôvodov nikdy cez Internet neprenáša.", "evbeRa Agenda - Oznam");
                return;
            }
			if (pismeno.Stlpce.Count == 0 && e.NewValue == CheckState.Checked) 
			{
				e.NewValue = CheckState.Unchecked;
				return;
			}

	        // The letter's Checked flag is updated before the grid refill and the settings save
	        // that follow.
	        pismeno.Checked = e.NewValue == CheckState.Checked;
	        m_Form.m_RegisterZiakov.FillDataGridRegister();
	        m_Form.m_RegisterZiakov.SaveRegisterSettings();
		}

		/// <summary>
		/// Refreshes the two count cells of each row. Zero is shown in black; otherwise the
		/// Vyplnenych count is shown in dark green and the Nevyplnenych count in red. Founder views
		/// are skipped because their rows have no count sub-items.
		/// </summary>
		public void UpdatePocty() 
		{
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
               return;
            }
			foreach(ListViewItem itm in listPismena.Items) 
			{
				RegisterPismeno pismeno = (RegisterPismeno)itm.Tag;
				itm.SubItems[m_stlpecVyplnenych].Text = pismeno.Vyplnenych.ToString();
				itm.SubItems[m_stlpecVyplnenych].ForeColor = (pismeno.Vyplnenych == 0 ? Color.Black : Color.DarkGreen);

				itm.SubItems[m_stlpecNevyplnenych].Text = pismeno.Nevyplnenych.ToString();
				itm.SubItems[m_stlpecNevyplnenych].ForeColor = (pismeno.Nevyplnenych == 0 ? Color.Black : Color.Red);
			}
		}

		/// <summary>
		/// Clears Hilited on every letter, then sets it on the selected rows, which are at most one
		/// since MultiSelect is off. The first selected letter, or null when nothing is selected,
		/// is passed to HilitePismeno.
		/// </summary>
		private void listPismena_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
			{
				return;
			}
			RegisterPismeno pismeno = null;
			if (listPismena.SelectedItems.Count > 0) 
			{
				pismeno = (RegisterPismeno)listPismena.SelectedItems[0].Tag;
			}
			foreach(RegisterPismeno p in m_Form.m_RegisterZiakov.Pismena(IdeOZiakov, NovyRegister)) 
			{
				p.Hilited = false;
			}
			foreach(ListViewItem itm in listPismena.SelectedItems) 
			{
				RegisterPismeno p = (RegisterPismeno)itm.Tag;
				p.Hilited = true;
			}
			m_Form.m_RegisterZiakov.HilitePismeno(pismeno);
		}

		/// <summary>
		/// Letter of the first selected row. It is null when nothing is selected, and also while
		/// the control is initialising or a grid fill is running.
		/// </summary>
		public string SelectedPismeno
		{ 
			get 
			{ 
				if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
				{
					return null;
				}
				foreach(ListViewItem itm in listPismena.SelectedItems) 
				{
					RegisterPismeno rp = (RegisterPismeno)itm.Tag;
					return rp.Pismeno;
				}
				return null;
			} 
		}

		private void checkEditovat_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
			{
				return;
			}
			m_Form.m_RegisterZiakov.UpdateEditovat();
		}

		private void btnOdoslat_Click(object sender, System.EventArgs e)
		{
			m_Form.ExportCymeZa();
		}

		/// <summary>
		/// Drag state for panelResize: whether a left-button drag is active, the starting Y in this
		/// control's coordinates, and the control height when the drag began.
		/// </summary>
		bool m_mouseDragging = false;
		int m_mouseDragStartY;
		int m_mouseDragStartHeight;

		private void panelResize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) 
			{
				return;
			}
			m_mouseDragging = true;
			// e.Y is relative to the strip, so the strip's Top is added to get a position in this
			// control. The strip is anchored to the bottom and moves as the height changes, which
			// is why this conversion is needed.
			m_mouseDragStartY = this.panelResize.Top + e.Y;
			m_mouseDragStartHeight = this.Height;			
			this.panelResize.Capture = true;
		}

		private void panelResize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_mouseDragging && panelResize.Capture) 
			{
				// Example: the strip has Top 132 and the press is at e.Y 2, so the start is 134
				// with height 136. Moving to e.Y 52 while Top is still 132 gives 136 + 132 + 52 -
				// 134 = 186.
				int newHeight = m_mouseDragStartHeight + panelResize.Top + e.Y - m_mouseDragStartY;
				SetHeight(newHeight);
			}
		}

		/// <summary>
		/// Clamps the height to the range 136–304, so a request of 400 becomes 304. Settings are
		/// saved only when the height actually changes. The main grid is always moved to start at
		/// this control's bottom and stretch down to m_Form.layout_y2.
		/// </summary>
		public void SetHeight(int newHeight) 
		{
			newHeight = Math.Max(newHeight, 136);
			newHeight = Math.Min(newHeight, 304);
			if (this.Height != newHeight) 
			{
				this.Height = newHeight;
				m_Form.m_RegisterZiakov.SaveRegisterSettings();
			}
			m_Form.GetMainGrid().Top    = this.Bottom;
			m_Form.GetMainGrid().Height = m_Form.layout_y2 - m_Form.GetMainGrid().Top;
		}

		private void panelResize_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) 
			{
				return;
			}
			this.panelResize.Capture = false;
			m_mouseDragging = false;
		}

		/// <summary>
		/// Every keystroke runs Hladaj with the current text; pressing Return additionally runs
		/// HladajSubmit.
		/// </summary>
		private void textHladaj_TextChanged(object sender, System.EventArgs e)
		{
			m_Form.m_RegisterZiakov.Hladaj(this.textHladaj.Text);
		}

		private void textHladaj_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
				m_Form.m_RegisterZiakov.HladajSubmit();
			}
		}

		private void comboSkola_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
			{
				return;
			}
			m_Form.m_RegisterZiakov.FillDataGridZriadRegister();
		}


		/// <summary>
		/// Rebuilds the school combo for founder views from ZriadSkola rows, sorted by name and
		/// then ID. It tries to reselect the school that was chosen before the rebuild. On the
		/// first fill it selects the row whose p_cymeza equals id_skoly, and otherwise falls back
		/// to index 0.
		/// </summary>
		private void FillComboSkola() 
		{
			string idSkoly = m_Form.m_DataManag.GetDBSetting("id_skoly");
			// School type "8" lists every founder school, headed by an "all data" entry with value
			// 0. Any other type lists only the row whose p_cymeza matches id_skoly.
			bool showAll = m_Form.m_DataManag.GetSchoolType() == "8";

			comboSkola.BeginUpdate();
			int preselectZriadSkolaID = -1;
			if (comboSkola.Items.Count > 0) 
			{
				// Captured before Items.Clear, because SelectedZriadSkolaID reads the items being
				// cleared.
				preselectZriadSkolaID = SelectedZriadSkolaID;
			}
			comboSkola.Items.Clear();
			m_Form.m_RegisterZiakov.FillZriadSkola2Data(false, m_ideOZiakov, NovyRegister);
			MainDataSet.ZriadSkolaRow[] rows = (MainDataSet.ZriadSkolaRow[])m_Form.GetDataSet().ZriadSkola.Select(null, "p_nazov,ZriadSkolaID");
			if (showAll) 
			{
				// The "Všetky údaje" entry has value 0 and takes index 0, which shifts every
				// school's index by one.
				comboSkola.Items.Add(new MainTools.ComboItem(0, "Všetky údaje"));
			}

			int preselectWithIndex = 0;
			foreach(MainDataSet.ZriadSkolaRow row in rows) 
			{
				// Rows without p_cymeza, and rows for which no register data exists, are left
				// out.
				if (row.Isp_cymezaNull()) 
				{
					continue;
				}
				
				object data = m_Form.m_RegisterZiakov.GetZriadSkolaData(row.ZriadSkolaID, m_ideOZiakov, NovyRegister);
				if (data == null) 
				{
					continue;
				}
				if (row.ZriadSkolaID == preselectZriadSkolaID) 
				{
					// The combo's item count before the row is added equals the index that row is
					// about to take.
					preselectWithIndex = comboSkola.Items.Count;
				}
				else if (preselectZriadSkolaID == -1 && row.p_cymeza == idSkoly) 
				{
					preselectWithIndex = comboSkola.Items.Count;
				}
				if (showAll || row.p_cymeza == idSkoly) 
				{
					comboSkola.Items.Add(new MainTools.ComboItem(row.ZriadSkolaID, row.p_cymeza + " - " + row["p_nazov"].ToString()));
				}
			}
			comboSkola.EndUpdate();
			if (comboSkola.Items.Count > 0) 
			{
				comboSkola.SelectedIndex = preselectWithIndex;
			}
		}

		/// <summary>
		/// ZriadSkolaID of the selected school, or 0 when the combo is empty, nothing is selected,
		/// or the "Všetky údaje" entry is chosen.
		/// </summary>
		public int SelectedZriadSkolaID 
		{
			get 
			{
				if (comboSkola.Items.Count == 0) 
				{
					return 0;
				}
				int index = comboSkola.SelectedIndex;
				if (index < 0) 
				{
					return 0;
				}
				return ((MainTools.ComboItem)comboSkola.Items[index]).mValue;
			}
		}

		public DateTime Datum 
		{
			get { return this.comboDatum.Value; }
		}

		public bool Editovat
		{
			get { return this.checkEditovat.Checked; }
		}

		private void comboFilterPedagogicky_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitialized || m_Form.m_DoFillDataGridRegister_Counter != 0) 
			{
				return;
			}
			m_Form.m_RegisterZiakov.FillDataGridRegister();
		}

		/// <summary>
		/// Returns the mData of the selected filter entry ("p", "n" or "pn"), or "np" when the
		/// combo is missing or has no selection.
		/// </summary>
		public string PedagogickiZamestanci 
		{
			get 
			{
				if (this.comboFilterPedagogicky != null && comboFilterPedagogicky.SelectedIndex >= 0) 
				{
					return ((MainTools.ComboItem)comboFilterPedagogicky.SelectedItem).mData;
				}
				return "np";
			}
		}

	  /// <summary>
	  /// Switching between the old and new register changes the letter set and the description
	  /// column, so Init runs even while a grid fill is in progress. Only the refill waits until
	  /// the fill counter is zero.
	  /// </summary>
	  private void comboStaryNovy_SelectedIndexChanged(object sender, EventArgs e)
	  {
	    if (!m_bInitialized) 
      {
	      return;
	    }

	    Init();
	    if (m_Form.m_DoFillDataGridRegister_Counter != 0) 
      {
	      return;
	    }

	    m_Form.m_RegisterZiakov.FillDataGridRegister();
	  }
	}
}

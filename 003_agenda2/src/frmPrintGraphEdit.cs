/*
 * Edits the chart settings of one printed report in a dialog and writes them back to a report
 * file. The constructor loads the incoming archive string into a Graph and fills the table and
 * property combo boxes from the main form's data provider. It then pushes each Graph value into
 * the controls through private string properties that map stored keywords to radio buttons. On
 * save, buttonSave_Click validates the choices, and Save reads the same properties back into a new
 * Graph, serializes it into Archive and writes a PrintReport to the FileInfo given at
 * construction. Changing the table reloads both property lists and clears their selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using MainTools;
namespace agenda2
{
	public class frmPrintGraphEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupTypGrafu;
		private System.Windows.Forms.RadioButton radioGalleryPie;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.RadioButton radioGalleryLines;
		private System.Windows.Forms.RadioButton radioGalleryBar;
		private System.Windows.Forms.RadioButton radioGalleryScatter;
		private System.Windows.Forms.RadioButton radioGalleryArea;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Archive holds the serialized graph settings; Save replaces it with the newly serialized
		/// Graph before building the report.
		/// </summary>
		public string Archive,Filter,Check,Tab;
		public string Nazov,Popis;
		public string original_filename;
		public string approved;
		public string control;
		private System.Windows.Forms.GroupBox group3D;
		private System.Windows.Forms.RadioButton radio3D;
		private System.Windows.Forms.RadioButton radio2D;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupOrientation;
		private System.Windows.Forms.RadioButton radioOrientationLanscape;
    private System.Windows.Forms.RadioButton radioOrientationPortrait;
    /// <summary>
    /// Target file that Save writes the report to, taken from the constructor.
    /// </summary>
    FileInfo fileInfo;
    private System.Windows.Forms.ComboBox comboBaseTable;
    private System.Windows.Forms.ComboBox comboProperty;
    private System.Windows.Forms.TextBox textNadpis;
    private System.Windows.Forms.Label labelNadpis;
    private System.Windows.Forms.GroupBox groupCutOff;
    private System.Windows.Forms.RadioButton radioCutoff_KeepAll;
    private System.Windows.Forms.RadioButton radioCutoff_SmallOut;
    private System.Windows.Forms.NumericUpDown numericCuttoff_count;
    private System.Windows.Forms.RadioButton radioCutoff_CutOffSmall;
    private System.Windows.Forms.RadioButton radioCutoff_GroupSmall;
    private System.Windows.Forms.GroupBox groupCutOff_SmallOut;
    private System.Windows.Forms.RadioButton radioSortBy_Property;
    private System.Windows.Forms.RadioButton radioSortBy_Frequency;
    private System.Windows.Forms.GroupBox groupSortBy;
    private System.Windows.Forms.RadioButton radioSortBy_Number;
    private System.Windows.Forms.CheckBox checkVlastnostJePocetnost;
    private System.Windows.Forms.ComboBox comboPropertyMeno;
    private System.Windows.Forms.Label labelPocetnostMeno;

		/// <summary>
		/// Source of the table and property lists through m_DataProp; it must be set before
		/// SetTables or SetProperties runs.
		/// </summary>
		private MainForm m_Form;

    public frmPrintGraphEdit(
			MainForm aForm
      ,FileInfo fi
      ,string Nazov
			,string Popis
			,string BaseTable
			,string Archive
			,string Filter
			,string Check
			,string Tab
			)
		{
			InitializeComponent();
			BackColor = AgendaDialog.FarbaDialogBackground;
			buttonSave.BackColor = AgendaDialog.FarbaDialogButton;
			buttonCancel.BackColor = AgendaDialog.FarbaDialogButton;

			this.m_Form = aForm;

			// The graph settings are read from the Archive parameter before the field of the same
			// name is assigned below.
			Graph gr = new Graph();
			gr.LoadFromArchive(Archive);

			// The order matters: tables must be listed before BaseTable can select one, and
			// property lists must exist before Property can match against them. SetTables and the
			// BaseTable setter may already trigger SetProperties through SelectedIndexChanged. The
			// explicit call makes sure the lists belong to the final table.
			SetTables();
			this.BaseTable=BaseTable;
			SetProperties();
			this.Property = gr.Property;

      fileInfo = fi;
			this.Archive=Archive;
			this.Filter=Filter;
			this.Check=Check;
			this.Tab=Tab;
			this.Nazov=Nazov;
			this.Popis=Popis;

			this.Nadpis=gr.Nadpis;
			// A graph saved without a title falls back to the report description, so the title box
			// is never left empty when Popis has text.
			if(Nadpis=="")
			{
				Nadpis=Popis;
			}
			
			this.Gallery=gr.Gallery;
			this.ThreeDimensional=gr.ThreeDimensional;
			this.Cutoff_count=gr.Cutoff_count;
			this.Cutoff_type=gr.Cutoff_type;
			this.SortBy=gr.SortBy;
			this.Orientation=gr.Orientation;
		  // Assigning Checked raises CheckedChanged only if the value changes, which is what shows
		  // or hides the name controls.
		  this.checkVlastnostJePocetnost.Checked=gr.VlastnostJePocetnost;
      this.PropertyMeno=gr.PropertyMeno;
    }

		protected override void Dispose(bool disposing)
		{
			if(disposing) 
      {
        if(components!=null) 
        {
          components.Dispose();
        }
      }
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Sets the defaults that stay in effect when a setter leaves a group untouched: Pie chart,
		/// 3D, landscape, keep all items, cutoff count 10 within 1 to 1000, and alphabetical sort.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPrintGraphEdit));
      this.groupTypGrafu = new System.Windows.Forms.GroupBox();
      this.radioGalleryArea = new System.Windows.Forms.RadioButton();
      this.radioGalleryScatter = new System.Windows.Forms.RadioButton();
      this.radioGalleryBar = new System.Windows.Forms.RadioButton();
      this.radioGalleryLines = new System.Windows.Forms.RadioButton();
      this.radioGalleryPie = new System.Windows.Forms.RadioButton();
      this.buttonSave = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.group3D = new System.Windows.Forms.GroupBox();
      this.radio2D = new System.Windows.Forms.RadioButton();
      this.radio3D = new System.Windows.Forms.RadioButton();
      this.label2 = new System.Windows.Forms.Label();
      this.groupOrientation = new System.Windows.Forms.GroupBox();
      this.radioOrientationPortrait = new System.Windows.Forms.RadioButton();
      this.radioOrientationLanscape = new System.Windows.Forms.RadioButton();
      this.comboBaseTable = new System.Windows.Forms.ComboBox();
      this.comboProperty = new System.Windows.Forms.ComboBox();
      this.textNadpis = new System.Windows.Forms.TextBox();
      this.labelNadpis = new System.Windows.Forms.Label();
      this.groupCutOff = new System.Windows.Forms.GroupBox();
      this.groupCutOff_SmallOut = new System.Windows.Forms.GroupBox();
      this.radioCutoff_GroupSmall = new System.Windows.Forms.RadioButton();
      this.radioCutoff_CutOffSmall = new System.Windows.Forms.RadioButton();
      this.numericCuttoff_count = new System.Windows.Forms.NumericUpDown();
      this.radioCutoff_SmallOut = new System.Windows.Forms.RadioButton();
      this.radioCutoff_KeepAll = new System.Windows.Forms.RadioButton();
      this.groupSortBy = new System.Windows.Forms.GroupBox();
      this.radioSortBy_Number = new System.Windows.Forms.RadioButton();
      this.radioSortBy_Frequency = new System.Windows.Forms.RadioButton();
      this.radioSortBy_Property = new System.Windows.Forms.RadioButton();
      this.checkVlastnostJePocetnost = new System.Windows.Forms.CheckBox();
      this.comboPropertyMeno = new System.Windows.Forms.ComboBox();
      this.labelPocetnostMeno = new System.Windows.Forms.Label();
      this.groupTypGrafu.SuspendLayout();
      this.group3D.SuspendLayout();
      this.groupOrientation.SuspendLayout();
      this.groupCutOff.SuspendLayout();
      this.groupCutOff_SmallOut.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericCuttoff_count)).BeginInit();
      this.groupSortBy.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupTypGrafu
      // 
      this.groupTypGrafu.Controls.Add(this.radioGalleryArea);
      this.groupTypGrafu.Controls.Add(this.radioGalleryScatter);
      this.groupTypGrafu.Controls.Add(this.radioGalleryBar);
      this.groupTypGrafu.Controls.Add(this.radioGalleryLines);
      this.groupTypGrafu.Controls.Add(this.radioGalleryPie);
      this.groupTypGrafu.Location = new System.Drawing.Point(16, 96);
      this.groupTypGrafu.Name = "groupTypGrafu";
      this.groupTypGrafu.Size = new System.Drawing.Size(88, 112);
      this.groupTypGrafu.TabIndex = 6;
      this.groupTypGrafu.TabStop = false;
      this.groupTypGrafu.Text = "Typ grafu";
      // 
      // radioGalleryArea
      // 
      this.radioGalleryArea.Location = new System.Drawing.Point(8, 80);
      this.radioGalleryArea.Name = "radioGalleryArea";
      this.radioGalleryArea.Size = new System.Drawing.Size(72, 16);
      this.radioGalleryArea.TabIndex = 4;
      this.radioGalleryArea.Text = "Plošný";
      // 
      // radioGalleryScatter
      // 
      this.radioGalleryScatter.Location = new System.Drawing.Point(8, 64);
      this.radioGalleryScatter.Name = "radioGalleryScatter";
      this.radioGalleryScatter.Size = new System.Drawing.Size(72, 16);
      this.radioGalleryScatter.TabIndex = 3;
      this.radioGalleryScatter.Text = "Bodový";
      // 
      // radioGalleryBar
      // 
      this.radioGalleryBar.Location = new System.Drawing.Point(8, 48);
      this.radioGalleryBar.Name = "radioGalleryBar";
      this.radioGalleryBar.Size = new System.Drawing.Size(72, 16);
      this.radioGalleryBar.TabIndex = 2;
      this.radioGalleryBar.Text = "Stĺpcový";
      // 
      // radioGalleryLines
      // 
      this.radioGalleryLines.Location = new System.Drawing.Point(8, 32);
      this.radioGalleryLines.Name = "radioGalleryLines";
      this.radioGalleryLines.Size = new System.Drawing.Size(72, 16);
      this.radioGalleryLines.TabIndex = 1;
      this.radioGalleryLines.Text = "Čiarový";
      // 
      // radioGalleryPie
      // 
      this.radioGalleryPie.Checked = true;
      this.radioGalleryPie.Location = new System.Drawing.Point(8, 16);
      this.radioGalleryPie.Name = "radioGalleryPie";
      this.radioGalleryPie.Size = new System.Drawing.Size(72, 16);
      this.radioGalleryPie.TabIndex = 0;
      this.radioGalleryPie.TabStop = true;
      this.radioGalleryPie.Text = "Koláčový";
      // 
      // buttonSave
      // 
      this.buttonSave.Location = new System.Drawing.Point(128, 224);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(96, 24);
      this.buttonSave.TabIndex = 12;
      this.buttonSave.Text = "Uložiť zmeny";
      this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(352, 224);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 24);
      this.buttonCancel.TabIndex = 14;
      this.buttonCancel.Text = "Zrušiť";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(328, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(56, 16);
      this.label1.TabIndex = 4;
      this.label1.Text = "Vlastnosť:";
      // 
      // group3D
      // 
      this.group3D.Controls.Add(this.radio2D);
      this.group3D.Controls.Add(this.radio3D);
      this.group3D.Location = new System.Drawing.Point(112, 96);
      this.group3D.Name = "group3D";
      this.group3D.Size = new System.Drawing.Size(96, 56);
      this.group3D.TabIndex = 8;
      this.group3D.TabStop = false;
      this.group3D.Text = "2D/3D";
      // 
      // radio2D
      // 
      this.radio2D.Location = new System.Drawing.Point(8, 32);
      this.radio2D.Name = "radio2D";
      this.radio2D.Size = new System.Drawing.Size(64, 16);
      this.radio2D.TabIndex = 1;
      this.radio2D.Text = "Rovinný";
      // 
      // radio3D
      // 
      this.radio3D.Checked = true;
      this.radio3D.Location = new System.Drawing.Point(8, 16);
      this.radio3D.Name = "radio3D";
      this.radio3D.Size = new System.Drawing.Size(80, 16);
      this.radio3D.TabIndex = 0;
      this.radio3D.TabStop = true;
      this.radio3D.Text = "Priestorový";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(8, 16);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(48, 16);
      this.label2.TabIndex = 7;
      this.label2.Text = "Tabuľka:";
      // 
      // groupOrientation
      // 
      this.groupOrientation.Controls.Add(this.radioOrientationPortrait);
      this.groupOrientation.Controls.Add(this.radioOrientationLanscape);
      this.groupOrientation.Location = new System.Drawing.Point(112, 152);
      this.groupOrientation.Name = "groupOrientation";
      this.groupOrientation.Size = new System.Drawing.Size(96, 56);
      this.groupOrientation.TabIndex = 10;
      this.groupOrientation.TabStop = false;
      this.groupOrientation.Text = "Orientácia";
      // 
      // radioOrientationPortrait
      // 
      this.radioOrientationPortrait.Location = new System.Drawing.Point(8, 32);
      this.radioOrientationPortrait.Name = "radioOrientationPortrait";
      this.radioOrientationPortrait.Size = new System.Drawing.Size(80, 16);
      this.radioOrientationPortrait.TabIndex = 1;
      this.radioOrientationPortrait.Text = "Zvislo";
      // 
      // radioOrientationLanscape
      // 
      this.radioOrientationLanscape.Checked = true;
      this.radioOrientationLanscape.Location = new System.Drawing.Point(8, 16);
      this.radioOrientationLanscape.Name = "radioOrientationLanscape";
      this.radioOrientationLanscape.Size = new System.Drawing.Size(80, 16);
      this.radioOrientationLanscape.TabIndex = 0;
      this.radioOrientationLanscape.TabStop = true;
      this.radioOrientationLanscape.Text = "Vodorovne";
      // 
      // comboBaseTable
      // 
      this.comboBaseTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBaseTable.Location = new System.Drawing.Point(64, 16);
      this.comboBaseTable.Name = "comboBaseTable";
      this.comboBaseTable.Size = new System.Drawing.Size(208, 21);
      this.comboBaseTable.TabIndex = 4;
      this.comboBaseTable.SelectedIndexChanged += new System.EventHandler(this.comboBaseTable_SelectedIndexChanged);
      // 
      // comboProperty
      // 
      this.comboProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboProperty.DropDownWidth = 400;
      this.comboProperty.Location = new System.Drawing.Point(384, 16);
      this.comboProperty.MaxDropDownItems = 20;
      this.comboProperty.Name = "comboProperty";
      this.comboProperty.Size = new System.Drawing.Size(208, 21);
      this.comboProperty.TabIndex = 2;
      // 
      // textNadpis
      // 
      this.textNadpis.Location = new System.Drawing.Point(64, 56);
      this.textNadpis.Name = "textNadpis";
      this.textNadpis.Size = new System.Drawing.Size(208, 20);
      this.textNadpis.TabIndex = 15;
      this.textNadpis.Text = "textNadpis";
      // 
      // labelNadpis
      // 
      this.labelNadpis.Location = new System.Drawing.Point(8, 56);
      this.labelNadpis.Name = "labelNadpis";
      this.labelNadpis.Size = new System.Drawing.Size(56, 16);
      this.labelNadpis.TabIndex = 16;
      this.labelNadpis.Text = "Nadpis:";
      // 
      // groupCutOff
      // 
      this.groupCutOff.Controls.Add(this.groupCutOff_SmallOut);
      this.groupCutOff.Controls.Add(this.numericCuttoff_count);
      this.groupCutOff.Controls.Add(this.radioCutoff_SmallOut);
      this.groupCutOff.Controls.Add(this.radioCutoff_KeepAll);
      this.groupCutOff.Location = new System.Drawing.Point(216, 96);
      this.groupCutOff.Name = "groupCutOff";
      this.groupCutOff.Size = new System.Drawing.Size(192, 112);
      this.groupCutOff.TabIndex = 17;
      this.groupCutOff.TabStop = false;
      // 
      // groupCutOff_SmallOut
      // 
      this.groupCutOff_SmallOut.Controls.Add(this.radioCutoff_GroupSmall);
      this.groupCutOff_SmallOut.Controls.Add(this.radioCutoff_CutOffSmall);
      this.groupCutOff_SmallOut.Location = new System.Drawing.Point(24, 48);
      this.groupCutOff_SmallOut.Name = "groupCutOff_SmallOut";
      this.groupCutOff_SmallOut.Size = new System.Drawing.Size(96, 56);
      this.groupCutOff_SmallOut.TabIndex = 3;
      this.groupCutOff_SmallOut.TabStop = false;
      this.groupCutOff_SmallOut.Text = "a ostatné";
      // 
      // radioCutoff_GroupSmall
      // 
      this.radioCutoff_GroupSmall.Checked = true;
      this.radioCutoff_GroupSmall.Location = new System.Drawing.Point(8, 32);
      this.radioCutoff_GroupSmall.Name = "radioCutoff_GroupSmall";
      this.radioCutoff_GroupSmall.Size = new System.Drawing.Size(56, 16);
      this.radioCutoff_GroupSmall.TabIndex = 1;
      this.radioCutoff_GroupSmall.TabStop = true;
      this.radioCutoff_GroupSmall.Text = "zlúčiť";
      // 
      // radioCutoff_CutOffSmall
      // 
      this.radioCutoff_CutOffSmall.Location = new System.Drawing.Point(8, 16);
      this.radioCutoff_CutOffSmall.Name = "radioCutoff_CutOffSmall";
      this.radioCutoff_CutOffSmall.Size = new System.Drawing.Size(72, 16);
      this.radioCutoff_CutOffSmall.TabIndex = 0;
      this.radioCutoff_CutOffSmall.Text = "odstrániť";
      // 
      // numericCuttoff_count
      // 
      this.numericCuttoff_count.Location = new System.Drawing.Point(136, 32);
      this.numericCuttoff_count.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numericCuttoff_count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericCuttoff_count.Name = "numericCuttoff_count";
      this.numericCuttoff_count.Size = new System.Drawing.Size(48, 20);
      this.numericCuttoff_count.TabIndex = 2;
      this.numericCuttoff_count.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      // 
      // radioCutoff_SmallOut
      // 
      this.radioCutoff_SmallOut.Location = new System.Drawing.Point(8, 32);
      this.radioCutoff_SmallOut.Name = "radioCutoff_SmallOut";
      this.radioCutoff_SmallOut.Size = new System.Drawing.Size(120, 16);
      this.radioCutoff_SmallOut.TabIndex = 1;
      this.radioCutoff_SmallOut.Text = "Zobraziť len prvých";
      // 
      // radioCutoff_KeepAll
      // 
      this.radioCutoff_KeepAll.Checked = true;
      this.radioCutoff_KeepAll.Location = new System.Drawing.Point(8, 16);
      this.radioCutoff_KeepAll.Name = "radioCutoff_KeepAll";
      this.radioCutoff_KeepAll.Size = new System.Drawing.Size(176, 16);
      this.radioCutoff_KeepAll.TabIndex = 0;
      this.radioCutoff_KeepAll.TabStop = true;
      this.radioCutoff_KeepAll.Text = "Ponechať všetky položky";
      this.radioCutoff_KeepAll.CheckedChanged += new System.EventHandler(this.radioCutoff_KeepAll_CheckedChanged);
      // 
      // groupSortBy
      // 
      this.groupSortBy.Controls.Add(this.radioSortBy_Number);
      this.groupSortBy.Controls.Add(this.radioSortBy_Frequency);
      this.groupSortBy.Controls.Add(this.radioSortBy_Property);
      this.groupSortBy.Location = new System.Drawing.Point(416, 96);
      this.groupSortBy.Name = "groupSortBy";
      this.groupSortBy.Size = new System.Drawing.Size(176, 112);
      this.groupSortBy.TabIndex = 18;
      this.groupSortBy.TabStop = false;
      this.groupSortBy.Text = "Triedenie";
      // 
      // radioSortBy_Number
      // 
      this.radioSortBy_Number.Location = new System.Drawing.Point(8, 48);
      this.radioSortBy_Number.Name = "radioSortBy_Number";
      this.radioSortBy_Number.Size = new System.Drawing.Size(144, 16);
      this.radioSortBy_Number.TabIndex = 2;
      this.radioSortBy_Number.Text = "číselne podľa vlastnosti";
      // 
      // radioSortBy_Frequency
      // 
      this.radioSortBy_Frequency.Location = new System.Drawing.Point(8, 32);
      this.radioSortBy_Frequency.Name = "radioSortBy_Frequency";
      this.radioSortBy_Frequency.Size = new System.Drawing.Size(112, 16);
      this.radioSortBy_Frequency.TabIndex = 1;
      this.radioSortBy_Frequency.Text = "podľa početnosti";
      // 
      // radioSortBy_Property
      // 
      this.radioSortBy_Property.Checked = true;
      this.radioSortBy_Property.Location = new System.Drawing.Point(8, 16);
      this.radioSortBy_Property.Name = "radioSortBy_Property";
      this.radioSortBy_Property.Size = new System.Drawing.Size(160, 16);
      this.radioSortBy_Property.TabIndex = 0;
      this.radioSortBy_Property.TabStop = true;
      this.radioSortBy_Property.Text = "abecedne podľa vlastnosti";
      // 
      // checkVlastnostJePocetnost
      // 
      this.checkVlastnostJePocetnost.Location = new System.Drawing.Point(328, 48);
      this.checkVlastnostJePocetnost.Name = "checkVlastnostJePocetnost";
      this.checkVlastnostJePocetnost.Size = new System.Drawing.Size(264, 24);
      this.checkVlastnostJePocetnost.TabIndex = 19;
      this.checkVlastnostJePocetnost.Text = "Vlastnosť je číslo udávajúce početnosť";
      this.checkVlastnostJePocetnost.CheckedChanged += new System.EventHandler(this.checkVlastnostJePocetnost_CheckedChanged);
      // 
      // comboPropertyMeno
      // 
      this.comboPropertyMeno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPropertyMeno.DropDownWidth = 400;
      this.comboPropertyMeno.Location = new System.Drawing.Point(384, 72);
      this.comboPropertyMeno.MaxDropDownItems = 20;
      this.comboPropertyMeno.Name = "comboPropertyMeno";
      this.comboPropertyMeno.Size = new System.Drawing.Size(208, 21);
      this.comboPropertyMeno.TabIndex = 20;
      // 
      // labelPocetnostMeno
      // 
      this.labelPocetnostMeno.Location = new System.Drawing.Point(336, 72);
      this.labelPocetnostMeno.Name = "labelPocetnostMeno";
      this.labelPocetnostMeno.Size = new System.Drawing.Size(48, 16);
      this.labelPocetnostMeno.TabIndex = 21;
      this.labelPocetnostMeno.Text = "Meno:";
      // 
      // frmPrintGraphEdit
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(602, 256);
      this.Controls.Add(this.comboPropertyMeno);
      this.Controls.Add(this.labelPocetnostMeno);
      this.Controls.Add(this.checkVlastnostJePocetnost);
      this.Controls.Add(this.groupSortBy);
      this.Controls.Add(this.groupCutOff);
      this.Controls.Add(this.labelNadpis);
      this.Controls.Add(this.textNadpis);
      this.Controls.Add(this.comboProperty);
      this.Controls.Add(this.comboBaseTable);
      this.Controls.Add(this.groupOrientation);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.group3D);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonSave);
      this.Controls.Add(this.groupTypGrafu);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPrintGraphEdit";
      this.ShowInTaskbar = false;
      this.Text = "Edituj vlastnosti grafu";
      this.groupTypGrafu.ResumeLayout(false);
      this.group3D.ResumeLayout(false);
      this.groupOrientation.ResumeLayout(false);
      this.groupCutOff.ResumeLayout(false);
      this.groupCutOff_SmallOut.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericCuttoff_count)).EndInit();
      this.groupSortBy.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion
		
		#region Data manipulation mehtods

		/// <summary>
		/// Builds a fresh Graph from the current control state rather than editing the loaded one,
		/// so every setting is taken from the UI. original_filename, approved and control are
		/// passed as they stand in the public fields when Save is called.
		/// </summary>
		public void Save()
		{
			Graph gr=new Graph();
			gr.Property=this.Property;
			gr.Gallery=this.Gallery;
			gr.ThreeDimensional=this.ThreeDimensional;
			gr.Orientation=this.Orientation;
			gr.Nadpis=this.Nadpis;
			gr.Cutoff_type=this.Cutoff_type;
			gr.Cutoff_count=this.Cutoff_count;
			gr.SortBy=this.SortBy;
			gr.VlastnostJePocetnost=checkVlastnostJePocetnost.Checked;
			gr.PropertyMeno=this.PropertyMeno;

			// Archive must be updated before the PrintReport is built, because the report takes
			// this.Archive.
			Archive=gr.SaveArchive();
			PrintReport rep=new PrintReport(Tab,this.BaseTable,Nazov,Popis,this.Archive,Filter,Check,"",original_filename,original_filename,approved,DateTime.Now,control,1,false,0,"","",false,true,false,null,MainTools.Tools.GetVersionNum(),"","",true,true,-1,-1,null);
			rep.SaveReport(fileInfo);
		}
		#endregion

		#region GUI Control Implementations
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			// Each failed check shows a warning and returns, so the dialog stays open and nothing
			// is written.
			if(BaseTable=="")
			{
        evberaMessageBox.Show(this
          ,"Nevybrali ste tabuľku"
          ,"Example Agenda - Oznam"
          ,MessageBoxButtons.OK
          ,MessageBoxIcon.Warning);
				return;
			}
			if(this.Property=="") 
			{
        evberaMessageBox.Show(this
          ,"Nevybrali ste vlastnosť"
          ,"Example Agenda - Oznam"
          ,MessageBoxButtons.OK
          ,MessageBoxIcon.Warning);
				return;
			}

			// A name property is required only when the property is marked as a count.
			// SelectedIndex below 0 means no item was chosen.
			if(checkVlastnostJePocetnost.Checked && comboPropertyMeno.SelectedIndex<0)
			{
        evberaMessageBox.Show(this
          ,"Nevybrali ste vlastnosť určujúcu Meno."
          ,"Example Agenda - Oznam"
          ,MessageBoxButtons.OK
          ,MessageBoxIcon.Warning);
				return;
			}
				
			Save();
			// Setting DialogResult before Close lets the caller tell a save from the Cancel
			// button, which is wired to DialogResult.Cancel.
			this.DialogResult=DialogResult.OK;
			this.Close();
		}
		#endregion
		#region Get/Set properties

		/// <summary>
		/// Exchanges the stored property key (ComboItem.m_Data), not the display text. An empty
		/// string means no selection.
		/// </summary>
		private string Property
		{
			get
			{
				if(comboProperty.SelectedItem==null) return "";
				return ((ComboItem)comboProperty.SelectedItem).m_Data;
			}
			// Matching trims the incoming key but not the stored items, and the value must not be
			// null because Trim is called on it. A key not in the list clears the selection, so
			// the getter then returns "".
			set
			{
				for(int i=0;i<comboProperty.Items.Count;i++)
				{
					if(((ComboItem)comboProperty.Items[i]).m_Data==value.Trim()) 
						{comboProperty.SelectedIndex=i;return;}
				}
				comboProperty.SelectedIndex=-1;
			}
		}
    /// <summary>
    /// Works the same way as Property but for the column that names each counted item. Its list is
    /// filled alongside comboProperty.
    /// </summary>
    private string PropertyMeno
    {
      get
      {
        if(comboPropertyMeno.SelectedItem==null) return "";
        return ((ComboItem)comboPropertyMeno.SelectedItem).m_Data;
      }
      set
      {
        for(int i=0;i<comboPropertyMeno.Items.Count;i++)
        {
          if(((ComboItem)comboPropertyMeno.Items[i]).m_Data==value.Trim()) 
          {comboPropertyMeno.SelectedIndex=i;return;}
        }
        comboPropertyMeno.SelectedIndex=-1;
      }
    }
		/// <summary>
		/// Public, so callers can read the chosen table. Setting it to a key in the list changes
		/// SelectedIndex, which raises comboBaseTable_SelectedIndexChanged and reloads the property
		/// lists.
		/// </summary>
		public string BaseTable
		{
			get
			{
				if(comboBaseTable.SelectedItem==null) return "";
				return ((ComboItem)comboBaseTable.SelectedItem).m_Data;
			}
			set
			{
				for(int i=0;i<comboBaseTable.Items.Count;i++)
				{
					if(((ComboItem)comboBaseTable.Items[i]).m_Data==value.Trim()) {comboBaseTable.SelectedIndex=i;return;}
				}
				comboBaseTable.SelectedIndex=-1;
			}
		}

		private string ThreeDimensional
		{
			get{
				if(radio3D.Checked) return "3D";
				return "2D";
			}
			set{
				// Comparison ignores case and surrounding spaces. Any unrecognized value,
				// including "", selects 3D.
				switch(value.Trim().ToLower())
				{
					case "3d":
					{
						this.radio3D.Checked=true;
						break;
					}
					case "2d":
					{
						this.radio2D.Checked=true;
						break;
					}
					default:
					{
						this.radio3D.Checked=true;
						break;
					}
				}
			}
		}
		private string Gallery
		{
			get{
				if(radioGalleryArea.Checked) return "Area";
				if(radioGalleryPie.Checked) return "Pie";
				if(radioGalleryLines.Checked) return "Lines";
				if(radioGalleryBar.Checked) return "Bar";
				if(radioGalleryScatter.Checked) return "Scatter";
				return "";
			}
			// Unlike the other setters, there is no default case. An unknown value leaves the
			// current radio button, initially Pie, checked.
			set{
				switch(value.Trim().ToLower())
				{
					case "area":
					{
						radioGalleryArea.Checked=true;
						break;
					}
					case "pie":
					{
						radioGalleryPie.Checked=true;
						break;
					}
					case "lines":
					{
						radioGalleryLines.Checked=true;
						break;
					}
					case "bar":
					{
						radioGalleryBar.Checked=true;
						break;
					}
					case "scatter":
					{
						radioGalleryScatter.Checked=true;
						break;
					}
				}
			}
		}
		private string Orientation
		{
			get{
				// The keyword "Lanscape" is written and matched exactly as spelled here, so the
				// getter and setter stay consistent with each other.
				if(radioOrientationLanscape.Checked) return "Lanscape";
				if(radioOrientationPortrait.Checked) return "Portrait";
				return "";
			}
			set{
				switch(value.Trim().ToLower())
				{
					case "portrait":
					{
						radioOrientationPortrait.Checked=true;
						break;
					}
					case "lanscape":
					{
						radioOrientationLanscape.Checked=true;
						break;
					}
					// An unrecognized orientation selects portrait, although the designer's
					// initial choice is landscape.
					default:
					{
						radioOrientationPortrait.Checked=true;
						break;
					}
				}
			}
		}
		private string Nadpis
		{
			get
			{
				return textNadpis.Text;
			}
			set
			{
				textNadpis.Text=value;
			}
		}
    /// <summary>
    /// Encodes two nested radio groups as one keyword. Keep-all wins first; otherwise the inner
    /// group decides. For example, "first N" with "zlúčiť" checked yields "group_small".
    /// </summary>
    private string Cutoff_type
    {
      get
      {
        if(radioCutoff_KeepAll.Checked) return "keep_all";
        if(radioCutoff_CutOffSmall.Checked) return "cutoff_small";
        if(radioCutoff_GroupSmall.Checked) return "group_small";
        return "";
      }
      set
      {
        // Matching here is case-sensitive, unlike Gallery or Orientation. Enabling is set
        // explicitly because the CheckedChanged handler does not fire when the radio state does
        // not change.
        switch(value)
        {
          case "keep_all":
          {
            radioCutoff_KeepAll.Checked=true;
            numericCuttoff_count.Enabled=false;
            groupCutOff_SmallOut.Enabled=false;
            break;
          }
          case "cutoff_small":
          {
            radioCutoff_SmallOut.Checked=true;
            radioCutoff_CutOffSmall.Checked=true;
            numericCuttoff_count.Enabled=true;
            groupCutOff_SmallOut.Enabled=true;
            break;
          }
          case "group_small":
          {
            radioCutoff_SmallOut.Checked=true;
            radioCutoff_GroupSmall.Checked=true;
            numericCuttoff_count.Enabled=true;
            groupCutOff_SmallOut.Enabled=true;
            break;
          }
          default:
          {
            radioCutoff_KeepAll.Checked=true;
            numericCuttoff_count.Enabled=false;
            groupCutOff_SmallOut.Enabled=false;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The getter truncates the decimal to int.
    /// </summary>
    private int Cutoff_count
    {
      get
      {
        return (int)numericCuttoff_count.Value;
      }
      set
      {
        // Clamps to the control's range because NumericUpDown.Value throws when assigned outside
        // Minimum..Maximum. For example, 0 becomes 1 and 5000 becomes 1000.
        if(value<numericCuttoff_count.Minimum) 
          numericCuttoff_count.Value=numericCuttoff_count.Minimum;
        else
          if(value>numericCuttoff_count.Maximum) 
            numericCuttoff_count.Value=numericCuttoff_count.Maximum;
          else 
            numericCuttoff_count.Value=value;
      }
    }
    private string SortBy
    {
      get
      {
        // Property order is the fallback both when reading and, below, when writing an unknown
        // keyword.
        if(radioSortBy_Frequency.Checked) return "sort_by_frequency";
        if(radioSortBy_Number.Checked) return "sort_by_number";
        return "sort_by_property";
      }
      set
      {
        switch(value)
        {
          case "sort_by_property":
          {
            radioSortBy_Property.Checked=true;
            break;
          }
          case "sort_by_frequency":
          {
            radioSortBy_Frequency.Checked=true;
            break;
          }
          case "sort_by_number":
          {
            radioSortBy_Number.Checked=true;
            break;
          }
          default:
          {
            radioSortBy_Property.Checked=true;
            break;
          }
        }
      }
    }
    
    #endregion

    #region Data load methods
    /// <summary>
    /// Expects a comma-separated list of "text|key" pairs. The split is limited to 2 parts, so a
    /// key may itself contain '|', but each entry needs at least one '|'.
    /// </summary>
    private void SetTables()
		{
			comboBaseTable.Items.Clear();
			string str=m_Form.m_DataProp.GetBaseTables();
			string[] pole=null;

			foreach(string item in str.Split(','))
			{
        pole=item.Split(new char[]{'|'},2);
				ComboItem c=new ComboItem();
				c.m_Text=pole[0];
        c.m_Data=pole[1];
				comboBaseTable.Items.Add(c);
			}
      // Selecting the first table raises SelectedIndexChanged, which fills the property lists for
      // it.
      comboBaseTable.SelectedIndex=0;
		}

		private void SetProperties()
		{
			comboProperty.Items.Clear();
      comboPropertyMeno.Items.Clear();
			// With no table selected, both property lists stay empty.
			if(BaseTable=="") return;
			
			string str=m_Form.m_DataProp.GetPropertyNames(this.BaseTable);

			string[] pole=null;
			foreach(string item in str.Split(','))
			{
        pole=item.Split(new char[]{'|'},2);
        // Entries without a '|' are skipped here, unlike in SetTables.
        if(pole.Length>=2)
        {
          ComboItem c=new ComboItem();
          c.m_Text=pole[0];
          c.m_Data=pole[1];
          comboProperty.Items.Add(c);

          // Each combo gets its own ComboItem instance for the same entry.
          c=new ComboItem();
          c.m_Text=pole[0];
          c.m_Data=pole[1];
          comboPropertyMeno.Items.Add(c);
        }
			}
      // Both selections are cleared, so after a table change the user must pick the properties
      // again.
      comboProperty.SelectedIndex=-1;
      comboPropertyMeno.SelectedIndex=-1;
		}

		
    #endregion

    private void comboBaseTable_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      SetProperties();
    }

    /// <summary>
    /// The handler fires for both checking and unchecking of keep-all. With only two outer radio
    /// buttons, reading radioCutoff_SmallOut covers both transitions.
    /// </summary>
    private void radioCutoff_KeepAll_CheckedChanged(object sender, System.EventArgs e)
    {
      groupCutOff_SmallOut.Enabled=radioCutoff_SmallOut.Checked;
      numericCuttoff_count.Enabled=radioCutoff_SmallOut.Checked;
    }

    /// <summary>
    /// Hides the name controls when unchecked. buttonSave_Click requires a name only in the checked
    /// state.
    /// </summary>
    private void checkVlastnostJePocetnost_CheckedChanged(object sender, System.EventArgs e)
    {
      this.labelPocetnostMeno.Visible=checkVlastnostJePocetnost.Checked;
      this.comboPropertyMeno.Visible=checkVlastnostJePocetnost.Checked;
    }

  }
}

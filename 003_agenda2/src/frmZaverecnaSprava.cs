/*
 * Edits a yearly report made of parts: each ZaverecnaSpravaCast from m_zs.m_casti is listed in
 * listPodcasti, and selecting one first saves the part shown so far and then loads the new one
 * into three tabs. The tabs are a rich text editor, a semicolon-separated table shown in a GridEX
 * grid, and pasted HTML rendered in an embedded web browser. m_zsc is the shared current part:
 * ZobrazCast fills the controls from it, and ZapamatajCast copies grid and text back into it and
 * writes it to the database. Every structural table edit is a round trip: the bound DataTable is
 * serialized to CSV (';' between cells, '\n' between rows), that text is changed, and
 * ZobrazTabulku rebuilds the grid from it. The counter m_MyChange mutes selection handling during
 * programmatic reloads, and m_initializing keeps the tab handler idle until the constructor ends.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Text;

using Janus.Windows.GridEX;

namespace agenda2
{
  public class frmZaverecnaSprava : System.Windows.Forms.Form
  {
    private System.Windows.Forms.ListView listPodcasti;
    private System.Windows.Forms.Button btnNext;
    private global::HtmlRichText.HtmlRichTextBox rtbEdit;
    private System.Windows.Forms.Button btnPrev;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Owner form; supplies the data manager, the dataset, registration checks and settings
    /// storage.
    /// </summary>
    private MainForm m_Form;
    /// <summary>
    /// Whole report for the selected year; its m_casti list fills listPodcasti in order and
    /// m_YearID drives the title and the previous-year lookups.
    /// </summary>
    private ZaverecnaSprava m_zs;
    private System.Windows.Forms.LinkLabel linkPopis;
    private System.Windows.Forms.Label labelParagraf;
    private System.Windows.Forms.Button btnShow;
    private System.Windows.Forms.Label labelVyhlaska;
    private System.Windows.Forms.Label labelNadpis;
    /// <summary>
    /// Part currently displayed; null until the first ZobrazCast, and ZapamatajCast does nothing
    /// while it is null.
    /// </summary>
    private ZaverecnaSpravaCast m_zsc;
    private System.Windows.Forms.TabControl tabCasti;
    private System.Windows.Forms.TabPage tabText;
    private System.Windows.Forms.TabPage tabTabulka;
    private System.Windows.Forms.TabPage tabWord;
    private System.Windows.Forms.Label labelDobrovolna;
    private System.Windows.Forms.CheckBox checkCymeZa;
    private GridEX gridCSV;
    /// <summary>
    /// Created only by InitWebBrowser on the first visit to the Word tab; ZobrazHTML skips
    /// rendering while it is null.
    /// </summary>
    private AxSHDocVw.AxWebBrowser axWebBrowser;
    private System.Windows.Forms.Button btnHTMLzClipboardu;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.ToolBar toolBarTabulka;
    private System.Windows.Forms.ToolBarButton tbPridajStlpec;
    private System.Windows.Forms.ToolBarButton tbZmazStlpec;
    private System.Windows.Forms.ToolBarButton tbTabulkaReset;
    private System.Windows.Forms.ToolBar toolBarText;
    private System.Windows.Forms.ToolBarButton tbtBold;
    private System.Windows.Forms.ImageList imageListToolbar;
    private System.Windows.Forms.ToolBarButton tbtItalic;
    private System.Windows.Forms.ToolBarButton tbtUnderline;
    /// <summary>
    /// Rebuilt by every ZobrazTabulku; its table 0 is bound to gridCSV and is what saving, pasting
    /// and the table toolbar read and change.
    /// </summary>
    private DataSet m_ds;
    private System.Windows.Forms.ToolBarButton tbtReset;
    private System.Windows.Forms.ToolBarButton tbtSeparator1;
    private System.Windows.Forms.Button btnHTMLzmazat;
    private System.Windows.Forms.ComboBox comboTabulkaPismo;
    private System.Windows.Forms.Label labelTabulkaPismo;
    private System.Windows.Forms.ToolBarButton tbPridajRiadok;
    private System.Windows.Forms.Button btnKopirujMinulyRok;
    private System.Windows.Forms.CheckBox checkKompletneZnenieBoduVyhlasky;
    private System.Windows.Forms.ToolBarButton tbZmazRiadok;
    /// <summary>
    /// True while the constructor runs, so tabCasti_SelectedIndexChanged ignores tab changes caused
    /// by setup.
    /// </summary>
    private bool m_initializing = true;
    /// <summary>
    /// Nesting counter rather than a flag so nested reloads balance; while above zero
    /// rtbEdit_SelectionChanged does nothing.
    /// </summary>
    private int  m_MyChange = 0;

    public frmZaverecnaSprava( MainForm aForm, int YearID )
    {
      // Set before any control exists so no handler fired during InitializeComponent or the first
      // ZobrazCast reacts as if the user acted.
      m_initializing = true;

      m_Form = aForm;

      InitializeComponent();

      // The grid is given the text editor's position and size, overriding its designer layout.
      gridCSV.Location = rtbEdit.Location;
      gridCSV.Size = rtbEdit.Size;
      gridCSV.TableHeaders = InheritableBoolean.False;

      gridCSV.SelectionMode = Janus.Windows.GridEX.SelectionMode.None;
      gridCSV.CellSelectionMode = CellSelectionMode.SingleCell;
      gridCSV.GroupByBoxVisible = false;
      gridCSV.AllowColumnDrag = false;
      gridCSV.AllowRemoveColumns = InheritableBoolean.False;
      gridCSV.AllowDelete = InheritableBoolean.True;
      gridCSV.AllowAddNew = InheritableBoolean.True;
      gridCSV.NewRowPosition = NewRowPosition.BottomRow;
      gridCSV.AutomaticSort = false;
      gridCSV.HeaderFormatStyle.FontBold = TriState.False;
      // One frozen column keeps the first column in view while the table scrolls sideways.
      gridCSV.FrozenColumns = 1;

      // Each item carries a value from -3 to 2; ZobrazTabulku matches these values against
      // m_zsc.TabulkaPismo, and the combo handler writes the chosen value back.
      comboTabulkaPismo.Items.Add( new MainTools.ComboItem(-3, "Maličké") );
      comboTabulkaPismo.Items.Add( new MainTools.ComboItem(-2, "Malé") );
      comboTabulkaPismo.Items.Add( new MainTools.ComboItem(-1, "Menšie") );
      comboTabulkaPismo.Items.Add( new MainTools.ComboItem( 0, "Stredné") );
      comboTabulkaPismo.Items.Add( new MainTools.ComboItem( 1, "Väčšie") );
      comboTabulkaPismo.Items.Add( new MainTools.ComboItem( 2, "Veľké") );

      // The report's parts depend on the school type read from the database settings.
      m_zs = new ZaverecnaSprava( m_Form, YearID, m_Form.m_DataManag.GetDBSetting("TypSkoly") );

      // In a ListView a width of -2 sizes the column to its header and -1 to its longest item.
      listPodcasti.Columns.Add( "§2", -2, HorizontalAlignment.Right );
      listPodcasti.Columns.Add( "Časť", -1, HorizontalAlignment.Left );

      foreach( ZaverecnaSpravaCast zsc in m_zs.m_casti )
      {
        string paragraf = zsc.Paragraf;
        // A part whose Paragraf is "x" shows an empty first column.
        ListViewItem item = new ListViewItem( paragraf=="x" ? "" : paragraf );
        item.SubItems.Add( zsc.NazovVZozname );
        // Tag keeps the part itself so selection handlers can get it back without a lookup.
        item.Tag = zsc;
        listPodcasti.Items.Add( item );
      }


      // m_casti is read at index 0 without a check, so the report must have at least one part; no
      // list item is selected yet.
      ZobrazCast( (ZaverecnaSpravaCast)m_zs.m_casti[0] );
      // With nothing selected, UpdateNextPrevEnabled would also treat the position as index 0.
      btnPrev.Enabled = false;

      // Year N is shown as "N/N+1" in the title.
      this.Text += " za rok " + m_zs.m_YearID + "/" + (m_zs.m_YearID + 1);

      {//preferencie
        // Preferences must be loaded before the flag below is read from DataFormat.
        DataFormat.InitPreferencie( m_Form );
        this.checkKompletneZnenieBoduVyhlasky.Checked = DataFormat.pref_zaverecna_sprava_komplet_vyhlaska;
      }

      string publikovat = m_Form.m_DataManag.GetDBSetting("CymeZa_SpravuPublikovat");
      // Only the exact string "false" unchecks the box; an empty or missing setting leaves it
      // checked.
      checkCymeZa.Checked = ( publikovat != "false" );

      // From here on tab changes are handled; OnLoad replays the one that was suppressed.
      m_initializing = false;
    }

    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );
      // Runs the tab handler once now that construction is over, so if ZobrazCast selected the
      // Word tab the browser is created and filled.
      tabCasti_SelectedIndexChanged( this, EventArgs.Empty );
    }






    /// <summary>
    /// Builds the ActiveX browser in the Word tab using the text editor's rectangle, then moves it
    /// below the clipboard buttons.
    /// </summary>
    private void InitWebBrowser()
    {
      try
      {
        this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
        ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
        this.axWebBrowser.ContainingControl = this;
        this.axWebBrowser.Enabled = true;
        this.axWebBrowser.Location = rtbEdit.Location;
        this.axWebBrowser.Size = rtbEdit.Size;
        this.axWebBrowser.Anchor = rtbEdit.Anchor;
        this.axWebBrowser.TabIndex = 1;

        {
          // The top is moved to 3 px under the clipboard button and the height shrinks by the same
          // amount so the bottom edge stays in place; with the designer values (button bottom 26,
          // editor top 29) the shift is 0.
          int top = this.btnHTMLzClipboardu.Bottom + 3;
          int corr = top - this.axWebBrowser.Top;
          this.axWebBrowser.Top = top;
          this.axWebBrowser.Height -= corr;
        }

        ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();

        this.tabWord.Controls.Add( this.axWebBrowser );

        // Missing.Value fills the optional COM arguments of Navigate.
        object Nothing = Missing.Value;
        this.axWebBrowser.Navigate( "about:blank", ref Nothing, ref Nothing, ref Nothing, ref Nothing );
      }
      catch( Exception e )
      {
        // Failures are logged and not rethrown, so the form keeps working without a rendered
        // preview.
        MainTools.Tools.EvidujCrash( e );
      }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // Detaches the two handlers before the components are disposed.
        linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkPopis_LinkClicked );
        checkKompletneZnenieBoduVyhlasky.CheckedChanged -= new System.EventHandler(this.checkKompletneZnenieBoduVyhlasky_CheckedChanged);

        if(components != null)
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZaverecnaSprava));
      this.btnNext = new System.Windows.Forms.Button();
      this.rtbEdit = new HtmlRichText.HtmlRichTextBox();
      this.btnPrev = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.listPodcasti = new System.Windows.Forms.ListView();
      this.linkPopis = new System.Windows.Forms.LinkLabel();
      this.labelVyhlaska = new System.Windows.Forms.Label();
      this.labelParagraf = new System.Windows.Forms.Label();
      this.btnShow = new System.Windows.Forms.Button();
      this.labelNadpis = new System.Windows.Forms.Label();
      this.tabCasti = new System.Windows.Forms.TabControl();
      this.tabText = new System.Windows.Forms.TabPage();
      this.toolBarText = new System.Windows.Forms.ToolBar();
      this.tbtBold = new System.Windows.Forms.ToolBarButton();
      this.tbtItalic = new System.Windows.Forms.ToolBarButton();
      this.tbtUnderline = new System.Windows.Forms.ToolBarButton();
      this.tbtSeparator1 = new System.Windows.Forms.ToolBarButton();
      this.tbtReset = new System.Windows.Forms.ToolBarButton();
      this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
      this.tabTabulka = new System.Windows.Forms.TabPage();
      this.labelTabulkaPismo = new System.Windows.Forms.Label();
      this.comboTabulkaPismo = new System.Windows.Forms.ComboBox();
      this.toolBarTabulka = new System.Windows.Forms.ToolBar();
      this.tbPridajStlpec = new System.Windows.Forms.ToolBarButton();
      this.tbZmazStlpec = new System.Windows.Forms.ToolBarButton();
      this.tbPridajRiadok = new System.Windows.Forms.ToolBarButton();
      this.tbZmazRiadok = new System.Windows.Forms.ToolBarButton();
      this.tbTabulkaReset = new System.Windows.Forms.ToolBarButton();
      this.gridCSV = new Janus.Windows.GridEX.GridEX();
      this.tabWord = new System.Windows.Forms.TabPage();
      this.btnHTMLzmazat = new System.Windows.Forms.Button();
      this.btnHTMLzClipboardu = new System.Windows.Forms.Button();
      this.labelDobrovolna = new System.Windows.Forms.Label();
      this.checkCymeZa = new System.Windows.Forms.CheckBox();
      this.btnKopirujMinulyRok = new System.Windows.Forms.Button();
      this.checkKompletneZnenieBoduVyhlasky = new System.Windows.Forms.CheckBox();
      this.tabCasti.SuspendLayout();
      this.tabText.SuspendLayout();
      this.tabTabulka.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridCSV)).BeginInit();
      this.tabWord.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNext.Location = new System.Drawing.Point(112, 440);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(75, 23);
      this.btnNext.TabIndex = 0;
      this.btnNext.Text = "Ďalej >>";
      this.btnNext.Click += new System.EventHandler(this.btnPrevNext_Click);
      // 
      // rtbEdit
      // 
      this.rtbEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.rtbEdit.Location = new System.Drawing.Point(0, 29);
      this.rtbEdit.Name = "rtbEdit";
      this.rtbEdit.Size = new System.Drawing.Size(552, 290);
      this.rtbEdit.TabIndex = 1;
      this.rtbEdit.Text = "";
      this.rtbEdit.SelectionChanged += new System.EventHandler(this.rtbEdit_SelectionChanged);
      this.rtbEdit.TextChanged += new System.EventHandler(this.rtbEdit_TextChanged);
      this.rtbEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbEdit_KeyDown);
      // 
      // btnPrev
      // 
      this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPrev.Location = new System.Drawing.Point(24, 440);
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Size = new System.Drawing.Size(75, 23);
      this.btnPrev.TabIndex = 2;
      this.btnPrev.Text = "<< Naspäť";
      this.btnPrev.Click += new System.EventHandler(this.btnPrevNext_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(748, 448);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "Zavrieť";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // listPodcasti
      // 
      this.listPodcasti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.listPodcasti.FullRowSelect = true;
      this.listPodcasti.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listPodcasti.HideSelection = false;
      this.listPodcasti.Location = new System.Drawing.Point(16, 32);
      this.listPodcasti.MultiSelect = false;
      this.listPodcasti.Name = "listPodcasti";
      this.listPodcasti.Size = new System.Drawing.Size(216, 344);
      this.listPodcasti.TabIndex = 5;
      this.listPodcasti.UseCompatibleStateImageBehavior = false;
      this.listPodcasti.View = System.Windows.Forms.View.Details;
      this.listPodcasti.SelectedIndexChanged += new System.EventHandler(this.listPodcasti_SelectedIndexChanged);
      // 
      // linkPopis
      // 
      this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.linkPopis.Location = new System.Drawing.Point(772, 8);
      this.linkPopis.Name = "linkPopis";
      this.linkPopis.Size = new System.Drawing.Size(56, 16);
      this.linkPopis.TabIndex = 44;
      this.linkPopis.TabStop = true;
      this.linkPopis.Text = "Pomoc?";
      this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
      // 
      // labelVyhlaska
      // 
      this.labelVyhlaska.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelVyhlaska.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.labelVyhlaska.Location = new System.Drawing.Point(24, 400);
      this.labelVyhlaska.Name = "labelVyhlaska";
      this.labelVyhlaska.Size = new System.Drawing.Size(676, 40);
      this.labelVyhlaska.TabIndex = 45;
      this.labelVyhlaska.Text = "Vyhláška";
      this.labelVyhlaska.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelParagraf
      // 
      this.labelParagraf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelParagraf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.labelParagraf.Location = new System.Drawing.Point(24, 384);
      this.labelParagraf.Name = "labelParagraf";
      this.labelParagraf.Size = new System.Drawing.Size(304, 16);
      this.labelParagraf.TabIndex = 46;
      this.labelParagraf.Text = "Paragraf";
      // 
      // btnShow
      // 
      this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnShow.Location = new System.Drawing.Point(636, 448);
      this.btnShow.Name = "btnShow";
      this.btnShow.Size = new System.Drawing.Size(96, 23);
      this.btnShow.TabIndex = 47;
      this.btnShow.Text = "Ukázať správu";
      this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
      // 
      // labelNadpis
      // 
      this.labelNadpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelNadpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.labelNadpis.Location = new System.Drawing.Point(24, 8);
      this.labelNadpis.Name = "labelNadpis";
      this.labelNadpis.Size = new System.Drawing.Size(732, 16);
      this.labelNadpis.TabIndex = 48;
      this.labelNadpis.Text = "Nadpis";
      this.labelNadpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tabCasti
      // 
      this.tabCasti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabCasti.Controls.Add(this.tabText);
      this.tabCasti.Controls.Add(this.tabTabulka);
      this.tabCasti.Controls.Add(this.tabWord);
      this.tabCasti.Location = new System.Drawing.Point(240, 32);
      this.tabCasti.Name = "tabCasti";
      this.tabCasti.SelectedIndex = 0;
      this.tabCasti.Size = new System.Drawing.Size(588, 344);
      this.tabCasti.TabIndex = 50;
      this.tabCasti.SelectedIndexChanged += new System.EventHandler(this.tabCasti_SelectedIndexChanged);
      // 
      // tabText
      // 
      this.tabText.BackColor = System.Drawing.SystemColors.Control;
      this.tabText.Controls.Add(this.toolBarText);
      this.tabText.Controls.Add(this.rtbEdit);
      this.tabText.Location = new System.Drawing.Point(4, 22);
      this.tabText.Name = "tabText";
      this.tabText.Size = new System.Drawing.Size(552, 318);
      this.tabText.TabIndex = 0;
      this.tabText.Text = "Text";
      // 
      // toolBarText
      // 
      this.toolBarText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.toolBarText.AutoSize = false;
      this.toolBarText.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                    this.tbtBold,
                                                                                    this.tbtItalic,
                                                                                    this.tbtUnderline,
                                                                                    this.tbtSeparator1,
                                                                                    this.tbtReset});
      this.toolBarText.ButtonSize = new System.Drawing.Size(27, 22);
      this.toolBarText.Dock = System.Windows.Forms.DockStyle.None;
      this.toolBarText.DropDownArrows = true;
      this.toolBarText.ImageList = this.imageListToolbar;
      this.toolBarText.Location = new System.Drawing.Point(0, 0);
      this.toolBarText.Name = "toolBarText";
      this.toolBarText.ShowToolTips = true;
      this.toolBarText.Size = new System.Drawing.Size(552, 28);
      this.toolBarText.TabIndex = 51;
      this.toolBarText.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
      this.toolBarText.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarText_ButtonClick);
      // 
      // tbtBold
      // 
      this.tbtBold.ImageIndex = 0;
      this.tbtBold.Name = "tbtBold";
      // 
      // tbtItalic
      // 
      this.tbtItalic.ImageIndex = 1;
      this.tbtItalic.Name = "tbtItalic";
      // 
      // tbtUnderline
      // 
      this.tbtUnderline.ImageIndex = 2;
      this.tbtUnderline.Name = "tbtUnderline";
      this.tbtUnderline.ToolTipText = "Podčiarknuté";
      // 
      // tbtSeparator1
      // 
      this.tbtSeparator1.Name = "tbtSeparator1";
      this.tbtSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbtReset
      // 
      this.tbtReset.ImageIndex = 3;
      this.tbtReset.Name = "tbtReset";
      this.tbtReset.ToolTipText = "Nastaviť pôvodný text";
      // 
      // imageListToolbar
      // 
      this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
      this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListToolbar.Images.SetKeyName(0, "");
      this.imageListToolbar.Images.SetKeyName(1, "");
      this.imageListToolbar.Images.SetKeyName(2, "");
      this.imageListToolbar.Images.SetKeyName(3, "");
      // 
      // tabTabulka
      // 
      this.tabTabulka.Controls.Add(this.labelTabulkaPismo);
      this.tabTabulka.Controls.Add(this.comboTabulkaPismo);
      this.tabTabulka.Controls.Add(this.toolBarTabulka);
      this.tabTabulka.Controls.Add(this.gridCSV);
      this.tabTabulka.Location = new System.Drawing.Point(4, 22);
      this.tabTabulka.Name = "tabTabulka";
      this.tabTabulka.Size = new System.Drawing.Size(580, 318);
      this.tabTabulka.TabIndex = 1;
      this.tabTabulka.Text = "Tabuľka";
      // 
      // labelTabulkaPismo
      // 
      this.labelTabulkaPismo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelTabulkaPismo.Location = new System.Drawing.Point(463, 8);
      this.labelTabulkaPismo.Name = "labelTabulkaPismo";
      this.labelTabulkaPismo.Size = new System.Drawing.Size(40, 16);
      this.labelTabulkaPismo.TabIndex = 52;
      this.labelTabulkaPismo.Text = "Písmo:";
      this.labelTabulkaPismo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboTabulkaPismo
      // 
      this.comboTabulkaPismo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboTabulkaPismo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboTabulkaPismo.Location = new System.Drawing.Point(508, 4);
      this.comboTabulkaPismo.Name = "comboTabulkaPismo";
      this.comboTabulkaPismo.Size = new System.Drawing.Size(72, 21);
      this.comboTabulkaPismo.TabIndex = 51;
      this.comboTabulkaPismo.SelectedIndexChanged += new System.EventHandler(this.comboTabulkaPismo_SelectedIndexChanged);
      // 
      // toolBarTabulka
      // 
      this.toolBarTabulka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.toolBarTabulka.AutoSize = false;
      this.toolBarTabulka.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                       this.tbPridajStlpec,
                                                                                       this.tbZmazStlpec,
                                                                                       this.tbPridajRiadok,
                                                                                       this.tbZmazRiadok,
                                                                                       this.tbTabulkaReset});
      this.toolBarTabulka.ButtonSize = new System.Drawing.Size(90, 22);
      this.toolBarTabulka.Dock = System.Windows.Forms.DockStyle.None;
      this.toolBarTabulka.DropDownArrows = true;
      this.toolBarTabulka.Location = new System.Drawing.Point(0, 0);
      this.toolBarTabulka.Name = "toolBarTabulka";
      this.toolBarTabulka.ShowToolTips = true;
      this.toolBarTabulka.Size = new System.Drawing.Size(580, 28);
      this.toolBarTabulka.TabIndex = 50;
      this.toolBarTabulka.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
      this.toolBarTabulka.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarTabulka_ButtonClick);
      // 
      // tbPridajStlpec
      // 
      this.tbPridajStlpec.Name = "tbPridajStlpec";
      this.tbPridajStlpec.Text = "Pridaj stĺpec";
      // 
      // tbZmazStlpec
      // 
      this.tbZmazStlpec.Name = "tbZmazStlpec";
      this.tbZmazStlpec.Text = "Zmaž stĺpec";
      // 
      // tbPridajRiadok
      // 
      this.tbPridajRiadok.Name = "tbPridajRiadok";
      this.tbPridajRiadok.Text = "Pridaj riadok";
      // 
      // tbZmazRiadok
      // 
      this.tbZmazRiadok.Name = "tbZmazRiadok";
      this.tbZmazRiadok.Text = "Zmaž riadok";
      // 
      // tbTabulkaReset
      // 
      this.tbTabulkaReset.Name = "tbTabulkaReset";
      this.tbTabulkaReset.Text = "Aktualizuj";
      this.tbTabulkaReset.ToolTipText = "Znovu nastaviť pôvodný (vypočítaný) obsah";
      // 
      // gridCSV
      // 
      this.gridCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridCSV.Location = new System.Drawing.Point(0, 28);
      this.gridCSV.Name = "gridCSV";
      this.gridCSV.Size = new System.Drawing.Size(580, 290);
      this.gridCSV.TabIndex = 49;
      this.gridCSV.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridCSV_ColumnHeaderClick);
      this.gridCSV.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridCSV_KeyUp);
      // 
      // tabWord
      // 
      this.tabWord.Controls.Add(this.btnHTMLzmazat);
      this.tabWord.Controls.Add(this.btnHTMLzClipboardu);
      this.tabWord.Location = new System.Drawing.Point(4, 22);
      this.tabWord.Name = "tabWord";
      this.tabWord.Size = new System.Drawing.Size(552, 318);
      this.tabWord.TabIndex = 2;
      this.tabWord.Text = "Word";
      // 
      // btnHTMLzmazat
      // 
      this.btnHTMLzmazat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHTMLzmazat.Location = new System.Drawing.Point(488, 2);
      this.btnHTMLzmazat.Name = "btnHTMLzmazat";
      this.btnHTMLzmazat.Size = new System.Drawing.Size(64, 24);
      this.btnHTMLzmazat.TabIndex = 1;
      this.btnHTMLzmazat.Text = "Zmazať";
      this.btnHTMLzmazat.Click += new System.EventHandler(this.btnHTMLzmazat_Click);
      // 
      // btnHTMLzClipboardu
      // 
      this.btnHTMLzClipboardu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHTMLzClipboardu.Location = new System.Drawing.Point(1, 2);
      this.btnHTMLzClipboardu.Name = "btnHTMLzClipboardu";
      this.btnHTMLzClipboardu.Size = new System.Drawing.Size(487, 24);
      this.btnHTMLzClipboardu.TabIndex = 0;
      this.btnHTMLzClipboardu.Text = "Načítať obsah tejto časti správy zo schránky (clipboardu)";
      this.btnHTMLzClipboardu.Click += new System.EventHandler(this.btnHTMLzClipboardu_Click);
      // 
      // labelDobrovolna
      // 
      this.labelDobrovolna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.labelDobrovolna.ForeColor = System.Drawing.Color.Gray;
      this.labelDobrovolna.Location = new System.Drawing.Point(652, 384);
      this.labelDobrovolna.Name = "labelDobrovolna";
      this.labelDobrovolna.Size = new System.Drawing.Size(168, 16);
      this.labelDobrovolna.TabIndex = 51;
      this.labelDobrovolna.Text = "Dobrovoľná časť správy";
      this.labelDobrovolna.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.labelDobrovolna.Visible = false;
      // 
      // checkCymeZa
      // 
      this.checkCymeZa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkCymeZa.Checked = true;
      this.checkCymeZa.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkCymeZa.Location = new System.Drawing.Point(200, 432);
      this.checkCymeZa.Name = "checkCymeZa";
      this.checkCymeZa.Size = new System.Drawing.Size(248, 40);
      this.checkCymeZa.TabIndex = 52;
      this.checkCymeZa.Text = "Správu priložiť k najbližšiemu publikovaniu na školské stránky www.CymeZa.org";
      // 
      // btnKopirujMinulyRok
      // 
      this.btnKopirujMinulyRok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKopirujMinulyRok.Location = new System.Drawing.Point(652, 32);
      this.btnKopirujMinulyRok.Name = "btnKopirujMinulyRok";
      this.btnKopirujMinulyRok.Size = new System.Drawing.Size(176, 20);
      this.btnKopirujMinulyRok.TabIndex = 53;
      this.btnKopirujMinulyRok.Text = "Kopírovať z minulého roku";
      this.btnKopirujMinulyRok.Click += new System.EventHandler(this.btnKopirujMinulyRok_Click);
      // 
      // checkKompletneZnenieBoduVyhlasky
      // 
      this.checkKompletneZnenieBoduVyhlasky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.checkKompletneZnenieBoduVyhlasky.Location = new System.Drawing.Point(708, 395);
      this.checkKompletneZnenieBoduVyhlasky.Name = "checkKompletneZnenieBoduVyhlasky";
      this.checkKompletneZnenieBoduVyhlasky.Size = new System.Drawing.Size(120, 48);
      this.checkKompletneZnenieBoduVyhlasky.TabIndex = 54;
      this.checkKompletneZnenieBoduVyhlasky.Text = "Uvádzať kompletné znenie bodu vyhlášky";
      this.checkKompletneZnenieBoduVyhlasky.CheckedChanged += new System.EventHandler(this.checkKompletneZnenieBoduVyhlasky_CheckedChanged);
      // 
      // frmZaverecnaSprava
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(844, 478);
      this.Controls.Add(this.labelDobrovolna);
      this.Controls.Add(this.checkKompletneZnenieBoduVyhlasky);
      this.Controls.Add(this.btnKopirujMinulyRok);
      this.Controls.Add(this.checkCymeZa);
      this.Controls.Add(this.tabCasti);
      this.Controls.Add(this.labelNadpis);
      this.Controls.Add(this.btnShow);
      this.Controls.Add(this.labelParagraf);
      this.Controls.Add(this.labelVyhlaska);
      this.Controls.Add(this.linkPopis);
      this.Controls.Add(this.listPodcasti);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.btnNext);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(760, 460);
      this.Name = "frmZaverecnaSprava";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Správa o výchovno-vzdelávacej činnosti, jej výsledkoch a podmienkach";
      this.tabCasti.ResumeLayout(false);
      this.tabText.ResumeLayout(false);
      this.tabTabulka.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridCSV)).EndInit();
      this.tabWord.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    //-------------------------------------------------------------------------------------------------

    private void listPodcasti_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Selection changes also fire with no selected item while the selection moves; those events
      // are ignored.
      if( listPodcasti.SelectedIndices.Count > 0 )
      {
        // Raised so selection events caused by reloading rtbEdit do not refresh the toolbar or the
        // tab marker.
        m_MyChange++;

        // Must run before m_zsc is replaced, otherwise the edits of the previous part would be
        // lost.
        ZapamatajCast();

        ZaverecnaSpravaCast zsc = (ZaverecnaSpravaCast)listPodcasti.SelectedItems[0].Tag;

        ZobrazCast( zsc );

        UpdateNextPrevEnabled();
        m_MyChange--;
      }//if index
    }

    //----------------------------------------------------------------------------------

    private void ZapamatajSirkyStlpcov()
    {
      // Stores the grid's column widths in the part, replacing any earlier list; only columns
      // present in both the table and the grid are counted.
      DataTable dt = m_ds.Tables[0];

      int count = Math.Min( dt.Columns.Count, gridCSV.Tables[0].Columns.Count );

      m_zsc.m_sirkyStlpcov = new System.Collections.Generic.List<int>();

      for( int i=0; i<count; i++ )
      {
        m_zsc.m_sirkyStlpcov.Add( gridCSV.Tables[0].Columns[i].Width );
      }

      return;
    }

    //----------------------------------------------------------------------------------

    private void ZapamatajTabulku()
    {
      // Serializes the bound table into the part's CSV: cells joined by ';', rows by '\n'; a ';'
      // inside a cell becomes ',' so it cannot split the cell, e.g. cells "a;b" and "c" give
      // "a,b;c".
      StringBuilder sb = new StringBuilder(); 

      DataTable dt = m_ds.Tables[0];

      int count = dt.Columns.Count;

      for( int i=0; i<dt.Rows.Count; i++ )
      {
        DataRow rw = dt.Rows[i];

        for( int j=0; j<count; j++ )
        {
          sb.Append( rw[j].ToString().Replace( ";", ",") );
          if( j<count-1 ) sb.Append( ";" );
        }

        if( i<dt.Rows.Count-1 ) sb.Append( "\n" );
      }

      // The text passes through trimCSV before it is stored in the part.
      m_zsc.CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );

      ZapamatajSirkyStlpcov();


      // Blank column names at the end are removed walking backward, and the width list is cut to
      // the same length; names "A", "", " " leave only "A" and at most one width.
      if( m_zsc.m_nazvyStlpcov != null )
      {//odseknutie stlpcov na konci, ak su prazdne nazvy stlpcov:
        for( int i=m_zsc.m_nazvyStlpcov.Count-1; i>=0; i-- )
        {//cyklus odzadu
          if( m_zsc.m_nazvyStlpcov[i].Trim() != "" ) break;
          //nazov je prazdny:
          m_zsc.m_nazvyStlpcov.RemoveAt( i );

          if( m_zsc.m_sirkyStlpcov != null ) while( m_zsc.m_sirkyStlpcov.Count > i ) m_zsc.m_sirkyStlpcov.RemoveAt( i );
        }
      }

      // A trailing run of columns whose grid width equals the last column's is dropped from the
      // width list; widths 80, 100, 100 are cut down to just 80, so ZobrazTabulku does not set a
      // stored width on those columns.
      if( m_zsc.m_sirkyStlpcov != null )
      {//odseknutie stlpcov na konci, ak su rovnore sirky ako posledny stlpec:
        int i = gridCSV.Tables[0].Columns.Count-1;
        int width = gridCSV.Tables[0].Columns[i].Width;

        for( ; i>=0; i-- )
        {//cyklus odzadu
          if( gridCSV.Tables[0].Columns[ i ].Width != width ) break;

          while( m_zsc.m_sirkyStlpcov.Count > i ) m_zsc.m_sirkyStlpcov.RemoveAt( i );
        }
      }

      return;
    }

    //----------------------------------------------------------------------------------

    private void ZapamatajCast()
    {
      // Nothing has been shown yet, so there is nothing to save.
      if( m_zsc == null ) return;

      // The table is saved before the text because ZapamatajTabulku reads the grid, which still
      // shows this part.
      ZapamatajTabulku();

      m_zsc.HlavnyText = rtbEdit.GetHTML( false, true );

      // The dataset table is pushed to storage only when ZapisDoDB reports true.
      if( m_zsc.ZapisDoDB() )
      {
        m_Form.m_DataManag.Update( "ZaverecnaSprava" );
      }

      return;
    }

    //----------------------------------------------------------------------------------

    private void ZobrazTabulku()
    {
      // A fresh dataset is built on every call; the table is named after Oznacenie, which is also
      // the data member used in the binding.
      m_ds = new DataSet("CSV");
      DataTable dt = new DataTable( m_zsc.Oznacenie );

      string[] lines = m_zsc.CSV.Split( '\n' );

      // The column count is the widest CSV line, at least 1, and never fewer than the stored
      // widths or names.
      int maxCols = 1;

      foreach( string s in lines )
      {
        string[] cols = s.Split( ';' );
        maxCols = Math.Max( cols.Length, maxCols );
      }//foreach

      if( m_zsc.m_sirkyStlpcov != null ) maxCols = Math.Max( maxCols, m_zsc.m_sirkyStlpcov.Count );
      if( m_zsc.m_nazvyStlpcov != null ) maxCols = Math.Max( maxCols, m_zsc.m_nazvyStlpcov.Count );

      // One extra empty column is added at the right; "a;b\nc" gives 2 + 1 = 3 columns, c0 to c2.
      maxCols++;//prazdny zadny

      for( int i=0; i<maxCols; i++ )
      {
        // The numeric suffix of these names is parsed back when columns are added, so the "c" +
        // number form must be kept.
        DataColumn dc = new DataColumn( "c"+i, typeof(string) );
        dt.Columns.Add( dc );
      }

      foreach( string s in lines )
      {
        string[] cols = s.Split( ';' );
        int numOfCols = cols.Length;

        DataRow dr = dt.NewRow();

        for( int i=0; i<numOfCols; i++ )
        {
          dr[ "c"+i ] = cols[i];
        }

        dt.Rows.Add( dr );
      }//foreach

      //prazdne riadky
      for( int i=0; i<3; i++ ) dt.Rows.Add( dt.NewRow() );

      m_ds.Tables.Add( dt );
      // RetrieveStructure creates the grid columns from the bound table, so widths and captions
      // can only be set after it.
      gridCSV.SetDataBinding( m_ds, m_zsc.Oznacenie );
      gridCSV.RetrieveStructure();

      //nastavenie sirok stlpcov
      if( m_zsc.m_sirkyStlpcov != null )
        for( int i=0; i<Math.Min( gridCSV.Tables[0].Columns.Count, m_zsc.m_sirkyStlpcov.Count ); i++ )
      {
        gridCSV.Tables[0].Columns[i].Width = m_zsc.m_sirkyStlpcov[i];
      }

      //vymazanie nazvov stlpcov - default je caption = field name ak caption je zadany prazdny string ""
      foreach( GridEXColumn col in gridCSV.Tables[0].Columns )
      {
        col.Caption = "";
      }

      //nastavenie nazvov stlpcov
      if( m_zsc.m_nazvyStlpcov != null )
        for( int i=0; i<Math.Min( gridCSV.Tables[0].Columns.Count, m_zsc.m_nazvyStlpcov.Count ); i++ )
      {
        gridCSV.Tables[0].Columns[i].Caption = m_zsc.m_nazvyStlpcov[i];
      }

      // Selects the combo item whose value equals the part's font setting; if none matches, the
      // combo keeps its previous selection.
      foreach( MainTools.ComboItem item in comboTabulkaPismo.Items )
      {
        if( item.m_Value != m_zsc.TabulkaPismo ) continue;
        if( comboTabulkaPismo.SelectedItem != item )
        {
          comboTabulkaPismo.SelectedItem = item;
        }
        break;
      }

      // The table tab is marked when the part has CSV text or at least one column name.
      HiliteTab( tabTabulka, (m_zsc.CSV != "") || ((m_zsc.m_nazvyStlpcov != null) && (m_zsc.m_nazvyStlpcov.Count > 0)) );
    }

    //----------------------------------------------------------------------------------

    private void HiliteTab( System.Windows.Forms.TabPage tabPage, bool on )
    {
      // Stars and spaces are stripped before marking, so repeated calls do not stack: "Text"
      // becomes "* Text *" and stays so, and "off" turns it back to "Text".
      string text = tabPage.Text;
      string s;
      s = text.Trim( '*', ' ' );

      if( on ) tabPage.Text = "* " + s + " *";
      else tabPage.Text = s;

    }

    //----------------------------------------------------------------------------------

    private void ZobrazCast( ZaverecnaSpravaCast zsc )
    {
      // Loads a part into every control, picks the tab to show and sets the previous-year button.
      MainTools.Tools.EvidujRunLog( "Zaverecna sprava: " + zsc.Oznacenie );

      m_zsc = zsc;

      labelDobrovolna.Visible = m_zsc.Dobrovolna;

      labelNadpis.Text = zsc.NazovVZozname;
      // Only a two-character Paragraf fills the two decree labels; any other length clears them.
      if( zsc.Paragraf.Length == 2 )
      {
        labelParagraf.Text = "Vyhláška 9/2006 Z.z. " + zsc.ParagrafFormatovany;
        labelVyhlaska.Text = "Vyhláška: " + zsc.Vyhlaska;
      }
      else
      {
        labelParagraf.Text = "";
        labelVyhlaska.Text = "";
      }

      // Suppresses rtbEdit_SelectionChanged while the editor is reset and refilled; the text tab
      // marker is set explicitly afterwards.
      m_MyChange++;

        HiliteTab( tabWord, zsc.PastedHTML != "" );
        {
          // HTML is rendered only when the Word tab is visible; otherwise
          // tabCasti_SelectedIndexChanged renders it when that tab is opened.
          if( tabCasti.SelectedTab == tabWord )
          {
            ZobrazHTML( zsc.PastedHTML );
          }
        }

        rtbEdit.Text = "";
        rtbEdit.AddHTML( zsc.HlavnyText );

      m_MyChange--;

      HiliteTab( tabText, zsc.HlavnyText != "" );

      ZobrazTabulku();


      // The table tab stays selected only if it is already selected and the part has a table;
      // otherwise text wins unless the CSV is more than twice as long as the text (text 100 chars,
      // CSV 250 → table), then table, then pasted HTML, then text.
      if( (tabCasti.SelectedTab != tabTabulka) || !m_zsc.MaTabulku() )
      {
        if( m_zsc.HlavnyText != "" )
        {
          if( m_zsc.MaTabulku() && (m_zsc.CSV.Length > 2*m_zsc.HlavnyText.Length) ) tabCasti.SelectedTab = this.tabTabulka;
          else tabCasti.SelectedTab = this.tabText;
        }
        else if( m_zsc.MaTabulku() ) tabCasti.SelectedTab = this.tabTabulka;
        else if( m_zsc.PastedHTML != "" ) tabCasti.SelectedTab = this.tabWord;
        else  tabCasti.SelectedTab = this.tabText;
      }

      // The copy button is shown only if the previous year has a row with the same Paragraf and
      // Podcast.
      MainDataSet.ZaverecnaSpravaRow zsr = m_Form.GetDataSet().ZaverecnaSprava.FindByp_paragrafp_podcastYearID( m_zsc.Paragraf, m_zsc.Podcast, m_zs.m_YearID - 1 );
      btnKopirujMinulyRok.Visible = ( zsr != null );
    }

    //----------------------------------------------------------------------------------

    private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      MainTools.Tools.UkazStrankuPomocSkolyOrg( 842 );
    }

    //----------------------------------------------------------------------------------

    private void btnPrevNext_Click(object sender, System.EventArgs e)
    {
      // With no selection the position counts as index 0, so "next" from the initial state selects
      // item 1.
      int index = ( listPodcasti.SelectedIndices.Count > 0 ) ? listPodcasti.SelectedIndices[0] : 0;

        if( sender == btnPrev )
        {
          if( index > 0 )
          {
            // Selecting the item fires listPodcasti_SelectedIndexChanged, which saves the current
            // part and loads the new one.
            listPodcasti.Items[index - 1].Focused = true;
            listPodcasti.Items[index - 1].Selected = true;
            listPodcasti.Focus();
          }
        }
        else if( sender == btnNext )
          {
            if( index < listPodcasti.Items.Count - 1 )
            {
              listPodcasti.Items[index + 1].Focused = true;
              listPodcasti.Items[index + 1].Selected = true;
              listPodcasti.Focus();
            }
          }//if

        UpdateNextPrevEnabled();
    }

    //----------------------------------------------------------------------------------

    private void UpdateNextPrevEnabled()
    {
      // With 5 items and index 4, next is disabled; at index 0, previous is disabled.
      int index = ( listPodcasti.SelectedIndices.Count > 0 ) ? listPodcasti.SelectedIndices[0] : 0;

      btnNext.Enabled = ( index < listPodcasti.Items.Count - 1 );
      btnPrev.Enabled = ( index > 0 );
    }

    //----------------------------------------------------------------------------------

    private void btnShow_Click(object sender, System.EventArgs e)
    {
      // Saves the open part first so the generated report contains its unsaved edits.
      ZapamatajCast();

      string html = m_zs.makeHTML( true );


      MainTools.Tools.ShowHTML( html, System.Text.Encoding.UTF8 );
    }

    //----------------------------------------------------------------------------------

    private void gridCSV_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Handles Ctrl+V in the grid by writing clipboard text into the table starting at the
      // current cell.
      if( gridCSV.Visible == false ) return;

      if( e.Control && !e.Shift && !e.Alt && (e.KeyCode == Keys.V) )
      {//ctrl + V
        IDataObject dataObj = Clipboard.GetDataObject();

        if( dataObj != null )
        {
          string[] formats = dataObj.GetFormats( true );

          string format = null;

          // Only the plain string format is used; other clipboard formats are ignored.
          for( int i=0; i<formats.GetLength(0); i++ )
          {//zober text format
            if( formats[i].Equals("System.String") ) format = formats[i];
          }

          if( format != null )
          {
            DataTable dt = m_ds.Tables[0];

            string str = dataObj.GetData( format ).ToString();

            // Tabs, as in text copied from a spreadsheet, become the CSV cell separator.
            str = str.Replace( "\t", ";" );

            // Carriage returns are removed and leading or trailing blank lines dropped before
            // splitting into rows.
            string[] lines = str.Replace( "\r", "" ).Trim( '\n' ).Split( '\n' );

            // Pasting starts at the current row and column; a negative position is clamped to 0.
            int rowIndexStart = gridCSV.Row;
            int colIndexStart = gridCSV.Col;

            if( rowIndexStart < 0 ) rowIndexStart = 0;
            if( colIndexStart < 0 ) colIndexStart = 0;

            int rowIndex = rowIndexStart;

            foreach( string line in lines )
            {
              // Rows are appended when the paste reaches past the end of the table.
              if( dt.Rows.Count <= rowIndex ) dt.Rows.Add( dt.NewRow() );

              int colIndex = colIndexStart;

              // Trailing separators are dropped, so an empty cell at the end of a line is not
              // pasted.
              string[] pieces = line.Trim( ' ' ).TrimEnd( ';' ).Split( ';' );

              foreach( string piece in pieces )
              {
                if( dt.Columns.Count <= colIndex )
                {
                  // A new column takes the last column's number plus one (after "c4" comes "c5"),
                  // and a matching grid column bound to it is added so the grid shows the new
                  // cells.
                  string name = "c" + ( int.Parse( dt.Columns[ dt.Columns.Count-1 ].ColumnName.Substring(1) ) + 1 );
                  dt.Columns.Add( name );
                  GridEXColumn col = gridCSV.Tables[0].Columns.Add( name );
                  col.Caption = "";
                  col.DataMember = name;
                }

                dt.Rows[rowIndex][colIndex] = piece;

                colIndex++;
              }//foreach piece

              rowIndex++;

            }//foreach line

            // Refetch makes the grid show the values written directly into the table.
            gridCSV.Refetch();
          }//if format

        }//if data!=null

        // The key is marked handled even when the clipboard held no plain string.
        e.Handled = true;
      }//ctrl V

    }

    //----------------------------------------------------------------------------------

    private void rtbEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if( rtbEdit.Visible == false ) return;      
      
      // Ctrl+V inserts only the clipboard's plain string at the selection, so formatting from the
      // clipboard is not pasted.
      if( e.Control && !e.Shift && !e.Alt && (e.KeyCode == Keys.V) )
      {//ctrl + V
        IDataObject dataObj = Clipboard.GetDataObject();

        if( dataObj != null )
        {
          string[] formats = dataObj.GetFormats( true );

          string format = null;

          for( int i=0; i<formats.GetLength(0); i++ )
          {//zober prvy text format
            if( formats[i].Equals("System.String")  && format==null ) format = formats[i];
          }

          if( format != null )
          {
            object o = dataObj.GetData( format );

            string str = o.ToString();

            if( format=="System.String" ) rtbEdit.SelectedText = str;
          }//if format

          // Handled is set only when a clipboard object was returned.
          e.Handled = true;
        }//if data!=null
      }//ctrl V
    }

    //--------------------------------------------------------------
    private void rtbEdit_TextChanged(object sender, System.EventArgs e)
    {

      
    }

    //------------------------------------------------------------
    private string webShowingHTMLData = null;

    /// <summary>
    /// Renders an HTML fragment in the browser through a temp file; webShowHTMLData is the last
    /// requested fragment and webShowingHTMLData the one last rendered, and setting the latter to
    /// null forces a redraw.
    /// </summary>
    private void ZobrazHTML( string data )
    {
      System.Text.StringBuilder html;

      HiliteTab( tabWord, data != "" );

      // Nothing to do when the same fragment was requested and is already rendered.
      if( data == webShowHTMLData && webShowHTMLData == webShowingHTMLData ) return;

      webShowHTMLData = data;

      // Without a browser only the request is remembered; after InitWebBrowser the rendered value
      // is still null, so the next call draws it.
      if( axWebBrowser != null )
      if( webShowHTMLData != webShowingHTMLData )
      {
        // The fragment is wrapped in a page whose meta tag declares UTF-8, matching the UTF-8
        // bytes written below.
        html = new StringBuilder();

        html.Append("<html>\n");
        html.Append("<head>\n");
        html.Append("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=utf-8\">\n");
        html.Append("</head>\n");
        html.Append("<body>\n");
        html.Append(webShowHTMLData);
        html.Append("</body>\n");
        html.Append("</html>");

        // The same temp file name is reused and overwritten on every render.
        string filename = MainTools.Tools.GetTempDir() + "/" + "sprava_cast" + ".html";
        bool ok = false;

        try
        {
          MainTools.Tools.WriteFile( filename, System.Text.Encoding.UTF8.GetBytes( html.ToString() ) );
          ok = true;
        }
        catch( Exception ex )
        {
          // On a write failure the rendered value is left unchanged, so a later call tries again.
          MainTools.Tools.EvidujRunLog( ex.ToString() );
          MainTools.evberaMessageBox.Show( this, "Nie je možné zapísať údaje do súboru. Možno je súbor otvorený v inej aplikácii. Zatvorte iné aplikácie pracujúce s týmto súborom a následne ho skúste zobraziť znovu.", "Scola Agenda - Oznam" );
        }

        if( ok )
        {
          object Nothing = Missing.Value;
          this.axWebBrowser.Navigate( filename, ref Nothing, ref Nothing, ref Nothing, ref Nothing );
          webShowingHTMLData = webShowHTMLData;
        }
      }
    }

    /// <summary>
    /// Starts empty while the rendered value starts null, so even an empty fragment is drawn the
    /// first time.
    /// </summary>
    string webShowHTMLData = "";

    private void tabCasti_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if( m_zsc==null ) return;
      // Tab changes during construction are replayed from OnLoad.
      if( m_initializing ) return;

      if( tabCasti.SelectedTab == this.tabWord )
      {
        // The browser is created on the first visit to the Word tab.
        if( this.axWebBrowser==null ) this.InitWebBrowser();

        ZobrazHTML( m_zsc.PastedHTML );
      }
    }

    //----------------------------------------------

    private void btnHTMLzClipboardu_Click(object sender, System.EventArgs e)
    {
      IDataObject dataObj = Clipboard.GetDataObject();

      if( dataObj == null ) return;

      string[] formats = dataObj.GetFormats( true );

      string format = null;

      // "HTML Format" is preferred whenever present; the plain string is taken only if it is met
      // first and no HTML follows.
      for( int i=0; i<formats.GetLength(0); i++ )
      {//zober prvu HTML alebo text format
        if( formats[i].Equals("System.String") ) { if( format==null ) format = formats[i]; }
        else if( formats[i].Equals("HTML Format") ) format = formats[i];
      }

      if( format != null )
      {
        object o = dataObj.GetData( format );
        string dataStr = o.ToString();

        if( format == "HTML Format" )
        {//orezanie headeru
          // Clipboard HTML carries a text header before the markup; everything up to the end of
          // the opening body tag is cut.
          string lower = dataStr.ToLower();

          bool utf8 = (lower.IndexOf("charset=utf-8") >= 0);

          int start = lower.IndexOf("<body");
          // Nothing is cut when "<body" is absent or at position 0.
          if( start > 0 )
          {
            int index = lower.IndexOf(">", start);

            if( index > 0 ) dataStr = dataStr.Substring( index+1 );
            else dataStr = dataStr.Substring( start );
          }

          // When the payload declares UTF-8, the text is turned back into bytes with the system
          // default code page and decoded as UTF-8, so UTF-8 sequences read as single-byte
          // characters become the intended characters.
          if( utf8 )
          {// najprv z UTF-8 na Win Latin2 a potom jak sa ma pod UTF-8 interpretovať:
            byte[] bytes = System.Text.Encoding.Default.GetBytes( dataStr );
            dataStr = System.Text.Encoding.UTF8.GetString( bytes );
          }

          // Anything from the closing body tag onward is removed.
          start = dataStr.ToLower().IndexOf("</body>");
          if( start > 0 ) dataStr = dataStr.Substring( 0, start );
        }

        m_zsc.PastedHTML = dataStr;

        // Forces a redraw even if the same fragment is already rendered.
        webShowingHTMLData = null;
        ZobrazHTML( dataStr );
      }//if format

    }

    //----------------------------------------------

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      // Written as "true"/"false", matching the check in the constructor.
      m_Form.m_DataManag.SetDBSetting("CymeZa_SpravuPublikovat", checkCymeZa.Checked ? "true" : "false", false, false);
      m_Form.m_DataManag.SetDBSetting("pref_zaverecna_sprava_komplet_vyhlaska", DataFormat.pref_zaverecna_sprava_komplet_vyhlaska ? "true" : "false");

      // The current part is saved before the form closes.
      ZapamatajCast();
      this.Close();
    }

    private void toolBarTabulka_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
    {
      if( e.Button == tbPridajStlpec )
      {
        // Commits a cell still being edited into the table before it is read.
        gridCSV.UpdateData();

        DataTable dt = m_ds.Tables[0];

        // Appends a column when no column is current or the current position is beyond the table's
        // columns.
        bool append = (gridCSV.CurrentColumn == null) || (gridCSV.CurrentColumn.Position >= dt.Columns.Count);

        if( append )
        {//posledny
          int maxIndex = int.Parse( dt.Columns[ dt.Columns.Count-1 ].ColumnName.Substring(1) ) + 1;

          dt.Columns.Add( "c"+maxIndex );
          GridEXColumn col = gridCSV.Tables[0].Columns.Add( "c"+maxIndex );
          col.Caption = "";
          col.DataMember = "c"+maxIndex;

          gridCSV.Refetch();
        }
        else
        {//priebezny vloženym do pozície
          // Inserting rebuilds the CSV with an extra empty cell before the current column in every
          // row: "a;b;c" at index 1 becomes "a;;b;c".
          int index = gridCSV.CurrentColumn.Position;

          System.Text.StringBuilder sb = new StringBuilder(); 

          int count = dt.Columns.Count;

          for( int i=0; i<dt.Rows.Count; i++ )
          {
            DataRow rw = dt.Rows[i];

            for( int j=0; j<count; j++ )
            {
              if( j==index ) sb.Append( ";" );

              sb.Append( rw[j].ToString().Replace( ";", ",") );
              if( j<count-1 ) sb.Append( ";" );
            }

            if( i<dt.Rows.Count-1 ) sb.Append( "\n" );
          }

          m_zsc.CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );

          // Column names get an empty entry at the same position so later names stay with their
          // columns.
          if( (m_zsc.m_nazvyStlpcov != null) && (m_zsc.m_nazvyStlpcov.Count >= index) ) m_zsc.m_nazvyStlpcov.Insert( index, "" );
          ZapamatajSirkyStlpcov();
          // The fresh width list gets the current column's width duplicated at that position:
          // widths 50, 70, 90 at index 1 become 50, 70, 70, 90.
          if( (m_zsc.m_sirkyStlpcov != null) && (m_zsc.m_sirkyStlpcov.Count >= index) ) m_zsc.m_sirkyStlpcov.Insert( index, m_zsc.m_sirkyStlpcov[index] );

          ZobrazTabulku();
        }//else


        return;
      }
      //---------------------------------------
      else if( e.Button == tbPridajRiadok )
      {
        gridCSV.UpdateData();

        DataTable dt = m_ds.Tables[0];

        // Rows are inserted only when a real data row is current; a newline before that row yields
        // an empty row: rows r0, r1, r2 at index 1 give "r0\n\nr1\nr2".
        if( gridCSV.Row >= 0 && gridCSV.Row < dt.Rows.Count )
        {//priebezny vloženym do pozície
          int index = gridCSV.Row;

          System.Text.StringBuilder sb = new StringBuilder(); 

          int count = dt.Columns.Count;

          for( int i=0; i<dt.Rows.Count; i++ )
          {
            if( i==index ) sb.Append( "\n" );

            DataRow rw = dt.Rows[i];

            for( int j=0; j<count; j++ )
            {
              sb.Append( rw[j].ToString().Replace( ";", ",") );
              if( j<count-1 ) sb.Append( ";" );
            }

            if( i<dt.Rows.Count-1 ) sb.Append( "\n" );
          }//for i

          m_zsc.CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );


          ZobrazTabulku();
        }//if

        return;
      }
      //---------------------------------------
      else if( e.Button == tbZmazRiadok )
      {
        // Deleting rows is blocked unless the owner form's registration check passes.
        if( m_Form.CheckRegistration( 2014, this ) != true ) return;

        DataTable dt = m_ds.Tables[0];

        gridCSV.UpdateData();

        if( gridCSV.Row < 0 || gridCSV.Row >= dt.Rows.Count )
        {
          MainTools.evberaMessageBox.Show( this, "Najskôr označte riadok a potom ho môžete vymazať.", "Scola Agenda - Oznam", System.Windows.Forms.MessageBoxIcon.Asterisk );
          return;
        }

        int colCount = dt.Columns.Count;
        int index = gridCSV.Row;

        if( dt.Rows.Count > index )
        {
          DataRow rw = dt.Rows[ index ];

          System.Text.StringBuilder sbText = new StringBuilder();

          // The confirmation shows the row's cells joined by spaces.
          for( int j=0; j<colCount; j++ )
          {
            sbText.Append( rw[j].ToString() );
            sbText.Append( " " );
          }

          string rowText = sbText.ToString().Trim();

          // A row whose cells are all blank is deleted without asking.
          if( rowText != "" &&
              System.Windows.Forms.DialogResult.Yes != MainTools.evberaMessageBox.Show
                ( this, "Naozaj chcete vymazať riadok: "+rowText+"?", "Scola Agenda - Otázka",
                  System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question )
             ) return;

          System.Text.StringBuilder sb = new StringBuilder(); 

          // The CSV is rebuilt without the chosen row and the grid is then rebuilt from it.
          for( int i=0; i<dt.Rows.Count; i++ )
          {
            if( i!=index )
            {
              rw = dt.Rows[ i ];

              for( int j=0; j<colCount; j++ )
              {
                sb.Append( rw[j].ToString().Replace( ";", ",") );
                if( j<colCount-1 ) sb.Append( ";" );
              }

              if( i<dt.Rows.Count-1 ) sb.Append( "\n" );
            }//i != index
          }//for i

          m_zsc.CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );

          ZobrazTabulku();
        }//if

        return;
      }
      //---------------------------------------
      else if( e.Button == tbZmazStlpec )
      {
        DataTable dt = m_ds.Tables[0];

        // A column can be deleted only when the table has more than one column and a valid current
        // column exists.
        if( dt.Columns.Count <= 1 || gridCSV.CurrentColumn == null || gridCSV.CurrentColumn.Position >= dt.Columns.Count || gridCSV.CurrentColumn.Position < 0 )
        {
          MainTools.evberaMessageBox.Show( this, "Najskôr označte stĺpec a potom ho môžete vymazať.", "Scola Agenda - Oznam", System.Windows.Forms.MessageBoxIcon.Asterisk );
          return;
        }

        if( MainTools.evberaMessageBox.Show( this, "Naozaj chcete vymazať vybraný stĺpec?", "Scola Agenda - Otázka",
          System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) == DialogResult.Yes )
        {
          int index = gridCSV.CurrentColumn.Position;

          if( index >= 0 )
          {
            // The column is removed from grid and table at the same index, and from the name and
            // width lists, so all four stay aligned.
            gridCSV.Tables[0].Columns.RemoveAt( index );
            dt.Columns.RemoveAt( index );

            if( m_zsc.m_nazvyStlpcov != null && m_zsc.m_nazvyStlpcov.Count > index )
            {
              m_zsc.m_nazvyStlpcov.RemoveAt( index );
              m_zsc.m_bChangedStlpce = true;
            }

            if( m_zsc.m_sirkyStlpcov != null && m_zsc.m_sirkyStlpcov.Count > index )
            {
              m_zsc.m_sirkyStlpcov.RemoveAt( index );
              m_zsc.m_bChangedStlpce = true;
            }

            gridCSV.Refetch();
            return;
          }

        }

      }
      else if( e.Button == tbTabulkaReset )
      {
        if( MainTools.evberaMessageBox.Show( this, "Naozaj chcete nanovo vyplniť túto tabuľku?\n\n"
          +"(Všetky doteraz vykonané zmeny údajov v tejto tabuľke sa stratia.)", "Scola Agenda - Otázka",
          System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) == DialogResult.Yes )
        {
          // The part recomputes its table and the whole part is shown again.
          m_zsc.ResetTabulka();
          ZobrazCast( m_zsc );
        }
      }
    }

    //----------------------------------------------

    private void toolBarText_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
    {
      // Each style button flips one style bit and keeps the rest: Bold|Italic with Bold pressed
      // becomes Italic; nothing changes while SelectionFont is null.
      if( e.Button == tbtBold )
      {
        if( rtbEdit.SelectionFont != null )
        {          
          rtbEdit.SelectionFont = new Font
            ( rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style ^ FontStyle.Bold );
        }
      }
      else if( e.Button == tbtItalic )
      {
        if( rtbEdit.SelectionFont != null )
        {          
          rtbEdit.SelectionFont = new Font
            ( rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style ^ FontStyle.Italic );
        }
      }
      else if( e.Button == tbtUnderline )
      {
        if( rtbEdit.SelectionFont != null )
        {          
          rtbEdit.SelectionFont = new Font
            ( rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style ^ FontStyle.Underline );
        }
      }
      else if( e.Button == tbtReset )
      {
        if( MainTools.evberaMessageBox.Show( this, "Naozaj chcete nastaviť tento text do pôvodného stavu?\n\n"
          +"(Všetky doteraz vykonané zmeny v tomto texte sa stratia.)", "Scola Agenda - Otázka",
          System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) == DialogResult.Yes )
        {
          // The part restores its text and the whole part is shown again.
          m_zsc.ResetText();
          ZobrazCast( m_zsc );
        }
      }

      // Refreshes the pushed state of the style buttons after any button.
      this.UpdateTextToolbar();
    }

    //----------------------------------------------

    private void UpdateTextToolbar()
    {
      // Uses the control's own font when the selection has no single font.
      Font font = (rtbEdit.SelectionFont != null) ? rtbEdit.SelectionFont : rtbEdit.Font;

      tbtBold.Pushed = font.Bold;
      tbtItalic.Pushed = font.Italic;
      tbtUnderline.Pushed = font.Underline;
    }

    //----------------------------------------------

    private void rtbEdit_SelectionChanged(object sender, System.EventArgs e)
    {
      // Skipped while ZobrazCast or a list change reloads the editor.
      if( m_MyChange > 0 ) return;
      {
        UpdateTextToolbar();
        this.HiliteTab( tabText, rtbEdit.TextLength > 0 );
      }
    }

    //----------------------------------------------

    private void gridCSV_ColumnHeaderClick(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
    {
      // Clicking a header edits that column's name in an input box.
      int index = e.Column.Position;

      string nazov = "";

      if( (m_zsc.m_nazvyStlpcov != null) && (m_zsc.m_nazvyStlpcov.Count > index) ) nazov = m_zsc.m_nazvyStlpcov[ index ];

      InputBox ib = new InputBox( "Názov stĺpca" );

      if( DialogResult.OK == ib.Edit( "Zadajte názov stĺpca", nazov ) )
      {
        if( m_zsc.m_nazvyStlpcov == null ) m_zsc.m_nazvyStlpcov = new System.Collections.Generic.List<string>();

        while( m_zsc.m_nazvyStlpcov.Count <= index ) m_zsc.m_nazvyStlpcov.Add( "" );

        m_zsc.m_nazvyStlpcov[ index ] = ib.m_Input;
        e.Column.Caption = ib.m_Input;

        m_zsc.m_bChangedStlpce = true;
      }

      // The input box is disposed whether or not the name was accepted.
      ib.Dispose();
    }

    private void btnHTMLzmazat_Click(object sender, System.EventArgs e)
    {
      // Clears the part's pasted HTML and forces a redraw, which also removes the Word tab marker.
      string data = "";

      m_zsc.PastedHTML = data;

      webShowingHTMLData = null;
      ZobrazHTML( data );
    }

    private void comboTabulkaPismo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int index = this.comboTabulkaPismo.SelectedIndex;
      if( index < 0 ) return;

      // Stores the chosen value (-3 to 2) in the current part.
      m_zsc.TabulkaPismo = ((MainTools.ComboItem)(comboTabulkaPismo.SelectedItem)).m_Value;
    }

    private void btnKopirujMinulyRok_Click(object sender, System.EventArgs e)
    {
      // Copying from the previous year is blocked unless the owner form's registration check
      // passes.
      if( m_Form.CheckRegistration2008( this ) == false ) return;

      if( m_zsc == null ) return;

      // Same lookup as in ZobrazCast: same Paragraf and Podcast, one year earlier.
      MainDataSet.ZaverecnaSpravaRow zsr = m_Form.GetDataSet().ZaverecnaSprava.FindByp_paragrafp_podcastYearID( m_zsc.Paragraf, m_zsc.Podcast, m_zs.m_YearID - 1 );

      if( zsr == null )
      {
        MainTools.evberaMessageBox.Show( this, "V uvedenej sekcii nie sú v minuloročnej správe žiadne údaje.", "Scola Agenda - Oznam" );
        return;
      }

      // The default button is the second one, so pressing Enter does not overwrite the part.
      if( DialogResult.Yes != MainTools.evberaMessageBox.Show
        (
        this,
        "Naozaj chcete prepísať všetky údaje (text aj tabuľku) v sekcii \"" + m_zsc.NazovVZozname + "\" údajmi zo správy za minulý rok?",
        "Scola Agenda - Otázka",
        System.Windows.Forms.MessageBoxButtons.YesNoCancel,
        System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2
        )
        ) return;

      // The part takes text and table from the previous-year row and is then shown again.
      m_zsc.NacitajZInehoRoku( zsr );
      ZobrazCast( m_zsc );
    }

    private void checkKompletneZnenieBoduVyhlasky_CheckedChanged(object sender, System.EventArgs e)
    {
      // Only the in-memory preference changes here; btnOK_Click writes it to the settings.
      DataFormat.pref_zaverecna_sprava_komplet_vyhlaska = checkKompletneZnenieBoduVyhlasky.Checked;
    }
  }
}

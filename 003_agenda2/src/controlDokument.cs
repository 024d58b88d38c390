/*
 * Edits one DokumentDB record through tab pages: formatted text in an HtmlRichTextBox, a
 * semicolon-separated table in a GridEX grid bound to a DataSet, HTML pasted from the clipboard
 * and shown in an embedded web browser, and an attached file. Assigning the Dokument property
 * loads every part into its editor, clears the change flags and picks a tab. Reading Dokument
 * first copies the grid and the text back into the record. Part changes go through wrapper
 * properties that set a change flag only when the value really differs, and IsChanged ORs those
 * flags. Most table edits rebuild the CSV string from the DataTable and then call ZobrazTabulku to
 * rebuild the grid from it. The two reset buttons only raise events, so the new content comes from
 * whoever subscribes.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using HtmlRichText;

using AxSHDocVw;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// User control holding the document editors; callers assign Dokument to load a record and read
	/// it back to collect the edits.
	/// </summary>
	public class controlDokument : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Main form passed to Init; used only for the registration check before a table row is
        /// deleted, and that check is skipped while this is null.
        /// </summary>
        private agenda2.MainForm m_Form;
        /// <summary>
        /// Created lazily by InitWebBrowser the first time the Word tab is selected; until then
        /// ZobrazHTML only remembers the HTML and does not navigate.
        /// </summary>
        private AxSHDocVw.AxWebBrowser axWebBrowser;
		/// <summary>
		/// Rebuilt by every ZobrazTabulku call; its single table is bound to gridCSV, and the other
		/// table methods read m_ds.Tables[0], so they assume ZobrazTabulku has already run.
		/// </summary>
		private System.Data.DataSet m_ds;
		private System.Windows.Forms.TabControl tabCasti;
		private System.Windows.Forms.TabPage tabText;
		private System.Windows.Forms.ToolBar toolBarText;
		private System.Windows.Forms.TabPage tabTabulka;
		private System.Windows.Forms.Label labelTabulkaPismo;
		private System.Windows.Forms.ComboBox comboTabulkaPismo;
		private System.Windows.Forms.ToolBar toolBarTabulka;
		/// <summary>
		/// Grid columns are named "c0", "c1", …; code that appends a column parses the number after
		/// the "c" of the last column.
		/// </summary>
		private Janus.Windows.GridEX.GridEX gridCSV;
		private System.Windows.Forms.TabPage tabWord;
		private System.Windows.Forms.Button btnHTMLzmazat;
		private System.Windows.Forms.Button btnHTMLzClipboardu;
		private System.Windows.Forms.ToolBarButton tbtBold;
		private System.Windows.Forms.ToolBarButton tbtItalic;
		private System.Windows.Forms.ToolBarButton tbtUnderline;
		private System.Windows.Forms.ToolBarButton tbtSeparator1;
		private System.Windows.Forms.ToolBarButton tbtReset;
		private System.Windows.Forms.ToolBarButton tbPridajStlpec;
		private System.Windows.Forms.ToolBarButton tbZmazStlpec;
		private System.Windows.Forms.ToolBarButton tbPridajRiadok;
		private System.Windows.Forms.ToolBarButton tbTabulkaReset;
        private System.Windows.Forms.ImageList imageListToolbar;
        private HtmlRichText.HtmlRichTextBox rtbEdit;
		private System.Windows.Forms.TabPage tabSubor;
        private System.Windows.Forms.Button btnSuborOtvorit;
        private System.Windows.Forms.Button btnSuborNastavit;
        private System.Windows.Forms.Button btnSuborVymazat;
        private System.Windows.Forms.Label labelSuborMeno;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// m_initializing is true during setup so tabCasti_SelectedIndexChanged ignores any
		/// selection events raised while the tabs are being built.
		/// </summary>
		public controlDokument()
		{
			// This call is required by the Windows.Forms Designer.
			m_initializing = true;
			InitializeComponent();
            // Nastavit tak aby sa prekryvali
			gridCSV.Location = this.rtbEdit.Location;
			gridCSV.Size = this.rtbEdit.Size;
            // Grid setup: single whole-row selection, no grouping, column dragging or automatic
            // sorting, deleting rows allowed, and a new-row line at the bottom; the first column
            // stays frozen while scrolling.
            gridCSV.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            gridCSV.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;

            gridCSV.CellSelectionMode = CellSelectionMode.EntireRow;
            gridCSV.GroupByBoxVisible = false;
            gridCSV.AllowColumnDrag = false;
            gridCSV.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.False;
            gridCSV.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            gridCSV.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            gridCSV.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            gridCSV.AutomaticSort = false;
            gridCSV.HeaderFormatStyle.FontBold = TriState.False;
            gridCSV.FrozenColumns = 1;
			// Font size choices range from -3 to 2, the same range the TabulkaPismo setter clamps
			// to; ZobrazTabulku selects the item whose m_Value equals TabulkaPismo.
			comboTabulkaPismo.Items.Add( new ComboItem( -3, "Maličké" ) );
			comboTabulkaPismo.Items.Add( new ComboItem( -2, "Malé" ) );
			comboTabulkaPismo.Items.Add( new ComboItem( -1, "Menšie" ) );
			comboTabulkaPismo.Items.Add( new ComboItem(  0, "Stredné" ) );
			comboTabulkaPismo.Items.Add( new ComboItem(  1, "Väčšie" ) );
			comboTabulkaPismo.Items.Add( new ComboItem(  2, "Veľké" ) );
			// The file tab is taken out of the tab control, so it is not shown; UpdateSuborTab
			// still fills its controls, and the Dokument setter checks Contains before selecting
			// it.
			tabCasti.TabPages.Remove( tabSubor );
			m_initializing = false;
		}

        /// <summary>
        /// Stores the main form; needed only for the registration check in the delete-row button.
        /// </summary>
        public void Init(MainForm aForm)
        {
            m_Form = aForm;
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( controlDokument ) );
			this.tabCasti = new System.Windows.Forms.TabControl();
			this.tabText = new System.Windows.Forms.TabPage();
			this.rtbEdit = new HtmlRichText.HtmlRichTextBox();
			this.toolBarText = new System.Windows.Forms.ToolBar();
			this.tbtBold = new System.Windows.Forms.ToolBarButton();
			this.tbtItalic = new System.Windows.Forms.ToolBarButton();
			this.tbtUnderline = new System.Windows.Forms.ToolBarButton();
			this.tbtSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.tbtReset = new System.Windows.Forms.ToolBarButton();
			this.imageListToolbar = new System.Windows.Forms.ImageList( this.components );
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
			this.tabSubor = new System.Windows.Forms.TabPage();
			this.labelSuborMeno = new System.Windows.Forms.Label();
			this.btnSuborVymazat = new System.Windows.Forms.Button();
			this.btnSuborNastavit = new System.Windows.Forms.Button();
			this.btnSuborOtvorit = new System.Windows.Forms.Button();
			this.tabCasti.SuspendLayout();
			this.tabText.SuspendLayout();
			this.tabTabulka.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCSV)).BeginInit();
			this.tabWord.SuspendLayout();
			this.tabSubor.SuspendLayout();
			this.SuspendLayout();
			//
			// tabCasti
			//
			this.tabCasti.Anchor = ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right );
			this.tabCasti.Controls.Add( this.tabText );
			this.tabCasti.Controls.Add( this.tabTabulka );
			this.tabCasti.Controls.Add( this.tabWord );
			this.tabCasti.Controls.Add( this.tabSubor );
			this.tabCasti.Location = new System.Drawing.Point( 0, 0 );
			this.tabCasti.Name = "tabCasti";
			this.tabCasti.SelectedIndex = 0;
			this.tabCasti.Size = new System.Drawing.Size( 575, 328 );
			this.tabCasti.TabIndex = 51;
			this.tabCasti.SelectedIndexChanged += new System.EventHandler( this.tabCasti_SelectedIndexChanged );
			//
			// tabText
			//
			this.tabText.BackColor = System.Drawing.SystemColors.Control;
			this.tabText.Controls.Add( this.rtbEdit );
			this.tabText.Controls.Add( this.toolBarText );
			this.tabText.Location = new System.Drawing.Point( 4, 22 );
			this.tabText.Name = "tabText";
			this.tabText.Size = new System.Drawing.Size( 567, 302 );
			this.tabText.TabIndex = 0;
			this.tabText.Text = "Text";
			//
			// rtbEdit
			//
			this.rtbEdit.Anchor = ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right );
			this.rtbEdit.Location = new System.Drawing.Point( 0, 28 );
			this.rtbEdit.Name = "rtbEdit";
			this.rtbEdit.Size = new System.Drawing.Size( 564, 274 );
			this.rtbEdit.TabIndex = 52;
			this.rtbEdit.Text = "";
			this.rtbEdit.SelectionChanged += new System.EventHandler( this.rtbEdit_SelectionChanged );
			this.rtbEdit.TextChanged += new System.EventHandler( this.rtbEdit_TextChanged );
			this.rtbEdit.KeyDown += new System.Windows.Forms.KeyEventHandler( this.rtbEdit_KeyDown );
			//
			// toolBarText
			//
			this.toolBarText.Anchor = ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right );
			this.toolBarText.AutoSize = false;
			this.toolBarText.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
																							this.tbtBold,
																							this.tbtItalic,
																							this.tbtUnderline,
																							this.tbtSeparator1,
																							this.tbtReset} );
			this.toolBarText.ButtonSize = new System.Drawing.Size( 27, 22 );
			this.toolBarText.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarText.DropDownArrows = true;
			this.toolBarText.ImageList = this.imageListToolbar;
			this.toolBarText.Location = new System.Drawing.Point( 0, 0 );
			this.toolBarText.Name = "toolBarText";
			this.toolBarText.ShowToolTips = true;
			this.toolBarText.Size = new System.Drawing.Size( 479, 28 );
			this.toolBarText.TabIndex = 51;
			this.toolBarText.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarText.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.toolBarText_ButtonClick );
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
			this.imageListToolbar.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListToolbar.ImageStream" ) ) );
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListToolbar.Images.SetKeyName( 0, "" );
			this.imageListToolbar.Images.SetKeyName( 1, "" );
			this.imageListToolbar.Images.SetKeyName( 2, "" );
			this.imageListToolbar.Images.SetKeyName( 3, "" );
			//
			// tabTabulka
			//
			this.tabTabulka.Controls.Add( this.labelTabulkaPismo );
			this.tabTabulka.Controls.Add( this.comboTabulkaPismo );
			this.tabTabulka.Controls.Add( this.toolBarTabulka );
			this.tabTabulka.Controls.Add( this.gridCSV );
			this.tabTabulka.Location = new System.Drawing.Point( 4, 22 );
			this.tabTabulka.Name = "tabTabulka";
			this.tabTabulka.Size = new System.Drawing.Size( 567, 302 );
			this.tabTabulka.TabIndex = 1;
			this.tabTabulka.Text = "Tabuľka";
			this.tabTabulka.Visible = false;
			//
			// labelTabulkaPismo
			//
			this.labelTabulkaPismo.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) );
			this.labelTabulkaPismo.Location = new System.Drawing.Point( 450, 8 );
			this.labelTabulkaPismo.Name = "labelTabulkaPismo";
			this.labelTabulkaPismo.Size = new System.Drawing.Size( 40, 16 );
			this.labelTabulkaPismo.TabIndex = 52;
			this.labelTabulkaPismo.Text = "Písmo:";
			this.labelTabulkaPismo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// comboTabulkaPismo
			//
			this.comboTabulkaPismo.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) );
			this.comboTabulkaPismo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTabulkaPismo.Location = new System.Drawing.Point( 495, 4 );
			this.comboTabulkaPismo.Name = "comboTabulkaPismo";
			this.comboTabulkaPismo.Size = new System.Drawing.Size( 72, 21 );
			this.comboTabulkaPismo.TabIndex = 51;
			this.comboTabulkaPismo.SelectedIndexChanged += new System.EventHandler( this.comboTabulkaPismo_SelectedIndexChanged );
			//
			// toolBarTabulka
			//
			this.toolBarTabulka.Anchor = ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right );
			this.toolBarTabulka.AutoSize = false;
			this.toolBarTabulka.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
																								this.tbPridajStlpec,
																								this.tbZmazStlpec,
																								this.tbPridajRiadok,
																								this.tbZmazRiadok,
																								this.tbTabulkaReset} );
			this.toolBarTabulka.ButtonSize = new System.Drawing.Size( 90, 22 );
			this.toolBarTabulka.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarTabulka.DropDownArrows = true;
			this.toolBarTabulka.Location = new System.Drawing.Point( 0, 0 );
			this.toolBarTabulka.Name = "toolBarTabulka";
			this.toolBarTabulka.ShowToolTips = true;
			this.toolBarTabulka.Size = new System.Drawing.Size( 567, 28 );
			this.toolBarTabulka.TabIndex = 50;
			this.toolBarTabulka.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarTabulka.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.toolBarTabulka_ButtonClick );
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
			// tbTabulkaReset
			//
			this.tbTabulkaReset.Name = "tbTabulkaReset";
			this.tbTabulkaReset.Text = "Aktualizuj";
			this.tbTabulkaReset.ToolTipText = "Znovu nastaviť pôvodný (vypočítaný) obsah";
			//
			// gridCSV
			//
			this.gridCSV.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right );
			this.gridCSV.Location = new System.Drawing.Point( 0, 28 );
			this.gridCSV.Name = "gridCSV";
			this.gridCSV.Size = new System.Drawing.Size( 567, 274 );
			this.gridCSV.TabIndex = 49;
			this.gridCSV.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler( this.gridCSV_ColumnHeaderClick );
			this.gridCSV.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridCSV_KeyUp );
			//
			// tabWord
			//
			this.tabWord.Controls.Add( this.btnHTMLzmazat );
			this.tabWord.Controls.Add( this.btnHTMLzClipboardu );
			this.tabWord.Location = new System.Drawing.Point( 4, 22 );
			this.tabWord.Name = "tabWord";
			this.tabWord.Size = new System.Drawing.Size( 567, 302 );
			this.tabWord.TabIndex = 2;
			this.tabWord.Text = "Word";
			this.tabWord.Visible = false;
			//
			// btnHTMLzmazat
			//
			this.btnHTMLzmazat.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) );
			this.btnHTMLzmazat.Location = new System.Drawing.Point( 500, 2 );
			this.btnHTMLzmazat.Name = "btnHTMLzmazat";
			this.btnHTMLzmazat.Size = new System.Drawing.Size( 64, 24 );
			this.btnHTMLzmazat.TabIndex = 1;
			this.btnHTMLzmazat.Text = "Zmazať";
			this.btnHTMLzmazat.Click += new System.EventHandler( this.btnHTMLzmazat_Click );
			//
			// btnHTMLzClipboardu
			//
			this.btnHTMLzClipboardu.Anchor = ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right ) );
			this.btnHTMLzClipboardu.Location = new System.Drawing.Point( 1, 2 );
			this.btnHTMLzClipboardu.Name = "btnHTMLzClipboardu";
			this.btnHTMLzClipboardu.Size = new System.Drawing.Size( 493, 24 );
			this.btnHTMLzClipboardu.TabIndex = 0;
			this.btnHTMLzClipboardu.Text = "Načítať obsah tejto časti správy zo schránky (clipboardu)";
			this.btnHTMLzClipboardu.Click += new System.EventHandler( this.btnHTMLzClipboardu_Click );
			//
			// tabSubor
			//
			this.tabSubor.Controls.Add( this.labelSuborMeno );
			this.tabSubor.Controls.Add( this.btnSuborVymazat );
			this.tabSubor.Controls.Add( this.btnSuborNastavit );
			this.tabSubor.Controls.Add( this.btnSuborOtvorit );
			this.tabSubor.Location = new System.Drawing.Point( 4, 22 );
			this.tabSubor.Name = "tabSubor";
			this.tabSubor.Size = new System.Drawing.Size( 567, 302 );
			this.tabSubor.TabIndex = 3;
			this.tabSubor.Text = "Súbor";
			//
			// labelSuborMeno
			//
			this.labelSuborMeno.Anchor = ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right ) );
			this.labelSuborMeno.Location = new System.Drawing.Point( 168, 24 );
			this.labelSuborMeno.Name = "labelSuborMeno";
			this.labelSuborMeno.Size = new System.Drawing.Size( 293, 23 );
			this.labelSuborMeno.TabIndex = 3;
			this.labelSuborMeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// btnSuborVymazat
			//
			this.btnSuborVymazat.Location = new System.Drawing.Point( 24, 88 );
			this.btnSuborVymazat.Name = "btnSuborVymazat";
			this.btnSuborVymazat.Size = new System.Drawing.Size( 120, 23 );
			this.btnSuborVymazat.TabIndex = 2;
			this.btnSuborVymazat.Text = "Vymazať...";
			this.btnSuborVymazat.Click += new System.EventHandler( this.btnSuborVymazat_Click );
			//
			// btnSuborNastavit
			//
			this.btnSuborNastavit.Location = new System.Drawing.Point( 24, 24 );
			this.btnSuborNastavit.Name = "btnSuborNastavit";
			this.btnSuborNastavit.Size = new System.Drawing.Size( 120, 23 );
			this.btnSuborNastavit.TabIndex = 1;
			this.btnSuborNastavit.Text = "Nastaviť...";
			this.btnSuborNastavit.Click += new System.EventHandler( this.btnSuborNastavit_Click );
			//
			// btnSuborOtvorit
			//
			this.btnSuborOtvorit.Location = new System.Drawing.Point( 24, 56 );
			this.btnSuborOtvorit.Name = "btnSuborOtvorit";
			this.btnSuborOtvorit.Size = new System.Drawing.Size( 120, 23 );
			this.btnSuborOtvorit.TabIndex = 0;
			this.btnSuborOtvorit.Text = "Otvoriť...";
			this.btnSuborOtvorit.Click += new System.EventHandler( this.btnSuborOtvorit_Click );
			//
			// tbZmazRiadok
			//
			this.tbZmazRiadok.Name = "tbZmazRiadok";
			this.tbZmazRiadok.Text = "Zmaž riadok";
			//
			// controlDokument
			//
			this.Controls.Add( this.tabCasti );
			this.Name = "controlDokument";
			this.Size = new System.Drawing.Size( 575, 328 );
			this.tabCasti.ResumeLayout( false );
			this.tabText.ResumeLayout( false );
			this.tabTabulka.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.gridCSV)).EndInit();
			this.tabWord.ResumeLayout( false );
			this.tabSubor.ResumeLayout( false );
			this.ResumeLayout( false );
		}
        #endregion

        #region Resetovacie metody

        /// <summary>
        /// Counter that is above zero while the Dokument setter loads text into rtbEdit, so
        /// rtbEdit_SelectionChanged ignores the selection events caused by loading.
        /// </summary>
        private int m_MyChange;
        /// <summary>
        /// Backing delegate for ResetTextPressed; invoked from the text toolbar's reset button
        /// after the user answers Yes.
        /// </summary>
        private ResetButtonHandler bb;
        /// <summary>
        /// Reset handlers take no arguments; the subscriber decides what content to restore.
        /// </summary>
        public delegate void ResetButtonHandler();
        /// <summary>
        /// Explicit add/remove forward to the private field bb so this class can invoke it directly
        /// and check it for null.
        /// </summary>
        public event ResetButtonHandler ResetTextPressed
        {
            add { bb += value; }
            remove { bb -= value; }
        }

        /// <summary>
        /// Backing delegate for ResetTabulkaPressed; invoked from the table toolbar's "Aktualizuj"
        /// button after the user answers Yes.
        /// </summary>
        private ResetButtonHandler bc;
        public event ResetButtonHandler ResetTabulkaPressed
        {
            add { bc += value; }
            remove { bc -= value; }
        }

        #endregion
        #region Prepinania jednotlivych casti dokumentu

        /// <summary>
        /// Builds the ActiveX browser on the Word tab with the text editor's bounds, then moves its
        /// top to 3 pixels below the clipboard button and shrinks it by the same amount. Any
        /// exception is passed to Tools.EvidujCrash and is not rethrown.
        /// </summary>
        private void InitWebBrowser()
        {
            try
            {
                axWebBrowser = new AxWebBrowser();
                axWebBrowser.BeginInit();
                axWebBrowser.ContainingControl = this;
                axWebBrowser.Enabled = true;
                axWebBrowser.Location = rtbEdit.Location;
                axWebBrowser.Size = rtbEdit.Size;
                axWebBrowser.Anchor = rtbEdit.Anchor;
                axWebBrowser.TabIndex = 1;
                // Worked example: the clipboard button spans y 2 to 26, so t3 = 29; the browser
                // starts at top 28, so dt = 1 and the height 274 becomes 273, keeping the bottom
                // edge in place.
                int t3 = this.btnHTMLzClipboardu.Bottom + 3;
                int dt = t3 - axWebBrowser.Top;
                axWebBrowser.Top = t3;
                axWebBrowser.Height -= dt;
                axWebBrowser.EndInit();
                tabWord.Controls.Add( axWebBrowser );
                // Loads a blank page right away; Missing.Value fills the optional COM arguments of
                // Navigate that are not used.
                string s = "about:blank";
                object o = System.Reflection.Missing.Value;
                axWebBrowser.Navigate( s, ref o, ref o, ref o, ref o );
            } catch( Exception ex )
            {
                MainTools.Tools.EvidujCrash( ex );
            }
        }

        /// <summary>
        /// Only the Word tab needs work when selected: the browser is created on first use and the
        /// pasted HTML is shown; other tabs are already filled by the Dokument setter.
        /// </summary>
        private void tabCasti_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if( m_initializing )
                return;

            if( tabCasti.SelectedTab == tabWord )
            {
                if( axWebBrowser == null )
                    InitWebBrowser();
                ZobrazHTML( PastedHTML );
            }
        }

        /// <summary>
        /// webShowHTMLData is the HTML last requested for display, and webShowingHTMLData is the
        /// HTML last written to the browser; setting the second to null forces the next ZobrazHTML
        /// call to write the page again.
        /// </summary>
        private string webShowHTMLData = "";
        private string webShowingHTMLData;

        /// <summary>
        /// Marks the Word tab when there is HTML and returns early when the requested HTML is
        /// already on screen. Otherwise it records the request and, if the browser exists, wraps
        /// the fragment in an html/body page with a UTF-8 meta tag, writes it as UTF-8 bytes to a
        /// temp file and navigates there. With no browser yet, the two fields stay different, so a
        /// later call with the same data still writes it.
        /// </summary>
        private void ZobrazHTML( string data )
        {
            HiliteTab( tabWord, ( data != "" ) );
            if( data == webShowHTMLData && webShowHTMLData == webShowingHTMLData )
                return;
            webShowHTMLData = data;
            if( axWebBrowser != null )
                if( webShowHTMLData != webShowingHTMLData )
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append( "<html>\n" );
                    sb.Append( "<head>\n" );
                    sb.Append( "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=utf-8\">\n" );
                    sb.Append( "</head>\n" );
                    sb.Append( "<body>\n" );
                    sb.Append( webShowHTMLData );
                    sb.Append( "</body>\n" );
                    sb.Append( "</html>" );
                    // The same temp file name is used on every call, so each display overwrites
                    // the previous page.
                    string htmlPath = Tools.GetTempDir() + "/sprava_cast.html";
                    Tools.WriteFile( htmlPath, Encoding.UTF8.GetBytes( sb.ToString() ) );
                    object o = System.Reflection.Missing.Value;
                    axWebBrowser.Navigate( htmlPath, ref o, ref o, ref o, ref o );
                    webShowingHTMLData = webShowHTMLData;
                }
        }

        #endregion
        #region Zistovanie zmien v jednotlivych casti dokumentu

        /// <summary>
        /// True when any part has changed since Dokument was last assigned. Edits that exist only
        /// in rtbEdit or the grid count only after the Dokument getter has copied them back through
        /// Zapamataj.
        /// </summary>
        public bool IsChanged()
        {
            return m_bChangedCsv || m_bChangedHtml || m_bChangedStlpce || m_bChangedText || m_bChangedSubor;
        }

        #endregion
        #region Nastavenie zobrazovaneho dokumentu

        /// <summary>
        /// Replaces the stored widths with the current grid column widths, covering only as many
        /// columns as both the DataTable and the grid have.
        /// </summary>
        private void ZapamatajSirkyStlpcov()
        {
            System.Data.DataTable dt = m_ds.Tables[0];
            int colcnt = System.Math.Min( dt.Columns.Count, gridCSV.Tables[0].Columns.Count );
            m_dokument.SirkyStlpcovClear();
            for( int i = 0; i < colcnt; i++ )
            {
                m_dokument.SirkyStlpcov.Add( gridCSV.Tables[0].Columns[i].Width );
            }
        }

        /// <summary>
        /// Turns the DataTable back into CSV text, with cells joined by ';' and rows by '\n'. It
        /// then stores the column widths, drops trailing unnamed columns and trailing equal widths,
        /// and passes the column data to the document.
        /// </summary>
        private void ZapamatajTabulku()
        {
            System.Data.DataTable dt = m_ds.Tables[0];
            int colcnt = dt.Columns.Count;
            int rowcnt = dt.Rows.Count;
            StringBuilder sb = new StringBuilder();
            for( int ri = 0; ri < rowcnt; ri++ )
            {
                System.Data.DataRow dr = dt.Rows[ri];
                for( int ci = 0; ci < colcnt; ci++ )
                {
                    // A ';' inside a cell would split it on the next load, so it becomes ','; for
                    // example the cell "a;b" is stored as "a,b".
                    sb.Append( dr[ci].ToString().Replace( ";", "," ) );
                    if( ci < colcnt - 1 )
                        sb.Append( ";" );
                }
                if( ri < rowcnt - 1 )
                    sb.Append( "\n" );
            }
            // Goes through the CSV property, so m_bChangedCsv is set only if the text differs from
            // what is stored.
            CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );
            // Zapamataj mena stlpcov
            ZapamatajSirkyStlpcov();
            // Zapamataj sirku riadkov ( a ak pocet je vacsi ako pocet stlpcov tak zmaz ich )
            // - a aj posledny stlpec zmenit na nulovy
            if( m_dokument.NazvyStlpcov != null )
            {
                // Walks the names from the end, removes each blank one and cuts the widths list to
                // the same length, stopping at the first real name; for example names ["A", "", "
                // "] become ["A"] and the widths keep only one entry.
                for( int i = m_dokument.NazvyStlpcov.Count - 1; i >= 0; i-- )
                {
                    if( m_dokument.NazvyStlpcov[i].Trim() != "" ) // ak nazov
                        break;
                    m_dokument.NazvyStlpcov.RemoveAt( i );
                    if( m_dokument.SirkyStlpcov != null )
                        while( m_dokument.SirkyStlpcov.Count > i )
                            m_dokument.SirkyStlpcov.RemoveAt( i );
                }
            }
            // Drops trailing widths that equal the width of the last grid column; for example
            // widths 80, 100, 100, 100 shrink to just 80, because the loop stops at index 0 where
            // 80 ≠ 100.
            if( m_dokument.SirkyStlpcov != null )
            {
                int i = gridCSV.Tables[0].Columns.Count - 1;
                int lastval = gridCSV.Tables[0].Columns[i].Width;
                for( ; i >= 0; i-- )
                {
                    if( gridCSV.Tables[0].Columns[i].Width != lastval )
                        break;
                    while( m_dokument.SirkyStlpcov.Count > i )
                        m_dokument.SirkyStlpcov.RemoveAt( i );
                }
            }
            // The trimmed names and widths are handed to m_dokument.UlozStlpceDoDB.
            m_dokument.UlozStlpceDoDB();
        }

        /// <summary>
        /// Copies both editable parts back into the document: the table first, then the rich text
        /// as HTML.
        /// </summary>
        private void Zapamataj()
        {
            ZapamatajTabulku();
            HlavnyText = rtbEdit.GetHTML( false, true );
        }

        /// <summary>
        /// Document being edited; while it is null the wrapper properties return "" or 0 and ignore
        /// assignments.
        /// </summary>
        private DokumentDB m_dokument;

        #endregion
        #region Metody toolbarov a handlerov udalosti

        /// <summary>
        /// Bold, italic and underline toggle their flag with XOR on the selection's font; when the
        /// selection mixes fonts, SelectionFont is null and nothing changes. Reset asks for
        /// confirmation and raises ResetTextPressed only on Yes.
        /// </summary>
        private void toolBarText_ButtonClick( object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e )
        {
            if( e.Button == tbtBold )
            {
                // XOR flips just one flag; for example Bold|Italic ^ Bold leaves Italic.
                if( rtbEdit.SelectionFont != null )
                    rtbEdit.SelectionFont = new Font( rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style ^ System.Drawing.FontStyle.Bold );
            } else
                if( e.Button == tbtItalic )
                {
                    if( rtbEdit.SelectionFont != null )
                        rtbEdit.SelectionFont = new Font( rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style ^ System.Drawing.FontStyle.Italic );
                } else
                    if( e.Button == tbtUnderline )
                    {
                        if( rtbEdit.SelectionFont != null )
                            rtbEdit.SelectionFont = new Font( rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style ^ System.Drawing.FontStyle.Underline );
                    } else
                        if( e.Button == tbtReset )
                        {
                            if( System.Windows.Forms.DialogResult.Yes
                                == evberaMessageBox.Show( this, "Naozaj chcete nastaviť tento text do pôvodného stavu?" +
                                "\n\n" + "(Všetky doteraz vykonané zmeny v tomto texte sa stratia.)",
                                "evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) )
                                if( bb != null )
                                    bb();
                        }
            // Runs after every button so the pushed states match the font that now applies.
            UpdateTextToolbar();
        }

        /// <summary>
        /// Falls back to the control's base font when the selection has mixed fonts, so the buttons
        /// then show the base font's style.
        /// </summary>
        private void UpdateTextToolbar()
        {
            Font f = rtbEdit.SelectionFont != null ? rtbEdit.SelectionFont : rtbEdit.Font;
            tbtBold.Pushed = f.Bold;
            tbtItalic.Pushed = f.Italic;
            tbtUnderline.Pushed = f.Underline;
        }

        /// <summary>
        /// Also marks the Text tab whenever the editor contains text; the TextChanged handler does
        /// nothing, so the mark is refreshed here.
        /// </summary>
        private void rtbEdit_SelectionChanged( object sender, System.EventArgs e )
        {
            if( m_MyChange > 0 ) // sme to my, ktory to pisem?
                return;
            UpdateTextToolbar();
            HiliteTab( tabText, ( rtbEdit.TextLength > 0 ) );
        }

        /// <summary>
        /// Replaces Ctrl+V (without Shift or Alt) with a plain-text paste, so formatting on the
        /// clipboard is not brought in.
        /// </summary>
        private void rtbEdit_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            if( !rtbEdit.Visible )
                return;
            if( e.Control && !e.Shift && !e.Alt && e.KeyCode == System.Windows.Forms.Keys.V )
            {
                System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
                if( d != null )
                {
                    // The first "System.String" format is used; if there is none, nothing is
                    // inserted, but the key is still marked handled whenever a clipboard object
                    // exists.
                    string[] sarr = d.GetFormats( true );
                    string vybr_format = null;
                    for( int cnt = 0; cnt < sarr.GetLength( 0 ); cnt++ )
                    {
                        if( sarr[cnt].Equals( "System.String" ) && vybr_format == null )
                            vybr_format = sarr[cnt];
                    }
                    if( vybr_format != null )
                    {
                        object o = d.GetData( vybr_format );
                        string data = o.ToString();
                        if( vybr_format == "System.String" )
                        {
                            rtbEdit.SelectedText = data;
                        }
                    }
                    e.Handled = true; // Zablokuj, ze nema ten control sam robit vlasny paste
                }
            }
        }
        private void rtbEdit_TextChanged( object sender, System.EventArgs e )
        {
        }

        #endregion
        #region Tabulka

        /// <summary>
        /// Rebuilds the DataSet from the CSV text and binds it to the grid. It then applies the
        /// stored widths and names, selects the font item and marks the tab.
        /// </summary>
        private void ZobrazTabulku()
        {
            m_ds = new System.Data.DataSet( "CSV" );
            System.Data.DataTable dt = new System.Data.DataTable( "tabulka" );
            string rows = CSV;
            // Each line is one row and each ';' separates a cell; an empty CSV still yields one
            // row with a single empty cell.
            string[] rd = rows.Split( '\n' ), row;
            int cols = 1;
            foreach( string value in rd )
            {
                row = value.Split( ';' );
                cols = System.Math.Max( row.Length, cols );
            }
            // existuje definicia nazvov, ak je staricka nazvov, tak sa zobraz v nej pocet stlpcov == pocet hlaviciek
            if( m_dokument.SirkyStlpcov != null )
                cols = System.Math.Max( cols, m_dokument.SirkyStlpcov.Count );
            if( m_dokument.NazvyStlpcov != null )
                cols = System.Math.Max( cols, m_dokument.NazvyStlpcov.Count );
            // One extra empty column beyond the widest data, so there is always room to type into
            // a new column.
            cols++;
            int i;
            for( i = 0; i < cols; i++ )
            {
                System.Data.DataColumn dc = new System.Data.DataColumn( "c" + i, typeof( string ) );
                dt.Columns.Add( dc );
            }
            for( i = 0; i < rd.Length; i++ )
            {
                row = rd[i].Split( ';' );
                int cols2 = row.Length;
                System.Data.DataRow dr = dt.NewRow();
                for( int u = 0; u < cols2; u++ )
                {
                    // cols is always greater than any row's field count, so every "c" + u column
                    // exists.
                    dr["c" + u] = row[u];
                }
                dt.Rows.Add( dr );
            }
            // Three blank rows follow the data as room for new entries; ZapamatajTabulku
            // serializes them too.
            for( i = 0; i < 3; i++ )
            {
                dt.Rows.Add( dt.NewRow() );
            }
            m_ds.Tables.Add( dt );
            // RetrieveStructure creates grid columns from the DataTable, which replaces any
            // earlier widths and captions; those are set again below.
            gridCSV.SetDataBinding( m_ds, "tabulka" );
            gridCSV.RetrieveStructure();
            // nastavit mena stlpcov a sirku
            if( m_dokument.SirkyStlpcov != null )
            {
                int cc = System.Math.Min( (int)( gridCSV.Tables[0].Columns.Count ), m_dokument.SirkyStlpcov.Count );
                for( int cci = 0; cci < cc; cci++ )
                {
                    gridCSV.Tables[0].Columns[cci].Width = (int)( m_dokument.SirkyStlpcov[cci] );
                }
            }
            foreach( GridEXColumn gc in gridCSV.Tables[0].Columns )
            {
                // Captions are cleared first so columns with no stored name show an empty header
                // instead of their "c" name.
                gc.Caption = "";
            }
            if( m_dokument.NazvyStlpcov != null )
            {
                int cc = System.Math.Min( (int)( gridCSV.Tables[0].Columns.Count ), m_dokument.NazvyStlpcov.Count );
                for( int cci = 0; cci < cc; cci++ )
                {
                    gridCSV.Tables[0].Columns[cci].Caption = m_dokument.NazvyStlpcov[cci];
                }
            }
            // SelectedItem is set only when it differs, which avoids a needless
            // SelectedIndexChanged; an event for the same value would not set a change flag
            // anyway, because the setter compares values.
            foreach( ComboItem ci in comboTabulkaPismo.Items )
            {
                if( ci.m_Value == TabulkaPismo )
                {
                    if( comboTabulkaPismo.SelectedItem != ci )
                        comboTabulkaPismo.SelectedItem = ci;
                    break;
                }
            }
            // The tab is marked when there is CSV text or at least one stored column name.
            HiliteTab( tabTabulka, CSV != "" || m_dokument.NazvyStlpcov.Count > 0 );
        }

        /// <summary>
        /// Asks for a column name, filling in the stored one (or "" when the list is shorter). On
        /// OK it pads the names list with "" up to the clicked position, stores the name, updates
        /// the header and sets m_bChangedStlpce.
        /// </summary>
        private void gridCSV_ColumnHeaderClick( object sender, Janus.Windows.GridEX.ColumnActionEventArgs e )
        {
            int i = e.Column.Position;
            string oldName = "";
            if( m_dokument.NazvyStlpcov.Count > i )
                oldName = m_dokument.NazvyStlpcov[i];
            InputBox ib = new InputBox( "Názov stĺpca" );
            if( System.Windows.Forms.DialogResult.OK == ib.Edit( "Zadajte názov stĺpca", oldName ) )
            {
                while( m_dokument.NazvyStlpcov.Count <= i )
                    m_dokument.NazvyStlpcov.Add( "" );
                m_dokument.NazvyStlpcov[i] = ib.m_Input;
                e.Column.Caption = ib.m_Input;
                m_bChangedStlpce = true;
            }
            // The input box is disposed whether or not the user confirmed.
            ib.Dispose();
        }

        #endregion
        #region Zobrazenie a koniec practicky cely frame

        /// <summary>
        /// The getter has side effects: it runs Zapamataj, which writes CSV and text into the
        /// document, may set change flags and passes the column data to UlozStlpceDoDB. The setter
        /// clears all change flags, loads every part and chooses which tab to show.
        /// </summary>
        public DokumentDB Dokument
        {
            get
            {
                if( m_dokument != null )
                    Zapamataj();
                return m_dokument;
            }
            set
            {
                m_dokument = value;
                m_bChangedCsv = false;
                m_bChangedText = false;
                m_bChangedHtml = false;
                m_bChangedStlpce = false;
                m_bChangedSubor = false;
                if( m_dokument != null )
                {
                    // Brackets the text load so selection events from filling rtbEdit are ignored.
                    m_MyChange++;
                    HiliteTab( tabWord, PastedHTML != "" );
                    if( tabCasti.SelectedTab == tabWord ) {
                        ZobrazHTML( PastedHTML );
                    }
                    // Clears the editor before adding the stored HTML, so content from the
                    // previous document does not remain.
                    rtbEdit.Text = "";
                    rtbEdit.AddHTML( HlavnyText );
                    m_MyChange--;
                    HiliteTab( tabText, HlavnyText != "" );
                    UpdateSuborTab();
                    HiliteTab( tabSubor, Subor != "" );
                    ZobrazTabulku();
                    // Keeps the current tab only when it is the table tab and the document has a
                    // table. Otherwise, if there is main text, the table tab wins only when the
                    // CSV is more than twice as long as the text (text 100 chars and CSV 250 →
                    // table). Without text the order is table, Word, file (only if that tab is
                    // present), then Text. Selecting the Word tab here triggers its lazy browser
                    // setup.
                    if( tabCasti.SelectedTab != tabTabulka || !m_dokument.MaTabulku() )
                    {
                        if( HlavnyText != "" )
                        {
                            if( m_dokument.MaTabulku() && CSV.Length > HlavnyText.Length * 2 )
                                tabCasti.SelectedTab = tabTabulka;
                            else
                                tabCasti.SelectedTab = tabText;
                        } else
                            if( m_dokument.MaTabulku() )
                                tabCasti.SelectedTab = tabTabulka;
                            else
                            if( PastedHTML != "" )
                                tabCasti.SelectedTab = tabWord;
                            else
                                if( Subor != "" && tabCasti.TabPages.Contains( tabSubor ) )
                                    tabCasti.SelectedTab = tabSubor;
                            else
                                tabCasti.SelectedTab = tabText;
                    }
                }
            }
        }

        /// <summary>
        /// The five wrapper properties share one pattern: "" or 0 without a document, and a setter
        /// that marks its change flag only when the new value differs, then always stores it.
        /// </summary>
        public string CSV
        {
            get
            {
                if( m_dokument == null )
                    return "";
                return m_dokument.CSV;
            }
            set
            {
                if( m_dokument == null )
                    return;
                if( m_dokument.CSV != value )
                    m_bChangedCsv = true;
                m_dokument.CSV = value;
            }
        }
        public string HlavnyText
        {
            get
            {
                if( m_dokument == null )
                    return "";
                return m_dokument.HlavnyText;
            }
            set
            {
                if( m_dokument == null )
                    return;
                if( m_dokument.HlavnyText != value )
                    m_bChangedText = true;
                m_dokument.HlavnyText = value;
            }
        }
        public string PastedHTML
        {
            get
            {
                if( m_dokument == null )
                    return "";
                return m_dokument.PastedHTML;
            }
            set
            {
                if( m_dokument == null )
                    return;
                if( m_dokument.PastedHTML != value )
                    m_bChangedHtml = true;
                m_dokument.PastedHTML = value;
            }
        }
        public string Subor
        {
            get
            {
                if( m_dokument == null )
                    return "";
                return m_dokument.Subor;
            }
            set
            {
                if( m_dokument == null )
                    return;
                if( m_dokument.Subor != value )
                    m_bChangedSubor = true;
                m_dokument.Subor = value;
            }
        }
        /// <summary>
        /// Clamps to -3..2 (5 becomes 2, -7 becomes -3) and writes only on a real change; a font
        /// change is recorded through m_bChangedCsv.
        /// </summary>
        public int TabulkaPismo
        {
            get
            {
                if( m_dokument == null )
                    return 0;
                return m_dokument.TabulkaPismo;
            }
            set
            {
                if( m_dokument == null )
                    return;
                int i = System.Math.Min( 2, System.Math.Max( -3, value ) );
                if( m_dokument.TabulkaPismo != i )
                {
                    m_bChangedCsv = true;
                    m_dokument.TabulkaPismo = i;
                }
            }
        }

        /// <summary>
        /// Marks a tab as having content by framing its caption with asterisks; existing asterisks
        /// and spaces are trimmed first so repeated calls do not pile up. For example "Text"
        /// becomes "* Text *" and then stays that way; switching it off gives back "Text".
        /// </summary>
        private void HiliteTab( System.Windows.Forms.TabPage tabPage, bool on )
        {
            string s = tabPage.Text;
            string s2 = s.Trim( new char[] { '*',' ' } );
            if( on )
                tabPage.Text = "* " + s2 + " *";
            else
                tabPage.Text = s2;
        }

        /// <summary>
        /// Clears the pasted HTML and forces ZobrazHTML to write the empty page even if the
        /// requested and displayed values already match.
        /// </summary>
        private void btnHTMLzmazat_Click( object sender, System.EventArgs e )
        {
            string s = "";
            PastedHTML = s;
            webShowingHTMLData = null;
            ZobrazHTML( s );
        }

        /// <summary>
        /// Loads the Word part from the clipboard. "HTML Format" is chosen whenever it is offered,
        /// whatever its position, and "System.String" only otherwise. HTML is cut down to the body
        /// content before being stored and shown.
        /// </summary>
        private void btnHTMLzClipboardu_Click( object sender, System.EventArgs e )
        {
            System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
            if( d != null )
            {
                string[] sarr = d.GetFormats( true );
                // Prefer HTML
                string vybr_format = null;
                for( int cnt = 0; cnt < sarr.GetLength( 0 ); cnt++ )
                {
                    if( sarr[cnt].Equals( "System.String" ) )
                    {
                        if( vybr_format == null )
                            vybr_format = sarr[cnt];
                    } else
                        if( sarr[cnt].Equals( "HTML Format" ) )
                            vybr_format = sarr[cnt];
                }
                if( vybr_format != null )
                {
                    object o = d.GetData( vybr_format );
                    string data = o.ToString();
                    if( vybr_format == "HTML Format" )
                    {
                        string dtl = data.ToLower();
                        bool utf8 = dtl.IndexOf( "charset=utf-8" ) >= 0;
                        // Positions come from the lower-case copy and are applied to the original
                        // text; a "<body" at position 0 is not cut.
                        int p1 = dtl.IndexOf( "<body" );
                        if( p1 > 0 )
                        {
                            int p2 = dtl.IndexOf( ">", p1 );
                            if( p2 > 0 )
                                data = data.Substring( p2 + 1 );
                            else
                                data = data.Substring( p1 );
                        }
                        // When the fragment declares UTF-8, its characters are turned back into
                        // bytes with the system default code page and decoded again as UTF-8.
                        if( utf8 )
                        {
                            byte[] binarr = System.Text.Encoding.Default.GetBytes( data );
                            data = System.Text.Encoding.UTF8.GetString( binarr );
                        }
                        // "</body>" is searched again after the re-decoding, because decoding can
                        // change the length of the text.
                        p1 = data.ToLower().IndexOf( "</body>" );
                        if( p1 > 0 )
                        {
                            data = data.Substring( 0, p1 );
                        }
                    }
                    PastedHTML = data;
                    // Forces a fresh page write even if the new HTML equals what was shown before.
                    webShowingHTMLData = null;
                    ZobrazHTML( data );
                }
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected; the setter clamps the value and records a
        /// change only if it differs.
        /// </summary>
        private void comboTabulkaPismo_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            int i = comboTabulkaPismo.SelectedIndex;
            if( i < 0 )
                return;
            ComboItem ci = (ComboItem)comboTabulkaPismo.SelectedItem;
            TabulkaPismo = ci.m_Value;
        }

        /// <summary>
        /// Pastes plain clipboard text into the grid at the current cell (or 0,0 when none). Tabs
        /// become ';', so rows copied from a spreadsheet split into cells; rows and columns are
        /// added as needed. Example: "1\t2\r\n3\t4\r\n" pasted at row 0, column 1 fills [0][1]=1,
        /// [0][2]=2, [1][1]=3, [1][2]=4.
        /// </summary>
        private void gridCSV_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            if( !gridCSV.Visible )
                return;
            if( e.Control && !e.Shift && !e.Alt && e.KeyCode == System.Windows.Forms.Keys.V )
            {
                System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
                if( d != null )
                {
                    string[] sarr = d.GetFormats( true );
                    // Prefer string
                    string vybr_format = null;
                    for( int cnt = 0; cnt < sarr.GetLength( 0 ); cnt++ )
                    {
                        if( sarr[cnt].Equals( "System.String" ) )
                            vybr_format = sarr[cnt];
                    }
                    if( vybr_format != null )
                    {
                        System.Data.DataTable dt = m_ds.Tables[0];
                        // Load clipboard to DataTable
                        string data = d.GetData( vybr_format ).ToString();
                        data = data.Replace( "\t", ";" );
                        // Removing "\r" and trimming '\n' at both ends stops a final line break
                        // from producing an extra empty row.
                        string[] rows = data.Replace( "\r", "" ).Trim( '\n' ).Split( '\n' );
                        int row = gridCSV.Row;
                        if( row < 0 )
                            row = 0;
                        int col = gridCSV.Col;
                        if( col < 0 )
                            col = 0;
                        int row2 = row;
                        foreach( string datarow in rows )
                        {
                            if( dt.Rows.Count <= row2 )
                                dt.Rows.Add( dt.NewRow() );
                            int col2 = col;
                            // Spaces are trimmed from both ends of each row and ';' from its end,
                            // so empty cells at the row end are not pasted.
                            string[] cols = datarow.Trim( ' ' ).TrimEnd( ';' ).Split( ';' );
                            foreach( string datacell in cols )
                            {
                                if( dt.Columns.Count <= col2 )
                                {
                                    // The new column is numbered one past the last one; for
                                    // example a last column "c4" gives "c5", and the grid column
                                    // is bound to it by DataMember.
                                    string nm = "c" + ( int.Parse( dt.Columns[dt.Columns.Count - 1].ColumnName.Substring( 1 ) ) + 1 );
                                    dt.Columns.Add( nm );
                                    GridEXColumn gx = gridCSV.Tables[0].Columns.Add( nm );
                                    gx.Caption = "";
                                    gx.DataMember = nm;
                                }
                                dt.Rows[row2][col2] = datacell;
                                col2++;
                            }
                            row2++;
                        }
                        // The DataTable was changed directly, so the grid must re-read it.
                        gridCSV.Refetch();
                    }
                }
                e.Handled = true; // Zablokuj, ze nema ten control sam robit vlasny paste
            }
        }
                
        /// <summary>
        /// Handles the table toolbar. Inserting a row or column and deleting a row rebuild the CSV
        /// and reload the grid through ZobrazTabulku. Deleting a column edits the DataTable and
        /// grid directly. The reset button only raises ResetTabulkaPressed.
        /// </summary>
        private void toolBarTabulka_ButtonClick( object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e )
        {
            if( e.Button == tbPridajStlpec )
            {
                // Commits a pending cell edit into the DataTable before it is read.
                gridCSV.UpdateData();
                System.Data.DataTable dt = m_ds.Tables[0];
                // With no current column, or one past the data columns, a new column is appended
                // at the end and the CSV is left unchanged.
                if( gridCSV.CurrentColumn == null || gridCSV.CurrentColumn.Position >= dt.Columns.Count )
                {
                    int pn = dt.Columns.Count - 1;
                    int n = int.Parse( dt.Columns[pn].ColumnName.Substring( 1 ) ) + 1;
                    dt.Columns.Add( "c" + n );
                    Janus.Windows.GridEX.GridEXColumn gx = gridCSV.Tables[0].Columns.Add( "c" + n );
                    gx.Caption = "";
                    gx.DataMember = "c" + n;
                    gridCSV.Refetch();
                } else
                {
                    int cn = gridCSV.CurrentColumn.Position;
                    System.Text.StringBuilder sb = new StringBuilder();
                    int colcnt = dt.Columns.Count, rowcnt = dt.Rows.Count;
                    for( int r = 0; r < rowcnt; r++ )
                    {
                        System.Data.DataRow dr = dt.Rows[r];
                        for( int c = 0; c < colcnt; c++ )
                        {
                            // Adds an empty field before column cn in every row; for example
                            // "a;b;c" with cn = 1 becomes "a;;b;c".
                            if( c == cn )
                                sb.Append( ";" );
                            sb.Append( dr[c].ToString().Replace( ";", "," ) );
                            if( c < colcnt - 1 )
                                sb.Append( ";" );
                        }
                        if( r < rowcnt - 1 )
                            sb.Append( "\n" );
                    }
                    CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );
                    // Count >= cn also allows inserting at the end of the names list.
                    if( m_dokument.NazvyStlpcov.Count >= cn )
                        m_dokument.NazvyStlpcov.Insert( cn, "" );
                    // The widths are captured from the grid before ZobrazTabulku rebuilds it, and
                    // the width of column cn is then repeated for the inserted column.
                    ZapamatajSirkyStlpcov();
                    if( m_dokument.SirkyStlpcov.Count >= cn )
                        m_dokument.SirkyStlpcov.Insert( cn, m_dokument.SirkyStlpcov[cn] );
                    ZobrazTabulku();
                }
            } else
                if( e.Button == tbPridajRiadok )
                {
                    gridCSV.UpdateData();
                    System.Data.DataTable dt = m_ds.Tables[0];
                    // A row is inserted only when the current row lies inside the data; an empty
                    // line goes in before row rn, so rows "a", "b" with rn = 1 become "a\n\nb".
                    if( gridCSV.Row >= 0 && gridCSV.Row < dt.Rows.Count )
                    {
                        int rn = gridCSV.Row;
                        System.Text.StringBuilder sb = new StringBuilder();
                        int colcnt = dt.Columns.Count, rowcnt = dt.Rows.Count;
                        for( int r = 0; r < rowcnt; r++ )
                        {
                            if( r == rn )
                                sb.Append( "\n" );
                            System.Data.DataRow dr = dt.Rows[r];
                            for( int c = 0; c < colcnt; c++ )
                            {
                                sb.Append( dr[c].ToString().Replace( ";", "," ) );
                                if( c < colcnt - 1 )
                                    sb.Append( ";" );
                            }
                            if( r < rowcnt - 1 )
                                sb.Append( "\n" );
                        }
                        CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );
                        ZobrazTabulku();
                    }
                } else
                    if( e.Button == tbZmazRiadok )
                    {
                        // The registration check runs first; it is skipped when Init was never
                        // called.
                        if( m_Form != null && !m_Form.CheckRegistration( 2014, this ) ) return;

                        System.Data.DataTable dt = m_ds.Tables[0];
                        gridCSV.UpdateData();
                        if( gridCSV.Row < 0 || gridCSV.Row >= dt.Rows.Count )
                        {
                            evberaMessageBox.Show( this, "Najskôr označte riadok a potom ho môžete vymazať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information );
                        } else
                        {
                            int colcnt = dt.Columns.Count;
                            int rn = gridCSV.Row;
                            System.Data.DataRow rrr = dt.Rows[rn];
                            System.Text.StringBuilder textik = new StringBuilder();
                            for( int c = 0; c < colcnt; c++ )
                            {
                                textik.Append( rrr[c].ToString() );
                                textik.Append( " " );
                            }
                            // Confirmation is requested only when the row contains text; a blank
                            // row is deleted without asking, and any answer other than Yes aborts.
                            if( textik.ToString().Trim() != "" && System.Windows.Forms.DialogResult.Yes
                                != evberaMessageBox.Show( this, "Naozaj chcete vymazať riadok: " + textik.ToString().Trim() + "?",
                                "evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) )
                            {
                                return;
                            }
                            System.Text.StringBuilder sb = new StringBuilder();
                            int rowcnt = dt.Rows.Count;
                            // Rebuilds the CSV from every row except rn.
                            for( int r = 0; r < rowcnt; r++ )
                            {
                                if( r != rn )
                                {
                                    System.Data.DataRow dr = dt.Rows[r];
                                    for( int c = 0; c < colcnt; c++ )
                                    {
                                        sb.Append( dr[c].ToString().Replace( ";", "," ) );
                                        if( c < colcnt - 1 )
                                            sb.Append( ";" );
                                    }
                                    if( r < rowcnt - 1 )
                                        sb.Append( "\n" );
                                }
                            }
                            CSV = ZaverecnaSpravaCast.trimCSV( sb.ToString() );
                            ZobrazTabulku();
                        }

                    } else
                        if( e.Button == tbZmazStlpec )
                        {
                            System.Data.DataTable dt = m_ds.Tables[0];
                            // Needs more than one column and a current column within the data.
                            if( dt.Columns.Count <= 1 || gridCSV.CurrentColumn == null
                                || gridCSV.CurrentColumn.Position >= dt.Columns.Count || gridCSV.CurrentColumn.Position < 0 )
                            {
                                evberaMessageBox.Show( this, "Najskôr označte stĺpec a potom ho môžete vymazať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information );
                            } else
                            {
                                if( System.Windows.Forms.DialogResult.Yes
                                    == evberaMessageBox.Show( this, "Naozaj chcete vymazať vybraný stĺpec?",
                                    "evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) )
                                {
                                    int cn = gridCSV.CurrentColumn.Position;
                                    if( cn >= 0 )
                                    {
                                        // Removes the column from the grid and the DataTable and
                                        // drops its name and width. The CSV is not rebuilt here;
                                        // it is updated the next time the Dokument getter runs
                                        // Zapamataj.
                                        gridCSV.Tables[0].Columns.RemoveAt( cn );
                                        dt.Columns.RemoveAt( cn );
                                        if( m_dokument.NazvyStlpcov.Count > cn )
                                        {
                                            m_dokument.NazvyStlpcov.RemoveAt( cn );
                                            // The column flag is set only when a stored name or
                                            // width was actually removed.
                                            m_bChangedStlpce = true;
                                        }
                                        if( m_dokument.SirkyStlpcov.Count > cn )
                                        {
                                            m_dokument.SirkyStlpcov.RemoveAt( cn );
                                            m_bChangedStlpce = true;
                                        }
                                        gridCSV.Refetch();
                                    }
                                }
                            }
                        } else
                            if( e.Button == tbTabulkaReset )
                            {
                                if( evberaMessageBox.Show( this, "Naozaj chcete nanovo vyplniť túto tabuľku?" +
                                    "\n\n" + "(Všetky doteraz vykonané zmeny údajov v tejto tabuľke sa stratia.)",
                                    "evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) == System.Windows.Forms.DialogResult.Yes )
                                    if( bc != null )
                                        bc();
                            }
        }

        #endregion
        /// <summary>
        /// Shows the attached file's size in bytes, "???" when the file does not exist, or an
        /// unavailable message when reading its details throws. The set button is enabled only when
        /// there is no file, and the open and delete buttons only when there is one.
        /// </summary>
        private void UpdateSuborTab()
        {
            string s = Subor;
            if( s == "" )
            {
                labelSuborMeno.Text = "";
            } else
            {
                System.IO.FileInfo pi = new System.IO.FileInfo( Tools.GetDokumentFileName( s ) );
                try
                {
                    labelSuborMeno.Text = "Veľkosť súboru: " + ( pi != null && pi.Exists ? "" + pi.Length : "???" );
                } catch
                {
                    labelSuborMeno.Text = "Súbor je nedostupný.";
                }
            }
            btnSuborNastavit.Enabled = s == "";
            btnSuborOtvorit.Enabled = s != "";
            btnSuborVymazat.Enabled = s != "";
        }

        private void btnSuborNastavit_Click( object sender, System.EventArgs e )
        {
        }

        private void btnSuborOtvorit_Click( object sender, System.EventArgs e )
        {
        }

        /// <summary>
        /// After Yes, deletes the file if it exists, clears Subor (which sets m_bChangedSubor when
        /// it was not empty) and refreshes the file tab.
        /// </summary>
        private void btnSuborVymazat_Click( object sender, System.EventArgs e )
        {
            if( System.Windows.Forms.DialogResult.Yes == evberaMessageBox.Show( this, "Naozaj chcete vymazať súbor?", "evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question ) )
            {
                string filename = Tools.GetDokumentFileName( Subor );
                if( System.IO.File.Exists( filename ) )
                    System.IO.File.Delete( filename );
                Subor = "";
                UpdateSuborTab();
            }
        }

        /// <summary>
        /// True only while the constructor builds the control.
        /// </summary>
        private bool m_initializing;
        /// <summary>
        /// Per-part change flags, cleared by the Dokument setter and read by IsChanged.
        /// </summary>
        private bool m_bChangedText, m_bChangedCsv, m_bChangedHtml, m_bChangedStlpce, m_bChangedSubor;
		/// <summary>
		/// Delete-row toolbar button, handled in toolBarTabulka_ButtonClick.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tbZmazRiadok;
    }
}

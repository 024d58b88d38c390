/*
 * Hosts the main Janus GridEX grid, a classic WinForms DataGrid and a row of tool buttons, and
 * routes each grid event to whichever view object on MainForm matches m_Form.m_currentlyShowing
 * (and, for the general grid, m_currentGrid). It also adds its own grid behaviour: zoom by font
 * size, type-to-search across visible columns, and row formatting. It keeps per-table memory of
 * selected rows and of the "Selektor" checkbox column in m_selectionSave, keyed by primary-key
 * values. It lays out the grids below an optional top control whenever it resizes. The static
 * m_bMainGridShowSelektor flag is shared by every instance; SelectionSave must run before it is
 * switched off and SelectionLoad after it is switched on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using MainTools;

namespace agenda2;

public class controlHlavneAgendoveOkno : UserControl
{
    /// <summary>
    /// Records one released key with the time it was released, so MainGrid_KeyUp can check which
    /// key came just before the current one and how long ago.
    /// </summary>
    private class KeyLog
    {
        public DateTime m_cas;

        public Keys m_keys;

        public KeyLog(Keys keys)
        {
            m_cas = DateTime.Now;
            m_keys = keys;
        }

        /// <summary>
        /// True only for the letter keys A–Z and the top-row digit keys D0–D9; numeric-keypad
        /// digits and every other key give false.
        /// </summary>
        public bool IsAlphaNumeric()
        {
            if (m_keys >= Keys.A && m_keys <= Keys.Z)
            {
                return true;
            }

            if (m_keys >= Keys.D0 && m_keys <= Keys.D9)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// The same ballot-box character is also written literally as the button text in the
    /// constructor and as the checkbox column caption in ShowSelektorColumn.
    /// </summary>
    public const string SelektorCaption = "☑";

    /// <summary>
    /// Shared by several views (marks, entrance exams, clubs); its click, cell and mouse events are
    /// sent to the view that m_Form.m_currentlyShowing names.
    /// </summary>
    public DataGrid dataGridZnamky;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The grid that most handlers here serve; every MainGrid event handler is attached once in
    /// SetEventHandlers.
    /// </summary>
    public GridEX MainGrid;

    /// <summary>
    /// Static, so all instances share it: when true, the "Selektor" checkbox column is shown and
    /// its check marks are saved and restored; mnuSelektor_Click is the code here that flips it.
    /// </summary>
    public static bool m_bMainGridShowSelektor;

    public Label textSelectionCount;

    public Button btnFilter;

    public Button btnKniznicaVypoziciavanie;

    public Button btnVyberPoloziek;

    public Button btnVyberStlpcov;

    private Button btnUcitelia;

    private Button buttonZnamkyClear;

    private Button buttonSaveZnamky;

    public controlZnamkyVysvedcenieDetail m_controlZnamkyVysvedcenieDetail;

    public controlPanelMaturita m_controlPanelMaturita;

    /// <summary>
    /// Status strip that the Resize handler places beside the detail control's buttons, or at a
    /// fixed spot when there is no detail control.
    /// </summary>
    public CellStatus cellStatus;

    private controlDBReport m_controlDBReport;

    public Button btnSelektor;

    private StyleManager styleManager1;

    /// <summary>
    /// Time of the last key accepted by type-to-search; MinValue means no search has started, and a
    /// gap of one second or more starts a new word.
    /// </summary>
    private DateTime gridSearchStartTime = DateTime.MinValue;

    /// <summary>
    /// Lowercased characters typed so far for type-to-search; Escape clears it and Backspace drops
    /// its last character.
    /// </summary>
    private string gridSearchWord = "";

    /// <summary>
    /// The last released keys, oldest at index 0; MainGrid_KeyUp trims it to 20 entries.
    /// </summary>
    private List<KeyLog> m_lastKeyUps = new List<KeyLog>();

    private MainForm m_Form;

    /// <summary>
    /// Grid font size at the first zoom request; 0 means not captured yet. Zoom limits and the
    /// icon-column threshold are relative to this value.
    /// </summary>
    private float m_originalZoomFontSize;

    /// <summary>
    /// Font size set by the most recent zoom step; 0 means no zoom change has happened, and
    /// MainGridSetLastZoom then does nothing.
    /// </summary>
    private float m_lastZoomFontSize;

    /// <summary>
    /// Both styles are created lazily by their getters and then shared by every row that uses them.
    /// </summary>
    private GridEXFormatStyle formattingStyleHilite;

    private GridEXFormatStyle formattingStyleDeleted;

    /// <summary>
    /// Maps a DataSet table name to a dictionary of row keys and marks. A row key is the row's
    /// primary-key values joined by "#". Mark 2 means the row's Selektor checkbox was ticked, 1
    /// means the row was only selected, and 0 is skipped when loading.
    /// </summary>
    private Dictionary<string, Dictionary<string, int>> m_selectionSave;

    /// <summary>
    /// Above zero while SelectionLoad or SelectSelektorRows are changing the grid selection;
    /// SelectSelektorRows returns at once while it is positive, so the SelectionChanged events
    /// those changes raise do not re-enter it.
    /// </summary>
    public int m_selectionUpdateRekurziaCounter;

    /// <summary>
    /// Record count last written to the counter label; UpdateSelectionCount does nothing when the
    /// new count equals it. Starts at 0.
    /// </summary>
    private int m_lastSelectionCount;

    /// <summary>
    /// Last mouse position over MainGrid in grid coordinates, written on every MouseMove and
    /// exposed for other code to read.
    /// </summary>
    public int m_lastMainGridMouseX;

    public int m_lastMainGridMouseY;

    /// <summary>
    /// Position and size of the column chooser when it was last closed; a location of (0, 0) means
    /// nothing has been saved and mnuStlpce_Click sizes the chooser itself.
    /// </summary>
    public Point m_fieldChooserLocation = new Point(0, 0);

    public Size m_fieldChooserSize = new Size(0, 0);

    /// <summary>
    /// The control currently shown above the grids, or null. The Resize handler starts the grids
    /// five pixels below its bottom edge.
    /// </summary>
    private Control m_currentGridTopControl;

    /// <summary>
    /// m_Form is assigned first because the tooltip calls, UpdateSelektorButtonsUI and
    /// cellStatus.Initialize below all read from it. Both grids start hidden, and the GridEX
    /// calendar's None and Today buttons get Slovak captions.
    /// </summary>
    public controlHlavneAgendoveOkno(MainForm aForm)
    {
        m_Form = aForm;
        // Must run before the lines that follow, since they use the grids and buttons it creates.
        InitializeComponent();
        ((Control)MainGrid).Visible = false;
        dataGridZnamky.Visible = false;
        MainGrid.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = "Žiaden";
        MainGrid.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = "Dnes";
        dataGridZnamky.Click += dataGridZnamky_Click;
        dataGridZnamky.DoubleClick += dataGridZnamky_DoubleClick;
        dataGridZnamky.CurrentCellChanged += dataGridZnamky_CurrentCellChanged;
        dataGridZnamky.MouseMove += dataGridZnamky_MouseMove;
        dataGridZnamky.MouseUp += dataGridZnamky_MouseUp;
        // Attaches every MainGrid handler; it runs only here, so each handler is attached once.
        SetEventHandlers();
        buttonSaveZnamky.Click += buttonSaveZnamky_Click;
        buttonZnamkyClear.Click += buttonZnamkyClear_Click;
        btnVyberStlpcov.Click += mnuStlpce_Click;
        btnVyberPoloziek.Click += mnuVyberPoloziek_Click;
        btnFilter.Click += btnFilter_Click;
        btnSelektor.Click += mnuSelektor_Click;
        m_Form.mainTooltip.SetToolTip(buttonSaveZnamky, "Uložiť zadané zmeny do databázy");
        m_Form.mainTooltip.SetToolTip(buttonZnamkyClear, "Zrušiť vykonané zmeny a vrátiť stav z databázy");
        m_Form.mainTooltip.SetToolTip(btnVyberStlpcov, "Možnosť pridať ďalšie stĺpce do zoznamu");
        m_Form.mainTooltip.SetToolTip(btnVyberPoloziek, "Zapamätať si vybrané položky - obnoviť výber položiek");
        m_Form.mainTooltip.SetToolTip(btnSelektor, "Možnosť zapamätať si označenie pre každý riadok tabuľky - zobraziť v každom riadku zaškrtávač");
        btnSelektor.Text = "☑";
        // Reads the "Selektor" menu item from m_Form.m_menuControls and uses it without a null
        // check, so that item must already exist when this control is built.
        UpdateSelektorButtonsUI();
        cellStatus.Initialize(m_Form);
    }

    /// <summary>
    /// Standard component disposal: the container created in InitializeComponent is disposed only
    /// on an explicit Dispose, not from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style setup. Every button, both grids and cellStatus start hidden, and views make
    /// them visible as needed. Controls are added front to back, so the buttons added first sit
    /// above MainGrid, which is added last. This lets the Resize handler float the column,
    /// selector, selection and filter buttons seven pixels below the grid's top edge. The Resize
    /// handler is attached here as well.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        dataGridZnamky = new System.Windows.Forms.DataGrid();
        MainGrid = new Janus.Windows.GridEX.GridEX();
        textSelectionCount = new System.Windows.Forms.Label();
        btnFilter = new System.Windows.Forms.Button();
        btnKniznicaVypoziciavanie = new System.Windows.Forms.Button();
        btnVyberPoloziek = new System.Windows.Forms.Button();
        btnVyberStlpcov = new System.Windows.Forms.Button();
        btnUcitelia = new System.Windows.Forms.Button();
        buttonZnamkyClear = new System.Windows.Forms.Button();
        buttonSaveZnamky = new System.Windows.Forms.Button();
        btnSelektor = new System.Windows.Forms.Button();
        cellStatus = new agenda2.CellStatus();
        styleManager1 = new DevComponents.DotNetBar.StyleManager(components);
        (dataGridZnamky as System.ComponentModel.ISupportInitialize).BeginInit();
        (MainGrid as System.ComponentModel.ISupportInitialize).BeginInit();
        this.SuspendLayout();
        // 
        // dataGridZnamky
        // 
        dataGridZnamky.DataMember = "";
        dataGridZnamky.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        dataGridZnamky.Location = new System.Drawing.Point(64, 122);
        dataGridZnamky.Name = "dataGridZnamky";
        dataGridZnamky.Size = new System.Drawing.Size(728, 382);
        dataGridZnamky.TabIndex = 12;
        dataGridZnamky.Visible = false;
        // 
        // MainGrid
        // 
        this.MainGrid.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
        this.MainGrid.Cursor = System.Windows.Forms.Cursors.Default;
        this.MainGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
        this.MainGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.MainGrid.Location = new System.Drawing.Point(8, 32);
        this.MainGrid.Name = "MainGrid";
        this.MainGrid.Size = new System.Drawing.Size(840, 488);
        this.MainGrid.TabIndex = 36;
        this.MainGrid.Visible = false;
        // 
        // textSelectionCount
        // 
        textSelectionCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        textSelectionCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        textSelectionCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        textSelectionCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        textSelectionCount.Location = new System.Drawing.Point(664, 2);
        textSelectionCount.Name = "textSelectionCount";
        textSelectionCount.Size = new System.Drawing.Size(52, 18);
        textSelectionCount.TabIndex = 65;
        textSelectionCount.Text = "SC";
        textSelectionCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        textSelectionCount.Visible = false;
        // 
        // btnFilter
        // 
        btnFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
        btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btnFilter.Location = new System.Drawing.Point(552, 0);
        btnFilter.Name = "btnFilter";
        btnFilter.Size = new System.Drawing.Size(107, 22);
        btnFilter.TabIndex = 64;
        btnFilter.Text = "Filter";
        btnFilter.UseVisualStyleBackColor = false;
        btnFilter.Visible = false;
        // 
        // btnKniznicaVypoziciavanie
        // 
        btnKniznicaVypoziciavanie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
        btnKniznicaVypoziciavanie.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btnKniznicaVypoziciavanie.Location = new System.Drawing.Point(552, 0);
        btnKniznicaVypoziciavanie.Name = "btnKniznicaVypoziciavanie";
        btnKniznicaVypoziciavanie.Size = new System.Drawing.Size(107, 22);
        btnKniznicaVypoziciavanie.TabIndex = 63;
        btnKniznicaVypoziciavanie.Text = "Požičiavanie";
        btnKniznicaVypoziciavanie.UseVisualStyleBackColor = false;
        btnKniznicaVypoziciavanie.Visible = false;
        // 
        // btnVyberPoloziek
        // 
        btnVyberPoloziek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
        btnVyberPoloziek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btnVyberPoloziek.Location = new System.Drawing.Point(440, 0);
        btnVyberPoloziek.Name = "btnVyberPoloziek";
        btnVyberPoloziek.Size = new System.Drawing.Size(107, 22);
        btnVyberPoloziek.TabIndex = 62;
        btnVyberPoloziek.Text = "Výber položiek";
        btnVyberPoloziek.UseVisualStyleBackColor = false;
        btnVyberPoloziek.Visible = false;
        // 
        // btnVyberStlpcov
        // 
        btnVyberStlpcov.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
        btnVyberStlpcov.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btnVyberStlpcov.Location = new System.Drawing.Point(328, 0);
        btnVyberStlpcov.Name = "btnVyberStlpcov";
        btnVyberStlpcov.Size = new System.Drawing.Size(107, 22);
        btnVyberStlpcov.TabIndex = 58;
        btnVyberStlpcov.Text = "Výber stĺpcov";
        btnVyberStlpcov.UseVisualStyleBackColor = false;
        btnVyberStlpcov.Visible = false;
        // 
        // btnUcitelia
        // 
        btnUcitelia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
        btnUcitelia.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btnUcitelia.Location = new System.Drawing.Point(360, 0);
        btnUcitelia.Name = "btnUcitelia";
        btnUcitelia.Size = new System.Drawing.Size(139, 23);
        btnUcitelia.TabIndex = 52;
        btnUcitelia.Text = "Vyťaženie učiteľov";
        btnUcitelia.UseVisualStyleBackColor = false;
        btnUcitelia.Visible = false;
        // 
        // buttonZnamkyClear
        // 
        buttonZnamkyClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        buttonZnamkyClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        buttonZnamkyClear.Location = new System.Drawing.Point(161, 1);
        buttonZnamkyClear.Name = "buttonZnamkyClear";
        buttonZnamkyClear.Size = new System.Drawing.Size(152, 23);
        buttonZnamkyClear.TabIndex = 49;
        buttonZnamkyClear.Text = "Vrátiť pôvodné známky";
        buttonZnamkyClear.UseVisualStyleBackColor = false;
        buttonZnamkyClear.Visible = false;
        // 
        // buttonSaveZnamky
        // 
        buttonSaveZnamky.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        buttonSaveZnamky.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        buttonSaveZnamky.Location = new System.Drawing.Point(1, 1);
        buttonSaveZnamky.Name = "buttonSaveZnamky";
        buttonSaveZnamky.Size = new System.Drawing.Size(152, 23);
        buttonSaveZnamky.TabIndex = 48;
        buttonSaveZnamky.Text = "Uložiť známky";
        buttonSaveZnamky.UseVisualStyleBackColor = false;
        buttonSaveZnamky.Visible = false;
        // 
        // btnSelektor
        // 
        btnSelektor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
        btnSelektor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btnSelektor.Location = new System.Drawing.Point(302, 0);
        btnSelektor.Name = "btnSelektor";
        btnSelektor.Size = new System.Drawing.Size(22, 22);
        btnSelektor.TabIndex = 58;
        btnSelektor.Text = "☑";
        btnSelektor.UseVisualStyleBackColor = false;
        btnSelektor.Visible = false;
        // 
        // cellStatus
        // 
        cellStatus.Location = new System.Drawing.Point(416, 72);
        cellStatus.Name = "cellStatus";
        cellStatus.Size = new System.Drawing.Size(282, 36);
        cellStatus.TabIndex = 57;
        cellStatus.Visible = false;
        // 
        // styleManager1
        // 
        styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
        styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(142)))), ((int)(((byte)(0))))));
        // 
        // controlHlavneAgendoveOkno
        // 
        this.Controls.Add(btnSelektor);
        this.Controls.Add(textSelectionCount);
        this.Controls.Add(btnFilter);
        this.Controls.Add(btnKniznicaVypoziciavanie);
        this.Controls.Add(btnVyberPoloziek);
        this.Controls.Add(btnVyberStlpcov);
        this.Controls.Add(cellStatus);
        this.Controls.Add(btnUcitelia);
        this.Controls.Add(buttonZnamkyClear);
        this.Controls.Add(buttonSaveZnamky);
        this.Controls.Add(dataGridZnamky);
        this.Controls.Add(MainGrid);
        this.Name = "controlHlavneAgendoveOkno";
        this.Size = new System.Drawing.Size(864, 552);
        this.Resize += new System.EventHandler(controlHlavneAgendoveOkno_Resize);
        (dataGridZnamky as System.ComponentModel.ISupportInitialize).EndInit();
        (MainGrid as System.ComponentModel.ISupportInitialize).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// A click is passed on only for the entrance-exam and marks views; every other view ignores
    /// it.
    /// </summary>
    private void dataGridZnamky_Click(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
        {
            m_Form.m_PrimackyDG.dataGridClicked();
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
        {
            m_Form.m_ZnamkyDG.dataGridZnamkyClicked();
        }
    }

    /// <summary>
    /// Double-click in the clubs view opens the toolbar's edit action; the marks view gets its own
    /// handler; other views ignore it.
    /// </summary>
    private void dataGridZnamky_DoubleClick(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
        {
            m_Form.HT.btnEdit_Click();
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
        {
            m_Form.m_ZnamkyDG.dataGridZnamkyDoubleClicked();
        }
    }

    /// <summary>
    /// Any view other than marks and entrance exams falls through to the clubs students object, so
    /// that object receives cell changes for every remaining view.
    /// </summary>
    private void dataGridZnamky_CurrentCellChanged(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
        {
            m_Form.m_ZnamkyDG.currentCellChanged();
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
        {
            m_Form.m_PrimackyDG.currentCellChanged();
        }
        else
        {
            m_Form.m_KruzkyStudenti.currentCellChanged();
        }
    }

    /// <summary>
    /// Same three-way routing as CurrentCellChanged: clubs students handles every view that is
    /// neither marks nor entrance exams.
    /// </summary>
    private void dataGridZnamky_MouseMove(object sender, MouseEventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
        {
            m_Form.m_ZnamkyDG.dataGrid_MouseMove(e);
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
        {
            m_Form.m_PrimackyDG.dataGrid_MouseMove(e);
        }
        else
        {
            m_Form.m_KruzkyStudenti.dataGrid_MouseMove(e);
        }
    }

    /// <summary>
    /// Unlike MouseMove, only marks and entrance exams receive MouseUp; every other view drops it.
    /// </summary>
    private void dataGridZnamky_MouseUp(object sender, MouseEventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
        {
            m_Form.m_ZnamkyDG.dataGrid_MouseUp(e);
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIMACKY)
        {
            m_Form.m_PrimackyDG.dataGrid_MouseUp(e);
        }
    }

    /// <summary>
    /// Called once from the constructor; a second call would attach every handler again, because +=
    /// adds and does not replace.
    /// </summary>
    private void SetEventHandlers()
    {
        MainGrid.CurrentLayoutChanged += MainGrid_CurrentLayoutChanged;
        MainGrid.LoadingRow += MainGrid_LoadingRow;
        MainGrid.FormattingRow += MainGrid_FormattingRow;
        MainGrid.DoubleClick += OnGridDblClick;
        MainGrid.RecordUpdated += MainGrid_RecordUpdated;
        MainGrid.EditingCell += MainGrid_EditingCell;
        MainGrid.SelectionChanged += MainGrid_SelectionChanged;
        MainGrid.ColumnMoved += MainGrid_ColumnAction;
        MainGrid.DraggingColumn += MainGrid_ColumnActionDragging;
        MainGrid.ColumnVisibleChanged += MainGrid_ColumnVisibleChanged;
        MainGrid.GroupsChanged += MainGrid_GroupsChanged;
        MainGrid.SizingCards += MainGrid_SizingCards;
        MainGrid.SizingColumn += MainGrid_SizingColumn;
        MainGrid.SortKeysChanged += MainGrid_SortKeysChanged;
        MainGrid.KeyPress += MainGrid_KeyPress;
        MainGrid.KeyUp += MainGrid_KeyUp;
        MainGrid.CurrentCellChanged += MainGrid_CurrentCellChanged;
        MainGrid.CellUpdated += MainGrid_CellUpdated;
        MainGrid.MouseMove += MainGrid_MouseMove;
        MainGrid.MouseHover += MainGrid_MouseHover;
        MainGrid.ColumnHeaderClick += MainGrid_ColumnHeaderClick;
        MainGrid.RowCountChanged += MainGrid_RowCountChanged;
        MainGrid.MouseWheel += MainGrid_MouseWheel;
        MainGrid.FetchCellToolTipText += MainGrid_FetchCellToolTipText;
    }

    /// <summary>
    /// The student averages view is told about every visibility change. In the general grid, a
    /// column turned on from the open field chooser makes the grid refetch its data so the new
    /// column is filled, and then NastavPoradoveCisla runs again on the refetched rows.
    /// </summary>
    private void MainGrid_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PRIEMERY_ZIAKOV && m_Form.m_PriemeryZiakov != null)
        {
            m_Form.m_PriemeryZiakov.GridColumnAction(e);
        }

        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && e.Column.Visible && MainGrid.IsFieldChooserVisible())
        {
            MainGrid.Refetch();
            m_Form.m_DataLoadingRowTools.NastavPoradoveCisla();
        }
    }

    /// <summary>
    /// Only the pupil–subject–class–teacher view supplies cell tooltips; other views leave the
    /// event untouched.
    /// </summary>
    private void MainGrid_FetchCellToolTipText(object sender, FetchCellToolTipTextEventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZIAK_PREDMET_TRIEDA_UCITEL)
        {
            m_Form.m_ZiakTriedaPredmetUcitel.GridFetchCellToolTipText(e);
        }
    }

    /// <summary>
    /// Does nothing when the grid is hidden or CheckRegistration2011 fails. Each step multiplies or
    /// divides the font size by 1.1, limited to between half and twice the original. A step that
    /// would cross a limit leaves the size as it is. Example with original 8.25: zooming in gives
    /// 9.08, 9.98, 10.98 … 16.08, and the next step, 17.68, is above 16.5, so the size stays at
    /// 16.08. Zooming out ends at 4.23, because 3.85 is below 4.125.
    /// </summary>
    public void MainGridZoom(bool plus, bool reset)
    {
        if (GetMainGrid() == null || !((Control)GetMainGrid()).Visible || !m_Form.CheckRegistration2011(m_Form))
        {
            return;
        }

        float fontSize = ((Control)GetMainGrid()).Font.Size;
        // The first call fixes the reference size; later calls measure every limit and the reset
        // target against it.
        if (m_originalZoomFontSize == 0f)
        {
            m_originalZoomFontSize = fontSize;
        }

        // Starts from the original size, so a reset request ends here unchanged.
        float newFontSize = m_originalZoomFontSize;
        if (!reset)
        {
            if (plus)
            {
                newFontSize = fontSize * 1.1f;
                if (newFontSize > m_originalZoomFontSize * 2f)
                {
                    newFontSize = fontSize;
                }
            }
            else
            {
                newFontSize = fontSize / 1.1f;
                if (newFontSize < m_originalZoomFontSize / 2f)
                {
                    newFontSize = fontSize;
                }
            }
        }

        bool zmena = false;
        if (newFontSize != fontSize)
        {
            // Snaps to the exact original when within 0.1, so repeated ×1.1 and ÷1.1 steps cannot
            // leave a tiny float drift such as 8.2499 instead of 8.25.
            if (Math.Abs(newFontSize - m_originalZoomFontSize) < 0.1)
            {
                newFontSize = m_originalZoomFontSize;
            }

            ((Control)GetMainGrid()).Font = new Font(((Control)GetMainGrid()).Font.FontFamily, newFontSize, ((Control)GetMainGrid()).Font.Style);
            // Remembered so MainGridSetLastZoom can apply the same size again later.
            m_lastZoomFontSize = newFontSize;
            zmena = true;
        }

        // Runs even when the size did not change, so the icon column's visibility is always
        // brought in line with the current size.
        MainGridAdjustZoomLayout(zmena);
    }

    /// <summary>
    /// The Icon column is shown only while the font is larger than 0.8 × the original; with
    /// original 8.25 the limit is 6.6, so 6.20 hides it and 7.5 shows it. Row height is
    /// recalculated only when mainGraphics exists and either a change happened or the size differs
    /// from the original. With the icon visible, RowHeight is set to -1. Otherwise the height is
    /// measured from text.
    /// </summary>
    private void MainGridAdjustZoomLayout(bool zmena)
    {
        float fontSize = ((Control)GetMainGrid()).Font.Size;
        bool showIcon = fontSize > m_originalZoomFontSize * 0.8;
        if (GetMainGrid().RootTable.Columns.Contains("Icon"))
        {
            GridEXColumn gridEXColumn = GetMainGrid().RootTable.Columns["Icon"];
            if (showIcon != gridEXColumn.Visible)
            {
                gridEXColumn.Visible = showIcon;
            }
        }

        if (MainForm.mainGraphics == null || (!zmena && !(fontSize != m_originalZoomFontSize)))
        {
            return;
        }

        if (showIcon)
        {
            GetMainGrid().RootTable.RowHeight = -1;
            return;
        }

        // "Ag" covers both a tall capital and a descender, so its measured height fits any text
        // line. Adding 0.5 before truncating rounds to the nearest pixel: 14.6 gives 15 and 14.4
        // gives 14.
        SizeF sizeF = MainForm.mainGraphics.MeasureString("Ag", ((Control)GetMainGrid()).Font);
        GetMainGrid().RootTable.RowHeight = (int)(sizeF.Height + 0.5f);
    }

    /// <summary>
    /// Applies the size from the last MainGridZoom step to the grid's current font family and
    /// style, then forces a layout pass as if the size had changed. It does nothing until a zoom
    /// step has changed the size at least once.
    /// </summary>
    public void MainGridSetLastZoom()
    {
        if (m_lastZoomFontSize != 0f)
        {
            ((Control)GetMainGrid()).Font = new Font(((Control)GetMainGrid()).Font.FontFamily, m_lastZoomFontSize, ((Control)GetMainGrid()).Font.Style);
            MainGridAdjustZoomLayout(zmena: true);
        }
    }

    /// <summary>
    /// Each wheel notch with Ctrl held is one zoom step in or out, whatever the size of Delta; a
    /// zero Delta does nothing.
    /// </summary>
    private void MainGrid_MouseWheel(object sender, MouseEventArgs e)
    {
        if ((ModifierKeys & Keys.Control) == Keys.Control)
        {
            if (e.Delta > 0)
            {
                MainGridZoom(plus: true, reset: false);
            }
            else if (e.Delta < 0)
            {
                MainGridZoom(plus: false, reset: false);
            }
        }
    }

    private void MainGrid_CurrentLayoutChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Acts only when the root table's key is "Predmet". It replaces every grid filter with one
    /// condition: p_vyprsal_v_roku is empty, or is at least m_Form.m_CurrentYear. For a current
    /// year Y, a subject with Y or later stays visible and one with Y−1 is hidden.
    /// </summary>
    public void UpdatePredmetFilter()
    {
        if (MainGrid.RootTable == null || !(MainGrid.RootTable.Key == "Predmet"))
        {
            return;
        }

        MainGrid.RemoveFilters();
        GridEXFilterCondition gridEXFilterCondition = new GridEXFilterCondition(MainGrid.RootTable.Columns["p_vyprsal_v_roku"], ConditionOperator.IsNull, 0);
        gridEXFilterCondition.AddCondition(LogicalOperator.Or, new GridEXFilterCondition(MainGrid.RootTable.Columns["p_vyprsal_v_roku"], ConditionOperator.GreaterThanOrEqualTo, m_Form.m_CurrentYear));
        MainGrid.RootTable.FilterCondition = gridEXFilterCondition;
    }

    /// <summary>
    /// Per-row loading is skipped while the database fill or a layout load is running; otherwise
    /// the form's shared handler does the work.
    /// </summary>
    public void MainGrid_LoadingRow(object sender, RowLoadEventArgs e)
    {
        if (m_Form.m_DataManag.m_beziFillZDatabazy || m_Form.m_DataLoadingRowTools.m_currentlyLoadingLayout)
        {
            return;
        }

        m_Form.Grid_LoadingRow(e, false);
    }

    /// <summary>
    /// Runs only for the general grid and a non-null row. The first branch that matches
    /// m_currentGrid decides the style, so the graduation, textbook-store, inventory and thematic
    /// grids never reach the generic colour-filter branch at the end.
    /// </summary>
    public void MainGrid_FormattingRow(object sender, RowLoadEventArgs e)
    {
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        {
            return;
        }

        if (e == null || e.Row == null)
        {
            return;
        }

        if (m_Form.m_currentGrid == Const.CONST_GRID_MATURITA)
        {
            // While the graduation filter is off, graduation rows keep their normal style.
            if (!frmMaturitnyFilter.maturitaFilterAktivny)
            {
                return;
            }

            GridEXRow row = e.Row;
            if (frmMaturitnyFilter.isRowFiltered(m_Form, row))
            {
                row.RowStyle = GetFormattingStyleHilite();
            }
        }
        else if (m_Form.m_currentGrid == Const.CONST_GRID_SKLAD_UCEBNIC)
        {
            GridEXRow row = e.Row;
            if (row.Table.Columns.Contains("p_storno"))
            {
                // Read from the underlying DataRowView, not the grid cell; a value above zero
                // greys the row out, and DBNull leaves it normal.
                object value = ((DataRowView)row.DataRow)["p_storno"];
                if (value != DBNull.Value && (int)value > 0)
                {
                    row.RowStyle = GetFormattingStyleDeleted();
                }
            }
        }
        else if (m_Form.m_currentGrid == Const.CONST_GRID_INVENTAR)
        {
            GridEXRow row = e.Row;
            if (row.Table.Columns.Contains("Vyradene"))
            {
                // Compares the cell's display text with "Áno", so the row is greyed only when that
                // column shows exactly this word.
                object value = row.Cells["Vyradene"].Value;
                if (value != null && value.ToString() == "Áno")
                {
                    row.RowStyle = GetFormattingStyleDeleted();
                }
            }
        }
        else if (m_Form.m_currentGrid == Const.CONST_GRID_TEMATICKY_CELOK)
        {
            TematickyCelok.FormattingRow(m_Form, e.Row);
        }
        else if (m_Form.CurrentGridMozeMatFilter())
        {
            // Only an active filter of type farebne colours rows; other filter types leave the
            // formatting alone.
            frmFilter.filterPodmienky filterPodmienky = frmFilter.GetFilterPodmienky(m_Form.m_CurrentViewTable);
            if (filterPodmienky != null && filterPodmienky.Aktivne && filterPodmienky.Typ == frmFilter.FilterTyp.farebne)
            {
                GridEXRow row = e.Row;
                if (frmFilter.isRowFiltered(m_Form, row))
                {
                    row.RowStyle = GetFormattingStyleHilite();
                }
            }
        }
    }

    /// <summary>
    /// Only a double-click on a cell, card, group or record opens the edit form, for the grid's
    /// current row. Clicks on headers and empty space are ignored, as are rows without a data row.
    /// </summary>
    private void OnGridDblClick(object sender, EventArgs e)
    {
        GridArea gridArea = MainGrid.HitTest();
        if (gridArea == GridArea.Cell || gridArea == GridArea.Card || gridArea == GridArea.Group || gridArea == GridArea.Record)
        {
            GridEXRow row = MainGrid.GetRow();
            if (row != null && row.DataRow != null)
            {
                DataRowView data = (DataRowView)row.DataRow;
                m_Form.Edit(data);
            }
        }
    }

    /// <summary>
    /// In the activities view an edited record marks the view as modified; in the graduation grid
    /// the change is pushed at once through UpdateCurrentViewData.
    /// </summary>
    private void MainGrid_RecordUpdated(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_CINNOSTI)
        {
            m_Form.m_CinnostiDG.SetModifiedFlag();
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_MATURITA)
        {
            m_Form.UpdateCurrentViewData();
        }
    }

    /// <summary>
    /// Created on first use and then reused; every deleted row points at this one object, so
    /// changing it restyles all of them.
    /// </summary>
    public GridEXFormatStyle GetFormattingStyleDeleted()
    {
        if (formattingStyleDeleted == null)
        {
            formattingStyleDeleted = new GridEXFormatStyle();
            formattingStyleDeleted.ForeColor = Color.LightGray;
        }

        return formattingStyleDeleted;
    }

    /// <summary>
    /// Like the deleted style, one shared instance with a light green background, created on first
    /// call.
    /// </summary>
    public GridEXFormatStyle GetFormattingStyleHilite()
    {
        if (formattingStyleHilite == null)
        {
            formattingStyleHilite = new GridEXFormatStyle();
            formattingStyleHilite.BackColor = Color.LightGreen;
        }

        return formattingStyleHilite;
    }

    /// <summary>
    /// Only the pupil–subject–class–teacher view reacts to cell moves here.
    /// </summary>
    private void MainGrid_CurrentCellChanged(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZIAK_PREDMET_TRIEDA_UCITEL)
        {
            m_Form.m_ZiakTriedaPredmetUcitel.GridCurrentCellChanged();
        }
    }

    /// <summary>
    /// The label and ribbon counter are kept only for the general grid (except student cards and
    /// report cards) and the four register views. Elsewhere the label is hidden and the ribbon
    /// shows 0. With more than one selected item, only record rows are counted, so three selected
    /// items that include one group header count as 2. If that count throws, the raw item count is
    /// kept.
    /// </summary>
    private void UpdateSelectionCount()
    {
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID || m_Form.m_currentGrid == Const.CONST_GRID_STUDENTI_KARTY || m_Form.m_currentGrid == Const.CONST_GRID_VYSVEDCENIA)
        {
            if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_REGISTER_ZIAKOV && m_Form.m_currentlyShowing != Const.CONST_SHOWING_REGISTER_UCITELOV && m_Form.m_currentlyShowing != Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV && m_Form.m_currentlyShowing != Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                textSelectionCount.Visible = false;
                ((BaseItem)m_Form.rbPocetOznacenych).Text = "Označených: " + 0;
                return;
            }
        }

        int selectedCount = MainGrid.SelectedItems.Count;
        if (selectedCount > 1)
        {
            try
            {
                int recordCount = 0;
                foreach (GridEXSelectedItem selectedItem in MainGrid.SelectedItems)
                {
                    if (selectedItem.RowType == RowType.Record)
                    {
                        recordCount++;
                    }
                }

                selectedCount = recordCount;
            }
            catch
            {
            }
        }

        // Nothing is redrawn while the count stays the same.
        if (selectedCount == m_lastSelectionCount)
        {
            return;
        }

        textSelectionCount.Text = selectedCount.ToString();
        // The label is only ever made visible here for the general grid with two or more records;
        // it stays shown until the early-return branch above hides it.
        if (!textSelectionCount.Visible && selectedCount > 1 && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
        {
            textSelectionCount.Visible = true;
        }

        // Keeps the label level with the column-chooser button, which the Resize handler moves
        // with the grid.
        if (btnVyberStlpcov.Visible)
        {
            textSelectionCount.Top = btnVyberStlpcov.Top;
        }

        m_lastSelectionCount = selectedCount;
        ((BaseItem)m_Form.rbPocetOznacenych).Text = "Označených: " + selectedCount;
    }

    /// <summary>
    /// Returns the primary-key column names of the named DataSet table, in key order. It returns
    /// null for a null or empty name or a table that is missing from the DataSet, and an empty list
    /// for a table without a primary key.
    /// </summary>
    private List<string> GetIDColumnsForTable(string tabulka)
    {
        if (tabulka == null || tabulka == "" || !m_Form.GetDataSet().Tables.Contains(tabulka))
        {
            return null;
        }

        DataTable dataTable = m_Form.GetDataSet().Tables[tabulka];
        if (dataTable == null)
        {
            return null;
        }

        List<string> columnNames = new List<string>();
        if (dataTable.PrimaryKey != null && dataTable.PrimaryKey.Length != 0)
        {
            DataColumn[] primaryKey = dataTable.PrimaryKey;
            foreach (DataColumn dataColumn in primaryKey)
            {
                columnNames.Add(dataColumn.ColumnName);
            }
        }

        return columnNames;
    }

    /// <summary>
    /// The CurrentTable key is looked up as a DataSet table name; selection saving is allowed only
    /// when that table exists and has at least one primary-key column.
    /// </summary>
    public bool AllowsSelectionSave()
    {
        List<string> iDColumnsForTable = GetIDColumnsForTable(GetMainGrid().CurrentTable.Key);
        if (iDColumnsForTable == null)
        {
            return false;
        }

        if (iDColumnsForTable.Count < 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Marks one DataRow as ticked (mark 2) under its own table name, whatever table the grid is
    /// showing. With primary key (TriedaID 5, ZiakID 17) the row key is "5#17". If a key column is
    /// missing from the row's table, the method returns without storing anything.
    /// </summary>
    public void StoreToSelection(DataRow dr)
    {
        if (dr == null)
        {
            return;
        }

        string tableName = dr.Table.TableName;
        List<string> iDColumnsForTable = GetIDColumnsForTable(tableName);
        if (m_selectionSave == null)
        {
            m_selectionSave = new Dictionary<string, Dictionary<string, int>>();
        }

        Dictionary<string, int> value = null;
        if (m_selectionSave.ContainsKey(tableName))
        {
            value = m_selectionSave[tableName];
        }

        if (value == null)
        {
            value = new Dictionary<string, int>();
        }

        string rowKey = null;
        foreach (string columnName in iDColumnsForTable)
        {
            if (!dr.Table.Columns.Contains(columnName))
            {
                return;
            }

            string keyPart = dr[columnName].ToString();
            if (rowKey == null)
            {
                rowKey = keyPart;
            }
            else
            {
                rowKey = rowKey + "#" + keyPart;
            }
        }

        // A table with no primary key produces no row key; nothing is marked, but the table's
        // dictionary is still stored, possibly empty.
        if (rowKey != null)
        {
            value[rowKey] = 2;
        }

        m_selectionSave[tableName] = value;
    }

    /// <summary>
    /// Runs only with m_reg2011cached and m_currentlyShowing equal to 2, and never for "Primacky".
    /// Example: stored {"3":2, "8":1}, Selektor visible, row 3 unticked, row 5 ticked, rows 5 and 9
    /// selected. The checkbox pass gives {"8":1, "5":2}, removing the old plain selections gives
    /// {"5":2}, and adding the current selection gives {"5":2, "9":1}.
    /// </summary>
    public void SelectionSave()
    {
        if (!MainForm.m_reg2011cached || m_Form.m_currentlyShowing != 2)
        {
            return;
        }

        if (m_selectionSave == null)
        {
            m_selectionSave = new Dictionary<string, Dictionary<string, int>>();
        }

        string tableName = m_Form.m_CurrentViewTable;
        if (tableName == null || tableName == "" || tableName == "Primacky")
        {
            return;
        }

        // When the table already has an entry this is the stored dictionary itself, so every
        // change below takes effect in m_selectionSave immediately.
        Dictionary<string, int> marks = null;
        if (m_selectionSave.ContainsKey(tableName))
        {
            marks = m_selectionSave[tableName];
        }

        if (marks == null)
        {
            marks = new Dictionary<string, int>();
        }

        List<string> iDColumnsForTable = GetIDColumnsForTable(tableName);
        bool hasSelektor = GetMainGrid().CurrentTable.Columns.Contains("Selektor");
        // Checkbox states are read only while the Selektor column exists and is switched on; a
        // ticked row gets mark 2 and an unticked row loses its mark.
        if (hasSelektor && m_bMainGridShowSelektor)
        {
            int rowCount = m_Form.GetMainGrid().RowCount;
            for (int i = 0; i < rowCount; i++)
            {
                GridEXRow row = m_Form.GetMainGrid().GetRow(i);
                if (row == null || row.RowType != RowType.Record || row.DataRow == null || !(row.DataRow is DataRowView))
                {
                    continue;
                }

                DataRow dataRow = ((DataRowView)row.DataRow).Row;
                if (dataRow == null)
                {
                    continue;
                }

                string rowKey = null;
                foreach (string columnName in iDColumnsForTable)
                {
                    if (!dataRow.Table.Columns.Contains(columnName))
                    {
                        // A missing key column ends the whole save at once; an existing dictionary
                        // keeps the changes already made, and a new one is never stored.
                        return;
                    }

                    string keyPart = dataRow[columnName].ToString();
                    if (rowKey == null)
                    {
                        rowKey = keyPart;
                    }
                    else
                    {
                        rowKey = rowKey + "#" + keyPart;
                    }
                }

                if (rowKey == null)
                {
                    continue;
                }

                // Only a boolean true counts as ticked; null or a non-boolean value counts as
                // unticked and removes the mark.
                bool isChecked = row.Cells["Selektor"].Value != null && row.Cells["Selektor"].Value is bool && (bool)row.Cells["Selektor"].Value;
                if (isChecked)
                {
                    marks[rowKey] = 2;
                }
                else if (marks.ContainsKey(rowKey))
                {
                    marks.Remove(rowKey);
                }
            }
        }

        // Plain-selection marks from an earlier save are dropped, so only rows selected now are
        // remembered as mark 1. Keys are collected first because a Dictionary cannot be changed
        // while its Keys are being enumerated.
        if (marks.Count > 0)
        {
            List<string> plainKeys = new List<string>();
            foreach (string key in marks.Keys)
            {
                if (marks[key] == 1)
                {
                    plainKeys.Add(key);
                }
            }

            foreach (string plainKey in plainKeys)
            {
                marks.Remove(plainKey);
            }
        }

        if (MainGrid.SelectedItems.Count >= 1)
        {
            foreach (GridEXSelectedItem selectedItem in MainGrid.SelectedItems)
            {
                if (selectedItem.RowType != RowType.Record)
                {
                    continue;
                }

                GridEXRow selectedRow = selectedItem.GetRow();
                if (selectedRow == null || selectedRow.DataRow == null || !(selectedRow.DataRow is DataRowView))
                {
                    continue;
                }

                DataRow selectedDataRow = ((DataRowView)selectedRow.DataRow).Row;
                if (selectedDataRow != null)
                {
                    string rowKey = null;
                    foreach (string columnName in iDColumnsForTable)
                    {
                        if (!selectedDataRow.Table.Columns.Contains(columnName))
                        {
                            return;
                        }

                        string keyPart = selectedDataRow[columnName].ToString();
                        if (rowKey == null)
                        {
                            rowKey = keyPart;
                        }
                        else
                        {
                            rowKey = rowKey + "#" + keyPart;
                        }
                    }

                    // A row selected now gets mark 1 unless it already has a mark. The exception
                    // is when the Selektor column is switched off: a stored tick (2) on a selected
                    // row is then turned into a plain selection (1).
                    if (rowKey != null && (!marks.ContainsKey(rowKey) || (!m_bMainGridShowSelektor && marks[rowKey] == 2)))
                    {
                        marks[rowKey] = 1;
                    }
                }
            }
        }

        // An empty result is not added as a new entry; an existing entry is the same dictionary
        // object, so it ends up empty rather than removed.
        if (marks.Count > 0)
        {
            m_selectionSave[tableName] = marks;
        }
    }

    /// <summary>
    /// Adds to the grid selection every record row whose Selektor cell is true and that is not yet
    /// selected. It never deselects anything. Raising the counter around the loop makes the
    /// SelectionChanged events caused by these additions return early when they call this method
    /// again.
    /// </summary>
    public void SelectSelektorRows()
    {
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        {
            return;
        }

        string tableName = m_Form.m_CurrentViewTable;
        if (tableName == null || tableName == "" || !m_bMainGridShowSelektor || !GetMainGrid().CurrentTable.Columns.Contains("Selektor"))
        {
            return;
        }

        if (m_selectionUpdateRekurziaCounter > 0)
        {
            return;
        }

        m_selectionUpdateRekurziaCounter++;
        int rowCount = m_Form.GetMainGrid().RowCount;
        for (int i = 0; i < rowCount; i++)
        {
            GridEXRow row = m_Form.GetMainGrid().GetRow(i);
            if (row != null && row.RowType == RowType.Record && row.DataRow != null && row.DataRow is DataRowView && !row.Selected && row.Cells["Selektor"].Value != null && (bool)row.Cells["Selektor"].Value)
            {
                m_Form.GetMainGrid().SelectedItems.Add(i);
            }
        }

        m_selectionUpdateRekurziaCounter--;
    }

    /// <summary>
    /// Runs only in the general grid. When the flag is on and the table has a primary key, the
    /// unbound checkbox column is created at position 0 if missing, or reused, and made editable
    /// and visible. Otherwise an existing Selektor column is only hidden, not removed, and any
    /// exception while hiding is written to the run log.
    /// </summary>
    public void ShowSelektorColumn()
    {
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        {
            return;
        }

        bool showSelektor = m_bMainGridShowSelektor && AllowsSelectionSave();
        if (showSelektor)
        {
            GridEXColumn gridEXColumn = null;
            if (GetMainGrid().CurrentTable.Columns.Contains("Selektor"))
            {
                gridEXColumn = GetMainGrid().CurrentTable.Columns["Selektor"];
            }
            else
            {
                gridEXColumn = GetMainGrid().CurrentTable.Columns.Add("Selektor");
                gridEXColumn.ColumnType = ColumnType.CheckBox;
                gridEXColumn.Caption = "☑";
                gridEXColumn.Visible = true;
                gridEXColumn.AutoSizeMode = ColumnAutoSizeMode.SortAndFillForAll;
                gridEXColumn.Position = 0;
                gridEXColumn.DefaultValue = false;
                gridEXColumn.AllowDrag = false;
                gridEXColumn.AllowGroup = false;
                gridEXColumn.AllowSize = false;
                gridEXColumn.AllowSort = false;
                gridEXColumn.CellToolTip = CellToolTip.ShowCellsToolTip;
                gridEXColumn.CellToolTipText = "Kliknutím na zaškrtávač označíte riadok. Toto označenie zostane zapamätané počas behu programu EduAgenda.";
                gridEXColumn.HeaderToolTip = "Kliknutím na záhlavie stĺpca označíte/odznačíte všetky riadky.";
                gridEXColumn.ShowInFieldChooser = false;
            }

            if (gridEXColumn != null)
            {
                gridEXColumn.BoundMode = ColumnBoundMode.Unbound;
                // If the table was not yet editable, every existing column is set to NoEdit before
                // AllowEdit is switched on, so the checkbox becomes the only editable cell. A
                // table that was already editable keeps its columns' edit types.
                if (gridEXColumn.Table.AllowEdit != InheritableBoolean.True)
                {
                    foreach (GridEXColumn column in gridEXColumn.Table.Columns)
                    {
                        column.EditType = EditType.NoEdit;
                    }
                }

                gridEXColumn.Table.AllowEdit = InheritableBoolean.True;
                gridEXColumn.EditType = EditType.CheckBox;
                gridEXColumn.Visible = true;
                gridEXColumn.AutoSize();
            }
        }
        else if (!showSelektor)
        {
            try
            {
                GridEXTable currentTable = GetMainGrid().CurrentTable;
                if (currentTable.Columns.Contains("Selektor"))
                {
                    GridEXColumn selektorColumn = currentTable.Columns["Selektor"];
                    if (selektorColumn != null)
                    {
                        selektorColumn.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Tools.EvidujRunLog("hide selektor column: " + ex.ToString());
            }
        }
    }

    /// <summary>
    /// Runs only in the general grid with a table name. ShowSelektorColumn goes first so the
    /// checkbox column exists before stored ticks are written into it. Example: marks {"5":2,
    /// "9":1}, Selektor on, key 9 at row 0 and key 5 at row 3: both rows become selected, row 3
    /// gets its checkbox ticked, and whichever key is visited first becomes the current row.
    /// </summary>
    public void SelectionLoad()
    {
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        {
            return;
        }

        string tableName = m_Form.m_CurrentViewTable;
        if (tableName == null || tableName == "")
        {
            return;
        }

        ShowSelektorColumn();
        if (m_selectionSave == null || !m_selectionSave.ContainsKey(tableName))
        {
            return;
        }

        // Held up for the whole load, and lowered in finally even on the early return below, so
        // SelectSelektorRows ignores the selection events raised by this restore.
        m_selectionUpdateRekurziaCounter++;
        try
        {
            Dictionary<string, int> marks = m_selectionSave[tableName];
            if (marks.Count > 0)
            {
                List<string> iDColumnsForTable = GetIDColumnsForTable(tableName);
                int rowCount = m_Form.GetMainGrid().RowCount;
                Dictionary<string, int> rowIndexByKey = new Dictionary<string, int>();
                for (int i = 0; i < rowCount; i++)
                {
                    GridEXRow row = m_Form.GetMainGrid().GetRow(i);
                    if (row == null || row.RowType != RowType.Record || row.DataRow == null || !(row.DataRow is DataRowView))
                    {
                        continue;
                    }

                    DataRow dataRow = ((DataRowView)row.DataRow).Row;
                    if (dataRow == null)
                    {
                        continue;
                    }

                    string rowKey = null;
                    foreach (string columnName in iDColumnsForTable)
                    {
                        if (!dataRow.Table.Columns.Contains(columnName))
                        {
                            return;
                        }

                        string keyPart = dataRow[columnName].ToString();
                        if (rowKey == null)
                        {
                            rowKey = keyPart;
                        }
                        else
                        {
                            rowKey = rowKey + "#" + keyPart;
                        }
                    }

                    // When two rows give the same key, the first row index is kept.
                    if (rowKey != null && !rowIndexByKey.ContainsKey(rowKey))
                    {
                        rowIndexByKey.Add(rowKey, i);
                    }
                }

                // The old selection is cleared even if none of the stored keys match a visible
                // row, leaving nothing selected.
                m_Form.GetMainGrid().SelectedItems.Clear();
                bool hasSelektor = GetMainGrid().CurrentTable.Columns.Contains("Selektor");
                int firstIndex = -1;
                foreach (string key in marks.Keys)
                {
                    int mark = marks[key];
                    // Mark 0, a tick while the Selektor column is off, and keys of rows that are
                    // no longer listed (filtered out or deleted) are skipped.
                    if (mark == 0 || (!m_bMainGridShowSelektor && mark == 2) || !rowIndexByKey.ContainsKey(key))
                    {
                        continue;
                    }

                    int rowIndex = rowIndexByKey[key];
                    m_Form.GetMainGrid().SelectedItems.Add(rowIndex);
                    if (firstIndex == -1)
                    {
                        firstIndex = rowIndex;
                        // The first restored row also becomes the current row, so the grid scrolls
                        // to it.
                        m_Form.GetMainGrid().Row = firstIndex;
                    }

                    if (hasSelektor && mark == 2)
                    {
                        GridEXRow markedRow = m_Form.GetMainGrid().GetRow(rowIndex);
                        if (markedRow != null)
                        {
                            markedRow.BeginEdit();
                            markedRow.Cells["Selektor"].Value = true;
                            markedRow.EndEdit();
                        }
                    }
                }

                ((Control)m_Form.GetMainGrid()).Focus();
            }
        }
        finally
        {
            m_selectionUpdateRekurziaCounter--;
        }
    }

    /// <summary>
    /// Only the graduation grid is restricted: a cell may be edited only when its column key starts
    /// with one of the five exam prefixes, and any other edit is cancelled. Other grids and views
    /// are not affected.
    /// </summary>
    private void MainGrid_EditingCell(object sender, EditingCellEventArgs e)
    {
        string key = e.Column.Key;
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        {
            return;
        }

        if (m_Form.m_currentGrid == Const.CONST_GRID_MATURITA && !key.StartsWith("p_maturita_z") && !key.StartsWith("p_ustna_") && !key.StartsWith("p_pisomna_") && !key.StartsWith("p_percentil_") && !key.StartsWith("p_praktik_"))
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Ignored during a layout load, a database fill, or while m_Form.m_MainGridOznacujem is
    /// positive. The education-plan detail and the four register views get their own handlers. In
    /// the general grid, ticked rows are first added back to the selection, then the count is
    /// updated. In the education-plan grid, a single selected record stores its PlanVzdelavaciID on
    /// the form.
    /// </summary>
    public void MainGrid_SelectionChanged(object sender, EventArgs e)
    {
        if (m_Form.m_DataLoadingRowTools.m_currentlyLoadingLayout || m_Form.m_DataManag.m_beziFillZDatabazy || m_Form.m_MainGridOznacujem > 0)
        {
            return;
        }

        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLAN_VZDELAVACI_DETAIL)
        {
            m_Form.m_PlanVzdelavaciDetail.GridSelectionChanged();
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
        {
            m_Form.m_RegisterZiakov.GridSelectionChanged();
            UpdateSelectionCount();
        }
        else
        {
            if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
            {
                return;
            }

            SelectSelektorRows();
            UpdateSelectionCount();
            if (m_Form.m_currentGrid == Const.CONST_GRID_PLAN_VZDELAVACI && MainGrid.SelectedItems.Count == 1 && MainGrid.SelectedItems[0].RowType == RowType.Record)
            {
                GridEXRow row = MainGrid.SelectedItems[0].GetRow();
                if (row != null && row.Table.Columns.Contains("PlanVzdelavaciID"))
                {
                    m_Form.PlanVzdelavaciID = (int)((DataRowView)row.DataRow)["PlanVzdelavaciID"];
                }
            }

            if (m_Form.m_currentGrid != Const.CONST_GRID_PREDMET)
            {
                return;
            }

            // In the subject grid the "PredmetyPriprsali" menu item is shown only when exactly one
            // record is selected and its p_vyprsal_v_roku is not empty. The Visible property is
            // written only when it actually changes.
            bool showPriprsali = false;
            if (MainGrid.SelectedItems.Count == 1 && MainGrid.SelectedItems[0].RowType == RowType.Record)
            {
                GridEXRow selectedRow = MainGrid.SelectedItems[0].GetRow();
                if (selectedRow != null)
                {
                    DataRowView dataRowView = (DataRowView)selectedRow.DataRow;
                    if (dataRowView.Row["p_vyprsal_v_roku"] != DBNull.Value)
                    {
                        showPriprsali = true;
                    }
                }
            }

            if (MC.FindPolozka("PredmetyPriprsali").Visible != showPriprsali)
            {
                MC.FindPolozka("PredmetyPriprsali").Visible = showPriprsali;
            }
        }
    }

    /// <summary>
    /// Flags a layout change only for the general grid; every column, group, sort and size handler
    /// below calls it.
    /// </summary>
    private void MeniSaLayout()
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
        {
            m_Form.MainGridLayoutChanged = true;
        }
    }

    /// <summary>
    /// Sorting changes row order, so NastavPoradoveCisla runs again afterwards.
    /// </summary>
    private void MainGrid_SortKeysChanged(object sender, EventArgs e)
    {
        MeniSaLayout();
        m_Form.m_DataLoadingRowTools.NastavPoradoveCisla();
    }

    private void MainGrid_ColumnAction(object sender, ColumnActionEventArgs e)
    {
        MeniSaLayout();
    }

    private void MainGrid_ColumnActionDragging(object sender, ColumnActionCancelEventArgs e)
    {
        MeniSaLayout();
    }

    /// <summary>
    /// Group intervals and the graduation column sets are corrected first, and NastavPoradoveCisla
    /// runs on the resulting grouping.
    /// </summary>
    private void MainGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
    {
        MeniSaLayout();
        MainGridFixGroups();
        m_Form.m_DataLoadingRowTools.NastavPoradoveCisla();
    }

    private void MainGrid_SizingCards(object sender, SizingCardsEventArgs e)
    {
        MeniSaLayout();
    }

    /// <summary>
    /// The register views also adjust their own layout when a column is resized.
    /// </summary>
    private void MainGrid_SizingColumn(object sender, SizingColumnEventArgs e)
    {
        MeniSaLayout();
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
        {
            m_Form.m_RegisterZiakov.GridSizingColumn(e);
        }
    }

    /// <summary>
    /// Three separate passes. With m_reg2008cached, the group intervals of certain columns are
    /// forced for certain grids. With m_reg2009cached, the name columns of the subject and class
    /// grids are made bold. For the "Maturita" table in column-set layout, the first column set is
    /// widened from at most 8 to 10 columns.
    /// </summary>
    public void MainGridFixGroups()
    {
        if (MainForm.m_reg2008cached && MainGrid.CurrentTable != null && MainGrid.CurrentTable.Groups != null)
        {
            GridEXGroupCollection groups = MainGrid.CurrentTable.Groups;
            foreach (GridEXGroup group in groups)
            {
                if (group.Column.Key == "TriedaMeno" && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_STUDENT)
                {
                    if (group.GroupInterval != GroupInterval.None)
                    {
                        group.GroupInterval = GroupInterval.None;
                    }
                }

                if (group.Column.Key == "YearID" && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_MATURITA)
                {
                    if (group.GroupInterval != GroupInterval.Value)
                    {
                        group.GroupInterval = GroupInterval.Value;
                    }
                }

                if (group.Column.Key == "p_vzdelavacia_oblast" && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_PREDMET)
                {
                    if (group.GroupInterval != GroupInterval.Value)
                    {
                        group.GroupInterval = GroupInterval.Value;
                    }
                }

                if (group.Column.Key == "order_vzdelavacia_oblast" && m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLAN_VZDELAVACI_DETAIL)
                {
                    if (group.GroupInterval != GroupInterval.None)
                    {
                        group.GroupInterval = GroupInterval.None;
                    }
                }
            }
        }

        if (MainForm.m_reg2009cached && MainGrid.CurrentTable != null)
        {
            foreach (GridEXColumn column in MainGrid.CurrentTable.Columns)
            {
                if (column.Key == "p_meno" && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_PREDMET || (column.Key == "Meno" || column.Key == "TriedaMeno") && (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_TRIEDY))
                {
                    MainGridUrobBoldColumn(column);
                }
            }
        }

        // The column-set change applies only to the "Maturita" table in UseColumnSets mode.
        if (MainGrid.CurrentTable == null || !(MainGrid.CurrentTable.Key == "Maturita") || MainGrid.CurrentTable.CellLayoutMode != CellLayoutMode.UseColumnSets)
        {
            return;
        }

        GridEXColumnSet gridEXColumnSet = MainGrid.CurrentTable.ColumnSets[0];
        // After the first widening the set has 10 columns, so this check stops the change from
        // running twice on the same layout.
        if (gridEXColumnSet.ColumnCount > 8)
        {
            return;
        }

        gridEXColumnSet.ColumnCount = 10;
        // For each position (i, j) with i from 2 to 8 and j 6 or 7, the existing column moves to
        // (i, j + 2) and a new unbound column takes its old place. The new key is the old key with
        // "d1" replaced by "6" and "d2" by "7". That makes 14 new columns.
        for (int i = 2; i <= 8; i++)
        {
            for (int j = 6; j <= 7; j++)
            {
                GridEXColumn gridEXColumn = gridEXColumnSet[i, j];
                gridEXColumnSet.Remove(gridEXColumn);
                gridEXColumnSet.Add(gridEXColumn, i, j + 2);
                GridEXColumn gridEXColumn2 = new GridEXColumn(gridEXColumn.Key.Replace("d1", "6").Replace("d2", "7"));
                gridEXColumn2.BoundMode = ColumnBoundMode.Unbound;
                MainGrid.CurrentTable.Columns.Add(gridEXColumn2);
                gridEXColumnSet.Add(gridEXColumn2, i, j);
            }
        }

        // Starting from 1 leaves the width of column 0 untouched; columns 1 to 9 become 75 pixels
        // wide.
        for (int k = 1; k < gridEXColumnSet.ColumnCount; k++)
        {
            gridEXColumnSet.SetColumnWidth(k, 75);
        }
    }

    /// <summary>
    /// A column whose style explicitly says FontBold False is left alone. Otherwise its cell font,
    /// or the grid's font when the style has none, is copied in the same family and size with only
    /// the Bold style.
    /// </summary>
    public void MainGridUrobBoldColumn(GridEXColumn gec)
    {
        if (gec == null || gec.CellStyle == null || gec.CellStyle.FontBold == TriState.False)
        {
            return;
        }

        Font font = gec.CellStyle.Font;
        if (font == null)
        {
            font = ((Control)MainGrid).Font;
        }

        Font boldFont = null;
        if (font != null)
        {
            boldFont = new Font(font.FontFamily, font.Size, FontStyle.Bold);
        }

        if (boldFont != null)
        {
            gec.CellStyle.Font = boldFont;
        }
    }

    /// <summary>
    /// Visible columns except Icon are ordered by Position through insertion; columns with equal
    /// positions keep their collection order. Rows are scanned from startRow round to the row
    /// before it, and the record with the smallest position of gridSearchWord in any cell wins.
    /// Offset 0 ends the scan. Example: word "no", start row 4 of 10: rows 4–9, then 0–3; "bono" at
    /// row 6 gives offset 2, "nora" at row 8 gives 0, so the result is 8. It returns -1 when
    /// nothing matches.
    /// </summary>
    private int FindBestRowMatch(int startRow)
    {
        ArrayList columns = new ArrayList();
        foreach (GridEXColumn column in MainGrid.CurrentTable.Columns)
        {
            if (column.Visible && !(column.Key == "Icon"))
            {
                int insertAt = 0;
                for (; insertAt < columns.Count; insertAt++)
                {
                    GridEXColumn placedColumn = (GridEXColumn)columns[insertAt];
                    if (placedColumn.Position > column.Position)
                    {
                        break;
                    }
                }

                columns.Insert(insertAt, column);
            }
        }

        int result = -1;
        int bestOffset = -1;
        int rowCount = MainGrid.RowCount;
        for (int k = 0; k < rowCount; k++)
        {
            // The modulo wraps the scan past the last row back to row 0.
            int rowIndex = (startRow + k) % rowCount;
            GridEXRow row = MainGrid.GetRow(rowIndex);
            if (row.RowType != RowType.Record || row.DataRow == null)
            {
                continue;
            }

            foreach (GridEXColumn searchColumn in columns)
            {
                string cellText = row.Cells[searchColumn].Text;
                int offset = cellText.ToLower().IndexOf(gridSearchWord);
                if (offset >= 0)
                {
                    // A later row with the same offset does not replace an earlier one, so ties go
                    // to the row nearest startRow.
                    if (bestOffset == -1 || offset < bestOffset)
                    {
                        bestOffset = offset;
                        result = rowIndex;
                    }

                    if (bestOffset == 0)
                    {
                        break;
                    }
                }
            }

            if (bestOffset == 0)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Type-to-search works only when AllowEdit is exactly False, for letters, digits and space, on
    /// a visible grid with at least two rows. A pause of one second or more starts a new word, and
    /// a leading space is ignored. If the longer word matches nothing, its last character is
    /// dropped and the search restarts one row further on. So typing "a" and then "a" again within
    /// a second moves to the next row containing "a".
    /// </summary>
    private void MainGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (MainGrid.AllowEdit != InheritableBoolean.False)
        {
            return;
        }

        char c = e.KeyChar;
        c = char.ToLower(c);
        if (!char.IsLetterOrDigit(c) && c != ' ')
        {
            return;
        }

        if (!((Control)MainGrid).Visible || MainGrid.RootTable == null)
        {
            return;
        }

        int rowCount = MainGrid.RowCount;
        if (rowCount <= 1)
        {
            return;
        }

        int row = MainGrid.Row;
        DateTime now = DateTime.Now;
        // The first key, or a key arriving one second or more after the previous one, starts a new
        // search word.
        if (gridSearchStartTime == DateTime.MinValue || now.Subtract(gridSearchStartTime).TotalSeconds >= 1.0)
        {
            gridSearchWord = "";
        }

        if (c == ' ' && gridSearchWord == "")
        {
            return;
        }

        gridSearchStartTime = now;
        gridSearchWord += c;
        try
        {
            // The search starts at the current row itself, so a current row that still matches
            // keeps the cursor where it is.
            int match = FindBestRowMatch(row);
            if (match != -1)
            {
                if (match != row)
                {
                    MainGrid.Row = match;
                }
            }
            else if (gridSearchWord.Length > 0)
            {
                gridSearchWord = gridSearchWord.Substring(0, gridSearchWord.Length - 1);
                match = FindBestRowMatch(row + 1);
                if (match != row)
                {
                    MainGrid.Row = match;
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception during the search is logged as a crash and not rethrown.
            Tools.EvidujCrash(ex, "MainGrid_KeyPress");
        }
    }

    /// <summary>
    /// Every key-up is logged first, so the Ctrl+Enter check can look at the key released before
    /// it. Ctrl combinations: Enter edits, R reloads, the keypad plus and minus zoom and top-row 0
    /// resets the zoom. Ctrl+Shift+E switches direct editing. Ctrl+Shift+Alt+W runs statements from
    /// a file. Without modifiers, Escape and Backspace edit the search word.
    /// </summary>
    private void MainGrid_KeyUp(object sender, KeyEventArgs e)
    {
        if (e == null)
        {
            return;
        }

        m_lastKeyUps.Add(new KeyLog(e.KeyCode));
        // Oldest entries are dropped so at most 20 key-ups are kept.
        while (m_lastKeyUps.Count > 20)
        {
            m_lastKeyUps.RemoveAt(0);
        }

        if (e.Control && !e.Shift && !e.Alt)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Ctrl+Enter does not open the edit form when at least three key-ups are logged and
                // the key released just before it was a letter, digit or Enter at most 0.2 s earlier.
                if (m_lastKeyUps.Count > 2 && (m_lastKeyUps[m_lastKeyUps.Count - 2].IsAlphaNumeric() || m_lastKeyUps[m_lastKeyUps.Count - 2].m_keys == Keys.Return) && m_lastKeyUps[m_lastKeyUps.Count - 1].m_cas.Subtract(m_lastKeyUps[m_lastKeyUps.Count - 2].m_cas).TotalSeconds <= 0.2)
                {
                    return;
                }

                // GetRow() without an index returns the grid's current row; only record rows are
                // edited, not group headers.
                GridEXRow row = MainGrid.GetRow();
                if (row != null && row.RowType == RowType.Record)
                {
                    m_Form.Edit((DataRowView)row.DataRow);
                }
            }
            else if (e.KeyCode == Keys.R)
            {
                MainGrid.Refetch();
                ((Control)MainGrid).Refresh();
                // Reloads the grid's data from its source, repaints it, and shows a short notice.
                evberaMessageBox.Show(this, "Údaje sa opätovne načítali.", "Edu Agenda - Oznam", MessageBoxButtons.OK, "ok", 500);
            }
            else if (e.KeyCode == Keys.Add)
            {
                MainGridZoom(plus: true, reset: false);
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                MainGridZoom(plus: false, reset: false);
            }
            else if (e.KeyCode == Keys.D0)
            {
                // The reset flag makes MainGridZoom ignore the plus argument and return to the
                // original size.
                MainGridZoom(plus: true, reset: true);
            }
        }
        else if (e.Control && e.Shift && !e.Alt)
        {
            if (e.KeyCode == Keys.E)
            {
                // Switching editing off needs no right; only switching it on is checked below.
                if (MainGrid.AllowEdit == InheritableBoolean.True)
                {
                    MainGrid.AllowEdit = InheritableBoolean.False;
                    return;
                }

                bool allowEdit = false;
                // Editing can be switched on for the graduation grid only in the layout named
                // "Základ" and with the MATURITA_ZNAMKY right. Grid values 46 and 45 need
                // m_reg2008cached and their own rights. A missing right shows the no-right message
                // and leaves editing off.
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_MATURITA && MainGrid.CurrentLayout.Key == "Základ")
                {
                    if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ZNAMKY))
                    {
                        m_Form.m_UserRights.MessageBoxNoRight(m_Form);
                    }
                    else
                    {
                        allowEdit = true;
                    }
                }

                if (m_Form.m_currentlyShowing == 2 && MainForm.m_reg2008cached && m_Form.m_currentGrid == 46)
                {
                    if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SKUSKA_VSETKO))
                    {
                        m_Form.m_UserRights.MessageBoxNoRight(m_Form);
                    }
                    else
                    {
                        allowEdit = true;
                    }
                }

                if (m_Form.m_currentlyShowing == 2 && MainForm.m_reg2008cached && m_Form.m_currentGrid == 45)
                {
                    if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ABSOLVENTSKA_SKUSKA_VSETKO))
                    {
                        m_Form.m_UserRights.MessageBoxNoRight(m_Form);
                    }
                    else
                    {
                        allowEdit = true;
                    }
                }

                if (allowEdit)
                {
                    evberaMessageBox.Show(this, "Priame editovanie povolené.", "Edu Agenda - Oznam", MessageBoxButtons.OK, "ok", 1000);
                    MainGrid.AllowEdit = InheritableBoolean.True;
                }
            }
        }
        else if (e.Control && e.Shift && e.Alt)
        {
            // Needs the ALL right. Each line of the chosen file, read as UTF-8, runs as one OleDb
            // command on the main connection, with a progress step per line. When the run ends,
            // after the summary or a Cancel, the application exits.
            if (e.KeyCode == Keys.W && m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    byte[] fileBytes = Tools.ReadFile(openFileDialog.FileName);
                    // Splitting on '\n' leaves a trailing '\r' on Windows line endings; the Trim
                    // below removes it, and blank lines are skipped.
                    string[] lines = Encoding.UTF8.GetString(fileBytes).Split('\n');
                    m_Form.mainProgress = new progress();
                    m_Form.mainProgress.SetMax(lines.Length);
                    m_Form.mainProgress.Show();
                    m_Form.BeginWaitCursor();
                    // The returned flag is handed back to SafeCloseConnection after the loop.
                    bool conAlreadyWasOpen = m_Form.m_DataManag.SafeOpenConnection();
                    int lineNumber = 0;
                    int okCount = 0;
                    int errorCount = 0;
                    bool cancelled = false;
                    foreach (string line in lines)
                    {
                        m_Form.mainProgress.MoveNext();
                        lineNumber++;
                        string command = line.Trim();
                        if (!(command == ""))
                        {
                            try
                            {
                                OleDbCommand oleDbCommand = new OleDbCommand(command, m_Form.m_db.mainDBConnection);
                                oleDbCommand.ExecuteNonQuery();
                                okCount++;
                            }
                            catch (Exception ex)
                            {
                                errorCount++;
                                string message = ex.Message;
                                // Failures whose message contains "index" (case-sensitive) are
                                // counted but not shown; any other failure is printed and shown,
                                // and Cancel stops the loop.
                                if (message.IndexOf("index") < 0)
                                {
                                    Console.WriteLine(lineNumber + ": " + message);
                                    if (evberaMessageBox.Show(this, message, "Edu Agenda - Chybové hlásenie", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    {
                                        cancelled = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    m_Form.EndWaitCursor();
                    m_Form.mainProgress.Hide();
                    m_Form.m_DataManag.SafeCloseConnection(conAlreadyWasOpen);
                    if (!cancelled)
                    {
                        // The first number counts every line in the file, blank ones included:
                        // three statements followed by a final newline report 4.
                        evberaMessageBox.Show(m_Form, "Podarilo sa vykonať " + lines.Length + " zmien. OK:" + okCount + " - EX:" + errorCount, "Edu Agenda - Oznam");
                    }

                    Application.Exit();
                }
            }
        }
        else if (e.KeyCode == Keys.Escape)
        {
            // Escape drops the search word, so the next typed character starts a new search.
            gridSearchWord = "";
        }
        else if (e.KeyCode == Keys.Back && gridSearchWord != null && gridSearchWord.Length > 0)
        {
            gridSearchWord = gridSearchWord.Substring(0, gridSearchWord.Length - 1);
        }
    }

    /// <summary>
    /// Only the attendance view reacts to edited cells.
    /// </summary>
    private void MainGrid_CellUpdated(object sender, ColumnActionEventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
        {
            m_Form.m_DochadzkaZiakov.GridCellUpdated(e);
        }
    }

    /// <summary>
    /// In the attendance view, movement is treated like hovering, so its tooltip follows the
    /// pointer. In every other view the grid's tooltip is cleared.
    /// </summary>
    private void MainGrid_MouseMove(object sender, MouseEventArgs e)
    {
        m_lastMainGridMouseX = e.X;
        m_lastMainGridMouseY = e.Y;
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
        {
            if (m_Form.m_DochadzkaZiakov != null)
            {
                m_Form.m_DochadzkaZiakov.GridMouseHover();
            }
        }
        else
        {
            m_Form.mainTooltip.SetToolTip(MainGrid, null);
        }
    }

    /// <summary>
    /// Same routing as MouseMove: attendance updates its hover tooltip, and every other view clears
    /// the tooltip.
    /// </summary>
    private void MainGrid_MouseHover(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_DOCHADZKA_ZIAKOV)
        {
            if (m_Form.m_DochadzkaZiakov != null)
            {
                m_Form.m_DochadzkaZiakov.GridMouseHover();
            }
        }
        else
        {
            m_Form.mainTooltip.SetToolTip(MainGrid, null);
        }
    }

    /// <summary>
    /// Clicking the Icon header never sorts; with the 2008 registration it cycles the header height
    /// 1 → 2 → 3 → 1 lines and flags a layout change. Clicking the Selektor header ticks or unticks
    /// every record at once, then adds the ticked rows to the selection. Other headers keep the
    /// grid's default behaviour.
    /// </summary>
    private void MainGrid_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
    {
        if (e.Column.Key == "Icon")
        {
            e.Column.AllowSort = false;
            if (!m_Form.CheckRegistration2008(m_Form))
            {
                return;
            }

            if (e.Column.Table.HeaderLines == 3)
            {
                e.Column.Table.HeaderLines = 1;
            }
            else
            {
                e.Column.Table.HeaderLines++;
            }

            MeniSaLayout();
        }
        else
        {
            if (!(e.Column.Key == "Selektor"))
            {
                return;
            }

            bool hasSelektor = GetMainGrid().CurrentTable.Columns.Contains("Selektor");
            if (hasSelektor && m_bMainGridShowSelektor)
            {
                // -1 until the first record row is reached; that row decides the value for all
                // rows: ticked → 0 (untick all), unticked → 1 (tick all).
                int newValue = -1;
                int rowCount = m_Form.GetMainGrid().RowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    GridEXRow row = m_Form.GetMainGrid().GetRow(i);
                    if (row != null && row.RowType == RowType.Record && row.DataRow != null && row.DataRow is DataRowView)
                    {
                        bool isChecked = true;
                        // Here a non-boolean, non-null value counts as ticked, unlike
                        // SelectionSave, which accepts only a boolean true.
                        if (row.Cells["Selektor"].Value == null || (row.Cells["Selektor"].Value is bool && !(bool)row.Cells["Selektor"].Value))
                        {
                            isChecked = false;
                        }

                        if (newValue == -1)
                        {
                            newValue = (isChecked ? 0 : 1);
                        }

                        row.BeginEdit();
                        row.Cells["Selektor"].Value = newValue == 1;
                        row.EndEdit();
                    }
                }
            }

            SelectSelektorRows();
        }
    }

    /// <summary>
    /// Row numbers are recalculated whenever the number of rows changes, for example after
    /// filtering or grouping.
    /// </summary>
    private void MainGrid_RowCountChanged(object sender, EventArgs e)
    {
        m_Form.m_DataLoadingRowTools.NastavPoradoveCisla();
    }

    /// <summary>
    /// Runs the same layout code as a real resize; the handler does not use its arguments.
    /// </summary>
    public void ResizeNow()
    {
        controlHlavneAgendoveOkno_Resize(null, null);
    }

    /// <summary>
    /// Starts the grids five pixels below the top control's bottom edge; in the export grid without
    /// a top control, five pixels below the save button. Example: a top control ending at 60 puts
    /// MainGrid at 65 with height Height − 65, and its floating buttons at 72. The report fills the
    /// same area, and the marks grid stays below the save button while that button is enabled.
    /// </summary>
    private void controlHlavneAgendoveOkno_Resize(object sender, EventArgs e)
    {
        int top = 0;
        if (m_currentGridTopControl != null)
        {
            // The detail control is cut at the type-of-results label: it ends at the label's
            // bottom when the label is visible and at its top otherwise, so a hidden label takes
            // no space.
            if (m_currentGridTopControl == m_controlZnamkyVysvedcenieDetail)
            {
                if (m_controlZnamkyVysvedcenieDetail.labelTypProspechu.Visible)
                {
                    m_controlZnamkyVysvedcenieDetail.Height = m_controlZnamkyVysvedcenieDetail.labelTypProspechu.Bottom;
                }
                else
                {
                    m_controlZnamkyVysvedcenieDetail.Height = m_controlZnamkyVysvedcenieDetail.labelTypProspechu.Top;
                }
            }

            top = m_currentGridTopControl.Bottom + 5;
        }
        else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ETLACIVA_EXPORT_GRID)
        {
            top = buttonSaveZnamky.Bottom + 5;
        }

        if (MainGrid != null)
        {
            ((Control)MainGrid).Left = 0;
            ((Control)MainGrid).Width = Width;
            ((Control)MainGrid).Top = top;
            ((Control)MainGrid).Height = Height - ((Control)MainGrid).Top;
            // The buttons sit over the grid, seven pixels below its top edge, all at the same
            // height.
            btnVyberStlpcov.Top = ((Control)MainGrid).Top + 7;
            btnSelektor.Top = btnVyberStlpcov.Top;
            btnVyberPoloziek.Top = btnVyberStlpcov.Top;
            btnFilter.Top = btnVyberStlpcov.Top;
        }

        if (m_controlDBReport != null && m_controlDBReport.Visible)
        {
            m_controlDBReport.Left = 0;
            m_controlDBReport.Width = Width;
            m_controlDBReport.Top = top;
            m_controlDBReport.Height = Height - m_controlDBReport.Top;
        }

        if (dataGridZnamky != null)
        {
            // The test reads Enabled, not Visible, so a save button that is hidden but enabled
            // still pushes the marks grid below it.
            if (buttonSaveZnamky.Enabled && top < buttonSaveZnamky.Bottom + 5)
            {
                top = buttonSaveZnamky.Bottom + 5;
            }

            dataGridZnamky.Left = 0;
            dataGridZnamky.Width = Width;
            dataGridZnamky.Top = top;
            dataGridZnamky.Height = Height - dataGridZnamky.Top;
        }

        if (cellStatus != null)
        {
            // With the detail control present, the status strip spans from its first button to its
            // last button and takes that button row's height.
            if (m_controlZnamkyVysvedcenieDetail != null)
            {
                cellStatus.Left = m_controlZnamkyVysvedcenieDetail.btnZnamkyNastavitPredmety.Left;
                cellStatus.Top = 0;
                cellStatus.Width = m_controlZnamkyVysvedcenieDetail.btnPridajZnamkyUdalost.Right - cellStatus.Left;
                cellStatus.Height = m_controlZnamkyVysvedcenieDetail.btnZnamkyNastavitPredmety.Height;
            }
            else
            {
                cellStatus.Left = 328;
                cellStatus.Top = 0;
                // Without the detail control the strip is fixed at x 328 with width 619 − 328 =
                // 291 and height 23.
                cellStatus.Width = 619 - cellStatus.Left;
                cellStatus.Height = 23;
            }
        }
    }

    /// <summary>
    /// Save for the view in m_currentlyShowing: save, clear the modified flag, then reload from the
    /// database. View 5 and view 14 both save clubs, but only 5 increments an activity counter. The
    /// activities view also adds its conditional formatting again after reloading. Other view
    /// values do nothing.
    /// </summary>
    private void buttonSaveZnamky_Click(object sender, EventArgs e)
    {
        switch (m_Form.m_currentlyShowing)
        {
            case 5:
                m_Form.m_UserRights.IncrementActivity("n_ulozit_kruzky");
                m_Form.m_KruzkyStudenti.Save(hlaskaNaKonci: true);
                m_Form.m_KruzkyStudenti.ClearModifiedFlag();
                m_Form.m_KruzkyStudenti.FillDataGrid();
                break;
            case 14:
                m_Form.m_KruzkyStudenti.Save(hlaskaNaKonci: true);
                m_Form.m_KruzkyStudenti.ClearModifiedFlag();
                m_Form.m_KruzkyStudenti.FillDataGrid();
                break;
            case 1:
                m_Form.m_UserRights.IncrementActivity("n_ulozit_znamky");
                m_Form.m_ZnamkyDG.Save();
                m_Form.m_ZnamkyDG.ClearModifiedFlag();
                m_Form.m_ZnamkyDG.FillDataGrid();
                break;
            case 7:
                m_Form.m_UserRights.IncrementActivity("n_ulozit_prijimacky");
                m_Form.m_PrimackyDG.Save();
                m_Form.m_PrimackyDG.ClearModifiedFlag();
                m_Form.m_PrimackyDG.FillDataGrid();
                break;
            case 6:
                m_Form.m_UserRights.IncrementActivity("n_ulozit_cinnosti");
                m_Form.m_CinnostiDG.Save();
                m_Form.m_CinnostiDG.ClearModifiedFlag();
                m_Form.m_CinnostiDG.FillDataGrid(update: false);
                m_Form.m_CinnostiDG.AddConditionalFormatting();
                break;
            case 13:
                m_Form.m_DochadzkaZiakov.Save();
                m_Form.m_DochadzkaZiakov.ClearModifiedFlag();
                m_Form.m_DochadzkaZiakov.FillDataGrid(doReset: false);
                break;
        }
    }

    /// <summary>
    /// Drops unsaved edits by clearing the modified flag and reloading, for the same views as
    /// saving; clubs views 5 and 14 share one branch.
    /// </summary>
    private void buttonZnamkyClear_Click(object sender, EventArgs e)
    {
        switch (m_Form.m_currentlyShowing)
        {
            case 5:
            case 14:
                m_Form.m_KruzkyStudenti.ClearModifiedFlag();
                m_Form.m_KruzkyStudenti.FillDataGrid();
                break;
            case 1:
                m_Form.m_ZnamkyDG.ClearModifiedFlag();
                m_Form.m_ZnamkyDG.FillDataGrid();
                break;
            case 7:
                m_Form.m_PrimackyDG.ClearModifiedFlag();
                m_Form.m_PrimackyDG.FillDataGrid();
                break;
            case 6:
                m_Form.m_CinnostiDG.ClearModifiedFlag();
                m_Form.m_CinnostiDG.FillDataGrid(update: false);
                m_Form.m_CinnostiDG.AddConditionalFormatting();
                break;
            case 13:
                m_Form.m_DochadzkaZiakov.ClearModifiedFlag();
                m_Form.m_DochadzkaZiakov.FillDataGrid(doReset: false);
                break;
        }
    }

    /// <summary>
    /// The detail control is created only on the first show, so hiding before it exists does
    /// nothing. On show, Top is set to 0 after the first call and the second call lays everything
    /// out again with that position.
    /// </summary>
    public void ShowZnamkyVysvedcenieDetail(bool show)
    {
        if (show && m_controlZnamkyVysvedcenieDetail == null)
        {
            m_controlZnamkyVysvedcenieDetail = new controlZnamkyVysvedcenieDetail(m_Form);
            m_controlZnamkyVysvedcenieDetail.Name = "m_controlZnamkyVysvedcenieDetail";
        }

        ShowDataGridZnamkyTopControl(m_controlZnamkyVysvedcenieDetail, show);
        if (show)
        {
            m_controlZnamkyVysvedcenieDetail.Top = 0;
            ShowDataGridZnamkyTopControl(m_controlZnamkyVysvedcenieDetail, show);
        }
    }

    /// <summary>
    /// A null control does nothing and does not resize. On its first show the control is added
    /// aligned to the grid's left edge, stretched to the client's right edge and anchored to top,
    /// left and right. Hiding any control clears m_currentGridTopControl, even if a different
    /// control was the current one. Every call that gets past the null check ends with a resize.
    /// </summary>
    private void ShowGridTopControl(Control grid, Control control, bool show)
    {
        if (control == null)
        {
            return;
        }

        if (show)
        {
            if (!Controls.Contains(control))
            {
                control.Left = grid.Left;
                control.Top = 0;
                control.Width = ClientSize.Width - grid.Left;
                control.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                Controls.Add(control);
            }

            control.Visible = true;
            m_currentGridTopControl = control;
        }
        else
        {
            control.Visible = false;
            m_currentGridTopControl = null;
        }

        ResizeNow();
    }

    /// <summary>
    /// Places the control against MainGrid's left edge.
    /// </summary>
    public void ShowMainGridTopControl(Control control, bool show)
    {
        ShowGridTopControl(MainGrid, control, show);
    }

    /// <summary>
    /// Places the control against the marks grid's left edge.
    /// </summary>
    public void ShowDataGridZnamkyTopControl(Control control, bool show)
    {
        ShowGridTopControl(dataGridZnamky, control, show);
    }

    /// <summary>
    /// Hides, removes and disposes the control, then lays out again; a null control does nothing.
    /// </summary>
    public void DisposeMainGridTopControl(Control control)
    {
        if (control != null)
        {
            if (control.Visible)
            {
                control.Visible = false;
            }

            if (Controls.Contains(control))
            {
                Controls.Remove(control);
            }

            control.Dispose();
            ResizeNow();
        }
    }

    /// <summary>
    /// Pre prave zobrazeny pohlad; bez parametra povoli (koniec editacie).
    /// </summary>
    public void EnableSaveClearButtons(bool bEnable = true)
    {
        // Uses the view currently shown for the view-specific button labels.
        EnableSaveClearButtons(bEnable, m_Form.m_currentlyShowing);
    }

    /// <summary>
    /// bEnable false enters edit mode: view, class and subject combos, menu items and the whole
    /// ribbon are disabled, and Save and Clear appear with labels for showingWhat. bEnable true
    /// reverses this and hides both buttons. In marks view 1, Save stays hidden when marks may not
    /// be changed, either by the marks view or for the selected class.
    /// </summary>
    public void EnableSaveClearButtons(bool bEnable, int showingWhat)
    {
        if (m_Form.HLP != null)
        {
            m_Form.HLP.Enabled = bEnable;
        }

        m_Form.MC.comboPohlady.Enabled = bEnable;
        m_Form.MC.comboTriedyFilter.Enabled = bEnable;
        m_Form.MC.comboPredmety.Enabled = bEnable;
        buttonSaveZnamky.Visible = !bEnable;
        buttonZnamkyClear.Visible = !bEnable;
        if (buttonSaveZnamky.Visible)
        {
            // Brought to the front so the buttons are not covered by the grids or the top control.
            buttonSaveZnamky.BringToFront();
            buttonZnamkyClear.BringToFront();
        }

        m_Form.MC.comboKruzkyFilter.Enabled = bEnable;
        if (m_controlZnamkyVysvedcenieDetail != null)
        {
            m_controlZnamkyVysvedcenieDetail.btnZnamkyNastavitPredmety.Enabled = bEnable;
            m_controlZnamkyVysvedcenieDetail.btnGenerujVysvedcenia.Enabled = bEnable;
            m_controlZnamkyVysvedcenieDetail.btnPridajZnamkyUdalost.Enabled = bEnable;
            m_controlZnamkyVysvedcenieDetail.comboTriedaOdbor.Enabled = bEnable;
            m_controlZnamkyVysvedcenieDetail.comboVysvedcenieDetail.Enabled = bEnable;
            m_controlZnamkyVysvedcenieDetail.checkVysvedcenieUpozornenia.Enabled = bEnable;
            m_controlZnamkyVysvedcenieDetail.checkVysvedcenieOpacneUvadzat.Enabled = bEnable;
        }

        btnUcitelia.Enabled = bEnable;
        MC.FindPolozka("Publikovat").Enabled = bEnable;
        m_Form.EnableBasicGridButtons(bEnable);
        if (!bEnable)
        {
            switch (showingWhat)
            {
                case 1:
                    buttonSaveZnamky.Text = "Uložiť známky";
                    buttonZnamkyClear.Text = "Vrátiť pôvodné známky";
                    if (!m_Form.m_ZnamkyDG.MoznoZnamkyMenit() || !m_Form.m_DataManag.MoznoZnamkyMenitTriede(m_Form.HT.GetSelectedTrieda()))
                    {
                        buttonSaveZnamky.Visible = false;
                    }

                    break;
                case 5:
                case 6:
                case 13:
                case 14:
                    buttonSaveZnamky.Text = "Uložiť zmeny";
                    buttonZnamkyClear.Text = "Zrušiť zmeny";
                    break;
                case 7:
                    buttonSaveZnamky.Text = "Uložiť údaje";
                    buttonZnamkyClear.Text = "Zrušiť údaje";
                    break;
                case 21:
                    buttonSaveZnamky.Text = "Exportovať vybrané údaje";
                    buttonZnamkyClear.Text = "Zrušiť export";
                    break;
            }

            // View 21 is an export, so its buttons get export tooltips; every other view gets the
            // save and discard tooltips.
            if (showingWhat == 21)
            {
                m_Form.mainTooltip.SetToolTip(buttonSaveZnamky, "Exportovať");
                m_Form.mainTooltip.SetToolTip(buttonZnamkyClear, "Zrušiť export údajov");
            }
            else
            {
                m_Form.mainTooltip.SetToolTip(buttonSaveZnamky, "Uložiť zadané zmeny do databázy");
                m_Form.mainTooltip.SetToolTip(buttonZnamkyClear, "Zrušiť vykonané zmeny a vrátiť stav z databázy");
            }
        }

        if (showingWhat == 5 || showingWhat == 14)
        {
            m_Form.MC.comboKruzkyFilter.Enabled = bEnable;
        }

        MC.FindPolozka("OdoslatStatistiky").Enabled = bEnable;
        MC.FindPolozka("PoslatMail").Enabled = bEnable;
        ((Control)m_Form.ribbonControl).Enabled = bEnable;
    }

    /// <summary>
    /// Not offered for student cards or report cards, or when the grid has no root table. With the
    /// 2011 registration the chooser becomes a resizable tool window. It reopens at its last saved
    /// place, or else is made at least 250 × 400 and pulled left so it does not start past the
    /// grid's right edge. Example: right edge 1000, chooser Left 1100, width 250 → Left 750.
    /// </summary>
    public void mnuStlpce_Click(object sender, EventArgs e)
    {
        if (m_Form.m_currentGrid != Const.CONST_GRID_STUDENTI_KARTY && m_Form.m_currentGrid != Const.CONST_GRID_VYSVEDCENIA && MainGrid != null && MainGrid.RootTable != null)
        {
            GridEXFieldChooser gridEXFieldChooser = MainGrid.ShowFieldChooser(m_Form, "Výber stĺpcov");
            if (MainForm.m_reg2011cached)
            {
                gridEXFieldChooser.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                if (m_fieldChooserLocation != new Point(0, 0))
                {
                    gridEXFieldChooser.Location = m_fieldChooserLocation;
                    gridEXFieldChooser.Size = m_fieldChooserSize;
                }
                else
                {
                    gridEXFieldChooser.Width = Math.Max(gridEXFieldChooser.Width, 250);
                    gridEXFieldChooser.Height = Math.Max(gridEXFieldChooser.Height, 400);
                    int rightEdge = m_Form.Left + ((Control)MainGrid).Right + Left;
                    if (gridEXFieldChooser.Left > rightEdge)
                    {
                        gridEXFieldChooser.Left = rightEdge - gridEXFieldChooser.Width;
                    }
                }

                // The position and size are saved as the chooser closes, for the next opening.
                gridEXFieldChooser.FormClosing += fieldChooser_FormClosing;
            }
        }
    }

    /// <summary>
    /// Sets the menu item's check mark and the button and menu tooltips from
    /// m_bMainGridShowSelektor; the tooltip offers to show the checkbox column when it is off and
    /// to hide it when it is on.
    /// </summary>
    public void UpdateSelektorButtonsUI()
    {
        string tooltip = (!m_bMainGridShowSelektor) ? "Možnosť zapamätať si označenie pre každý riadok tabuľky - zobraziť v každom riadku zaškrtávač" : "Skryť možnosť zapamätať si označenie pre každý riadok tabuľky - schovať zaškrtávač na začiatku riadku";
        AgendaMenuItem agendaMenuItem = m_Form.m_menuControls.FindPolozka("Selektor");
        agendaMenuItem.SetChecked(m_bMainGridShowSelektor);
        m_Form.mainTooltip.SetToolTip(btnSelektor, tooltip);
        agendaMenuItem.SetToolTip(tooltip);
    }

    /// <summary>
    /// Needs the 2011 registration. Switching on for a table without a primary key hides the button
    /// and changes nothing else.
    /// </summary>
    public void mnuSelektor_Click(object sender, EventArgs e)
    {
        if (!m_Form.CheckRegistration2011(m_Form))
        {
            return;
        }

        if (!m_bMainGridShowSelektor && !AllowsSelectionSave())
        {
            btnSelektor.Visible = false;
            return;
        }

        // Ticks are saved while the flag is still true, because SelectionSave reads checkboxes
        // only while the column is switched on.
        if (m_bMainGridShowSelektor)
        {
            SelectionSave();
        }

        // The flag is flipped before SelectionLoad, because that method restores ticks (mark 2)
        // only while the column is switched on.
        m_bMainGridShowSelektor = !m_bMainGridShowSelektor;
        if (m_bMainGridShowSelektor)
        {
            SelectionLoad();
        }

        ShowSelektorColumn();
        UpdateSelektorButtonsUI();
    }

    /// <summary>
    /// The closing chooser is the sender; its place and size are kept for mnuStlpce_Click.
    /// </summary>
    private void fieldChooser_FormClosing(object sender, FormClosingEventArgs e)
    {
        GridEXFieldChooser gridEXFieldChooser = (GridEXFieldChooser)sender;
        m_fieldChooserLocation = gridEXFieldChooser.Location;
        m_fieldChooserSize = gridEXFieldChooser.Size;
    }

    /// <summary>
    /// The selection is applied only if Init succeeds and the dialog returns OK; the dialog is
    /// disposed in every case.
    /// </summary>
    public void mnuVyberPoloziek_Click(object sender, EventArgs e)
    {
        frmVyber frmVyber = new frmVyber(m_Form);
        if (frmVyber.Init() && frmVyber.ShowDialog(this) == DialogResult.OK)
        {
            frmVyber.UrobVyber();
        }

        frmVyber.Dispose();
    }

    /// <summary>
    /// General grid only. Classroom grids use their own type filter. Otherwise the registration
    /// check is skipped when sender is null. After OK the grid is refetched and its layout data
    /// updated. If the table's filter is active, exactly the rows that pass it are selected.
    /// </summary>
    public void btnFilter_Click(object sender, EventArgs e)
    {
        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
        {
            return;
        }

        if (m_Form.m_currentGrid == Const.CONST_GRID_UCEBNA || m_Form.m_currentGrid == Const.CONST_GRID_ZRIAD_UCEBNA)
        {
            frmUcebnaFilter frmUcebnaFilter = new frmUcebnaFilter();
            if (frmUcebnaFilter.ShowDialog() == DialogResult.OK)
            {
                ApplyUcebnaFilter();
            }

            frmUcebnaFilter.Dispose();
            return;
        }

        if (sender != null && !m_Form.CheckRegistration2008(m_Form))
        {
            return;
        }

        frmFilter frmFilter = new frmFilter(m_Form);
        DialogResult dialogResult = frmFilter.ShowDialog(m_Form);
        frmFilter.Dispose();
        if (dialogResult != DialogResult.OK)
        {
            return;
        }

        GetMainGrid().Refetch();
        m_Form.UpdateLayoutData(GetMainGrid(), false, true);
        // The conditions are looked up by table name after the dialog is disposed.
        frmFilter.filterPodmienky filterPodmienky = frmFilter.GetFilterPodmienky(m_Form.m_CurrentViewTable);
        if (filterPodmienky != null && filterPodmienky.Aktivne)
        {
            int rowCount = GetMainGrid().RowCount;
            GetMainGrid().SelectedItems.Clear();
            for (int i = 0; i < rowCount; i++)
            {
                GridEXRow row = GetMainGrid().GetRow(i);
                if (frmFilter.isRowFiltered(m_Form, row))
                {
                    GetMainGrid().SelectedItems.Add(i);
                }
            }

            ((Control)GetMainGrid()).Focus();
        }
    }

    /// <summary>
    /// Builds one Equal condition on p_typ per key, joined with Or. With no keys the filter is
    /// cleared and the button returns to its normal text and colour.
    /// </summary>
    public void ApplyUcebnaFilter()
    {
        // Acts only in the general grid for the two classroom grids; a null key dictionary is
        // treated like an empty one. Keys {2, 5} give p_typ = 2 OR p_typ = 5.
        if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && (m_Form.m_currentGrid == Const.CONST_GRID_UCEBNA || m_Form.m_currentGrid == Const.CONST_GRID_ZRIAD_UCEBNA))
        {
            GridEXFilterCondition gridEXFilterCondition = null;
            if (frmUcebnaFilter.m_filterUcebnaTyp != null)
            {
                foreach (int key in frmUcebnaFilter.m_filterUcebnaTyp.Keys)
                {
                    GridEXFilterCondition gridEXFilterCondition2 = new GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_typ"], ConditionOperator.Equal, key);
                    if (gridEXFilterCondition == null)
                    {
                        gridEXFilterCondition = gridEXFilterCondition2;
                    }
                    else
                    {
                        gridEXFilterCondition.AddCondition(LogicalOperator.Or, gridEXFilterCondition2);
                    }
                }
            }

            MainGrid.RootTable.FilterCondition = gridEXFilterCondition;
            if (gridEXFilterCondition != null)
            {
                btnFilter.Text = "Filter - aktívny";
                btnFilter.BackColor = Color.LightCoral;
            }
            else
            {
                btnFilter.Text = "Filter";
                btnFilter.BackColor = Color.FromArgb(233, 238, 252);
            }
        }
    }

    /// <summary>
    /// Returns the MainGrid field; the selection code also uses m_Form.GetMainGrid(), which is a
    /// separate method.
    /// </summary>
    private GridEX GetMainGrid()
    {
        return MainGrid;
    }

    /// <summary>
    /// Short forms for the form's toolbar and menu controls.
    /// </summary>
    private controlHlavnyToolbar HT => m_Form.HT;

    private menuControls MC => m_Form.MC;

    /// <summary>
    /// The report control is created on first show and added anchored on all four sides. Showing
    /// also makes this control visible, brings the report in front of the grids and runs the
    /// layout, which stretches it below any top control. Hiding only sets the report's Visible to
    /// false.
    /// </summary>
    public void ShowReportovac(bool show)
    {
        if (show && m_controlDBReport == null)
        {
            m_controlDBReport = new controlDBReport(m_Form);
            m_controlDBReport.Name = "m_controlDBReport";
        }

        if (show)
        {
            if (!Controls.Contains(m_controlDBReport))
            {
                m_controlDBReport.Left = Left;
                m_controlDBReport.Top = 0;
                m_controlDBReport.Width = ClientSize.Width - Left;
                m_controlDBReport.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                Controls.Add(m_controlDBReport);
            }

            Visible = true;
            m_controlDBReport.Visible = true;
            m_controlDBReport.BringToFront();
            ResizeNow();
        }
        else
        {
            m_controlDBReport.Visible = false;
        }
    }

    /// <summary>
    /// Null until ShowReportovac(true) has run once.
    /// </summary>
    public controlDBReport DBReport => m_controlDBReport;
}

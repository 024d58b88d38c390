// Wrapper control of the DBReports report control. There is no COM/ActiveX on Mono: AxDBReports
// creates the plain stand-in engine of stubs/DBReports (DBReportsStub.ReportEngine), advises its
// event multicaster on it and shows the engine's output in the control (a list, or the form view's
// page); the mouse wheel scrolls it and a click on a form field starts editing the field.
namespace AxDBREPORTSLib {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Argument object for DBRSave. The constructor sets the single public field. Every subscriber
    /// of a multicast event receives the same instance, so a value one handler assigns is what the
    /// next handler sees.
    /// </summary>
    public class
        _DDBReportsEvents_DBRSaveEvent {

        public string strArchive;

        public _DDBReportsEvents_DBRSaveEvent(string strArchive) {
            this.strArchive = strArchive;
        }
    }

    /// <summary>
    /// Argument object for DBRGetAskValue, pairing the ask text with a value slot. Both fields are
    /// public and writable, so a handler can put its answer into strValue on the instance it
    /// receives.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetAskValueEvent {

        public string strAsk;
        public string strValue;

        public _DDBReportsEvents_DBRGetAskValueEvent(string strAsk, string strValue) {
            this.strAsk = strAsk;
            this.strValue = strValue;
        }
    }

    /// <summary>
    /// Argument object for DBRCloseTable, carrying only the int table number that identifies which
    /// table to close.
    /// </summary>
    public class
        _DDBReportsEvents_DBRCloseTableEvent {

        public int nTable;

        public _DDBReportsEvents_DBRCloseTableEvent(int nTable) {
            this.nTable = nTable;
        }
    }

    /// <summary>
    /// Argument object for DBROpenTable. The constructor copies the table name, the properties,
    /// group-by, where and sort texts, and an int handle, in parameter order. The handle is a
    /// public field that a handler can overwrite on the shared instance.
    /// </summary>
    public class
        _DDBReportsEvents_DBROpenTableEvent {

        public string strTab;
        public string strProperties;
        public string strGroupBy;
        public string strWhere;
        public string strSort;
        public int nReturnTableHandle;

        public _DDBReportsEvents_DBROpenTableEvent(string strTab, string strProperties, string strGroupBy, string strWhere, string strSort, int nReturnTableHandle) {
            this.strTab = strTab;
            this.strProperties = strProperties;
            this.strGroupBy = strGroupBy;
            this.strWhere = strWhere;
            this.strSort = strSort;
            this.nReturnTableHandle = nReturnTableHandle;
        }
    }

    /// <summary>
    /// Argument object for DBRGetPropValue: the table number and property with its style, plus a
    /// strValue slot for the result.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetPropValueEvent {

        public int nTable;
        public string strProperty;
        public string strStyle;
        public string strValue;

        public _DDBReportsEvents_DBRGetPropValueEvent(int nTable, string strProperty, string strStyle, string strValue) {
            this.nTable = nTable;
            this.strProperty = strProperty;
            this.strStyle = strStyle;
            this.strValue = strValue;
        }
    }

    /// <summary>
    /// Argument object for DBRGetPropertyNames: the table name and a single string meant to hold
    /// the property names.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetPropertyNamesEvent {

        public string strTable;
        public string strPropertyNames;

        public _DDBReportsEvents_DBRGetPropertyNamesEvent(string strTable, string strPropertyNames) {
            this.strTable = strTable;
            this.strPropertyNames = strPropertyNames;
        }
    }

    /// <summary>
    /// Argument object for DBRGetPropStyleNames: the table and property, plus one string for the
    /// style names of that property.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetPropStyleNamesEvent {

        public string strTable;
        public string strProperty;
        public string strPropStyles;

        public _DDBReportsEvents_DBRGetPropStyleNamesEvent(string strTable, string strProperty, string strPropStyles) {
            this.strTable = strTable;
            this.strProperty = strProperty;
            this.strPropStyles = strPropStyles;
        }
    }

    /// <summary>
    /// Windows Forms control built around one DBReportsStub.ReportEngine. It passes its public
    /// methods straight through to the engine and paints whatever the engine draws. The engine's
    /// callbacks come back as .NET events through the internal RaiseOn methods below, and each of
    /// those checks for subscribers first, so an event nobody handles is dropped without error.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("DBRSave")]
    public class AxDBReports : Control, ISupportInitialize {

        /// <summary>
        /// Created once in the constructor and never reassigned in this class. Every forwarding
        /// method, the paint, wheel and click handlers, and GetOcx use this same object.
        /// </summary>
        private DBReportsStub.ReportEngine ocx;

        /// <summary>
        /// Built with this control as its argument and handed to ocx.Advise in the constructor, so
        /// the engine has a sink to report its events through.
        /// </summary>
        private AxDBReportsEventMulticaster eventMulticaster;

        /// <summary>
        /// Backing store for OcxState. Nothing else in this class reads it or passes it to the
        /// engine.
        /// </summary>
        private AxHost.State ocxState;

        /// <summary>
        /// First row shown; the mouse wheel moves it.
        /// </summary>
        private int firstRow;

        /// <summary>
        /// Each event is raised only by its matching RaiseOn method. DBRQuit and DBREditAskValues
        /// carry plain EventArgs; the others use the delegate types of the _DDBReportsEvents_
        /// family.
        /// </summary>
        public event _DDBReportsEvents_DBRSaveEventHandler DBRSave;
        public event _DDBReportsEvents_DBRGetAskValueEventHandler DBRGetAskValue;
        public event _DDBReportsEvents_DBRCloseTableEventHandler DBRCloseTable;
        public event _DDBReportsEvents_DBROpenTableEventHandler DBROpenTable;
        public event _DDBReportsEvents_DBRGetPropValueEventHandler DBRGetPropValue;
        public event _DDBReportsEvents_DBRGetPropertyNamesEventHandler DBRGetPropertyNames;
        public event _DDBReportsEvents_DBRGetPropStyleNamesEventHandler DBRGetPropStyleNames;
        public event _DDBReportsEvents_DBRGetTableNamesEventHandler DBRGetTableNames;
        public event _DDBReportsEvents_DBRStartEventHandler DBRStart;
        public event _DDBReportsEvents_DBRMoveNextEventHandler DBRMoveNext;
        public event _DDBReportsEvents_DBRIsEndEventHandler DBRIsEnd;
        public event System.EventHandler DBRQuit;
        public event _DDBReportsEvents_DBRDeTranslateTableEventHandler DBRDeTranslateTable;
        public event _DDBReportsEvents_DBRIsEmptyEventHandler DBRIsEmpty;
        public event _DDBReportsEvents_DBRGetLayerNamesEventHandler DBRGetLayerNames;
        public event System.EventHandler DBREditAskValues;
        public event _DDBReportsEvents_DBRBrowsePropertiesEventHandler DBRBrowseProperties;
        public event _DDBReportsEvents_DBRUserToSystemNameEventHandler DBRUserToSystemName;
        public event _DDBReportsEvents_DBRSystemToUserNameEventHandler DBRSystemToUserName;
        public event _DDBReportsEvents_DBRPrintEventHandler DBRPrint;
        public event _DDBReportsEvents_DBRGetVseobValuesEventHandler DBRGetVseobValues;

        /// <summary>
        /// The style flags route all painting through OnPaint with double buffering, and
        /// ResizeRedraw repaints the whole client area after a size change, so the engine redraws
        /// for the new rectangle. The engine gets this control as Owner and is advised of the
        /// multicaster. Its Changed event is then hooked, and the right-click menu is whatever
        /// ocx.CreateMenu returns.
        /// </summary>
        public AxDBReports() {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.White;
            this.ocx = new DBReportsStub.ReportEngine();
            this.ocx.Owner = this;
            this.eventMulticaster = new AxDBReportsEventMulticaster(this);
            this.ocx.Advise(this.eventMulticaster);
            this.ocx.Changed += new EventHandler(this.ocx_Changed);
            this.ContextMenuStrip = this.ocx.CreateMenu();
        }

        /// <summary>
        /// The persisted state of the control from the form's resources. The stand-in keeps no
        /// state of its own, so a missing or blank state is accepted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState {
            get {
                return this.ocxState;
            }
            // Stored exactly as given, null included. No validation or conversion takes place.
            set {
                this.ocxState = value;
            }
        }

        /// <summary>
        /// The engine behind the control.
        /// </summary>
        [Browsable(false)]
        public virtual DBREPORTSLib._DDBReports GetOcx() {
            // Returns the engine typed as DBREPORTSLib._DDBReports, so callers get the very object
            // the control draws from, not a copy or proxy.
            return this.ocx;
        }

        /// <summary>
        /// BeginInit and EndInit satisfy ISupportInitialize for the designer's initialization
        /// bracket. Nothing here is deferred until EndInit.
        /// </summary>
        public void BeginInit() {
        }

        public void EndInit() {
        }

        /// <summary>
        /// Resets the scroll position before loading. Otherwise a new archive would start at the
        /// row index left over from the previous one, which could lie past its end. The engine's
        /// int result is returned unchanged.
        /// </summary>
        public virtual int Open(string strArchive) {
            this.firstRow = 0;
            return this.ocx.Open(strArchive);
        }

        /// <summary>
        /// This and the following methods up to GetVersion pass their arguments straight to the
        /// engine and return its result as is. The control adds no checks, so valid ranges and
        /// meanings are whatever the engine accepts.
        /// </summary>
        public virtual void ShowWizard() {
            this.ocx.ShowWizard();
        }

        public virtual void OwnGroupSort(int bOwn) {
            this.ocx.OwnGroupSort(bOwn);
        }

        public virtual string GetReportDef() {
            return this.ocx.GetReportDef();
        }

        public virtual void SetLanguage(short language) {
            this.ocx.SetLanguage(language);
        }

        public virtual string GetBaseTable() {
            return this.ocx.GetBaseTable();
        }

        public virtual short SetAllowEdit(short bAllowEdit) {
            return this.ocx.SetAllowEdit(bAllowEdit);
        }

        public virtual void SetZoom(double fZoom) {
            this.ocx.SetZoom(fZoom);
        }

        public virtual void ZoomAddValue(string strZoom) {
            this.ocx.ZoomAddValue(strZoom);
        }

        public virtual void SetAppDir(string strDir) {
            this.ocx.SetAppDir(strDir);
        }

        public virtual string GetVersion() {
            return this.ocx.GetVersion();
        }

        /// <summary>
        /// Any change the engine reports only invalidates the control. The repaint then runs
        /// through OnPaint and the engine's Draw with the current firstRow.
        /// </summary>
        private void ocx_Changed(object sender, EventArgs e) {
            this.Invalidate();
        }

        /// <summary>
        /// base.OnPaint raises the Paint event first, so anything drawn by Paint handlers ends up
        /// under the engine's output. The engine then draws the full client rectangle starting at
        /// firstRow.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            this.ocx.Draw(e.Graphics, this.ClientRectangle, this.firstRow);
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            // the form view moves its page itself
            if (this.ocx.Posun(e.Delta))
                return;
            // Integer division by 40 turns the wheel delta into rows, and the result is clamped to
            // 0..Rows.Count-1. Example: a standard notch of 120 moves 3 rows, so firstRow 1
            // scrolled up gives 1-3 = -2, clamped to 0. With no rows, Min yields -1 and Max lifts
            // it back to 0.
            this.firstRow = Math.Max(0, Math.Min(this.ocx.Rows.Count - 1, this.firstRow - e.Delta / 40));
            this.Invalidate();
        }

        /// <summary>
        /// Focus is taken on every click before the engine sees it, whether or not Klik acts on the
        /// point. The point passed on is in client coordinates.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
            this.Focus();
            // a click on a form field hands it to the host for editing
            this.ocx.Klik(e.Location);
        }

        /// <summary>
        /// The RaiseOn methods all follow one pattern. They invoke the event only when it has
        /// subscribers and forward the caller's sender, not this control.
        /// </summary>
        internal void RaiseOnDBRSave(object sender, _DDBReportsEvents_DBRSaveEvent e) {
            if ((this.DBRSave != null)) {
                this.DBRSave(sender, e);
            }
        }

        /// <summary>
        /// Handlers receive the caller's argument object itself, so anything they assign to
        /// strValue stays on that instance for the caller to read after this returns.
        /// </summary>
        internal void RaiseOnDBRGetAskValue(object sender, _DDBReportsEvents_DBRGetAskValueEvent e) {
            if ((this.DBRGetAskValue != null)) {
                this.DBRGetAskValue(sender, e);
            }
        }

        internal void RaiseOnDBRCloseTable(object sender, _DDBReportsEvents_DBRCloseTableEvent e) {
            if ((this.DBRCloseTable != null)) {
                this.DBRCloseTable(sender, e);
            }
        }

        /// <summary>
        /// As with the other argument objects, a handler's write to nReturnTableHandle is visible
        /// to the caller through the same instance after the call.
        /// </summary>
        internal void RaiseOnDBROpenTable(object sender, _DDBReportsEvents_DBROpenTableEvent e) {
            if ((this.DBROpenTable != null)) {
                this.DBROpenTable(sender, e);
            }
        }

        /// <summary>
        /// Same pattern: strValue written by a handler remains on the passed instance.
        /// </summary>
        internal void RaiseOnDBRGetPropValue(object sender, _DDBReportsEvents_DBRGetPropValueEvent e) {
            if ((this.DBRGetPropValue != null)) {
                this.DBRGetPropValue(sender, e);
            }
        }

        internal void RaiseOnDBRGetPropertyNames(object sender, _DDBReportsEvents_DBRGetPropertyNamesEvent e) {
            if ((this.DBRGetPropertyNames != null)) {
                this.DBRGetPropertyNames(sender, e);
            }
        }

        internal void RaiseOnDBRGetPropStyleNames(object sender, _DDBReportsEvents_DBRGetPropStyleNamesEvent e) {
            if ((this.DBRGetPropStyleNames != null)) {
                this.DBRGetPropStyleNames(sender, e);
            }
        }

        internal void RaiseOnDBRGetTableNames(object sender, _DDBReportsEvents_DBRGetTableNamesEvent e) {
            if ((this.DBRGetTableNames != null)) {
                this.DBRGetTableNames(sender, e);
            }
        }

        internal void RaiseOnDBRStart(object sender, _DDBReportsEvents_DBRStartEvent e) {
            if ((this.DBRStart != null)) {
                this.DBRStart(sender, e);
            }
        }

        internal void RaiseOnDBRMoveNext(object sender, _DDBReportsEvents_DBRMoveNextEvent e) {
            if ((this.DBRMoveNext != null)) {
                this.DBRMoveNext(sender, e);
            }
        }

        internal void RaiseOnDBRIsEnd(object sender, _DDBReportsEvents_DBRIsEndEvent e) {
            if ((this.DBRIsEnd != null)) {
                this.DBRIsEnd(sender, e);
            }
        }

        /// <summary>
        /// DBRQuit has no argument object; the caller's EventArgs is forwarded as is.
        /// </summary>
        internal void RaiseOnDBRQuit(object sender, System.EventArgs e) {
            if ((this.DBRQuit != null)) {
                this.DBRQuit(sender, e);
            }
        }

        internal void RaiseOnDBRDeTranslateTable(object sender, _DDBReportsEvents_DBRDeTranslateTableEvent e) {
            if ((this.DBRDeTranslateTable != null)) {
                this.DBRDeTranslateTable(sender, e);
            }
        }

        internal void RaiseOnDBRIsEmpty(object sender, _DDBReportsEvents_DBRIsEmptyEvent e) {
            if ((this.DBRIsEmpty != null)) {
                this.DBRIsEmpty(sender, e);
            }
        }

        internal void RaiseOnDBRGetLayerNames(object sender, _DDBReportsEvents_DBRGetLayerNamesEvent e) {
            if ((this.DBRGetLayerNames != null)) {
                this.DBRGetLayerNames(sender, e);
            }
        }

        /// <summary>
        /// Like DBRQuit, this passes plain EventArgs, so handlers get no data from the event
        /// itself.
        /// </summary>
        internal void RaiseOnDBREditAskValues(object sender, System.EventArgs e) {
            if ((this.DBREditAskValues != null)) {
                this.DBREditAskValues(sender, e);
            }
        }

        internal void RaiseOnDBRBrowseProperties(object sender, _DDBReportsEvents_DBRBrowsePropertiesEvent e) {
            if ((this.DBRBrowseProperties != null)) {
                this.DBRBrowseProperties(sender, e);
            }
        }

        internal void RaiseOnDBRUserToSystemName(object sender, _DDBReportsEvents_DBRUserToSystemNameEvent e) {
            if ((this.DBRUserToSystemName != null)) {
                this.DBRUserToSystemName(sender, e);
            }
        }

        internal void RaiseOnDBRSystemToUserName(object sender, _DDBReportsEvents_DBRSystemToUserNameEvent e) {
            if ((this.DBRSystemToUserName != null)) {
                this.DBRSystemToUserName(sender, e);
            }
        }

        internal void RaiseOnDBRPrint(object sender, _DDBReportsEvents_DBRPrintEvent e) {
            if ((this.DBRPrint != null)) {
                this.DBRPrint(sender, e);
            }
        }

        /// <summary>
        /// The last re-raise method. As with all of them, raising with no subscribers does nothing.
        /// </summary>
        internal void RaiseOnDBRGetVseobValues(object sender, _DDBReportsEvents_DBRGetVseobValuesEvent e) {
            if ((this.DBRGetVseobValues != null)) {
                this.DBRGetVseobValues(sender, e);
            }
        }

    }
}

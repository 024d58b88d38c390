/*
 * Turns callbacks from the DBREPORTSLib reporting component into .NET-style events.
 * AxDBReportsEventMulticaster implements the _DDBReportsEvents interface. Each of its methods
 * packs its arguments into a per-event argument object and passes that object to the parent's
 * matching RaiseOn method, with the AxDBReports parent as sender. For parameters passed by ref, it
 * then copies the object's fields back, so a handler's changes reach the component that called in.
 * The argument classes expose plain public fields so handlers can both read the inputs and write
 * replies, and the delegates at the end give each event's handler signature.
 */
namespace AxDBREPORTSLib {
    /// <summary>
    /// Arguments for DBRGetTableNames: strTables arrives holding the caller's current value, and
    /// whatever a handler leaves in it is copied back to the caller's ref parameter after the event
    /// is raised.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetTableNamesEvent {
        
        public string strTables;
        
        public _DDBReportsEvents_DBRGetTableNamesEvent(string strTables) {
            this.strTables = strTables;
        }
    }
    
    /// <summary>
    /// Arguments for DBRStart. nTable is input only; the multicaster reads nothing back from this
    /// object, so writing to the field has no effect on the caller.
    /// </summary>
    public class
        _DDBReportsEvents_DBRStartEvent {
        
        public int nTable;
        
        public _DDBReportsEvents_DBRStartEvent(int nTable) {
            this.nTable = nTable;
        }
    }
    
    /// <summary>
    /// Arguments for DBRMoveNext. As with DBRStart, nTable only carries the table number in, and
    /// nothing is copied back.
    /// </summary>
    public class
        _DDBReportsEvents_DBRMoveNextEvent {
        
        public int nTable;
        
        public _DDBReportsEvents_DBRMoveNextEvent(int nTable) {
            this.nTable = nTable;
        }
    }
    
    /// <summary>
    /// Arguments for DBRIsEnd: nTable is input, and bEnd is the reply that DBRIsEnd copies back
    /// after raising. A handler that leaves bEnd untouched hands back the value the caller passed
    /// in.
    /// </summary>
    public class
        _DDBReportsEvents_DBRIsEndEvent {
        
        public int nTable;
        /// <summary>
        /// Held as short rather than bool because the interface method DBRIsEnd takes ref short;
        /// DBRIsEmpty, by contrast, uses bool.
        /// </summary>
        public short bEnd;
        
        public _DDBReportsEvents_DBRIsEndEvent(int nTable, short bEnd) {
            this.nTable = nTable;
            this.bEnd = bEnd;
        }
    }
    
    /// <summary>
    /// Arguments for DBRDeTranslateTable: strTable is both the input and the reply, since the same
    /// field is copied back into the caller's ref parameter.
    /// </summary>
    public class
        _DDBReportsEvents_DBRDeTranslateTableEvent {
        
        public string strTable;
        
        public _DDBReportsEvents_DBRDeTranslateTableEvent(string strTable) {
            this.strTable = strTable;
        }
    }
    
    /// <summary>
    /// Arguments for DBRIsEmpty: strTable is input only, and bEmpty is copied back to the caller
    /// after the event is raised.
    /// </summary>
    public class
        _DDBReportsEvents_DBRIsEmptyEvent {
        
        public string strTable;
        public bool bEmpty;
        
        public _DDBReportsEvents_DBRIsEmptyEvent(string strTable, bool bEmpty) {
            this.strTable = strTable;
            this.bEmpty = bEmpty;
        }
    }
    
    /// <summary>
    /// Arguments for DBRGetLayerNames: strLayers starts with the caller's value and is returned to
    /// it unchanged unless a handler overwrites it.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetLayerNamesEvent {
        
        public string strLayers;
        
        public _DDBReportsEvents_DBRGetLayerNamesEvent(string strLayers) {
            this.strLayers = strLayers;
        }
    }
    
    /// <summary>
    /// Arguments for DBRBrowseProperties. hwndParent, strContext and the four nParent values go in
    /// only. strProp, strStyle and strFunc are the three fields DBRBrowseProperties copies back, so
    /// a handler replies by assigning any of them.
    /// </summary>
    public class
        _DDBReportsEvents_DBRBrowsePropertiesEvent {
        
        public int hwndParent;
        public string strContext;
        public string strProp;
        public string strStyle;
        public string strFunc;
        public int nParentLeft;
        public int nParentTop;
        public int nParentRight;
        public int nParentBottom;
        
        public _DDBReportsEvents_DBRBrowsePropertiesEvent(int hwndParent, string strContext, string strProp, string strStyle, string strFunc, int nParentLeft, int nParentTop, int nParentRight, int nParentBottom) {
            this.hwndParent = hwndParent;
            this.strContext = strContext;
            this.strProp = strProp;
            this.strStyle = strStyle;
            this.strFunc = strFunc;
            this.nParentLeft = nParentLeft;
            this.nParentTop = nParentTop;
            this.nParentRight = nParentRight;
            this.nParentBottom = nParentBottom;
        }
    }
    
    /// <summary>
    /// Arguments for DBRUserToSystemName: strUserName is input, and only strSystemName is copied
    /// back to the caller.
    /// </summary>
    public class
        _DDBReportsEvents_DBRUserToSystemNameEvent {
        
        public string strUserName;
        public string strSystemName;
        
        public _DDBReportsEvents_DBRUserToSystemNameEvent(string strUserName, string strSystemName) {
            this.strUserName = strUserName;
            this.strSystemName = strSystemName;
        }
    }
    
    /// <summary>
    /// Mirror of the user-to-system case with the roles swapped: strSystemName is input, and only
    /// strUserName is copied back.
    /// </summary>
    public class
        _DDBReportsEvents_DBRSystemToUserNameEvent {
        
        public string strSystemName;
        public string strUserName;
        
        public _DDBReportsEvents_DBRSystemToUserNameEvent(string strSystemName, string strUserName) {
            this.strSystemName = strSystemName;
            this.strUserName = strUserName;
        }
    }
    
    /// <summary>
    /// Arguments for DBRPrint: strRowIds is input only, and nothing is returned to the caller.
    /// </summary>
    public class
        _DDBReportsEvents_DBRPrintEvent {
        
        public string strRowIds;
        
        public _DDBReportsEvents_DBRPrintEvent(string strRowIds) {
            this.strRowIds = strRowIds;
        }
    }
    
    /// <summary>
    /// Arguments for DBRGetVseobValues: the single string field is both the input and the reply,
    /// copied back after the raise.
    /// </summary>
    public class
        _DDBReportsEvents_DBRGetVseobValuesEvent {
        
        public string strVseobValues;
        
        public _DDBReportsEvents_DBRGetVseobValuesEvent(string strVseobValues) {
            this.strVseobValues = strVseobValues;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM callers reach
    /// this object only through _DDBReportsEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class
        AxDBReportsEventMulticaster : DBREPORTSLib._DDBReportsEvents {
        
        /// <summary>
        /// Every callback raises through this reference and also passes it as the sender. The
        /// constructor does not check it, so a null parent only fails at the first callback, with a
        /// NullReferenceException.
        /// </summary>
        private AxDBReports
            parent;
        
        public AxDBReportsEventMulticaster(AxDBReports parent) {
            
            this.parent = parent;
        }
        
        //--------------------------------------------
        // Events that are passed through by default 
        //--------------------------------------------
        public virtual void DBRSave(string strArchive) {
            
            // DBRSave has no ref parameter, so the event object is raised and then dropped.
            _DDBReportsEvents_DBRSaveEvent sink_e = new
                _DDBReportsEvents_DBRSaveEvent(strArchive);
            parent.RaiseOnDBRSave(parent, sink_e);
        }
        
        public virtual void DBRGetAskValue(string strAsk, ref string strValue) {
            
            // Seeds the event object with the caller's current strValue, so a handler can see the
            // incoming value before deciding whether to replace it.
            _DDBReportsEvents_DBRGetAskValueEvent sink_e = new
                _DDBReportsEvents_DBRGetAskValueEvent(strAsk,
                strValue);
            parent.RaiseOnDBRGetAskValue(parent, sink_e);
            
            // Must run after the raise: reading the field earlier would hand the caller its own
            // value back. For example, if a handler sets e.strValue to "42", the caller's strValue
            // becomes "42".
            strValue = sink_e.strValue;
        }
        
        public virtual void DBRCloseTable(int nTable) {
            
            _DDBReportsEvents_DBRCloseTableEvent sink_e = new
                _DDBReportsEvents_DBRCloseTableEvent(nTable);
            parent.RaiseOnDBRCloseTable(parent, sink_e);
        }
        
        public virtual void DBROpenTable(string strTab, string strProperties, string strGroupBy, string strWhere, string strSort, ref int nReturnTableHandle) {
            
            // nReturnTableHandle is passed in with whatever the caller held, so a handler that
            // does not set it returns that same number rather than zero.
            _DDBReportsEvents_DBROpenTableEvent sink_e = new
                _DDBReportsEvents_DBROpenTableEvent(strTab,
                strProperties, strGroupBy, strWhere, strSort,
                nReturnTableHandle);
            parent.RaiseOnDBROpenTable(parent, sink_e);
            
            // The handler's choice of table handle reaches the caller only through this copy-back.
            nReturnTableHandle = sink_e.nReturnTableHandle;
        }
        
        public virtual void DBRGetPropValue(int nTable, string strProperty, string strStyle, ref string strValue) {
            
            _DDBReportsEvents_DBRGetPropValueEvent sink_e = new
                _DDBReportsEvents_DBRGetPropValueEvent(nTable,
                strProperty, strStyle, strValue);
            // strValue is the only field copied back; changes a handler makes to nTable,
            // strProperty or strStyle are discarded.
            parent.RaiseOnDBRGetPropValue(parent, sink_e);
            
            strValue = sink_e.strValue;
        }
        
        public virtual void DBRGetPropertyNames(string strTable, ref string strPropertyNames) {
            
            _DDBReportsEvents_DBRGetPropertyNamesEvent sink_e = new
                _DDBReportsEvents_DBRGetPropertyNamesEvent(strTable,
                strPropertyNames);
            // Only strPropertyNames is returned; strTable is read-only input here.
            parent.RaiseOnDBRGetPropertyNames(parent, sink_e);
            
            strPropertyNames = sink_e.strPropertyNames;
        }
        
        public virtual void DBRGetPropStyleNames(string strTable, string strProperty, ref string strPropStyles) {
            
            _DDBReportsEvents_DBRGetPropStyleNamesEvent sink_e = new
                _DDBReportsEvents_DBRGetPropStyleNamesEvent(strTable,
                strProperty, strPropStyles);
            // Of the three values, only strPropStyles travels back to the caller.
            parent.RaiseOnDBRGetPropStyleNames(parent, sink_e);
            
            strPropStyles = sink_e.strPropStyles;
        }
        
        public virtual void DBRGetTableNames(ref string strTables) {
            
            _DDBReportsEvents_DBRGetTableNamesEvent sink_e = new
                _DDBReportsEvents_DBRGetTableNamesEvent(strTables);
            parent.RaiseOnDBRGetTableNames(parent, sink_e);
            
            // Same in/out pattern as DBRGetAskValue: raise first, then copy the field into the ref
            // parameter.
            strTables = sink_e.strTables;
        }
        
        public virtual void DBRStart(int nTable) {
            
            _DDBReportsEvents_DBRStartEvent sink_e = new
                _DDBReportsEvents_DBRStartEvent(nTable);
            parent.RaiseOnDBRStart(parent, sink_e);
        }
        
        public virtual void DBRMoveNext(int nTable) {
            
            _DDBReportsEvents_DBRMoveNextEvent sink_e = new
                _DDBReportsEvents_DBRMoveNextEvent(nTable);
            parent.RaiseOnDBRMoveNext(parent, sink_e);
        }
        
        public virtual void DBRIsEnd(int nTable, ref short bEnd) {
            
            _DDBReportsEvents_DBRIsEndEvent sink_e = new
                _DDBReportsEvents_DBRIsEndEvent(nTable, bEnd);
            // The handler answers through e.bEnd. With no handler change, bEnd keeps the value the
            // caller supplied.
            parent.RaiseOnDBRIsEnd(parent, sink_e);
            
            bEnd = sink_e.bEnd;
        }
        
        public virtual void DBRQuit() {
            
            // DBRQuit carries no data, so a plain System.EventArgs is raised instead of a
            // dedicated argument class.
            System.EventArgs sink_e = new System.EventArgs();
            parent.RaiseOnDBRQuit(parent, sink_e);
        }
        
        public virtual void DBRDeTranslateTable(ref string strTable) {
            
            _DDBReportsEvents_DBRDeTranslateTableEvent sink_e = new
                _DDBReportsEvents_DBRDeTranslateTableEvent(strTable);
            // The handler may rewrite the table name in place, and the result replaces the
            // caller's string.
            parent.RaiseOnDBRDeTranslateTable(parent, sink_e);
            
            strTable = sink_e.strTable;
        }
        
        public virtual void DBRIsEmpty(string strTable, ref bool bEmpty) {
            
            _DDBReportsEvents_DBRIsEmptyEvent sink_e = new
                _DDBReportsEvents_DBRIsEmptyEvent(strTable, bEmpty);
            parent.RaiseOnDBRIsEmpty(parent, sink_e);
            
            // Copies the handler's bool answer back. An untouched field returns the caller's
            // original flag.
            bEmpty = sink_e.bEmpty;
        }
        
        public virtual void DBRGetLayerNames(ref string strLayers) {
            
            _DDBReportsEvents_DBRGetLayerNamesEvent sink_e = new
                _DDBReportsEvents_DBRGetLayerNamesEvent(strLayers);
            parent.RaiseOnDBRGetLayerNames(parent, sink_e);
            
            strLayers = sink_e.strLayers;
        }
        
        public virtual void DBREditAskValues() {
            
            // Like DBRQuit, DBREditAskValues has no parameters and raises a bare System.EventArgs.
            System.EventArgs sink_e = new System.EventArgs();
            parent.RaiseOnDBREditAskValues(parent, sink_e);
        }
        
        public virtual void DBRBrowseProperties(int hwndParent, string strContext, ref string strProp, ref string strStyle, ref string strFunc, int nParentLeft, int nParentTop, int nParentRight, int nParentBottom) {
            
            // All nine values go into the event object, but only the three ref strings are read
            // back after the raise.
            _DDBReportsEvents_DBRBrowsePropertiesEvent sink_e = new
                _DDBReportsEvents_DBRBrowsePropertiesEvent(hwndParent,
                strContext, strProp, strStyle, strFunc,
                nParentLeft, nParentTop, nParentRight,
                nParentBottom);
            parent.RaiseOnDBRBrowseProperties(parent, sink_e);
            
            // The three copies are independent, so a handler may change any subset of strProp,
            // strStyle and strFunc, and the rest come back as they went in.
            strProp = sink_e.strProp;
            strStyle = sink_e.strStyle;
            strFunc = sink_e.strFunc;
        }
        
        public virtual void DBRUserToSystemName(string strUserName, ref string strSystemName) {
            
            _DDBReportsEvents_DBRUserToSystemNameEvent sink_e = new
                _DDBReportsEvents_DBRUserToSystemNameEvent(strUserName,
                strSystemName);
            parent.RaiseOnDBRUserToSystemName(parent, sink_e);
            
            // Returns only strSystemName; strUserName stays as the caller passed it.
            strSystemName = sink_e.strSystemName;
        }
        
        public virtual void DBRSystemToUserName(string strSystemName, ref string strUserName) {
            
            _DDBReportsEvents_DBRSystemToUserNameEvent sink_e = new
                _DDBReportsEvents_DBRSystemToUserNameEvent(strSystemName,
                strUserName);
            parent.RaiseOnDBRSystemToUserName(parent, sink_e);
            
            // Returns only strUserName, the reverse direction of DBRUserToSystemName.
            strUserName = sink_e.strUserName;
        }
        
        public virtual void DBRPrint(string strRowIds) {
            
            _DDBReportsEvents_DBRPrintEvent sink_e = new
                _DDBReportsEvents_DBRPrintEvent(strRowIds);
            // strRowIds is passed by value, so the event is one-way and nothing is copied back.
            parent.RaiseOnDBRPrint(parent, sink_e);
        }
        
        public virtual void DBRGetVseobValues(ref string strVseobValues) {
            
            _DDBReportsEvents_DBRGetVseobValuesEvent sink_e = new
                _DDBReportsEvents_DBRGetVseobValuesEvent(strVseobValues);
            parent.RaiseOnDBRGetVseobValues(parent, sink_e);
            
            // Copies the handler's reply back into the caller's strVseobValues.
            strVseobValues = sink_e.strVseobValues;
        }
    }
    
    /// <summary>
    /// Each delegate takes the sender (the AxDBReports parent, as the multicaster passes it) and
    /// the matching argument object. Handlers reply by assigning that object's fields, not through
    /// a return value.
    /// </summary>
    public delegate void
        _DDBReportsEvents_DBRBrowsePropertiesEventHandler(object sender, _DDBReportsEvents_DBRBrowsePropertiesEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRCloseTableEventHandler(object sender, _DDBReportsEvents_DBRCloseTableEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRDeTranslateTableEventHandler(object sender, _DDBReportsEvents_DBRDeTranslateTableEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetAskValueEventHandler(object sender, _DDBReportsEvents_DBRGetAskValueEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetLayerNamesEventHandler(object sender, _DDBReportsEvents_DBRGetLayerNamesEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetPropStyleNamesEventHandler(object sender, _DDBReportsEvents_DBRGetPropStyleNamesEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetPropValueEventHandler(object sender, _DDBReportsEvents_DBRGetPropValueEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetPropertyNamesEventHandler(object sender, _DDBReportsEvents_DBRGetPropertyNamesEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetTableNamesEventHandler(object sender, _DDBReportsEvents_DBRGetTableNamesEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRGetVseobValuesEventHandler(object sender, _DDBReportsEvents_DBRGetVseobValuesEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRIsEmptyEventHandler(object sender, _DDBReportsEvents_DBRIsEmptyEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRIsEndEventHandler(object sender, _DDBReportsEvents_DBRIsEndEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRMoveNextEventHandler(object sender, _DDBReportsEvents_DBRMoveNextEvent e);
    
    public delegate void
        _DDBReportsEvents_DBROpenTableEventHandler(object sender, _DDBReportsEvents_DBROpenTableEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRPrintEventHandler(object sender, _DDBReportsEvents_DBRPrintEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRSaveEventHandler(object sender, _DDBReportsEvents_DBRSaveEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRStartEventHandler(object sender, _DDBReportsEvents_DBRStartEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRSystemToUserNameEventHandler(object sender, _DDBReportsEvents_DBRSystemToUserNameEvent e);
    
    public delegate void
        _DDBReportsEvents_DBRUserToSystemNameEventHandler(object sender, _DDBReportsEvents_DBRUserToSystemNameEvent e);
}

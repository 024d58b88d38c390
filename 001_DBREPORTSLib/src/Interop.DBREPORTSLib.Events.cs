// Doplnene casti interopu DBREPORTSLib: rozhranie udalosti (_DDBReportsEvents_Event), sink helper,
// coclass rozhrania DBReports a DBReportSetPrintObject a udalosti triedy DBReportsClass.
namespace DBREPORTSLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Coclass interface of the report control: its dispatch interface together with the events of
    /// its source interface.
    /// </summary>
    [ComImport]
    [Guid("15417002-E202-4989-B743-DE39BB5961E8")]
    [CoClass(typeof(DBReportsClass))]
    public interface DBReports : _DDBReports, _DDBReportsEvents_Event
    {
    }

    /// <summary>
    /// Coclass interface of the print object helper.
    /// </summary>
    [ComImport]
    [Guid("3C4EC005-85C0-47AE-99C4-9E04BE817E1A")]
    [CoClass(typeof(DBReportSetPrintObjectClass))]
    public interface DBReportSetPrintObject : IDBReportSetPrintObject
    {
    }

    /// <summary>
    /// Events of the source interface _DDBReportsEvents, as .NET events. The provider below wires
    /// them to the engine's connection point.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DDBReportsEvents), typeof(_DDBReportsEvents_EventProvider))]
    public interface _DDBReportsEvents_Event
    {
        /// <summary>
        /// Each event here corresponds to one method of _DDBReportsEvents with the same name, and
        /// ComEventInterface routes add and remove on a COM object cast to this interface through
        /// _DDBReportsEvents_EventProvider. DBRSave hands the handler a single archive string and
        /// expects nothing back.
        /// </summary>
        event _DDBReportsEvents_DBRSaveEventHandler DBRSave;
        /// <summary>
        /// Handlers answer through the ref parameter: the string the handler leaves in strValue is
        /// what goes back to the engine when the call returns.
        /// </summary>
        event _DDBReportsEvents_DBRGetAskValueEventHandler DBRGetAskValue;
        event _DDBReportsEvents_DBRCloseTableEventHandler DBRCloseTable;
        /// <summary>
        /// DBROpenTable hands over the table name, properties, group-by, where and sort strings,
        /// and the handler reports its result through the ref int nReturnTableHandle.
        /// </summary>
        event _DDBReportsEvents_DBROpenTableEventHandler DBROpenTable;
        event _DDBReportsEvents_DBRGetPropValueEventHandler DBRGetPropValue;
        event _DDBReportsEvents_DBRGetPropertyNamesEventHandler DBRGetPropertyNames;
        event _DDBReportsEvents_DBRGetPropStyleNamesEventHandler DBRGetPropStyleNames;
        event _DDBReportsEvents_DBRGetTableNamesEventHandler DBRGetTableNames;
        event _DDBReportsEvents_DBRStartEventHandler DBRStart;
        event _DDBReportsEvents_DBRMoveNextEventHandler DBRMoveNext;
        /// <summary>
        /// DBRIsEnd reports through a ref short while DBRIsEmpty reports through a ref bool. Each
        /// width follows its own handler delegate, so the two must not be made alike.
        /// </summary>
        event _DDBReportsEvents_DBRIsEndEventHandler DBRIsEnd;
        event _DDBReportsEvents_DBRQuitEventHandler DBRQuit;
        event _DDBReportsEvents_DBRDeTranslateTableEventHandler DBRDeTranslateTable;
        event _DDBReportsEvents_DBRIsEmptyEventHandler DBRIsEmpty;
        event _DDBReportsEvents_DBRGetLayerNamesEventHandler DBRGetLayerNames;
        event _DDBReportsEvents_DBREditAskValuesEventHandler DBREditAskValues;
        /// <summary>
        /// DBRBrowseProperties passes hwndParent as an int rather than an IntPtr. Three of its
        /// strings are ref, so the handler can return a property, a style and a function in a
        /// single call.
        /// </summary>
        event _DDBReportsEvents_DBRBrowsePropertiesEventHandler DBRBrowseProperties;
        event _DDBReportsEvents_DBRUserToSystemNameEventHandler DBRUserToSystemName;
        event _DDBReportsEvents_DBRSystemToUserNameEventHandler DBRSystemToUserName;
        event _DDBReportsEvents_DBRPrintEventHandler DBRPrint;
        event _DDBReportsEvents_DBRGetVseobValuesEventHandler DBRGetVseobValues;
    }

    /// <summary>
    /// The events of the control class; ComImport members have no managed body.
    /// </summary>
    public partial class DBReportsClass
    {
        /// <summary>
        /// Extern events on a ComImport class have no managed add or remove body; subscription goes
        /// through the runtime's COM event support for the source interface named in
        /// ComSourceInterfaces on this class.
        /// </summary>
        public virtual extern event _DDBReportsEvents_DBRSaveEventHandler DBRSave;
        public virtual extern event _DDBReportsEvents_DBRGetAskValueEventHandler DBRGetAskValue;
        public virtual extern event _DDBReportsEvents_DBRCloseTableEventHandler DBRCloseTable;
        public virtual extern event _DDBReportsEvents_DBROpenTableEventHandler DBROpenTable;
        public virtual extern event _DDBReportsEvents_DBRGetPropValueEventHandler DBRGetPropValue;
        public virtual extern event _DDBReportsEvents_DBRGetPropertyNamesEventHandler DBRGetPropertyNames;
        public virtual extern event _DDBReportsEvents_DBRGetPropStyleNamesEventHandler DBRGetPropStyleNames;
        public virtual extern event _DDBReportsEvents_DBRGetTableNamesEventHandler DBRGetTableNames;
        public virtual extern event _DDBReportsEvents_DBRStartEventHandler DBRStart;
        public virtual extern event _DDBReportsEvents_DBRMoveNextEventHandler DBRMoveNext;
        public virtual extern event _DDBReportsEvents_DBRIsEndEventHandler DBRIsEnd;
        public virtual extern event _DDBReportsEvents_DBRQuitEventHandler DBRQuit;
        public virtual extern event _DDBReportsEvents_DBRDeTranslateTableEventHandler DBRDeTranslateTable;
        public virtual extern event _DDBReportsEvents_DBRIsEmptyEventHandler DBRIsEmpty;
        public virtual extern event _DDBReportsEvents_DBRGetLayerNamesEventHandler DBRGetLayerNames;
        public virtual extern event _DDBReportsEvents_DBREditAskValuesEventHandler DBREditAskValues;
        public virtual extern event _DDBReportsEvents_DBRBrowsePropertiesEventHandler DBRBrowseProperties;
        public virtual extern event _DDBReportsEvents_DBRUserToSystemNameEventHandler DBRUserToSystemName;
        public virtual extern event _DDBReportsEvents_DBRSystemToUserNameEventHandler DBRSystemToUserName;
        public virtual extern event _DDBReportsEvents_DBRPrintEventHandler DBRPrint;
        /// <summary>
        /// DBRGetVseobValues is the last of the 21 events, and the order and names match the
        /// _DDBReportsEvents_Event list above.
        /// </summary>
        public virtual extern event _DDBReportsEvents_DBRGetVseobValuesEventHandler DBRGetVseobValues;
    }

    /// <summary>
    /// One helper per subscription: it is advised on the engine's connection point and forwards
    /// the one event whose delegate is set to it; the other calls do nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DDBReportsEvents_SinkHelper : _DDBReportsEvents
    {
        /// <summary>
        /// Connection cookie for this helper; Finalize passes it to Unadvise on the connection
        /// point to disconnect the helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Public delegate fields, one per event method. Each method below checks only its own
        /// field, so a helper forwards just the events whose field is non-null.
        /// </summary>
        public _DDBReportsEvents_DBRSaveEventHandler m_DBRSaveDelegate;
        public _DDBReportsEvents_DBRGetAskValueEventHandler m_DBRGetAskValueDelegate;
        public _DDBReportsEvents_DBRCloseTableEventHandler m_DBRCloseTableDelegate;
        public _DDBReportsEvents_DBROpenTableEventHandler m_DBROpenTableDelegate;
        public _DDBReportsEvents_DBRGetPropValueEventHandler m_DBRGetPropValueDelegate;
        public _DDBReportsEvents_DBRGetPropertyNamesEventHandler m_DBRGetPropertyNamesDelegate;
        public _DDBReportsEvents_DBRGetPropStyleNamesEventHandler m_DBRGetPropStyleNamesDelegate;
        public _DDBReportsEvents_DBRGetTableNamesEventHandler m_DBRGetTableNamesDelegate;
        public _DDBReportsEvents_DBRStartEventHandler m_DBRStartDelegate;
        public _DDBReportsEvents_DBRMoveNextEventHandler m_DBRMoveNextDelegate;
        public _DDBReportsEvents_DBRIsEndEventHandler m_DBRIsEndDelegate;
        public _DDBReportsEvents_DBRQuitEventHandler m_DBRQuitDelegate;
        public _DDBReportsEvents_DBRDeTranslateTableEventHandler m_DBRDeTranslateTableDelegate;
        public _DDBReportsEvents_DBRIsEmptyEventHandler m_DBRIsEmptyDelegate;
        public _DDBReportsEvents_DBRGetLayerNamesEventHandler m_DBRGetLayerNamesDelegate;
        public _DDBReportsEvents_DBREditAskValuesEventHandler m_DBREditAskValuesDelegate;
        public _DDBReportsEvents_DBRBrowsePropertiesEventHandler m_DBRBrowsePropertiesDelegate;
        public _DDBReportsEvents_DBRUserToSystemNameEventHandler m_DBRUserToSystemNameDelegate;
        public _DDBReportsEvents_DBRSystemToUserNameEventHandler m_DBRSystemToUserNameDelegate;
        public _DDBReportsEvents_DBRPrintEventHandler m_DBRPrintDelegate;
        public _DDBReportsEvents_DBRGetVseobValuesEventHandler m_DBRGetVseobValuesDelegate;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a helper. The
        /// assignments give the same values the fields would have by default: cookie 0 and every
        /// delegate null.
        /// </summary>
        internal _DDBReportsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DBRSaveDelegate = null;
            m_DBRGetAskValueDelegate = null;
            m_DBRCloseTableDelegate = null;
            m_DBROpenTableDelegate = null;
            m_DBRGetPropValueDelegate = null;
            m_DBRGetPropertyNamesDelegate = null;
            m_DBRGetPropStyleNamesDelegate = null;
            m_DBRGetTableNamesDelegate = null;
            m_DBRStartDelegate = null;
            m_DBRMoveNextDelegate = null;
            m_DBRIsEndDelegate = null;
            m_DBRQuitDelegate = null;
            m_DBRDeTranslateTableDelegate = null;
            m_DBRIsEmptyDelegate = null;
            m_DBRGetLayerNamesDelegate = null;
            m_DBREditAskValuesDelegate = null;
            m_DBRBrowsePropertiesDelegate = null;
            m_DBRUserToSystemNameDelegate = null;
            m_DBRSystemToUserNameDelegate = null;
            m_DBRPrintDelegate = null;
            m_DBRGetVseobValuesDelegate = null;
        }

        /// <summary>
        /// When m_DBRSaveDelegate is null the call returns without doing anything, so the engine
        /// gets no error for an event nobody handles.
        /// </summary>
        public void DBRSave(string strArchive)
        {
            if (m_DBRSaveDelegate != null)
                m_DBRSaveDelegate(strArchive);
        }

        /// <summary>
        /// If no delegate is set, strValue goes back to the engine exactly as it came in. For
        /// example, a value of "x" passed in returns as "x".
        /// </summary>
        public void DBRGetAskValue(string strAsk, ref string strValue)
        {
            if (m_DBRGetAskValueDelegate != null)
                m_DBRGetAskValueDelegate(strAsk, ref strValue);
        }

        public void DBRCloseTable(int nTable)
        {
            if (m_DBRCloseTableDelegate != null)
                m_DBRCloseTableDelegate(nTable);
        }

        /// <summary>
        /// The five input strings are forwarded in the same order as received. nReturnTableHandle
        /// keeps the engine's incoming value unless a handler assigns it.
        /// </summary>
        public void DBROpenTable(string strTab, string strProperties, string strGroupBy, string strWhere, string strSort, ref int nReturnTableHandle)
        {
            if (m_DBROpenTableDelegate != null)
                m_DBROpenTableDelegate(strTab, strProperties, strGroupBy, strWhere, strSort, ref nReturnTableHandle);
        }

        /// <summary>
        /// The handler receives the table number, property and style, and writes the looked-up
        /// value into strValue.
        /// </summary>
        public void DBRGetPropValue(int nTable, string strProperty, string strStyle, ref string strValue)
        {
            if (m_DBRGetPropValueDelegate != null)
                m_DBRGetPropValueDelegate(nTable, strProperty, strStyle, ref strValue);
        }

        public void DBRGetPropertyNames(string strTable, ref string strPropertyNames)
        {
            if (m_DBRGetPropertyNamesDelegate != null)
                m_DBRGetPropertyNamesDelegate(strTable, ref strPropertyNames);
        }

        public void DBRGetPropStyleNames(string strTable, string strProperty, ref string strPropStyles)
        {
            if (m_DBRGetPropStyleNamesDelegate != null)
                m_DBRGetPropStyleNamesDelegate(strTable, strProperty, ref strPropStyles);
        }

        /// <summary>
        /// DBRGetTableNames has only a ref parameter, so the whole answer travels back through
        /// strTables.
        /// </summary>
        public void DBRGetTableNames(ref string strTables)
        {
            if (m_DBRGetTableNamesDelegate != null)
                m_DBRGetTableNamesDelegate(ref strTables);
        }

        public void DBRStart(int nTable)
        {
            if (m_DBRStartDelegate != null)
                m_DBRStartDelegate(nTable);
        }

        public void DBRMoveNext(int nTable)
        {
            if (m_DBRMoveNextDelegate != null)
                m_DBRMoveNextDelegate(nTable);
        }

        /// <summary>
        /// With no handler, bEnd stays whatever the engine passed, so the engine's own starting
        /// value decides the result.
        /// </summary>
        public void DBRIsEnd(int nTable, ref short bEnd)
        {
            if (m_DBRIsEndDelegate != null)
                m_DBRIsEndDelegate(nTable, ref bEnd);
        }

        /// <summary>
        /// DBRQuit takes no arguments and returns nothing; it only forwards the call when a
        /// delegate is set.
        /// </summary>
        public void DBRQuit()
        {
            if (m_DBRQuitDelegate != null)
                m_DBRQuitDelegate();
        }

        public void DBRDeTranslateTable(ref string strTable)
        {
            if (m_DBRDeTranslateTableDelegate != null)
                m_DBRDeTranslateTableDelegate(ref strTable);
        }

        /// <summary>
        /// bEmpty is a ref bool here, which is a different width from the ref short of DBRIsEnd,
        /// and each must match its delegate.
        /// </summary>
        public void DBRIsEmpty(string strTable, ref bool bEmpty)
        {
            if (m_DBRIsEmptyDelegate != null)
                m_DBRIsEmptyDelegate(strTable, ref bEmpty);
        }

        public void DBRGetLayerNames(ref string strLayers)
        {
            if (m_DBRGetLayerNamesDelegate != null)
                m_DBRGetLayerNamesDelegate(ref strLayers);
        }

        public void DBREditAskValues()
        {
            if (m_DBREditAskValuesDelegate != null)
                m_DBREditAskValuesDelegate();
        }

        /// <summary>
        /// All nine arguments are forwarded in their declared order. Only strProp, strStyle and
        /// strFunc can carry values back; the parent rectangle edges and hwndParent are inputs
        /// only.
        /// </summary>
        public void DBRBrowseProperties(int hwndParent, string strContext, ref string strProp, ref string strStyle, ref string strFunc, int nParentLeft, int nParentTop, int nParentRight, int nParentBottom)
        {
            if (m_DBRBrowsePropertiesDelegate != null)
                m_DBRBrowsePropertiesDelegate(hwndParent, strContext, ref strProp, ref strStyle, ref strFunc, nParentLeft, nParentTop, nParentRight, nParentBottom);
        }

        /// <summary>
        /// DBRUserToSystemName and DBRSystemToUserName mirror each other, each returning the
        /// converted name through its second, ref parameter.
        /// </summary>
        public void DBRUserToSystemName(string strUserName, ref string strSystemName)
        {
            if (m_DBRUserToSystemNameDelegate != null)
                m_DBRUserToSystemNameDelegate(strUserName, ref strSystemName);
        }

        public void DBRSystemToUserName(string strSystemName, ref string strUserName)
        {
            if (m_DBRSystemToUserNameDelegate != null)
                m_DBRSystemToUserNameDelegate(strSystemName, ref strUserName);
        }

        /// <summary>
        /// strRowIds is forwarded as one string; this helper does not split or parse it.
        /// </summary>
        public void DBRPrint(string strRowIds)
        {
            if (m_DBRPrintDelegate != null)
                m_DBRPrintDelegate(strRowIds);
        }

        public void DBRGetVseobValues(ref string strVseobValues)
        {
            if (m_DBRGetVseobValuesDelegate != null)
                m_DBRGetVseobValuesDelegate(ref strVseobValues);
        }
    }

    internal sealed partial class _DDBReportsEvents_EventProvider
    {
        /// <summary>
        /// Explicit interface implementations, reachable only through a _DDBReportsEvents_Event
        /// reference. Each add and remove passes the handler unchanged to the matching add_ or
        /// remove_ method of this class.
        /// </summary>
        event _DDBReportsEvents_DBRSaveEventHandler _DDBReportsEvents_Event.DBRSave
        {
            add { add_DBRSave(value); }
            remove { remove_DBRSave(value); }
        }

        event _DDBReportsEvents_DBRGetAskValueEventHandler _DDBReportsEvents_Event.DBRGetAskValue
        {
            add { add_DBRGetAskValue(value); }
            remove { remove_DBRGetAskValue(value); }
        }

        event _DDBReportsEvents_DBRCloseTableEventHandler _DDBReportsEvents_Event.DBRCloseTable
        {
            add { add_DBRCloseTable(value); }
            remove { remove_DBRCloseTable(value); }
        }

        event _DDBReportsEvents_DBROpenTableEventHandler _DDBReportsEvents_Event.DBROpenTable
        {
            add { add_DBROpenTable(value); }
            remove { remove_DBROpenTable(value); }
        }

        event _DDBReportsEvents_DBRGetPropValueEventHandler _DDBReportsEvents_Event.DBRGetPropValue
        {
            add { add_DBRGetPropValue(value); }
            remove { remove_DBRGetPropValue(value); }
        }

        event _DDBReportsEvents_DBRGetPropertyNamesEventHandler _DDBReportsEvents_Event.DBRGetPropertyNames
        {
            add { add_DBRGetPropertyNames(value); }
            remove { remove_DBRGetPropertyNames(value); }
        }

        event _DDBReportsEvents_DBRGetPropStyleNamesEventHandler _DDBReportsEvents_Event.DBRGetPropStyleNames
        {
            add { add_DBRGetPropStyleNames(value); }
            remove { remove_DBRGetPropStyleNames(value); }
        }

        event _DDBReportsEvents_DBRGetTableNamesEventHandler _DDBReportsEvents_Event.DBRGetTableNames
        {
            add { add_DBRGetTableNames(value); }
            remove { remove_DBRGetTableNames(value); }
        }

        event _DDBReportsEvents_DBRStartEventHandler _DDBReportsEvents_Event.DBRStart
        {
            add { add_DBRStart(value); }
            remove { remove_DBRStart(value); }
        }

        event _DDBReportsEvents_DBRMoveNextEventHandler _DDBReportsEvents_Event.DBRMoveNext
        {
            add { add_DBRMoveNext(value); }
            remove { remove_DBRMoveNext(value); }
        }

        /// <summary>
        /// The same forwarding pattern repeats for every event. A new event needs an entry here, a
        /// delegate field and a method on the sink helper, and a line in the interface.
        /// </summary>
        event _DDBReportsEvents_DBRIsEndEventHandler _DDBReportsEvents_Event.DBRIsEnd
        {
            add { add_DBRIsEnd(value); }
            remove { remove_DBRIsEnd(value); }
        }

        event _DDBReportsEvents_DBRQuitEventHandler _DDBReportsEvents_Event.DBRQuit
        {
            add { add_DBRQuit(value); }
            remove { remove_DBRQuit(value); }
        }

        event _DDBReportsEvents_DBRDeTranslateTableEventHandler _DDBReportsEvents_Event.DBRDeTranslateTable
        {
            add { add_DBRDeTranslateTable(value); }
            remove { remove_DBRDeTranslateTable(value); }
        }

        event _DDBReportsEvents_DBRIsEmptyEventHandler _DDBReportsEvents_Event.DBRIsEmpty
        {
            add { add_DBRIsEmpty(value); }
            remove { remove_DBRIsEmpty(value); }
        }

        event _DDBReportsEvents_DBRGetLayerNamesEventHandler _DDBReportsEvents_Event.DBRGetLayerNames
        {
            add { add_DBRGetLayerNames(value); }
            remove { remove_DBRGetLayerNames(value); }
        }

        event _DDBReportsEvents_DBREditAskValuesEventHandler _DDBReportsEvents_Event.DBREditAskValues
        {
            add { add_DBREditAskValues(value); }
            remove { remove_DBREditAskValues(value); }
        }

        event _DDBReportsEvents_DBRBrowsePropertiesEventHandler _DDBReportsEvents_Event.DBRBrowseProperties
        {
            add { add_DBRBrowseProperties(value); }
            remove { remove_DBRBrowseProperties(value); }
        }

        event _DDBReportsEvents_DBRUserToSystemNameEventHandler _DDBReportsEvents_Event.DBRUserToSystemName
        {
            add { add_DBRUserToSystemName(value); }
            remove { remove_DBRUserToSystemName(value); }
        }

        event _DDBReportsEvents_DBRSystemToUserNameEventHandler _DDBReportsEvents_Event.DBRSystemToUserName
        {
            add { add_DBRSystemToUserName(value); }
            remove { remove_DBRSystemToUserName(value); }
        }

        event _DDBReportsEvents_DBRPrintEventHandler _DDBReportsEvents_Event.DBRPrint
        {
            add { add_DBRPrint(value); }
            remove { remove_DBRPrint(value); }
        }

        event _DDBReportsEvents_DBRGetVseobValuesEventHandler _DDBReportsEvents_Event.DBRGetVseobValues
        {
            add { add_DBRGetVseobValues(value); }
            remove { remove_DBRGetVseobValues(value); }
        }

        /// <summary>
        /// Unadvises every helper still connected and lets the connection point go. Dispose calls
        /// it; it is an ordinary method, the runtime does not call it.
        /// </summary>
        private void Finalize()
        {
            // Enter is taken before the try, so the Exit in finally runs only once the lock on
            // this instance is actually held.
            System.Threading.Monitor.Enter(this);
            // Any exception raised inside is swallowed by the empty catch. If one Unadvise throws,
            // the helpers after it are not unadvised and both fields keep their values.
            try
            {
                // A null connection point means there is nothing to disconnect, so a second call
                // after a completed cleanup does nothing.
                if (m_ConnectionPoint != null)
                {
                    // The count is read once before the loop, and the helpers are unadvised in
                    // list order using their stored cookies.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The list holds its items untyped, so each one is cast back to the sink
                        // helper to reach its cookie.
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // A managed connection point (no COM on the machine) is not released.
                    if (Marshal.IsComObject(m_ConnectionPoint))
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Clearing both fields is what makes later calls take the null branch above
                    // and skip the cleanup.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Releases the monitor taken at the top, whether the body finished or an exception
                // was swallowed.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}

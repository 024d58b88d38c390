/*
 * Declares the .NET view of a COM report component that is reached only through IDispatch,
 * together with the callback interface it raises and one delegate for each of its callbacks. The
 * host calls members of _DDBReports, each selected by its DispId. The component calls back through
 * _DDBReportsEvents to ask the host for table names, property names and values, and for row
 * positioning. Strings cross the boundary as BSTRs. Callback answers come back through ref
 * parameters that the host's handler writes. The int table handle that DBROpenTable writes through
 * its ref parameter has the same type as the nTable argument taken by the table-scoped callbacks.
 */
namespace DBREPORTSLib {
    using System;
    using System.Runtime.InteropServices;
    

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface ID, so the Guid
    /// must not change. InterfaceIsIDispatch makes every call late-bound through IDispatch::Invoke.
    /// </summary>
    [Guid("15417002-E202-4989-B743-DE39BB5961E8")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DDBReports {
        
        /// <summary>
        /// Invoke selects a member by its DispId, not by its name or its position in this
        /// declaration. Each DispId here must match the component's own numbering, or the call
        /// reaches a different member or fails.
        /// </summary>
        [DispId(2)]
        int Open([MarshalAs(UnmanagedType.BStr)] string strArchive);
        
        [DispId(3)]
        void New();
        
        [DispId(4)]
        void ShowWizard();
        
        /// <summary>
        /// Flag arguments are declared with different widths: int here, short in SetAllowEdit,
        /// PassIDs and ShowDataButton. The declared type decides the variant type passed through
        /// Invoke, so each must stay as written.
        /// </summary>
        [DispId(5)]
        void OwnGroupSort(int bOwn);
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetReportDef();
        
        [DispId(7)]
        void SetLanguage(short Language);
        
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAskValues();
        
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBaseTable();
        
        [DispId(10)]
        void Show();
        
        /// <summary>
        /// Returns a short alongside taking one. Nothing here states what the return value means.
        /// </summary>
        [DispId(11)]
        short SetAllowEdit(short bAllowEdit);
        
        [DispId(12)]
        void ShowNavigation(int bShow);
        
        /// <summary>
        /// Takes all four edges in one call. They are read back one edge per call through the four
        /// GetSize getters that follow.
        /// </summary>
        [DispId(13)]
        void SetSize(int nLeft, int nTop, int nRight, int nBottom);
        
        [DispId(14)]
        int GetSizeLeft();
        
        [DispId(15)]
        int GetSizeTop();
        
        [DispId(16)]
        int GetSizeRight();
        
        [DispId(17)]
        int GetSizeBottom();
        
        [DispId(18)]
        void SetZoom(double fZoom);
        
        [DispId(19)]
        void SetYAxisOrientation(short bUp);
        
        [DispId(20)]
        void SetReferencePoint(int x, int y);
        
        [DispId(21)]
        void SetGridGranularity(int cx, int cy);
        
        [DispId(22)]
        void ShowGrid(int bShow);
        
        [DispId(23)]
        void SetToolBoxPosition(int x, int y);
        
        [DispId(24)]
        void ShowToolBox(int bShow);
        
        [DispId(25)]
        void SetDesignMode(int bDesign);
        
        [DispId(26)]
        void SetDefaultAlignment(short hAlign, short vAlign);
        
        /// <summary>
        /// The font settings travel as separate positional arguments, with the face name as a BSTR
        /// in last place. Their order must match the component's parameter list.
        /// </summary>
        [DispId(27)]
        void SetDefaultFont(short nHeight, short nWidth, double fOrientation, short nWeight, short bItalic, short bUnderline, short nCharSet, short nPitchAndFamily, [MarshalAs(UnmanagedType.BStr)] string strName);
        
        [DispId(28)]
        short PassIDs(short bIDs);
        
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncodeInternalName([MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DecodeInternalName([MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [DispId(31)]
        void ZoomRemoveAllValues();
        
        [DispId(32)]
        void ZoomAddValue([MarshalAs(UnmanagedType.BStr)] string strZoom);
        
        [DispId(33)]
        short ShowDataButton(short bShow);
        
        [DispId(34)]
        void SetParentChildDelimiter([MarshalAs(UnmanagedType.BStr)] string strDelimiter);
        
        /// <summary>
        /// The short arguments and the BSTR table name are passed positionally, as in the other
        /// members.
        /// </summary>
        [DispId(35)]
        void ShowCustomizedWizard(short nReportType, [MarshalAs(UnmanagedType.BStr)] string strTable, short bFinishPage);
        
        [DispId(36)]
        void SetZoomToFitPage();
        
        [DispId(37)]
        void SetAppDir([MarshalAs(UnmanagedType.BStr)] string strDir);
        
        /// <summary>
        /// -552 is the standard ActiveX DISPID_ABOUTBOX, which is why this DispId falls outside the
        /// positive run used by the other members.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersion();
        
        [DispId(39)]
        short FindString([MarshalAs(UnmanagedType.BStr)] string strText);
    }

    
    /// <summary>
    /// Declares the callback interface. The COM component invokes these members on a sink supplied
    /// by the host, again by DispId. A host handler returns its answers by assigning the ref
    /// parameters, which are marshaled back to the caller.
    /// </summary>
    [Guid("5705A003-AB22-4A34-83A9-5EFD4B2C9D48")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDBReportsEvents {
        
        [DispId(1)]
        void DBRSave([MarshalAs(UnmanagedType.BStr)] string strArchive);
        
        /// <summary>
        /// strAsk is input only, while strValue is passed by reference. The handler's assignment to
        /// strValue is what the component receives.
        /// </summary>
        [DispId(2)]
        void DBRGetAskValue([MarshalAs(UnmanagedType.BStr)] string strAsk, [MarshalAs(UnmanagedType.BStr)] ref string strValue);
        
        [DispId(3)]
        void DBRCloseTable(int nTable);
        
        /// <summary>
        /// The five BSTR arguments describe the table request. The handler reports the opened table
        /// by writing nReturnTableHandle, which is the int that the nTable parameters of the other
        /// callbacks carry.
        /// </summary>
        [DispId(4)]
        void DBROpenTable([MarshalAs(UnmanagedType.BStr)] string strTab, [MarshalAs(UnmanagedType.BStr)] string strProperties, [MarshalAs(UnmanagedType.BStr)] string strGroupBy, [MarshalAs(UnmanagedType.BStr)] string strWhere, [MarshalAs(UnmanagedType.BStr)] string strSort, ref int nReturnTableHandle);
        
        [DispId(5)]
        void DBRGetPropValue(int nTable, [MarshalAs(UnmanagedType.BStr)] string strProperty, [MarshalAs(UnmanagedType.BStr)] string strStyle, [MarshalAs(UnmanagedType.BStr)] ref string strValue);
        
        [DispId(6)]
        void DBRGetPropertyNames([MarshalAs(UnmanagedType.BStr)] string strTable, [MarshalAs(UnmanagedType.BStr)] ref string strPropertyNames);
        
        [DispId(7)]
        void DBRGetPropStyleNames([MarshalAs(UnmanagedType.BStr)] string strTable, [MarshalAs(UnmanagedType.BStr)] string strProperty, [MarshalAs(UnmanagedType.BStr)] ref string strPropStyles);
        
        [DispId(8)]
        void DBRGetTableNames([MarshalAs(UnmanagedType.BStr)] ref string strTables);
        
        [DispId(9)]
        void DBRStart(int nTable);
        
        [DispId(10)]
        void DBRMoveNext(int nTable);
        
        /// <summary>
        /// The end flag is a ref short here, while DBRIsEmpty below uses a ref bool. The two types
        /// marshal differently, so neither should be changed to match the other.
        /// </summary>
        [DispId(11)]
        void DBRIsEnd(int nTable, ref short bEnd);
        
        [DispId(12)]
        void DBRQuit();
        
        /// <summary>
        /// A single ref BSTR serves as both input and output. The handler reads the table name from
        /// it and overwrites it in place.
        /// </summary>
        [DispId(13)]
        void DBRDeTranslateTable([MarshalAs(UnmanagedType.BStr)] ref string strTable);
        
        [DispId(14)]
        void DBRIsEmpty([MarshalAs(UnmanagedType.BStr)] string strTable, ref bool bEmpty);
        
        [DispId(15)]
        void DBRGetLayerNames([MarshalAs(UnmanagedType.BStr)] ref string strLayers);
        
        [DispId(16)]
        void DBREditAskValues();
        
        /// <summary>
        /// The int hwndParent and the four parent edges are inputs. strProp, strStyle and strFunc
        /// are by-reference, so the handler can return all three in one call.
        /// </summary>
        [DispId(17)]
        void DBRBrowseProperties(int hwndParent, [MarshalAs(UnmanagedType.BStr)] string strContext, [MarshalAs(UnmanagedType.BStr)] ref string strProp, [MarshalAs(UnmanagedType.BStr)] ref string strStyle, [MarshalAs(UnmanagedType.BStr)] ref string strFunc, int nParentLeft, int nParentTop, int nParentRight, int nParentBottom);
        
        [DispId(18)]
        void DBRUserToSystemName([MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] ref string strSystemName);
        
        [DispId(19)]
        void DBRSystemToUserName([MarshalAs(UnmanagedType.BStr)] string strSystemName, [MarshalAs(UnmanagedType.BStr)] ref string strUserName);
        
        /// <summary>
        /// DispId 21 is declared before 20. This has no effect on dispatch, because callbacks are
        /// matched by DispId rather than by order.
        /// </summary>
        [DispId(21)]
        void DBRPrint([MarshalAs(UnmanagedType.BStr)] string strRowIds);
        
        [DispId(20)]
        void DBRGetVseobValues([MarshalAs(UnmanagedType.BStr)] ref string strVseobValues);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM exports. Each has the same parameter list
    /// as one _DDBReportsEvents member, with matching ref and MarshalAs markings, so a handler
    /// bound to it can be invoked for that callback and write back its ref outputs.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRBrowsePropertiesEventHandler(int hwndParent, [MarshalAs(UnmanagedType.BStr)] string strContext, [MarshalAs(UnmanagedType.BStr)] ref string strProp, [MarshalAs(UnmanagedType.BStr)] ref string strStyle, [MarshalAs(UnmanagedType.BStr)] ref string strFunc, int nParentLeft, int nParentTop, int nParentRight, int nParentBottom);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRCloseTableEventHandler(int nTable);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRDeTranslateTableEventHandler([MarshalAs(UnmanagedType.BStr)] ref string strTable);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBREditAskValuesEventHandler();
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetAskValueEventHandler([MarshalAs(UnmanagedType.BStr)] string strAsk, [MarshalAs(UnmanagedType.BStr)] ref string strValue);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetLayerNamesEventHandler([MarshalAs(UnmanagedType.BStr)] ref string strLayers);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetPropStyleNamesEventHandler([MarshalAs(UnmanagedType.BStr)] string strTable, [MarshalAs(UnmanagedType.BStr)] string strProperty, [MarshalAs(UnmanagedType.BStr)] ref string strPropStyles);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetPropValueEventHandler(int nTable, [MarshalAs(UnmanagedType.BStr)] string strProperty, [MarshalAs(UnmanagedType.BStr)] string strStyle, [MarshalAs(UnmanagedType.BStr)] ref string strValue);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetPropertyNamesEventHandler([MarshalAs(UnmanagedType.BStr)] string strTable, [MarshalAs(UnmanagedType.BStr)] ref string strPropertyNames);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetTableNamesEventHandler([MarshalAs(UnmanagedType.BStr)] ref string strTables);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRGetVseobValuesEventHandler([MarshalAs(UnmanagedType.BStr)] ref string strVseobValues);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRIsEmptyEventHandler([MarshalAs(UnmanagedType.BStr)] string strTable, ref bool bEmpty);
    
    /// <summary>
    /// Keeps the ref short of DBRIsEnd, so the handler reports the end state as a short, not a
    /// bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRIsEndEventHandler(int nTable, ref short bEnd);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRMoveNextEventHandler(int nTable);
    
    /// <summary>
    /// A handler for this delegate answers the request by assigning nReturnTableHandle.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBROpenTableEventHandler([MarshalAs(UnmanagedType.BStr)] string strTab, [MarshalAs(UnmanagedType.BStr)] string strProperties, [MarshalAs(UnmanagedType.BStr)] string strGroupBy, [MarshalAs(UnmanagedType.BStr)] string strWhere, [MarshalAs(UnmanagedType.BStr)] string strSort, ref int nReturnTableHandle);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRPrintEventHandler([MarshalAs(UnmanagedType.BStr)] string strRowIds);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRQuitEventHandler();
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRSaveEventHandler([MarshalAs(UnmanagedType.BStr)] string strArchive);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRStartEventHandler(int nTable);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRSystemToUserNameEventHandler([MarshalAs(UnmanagedType.BStr)] string strSystemName, [MarshalAs(UnmanagedType.BStr)] ref string strUserName);
    
    [ComVisible(false)]
    public delegate void _DDBReportsEvents_DBRUserToSystemNameEventHandler([MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] ref string strSystemName);
}

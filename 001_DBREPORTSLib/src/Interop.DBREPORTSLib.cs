/*
 * Bridges a COM object's outgoing event interface to .NET delegates through the standard
 * connection-point protocol. The constructor keeps the source object as an
 * IConnectionPointContainer. The first add_ call of any kind runs Init, which finds one connection
 * point by a fixed interface id and creates an empty list of sink helpers. Each add_ call advises
 * a fresh sink helper holding a single delegate and stores the returned cookie, so that a later
 * remove_ call can unadvise exactly that helper. When the last helper is removed, the connection
 * point is released and both fields go back to null, so the next add_ starts over with Init.
 */
namespace DBREPORTSLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed partial class _DDBReportsEvents_EventProvider : _DDBReportsEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The event source given to the constructor. Init asks it for the connection point each
        /// time both fields are null, so it has to stay valid for the whole life of the provider.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one entry for each add_ call that succeeded, across every event kind. Each entry
        /// is a sink helper carrying one delegate and its cookie. It is null before the first add_
        /// and again after the last helper is removed, and every remove_ method checks for that
        /// null before it searches.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A single connection point that every helper of every event kind is advised on. Null
        /// means it has not been looked up yet or has already been released, and that is the test
        /// each add_ uses to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Only add_ methods call this, while they hold the lock and only when m_ConnectionPoint is
        /// null. It both looks up the connection point and replaces the helper list with an empty
        /// one, so calling it while helpers are still advised would lose their cookies.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            // The interface id of the outgoing event interface, built from 16 raw bytes in the
            // byte layout that the Guid(byte[]) constructor reads.
            Guid g = new System.Guid(new byte[] {
                0x03, 0xa0, 0x05, 0x57, 0x22, 0xab, 0x34, 0x4a, 0x83, 0xa9, 0x5e, 0xfd, 0x4b, 0x2c, 0x9d, 0x48
            });

            // Asks the container for the connection point that matches this interface id; the
            // result comes back through the out parameter pCP.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);

            m_ConnectionPoint = (IConnectionPoint)pCP;
            // A new empty list is paired with each newly found connection point, so the two fields
            // are always either both set or both null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes handler to DBRSave by advising a dedicated sink helper on the COM source.
        /// Adding the same handler twice creates two helpers and two advises, so the handler then
        /// runs twice per event until it has been removed twice.
        /// </summary>
        public void add_DBRSave(_DDBReportsEvents_DBRSaveEventHandler handler)
        {
            // Locks on the provider instance so that concurrent add_ and remove_ calls cannot
            // interleave the lazy Init, the Advise call and the list update.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscription of any kind, and the first one after every helper has
                // been removed, finds the connection point again here.
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                // Advise gives the helper to the COM source and returns a cookie that identifies
                // this one connection. If Advise throws, nothing is added to the list, and the
                // finally block still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Unadvise only accepts this cookie, so it is stored on the helper that
                // remove_DBRSave will later find.
                sinkHelper.m_dwCookie = cookie;
                // Only the DBRSave field of this helper is set. Each remove_ method therefore
                // matches on its own delegate field alone.
                sinkHelper.m_DBRSaveDelegate = handler;
                // The helper is added only after Advise has succeeded, so entries in the list
                // match live advises one to one.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs on every path, including exceptions thrown by Init or Advise, so a failed
                // subscription never leaves the provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose DBRSave delegate equals handler, using delegate
        /// equality (same target and same method). A handler that was never added, or a call made
        /// after every helper is gone, changes nothing.
        /// </summary>
        public void remove_DBRSave(_DDBReportsEvents_DBRSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null here means either that no add_ has run yet or that the last helper was
                // removed and the connection point released, so there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read once before the loop. That works only because the loop breaks
                    // right after its single RemoveAt.
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Helpers created for other events hold null in this field, and the null
                        // test skips them before Equals is called.
                        if (sinkHelper.m_DBRSaveDelegate != null && sinkHelper.m_DBRSaveDelegate.Equals(handler))
                        {
                            // Removing the list entry and calling Unadvise with the stored cookie
                            // together undo exactly one add_DBRSave call.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count still holds the size from before the removal. Example: with 3
                            // helpers, count is 3 and 2 remain, so the method stops here and keeps
                            // the connection point. With count 1 the list is now empty and the
                            // teardown below runs.
                            if (count > 1)
                                break;

                            // No helper is left, so the provider lowers the reference count on the
                            // connection point wrapper. Both fields are then nulled, so the next
                            // add_ rebuilds them through Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same locked steps as add_DBRSave, except that the new helper's DBRGetAskValue delegate
        /// is the field that gets set. If an earlier subscription of any kind is still active, Init
        /// is skipped and the existing connection point is reused.
        /// </summary>
        public void add_DBRGetAskValue(_DDBReportsEvents_DBRGetAskValueEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                // Every helper of every event kind is advised on this same connection point, and
                // each advise gets its own cookie from the source.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetAskValueDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRGetAskValue subscription from the shared list. Helpers that belong to
        /// other events are skipped by the null test on m_DBRGetAskValueDelegate.
        /// </summary>
        public void remove_DBRGetAskValue(_DDBReportsEvents_DBRGetAskValueEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetAskValueDelegate != null && sinkHelper.m_DBRGetAskValueDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The threshold counts helpers of all kinds, not only DBRGetAskValue
                            // ones. Example: one DBRSave helper plus one DBRGetAskValue helper
                            // give count 2, so removing the second leaves the connection point
                            // open for the DBRSave handler.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a DBRCloseTable handler through its own helper and cookie, using the same
        /// locked sequence as the other add_ methods.
        /// </summary>
        public void add_DBRCloseTable(_DDBReportsEvents_DBRCloseTableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null m_ConnectionPoint also means m_aEventSinkHelpers is null, because Init
                // sets both and the last removal clears both. The Add call below depends on that.
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRCloseTableDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRCloseTable handler. If the same handler was added twice, one call removes
        /// only the helper added first, because the search stops at the first match in list order.
        /// </summary>
        public void remove_DBRCloseTable(_DDBReportsEvents_DBRCloseTableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRCloseTableDelegate != null && sinkHelper.m_DBRCloseTableDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // Reached only when this removal emptied the list, so no handler of
                            // any event kind is still subscribed.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a DBROpenTable handler. Example: subscribing to DBROpenTable and then DBRCloseTable
        /// leaves two list entries with two separate cookies on the one connection point.
        /// </summary>
        public void add_DBROpenTable(_DDBReportsEvents_DBROpenTableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                // The cookie comes back through the out parameter, and its initial 0 is
                // overwritten when the call succeeds.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBROpenTableDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises one DBROpenTable helper. It takes the same lock as every add_, so the list
        /// cannot change between the search and RemoveAt.
        /// </summary>
        public void remove_DBROpenTable(_DDBReportsEvents_DBROpenTableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBROpenTableDelegate != null && sinkHelper.m_DBROpenTableDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Other helpers are still registered, so the method leaves without
                            // releasing the connection point.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a DBRGetPropValue handler. A null handler is still advised and stored, but no
        /// remove_DBRGetPropValue call can match it, because removal skips null delegate fields.
        /// </summary>
        public void add_DBRGetPropValue(_DDBReportsEvents_DBRGetPropValueEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetPropValueDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches the shared list for the helper holding this DBRGetPropValue delegate. Passing
        /// null matches nothing.
        /// </summary>
        public void remove_DBRGetPropValue(_DDBReportsEvents_DBRGetPropValueEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetPropValueDelegate != null && sinkHelper.m_DBRGetPropValueDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // Lowers the reference count on the runtime callable wrapper of the
                            // connection point. The field is nulled right after, so the wrapper is
                            // not used again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to DBRGetPropertyNames. Like every add_ method it may run Init, so the
        /// container given to the constructor must offer a connection point for the event interface
        /// id.
        /// </summary>
        public void add_DBRGetPropertyNames(_DDBReportsEvents_DBRGetPropertyNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetPropertyNamesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one DBRGetPropertyNames handler while holding the provider lock.
        /// </summary>
        public void remove_DBRGetPropertyNames(_DDBReportsEvents_DBRGetPropertyNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetPropertyNamesDelegate != null && sinkHelper.m_DBRGetPropertyNamesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: if the DBRGetPropertyNames helper is the only entry, count
                            // is 1, so execution falls through and releases the connection point.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to DBRGetPropStyleNames. Each successful call adds exactly one entry to
        /// m_aEventSinkHelpers.
        /// </summary>
        public void add_DBRGetPropStyleNames(_DDBReportsEvents_DBRGetPropStyleNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetPropStyleNamesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one DBRGetPropStyleNames helper per call.
        /// </summary>
        public void remove_DBRGetPropStyleNames(_DDBReportsEvents_DBRGetPropStyleNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetPropStyleNamesDelegate != null && sinkHelper.m_DBRGetPropStyleNamesDelegate.Equals(handler))
                        {
                            // RemoveAt shifts later entries down one index. The loop ends right
                            // after this match, so no shifted index is ever read.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRGetTableNames handler by way of its own helper. The lock and the lazy
        /// Init behave as they do in add_DBRSave.
        /// </summary>
        public void add_DBRGetTableNames(_DDBReportsEvents_DBRGetTableNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetTableNamesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first helper whose DBRGetTableNames delegate equals handler and undoes its
        /// subscription.
        /// </summary>
        public void remove_DBRGetTableNames(_DDBReportsEvents_DBRGetTableNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetTableNamesDelegate != null && sinkHelper.m_DBRGetTableNamesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie stops the source from calling only
                            // this helper. All other advised helpers keep receiving events.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRStart handler. The new helper goes to the end of the list, so of several
        /// equal handlers the one added earliest is removed first.
        /// </summary>
        public void add_DBRStart(_DDBReportsEvents_DBRStartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRStartDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRStart handler. When the list is null it returns at once without touching
        /// the connection point.
        /// </summary>
        public void remove_DBRStart(_DDBReportsEvents_DBRStartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRStartDelegate != null && sinkHelper.m_DBRStartDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Taken when at least one other helper of any event kind remains after
                            // this removal.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRMoveNext handler with a new sink helper and its own cookie.
        /// </summary>
        public void add_DBRMoveNext(_DDBReportsEvents_DBRMoveNextEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRMoveNextDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRMoveNext handler. The loop only reaches a second index if the first entry
        /// has a null or different DBRMoveNext delegate.
        /// </summary>
        public void remove_DBRMoveNext(_DDBReportsEvents_DBRMoveNextEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRMoveNextDelegate != null && sinkHelper.m_DBRMoveNextDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // Released only on the count-1 path, which means this DBRMoveNext
                            // helper was the last entry of any kind.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRIsEnd handler. Only this helper's DBRIsEnd field is filled.
        /// </summary>
        public void add_DBRIsEnd(_DDBReportsEvents_DBRIsEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRIsEndDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRIsEnd handler by delegate equality. Calling it again after the last
        /// removal finds the list null and does nothing.
        /// </summary>
        public void remove_DBRIsEnd(_DDBReportsEvents_DBRIsEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Equals compares target and method, so a new delegate built over the same
                        // instance method and object still matches the stored one.
                        if (sinkHelper.m_DBRIsEndDelegate != null && sinkHelper.m_DBRIsEndDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRQuit handler. If this is the first subscription since the last full
        /// teardown, Init first fetches a fresh connection point from the container.
        /// </summary>
        public void add_DBRQuit(_DDBReportsEvents_DBRQuitEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRQuitDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRQuit handler. The whole search and teardown run inside the lock, so a
        /// concurrent add_ waits until the fields are consistent.
        /// </summary>
        public void remove_DBRQuit(_DDBReportsEvents_DBRQuitEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRQuitDelegate != null && sinkHelper.m_DBRQuitDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // After this call and the nulling below, m_ConnectionPoint can only be
                            // restored by Init, which runs on the next add_ of any event.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRDeTranslateTable handler through a new helper advised on the shared
        /// connection point.
        /// </summary>
        public void add_DBRDeTranslateTable(_DDBReportsEvents_DBRDeTranslateTableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRDeTranslateTableDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRDeTranslateTable handler. Helpers for other events are passed over by the
        /// null check.
        /// </summary>
        public void remove_DBRDeTranslateTable(_DDBReportsEvents_DBRDeTranslateTableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRDeTranslateTableDelegate != null && sinkHelper.m_DBRDeTranslateTableDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: DBRDeTranslateTable and DBRQuit helpers registered gives
                            // count 2; removing the DBRDeTranslateTable one stops here with 1
                            // entry left.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRIsEmpty handler. The list entry is added only after Advise has returned
        /// a cookie.
        /// </summary>
        public void add_DBRIsEmpty(_DDBReportsEvents_DBRIsEmptyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRIsEmptyDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRIsEmpty handler. If no helper holds an equal DBRIsEmpty delegate, the
        /// loop runs to count and exits with nothing changed.
        /// </summary>
        public void remove_DBRIsEmpty(_DDBReportsEvents_DBRIsEmptyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRIsEmptyDelegate != null && sinkHelper.m_DBRIsEmptyDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise runs after the entry has already left the list. If Unadvise
                            // throws, the entry stays removed and the finally block releases the
                            // lock.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRGetLayerNames handler by way of a dedicated sink helper.
        /// </summary>
        public void add_DBRGetLayerNames(_DDBReportsEvents_DBRGetLayerNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetLayerNamesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRGetLayerNames handler, the first equal one in list order.
        /// </summary>
        public void remove_DBRGetLayerNames(_DDBReportsEvents_DBRGetLayerNamesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetLayerNamesDelegate != null && sinkHelper.m_DBRGetLayerNamesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // This teardown also resets m_aEventSinkHelpers, so later remove_
                            // calls of every kind take the early null exit until the next add_.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBREditAskValues handler, with its own cookie kept on the helper.
        /// </summary>
        public void add_DBREditAskValues(_DDBReportsEvents_DBREditAskValuesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBREditAskValuesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBREditAskValues handler from the shared helper list.
        /// </summary>
        public void remove_DBREditAskValues(_DDBReportsEvents_DBREditAskValuesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBREditAskValuesDelegate != null && sinkHelper.m_DBREditAskValuesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so count > 1 means at least one
                            // helper is still advised.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRBrowseProperties handler. The helper is advised on the same connection
        /// point that serves every other event kind.
        /// </summary>
        public void add_DBRBrowseProperties(_DDBReportsEvents_DBRBrowsePropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRBrowsePropertiesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRBrowseProperties handler. A handler added twice needs two calls.
        /// </summary>
        public void remove_DBRBrowseProperties(_DDBReportsEvents_DBRBrowsePropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRBrowsePropertiesDelegate != null && sinkHelper.m_DBRBrowsePropertiesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // Releases the connection point wrapper only after its last cookie has
                            // been unadvised.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRUserToSystemName handler through a new sink helper.
        /// </summary>
        public void add_DBRUserToSystemName(_DDBReportsEvents_DBRUserToSystemNameEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRUserToSystemNameDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRUserToSystemName handler. It matches on m_DBRUserToSystemNameDelegate
        /// only, so an equal delegate registered for DBRSystemToUserName is never taken out here.
        /// </summary>
        public void remove_DBRUserToSystemName(_DDBReportsEvents_DBRUserToSystemNameEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRUserToSystemNameDelegate != null && sinkHelper.m_DBRUserToSystemNameDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Leaves the connection point in place while any other subscription
                            // remains.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRSystemToUserName handler. This event has its own delegate field,
        /// separate from DBRUserToSystemName.
        /// </summary>
        public void add_DBRSystemToUserName(_DDBReportsEvents_DBRSystemToUserNameEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRSystemToUserNameDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRSystemToUserName handler using delegate equality on its own field.
        /// </summary>
        public void remove_DBRSystemToUserName(_DDBReportsEvents_DBRSystemToUserNameEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRSystemToUserNameDelegate != null && sinkHelper.m_DBRSystemToUserNameDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // The last helper is gone, so the connection point reference is
                            // dropped and both fields are cleared together.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRPrint handler with the same locked advise-then-record steps.
        /// </summary>
        public void add_DBRPrint(_DDBReportsEvents_DBRPrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRPrintDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRPrint handler. With an empty or null list nothing happens.
        /// </summary>
        public void remove_DBRPrint(_DDBReportsEvents_DBRPrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRPrintDelegate != null && sinkHelper.m_DBRPrintDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: three DBRPrint helpers with the same handler give count 3.
                            // One call removes the first of them and stops here, leaving two still
                            // advised.
                            if (count > 1)
                                break;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DBRGetVseobValues handler, following the same lazy-Init, Advise,
        /// store-cookie, add-to-list order as every other add_.
        /// </summary>
        public void add_DBRGetVseobValues(_DDBReportsEvents_DBRGetVseobValuesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DDBReportsEvents_SinkHelper sinkHelper = new _DDBReportsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DBRGetVseobValuesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DBRGetVseobValues handler, the first equal one in list order.
        /// </summary>
        public void remove_DBRGetVseobValues(_DDBReportsEvents_DBRGetVseobValuesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 count = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < count; i++)
                    {
                        _DDBReportsEvents_SinkHelper sinkHelper = (_DDBReportsEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (sinkHelper.m_DBRGetVseobValuesDelegate != null && sinkHelper.m_DBRGetVseobValuesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;

                            // Reached when this removal emptied the list, so the connection point
                            // is released and the next add_ of any kind runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Makes no COM call. Looking up the connection point waits until the first add_.
        /// </summary>
        public _DDBReportsEvents_EventProvider(Object container)
        {
            // The cast fails right away with InvalidCastException if the object does not implement
            // IConnectionPointContainer, so a wrong source shows up at construction and not on
            // first subscription.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Cleanup entry point for callers that want the provider released at a known time.
        /// </summary>
        public void Dispose()
        {
            // Calls Finalize directly, then GC.SuppressFinalize, so the garbage collector does not
            // run finalization a second time for this object.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}

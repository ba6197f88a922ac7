/*
 * Bridges a COM connection point to a .NET event. The constructor stores the parent object as an
 * IConnectionPointContainer, and the first OnNotify subscription finds the connection point for
 * the _IBFWebBrowserIECtrlEvents interface. Each added handler gets its own sink helper, advised
 * on that point, with the returned cookie kept for later unadvising. Removing the last sink
 * releases the connection point and resets the state, so a later add initializes again. Locking on
 * the provider instance serializes access to the shared list and connection point.
 */
namespace npBFWebBrowserPluginLib
{
    #region _IBFWebBrowserIECtrlEvents_EventProvider
    internal sealed partial class _IBFWebBrowserIECtrlEvents_EventProvider :
    _IBFWebBrowserIECtrlEvents_Event
        , System.IDisposable

    {

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint
        m_ConnectionPoint;


        private void Init()
        {
            // The event interface's GUID selects which connection point the container returns.
            System.Guid tmp_guid = typeof(_IBFWebBrowserIECtrlEvents).GUID;

            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out m_ConnectionPoint);

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public event _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler OnNotify
        {
            add
            {
                lock (this)
                {
                    // A null connection point means either no handler was ever added or the last
                    // one was removed.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IBFWebBrowserIECtrlEvents_SinkHelper tmp_sinkObject =
                    new _IBFWebBrowserIECtrlEvents_SinkHelper();
                    int cookie = 0;
                    // The cookie identifies this sink's subscription and is what Unadvise needs
                    // later.
                    m_ConnectionPoint.Advise(tmp_sinkObject, out cookie);
                    tmp_sinkObject.m_dwCookie = cookie;
                    tmp_sinkObject.m_OnNotifyDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_sinkObject);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int len = m_aEventSinkHelpers.Count;
                        // Only the first sink whose delegate equals the given one is removed; the
                        // break stops the loop right after RemoveAt, so the shifted indices are
                        // never visited.
                        for (int i = 0; i < len; i++)
                        {
                            _IBFWebBrowserIECtrlEvents_SinkHelper tmp_sinkObject =
                            (_IBFWebBrowserIECtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (tmp_sinkObject.m_OnNotifyDelegate != null &&
                            tmp_sinkObject.m_OnNotifyDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_sinkObject.m_dwCookie);
                                // len is the count taken before removal, so 1 means the list is
                                // now empty.
                                if (len == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        public _IBFWebBrowserIECtrlEvents_EventProvider(object objParent)
        {
            // The cast throws InvalidCastException if objParent does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer =
                (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objParent;
        }

        public void Dispose()
        {
            Finalize();
            // The finalizer has already been invoked explicitly above, so the garbage collector is
            // told not to run it again.
            System.GC.SuppressFinalize(this);
        }


    }
    #endregion
}

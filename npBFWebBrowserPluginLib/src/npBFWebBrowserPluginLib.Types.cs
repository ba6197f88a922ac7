namespace npBFWebBrowserPluginLib
{
    #region _IBFWebBrowserIECtrlEvents
    /// <summary>
    /// The control's outgoing events; _IBFWebBrowserIECtrlEvents_EventProvider.Init looks up their
    /// connection point by this IID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("A6C2CDE0-4936-4FC5-B01D-6F04CFDA6C83")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBFWebBrowserIECtrlEvents
    {
        [System.Runtime.InteropServices.DispId(1)]
        void OnNotify(string module_name, string identifier, string method_name, object arg);
    }
    #endregion

    #region IBFWebBrowserIECtrl
    /// <summary>
    /// The control's own interface. Its IID is in none of the files; this one is new.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("62BD84D5-6819-49F8-B435-DB1088599BA0")]
    public interface IBFWebBrowserIECtrl
    {
        object Call(string module_name, string identifier, string method_name, object args);

        bool RegObserver(string module_name, string identifier);

        bool UnregObserver(string module_name, string identifier);
    }
    #endregion

    #region _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler
    public delegate void _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler(string module_name, string identifier, string method_name, object arg);
    #endregion

    #region _IBFWebBrowserIECtrlEvents_Event
    /// <summary>
    /// The runtime hands a COM object's subscriptions to these events to the provider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IBFWebBrowserIECtrlEvents), typeof(_IBFWebBrowserIECtrlEvents_EventProvider))]
    public interface _IBFWebBrowserIECtrlEvents_Event
    {
        event _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler OnNotify;
    }
    #endregion

    #region _IBFWebBrowserIECtrlEvents_SinkHelper
    /// <summary>
    /// One sink per handler, advised by the provider under its own cookie.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class _IBFWebBrowserIECtrlEvents_SinkHelper : _IBFWebBrowserIECtrlEvents
    {
        public int m_dwCookie;

        public _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler m_OnNotifyDelegate;

        public void OnNotify(string module_name, string identifier, string method_name, object arg)
        {
            if (m_OnNotifyDelegate != null)
            {
                m_OnNotifyDelegate(module_name, identifier, method_name, arg);
            }
        }
    }
    #endregion

    #region _IBFWebBrowserIECtrlEvents_EventProvider
    internal sealed partial class _IBFWebBrowserIECtrlEvents_EventProvider
    {
        /// <summary>
        /// The cleanup that Dispose runs: every sink is unadvised and the connection point released,
        /// as the last remove does. A step that throws does not stop the others.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_IBFWebBrowserIECtrlEvents_SinkHelper tmp_sinkObject in m_aEventSinkHelpers)
                    {
                        try
                        {
                            m_ConnectionPoint.Unadvise(tmp_sinkObject.m_dwCookie);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    try
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    catch (System.Exception)
                    {
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
    #endregion
}

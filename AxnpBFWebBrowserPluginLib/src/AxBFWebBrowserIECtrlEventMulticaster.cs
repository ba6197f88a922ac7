/*
 * Receives COM OnNotify callbacks and forwards each one, with its four arguments packed into an
 * event object, to the owning wrapper control for raising as a managed event.
 */
using System.Runtime.InteropServices;

namespace AxnpBFWebBrowserPluginLib
{
    [ClassInterface(ClassInterfaceType.None)]
    public class AxBFWebBrowserIECtrlEventMulticaster : npBFWebBrowserPluginLib._IBFWebBrowserIECtrlEvents
    {
        private AxBFWebBrowserIECtrl parent;

        public AxBFWebBrowserIECtrlEventMulticaster(AxBFWebBrowserIECtrl parent)
        {
            this.parent = parent;
        }
        public virtual void OnNotify(string module_name, string identifier, string method_name, object arg)
        {
            _IBFWebBrowserIECtrlEvents_OnNotifyEvent e = new _IBFWebBrowserIECtrlEvents_OnNotifyEvent(module_name, identifier, method_name, arg);
            // The wrapper passes itself as the sender.
            parent.RaiseOnOnNotify(parent, e);
        }
    }
}

/*
 * Wraps an ActiveX control, identified by its class id, as a Windows Forms control through AxHost.
 * AxHost calls AttachInterfaces to fetch the control's interface into ocx, then CreateSink and
 * DetachSink to connect and disconnect an event sink. Call, RegObserver and UnregObserver pass
 * their arguments unchanged to ocx and refuse to run before it is set. Notifications reach
 * OnNotify subscribers through RaiseOnOnNotify, each carrying a module name, identifier, method
 * name and one argument.
 */
namespace AxnpBFWebBrowserPluginLib {
    using System.ComponentModel;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Windows.Forms;
    
    /// <summary>
    /// AxBFWebBrowserIECtrl
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("OnNotify")]
    [AxHost.ClsidAttribute("{9472d593-4e60-48ee-bd33-54ba1241d28a}")]
    public class AxBFWebBrowserIECtrl : AxHost {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds; each forwarding method checks it first.
        /// </summary>
        private npBFWebBrowserPluginLib.IBFWebBrowserIECtrl ocx;
        
        private AxBFWebBrowserIECtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Holds the event connection made in CreateSink; DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The class id passed to AxHost matches the ClsidAttribute on the class.
        /// </summary>
        public AxBFWebBrowserIECtrl() : 
                base("9472d593-4e60-48ee-bd33-54ba1241d28a") {
        }
        
        public event _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler OnNotify;
        
        public virtual object Call(string module_name, string identifier, string method_name, object args) {
            // Calling before the control's interface exists throws instead of dereferencing null.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Call", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Call(module_name, identifier, method_name, args);
        }
        
        public virtual bool RegObserver(string module_name, string identifier) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RegObserver", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RegObserver(module_name, identifier);
        }
        
        public virtual bool UnregObserver(string module_name, string identifier) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("UnregObserver", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.UnregObserver(module_name, identifier);
        }
        
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxBFWebBrowserIECtrlEventMulticaster(this);
                // Registers the multicaster as sink for the events interface; on failure the
                // exception is dropped and cookie stays null, so no events arrive.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(npBFWebBrowserPluginLib._IBFWebBrowserIECtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is null here and the resulting exception is caught
                // below.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // A failed cast leaves ocx null, so later method calls raise
                // InvalidActiveXStateException.
                this.ocx = ((npBFWebBrowserPluginLib.IBFWebBrowserIECtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Passes a notification on to OnNotify subscribers; with none attached it does nothing.
        /// </summary>
        internal void RaiseOnOnNotify(object sender, _IBFWebBrowserIECtrlEvents_OnNotifyEvent e) {
            if ((this.OnNotify != null)) {
                this.OnNotify(sender, e);
            }
        }
    }
    /// <summary>
    /// _IBFWebBrowserIECtrlEvents
    /// </summary>
    public delegate void _IBFWebBrowserIECtrlEvents_OnNotifyEventHandler(object sender, _IBFWebBrowserIECtrlEvents_OnNotifyEvent e);
    /// <summary>
    /// _IBFWebBrowserIECtrlEvents
    /// </summary>
    public class _IBFWebBrowserIECtrlEvents_OnNotifyEvent {
        
        public string module_name;
        
        public string identifier;
        
        public string method_name;
        
        public object arg;
        
        /// <summary>
        /// Stores the four values as given, without checks.
        /// </summary>
        public _IBFWebBrowserIECtrlEvents_OnNotifyEvent(string module_name, string identifier, string method_name, object arg) {
            this.module_name = module_name;
            this.identifier = identifier;
            this.method_name = method_name;
            this.arg = arg;
        }
    }
}

// The container's part that AxHost does on Windows and Mono's AxHost does not: it hands the
// stand-in to the control and connects the control's and the interop's event sinks to it.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AxnpBFWebBrowserPluginLib;
using npBFWebBrowserPluginLib;

public static class Container
{
    /// <summary>
    /// What AttachInterfaces and CreateSink do: ocx is set, and a multicaster advised.
    /// </summary>
    public static void Attach(AxBFWebBrowserIECtrl control, BFWebBrowserIECtrlStandIn ocx)
    {
        typeof(AxBFWebBrowserIECtrl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, ocx);
        Guid iid = typeof(_IBFWebBrowserIECtrlEvents).GUID;
        IConnectionPoint point;
        ocx.FindConnectionPoint(ref iid, out point);
        int cookie;
        point.Advise(new AxBFWebBrowserIECtrlEventMulticaster(control), out cookie);
    }

    /// <summary>
    /// What the runtime does for a COM object cast to the event interface: it makes the provider
    /// that the interface's ComEventInterface attribute names.
    /// </summary>
    public static _IBFWebBrowserIECtrlEvents_Event Events(BFWebBrowserIECtrlStandIn ocx)
    {
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IBFWebBrowserIECtrlEvents_Event), typeof(ComEventInterfaceAttribute));
        return (_IBFWebBrowserIECtrlEvents_Event)Activator.CreateInstance(attribute.EventProvider, ocx);
    }
}

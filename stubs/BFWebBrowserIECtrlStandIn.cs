// A stand-in for the plug-in's ActiveX control (CLSID 9472d593-4e60-48ee-bd33-54ba1241d28a), a
// native Windows control that is not here. It does only what the project's code calls of it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using npBFWebBrowserPluginLib;

public class BFWebBrowserIECtrlStandIn : IBFWebBrowserIECtrl, IConnectionPointContainer, IConnectionPoint
{
    private readonly HashSet<Tuple<string, string>> observed = new HashSet<Tuple<string, string>>();

    private readonly Dictionary<int, _IBFWebBrowserIECtrlEvents> sinks = new Dictionary<int, _IBFWebBrowserIECtrlEvents>();

    private int lastCookie;

    public bool RegObserver(string module_name, string identifier)
    {
        return observed.Add(Tuple.Create(module_name, identifier));
    }

    public bool UnregObserver(string module_name, string identifier)
    {
        return observed.Remove(Tuple.Create(module_name, identifier));
    }

    /// <summary>
    /// Notifies every advised sink where the pair is observed, and answers with args.
    /// </summary>
    public object Call(string module_name, string identifier, string method_name, object args)
    {
        if (observed.Contains(Tuple.Create(module_name, identifier)))
        {
            foreach (_IBFWebBrowserIECtrlEvents sink in sinks.Values)
            {
                sink.OnNotify(module_name, identifier, method_name, args);
            }
        }
        return args;
    }

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        if (riid != typeof(_IBFWebBrowserIECtrlEvents).GUID)
        {
            throw new COMException("CONNECT_E_NOCONNECTION", unchecked((int)0x80040200));
        }
        ppCP = this;
    }

    public void Advise(object pUnkSink, out int pdwCookie)
    {
        pdwCookie = ++lastCookie;
        sinks.Add(pdwCookie, (_IBFWebBrowserIECtrlEvents)pUnkSink);
    }

    public void Unadvise(int dwCookie)
    {
        sinks.Remove(dwCookie);
    }

    /// <summary>
    /// This stub throws NotSupportedException from all four enumeration and lookup methods, whereas
    /// a COM connection point and its container return an enumerator, the interface IID or the
    /// container.
    /// </summary>
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
    {
        throw new NotSupportedException();
    }

    public void GetConnectionInterface(out Guid pIID)
    {
        throw new NotSupportedException();
    }

    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
    {
        throw new NotSupportedException();
    }

    public void EnumConnections(out IEnumConnections ppEnum)
    {
        throw new NotSupportedException();
    }
}

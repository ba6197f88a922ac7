// Observes a module of the plug-in through AxBFWebBrowserIECtrl, on the stand-in in stubs/.
using System;
using AxnpBFWebBrowserPluginLib;

public static class Program
{
    public static int Main(string[] args)
    {
        // Exactly four arguments are needed (module, identifier, method and the argument passed to
        // Call); any other count prints the usage line and exits with code 2.
        if (args.Length != 4)
        {
            Console.Error.WriteLine("usage: Example.exe module identifier method arg");
            return 2;
        }
        var control = new AxBFWebBrowserIECtrl();
        Container.Attach(control, new BFWebBrowserIECtrlStandIn());
        control.OnNotify += (sender, e) => Console.WriteLine("OnNotify from {0}: {1} {2} {3} {4}", sender.GetType().Name, e.module_name, e.identifier, e.method_name, e.arg);
        Console.WriteLine("RegObserver: {0}", control.RegObserver(args[0], args[1]));
        Console.WriteLine("Call: {0}", control.Call(args[0], args[1], args[2], args[3]));
        Console.WriteLine("UnregObserver: {0}", control.UnregObserver(args[0], args[1]));
        Console.WriteLine("Call after UnregObserver: {0}", control.Call(args[0], args[1], args[2], args[3]));
        return 0;
    }
}

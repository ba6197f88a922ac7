using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxnpBFWebBrowserPluginLib;
using Xunit;

public class AxBFWebBrowserIECtrlTests
{
    [Fact]
    public void MulticasterRaisesTheControlsOnNotifyWithTheControlAsSender()
    {
        var control = new AxBFWebBrowserIECtrl();
        var multicaster = new AxBFWebBrowserIECtrlEventMulticaster(control);
        multicaster.OnNotify("m", "i", "x", 1);
        var seen = new List<object>();
        control.OnNotify += (sender, e) => seen.AddRange(new[] { sender, e.module_name, e.identifier, e.method_name, e.arg });
        multicaster.OnNotify("module", "id", "method", 42);
        Assert.Equal(new object[] { control, "module", "id", "method", 42 }, seen);
    }

    [Fact]
    public void MethodsThrowBeforeTheControlIsLive()
    {
        var control = new AxBFWebBrowserIECtrl();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Call("m", "i", "x", null));
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.RegObserver("m", "i"));
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.UnregObserver("m", "i"));
    }
}

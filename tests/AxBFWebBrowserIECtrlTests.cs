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
        // No handler is subscribed yet, so this call must not throw and must record nothing.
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

public class AttachedControlTests
{
    private readonly AxBFWebBrowserIECtrl control = new AxBFWebBrowserIECtrl();

    private readonly BFWebBrowserIECtrlStandIn ocx = new BFWebBrowserIECtrlStandIn();

    public AttachedControlTests()
    {
        Container.Attach(control, ocx);
    }

    [Fact]
    public void CallReturnsThePluginsAnswer()
    {
        Assert.Equal("about:blank", control.Call("shell", "tab", "navigate", "about:blank"));
    }

    [Fact]
    public void ObservingAModuleRaisesOnNotifyUntilUnregistered()
    {
        var seen = new List<object>();
        control.OnNotify += (sender, e) => seen.AddRange(new[] { sender, e.module_name, e.identifier, e.method_name, e.arg });
        Assert.True(control.RegObserver("shell", "tab"));
        Assert.False(control.RegObserver("shell", "tab"));
        control.Call("shell", "tab", "navigate", 7);
        Assert.Equal(new object[] { control, "shell", "tab", "navigate", 7 }, seen);
        Assert.True(control.UnregObserver("shell", "tab"));
        Assert.False(control.UnregObserver("shell", "tab"));
        control.Call("shell", "tab", "navigate", 8);
        // The count stays at 5: the call with 8 came after the pair was unregistered, so nothing
        // was added.
        Assert.Equal(5, seen.Count);
    }

    [Fact]
    public void InteropEventsReachEachSubscribedHandler()
    {
        var seen = new List<string>();
        npBFWebBrowserPluginLib._IBFWebBrowserIECtrlEvents_OnNotifyEventHandler kept = (m, i, x, a) => seen.Add("kept"),
            first = (m, i, x, a) => seen.Add("first " + a), second = (m, i, x, a) => seen.Add("second");
        var events = Container.Events(ocx);
        // The test expects that removing a handler that was never added leaves the later
        // subscriptions working.
        events.OnNotify -= first;
        events.OnNotify += kept;
        events.OnNotify += first;
        events.OnNotify += second;
        ocx.RegObserver("shell", "tab");
        ocx.Call("shell", "tab", "navigate", 1);
        Assert.Equal(new[] { "kept", "first 1", "second" }, seen);
        events.OnNotify -= second;
        events.OnNotify += first;
        // Adding first again and removing it once must take off only one of its two subscriptions,
        // so "first 2" is still expected.
        events.OnNotify -= first;
        seen.Clear();
        ocx.Call("shell", "tab", "navigate", 2);
        Assert.Equal(new[] { "kept", "first 2" }, seen);
        ((IDisposable)events).Dispose();
        seen.Clear();
        ocx.Call("shell", "tab", "navigate", 3);
        Assert.Empty(seen);
    }
}

using System.Collections.Generic;
using GlobalFunction;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    [Fact]
    public void NotifierDispatchesToRegisteredHandlersUntilRemoved()
    {
        var notifier = new Notifier();
        var got = new List<string>();
        Notifier.Eventhandler first = null;
        // Removes itself while "E" is being dispatched. "second" must still be called on that same
        // dispatch.
        first = (ref EventArguments ea) => { got.Add("first:" + ea.param); notifier.Remove("E", first); };
        Notifier.Eventhandler second = (ref EventArguments ea) => got.Add("second:" + (ea.param is IntValue v ? (int)v : ea.param));
        notifier.Regist("E", first);
        notifier.Regist("E", second);
        // The duplicate registration must not make "second" run twice per dispatch.
        notifier.Regist("E", second);

        notifier.DispatchCmd("E", 1);
        // DispatchCmdInt wraps the int in an IntValue, so "second" casts it to show 2.
        notifier.DispatchCmdInt("E", 2);
        notifier.DispatchCmd("Other", 3);
        notifier.Remove("E", second);
        notifier.DispatchCmd("E", 4);

        // "first" removed itself during the first dispatch without stopping "second"; a second
        // registration of the same handler is not a second listener.
        Assert.Equal(new[] { "first:1", "second:1", "second:2" }, got);
    }

    [Fact]
    public void GTimerRunsTimeoutsRepeatsPausesAndUpdateHandlers()
    {
        int once = 0, repeated = 0, deleted = 0, ticks = 0;
        GTimer.SetTimeout(t => once++, 1f);
        var repeat = GTimer.InvokeRepeating(t => repeated++, 0.5f, 3);
        var gone = GTimer.SetTimeout(t => deleted++, 0.5f);
        GTimer.DelTimeout(gone);
        System.Func<float, bool> handler = dt => ++ticks >= 2;
        GTimer.AddUpdateHandler(handler);

        // At 0.6 s the 0.5 s repeat has fired once and the 1 s timeout not yet. The deleted
        // timeout never fires.
        GTimer.Update(0.6f);
        Assert.Equal(0, once);
        Assert.Equal(1, repeated);
        repeat.pause = true;
        // Total 1.2 s: the timeout fires. The paused repeat stays at 1.
        GTimer.Update(0.6f);
        Assert.Equal(1, once);
        Assert.Equal(1, repeated);
        repeat.pause = false;
        // Ten more seconds fire the repeat only up to its count of 3. The update handler has
        // returned true on its second tick and gets no more.
        GTimer.Update(5f);
        GTimer.Update(5f);

        Assert.Equal(1, once);
        Assert.Equal(3, repeated);
        Assert.Equal(0, deleted);
        // The handler returned true on its second tick and was taken off.
        Assert.Equal(2, ticks);
        Assert.False(GTimer.HaveUpdateHandler(handler));
    }

    [Fact]
    public void UILogicControllerCreatesTheLogicsOfTheSceneType()
    {
        try
        {
            UILogicController.Instance.Init(E_LogicSceneType.System);
            Assert.NotNull(UILogicController.Instance.GetPanelLogic(E_LogicName.LoadingPanelLogic));
            Assert.Null(UILogicController.Instance.GetPanelLogic(E_LogicName.MenuLogic));
            // A logic without its own LogicType counts as All.
            Assert.NotNull(UILogicController.Instance.GetPanelLogic(E_LogicName.TipPanelLogic));
            UILogicController.Instance.Dispose();

            // None creates no logics, not even one that counts as All.
            UILogicController.Instance.Init(E_LogicSceneType.None);
            Assert.Null(UILogicController.Instance.GetPanelLogic(E_LogicName.TipPanelLogic));

            UILogicController.Instance.Init(E_LogicSceneType.All);
            Assert.NotNull(UILogicController.Instance.GetPanelLogic(E_LogicName.MenuLogic));
            Assert.NotNull(UILogicController.Instance.GetPanelLogic(E_LogicName.UserMainLogic));
        }
        finally
        {
            // Instance is shared by every test, so its logics are cleared even when an assertion
            // fails.
            UILogicController.Instance.Dispose();
        }
    }

    [Fact]
    public void UIPanelManagerStacksBacksAndDestroysPanels()
    {
        Player.Reset();
        UICanvasManager.Instance.GetUICanvas();
        UIPanelManager.Init();

        var a = Show(TestPanelA.PanelName);
        var b = Show(TestPanelB.PanelName);
        var c = Show(TestPanelC.PanelName);
        // The most recently shown panel is first.
        Assert.Same(c, UIPanelManager.GetFirstShowPanel());
        Assert.Equal(3, UIPanelManager.GetStackPanelCount());

        // Removing one from the middle keeps the order of the others.
        UIPanelManager.DestroyPanel(b);
        Assert.False(b.IsOpen());

        Assert.Equal(2, UIPanelManager.GetStackPanelCount());
        Assert.Same(c, UIPanelManager.GetFirstShowPanel());

        // Back destroys the top panel and shows the one below.
        UIPanelManager.BackPanel();
        Assert.False(c.IsOpen());
        Assert.Null(c.GetGameObject);
        Assert.Same(a, UIPanelManager.GetFirstShowPanel());
        Assert.True(a.IsOpen());

        // Showing a hidden panel that is still stacked unwinds the stack down to it.
        var b2 = Show(TestPanelB.PanelName);
        var c2 = Show(TestPanelC.PanelName);
        // b2 is hidden but stays on the stack above a, below c2.
        UIPanelManager.HidePanel(b2, false);
        Show(TestPanelB.PanelName);
        Assert.Equal(2, UIPanelManager.GetStackPanelCount());
        Assert.False(c2.IsOpen());
        Assert.True(b2.IsOpen());
        Assert.Same(b2, UIPanelManager.GetFirstShowPanel());

        UIPanelManager.Dispose();
    }

    /// <summary>Shows a panel the way a logic's Active does.</summary>
    static BasePanel Show(string panelName)
    {
        // Each panel gets its own logic, as each logic owns one view.
        var logic = new TestLogic();
        logic.mView = UIPanelManager.ShowPanel(logic, panelName);
        return logic.mView;
    }
}

public class TestLogic : BasePanelLogic
{
    public TestLogic() : base(E_LogicName.None) { }
}

public class TestPanelA : BasePanelAdapter
{
    public static string PanelName => "TEST_PANEL_A";
    public TestPanelA() { panelType = EPanelType.Normal; panelLevel = 2; SetPanelPrefabPath("Test/PanelA"); }
}

public class TestPanelB : BasePanelAdapter
{
    public static string PanelName => "TEST_PANEL_B";
    public TestPanelB() { panelType = EPanelType.Normal; panelLevel = 2; SetPanelPrefabPath("Test/PanelB"); }
}

public class TestPanelC : BasePanelAdapter
{
    public static string PanelName => "TEST_PANEL_C";
    public TestPanelC() { panelType = EPanelType.Normal; panelLevel = 2; SetPanelPrefabPath("Test/PanelC"); }
}

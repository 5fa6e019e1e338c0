using System.Linq;
using IxriTro.Check;
using IxriTro.WinCheckArg;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;
using static CheckRunFixture;

/// <summary>The check run (J14): each screen driven to its end through its own input, and the run's order and end.</summary>
public class CheckRunTests : IClassFixture<CheckRunFixture>, System.IDisposable
{
    private readonly CheckRunFixture mRun;

    public CheckRunTests(CheckRunFixture run)
    {
        mRun = run;
        mRun.Clean();
    }

    public void Dispose()
    {
        mRun.Clean();
    }

    static void Click(CheckTypeUIBaseView screen, string path)
    {
        Do("click " + screen.Root.name + "/" + path);
    }

    [Fact]
    public void WorthFourDotCountsTheObjectsAtEachChosenDistance()
    {
        // 40 cm and 3 m chosen (bits 1 and 3): five objects, the cross to the right; then three.
        var screen = mRun.Open<Amblyopia_SimultaneousVision>(new PeopleCheckArg { MWorth = new CheckArgWorthExamination { Worthdistance = "10" } }, SubCheckEnum.CHECK_WORTH);
        Click(screen, "Toggles/FiveToggle");
        Click(screen, "SureButton");
        Click(screen, "Toggles/ThreeToggle");
        Click(screen, "SureButton");
        Click(screen, "Toggles/ThreeToggle");
        Click(screen, "SureButton");

        var record = mRun.Record(r => r.IsSimultaneousVision == 1);
        Assert.Equal(4, record.MSimultaneous.Simultaneous);
        Assert.Equal(999, record.MSimultaneous.Simultaneous1);
        Assert.Equal(1, record.MSimultaneous.Simultaneous3);
    }

    [Fact]
    public void TitmusGradesTheFlyTheAnimalsAndTheCirclesUntilTheSecondMiss()
    {
        var screen = mRun.Open<TitmusCheckView>(new PeopleCheckArg { MTitmus = new CheckArgTitmusExamination { Titmus = "14" } }, SubCheckEnum.CHECK_TITMUS);
        // The fly: the wings float.
        Click(screen, "Level1/down");
        // The animals: the frame moves with the left and right keys, the up key picks.
        for (int i = 0; i < 3; i++)
        {
            int target = Field<int>(screen, "ranNum");
            while (Field<int>(screen, "moveNum") != target)
            {
                Do("key RightArrow");
                Wait(0.05);
            }
            Do("key UpArrow");
            Wait(0.05);
        }
        // The help of the circles opens; closing it goes back to the check.
        Assert.True(Run(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_HELP_VIEW)));
        Do("click CheckHelpPanel(Clone)/CloseButton");
        // The circles: one right, then two wrong.
        string[] dirs = { null, "left", "right", "up", "down" };
        Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum")]);
        for (int i = 0; i < 2; i++)
        {
            Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum") % 4 + 1]);
        }

        var record = mRun.Record(r => r.IsTitmusCheck == 1);
        Assert.Equal("3000\"(+)", record.MTitmusCheck.Fly);
        Assert.Equal("100\"", record.MTitmusCheck.Animal);
        Assert.Equal("800\"", record.MTitmusCheck.Circle);
    }

    [Fact]
    public void StereopsisLevelsUpAfterTwoRightAnswersAndEndsAtTheFirstWrongOne()
    {
        var screen = mRun.Open<BVFTrainSystem_StereopsisDetection>(new PeopleCheckArg { MStereopsis = new StereopsisDetectionArg { Steredistance = "2", Picsize = 3 } }, SubCheckEnum.CHECK_MULTI);
        string[] keys = { "UpArrow", "LeftArrow", "DownArrow", "RightArrow" };
        for (int i = 0; i < 2; i++)
        {
            Do("key " + keys[Field<int>(screen, "direction")]);
            Wait(0.5);
        }
        Do("key " + keys[(Field<int>(screen, "direction") + 1) % 4]);

        var record = mRun.Record(r => r.IsStereopsisDetection == 1);
        Assert.Equal(400, record.MStereopsis.Stereoscopic);
        Assert.Equal(3, record.MStereopsis.Picsize);
    }

    [Fact]
    public void RunGoesThroughTheChosenChecksInOrderThenReturnsToThePatientListAndOffersTheRecords()
    {
        mRun.StartRun(new PeopleCheckArg { MWorth = new CheckArgWorthExamination { Worthdistance = "2" } }, SubCheckEnum.CHECK_BIGSCOPE_STERE, SubCheckEnum.CHECK_WORTH);
        Assert.True(Run(() => CheckScreen is BigStereoView));
        var big = CheckScreen;
        for (int i = 0; i < 3; i++)
        {
            Click(big, "down/invisibilityBt");
        }
        Assert.True(Run(() => CheckScreen is Amblyopia_SimultaneousVision));
        var worth = CheckScreen;
        Click(worth, "Toggles/TwoToggle");
        Click(worth, "SureButton");

        Assert.True(Run(() => mRun.Tips.Any(t => t.Content.Contains("所有检查已经完成"))));
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_VIEW));
        Assert.True(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW));
        var record = mRun.Record(r => r.IsSimultaneousVision == 1);
        Assert.Equal(1, record.IsLargeStere);
        Assert.Equal("不通过", record.MLargeStereCheck.Result);
        Assert.Equal(0, record.MSimultaneous.Simultaneous);
        lock (mRun.Server.CheckRuns)
        {
            Assert.False(mRun.Server.CheckRuns.ContainsKey(PeopleId));
            Assert.Single(mRun.Server.CheckRecords);
        }
    }
}

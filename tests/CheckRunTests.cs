/*
 * Drives the check run end to end through the shared CheckRunFixture. Each test seeds the server
 * with a run and its arguments by Open or StartRun, then reads the screen's private state with
 * Field to choose a right or a wrong input. It sends that input as clicks, keys, pointer moves or
 * glasses events through Do and Click, and finally waits in Record for the record the server
 * stores, asserting its fields. The constructor and Dispose both call Clean, so each test starts
 * and ends with the check panels closed, no request pending and empty check stores.
 */
using System.Linq;
using Google.Protobuf;
using IxriTro.Check;
using IxriTro.WinCheckArg;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using static CheckRunFixture;

/// <summary>The check run: each screen driven to its end through its own input, and the run's order and end.</summary>
public class CheckRunTests : IClassFixture<CheckRunFixture>, System.IDisposable
{
    /// <summary>
    /// One instance is shared by every test of the class through IClassFixture. The login, the UI
    /// and the server's stores therefore carry over from test to test, and anything a test changes
    /// on it must be put back.
    /// </summary>
    private readonly CheckRunFixture mRun;

    public CheckRunTests(CheckRunFixture run)
    {
        mRun = run;
        // Cleaning before as well as after means a test that stopped midway cannot leave an open
        // screen, a pending request or a stored record behind. Record takes the last matching
        // record of the patient, so a leftover one could otherwise satisfy the next test.
        mRun.Clean();
    }

    public void Dispose()
    {
        // xUnit calls Dispose even when a test's asserts fail, so the next test still finds the
        // panels closed and the stores empty.
        mRun.Clean();
    }

    static void Click(CheckTypeUIBaseView screen, string path)
    {
        // The path is taken from the screen's own root object, so the same relative path fits
        // whatever name the instance got. Do asserts an empty command output, so a wrong path
        // fails the test at this click.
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

        // Record polls the server's records for one of the fixture's patient with this check's
        // flag set. It fails the test if none arrives within ten seconds.
        var record = mRun.Record(r => r.IsSimultaneousVision == 1);
        Assert.Equal(4, record.MSimultaneous.Simultaneous);
        Assert.Equal(999, record.MSimultaneous.Simultaneous1);
        Assert.Equal(1, record.MSimultaneous.Simultaneous3);
    }

    /// <summary>Moves the Titmus frame with the right key to the animal that many places after the floating one (0: the right answer) and picks it with the up key.</summary>
    static void PickAnimal(TitmusCheckView screen, int offset)
    {
        // There are five animals and the target wraps around: with ranNum 3 and offset 1 the
        // target is 4, with ranNum 4 it is 0. An offset of 0 always lands on the right animal, and
        // 1 through 4 on a wrong one.
        int target = (Field<int>(screen, "ranNum") + offset) % 5;
        // moveNum is read afresh after each key. The short wait lets the screen's frame handle the
        // key before the next read.
        while (Field<int>(screen, "moveNum") != target)
        {
            Do("key RightArrow");
            Wait(0.05);
        }
        // The up key picks whatever the frame stands on. The wait gives the screen a frame to move
        // on to the next round before the following call reads ranNum again.
        Do("key UpArrow");
        Wait(0.05);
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
            // Offset 0 gives three right picks, which carry the animals to their end without a
            // miss.
            PickAnimal(screen, 0);
        }
        // The help of the circles opens; closing it goes back to the check.
        Assert.True(Run(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_HELP_VIEW)));
        Do("click CheckHelpPanel(Clone)/CloseButton");
        // The circles: one right, then two wrong.
        string[] dirs = { null, "left", "right", "up", "down" };
        // threeRanNum runs from 1 to 4 and indexes the direction of the circle's gap, so index 0
        // of dirs is never taken. Clicking that direction is the right answer.
        Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum")]);
        for (int i = 0; i < 2; i++)
        {
            // threeRanNum % 4 + 1 maps each direction to the next one, wrapping 4 to 1 (down gives
            // left), so the click is always wrong. The value is read again for each click because
            // the round may have changed it.
            Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum") % 4 + 1]);
        }

        var record = mRun.Record(r => r.IsTitmusCheck == 1);
        // Each part keeps its own result string, and the record is read only after the second
        // circle miss ends the check.
        Assert.Equal("3000\"(+)", record.MTitmusCheck.Fly);
        Assert.Equal("100\"", record.MTitmusCheck.Animal);
        Assert.Equal("800\"", record.MTitmusCheck.Circle);
    }

    [Fact]
    public void TitmusCirclesCountTheirOwnMissesAfterTheAnimalsEndedOnTheirSecondMiss()
    {
        var screen = mRun.Open<TitmusCheckView>(new PeopleCheckArg { MTitmus = new CheckArgTitmusExamination { Titmus = "14" } }, SubCheckEnum.CHECK_TITMUS);
        Click(screen, "Level1/down");
        // The animals: two wrong picks end them.
        for (int i = 0; i < 2; i++)
        {
            // Offset 1 always picks the animal after the floating one, so both picks miss.
            PickAnimal(screen, 1);
        }
        Assert.True(Run(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_HELP_VIEW)));
        Do("click CheckHelpPanel(Clone)/CloseButton");
        // The circles: a miss, two right (the first repeats the round), then two misses.
        string[] dirs = { null, "left", "right", "up", "down" };
        Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum") % 4 + 1]);
        // The screen is still the same after the circles' first miss. The two misses of the
        // animals do not count towards the circles' two.
        Assert.Same(screen, CheckScreen);
        for (int i = 0; i < 2; i++)
        {
            // Two right answers follow the miss. As the test's comment says, the first of them
            // repeats the round rather than moving on.
            Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum")]);
        }
        for (int i = 0; i < 2; i++)
        {
            Click(screen, "Level3/dir/" + dirs[Field<int>(screen, "threeRanNum") % 4 + 1]);
        }

        var record = mRun.Record(r => r.IsTitmusCheck == 1);
        // The circle result matches the first Titmus test, whose circles had one right answer and
        // then two misses. Here the circles also end on their own second miss.
        Assert.Equal("800\"", record.MTitmusCheck.Circle);
    }

    [Fact]
    public void StereopsisLevelsUpAfterTwoRightAnswersAndEndsAtTheFirstWrongOne()
    {
        var screen = mRun.Open<BVFTrainSystem_StereopsisDetection>(new PeopleCheckArg { MStereopsis = new StereopsisDetectionArg { Steredistance = "2", Picsize = 3 } }, SubCheckEnum.CHECK_MULTI);
        // The order of keys follows the values of direction, 0 to 3. A right answer is
        // keys[direction].
        string[] keys = { "UpArrow", "LeftArrow", "DownArrow", "RightArrow" };
        for (int i = 0; i < 2; i++)
        {
            Do("key " + keys[Field<int>(screen, "direction")]);
            // Half a second between answers, after which direction is read again, so each key
            // matches the target shown at that moment.
            Wait(0.5);
        }
        // (direction + 1) % 4 is always another direction, so this third answer is wrong and ends
        // the check.
        Do("key " + keys[(Field<int>(screen, "direction") + 1) % 4]);

        var record = mRun.Record(r => r.IsStereopsisDetection == 1);
        Assert.Equal(400, record.MStereopsis.Stereoscopic);
        // Picsize comes back unchanged from the seeded arguments.
        Assert.Equal(3, record.MStereopsis.Picsize);
    }

    [Fact]
    public void RunGoesThroughTheChosenChecksInOrderThenReturnsToThePatientListAndOffersTheRecords()
    {
        // The checks are given as wide stereo and then Worth. StartRun stores each one's index as
        // its Sort, and the run follows that order.
        mRun.StartRun(new PeopleCheckArg { MWorth = new CheckArgWorthExamination { Worthdistance = "2" } }, SubCheckEnum.CHECK_BIGSCOPE_STERE, SubCheckEnum.CHECK_WORTH);
        Assert.True(Run(() => CheckScreen is BigStereoView));
        var big = CheckScreen;
        for (int i = 0; i < 3; i++)
        {
            // Three clicks of the same button answer the three rounds of the wide stereo check.
            // They lead to the failing result asserted below.
            Click(big, "down/invisibilityBt");
        }
        // The next check opens on its own once the first one ends, with no action from the test.
        Assert.True(Run(() => CheckScreen is Amblyopia_SimultaneousVision));
        var worth = CheckScreen;
        Click(worth, "Toggles/TwoToggle");
        Click(worth, "SureButton");

        // After the last check the run tells the operator that all checks are done. It closes the
        // check panel and goes back to the patient list.
        Assert.True(Run(() => mRun.Tips.Any(t => t.Content.Contains("所有检查已经完成"))));
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_VIEW));
        Assert.True(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW));
        var record = mRun.Record(r => r.IsSimultaneousVision == 1);
        // A single record holds the results of both checks of the run. The last assert shows the
        // server keeps no second one.
        Assert.Equal(1, record.IsLargeStere);
        Assert.Equal("不通过", record.MLargeStereCheck.Result);
        Assert.Equal(0, record.MSimultaneous.Simultaneous);
        lock (mRun.Server.CheckRuns)
        {
            // The server drops the patient's run once it ends, while the record stays.
            Assert.False(mRun.Server.CheckRuns.ContainsKey(PeopleId));
            Assert.Single(mRun.Server.CheckRecords);
        }
    }

    [Fact]
    public void FusionMarksTheBreakOfTheSeparationAndOfTheConvergence()
    {
        // Mode 0 with Isfuzzy and Isrestore at 0 means only a break is marked in each direction.
        // That is why the blur and restore fields are asserted empty.
        var args = new PeopleCheckArg { MBlendDetection = new BlendDetectionArg { Fusiondistance = "2", Fusionrate = 10, Mode = 0, Isfuzzy = 0, Isrestore = 0 } };
        var screen = mRun.Open<BVFTrainSystem_BlendDetection>(args, SubCheckEnum.CHECK_BLEND);
        // Started, the images part until the break is marked; started again, they come together.
        for (int i = 0; i < 2; i++)
        {
            // The pause button starts the images moving. After a second and a half the mark button
            // records where they are.
            Click(screen, "btns/pauseBtn");
            Wait(1.5);
            Click(screen, "btns/markBtn");
        }

        var record = mRun.Record(r => r.IsBlendDetection == 1);
        // Separation is stored as a negative prism value and convergence as a positive one, each
        // with two decimals and the Δ sign.
        Assert.Matches(@"^-\d+\.00Δ$", record.MBlendDetection.SeparateBreak);
        Assert.Matches(@"^\d+\.00Δ$", record.MBlendDetection.ConvergeBreak);
        Assert.Equal("", record.MBlendDetection.SeparateBlur);
        Assert.Equal("", record.MBlendDetection.ConvergeRestore);
        Assert.Equal(10, record.MBlendDetection.Fusionrate);
    }

    [Fact]
    public void FusionWithANewPatientsDefaultArgumentsGivesEachMarkItsPrismDioptres()
    {
        // The data file's arguments, which the server keeps for a new patient: the default eye
        // position (1), no horizontal deviation known, blur and restore marked too.
        var args = JsonParser.Default.Parse<PeopleCheckArg>(JObject.Parse(Play.ServerData)["checkArgs"].ToString());
        var screen = mRun.Open<BVFTrainSystem_BlendDetection>(args, SubCheckEnum.CHECK_BLEND);
        // Separation, then convergence: blur and break while the images move, restore once they stop.
        for (int i = 0; i < 2; i++)
        {
            Click(screen, "btns/pauseBtn");
            Wait(1.5);
            Click(screen, "btns/markBtn");
            Wait(1);
            Click(screen, "btns/markBtn");
            Wait(2.5);
            Click(screen, "btns/markBtn");
        }

        var fusion = mRun.Record(r => r.IsBlendDetection == 1).MBlendDetection;
        // [1-9]\d* rules out 0, so every mark must have reached a non-zero deviation.
        Assert.All(new[] { fusion.SeparateBlur, fusion.SeparateBreak, fusion.SeparateRestore }, v => Assert.Matches(@"^-[1-9]\d*\.00Δ$", v));
        Assert.All(new[] { fusion.ConvergeBlur, fusion.ConvergeBreak, fusion.ConvergeRestore }, v => Assert.Matches(@"^[1-9]\d*\.00Δ$", v));
    }

    [Fact]
    public void SignalToNoiseGoesUpALevelPerTwoRightAnswersAndEndsAnEyeAtTwoWrongOnes()
    {
        var screen = mRun.Open<BVFTrainSystem_SNRCheck>(new PeopleCheckArg(), SubCheckEnum.CHECK_SNR);
        // The order of keys follows the values of mCurDir. A right answer is keys[dir], and (dir +
        // 1) % 4 is always wrong.
        string[] keys = { "UpArrow", "DownArrow", "LeftArrow", "RightArrow" };
        // The right eye: two right answers, then two wrong ones; the left eye: two wrong ones.
        foreach (bool right in new[] { true, true, false, false, false, false })
        {
            int dir = Field<int>(screen, "mCurDir");
            Do("key " + keys[right ? dir : (dir + 1) % 4]);
            Wait(0.05);
        }

        var record = mRun.Record(r => r.IsSignalToNoiseRatioCheck == 1);
        // Right eye: two right answers raise it from level 1 to 2, then two misses end it at 2.
        // Left eye: two misses at once leave it at level 1.
        Assert.Equal("2级", record.MSignalToNoiseRatio.Motionresultright);
        Assert.Equal("1级", record.MSignalToNoiseRatio.Motionresult);
    }

    [Fact]
    public void AnisomorphismComparesTheSizesAcrossAndUpDownAndReportsHalfTheDifferences()
    {
        // Runs the check with the clicks and gives what its result panel shows, then closes it.
        // The last pass's screen is closed first, or Open could find it still up and take it.
        string Compare(params string[] buttons)
        {
            // Clean closes the previous pass's screen and empties the stores, so Open and Record
            // see only this pass.
            mRun.Clean();
            var screen = mRun.Open<BVFTrainSystem_Anisomorphism>(new PeopleCheckArg(), SubCheckEnum.CHECK_ANISOMORPHISM);
            Wait(0.1);
            foreach (var button in buttons)
            {
                Click(screen, button);
            }
            // The result text is taken before the lastBt click closes the result panel.
            string shown = Player.Command("show " + screen.Root.name + "/result");
            Click(screen, "result/lastBt");
            return shown;
        }

        // Three presses of jiaBt1 against one of jiaBt put the two sides 2 apart, and the two
        // presses of Two put the other direction 2 apart. Half the sum, (2 + 2) / 2, gives the 2%
        // shown, and the record keeps each half, -1 and -1.
        Assert.Contains("2%(正常)", Compare("Frist/jiaBt1", "Frist/jiaBt1", "Frist/jiaBt1", "Frist/confirm", "Frist/jiaBt", "Frist/confirm",
            "Two/jiaBt1", "Two/jiaBt1", "Two/confirm", "Two/confirm"));

        var record = mRun.Record(r => r.IsAnisomorphism == 1);
        Assert.Equal("-1", record.MAnisomorphism.HorizontalAnisometric);
        Assert.Equal("-1", record.MAnisomorphism.VerticalAnisometric);
        Assert.Equal("正常", record.MAnisomorphism.Result);

        // Across 1 apart and up and down 2: an odd sum and an odd difference are halved exactly.
        Assert.Contains("1.5%(正常)", Compare("Frist/jiaBt1", "Frist/jiaBt1", "Frist/confirm", "Frist/jiaBt", "Frist/confirm",
            "Two/jiaBt1", "Two/jiaBt1", "Two/confirm", "Two/confirm"));
        // The extra condition waits past any record whose value across still matches the first
        // pass.
        record = mRun.Record(r => r.IsAnisomorphism == 1 && r.MAnisomorphism.HorizontalAnisometric != "-1");
        Assert.Equal("-0.5", record.MAnisomorphism.HorizontalAnisometric);
    }

    [Fact]
    public void EyePositionRecordsWhereTheFollowingMarkIsPressedAgainstTheTarget()
    {
        // This test seeds its own eye-position arguments, and the asserts below cover only what
        // the screen stores for them.
        var args = new PeopleCheckArg { MEyepo = new CheckArgEyeposExamination { Eyepostype = "2", Eyechecktype = "1" } };
        var screen = mRun.Open<BVFTrainSystem_NormalCheckTopLayer>(args, SubCheckEnum.CHECK_BASE);
        Do("point 200 100");
        // The pointer must have moved before the press, or the press would be taken at the old
        // position.
        Wait(0.1);
        Do("press");

        var record = mRun.Record(r => r.IsEyePosition == 1);
        // The left eye's offset, 200 and 100 pixels at 36 pixels per 1.75Δ, with the opposite sign.
        Assert.Matches(@"^-9\.\d\d,-4\.86$", record.MEyePosition.HorizontalAnisometric);
        Assert.Equal("", record.MEyePosition.VerticalAnisometric);
    }

    [Fact]
    public void SaccadeCountsTheDotsTheGazeReachesInTime()
    {
        var screen = mRun.Open<EyeScan>(new PeopleCheckArg(), SubCheckEnum.CHECK_SCAN);
        // The gaze misses the first dot, then follows the red one, left and right in turn, 150
        // pixels lower every second dot.
        Assert.True(Run(() =>
        {
            int step = Field<int>(screen, "mStep");
            // mStep picks the target. At 0 or below the gaze stays at the centre and misses. After
            // that odd steps point right at x 365 and even steps left at -365, with y 300 - 150 ×
            // (step / 2) in integer division. So step 1 gives (365, 300), step 2 (-365, 150) and
            // step 3 (365, 150).
            Do(step <= 0 ? "point 0 0" : string.Format("point {0} {1}", step % 2 == 0 ? -365 : 365, 300 - 150 * (step / 2)));
            // The loop ends once the screen has built its upload request, within fifteen seconds.
            return screen.CurCheckUpReq != null;
        }, 15));

        var record = mRun.Record(r => r.IsScanningCheck == 1);
        // Smallresult is kept as a JSON array of strings.
        Assert.Equal(9, record.MScanning.Correctnum);
        Assert.StartsWith("[\"", record.MScanning.Smallresult);
    }

    [Fact]
    public void VisualOutlineGoesUpALevelPerRightAnswerAndShowsTheLevelAtTheFirstWrongOne()
    {
        var screen = mRun.Open<VisualProfileInspection>(new PeopleCheckArg(), SubCheckEnum.CHECK_VISUAL);
        // Each Y key here answers right and raises the level.
        Do("key Y");
        Wait(0.05);
        Do("key Y");
        Wait(0.05);
        // pos numbers run 1 to 4, and (trueImageId + 1) % 4 + 1 names the position after the true
        // one, wrapping 4 to 1. The click is always wrong and ends the check.
        Click(screen, "Canvas/Pos/pos" + ((Field<int>(screen, "trueImageId") + 1) % 4 + 1));
        Assert.True(Run(() => mRun.Tips.Any(t => t.Content == "视觉轮廓检测：第 2 级")));
        // The record is asserted after the tip is confirmed, since the test goes on to the record
        // only from there.
        Do("click TipPanel(Clone)/SureBtn");

        var record = mRun.Record(r => r.IsProfileInspection == 1);
        Assert.Equal("2级", record.MVisualProfileInspection.Result);
    }

    [Fact]
    public void WideStereoPassesWithTwoRightAnswersOfThree()
    {
        var screen = mRun.Open<BigStereoView>(new PeopleCheckArg(), SubCheckEnum.CHECK_BIGSCOPE_STERE);
        foreach (bool right in new[] { true, false, true })
        {
            bool leftRed = Field<int>(screen, "leftRed") == 1;
            // Which button is right depends on leftRed: aoBt when it is 1, tuBt otherwise.
            // Comparing leftRed with right picks the right button or the other one, so the answers
            // go right, wrong, right.
            Click(screen, "down/" + (leftRed == right ? "aoBt" : "tuBt"));
        }

        var record = mRun.Record(r => r.IsLargeStere == 1);
        Assert.Equal("通过", record.MLargeStereCheck.Result);
    }

    [Fact]
    public void StaticPositionAveragesTheTwelveClicksOfARange()
    {
        // WorseEye 1 routes the results to Rightresult, which is the field asserted below.
        var args = new PeopleCheckArg { MMulti = new CheckArgMultiPointExamination { WorseEye = 1, TargetSize = 1, SpaceRange = 2 } };
        var screen = mRun.Open<StaticPositionCheckView>(args, SubCheckEnum.CHECK_MULTI2);
        // Each click 36 pixels right of the lit circle: 1.75Δ, counted as 1.
        for (int i = 0; i < 12; i++)
        {
            // Both the circle list and the lit index are read again for each click, because each
            // press lights another circle.
            var circles = Field<System.Collections.Generic.List<GameObject>>(screen, "mCircleList");
            var circle = circles[Field<int>(screen, "mCurIndexCircle")].transform.localPosition;
            // Pointer coordinates are in the same units as the circle's localPosition. The test's
            // other clicks rely on that when they add 36 to x.
            Do(string.Format("point {0} {1}", circle.x + 36, circle.y));
            Wait(0.05);
            Do("press");
            Wait(0.05);
        }

        var record = mRun.Record(r => r.IsMultipointcheck == 1);
        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<float[]>(record.MMultipoint.Rightresult);
        // All twelve clicks carry the same offset, so the average equals a single click's value.
        Assert.Equal(0, result[2]);
        Assert.Equal(1, result[3]);
        // The array holds 64 values, and only two of them are checked here.
        Assert.Equal(4 + 12 + 24 + 24, result.Length);
        Assert.Equal("", record.MMultipoint.Result);
    }

    [Fact]
    public void StaticPositionShakingTheTargetsKeepsTheCrossInOneShakeOfTenUnits()
    {
        var args = new PeopleCheckArg { MMulti = new CheckArgMultiPointExamination { WorseEye = 1, TargetSize = 1, SpaceRange = 2, TargetStatus = 1 } };
        var screen = mRun.Open<StaticPositionCheckView>(args, SubCheckEnum.CHECK_MULTI2);
        var cross = Field<GameObject>(screen, "mCross").transform;
        float least = 0, most = 0;
        for (int i = 0; i < 4; i++)
        {
            var circles = Field<System.Collections.Generic.List<GameObject>>(screen, "mCircleList");
            var circle = circles[Field<int>(screen, "mCurIndexCircle")].transform.localPosition;
            Do(string.Format("point {0} {1}", circle.x, circle.y));
            // While the pointer rests on the circle, the cross's x is sampled every frame for 0.13
            // s, so the samples catch how it shakes.
            Run(() => { least = System.Math.Min(least, cross.localPosition.x); most = System.Math.Max(most, cross.localPosition.x); return false; }, 0.13);
            Do("press");
        }
        // Half a second more catches the last swing after the fourth press.
        Run(() => { least = System.Math.Min(least, cross.localPosition.x); return false; }, 0.5);
        // least and most start at 0, so most can never fall below 0. Together the two asserts
        // check that the cross moved between 0 and about -10 units and went no further in either
        // direction.
        Assert.InRange(least, -10.01f, -9f);
        Assert.InRange(most, -0.01f, 0.01f);
    }

    [Fact]
    public void WithExplanationsTheHelpComesFirstAndItsButtonOpensTheCheck()
    {
        // IsExplain lives on the shared user, so the finally block sets it back for the tests that
        // follow.
        UserManager.Instance.UserPermission.IsExplain = 1;
        try
        {
            mRun.StartRun(new PeopleCheckArg { MTitmus = new CheckArgTitmusExamination { Titmus = "2" } }, SubCheckEnum.CHECK_TITMUS);
            Assert.True(Run(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_HELP_VIEW)));
            // No check screen is up while the help panel is shown.
            Assert.Null(CheckScreen);
            Do("click CheckHelpPanel(Clone)/SureButton");
            Assert.True(Run(() => CheckScreen is TitmusCheckView));
            Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_HELP_VIEW));
        }
        finally
        {
            // The rest of the class's tests expect the check screen to open directly, without the
            // help panel first.
            UserManager.Instance.UserPermission.IsExplain = 0;
        }
    }

    [Fact]
    public void LeavingARunKeepsItsRecordAndTheNextRunGetsARecordOfItsOwn()
    {
        // This time Worth comes first. The run is left while the wide stereo check is showing,
        // after Worth was answered.
        mRun.StartRun(new PeopleCheckArg { MWorth = new CheckArgWorthExamination { Worthdistance = "2" } }, SubCheckEnum.CHECK_WORTH, SubCheckEnum.CHECK_BIGSCOPE_STERE);
        Assert.True(Run(() => CheckScreen is Amblyopia_SimultaneousVision));
        Click(CheckScreen, "Toggles/TwoToggle");
        Click(CheckScreen, "SureButton");
        Assert.True(Run(() => CheckScreen is BigStereoView));
        // The back button only asks. The run ends only once the tip's confirm button is clicked.
        Do("click CheckPanel(Clone)/BasePanel/BackButton");
        Assert.True(Run(() => mRun.Tips.Any(t => t.Content == "确定要退出检查吗？")));
        Do("click TipPanel(Clone)/SureBtn");
        Assert.True(Run(() => !UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_VIEW) && UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW)));

        var screen = mRun.Open<Amblyopia_SimultaneousVision>(new PeopleCheckArg { MWorth = new CheckArgWorthExamination { Worthdistance = "2" } }, SubCheckEnum.CHECK_WORTH);
        Click(screen, "Toggles/FourToggle");
        Click(screen, "SureButton");
        // Simultaneous 2 identifies the second run's record, since the first run stored 0.
        mRun.Record(r => r.IsSimultaneousVision == 1 && r.MSimultaneous.Simultaneous == 2);
        lock (mRun.Server.CheckRuns)
        {
            var records = mRun.Server.CheckRecords.Values.ToList();
            Assert.Equal(2, records.Count);
            // The first run's record keeps its Worth answer and has no wide stereo result, because
            // that check was never answered.
            Assert.Equal(0, records[0].MSimultaneous.Simultaneous);
            Assert.Equal(0, records[0].IsLargeStere);
        }
    }

    [Fact]
    public void AccommodationCountsACycleForEveryTwoRightAnswersWithTheLensesTurned()
    {
        // The glasses link is shared, and another test may already have connected it. Connecting
        // again is skipped in that case.
        if (string.IsNullOrEmpty(TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID))
        {
            mRun.Glasses.Connect();
        }
        var args = new PeopleCheckArg { MAdjustleft = new AdjustEyeCheckArg { Picsize = 5, Picsizetype = 1 } };
        var screen = mRun.Open<AdjustCheckView>(args, SubCheckEnum.CHECK_ADJUST_LEFT);
        // The sign's direction as the remote and the arrow keys give it: down 1, up 2, right 3, left 4.
        string[] keys = { null, "DownArrow", "UpArrow", "RightArrow", "LeftArrow" };
        // CurESignDir is 0 until a sign is shown. The test waits for both a sign and IsOpenSpeech
        // before answering.
        Assert.True(Run(() => screen.CurESignDir != 0 && TypeBaseView.IsOpenSpeech));
        // keys[CurESignDir] is the right answer for the shown sign.
        Do("key " + keys[screen.CurESignDir]);
        // Each right answer turns the lenses; the next sign comes with the glasses' reply.
        Assert.True(Run(() => TypeBaseView.IsOpenSpeech));
        // The second answer comes from the glasses as the button state for the same direction.
        // Index 0 of the array is never taken.
        Do("glasses " + new ushort[] { 0, BInputConfig.STATE_KEY_DOWN, BInputConfig.STATE_KEY_UP, BInputConfig.STATE_KEY_RIGHT, BInputConfig.STATE_KEY_LEFT }[screen.CurESignDir]);
        Assert.True(Run(() => TypeBaseView.IsOpenSpeech));
        // CurESignDir % 4 + 1 is always another direction, so this third answer is wrong.
        Do("key " + keys[screen.CurESignDir % 4 + 1]);
        Wait(0.1);
        // The sure button ends the check with the two right answers counted.
        Click(screen, "btn_sure");

        var record = mRun.Record(r => r.IsLeftEye == 1);
        // Two right answers make one cycle. The sum is checked without saying which answers
        // counted as positive or negative.
        Assert.Equal(1, record.MLeftEye.Examperiod);
        Assert.Equal(2, record.MLeftEye.Poscorrectnum + record.MLeftEye.Negcorrectnum);
        Assert.Equal(5, record.MLeftEye.Picsize);
    }

    [Fact]
    public void WithoutTheGlassesACheckThatTurnsTheLensesAsksForThemAndGivingUpGoesOnToTheNextCheck()
    {
        var data = TSingleton<BluetoothDataManager>.Instance;
        string connected = data.ConnectedDeviceID;
        // With no device ID the check that turns the lenses treats the glasses as not connected.
        // The finally block puts the old ID back.
        data.ConnectedDeviceID = "";
        BluetoothConnectModel asked = null;
        // The handler keeps the request to open the connect panel, so the test can play the
        // operator who gives up.
        Notifier.Eventhandler onConnect = (ref EventArguments e) => asked = e.param as BluetoothConnectModel;
        PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, onConnect);
        try
        {
            mRun.StartRun(new PeopleCheckArg { MWorth = new CheckArgWorthExamination { Worthdistance = "2" } }, SubCheckEnum.CHECK_ADJUST_BOTH, SubCheckEnum.CHECK_WORTH);
            Assert.True(Run(() => asked != null));
            Assert.Null(CheckScreen);
            // Calling the request's cancel callback with check data built from its own arguments
            // is how giving up is played here.
            asked.CancelCallback(SQSingleton<SubCheckCondition>.Instance.StructureCheckUpData(asked.CheckArg));

            Assert.True(Run(() => CheckScreen is Amblyopia_SimultaneousVision));
            lock (mRun.Server.CheckRuns)
            {
                // Single proves the run kept one record. The both-eye check left it without that
                // check's flag and data.
                var record = mRun.Server.CheckRecords.Values.Single();
                Assert.Equal(0, record.IsBothEye);
                Assert.Null(record.MBothEye);
            }
        }
        finally
        {
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, onConnect);
            data.ConnectedDeviceID = connected;
        }
    }

    [Fact]
    public void VergenceWithoutTheGlassesCountsTheSwitchesUntilTheTimeRunsOut()
    {
        // A three-second limit lets the test run out of time quickly. The finally block restores
        // 60 for the other tests on the shared server.
        mRun.Server.CheckSeconds = 3;
        try
        {
            var args = new PeopleCheckArg { MVergence = new StereopsisDetectionArg { Steredistance = "1" }, MAdjustboth = new AdjustEyeCheckArg { Picsize = 5 } };
            var screen = mRun.Open<VergenceSensitivityCheckView>(args, SubCheckEnum.CHECK_SENSITIVITY);
            // The E opens left 1, right 2, up 3, down 4: four right answers and a wrong one.
            string[] keys = { null, "LeftArrow", "RightArrow", "UpArrow", "DownArrow" };
            foreach (bool right in new[] { true, true, true, true, false })
            {
                // CurESignDir % 4 + 1 always names another direction, so the last key is wrong.
                Do("key " + keys[right ? screen.CurESignDir : screen.CurESignDir % 4 + 1]);
                Wait(0.1);
            }

            // Record's ten-second wait outlasts the three-second limit, so the record written when
            // time runs out is found.
            var record = mRun.Record(r => r.IsVergenceSensitivityCheck == 1);
            Assert.Equal(2, record.MVergence.Result);
            // The reaction time holds two values in seconds, each with two decimals, separated by
            // a slash.
            Assert.Matches(@"^\d+\.\d\ds/\d+\.\d\ds$", record.MVergence.Reactiontime);
        }
        finally
        {
            mRun.Server.CheckSeconds = 60;
        }
    }

    [Fact]
    public void DynamicStereoPassesWithTwoRightDirectionsOfThree()
    {
        var screen = mRun.Open<DynamicStereoView>(new PeopleCheckArg(), SubCheckEnum.CHECK_DYNAMIC_STEREO);
        string[] keys = { null, "LeftArrow", "RightArrow", "UpArrow", "DownArrow" };
        foreach (bool right in new[] { true, false, true })
        {
            // CurESignDir is read for each answer because every answer brings a new sign.
            Do("key " + keys[right ? screen.CurESignDir : screen.CurESignDir % 4 + 1]);
            Wait(0.1);
        }

        var record = mRun.Record(r => r.IsDynamicStere == 1);
        Assert.Equal("通过", record.MDynamicStereCheck.Result);
    }
}

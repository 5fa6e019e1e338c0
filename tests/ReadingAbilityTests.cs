using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClinicServerStub;
using IxriTro.Check;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

/// <summary>The reading check's recording (WAV files) and its speech evaluation against the server stand-in's ISE endpoint.</summary>
public class ReadingAbilityTests : IDisposable
{
    private readonly IseService mIse;

    public ReadingAbilityTests()
    {
        Player.Reset();
        mIse = new IseService();
    }

    public void Dispose()
    {
        mIse.Dispose();
        Player.Reset();
    }

    /// <summary>A clip at 16 kHz: a tone of the given seconds, then silence.</summary>
    public static AudioClip Tone(float toneSeconds, float seconds)
    {
        var clip = AudioClip.Create("tone", (int)(seconds * 16000), 1, 16000, false);
        var data = new float[clip.samples];
        for (int i = 0; i < (int)(toneSeconds * 16000); i++)
        {
            data[i] = 0.5f * (float)Math.Sin(i * 0.2) + (i % 2 == 0 ? 0.2f : -0.2f);
        }
        clip.SetData(data, 0);
        return clip;
    }

    [Fact]
    public void WavSavedAndLoadedKeepsTheSamplesUpToTheTrailingSilence()
    {
        var clip = Tone(0.5f, 1f);
        string dir = Path.Combine(Application.persistentDataPath, "AC");
        string path = WavUtility.SaveToWav(clip, dir, "round_trip", true, 0.001f, 0.05f);
        Assert.Equal(Path.Combine(dir, "round_trip.wav"), path);

        var loaded = WavUtility.LoadWav(path);
        Assert.Equal(1, loaded.channels);
        Assert.Equal(16000, loaded.frequency);
        Assert.Equal(8000, loaded.samples);
        var before = new float[clip.samples];
        var after = new float[loaded.samples];
        clip.GetData(before, 0);
        loaded.GetData(after, 0);
        for (int i = 0; i < after.Length; i++)
        {
            Assert.InRange(after[i], before[i] - 1e-4f, before[i] + 1e-4f);
        }

        // All silence still gives a valid file of minKeepSeconds.
        path = WavUtility.SaveToWav(Tone(0, 1f), dir, "silent.wav", true, 0.001f, 0.05f);
        Assert.Equal(800, WavUtility.LoadWav(path).samples);
    }

    /// <summary>Runs ISE_New's evaluation of the clip to its end: the words and their statuses, or the error.</summary>
    private static (List<string> words, List<int> status, string error) Evaluate(string text, AudioClip clip)
    {
        List<string> words = null;
        List<int> status = null;
        string error = null;
        VSingleton<ISE_New>.Instance.ISE_SA(text, clip, (w, s, content) => { words = w; status = s; }, e => error = e);
        Play.Until(() => status != null || error != null, 20);
        return (words, status, error);
    }

    [Fact]
    public void EvaluationOverTheWebSocketMarksTheCharactersTheAudioDidNotHoldAsMissed()
    {
        // 1.2 s of sound holds 4 characters at the stand-in's pace; punctuation is never scored.
        var (words, status, error) = Evaluate("你好，世界。再见", Tone(1.2f, 1.2f));
        Assert.Null(error);
        Assert.Equal(new List<string> { "你", "好", "，", "世", "界", "。", "再", "见" }, words);
        Assert.Equal(new List<int> { 0, 0, 0, 0, 0, 0, 16, 16 }, status);
    }

    [Fact]
    public void EvaluationRefusedByTheServiceReachesTheErrorCallback()
    {
        // A signature the service does not accept: the upgrade is refused.
        mIse.Endpoint.Stop();
        var other = new IseEndpoint(0, ISEConfig.APIKey, "another secret", TextWriter.Null);
        other.Start();
        try
        {
            ISEConfig.URL = "ws://127.0.0.1:" + other.Port + "/v2/open-ise";
            var (_, status, error) = Evaluate("你好", Tone(1f, 1f));
            Assert.Null(status);
            Assert.StartsWith("WebSocket 错误", error);
        }
        finally
        {
            other.Stop();
        }
    }

    [Fact]
    public void ScoringXmlMapsWordsOntoTheTextInReadingOrderSkippingPunctuation()
    {
        const string xml = "<xml_result><read_syllable><rec_paper><read_syllable content=\"天天向上\"><sentence content=\"天天向上\">"
            + "<word content=\"天\"><syll content=\"天\" dp_message=\"0\"/></word>"
            + "<word content=\"天\"><syll content=\"天\" dp_message=\"128\"/></word>"
            + "<word content=\"好\"><syll content=\"好\" dp_message=\"16\"/></word>"
            + "<word content=\"向上\"><syll content=\"向上\" dp_message=\"16\"/></word>"
            + "</sentence></read_syllable></rec_paper></read_syllable></xml_result>";
        var errors = new List<string>();
        List<int> status = null;
        string colored = null;
        ISE_XMLTool.Instance.ApplyXmlAndShow(xml, "天天，向上", errors.Add, (w, s, c) => { status = s; colored = c; });
        Assert.Equal(new List<int> { 0, 128, 0, 16, 16 }, status);
        // A word that is not in the text is reported and skipped.
        Assert.Single(errors);
        Assert.StartsWith("<color=#000000>天</color><color=#800080>天</color>", colored);
    }
}

/// <summary>The reading check as a check run shows it: the age group, the microphone, the recording, its evaluation and the record sent (10111).</summary>
public class ReadingCheckTests : IClassFixture<CheckRunFixture>, IDisposable
{
    private readonly CheckRunFixture mRun;
    private readonly IseService mIse;

    public ReadingCheckTests(CheckRunFixture run)
    {
        mRun = run;
        mRun.Clean();
        mIse = new IseService();
    }

    public void Dispose()
    {
        mRun.Clean();
        Player.SetMicrophone(null);
        mIse.Dispose();
    }

    [Fact]
    public void ReadingCheckRecordsTheSpeechAndTheGazeAndSendsTheirMeasures()
    {
        // What the microphone hears: 3 s of sound, which the evaluation takes for 12 characters.
        string dir = Path.Combine(Application.persistentDataPath, "speech");
        Player.SetMicrophone(WavUtility.SaveToWav(ReadingAbilityTests.Tone(3f, 3f), dir, "reading", true, 0.001f, 0.05f));
        mRun.Open<ReadingAbility>(new PeopleCheckArg(), SubCheckEnum.CHECK_READING);
        CheckRunFixture.Do("click SixUp");
        CheckRunFixture.Do("click SelectModeView/StartCheckBtn");
        // The gaze rests on the first character's place (the calibration), then on three cells of
        // the fourth row of the text, two apart, from the grid's top-left corner (-600, 340).
        CheckRunFixture.Do("point 0 0");
        CheckRunFixture.Wait(2.3);
        foreach (int x in new[] { -570, -450, -330 })
        {
            CheckRunFixture.Do("point " + x + " 40");
            CheckRunFixture.Wait(0.5);
        }
        CheckRunFixture.Wait(1);
        CheckRunFixture.Do("click endBt");

        var record = mRun.Record(r => r.IsReadingAbilityCheck == 1, 30).MReading;
        string text = ReadingAbility.READ_TEXT[int.Parse(record.ReadingContent)];
        // The check counts the characters of the text but not its blanks (one text has one).
        int words = text.Count(c => c != ' ');
        int scored = text.Count(c => c != ' ' && !char.IsPunctuation(c) && !char.IsSymbol(c));
        Assert.Equal(words, record.TotalWordCount);
        Assert.Equal(scored - 12, record.MisreadingCount);
        Assert.Equal(100 - (int)Math.Round((scored - 12) * 100f / words), record.AccuracyPercent);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "AC", record.VoiceNumber)));
        // Fixations where the gaze rested (the last one is still open), one forward saccade of two
        // cells, and the three characters looked at.
        Assert.Equal(3, Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>(record.FixationTime).Length);
        Assert.Equal("[2]", record.SaccadeDistance);
        Assert.Equal(words - 3, record.SaccadeCount);
        Assert.Equal(0, record.RegressionCount);
    }

    [Fact]
    public void ReadingCheckWhoseEvaluationFailsClosesItsLoadingAndSaysSo()
    {
        // The speech evaluation service is not there.
        mIse.Endpoint.Stop();
        mRun.Open<ReadingAbility>(new PeopleCheckArg(), SubCheckEnum.CHECK_READING);
        CheckRunFixture.Do("click SixUp");
        CheckRunFixture.Do("click SelectModeView/StartCheckBtn");
        CheckRunFixture.Wait(3);
        CheckRunFixture.Do("click endBt");
        Assert.True(CheckRunFixture.Run(() => mRun.Tips.Any(t => t.Content == "语音识别失败，请重新检查！！"), 30));
        Assert.False(UIPanelManager.IsOpen(LoadingPanelView.PanelName));
    }

    [Fact]
    public void ReadingCheckNeedsAMicrophoneAndAnAgeGroup()
    {
        Player.SetMicrophone("none");
        mRun.Open<ReadingAbility>(new PeopleCheckArg(), SubCheckEnum.CHECK_READING);
        Assert.Equal("未检测到录音设备！！", mRun.Tips.Last().Content);
        Assert.Contains("dropdown=0 \"\"", Player.Command("show SelectDevice"));
        mRun.Clean();

        Player.SetMicrophone(null);
        mRun.Open<ReadingAbility>(new PeopleCheckArg(), SubCheckEnum.CHECK_READING);
        // Neither age group is ticked.
        Assert.DoesNotContain("Checkmark", Player.Command("show SelectModes"));
        CheckRunFixture.Do("click SelectModeView/StartCheckBtn");
        Assert.Equal("请先选择检查年龄组！！！", mRun.Tips.Last().Content);
        Assert.Contains("dropdown=0 \"Stand-in Microphone\"", Player.Command("show SelectDevice"));
    }
}

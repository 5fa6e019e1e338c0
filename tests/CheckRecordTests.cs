using System;
using System.IO;
using System.Linq;
using System.Net;
using IxriTro.Record;
using iTextSharp.text.pdf;
using JalsaTia.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CheckRecordTests
{
    /// <summary>
    /// HTML entities are decoded so that the report's Chinese text and symbols compare as plain
    /// strings; callers first wait for the file to exist.
    /// </summary>
    static string Report() => WebUtility.HtmlDecode(File.ReadAllText(RecordsProgram.ReportPath));

    /// <summary>Selects the tag of that check type in the row, as a click on it does.</summary>
    static void SelectTag(GameObject row, string checkName)
    {
        // The tag is the first active child whose label text equals the check name; First throws
        // when none matches, which fails the test.
        var tags = row.transform.Find("CkeckItems");
        var tag = Enumerable.Range(0, tags.childCount).Select(i => tags.GetChild(i))
            .First(t => t.gameObject.activeSelf && t.Find("Label").GetComponent<TMPro.TextMeshProUGUI>().text == checkName);
        // Setting isOn on the Toggle raises its value-changed event, the same path a click takes.
        tag.GetComponent<Toggle>().isOn = true;
    }

    [Fact]
    public void RecordListOpensARecordAndPreviewsChecksOfTwoRecordsAsAnHtmlReport()
    {
        using (var program = new RecordsProgram())
        {
            program.Seed(1, DateTime.Today.AddHours(9)).MAnisomorphism.Result = "3%";
            program.Seed(2, DateTime.Today.AddHours(10)).MColor.ColorVision = "红绿色盲";
            // Deleted first, so the Wait below can only succeed on a report written by the record
            // panel's request.
            File.Delete(RecordsProgram.ReportPath);

            program.OpenRecordList();
            Assert.Equal(2, RecordsProgram.Rows().Length);
            Assert.Contains("Time \"" + DateTime.Today.AddHours(10).ToString("yyyy年MM月dd日 HH:mm:ss") + "\"", Player.Command("show Content"));

            // A row's detail opens the record panel, whose request (10131) also writes the report.
            RecordsProgram.Do("click EasyMode");
            Assert.True(program.Wait(() => File.Exists(RecordsProgram.ReportPath)));
            Assert.True(UIPanelManager.IsOpen("PANEL_CHECK_RECORD_INFO_VIEW"));
            Assert.Equal(1, program.Requests(10131));
            string report = Report();
            Assert.Contains("用户姓名:张三", report);
            // The 09:00 date shows that the EasyMode clicked here belongs to record 1.
            Assert.Contains("检查日期:" + DateTime.Today.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"), report);
            Assert.Contains("Worth4点", report);
            Assert.Contains("3%", report);

            // Back to the list: an anisomorphism check of the first record and the colour vision
            // check of the second make one preview (10135).
            RecordsProgram.Do("click bg_up_2/Back");
            Assert.False(UIPanelManager.IsOpen("PANEL_CHECK_RECORD_INFO_VIEW"));
            // Deleted again, so the preview's report is not mistaken for the detail's one.
            File.Delete(RecordsProgram.ReportPath);
            var rows = RecordsProgram.Rows();
            SelectTag(rows[0], "不等像检查");
            SelectTag(rows[1], "色觉检查");
            RecordsProgram.Do("click ImgPreviewBt");
            Assert.True(program.Wait(() => File.Exists(RecordsProgram.ReportPath)));
            Assert.Equal(1, program.Requests(10135));
            Assert.True(UIPanelManager.IsOpen("PANEL_CHECK_RECORD_INFO_VIEW"));
            report = Report();
            Assert.Contains("不等像检查", report);
            Assert.Contains("3%", report);
            Assert.Contains("红绿色盲", report);
            // Worth4点 comes from the simultaneous-vision check, which was not selected, so its
            // absence shows the preview holds only the selected checks.
            Assert.DoesNotContain("Worth4点", report);
            Assert.DoesNotContain("注视检查", report);
        }
    }

    [Fact]
    public void AnEyePositionCheckStoppedBeforeAnyPointLeavesTheRecordsOtherChecksShown()
    {
        using (var program = new RecordsProgram())
        {
            // A check stopped early (CheckOver(true)) sends both eyes' points empty.
            var record = program.Seed(1, DateTime.Today.AddHours(9));
            record.IsEyePosition = 1;
            // A default-constructed EyePosition leaves its points at their defaults, as a run
            // stopped before any point leaves them.
            record.MEyePosition = new IxriTro.WinCheckup.EyePosition();
            program.OpenRecordList();
            RecordsProgram.Do("click EasyMode");
            Assert.True(program.Wait(() => UIPanelManager.IsOpen("PANEL_CHECK_RECORD_INFO_VIEW")));
            // The anisomorphism check comes after the eye position in the panel.
            Assert.True(program.Wait(() => Player.Command("show " + UIPanelManager.GetPanel("PANEL_CHECK_RECORD_INFO_VIEW").GetGameObject.name).Contains("3%")));
        }
    }

    [Fact]
    public void RecordPanelSavesItsA4PagesAsPngFilesAndPrintsThemAsAPdf()
    {
        using (var program = new RecordsProgram())
        {
            program.Seed(1, DateTime.Today.AddHours(9));
            // Pages are saved to ReportScreenshot beside the data folder; it is cleared so that
            // counting the PNG files starts from zero.
            string folder = Path.GetFullPath(Path.Combine(Application.dataPath, "../ReportScreenshot"));
            string pdf = Path.Combine(Application.persistentDataPath, "print_temp.pdf");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            File.Delete(pdf);
            program.OpenRecordList();
            Assert.Single(RecordsProgram.Rows());
            RecordsProgram.Do("click ImgMode");
            // The record's items under the panel's title, patient and amblyopia blocks.
            var items = UIPanelManager.GetPanel("PANEL_CHECK_RECORD_INFO_VIEW").GetGameObject.transform.Find("Scroll View/Viewport/Content");
            // More than three children means at least one check item has been added below the
            // header blocks.
            Assert.True(program.Wait(() => items.childCount > 3));

            RecordsProgram.Do("click SaveBtn");
            Assert.True(program.Wait(() => Player.Command("show").Contains("检查记录已经保存到地址"), 30));
            var pages = Directory.GetFiles(folder, "Check_Record_*.png");
            Assert.Single(pages);
            var page = new Texture2D(1, 1);
            Assert.True(page.LoadImage(File.ReadAllBytes(pages[0])));
            // 2480 × 3508 pixels is A4 at 300 dpi: 210 mm / 25.4 × 300 ≈ 2480 and 297 mm / 25.4 ×
            // 300 ≈ 3508.
            Assert.Equal(2480, page.width);
            Assert.Equal(3508, page.height);
            Assert.True(program.Wait(() => !UIPanelManager.IsOpen("PANEL_CHECK_RECORD_INFO_SAVE_VIEW")));
            RecordsProgram.Do("click SureBtn");

            RecordsProgram.Do("click PrintBtn");
            Assert.True(program.Wait(() => File.Exists(pdf) && !UIPanelManager.IsOpen("PANEL_CHECK_RECORD_INFO_SAVE_VIEW"), 30));
            // Printing saves its own PNG page as well, so the folder now holds the saved one and
            // the printed one.
            Assert.Equal(2, Directory.GetFiles(folder, "Check_Record_*.png").Length);
            Assert.Equal(1, new PdfReader(pdf).NumberOfPages);
        }
    }

    [Fact]
    public void ReportHasASectionForEachCheckOfTheRecordWithItsValues()
    {
        // Without a running program, the generator reads these UserManager settings: suggestions
        // shown and 15 px, which are checked below.
        UserManager.Instance.SetPrintShowSuggest(1);
        UserManager.Instance.SetPrintFontSize(15);
        string report = WebUtility.HtmlDecode(new HtmlReportGenerator().GenerateFullReportHtml(RecordsProgram.Record(new DateTime(2026, 3, 5, 9, 30, 0))));

        Assert.Contains("用户姓名:张三", report);
        Assert.Contains("检查日期:2026-03-05 09:30:00", report);
        // Worth 4 dots at 40 cm: 2 is "4点" (the 1 m and 3 m rows were not checked, 999).
        Assert.Contains("<td><b>40cm</b></td>", report);
        Assert.DoesNotContain("<td><b>1m</b></td>", report);
        Assert.Contains("融合功能正常", report);
        Assert.Contains("不等像检查", report);
        Assert.Contains("3%", report);
        Assert.Contains("无需矫正", report);
        Assert.Contains("红绿色弱", report);
        Assert.Contains("建议复查色觉", report);
        Assert.Contains("11cpm", report);
        Assert.Contains("BI反应时间:2.1s", report);
        Assert.Contains("BO反应时间:2.6s", report);
        Assert.Contains("加强聚散训练", report);
        // Contrast sensitivity: the left and right eyes' curves, no both-eye curve ("无").
        Assert.Contains("6,7,8,7,5,3", report);
        Assert.Contains("5,6,7,6,4,2", report);
        Assert.Contains("对比敏感度偏低", report);
        // Gaze: each eye's shares and their sums (61+30, 50+32).
        Assert.Contains("注视检查", report);
        Assert.Contains("91%", report);
        Assert.Contains("82%", report);
        Assert.Contains("右眼注视欠稳定", report);
        Assert.Contains("训练建议", report);
        Assert.Contains("每日训练20分钟", report);
        Assert.Contains("font-size: 15px", report);
        // These placeholders belong to the report template; none may be left unreplaced.
        foreach (var token in new[] { "{realname}", "{sex}", "{births}", "{cTime}", "{reportTitle}", "{fontSize}", "{lineHeight}", "{loadURL}" })
        {
            Assert.DoesNotContain(token, report);
        }
        // The record has no random-dot stereo check, so that section must not appear.
        Assert.DoesNotContain("随机点立体视", report);
    }

    [Fact]
    public void ReportSectionsPlaceTheAdjustPointsOnTheAxisAndCloseAFusionCellOnce()
    {
        // The axis and the reference bars put n cpm at 10% + 1.4% × n: 11 cpm, the bars' lower edge, at 25.4%.
        var adjust = new CheckIdSuc { IsRightEye = 1, MRightEye = new IxriTro.WinCheckup.AdjustEyeCheck { Examperiod = 11 } };
        Assert.Contains("bottom: 25.4%;", new AdjustHTML(true, false).GeneralChart(adjust));

        // A near BI reading whose break was not reached: blur and recovery share the one cell.
        var blend = new IxriTro.WinCheckup.BlendDetection { SeparateBlur = "-10Δ", SeparateBreak = "", SeparateRestore = "-8Δ", ConvergeBlur = "12Δ", ConvergeBreak = "20Δ", ConvergeRestore = "10Δ" };
        string rows = new BlendHTML(true, false).GeneralHTML(0, blend);
        // An empty SeparateBreak prints as "-/" and the recovery prints with two decimals (-8Δ
        // becomes -8.00Δ), both in one cell.
        Assert.Contains("<span class='text-black'>-/</span><span class='text-black'>-8.00Δ</span></td>", rows);
        // Equal split counts mean every "<td" has one "</td>", so no cell is opened twice or left
        // open.
        Assert.Equal(rows.Split(new[] { "<td" }, StringSplitOptions.None).Length, rows.Split(new[] { "</td>" }, StringSplitOptions.None).Length);
    }

    [Fact]
    public void FontSizeAndSuggestionChoicesAreKeptAndShapeTheNextReport()
    {
        using (var program = new RecordsProgram())
        {
            program.Seed(1, DateTime.Today.AddHours(9));
            program.OpenRecordList();
            Assert.Single(RecordsProgram.Rows());
            // The suggestion toggle starts on, because the font-size fact restores the shown
            // setting when it ends.
            Assert.Contains("toggle=on", RecordsProgram.Do("show IsSuggetion/yes"));

            // Option 2 of the font dropdown is stored as 12, as the PlayerPrefs check below shows.
            RecordsProgram.Do("pick FontSize/Dropdown 2");
            RecordsProgram.Do("click IsSuggetion/no");
            Assert.Equal(12, PlayerPrefs.GetInt("CheckRecordView_FontSize", 0));
            Assert.Equal(0, PlayerPrefs.GetInt("CheckRecordView_ShowSuggest", 1));
            File.Delete(RecordsProgram.ReportPath);
            RecordsProgram.Do("click EasyMode");
            Assert.True(program.Wait(() => File.Exists(RecordsProgram.ReportPath)));
            string report = Report();
            Assert.Contains("font-size: 12px", report);
            Assert.DoesNotContain("训练建议", report);
            Assert.DoesNotContain("加强聚散训练", report);
        }
        // Restored after the program is disposed, in both PlayerPrefs and UserManager, so that
        // later facts see 15 px and suggestions shown.
        PlayerPrefs.SetInt("CheckRecordView_FontSize", 15);
        PlayerPrefs.SetInt("CheckRecordView_ShowSuggest", 1);
        PlayerPrefs.Save();
        UserManager.Instance.SetPrintShowSuggest(1);
        UserManager.Instance.SetPrintFontSize(15);
    }

    [Fact]
    public void RecordListPagesNineAtATimeWithinTheDateRangeUpToTheEndOfItsLastDay()
    {
        using (var program = new RecordsProgram())
        {
            // Nine records at 08:00 to 16:00 on 5 March fill the first page of the list.
            var day = new DateTime(2026, 3, 5);
            for (int i = 0; i < 9; i++)
            {
                program.Seed(10 + i, day.AddHours(8 + i));
            }
            // 23:59:59 on the range's last day is inside the range; midnight of 6 March, the last
            // second of 28 February and patient P200's record are all outside it, so 10 records
            // match.
            program.Seed(19, day.AddDays(1).AddSeconds(-1));
            program.Seed(20, day.AddDays(1));
            program.Seed(21, new DateTime(2026, 2, 28, 23, 59, 59));
            program.Seed(22, day.AddHours(9), "P200");
            program.OpenRecordList();

            RecordsProgram.Do("type CheckRecordPanel_new(Clone)/DatePickerStart/Date 2026-03-01");
            RecordsProgram.Do("type CheckRecordPanel_new(Clone)/DatePickerEnd/Date 2026-03-05");
            RecordsProgram.Do("click CheckRecordPanel_new(Clone)/FindBt");
            Assert.True(program.Wait(() => RecordsProgram.Rows().Length == 9));
            // Ten matching records at nine a page give two pages.
            Assert.Contains("PageText \"1/2\"", RecordsProgram.Do("show CheckRecordPanel_new(Clone)/PageSet(Clone)"));

            RecordsProgram.Do("click CheckRecordPanel_new(Clone)/PageSet(Clone)/NextBtn");
            Assert.True(program.Wait(() => RecordsProgram.Rows().Length == 1));
            string last = RecordsProgram.Do("show Content");
            // Row numbers run on across pages, so the single row on page 2 is number 10, the
            // 23:59:59 record.
            Assert.Contains("Number \"10\"", last);
            Assert.Contains("2026年03月05日 23:59:59", last);
            Assert.Contains("PageText \"2/2\"", RecordsProgram.Do("show CheckRecordPanel_new(Clone)/PageSet(Clone)"));

            // A range without records: no rows, the not-found picture.
            RecordsProgram.Do("type CheckRecordPanel_new(Clone)/DatePickerStart/Date 2026-04-01");
            RecordsProgram.Do("type CheckRecordPanel_new(Clone)/DatePickerEnd/Date 2026-04-30");
            RecordsProgram.Do("click CheckRecordPanel_new(Clone)/FindBt");
            Assert.True(program.Wait(() => RecordsProgram.Rows().Length == 0));
            Assert.Contains("NoFind", RecordsProgram.Do("show CheckRecordPanel_new(Clone)"));
        }
    }

    [Fact]
    public void PdfOfThePagesHasOneA4PagePerPngInTheirOrder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "pdfpages" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        // Three PNG files 500 px tall and 400, 300 and 200 px wide, each meant to become one page.
        var pngs = new[] { 400, 300, 200 }.Select(width =>
        {
            string path = Path.Combine(folder, width + ".png");
            File.WriteAllBytes(path, new Texture2D(width, 500).EncodeToPNG());
            return path;
        }).ToArray();
        string pdf = Path.Combine(Application.persistentDataPath, "print_temp.pdf");
        File.Delete(pdf);

        // PdfPrinter writes print_temp.pdf in persistentDataPath, which is the file read below.
        PdfPrinter.CreatePdfAndSilentPrint(pngs, true);

        var reader = new PdfReader(pdf);
        Assert.Equal(3, reader.NumberOfPages);
        for (int i = 1; i <= 3; i++)
        {
            // 595 × 842 points is A4 in PDF units of 1/72 inch, whatever the size of the image.
            Assert.Equal(595, (int)reader.GetPageSize(i).Width);
            Assert.Equal(842, (int)reader.GetPageSize(i).Height);
        }
        Directory.Delete(folder, true);
    }
}

/*
 * Builds a printable HTML training report for one person and a list of training records, then
 * saves it or opens it. GenerateFullReportHtml writes the page head and styles and adds a personal
 * info row from CreateBaseInfo. It then walks the records in list order and appends rows from a
 * builder chosen by Traintype, or nothing for types without one. Each builder fills its cells
 * through the shared helpers for title, timestamp, duration and accuracy, and every row spans ten
 * table columns. Export and Print both call GenerateFullReportHtml and differ only in where the
 * file is written and what happens next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using Newtonsoft.Json.Linq;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class JsfkZHtmlReportGenerator
    {

        /// <summary>
        /// Print font size in pixels. It is read from UserManager at the start of each
        /// GenerateFullReportHtml call and substituted for every {fontSize} placeholder in the
        /// styles.
        /// </summary>
        private int fontSize;

        /// <summary>
        /// Returns the name, age and sex row. A null person gives an empty string, so the report
        /// still renders without it. Only Realname is HTML-encoded, because age and sex are
        /// produced here.
        /// </summary>
        private string CreateBaseInfo(IxriTro.Account.NewCheckPeople data)
        {
            if (data == null) return string.Empty;

           
            // Age is the difference of calendar years only, so someone whose birthday has not come
            // yet this year counts one year older. Unlike RefreshInfo on the record page, an age
            // of 0 stays 0.
            var age = DateTime.Today.Year - Tool.GetDateTime((long) data.Birthday).Year;
            // Sex "0" maps to 男, and every other value, including null or empty, maps to 女.
            var sex = data.Sex == "0" ? "男" : "女";

            var item = $@"
                    <tr> <td colspan='1'>姓名</td> <td colspan='3'>{System.Net.WebUtility.HtmlEncode(data.Realname)}</td> <td colspan='2'>年龄</td> <td colspan='2'>{age}</td> <td>性别</td> <td>{sex}</td></tr>";
            return item;
        }

        /// <summary>
        /// Builds a display title by putting an eye or mode label in front of the training name.
        /// Only types 1001 to 1004 get a prefix. For 1003 and 1004, an eye value with no case
        /// leaves the prefix empty. For example (1002, 2) gives 交替抑制同时视训练 and (1004, 5) gives
        /// 立体视训练.
        /// </summary>
        private string GetTrainKindNameByTrainType(int trainType, int eye)
        {
            var kindName = "";
            var eyeName = "";
            switch (trainType)
            {
                case 1001:
                    kindName = "调节训练";
                    if (eye == 0)
                    {
                        eyeName = "左眼";
                    }
                    else if (eye == 1)
                    {
                        eyeName = "右眼";
                    }
                    else
                    {
                        eyeName = "双眼";
                    }

                    break;
                case 1002:
                    kindName = "同时视训练";
                    if (eye == 0)
                    {
                        eyeName = "左眼抑制";
                    }
                    else if (eye == 1)
                    {
                        eyeName = "右眼抑制";
                    }
                    else
                    {
                        eyeName = "交替抑制";
                    }

                    break;
                case 1003:
                    kindName = "融合训练";
                    if (eye == 0)
                    {
                        eyeName = "近";
                    }
                    else if (eye == 1)
                    {
                        eyeName = "远";
                    }
                    else if (eye == 2)
                    {
                        eyeName = "辐辏";
                    }

                    break;
                case 1004:
                    kindName = "立体视训练";
                    if (eye == 0)
                    {
                        eyeName = "近";
                    }
                    else if (eye == 1)
                    {
                        eyeName = "远";
                    }

                    break;
                case 1011:
                    kindName = "后像训练";
                    break;
                case 1012:
                    kindName = "注视训练";
                    break;
                case 1013:
                    kindName = "扫视训练";
                    break;
                case 1014:
                    kindName = "跟随训练";
                    break;
                case 1021:
                    kindName = "镜片阅读训练";
                    break;
                default:
                    // Unknown types still get a title, for example 1005 yields 未知类型1005.
                    kindName = $"未知类型{trainType}";
                    break;
            }

            return eyeName + kindName;
        }
        
        /// <summary>
        /// Reads Traintype and EyeNMT from MJsfkTrainInfo, so cs and that member must be non-null.
        /// Every builder uses this for its title row except CreateReadItem, which picks its own
        /// title.
        /// </summary>
        private string GetTrainKindName(JsfkProTrainInfoList cs)
        {
            return GetTrainKindNameByTrainType(cs.MJsfkTrainInfo.Traintype, cs.MJsfkTrainInfo.EyeNMT);
        }

        /// <summary>
        /// Formats Createtime through Tool.GetDateStr with a year/month/day pattern and two spaces
        /// before the time. The result is shown right-aligned in each title row.
        /// </summary>
        private string GetCreateTimeStr(JsfkProTrainInfoList cs)
        {
            return Tool.GetDateStr((long) cs.MJsfkTrainInfo.Createtime, "yyyy/MM/dd  HH:mm:ss");
        }

        /// <summary>
        /// Produces the planned/actual duration cell in minutes. Traintime is divided by 60f and
        /// printed with at most two decimals, so 150 becomes 2.5 and 120 becomes 2. Sumtime is
        /// divided by 60 in its own numeric type before the slash. 分钟 is appended once, at the end.
        /// </summary>
        private string GetTrainTimeStr(JsfkProTrainInfoList cs)
        {
            return
                $"{cs.MJsfkTrainInfo.Sumtime / 60}/{((cs.MJsfkTrainInfo.Traintime) / 60f).ToString("0.##")}分钟";
        }
        /// <summary>
        /// Turns accuracy text into a float using the current culture's number format. Null, empty
        /// or non-numeric text gives 0, so the accuracy cells show 0% instead of throwing. Callers
        /// multiply by 100, so "0.856" becomes 85.6%.
        /// </summary>
        private float SafeParseAccuracy(string accuracy)
        {
            return float.TryParse(accuracy, out float result) ? result : 0f;
        }

        /// <summary>
        /// Builds the five-row block for Traintype 1001. The rows are the title, duration with
        /// sensitivity and accuracy, a header row whose first cell is split diagonally by the
        /// slash-header style, then one positive-lens row and one negative-lens row. It reads both
        /// MJsfkTrainInfo and MJsfkTjTrainInfo.
        /// </summary>
        private string CreateAdjustItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;
            // Lens labels indexed by the four mirror fields below. Each index must be 0 to 11, or
            // the lookup throws IndexOutOfRangeException.
            string[] JGArr = new string[]
            {
                "遮挡",
                "红蓝",
                "-1.50D",
                "+1.50D",
                "-2.0D",
                "+2.0D",
                "-2.50D",
                "+2.50D",
                "-3.0D",
                "+3.0D",
                "-4.0D",
                "-5.0D"
            };
            // Chart size labels indexed by the picture-size fields below. The indexes must be 0 to
            // 12.
            string[] picsize = new[]
            {
                "1.0",
                "0.8",
                "0.6(20/30)",
                "0.5(20/40)",
                "0.4(20/50)",
                "0.3",
                "0.25",
                "0.2",
                "0.15",
                "0.12",
                "0.1",
                "0.03",
                "0.01"
            };

            var kindName = GetTrainKindName(cs);
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);

            // An Averageperiod of 0 shows " - ". Any other value gets a cpm suffix, for example 12
            // gives 12cpm.
            var cpm = cs.MJsfkTjTrainInfo.Averageperiod == 0 ? " - " : cs.MJsfkTjTrainInfo.Averageperiod.ToString() + "cpm";
            if (cpm == null)
            {
                cpm = "";
            }

            string adjust = cpm;
            // Accuracy is treated as a fraction, so "0.75" becomes 75% and unparseable text
            // becomes 0%.
            var acc = (SafeParseAccuracy(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
            // Both lens cells list the right eye first. For example Rightposmirror 3 and
            // Leftposmirror 2 give R:+1.50D/L:-1.50D.
            var outLens = $"R:" + JGArr[cs.MJsfkTjTrainInfo.Rightposmirror] + "/L:" +
                            JGArr[cs.MJsfkTjTrainInfo.Leftposmirror];
            var inLens = $"R:" + JGArr[cs.MJsfkTjTrainInfo.Rightnegmirror] + "/L:" +
                           JGArr[cs.MJsfkTjTrainInfo.Leftnegmirror];
            var picStart = picsize[cs.MJsfkTjTrainInfo.Poripicsize];
            var picFront = picsize[cs.MJsfkTjTrainInfo.Noripicsize];
            var picBack = picsize[cs.MJsfkTjTrainInfo.Noripicsize];
            var picEnd = picsize[cs.MJsfkTjTrainInfo.Npicsize];
            // Relax and Nervous are HtmlEncoded after ToString, so any markup characters in them
            // appear as text.
            var relax = System.Net.WebUtility.HtmlEncode(cs.MJsfkTjTrainInfo.Relax.ToString());
            var nervous = System.Net.WebUtility.HtmlEncode(cs.MJsfkTjTrainInfo.Nervous.ToString());
            // These rates use float.Parse. A null, blank or whitespace value yields an empty cell,
            // while non-numeric text throws FormatException and stops the whole report.
            var outCorRate = string.IsNullOrWhiteSpace(cs.MJsfkTjTrainInfo.Posaccuracy) ? "" : (float.Parse(cs.MJsfkTjTrainInfo.Posaccuracy) * 100f).ToString("0.##") + "%";
            var inCorRate = string.IsNullOrWhiteSpace(cs.MJsfkTjTrainInfo.Negaccuracy) ? "" : (float.Parse(cs.MJsfkTjTrainInfo.Negaccuracy) * 100f).ToString("0.##") + "%";
            // The colspans in each row add up to ten, matching the info row, so cells line up
            // across records. The title-row class gives the first row its highlighted colours.
            var readHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td colspan='2'>调节灵敏度</td><td colspan='2'>{adjust}</td><td>训练评分</td><td>{acc}</td></tr>
                     <tr><td colspan='2' class='slash-header'><span class='slash-text1'>参数</span><span class='slash-text2'>镜片</span></td><td colspan='2'>镜片度数</td><td colspan='2'>开始视标</td><td colspan='2'>结束视标</td><td>放松/紧张</td><td>正确率</td></tr>
                     <tr><td colspan='2'>正镜</td><td colspan='2'>{outLens}</td><td colspan='2'>{picStart}</td><td colspan='2'>{picBack}</td><td>{relax}</td><td>{outCorRate}</td></tr>
                     <tr><td colspan='2'>负镜</td><td colspan='2'>{inLens}</td><td colspan='2'>{picFront}</td><td colspan='2'>{picEnd}</td><td>{nervous}</td><td>{inCorRate}</td></tr>";
            return readHtml;
        }

        /// <summary>
        /// Two-row block for Traintype 1002: a title row, then duration, accuracy and score. Score
        /// is printed as stored, while accuracy goes through the fraction-to-percent conversion.
        /// </summary>
        private string CreateSimultaneouslyItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;

            var kindName = GetTrainKindName(cs);
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);

            var acc = (SafeParseAccuracy(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
            var fs = (cs.MJsfkTrainInfo.Score).ToString();

            var simuHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td colspan='2'>正确率</td><td colspan='2'>{acc}</td><td>训练评分</td><td>{fs}</td></tr>";
            return simuHtml;
        }

        /// <summary>
        /// Fusion block for Traintype 1003, showing duration, divergence and convergence break
        /// values, chart size, accuracy and score.
        /// </summary>
        private string CreateBlendItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;

            var kindName = GetTrainKindName(cs);
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);

            string[] PicsizeTextArr = new string[]
            {
                "5度",
                "3度",
            };
            // Picsize is taken modulo 2, so even values show 5度 and odd values show 3度; for
            // example 3 gives index 1. A negative Picsize gives a negative remainder and throws on
            // the lookup.
            var sizeIdx = cs.MJsfkTrainInfo.Picsize % PicsizeTextArr.Length;
            var pic = PicsizeTextArr[sizeIdx];

            // Both break values default to "-" when the record has no MJsfkRhTrainInfo, so the
            // block still renders without that data.
            var fusTunDivideAmount = "-";
            var fusTunMergeAmount = "-";

            if (cs.MJsfkRhTrainInfo != null)
            {
                // Unary minus binds before the string concatenation, so the stored value is
                // negated and then suffixed. Fusiondivide 12 shows -12△, and -8 shows 8△.
                fusTunDivideAmount = -cs.MJsfkRhTrainInfo.Fusiondivide + "△";
                fusTunMergeAmount = -cs.MJsfkRhTrainInfo.Fusionconverge + "△";
            }

            var acc = (SafeParseAccuracy(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
            var fs = (cs.MJsfkTrainInfo.Score).ToString();

            var simuHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td colspan='2'>散开破裂值</td><td colspan='2'>{fusTunDivideAmount}</td><td>正确率</td><td>{acc}</td></tr>
                     <tr><td colspan='2'>视标大小</td><td colspan='2'>{pic}</td><td colspan='2'>集合破裂值</td><td colspan='2'>{fusTunMergeAmount}</td><td>训练评分</td><td>{fs}</td></tr>";
            return simuHtml;
        }

        /// <summary>
        /// Stereo block for Traintype 1004. Its arc-second cells are read from
        /// MJsfkLtsTrainInfo.Stere, and it has a three-row layout with accuracy and score on their
        /// own row.
        /// </summary>
        private string CreateStereoscopicItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;

            var kindName = GetTrainKindName(cs);
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);
            var startNum = cs.MJsfkLtsTrainInfo.Stere.ToString();
            var endNum = cs.MJsfkLtsTrainInfo.Stere.ToString();


            var acc = (SafeParseAccuracy(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
            var fs = (cs.MJsfkTrainInfo.Score).ToString();

            var simuHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td>开始秒角</td><td colspan='2'>{startNum}</td><td>结束秒角</td><td colspan='2'>{endNum}</td></tr>
                     <tr><td colspan='2'>正确率</td><td colspan='3'>{acc}</td><td colspan='2'>训练评分</td><td colspan='3'>{fs}</td></tr>";
            return simuHtml;
        }

        /// <summary>
        /// Lens-reading block for Traintype 1021. It builds its own title from EyeNMT instead of
        /// GetTrainKindName, then shows chart size, starting and ending lens, correct and wrong
        /// counts, accuracy and score.
        /// </summary>
        private string CreateReadItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;
            string[] titles = new string[] { "左眼正镜阅读训练", "左眼负镜阅读训练", "右眼正镜阅读训练", "右眼负镜阅读训练" };
            string[] picsize = new[]
            {
                "1.0",
                "0.8",
                "0.6(20/30)",
                "0.5(20/40)",
                "0.4(20/50)",
                "0.3",
                "0.25",
                "0.2",
                "0.15",
                "0.12",
                "0.1",
            };
            // EyeNMT selects the title: 0 left positive, 1 left negative, 2 right positive, 3
            // right negative. Any other value throws IndexOutOfRangeException.
            var kindName = titles[cs.MJsfkTrainInfo.EyeNMT];
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);
            string sizeType = "";
            // A Picsizetype of 0 prints the bare size. Any other value appends "(三字符)". Both
            // branches look the size up by Picsize, so it must be 0 to 10.
            if (cs.MJsfkTrainInfo.Picsizetype == 0)
            {
                sizeType = picsize[cs.MJsfkTrainInfo.Picsize];
            }
            else
            {
                sizeType = picsize[cs.MJsfkTrainInfo.Picsize] + "(三字符)";
            }

            var str = new[] { "+0.5", "+1.0", "+1.5", "+2.0", "+2.5" };
            var negative = new[]
      {
                 "-0.5",
                 "-1.0",
                 "-1.5",
                 "-2.0",
                 "-2.5",
                 "-3.0",
                 "-3.5",
                 "-4.0",
                 "-4.5",
                 "-5.0",
                 "-5.5",
                 "-6.0",
                 "-6.5",
                 "-7.0",
                 "-7.5",
                 "-8.0"
            };

            string inMir, outMir;
            // EyeNMT 0 and 1 read the left-eye fields. Values 2 and 3 read the right-eye fields.
            // The starting lens uses the neg-mirror index into the positive table, which is 0 to
            // 4, and the ending lens uses the pos-mirror index into the negative table, which is 0
            // to 15.
            if (cs.MJsfkTrainInfo.EyeNMT <= 1)
            {
                outMir = str[cs.MJsfkTjTrainInfo.Leftnegmirror] + "△";
                inMir = negative[cs.MJsfkTjTrainInfo.Leftposmirror] + "△";
            }
            else
            {
                outMir = str[cs.MJsfkTjTrainInfo.Rightnegmirror] + "△";
                inMir = negative[cs.MJsfkTjTrainInfo.Rightposmirror] + "△";
            }

            // The counts come straight from MJsfkTrainInfo. The accuracy cell does not use them;
            // it is computed from the stored Accuracy text.
            var rightCount = (cs.MJsfkTrainInfo.Correctcount).ToString();
            var wrongCount = (cs.MJsfkTrainInfo.Wrongcount).ToString();

            var acc = (SafeParseAccuracy(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
            var fs = (cs.MJsfkTrainInfo.Score).ToString();

            var readHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td>起始镜片</td><td>{outMir}</td><td>答对数</td><td>{rightCount}</td><td>正确率</td><td>{acc}</td></tr>
                     <tr><td colspan='2'>视标大小</td><td colspan='2'>{sizeType}</td><td>结束镜片</td><td>{inMir}</td><td>答错数</td><td>{wrongCount}</td><td>训练评分</td><td>{fs}</td></tr>";
            return readHtml;
        }

        /// <summary>
        /// After-image block for Traintype 1011. GetTrainKindName adds no eye prefix for this type,
        /// so the eye gets its own cell from EyeNMT 0 (left) or 1 (right). Picsizetype 0 to 2 picks
        /// the fixation category, and values outside those ranges throw on the lookup.
        /// </summary>
        private string CreateAfterImageItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;
            string[] JGTitle = new string[]
            {
                "左眼后像",
                "右眼后像",
            };
            string[] picsize = new[]
            {
                "旁中心注视",
                "旁黄斑注视",
                "周边注视",
            };
            var kindName = GetTrainKindName(cs);
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);
            var eyeName = JGTitle[cs.MJsfkTrainInfo.EyeNMT];

            var train = picsize[cs.MJsfkTrainInfo.Picsizetype];

            var afterImageHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td>眼别</td><td colspan='2'>{eyeName}</td><td>训练类型</td><td colspan='2'>{train}</td></tr>";
            return afterImageHtml;
        }

        /// <summary>
        /// Shared block for Traintypes 1012 to 1014, which only the title from GetTrainKindName
        /// tells apart. It shows duration, correct and wrong counts, accuracy and score.
        /// </summary>
        private string CreateEyeMoveItem(JsfkProTrainInfoList cs)
        {
            if (cs == null) return string.Empty;

            var kindName = GetTrainKindName(cs);
            var createTimeStr = GetCreateTimeStr(cs);
            var traintimeRecord = GetTrainTimeStr(cs);
            var rightCount = (cs.MJsfkTrainInfo.Correctcount).ToString();
            var wrongCount = (cs.MJsfkTrainInfo.Wrongcount).ToString();

            var acc = (SafeParseAccuracy(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
            var fs = (cs.MJsfkTrainInfo.Score).ToString();

            var simuHtml = $@"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>{kindName}</td> <td colspan='5' style='text-align: right;'>{createTimeStr}</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>{traintimeRecord}</td><td>答对数</td><td colspan='2'>{rightCount}</td><td>答错数</td><td colspan='2'>{wrongCount}</td></tr>
                     <tr><td colspan='2'>正确率</td><td colspan='2'>{acc}</td><td colspan='2'>训练评分</td><td colspan='4'>{fs}</td></tr>";
            return simuHtml;
        }

        /// <summary>
        /// 生成可打印的 HTML 报告
        /// </summary>
        public string GenerateFullReportHtml(IxriTro.Account.NewCheckPeople data, JsfkProTrainInfoSuc p)
        {
            // Copies the repeated field into a List so the loop can index it. Both p and p.MList
            // must be non-null.
            List<JsfkProTrainInfoList> list = p.MList.ToList();
            // The setting is read before building and stored in the field, so the Replace at the
            // end uses the value current at this call.
            fontSize = SQSingleton<UserManager>.Instance.PrintFontSize;
            // This literal is verbatim but not interpolated, so {fontSize} stays as plain text
            // here and is swapped in at the end. The first style block applies only when printing
            // and hides .no-print elements. The second block has no media attribute, so it applies
            // everywhere and, coming later, wins on equal selectors; only this block sets the
            // title label to 25px. The title label sits inside tbody, ahead of the rows.
            string html = @"
            <!DOCTYPE html>
    <html lang='zh-CN'>
    <head>
    <meta charset='utf-8'>
    <style type='text/css' media='print'>
        @page {
            size: auto;
            margin: 8mm 5mm 8mm 5mm;
        }
        body {
            margin: 0 !important;
            padding: 0 !important;
        }
        table, table tr th, table tr td {border: 1px solid #000;font-size: {fontSize}px;}
        table {width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}
        tr {
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }
        td, th {
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }
        .title-row td {
            background-color: #f0f3ff;
            color: #275ce8;
            font-weight: bold;
            justify-content: space-between;
        }
        .slash-header {
            position: relative;
            height: 40px;
        }
        .slash-header::before {
            content: '';
            position: absolute;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            background: linear-gradient(to top right, transparent calc(50% - 0.5px), #666 calc(50% - 0.5px), #666 calc(50% + 0.5px), transparent calc(50% + 0.5px));
        }
        .slash-text1 {
            position: absolute;
            top: 6px;
            right: 8px;
        }
        .slash-text2 {
            position: absolute;
            bottom: 6px;
            left: 8px;
        }
        .label1{display: flex;
                    justify-content: center;
                    }
        .text-black{color:black !important;}
        .info-row { width: 800px;margin: 0 auto;margin-top: 10px;font-size: {fontSize}px;display: flex;justify-content: space-between;}
        .sign-row {width: 800px;margin: 0 auto;margin-top: 30px;font-size: {fontSize}px;display: flex;justify-content: flex-end;}
    .no-print {
        display:none !important;
    }
    </style>
    <style type='text/css'>
         table, table tr th, table tr td {border: 1px solid #000;font-size: {fontSize}px;}
        table {width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}
        tr {
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }
        td, th {
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }
        .title-row td {
            background-color: #f0f3ff;
            color: #275ce8;
            font-weight: bold;
            justify-content: space-between;
        }
        .slash-header {
            position: relative;
            height: 40px;
        }
        .slash-header::before {
            content: '';
            position: absolute;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            background: linear-gradient(to top right, transparent calc(50% - 0.5px), #666 calc(50% - 0.5px), #666 calc(50% + 0.5px), transparent calc(50% + 0.5px));
        }
        .slash-text1 {
            position: absolute;
            top: 6px;
            right: 8px;
        }
        .slash-text2 {
            position: absolute;
            bottom: 6px;
            left: 8px;
        }
        .label1{display: flex;
                justify-content: center;
                font-size: 25px;}
        .text-black{color:black !important;}
        .info-row { width: 800px;margin: 0 auto;margin-top: 10px;font-size: {fontSize}px;display: flex;justify-content: space-between;}
        .sign-row {width: 800px;margin: 0 auto;margin-top: 30px;font-size: {fontSize}px;display: flex;justify-content: flex-end;}
    </style>
</head>
    <body>
    <table>
        <tbody>
           <label  class='label1'>灵睱专业版训练报告单</label>";

            //用户信息
            html += CreateBaseInfo(data);
            // Records are emitted in list order, one builder per Traintype. Types 1005 to 1010 and
            // any unlisted value add no rows.
            for (int i = 0; i < list.Count; i++)
            {
                switch (list[i].MJsfkTrainInfo.Traintype)
                {
                    case 1001: //近视调节
                        html += CreateAdjustItem(list[i]);
                        break;
                    case 1002: //同时视
                        html += (CreateSimultaneouslyItem(list[i]));
                        break;
                    case 1003: //融合训练
                        html += (CreateBlendItem(list[i])); 
                        break;
                    case 1004: //立体训练
                        html += CreateStereoscopicItem(list[i]);
                        break;
                    case 1005: //雾视
                        break;
                    case 1006://合象
                        break;
                    case 1007://破坏
                        break;
                    case 1008://克服
                        break;
                    case 1009://写字训练
                        break;
                    case 1010://变色
                        break;
                    case 1011://后像训练
                        html += (CreateAfterImageItem(list[i]));
                        break;
                    case 1012://注视
                    // 1012, 1013 and 1014 fall through to the same builder.
                    case 1013://扫视
                    case 1014://跟随
                        html += (CreateEyeMoveItem(list[i]));
                        break;
                    case 1021://专项镜片
                        html += (CreateReadItem(list[i]));
                        break;
                }
            }
            // The print button calls window.print() and carries the no-print class, so the print
            // stylesheet hides it from the printed page.
            html += @"
        </tbody>
    </table>
            <button id='printButton' class='btn btn-success btn-xs  no-print'  style='margin-top:30px;margin-left:45%;width:80px;height:35px;font-size:15px;' onclick='window.print()'>打印</button>";

            html += @"
            <script>
            </script>
            </body>
            </html>";

            // Runs after all rows are appended and replaces every {fontSize} occurrence in both
            // style blocks; for example a setting of 16 gives font-size: 16px.
            html = html.Replace("{fontSize}", fontSize.ToString());


            return html;
        }

        /// <summary>
        /// 导出并保存报告
        /// </summary>
        public void Export(IxriTro.Account.NewCheckPeople data, JsfkProTrainInfoSuc p, string fileName = "report.html")
        {
            // Builds the same HTML as Print and writes it as UTF-8 into a fixed folder in the
            // parent directory of Application.dataPath. Any file of the same name is overwritten,
            // then a tip shows the folder path.
            string html = GenerateFullReportHtml(data, p);

            // 指定路径，确保目录存在
            string folderPath = System.IO.Path.Combine(
                System.IO.Directory.GetParent(Application.dataPath).FullName,
                "灵暇家庭版训练报告");
            // CreateDirectory runs only when the folder is missing, and it also creates any
            // missing parent directories.
            if (!System.IO.Directory.Exists(folderPath))
                System.IO.Directory.CreateDirectory(folderPath);

            string filePath = System.IO.Path.Combine(folderPath, fileName);
            // WriteAllText replaces an existing file, and with Encoding.UTF8 it writes a
            // byte-order mark before the text, in line with the page's utf-8 meta tag.
            System.IO.File.WriteAllText(filePath, html, System.Text.Encoding.UTF8);

            CommonTools.OneBtnTip("报告已成功保存在：" + folderPath);
        }

        /// <summary>
        /// 打印当前记录
        /// </summary>
        public void Print(IxriTro.Account.NewCheckPeople data, JsfkProTrainInfoSuc p)
        {
            // Writes to a fixed report.html under Application.persistentDataPath, so each call
            // overwrites the previous file. The path is then handed to Application.OpenURL for the
            // platform to open; printing itself happens through the page's button.
            string html = GenerateFullReportHtml(data, p);

            string path = System.IO.Path.Combine(Application.persistentDataPath, "report.html");
            System.IO.File.WriteAllText(path, html, System.Text.Encoding.UTF8);

            Application.OpenURL(path);
        }
    }
}

using System;
using System.IO;
using System.Net;
using System.Text;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Builds one printable HTML page from a patient and the training days of an amblyopia or
    /// binocular-vision patient (TrainRecordAllSuc): each day, its training types and their games,
    /// as the record page shows them. Export saves it beside the data folder, Print writes it under
    /// persistent data and opens it.
    /// </summary>
    public class RsHtmlReportGenerator
    {
        /// <summary>
        /// Read again on every GenerateFullReportHtml, so a changed print size applies to the next
        /// report.
        /// </summary>
        private int fontSize;

        private string CreateBaseInfo(IxriTro.Account.NewCheckPeople data)
        {
            if (data == null) { return string.Empty; }
            // Only calendar years are subtracted, so the age is one too high until the birthday
            // has passed this year.
            int age = DateTime.Today.Year - Tool.GetDateTime((long)data.Birthday).Year;
            // Any other Sex value, null or empty included, prints as 女.
            string sex = data.Sex == "0" ? "男" : "女";
            return $@"
                    <tr> <td>姓名</td> <td colspan='2'>{WebUtility.HtmlEncode(data.Realname)}</td> <td>年龄</td> <td>{age}</td> <td>性别</td> <td>{sex}</td></tr>";
        }

        /// <summary>
        /// Seconds as minutes:seconds, e.g. 3725 gives "62:05".
        /// </summary>
        private string GetTimeStr(int seconds)
        {
            // Minutes do not roll into hours, and "00" pads but never cuts: 3725 gives 62:05, 45
            // gives 00:45.
            return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
        }

        /// <summary>
        /// A rate sent as a string fraction, e.g. "0.5" gives "50%".
        /// </summary>
        private string GetRateStr(string rate)
        {
            // float.Parse follows the current culture and throws on null or empty. "0.##" drops
            // trailing zeros: "1" gives 100%, "0.125" gives 12.5%.
            return (float.Parse(rate) * 100f).ToString("0.##") + "%";
        }

        private string CreateDayItem(TrainRecordAllDay day)
        {
            if (day == null) { return string.Empty; }
            // Every row spans seven columns (3 + 4), like the header and patient rows. Game rows
            // keep an empty last cell to hold that count.
            string html = $@"
                     <tr class='title-row'> <td colspan='3' style='text-align: left;'>{Tool.GetDateStr(day.Creattime, "yyyy-MM-dd HH:mm:ss")}</td> <td>{GetTimeStr(day.TrainTime)}</td> <td>{GetTimeStr(day.Playtime)}</td> <td>{GetRateStr(day.Accuracy)}</td> <td>{GetRateStr(day.Tascomrates)}</td> </tr>";
            // Types_ and each type's Games must not be null; rows follow their order.
            foreach (TrainRecordAllType type in day.Types_)
            {
                // Names are HTML-encoded because they go into the markup as text; dates and
                // numbers are made here.
                html += $@"
                     <tr> <td colspan='3' style='text-align: left;'>{WebUtility.HtmlEncode(type.Name)}</td> <td>{GetTimeStr(type.TrainTime)}</td> <td>{GetTimeStr(type.Playtime)}</td> <td>{GetRateStr(type.Accuracy)}</td> <td>{GetRateStr(type.Tascomrates)}</td> </tr>";
                foreach (TrainRecordGameList game in type.Games)
                {
                    html += $@"
                     <tr> <td>{Tool.GetDateStr(game.Creattime, "HH:mm:ss")}</td> <td colspan='2'>{WebUtility.HtmlEncode(game.Name)}</td> <td>{GetTimeStr(game.TrainTime)}</td> <td>{GetTimeStr(game.Playtime)}</td> <td>{GetRateStr(game.Accuracy)}</td> <td></td> </tr>";
                }
            }
            return html;
        }

        /// <summary>
        /// p must not be null; data may be null, which leaves the patient row out.
        /// </summary>
        public string GenerateFullReportHtml(IxriTro.Account.NewCheckPeople data, TrainRecordAllSuc p)
        {
            fontSize = SQSingleton<UserManager>.Instance.PrintFontSize;
            // The "{fontSize}" tokens in the CSS are swapped in at the end by Replace.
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
        table, table tr th, table tr td {border: 0.5px solid #000;font-size: {fontSize}px;}
        table {width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}
        tr {
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }
        .title-row td {
            background-color: #f0f3ff;
            color: #275ce8;
            font-weight: bold;
        }
        .label1{display: flex;
                    justify-content: center;
                    }
    .no-print {
        display:none !important;
    }
    </style>
     <!--界面样式-->
    <style type='text/css'>
         table, table tr th, table tr td {border: 1px solid #000;font-size: {fontSize}px;}
        table {width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}
        .title-row td {
            background-color: #f0f3ff;
            color: #275ce8;
            font-weight: bold;
        }
        .label1{display: flex;
                justify-content: center;
                font-size: 25px;}
    </style>
</head>
    <body>
    <table>
        <tbody>
           <label  class='label1'>训练报告单</label>";
            html += CreateBaseInfo(data);
            html += @"
                     <tr> <td colspan='3'><b>时间/项目</b></td> <td><b>训练时长</b></td> <td><b>实际时长</b></td> <td><b>正确率</b></td> <td><b>完成率</b></td> </tr>";
            // An empty Days list gives a report with only the patient and header rows.
            for (int i = 0; i < p.Days.Count; i++)
            {
                html += CreateDayItem(p.Days[i]);
            }
            html += @"
        </tbody>
    </table>
            <button id='printButton' class='btn btn-success btn-xs  no-print'  style='margin-top:30px;margin-left:45%;width:80px;height:35px;font-size:15px;' onclick='window.print()'>打印</button>";
            html += @"
            <script>
            </script>
            </body>
            </html>";
            html = html.Replace("{fontSize}", fontSize.ToString());
            return html;
        }

        public void Export(IxriTro.Account.NewCheckPeople data, TrainRecordAllSuc p, string fileName = "report.html")
        {
            string html = GenerateFullReportHtml(data, p);
            // The folder sits beside the data folder and is made on the first export. The same
            // fileName overwrites the earlier report.
            string folderPath = Path.Combine(Directory.GetParent(Application.dataPath).FullName, "灵暇家庭版训练报告");
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            File.WriteAllText(Path.Combine(folderPath, fileName), html, Encoding.UTF8);
            CommonTools.OneBtnTip("报告已成功保存在：" + folderPath);
        }

        public void Print(IxriTro.Account.NewCheckPeople data, TrainRecordAllSuc p)
        {
            string html = GenerateFullReportHtml(data, p);
            // Every print overwrites the one report.html, and OpenURL is given a plain path.
            string path = Path.Combine(Application.persistentDataPath, "report.html");
            File.WriteAllText(path, html, Encoding.UTF8);
            Application.OpenURL(path);
        }
    }
}

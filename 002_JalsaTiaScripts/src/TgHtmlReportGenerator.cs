/*
 * Builds a printable HTML table of training records and either saves it to a report folder or
 * opens it for printing. GenerateFullReportHtml first reads the print font size from the user
 * manager into the fontSize field. It then joins a fixed header and styles, adds one row per
 * record through CreateItem, closes the page and fills in the font size last. Export and Print
 * both call GenerateFullReportHtml and differ only in where the file is written and what happens
 * after writing.
 */
using UnityEngine;
using System.IO;
using System.Net;
using System.Text;
using IxriTro.Record;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
/// <summary>
/// 治疗报告HTML生成器
/// </summary>

namespace JalsaTia.Scripts
{

    public class TgHtmlReportGenerator
    {
        /// <summary>
        /// Print font size in pixels. It is set at the start of each GenerateFullReportHtml call
        /// and placed into the styles at the end, so between calls it holds whatever the last
        /// report used.
        /// </summary>
        private int fontSize = 0;

        /// <summary>
        /// Returns one table row for a record, or an empty string for null so the caller's
        /// concatenation is unaffected. Spatialfrequency indexes the seven size labels and
        /// Flickerfrequency the five rate labels, so values outside 0–6 and 0–4 throw
        /// IndexOutOfRangeException. For example, Spatialfrequency 0 gives "108*108像素" and
        /// Flickerfrequency 2 gives "3次/秒". Only the name is HTML-encoded; the other cells are
        /// written as formatted.
        /// </summary>
        private string CreateItem(TrainTgRecordList cs)
        {
            if (cs == null)
                return string.Empty;

            string[] Tcircular_size = new string[7] {
                        "108*108像素",
                        "98*98像素",
                        "88*88像素",
                        "78*78像素",
                        "68*68像素",
                        "58*58像素",
                        "48*48像素"
                                            };

            string[] Tflicker_frequency = new string[5] { "1次/秒", "2次/秒", "3次/秒", "4次/秒", "5次/秒" };

            return $@"
                     <tr>
                        <td>{Tool.GetDateStr(cs.Creattime, "yyyy-MM-dd HH:mm:ss")}</td>
                        <td>{WebUtility.HtmlEncode(cs.Name)}</td>
                        <td>{Tcircular_size[cs.Spatialfrequency]}</td>
                        <td>{Tflicker_frequency[cs.Flickerfrequency]}</td>
                        <td>{cs.Curtime}分钟</td>
                        <td>{cs.Trainingtime}分钟</td>
                    </tr>";
        }

        /// <summary>
        /// 生成完整的HTML页面内容
        /// </summary>
        public string GenerateFullReportHtml(TrainTgRecordSuc p)
        {
            // Copies the repeated field into a list, so rows are added in the order the message
            // holds them.
            List<TrainTgRecordList> ShowData = p.MList.ToList();
            // Must be read before the string is built, although the value is only applied by the
            // Replace at the end.
            fontSize = SQSingleton<UserManager>.Instance.PrintFontSize;
            // In this interpolated verbatim string, doubled braces become single braces, so the
            // CSS blocks survive and {{fontSize}} comes out as the literal text {fontSize}. That
            // text is a placeholder filled in later, not interpolated here. The first style block
            // applies only when printing (thinner borders, page margins, hidden no-print
            // elements), and the second is for screen display. The row and cell rules ask the
            // printer not to split a row across pages.
            string Vsction = $@"
            <!DOCTYPE html>
    <html lang='zh-CN'>
    <head>
    <meta charset='utf-8'>
    <style type='text/css' media='print'>
        /* 设置打印页边距 */
        @page {{
            size: auto;           /* 默认大小，也可以指定 A4 */
            margin: 8mm 5mm 8mm 5mm; /* 上下左右边距，可以调整 */
        }}
        body {{
            margin: 0 !important;
            padding: 0 !important;
        }}
        table, table tr th, table tr td {{border: 0.5px solid #000;font-size: {{fontSize}}px;}}
        table {{width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}}
        tr {{
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }}
        td, th {{
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }}
        .label1{{display: flex;
                    justify-content: center;
                    font-size: 25px;}}
                    .tr1-td1{{width:20%;}}
                    .tr1-td2{{width:16%;}}
                    .tr1-td3{{width:16%;}}
                    .tr1-td4{{width:16%;}}
                    .tr1-td5{{width:16%;}}
                    .tr1-td6{{width:16%;}}
        .text-black{{color:black !important;}}
        .info-row {{ width: 800px;margin: 0 auto;margin-top: 10px;font-size: {{fontSize}}px;display: flex;justify-content: space-between;}}
        .sign-row {{width: 800px;margin: 0 auto;margin-top: 30px;font-size: {{fontSize}}px;display: flex;justify-content: flex-end;}}
    .no-print {{
        display:none !important;
    }}
    </style>
     <!--界面样式-->
    <style type='text/css'>
         table, table tr th, table tr td {{border: 1px solid #000;font-size: {{fontSize}}px;}}
        table {{width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}}
        tr {{
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }}
        td, th {{
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }}
        .label1{{display: flex;
                justify-content: center;
                font-size: 25px;}}
                .tr1-td1{{width:20%;}}
                .tr1-td2{{width:16%;}}
                .tr1-td3{{width:16%;}}
                .tr1-td4{{width:16%;}}
                .tr1-td5{{width:16%;}}
                .tr1-td6{{width:16%;}}
        .text-black{{color:black !important;}}
        .info-row {{ width: 800px;margin: 0 auto;margin-top: 10px;font-size: {{fontSize}}px;display: flex;justify-content: space-between;}}
        .sign-row {{width: 800px;margin: 0 auto;margin-top: 30px;font-size: {{fontSize}}px;display: flex;justify-content: flex-end;}}
    </style>
</head>
    <body>
    <table>
        <tbody>
           <label  class='label1'>训练报告单</label>
            <tr class='jcl'>
                <td class='tr1-td1'><b>时间</b></td>
                <td class='tr1-td2'><b>内容</b></td>
                <td class='tr1-td3'><b>空间频率</b></td>
                <td class='tr1-td4'><b>闪烁频率</b></td>
                <td class='tr1-td5'><b>实际训练时长</b></td>
                <td class='tr1-td6'><b>总训练时长</b></td>
            </tr>";

            // 动态生成结果表格行
            for (int i = 0; i < ShowData.Count; i++)
            {
                // Repeated string concatenation; an empty record list leaves only the header row.
                Vsction += CreateItem(ShowData[i]);
            }

            // The button has the no-print class, which the print stylesheet hides, so it appears
            // on screen but not on paper. Clicking it calls the browser's window.print.
            Vsction = Vsction + @"
        </tbody>
    </table>
            <button id='printButton' class='btn btn-success btn-xs  no-print'  style='margin-top:30px;margin-left:45%;width:80px;height:35px;font-size:15px;' onclick='window.print()'>打印</button>";//打印按钮

            // 结束HTML
            Vsction += @"
            <script>
            </script>
            </body>
            </html>";


            // Fills every {fontSize} placeholder left by the escaped braces; with fontSize 14, for
            // example, each becomes font-size: 14px.
            Vsction = Vsction.Replace("{fontSize}", fontSize.ToString());
            return Vsction;
        }

        /// <summary>
        /// 导出完整HTML报告到文件
        /// </summary>
        public void Export(TrainTgRecordSuc p, string fileName = "report.html")
        {
            // Writes the report into a fixed folder under the parent directory of
            // Application.dataPath and creates that folder if it is absent.
            string html = GenerateFullReportHtml(p);
            string folderPath = Path.Combine(Directory.GetParent(Application.dataPath).FullName, "灵暇家庭版训练报告");
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // WriteAllText overwrites an existing file of the same name, so repeated exports with
            // the default name replace one another unless a fileName is passed.
            File.WriteAllText(Path.Combine(folderPath, fileName), html, Encoding.UTF8);
            // The tip shows the folder, not the full file path.
            CommonTools.OneBtnTip("报告已成功保存在：" + folderPath);            
        }

        /// <summary>
        /// 打印报告（可选）
        /// </summary>
        public void Print(TrainTgRecordSuc p)
        {
            string html = GenerateFullReportHtml(p);
            // Always writes to the same report.html in Application.persistentDataPath and
            // overwrites the previous one. It then asks the platform to open that path, where the
            // page's own button starts printing.
            string path = Path.Combine(Application.persistentDataPath, "report.html");
            File.WriteAllText(path, html, Encoding.UTF8);
            Application.OpenURL(path);
        }
    }

}

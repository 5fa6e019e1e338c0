/*
 * Renders the gaze (fixation) section of the report for the left and right eyes. Each eye's data
 * is a JSON integer array. Indices 2 to 5 hold the percentages for the 0–25', 0–1°, 1–5° and >5°
 * bands, and from index 6 onward come coordinate pairs for plotted points. GeneralHTML writes five
 * rows per eye: four band rows plus one chart row from GeneralChart. That is why each present eye
 * adds 5 to the title cell's rowspan, and why the needNewRow flag decides whether the right eye
 * opens a new <tr>.
 */
using Newtonsoft.Json;
using IxriTro.WinCheckup;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace JalsaTia.Scripts
{
    public class ZhuShiHTML : BaseHTML
    {
        public ZhuShiHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {

        }
        // 生成图表
        public string GeneralChart(List<int> temp, bool isLeft)
        {
            string uniqueId = isLeft ? "zhushiPoint_left" : "zhushiPoint_right";
            string html = $@"
            <td class='image-cell' colspan='4'>
                <div class='image-container' data-type='circle' data-id='{uniqueId}'>
                    <div class='circle-outer'></div>
                    <div class='circle-middle'></div>
                    <div class='circle-inner'></div>
                    
                    <div class='crosshair'>
                        <div class='crosshair-vertical'></div>
                        <div class='crosshair-horizontal'></div>
                    </div>";
            // Elements from index 6 are read as (x, y) pairs, starting at each even index.
            for (int i = 6; i < temp.Count; i++)
            {
                // Each coordinate is divided by 25 and offset into the chart box. For example, x =
                // 500 and y = 250 give left 20 + 96 = 116px and top 54 − 10 = 44px; larger y moves
                // the dot upward.
                if (i % 2 == 0)
                    html += $@"
                            <div class='point' style='top: {54 - temp[i + 1] / 25f}px; left: {temp[i] / 25f + 96}px;'></div>";
            }
            html +=
                   $@"<div class='annotation'>
                        <span class='annotation-line'>绿色：25'</span>
                        <span class='annotation-line'>黄色：1°</span>
                        <span class='annotation-line'>红色：5°</span>
                    </div>
                </div>
            </td>";
            return html;
        }
        /// <summary>
        /// 生成HTML
        /// </summary>
        /// <param name="gazeCheck">注视检查</param>
        public string GeneralHTML(GazeCheck gazeCheck)
        {
            // Five rows per present eye: four band rows and one chart row.
            int rowspan = 0;
            bool needNewRow = false;
            if (gazeCheck.Result != null)
            {
                rowspan += 5;
            }
            if (gazeCheck.Rightresult != null)
            {
                rowspan += 5;
            }

            string html = $@"
            <tr>
                <td rowspan='{rowspan}'><b>注视检查</b></td>";
            if (gazeCheck.Result != null)
            {
                // Result is expected to be a JSON integer array with at least six elements, since
                // indices 2 to 5 are read directly.
                List<int> temp = JsonConvert.DeserializeObject<List<int>>(gazeCheck.Result);
                html += $@"
                <td rowspan='5'><b>左眼</b></td>";
                // The colour is decided by the combined share of the two inner bands. For example,
                // 70 + 22 = 92 shows black, while 70 + 15 = 85 shows red.
                string stdClass = temp[2] + temp[3] >= 90 ? "text-black" : "text-red";
                // The "正常≥90%" reference cell and the combined-percentage cell each span the first
                // two band rows, so the second band row adds only its label and value.
                if (isLeftReference)
                {
                    html += $@"
                    <td rowspan='2'>正常≥90%</td>
                    <td>0’~25’</td>
                    <td>{temp[2]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[2] + temp[3]}%</span></td>";
                }
                else
                {
                    html += $@"
                    <td>0’~25’</td>
                    <td>{temp[2]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[2] + temp[3]}%</span></td>
                    <td rowspan='2'>正常≥90%</td>";
                }
                // The suggestion cell spans this eye's five rows, not the whole section.
                if (isSuggest)
                {
                    html += $@"
                    <td rowspan='5'>{Tool.SafeValue(gazeCheck.GazeSug)}</td>";
                }
                html += $@"
                </tr>
                <tr>
                <td>0’~1°</td>
                <td>{temp[3]}%</td>
                </tr>
                <tr>";
                // The "异常<10%" reference cell spans the 1–5° and >5° rows, and the combined cell
                // shows temp[4] + temp[5].
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td rowspan='2'>异常<10%</td>
                    <td>1°~5°</td>
                    <td>{temp[4]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[4] + temp[5]}%</span></td>
                    </tr>";
                }
                else
                {
                    html +=
                    $@"
                    <td>1°~5°</td>
                    <td>{temp[4]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[4] + temp[5]}%</span></td>  
                    <td rowspan='2'>异常<10%</td>
                    </tr>";
                }
                html += $@"
                </tr>
                <tr>
                <td>＞5°</td>
                <td>{temp[5]}%</td>
                </tr>
                <tr>
                {GeneralChart(temp, true)}
                </tr>";
                // Tells the right-eye block that the title's <tr> has already been used, so it
                // must open its own row.
                needNewRow = true;
            }
            if (gazeCheck.Rightresult != null)
            {
                // Without a left-eye block, the right-eye cells continue the <tr> opened with the
                // title cell.
                if (needNewRow)
                {
                    html += $@"
                    <tr>";
                }
                List<int> temp = JsonConvert.DeserializeObject<List<int>>(gazeCheck.Rightresult);
                html += $@"
                <td rowspan='5'><b>右眼</b></td>";
                string stdClass = temp[2] + temp[3] >= 90 ? "text-black" : "text-red";
                if (isLeftReference)
                {
                    html += $@"
                    <td rowspan='2'>正常≥90%</td>
                    <td>0’~25’</td>
                    <td>{temp[2]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[2] + temp[3]}%</span></td>";
                }
                else
                {
                    html += $@"
                    <td>0’~25’</td>
                    <td>{temp[2]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[2] + temp[3]}%</span></td>
                    <td rowspan='2'>正常≥90%</td>";
                }
                // The right eye uses its own suggestion field, GazeRSug.
                if (isSuggest)
                {
                    html += $@"
                    <td rowspan='5'>{Tool.SafeValue(gazeCheck.GazeRSug)}</td>";
                }
                html += $@"
                </tr>
                <tr>
                <td>0’~1°</td>
                <td>{temp[3]}%</td>
                </tr>
                <tr>";
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td rowspan='2'>异常<10%</td>
                    <td>1°~5°</td>
                    <td>{temp[4]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[4] + temp[5]}%</span></td>
                    </tr>";
                }
                else
                {
                    html +=
                    $@"
                    <td>1°~5°</td>
                    <td>{temp[4]}%</td>
                    <td rowspan='2'><span class='{stdClass}'>{temp[4] + temp[5]}%</span></td>  
                    <td rowspan='2'>异常<10%</td>
                    </tr>";
                }
                html += $@"
                </tr>
                <tr>
                <td>＞5°</td>
                <td>{temp[5]}%</td>
                </tr>
                <tr>
                {GeneralChart(temp, false)}
                </tr>";
            }
            return html;
        }
    }
}
